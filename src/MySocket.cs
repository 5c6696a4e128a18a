/*
 * Static TCP client for the server. 서버연결 opens the socket, starts a background receive thread and
 * sends the login frame. The server's "접속요청" reply sets 서버접속성공 and, on success, starts the
 * heartbeat timer and sends "운전요청". Every frame is "@#" in UTF-16 (4 bytes), then an Int32 body
 * length, then a body whose first 8 bytes are a four-character UTF-16 tag; the length counts the
 * tag but not the 8-byte header. All sends go through 메세지송신, one frame at a time under 송신잠금.
 * Disconnects raise ReceivedClose only while 자동재접속 is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Collections;
using DevExpress.XtraEditors;

namespace COPYTRADE
{
    public static class MySocket
    {
        public delegate void EHandlerReceivedClose();
        public static event EHandlerReceivedClose ReceivedClose;

        private static System.Net.IPAddress ipAddress = System.Net.IPAddress.Parse(Properties.Settings.Default.serverIp);
        private static int port = 39175;
        private static TcpClient client = null;
        public static bool isConnect { get; set; } = false;
        private static DateTime timeReceivedPoll = DateTime.Now;
        /// <summary>
        /// Stamped by every send in 메세지송신, heartbeats included. 폴링 reads it to decide whether a
        /// heartbeat is due.
        /// </summary>
        private static DateTime 서버전송시각 { get; set; } = DateTime.Now;


        /// <summary>
        /// Starts true, and in this class only 연결정상해제 changes it, to false. After that deliberate
        /// disconnect, both teardown paths return before raising ReceivedClose.
        /// </summary>
        public static bool 자동재접속 = true;
        private static bool 서버접속성공 { get; set; }
        private static System.Threading.Timer timerPollClient;
        /// <summary>
        /// Built in 폴링스레드 right after the timer is created. The first tick comes 10 s later, so it
        /// is set before 폴링 uses it.
        /// </summary>
        private static byte[] pollingBytes = null;

        public const string 클라식별자 = "CP";

        /// <summary>
        /// Returns true once the login frame is written, not when the server accepts it; acceptance
        /// arrives later on the receive thread. The receive thread starts first so the reply is
        /// handled whenever it comes. Any exception closes the client and returns false.
        /// </summary>
        public static bool 서버연결()
        {
            try
            {
                IPEndPoint remoteEndPoint = new IPEndPoint(ipAddress, port);
                client = new TcpClient();
                client.ReceiveBufferSize = 1024 * 1024 * 10;
                client.SendBufferSize = 1024 * 1024 * 10;
                client.Connect(remoteEndPoint);
                isConnect = true;

                System.Console.WriteLine(string.Format("client.Connected:{0}", client.Connected));

                메세지수신();
                서버에로그인하기(MySetting.이베스트아이디);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("서버연결():" + ex.Message);
                client?.Close();
                return false;
            }
        }

        /// <summary>
        /// Returns 1 when it was connected and sent "접속해제", and 0 otherwise. Either way 자동재접속 is
        /// cleared, so no ReceivedClose follows. isConnect is cleared first so the receive loop
        /// exits at its next check, and the frame goes out before Close.
        /// </summary>
        public static int 연결정상해제()
        {
            자동재접속 = false;

            if (isConnect)
            {
                isConnect = false;
                메세지송신(GenBytes접속해제());
                client.Close();
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// Shared teardown for read and write failures. Unlike 서버닫음메세지수신, it also clears 서버접속성공,
        /// which stops 폴링 from sending.
        /// </summary>
        private static void 서버와접속끊김(string _txt)
        {
            isConnect = false;
            client.Close();
            서버접속성공 = false;

            if (!자동재접속)
                return;

            MyGlobal.RunEventTrProcess("서버와 연결이 끊어졌습니다. 1분 후 재접속 시도합니다.");
            ReceivedClose.Invoke();
        }

        /// <summary>
        /// Runs on the receive thread when the server sends "접속해제". It does the same teardown but
        /// leaves 서버접속성공 as it was.
        /// </summary>
        public static void 서버닫음메세지수신()
        {
            isConnect = false;
            client.Close();

            if (!자동재접속)
                return;

            MyGlobal.RunEventTrProcess("서버 요청으로 연결이 끊겼습니다. 1분 후 재접속 시도합니다.");

            ReceivedClose.Invoke();
        }



        public static void 서버에로그인하기(string _ebestID)
        {
            메세지송신(GenBytes로그인(_ebestID));
        }

        //. 로그인하기
        // . @#(문자)4 + 바디길이(int)4 + 구분자(문자)8 + 접속식별자(문자)4 + 이베스트ID(문자)
        public static byte[] GenBytes로그인(string _ebestid)
        {
            // Layout: header at 0–7, tag at 8–15, "CP" at 16–19 (two UTF-16 chars fill exactly 4
            // bytes), ID from 20. Example: a 5-character ID is 10 bytes, so 바디길이 = 8 + 4 + 10 = 22
            // and the frame is 30 bytes.
            byte[] tmpClientId = Encoding.Unicode.GetBytes(클라식별자);
            byte[] tmpEbestId = Encoding.Unicode.GetBytes(_ebestid);
            int 바디길이 = 8 + 4 + tmpEbestId.Length;

            byte[] bytes = new byte[8 + 바디길이];

            //. @#
            Array.Copy(Encoding.Unicode.GetBytes("@#"), 0, bytes, 0, 4);

            //. 바디길이
            Array.Copy(BitConverter.GetBytes(바디길이), 0, bytes, 4, 4);

            //. 구분자
            Array.Copy(Encoding.Unicode.GetBytes("접속요청"), 0, bytes, 8, 8);

            //. 접속식별자 "CP"
            Array.Copy(tmpClientId, 0, bytes, 16, tmpClientId.Length);

            //. 이베스트ID
            Array.Copy(tmpEbestId, 0, bytes, 20, tmpEbestId.Length);

            return bytes;
        }

        /// <summary>
        /// One lock for every writer: the receive thread, the poll timer and any caller of the send
        /// methods.
        /// </summary>
        private static readonly object 송신잠금 = new object();
        /// <summary>
        /// Drops the frame without notice when there is no client or it is not connected. An
        /// IOException during the write runs 서버와접속끊김 and returns. Other exception types reach the
        /// caller, which is why 폴링 wraps its call.
        /// </summary>
        public static void 메세지송신(byte[] _bytes)
        {
            if (client != null)
            {
                if (client.Connected)
                {
                    NetworkStream stream = client.GetStream();
                    if (stream == null)
                        return;

                    // 폴링 타이머와 다른 스레드의 송신이 한 프레임씩 나가도록 잠근다
                    lock (송신잠금)
                    try
                    {
                        서버전송시각 = DateTime.Now;
                        stream.Write(_bytes, 0, _bytes.Length);
                        stream.Flush();
                    }
                    catch (System.IO.IOException se)
                    {
                        서버와접속끊김(se.Message);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Fixed 16-byte frame whose body length is 8, the tag alone; the 폴링 and 운전요청 frames share
        /// this shape.
        /// </summary>
        public static byte[] GenBytes접속해제()
        {
            byte[] bytes = new byte[16];

            //. @#
            Array.Copy(Encoding.Unicode.GetBytes("@#"), 0, bytes, 0, 4);

            //. 바디길이
            Array.Copy(BitConverter.GetBytes(8), 0, bytes, 4, 4);

            //. 구분자
            Array.Copy(Encoding.Unicode.GetBytes("접속해제"), 0, bytes, 8, 8);

            return bytes;
        }

        /// <summary>
        /// Starts one background thread that reads frames until isConnect is cleared or the socket
        /// reports disconnected. Each body is passed to 메세지수신세부 on this same thread, so a slow
        /// handler or a message box holds up every later frame.
        /// </summary>
        private static void 메세지수신()
        {
            Thread tdRecv = new Thread(() =>
            {
                NetworkStream stream = client.GetStream();
                byte[] bytesHeader = null;
                byte[] bytesBody = null;

                while (isConnect && client.Connected)
                {
                    bytesHeader = new byte[8];        //. @#(문자)4 + 바디길이(int)4
                    bytesBody = null;
                    int offset = 0;

                    // 1. 헤더 수신
                    while (offset < 8)
                    {
                        try
                        {
                            // Read may return fewer bytes than asked, so this loops until all 8
                            // header bytes are in.
                            int remaining = 8 - offset;
                            int received = stream.Read(bytesHeader, offset, remaining);
                            // Zero from Read means the server closed the connection, and it is
                            // handled like a failure.
                            if (received <= 0)
                            {
                                서버와접속끊김("연결 종료");
                                return;
                            }
                            offset += received;
                        }
                        catch (Exception ex)
                        {
                            서버와접속끊김(ex.Message);
                            return;
                        }
                    }

                    // 2. 헤더 확인
                    string header = Encoding.Unicode.GetString(bytesHeader, 0, 4);



                    // On a mismatch nothing is skipped; the next 8 bytes are read as a fresh
                    // header.
                    if (header == "@#")
                    {
                        // 3. 본문 길이 확인
                        int bodyLength = BitConverter.ToInt32(bytesHeader, 4);
                        // A zero or negative length reads no body and dispatches nothing.
                        if (bodyLength > 0)
                        {
                            offset = 0;
                            // The chunk is capped at 81,920 bytes, and the body grows only as data
                            // arrives. For example, a 200,000-byte body takes at least three
                            // reads: 81,920 + 81,920 + 36,160.
                            byte[] chunk = new byte[Math.Min(bodyLength, 81920)];
                            System.IO.MemoryStream bodyStream = new System.IO.MemoryStream();

                            // 4. 본문 수신 (실제로 받은 만큼만 버퍼를 늘린다)
                            while (offset < bodyLength)
                            {
                                try
                                {
                                    int remaining = Math.Min(bodyLength - offset, chunk.Length);
                                    int received = stream.Read(chunk, 0, remaining);
                                    if (received <= 0)
                                    {
                                        서버와접속끊김("연결 종료");
                                        return;
                                    }
                                    bodyStream.Write(chunk, 0, received);
                                    offset += received;
                                }
                                catch (Exception ex)
                                {
                                    서버와접속끊김(ex.Message);
                                    return;
                                }
                            }

                            bytesBody = bodyStream.ToArray();

                            // 5. 본문 처리
                            메세지수신세부(bytesBody);
                        }
                    }
                    else
                    {
                        Console.WriteLine("수신부에러 첫글자:" + header);
                    }
                }
            });

            tdRecv.IsBackground = true;
            tdRecv.Start();
        }


        /// <summary>
        /// Every body starts with the 8-byte tag. Each case checks a minimum length before reading
        /// at fixed offsets, and unknown tags are ignored. Integers are read with BitConverter in
        /// machine byte order.
        /// </summary>
        private static void 메세지수신세부(byte[] _bytesBody)
        {
            timeReceivedPoll = DateTime.Now;

            string 구분 = Encoding.Unicode.GetString(_bytesBody, 0, 8);
            Console.WriteLine(string.Format("[클라] 구분자:{0} bytesBody.Length:{1}", 구분, _bytesBody.Length));
            switch (구분)
            {
                case "접속요청":
                    서버접속성공 = BitConverter.ToBoolean(_bytesBody, 8);
                    if (!서버접속성공)
                    {
                        // The box is shown from the receive thread, so receiving waits until it is
                        // closed.
                        DevExpress.XtraEditors.XtraMessageBox.Show("서버 접속 실패 !!!", "실패");
                        MyGlobal.RunEventTrProcess("서버 연결 실패");
                    }
                    else
                    {
                        폴링스레드();
                        운전요청보내기();
                        MyGlobal.RunEventTrProcess("서버 연결 성공");
                    }
                    break;

                case "추종매매":
                    // 1 운전자 2 종목 4 체결번호 4 구분 8 수량 8 체결가격 1 전부매도 [시세플래그 4 시가 8 고가 8]
                    if (_bytesBody.Length < 33)
                        break;

                    {
                        // Fixed part: 운전자 as one UTF-16 char at 8–9, 종목코드 as six UTF-8 bytes at
                        // 10–15, Int32 체결번호 at 16, 구분 at 20, 수량 at 24 and 가격 at 28. The 전부매도 byte
                        // sits at 32, hence the 33-byte minimum.
                        string 운전자 = Encoding.Unicode.GetString(_bytesBody, 8, 2);
                        // Zero padding and spaces are trimmed, so a short code sent with trailing
                        // zero bytes still matches the dictionary key.
                        string 종목코드 = Encoding.UTF8.GetString(_bytesBody, 10, 6).TrimEnd('\0').Trim();
                        int 체결번호 = BitConverter.ToInt32(_bytesBody, 16);
                        int 구분_int = BitConverter.ToInt32(_bytesBody, 20);
                        int 체결수량 = BitConverter.ToInt32(_bytesBody, 24);
                        int 체결가격 = BitConverter.ToInt32(_bytesBody, 28);
                        bool 전부매도 = _bytesBody[32] == 1;

                        // A fill for a code missing from MyGlobal.GetJmDic() is dropped entirely:
                        // no price update, no event and no 추종매매판단.
                        if (MyGlobal.GetJmDic().TryGetValue(종목코드, out JM jmOut))
                        {
                            // 53바이트 이상이면 시세 스냅샷 적용
                            if (_bytesBody.Length >= 53)
                            {
                                // Optional tail: an Int32 flag at 33, then Int64 시가 at 37 and 고가
                                // at 45, ending exactly at byte 53.
                                int 시세플래그 = BitConverter.ToInt32(_bytesBody, 33);
                                long 스냅시가 = BitConverter.ToInt64(_bytesBody, 37);
                                long 스냅고가 = BitConverter.ToInt64(_bytesBody, 45);
                                jmOut.시세스냅샷적용(시세플래그, 스냅시가, 스냅고가);
                            }

                            // A zero or negative price leaves the current price untouched.
                            if (체결가격 > 0)
                                jmOut.Set현재가(체결가격);

                            // A 구분_int of 1 is shown as 매도 and any other value as 매수.
                            string tmpMsg = "서버에서 수신 추종매매 운전자:" + 운전자 + ", 종목명:" + jmOut.종목명 + ", "
                                + string.Format("체결번호:{0}, 구분:{1}, 체결수량:{2}, 체결가격:{3}, 전부매도:{4}", 체결번호, (구분_int == 1 ? "매도" : "매수"), 체결수량, 체결가격, 전부매도);

                            MyGlobal.RunEventTrProcess(tmpMsg);

                            // 62바이트 이상이면 추종충분 플래그 수신
                            bool? 추종충분 = null;
                            if (_bytesBody.Length >= 62)
                                추종충분 = _bytesBody[61] == 1;

                            Choojong.추종매매판단(운전자, 종목코드, 체결번호, 구분_int, 체결수량, 체결가격, 전부매도, 추종충분);
                        }
                    }
                    break;

                case "운전보유":
                    // 1 시각14 + 1 운전자2 + 1 cnt4 + cnt*(종목6+평균4+수량4) = 28+ 14N
                    if (_bytesBody.Length < 28)
                    {
                        Console.WriteLine(string.Format("[클라] 운전보유 바이트 짧음 길이:{0}", _bytesBody.Length));
                        break;
                    }
                    {
                        // Layout: 시각 as 14 UTF-8 digits at 8–21, 운전자 as one UTF-16 char at 22–23,
                        // Int32 cnt at 24, then cnt entries of 14 bytes from 28. Each entry is a
                        // six-byte code followed by two Int32 values. A time that does not parse
                        // falls back to the local receive time.
                        string 시각문자열 = Encoding.UTF8.GetString(_bytesBody, 8, 14);
                        DateTime 시각;
                        if (!DateTime.TryParseExact(시각문자열, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out 시각))
                            시각 = DateTime.Now;

                        string 운전자 = Encoding.Unicode.GetString(_bytesBody, 22, 2);
                        int cnt = BitConverter.ToInt32(_bytesBody, 24);
                        var 항목들 = new List<운전자보유항목>();
                        if (cnt > 0)
                        {
                            // Example: cnt 3 needs 28 + 3 × 14 = 70 bytes. A shorter body is
                            // logged and skipped without storing anything.
                            int 기대 = 28 + cnt * 14;
                            if (_bytesBody.Length < 기대)
                            {
                                Console.WriteLine(string.Format("[클라] 운전보유 길이불일치 길이:{0} 예상:{1} cnt:{2}", _bytesBody.Length, 기대, cnt));
                                break;
                            }
                            int off = 28;
                            for (int i = 0; i < cnt; i++)
                            {
                                string 종목코드 = Encoding.UTF8.GetString(_bytesBody, off, 6).TrimEnd('\0').Trim();
                                off += 6;
                                int 평균가격 = BitConverter.ToInt32(_bytesBody, off); off += 4;
                                int 보유수량 = BitConverter.ToInt32(_bytesBody, off); off += 4;
                                항목들.Add(new 운전자보유항목(종목코드, 평균가격, 보유수량));
                            }
                        }

                        // Also reached with an empty list when cnt is zero or negative, so an
                        // empty holding list is still stored.
                        MyGlobal.운전자보유저장(운전자, 시각, 항목들);
                        MyGlobal.RunEventTrProcess(string.Format("운전보유 수신 운전자:{0} 시각:{1} 종목수:{2}", 운전자, 시각문자열, cnt));
                    }
                    break;

                case "체결정보":
                    if (_bytesBody.Length < 18)
                        break;
                    {
                        // Code at 8–13 and Int32 price at 14–17, hence 18 bytes. Unlike 추종매매, the
                        // price is applied without a positive check.
                        string 종목코드 = Encoding.UTF8.GetString(_bytesBody, 8, 6).TrimEnd('\0').Trim();
                        int 체결가격 = BitConverter.ToInt32(_bytesBody, 14);
                        if (MyGlobal.GetJmDic().TryGetValue(종목코드, out JM jm체결))
                        {
                            jm체결.Set현재가(체결가격);
                        }
                    }
                    break;

                case "호가잔량":
                    if (_bytesBody.Length < 30)
                        break;
                    {
                        // Code at 8–13, then two Int64 totals at 14 and 22, ending at byte 30.
                        string 종목코드 = Encoding.UTF8.GetString(_bytesBody, 8, 6).TrimEnd('\0').Trim();
                        long KRX매도 = BitConverter.ToInt64(_bytesBody, 14);
                        long NXT매도 = BitConverter.ToInt64(_bytesBody, 22);
                        if (MyGlobal.GetJmDic().TryGetValue(종목코드, out JM jm호가))
                        {
                            jm호가.매도호가총액KRX = KRX매도;
                            jm호가.매도호가총액NXT = NXT매도;
                        }
                    }
                    break;

                case "접속해제":
                    {
                        서버닫음메세지수신();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes any earlier timer first, so a reconnect does not leave two timers ticking.
        /// Ticks start after 10 s and repeat every 10 s on thread-pool threads.
        /// </summary>
        private static void 폴링스레드()
        {
            timerPollClient?.Dispose();
            timerPollClient = new System.Threading.Timer(new TimerCallback(폴링), null, 1000 * 10, 1000 * 10);
            pollingBytes = GenBytes폴링();
        }

        /// <summary>
        /// With 10-second ticks, an idle link sends a heartbeat every 10 s. A send made 7.9 s
        /// before a tick defers the heartbeat to the next tick, so about 17.9 s can pass between
        /// frames.
        /// </summary>
        private static void 폴링(Object obj)
        {
            if (!서버접속성공) return;

            // 평소에는 폴링을 보내지 않는다
            // 서버에 8초 이상 아무 메시지도 못 보낸 경우에만 heartbeat 1회 송신
            // 일반 송신이 발생하면 서버전송시각이 갱신되어 폴링 생략됨
            if ((DateTime.Now - 서버전송시각).TotalSeconds <= 8) return;

            try { 메세지송신(pollingBytes); }
            catch (Exception) { }
        }

        public static byte[] GenBytes폴링()
        {
            byte[] bytes = new byte[16];

            //. @#
            Array.Copy(Encoding.Unicode.GetBytes("@#"), 0, bytes, 0, 4);

            //. 바디길이
            Array.Copy(BitConverter.GetBytes(8), 0, bytes, 4, 4);

            //. 구분자
            Array.Copy(Encoding.Unicode.GetBytes("폴링폴링"), 0, bytes, 8, 8);

            return bytes;
        }

        public static void 운전요청보내기()
        {
            메세지송신(GenBytes운전요청());
        }

        public static byte[] GenBytes운전요청()
        {
            byte[] bytes = new byte[16];

            //. @#
            Array.Copy(Encoding.Unicode.GetBytes("@#"), 0, bytes, 0, 4);

            //. 바디길이
            Array.Copy(BitConverter.GetBytes(8), 0, bytes, 4, 4);

            //. 구분자
            Array.Copy(Encoding.Unicode.GetBytes("운전요청"), 0, bytes, 8, 8);

            return bytes;
        }

        public static void 계좌수익률송신(string _계좌번호, long _투자손익금액, long _평가손익)
        {
            메세지송신(GenBytes계좌수익(_계좌번호, _투자손익금액, _평가손익));
        }

        // 호가 틱 데이터 구독 설정 송신 (서버가 이 목록 종목만 틱을 보냄)
        // @#(4) + 바디길이(4) + '구독설정'(8) + 종목수(4) + 종목수×종목코드(6)
        // 보유 종목만 구독
        public static void 구독설정_보내기()
        {
            // The set removes duplicates, so two rows for one code, such as different 신용구분, become
            // one entry. Null rows and empty codes are skipped, and an empty set still sends a
            // frame with count 0.
            HashSet<string> 코드집합 = new HashSet<string>();
            for (int i = 0; i < BOYOO.CntHave; i++)
            {
                HAVE h = BOYOO.ArrayHave[i];
                if (h?.jm != null && !string.IsNullOrEmpty(h.jm.종목코드))
                    코드집합.Add(h.jm.종목코드);
            }
            메세지송신(GenBytes구독설정(코드집합));
            MyGlobal.RunEventTrProcess(string.Format("구독설정 송신 종목수:{0}", 코드집합.Count));
        }

        /// <summary>
        /// Example: three codes give bodyLength 8 + 4 + 18 = 30 and a 38-byte frame, with codes at
        /// 20, 26 and 32. Each UTF-8 code is cut at 6 bytes or left zero-padded, because the array
        /// starts zeroed.
        /// </summary>
        public static byte[] GenBytes구독설정(ICollection<string> _종목코드들)
        {
            int 개수 = _종목코드들.Count;
            int bodyLength = 8 + 4 + 개수 * 6;      // 구분자 + 종목수(int) + 종목코드들
            byte[] bytes = new byte[8 + bodyLength];

            // @#
            Array.Copy(Encoding.Unicode.GetBytes("@#"), 0, bytes, 0, 4);
            // 바디길이
            Array.Copy(BitConverter.GetBytes(bodyLength), 0, bytes, 4, 4);
            // 구분자
            Array.Copy(Encoding.Unicode.GetBytes("구독설정"), 0, bytes, 8, 8);
            // 종목수
            Array.Copy(BitConverter.GetBytes(개수), 0, bytes, 16, 4);

            int offset = 20;
            foreach (string 종목코드 in _종목코드들)
            {
                byte[] tmp = Encoding.UTF8.GetBytes(종목코드);
                Array.Copy(tmp, 0, bytes, offset, Math.Min(6, tmp.Length));
                offset += 6;
            }

            return bytes;
        }

        // . 계좌수익
        // . @#(문자)4 + 바디길이(int)4 + 구분자(문자)8 + 투자손익금액(long)8 + 평가손익(long)8 + 계좌번호(문자)
        public static byte[] GenBytes계좌수익(string _계좌번호, long _투자손익금액, long _평가손익)
        {
            // Body: tag, Int64 투자손익 at 16–23, Int64 평가손익 at 24–31, then the account number in
            // UTF-16 from 32. Example: an 11-character account is 22 bytes, so 바디길이 = 24 + 22 = 46
            // and the frame is 54 bytes.
            byte[] tmpInvestProfit = BitConverter.GetBytes(_투자손익금액);
            byte[] tmpEstimateProfit = BitConverter.GetBytes(_평가손익);
            byte[] tmpAccNum = Encoding.Unicode.GetBytes(_계좌번호);

            int 바디길이 = 8 + 8 + 8 + tmpAccNum.Length;

            byte[] bytes = new byte[8 + 바디길이];

            //. @#
            Array.Copy(Encoding.Unicode.GetBytes("@#"), 0, bytes, 0, 4);

            //. 바디길이
            Array.Copy(BitConverter.GetBytes(바디길이), 0, bytes, 4, 4);

            //. 구분자
            Array.Copy(Encoding.Unicode.GetBytes("추종수익"), 0, bytes, 8, 8);

            //. 투자손익
            Array.Copy(tmpInvestProfit, 0, bytes, 16, 8);

            //. 평가손익
            Array.Copy(tmpEstimateProfit, 0, bytes, 24, 8);

            //. 계좌번호
            Array.Copy(tmpAccNum, 0, bytes, 32, tmpAccNum.Length);

            return bytes;
        }

        // . 매매 로그
        //. @#(문자)4 + 바디길이(int)4 + 구분자(문자)8 + 종목코드(문자)12 + 매도수구분(문자)2 + 통신매체구분(문자)4 + 체결수량(long)8 + 체결가격(long)8 + 계좌번호(문자)
        private static byte[] GenBytes매매로그(string 종목코드, string 매도수구분, string 통신매체구분, long 체결수량, long 체결가격, string _계좌번호)
        {
            // Fixed slots: 종목코드 takes exactly 12 bytes (six UTF-16 chars), 매도수구분 2 bytes and
            // 통신매체구분 4 bytes. Each string must be at least that long for Array.Copy, and longer
            // ones are cut. The fixed part totals 42 bytes, so an 11-character account makes a
            // 72-byte frame.
            byte[] tmpAcctNo = Encoding.Unicode.GetBytes(_계좌번호);

            int 바디길이 = 8 + 12 + 2 + 4 + 8 + 8 + tmpAcctNo.Length;

            byte[] bytes = new byte[8 + 바디길이];

            //. @#
            Array.Copy(Encoding.Unicode.GetBytes("@#"), 0, bytes, 0, 4);

            //. 바디길이
            Array.Copy(BitConverter.GetBytes(바디길이), 0, bytes, 4, 4);

            //. 구분자
            Array.Copy(Encoding.Unicode.GetBytes("추종로그"), 0, bytes, 8, 8);

            //. 종목코드
            Array.Copy(Encoding.Unicode.GetBytes(종목코드), 0, bytes, 16, 12);

            //. 매도수구분
            Array.Copy(Encoding.Unicode.GetBytes(매도수구분), 0, bytes, 28, 2);

            //. 통신매체
            Array.Copy(Encoding.Unicode.GetBytes(통신매체구분), 0, bytes, 30, 4);

            //. 체결수량
            Array.Copy(BitConverter.GetBytes(체결수량), 0, bytes, 34, 8);

            //. 체결가격
            Array.Copy(BitConverter.GetBytes(체결가격), 0, bytes, 42, 8);

            //. 계좌번호
            Array.Copy(tmpAcctNo, 0, bytes, 50, tmpAcctNo.Length);

            return bytes;
        }
        
        public static void 매매로그송신(string 종목코드, string 매도수구분, string 통신매체구분, long 체결수량, long 체결가격, string 계좌번호)
        {
            메세지송신(GenBytes매매로그(종목코드, 매도수구분, 통신매체구분, 체결수량, 체결가격, 계좌번호));
        }
    }
}
