using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static System.BitConverter;

namespace COPYTRADE.Tests
{
    /// <summary>MySocket against a server the test runs on 127.0.0.1:39175, speaking its frames.</summary>
    [Collection("static")]
    public class MySocketTests : IDisposable
    {
        readonly TcpListener 서버 = new TcpListener(IPAddress.Parse("127.0.0.1"), 39175);
        readonly BlockingCollection<string> 로그 = new BlockingCollection<string>();
        readonly BlockingCollection<string> 주문 = new BlockingCollection<string>();
        /// <summary>
        /// Saved here so Dispose can put the real login id back after the test overwrites it.
        /// </summary>
        readonly string 이전아이디 = MySetting.이베스트아이디;
        readonly ManualResetEventSlim 끊김 = new ManualResetEventSlim();
        TcpClient 상대;

        public MySocketTests()
        {
            // The settings provider reads the test host's own config, so serverIp would keep its default here.
            typeof(MySocket).GetField("ipAddress", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, IPAddress.Parse("127.0.0.1"));
            StaticState.Reset();
            MySocket.자동재접속 = true;
            MySocket.ReceivedClose += 끊김.Set;
            // Every log line MySocket raises lands in 로그, which 대기 scans.
            MyGlobal.EventTrProcess += 로그.Add;
            Choojong.ReceivedMaemae += 받기;
            MySetting.이베스트아이디 = "tester01";
            서버.Start();
        }

        public void Dispose()
        {
            MySocket.연결정상해제();
            상대?.Close();
            서버.Stop();
            MySocket.ReceivedClose -= 끊김.Set;
            MyGlobal.EventTrProcess -= 로그.Add;
            Choojong.ReceivedMaemae -= 받기;
            MySetting.이베스트아이디 = 이전아이디;
            MyGlobal.운전자보유클리어();
            StaticState.Reset();
        }

        void 받기(string 구분, string code, long 수량, long 가격, string 신용, string 대출일)
            => 주문.Add($"{구분} {code} {수량} {가격} {신용}");

        void 대기(string 문구)
        {
            // Each wait lasts up to 5 seconds per message, and lines without the phrase are
            // discarded, so earlier log lines cannot match a later 대기.
            while (로그.TryTake(out string m, 5000))
                if (m.Contains(문구)) return;
            Assert.Fail("로그 없음: " + 문구);
        }

        static byte[] 코드(string code) => Encoding.UTF8.GetBytes(code);

        static void 송신(NetworkStream s, string 구분, params byte[][] 필드)
        {
            // Every kind used is 4 characters, which is 8 UTF-16 bytes and where 수신 splits. Fields
            // are joined with no separators, so each field width must match what MySocket parses.
            byte[] 본문 = Encoding.Unicode.GetBytes(구분).Concat(필드.SelectMany(f => f)).ToArray();
            // The header is 8 bytes: 4 for "@#" and 4 for a length that counts only the body.
            byte[] b = Encoding.Unicode.GetBytes("@#").Concat(GetBytes(본문.Length)).Concat(본문).ToArray();
            s.Write(b, 0, b.Length);
        }

        static byte[] 읽기(NetworkStream s, int n)
        {
            var b = new byte[n];
            // Read may return fewer bytes than asked, so the loop keeps reading until n bytes
            // arrive; a return of 0 means the peer closed.
            for (int o = 0, r; o < n; o += r)
                if ((r = s.Read(b, o, n - o)) <= 0) throw new EndOfStreamException();
            return b;
        }

        internal static (string 구분, byte[] 필드) 수신(NetworkStream s)
        {
            byte[] 헤더 = 읽기(s, 8);
            Assert.Equal("@#", Encoding.Unicode.GetString(헤더, 0, 4));
            byte[] 본문 = 읽기(s, ToInt32(헤더, 4));
            return (Encoding.Unicode.GetString(본문, 0, 8), 본문.Skip(8).ToArray());
        }

        /// <summary>The client connects and logs in; the server reads 접속요청 and answers it.</summary>
        NetworkStream 접속(bool 허용)
        {
            Assert.True(MySocket.서버연결());
            상대 = 서버.AcceptTcpClient();
            상대.ReceiveTimeout = 5000;
            NetworkStream s = 상대.GetStream();
            var (구분, 필드) = 수신(s);
            Assert.Equal("접속요청", 구분);
            // The login request carries "CP" followed by the id set in the constructor.
            Assert.Equal("CPtester01", Encoding.Unicode.GetString(필드));
            // GetBytes(bool) yields a single byte, so the answer body is the kind plus one byte.
            송신(s, "접속요청", GetBytes(허용));
            return s;
        }

