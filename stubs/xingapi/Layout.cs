// Stand-in for the broker's client DLL (xingAPI.dll) and its server: reads the TR and real-block
// layout files (Res/<TR>.res, the format the program's ResParser reads) and lays records out by them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace XingStandIn
{
    /// <summary>
    /// Reads a TR layout file into input and output blocks whose fields get running byte offsets,
    /// packs a record by those offsets in EUC-KR (text over spaces, numbers zero-filled with the
    /// sign first), and unpacks a record into trimmed strings.
    /// </summary>
    sealed class 레이아웃
    {
        public sealed class 필드 { public string 이름, 형; public int 크기, 소수, 위치; }
        public sealed class 블록 { public string 이름; public bool 입력, 반복; public int 크기; public List<필드> 필드들 = new List<필드>(); }

        public char 헤드 = 'A';
        public List<블록> 블록들 = new List<블록>();

        public static 레이아웃 읽기(string path)
        {
            if (!File.Exists(path)) return null;
            var l = new 레이아웃();
            블록 b = null;
            bool 데이터 = false;
            foreach (string raw in File.ReadAllLines(path, Broker.EUCKR))
            {
                string line = raw.Split(';')[0].Trim();
                string[] p = line.Split(',').Select(x => x.Trim()).ToArray();
                if (line.StartsWith(".Func") || line.StartsWith(".Feed"))
                {
                    foreach (string t in p) if (t.StartsWith("headtype=") && t.Length > 9) l.헤드 = char.ToUpper(t[9]);
                }
                else if (line == "BEGIN_DATA_MAP") 데이터 = true;
                else if (line == "END_DATA_MAP") 데이터 = false;
                else if (!데이터 || line == "begin") { }
                else if (line == "end") b = null;
                else if (b == null && p.Length >= 3)
                    l.블록들.Add(b = new 블록 { 이름 = p[0], 입력 = p[2].StartsWith("i"), 반복 = p.Contains("occurs") });
                else if (b != null && p.Length >= 5)
                {
                    string[] sz = p[4].Split('.');
                    var f = new 필드 { 이름 = p[1], 형 = p[3], 크기 = int.Parse(sz[0]), 소수 = sz.Length > 1 ? int.Parse(sz[1]) : 0, 위치 = b.크기 };
                    b.크기 += f.크기;
                    b.필드들.Add(f);
                }
            }
            return l;
        }

        /// Text fields left-aligned over spaces; numbers right-aligned over zeros, sign first.
        public static byte[] 쓰기(블록 b, IDictionary<string, object> r)
        {
            var buf = new byte[b.크기];
            foreach (필드 f in b.필드들)
            {
                object v = null;
                r?.TryGetValue(f.이름, out v);
                string s;
                if (f.형 == "char") s = Convert.ToString(v ?? "");
                else
                {
                    decimal d = Convert.ToDecimal(v ?? 0m);
                    s = Math.Abs(d).ToString("F" + f.소수, CultureInfo.InvariantCulture);
                    s = d < 0 ? "-" + s.PadLeft(f.크기 - 1, '0') : s.PadLeft(f.크기, '0');
                }
                byte[] e = Broker.EUCKR.GetBytes(s);
                for (int i = 0; i < f.크기; i++) buf[f.위치 + i] = i < e.Length ? e[i] : (byte)' ';
            }
            return buf;
        }

        public static Dictionary<string, string> 읽기(블록 b, byte[] d)
        {
            var r = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (필드 f in b.필드들)
                r[f.이름] = f.위치 < d.Length ? Broker.EUCKR.GetString(d, f.위치, Math.Min(f.크기, d.Length - f.위치)).Trim() : "";
            return r;
        }
    }
}
