/*
 * Persists the program's settings and its runtime holdings to text files, and reads them back
 * after a restart. The reset, account and follow-setting files use KEY:value lines, and each Read
 * method parses them by splitting on ':'. Holdings and order-to-driver maps use '|'-separated
 * lines under a '#' header. ReadHaveState and ReadNoneDriverMap feed Apply운전자Split완료후0424 and
 * Apply운전자매핑완료후0425, which split the unassigned ("") holdings by driver and fill in empty order
 * drivers. Apply운전자자동배정 moves shares from the "" pool into each driver's holdings according to
 * 추종배율, then rewrites the holdings file. The methods read and write shared static state:
 * MySetting, Choojong, ArrayHave, ArrayNone and the JM dictionary.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

using static COPYTRADE.BOYOO;
using static COPYTRADE.MyGlobal;


namespace COPYTRADE
{
    public static class MyTxt
    {
        /// <summary>
        /// Holdings snapshot file with one '|'-separated bucket per line. WriteTxt_HaveState writes
        /// it and ReadHaveState reads it, so both must agree on the field order.
        /// </summary>
        private const string PATH_HAVE_STATE = @"C:\CopyTrade\have_state.txt";
        /// <summary>
        /// 비신용 보유(신용일자 == DateTime.MaxValue)를 파일에 저장할 때 사용하는 sentinel 날짜 토큰. DateTime.MaxValue 라운드트립 부정합 방지.
        /// </summary>
        private const string DATE_TOKEN_MAX = "MAX";

        /// <summary>
        /// 주문번호 → 운전자 매핑 파일. 재시작 후 운전자가 비어 있는 주문에 이전 run 의 운전자를 복원할 때 사용한다.
        /// 이미 운전자가 채워진 주문은 덮어쓰지 않는다.
        /// </summary>
        private const string PATH_NONE_DRIVER = @"C:\CopyTrade\none_driver.txt";

        /// <summary>
        /// Saves the auto-restart flag as 1 or 0 and the last auto-restart date as yyyyMMdd.
        /// Clearing the file and then appending amounts to a full overwrite, so the file holds
        /// exactly these two lines.
        /// </summary>
        public static void WriteTxt_Reset()
        {
            string folderPath = @"C:\CopyTrade";
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            string filePath = @"C:\CopyTrade\reset.txt";

            if (File.Exists(filePath))
            {
                File.WriteAllText(filePath, string.Empty);
            }

            using (StreamWriter writer = new StreamWriter(filePath, true))
            { // append mode
                writer.WriteLine("RESET:" + (MySetting.자동리스타트여부 ? "1" : "0"));
                writer.WriteLine("RESET_DATE:" + MySetting.마지막자동리스타트일자.ToString("yyyyMMdd"));
            }
        }

        /// <summary>
        /// A missing file leaves both settings unchanged. Note that the flag is read into
        /// 자동리스타트여부읽어옴, not back into 자동리스타트여부.
        /// </summary>
        public static void ReadReset()
        {
            string filePath = @"C:\CopyTrade\reset.txt";
            if (File.Exists(filePath))
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] parts = line.Split(':');
                        if (parts.Length == 2 && parts[0] == "RESET")
                        {
                            MySetting.자동리스타트여부읽어옴 = parts[1] == "1";
                        }

                        if (parts.Length == 2 && parts[0] == "RESET_DATE")
                        {
                            if (DateTime.TryParseExact(parts[1], "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime dt))
                            {
                                MySetting.마지막자동리스타트일자 = dt;
                            }
                            else {
                                // An unparsable date is replaced with the current time minus one
                                // day.
                                MySetting.마지막자동리스타트일자 = DateTime.Now.AddDays(-1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the server choice, login and account values as KEY:value lines. The three
        /// password values go through 보호, so they are stored as Base64 DPAPI blobs; the ID and
        /// account number are written as given.
        /// </summary>
        public static void WriteTxt_Acc()
        {
            string folderPath = @"C:\CopyTrade";
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            string filePath = @"C:\CopyTrade\acc.txt";

            if (File.Exists(filePath))
            {
                File.WriteAllText(filePath, string.Empty);
            }

            using (StreamWriter writer = new StreamWriter(filePath, true))
            { // append mode
                writer.WriteLine("REAL:" + (MySetting.이베스트실서버여부 ? "1" : "0"));
                writer.WriteLine("AUTOLOGIN:" + MySetting.임시자동로그인);
                writer.WriteLine("ID:" + MySetting.이베스트아이디);
                writer.WriteLine("PW:" + 보호(MySetting.이베스트비밀번호));
                writer.WriteLine("SERPW:" + 보호(MySetting.이베스트인증비밀번호));
                writer.WriteLine("A:" + 계좌번호);
                writer.WriteLine("P:" + 보호(계좌비밀번호));
            }
        }

        // 비밀번호는 현재 사용자만 풀 수 있게 DPAPI로 보호해 저장한다 (Base64에는 ':'가 없다)
        static string 보호(string _평문) => string.IsNullOrEmpty(_평문) ? _평문
            : Convert.ToBase64String(ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(_평문), null, DataProtectionScope.CurrentUser));

        // 보호되지 않은 이전 파일의 값은 그대로 쓴다
        static string 해제(string _값)
        {
            // Any failure lands in the catch and returns the input unchanged. That covers text
            // that is not Base64 and a blob the current Windows user cannot unprotect.
            try { return System.Text.Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(_값), null, DataProtectionScope.CurrentUser)); }
            catch (Exception) { return _값; }
        }

        /// <summary>
        /// Only lines that split into exactly two parts on ':' are used, and unknown keys are
        /// ignored. REAL, A and P are kept as raw strings in the 임시 fields, while the password keys
        /// are passed through 해제 first.
        /// </summary>
        public static void ReadAcc()
        {
            string filePath = @"C:\CopyTrade\acc.txt";
            if (File.Exists(filePath))
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] parts = line.Split(':');
                        if (parts.Length == 2)
                        {
                            switch (parts[0])
                            {
                                case "REAL": MySetting.임시실서버여부 = parts[1]; break;
                                case "AUTOLOGIN": MySetting.임시자동로그인 = parts[1]; break;
                                case "ID": MySetting.이베스트아이디 = parts[1]; break;
                                case "PW": MySetting.이베스트비밀번호 = 해제(parts[1]); break;
                                case "SERPW": MySetting.이베스트인증비밀번호 = 해제(parts[1]); break;
                                case "A": MySetting.임시계좌번호 = parts[1]; break;
                                case "P": MySetting.임시계좌비밀번호 = 해제(parts[1]); break;
                            }
                        }
                    }
                }
            }
        }
        // 경로 지정용 선택 인자. 생략 시 기존 고정 경로(C:\CopyTrade\choojong.txt) 유지.
        public static void WriteTxt_Choojong(string _filePath = null)
        {
            string filePath = _filePath ?? @"C:\CopyTrade\choojong.txt";
            // 마지막 "\" 뒤가 파일명일 때도 폴더 생성 실패 방지. 경로에서 디렉토리부만 추출하여 생성.
            string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(filePath));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // Clearing the file and then appending makes this a full overwrite of any earlier
            // settings.
            if (File.Exists(filePath))
            {
                File.WriteAllText(filePath, string.Empty);
            }

            using (StreamWriter writer = new StreamWriter(filePath, true))
            { // append mode
                // The four global values come first, then one block per driver. Booleans are
                // stored as 1 or 0 and numbers in their default ToString form.
                writer.WriteLine($"CASHLIMIT:{Choojong.운용자금제한}");
                writer.WriteLine($"MS_ALL:{(Choojong.추종매수가능최상단스위치 ? 1 : 0)}");
                writer.WriteLine($"MD_ALL:{(Choojong.추종매도가능최상단스위치 ? 1 : 0)}");
                writer.WriteLine($"AUTOMD_ALL:{(Choojong.자동보정매도가능최상단스위치 ? 1 : 0)}");

                // Driver i gets the letter suffix 'A'+i, so driver 0 writes RATIO_A and driver 2
                // writes RATIO_C. ReadChoojong reverses this mapping from the key's last
                // character.
                for (int i = 0; i < Choojong.운전자수; i++)
                {
                    var ch = (char)('A' + i);
                    writer.WriteLine($"RATIO_{ch}:{Choojong.추종배율[i]}");
                    writer.WriteLine($"MS_{ch}:{(Choojong.추종매수가능[i] ? 1 : 0)}");
                    writer.WriteLine($"MARGIN_{ch}:{(Choojong.신용사용여부[i] ? 1 : 0)}");
                    writer.WriteLine($"NRATIO_{ch}:{Choojong.지정가비율[i]}");
                    writer.WriteLine($"USE_NTICK_{ch}:{(Choojong.지정가틱매수사용[i] ? 1 : 0)}");
                    writer.WriteLine($"NTICK_{ch}:{Choojong.지정가틱[i]}");
                    writer.WriteLine($"USE_GIVEUPVALUE_{ch}:{(Choojong.추종스위치_매수포기금액[i] ? 1 : 0)}");
                    writer.WriteLine($"GIVEUPVALUE_{ch}:{Choojong.추종매수포기호가잔량금액[i]}");
                    writer.WriteLine($"USE_GIVEUPRATIO_{ch}:{(Choojong.추종스위치_매수포기비율[i] ? 1 : 0)}");
                    writer.WriteLine($"GIVEUPRATIO_{ch}:{Choojong.추종매수포기호가잔량비율[i]}");
                    writer.WriteLine($"USE_NONEGIVEUPTIME_{ch}:{(Choojong.미체결포기시간사용[i] ? 1 : 0)}");
                    writer.WriteLine($"NONEGIVEUPTIME_{ch}:{Choojong.미체결포기시간[i]}");
                    writer.WriteLine($"USE_NONEGIVEUPRATIO_{ch}:{(Choojong.미체결포기비율사용[i] ? 1 : 0)}");
                    writer.WriteLine($"NONEGIVEUPRATIO_{ch}:{Choojong.미체결포기비율[i]}");
                    writer.WriteLine($"MD_{ch}:{(Choojong.추종매도가능[i] ? 1 : 0)}");
                    writer.WriteLine($"AUTOMD_{ch}:{(Choojong.자동보정매도가능[i] ? 1 : 0)}");
                }
            }
        }

        // 경로 지정용 선택 인자.
        public static void ReadChoojong(string _filePath = null)
        {
            string filePath = _filePath ?? @"C:\CopyTrade\choojong.txt";
            // A missing file leaves every Choojong value as it is.
            if (!File.Exists(filePath)) return;

            using (StreamReader reader = new StreamReader(filePath))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(':');
                    // Lines with no ':' or with more than one ':' are skipped.
                    if (parts.Length != 2) continue;

                    string key = parts[0];
                    string val = parts[1];

                    // The four global keys are handled first because the per-driver parsing below
                    // would otherwise treat their last letter as a driver suffix.
                    if (key == "CASHLIMIT")
                    {
                        // A value that fails to parse falls back to 100.
                        Choojong.운용자금제한 = long.TryParse(parts[1], out long v) ? v : 100;
                        continue;
                    }
                    if (key == "MS_ALL")
                    {
                        Choojong.추종매수가능최상단스위치 = val == "1";
                        continue;
                    }
                    if (key == "MD_ALL")
                    {
                        Choojong.추종매도가능최상단스위치 = val == "1";
                        continue;
                    }
                    if (key == "AUTOMD_ALL")
                    {
                        Choojong.자동보정매도가능최상단스위치 = val == "1";
                        continue;
                    }

                    // 키의 마지막 문자(A..G)로 운전자 인덱스, 마지막 '_' 앞을 접두부로 처리. 접두부에 _ 가 쓰이므로 필드별로 split 안 함.
                    char grp = key[key.Length - 1];
                    // For example, "USE_NTICK_C" gives grp 'C', idx 2 and prefix "USE_NTICK". A
                    // suffix outside 'A' to 'A'+운전자수-1 makes the line be ignored.
                    int idx = grp - 'A';
                    if (idx < 0 || idx >= Choojong.운전자수) continue;
                    int lastIdx = key.LastIndexOf('_');
                    if (lastIdx < 0) continue;
                    string prefix = key.Substring(0, lastIdx);

                    // Each numeric case has its own default when parsing fails: RATIO 0.01, NRATIO
                    // 2.5, NTICK 5, GIVEUPVALUE 10000, GIVEUPRATIO 0.3, NONEGIVEUPTIME 300 and
                    // NONEGIVEUPRATIO 2.5. Flags are true only for the exact text "1", and unknown
                    // prefixes are ignored.
                    switch (prefix)
                    {
                        case "RATIO":
                            Choojong.추종배율[idx] = double.TryParse(val, out double ratio) ? ratio : 0.01;
                            break;
                        case "MS":
                            Choojong.추종매수가능[idx] = val == "1";
                            break;
                        case "MARGIN":
                            Choojong.신용사용여부[idx] = val == "1";
                            break;
                        case "NRATIO":
                            Choojong.지정가비율[idx] = double.TryParse(val, out double nr) ? nr : 2.5;
                            break;
                        case "USE_NTICK":
                            Choojong.지정가틱매수사용[idx] = val == "1";
                            break;
                        case "NTICK":
                            Choojong.지정가틱[idx] = int.TryParse(val, out int nt) ? nt : 5;
                            break;
                        case "USE_GIVEUPVALUE":
                            Choojong.추종스위치_매수포기금액[idx] = val == "1";
                            break;
                        case "GIVEUPVALUE":
                            Choojong.추종매수포기호가잔량금액[idx] = long.TryParse(val, out long gv) ? gv : 10000;
                            break;
                        case "USE_GIVEUPRATIO":
                            Choojong.추종스위치_매수포기비율[idx] = val == "1";
                            break;
                        case "GIVEUPRATIO":
                            Choojong.추종매수포기호가잔량비율[idx] = double.TryParse(val, out double gr) ? gr : 0.3;
                            break;
                        case "USE_NONEGIVEUPTIME":
                            Choojong.미체결포기시간사용[idx] = val == "1";
                            break;
                        case "NONEGIVEUPTIME":
                            Choojong.미체결포기시간[idx] = int.TryParse(val, out int nt2) ? nt2 : 300;
                            break;
                        case "USE_NONEGIVEUPRATIO":
                            Choojong.미체결포기비율사용[idx] = val == "1";
                            break;
                        case "NONEGIVEUPRATIO":
                            Choojong.미체결포기비율[idx] = double.TryParse(val, out double nr2) ? nr2 : 2.5;
                            break;
                        case "MD":
                            Choojong.추종매도가능[idx] = val == "1";
                            break;
                        case "AUTOMD":
                            Choojong.자동보정매도가능[idx] = val == "1";
                            break;
                    }
                }
            }
        }


        public static void WriteTxt_HaveState()
        {
            // 이전 run 보유 영속화(운전자별 버킷 분리) 포맷.
            // 한 줄 = 버킷 한 개. 운전자=="" 인 보유는 저장하지 않는다.
            // 형식: 종목코드|운전자|신용일자|보유수량|매도가능수량|평균매수단가|매입금액|신용금액|신용이자
            // 신용일자 == DateTime.MaxValue (비신용) 는 sentinel "MAX" 로 직렬화 (DateTime.MaxValue 라운드트립 방지).
            string folderPath = @"C:\CopyTrade";
            if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);
            // Opened with append false, so each call replaces the whole file. ReadHaveState skips
            // the '#' header line.
            using (StreamWriter writer = new StreamWriter(PATH_HAVE_STATE, false))
            {
                writer.WriteLine("#종목코드|운전자|신용일자|보유수량|매도가능수량|평균매수단가|매입금액|신용금액|신용이자");
                // Only the first CntHave slots of ArrayHave are scanned. Empty slots, entries
                // without a jm, and quantities of zero or less are not written.
                for (int i = 0; i < CntHave; i++)
                {
                    HAVE have = ArrayHave[i];
                    if (have == null || have.jm == null) continue;
                    if (have.보유수량 <= 0) continue;
                    if (string.IsNullOrEmpty(have.운전자)) continue; // 운전자 배정 대기 보유는 영속화에서 제외

                    // Cash holdings keyed by DateTime.MaxValue are written as DATE_TOKEN_MAX, and
                    // ReadHaveState maps that token straight back to MaxValue.
                    string 신용일자문자열 = have.신용일자 == DateTime.MaxValue ? DATE_TOKEN_MAX : have.신용일자.ToString("yyyyMMdd");
                    // This field order must match the parts[0] to parts[8] indexes used in
                    // ReadHaveState.
                    writer.WriteLine($"{have.jm.종목코드}|{have.운전자}|{신용일자문자열}|{have.보유수량}|{have.매도가능수량}|{have.평균매수단가}|{have.매입금액}|{have.신용금액}|{have.신용이자}");
                }
            }
        }

        /// <summary>
        /// 파일에서 종목별 보유 스냅샷을 읽어 반환. 운전자 정보 포함.
        /// 반환: 종목코드 → List&lt;HaveSnapshot&gt; (한 종목에 운전자 버킷 여러 개 가능)
        /// </summary>
        public static Dictionary<string, List<HaveSnapshot>> ReadHaveState()
        {
            Dictionary<string, List<HaveSnapshot>> dict = new Dictionary<string, List<HaveSnapshot>>();
            // A missing file returns an empty dictionary, so Apply운전자Split완료후0424 returns at once.
            if (!File.Exists(PATH_HAVE_STATE)) return dict;

            using (StreamReader reader = new StreamReader(PATH_HAVE_STATE))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;
                    if (line.StartsWith("#")) continue;
                    string[] parts = line.Split('|');
                    // Lines with fewer than nine fields are dropped. Extra trailing fields are
                    // tolerated and ignored.
                    if (parts.Length < 9) continue;       // 운전자 슬롯 포함 9칸

                    if (string.IsNullOrEmpty(parts[1])) continue; // 운전자 없는 보유(배정 대기)는 로드하지 않음

                    DateTime 신용일자;
                    if (parts[2] == DATE_TOKEN_MAX) 신용일자 = DateTime.MaxValue;
                    else if (!DateTime.TryParseExact(parts[2], "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out 신용일자)) continue;

                    // A numeric field that fails to parse becomes 0 instead of dropping the line,
                    // because TryParse sets its out value to 0 on failure.
                    long.TryParse(parts[3], out long 보유);
                    long.TryParse(parts[4], out long 매도);
                    long.TryParse(parts[5], out long 평균단가);
                    long.TryParse(parts[6], out long 매입금액);
                    long.TryParse(parts[7], out long 신용금액);
                    long.TryParse(parts[8], out long 신용이자);

                    HaveSnapshot snap = new HaveSnapshot
                    {
                        종목코드 = parts[0],
                        운전자 = parts[1] ?? "",
                        신용일자 = 신용일자,
                        보유수량 = 보유,
                        매도가능수량 = 매도,
                        평균매수단가 = 평균단가,
                        매입금액 = 매입금액,
                        신용금액 = 신용금액,
                        신용이자 = 신용이자,
                    };

                    // Snapshots are grouped by 종목코드 in file order. That order later decides which
                    // driver is served first when live shares run short.
                    if (!dict.TryGetValue(snap.종목코드, out List<HaveSnapshot> list))
                    {
                        list = new List<HaveSnapshot>();
                        dict[snap.종목코드] = list;
                    }
                    list.Add(snap);
                }
            }
            return dict;
        }

        /// <summary>
        /// 0424. 이전 run 에서 저장한 운전자별 보유 스냅샷으로 라이브 "" (운전자 없음) 버킷을 운전자별로 다시 나눈다.
        ///
        /// 종목·신용일자마다 라이브 "" 버킷을 제거하고, 파일의 운전자 버킷 순서대로 라이브 수량 안에서
        /// 수량·매도가능수량·매입금액·신용금액·신용이자를 비율로 배분해 운전자별 보유를 생성한다.
        /// 라이브 잔여분은 운전자 "" 보유로 다시 만들고, 파일 총량과 라이브 수량이 다르면 로그를 남긴다.
        /// </summary>
        public static void Apply운전자Split완료후0424()
        {
            Dictionary<string, List<HaveSnapshot>> snapshot = ReadHaveState();
            if (snapshot.Count == 0) return;

            // Only stocks that appear both in the JM dictionary and in the snapshot are processed.
            foreach (KeyValuePair<string, JM> kv in GetJmDic())
            {
                string code = kv.Key;
                JM jm = kv.Value;
                if (!snapshot.TryGetValue(code, out List<HaveSnapshot> 파일스냅샷)) continue;

                // This stock's file rows are regrouped by 신용일자 so each group can be matched to the
                // live "" bucket with the same date key.
                Dictionary<DateTime, List<HaveSnapshot>> 파일버킷 = new Dictionary<DateTime, List<HaveSnapshot>>();
                foreach (HaveSnapshot 파일스냅 in 파일스냅샷)
                {
                    if (!파일버킷.TryGetValue(파일스냅.신용일자, out List<HaveSnapshot> list))
                    {
                        list = new List<HaveSnapshot>();
                        파일버킷[파일스냅.신용일자] = list;
                    }
                    list.Add(파일스냅);
                }

                // Stocks with no "" bucket are skipped, and buckets already owned by drivers are
                // not touched here.
                if (!jm.haveDic.TryGetValue("", out SortedDictionary<DateTime, HAVE> 라이브버킷)) continue;
                foreach (KeyValuePair<DateTime, List<HaveSnapshot>> 파일엔트리 in 파일버킷)
                {
                    DateTime 신용일자 = 파일엔트리.Key;
                    List<HaveSnapshot> 파일리스트 = 파일엔트리.Value;
                    // A file date with no matching live "" bucket is skipped, so those saved
                    // driver rows go unused.
                    if (!라이브버킷.TryGetValue(신용일자, out HAVE 라이브)) continue;

                    long 파일합 = 0;
                    foreach (HaveSnapshot s in 파일리스트) 파일합 += s.보유수량;
                    string tradeDate = 신용일자 == DateTime.MaxValue ? "현금" : 신용일자.ToString("yyyyMMdd");
                    string 신용구분 = 라이브.신용구분 == 0 ? "현금" : "신용";
                    // 비교키 is empty for cash holdings (MaxValue) and yyyyMMdd otherwise. It is
                    // passed as the date text to 보유생성, while tradeDate is used only in the log.
                    string 비교키 = 신용일자 == DateTime.MaxValue ? "" : 신용일자.ToString("yyyyMMdd");

                    // 라이브 주당 가격/금액 — 파일 항목과 비율로 축소·배분
                    long 라이브가격 = 라이브.보유수량 > 0 ? 라이브.평가금액 / 라이브.보유수량 : 0;
                    // Both per-share values use integer division, so fractions are truncated. Both
                    // are 0 when the live bucket holds no shares.
                    long 라이브매입 = 라이브.보유수량 > 0 ? 라이브.매입금액 / 라이브.보유수량 : 0;
                    long 잔량 = 라이브.보유수량;
                    long 잔매도 = 라이브.매도가능수량;
                    long 잔매입 = 라이브.매입금액;
                    long 잔신용 = 라이브.신용금액;
                    long 잔이자 = 라이브.신용이자;

                    // === 파일 운전자 버킷 순서대로 라이브 수량 안에서 배분 ===
                    List<(HaveSnapshot 파일, long 공통주수, long 공통매도, long 공통매입, long 공통신용, long 공통이자)> 공통처리 = new List<(HaveSnapshot, long, long, long, long, long)>();
                    int 잘린운전자 = 0;
                    foreach (HaveSnapshot 파일스냅 in 파일리스트)
                    {
                        // Once the live shares are used up, each later driver row with shares is
                        // counted in 잘린운전자 instead of receiving any.
                        if (잔량 <= 0) { 잘린운전자++; continue; }
                        if (파일스냅.보유수량 <= 0) continue;

                        // Example: the live bucket holds 100 shares and the file rows are A with
                        // 60, then B with 70. A takes 60 with factor 1.0. B takes min(70, 40) = 40
                        // with factor 40/70, so B's sellable quantity and its money amounts are
                        // scaled to 4/7 and truncated. 잔량 ends at 0.
                        long 주수 = Math.Min(파일스냅.보유수량, 잔량);
                        double factor = (double)주수 / 파일스냅.보유수량;
                        long 매도 = (long)(파일스냅.매도가능수량 * factor);
                        long 매입 = (long)(파일스냅.매입금액 * factor);
                        long 신용 = (long)(파일스냅.신용금액 * factor);
                        long 이자 = (long)(파일스냅.신용이자 * factor);
                        // Each scaled amount is capped by what remains in the live bucket, so the
                        // total handed out cannot exceed the live totals.
                        if (매도 > 잔매도) 매도 = 잔매도;
                        if (매입 > 잔매입) 매입 = 잔매입;
                        if (신용 > 잔신용) 신용 = 잔신용;
                        if (이자 > 잔이자) 이자 = 잔이자;

                        공통처리.Add((파일스냅, 주수, 매도, 매입, 신용, 이자));
                        잔량 -= 주수; 잔매도 -= 매도; 잔매입 -= 매입; 잔신용 -= 신용; 잔이자 -= 이자;
                    }

                    // 라이브 "" 버킷 제거 후 파일 운전자별 보유로 재생성.
                    라이브버킷.Remove(신용일자);
                    BOYOO.보유제거(code, 신용일자, "");

                    foreach (var item in 공통처리)
                    {
                        // Valuation uses the live per-share price, while cost uses the scaled file
                        // 매입금액 and the average price comes from the file row. 손익률 is valuation
                        // divided by cost in percent, minus 100, or 0 when cost is 0.
                        long 공통평가금액 = item.공통주수 * 라이브가격;
                        long 평가손익 = 공통평가금액 - item.공통매입;
                        double 손익률 = item.공통매입 > 0 ? ((double)공통평가금액 / item.공통매입 * 100.0d - 100.0) : 0;

                        BOYOO.보유생성(jm, 신용구분, item.공통주수, item.공통매도, item.파일.평균매수단가, item.공통매입,
                                     공통평가금액, 평가손익, 손익률, 비교키, "00000000",
                                     item.공통신용, item.공통이자, item.파일.운전자);
                    }

                    // === 잔여분은 운전자 "" 보유로 유지 ===
                    if (잔량 > 0)
                    {
                        long 잔여평가금액 = 잔량 * 라이브가격;
                        // Leftover cost uses the unallocated 잔매입 when it is positive; otherwise it
                        // is rebuilt from the live per-share cost.
                        long 잔여매입금액 = 잔매입 > 0 ? 잔매입 : 잔량 * 라이브매입;
                        long 잔여평가손익 = 잔여평가금액 - 잔여매입금액;
                        double 잔여손익률 = 잔여매입금액 > 0 ? ((double)잔여평가금액 / 잔여매입금액 * 100.0d - 100.0) : 0;
                        // Negative remainders are clamped to 0 before being passed on.
                        BOYOO.보유생성(jm, 신용구분, 잔량, 잔매도 < 0 ? 0 : 잔매도, 라이브매입, 잔여매입금액,
                                     잔여평가금액, 잔여평가손익, 잔여손익률, 비교키, "00000000",
                                     잔신용 < 0 ? 0 : 잔신용, 잔이자 < 0 ? 0 : 잔이자, "");
                    }

                    // In the example above, 파일합 is 130 against 100 live shares. The excess branch
                    // therefore logs 30 surplus shares and 0 cut drivers, because B still received
                    // 40.
                    if (파일합 < 라이브.보유수량)
                    {
                        long 미배정 = 라이브.보유수량 - 파일합;
                        MyGlobal.RunEventTrProcess($"보유 영속화 부분적용 종목:{code} 신용일자:{tradeDate} broker:{라이브.보유수량} snapshot:{파일합} → driver 적용 후 잔여 {미배정} 주는 운전자없음(\"\") 버킷으로");
                    }
                    else if (파일합 > 라이브.보유수량)
                    {
                        long 초과 = 파일합 - 라이브.보유수량;
                        MyGlobal.RunEventTrProcess($"보유 영속화 부분적용 종목:{code} 신용일자:{tradeDate} broker:{라이브.보유수량} snapshot:{파일합} → snapshot 초과분 {초과} 주 / driver {잘린운전자} 명 잘림(broker 잔량 부족)");
                    }
                }
            }
        }

        /// <summary>
        /// 운전자별 보유 데이터를 추종배율로 환산한 기준 수량보다 운전자 보유가 적은 종목을
        /// 운전자 없음("") 풀에서 옮겨 채운다.
        ///
        /// 방식:
        ///   - 추종매수가능 on, 배율>0 인 운전자만 대상.
        ///   - (long)(보유수량 * 배율) = 기준 수량. 0 이 되면 최소 1주.
        ///   - 해당 운전자의 기존 합계가 기준 수량 미만이면 부족분을 "" 풀에서 빼서 그 운전자로 이동한다.
        ///   - "" 풀이 없거나 비어 있으면 건너뜀.
        ///   - 주문 전송은 하지 않음. 보유 데이터만 갱신하고 끝에 보유 상태를 파일에 저장한다.
        /// </summary>
        /// <param name="_targetDriver">null 이면 A, B, E, C, D, F, G 순으로 처리. 단일 운전자만 갱신할 때 해당 운전자명 지정.</param>
        public static (int filled, long moved, int skipped) Apply운전자자동배정(string _targetDriver = null)
        {
            int filled = 0;   // 부족분 보충된 운전자 건수(종목 단위)
            long moved = 0;   // 운전자 "" 풀에서 이동한 총 수량
            int skipped = 0;  // 기준 수량 0 또는 부족분 0 로 넘어간 건수

            // 단일 호출 시 _targetDriver 만.
            string[] arr = _targetDriver != null
                ? new[] { _targetDriver }
                : new[] { "A", "B", "E", "C", "D", "F", "G" };

            foreach (string drvNm in arr)
            {
                // Only the first character of the name picks the index, while the full drvNm
                // string is used as the haveDic key.
                int drv = drvNm[0] - 'A'; // 인덱스 0~6
                if (drv < 0 || drv >= Choojong.운전자수) continue;
                if (!Choojong.추종매수가능[drv]) continue;  // 추종매수가능 비활성 운전자는 건너뜀
                double ratio = Choojong.추종배율[drv];
                if (ratio <= 0) continue;  // 배율 미설정

                var 보유스냅 = MyGlobal.운전자보유가져오기(drvNm);
                // A driver with no holdings snapshot is logged and skipped, and it adds nothing to
                // the counts.
                if (보유스냅 == null || 보유스냅.항목들 == null || 보유스냅.항목들.Count == 0)
                {
                    MyGlobal.RunEventTrProcess("운전자자동배정 skip: 운전자 " + drvNm + " 보유 데이터 비어있음");
                    continue;
                }

                foreach (var 스냅 in 보유스냅.항목들)
                {
                    // Example: a snapshot of 150 shares at ratio 0.01 gives 1.5, truncated to 1. A
                    // snapshot of 50 shares gives 0.5, truncated to 0, which the next line raises
                    // to 1.
                    long baseQty = (long)(스냅.보유수량 * ratio);
                    if (baseQty == 0 && 스냅.보유수량 > 0 && ratio > 0) baseQty = 1; // 최소 1주 보장
                    if (baseQty <= 0) { skipped++; continue; }

                    if (!MyGlobal.GetJmDic().TryGetValue(스냅.종목코드, out JM jm) || jm == null) { skipped++; continue; }

                    long curQty = 0;
                    // curQty adds up every 신용일자 bucket the driver already owns for this stock, so
                    // the target is compared with the driver's total holding.
                    if (jm.haveDic.TryGetValue(drvNm, out SortedDictionary<DateTime, HAVE> bucks))
                    {
                        foreach (HAVE hv in bucks.Values) curQty += hv.보유수량;
                    }

                    long needQty = baseQty - curQty;
                    if (needQty <= 0) { skipped++; continue; }

                    // "" 풀에서 MaxValue(비신용) 먼저, 이후 신용일자 오름차순으로 소비
                    if (!jm.haveDic.TryGetValue("", out SortedDictionary<DateTime, HAVE> emptyDict) || emptyDict.Count == 0)
                    {
                        // 브로커 총량 초과 — 해소할 풀 없음
                        skipped++;
                        continue;
                    }

                    long remain = needQty;
                    // The cash key sorts first because true orders after false in a descending
                    // sort; credit dates then follow in ascending order. ToList takes a copy, so
                    // removing keys from emptyDict inside the loop does not disturb the
                    // enumeration.
                    var keys = emptyDict.Keys.OrderByDescending(d => d == DateTime.MaxValue).ThenBy(d => d).ToList();
                    foreach (DateTime key in keys)
                    {
                        if (remain <= 0) break;
                        if (!emptyDict.TryGetValue(key, out HAVE emptyHv)) continue;
                        if (emptyHv == null || emptyHv.보유수량 <= 0) continue;

                        // Example: a "" bucket holds 200 shares, 180 of them sellable, with 매입금액
                        // 1,000,000, and 50 shares are needed. take is 50, factor 0.25, qSell 45
                        // and buyMoney 250,000. The remainder keeps 150 shares, 135 sellable and
                        // 750,000, because it is computed by subtraction and the totals are
                        // conserved.
                        long take = Math.Min(remain, emptyHv.보유수량);
                        long remainHave = emptyHv.보유수량 - take;
                        double 배율비 = (double)take / emptyHv.보유수량;
                        long qSell = (long)(emptyHv.매도가능수량 * 배율비);
                        long buyMoney = (long)(emptyHv.매입금액 * 배율비);
                        long creditMoney = (long)(emptyHv.신용금액 * 배율비);
                        long interest = (long)(emptyHv.신용이자 * 배율비);
                        long remainQSell = emptyHv.매도가능수량 - qSell;
                        long remainBuyMoney = emptyHv.매입금액 - buyMoney;
                        long remainCreditMoney = emptyHv.신용금액 - creditMoney;
                        long remainInterest = emptyHv.신용이자 - interest;

                        long price = emptyHv.보유수량 > 0 ? emptyHv.평가금액 / emptyHv.보유수량 : 0;
                        long avgPrice = emptyHv.평균매수단가;
                        string creditStr = emptyHv.신용구분 == 0 ? "현금" : "신용";
                        string tradeDate = key == DateTime.MaxValue ? "" : key.ToString("yyyyMMdd");

                        // The whole "" bucket for this date is removed first. Only remainHave, if
                        // any is left, is recreated below.
                        emptyDict.Remove(key);
                        BOYOO.보유제거(스냅.종목코드, key, "");

                        long 배정평가금액 = take * price;
                        long 배정평가손익 = 배정평가금액 - buyMoney;
                        double 배정손익률 = buyMoney > 0 ? ((double)배정평가금액 / buyMoney * 100.0d - 100.0) : 0;

                        // 동일 bucket(종목+운전자+신용일자) 이 이미 있으면 보유 생성 대신 수치 가산 (알트키 중복 방지).
                        if (jm.haveDic.TryGetValue(drvNm, out SortedDictionary<DateTime, HAVE> 운전자버킷들)
                            && 운전자버킷들.TryGetValue(key, out HAVE 운전자소유))
                        {
                            운전자소유.보유수량조정(take);
                            운전자소유.매도가능수량조정(qSell);
                            운전자소유.매입금액 += buyMoney;
                            // The average price is recomputed from the summed 매입금액 and the
                            // adjusted quantity. It falls back to the pool's 평균매수단가 when the
                            // quantity is zero or less.
                            운전자소유.평균매수단가 = 운전자소유.보유수량 > 0 ? 운전자소유.매입금액 / 운전자소유.보유수량 : avgPrice;
                            운전자소유.신용금액 += creditMoney;
                            운전자소유.신용이자 += interest;
                            운전자소유.현재가적용(price);
                        }
                        else
                        {
                            BOYOO.보유생성(jm, creditStr, take, qSell, avgPrice, buyMoney,
                                         배정평가금액, 배정평가손익, 배정손익률, tradeDate, "00000000",
                                         creditMoney, interest, drvNm);
                        }

                        // When the bucket is taken in full, nothing is recreated for "".
                        if (remainHave > 0)
                        {
                            long emptyVal = remainHave * price;
                            long emptyPnl = emptyVal - remainBuyMoney;
                            double emptyRate = remainBuyMoney > 0 ? ((double)emptyVal / remainBuyMoney * 100.0d - 100.0) : 0;
                            BOYOO.보유생성(jm, creditStr, remainHave, remainQSell < 0 ? 0 : remainQSell,
                                         avgPrice, remainBuyMoney, emptyVal, emptyPnl, emptyRate, tradeDate, "00000000",
                                         remainCreditMoney < 0 ? 0 : remainCreditMoney, remainInterest < 0 ? 0 : remainInterest, "");
                        }

                        remain -= take;
                        moved += take;
                    }

                    // A stock counts as filled if any shares moved, even only part of the need. It
                    // counts as skipped when the pool held no usable shares.
                    if (remain < needQty) filled++; else skipped++;
                }
            }

            // 보유 변경 후 영속화.
            try { WriteTxt_HaveState(); }
            catch (Exception ex)
            {
                // A failed save is only logged. The in-memory moves remain and the counts are
                // still returned.
                MyGlobal.RunEventTrProcess("운전자자동배정 영속화 실패: " + ex.Message);
            }

            return (filled, moved, skipped);
        }

        /// <summary>
        /// 0425. 운전자가 붙어 있는 미체결 주문의 주문번호 → 운전자 매핑을 파일로 저장한다.
        /// 재시작 후 Apply운전자매핑완료후0425 에서 복원한다.
        /// </summary>
        public static void WriteTxt_NoneDriverMap()
        {
            string folderPath = @"C:\CopyTrade";
            if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);
            // Overwrites the file on each call. Only the first CntNone slots are scanned, and
            // orders without a driver are not written.
            using (StreamWriter writer = new StreamWriter(PATH_NONE_DRIVER, false))
            {
                writer.WriteLine("#주문번호|운전자");
                for (int i = 0; i < CntNone; i++)
                {
                    NONE n = ArrayNone[i];
                    if (n == null) continue;
                    if (string.IsNullOrEmpty(n.운전자)) continue;
                    writer.WriteLine($"{n.주문번호}|{n.운전자}");
                }
            }
        }

        /// <summary>
        /// Parses '|' lines into a 주문번호 → 운전자 map. Blank lines, '#' lines and lines without an
        /// order number are skipped, a repeated order number keeps its last value, and a missing
        /// file gives an empty map.
        /// </summary>
        public static Dictionary<string, string> ReadNoneDriverMap()
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            if (!File.Exists(PATH_NONE_DRIVER)) return map;
            using (StreamReader reader = new StreamReader(PATH_NONE_DRIVER))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;
                    if (line.StartsWith("#")) continue;
                    string[] parts = line.Split('|');
                    if (parts.Length < 2) continue;
                    if (string.IsNullOrEmpty(parts[0])) continue;
                    map[parts[0]] = parts[1] ?? "";
                }
            }
            return map;
        }

        /// <summary>
        /// 0425. 운전자가 비어 있는 미체결 주문에 대해서만 이전 run 의 운전자 매핑을 복원한다.
        /// 이미 운전자가 채워진 주문은 건드리지 않는다. 매핑이 없는 주문번호는 "" 로 남는다.
        /// </summary>
        public static void Apply운전자매핑완료후0425()
        {
            Dictionary<string, string> map = ReadNoneDriverMap();
            // An empty or missing map returns before any order is scanned.
            if (map.Count == 0) return;
            for (int i = 0; i < CntNone; i++)
            {
                NONE n = ArrayNone[i];
                if (n == null) continue;
                if (!string.IsNullOrEmpty(n.운전자)) continue;
                // Matching is by the exact 주문번호 string, so a differently formatted number finds no
                // driver and stays "".
                if (!map.TryGetValue(n.주문번호, out string driver)) continue;
                n.운전자 = driver;
            }
        }
    }
}