        /// <summary>
        /// Refused and accepted in one test: MySocket's receive thread closes whatever client is current when it ends,
        /// so the next connect waits for ReceivedClose, raised when the server drops the refused client.
        /// </summary>
        [Fact]
        public void RefusedLoginShowsTheFailureBoxThenAcceptedLoginRelaysTradesHoldingsAndQuotes()
        {
            NetworkStream s = 접속(false);
            Form 창 = null;
            // The polling waits for a form titled "실패" whose handle exists; Close is then run
            // through Invoke because the form belongs to another UI thread.
            Assert.True(SpinWait.SpinUntil(() => (창 = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "실패" && f.IsHandleCreated)) != null, 5000));
            창.Invoke(new MethodInvoker(창.Close));
            대기("서버 연결 실패");
            상대.Close();
            Assert.True(끊김.Wait(5000));

            BOYOO.계좌번호 = "55501234501";
            BOYOO.Cash = 100_000_000;
            Choojong.운용금잔여 = 100_000;
            Choojong.추종매수가능최상단스위치 = Choojong.추종매수가능[0] = true;
            Choojong.추종배율[0] = 0.1;
            Choojong.추종스위치_매수포기금액[0] = true;
            // Registering the code in jmDic gives the incoming 005930 frames an object to update.
            JM jm = StaticState.Stock("005930", 9000);

            s = 접속(true);
            Assert.Equal("운전요청", 수신(s).구분);
            대기("서버 연결 성공");

            // Asks of 50,000,000 are under the give-up amount, but 추종충분 (byte 61) = 0 says they are unsettled: the buy goes on.
            송신(s, "추종매매", Encoding.Unicode.GetBytes("A"), 코드("005930"), GetBytes(7), GetBytes(2),
                GetBytes(25), GetBytes(10000), new byte[1], GetBytes(9990),
                GetBytes(50_000_000L), GetBytes(50_000_000L), new byte[8], new byte[] { 0 });
            // The trade reaches 받기 through Choojong.ReceivedMaemae.
            Assert.True(주문.TryTake(out string o, 5000));
            Assert.Equal("2 005930 2 10250 000", o);
            Assert.Equal(new[] { 50_000_000L, 50_000_000L }, new[] { jm.매도호가총액KRX, jm.매도호가총액NXT });

            // The frame carries a 14-byte UTF-8 time, the driver, a count of 2, then that many
            // code/price/quantity groups.
            송신(s, "운전보유", 코드("20240105093000"), Encoding.Unicode.GetBytes("B"), GetBytes(2),
                코드("005930"), GetBytes(9500), GetBytes(300),
                코드("000660"), GetBytes(20000), GetBytes(7));
            대기("운전보유 수신 운전자:B");
            운전자보유스냅샷 b = MyGlobal.운전자보유가져오기("B");
            Assert.Equal(new DateTime(2024, 1, 5, 9, 30, 0), b.시각);
            Assert.Equal(new[] { "005930 9500 300", "000660 20000 7" }, b.항목들.Select(h => $"{h.종목코드} {h.평균가격} {h.보유수량}"));

            송신(s, "체결정보", 코드("005930"), GetBytes(10100));
            송신(s, "호가잔량", 코드("005930"), GetBytes(300_000_000L), GetBytes(200_000_000L));
            // Quotes are applied on MySocket's receive thread, so the test polls. Once the NXT
            // total matches, the KRX total and 현재가 are read directly, on the basis that frames are
            // handled in the order sent.
            Assert.True(SpinWait.SpinUntil(() => jm.매도호가총액NXT == 200_000_000, 5000));
            Assert.Equal(300_000_000, jm.매도호가총액KRX);
            Assert.Equal(10100, jm.현재가);

            // Disconnecting sends 접속해제 to the server; Dispose calls 연결정상해제 again after this.
            Assert.Equal(1, MySocket.연결정상해제());
            Assert.Equal("접속해제", 수신(s).구분);
        }
    }
}
