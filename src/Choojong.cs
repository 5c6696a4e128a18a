/*
 * Turns a trade filled by one of seven drivers into a scaled follow order on the account held by
 * BOYOO, using per-driver settings kept in static arrays. 추종매매판단 sends 매도수구분 1 to 추종매도 and any
 * other value to 추종매수. The buy path checks the switches, scales the quantity and picks a limit
 * price. It then trims the order to cash and the 운용금잔여 budget and can skip it because of
 * order-book totals. The sell path scales with rounding up and spreads the quantity over the
 * driver's holdings in key order. Orders are only queued and raised through ReceivedMaemae when a
 * handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace COPYTRADE
{
    public static class Choojong
    {
        /// <summary>
        /// Array size for every per-driver setting below; a driver code's first letter maps to an
        /// index, 'A'→0 through 'G'→6.
        /// </summary>
        public const int 운전자수 = 7;

        /// <summary>
        /// Global kill switches checked first by 추종매수 and 추종매도; both default to false, so nothing
        /// is followed until they are set.
        /// </summary>
        public static bool 추종매수가능최상단스위치 { get; set; }
        public static bool 추종매도가능최상단스위치 { get; set; }

        /// <summary>
        /// Budget left, in the same 만원 units as 운용자금제한; 추종매수 multiplies it by 10000 before
        /// comparing with the margin in won.
        /// </summary>
        public static long 운용금잔여 { get; set; }

        public static long 운용자금제한 { get; set; } = 100; // 만원


        /// <summary>
        /// Per-driver multiplier applied to the driver's filled quantity, 0.01 by default (150
        /// filled shares → 1 share bought).
        /// </summary>
        public static double[] 추종배율 { get; set; } = new double[운전자수];
        public static bool[] 추종매수가능 { get; set; } = new bool[운전자수];
        public static bool[] 신용사용여부 { get; set; } = new bool[운전자수];
        public static bool[] 지정가틱매수사용 { get; set; } = new bool[운전자수];
        /// <summary>
        /// Percent added to 현재가 for the buy limit price; 지정가틱 replaces it when 지정가틱매수사용 is on for
        /// that driver.
        /// </summary>
        public static double[] 지정가비율 { get; set; } = new double[운전자수];
        public static int[] 지정가틱 { get; set; } = new int[운전자수];

        public static bool[] 추종스위치_매수포기금액 { get; set; } = new bool[운전자수];
        /// <summary>
        /// Minimum ask-side total in 만원; the default 10000 means 100,000,000 won once multiplied by
        /// 10000.
        /// </summary>
        public static long[] 추종매수포기호가잔량금액 { get; set; } = new long[운전자수];
        public static bool[] 추종스위치_매수포기비율 { get; set; } = new bool[운전자수];
        /// <summary>
        /// Largest allowed ratio of order value to the ask-side total, 0.3 by default.
        /// </summary>
        public static double[] 추종매수포기호가잔량비율 { get; set; } = new double[운전자수];
        public static bool[] 미체결포기시간사용 { get; set; } = new bool[운전자수];
        public static int[] 미체결포기시간 { get; set; } = new int[운전자수];
        public static bool[] 미체결포기비율사용 { get; set; } = new bool[운전자수];
        public static double[] 미체결포기비율 { get; set; } = new double[운전자수];

        public static bool[] 추종매도가능 { get; set; } = new bool[운전자수];
        public static bool[] 자동보정매도가능 { get; set; } = new bool[운전자수];
        public static bool 자동보정매도가능최상단스위치 { get; set; } = true;

        public static bool 소리알림사용 { get; set; } = true;
        public static bool 텔레그램알림사용 { get; set; } = true;

        /// <summary>
        /// Gives all seven drivers the same defaults, then makes index 6 ('G') a multiplier-1 slot
        /// with buy, sell and auto-correct sell turned off.
        /// </summary>
        static Choojong()
        {
            for (int i = 0; i < 운전자수; i++)
            {
                추종배율[i] = 0.01;
                지정가비율[i] = 2.5;
                지정가틱[i] = 5;

                추종매수포기호가잔량금액[i] = 10000;
                추종매수포기호가잔량비율[i] = 0.3;
                미체결포기시간[i] = 300;
                미체결포기비율[i] = 10;

                자동보정매도가능[i] = true;
            }

            추종배율[6] = 1;
            추종매수가능[6] = false;
            추종매도가능[6] = false;
            자동보정매도가능[6] = false;
        }

        /// <summary>
        /// Buy raises "2" with an empty loan date; sell raises "1" with the lower-limit price and,
        /// for credit holdings, the date as yyyyMMdd.
        /// </summary>
        public delegate void EHandlerReceivedMaemae(string _매도수구분, string _shcode, long _주문예정수량, long _주문가격, string _신용구분코드, string _대출일);

        public static event EHandlerReceivedMaemae ReceivedMaemae;

        /// <summary>
        /// Only the driver code, symbol, side and quantity are passed on; _전부매도 reaches sells and
        /// _호가확정 reaches buys.
        /// </summary>
        public static void 추종매매판단(string _운전자구분자, string _shcode, int _체결번호, int _매도수구분, int _체결수량, int _체결가격, bool _전부매도 = false, bool? _호가확정 = null)
        {
            if (_매도수구분 == 1)
            {
                추종매도(_운전자구분자, _shcode, _체결수량, false, _전부매도);
            }
            else
            {
                추종매수(_운전자구분자, _shcode, _체결수량, false, _호가확정);
            }
        }

        /// <summary>
        /// Snapshot of one driver's buy settings, copied from the static arrays when the buy
        /// starts.
        /// </summary>
        class 매수셋팅
        {
            public double 배율;
            public bool 신용사용;
            public bool 틱사용;
            public int 지정틱;
            public double 지정비율;

            public bool 매수포기금액사용;
            public long 매수포기호가잔량금액;
            public bool 매수포기비율사용;
            public double 매수포기호가잔량비율;

            public 매수셋팅(int idx)
            {
                this.배율 = 추종배율[idx];
                this.신용사용 = 신용사용여부[idx];
                this.틱사용 = 지정가틱매수사용[idx];
                this.지정틱 = 지정가틱[idx];
                this.지정비율 = 지정가비율[idx];
                this.매수포기금액사용 = 추종스위치_매수포기금액[idx];
                this.매수포기호가잔량금액 = 추종매수포기호가잔량금액[idx];
                this.매수포기비율사용 = 추종스위치_매수포기비율[idx];
                this.매수포기호가잔량비율 = 추종매수포기호가잔량비율[idx];
            }
        }



        /// <summary>
        /// _배율우회 uses the filled quantity as is; _호가확정 overrides the order-book check, and null
        /// means an ask total above zero counts as a known order book.
        /// </summary>
        public static void 추종매수(string _운전자구분자, string _shcode, int _체결수량, bool _배율우회 = false, bool? _호가확정 = null)
        {
            if (!추종매수가능최상단스위치)
            {
                MyGlobal.RunEventTrProcess($"추종매수X: 최상단스위치 꺼짐 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }

            if (String.IsNullOrEmpty(BOYOO.계좌번호))
            {
                MyGlobal.RunEventTrProcess($"추종매수X: 계좌가 지정되지 않음 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }

            if (String.IsNullOrEmpty(_운전자구분자))
            {
                MyGlobal.RunEventTrProcess($"추종매수X: 운전자 코드 빈값, shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }

            매수셋팅 셋팅;
            // Only the first character counts, so "A1" and "A" are the same driver; lowercase
            // letters give 32 or more and are rejected below.
            int 운전자인덱스 = _운전자구분자[0] - 'A';

            if (운전자인덱스 < 0 || 운전자인덱스 >= 운전자수)
            {
                MyGlobal.RunEventTrProcess($"추종매수X: 운전자{_운전자구분자} 불상, shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }


            if (추종매수가능[운전자인덱스])
            {
                셋팅 = new 매수셋팅(운전자인덱스);
            }
            else
            {
                MyGlobal.RunEventTrProcess($"추종매수X: 운전자{_운전자구분자} 스위치 꺼짐, shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }

            if (MyGlobal.jmDic.TryGetValue(_shcode, out JM _jm))
            {
                // The cast truncates, so 50 × 0.01 = 0.5 becomes 0 and the order is dropped.
                long 추종수량 = _배율우회 ? _체결수량 : (long)(_체결수량 * 셋팅.배율);

                if (추종수량 <= 0)
                {
                    MyGlobal.RunEventTrProcess($"추종매수X: 추종배율에 따른 주문수량 0  운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                    return;
                }

                string 신용구분코드 = "000";
                if (셋팅.신용사용)
                {
                    // Credit is used only when the stock's margin rate is strictly between 0 and
                    // 100; otherwise the order falls back to cash code "000".
                    if (_jm.신용증거금율 > 0 && _jm.신용증거금율 < 100)
                    {
                        신용구분코드 = "003";
                    }
                }

                // With 현재가 10000 and 지정비율 2.5 this gives 10250 before HogaArrangeDown; the tick
                // branch overwrites it.
                long 지정보정가격 = HOGASYS.HogaArrangeDown((long)(_jm.현재가 * (1 + 셋팅.지정비율 / 100)));

                if (셋팅.틱사용)
                {
                    지정보정가격 = HOGASYS.HogaArrangeDown(HOGASYS.GetUpN(_jm.현재가, 셋팅.지정틱));
                }

                // A price of 0 or less means no current price has been received for the symbol.
                if (지정보정가격 <= 0)
                {
                    MyGlobal.RunEventTrProcess($"추종매수X: {_jm.종목명} 주문가격 0 (현재가 미수신) 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                    return;
                }


                long 필요현금 = 추종수량 * 지정보정가격;
                long 증거금 = 0;

                if (신용구분코드 == "000")
                {
                    증거금 = 필요현금;
                }
                else
                {
                    // Credit margin is a percent of the order value, e.g. 10 shares × 10000 at
                    // rate 40 gives 40000.
                    증거금 = 필요현금 * _jm.신용증거금율 / 100;
                }

                // If margin exceeds cash, the order value is rebuilt from the cash; with Cash
                // 30000 at rate 40, 필요현금 = 75000 and 추종수량 = 75000 / 10000 = 7.
                if (증거금 > BOYOO.Cash)
                {
                    증거금 = BOYOO.Cash;
                    if (신용구분코드 == "003")
                        필요현금 = 증거금 * 100 / _jm.신용증거금율;
                    else
                        필요현금 = 증거금;

                    추종수량 = 필요현금 / 지정보정가격;
                    if (추종수량 < 1)
                    {
                        MyGlobal.RunEventTrProcess($"추종매수X: 현금부족 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                        return;
                    }
                }

                // The same trimming is applied against the remaining budget, after the cash cap,
                // so the smaller of the two limits wins.
                if (증거금 > 운용금잔여 * 10000)
                {
                    증거금 = 운용금잔여 * 10000;
                    if (신용구분코드 == "003")
                        필요현금 = 증거금 * 100 / _jm.신용증거금율;
                    else
                        필요현금 = 증거금;

                    추종수량 = 필요현금 / 지정보정가격;
                    if (추종수량 < 1)
                    {
                        MyGlobal.RunEventTrProcess($"추종매수X: 운용자금제한 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                        return;
                    }
                }

                if (추종수량 > 0)
                {
                    // The ask-side total is taken from the venue that MySetting.현재거래소확인 reports,
                    // KRX or the other one.
                    long 매도호가총액 = MySetting.현재거래소확인() == "KRX" ? _jm.매도호가총액KRX : _jm.매도호가총액NXT;
                    bool 호가있음 = _호가확정 ?? (매도호가총액 > 0);

                    if (!호가있음 && (셋팅.매수포기금액사용 || 셋팅.매수포기비율사용))
                        MyGlobal.RunEventTrProcess($"추종매수: {_jm.종목명} 호가 미확정(총액:{매도호가총액:N0}, 플래그:{(_호가확정.HasValue ? _호가확정.Value.ToString() : "없음")}) → 매수포기조건 검사 skip");

                    // Both give-up checks run only when the order book counts as known; otherwise
                    // the log above records that they were skipped.
                    if (호가있음 && 셋팅.매수포기금액사용 && 셋팅.매수포기호가잔량금액 > 0 && 매도호가총액 < (셋팅.매수포기호가잔량금액 * 10000))
                    {
                        string 사유 = $"추종매수X: {_jm.종목명} 호가잔량총액낮음, 매도호가총액:{매도호가총액.ToString("N0")} 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}";
                        MyGlobal.RunEventTrProcess(사유);
                        return;
                    }

                    if (호가있음 && 셋팅.매수포기비율사용 && 셋팅.매수포기호가잔량비율 > 0)
                    {
                        // Uses the possibly trimmed 필요현금, so a smaller order can pass where the
                        // full one would exceed the ratio.
                        double 비율 = 필요현금 / (double)매도호가총액;
                        if (비율 > 셋팅.매수포기호가잔량비율)
                        {
                            string 사유 = $"추종매수X: {_jm.종목명} 잔량대비높음, 비율: {비율.ToString("N2")} 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}";
                            MyGlobal.RunEventTrProcess(사유);
                            return;
                        }
                    }

                    // Bookkeeping, queueing and the event happen together, so with no handler
                    // attached no cash is reserved and nothing is queued.
                    if (ReceivedMaemae != null)
                    {
                        BOYOO.SetCash(-1, 증거금);
                        BOYOO.Set운용금(1, 증거금);

                        TempOrderQueue.Enqueue매수(_shcode, 추종수량, _운전자구분자);
                        ReceivedMaemae("2", _shcode, 추종수량, 지정보정가격, 신용구분코드, "");
                    }
                }
                else
                {
                    MyGlobal.RunEventTrProcess($"추종매수X: {_jm.종목명} 주문예정수량=0, 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                }
            }
        }

        /// <summary>
        /// _전부매도 and _배율우회 both skip the one-share keep rule; _배율우회 also sells the filled quantity
        /// unscaled.
        /// </summary>
        public static void 추종매도(string _운전자구분자, string _shcode, int _체결수량, bool _배율우회 = false, bool _전부매도 = false)
        {
            if (!추종매도가능최상단스위치)
            {
                MyGlobal.RunEventTrProcess($"추종매도X: 최상단스위치 꺼짐 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }

            if (String.IsNullOrEmpty(BOYOO.계좌번호))
            {
                MyGlobal.RunEventTrProcess($"추종매도X: 계좌가 지정되지 않음 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }

            double 배율;

            if (String.IsNullOrEmpty(_운전자구분자))
            {
                MyGlobal.RunEventTrProcess($"추종매수X: 운전자 코드 빈값, shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }

            int 운전자인덱스 = _운전자구분자[0] - 'A';

            if (운전자인덱스 < 0 || 운전자인덱스 >= 운전자수)
            {
                MyGlobal.RunEventTrProcess($"추종매도X: 운전자{_운전자구분자} 불상, shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }

            if (추종매도가능[운전자인덱스])
            {
                배율 = 추종배율[운전자인덱스];
            }
            else
            {
                MyGlobal.RunEventTrProcess($"추종매도X: 운전자{_운전자구분자} 스위치 OFF shcode:{_shcode} 체결수량:{_체결수량}");
                return;
            }


            if (MyGlobal.jmDic.TryGetValue(_shcode, out JM _jm))
            {
                // Holdings are keyed by DateTime in a SortedDictionary, so 매도대상목록 lists them
                // oldest first.
                if (_jm.haveDic.TryGetValue(_운전자구분자, out SortedDictionary<DateTime, HAVE> 운전자보유목록) && 운전자보유목록.Count > 0)
                {
                    List<HAVE> 매도대상목록 = 운전자보유목록.Values.ToList();

                    // Sells round up, so 150 × 0.01 = 1.5 becomes 2, unlike buys, which truncate.
                    long 매도수량 = _배율우회 ? _체결수량 : (long)Math.Ceiling(_체결수량 * 배율);

                    if (!_전부매도 && !_배율우회)
                    {
                        // 일반매도(체결가 기반): 보유의 최소 1주 보존 → 최대 (클라보유-1). (_전부매도=전량 매도는 비활성)
                        long 클라보유 = 0;
                        foreach (HAVE h in 매도대상목록) 클라보유 += h.보유수량;
                        // With one share held, the limit is 0 and the sell stops here; with 5 held
                        // and 7 requested, only 4 are sold.
                        long 최대매도 = Math.Max(0, 클라보유 - 1);
                        if (매도수량 > 최대매도) 매도수량 = 최대매도;
                        if (매도수량 == 0)
                        {
                            MyGlobal.RunEventTrProcess($"추종매도 0주(1주보존): 운전자:{_운전자구분자} {_jm.종목명} 클라보유:{클라보유}");
                            return;
                        }
                    }

                    if (매도수량 == 0)
                    {
                        MyGlobal.RunEventTrProcess($"추종매도X: 추종배율에 따른 주문수량 0 운전자:{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                        return;
                    }

                    // Fills the quantity lot by lot, each lot limited by its 매도가능수량, and stops
                    // once nothing is left to sell.
                    for (int i = 0; i < 매도대상목록.Count; i++)
                    {
                        if (매도수량 > 0)
                        {
                            HAVE _have = 매도대상목록[i];
                            long 주문예정수량 = 매도수량;

                            if (매도수량 > _have.매도가능수량)
                            {
                                주문예정수량 = _have.매도가능수량;
                            }

                            //매도주문 보내기
                            if (주문예정수량 > 0)
                            {
                                매도수량 -= 주문예정수량;

                                if (ReceivedMaemae != null)
                                {
                                    // A lot with a non-zero 신용구분 is sold as credit code "101" with
                                    // its loan date; every other lot is sold as cash "000".
                                    string 신용구분 = _have.신용구분 == 0 ? "000" : "101";
                                    string 신용일자 = "";
                                    if (신용구분 == "101") { 신용일자 = _have.신용일자.ToString("yyyyMMdd"); }

                                    // The lot's sellable quantity is lowered before the order is
                                    // raised, so a later sell call does not count the same shares
                                    // again.
                                    _have.매도가능수량조정(-주문예정수량);
                                    TempOrderQueue.Enqueue매도(_shcode, 주문예정수량, _운전자구분자);
                                    // The order price is the stock's lower-limit price (하한가), not
                                    // the fill price.
                                    ReceivedMaemae("1", _shcode, 주문예정수량, _jm.하한가, 신용구분, 신용일자);
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    MyGlobal.RunEventTrProcess($"추종매도X: 매도할 수량 없음, 운전자{_운전자구분자} shcode:{_shcode} 체결수량:{_체결수량}");
                }
            }
        }
    }
}
