/*
 * Keeps in-memory trading state and exposes it for display: stock masters, holdings (HAVE),
 * pending orders (NONE), cash figures and short-lived order queues. 보유생성 files each new HAVE
 * twice: under its JM's haveDic, keyed by 운전자 and then 신용일자, and in BOYOO's fixed ArrayHave. Price
 * updates on a JM are pushed to every HAVE in its haveDic through 현재가적용. The view models nested in
 * FrmViwer read and write HAVE and NONE fields directly, so edits made through a grid land on the
 * shared objects. BOYOO and TempOrderQueue guard their arrays and queues with private locks, one
 * per collection.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace COPYTRADE
{
    public partial class FrmViwer : XtraForm
    {
        /// <summary>
        /// Stops the three timers and detaches the form's MyGlobal.EventTrProcess handler. Each
        /// step has its own try/catch, so an exception from one step does not stop the later ones
        /// from running.
        /// </summary>
        private void 타이머정지및이벤트해제()
        {
            try { ti자동보정매도.Stop(); } catch { }
            try { ti.Stop(); } catch { }
            try { timer_AccChanged.Stop(); } catch { }
            // Once this handler is detached, events raised through MyGlobal no longer call back
            // into this form.
            try { MyGlobal.EventTrProcess -= MyGlobal_EventTrProcess; } catch { }
        }


        /// <summary>
        /// A flat wrapper over one HAVE for grid binding. Every setter writes through to the
        /// wrapped HAVE, and only when the value differs. No change notification is raised, so a
        /// bound grid shows the new values only after it refreshes itself.
        /// </summary>
        public class ViewModel_HAVE//[신용일자] 쿼리용 거래계좌 보유잔고 임시객체
        {

            /// <summary>
            /// This is the shared HAVE, not a copy, so edits made through this wrapper are visible
            /// to every other holder of the same HAVE, including BOYOO.ArrayHave.
            /// </summary>
            public HAVE have { get; }
            public JM jm { get; }
            public string 종목명 { get; }

            public long 보유수량
            {
                get { return have.보유수량; }
                set { if (have.보유수량 != value) { have.보유수량 = value; } }
            }
            public long 매도가능수량
            {
                get { return have.매도가능수량; }
                set { if (have.매도가능수량 != value) { have.매도가능수량 = value; } }
            }
            public long 평균매수단가
            {
                get { return have.평균매수단가; }
                set { if (have.평균매수단가 != value) { have.평균매수단가 = value; } }
            }
            public long 매입금액
            {
                get { return have.매입금액; }
                set { if (have.매입금액 != value) { have.매입금액 = value; } }
            }
            public long 평가금액
            {
                get { return have.평가금액; }
                set { if (have.평가금액 != value) { have.평가금액 = value; } }
            }
            public long 평가손익
            {
                get { return have.평가손익; }
                set { if (have.평가손익 != value) { have.평가손익 = value; } }
            }
            public double 수익률
            {
                get { return have.수익률; }
                set { if (have.수익률 != value) { have.수익률 = value; } }
            }

            public ViewModel_HAVE(HAVE _have)
            {
                have = _have;
                jm = have.jm;
                // Reads jm.isNxt with no null check, so the HAVE passed in must carry a JM. When
                // isNxt is set, the name gets an "N " prefix.
                종목명 = jm.isNxt ? "N " + jm.종목명 : jm.종목명;
            }
        }

        /// <summary>
        /// A tree-list row over one HAVE. Parent rows have ParentID -1 and 레벨 0, while child rows
        /// point at their parent's ID. Setters write through to the HAVE and raise PropertyChanged
        /// only on a real change, so the bound tree refreshes just the affected cells.
        /// </summary>
        public class ViewModelTree_HAVE : INotifyPropertyChanged
        {

            // ID 생성기
            public static int IDX_Added { get; set; }
            public int ID { get; set; }

            // 원본 모델
            public HAVE have { get; }
            public JM jm { get; }

            // 표시용: 종목명(N 처리)
            public string 종목명 { get; }

            // 부모/레벨 판별용
            public int ParentID { get; set; } = -1;
            /// <summary>
            /// Nullable so that parent rows can leave it unset. Only rows built with a parent copy
            /// it from their HAVE.
            /// </summary>
            public 신용구분? 신용구분 { get; set; }
            public string 운전자그룹 { get; set; }
            /// <summary>
            /// Root rows show the group label (or "" when it is null); child rows show the HAVE's
            /// own 운전자. A root row's have may be null-tolerant here because of the ?. operator, but
            /// the numeric properties below dereference have directly.
            /// </summary>
            public string 운전자 => (ParentID == -1) ? (운전자그룹 ?? "") : (have?.운전자 ?? "");
            public int 레벨 { get; set; }

            public long 보유수량
            {
                get => have.보유수량;
                set
                {
                    if (have.보유수량 != value)
                    {
                        have.보유수량 = value;
                        OnPropertyChanged(nameof(보유수량));
                    }
                }
            }
            public long 매도가능수량
            {
                get => have.매도가능수량;
                set
                {
                    if (have.매도가능수량 != value)
                    {
                        have.매도가능수량 = value;
                        OnPropertyChanged(nameof(매도가능수량));
                    }
                }
            }
            public long 평균매수단가
            {
                get => have.평균매수단가;
                set
                {
                    if (have.평균매수단가 != value)
                    {
                        have.평균매수단가 = value;
                        OnPropertyChanged(nameof(평균매수단가));
                    }
                }
            }
            public long 매입금액
            {
                get => have.매입금액;
                set
                {
                    if (have.매입금액 != value)
                    {
                        have.매입금액 = value;
                        OnPropertyChanged(nameof(매입금액));
                    }
                }
            }

            public long 평가금액
            {
                get => have.평가금액;
                set
                {
                    if (have.평가금액 != value)
                    {
                        have.평가금액 = value;
                        OnPropertyChanged(nameof(평가금액));
                    }
                }
            }
            public long 평가손익
            {
                get => have.평가손익;
                set
                {
                    if (have.평가손익 != value)
                    {
                        have.평가손익 = value;
                        OnPropertyChanged(nameof(평가손익));
                    }
                }
            }
            public double 수익률
            {
                get => have.수익률;
                set
                {
                    if (have.수익률 != value)
                    {
                        have.수익률 = value;
                        OnPropertyChanged(nameof(수익률));
                    }
                }
            }

            /// <summary>
            /// Cash holdings are stored under DateTime.MaxValue by 보유생성, so a cash row shows that
            /// value here unless it is changed.
            /// </summary>
            public DateTime 신용일자
            {
                get => have.신용일자;
                set
                {
                    if (have.신용일자 != value)
                    {
                        have.신용일자 = value;
                        OnPropertyChanged(nameof(신용일자));
                    }
                }
            }

            public DateTime 만기일자
            {
                get => have.만기일자;
                set
                {
                    if (have.만기일자 != value)
                    {
                        have.만기일자 = value;
                        OnPropertyChanged(nameof(만기일자));
                    }
                }
            }

            public long 신용금액
            {
                get => have.신용금액;
                set
                {
                    if (have.신용금액 != value)
                    {
                        have.신용금액 = value;
                        OnPropertyChanged(nameof(신용금액));
                    }
                }
            }

            public long 신용이자
            {
                get => have.신용이자;
                set
                {
                    if (have.신용이자 != value)
                    {
                        have.신용이자 = value;
                        OnPropertyChanged(nameof(신용이자));
                    }
                }
            }






            /// <summary>
            /// Example: a root built with no parent gets ID 5, ParentID -1 and 레벨 0. A child built
            /// next with that root as parent gets ID 6, ParentID 5, 레벨 1 and its HAVE's 신용구분.
            /// Unlike ViewModel_HAVE, a null jm yields an empty 종목명 instead of a
            /// NullReferenceException.
            /// </summary>
            public ViewModelTree_HAVE(HAVE _have, ViewModelTree_HAVE parent)
            {
                // ID 부여
                ID = ++IDX_Added;

                // 부모/레벨/신용구분 계산
                if (parent != null)
                {
                    ParentID = parent.ID;
                    레벨 = parent.레벨 + 1;
                    this.신용구분 = _have.신용구분;
                }
                else
                {
                    ParentID = -1;
                    레벨 = 0;
                    this.신용구분 = null;
                }

                // 원본 참조
                have = _have;
                jm = have.jm;

                // 종목명: N 표시
                종목명 = (jm == null) ? "" : (jm.isNxt ? "N " + jm.종목명 : jm.종목명);
            }

            /// <summary>
            /// Raised synchronously by the setters, on the thread that assigned the value.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string name)
                => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }





        /// <summary>
        /// A flat grid wrapper over one NONE, with the same write-through and no-notification
        /// behaviour as ViewModel_HAVE.
        /// </summary>
        public class ViewModel_NONE
        {
            public NONE none { get; }
            public JM jm { get; }
            public string 종목명 { get; }
            public string 주문번호
            {
                get { return none.주문번호; }
                set { if (none.주문번호 != value) { none.주문번호 = value; } }
            }
            public string 원주문번호
            {
                get { return none.원주문번호; }
                set { if (none.원주문번호 != value) { none.원주문번호 = value; } }
            }
            public string 매도수구분
            {
                // The getter maps "1" to "매도" and every other code, including null, to "매수". The
                // setter stores the string it receives as-is, without mapping it back to a code.
                get { return none.매도수구분 == "1" ? "매도" : "매수"; }
                set { if (none.매도수구분 != value) { none.매도수구분 = value; } }
            }
            public string 호가유형코드
            {
                get { return none.호가유형코드; }
                set { if (none.호가유형코드 != value) { none.호가유형코드 = value; } }
            }
            public long 주문가격
            {
                get { return none.주문가격; }
                set { if (none.주문가격 != value) { none.주문가격 = value; } }
            }
            public long 주문수량
            {
                get { return none.주문수량; }
                set { if (none.주문수량 != value) { none.주문수량 = value; } }
            }
            public long 체결수량
            {
                get { return none.체결수량; }
                set { if (none.체결수량 != value) { none.체결수량 = value; } }
            }
            public long 체결가격
            {
                get { return none.체결가격; }
                set { if (none.체결가격 != value) { none.체결가격 = value; } }
            }
            public long 미체결수량
            {
                get { return none.미체결수량; }
                set { if (none.미체결수량 != value) { none.미체결수량 = value; } }
            }
            public long 수정가능수량
            {
                get { return none.수정가능수량; }
                set { if (none.수정가능수량 != value) { none.수정가능수량 = value; } }
            }
            /// <summary>
            /// Read-only, because there is no setter to change the order's 운전자.
            /// </summary>
            public string 운전자 { get { return none.운전자; } }

            public ViewModel_NONE(NONE _none)
            {
                none = _none;
                jm = none.jm;
                종목명 = jm.isNxt ? "N " + jm.종목명 : jm.종목명;
            }
        }
    }

    // 계좌
    public class Acc
    {
        public string TradeGb { get; set; }
        public string 계좌번호 { get; set; }
        public string 계좌비밀번호 { get; set; }
        public string 계좌명 { get; set; }
        public string 계좌상세 { get; set; }
        public string 계좌별명 { get; set; }
        /// <summary>
        /// Computed once in the constructor. Changing 계좌번호 or 계좌명 later does not update Caption,
        /// while ToString rebuilds the same text from the current values.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// TradeGb is not set here, so it stays null until it is assigned.
        /// </summary>
        public Acc(string _계좌번호, string _계좌비밀번호, string _계좌명, string _계좌상세, string _계좌별명)
        {
            계좌번호 = _계좌번호;
            계좌비밀번호 = _계좌비밀번호;
            계좌명 = _계좌명;
            계좌상세 = _계좌상세;
            계좌별명 = _계좌별명;
            Caption = 계좌번호 + " " + 계좌명;
        }

        public override string ToString()
        {
            return 계좌번호 + " " + 계좌명;
        }
    }
    //종목마스터
    public class JM
    {
        public string 종목코드 { get; }
        public string 종목명 { get; }
        public string 시장구분 { get; } = "";
        public bool isPreShares { get; }
        public bool isSpack { get; }
        public bool isEtf { get; }
        public bool isEtn { get; }
        public Int64 상장주식수 { get; set; }
        public Int64 유통주식수 { get; set; }
        public Int64 기준가 { get; set; }
        public Int64 상한가 { get; set; }
        public Int64 하한가 { get; set; }
        public Int64 현재가 { get; set; }
        public double 등락률 { get; set; }
        /// <summary>
        /// These three start at -1 until a caller assigns a value.
        /// </summary>
        public Int64 신용증거금율 { get; set; } = -1;
        public Int64 위탁증거금율 { get; set; } = -1;
        public Int64 대용가 { get; set; } = -1;
        public Boolean isNxt { get; set; }

        /// <summary>
        /// Outer key is the 운전자 string, with "" used when none is given. The inner SortedDictionary
        /// orders holdings by 신용일자, so cash holdings, stored under DateTime.MaxValue, sort after
        /// every dated credit holding.
        /// </summary>
        public Dictionary<string, SortedDictionary<DateTime, HAVE>> haveDic { get; set; } = new Dictionary<string, SortedDictionary<DateTime, HAVE>>();


        public Int64 매도호가총액KRX { get; set; }
        public Int64 매도호가총액NXT { get; set; }



        public JM(string _종목코드, string _종목명, string _시장구분, bool _isPreShares, bool _isSpack, bool _isEtf, bool _isEtn, Int64 _상장주식수, Int64 _유통주식수, Int64 _기준가, Int64 _상한가, Int64 _하한가)
        {
            종목코드 = _종목코드;
            종목명 = _종목명;
            시장구분 = _시장구분;
            isPreShares = _isPreShares;
            isSpack = _isSpack;
            isEtf = _isEtf;
            isEtn = _isEtn;
            상장주식수 = _상장주식수;
            유통주식수 = _유통주식수;
            기준가 = _기준가;
            상한가 = _상한가;
            하한가 = _하한가;

            haveDic = new Dictionary<string, SortedDictionary<DateTime, HAVE>>();
        }


        /// <summary> 현재가 갱신. 무효가는 건너뛰고, 갱신 후 재평가합니다. </summary>
        public void Set현재가(long price)
        {
            // 1) 무효가는 무시
            if (price <= 0) return;

            // 2) 현재가 갱신
            this.현재가 = price;

            // 3) 재평가 트리거
            this.평가재계산();
        }

        /// <summary>
        /// Works like Set현재가 but also stores both ask totals. A price of zero or less drops the
        /// whole snapshot, including the two totals, and skips the revaluation.
        /// </summary>
        public void 시세스냅샷적용(long price, long 매도총액KRX, long 매도총액NXT)
        {
            if (price <= 0) return;

            this.현재가 = price;
            this.매도호가총액KRX = 매도총액KRX;
            this.매도호가총액NXT = 매도총액NXT;

            this.평가재계산();
        }

        /// <summary>
        /// Visits every HAVE across all 운전자 buckets and hands it the current price. The HAVE
        /// recomputes its derived figures from that price.
        /// </summary>
        private void 평가재계산()
        {
            // With no holdings there is nothing to revalue, so an empty dictionary returns at
            // once.
            if (this.haveDic.Count == 0) return;

            foreach (var groupDict in this.haveDic.Values)        // 운전자별
            {
                foreach (HAVE have in groupDict.Values)           // 신용일자 버킷
                {
                    // HAVE 측에 현재가 적용 및 파생 지표(평가금액/손익/수익률 등) 갱신
                    have.현재가적용(this.현재가);
                }
            }
        }



        /// <summary>
        /// Stores _price as 현재가 and pushes it to every HAVE in haveDic by the same two-level walk
        /// as 평가재계산. Unlike Set현재가, there is no check here that skips a nonpositive price.
        /// </summary>
        public void SetCheValue(bool _isKrx, DateTime _chetime, string _cGubun, long _price, double _rate, long _cheCnt, long _누적거래량, long _누적거래대금
                                    , long _매도누적체결건수, long _매수누적체결건수, long _시가, long _고가, long _저가, DateTime _고가시각)
        {
            현재가 = _price;

            if (haveDic.Count > 0)
            {
                foreach (SortedDictionary<DateTime, HAVE> haveBox in haveDic.Values)
                {
                    foreach (HAVE _jhave in haveBox.Values)
                    {
                        _jhave.현재가적용(현재가);
                    }
                }
            }
        }
    }

    //보유종목
    public static class BOYOO
    {
        /// <summary>
        /// Static, process-wide account state shared by every caller of BOYOO.
        /// </summary>
        public static Acc cACC { get; set; }


        public static string 계좌번호 { get; set; }
        public static string 계좌비밀번호 { get; set; }
        public static Int64 Cash { get; set; }
        public static Int64 운용금 { get; set; }
        public static List<Acc> accList { get; set; } = new List<Acc>();


        /// <summary>
        /// CntHave and CntNone count the live entries at the front of their arrays. Slots at or
        /// past the count may still hold references left by earlier removals.
        /// </summary>
        public static int CntHave { get; set; }
        public static int CntNone { get; set; }
        /// <summary>
        /// Fixed capacity of 200. Appends index straight at the count with no bounds check, so a
        /// 201st live entry throws IndexOutOfRangeException.
        /// </summary>
        public static HAVE[] ArrayHave { get; set; } = new HAVE[200];
        public static NONE[] ArrayNone { get; set; } = new NONE[200];
        /// <summary>
        /// Separate locks let holding operations and pending-order operations run without blocking
        /// each other.
        /// </summary>
        private static object ObjHave { get; set; } = new object();
        private static object ObjNone { get; set; } = new object();

        public delegate void AutoAcc(Acc _acc);




        public static event AutoAcc 자동계좌설정이벤트;
        /// <summary>
        /// Invokes every subscribed handler synchronously, on the caller's thread.
        /// </summary>
        public static void 계좌지정실행(Acc fAcc)
        {
            자동계좌설정이벤트(fAcc);
        }


        /// <summary>
        /// Mode 1 adds, 0 assigns and -1 subtracts with a floor at zero; any other mode leaves Cash
        /// unchanged. Example: Cash 1000, SetCash(-1, 1500) gives 0, while SetCash(-1, 400) gives
        /// 600.
        /// </summary>
        public static void SetCash(int _isUpDwnFix, Int64 _value) // -1:감소, 0:절대값, +1:증가
        {
            if (_isUpDwnFix == 1)
            {
                Cash += _value;
            }
            else if (_isUpDwnFix == 0)
            {
                Cash = _value;
            }
            else if (_isUpDwnFix == -1)
            {
                Int64 value = Cash - _value;
                if (value < 0) { Cash = 0; }
                else { Cash = value; }

            }
        }
        /// <summary>
        /// Same modes as SetCash, but subtraction is not floored. Example: 운용금 500 with Set운용금(-1,
        /// 800) gives -300.
        /// </summary>
        public static void Set운용금(int _isUpDwnFix, Int64 _value) // -1:감소, 0:절대값, +1:증가
        {
            if (_isUpDwnFix == 1)
            { 운용금 += _value; }
            else if (_isUpDwnFix == 0)
            { 운용금 = _value; }
            else if (_isUpDwnFix == -1)
            { 운용금 -= _value; }
        }


        /// <summary>
        /// Creates at most one HAVE per stock, 운전자 and 신용일자. If a HAVE already sits at that key,
        /// the call changes nothing and all the passed figures are dropped.
        /// </summary>
        public static void 보유생성(JM _jm, string _잔고구분, long _보유수량, long _매도가능수량, long _평균매수단가, long _매입금액, long _평가금액,
   long _평가손익, double _수익률, string _대출일자, string _만기일자, long _신용금액, long _신용이자, string _운전자 = "")
        {

            // Cash holdings keep DateTime.MaxValue as their key. A 신용 balance whose 대출일자 fails the
            // yyyyMMdd parse also keeps MaxValue, but is still marked 신용, so it shares the slot
            // that cash would use.
            DateTime _신용일자 = DateTime.MaxValue;
            신용구분 _신용구분 = 신용구분.현금;

            // A substring test, so any 잔고구분 containing "신용" takes the credit path.
            if (_잔고구분.Contains("신용"))
            {
                if (DateTime.TryParseExact(_대출일자, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out var _dt))
                    _신용일자 = _dt;
                _신용구분 = 신용구분.신용;
            }

            // 운전자 미지정은 빈 문자열로 정규화
            string driverKey = _운전자 ?? "";

            // 종목의 운전자별 컨테이너 확보
            if (!_jm.haveDic.TryGetValue(driverKey, out var bucket))
            {
                bucket = new SortedDictionary<DateTime, HAVE>();
                _jm.haveDic[driverKey] = bucket;
            }

            if (!bucket.TryGetValue(_신용일자, out var have))
            {
                have = new HAVE();
                // The normalized driverKey is passed, so a null 운전자 is stored on the HAVE as "",
                // which matches the key that 보유제거 compares against.
                have.SetHave(_jm, _신용구분, _보유수량, _매도가능수량, _평균매수단가, _매입금액, _평가금액, _평가손익, _수익률, _대출일자, _만기일자, _신용금액, _신용이자, driverKey);
                bucket.Add(_신용일자, have);

                // The array append takes the holding lock that 보유제거 and 보유찾기 take. The count grows
                // by one per new holding.
                lock (ObjHave)
                {
                    ArrayHave[CntHave] = have;
                    CntHave++;
                }
            }
        }

        /// <summary>
        /// Matches on 종목코드, 신용일자 and 운전자 (null treated as ""), and removes only the first match. It
        /// edits ArrayHave alone, so the HAVE stays in its JM's haveDic.
        /// </summary>
        public static void 보유제거(string _종목코드, DateTime _신용일자, string _운전자 = "")
        {

            lock (ObjHave)
            {
                for (int f = 0; f < CntHave; f++)
                {
                    if (ArrayHave[f].jm.종목코드 == _종목코드
                        && ArrayHave[f].신용일자 == _신용일자
                        && ArrayHave[f].운전자 == (_운전자 ?? ""))   // ← 운전자까지 일치
                    {
                        // Swap-remove: the last live entry moves into the freed slot, so array
                        // order is not kept. Example: with CntHave 3, removing index 0 copies slot
                        // 2 into slot 0 and sets CntHave to 2. When the match is already last,
                        // lowering the count is enough.
                        if (f != CntHave - 1 && CntHave > 1)
                        {
                            ArrayHave[f] = ArrayHave[CntHave - 1];
                        }
                        CntHave--;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Scans from the newest slot backward and returns the first HAVE with that code, whatever
        /// its 운전자 or 신용일자. After swap-removes, "newest slot" no longer means the most recently
        /// created. It returns null when nothing matches.
        /// </summary>
        public static HAVE 보유찾기(string _종목코드)
        {
            lock (ObjHave)
            {
                for (int i = CntHave - 1; i >= 0; i--)
                {
                    if (ArrayHave[i].jm.종목코드 == _종목코드)
                    {
                        return ArrayHave[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Appends the new NONE under ObjNone and returns the same instance. Unlike 보유생성, the 운전자
        /// is passed through without turning null into "".
        /// </summary>
        public static NONE 미체결생성(JM _jm, string _주문번호, string _원주문번호, string _매도수구분, string _매매구분캡션,
                                               long _주문수량, long _체결수량, long _미체결수량, long _주문가격, string _호가유형코드, string _운전자 = null)
        {
            NONE _none = new NONE(_jm, _주문번호, _원주문번호, _매도수구분, _호가유형코드, _주문가격, _주문수량, _체결수량, _미체결수량, _운전자);
            lock (ObjNone)
            {
                ArrayNone[CntNone] = _none;
                CntNone++;
            }
            return _none;
        }

        /// <summary>
        /// Removes the first NONE with the given 주문번호 by the same swap-with-last step as 보유제거, so
        /// array order changes after a removal.
        /// </summary>
        public static void 미체결제거(string _주문번호)
        {
            lock (ObjNone)
            {
                for (int f = 0; f < CntNone; f++)
                {
                    if (ArrayNone[f].주문번호 == _주문번호)
                    {
                        if (f != CntNone - 1 && CntNone > 1)
                        {
                            ArrayNone[f] = ArrayNone[CntNone - 1];
                        }
                        CntNone--;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Scans backward under the lock and returns the first match for the 주문번호, or null if there
        /// is none.
        /// </summary>
        public static NONE 미체결찾기(string _주문번호)
        {
            lock (ObjNone)
            {
                for (int i = CntNone - 1; i >= 0; i--)
                {
                    if (ArrayNone[i].주문번호 == _주문번호)
                    {
                        return ArrayNone[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds, under ObjNone, a list of pending orders that meet a 운전자's give-up rule. It does
        /// not remove them from ArrayNone. The log call runs while the lock is held, so code
        /// handling that event runs under the lock too.
        /// </summary>
        public static List<NONE> 미체결포기리스트생성()
        {
            lock (ObjNone)
            { 
                var result = new List<NONE>();

                for (int i = CntNone - 1; i >= 0; i--)
                {
                    var none = ArrayNone[i];
                    if (none == null) continue;

                    if (string.IsNullOrEmpty(none.운전자)) continue;

                    // "A" → 0
                    int idx = none.운전자[0] - 'A';
                    // The first character of 운전자 picks the settings index, so "A" maps to 0 and
                    // "B" to 1. Orders whose letter falls outside 0 to 운전자수-1 are skipped, as are
                    // orders with an empty 운전자.
                    if (idx < 0 || idx >= Choojong.운전자수) continue;

                    // 시간 기준
                    if (Choojong.미체결포기시간사용[idx])
                    {
                        // Measures the order's age in seconds since its 생성시각. When it is past the
                        // limit, the continue stops the ratio test from adding the same order a
                        // second time.
                        double elapsedSec = (DateTime.Now - none.생성시각).TotalSeconds;
                        if (elapsedSec > Choojong.미체결포기시간[idx])
                        {
                            result.Add(none);
                            MyGlobal.RunEventTrProcess(string.Format("미체결 포기: 포기시간초과 종목명:{0}, 가격:{1}, 수량:{2}", none.jm.종목명, none.주문가격, none.주문수량));
                            continue;
                        }
                    }

                    // 비율 기준
                    if (Choojong.미체결포기비율사용[idx])
                    {
                        // Example: 주문가격 10000 with a ratio of 2 gives a threshold of 10200. A 현재가
                        // of 10250 adds the order, while 10200 does not, because the comparison is
                        // strict.
                        if (none.jm.현재가 > none.주문가격 * (1.0 + Choojong.미체결포기비율[idx] / 100.0))
                        {
                            result.Add(none);
                            MyGlobal.RunEventTrProcess(string.Format("미체결 포기: 포기비율초과 종목명:{0}, 가격:{1}, 수량:{2}", none.jm.종목명, none.주문가격, none.주문수량));
                        }
                    }
                }

                return result;
            }
        }

    }


   
    /// <summary>
    /// A record of an order placed but not yet matched, later looked up by code and quantity.
    /// </summary>
    public class TempOrder
    {
        public string 종목코드;
        public long 수량;
        public string 운전자;
        public DateTime 생성시각;
    }

    /// <summary>
    /// Keeps separate buy and sell FIFO queues, each with its own lock, so buy and sell operations
    /// do not wait on each other.
    /// </summary>
    public static class TempOrderQueue
    {
        private static Queue<TempOrder> 매수큐 = new Queue<TempOrder>();
        private static Queue<TempOrder> 매도큐 = new Queue<TempOrder>();

        private static object objMs = new object();
        private static object objMd = new object();

        /// <summary>
        /// A null 운전자 is stored as "". 생성시각 is stamped here, and CleanupOld compares against it.
        /// </summary>
        public static void Enqueue매수(string 종목, long 수량, string 운전자)
        {
            lock (objMs)
            {
                매수큐.Enqueue(new TempOrder
                {
                    종목코드 = 종목,
                    수량 = 수량,
                    운전자 = 운전자 ?? "",
                    생성시각 = DateTime.Now
                });
            }
        }

        public static void Enqueue매도(string 종목, long 수량, string 운전자)
        {
            lock (objMd)
            {
                매도큐.Enqueue(new TempOrder
                {
                    종목코드 = 종목,
                    수량 = 수량,
                    운전자 = 운전자 ?? "",
                    생성시각 = DateTime.Now
                });
            }
        }

        /// <summary>
        /// Matching uses the stock code and exact quantity only, not 운전자. Example: a queued buy of
        /// 10 shares does not match a request for 5. It returns null when nothing matches.
        /// </summary>
        public static TempOrder Dequeue매수(string 종목, long 수량)
        {
            lock (objMs)
            {
                return DequeueMatching(매수큐, 종목, 수량);
            }
        }

        public static TempOrder Dequeue매도(string 종목, long 수량)
        {
            lock (objMd)
            {
                return DequeueMatching(매도큐, 종목, 수량);
            }
        }

        // 종목코드 + 수량 일치하는 첫 번째 항목을 큐에서 꺼내 반환
        // 일치하지 않는 항목은 큐에 그대로 유지 (FIFO 순서 보존)
        // 일치하는 것이 없으면 null 반환
        private static TempOrder DequeueMatching(Queue<TempOrder> queue, string 종목, long 수량)
        {
            // Each item is dequeued once and either returned or re-enqueued at the back, so a miss
            // leaves the queue in its original order. On a hit the items after it are rotated to the
            // back too, so the skipped ones are in front again. The count is fixed before the loop
            // so re-enqueued items are not visited twice.
            int count = queue.Count;
            for (int i = 0; i < count; i++)
            {
                TempOrder item = queue.Dequeue();
                // Among several equal matches, the one nearest the front, which is the oldest, is
                // returned.
                if (item.종목코드 == 종목 && item.수량 == 수량)
                {
                    for (int j = i + 1; j < count; j++) queue.Enqueue(queue.Dequeue());
                    return item;
                }
                queue.Enqueue(item); // 일치 안 하면 뒤로 회전해서 유지
            }
            return null;
        }

        /// <summary>
        /// Drops entries older than the given number of seconds, 30 by default, from both queues.
        /// The two queues are trimmed one after the other, each under its own lock.
        /// </summary>
        public static void CleanupOld(int seconds = 30)
        {
            DateTime threshold = DateTime.Now.AddSeconds(-seconds);
            lock (objMs) { Trim(매수큐, threshold); }
            lock (objMd) { Trim(매도큐, threshold); }
        }

        /// <summary>
        /// One full rotation keeps the original order. Example: with a threshold 30 seconds back,
        /// an item 31 seconds old is dropped, while one exactly at the threshold is kept because
        /// the comparison is &gt;=.
        /// </summary>
        private static void Trim(Queue<TempOrder> queue, DateTime threshold)
        {
            int count = queue.Count;
            for (int i = 0; i < count; i++)
            {
                TempOrder item = queue.Dequeue();
                if (item.생성시각 >= threshold) queue.Enqueue(item);
            }
        }

        /// <summary>
        /// Each count is read under its queue's lock, but the value can change as soon as the lock
        /// is released.
        /// </summary>
        public static int 매수큐Count { get { lock (objMs) return 매수큐.Count; } }
        public static int 매도큐Count { get { lock (objMd) return 매도큐.Count; } }
    }

}
