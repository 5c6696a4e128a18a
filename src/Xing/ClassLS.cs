/*
 * Wraps one xingAPI client session: it connects and logs in, and on a successful login callback it
 * builds every TR query object once, loads the real-time layouts and requests the stock master.
 * The t8436 master response fills jmDic, then starts a paced t8407 multi-price loop, raises
 * LsLogined(true) and tags NXT flags through t9945. Real-time packets are routed by TR code: trade
 * ticks go through a blocking queue to one background worker, while quote, VI and order-event
 * packets (SC0–SC4) are handled inline and update BOYOO's unfilled orders, holdings, cash and 운용금.
 * Cash, holdings and unfilled queries are queued per account and paced by WinForms timers, and a
 * finished cash query chains into holdings and unfilled queries. Order TRs, margin-rate paging and
 * per-account P&L sends run on their own timers, all sharing static fields, so InitQueries must
 * run before any request method touches its RawQuery.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace COPYTRADE.Xing
{
    /// <summary>
    /// LS증권 TR/리얼 호출 래퍼 (EbestQuery.RawQuery 기반).
    /// </summary>
    public static class ClassLS
    {
        /// <summary>
        /// Concatenated directly with bare file names, so the trailing backslash must stay; every
        /// RawQuery and ResParser.Load in this class reads its .res layout from this folder.
        /// </summary>
        public const string RES_PATH = @"C:\LS_SEC\xingAPI\Res\";

        // 이 클래스가 소유하는 유일한 XingApiClient
        public static XingApiClient client;

        /// <summary>
        /// Set in TryEbestLogin only after the connect succeeds. It picks the t8407 pacing
        /// interval, chooses CSPAQ22200 or CSPAQ12200 for cash, and makes Start33600_Pnl and
        /// Start0424_Pnl return early when false.
        /// </summary>
        static bool isReal;

        public static bool 서버일봉정상 = true;

        static EbestQuery.RawQuery XAQ1857 = null;
        static System.Windows.Forms.Timer tiKosdaq = null;
        static EbestQuery.RawQuery XAQ8410 = null;
        static EbestQuery.RawQuery XAQ8412 = null;
        static EbestQuery.RawQuery XAQ8419_KOSPI = null;
        static EbestQuery.RawQuery XAQ8419_KOSDAQ = null;
        static System.Windows.Forms.Timer tiKosdaq8419 = null;

        /// <summary>
        /// Parsed once in InitQueries and handed to the handlers together with each raw packet, so
        /// fields are located by name and offset. A layout left null makes the field readers return
        /// empty text and zeros instead of throwing.
        /// </summary>
        static EbestQuery.ResLayout _layoutK3;
        static EbestQuery.ResLayout _layoutS3;
        static EbestQuery.ResLayout _layoutNS3;
        static EbestQuery.ResLayout _layoutUS3;
        static EbestQuery.ResLayout _layoutUH1;
        static EbestQuery.ResLayout _layoutSC0;
        static EbestQuery.ResLayout _layoutSC1;
        static EbestQuery.ResLayout _layoutSC2;
        static EbestQuery.ResLayout _layoutSC3;
        static EbestQuery.ResLayout _layoutSC4;

        /// <summary>
        /// Both start at DateTime.MinValue, so the first CheckRequestTime call for each TR code
        /// always passes.
        /// </summary>
        static DateTime requestTime8410;
        static DateTime requestTime8412;

        static EbestQuery.ResLayout _layoutH1;
        static EbestQuery.ResLayout _layoutHA;
        static EbestQuery.ResLayout _layoutNH1;
        static EbestQuery.ResLayout _layoutVI;

        static EbestQuery.RawQuery XAQ1511_KOSPI = null;
        static EbestQuery.RawQuery XAQ1511_KOSDAQ = null;
        static EbestQuery.ResLayout _layoutIJ;
        static double _kospiJisu;
        static double _kospiDrate;
        static double _kosdaqJisu;
        static double _kosdaqDrate;

        // 로그인 성공 시 연결 상태 추적
        static bool _connectedTracked = false;

        // OnReceiveData 드라이버 등록은 최초 1회만 수행
        static bool _queriesInitialized = false;

        /// <summary>
        /// Forwards to MyGlobal.jmDic, so the master loader and the multi-price loop write into the
        /// same dictionary that the real-time and balance handlers read through MyGlobal.jmDic.
        /// </summary>
        static System.Collections.Generic.Dictionary<string, JM> jmDic
        {
            get { return MyGlobal.jmDic; }
        }

        public delegate void MyDelegateJisu(string kospiJisu, string kospiDrate, string kosdaqJisu, string kosdaqDrate);
        public delegate void MyDelegateLogin(bool _isLogined);
        public delegate void MyDelegate8413(ChartItems _chartItems);
        public delegate void MyDelegate8412(ChartItems _chartItems);
        public delegate void MyDelegateRealChegyul(string _code, double _price, double _high, double _low);
        public delegate void MyDelegate1857(System.Data.DataTable _serchTable);

        public static event MyDelegateJisu EbestJisuUpdated;
        /// <summary>
        /// Raised with true only at the end of Xing8436_ReceiveData, once jmDic is filled; raised
        /// with false on connect failure, a rejected Login call, a non-"0000" login callback, or a
        /// disconnect.
        /// </summary>
        public static event MyDelegateLogin LsLogined;
        public static event MyDelegate8413 Receive8410Chart;
        public static event MyDelegate8412 Receive8412Chart;
        public static event MyDelegateRealChegyul ReceiveChegyul;
        public static event MyDelegate1857 Receive1857;

        #region 데이터 요청 TR - t8436 종목마스터

        /// <summary>
        /// Created in InitQueries, so both stay null until the first successful login callback;
        /// RequestToLS_8436JmMaster depends on that order.
        /// </summary>
        static EbestQuery.RawQuery XAQ8436 = null;
        static EbestQuery.RawQuery XAQ_9945 = null;

        public static void RequestToLS_8436JmMaster()
        {
            // 응답이나 요청 실패 때 핸들러가 제거되므로 로그인할 때마다 다시 등록한다
            XAQ8436.ReceiveData += Xing8436_ReceiveData;
            // A negative return means the request was refused and no ReceiveData will arrive, so
            // the handler is detached again to keep a later login from attaching it twice.
            int rtnVal = XAQ8436.Request(false, null);
            if (rtnVal < 0)
            {
                XAQ8436.ReceiveData -= Xing8436_ReceiveData;
            }
        }

        static System.Data.DataTable serchjmDt = null;

        /// <summary>
        /// Reads every row of t8436OutBlock and keeps only rows with etfgubun "0" and spac_gubun
        /// "N". Codes already in jmDic are left untouched, so a second login keeps the existing
        /// entries and their live state. Prices that fail to parse stay 0, because the TryParse
        /// result is ignored, and parsed doubles are truncated to long.
        /// </summary>
        static void Xing8436_ReceiveData(string szTrCode)
        {
            // Detached first so the handler serves exactly one response; RequestToLS_8436JmMaster
            // attaches it again for the next request.
            XAQ8436.ReceiveData -= Xing8436_ReceiveData; // TR입력 이벤트 제거

            int count = XAQ8436.GetBlockCount("t8436OutBlock");
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    string Expcode = XAQ8436.GetFieldData("t8436OutBlock", "shcode", i);
                    string Hname = XAQ8436.GetFieldData("t8436OutBlock", "hname", i).Trim();
                    string gubun = XAQ8436.GetFieldData("t8436OutBlock", "gubun", i);

                    double 전일종가파싱;
                    double.TryParse(XAQ8436.GetFieldData("t8436OutBlock", "recprice", i), out 전일종가파싱);
                    double 상한가파싱;
                    double.TryParse(XAQ8436.GetFieldData("t8436OutBlock", "uplmtprice", i), out 상한가파싱);
                    double 하한가파싱;
                    double.TryParse(XAQ8436.GetFieldData("t8436OutBlock", "dnlmtprice", i), out 하한가파싱);
                    string etfYn = XAQ8436.GetFieldData("t8436OutBlock", "etfgubun", i).Trim();       // 0=일반
                    string spacYn = XAQ8436.GetFieldData("t8436OutBlock", "spac_gubun", i).Trim();    // N=일반, Y=SPAC

                    // A row with etfgubun "1" never reaches jmDic, so later real-time, balance and
                    // margin handlers drop packets for that code, because each of them looks the
                    // code up in jmDic first.
                    if (etfYn == "0" && spacYn == "N")
                    {
                        if (jmDic.ContainsKey(Expcode) == false)
                        {
                            var jm = new JM(Expcode, Hname, gubun, false, false, false, false, 0, 0,
                                            (long)전일종가파싱, (long)상한가파싱, (long)하한가파싱);
                            jmDic[Expcode] = jm;
                        }
                    }
                }
            }

            // Runs before LsLogined(true) because 멀티현재가받기시작 batches the codes just added.
            // Listeners therefore see a filled jmDic, though 현재가 stays at its initial value until
            // t8407 answers.
            멀티현재가받기시작();

            LsLogined?.Invoke(true);

            // NXT 종목마스터(t9945) KOSPI/KOSDAQ → jm.isNxt
            RequestToLS_9945JmMaster(true, "1");
            // Both calls reuse the single XAQ_9945; only the first passes true, so one attached
            // handler serves the responses for both gubun values.
            RequestToLS_9945JmMaster(false, "2");
        }

        /// <summary>
        /// The res file and the gubun input are set on every call. A refused request is only
        /// logged, so the isNxt flags for that market keep their previous values.
        /// </summary>
        static void RequestToLS_9945JmMaster(bool _최초요청여부, string _sijang)
        {
            XAQ_9945.ResFileName = RES_PATH + "t9945.res";
            XAQ_9945.SetFieldData("t9945InBlock", "gubun", 0, _sijang);
            if (_최초요청여부) XAQ_9945.ReceiveData += XAQ9945_ReceiveData;

            int rtnVal = XAQ_9945.Request(false, null);
            if (rtnVal < 0)
            {
                MyLog.AddLogMM($"[NXT마스터:t9945] Request 에러 gubun:{_sijang} res:{rtnVal} {client?.GetErrorMessage(rtnVal)}");
            }
        }

        /// <summary>
        /// Only codes already in jmDic are updated; codes outside the filtered master are ignored.
        /// Each response touches just the rows it carries, so the KOSPI and KOSDAQ answers each set
        /// their own codes.
        /// </summary>
        static void XAQ9945_ReceiveData(string szTrCode)
        {
            int count = XAQ_9945.GetBlockCount("t9945OutBlock");
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    string Expcode = XAQ_9945.GetFieldData("t9945OutBlock", "shcode", i).Trim();
                    string 넥스트레이드대상 = XAQ_9945.GetFieldData("t9945OutBlock", "nxt_chk", i).Trim();   // 1=대상,0=비대상

                    JM jm;
                    if (jmDic.TryGetValue(Expcode, out jm))
                    {
                        jm.isNxt = 넥스트레이드대상 == "1";
                    }
                }
            }
        }
        #endregion 데이터 요청 TR - t8436 종목마스터


        #region 데이터 요청 TR - t8407 멀티현재가

        /// <summary>
        /// Recreated on every 멀티현재가받기시작 call, and Ti8407_Tick and XAQ8407_ReceiveData both reach
        /// the current instance through this field.
        /// </summary>
        static EbestQuery.RawQuery XAQ8407 = null;

        /// <summary>
        /// A FIFO of concatenated code strings with up to 50 codes each; Ti8407_Tick sends and
        /// removes the head entry.
        /// </summary>
        static List<string> 멀티현재가리스트 = new List<string>();
        /// <summary>
        /// Walks jmDic.Values and appends each 종목코드 to a buffer, closing a batch at 50 codes. With
        /// 120 entries it queues three strings of 50, 50 and 20 codes. Ti8407_Tick derives the
        /// count by dividing the length by 6, so this relies on every 종목코드 being 6 characters. The
        /// list is appended to, not cleared.
        /// </summary>
        public static void 멀티현재가받기시작()
        {
            XAQ8407 = new EbestQuery.RawQuery(client);
            XAQ8407.ResFileName = RES_PATH + @"t8407.res";
            XAQ8407.ReceiveData += XAQ8407_ReceiveData;

            // 50개씩 묶어서 요청
            StringBuilder sb = new StringBuilder();
            int 종목수 = 0;

            foreach (JM jm in jmDic.Values)
            {
                sb.Append(jm.종목코드);
                종목수++;
                if (종목수 == 50)
                {
                    멀티현재가리스트.Add(sb.ToString());
                    sb.Clear();
                    종목수 = 0;
                }
            }
            if (sb.Length > 0) 멀티현재가리스트.Add(sb.ToString());

            // 230 ms on the real server, 1150 ms on the demo server. Only one request is in flight
            // at a time, because the tick turns the timer off and the response handler turns it
            // back on.
            ti8407.Interval = isReal ? 230 : 1150;
            // Removing the handler before adding it keeps repeated calls from stacking handlers on
            // this shared static timer.
            ti8407.Tick -= Ti8407_Tick;
            ti8407.Tick += Ti8407_Tick;

            ti8407.Enabled = true;
        }

        static System.Windows.Forms.Timer ti8407 = new System.Windows.Forms.Timer();
        /// <summary>
        /// The timer is switched off first and comes back on from XAQ8407_ReceiveData after a
        /// response, or from this method when the batch is empty or refused. An empty list returns
        /// with the timer off, which ends the loop.
        /// </summary>
        static void Ti8407_Tick(object sender, EventArgs e)
        {
            ti8407.Enabled = false;

            if (멀티현재가리스트.Count == 0) return;

            string key = 멀티현재가리스트[0];

            // A 120-character batch gives nCnt 20, and "20" goes into nrec with all 120 characters
            // in shcode.
            int nCnt = key.Length / 6;
            if (nCnt > 0)
            {
                XAQ8407.SetFieldData("t8407InBlock", "nrec", 0, nCnt.ToString());
                XAQ8407.SetFieldData("t8407InBlock", "shcode", 0, key);

                // 거절되면 응답이 오지 않으므로 남은 묶음을 위해 타이머를 다시 켠다
                if (XAQ8407.Request(false, null) < 0) ti8407.Enabled = true;
            }
            else ti8407.Enabled = true;

            // The head batch is removed whether or not the request was accepted, so a refused
            // batch is not sent again.
            멀티현재가리스트.RemoveAt(0);
        }

        /// <summary>
        /// Writes each row's price into the matching jmDic entry; text that fails long.TryParse
        /// stores 0. It then re-enables the timer, so the next batch goes out one Interval after
        /// this response.
        /// </summary>
        private static void XAQ8407_ReceiveData(string szTrCode)
        {
            int count = XAQ8407.GetBlockCount("t8407OutBlock1");
            for (int r = 0; r < count; r++)
            {
                string Expcode = XAQ8407.GetFieldData("t8407OutBlock1", "shcode", r);
                long 현재가;
                현재가 = long.TryParse(XAQ8407.GetFieldData("t8407OutBlock1", "price", r), out 현재가) ? 현재가 : 0;    // 현재가

                JM jm;
                if (jmDic.TryGetValue(Expcode, out jm)) jm.현재가 = 현재가;
            }
            ti8407.Enabled = true;
        }
        #endregion 데이터 요청 TR - t8407 멀티현재가

        #region 데이터 수신 REAL(RUNNING)

        /// <summary>
        /// One queued trade packet. Exchange is "KRX" or "NXT" for the per-exchange feeds, or the
        /// marker "UNT" for unified US3 packets, which the worker sends to CHEGYUL_UNT.
        /// </summary>
        private struct ChegyulItem
        {
            public string Exchange;
            public EbestQuery.ResLayout Layout;
            public byte[] Raw;
        }

        /// <summary>
        /// Has no capacity bound, so TryAdd in the enqueue methods returns without waiting.
        /// CompleteAdding is never called in this class, so GetConsumingEnumerable keeps waiting
        /// for items for the life of the process.
        /// </summary>
        static readonly BlockingCollection<ChegyulItem> _chegyulQueue = new BlockingCollection<ChegyulItem>();
        static Thread _chegyulWorker = null;

        // 체결 처리를 리얼 데이터 스레드에서 분리
        static void StartChegyulWorker()
        {
            // Keeps a single worker thread, so trade packets are processed one at a time in the
            // order they were queued.
            if (_chegyulWorker != null) return;
            // IsBackground lets the process exit while the thread is blocked waiting for the next
            // item.
            _chegyulWorker = new Thread(() =>
            {
                foreach (ChegyulItem item in _chegyulQueue.GetConsumingEnumerable())
                {
                    // Exceptions from one packet are swallowed inside the loop, so a bad packet
                    // does not end the foreach and stop all later trade processing.
                    try
                    {
                        if (item.Exchange == "UNT") CHEGYUL_UNT(item.Layout, item.Raw);
                        else CHEGYUL(item.Exchange, item.Layout, item.Raw);
                    }
                    catch { }
                }
            })
            { IsBackground = true, Name = "ChegyulWorker" };
            _chegyulWorker.Start();
        }

        /// <summary>
        /// Only the array reference is queued; the bytes are parsed later on the worker thread by
        /// CHEGYUL.
        /// </summary>
        static void EnqueueChegyul(string exchange, EbestQuery.ResLayout layout, byte[] raw)
        {
            _chegyulQueue.TryAdd(new ChegyulItem { Exchange = exchange, Layout = layout, Raw = raw });
        }

        static void EnqueueChegyulUnified(EbestQuery.ResLayout layout, byte[] raw)
        {
            _chegyulQueue.TryAdd(new ChegyulItem { Exchange = "UNT", Layout = layout, Raw = raw });
        }

        // 속성 구분자가 있는 리얼 데이터에서 필드 사이의 구분 바이트를 제거
        static byte[] StripRealAttrSeparators(EbestQuery.ResLayout layout, byte[] rawData)
        {
            // When the layout has attribute bytes, each field in the first output block is
            // followed by one extra byte. This copies the fields back to back into a RecordSize
            // buffer so FieldMap offsets line up. With fields of 6 and 8 bytes, raw bytes 0–5 go
            // to 0–5, raw byte 6 is skipped, and raw 7–14 go to 6–13. Null input or a layout
            // without attributes returns the array unchanged.
            if (layout == null || rawData == null) return rawData;
            if (!layout.HasAttr) return rawData;

            EbestQuery.ResBlockDef block = layout.OutputBlocks.FirstOrDefault();
            if (block == null || block.Fields.Count == 0) return rawData;

            byte[] stripped = new byte[block.RecordSize];
            int src = 0;
            int dst = 0;
            foreach (EbestQuery.ResFieldDef field in block.Fields)
            {
                // A short packet stops copying at the first field that does not fit, and the rest
                // of the fixed-size buffer stays zero-filled.
                if (src + field.ByteSize > rawData.Length) break;
                Array.Copy(rawData, src, stripped, dst, field.ByteSize);
                src += field.ByteSize + 1;
                dst += field.ByteSize;
            }
            return stripped;
        }

        /// <summary>
        /// Searches the output blocks in layout order, and the first block whose FieldMap holds the
        /// name wins. It returns "" for null inputs, an unknown name, or a field whose offset plus
        /// size runs past the data.
        /// </summary>
        static string RealGetField(EbestQuery.ResLayout layout, byte[] rawData, string fieldName)
        {
            if (layout == null || rawData == null) return "";

            foreach (EbestQuery.ResBlockDef block in layout.Blocks)
            {
                if (block.IsInput) continue;

                EbestQuery.ResFieldDef field;
                if (block.FieldMap.TryGetValue(fieldName, out field))
                {
                    if (field.Offset + field.ByteSize > rawData.Length) return "";
                    return RealDataHelper.Rs(rawData, field.Offset, field.ByteSize);
                }
            }
            return "";
        }

        /// <summary>
        /// TryParse leaves value at 0 on failure, so missing or non-numeric text reads as 0.
        /// </summary>
        static double RealGetDouble(EbestQuery.ResLayout layout, byte[] rawData, string fieldName)
        {
            string txt = RealGetField(layout, rawData, fieldName);
            double value;
            double.TryParse(txt, out value);
            return value;
        }

        // 소수점이 없는 float/double 필드는 res의 소수 자릿수로 나눈다
        static double RealGetFloat(EbestQuery.ResLayout layout, byte[] rawData, string fieldName)
        {
            // Text that already has a '.' is returned as parsed. Otherwise a float or double field
            // with DecDigits > 0 is scaled down: "00123" with DecDigits 2 gives 123 / 10^2 = 1.23.
            // Other types return the parsed integer value, and empty or unparseable text gives 0.
            if (layout == null || rawData == null) return 0;

            foreach (EbestQuery.ResBlockDef block in layout.Blocks)
            {
                if (block.IsInput) continue;

                EbestQuery.ResFieldDef field;
                if (block.FieldMap.TryGetValue(fieldName, out field))
                {
                    if (field.Offset + field.ByteSize > rawData.Length) return 0;
                    string txt = RealDataHelper.Rs(rawData, field.Offset, field.ByteSize);
                    if (string.IsNullOrEmpty(txt)) return 0;
                    double value;
                    if (!double.TryParse(txt, out value)) return 0;
                    if (txt.IndexOf('.') >= 0) return value;
                    if ((field.Type == "float" || field.Type == "double") && field.DecDigits > 0) return value / Math.Pow(10, field.DecDigits);
                    return value;
                }
            }
            return 0;
        }

        /// <summary>
        /// Text with a decimal point fails long.TryParse and reads as 0, just like missing text.
        /// </summary>
        static long RealGetLong(EbestQuery.ResLayout layout, byte[] rawData, string fieldName)
        {
            string txt = RealGetField(layout, rawData, fieldName);
            long value;
            long.TryParse(txt, out value);
            return value;
        }

        /// <summary>
        /// A per-TR throttle that returns true and restamps the time only when more than 1010 ms
        /// have passed since the last true. A call at t=0 passes, t=900 ms fails and t=1020 ms
        /// passes. Codes other than 8410 and 8412 always return false.
        /// </summary>
        public static bool CheckRequestTime(int _xaqNum)
        {
            DateTime now = DateTime.Now;
            switch (_xaqNum)
            {
                case 8410:
                    if ((now - requestTime8410).TotalMilliseconds > 1010)
                    {
                        requestTime8410 = DateTime.Now;
                        return true;
                    }
                    break;
                case 8412:
                    if ((now - requestTime8412).TotalMilliseconds > 1010)
                    {
                        requestTime8412 = DateTime.Now;
                        return true;
                    }
                    break;
            }
            return false;
        }

        // KRX 시간대는 MySetting.현재거래소확인과 같은 08:51~15:39
        static DateTime 장개시 { get; set; } = MySetting.시각0851;
        /// <summary>
        /// Not read by 현재거래소확인; only 장개시 and 장후 decide the exchange.
        /// </summary>
        static DateTime 장종료 { get; set; }
        static DateTime 장후 { get; set; } = MySetting.시각1539;

        /// <summary>
        /// Returns "NXT" before 장개시 or after 장후 and "KRX" in between. Both bounds are set once when
        /// the class is first used and are compared with DateTime.Now including the date part. The
        /// CHEGYUL handlers call MySetting.현재거래소확인, not this method.
        /// </summary>
        public static string 현재거래소확인()
        {
            if (DateTime.Now < 장개시 || 장후 < DateTime.Now)
            {
                return "NXT";
            }
            return "KRX";
        }

        static void SetRealChegyul(JM jm)
        {
            // The key is "U" plus the code, padded to 10 characters: "123456" becomes "U123456"
            // plus three spaces. HOGA_UNT strips the same "U" prefix back off ex_shcode.
            client.AdviseReal("US3", ("U" + jm.종목코드).PadRight(10));
        }

        static void SetRealChegyul_Nxt(JM jm)
        {
        }

        static void SetRealHoga(JM jm)
        {
            // Uses the same "U"-prefixed, 10-character key format as the US3 subscription.
            client.AdviseReal("UH1", ("U" + jm.종목코드).PadRight(10));
        }

        static void SetRealHoga_Nxt(JM jm)
        {
        }

        static void SetRealVI(JM jm)
        {
            // Subscribes VI_ with the bare code, without a prefix or padding.
            client.AdviseReal("VI_", jm.종목코드);
        }

        /// <summary>
        /// Runs on the trade worker thread. It strips attribute bytes, drops packets whose exchange
        /// is not the current one, finds the code in jmDic, parses every field and hands them to
        /// SetCheValue with a flag that is true for KRX. A time that fails to parse leaves
        /// DateTime.MinValue.
        /// </summary>
        static void CHEGYUL(string _거래소, EbestQuery.ResLayout layout, byte[] rawData)
        {
            byte[] data = StripRealAttrSeparators(layout, rawData);
            // An NS3 packet arriving while MySetting.현재거래소확인 returns "KRX" is dropped, so only one
            // exchange's ticks update the entry at any moment.
            if (MySetting.현재거래소확인() != _거래소) return;

            string shcode = RealGetField(layout, data, "shcode");
            if (string.IsNullOrEmpty(shcode)) shcode = RealGetField(layout, data, "ex_shcode");
            // "N123456" becomes "123456", while a 6-character code that starts with N is only
            // trimmed.
            if (shcode.StartsWith("N") && shcode.Length > 6) shcode = shcode.Substring(1).Trim();
            else shcode = shcode.Trim();

            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shcode, out jm)) return;

            DateTime 체결시간;
            // TryParseExact with "HHmmss" gives today's date at the parsed time; an empty or
            // malformed field yields DateTime.MinValue.
            DateTime.TryParseExact(RealGetField(layout, data, "chetime"), "HHmmss", null, System.Globalization.DateTimeStyles.None, out 체결시간);
            DateTime 고가시간;
            DateTime.TryParseExact(RealGetField(layout, data, "hightime"), "HHmmss", null, System.Globalization.DateTimeStyles.None, out 고가시간);
            long 체결량 = RealGetLong(layout, data, "cvolume");
            string 체결구분 = RealGetField(layout, data, "cgubun");
            long 현재가 = RealGetLong(layout, data, "price");
            double 등락율 = RealGetFloat(layout, data, "drate");
            long 시가 = RealGetLong(layout, data, "open");
            long 고가 = RealGetLong(layout, data, "high");
            long 저가 = RealGetLong(layout, data, "low");
            long 거래량 = RealGetLong(layout, data, "volume");
            long 거래대금 = RealGetLong(layout, data, "value");
            long 매도체결건수 = RealGetLong(layout, data, "mdchecnt");
            long 매수체결건수 = RealGetLong(layout, data, "mschecnt");

            jm.SetCheValue(_거래소 == "KRX", 체결시간, 체결구분, 현재가, 등락율, 체결량, 거래량, 거래대금, 매도체결건수, 매수체결건수, 시가, 고가, 저가, 고가시간);
        }

        /// <summary>
        /// Sets MyGlobal.호가수신 on the first quote packet, even before the code is checked. It then
        /// sums price × remaining size over ask levels 1 to 10. With 10,000 × 50 and 10,050 × 20
        /// and the other levels 0, the total is 500,000 + 201,000 = 701,000, stored in the field
        /// for the packet's exchange.
        /// </summary>
        static void HOGA(string 거래소, EbestQuery.ResLayout layout, byte[] rawData)
        {
            byte[] data = StripRealAttrSeparators(layout, rawData);
            if (!MyGlobal.호가수신) MyGlobal.호가수신 = true;

            string shcode = RealGetField(layout, data, "shcode");
            if (string.IsNullOrEmpty(shcode)) shcode = RealGetField(layout, data, "ex_shcode");
            if (shcode.StartsWith("N") && shcode.Length > 6) shcode = shcode.Substring(1).Trim();
            else shcode = shcode.Trim();

            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shcode, out jm)) return;

            long 매도호가총액 = 0;
            for (int i = 1; i <= 10; i++)
            {
                long 호가 = RealGetLong(layout, data, "offerho" + i.ToString());
                long 잔량 = RealGetLong(layout, data, "offerrem" + i.ToString());
                매도호가총액 += 호가 * 잔량;
            }

            if (거래소 == "NXT") jm.매도호가총액NXT = 매도호가총액;
            else jm.매도호가총액KRX = 매도호가총액;
        }

        static void VI(EbestQuery.ResLayout layout, byte[] rawData)
        {
            byte[] data = StripRealAttrSeparators(layout, rawData);
            string shcode = RealGetField(layout, data, "shcode").Trim();
            if (string.IsNullOrEmpty(shcode)) shcode = RealGetField(layout, data, "ref_shcode").Trim();

            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shcode, out jm)) return;
        }

        /// <summary>
        /// A unified packet carries one ask ladder with separate KRX and NXT remaining sizes, so
        /// both totals come from the same prices in one pass. Unlike HOGA, MyGlobal.호가수신 is set
        /// only after the code is found in jmDic.
        /// </summary>
        static void HOGA_UNT(EbestQuery.ResLayout layout, byte[] rawData)
        {
            byte[] data = StripRealAttrSeparators(layout, rawData);
            string shcode = RealGetField(layout, data, "shcode").Trim();
            if (string.IsNullOrEmpty(shcode))
            {
                string exCode = RealGetField(layout, data, "ex_shcode").Trim();
                // The code falls back to ex_shcode without its leading "U", the prefix SetRealHoga
                // adds; ex_shcode without that prefix leaves shcode empty, and the lookup then
                // misses.
                if (exCode.StartsWith("U")) shcode = exCode.Substring(1).Trim();
            }

            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shcode, out jm)) return;
            if (!MyGlobal.호가수신) MyGlobal.호가수신 = true;

            long 매도호가총액KRX = 0;
            long 매도호가총액NXT = 0;
            for (int i = 1; i <= 10; i++)
            {
                long 호가 = RealGetLong(layout, data, "offerho" + i.ToString());
                long krx잔량 = RealGetLong(layout, data, "krx_offerrem" + i.ToString());
                long nxt잔량 = RealGetLong(layout, data, "nxt_offerrem" + i.ToString());
                매도호가총액KRX += 호가 * krx잔량;
                매도호가총액NXT += 호가 * nxt잔량;
            }
            jm.매도호가총액KRX = 매도호가총액KRX;
            jm.매도호가총액NXT = 매도호가총액NXT;
        }

        /// <summary>
        /// The exchange comes from the packet's exchname instead of the feed. "KRX" means KRX and
        /// any other text means NXT. A packet is kept only when that matches MySetting.현재거래소확인, so
        /// an "NXT" tick during a "KRX" session is dropped.
        /// </summary>
        static void CHEGYUL_UNT(EbestQuery.ResLayout layout, byte[] rawData)
        {
            byte[] data = StripRealAttrSeparators(layout, rawData);
            string shcode = RealGetField(layout, data, "shcode").Trim();

            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shcode, out jm)) return;

            string exchname = RealGetField(layout, data, "exchname").Trim();
            bool isKrx = exchname == "KRX";
            string 현재거래소 = MySetting.현재거래소확인();
            if ((isKrx && 현재거래소 != "KRX") || (!isKrx && 현재거래소 != "NXT")) return;

            DateTime 체결시간;
            DateTime.TryParseExact(RealGetField(layout, data, "chetime"), "HHmmss", null, System.Globalization.DateTimeStyles.None, out 체결시간);
            DateTime 고가시간;
            DateTime.TryParseExact(RealGetField(layout, data, "hightime"), "HHmmss", null, System.Globalization.DateTimeStyles.None, out 고가시간);
            long 체결량 = RealGetLong(layout, data, "cvolume");
            string 체결구분 = RealGetField(layout, data, "cgubun");
            long 현재가 = RealGetLong(layout, data, "price");
            double 등락율 = RealGetFloat(layout, data, "drate");
            long 시가 = RealGetLong(layout, data, "open");
            long 고가 = RealGetLong(layout, data, "high");
            long 저가 = RealGetLong(layout, data, "low");
            long 거래량 = RealGetLong(layout, data, "volume");
            long 거래대금 = RealGetLong(layout, data, "value");
            long 매도체결건수 = RealGetLong(layout, data, "mdchecnt");
            long 매수체결건수 = RealGetLong(layout, data, "mschecnt");

            jm.SetCheValue(isKrx, 체결시간, 체결구분, 현재가, 등락율, 체결량, 거래량, 거래대금, 매도체결건수, 매수체결건수, 시가, 고가, 저가, 고가시간);
        }

        static void 체결초기화()
        {
        }

        /// <summary>
        /// Only trade feeds (US3, K3_, S3_, NS3) go through the worker queue. Quotes, VI and
        /// SC0–SC4 order events run inline on the thread that raised the event, IJ_ is ignored, and
        /// any other code goes to RawQuery.DispatchRealSearch. The SC handlers read raw bytes
        /// without StripRealAttrSeparators.
        /// </summary>
        static void Client_OnReceiveRealData(object sender, ReceiveRealDataEventArgs e)
        {
            // A null TR code becomes "", which falls through to the default branch.
            string trCode = (e.Packet.szTrCode ?? "").Trim();
            byte[] raw = e.RawData;

            switch (trCode)
            {
                case "US3": EnqueueChegyulUnified(_layoutUS3, raw); break;
                case "UH1": HOGA_UNT(_layoutUH1, raw); break;
                case "VI_": VI(_layoutVI, raw); break;
                case "SC0": Handle_SC0(raw); break;
                case "SC1": Handle_SC1(raw); break;
                case "SC2": Handle_SC2(raw); break;
                case "SC3": Handle_SC3(raw); break;
                case "SC4": Handle_SC4(raw); break;
                case "K3_": EnqueueChegyul("KRX", _layoutK3, raw); break;
                case "S3_": EnqueueChegyul("KRX", _layoutS3, raw); break;
                case "NS3": EnqueueChegyul("NXT", _layoutNS3, raw); break;
                case "H1_": HOGA("KRX", _layoutH1, raw); break;
                case "HA_": HOGA("KRX", _layoutHA, raw); break;
                case "NH1": HOGA("NXT", _layoutNH1, raw); break;
                case "IJ_": break;
                default: EbestQuery.RawQuery.DispatchRealSearch(trCode, raw); break;
            }
        }
        #endregion 데이터 수신 REAL(RUNNING)

        #region 계좌잔고 조회 - 22200
        public delegate void MyDelegateCash(bool _success, string _msg);
        public static event MyDelegateCash EbestReceiveCash;
        static EbestQuery.RawQuery XAQ_CSPAQ22200 = null;
        static EbestQuery.RawQuery XAQ_CSPAQ12200 = null;
        static object obj22200 = new object();
        /// <summary>
        /// A FIFO of accounts waiting for a cash query. The head stays until 현금조회완료 removes it, and
        /// obj22200 guards the add and remove.
        /// </summary>
        static List<Acc> list22200 = new List<Acc>();
        static System.Windows.Forms.Timer ti22200 = new System.Windows.Forms.Timer();

        /// <summary>
        /// Called only from InitQueries, which runs once per process, so the Tick and response
        /// handlers are attached a single time. Both TR objects are built, and isReal decides which
        /// one RequestToLS_Cash uses.
        /// </summary>
        static void Init22200_Cash()
        {
            XAQ_CSPAQ22200 = new EbestQuery.RawQuery(client);
            XAQ_CSPAQ22200.ResFileName = RES_PATH + "CSPAQ22200.res";
            XAQ_CSPAQ22200.ReceiveData += XAQ_CSPAQ22200_ReceiveData;
            XAQ_CSPAQ22200.ReceiveMessage += XAQ_CSPAQ22200_ReceiveMessage;

            XAQ_CSPAQ12200 = new EbestQuery.RawQuery(client);
            XAQ_CSPAQ12200.ResFileName = RES_PATH + "CSPAQ12200.res";
            XAQ_CSPAQ12200.ReceiveData += XAQ_CSPAQ12200_ReceiveData;
            XAQ_CSPAQ12200.ReceiveMessage += XAQ_CSPAQ12200_ReceiveMessage;

            ti22200.Interval = 1000;
            ti22200.Tick += Ti22200_Tick;
        }

        /// <summary>
        /// Queues the account and starts the timer, so the first query goes out about 1000 ms
        /// later. Repeated calls queue the same account again, and each copy is queried in turn.
        /// </summary>
        public static void GetCash(Acc _acc)
        {
            lock (obj22200)
            {
                list22200.Add(_acc);
                ti22200.Start();
            }
        }

        /// <summary>
        /// Clears the holdings dictionary of every HAVE up to BOYOO.CntHave, zeroes both counters
        /// and 운용금, then queues a cash query whose completion chains to holdings and unfilled
        /// queries. A null account only performs the reset.
        /// </summary>
        public static void RequestCashHaveNone(Acc _acc)
        {
            for (int i = BOYOO.CntHave - 1; i >= 0; i--)
            {
                HAVE have = BOYOO.ArrayHave[i];
                if (have.jm != null && have.jm.haveDic != null) have.jm.haveDic.Clear();
            }
            BOYOO.CntHave = 0;
            BOYOO.CntNone = 0;

            BOYOO.Set운용금(0, 0);

            if (_acc == null) return;
            GetCash(_acc);
        }

        /// <summary>
        /// Sends the head account without removing it; removal happens in 현금조회완료. If the request is
        /// refused, the account stays at the head with the timer stopped until the next GetCash
        /// starts it.
        /// </summary>
        static void Ti22200_Tick(object sender, EventArgs e)
        {
            ti22200.Stop();
            if (list22200.Count > 0)
            {
                RequestToLS_Cash(list22200[0]);
            }
        }

        // 실서버는 CSPAQ22200, 모의서버는 CSPAQ12200
        static void RequestToLS_Cash(Acc _acc)
        {
            // The two branches differ only in the TR object and block names. A negative Request
            // result goes to EbestReceiveCash(false) with the client's error text, and list22200
            // is left unchanged.
            string 계좌번호 = _acc.계좌번호;
            string 계좌비밀번호 = _acc.계좌비밀번호;

            if (isReal)
            {
                XAQ_CSPAQ22200.SetFieldData("CSPAQ22200InBlock1", "RecCnt", 0, "1");
                XAQ_CSPAQ22200.SetFieldData("CSPAQ22200InBlock1", "MgmtBrnNo", 0, "");
                XAQ_CSPAQ22200.SetFieldData("CSPAQ22200InBlock1", "AcntNo", 0, 계좌번호);
                XAQ_CSPAQ22200.SetFieldData("CSPAQ22200InBlock1", "Pwd", 0, 계좌비밀번호);
                XAQ_CSPAQ22200.SetFieldData("CSPAQ22200InBlock1", "BalCreTp", 0, "0");

                int rtnVal = XAQ_CSPAQ22200.Request(false, null);
                if (rtnVal < 0) EbestReceiveCash?.Invoke(false, client.GetErrorMessage(rtnVal));
            }
            else
            {
                XAQ_CSPAQ12200.SetFieldData("CSPAQ12200InBlock1", "RecCnt", 0, "1");
                XAQ_CSPAQ12200.SetFieldData("CSPAQ12200InBlock1", "MgmtBrnNo", 0, "");
                XAQ_CSPAQ12200.SetFieldData("CSPAQ12200InBlock1", "AcntNo", 0, 계좌번호);
                XAQ_CSPAQ12200.SetFieldData("CSPAQ12200InBlock1", "Pwd", 0, 계좌비밀번호);
                XAQ_CSPAQ12200.SetFieldData("CSPAQ12200InBlock1", "BalCreTp", 0, "0");

                int rtnVal = XAQ_CSPAQ12200.Request(false, null);
                if (rtnVal < 0) EbestReceiveCash?.Invoke(false, client.GetErrorMessage(rtnVal));
            }
        }

        /// <summary>
        /// Only error messages are forwarded; successful results arrive through ReceiveData
        /// instead.
        /// </summary>
        static void XAQ_CSPAQ22200_ReceiveMessage(string trCode, string szMessage, bool isError)
        {
            if (isError) EbestReceiveCash?.Invoke(false, szMessage);
        }

        static void XAQ_CSPAQ12200_ReceiveMessage(string trCode, string szMessage, bool isError)
        {
            if (isError) EbestReceiveCash?.Invoke(false, szMessage);
        }

        /// <summary>
        /// Empty orderable-cash text becomes "0" before Convert.ToInt64, so an empty field is
        /// stored as 0 cash. The real server reads RcvblUablOrdAbleAmt and the demo handler below
        /// reads MnyOrdAbleAmt.
        /// </summary>
        static void XAQ_CSPAQ22200_ReceiveData(string szTrCode)
        {
            string accNo = XAQ_CSPAQ22200.GetFieldData("CSPAQ22200OutBlock1", "AcntNo", 0);
            string 주문가능금액 = XAQ_CSPAQ22200.GetFieldData("CSPAQ22200OutBlock2", "RcvblUablOrdAbleAmt", 0);
            if (string.IsNullOrEmpty(주문가능금액)) 주문가능금액 = "0";
            long 현금 = Convert.ToInt64(주문가능금액);
            현금조회완료(accNo, 현금);
        }

        static void XAQ_CSPAQ12200_ReceiveData(string szTrCode)
        {
            string accNo = XAQ_CSPAQ12200.GetFieldData("CSPAQ12200OutBlock1", "AcntNo", 0);
            string 주문가능금액 = XAQ_CSPAQ12200.GetFieldData("CSPAQ12200OutBlock2", "MnyOrdAbleAmt", 0);
            if (string.IsNullOrEmpty(주문가능금액)) 주문가능금액 = "0";
            long 현금 = Convert.ToInt64(주문가능금액);
            현금조회완료(accNo, 현금);
        }

        // 현금 조회 후 보유/미체결 조회로 이어진다
        static void 현금조회완료(string accNo, long 현금)
        {
            // SetCash gets 0 here, while the order handlers pass 1 and -1 for their increases and
            // decreases. The head of list22200 is taken as the answered account; the accNo from
            // the response is not compared with it.
            BOYOO.SetCash(0, 현금);
            EbestReceiveCash?.Invoke(true, "");

            Acc acc = null;
            lock (obj22200)
            {
                if (list22200.Count > 0)
                {
                    acc = list22200[0];
                    list22200.RemoveAt(0);
                }
            }
            // The timer is re-enabled only when more accounts are waiting, so the next cash query
            // follows about 1000 ms later.
            ti22200.Enabled = list22200.Count > 0;

            if (acc != null)
            {
                // GetHave and GetNone each queue the account and start their own 600 ms timer, so
                // the holdings and unfilled queries go out close together on separate RawQuery
                // objects.
                GetHave(acc);
                GetNone(acc);
            }
        }

        /// <summary>
        /// The client object survives across logins, and this guard keeps the dispatch lambdas and
        /// handlers from being attached a second time. A second attach would dispatch every
        /// response and real packet twice.
        /// </summary>
        static void InitQueries()
        {
            if (_queriesInitialized)
            {
                MyLog.WriteLoginLog("[InitQueries] 이미 초기화됨 → 스킵 (싱글톤 재사용)");
                return;
            }
            _queriesInitialized = true;
            MyLog.WriteLoginLog("[InitQueries] 최초 초기화 시작");

            // 어떤 TR이든 응답이 오면 ResFileName 기반으로 파싱해 ReceiveData를 트리거
            client.OnReceiveData += (s, e) => EbestQuery.RawQuery.DispatchResponse(e.Packet, e.RawData);
            client.OnReleaseData += (s, reqId) => EbestQuery.RawQuery.DispatchRelease(reqId);
            client.OnMessage += (s, e) => EbestQuery.RawQuery.DispatchMessage(e.RequestID, e.MsgCode, e.Message, e.IsError);
            client.OnReceiveRealData += Client_OnReceiveRealData;
            client.OnReceiveLinkData += Client_OnReceiveLinkData;

            // 체결 처리를 리얼 데이터 스레드에서 분리
            StartChegyulWorker();

            // The t8436 gubun input is set once here and reused by every later master request.
            XAQ8436 = new EbestQuery.RawQuery(client);
            XAQ_9945 = new EbestQuery.RawQuery(client);
            XAQ8436.ResFileName = RES_PATH + "t8436.res";
            XAQ8436.SetFieldData("t8436InBlock", "gubun", 0, "0");

            // 리얼 데이터 블록 레이아웃 미리 로드
            _layoutK3 = EbestQuery.ResParser.Load(RES_PATH + "K3_.res");
            _layoutS3 = EbestQuery.ResParser.Load(RES_PATH + "S3_.res");
            _layoutNS3 = EbestQuery.ResParser.Load(RES_PATH + "NS3.res");
            _layoutUS3 = EbestQuery.ResParser.Load(RES_PATH + "US3.res");
            _layoutUH1 = EbestQuery.ResParser.Load(RES_PATH + "UH1.res");

            _layoutSC0 = EbestQuery.ResParser.Load(RES_PATH + "SC0.res");
            _layoutSC1 = EbestQuery.ResParser.Load(RES_PATH + "SC1.res");
            _layoutSC2 = EbestQuery.ResParser.Load(RES_PATH + "SC2.res");
            _layoutSC3 = EbestQuery.ResParser.Load(RES_PATH + "SC3.res");
            _layoutSC4 = EbestQuery.ResParser.Load(RES_PATH + "SC4.res");

            _layoutH1 = EbestQuery.ResParser.Load(RES_PATH + "H1_.res");
            _layoutHA = EbestQuery.ResParser.Load(RES_PATH + "HA_.res");
            _layoutNH1 = EbestQuery.ResParser.Load(RES_PATH + "NH1.res");
            _layoutVI = EbestQuery.ResParser.Load(RES_PATH + "VI_.res");

            // Order-event subscriptions happen during initialization, not per account. Handle_SC0
            // to Handle_SC4 filter by BOYOO.계좌번호 themselves.
            주문실시간초기화();

            InitOrder();

            Init22200_Cash();
            Init0424_Have();
            Init0425_None();

            Init계좌검증();

            // Init1411_Margin also enables the margin-rate timer, so t1411 paging begins about
            // 1200 ms after the first successful login.
            Init1411_Margin();
            Init33600_Pnl();

            Init0424_Pnl();
        }

        /// <summary>
        /// Connects first, then records isReal, attaches a one-shot OnLogin handler and calls
        /// Login. The returned string only reports whether the attempt was sent; the real outcome
        /// arrives later through ClassEbest_Login and LsLogined. True goes as the last Login
        /// argument when the certificate password is empty.
        /// </summary>
        public static string TryEbestLogin(bool _isReal, string _LSid, string _LSpw, string _LScerpw)
        {
            MyLog.WriteLoginLog(string.Format("[TRY] TryEbestLogin 진입: isReal={0}, id={1}, pwLen={2}, certLen={3}", _isReal, _LSid, _LSpw?.Length, _LScerpw?.Length));
            if (!TryEbestConnectServer(_isReal))
            {
                string err = client?.GetLastErrorMessage() ?? "서버 접속 실패";
                MyLog.WriteLoginLog("[TRY] Connect 실패 → LsLogined(false) 발행. err=" + err);
                MessageBox.Show("[접속 실패] " + (_isReal ? "실서버" : "모의서버") + "\n" + err);
                LsLogined?.Invoke(false);
                return err;
            }

            // Assigned only after a successful connect, so a failed connect keeps the previous
            // session's mode.
            isReal = _isReal;

            // Attached before Login so the callback is not missed. It is removed again on the
            // failure path below and as the first step of ClassEbest_Login.
            client.OnLogin += ClassEbest_Login;

            MyLog.WriteLoginLog("[TRY] OnLogin 핸들러 등록 → client.Login 호출 직전");
            bool valid = client.Login(_LSid, _LSpw, _LScerpw, 1, string.IsNullOrEmpty(_LScerpw));
            MyLog.WriteLoginLog(string.Format("[TRY] client.Login 반환 valid={0}", valid));
            if (!valid)
            {
                client.OnLogin -= ClassEbest_Login;
                string errMsg = client.GetLastErrorMessage();
                MyLog.WriteLoginLog("[TRY] Login 호출 실패 → LsLogined(false) 발행. errMsg=" + errMsg);
                MessageBox.Show("[로그인] 에러: " + errMsg);
                LsLogined?.Invoke(false);
                return errMsg;
            }

            MyLog.WriteLoginLog("[TRY] 로그인 정상 시도 반환 — 이제 xingAPI의 OnLogin 콜백 대기");
            return "로그인 정상 시도";
        }

        /// <summary>
        /// Creates the client once and reuses it afterwards. If a connection is tracked, it
        /// disconnects first with Client_Disconnected detached, so switching servers does not raise
        /// LsLogined(false). _connectedTracked becomes true only when Connect returns true.
        /// </summary>
        static bool TryEbestConnectServer(bool _isReal)
        {
            string server = _isReal ? "api.ls-sec.co.kr" : "demo.ls-sec.co.kr";
            MyLog.WriteLoginLog(string.Format("[CONN] TryEbestConnectServer 진입: target={0}, client!=null={1}, connectedTracked={2}",
                server, client != null, _connectedTracked));
            if (client == null)
            {
                client = new XingApiClient();
                client.OnDisconnected += Client_Disconnected;
                MyLog.WriteLoginLog("[CONN] XingApiClient 최초 생성 (singleton)");
            }

            if (_connectedTracked == true)
            {
                MyLog.WriteLoginLog("[CONN] 기존 연결 상태 → Disconnect (의도된 전환이므로 알림 억제)");
                client.OnDisconnected -= Client_Disconnected;
                client.Disconnect();
                _connectedTracked = false;
                client.OnDisconnected += Client_Disconnected;
                MyLog.WriteLoginLog("[CONN] Disconnect 반환");
            }

            MyLog.WriteLoginLog("[CONN] Connect(" + server + ":20001) 호출");
            bool result = client.Connect(server, 20001, 10000);
            MyLog.WriteLoginLog(string.Format("[CONN] Connect 결과: {0}", result));
            if (result) _connectedTracked = true;
            return result;
        }

        /// <summary>
        /// Detaches itself first so one Login call is handled once. On "0000" it runs InitQueries,
        /// which does nothing after the first time, then requests the master, whose response raises
        /// LsLogined(true). Other codes show a message box owned by a temporary TopMost form, then
        /// raise LsLogined(false).
        /// </summary>
        static void ClassEbest_Login(object sender, LoginEventArgs e)
        {
            MyLog.WriteLoginLog("[LOGIN응답] ClassEbest_Login 진입: Code=" + e.Code + ", Msg=" + e.Message);
            client.OnLogin -= ClassEbest_Login;
            if (e.Code == "0000")
            {
                MyLog.WriteLoginLog("[LOGIN응답] 성공 코드 0000 → InitQueries");
                InitQueries();

                MyLog.WriteLoginLog("[LOGIN응답] GetJmMaster 호출 (T8436)");
                RequestToLS_8436JmMaster();
            }
            else
            {
                MyLog.WriteLoginLog("[LOGIN응답] 실패 코드 " + e.Code + " → MessageBox 표시 후 LsLogined(false) 발행");
                using (Form popupOwner = new Form { TopMost = true })
                {
                    MessageBox.Show(popupOwner, "로그인 실패\n\nCode: " + e.Code + "\n" + e.Message, "LS증권 로그인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                LsLogined?.Invoke(false);
            }
        }

        // 연결 끊김 시 LsLogined(false) 발행
        static void Client_Disconnected(object sender, System.EventArgs e)
        {
            // Clearing the flag keeps the next TryEbestConnectServer from calling Disconnect on a
            // session that has already ended.
            _connectedTracked = false;
            MyLog.WriteLoginLog("[DISCONN] Client_Disconnected → LsLogined(false) 발행");
            LsLogined?.Invoke(false);
        }

        static void Client_OnReceiveLinkData(object sender, LINKDATA_RECV_MSG linkMsg)
        {
        }

        // 세션만 종료하고 client 인스턴스는 유지한다
        public static void Disconnect()
        {
            // Does nothing when no client exists or no connection is tracked. It uses the same
            // detach, disconnect, reattach order as TryEbestConnectServer, so a deliberate
            // disconnect does not raise LsLogined(false).
            if (client == null || !_connectedTracked) return;
            MyLog.WriteLoginLog("[DISCONN] 공개 Disconnect() → 세션 종료");
            client.OnDisconnected -= Client_Disconnected;
            client.Disconnect();
            _connectedTracked = false;
            client.OnDisconnected += Client_Disconnected;
        }

        public static void Shutdown()
        {
            // Each stop has its own try, so one failure does not skip the rest, and the client is
            // disposed last after its timers are stopped.
            try { ti22200.Stop(); } catch { }
            try { ti0424.Stop(); } catch { }
            try { ti0425.Stop(); } catch { }
            try { tiKosdaq?.Stop(); } catch { }
            try { tiKosdaq8419?.Stop(); } catch { }
            try { 증거금률타이머.Stop(); } catch { }
            try { ti33600.Stop(); } catch { }
            try { 계좌조회타이머.Stop(); } catch { }
            try { client?.Dispose(); } catch { }
        }
        #endregion 계좌잔고 조회 - 22200


        #region 보유잔고 조회 - t0424
        public delegate void MyDelegate0424(bool _success, string _msg);
        public static event MyDelegate0424 EbestReceive0424;
        static EbestQuery.RawQuery XAQ_0424 = null;
        static object obj0424 = new object();
        static List<Acc> list0424 = new List<Acc>();
        /// <summary>
        /// Paging state carried between t0424 pages: IsNext and the cts_expcode cursor from the
        /// last response. Both are reset when the final page arrives.
        /// </summary>
        static bool isNext0424 = false;
        static string Cts0424 = "";
        static System.Windows.Forms.Timer ti0424 = new System.Windows.Forms.Timer();

        public static void Init0424_Have()
        {
            XAQ_0424 = new EbestQuery.RawQuery(client);
            XAQ_0424.ResFileName = RES_PATH + "t0424.res";
            XAQ_0424.ReceiveMessage += XAQ_0424_ReceiveMessage;
            XAQ_0424.ReceiveData += XAQ_0424_ReceiveData;

            // Pages and queued accounts go out at least 600 ms apart, because every request starts
            // from a tick of this timer.
            ti0424.Interval = 600;
            ti0424.Tick += Ti0424_Tick;
        }

        /// <summary>
        /// Queues the account under obj0424 and starts the timer; the account stays at the head
        /// until its last page is received.
        /// </summary>
        public static void GetHave(Acc _acc)
        {
            lock (obj0424)
            {
                list0424.Add(_acc);
                ti0424.Start();
            }
        }

        /// <summary>
        /// Sends the head account using the stored cursor, so a follow-up page for the same account
        /// goes through this same path.
        /// </summary>
        static void Ti0424_Tick(object sender, EventArgs e)
        {
            ti0424.Enabled = false;
            if (list0424.Count > 0)
            {
                RequestToLS_0424Have(list0424[0]);
            }
        }

        static void RequestToLS_0424Have(Acc _acc)
        {
            // The first page goes out with an empty cts_expcode and Request(false); later pages
            // carry the previous response's cursor and Request(true).
            XAQ_0424.SetFieldData("t0424InBlock", "accno", 0, _acc.계좌번호);
            XAQ_0424.SetFieldData("t0424InBlock", "passwd", 0, _acc.계좌비밀번호);
            XAQ_0424.SetFieldData("t0424InBlock", "prcgb", 0, "1");
            XAQ_0424.SetFieldData("t0424InBlock", "chegb", 0, "2");
            XAQ_0424.SetFieldData("t0424InBlock", "dangb", 0, "0");
            XAQ_0424.SetFieldData("t0424InBlock", "charge", 0, "0");
            XAQ_0424.SetFieldData("t0424InBlock", "cts_expcode", 0, Cts0424);

            int rtnVal = XAQ_0424.Request(isNext0424, null);
            if (rtnVal < 0)
            {
                MyLog.AddLogMM("[보유조회:0424] 에러: " + client?.GetErrorMessage(rtnVal));
            }
        }

        static void XAQ_0424_ReceiveMessage(string trCode, string szMessage, bool isError)
        {
            if (isError)
            {
                EbestReceive0424?.Invoke(false, szMessage);
            }
        }

        /// <summary>
        /// The paging fields are read before the rows. Each row whose code is in jmDic becomes a
        /// holding through BOYOO.보유생성, and 매도가능수량 × 평균단가 is added to 운용금: 100 sellable at 12,000
        /// adds 1,200,000. Rows for codes left out of the t8436 master add nothing.
        /// </summary>
        static void XAQ_0424_ReceiveData(string szTrCode)
        {
            isNext0424 = XAQ_0424.IsNext;
            Cts0424 = XAQ_0424.GetFieldData("t0424OutBlock", "cts_expcode", 0);

            int count = XAQ_0424.GetBlockCount("t0424OutBlock1");
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    string 종목코드 = XAQ_0424.GetFieldData("t0424OutBlock1", "expcode", i).Trim();
                    string 잔고구분 = XAQ_0424.GetFieldData("t0424OutBlock1", "jangb", i);
                    long 잔고수량 = Convert.ToInt64(XAQ_0424.GetFieldData("t0424OutBlock1", "janqty", i));
                    long 매도가능수량 = Convert.ToInt64(XAQ_0424.GetFieldData("t0424OutBlock1", "mdposqt", i));
                    long 평균단가 = Convert.ToInt64(XAQ_0424.GetFieldData("t0424OutBlock1", "pamt", i));
                    long 매입금액 = Convert.ToInt64(XAQ_0424.GetFieldData("t0424OutBlock1", "mamt", i));
                    long 신용금액 = Convert.ToInt64(XAQ_0424.GetFieldData("t0424OutBlock1", "sinamt", i));
                    string 만기일 = XAQ_0424.GetFieldData("t0424OutBlock1", "lastdt", i);
                    string 대출일 = XAQ_0424.GetFieldData("t0424OutBlock1", "loandt", i);
                    long 평가금액 = Convert.ToInt64(XAQ_0424.GetFieldData("t0424OutBlock1", "appamt", i));
                    long 평가손익 = Convert.ToInt64(XAQ_0424.GetFieldData("t0424OutBlock1", "dtsunik", i));
                    double 수익율 = XAQ_0424.GetFieldDataFloat("t0424OutBlock1", "sunikrt", i);
                    long 신용이자 = Convert.ToInt64(XAQ_0424.GetFieldData("t0424OutBlock1", "sininter", i));

                    JM jm;
                    if (MyGlobal.jmDic.TryGetValue(종목코드, out jm))
                    {
                        BOYOO.보유생성(jm, 잔고구분, 잔고수량, 매도가능수량, 평균단가, 매입금액, 평가금액, 평가손익, 수익율, 대출일, 만기일, 신용금액, 신용이자, "");
                        BOYOO.운용금 += 매도가능수량 * 평균단가;
                    }
                }
            }

            // With more pages, the timer is re-enabled and the tick requests the next page for the
            // same account. On the last page the head is removed, the cursor reset and the event
            // raised; the MyTxt step then runs, and its exceptions are reported through
            // RunEventTrProcess instead of propagating.
            if (isNext0424)
            {
                ti0424.Enabled = true;
            }
            else
            {
                lock (obj0424)
                {
                    if (list0424.Count > 0) list0424.RemoveAt(0);
                    Cts0424 = "";
                    isNext0424 = false;
                    EbestReceive0424?.Invoke(true, "");
                }
                try
                {
                    MyTxt.Apply운전자Split완료후0424();
                }
                catch (Exception ex)
                {
                    MyGlobal.RunEventTrProcess("보유 운전자 분할 적용 실패: " + ex.Message);
                }
            }
        }
        #endregion 보유잔고 조회 - t0424


        #region 미체결 조회 - t0425
        public delegate void MyDelegate0425(bool _success, string _msg);
        public static event MyDelegate0425 EbestReceive0425;
        static EbestQuery.RawQuery XAQ_0425 = null;
        static object obj0425 = new object();
        static List<Acc> list0425 = new List<Acc>();
        static bool isNext0425 = false;
        static string Cts0425 = "";
        static System.Windows.Forms.Timer ti0425 = new System.Windows.Forms.Timer();

        public static void Init0425_None()
        {
            XAQ_0425 = new EbestQuery.RawQuery(client);
            XAQ_0425.ResFileName = RES_PATH + "t0425.res";
            XAQ_0425.ReceiveMessage += XAQ_0425_ReceiveMessage;
            XAQ_0425.ReceiveData += XAQ_0425_ReceiveData;

            // Same 600 ms pacing as the holdings queue, and the same paging pattern with cts_ordno
            // as the cursor.
            ti0425.Interval = 600;
            ti0425.Tick += Ti0425_Tick;
        }

        /// <summary>
        /// Queues the account under obj0425 and enables the timer; the head account stays until its
        /// final page arrives.
        /// </summary>
        public static void GetNone(Acc _acc)
        {
            lock (obj0425)
            {
                list0425.Add(_acc);
                ti0425.Enabled = true;
            }
        }

        static void Ti0425_Tick(object sender, EventArgs e)
        {
            ti0425.Enabled = false;
            if (list0425.Count > 0)
            {
                RequestToLS_0425None(list0425[0]);
            }
        }

        public static void RequestToLS_0425None(Acc _acc)
        {
            // An empty expcode with fixed chegb, medosu and sortgb codes asks for one account's
            // whole unfilled list, paged with cts_ordno.
            XAQ_0425.SetFieldData("t0425InBlock", "accno", 0, _acc.계좌번호);
            XAQ_0425.SetFieldData("t0425InBlock", "passwd", 0, _acc.계좌비밀번호);
            XAQ_0425.SetFieldData("t0425InBlock", "expcode", 0, "");
            XAQ_0425.SetFieldData("t0425InBlock", "chegb", 0, "2");
            XAQ_0425.SetFieldData("t0425InBlock", "medosu", 0, "0");
            XAQ_0425.SetFieldData("t0425InBlock", "sortgb", 0, "1");
            XAQ_0425.SetFieldData("t0425InBlock", "cts_ordno", 0, Cts0425);

            int rtnVal = XAQ_0425.Request(isNext0425, null);
            if (rtnVal < 0)
            {
                MyLog.AddLogMM("[미체결조회:0425] 에러: " + client?.GetErrorMessage(rtnVal));
            }
        }

        static void XAQ_0425_ReceiveMessage(string trCode, string szMessage, bool isError)
        {
            // Every message is logged, not just errors; only errors raise EbestReceive0425(false).
            MyLog.AddLogMM($"[미체결응답:Msg] code='{trCode}' msg='{szMessage}' isError={isError}");
            if (isError)
            {
                EbestReceive0425?.Invoke(false, szMessage);
            }
        }

        /// <summary>
        /// Each row whose code is in jmDic becomes an unfilled entry. Its 매도수 is "1" when medosu
        /// reads "매도" and "2" otherwise, the codes the SC handlers use for sell and buy. 미체결수량 ×
        /// 주문가격 is added to 운용금: 30 remaining at 5,000 adds 150,000.
        /// </summary>
        static void XAQ_0425_ReceiveData(string szTrCode)
        {
            int count = XAQ_0425.GetBlockCount("t0425OutBlock1");
            isNext0425 = XAQ_0425.IsNext;
            Cts0425 = XAQ_0425.GetFieldData("t0425OutBlock", "cts_ordno", 0);

            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    string 주문번호 = XAQ_0425.GetFieldData("t0425OutBlock1", "ordno", i);
                    string 종목코드 = XAQ_0425.GetFieldData("t0425OutBlock1", "expcode", i);
                    string 매도수형 = XAQ_0425.GetFieldData("t0425OutBlock1", "medosu", i);
                    string 매도수 = 매도수형 == "매도" ? "1" : "2";
                    long 주문수량 = Convert.ToInt64(XAQ_0425.GetFieldData("t0425OutBlock1", "qty", i));
                    long 주문가격 = Convert.ToInt64(XAQ_0425.GetFieldData("t0425OutBlock1", "price", i));
                    long 체결수량 = Convert.ToInt64(XAQ_0425.GetFieldData("t0425OutBlock1", "cheqty", i));
                    long 미체결수량 = Convert.ToInt64(XAQ_0425.GetFieldData("t0425OutBlock1", "ordrem", i));
                    string 원주문번호 = XAQ_0425.GetFieldData("t0425OutBlock1", "orgordno", i);
                    string 호가유형 = XAQ_0425.GetFieldData("t0425OutBlock1", "hogagb", i);

                    JM jm;
                    if (MyGlobal.jmDic.TryGetValue(종목코드, out jm))
                    {
                        BOYOO.미체결생성(jm, 주문번호, 원주문번호, 매도수, 매도수형, 주문수량, 체결수량, 미체결수량, 주문가격, 호가유형, null);
                        BOYOO.운용금 += 미체결수량 * 주문가격;
                    }
                }
            }

            // Paging ends the same way as the holdings query: remove the head, reset the cursor,
            // raise the event, then run the MyTxt step.
            if (isNext0425)
            {
                ti0425.Enabled = true;
            }
            else
            {
                lock (obj0425)
                {
                    if (list0425.Count > 0) list0425.RemoveAt(0);
                    Cts0425 = "";
                    isNext0425 = false;
                    EbestReceive0425?.Invoke(true, "");
                }
                try
                {
                    MyTxt.Apply운전자매핑완료후0425();
                }
                catch (Exception ex)
                {
                    MyGlobal.RunEventTrProcess("미체결 운전자 매핑 적용 실패: " + ex.Message);
                }
            }
        }
        #endregion 미체결 조회 - t0425


        #region 주문실시간초기화 SC0~SC4 AdviseReal
        public static void 주문실시간초기화()
        {
            // All five order-event TRs are subscribed with an empty key; Handle_SC0 to Handle_SC4
            // filter by BOYOO.계좌번호 themselves.
            client.AdviseReal("SC0", "");   // 주문접수
            client.AdviseReal("SC1", "");   // 체결
            client.AdviseReal("SC2", "");   // 정정확인
            client.AdviseReal("SC3", "");   // 취소확인
            client.AdviseReal("SC4", "");   // 거부
        }

        // SC0 주문접수
        static void Handle_SC0(byte[] raw)
        {
            // Packets for accounts other than BOYOO.계좌번호, and codes not in jmDic, are ignored.
            // Replace removes every "A" in the code, so "A123456" becomes "123456".
            string accNo = RealGetField(_layoutSC0, raw, "accno");
            if (accNo != BOYOO.계좌번호) return;

            string shtCode = RealGetField(_layoutSC0, raw, "shtcode").Replace("A", "").Trim();
            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shtCode, out jm)) return;

            string trCode = RealGetField(_layoutSC0, raw, "trcode");
            string ordNo = RealGetField(_layoutSC0, raw, "ordno");
            string 매도수 = RealGetField(_layoutSC0, raw, "bnstp");
            string 매도수형 = 매도수 == "1" ? "매도" : "매수";
            long ordQty = RealGetLong(_layoutSC0, raw, "ordqty");
            long ordPrc = RealGetLong(_layoutSC0, raw, "ordprice");
            string orgNo = RealGetField(_layoutSC0, raw, "orgordno");
            string 통신매체구분 = RealGetField(_layoutSC0, raw, "tongsingb");
            string loanDt = RealGetField(_layoutSC0, raw, "loandt").Trim();
            string 호가유형 = RealGetField(_layoutSC0, raw, "etfhogagb").Trim();

            DateTime dtLoan = DateTime.MaxValue;
            DateTime d;
            if (DateTime.TryParseExact(loanDt, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d)) dtLoan = d;

            // For new-order receipts an unfilled entry is created only if none exists, since SC1
            // can arrive first and create it. With 통신매체구분 "41", the 운전자 comes from TempOrderQueue
            // matched by code and quantity, using the buy queue for "2" and the sell queue for
            // "1"; otherwise it stays null.
            if (trCode == "SONAT000" || trCode == "SONAT003")
            {
                NONE none = BOYOO.미체결찾기(ordNo);
                if (none == null)
                {
                    string 운전자 = null;
                    if (통신매체구분 == "41")
                    {
                        if (매도수 == "2") { TempOrder t = TempOrderQueue.Dequeue매수(shtCode, ordQty); 운전자 = t == null ? null : t.운전자; }
                        else if (매도수 == "1") { TempOrder t = TempOrderQueue.Dequeue매도(shtCode, ordQty); 운전자 = t == null ? null : t.운전자; }
                    }
                    BOYOO.미체결생성(jm, ordNo, orgNo, 매도수, 매도수형, ordQty, 0, ordQty, ordPrc, 호가유형, 운전자);
                }
            }

            // Only packets whose 통신매체구분 is not "41" change cash here. A buy reserves its order
            // amount, using 현재가 × 1.03 when the price is 0: 10 shares with 현재가 20,000 gives 20,600
            // × 10 = 206,000, taken from cash and added to 운용금.
            if (통신매체구분 != "41")
            {
                if (trCode == "SONAT000" || trCode == "SONAT003")
                {
                    if (매도수 == "2")
                    {
                        long 추정가 = ordPrc;
                        if (추정가 == 0) 추정가 = (long)(jm.현재가 * 1.03);
                        long 주문금액 = ordQty * 추정가;
                        BOYOO.SetCash(-1, 주문금액);
                        BOYOO.Set운용금(1, 주문금액);
                    }
                }
                else if (trCode == "SONAT001" || trCode == "SONAT002")
                {
                    // 원주문 정정/취소 접수 — 수정가능수량만 차감
                    NONE none = BOYOO.미체결찾기(orgNo);
                    if (none != null)
                    {
                        // Reduces 수정가능수량 on the original order by the quantity in this modify or
                        // cancel receipt.
                        none.수정가능수량조정(-1, ordQty);
                    }
                }
            }
        }

        // SC1 체결
        static void Handle_SC1(byte[] raw)
        {
            // All fields are read before the account check, so MySocket.매매로그송신 at the end runs for
            // every SC1 packet, including other accounts and unknown codes. SC1 uses its own field
            // names, such as shtnIsuno, commdacode and Loandt.
            long execNo = RealGetLong(_layoutSC1, raw, "execno");
            long ordQty = RealGetLong(_layoutSC1, raw, "ordqty");
            long execQty = RealGetLong(_layoutSC1, raw, "execqty");
            long ordPrc = RealGetLong(_layoutSC1, raw, "ordprc");
            long execPrc = RealGetLong(_layoutSC1, raw, "execprc");
            string 매도수 = RealGetField(_layoutSC1, raw, "bnstp").Trim();
            string 매도수형 = 매도수 == "1" ? "매도" : "매수";
            string ordNo = RealGetField(_layoutSC1, raw, "ordno").Trim();
            string orgNo = RealGetField(_layoutSC1, raw, "orgordno").Trim();
            string loanDt = RealGetField(_layoutSC1, raw, "Loandt").Trim();
            string 신용구분 = RealGetField(_layoutSC1, raw, "mgntrncode").Trim();
            string 통신매체구분 = RealGetField(_layoutSC1, raw, "commdacode").Trim();
            string 호가유형 = RealGetField(_layoutSC1, raw, "ordprcptncode");
            string shtIsuNo = RealGetField(_layoutSC1, raw, "shtnIsuno").Replace("A", "").Trim();
            long credtExecAmt = RealGetLong(_layoutSC1, raw, "crdtexecamt");
            string accNo = RealGetField(_layoutSC1, raw, "accno");

            JM jm;
            if (accNo == BOYOO.계좌번호 && MyGlobal.jmDic.TryGetValue(shtIsuNo, out jm))
            {
                // If the fill arrives before SC0, the unfilled entry is created here the same way
                // SC0 would, so the fill below always has an entry to update.
                NONE none = BOYOO.미체결찾기(ordNo);
                if (none == null)
                {
                    string 운전자 = null;
                    if (통신매체구분 == "41")
                    {
                        if (매도수 == "2") { TempOrder t = TempOrderQueue.Dequeue매수(shtIsuNo, ordQty); 운전자 = t == null ? null : t.운전자; }
                        else if (매도수 == "1") { TempOrder t = TempOrderQueue.Dequeue매도(shtIsuNo, ordQty); 운전자 = t == null ? null : t.운전자; }
                    }
                    none = BOYOO.미체결생성(jm, ordNo, orgNo, 매도수, 매도수형, ordQty, 0, ordQty, ordPrc, 호가유형, 운전자);
                }

                // With ordQty 100, a 40-share fill leaves 체결 40 and 미체결 60; a later 60-share fill
                // drops 미체결 to 0 and removes the entry by ordNo.
                none.체결수량 += execQty;
                none.미체결수량 -= execQty;
                if (none.미체결수량 < 1) BOYOO.미체결제거(ordNo);

                DateTime dtLoan = DateTime.MaxValue;
                DateTime d;
                if (DateTime.TryParseExact(loanDt, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d)) dtLoan = d;

                // Sells whose 통신매체구분 is not "41" carry no 운전자, so the quantity is taken from
                // holdings across keys in the fixed order "" then "A" to "G". Within each key,
                // lots go by ascending 대출일, since SortedDictionary keeps its keys sorted.
                if (통신매체구분 != "41" && 매도수 == "1")
                {
                    // 외부 매도 — 운전자별 보유에서 순서대로 차감
                    long 보유차감 = execQty;
                    foreach (string 운전자key in new string[] { "", "A", "B", "C", "D", "E", "F", "G" })
                    {
                        if (보유차감 <= 0) break;
                        SortedDictionary<DateTime, HAVE> have2;
                        if (!jm.haveDic.TryGetValue(운전자key, out have2) || have2.Count == 0) continue;
                        // ToList takes a snapshot because lots are removed from have2 inside the
                        // loop.
                        foreach (DateTime 대출일 in have2.Keys.ToList())
                        {
                            if (보유차감 <= 0) break;
                            HAVE have;
                            if (!have2.TryGetValue(대출일, out have) || have == null) continue;
                            if (have.보유수량 <= 0) continue;
                            // A 150-share sell with 100 held under "" takes all 100 and removes
                            // that lot, then takes 50 from an "A" lot of 80, leaving 30 there.
                            long 차감 = Math.Min(보유차감, have.보유수량);
                            have.보유수량조정(-차감);
                            have.매도가능수량조정(-차감);
                            // These clamps keep 매도가능수량 between 0 and 보유수량 after both adjustments.
                            if (have.매도가능수량 > have.보유수량) have.매도가능수량 = have.보유수량;
                            if (have.매도가능수량 < 0) have.매도가능수량 = 0;
                            have.매입금액 = have.보유수량 * have.평균매수단가;
                            보유차감 -= 차감;
                            if (have.보유수량 < 1)
                            {
                                BOYOO.보유제거(jm.종목코드, 대출일, 운전자key);
                                have2.Remove(대출일);
                            }
                        }
                    }
                    // Any remainder is only reported; no holding goes negative.
                    if (보유차감 > 0) MyGlobal.RunEventTrProcess($"외부매도 보유초과 미차감 {보유차감}주 (종목:{jm.종목명}) — 새벽 0424 재조회로 보정 예정");
                }
                else
                {
                    // Other fills find their lot by the order's 운전자 (empty when none) and dtLoan.
                    // dtLoan is DateTime.MaxValue when Loandt does not parse as yyyyMMdd.
                    string 운전자key = none?.운전자 ?? "";
                    SortedDictionary<DateTime, HAVE> have2;
                    jm.haveDic.TryGetValue(운전자key, out have2);
                    HAVE have = null;
                    bool 잔고있음 = have2 != null && have2.TryGetValue(dtLoan, out have);
                    if (잔고있음)
                    {
                        if (매도수 == "2")
                        {
                            // The average is computed before 보유수량조정, so the divisor adds execQty
                            // itself. Holding 100 at 10,000 and buying 50 at 11,000 gives
                            // 1,000,000 + 550,000 = 1,550,000, divided by 150 for an average of
                            // about 10,333.
                            have.매입금액 = have.보유수량 * have.평균매수단가 + (execQty * execPrc);
                            have.평균매수단가 = have.매입금액 / (have.보유수량 + execQty);
                            have.보유수량조정(execQty);
                            have.매도가능수량조정(execQty);
                        }
                        else
                        {
                            // A sell fill on an existing lot lowers 보유수량, recomputes 매입금액 at the
                            // unchanged average, and removes the lot when it reaches zero.
                            have.보유수량조정(-execQty);
                            have.매입금액 = have.보유수량 * have.평균매수단가;
                            if (have.보유수량 < 1) { BOYOO.보유제거(jm.종목코드, dtLoan, 운전자key); have2.Remove(dtLoan); }
                        }
                    }
                    else
                    {
                        // A buy fill with no matching lot opens a new lot under the same 운전자 key.
                        // 신용구분 "000" is stored as "현금" and anything else as "신용"; a sell fill with
                        // no lot changes no holdings.
                        if (매도수 == "2") // 매수 체결, 잔고 없음 → 신규 생성
                        {
                            BOYOO.보유생성(jm, (신용구분 == "000") ? "현금" : "신용", execQty, execQty, execPrc, execQty * execPrc, execQty * execPrc, 0, 0, loanDt, "00000000", credtExecAmt, 0, 운전자key);
                        }
                    }
                }

                if (매도수 == "1") // 매도 → 현금 증가
                {
                    // Every sell fill for this account credits execQty × execPrc × 0.982,
                    // truncated: 10 × 50,000 = 500,000 becomes 491,000, added to cash and taken
                    // from 운용금.
                    BOYOO.SetCash(1, (long)((double)execQty * execPrc * 0.982));
                    BOYOO.Set운용금(-1, (long)((double)execQty * execPrc * 0.982));
                }
            }

            // Sent for every SC1 packet, even when the account or code checks above failed, and
            // its exceptions are swallowed.
            try { MySocket.매매로그송신(shtIsuNo, 매도수, 통신매체구분, execQty, execPrc, accNo); } catch { }
        }

        // SC2 정정
        static void Handle_SC2(byte[] raw)
        {
            // A modify confirmation reduces the original entry by the confirmed quantity, or
            // removes it when nothing would remain. It then adds a new entry under the new order
            // number with the confirmed quantity and price, keeping the original 운전자.
            string accNo = RealGetField(_layoutSC2, raw, "accno").Trim();
            if (accNo != BOYOO.계좌번호) return;

            string shtCode = RealGetField(_layoutSC2, raw, "shtnIsuno").Replace("A", "").Trim();
            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shtCode, out jm)) return;

            string ordNo = RealGetField(_layoutSC2, raw, "ordno").Trim();
            string orgNo = RealGetField(_layoutSC2, raw, "orgordno").Trim();
            string 매도수 = RealGetField(_layoutSC2, raw, "bnstp").Trim();
            string 매도수형 = 매도수 == "1" ? "매도정정" : "매수정정";
            long mdfyQty = RealGetLong(_layoutSC2, raw, "mdfycnfqty");
            long mdfyPrc = RealGetLong(_layoutSC2, raw, "mdfycnfprc");
            string 호가유형 = RealGetField(_layoutSC2, raw, "ordprcptncode");

            NONE none = BOYOO.미체결찾기(orgNo);
            if (none == null) return;

            if (none.미체결수량 > mdfyQty) none.미체결수량 -= mdfyQty;
            else BOYOO.미체결제거(orgNo);

            BOYOO.미체결생성(jm, ordNo, orgNo, 매도수, 매도수형, mdfyQty, 0, mdfyQty, mdfyPrc, 호가유형, none.운전자);

            // 주문금액 증감분만큼 현금/운용금 조정 — 매도 주문은 현금을 묶지 않으므로(SC3 취소와 같이) 매수 정정만
            if (매도수 == "1") return;
            // The change is (old price − new price) × quantity. Ten shares moved from 10,000 to
            // 9,500 give +5,000, which returns to cash and leaves 운용금. A price raise gives a
            // negative value, and its absolute value moves the other way.
            long 증감액 = none.주문가격 * mdfyQty - mdfyPrc * mdfyQty;
            if (증감액 > 0)
            {
                BOYOO.SetCash(1, Math.Abs(증감액));
                BOYOO.Set운용금(-1, Math.Abs(증감액));
            }
            else
            {
                BOYOO.SetCash(-1, Math.Abs(증감액));
                BOYOO.Set운용금(1, Math.Abs(증감액));
            }
        }

        // SC3 취소
        static void Handle_SC3(byte[] raw)
        {
            // A cancel confirmation reduces the original entry by the cancelled quantity, or
            // removes it when the cancel covers the rest; unknown order numbers are ignored.
            string accNo = RealGetField(_layoutSC3, raw, "accno");
            if (accNo != BOYOO.계좌번호) return;

            string shtCode = RealGetField(_layoutSC3, raw, "shtnIsuno").Replace("A", "").Trim();
            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shtCode, out jm)) return;

            string orgNo = RealGetField(_layoutSC3, raw, "orgordno").Trim();
            long canccnfqty = RealGetLong(_layoutSC3, raw, "canccnfqty");
            long ordPrc = RealGetLong(_layoutSC3, raw, "ordprc");
            string 매도수형 = RealGetField(_layoutSC3, raw, "bnstp").Trim() == "1" ? "매도" : "매수";
            string loanDt = RealGetField(_layoutSC3, raw, "Loandt").Trim();
            string 통신매체구분 = RealGetField(_layoutSC3, raw, "commdacode").Trim();

            DateTime dtLoan = DateTime.MaxValue;
            DateTime d;
            if (DateTime.TryParseExact(loanDt, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d)) dtLoan = d;

            NONE none = BOYOO.미체결찾기(orgNo);
            if (none == null) return;

            if (none.미체결수량 > canccnfqty) none.미체결수량 -= canccnfqty;
            else BOYOO.미체결제거(orgNo);

            // 매도: 매도가능수량 복원, 매수: 취소수량 × 주문단가만큼 현금 복원
            if (매도수형 == "매도")
            {
                if (통신매체구분 == "41")
                {
                    String 운전자key = none.운전자 ?? "";
                    SortedDictionary<DateTime, HAVE> have2;
                    HAVE have;
                    if (jm.haveDic.TryGetValue(운전자key, out have2) && have2.TryGetValue(dtLoan, out have))
                    {
                        have.매도가능수량조정(canccnfqty);
                    }
                }
            }
            else
            {
                long 반환가 = none.주문가격 > 0 ? none.주문가격 : none.jm.상한가;
                BOYOO.SetCash(1, canccnfqty * 반환가);
                BOYOO.Set운용금(-1, canccnfqty * 반환가);
            }
        }

        // SC4 거부
        static void Handle_SC4(byte[] raw)
        {
            // Rejections are processed only for 통신매체구분 "41". A rejected new buy removes its entry
            // and credits rjtQty × ordPrc: 5 at 8,000 is 40,000, and a price of 0 credits nothing.
            // A rejected new sell restores 매도가능수량 on the matching lot.
            string accNo = RealGetField(_layoutSC4, raw, "accno");
            if (accNo != BOYOO.계좌번호) return;

            string shtCode = RealGetField(_layoutSC4, raw, "isuno").Replace("A", "").Trim();
            JM jm;
            if (!MyGlobal.jmDic.TryGetValue(shtCode, out jm)) return;

            string orgNo = RealGetField(_layoutSC4, raw, "orgordno");
            string 매도수형 = RealGetField(_layoutSC4, raw, "bnstp").Trim() == "1" ? "매도" : "매수";
            long rjtQty = RealGetLong(_layoutSC4, raw, "rjtqty");
            long ordPrc = RealGetLong(_layoutSC4, raw, "ordprc");
            string loanDt = RealGetField(_layoutSC4, raw, "Loandt").Trim();
            string 통신매체구분 = RealGetField(_layoutSC4, raw, "commdacode");
            string trCode = RealGetField(_layoutSC4, raw, "trcode");

            DateTime dtLoan = DateTime.MaxValue;
            DateTime d;
            if (DateTime.TryParseExact(loanDt, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d)) dtLoan = d;

            if (통신매체구분 != "41") return;

            if (trCode == "SONAT000")
            {
                if (매도수형 == "매도")
                {
                    NONE none = BOYOO.미체결찾기(orgNo);
                    String 운전자key = none != null ? (none.운전자 ?? "") : "";
                    SortedDictionary<DateTime, HAVE> have2;
                    HAVE have;
                    if (jm.haveDic.TryGetValue(운전자key, out have2) && have2.TryGetValue(dtLoan, out have))
                    {
                        have.매도가능수량조정(rjtQty);
                    }
                }
                else // 매수 거부 → 미체결 제거 후 현금 복구
                {
                    NONE none = BOYOO.미체결찾기(orgNo);
                    if (none != null) BOYOO.미체결제거(orgNo);
                    BOYOO.SetCash(1, rjtQty * ordPrc);
                    BOYOO.Set운용금(-1, rjtQty * ordPrc);
                }
            }
            else if (trCode == "SONAT001" || trCode == "SONAT002")
            {
                // 정정/취소 거부 — 수정가능수량 복원
                NONE none = BOYOO.미체결찾기(orgNo);
                // Adds the rejected quantity back to 수정가능수량 on the original order.
                if (none != null) none.수정가능수량조정(1, rjtQty);
            }
        }

        #endregion 주문실시간초기화 SC0~SC4 AdviseReal


        #region 계좌검증 요청 TR - CDPCQ04700
        // 로그인 후 계좌 비밀번호 검증에 사용

        public delegate void EHandler계좌검증(bool _성공여부, string _txt);
        /// <summary>
        /// Raised once per 계좌검증 call, by whichever arrives first of a data response or a failing
        /// message, or at once when a precondition fails.
        /// </summary>
        public static event EHandler계좌검증 EbestReceive계좌검증;
        static EbestQuery.RawQuery XAQ_CDPCQ04700 = null;

        private static void Init계좌검증()
        {
            XAQ_CDPCQ04700 = new EbestQuery.RawQuery(client);
            XAQ_CDPCQ04700.ResFileName = RES_PATH + "CDPCQ04700.res";
            XAQ_CDPCQ04700.ReceiveData += XAQ_CDPCQ04700_ReceiveData;
            XAQ_CDPCQ04700.ReceiveMessage += XAQ_CDPCQ04700_ReceiveMessage;
        }

        /// <summary>
        /// Sends CDPCQ04700 with today as both start and end date. The response content is not
        /// read: any data response counts as success, while an error or one of two listed message
        /// codes counts as failure.
        /// </summary>
        public static void 계좌검증(Acc _acc)
        {
            if (XAQ_CDPCQ04700 == null) { EbestReceive계좌검증?.Invoke(false, "CDPCQ04700 미초기화"); return; }
            if (_acc == null) { EbestReceive계좌검증?.Invoke(false, "계좌 정보 없음"); return; }

            // Without this reset, FireResult계좌검증 would ignore every response after the first
            // verification.
            _계좌검증응답처리됨 = false; // 재시도 시 다시 응답을 받을 수 있도록 초기화

            string 하루 = DateTime.Now.Date.ToString("yyyyMMdd");

            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "RecCnt", 0, "1");
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "QryTp", 0, "0");
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "AcntNo", 0, _acc.계좌번호);
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "Pwd", 0, _acc.계좌비밀번호 ?? "");
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "QrySrtDt", 0, 하루);
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "QryEndDt", 0, 하루);
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "SrtNo", 0, "");
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "PdptnCode", 0, "");
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "IsuLgclssCode", 0, "00");
            XAQ_CDPCQ04700.SetFieldData("CDPCQ04700InBlock1", "IsuNo", 0, "");

            int rtnVal = XAQ_CDPCQ04700.Request(false, null);
            if (rtnVal < 0)
            {
                MyGlobal.RunEventTrProcess("계좌검증 에러: " + client?.GetErrorMessage(rtnVal));
                EbestReceive계좌검증?.Invoke(false, "Request 실패: " + rtnVal);
            }
        }

        // 데이터/메시지 응답 중 먼저 도착한 것만 처리
        private static bool _계좌검증응답처리됨 = false;

        static void XAQ_CDPCQ04700_ReceiveData(string szTrCode)
        {
            FireResult계좌검증(true, "");
        }

        static void XAQ_CDPCQ04700_ReceiveMessage(string msgCode, string msg, bool isError)
        {
            string cd = msgCode ?? "";
            string mg = msg ?? "";
            // Messages with "03669" or "01800" in their code count as failures even when isError
            // is false.
            if (isError || cd.Contains("03669") || cd.Contains("01800"))
                FireResult계좌검증(false, cd + " " + mg);
        }

        static void FireResult계좌검증(bool 성공, string txt)
        {
            // First result wins: a data response and a message for the same request cannot both
            // raise the event.
            if (_계좌검증응답처리됨) return; // 중복 호출 무시
            _계좌검증응답처리됨 = true;
            if (성공)
            {
                // On success, a null 계좌비밀번호 is replaced with "", which the order TRs then send as
                // InptPwd.
                BOYOO.계좌비밀번호 = BOYOO.계좌비밀번호 ?? "";
            }
            EbestReceive계좌검증?.Invoke(성공, txt);
        }
        #endregion 계좌검증 요청 TR - CDPCQ04700


        #region 계좌초기화 — 계좌 목록을 BOYOO.accList에 반영

        public static void 계좌초기화()
        {
            // Returns once accList is filled, so the list is built a single time. Empty account
            // numbers are skipped. Name lookups that throw leave blanks, and each Acc starts with
            // an empty password.
            if (BOYOO.accList.Count > 0) return;
            if (client == null) return;

            foreach (string 계좌번호 in client.GetAccountList())
            {
                if (string.IsNullOrEmpty(계좌번호)) continue;
                string 계좌명 = "";
                string 계좌상세 = "";
                string 계좌별명 = "";
                try
                {
                    계좌명 = client.GetAccountName(계좌번호) ?? "";
                    계좌상세 = client.GetAcctDetailName(계좌번호) ?? "";
                    계좌별명 = client.GetAcctNickname(계좌번호) ?? "";
                }
                catch { }
                BOYOO.accList.Add(new Acc(계좌번호, "", 계좌명, 계좌상세, 계좌별명));
            }

            // Both P&L loops start right after the account list is built; each returns at once on
            // the demo server or with no accounts.
            Start33600_Pnl();
            Start0424_Pnl();
        }
        #endregion 계좌초기화 — 계좌 목록을 BOYOO.accList에 반영


        #region 주문 TR — CSPAT00600 신규 / CSPAT00700 정정 / CSPAT00800 취소
        public static EbestQuery.RawQuery XAQ_CSPAT00600 = null;
        public static EbestQuery.RawQuery XAQ_CSPAT00700 = null;
        public static EbestQuery.RawQuery XAQ_CSPAT00800 = null;

        /// <summary>
        /// The three order TRs only log their responses and messages. Unfilled entries, holdings
        /// and cash change only through the SC0–SC4 packets.
        /// </summary>
        public static void InitOrder()
        {
            XAQ_CSPAT00600 = new EbestQuery.RawQuery(client);
            XAQ_CSPAT00600.ResFileName = RES_PATH + "CSPAT00600.res";
            XAQ_CSPAT00600.ReceiveData += (tr) =>
            {
                string ordNo = XAQ_CSPAT00600.GetFieldData("CSPAT00600OutBlock2", "OrdNo", 0).Trim();
                string 종목 = XAQ_CSPAT00600.GetFieldData("CSPAT00600OutBlock2", "IsuNm", 0).Trim();
                // An empty or "0" OrdNo means no order number came back, so the echoed inputs from
                // OutBlock1 are logged to match the request with its separate message.
                if (string.IsNullOrEmpty(ordNo) || ordNo == "0")
                {
                    // 주문번호가 없으면 서버 거절 가능성 — 입력값을 같이 기록
                    string echo종목 = XAQ_CSPAT00600.GetFieldData("CSPAT00600OutBlock1", "IsuNo", 0).Trim();
                    string echo수량 = XAQ_CSPAT00600.GetFieldData("CSPAT00600OutBlock1", "OrdQty", 0).Trim();
                    string echo가격 = XAQ_CSPAT00600.GetFieldData("CSPAT00600OutBlock1", "OrdPrc", 0).Trim();
                    string echo매도수 = XAQ_CSPAT00600.GetFieldData("CSPAT00600OutBlock1", "BnsTpCode", 0).Trim();
                    MyLog.AddLogMM($"[신규주문응답:OutBlock2 비어있음 → 서버거절가능성] 입력echo: 종목={echo종목} 수량={echo수량} 가격={echo가격} 매도수={echo매도수} (메시지 별도 로그 확인)");
                }
                else
                {
                    MyLog.AddLogMM($"[신규주문응답:Data] 주문번호:{ordNo} 종목:{종목}");
                }
            };
            XAQ_CSPAT00600.ReceiveMessage += (tr, msg, isErr) =>
            {
                MyLog.AddLogMM($"[신규주문메시지] code='{tr}' 에러={isErr} Msg={(msg ?? "").Trim()}");
            };

            XAQ_CSPAT00700 = new EbestQuery.RawQuery(client);
            XAQ_CSPAT00700.ResFileName = RES_PATH + "CSPAT00700.res";
            XAQ_CSPAT00700.ReceiveData += (tr) =>
            {
                string ordNo = XAQ_CSPAT00700.GetFieldData("CSPAT00700OutBlock2", "OrdNo", 0);
                MyLog.AddLogMM($"[정정주문응답:Data] 주문번호:{ordNo}");
            };
            XAQ_CSPAT00700.ReceiveMessage += (tr, msg, isErr) =>
            {
                MyLog.AddLogMM($"[정정주문메시지] code='{tr}' 에러={isErr} Msg={msg}");
            };

            XAQ_CSPAT00800 = new EbestQuery.RawQuery(client);
            XAQ_CSPAT00800.ResFileName = RES_PATH + "CSPAT00800.res";
            XAQ_CSPAT00800.ReceiveData += (tr) =>
            {
                string ordNo = XAQ_CSPAT00800.GetFieldData("CSPAT00800OutBlock2", "OrdNo", 0);
                MyLog.AddLogMM($"[취소주문응답:Data] 주문번호:{ordNo}");
            };
            XAQ_CSPAT00800.ReceiveMessage += (tr, msg, isErr) =>
            {
                MyLog.AddLogMM($"[취소주문메시지] code='{tr}' 에러={isErr} Msg={msg}");
            };
        }

        // CSPAT00600 신규주문
        public static void ToCSPAT00600(string _거래소, string 종목코드, string 주문수량, string 주문가, string 매도수구분, string 호가유형코드, string 신용구분코드, string 대출일)
        {
            // Account and password come from BOYOO. A numeric price passes through 호가범위캡, then
            // NXT프리_가격보정, and replaces 주문가 only when it changed; text that does not parse as long
            // goes out unchanged. The exchange string goes into MbrNo.
            if (XAQ_CSPAT00600 == null) { MyGlobal.RunEventTrProcess("CSPAT00600 RawQuery 미초기화"); return; }
            string 계좌번호 = BOYOO.계좌번호;
            string 계좌비밀번호 = BOYOO.계좌비밀번호;

            // 호가범위/NXT 가격 보정
            long 가격값;
            if (long.TryParse(주문가, out 가격값))
            {
                long 보정값 = MySetting.호가범위캡(종목코드, 매도수구분, 호가유형코드, 가격값);
                보정값 = MySetting.NXT프리_가격보정(_거래소, 종목코드, 매도수구분, 호가유형코드, 보정값);
                if (보정값 != 가격값) 주문가 = 보정값.ToString();
            }

            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "AcntNo", 0, 계좌번호);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "InptPwd", 0, 계좌비밀번호);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "IsuNo", 0, 종목코드);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "OrdQty", 0, 주문수량);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "OrdPrc", 0, 주문가);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "BnsTpCode", 0, 매도수구분);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "OrdprcPtnCode", 0, 호가유형코드);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "MgntrnCode", 0, 신용구분코드);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "LoanDt", 0, 대출일);
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "OrdCndiTpCode", 0, "0");
            XAQ_CSPAT00600.SetFieldData("CSPAT00600InBlock1", "MbrNo", 0, _거래소);

            // The result is only logged; acceptance and fills are known later from the ReceiveData
            // handler and the SC packets.
            int rtnVal = XAQ_CSPAT00600.Request(false, null);
            MyGlobal.RunEventTrProcess($"신규주문 {종목코드} 매도수:{매도수구분} 수량:{주문수량} 가격:{주문가} 거래소:{_거래소} res={rtnVal}");
            if (rtnVal < 0) MyGlobal.RunEventTrProcess("신규주문 에러: " + client?.GetErrorMessage(rtnVal));
        }

        // CSPAT00700 주문정정
        public static void ToCSPAT00700(string 원주문번호, string 종목코드, string 주문수량, string 호가유형코드, string 주문가)
        {
            // Unlike new orders, the modify price is sent as given, without range or NXT
            // correction.
            if (XAQ_CSPAT00700 == null) { MyGlobal.RunEventTrProcess("CSPAT00700 RawQuery 미초기화"); return; }
            string 계좌번호 = BOYOO.계좌번호;
            string 계좌비밀번호 = BOYOO.계좌비밀번호;

            XAQ_CSPAT00700.SetFieldData("CSPAT00700InBlock1", "OrgOrdNo", 0, 원주문번호);
            XAQ_CSPAT00700.SetFieldData("CSPAT00700InBlock1", "AcntNo", 0, 계좌번호);
            XAQ_CSPAT00700.SetFieldData("CSPAT00700InBlock1", "InptPwd", 0, 계좌비밀번호);
            XAQ_CSPAT00700.SetFieldData("CSPAT00700InBlock1", "IsuNo", 0, 종목코드);
            XAQ_CSPAT00700.SetFieldData("CSPAT00700InBlock1", "OrdQty", 0, 주문수량);
            XAQ_CSPAT00700.SetFieldData("CSPAT00700InBlock1", "OrdprcPtnCode", 0, 호가유형코드);
            XAQ_CSPAT00700.SetFieldData("CSPAT00700InBlock1", "OrdCndiTpCode", 0, "0");
            XAQ_CSPAT00700.SetFieldData("CSPAT00700InBlock1", "OrdPrc", 0, 주문가);

            int rtnVal = XAQ_CSPAT00700.Request(false, null);
            MyGlobal.RunEventTrProcess($"정정주문 {종목코드} 원주문:{원주문번호} 수량:{주문수량} 가격:{주문가} res={rtnVal}");
            if (rtnVal < 0) MyGlobal.RunEventTrProcess("정정주문 에러: " + client?.GetErrorMessage(rtnVal));
        }

        // CSPAT00800 주문취소
        public static void ToCSPAT00800(string 원주문번호, string 종목코드, string 주문수량)
        {
            // A cancel sends only the original order number, code and quantity; the outcome comes
            // back through SC3 or SC4.
            if (XAQ_CSPAT00800 == null) { MyGlobal.RunEventTrProcess("CSPAT00800 RawQuery 미초기화"); return; }
            string 계좌번호 = BOYOO.계좌번호;
            string 계좌비밀번호 = BOYOO.계좌비밀번호;

            XAQ_CSPAT00800.SetFieldData("CSPAT00800InBlock1", "OrgOrdNo", 0, 원주문번호);
            XAQ_CSPAT00800.SetFieldData("CSPAT00800InBlock1", "AcntNo", 0, 계좌번호);
            XAQ_CSPAT00800.SetFieldData("CSPAT00800InBlock1", "InptPwd", 0, 계좌비밀번호);
            XAQ_CSPAT00800.SetFieldData("CSPAT00800InBlock1", "IsuNo", 0, 종목코드);
            XAQ_CSPAT00800.SetFieldData("CSPAT00800InBlock1", "OrdQty", 0, 주문수량);

            int rtnVal = XAQ_CSPAT00800.Request(false, null);
            MyGlobal.RunEventTrProcess($"취소주문 {종목코드} 원주문:{원주문번호} 수량:{주문수량} res={rtnVal}");
            if (rtnVal < 0) MyGlobal.RunEventTrProcess("취소주문 에러: " + client?.GetErrorMessage(rtnVal));
        }
        #endregion 주문 TR — CSPAT00600 신규 / CSPAT00700 정정 / CSPAT00800 취소


        #region 증거금 요청 TR (1411 연속조회)
        public static EbestQuery.RawQuery XAQ_1411 = null;
        private static System.Windows.Forms.Timer 증거금률타이머 = new System.Windows.Forms.Timer();
        /// <summary>
        /// The t1411 paging cursor: "" for the first page, the returned idx afterwards, and null
        /// once the server returns "0".
        /// </summary>
        private static string 증거금IDX = "";

        public static void Init1411_Margin()
        {
            // The guard stops a second call from attaching the Tick and ReceiveData handlers
            // again.
            if (XAQ_1411 != null) return;

            XAQ_1411 = new EbestQuery.RawQuery(client);
            XAQ_1411.ResFileName = RES_PATH + "t1411.res";
            XAQ_1411.ReceiveData += XAQ_1411_ReceiveData;

            증거금률타이머.Tick += 증거금률타이머_Tick;
            증거금률타이머.Interval = 1200;
            증거금률타이머.Enabled = true;
        }

        /// <summary>
        /// Each tick sends one page; next is true when the cursor is non-empty, so the first
        /// request is a fresh query. A null cursor disposes the timer, which ends the margin loop
        /// for good.
        /// </summary>
        private static void 증거금률타이머_Tick(object sender, System.EventArgs e)
        {
            증거금률타이머.Enabled = false;
            if (증거금IDX != null)
            {
                XAQ_1411.SetFieldData("t1411InBlock", "gubun", 0, "0");        // 0:거래소 1:코스닥
                XAQ_1411.SetFieldData("t1411InBlock", "jongchk", 0, "");
                XAQ_1411.SetFieldData("t1411InBlock", "jkrate", 0, "");
                XAQ_1411.SetFieldData("t1411InBlock", "shcode", 0, "");
                XAQ_1411.SetFieldData("t1411InBlock", "idx", 0, 증거금IDX) ;
                bool next = (증거금IDX != null) && (증거금IDX != "");
                int rtnVal = XAQ_1411.Request(next, null);
                if (rtnVal < 0)
                {
                    MyLog.AddLogMM($"[증거금률:1411] 에러 res:{rtnVal} {client?.GetErrorMessage(rtnVal)}");
                }
            }
            else
            {
                증거금률타이머.Dispose();
            }
        }

        /// <summary>
        /// Updates the margin rates and 대용가 for codes found in jmDic. The timer is re-enabled even
        /// when the cursor becomes null, so one more tick runs and disposes the timer.
        /// </summary>
        private static void XAQ_1411_ReceiveData(string szTrCode)
        {
            string nextIdx = XAQ_1411.GetFieldData("t1411OutBlock", "idx", 0);

            int cnt = XAQ_1411.GetBlockCount("t1411OutBlock1");
            for (int i = 0; i < cnt; i++)
            {
                string isu = XAQ_1411.GetFieldData("t1411OutBlock1", "shcode", i);
                long jk = Convert.ToInt64(XAQ_1411.GetFieldData("t1411OutBlock1", "jkrate", i));
                long sjk = Convert.ToInt64(XAQ_1411.GetFieldData("t1411OutBlock1", "sjkrate", i));
                long sub = Convert.ToInt64(XAQ_1411.GetFieldData("t1411OutBlock1", "subprice", i));

                JM jm;
                if (MyGlobal.GetJmDic().TryGetValue(isu, out jm))
                {
                    jm.위탁증거금율 = jk;
                    jm.신용증거금율 = sjk;
                    jm.대용가 = sub;
                }
            }

            // 다음 조회 종목이 없으면("0") 종료
            증거금IDX = nextIdx == "0" ? null : nextIdx;
            증거금률타이머.Enabled = true;
        }
        #endregion 증거금 요청 TR (1411 연속조회)


        #region 계좌상세갱신 — 요청 0424 / 요청 33600 / 송신

        static EbestQuery.RawQuery XAQ_FOCCQ33600 = null;
        static System.Windows.Forms.Timer ti33600 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Index into BOYOO.accList for the 33600 loop; -1 means the next tick sends the first
        /// account.
        /// </summary>
        static int accIdx = -1;

        static System.Windows.Forms.Timer 계좌조회타이머 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Keeps the 10-minute timer's Tick handler from being attached more than once across
        /// repeated Start33600_Pnl calls.
        /// </summary>
        static bool 계좌조회타이머등록됨 = false;

        static EbestQuery.RawQuery XAQ_0424_Pnl = null;
        static System.Windows.Forms.Timer ti0424Pnl = new System.Windows.Forms.Timer();
        /// <summary>
        /// Index into BOYOO.accList for the t0424 P&amp;L loop, which works the same way as accIdx.
        /// </summary>
        static int accIdxPnl = -1;

        // 계좌번호 → 그 계좌의 0424.tdtsunik 값
        static readonly Dictionary<string, long> 평가손익Cache = new Dictionary<string, long>();

        /// <summary>
        /// The account of the t0424 P&amp;L request in flight; the response handler uses it as the
        /// cache key because it reads no account from the response.
        /// </summary>
        static Acc cur0424Pnl;

        // 0424 응답 후 33600까지 강제로 이어서 요청할지 여부
        static bool _testChainTo33600 = false;
        #endregion 계좌상세갱신 — 요청 0424 / 요청 33600 / 송신


        #region 계좌상세갱신 요청 TR - 33600 계좌별 손익

        /// <summary>
        /// 1100 ms pacing, one account per tick; the guard keeps the handlers from being attached
        /// twice.
        /// </summary>
        public static void Init33600_Pnl()
        {
            if (XAQ_FOCCQ33600 != null) return;
            XAQ_FOCCQ33600 = new EbestQuery.RawQuery(client);
            XAQ_FOCCQ33600.ResFileName = RES_PATH + "FOCCQ33600.res";
            XAQ_FOCCQ33600.ReceiveData += XAQ_FOCCQ33600_ReceiveData;
            ti33600.Interval = 1100;
            ti33600.Tick += Ti33600_Tick;
        }

        /// <summary>
        /// Restarts the walk from the first account. Before 18:00 it also arms the 10-minute timer
        /// once; started at 09:30, that timer does nothing until its first tick at or after 18:00.
        /// </summary>
        public static void Start33600_Pnl()
        {
            if (!isReal) return; // 모의 세션에서는 조회하지 않음
            if (BOYOO.accList.Count == 0) return;
            accIdx = -1;
            ti33600.Start();
            if (DateTime.Now.Hour < 18 && 계좌조회타이머등록됨 == false)
            {
                계좌조회타이머.Interval = 600000; // 10분
                계좌조회타이머.Tick += 계좌조회타이머_Tick;
                계좌조회타이머등록됨 = true;
                계좌조회타이머.Start();
            }
        }

        private static void 계좌조회타이머_Tick(object sender, System.EventArgs e)
        {
            // 18시 이후 1회 재조회 후 정지
            if (18 <= DateTime.Now.Hour)
            {
                // Both loops restart together. Ti33600_Tick skips while ti0424Pnl is enabled, so
                // the evening 33600 sends wait for the fresh 평가손익Cache values.
                accIdxPnl = -1;
                ti0424Pnl.Start();
                accIdx = -1;
                ti33600.Start();
                계좌조회타이머.Stop();
            }
        }

        private static void Ti33600_Tick(object sender, EventArgs e)
        {
            // 33600 응답은 0424 평가손익Cache와 묶어 송신하므로 0424 조회가 끝난 뒤에 요청한다
            if (ti0424Pnl.Enabled) return;
            // With three accounts, ticks send indices 0, 1 and 2, and the fourth tick stops the
            // timer. Requests go out on the tick without waiting for the previous response.
            accIdx++;
            if (accIdx < BOYOO.accList.Count)
            {
                Request33600(BOYOO.accList[accIdx]);
            }
            else
            {
                ti33600.Stop();
                accIdx = -1;
            }
        }

        public static void Request33600(Acc _acc)
        {
            // The query covers January 1 of the current year through today, both as yyyyMMdd.
            var dtS = new DateTime(DateTime.Now.Year, 1, 1);
            var dtE = DateTime.Now;

            XAQ_FOCCQ33600.SetFieldData("FOCCQ33600InBlock1", "RecCnt", 0, "1");
            XAQ_FOCCQ33600.SetFieldData("FOCCQ33600InBlock1", "AcntNo", 0, _acc.계좌번호);
            XAQ_FOCCQ33600.SetFieldData("FOCCQ33600InBlock1", "Pwd", 0, _acc.계좌비밀번호);
            XAQ_FOCCQ33600.SetFieldData("FOCCQ33600InBlock1", "QrySrtDt", 0, dtS.ToString("yyyyMMdd"));
            XAQ_FOCCQ33600.SetFieldData("FOCCQ33600InBlock1", "QryEndDt", 0, dtE.ToString("yyyyMMdd"));
            XAQ_FOCCQ33600.SetFieldData("FOCCQ33600InBlock1", "TermTp", 0, "1");

            int rtnVal = XAQ_FOCCQ33600.Request(false, null);
            if (rtnVal < 0)
            {
                MyLog.AddLogMM($"[수익률:FOCCQ33600] Request 에러 res:{rtnVal} {client?.GetErrorMessage(rtnVal)}");
            }
        }

        private static void XAQ_FOCCQ33600_ReceiveData(string szTrCode) // 0424 평가손익Cache와 묶어서 송신
        {
            // The account from the response is trimmed like the cache key. With no cached value,
            // TryGetValue leaves 평가이익 at 0, and 0 is sent.
            string 계좌번호 = XAQ_FOCCQ33600.GetFieldData("FOCCQ33600OutBlock1", "AcntNo", 0).Trim();
            long 매매이익 = Convert.ToInt64(XAQ_FOCCQ33600.GetFieldData("FOCCQ33600OutBlock2", "InvstPlAmt", 0));

            long 평가이익 = 0;
            lock (평가손익Cache)
            {
                평가손익Cache.TryGetValue(계좌번호, out 평가이익);
            }
            MySocket.계좌수익률송신(계좌번호, 매매이익, 평가이익);
        }
        #endregion 계좌상세갱신 요청 TR - 33600 계좌별 손익


        #region 계좌상세갱신 요청 TR - 0424 주식잔고2

        /// <summary>
        /// A separate RawQuery on the same t0424.res, so P&amp;L requests do not disturb the paging
        /// state of the holdings query in XAQ_0424.
        /// </summary>
        public static void Init0424_Pnl()
        {
            if (XAQ_0424_Pnl != null) return;
            XAQ_0424_Pnl = new EbestQuery.RawQuery(client);
            XAQ_0424_Pnl.ResFileName = RES_PATH + "t0424.res";
            XAQ_0424_Pnl.ReceiveData += XAQ_0424_Pnl_ReceiveData;
            ti0424Pnl.Interval = 1100;
            ti0424Pnl.Tick += Ti0424Pnl_Tick;
        }

        /// <summary>
        /// Restarts the walk from the first account; it is skipped on the demo server or when
        /// accList is empty.
        /// </summary>
        public static void Start0424_Pnl()
        {
            if (!isReal) return; // 모의 세션에서는 조회하지 않음
            if (BOYOO.accList.Count == 0) return;
            accIdxPnl = -1;
            ti0424Pnl.Start();
        }

        /// <summary>
        /// One account per 1100 ms tick. Once every account is sent, the index resets and
        /// _testChainTo33600 is cleared, which ends a forced chain.
        /// </summary>
        private static void Ti0424Pnl_Tick(object sender, EventArgs e)
        {
            accIdxPnl++;
            if (accIdxPnl < BOYOO.accList.Count)
            {
                RequestToLS_0424Pnl(BOYOO.accList[accIdxPnl]);
            }
            else
            {
                ti0424Pnl.Stop();
                accIdxPnl = -1;
                _testChainTo33600 = false;
            }
        }

        private static void RequestToLS_0424Pnl(Acc _acc) // tdtsunik 조회
        {
            // Set before the request so the response handler knows which account to store tdtsunik
            // under.
            cur0424Pnl = _acc;

            XAQ_0424_Pnl.SetFieldData("t0424InBlock", "accno", 0, _acc.계좌번호);
            XAQ_0424_Pnl.SetFieldData("t0424InBlock", "passwd", 0, _acc.계좌비밀번호);
            XAQ_0424_Pnl.SetFieldData("t0424InBlock", "prcgb", 0, "1");
            XAQ_0424_Pnl.SetFieldData("t0424InBlock", "chegb", 0, "2");
            XAQ_0424_Pnl.SetFieldData("t0424InBlock", "dangb", 0, "0");
            XAQ_0424_Pnl.SetFieldData("t0424InBlock", "charge", 0, "0");
            // Only the first page is requested (empty cursor, Request(false)), since only the
            // header's tdtsunik is read.
            XAQ_0424_Pnl.SetFieldData("t0424InBlock", "cts_expcode", 0, "");

            int rtnVal = XAQ_0424_Pnl.Request(false, null);
            if (rtnVal < 0) MyLog.AddLogMM($"[평가손익:0424] Request 에러 res:{rtnVal} {client?.GetErrorMessage(rtnVal)}");
        }

        private static void XAQ_0424_Pnl_ReceiveData(string szTrCode)
        {
            // Stores tdtsunik in 평가손익Cache under the trimmed account number; a null cur0424Pnl
            // stores nothing.
            long 당일손익합계 = Convert.ToInt64(XAQ_0424_Pnl.GetFieldData("t0424OutBlock", "tdtsunik", 0));
            Acc a = cur0424Pnl;
            if (a != null)
            {
                lock (평가손익Cache) { 평가손익Cache[a.계좌번호.Trim()] = 당일손익합계; }
                // 강제 체인: 0424 응답 직후 33600 요청
                if (_testChainTo33600) Request33600(a);
            }
        }

        // 0424→33600 체인을 조건 없이 강제 실행
        public static void TestForcePnlSend()
        {
            // Sets the chain flag, then restarts the t0424 P&L loop, so each response requests
            // 33600 for its account right away. It does not check isReal, so it also runs on the
            // demo server.
            if (BOYOO.accList.Count == 0) { MyLog.AddLogMM("[테스트] 계좌 없음 — 송신 안 함"); return; }
            _testChainTo33600 = true;
            accIdxPnl = -1;
            ti0424Pnl.Start();
            MyLog.AddLogMM($"[테스트] 강제 수익 송신 시작 (계좌 {BOYOO.accList.Count}개, 0424→33600 체인)");
        }
        #endregion 계좌상세갱신 요청 TR - 0424 주식잔고2
    }
}
