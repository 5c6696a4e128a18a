/*
 * Runs ClassLS against the XingStandIn broker under xUnit. The 증권사 fixture starts a message-loop
 * thread, logs in three times and loads accounts and prices once for the whole BrokerTests class.
 * Each test then drives ClassLS, Choojong, FrmViwer or MySocket and polls for the broker's replies
 * with a 10 s limit. Work bound to the window thread goes through 증권사.UI, which blocks, or
 * 창.BeginInvoke, which queues it. Replies arrive through static ClassLS events that each helper
 * subscribes before its request and removes in a finally block. Outcomes are compared as joined
 * strings built from the static BOYOO and MyGlobal.jmDic state.
 */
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
using COPYTRADE.Xing;
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>
    /// One broker session on the xingAPI stand-in (stubs/xingapi) for the whole class: a wrong password first, then a
    /// simulated login, then a second one in the same process on the real server (as after a signal server that was
    /// down), which the tests go on with. Timers of ClassLS run on a thread of its own with a message loop.
    /// </summary>
    public sealed class 증권사 : IDisposable
    {
        /// <summary>
        /// Control whose handle ties Invoke and BeginInvoke to the message-loop thread created in
        /// the constructor.
        /// </summary>
        public Control 창;
        /// <summary>
        /// Each stays null when its login step was skipped or no LsLogined reply came within 10 s.
        /// </summary>
        public bool? 실패결과, 성공결과, 재로그인결과;
        public bool 실패창;

        public 증권사()
        {
            // Removes files left by an earlier run before any login starts.
            File.Delete("xingapi-state.txt");
            File.Delete(@"C:\CopyTrade\have_state.txt");
            File.Delete(@"C:\CopyTrade\none_driver.txt");
            // Without a display the window thread fails; this has to fail too rather than wait for it forever.
            Exception 오류 = null;
            using (var 준비 = new ManualResetEventSlim())
            {
                var t = new Thread(() =>
                {
                    // CreateControl forces the handle to exist; without it Invoke and BeginInvoke
                    // on 창 cannot be used.
                    try { 창 = new Control(); 창.CreateControl(); }
                    catch (Exception e) { 오류 = e; return; }
                    finally { 준비.Set(); }
                    // A message loop with no form keeps this thread pumping for every later UI and
                    // BeginInvoke call.
                    Application.Run();
                }) { IsBackground = true };
                // WinForms controls need a single-threaded apartment.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                // The finally above sets the event on success and failure alike, so this wait
                // cannot hang.
                준비.Wait();
            }
            if (오류 != null) throw 오류;
            // The callback runs while the login is pending; it polls for the login dialog by its
            // title, records whether it appeared and closes it on its own thread.
            실패결과 = 로그인(false, "wrong00", () =>
            {
                Form 상자 = null;
                실패창 = 될때까지(() => (상자 = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "LS증권 로그인" && f.IsHandleCreated)) != null);
                상자?.BeginInvoke(new MethodInvoker(상자.Close));
            });
            // Each step runs only if the one before succeeded, so a broken chain leaves later
            // results null for the first Fact to report.
            if (실패창) 성공결과 = 로그인(false, "test1234", () => { });
            if (성공결과 == true) 재로그인결과 = 로그인(true, "test1234", () => { });
            UI(ClassLS.계좌초기화);
            // The result is ignored; if prices for 100010 never load, the assertions of the tests
            // fail instead.
            될때까지(() => MyGlobal.jmDic.TryGetValue("100010", out JM jm) && jm.현재가 > 0 && jm.대용가 > 0);
        }

        /// <summary>Waits up to 10 s; what the broker's thread is changing may throw while read.</summary>
        public static bool 될때까지(Func<bool> 조건)
            => SpinWait.SpinUntil(() => { try { return 조건(); } catch (Exception) { return false; } }, 10000);

        /// <summary>
        /// Subscribes to LsLogined, starts the login, lets 대기중 act while it is pending, then takes
        /// the first reply. The certificate password is passed only for the real server.
        /// </summary>
        static bool? 로그인(bool 실서버, string 비밀번호, Action 대기중)
        {
            var 결과 = new BlockingCollection<bool>();
            // BlockingCollection.Add converts to the delegate, so replies may come from any
            // thread; the finally removes it so a later login cannot post into this collection.
            ClassLS.MyDelegateLogin h = 결과.Add;
            ClassLS.LsLogined += h;
            try
            {
                ClassLS.TryEbestLogin(실서버, "test01", 비밀번호, 실서버 ? "cert1234" : "");
                대기중();
                return 결과.TryTake(out bool ok, 10000) ? ok : (bool?)null;
            }
            finally { ClassLS.LsLogined -= h; }
        }

        /// <summary>
        /// Control.Invoke runs the action on the window thread and rethrows its exceptions here, so
        /// assertions inside it fail the calling test.
        /// </summary>
        public void UI(Action a) => 창.Invoke(new MethodInvoker(a));

        public void Dispose()
        {
            // Stops the broker session first, then ends the message loop through a queued call,
            // then clears shared static state.
            ClassLS.Shutdown();
            창.BeginInvoke(new MethodInvoker(Application.ExitThread));
            StaticState.Reset();
        }
    }

    /// <summary>Login, accounts, balances and orders through ClassLS on the broker stand-in.</summary>
    [Collection("static")]
    public class BrokerTests : IClassFixture<증권사>
    {
        readonly 증권사 증권사;
        public BrokerTests(증권사 f) => 증권사 = f;

        /// <summary>
        /// The state text is built only on timeout, to show what was reached instead.
        /// </summary>
        static void 대기(Func<bool> 조건, Func<string> 상태) { if (!증권사.될때까지(조건)) Assert.Fail(상태()); }

        static string 계좌검증(string 계좌, string 비밀번호)
        {
            var 결과 = new BlockingCollection<string>();
            // Success with an empty message trims to "True"; a failure keeps the broker's text
            // after "False".
            ClassLS.EHandler계좌검증 h = (ok, txt) => 결과.Add($"{ok} {txt}".Trim());
            ClassLS.EbestReceive계좌검증 += h;
            try
            {
                ClassLS.계좌검증(new Acc(계좌, 비밀번호, "", "", ""));
                // "응답 없음" stands for no reply within 10 s, which fails every equality check on the
                // result.
                return 결과.TryTake(out string r, 10000) ? r : "응답 없음";
            }
            finally { ClassLS.EbestReceive계좌검증 -= h; }
        }

        [Fact]
        public void WrongPasswordFailsThenLoginLoadsStocksAccountsPricesAndMarginRates()
        {
            Assert.True(증권사.실패창);
            Assert.False(증권사.실패결과);
            Assert.True(증권사.성공결과);
            Assert.True(증권사.재로그인결과);

            // Ordered by stock code so the dictionary's own order does not matter.
            Assert.Equal("100010 가나전자 70000 91000 49000 | 100020 다라화학 12100 15600 8400 | 100030 마바은행 4990 6500 3500 | 200010 사아바이오 25500 32500 17500 | 200020 자차소프트 3000 3900 2100",
                string.Join(" | ", MyGlobal.jmDic.Values.OrderBy(j => j.종목코드).Select(j => $"{j.종목코드} {j.종목명} {j.현재가} {j.상한가} {j.하한가}")));
            Assert.Equal(new[] { "55501000101 홍길동 종합매매 주식 1", "55501000102 홍길동 위탁매매 주식 2" },
                BOYOO.accList.Select(a => $"{a.계좌번호} {a.계좌명} {a.계좌상세} {a.계좌별명}"));

            // t1411 is asked for the exchange market only (gubun 0): KOSDAQ stocks keep "unknown".
            Assert.Equal("20 45 49000 | 30 50 8400 | 40 100 3500 | -1 -1 -1",
                string.Join(" | ", new[] { "100010", "100020", "100030", "200010" }.Select(c => MyGlobal.jmDic[c]).Select(j => $"{j.위탁증거금율} {j.신용증거금율} {j.대용가}")));

            // One account rejects "1111" while another accepts it, and the first accepts "0000".
            Assert.Equal("True", 계좌검증("55501000102", "1111"));
            Assert.StartsWith("False 01002", 계좌검증("55501000101", "1111"));
            Assert.Equal("True", 계좌검증("55501000101", "0000"));
        }

        /// <summary>RequestCashHaveNone as the viewer calls it on choosing an account; waits for holdings and open orders.</summary>
        void 조회(Acc acc)
        {
            var 완료 = new BlockingCollection<string>();
            // Cash reports only failures, so a cash error takes one of the two slots and breaks
            // the expected pair.
            ClassLS.MyDelegateCash 현금 = (ok, m) => { if (!ok) 완료.Add("현금 " + m); };
            ClassLS.MyDelegate0424 보유 = (ok, m) => 완료.Add("보유 " + ok + m);
            ClassLS.MyDelegate0425 미체결 = (ok, m) => 완료.Add("미체결 " + ok + m);
            ClassLS.EbestReceiveCash += 현금;
            ClassLS.EbestReceive0424 += 보유;
            ClassLS.EbestReceive0425 += 미체결;
            try
            {
                증권사.UI(() => ClassLS.RequestCashHaveNone(acc));
                // Exactly two replies are taken and sorted, as holdings and open orders may arrive
                // in either order.
                var 받음 = new[] { "", "" }.Select(_ => 완료.TryTake(out string m, 10000) ? m : "없음").OrderBy(m => m);
                Assert.Equal(new[] { "미체결 True", "보유 True" }, 받음);
            }
            finally
            {
                ClassLS.EbestReceiveCash -= 현금;
                ClassLS.EbestReceive0424 -= 보유;
                ClassLS.EbestReceive0425 -= 미체결;
            }
        }

        /// <summary>The order bridge of FrmLs (Choojong_ReceivedMaemae): a limit order on the window thread.</summary>
        void 주문(string 구분, string code, long 수량, long 가격, string 신용, string 대출일)
            => 증권사.창.BeginInvoke(new MethodInvoker(() =>
                ClassLS.ToCSPAT00600(MySetting.현재거래소확인(), code, 수량.ToString(), 가격.ToString(), 구분, "00", 신용, 대출일)));

        /// <summary>
        /// Sorts by the outer key only; lots within one entry keep the inner dictionary's order.
        /// </summary>
        static string 로트(JM jm) => string.Join(" ", jm.haveDic.OrderBy(d => d.Key).SelectMany(d => d.Value.Values)
            .Select(h => $"{h.운전자}:{h.신용구분}:{h.보유수량}:{h.평균매수단가}"));

        /// <summary>
        /// Only the first CntNone entries of ArrayNone are current.
        /// </summary>
        static string 미체결() => string.Join(" ", BOYOO.ArrayNone.Take(BOYOO.CntNone)
            .Select(n => $"{n.운전자}:{n.종목코드}:{n.매도수구분}:{n.미체결수량}:{n.주문가격}"));

        /// <summary>Account 55501000101 chosen and loaded as the viewer does it.</summary>
        Acc 계좌선택()
        {
            Acc acc = BOYOO.accList.First(a => a.계좌번호 == "55501000101");
            // Changes the shared Acc object, so the password also applies in later tests.
            acc.계좌비밀번호 = "0000";
            BOYOO.계좌번호 = acc.계좌번호;
            BOYOO.계좌비밀번호 = acc.계좌비밀번호;
            조회(acc);
            return acc;
        }

        [Fact]
        public void FollowBuysFillUnderTheirDriversOutsideSellTakesLotsInOrderAndCancelReturnsCash()
        {
            Acc acc = 계좌선택();
            Assert.Equal(10_000_000, BOYOO.Cash);
            Assert.Equal(0, BOYOO.CntHave + BOYOO.CntNone);

            Choojong.추종매수가능최상단스위치 = true;
            Choojong.운용금잔여 = 100_000;
            // Entries 0 to 2 are enabled with ratio 1, matching slot numbers 1 to 3 in the calls
            // below, as entry 3 matches slot 4 in the next test.
            for (int i = 0; i < 3; i++) { Choojong.추종매수가능[i] = true; Choojong.추종배율[i] = 1; }
            JM 가나 = MyGlobal.jmDic["100010"], 다라 = MyGlobal.jmDic["100020"];
            Choojong.ReceivedMaemae += 주문;
            try
            {
                // 70,000 + 2.5% = 71,700 after ticks: the broker fills at its price, 70,000.
                Choojong.추종매매판단("A", "100010", 1, 2, 2, 70000);
                대기(() => 로트(가나) == "A:현금:2:70000" && BOYOO.CntNone == 0, () => 로트(가나));
                // The deduction uses the order price, 2 × 71,700 = 143,400, not the 70,000 fill.
                Assert.Equal(10_000_000 - 2 * 71_700, BOYOO.Cash);
                Choojong.추종매매판단("B", "100010", 2, 2, 2, 70000);
                대기(() => 로트(가나) == "A:현금:2:70000 B:현금:2:70000" && BOYOO.CntNone == 0, () => 로트(가나));

                // Sold at the broker's terminal (media 01): the drivers' lots give the 3 shares in order, A's 2 then 1 of B's.
                XingStandIn.Broker.Command("hts sell 100010 3 60000");
                대기(() => 로트(가나) == "B:현금:1:70000" && BOYOO.CntNone == 0 && BOYOO.Cash == 10_000_000 - 4 * 71_700 + 206_220,
                    () => $"{로트(가나)} {BOYOO.Cash}");

                // The market has moved past the follow price (12,100 + 2.5% = 12,400): the order rests.
                XingStandIn.Broker.Command("price 100020 12500");
                Choojong.추종매매판단("C", "100020", 3, 2, 5, 12100);
                대기(() => 미체결() == "C:100020:2:5:12400", () => 미체결());
                Assert.Equal("", 로트(다라));
            }
            finally { Choojong.ReceivedMaemae -= 주문; }

            // What the broker holds now: cash 10,000,000 - 280,000 + 210,000 - 62,000; one share; the resting order.
            조회(acc);
            // Re-read from the broker: cash is 10,000,000 − 280,000 + 210,000 − 62,000 =
            // 9,868,000, where 62,000 is the 5 × 12,400 still on order.
            Assert.Equal(9_868_000, BOYOO.Cash);
            // Driver names are absent after the re-read, so holdings and orders read back with an
            // empty driver field.
            Assert.Equal(":현금:1:70000", 로트(가나));
            Assert.Equal(":100020:2:5:12400", 미체결());

            string 주문번호 = BOYOO.ArrayNone[0].주문번호;
            증권사.UI(() => ClassLS.ToCSPAT00800(주문번호, "100020", "5"));
            // Cancelling the 5 shares at 12,400 returns 62,000: 9,868,000 + 62,000 = 9,930,000.
            대기(() => BOYOO.CntNone == 0 && BOYOO.Cash == 9_930_000, () => $"{미체결()} {BOYOO.Cash}");
        }

        [Fact]
        public void OpenOrderPastItsDriversGiveUpTimeIsCancelledOnceByTheViewersTimer()
        {
            Acc acc = 계좌선택();
            // Cash before the order, which the cancel must restore.
            long 현금 = BOYOO.Cash;
            var log = new ConcurrentQueue<string>();
            MyGlobal.EHandlerTrProcess sink = log.Enqueue;
            Choojong.추종매수가능최상단스위치 = true;
            Choojong.운용금잔여 = 100_000;
            Choojong.추종매수가능[3] = true;
            Choojong.추종배율[3] = 1;
            Choojong.ReceivedMaemae += 주문;
            try
            {
                // 4,990 + 2.5% = 5,110 after ticks, below the market: the order rests.
                XingStandIn.Broker.Command("price 100030 5300");
                Choojong.추종매매판단("D", "100030", 4, 2, 3, 4990);
                대기(() => 미체결() == "D:100030:2:3:5110", () => 미체결());
                Choojong.미체결포기시간사용[3] = true;
                Choojong.미체결포기시간[3] = 1;
                // A give-up time of 1 s plus this 1.1 s sleep puts the resting order past it.
                Thread.Sleep(1100);
                // Subscribed only now, so the log holds only what the two timer calls below
                // produce.
                MyGlobal.EventTrProcess += sink;
                증권사.UI(FrmViwer.미체결포기취소);
                // The second call must not send another cancel; the Single check below counts
                // exactly one cancel message.
                증권사.UI(FrmViwer.미체결포기취소);
                대기(() => BOYOO.CntNone == 0 && BOYOO.Cash == 현금, () => $"{미체결()} {BOYOO.Cash}");
            }
            finally
            {
                MyGlobal.EventTrProcess -= sink;
                Choojong.ReceivedMaemae -= 주문;
                // These flags are static, so they are cleared for the tests that follow.
                Choojong.미체결포기시간사용[3] = Choojong.추종매수가능[3] = false;
            }
            Assert.Single(log, m => m.StartsWith("취소주문 100030"));
            조회(acc);
            Assert.Equal("", 미체결());
            Assert.Equal(현금, BOYOO.Cash);
        }

        [Fact]
        public void ACallTheBusyWindowThreadDoesNotTakeInTenSecondsFailsAndNeverRunsLater()
        {
            // A reply handler holds the broker's window thread for 11 s. All runs on the thread of ClassLS's timers,
            // so no other call comes in meanwhile to take the dropped call's place.
            var 느린조회 = new EbestQuery.RawQuery(ClassLS.client) { ResFileName = ClassLS.RES_PATH + "t8436.res" };
            느린조회.SetFieldData("t8436InBlock", "gubun", 0, "0");
            var 끝 = new ManualResetEventSlim();
            // The reply handler sleeps 11 s before signalling, holding the broker's thread for
            // that long.
            느린조회.ReceiveData += _ => { Thread.Sleep(11000); 끝.Set(); };
            bool 늦게실행 = false;
            증권사.UI(() =>
            {
                Assert.True(느린조회.Request() >= 0);
                // Expected to wait out 10 s for the busy thread and return −1; after 10 s the
                // handler has about 1 s left, within the 5 s wait below, and the 2 s spin confirms
                // onReqId never runs late.
                Assert.Equal(-1, ClassLS.client.Request("t8436", Encoding.ASCII.GetBytes("0"), onReqId: _ => 늦게실행 = true));
                Assert.True(끝.Wait(5000));
                Assert.False(SpinWait.SpinUntil(() => 늦게실행, 2000));
            });
        }

        [Fact]
        public void ProfitReportOnTheRealServerCarriesEachAccountsUnrealizedProfit()
        {
            Assert.Equal("True", 계좌검증("55501000102", "1111"));
            XingStandIn.Broker.Command("price 100020 12100");
            // Ten shares bought at 12,100 then priced at 12,200 give 10 × 100 = 1,000 of
            // unrealized profit, the second number checked at the end.
            XingStandIn.Broker.Command("hts buy 100020 10 12100");
            XingStandIn.Broker.Command("price 100020 12200");
            foreach (Acc a in BOYOO.accList) a.계좌비밀번호 = a.계좌번호 == "55501000102" ? "1111" : "0000";

            var 서버 = new TcpListener(IPAddress.Loopback, 39175);
            // Sets MySocket's private static address by reflection so it connects to this local
            // listener.
            typeof(MySocket).GetField("ipAddress", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, IPAddress.Loopback);
            서버.Start();
            MySetting.이베스트아이디 = "test01";
            try
            {
                Assert.True(MySocket.서버연결());
                using (TcpClient 상대 = 서버.AcceptTcpClient())
                {
                    // A report that never comes fails the read after 15 s instead of blocking the
                    // loop.
                    상대.ReceiveTimeout = 15000;
                    NetworkStream s = 상대.GetStream();
                    // As account setup starts them once the accounts are known.
                    증권사.UI(() => { ClassLS.Start33600_Pnl(); ClassLS.Start0424_Pnl(); });
                    var 수익 = new System.Collections.Generic.Dictionary<string, string>();
                    while (수익.Count < 2)
                    {
                        var (구분, 필드) = MySocketTests.수신(s);
                        if (구분 == "추종수익")
                            수익[Encoding.Unicode.GetString(필드, 16, 필드.Length - 16)] = $"{BitConverter.ToInt64(필드, 0)} {BitConverter.ToInt64(필드, 8)}";
                    }
                    Assert.Equal("0 1000", 수익["55501000102"]);
                }
            }
            finally
            {
                // Disconnects before stopping the listener, whether or not the assertions passed.
                MySocket.연결정상해제();
                서버.Stop();
            }
        }
    }
}
