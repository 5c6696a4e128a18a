// Stand-in for the copy-trade signal server that src/MySocket.cs connects to.
// Frames as MySocket builds and reads them: "@#"(UTF-16 4) + body length(int 4) + body,
// body = tag (UTF-16, 4 chars = 8 bytes) + fields.
// Usage: mono SignalServer.exe ID [ID ...]   (listens on 127.0.0.1:39175, accepts the IDs given)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SignalServer
{
    class 보유
    {
        public int 평균가격;
        public int 보유수량;
    }

    static class Program
    {
        const int port = 39175;
        const string 운전자들 = "ABCDEFG";
        static HashSet<string> 허용아이디;
        static readonly List<TcpClient> 클라들 = new List<TcpClient>();     // 접속요청이 승인된 클라만
        static readonly object 잠금 = new object();
        // 운전자 → 종목코드 → 보유
        static readonly Dictionary<char, Dictionary<string, 보유>> 운전자보유 = 운전자들.ToDictionary(c => c, c => new Dictionary<string, 보유>());
        // 종목코드 → 매도호가총액 KRX, NXT
        static readonly Dictionary<string, long[]> 호가총액 = new Dictionary<string, long[]>();
        static int 체결번호 = 0;

        static void Main(string[] args)
        {
            허용아이디 = new HashSet<string>(args);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("signal server 127.0.0.1:{0} IDs: {1}", port, string.Join(",", args));
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    Console.WriteLine("접속 {0}", c.Client.RemoteEndPoint);
                    new Thread(() => 수신(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try { 명령(line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)); }
                catch (Exception ex) { Console.WriteLine("명령 오류: " + ex.Message); }
            }
        }

        static void 명령(string[] w)
        {
            if (w.Length == 0) return;
            if (w.Length >= 5 && w[0].Length == 1 && 운전자들.Contains(w[0][0]) && (w[1] == "buy" || w[1] == "sell"))
            {
                char 운전자 = w[0][0];
                string 코드 = w[2];
                int 수량 = int.Parse(w[3]), 가격 = int.Parse(w[4]);
                if (수량 <= 0 || 가격 <= 0) throw new FormatException("수량, 가격은 0보다 커야 합니다.");
                bool 매수 = w[1] == "buy", 전부매도 = !매수 && w.Length > 5 && w[5] == "all";
                보유갱신(운전자, 코드, 매수, 수량, 가격, 전부매도);
                long[] 총액;
                bool 호가있음;
                lock (잠금) 호가있음 = 호가총액.TryGetValue(코드, out 총액);
                if (!호가있음) 총액 = new long[2];

                byte[] 내용 = new byte[54];
                Array.Copy(Encoding.Unicode.GetBytes(운전자.ToString()), 0, 내용, 0, 2);
                코드쓰기(내용, 2, 코드);
                Array.Copy(BitConverter.GetBytes(Interlocked.Increment(ref 체결번호)), 0, 내용, 8, 4);
                Array.Copy(BitConverter.GetBytes(매수 ? 2 : 1), 0, 내용, 12, 4);
                Array.Copy(BitConverter.GetBytes(수량), 0, 내용, 16, 4);
                Array.Copy(BitConverter.GetBytes(가격), 0, 내용, 20, 4);
                내용[24] = (byte)(전부매도 ? 1 : 0);
                // 시세 스냅샷: 현재가(int) + 매도호가총액 KRX(long) + NXT(long), 본문 53~60은 비움
                Array.Copy(BitConverter.GetBytes(가격), 0, 내용, 25, 4);
                Array.Copy(BitConverter.GetBytes(총액[0]), 0, 내용, 29, 8);
                Array.Copy(BitConverter.GetBytes(총액[1]), 0, 내용, 37, 8);
                내용[53] = (byte)(호가있음 ? 1 : 0);     // 추종충분 (본문 61)
                Console.WriteLine("추종매매 송신 운전자:{0} {1} {2} {3}주 {4}원{5} 체결번호:{6}", 운전자, 코드, 매수 ? "매수" : "매도", 수량, 가격, 전부매도 ? " 전부매도" : "", BitConverter.ToInt32(내용, 8));
                모두에게(프레임("추종매매", 내용));
            }
            else if (w[0] == "price" && w.Length == 3)
            {
                byte[] 내용 = new byte[10];
                코드쓰기(내용, 0, w[1]);
                Array.Copy(BitConverter.GetBytes(int.Parse(w[2])), 0, 내용, 6, 4);
                모두에게(프레임("체결정보", 내용));
            }
            else if (w[0] == "ask" && w.Length == 4)
            {
                long[] 총액 = { long.Parse(w[2]), long.Parse(w[3]) };
                lock (잠금) 호가총액[w[1]] = 총액;
                byte[] 내용 = new byte[22];
                코드쓰기(내용, 0, w[1]);
                Array.Copy(BitConverter.GetBytes(총액[0]), 0, 내용, 6, 8);
                Array.Copy(BitConverter.GetBytes(총액[1]), 0, 내용, 14, 8);
                모두에게(프레임("호가잔량", 내용));
            }
            else if (w[0] == "close" && w.Length == 1)
            {
                모두에게(프레임("접속해제", new byte[0]));
            }
            else
            {
                Console.WriteLine("명령: A buy CODE QTY PRICE | A sell CODE QTY PRICE [all] | price CODE PRICE | ask CODE KRX NXT | close  (운전자 A-G)");
            }
        }

        static void 보유갱신(char 운전자, string 코드, bool 매수, int 수량, int 가격, bool 전부매도)
        {
            lock (잠금)
            {
                var 보유들 = 운전자보유[운전자];
                if (!보유들.TryGetValue(코드, out 보유 h))
                    보유들[코드] = h = new 보유();
                if (매수)
                {
                    h.평균가격 = (int)(((long)h.평균가격 * h.보유수량 + (long)가격 * 수량) / (h.보유수량 + 수량));
                    h.보유수량 += 수량;
                }
                else
                    h.보유수량 = 전부매도 ? 0 : Math.Max(0, h.보유수량 - 수량);
                if (h.보유수량 == 0)
                    보유들.Remove(코드);
            }
        }

        static byte[] 운전보유(char 운전자)
        {
            List<KeyValuePair<string, 보유>> 목록;
            lock (잠금) 목록 = 운전자보유[운전자].Select(kv => new KeyValuePair<string, 보유>(kv.Key, new 보유 { 평균가격 = kv.Value.평균가격, 보유수량 = kv.Value.보유수량 })).ToList();
            byte[] 내용 = new byte[20 + 14 * 목록.Count];
            Array.Copy(Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyyMMddHHmmss")), 0, 내용, 0, 14);
            Array.Copy(Encoding.Unicode.GetBytes(운전자.ToString()), 0, 내용, 14, 2);
            Array.Copy(BitConverter.GetBytes(목록.Count), 0, 내용, 16, 4);
            int off = 20;
            foreach (var kv in 목록)
            {
                코드쓰기(내용, off, kv.Key);
                Array.Copy(BitConverter.GetBytes(kv.Value.평균가격), 0, 내용, off + 6, 4);
                Array.Copy(BitConverter.GetBytes(kv.Value.보유수량), 0, 내용, off + 10, 4);
                off += 14;
            }
            return 프레임("운전보유", 내용);
        }

        static void 코드쓰기(byte[] _dst, int _off, string _코드)
        {
            byte[] tmp = Encoding.UTF8.GetBytes(_코드);
            Array.Copy(tmp, 0, _dst, _off, Math.Min(6, tmp.Length));
        }

        static byte[] 프레임(string _구분, byte[] _내용)
        {
            byte[] bytes = new byte[16 + _내용.Length];
            Array.Copy(Encoding.Unicode.GetBytes("@#"), 0, bytes, 0, 4);
            Array.Copy(BitConverter.GetBytes(8 + _내용.Length), 0, bytes, 4, 4);
            Array.Copy(Encoding.Unicode.GetBytes(_구분), 0, bytes, 8, 8);
            Array.Copy(_내용, 0, bytes, 16, _내용.Length);
            return bytes;
        }

        static void 송신(TcpClient _c, byte[] _bytes)
        {
            try { lock (_c) _c.GetStream().Write(_bytes, 0, _bytes.Length); }
            catch (Exception ex) { Console.WriteLine("송신 실패: " + ex.Message); 닫기(_c); }
        }

        static void 모두에게(byte[] _bytes)
        {
            TcpClient[] 목록;
            lock (잠금) 목록 = 클라들.ToArray();
            foreach (TcpClient c in 목록)
                송신(c, _bytes);
            Console.WriteLine("{0} 송신 클라수:{1}", Encoding.Unicode.GetString(_bytes, 8, 8), 목록.Length);
        }

        static void 닫기(TcpClient _c)
        {
            lock (잠금) 클라들.Remove(_c);
            _c.Close();
        }

        static bool 읽기(Stream _s, byte[] _buf)
        {
            for (int off = 0, n; off < _buf.Length; off += n)
                if ((n = _s.Read(_buf, off, _buf.Length - off)) <= 0)
                    return false;
            return true;
        }

        static void 수신(TcpClient _c)
        {
            string 이름 = _c.Client.RemoteEndPoint.ToString();
            try
            {
                NetworkStream s = _c.GetStream();
                byte[] 헤더 = new byte[8];
                while (읽기(s, 헤더))
                {
                    if (Encoding.Unicode.GetString(헤더, 0, 4) != "@#")
                    {
                        Console.WriteLine("{0} 헤더 오류", 이름);
                        break;
                    }
                    byte[] b = new byte[BitConverter.ToInt32(헤더, 4)];
                    if (b.Length < 8 || !읽기(s, b))
                        break;
                    string 구분 = Encoding.Unicode.GetString(b, 0, 8);
                    switch (구분)
                    {
                        case "접속요청":
                            string 식별자 = Encoding.Unicode.GetString(b, 8, 4), 아이디 = Encoding.Unicode.GetString(b, 12, b.Length - 12);
                            bool ok = 식별자 == "CP" && 허용아이디.Contains(아이디);
                            Console.WriteLine("{0} 접속요청 식별자:{1} ID:{2} → {3}", 이름, 식별자, 아이디, ok);
                            if (ok)
                                lock (잠금) if (!클라들.Contains(_c)) 클라들.Add(_c);
                            송신(_c, 프레임("접속요청", new[] { (byte)(ok ? 1 : 0) }));
                            break;
                        case "운전요청":
                            Console.WriteLine("{0} 운전요청", 이름);
                            bool 승인;
                            lock (잠금) 승인 = 클라들.Contains(_c);
                            if (승인)
                                foreach (char d in 운전자들)
                                    송신(_c, 운전보유(d));
                            break;
                        case "구독설정":
                            int cnt = BitConverter.ToInt32(b, 8);
                            var 코드들 = Enumerable.Range(0, cnt).Select(i => Encoding.UTF8.GetString(b, 12 + i * 6, 6).TrimEnd('\0'));
                            Console.WriteLine("{0} 구독설정 종목수:{1} {2}", 이름, cnt, string.Join(",", 코드들));
                            break;
                        case "추종로그":
                            Console.WriteLine("{0} 추종로그 종목:{1} 매도수:{2} 매체:{3} 수량:{4} 가격:{5} 계좌:{6}", 이름,
                                Encoding.Unicode.GetString(b, 8, 12), Encoding.Unicode.GetString(b, 20, 2), Encoding.Unicode.GetString(b, 22, 4),
                                BitConverter.ToInt64(b, 26), BitConverter.ToInt64(b, 34), Encoding.Unicode.GetString(b, 42, b.Length - 42));
                            break;
                        case "추종수익":
                            Console.WriteLine("{0} 추종수익 투자손익:{1} 평가손익:{2} 계좌:{3}", 이름,
                                BitConverter.ToInt64(b, 8), BitConverter.ToInt64(b, 16), Encoding.Unicode.GetString(b, 24, b.Length - 24));
                            break;
                        case "폴링폴링":
                            break;
                        case "접속해제":
                            Console.WriteLine("{0} 접속해제", 이름);
                            닫기(_c);
                            return;
                        default:
                            Console.WriteLine("{0} 알 수 없는 구분:{1} 길이:{2}", 이름, 구분, b.Length);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} 수신 오류: {1}", 이름, ex.Message);
            }
            Console.WriteLine("{0} 연결 종료", 이름);
            닫기(_c);
        }
    }
}
