// Stand-in for the broker's client DLL (xingAPI.dll) and its server: users, accounts and a small
// market from xingapi-data.txt beside this library; cash, holdings, open orders and realized profit
// kept in xingapi-state.txt in the working folder; TR answers laid out by the program's own .res
// layouts; SC0/SC1/SC3/SC4 order events; standard-input lines `price CODE PRICE` (moves a price and
// fills the resting orders it crosses) and `hts buy|sell CODE QTY PRICE` (an order from outside the
// program, media code 01, on the account last used).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace XingStandIn
{
    sealed class 사용자 { public string 아이디, 비밀번호, 인증비밀번호; }
    sealed class 계좌 { public string 번호, 사용자, 비밀번호, 이름, 상세, 별칭; public long 현금; }
    sealed class 종목 { public string 코드, 이름, 시장; public long 전일종가, 상한가, 하한가, 현재가, 위탁증거금율, 신용증거금율, 대용가; public bool 넥스트; }
    sealed class 잔고 { public string 계좌, 코드, 대출일; public long 수량, 평단, 신용금액; }
    sealed class 주문 { public long 번호, 원주문, 수량, 가격, 예약; public string 계좌, 코드, 매도수, 신용, 대출일 = "", 매체, 호가; }
    sealed class 손익 { public string 계좌, 일자; public long 금액; }

    sealed class BrokerError : Exception
    {
        public readonly string Code;
        public BrokerError(string code, string msg) : base(msg) { Code = code; }
    }

    public static class Broker
    {
        public static readonly Encoding EUCKR = Encoding.GetEncoding(949);
        const int XM_RECEIVE_DATA = 0x403, XM_RECEIVE_REAL_DATA = 0x404, XM_LOGIN = 0x405;
        const string RES = @"C:\LS_SEC\xingAPI\Res\";

        static readonly object 잠금 = new object();
        static string 폴더, 상태경로;
        static readonly List<사용자> 사용자들 = new List<사용자>();
        static readonly List<계좌> 계좌들 = new List<계좌>();
        static readonly List<종목> 종목들 = new List<종목>();
        static readonly List<잔고> 잔고들 = new List<잔고>();
        static readonly List<주문> 주문들 = new List<주문>();
        static readonly List<손익> 손익들 = new List<손익>();
        static long 일련번호;

        public static bool 연결됨;
        public static int 마지막오류;
        static bool 실서버;
        static 사용자 로그인사용자;
        static string 최근계좌;
        static int 요청번호;
        static readonly Dictionary<string, 레이아웃> 레이아웃들 = new Dictionary<string, 레이아웃>();
        static readonly Dictionary<int, List<IntPtr>> 요청메모리 = new Dictionary<int, List<IntPtr>>();
        static readonly Dictionary<IntPtr, IntPtr> 메시지메모리 = new Dictionary<IntPtr, IntPtr>();
        static readonly Queue<IntPtr> 실시간메모리 = new Queue<IntPtr>();
        static readonly List<IntPtr> 로그인메모리 = new List<IntPtr>();
        static readonly Dictionary<string, HashSet<IntPtr>> 실시간등록 = new Dictionary<string, HashSet<IntPtr>>();
        static readonly List<KeyValuePair<string, Dictionary<string, object>>> 대기실시간 = new List<KeyValuePair<string, Dictionary<string, object>>>();
        static readonly Dictionary<int, string> 오류문 = new Dictionary<int, string>
        {
            [-1] = "지원하지 않는 TR입니다.", [-2] = "서버에 접속되어 있지 않습니다.", [-3] = "로그인되어 있지 않습니다.",
        };

        static string 오늘 => DateTime.Now.ToString("yyyyMMdd");
        static string Str(IntPtr p) => p == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(p) ?? "";
        static long 수(string s) { long.TryParse(s, out long v); return v; }
        static string 날(string s) => s == "-" ? "" : s;
        static string 표(string s) => s == "" ? "-" : s;
        static 종목 종목찾기(string code) => 종목들.Find(x => x.코드 == code) ?? throw new BrokerError("02001", "종목코드가 올바르지 않습니다.");
        static 잔고 잔고찾기(string acc, string code, string 대출일) => 잔고들.Find(x => x.계좌 == acc && x.코드 == code && x.대출일 == 대출일);
        static long 매도대기(잔고 j) => 주문들.Where(o => o.매도수 == "1" && o.계좌 == j.계좌 && o.코드 == j.코드 && o.대출일 == j.대출일).Sum(o => o.수량);
        static List<계좌> 내계좌 => 계좌들.FindAll(a => 로그인사용자 != null && a.사용자 == 로그인사용자.아이디);

        static Dictionary<string, object> R(params object[] kv)
        {
            var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < kv.Length; i += 2) d[(string)kv[i]] = kv[i + 1];
            return d;
        }

        static List<Dictionary<string, object>> L(params Dictionary<string, object>[] rs) => rs.ToList();

        static 레이아웃 레이아웃찾기(string tr)
        {
            if (!레이아웃들.TryGetValue(tr, out 레이아웃 l))
                레이아웃들[tr] = l = 레이아웃.읽기(Path.Combine(폴더, RES + tr + ".res"));
            return l;
        }

        // ── 시작: 데이터 파일, 저장된 상태, 표준입력 ──
        internal static void Start(string dir)
        {
            폴더 = dir;
            상태경로 = Path.GetFullPath("xingapi-state.txt");
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "xingapi-data.txt"), Encoding.UTF8))
            {
                string[] p = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length == 4 && p[0] == "user")
                    사용자들.Add(new 사용자 { 아이디 = p[1], 비밀번호 = p[2], 인증비밀번호 = p[3] });
                else if (p.Length == 9 && p[0] == "acc")
                    계좌들.Add(new 계좌 { 사용자 = p[1], 번호 = p[2], 비밀번호 = p[3], 현금 = 수(p[4]), 이름 = p[5], 상세 = p[6], 별칭 = p[7] + " " + p[8] });
                else if (p.Length == 12 && p[0] == "stock")
                    종목들.Add(new 종목
                    {
                        코드 = p[1], 이름 = p[2], 시장 = p[3], 전일종가 = 수(p[4]), 상한가 = 수(p[5]), 하한가 = 수(p[6]), 현재가 = 수(p[7]),
                        넥스트 = p[8] == "1", 위탁증거금율 = 수(p[9]), 신용증거금율 = 수(p[10]), 대용가 = 수(p[11]),
                    });
            }
            if (File.Exists(상태경로))
                foreach (string line in File.ReadAllLines(상태경로))
                {
                    string[] p = line.Split(' ');
                    if (p[0] == "seq") 일련번호 = 수(p[1]);
                    else if (p[0] == "cash" && 계좌들.Find(x => x.번호 == p[1]) is 계좌 a) a.현금 = 수(p[2]);
                    else if (p[0] == "lot")
                        잔고들.Add(new 잔고 { 계좌 = p[1], 코드 = p[2], 대출일 = 날(p[3]), 수량 = 수(p[4]), 평단 = 수(p[5]), 신용금액 = 수(p[6]) });
                    else if (p[0] == "order")
                        주문들.Add(new 주문
                        {
                            번호 = 수(p[1]), 원주문 = 수(p[2]), 계좌 = p[3], 코드 = p[4], 매도수 = p[5], 수량 = 수(p[6]), 가격 = 수(p[7]),
                            예약 = 수(p[8]), 신용 = p[9], 대출일 = 날(p[10]), 매체 = p[11], 호가 = p[12],
                        });
                    else if (p[0] == "pnl") 손익들.Add(new 손익 { 계좌 = p[1], 일자 = p[2], 금액 = 수(p[3]) });
                }
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) Console.WriteLine(Command(line));
            }) { IsBackground = true, Name = "XingStandIn stdin" }.Start();
        }

        static void 상태저장()
        {
            var s = new List<string> { "# xingAPI stand-in state: cash, holdings, open orders, realized profit", "seq " + 일련번호 };
            s.AddRange(계좌들.Select(a => $"cash {a.번호} {a.현금}"));
            s.AddRange(잔고들.Select(j => $"lot {j.계좌} {j.코드} {표(j.대출일)} {j.수량} {j.평단} {j.신용금액}"));
            s.AddRange(주문들.Select(o => $"order {o.번호} {o.원주문} {o.계좌} {o.코드} {o.매도수} {o.수량} {o.가격} {o.예약} {o.신용} {표(o.대출일)} {o.매체} {o.호가}"));
            s.AddRange(손익들.Select(x => $"pnl {x.계좌} {x.일자} {x.금액}"));
            File.WriteAllLines(상태경로, s);
        }

        // ── 접속, 로그인, 계좌 ──
        public static int Connect(IntPtr h, IntPtr ip, int port, int msg, int tmo, int maxp)
        {
            lock (잠금)
            {
                연결됨 = true;
                // Only a host starting with "demo." counts as the mock server. The stub opens no
                // connection and ignores the port, timeout and packet-size arguments, so Connect
                // always returns 1. In xingAPI, Connect can fail when the server cannot be
                // reached.
                실서버 = !Str(ip).StartsWith("demo.");
                로그인사용자 = null;
                return 1;
            }
        }

        public static int Disconnect()
        {
            lock (잠금) { 연결됨 = false; 로그인사용자 = null; return 1; }
        }

        /// The real server (api.* host) also needs the certificate password.
        public static int Login(IntPtr h, IntPtr idp, IntPtr pwp, IntPtr certp, int type, int dlg)
        {
            lock (잠금)
            {
                if (!연결됨) { 마지막오류 = -2; return 0; }
                사용자 u = 사용자들.Find(x => x.아이디 == Str(idp) && x.비밀번호 == Str(pwp));
                string code = "0000", msg = "로그인 되었습니다.";
                if (u == null) { code = "8001"; msg = "아이디 또는 비밀번호가 맞지 않습니다."; }
                else if (실서버 && u.인증비밀번호 != Str(certp)) { code = "8002"; msg = "공인인증서 비밀번호가 맞지 않습니다."; }
                else 로그인사용자 = u;
                foreach (IntPtr p in 로그인메모리) Marshal.FreeHGlobal(p);
                로그인메모리.Clear();
                로그인메모리.Add(Exports.AllocText(code));
                로그인메모리.Add(Exports.AllocText(msg));
                Exports.Post(h, XM_LOGIN, 로그인메모리[0], 로그인메모리[1]);
                return 1;
            }
        }

        public static int GetAccountListCount() { lock (잠금) return 내계좌.Count; }

        public static int GetAccountList(int i, IntPtr buf, int size)
        {
            lock (잠금) { var l = 내계좌; return i >= 0 && i < l.Count && Exports.WriteBuffer(buf, size, l[i].번호) > 0 ? 1 : 0; }
        }

        static int 계좌글(IntPtr acc, IntPtr buf, int size, Func<계좌, string> f)
        {
            lock (잠금) { 계좌 a = 내계좌.Find(x => x.번호 == Str(acc).Trim()); return a != null && Exports.WriteBuffer(buf, size, f(a)) >= 0 ? 1 : 0; }
        }
        public static int GetAccountName(IntPtr acc, IntPtr buf, int size) => 계좌글(acc, buf, size, a => a.이름);
        public static int GetAcctDetailName(IntPtr acc, IntPtr buf, int size) => 계좌글(acc, buf, size, a => a.상세);
        public static int GetAcctNickname(IntPtr acc, IntPtr buf, int size) => 계좌글(acc, buf, size, a => a.별칭);

        /// <summary>
        /// Only codes -1, -2 and -3 have text here; any other code writes an empty string. xingAPI
        /// has messages for its other error codes as well.
        /// </summary>
        public static int GetErrorMessage(int code, IntPtr buf, int size)
            => Exports.WriteBuffer(buf, size, 오류문.TryGetValue(code, out string s) ? s : "");

        // ── 실시간 등록 ──
        public static int AdviseRealData(IntPtr h, IntPtr tr, IntPtr data, int len)
        {
            lock (잠금)
            {
                // The data and len arguments are ignored; in xingAPI these carry the keys, such as
                // stock codes, that narrow a registration. Here a window registered for a TR gets
                // every event of that TR that this stub posts.
                if (!실시간등록.TryGetValue(Str(tr), out var 창들)) 실시간등록[Str(tr)] = 창들 = new HashSet<IntPtr>();
                창들.Add(h);
                return 1;
            }
        }

        public static int UnadviseRealData(IntPtr h, IntPtr tr, IntPtr data, int len)
        {
            // Removes the window's whole registration for the TR whatever keys are passed, whereas
            // xingAPI unregisters the given keys.
            lock (잠금) return 실시간등록.TryGetValue(Str(tr), out var 창들) && 창들.Remove(h) ? 1 : 0;
        }

        public static int UnadviseWindow(IntPtr h)
        {
            lock (잠금) { foreach (var 창들 in 실시간등록.Values) 창들.Remove(h); return 1; }
        }

        static void 실시간(string code, Dictionary<string, object> r) => 대기실시간.Add(new KeyValuePair<string, Dictionary<string, object>>(code, r));

        static void 실시간보내기()
        {
            foreach (var kv in 대기실시간)
            {
                레이아웃 l = 레이아웃찾기(kv.Key);
                if (l == null || !실시간등록.TryGetValue(kv.Key, out var 창들)) continue;
                byte[] b = 레이아웃.쓰기(l.블록들.First(x => !x.입력), kv.Value);
                foreach (IntPtr h in 창들)
                {
                    IntPtr d = Exports.AllocBytes(b), p = Exports.RealPacket(kv.Key, d, b.Length);
                    실시간메모리.Enqueue(d);
                    실시간메모리.Enqueue(p);
                    Exports.Post(h, XM_RECEIVE_REAL_DATA, IntPtr.Zero, p);
                }
            }
            대기실시간.Clear();
            // The program copies a real packet while handling its message; the newest ones stay.
            while (실시간메모리.Count > 400) Marshal.FreeHGlobal(실시간메모리.Dequeue());
        }

        // ── TR 요청 ──
        public static int Request(IntPtr h, IntPtr trp, IntPtr data, int size, int next, IntPtr key, int tmo)
        {
            lock (잠금)
            {
                string tr = Str(trp);
                레이아웃 l = 레이아웃찾기(tr);
                // No request-rate limit is applied here. xingAPI refuses requests beyond each TR's
                // per-interval limit and returns a negative value.
                마지막오류 = !연결됨 ? -2 : 로그인사용자 == null ? -3 : l == null || !TR처리.ContainsKey(tr) ? -1 : 0;
                if (마지막오류 != 0) return 마지막오류;
                // The next, key and tmo arguments are ignored, and no handler reads a continuation
                // key. So every query answers with its first page only, and the answer, any error
                // message and the release notice are all posted before Request returns.
                byte[] raw = new byte[Math.Max(size, 0)];
                if (size > 0) Marshal.Copy(data, raw, 0, size);
                var 입력 = 레이아웃.읽기(l.블록들.First(b => b.입력), raw);
                int id = ++요청번호;
                요청메모리[id] = new List<IntPtr>();
                try
                {
                    응답(h, id, tr, l, TR처리[tr](tr, 입력));
                    상태저장();
                }
                catch (BrokerError e)
                {
                    byte[] b = Encoding.UTF8.GetBytes(e.Message);
                    IntPtr t = Exports.AllocBytes(b), p = Exports.MsgPacket(id, true, e.Code, t, b.Length);
                    메시지메모리[p] = t;
                    Exports.Post(h, XM_RECEIVE_DATA, (IntPtr)2, p);
                }
                Exports.Post(h, XM_RECEIVE_DATA, (IntPtr)4, (IntPtr)id);
                실시간보내기();
                return id;
            }
        }

        /// Layouts with the default head type get one packet per output block (block name set);
        /// others one packet with every output block in a row, each occurs block led by a 5-digit count.
        static void 응답(IntPtr h, int id, string tr, 레이아웃 l, Dictionary<string, List<Dictionary<string, object>>> 출력)
        {
            var 블록들 = l.블록들.Where(b => !b.입력).ToList();
            var 조각 = 블록들.Select(b =>
            {
                출력.TryGetValue(b.이름, out var rs);
                rs = rs ?? (b.반복 ? L() : L(null));
                var ms = new MemoryStream();
                if (l.헤드 != 'A' && b.반복) ms.Write(Encoding.ASCII.GetBytes(rs.Count.ToString("D5")), 0, 5);
                foreach (var r in rs) { byte[] rec = 레이아웃.쓰기(b, r); ms.Write(rec, 0, rec.Length); }
                return ms.ToArray();
            }).ToList();
            if (l.헤드 == 'A')
                for (int i = 0; i < 블록들.Count; i++) 패킷(h, id, tr, 블록들[i].이름, 조각[i]);
            else if (블록들.Count > 0)
                패킷(h, id, tr, "", 조각.SelectMany(x => x).ToArray());
        }

        static void 패킷(IntPtr h, int id, string tr, string block, byte[] b)
        {
            IntPtr d = Exports.AllocBytes(b), p = Exports.RecvPacket(id, tr, block, d, b.Length);
            요청메모리[id].Add(d);
            요청메모리[id].Add(p);
            Exports.Post(h, XM_RECEIVE_DATA, (IntPtr)1, p);
        }

        public static void ReleaseRequestData(int id)
        {
            lock (잠금)
                if (요청메모리.TryGetValue(id, out var l)) { l.ForEach(Marshal.FreeHGlobal); 요청메모리.Remove(id); }
        }

        public static void ReleaseMessageData(IntPtr p)
        {
            lock (잠금)
                if (메시지메모리.TryGetValue(p, out IntPtr t)) { Marshal.FreeHGlobal(t); Marshal.FreeHGlobal(p); 메시지메모리.Remove(p); }
        }

        static 계좌 계좌확인(string 번호, string 비밀번호)
        {
            계좌 a = 내계좌.Find(x => x.번호 == 번호) ?? throw new BrokerError("01001", "계좌번호가 올바르지 않습니다.");
            if (a.비밀번호 != 비밀번호) throw new BrokerError("01002", "계좌 비밀번호가 맞지 않습니다.");
            최근계좌 = a.번호;
            return a;
        }

        static readonly Dictionary<string, Func<string, Dictionary<string, string>, Dictionary<string, List<Dictionary<string, object>>>>> TR처리 =
            new Dictionary<string, Func<string, Dictionary<string, string>, Dictionary<string, List<Dictionary<string, object>>>>>
            {
                ["t8436"] = 종목마스터, ["t9945"] = 넥스트종목, ["t8407"] = 현재가, ["CSPAQ12200"] = 예수금, ["CSPAQ22200"] = 예수금,
                ["t0424"] = 잔고조회, ["t0425"] = 미체결조회, ["CDPCQ04700"] = 계좌검증, ["CSPAT00600"] = 신규주문,
                ["CSPAT00800"] = 취소주문, ["t1411"] = 증거금률, ["FOCCQ33600"] = 실현손익,
            };

        static Dictionary<string, List<Dictionary<string, object>>> 출력(params object[] kv)
        {
            var d = new Dictionary<string, List<Dictionary<string, object>>>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < kv.Length; i += 2) d[(string)kv[i]] = (List<Dictionary<string, object>>)kv[i + 1];
            return d;
        }

        // ── 조회 TR ──
        static Dictionary<string, List<Dictionary<string, object>>> 종목마스터(string tr, Dictionary<string, string> i)
            => 출력(tr + "OutBlock", 종목들.Where(s => i["gubun"] != "1" && i["gubun"] != "2" || s.시장 == i["gubun"])
                .Select(s => R("shcode", s.코드, "hname", s.이름, "gubun", s.시장, "recprice", s.전일종가, "uplmtprice", s.상한가,
                    "dnlmtprice", s.하한가, "etfgubun", "0", "spac_gubun", "N")).ToList());

        static Dictionary<string, List<Dictionary<string, object>>> 넥스트종목(string tr, Dictionary<string, string> i)
            => 출력(tr + "OutBlock", 종목들.Where(s => s.시장 == i["gubun"]).Select(s => R("shcode", s.코드, "nxt_chk", s.넥스트 ? "1" : "0")).ToList());

        static Dictionary<string, List<Dictionary<string, object>>> 현재가(string tr, Dictionary<string, string> i)
        {
            string codes = i["shcode"];
            var rs = Enumerable.Range(0, (int)Math.Min(수(i["nrec"]), codes.Length / 6))
                .Select(n => 종목들.Find(s => s.코드 == codes.Substring(n * 6, 6))).Where(s => s != null)
                .Select(s => R("shcode", s.코드, "price", s.현재가)).ToList();
            return 출력(tr + "OutBlock1", rs);
        }

        static Dictionary<string, List<Dictionary<string, object>>> 예수금(string tr, Dictionary<string, string> i)
        {
            계좌 a = 계좌확인(i["AcntNo"], i["Pwd"]);
            return 출력(tr + "OutBlock1", L(R("AcntNo", a.번호)), tr + "OutBlock2", L(R("MnyOrdAbleAmt", a.현금, "RcvblUablOrdAbleAmt", a.현금)));
        }

        static Dictionary<string, List<Dictionary<string, object>>> 잔고조회(string tr, Dictionary<string, string> i)
        {
            계좌 a = 계좌확인(i["accno"], i["passwd"]);
            var rs = 잔고들.Where(j => j.계좌 == a.번호).Select(j =>
            {
                long 매입 = j.수량 * j.평단, 평가 = j.수량 * 종목찾기(j.코드).현재가;
                string 만기 = j.대출일 == "" ? "" : DateTime.ParseExact(j.대출일, "yyyyMMdd", null).AddDays(90).ToString("yyyyMMdd");
                return R("expcode", j.코드, "jangb", j.대출일 == "" ? "현금" : "신용", "janqty", j.수량, "mdposqt", j.수량 - 매도대기(j),
                    "pamt", j.평단, "mamt", 매입, "sinamt", j.신용금액, "lastdt", 만기, "loandt", j.대출일, "appamt", 평가,
                    "dtsunik", 평가 - 매입, "sunikrt", 매입 == 0 ? 0m : Math.Round((평가 - 매입) * 100m / 매입, 2), "sininter", 0);
            }).ToList();
            return 출력(tr + "OutBlock", L(R("cts_expcode", "", "tdtsunik", rs.Sum(r => (long)r["dtsunik"]))), tr + "OutBlock1", rs);
        }

        static Dictionary<string, List<Dictionary<string, object>>> 미체결조회(string tr, Dictionary<string, string> i)
        {
            계좌 a = 계좌확인(i["accno"], i["passwd"]);
            var rs = 주문들.Where(o => o.계좌 == a.번호 && (i["expcode"] == "" || o.코드 == i["expcode"]) && (i["medosu"] != "1" && i["medosu"] != "2" || o.매도수 == i["medosu"]))
                .Select(o => R("ordno", o.번호, "expcode", o.코드, "medosu", o.매도수 == "1" ? "매도" : "매수", "qty", o.수량, "price", o.가격,
                    "cheqty", 0, "ordrem", o.수량, "orgordno", o.원주문, "hogagb", o.호가)).ToList();
            return 출력(tr + "OutBlock", L(R("cts_ordno", "")), tr + "OutBlock1", rs);
        }

        static Dictionary<string, List<Dictionary<string, object>>> 계좌검증(string tr, Dictionary<string, string> i)
        {
            계좌확인(i["AcntNo"], i["Pwd"]);
            return 출력();
        }

        /// idx "0": no further page.
        static Dictionary<string, List<Dictionary<string, object>>> 증거금률(string tr, Dictionary<string, string> i)
            => 출력(tr + "OutBlock", L(R("idx", "0")), tr + "OutBlock1", 종목들.Where(s => s.시장 == (i["gubun"] == "1" ? "2" : "1"))
                .Select(s => R("shcode", s.코드, "jkrate", s.위탁증거금율, "sjkrate", s.신용증거금율, "subprice", s.대용가)).ToList());

        static Dictionary<string, List<Dictionary<string, object>>> 실현손익(string tr, Dictionary<string, string> i)
        {
            계좌 a = 계좌확인(i["AcntNo"], i["Pwd"]);
            long 합 = 손익들.Where(x => x.계좌 == a.번호 && string.CompareOrdinal(x.일자, i["QrySrtDt"]) >= 0 && string.CompareOrdinal(x.일자, i["QryEndDt"]) <= 0).Sum(x => x.금액);
            return 출력(tr + "OutBlock1", L(R("AcntNo", a.번호)), tr + "OutBlock2", L(R("InvstPlAmt", 합)));
        }

        // ── 주문 ──
        static Dictionary<string, List<Dictionary<string, object>>> 신규주문(string tr, Dictionary<string, string> i)
        {
            계좌 a = 계좌확인(i["AcntNo"], i["InptPwd"]);
            주문 o = 주문접수(a, i["IsuNo"].TrimStart('A'), i["BnsTpCode"], 수(i["OrdQty"]), 수(i["OrdPrc"]), i["MgntrnCode"], i["LoanDt"], i["OrdprcPtnCode"], "41");
            return 출력(tr + "OutBlock1", L(R("IsuNo", o.코드, "OrdQty", o.수량, "OrdPrc", o.가격, "BnsTpCode", o.매도수)),
                tr + "OutBlock2", L(R("OrdNo", o.번호, "IsuNm", 종목찾기(o.코드).이름)));
        }

        /// Buys reserve their cash (the margin share for 003) at order time; sells need sellable shares
        /// in the lot named by the margin code (101: the credit lot of LoanDt, otherwise the cash lot).
        static 주문 주문접수(계좌 a, string code, string 매도수, long 수량, long 가격, string 신용, string 대출일, string 호가, string 매체)
        {
            종목 s = 종목찾기(code);
            if (매도수 != "1" && 매도수 != "2") throw new BrokerError("02002", "매매구분이 올바르지 않습니다.");
            // A price of 0 is refused here even for a market order, which xingAPI accepts with
            // price 0. The price-type code is only stored and echoed; every order is matched as a
            // limit at its given price.
            if (수량 <= 0 || 가격 <= 0) throw new BrokerError("02003", "주문수량 또는 주문가격이 올바르지 않습니다.");
            var o = new 주문 { 계좌 = a.번호, 코드 = code, 매도수 = 매도수, 수량 = 수량, 가격 = 가격, 신용 = 신용 == "" ? "000" : 신용, 호가 = 호가 == "" ? "00" : 호가, 매체 = 매체 };
            if (매도수 == "2")
            {
                if (o.신용 == "003" && (s.신용증거금율 <= 0 || s.신용증거금율 >= 100)) throw new BrokerError("02004", "신용거래가 불가능한 종목입니다.");
                o.예약 = o.신용 == "003" ? 수량 * 가격 * s.신용증거금율 / 100 : 수량 * 가격;
                if (o.예약 > a.현금) throw new BrokerError("02005", "주문가능금액이 부족합니다.");
                a.현금 -= o.예약;
            }
            else
            {
                o.대출일 = o.신용 == "101" ? 대출일 : "";
                잔고 j = 잔고찾기(a.번호, code, o.대출일);
                if (j == null || j.수량 - 매도대기(j) < 수량) throw new BrokerError("02006", "매도가능수량이 부족합니다.");
            }
            o.번호 = ++일련번호;
            주문들.Add(o);
            실시간("SC0", R("accno", a.번호, "shtcode", code, "trcode", "SONAT000", "ordno", o.번호, "bnstp", 매도수, "ordqty", 수량,
                "ordprice", 가격, "orgordno", 0, "tongsingb", 매체, "loandt", o.대출일, "etfhogagb", o.호가));
            if (가격 > s.상한가 || 가격 < s.하한가)
            {
                // 가격제한폭 밖: 시장이 거부
                주문들.Remove(o);
                a.현금 += o.예약;
                실시간("SC4", R("accno", a.번호, "isuno", code, "orgordno", o.번호, "bnstp", 매도수, "rjtqty", 수량, "ordprc", 가격,
                    "Loandt", o.대출일, "commdacode", 매체, "trcode", "SONAT000"));
            }
            else 체결시도(o, s);
            return o;
        }

        static void 체결시도(주문 o, 종목 s)
        {
            if (o.매도수 == "2" ? s.현재가 <= o.가격 : s.현재가 >= o.가격) 체결(o, s);
        }

        /// Fills the whole rest of the order at the current price.
        static void 체결(주문 o, 종목 s)
        {
            계좌 a = 계좌들.Find(x => x.번호 == o.계좌);
            long q = o.수량, p = s.현재가, 금액 = q * p, 신용금액 = 0;
            string 대출일 = o.대출일;
            주문들.Remove(o);
            if (o.매도수 == "2")
            {
                long 증거금 = o.신용 == "003" ? 금액 * s.신용증거금율 / 100 : 금액;
                a.현금 += o.예약 - 증거금;
                if (o.신용 == "003") { 대출일 = 오늘; 신용금액 = 금액 - 증거금; }
                잔고 j = 잔고찾기(a.번호, o.코드, 대출일);
                if (j == null) 잔고들.Add(j = new 잔고 { 계좌 = a.번호, 코드 = o.코드, 대출일 = 대출일 });
                j.평단 = (j.평단 * j.수량 + 금액) / (j.수량 + q);
                j.수량 += q;
                j.신용금액 += 신용금액;
            }
            else
            {
                잔고 j = 잔고찾기(a.번호, o.코드, 대출일);
                신용금액 = j.신용금액 * q / j.수량;
                j.신용금액 -= 신용금액;
                j.수량 -= q;
                // Sale proceeds go back to cash at once with no commission or transaction tax
                // deducted, and the realized profit below leaves them out too, whereas a real
                // account is charged both.
                a.현금 += 금액 - 신용금액;
                손익 x = 손익들.Find(y => y.계좌 == a.번호 && y.일자 == 오늘);
                if (x == null) 손익들.Add(x = new 손익 { 계좌 = a.번호, 일자 = 오늘 });
                x.금액 += (p - j.평단) * q;
                if (j.수량 == 0) 잔고들.Remove(j);
            }
            실시간("SC1", R("execno", ++일련번호, "ordqty", q, "execqty", q, "ordprc", o.가격, "execprc", p, "bnstp", o.매도수, "ordno", o.번호,
                "orgordno", o.원주문, "Loandt", 대출일, "mgntrncode", o.신용, "commdacode", o.매체, "ordprcptncode", o.호가,
                "shtnIsuno", o.코드, "crdtexecamt", 신용금액, "accno", a.번호));
        }

        static Dictionary<string, List<Dictionary<string, object>>> 취소주문(string tr, Dictionary<string, string> i)
        {
            계좌 a = 계좌확인(i["AcntNo"], i["InptPwd"]);
            주문 o = 주문들.Find(x => x.번호 == 수(i["OrgOrdNo"]) && x.계좌 == a.번호) ?? throw new BrokerError("03001", "취소할 주문이 없습니다.");
            long q = 수(i["OrdQty"]);
            if (q <= 0 || q > o.수량) q = o.수량;
            long 반환 = o.예약 * q / o.수량;
            a.현금 += 반환;
            o.예약 -= 반환;
            o.수량 -= q;
            if (o.수량 == 0) 주문들.Remove(o);
            long no = ++일련번호;
            실시간("SC0", R("accno", a.번호, "shtcode", o.코드, "trcode", "SONAT002", "ordno", no, "bnstp", o.매도수, "ordqty", q,
                "ordprice", o.가격, "orgordno", o.번호, "tongsingb", "41", "loandt", o.대출일, "etfhogagb", o.호가));
            실시간("SC3", R("accno", a.번호, "shtnIsuno", o.코드, "orgordno", o.번호, "canccnfqty", q, "ordprc", o.가격, "bnstp", o.매도수,
                "Loandt", o.대출일, "commdacode", "41"));
            return 출력(tr + "OutBlock2", L(R("OrdNo", no)));
        }

        // ── 표준입력 명령 ──
        public static string Command(string line)
        {
            string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            lock (잠금)
            {
                try
                {
                    if (p.Length == 3 && p[0] == "price")
                    {
                        종목 s = 종목찾기(p[1]);
                        long 가격 = long.Parse(p[2]);
                        if (가격 < s.하한가 || 가격 > s.상한가) return "가격제한폭을 벗어났습니다.";
                        s.현재가 = 가격;
                        foreach (주문 o in 주문들.Where(x => x.코드 == s.코드).ToList()) 체결시도(o, s);
                        return $"{s.코드} {s.이름} 현재가 {가격}";
                    }
                    if (p.Length == 5 && p[0] == "hts" && (p[1] == "buy" || p[1] == "sell"))
                    {
                        계좌 a = 계좌들.Find(x => x.번호 == 최근계좌) ?? 내계좌.FirstOrDefault() ?? 계좌들[0];
                        long 수량 = long.Parse(p[3]);
                        // 매도는 현금잔고 먼저, 모자라면 대출일 순 신용잔고
                        잔고 j = p[1] == "buy" ? null : 잔고들.Where(x => x.계좌 == a.번호 && x.코드 == p[2] && x.수량 - 매도대기(x) >= 수량)
                            .OrderBy(x => x.대출일 == "" ? "" : "1" + x.대출일).FirstOrDefault();
                        string 대출일 = j?.대출일 ?? "";
                        주문 o = 주문접수(a, p[2], p[1] == "sell" ? "1" : "2", 수량, long.Parse(p[4]), 대출일 == "" ? "000" : "101", 대출일, "00", "01");
                        return $"{a.번호} 주문 {o.번호} 접수";
                    }
                    return "명령: price CODE PRICE | hts buy|sell CODE QTY PRICE";
                }
                catch (Exception e) when (e is BrokerError || e is FormatException || e is OverflowException) { return e.Message; }
                finally { 상태저장(); 실시간보내기(); }
            }
        }
    }
}
