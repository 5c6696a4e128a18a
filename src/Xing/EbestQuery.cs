/*
 * Reads fixed-width record layouts from .res text files and uses them both to build request byte
 * buffers and to cut response bytes into named fields. ResParser parses each resolved file once
 * into a ResLayout of blocks and fields with running offsets, and caches it. RawQuery holds one
 * layout, a space-filled buffer per input block and a list of received records per output block.
 * SetFieldData writes into the buffers; Request or RequestService sends the first input block
 * through the client. The static Dispatch methods route incoming packets, by request id or TR
 * code, back to the owning RawQuery, which splits them, strips separators where they match, stores
 * records and raises ReceiveData.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace COPYTRADE.Xing
{
    /// <summary>
    /// EBEST API Query/QueryService using raw byte buffers.
    ///
    /// [원리] .res 파일의 오프셋을 100% 신뢰하는 바이트 기반 파싱.
    ///   - 입력: .res를 파싱하여 RecordSize 계산 → byte[]에 오프셋 기반 기입
    ///   - 출력: rawData(byte[])를 .res 오프셋으로 파싱 → OrdinalIgnoreCase 대소문자 무시
    ///   - TR마다 .res 파일로 레이아웃 정의, 하드코딩 없음, HTS 필드명 = .res 필드명
    /// </summary>
    public class EbestQuery
    {
        #region Inner Types

        /// <summary>
        /// One field of a block. Type is stored lowercased. DecDigits is filled only for sizes
        /// written as "size.dec" on types other than char and long. Offset is relative to the start
        /// of a single packed record, with no separator bytes counted.
        /// </summary>
        public sealed class ResFieldDef
        {
            public string Name;
            public string Type;
            public int ByteSize;
            public int DecDigits;
            /// <summary>
            /// Set by ParseFile to the sum of the ByteSize of every earlier field in the same
            /// block. For example, fields sized 6 and then 8 get offsets 0 and 6.
            /// </summary>
            public int Offset;
        }

        /// <summary>
        /// One block of a layout. IsInput comes from the header's direction column starting with
        /// 'i'. IsOccurs is set when any header part equals "occurs". Fields keeps file order,
        /// which the separator insert and strip loops depend on.
        /// </summary>
        public sealed class ResBlockDef
        {
            public string Name;
            public bool IsInput;
            public bool IsOccurs;
            /// <summary>
            /// Packed size of one record, equal to the sum of its field sizes. With HasAttr, a
            /// record on the wire is RecordSize plus one separator byte per field.
            /// </summary>
            public int RecordSize;
            public List<ResFieldDef> Fields = new List<ResFieldDef>();
            /// <summary>OrdinalIgnoreCase: HTS 필드명과 .res 필드명 대소문자 무시 조회</summary>
            public Dictionary<string, ResFieldDef> FieldMap =
                new Dictionary<string, ResFieldDef>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Parsed form of one .res file. HasAttr and HeadType come from the .Func or .Feed line.
        /// Blocks keeps file order: the first input block is the one that is sent, and the last
        /// output block is used to detect completion.
        /// </summary>
        public sealed class ResLayout
        {
            /// <summary>
            /// Taken from the third comma-separated part of the .Func or .Feed line, cut at the
            /// first ';'. It stays null if the file has no such line.
            /// </summary>
            public string TrCode;
            public bool HasAttr;
            /// <summary>.res의 headtype 값 (기본 'A')</summary>
            public char HeadType = 'A';
            /// <summary>
            /// The list may hold two blocks with the same name, while BlockMap keeps only the one
            /// added last.
            /// </summary>
            public List<ResBlockDef> Blocks = new List<ResBlockDef>();
            /// <summary>OrdinalIgnoreCase: 블록명 대소문자 무시 조회</summary>
            public Dictionary<string, ResBlockDef> BlockMap =
                new Dictionary<string, ResBlockDef>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Both properties are deferred LINQ queries, so every enumeration filters Blocks
            /// again.
            /// </summary>
            public IEnumerable<ResBlockDef> InputBlocks  => Blocks.Where(b =>  b.IsInput);
            public IEnumerable<ResBlockDef> OutputBlocks => Blocks.Where(b => !b.IsInput);
            public ResBlockDef LastOutputBlock
            {
                // Walks all blocks and keeps the last non-input one. It returns null when the
                // layout has no output blocks, and HandleBlock then compares against an empty
                // name.
                get { ResBlockDef last = null; foreach (var b in Blocks) if (!b.IsInput) last = b; return last; }
            }
        }

        #endregion

        #region ResParser (.res 파일 파서, TR별 캐시)

        /// <summary>
        /// Parses .res files and keeps one shared ResLayout per resolved path. Every RawQuery that
        /// loads the same file gets the same instance, so changing that layout would affect all of
        /// them.
        /// </summary>
        public static class ResParser
        {
            /// <summary>
            /// Keyed by the resolved path, compared case-insensitively. It is guarded by locking on
            /// the dictionary itself.
            /// </summary>
            private static readonly Dictionary<string, ResLayout> _cache =
                new Dictionary<string, ResLayout>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Returns a layout and never null. A null or empty name gives a fresh empty layout
            /// that is not cached. That layout has no blocks, so a later Request on it returns -1.
            /// </summary>
            public static ResLayout Load(string resFileName)
            {
                if (string.IsNullOrEmpty(resFileName)) return new ResLayout();

                // A relative name is resolved against the application base directory first.
                string path = Path.IsPathRooted(resFileName)
                    ? resFileName
                    : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, resFileName);

                if (!File.Exists(path))
                {
                    // The fixed installation folder is tried only when the base-directory path
                    // does not exist, and it is used only if the file is found there. Otherwise
                    // path keeps the missing base-directory path, ParseFile fails to read it, and
                    // an empty uncached layout results.
                    string alt = Path.Combine(@"C:\LS_SEC\xingAPI", resFileName);
                    if (File.Exists(alt)) path = alt;
                }

                // Parsing happens inside the lock. Two threads loading the same file at the same
                // time therefore parse it only once and receive the same instance.
                lock (_cache)
                {
                    if (_cache.TryGetValue(path, out ResLayout cached)) return cached;
                    ResLayout layout = ParseFile(path);
                    if (layout != null) _cache[path] = layout;
                    return layout ?? new ResLayout();
                }
            }

            /// <summary>
            /// A line-by-line state machine. Lines before BEGIN_DATA_MAP are only checked for
            /// .Func/.Feed. Inside the data map, lines outside begin/end are block headers and
            /// lines between begin and end are fields of the header seen last.
            /// </summary>
            private static ResLayout ParseFile(string path)
            {
                var layout = new ResLayout();

                string[] lines;
                // An unreadable file yields null: Load hands out an empty layout without caching it,
                // so a later load reads the file again.
                try   { lines = File.ReadAllLines(path, XingEncoding.EUCKR); }
                catch { return null; }

                // curBlock is the header most recently read. It is added to the layout only when
                // its matching "end" arrives, so a block left open at end of file is dropped.
                ResBlockDef curBlock = null;
                bool inDataMap   = false;
                bool inBlockDef  = false;

                foreach (string rawLine in lines)
                {
                    // Lines are trimmed before every prefix and length test below, so indentation
                    // does not matter.
                    string line = rawLine.Trim();
                    if (string.IsNullOrEmpty(line)) continue;

                    // .Func/.Feed 라인
                    if (line.StartsWith(".Func,", StringComparison.OrdinalIgnoreCase) ||
                        line.StartsWith(".Feed,", StringComparison.OrdinalIgnoreCase))
                    {
                        // Example: ".Func,desc,t1234,attr,headtype=B;" gives TrCode "t1234",
                        // HasAttr true and HeadType 'B'.
                        string[] pts = line.Split(',');
                        if (pts.Length >= 3) layout.TrCode = pts[2].Trim().Split(';')[0].Trim();
                        foreach (string pt in pts)
                        {
                            // Every part is checked, including the first two, so "attr" and
                            // "headtype=" may sit anywhere on the line. The trailing ';' is
                            // removed before the comparison.
                            string tok = pt.Trim().TrimEnd(';').Trim();
                            if (tok.Equals("attr", StringComparison.OrdinalIgnoreCase))
                                layout.HasAttr = true;
                            // headtype=X → HeadType = 'X'
                            if (tok.StartsWith("headtype=", StringComparison.OrdinalIgnoreCase) && tok.Length >= 10)
                                layout.HeadType = char.ToUpper(tok[9]);
                        }
                        // These lines are handled whether or not they fall inside the data map.
                        continue;
                    }

                    if (line.StartsWith("BEGIN_DATA_MAP", StringComparison.OrdinalIgnoreCase))
                    {
                        inDataMap = true; continue;
                    }
                    if (line.StartsWith("END_DATA_MAP", StringComparison.OrdinalIgnoreCase))
                    {
                        inDataMap = false; continue;
                    }
                    // Anything outside BEGIN_DATA_MAP/END_DATA_MAP other than the .Func/.Feed line
                    // is ignored.
                    if (!inDataMap) continue;

                    // The length limit accepts "begin" alone or followed by one character such as
                    // ';'. Longer lines that only start with those letters fall through to be
                    // treated as headers or fields.
                    if (line.StartsWith("begin", StringComparison.OrdinalIgnoreCase) && line.Length <= 6)
                    {
                        inBlockDef = true; continue;
                    }
                    // Like the "begin" test, this accepts "end" with at most one trailing
                    // character. It only counts while a block body is open, so a stray short "end"
                    // outside a body is read as a header line instead.
                    if (line.StartsWith("end", StringComparison.OrdinalIgnoreCase) && line.Length <= 4 && inBlockDef)
                    {
                        inBlockDef = false;
                        // A begin/end pair with no header before it leaves curBlock null, and
                        // nothing is added. A repeated block name overwrites the BlockMap entry
                        // but still appends to Blocks.
                        if (curBlock != null)
                        {
                            layout.Blocks.Add(curBlock);
                            layout.BlockMap[curBlock.Name] = curBlock;
                            curBlock = null;
                        }
                        continue;
                    }

                    // Example header: "t1234OutBlock1,desc,output,occurs;" gives an output block
                    // with IsOccurs true. A header with fewer than three parts is skipped and
                    // leaves any earlier curBlock in place.
                    if (!inBlockDef)
                    {
                        // 블록 헤더
                        int semi = line.IndexOf(';');
                        string body = semi >= 0 ? line.Substring(0, semi) : line;
                        string[] parts = body.Split(',');
                        if (parts.Length >= 3)
                        {
                            string bName  = parts[0].Trim();
                            string dir    = parts[2].Trim();
                            bool isInput  = dir.StartsWith("i", StringComparison.OrdinalIgnoreCase);
                            bool isOccurs = parts.Any(p => p.Trim().Equals("occurs", StringComparison.OrdinalIgnoreCase));
                            curBlock = new ResBlockDef { Name = bName, IsInput = isInput, IsOccurs = isOccurs };
                        }
                        continue;
                    }

                    // 필드 정의
                    int sc   = line.IndexOf(';');
                    // Text after the first ';' is dropped. A field line needs at least five parts:
                    // [1] name, [2] alternate name, [3] type, [4] size. Part [0] is unused. Lines
                    // with fewer parts are skipped.
                    string fb = sc >= 0 ? line.Substring(0, sc) : line;
                    string[] fp = fb.Split(',');
                    if (fp.Length < 5 || curBlock == null) continue;

                    string fieldName = fp[1].Trim();
                    string hdrName  = fp[2].Trim();
                    // Lowercasing here is what lets WriteField and GetFieldDataFloat compare types
                    // against lowercase literals.
                    string type     = fp[3].Trim().ToLowerInvariant();
                    string sizeStr  = fp[4].Trim();

                    int byteSize = 0, decDigits = 0;
                    // char and long sizes must be plain integers. "10.2" on a char field fails
                    // TryParse, leaves 0, and the field is skipped. Other types split "10.2" into
                    // ByteSize 10 and DecDigits 2.
                    if (type == "char" || type == "long")
                    {
                        int.TryParse(sizeStr, out byteSize);
                    }
                    else
                    {
                        string[] sp = sizeStr.Split('.');
                        int.TryParse(sp[0], out byteSize);
                        if (sp.Length >= 2) int.TryParse(sp[1], out decDigits);
                    }
                    // A skipped field does not advance RecordSize, so every later field's offset
                    // stays as if it were absent.
                    if (byteSize <= 0) continue;

                    var field = new ResFieldDef
                    {
                        Name     = fieldName,
                        Type     = type,
                        ByteSize = byteSize,
                        DecDigits = decDigits,
                        Offset   = curBlock.RecordSize,  // 현재까지 누적 크기 = 이 필드의 오프셋
                    };
                    // Running total: field sizes 6, 1 and 8 give offsets 0, 6 and 7, and a
                    // RecordSize of 15.
                    curBlock.RecordSize += byteSize;
                    curBlock.Fields.Add(field);

                    // FieldMap 등록: real name 우선, hdr name 보조 (대소문자 무시)
                    if (!curBlock.FieldMap.ContainsKey(fieldName))
                        curBlock.FieldMap[fieldName] = field;
                    // Both the real name and the alternate name are added only if the key is free.
                    // Whichever field claims a key first keeps it, and the alternate name is
                    // skipped when it equals the real name ignoring case.
                    if (!string.IsNullOrEmpty(hdrName)
                        && !hdrName.Equals(fieldName, StringComparison.OrdinalIgnoreCase)
                        && !curBlock.FieldMap.ContainsKey(hdrName))
                        curBlock.FieldMap[hdrName] = field;
                }

                // Blocks appear in layout.Blocks in the order their "end" lines were read.
                return layout;
            }
        }

        #endregion

        #region RawQuery (원시 바이트 기반 Query/QueryService)

        /// <summary>
        /// .res 파일 + raw byte[] 기반 XingAPI 통신 클래스.
        ///
        /// 사용법:
        ///   var q = new EbestQuery.RawQuery(XA);
        ///   q.ResFileName = "t1102.res";
        ///   q.SetFieldData("t1102InBlock", "shcode", 0, "005930");
        ///   if (q.Request() >= 0) { /* wait for event */ }
        ///   // In event handler:
        ///   string price = q.GetFieldData("t1102OutBlock", "price", 0).Trim();
        /// </summary>
        public sealed class RawQuery
        {
            // ── 정적 사전 ───────────────────────────────────────────────────
            private static readonly Dictionary<int, RawQuery> _activeRequests =
                new Dictionary<int, RawQuery>();
            /// <summary>
            /// Maps a TR code to the single RawQuery that last called RequestService with it. A
            /// later call with the same code replaces the earlier handler.
            /// </summary>
            private static readonly Dictionary<string, RawQuery> _realSearchHandlers =
                new Dictionary<string, RawQuery>(StringComparer.OrdinalIgnoreCase);
            /// <summary>
            /// Static, so it is shared by all instances. Every use is a null-conditional call, so
            /// leaving it unset just disables this logging.
            /// </summary>
            public static Action<string> DebugLog; // XML 로그에 기록할 콜백

            // ── 필드 ───────────────────────────────────────────────────────
            private readonly XingApiClient _client;
            /// <summary>
            /// Replaced on each ResFileName assignment. It points at the cached layout shared with
            /// other instances.
            /// </summary>
            private ResLayout _layout;

            /// <summary>입력 바이트 버퍼 (블록명 → byte[])</summary>
            private readonly Dictionary<string, byte[]> _inBufs =
                new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

            /// <summary>받은 출력 레코드 (블록명 → 레코드별 byte[]) — OrdinalIgnoreCase로 블록명 대소문자 무시</summary>
            private readonly Dictionary<string, List<byte[]>> _outRecords =
                new Dictionary<string, List<byte[]>>(StringComparer.OrdinalIgnoreCase);

            /// <summary>Block 모드: 수신 완료된 블록명 (마지막 OutputBlock 수신 완료 판단용)</summary>
            private readonly HashSet<string> _receivedBlocks =
                new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Captured from the packet that completes a response when its continuation flag is
            /// '1', and emptied otherwise. Request(isNext: true) sends it back.
            /// </summary>
            private string _continueKey       = "";
            /// <summary>
            /// Recomputed on every Request from the comp_yn input field. When true, HandleBlock
            /// stores occurs data whole instead of splitting it.
            /// </summary>
            private bool   _compressedResponse = false; // lz 응답 여부

            /// <summary>
            /// False until a .res file has been assigned.
            /// </summary>
            public bool HasAttr => _layout?.HasAttr ?? false;
            /// <summary>연속 조회 여부 (OnReceiveData 핸들러에서 읽음)</summary>
            public bool IsNext { get; private set; }

            // ── 이벤트(RawQuery 자체) ────────────────────────────────────────
            public event Action<string> ReceiveData;             // trCode
            /// <summary>
            /// Raised by DispatchMessage for every message routed to this instance, with the error
            /// flag passed through.
            /// </summary>
            public event Action<string, string, bool> ReceiveMessage; // trCode, msg, isError

            // ── 생성자 ──────────────────────────────────────────────────────
            public RawQuery(XingApiClient client) { _client = client; }

            // ── .res 로드 ────────────────────────────────────────────────────
            public string ResFileName
            {
                // Assigning reloads the layout and resets every input buffer to spaces. Set this
                // before any SetFieldData call, because values written earlier are lost. Stored
                // output records are not touched.
                set
                {
                    // Load never returns null, so after the first assignment _layout is non-null.
                    // A missing file yields a layout with no blocks.
                    _layout = ResParser.Load(value);
                    InitInBuffers();
                }
            }

            /// <summary>
            /// Creates one buffer per input block, sized for exactly one record. Filling with ASCII
            /// spaces means any field never written is sent as spaces, numeric fields included,
            /// since only WriteField pads with '0'.
            /// </summary>
            private void InitInBuffers()
            {
                _inBufs.Clear();
                if (_layout == null) return;
                foreach (var block in _layout.InputBlocks)
                {
                    var buf = new byte[block.RecordSize];
                    for (int i = 0; i < buf.Length; i++) buf[i] = (byte)' ';
                    _inBufs[block.Name] = buf;
                }
            }

            // ── 입력 필드 기입 ───────────────────────────────────────────────
            /// <summary>
            /// 입력 블록에 바이트 버퍼로 값 기입. 필드명 대소문자 무시.
            /// char: 우측 공백 채움(EUC-KR), long/num: 좌측 '0' 채움(EUC-KR)
            /// </summary>
            public void SetFieldData(string blockName, string fieldName, int occNo, string value)
            {
                // Every lookup failure returns silently without throwing, including an unknown
                // block, an unknown field, or an output block that has no input buffer.
                if (_layout == null) return;
                if (!_layout.BlockMap.TryGetValue(blockName, out ResBlockDef block)) return;
                if (!block.FieldMap.TryGetValue(fieldName, out ResFieldDef fld)) return;
                if (!_inBufs.TryGetValue(blockName, out byte[] buf)) return;

                // Example: RecordSize 15, field offset 7. occNo 0 writes at 7. occNo 1 gives 22,
                // and 22 plus the field size exceeds the 15-byte buffer, so the write is dropped.
                // This is why only occurrence 0 works with the single-record buffers.
                int absOffset = block.RecordSize * occNo + fld.Offset;
                if (absOffset + fld.ByteSize > buf.Length) return;

                // A null value is treated as empty, so the field is filled entirely with its pad
                // character.
                WriteField(buf, absOffset, fld, value ?? "");
            }

            // ── 출력 필드 읽기 ───────────────────────────────────────────────
            /// <summary>받은 응답에서 필드 값 읽기 (EUC-KR 디코딩)</summary>
            public string GetFieldData(string blockName, string fieldName, int occNo)
            {
                // Returns "" for every kind of miss, so callers cannot tell a missing field from a
                // blank one. Records exist only after a response has been stored.
                if (_layout == null) return "";
                if (!_layout.BlockMap.TryGetValue(blockName, out ResBlockDef block)) return "";
                if (!block.FieldMap.TryGetValue(fieldName, out ResFieldDef fld)) return "";
                if (!_outRecords.TryGetValue(blockName, out List<byte[]> recs)) return "";
                if (occNo < 0 || occNo >= recs.Count) return "";

                byte[] rec = recs[occNo];
                // 실제 수신 길이가 .res offset+size보다 짧을 수 있으므로 가용 길이만 읽음
                int avail = Math.Min(fld.ByteSize, rec.Length - fld.Offset);
                // The stored record may be shorter than the layout expects. When it ends before
                // the field's offset, nothing can be read.
                if (avail <= 0) return "";

                // 부분 읽기 진단: 필드가 레코드 경계를 초과하면 로그
                if (avail < fld.ByteSize)
                    Debug.WriteLine($"[RawQuery] GetFieldData 경고: {_layout.TrCode}/{blockName}.{fieldName} " +
                                    $"요청={fld.ByteSize}B @offset={fld.Offset}, 실제수신={rec.Length}B → 읽기={avail}B (블록예상={block.RecordSize}B)");

                // Decodes as EUC-KR and trims only trailing NUL bytes. Space padding is kept, so
                // callers trim, as the typed getters below do.
                return XingEncoding.EUCKR.GetString(rec, fld.Offset, avail).TrimEnd('\0');
            }

            /// <summary>
            /// The typed getters trim, then parse with the current culture's number format, and
            /// return 0 on an empty or unparsable value.
            /// </summary>
            public int    GetFieldDataInt    (string blockName, string fieldName, int occNo)
            { string s = GetFieldData(blockName, fieldName, occNo).Trim(); return int.TryParse(s, out int v) ? v : 0; }
            public long   GetFieldDataLong   (string blockName, string fieldName, int occNo)
            { string s = GetFieldData(blockName, fieldName, occNo).Trim(); return long.TryParse(s, out long v) ? v : 0L; }
            public double GetFieldDataDouble (string blockName, string fieldName, int occNo)
            { string s = GetFieldData(blockName, fieldName, occNo).Trim(); return double.TryParse(s, out double v) ? v : 0.0; }

            /// <summary>
            /// float/double 필드 스케일링 (LS증권 .res DecDigits 적용).
            /// 서버가 정수로 전송해도 .res의 DecDigits에 따라 소수점 변환.
            /// </summary>
            public double GetFieldDataFloat(string blockName, string fieldName, int occNo)
            {
                // Example: a float field with size "10.2" that arrives as "0000012345" parses to
                // 12345. It has no '.', so it is divided by 10^2, giving 123.45.
                string s = GetFieldData(blockName, fieldName, occNo).Trim();
                if (string.IsNullOrEmpty(s)) return 0.0;
                if (!double.TryParse(s, out double v)) return 0.0;
                // Text that already has a decimal point is taken at face value, and DecDigits is
                // not applied a second time.
                if (s.IndexOf('.') >= 0) return v; // 이미 소수점 포함

                // 정수 응답 → .res DecDigits 적용
                if (_layout != null
                    && _layout.BlockMap.TryGetValue(blockName, out var block)
                    && block.FieldMap.TryGetValue(fieldName, out var fld)
                    && (fld.Type == "float" || fld.Type == "double")
                    && fld.DecDigits > 0)
                {
                    return v / Math.Pow(10, fld.DecDigits);
                }
                // char and long fields, fields with DecDigits 0, and names missing from the layout
                // are returned unscaled.
                return v;
            }

            /// <summary>
            /// 필드 오프셋 진단 — 대상 필드 주변 바이트 덤프 + .res offset 대비 실제 바이트 표시 (Debug.WriteLine)
            /// </summary>
            public void DumpBlockDiag(string blockName, string targetFieldName)
            {
                // Writes a diagnostic for the first stored record only. It shows a 20-byte window
                // on each side of the target field, clamped to the record. Brackets mark the
                // field's bytes, and bytes outside printable ASCII show as '.'. An unknown field
                // name prints only the header line.
                if (_layout == null) return;
                if (!_layout.BlockMap.TryGetValue(blockName, out var block)) return;
                if (!_outRecords.TryGetValue(blockName, out var recs) || recs.Count == 0) return;

                var rawData = recs[0];
                var sb = new System.Text.StringBuilder();
                sb.AppendLine($"[DumpBlockDiag] {_layout.TrCode}/{blockName}: rawLen={rawData.Length}, expectedRecordSize={block.RecordSize}");

                if (block.FieldMap.TryGetValue(targetFieldName, out var tgt))
                {
                    // Example: offset 7, size 8, record of 40 bytes. The window runs from byte 0
                    // up to byte 35 (the end index 35 is excluded).
                    int start = Math.Max(0, tgt.Offset - 20);
                    int end   = Math.Min(rawData.Length, tgt.Offset + tgt.ByteSize + 20);
                    sb.Append($"  {targetFieldName}: offset={tgt.Offset}, size={tgt.ByteSize}");
                    sb.AppendLine($"  rawLen={rawData.Length}");
                    sb.Append("  bytes: ");
                    for (int i = start; i < end; i++)
                    {
                        if (i == tgt.Offset) sb.Append('[');
                        byte b = rawData[i];
                        sb.Append(b >= 32 && b < 127 ? (char)b : '.');
                        if (i == tgt.Offset + tgt.ByteSize - 1) sb.Append(']');
                    }
                    sb.AppendLine();
                    sb.Append("  hex:   ");
                    for (int i = start; i < end; i++)
                    {
                        if (i == tgt.Offset) sb.Append('[');
                        sb.Append(rawData[i].ToString("X2"));
                        if (i == tgt.Offset + tgt.ByteSize - 1) sb.Append(']');
                        sb.Append(' ');
                    }
                    sb.AppendLine();

                    // 파싱된 필드들 순서대로 표시 (target 직전 5개)
                    int targetIdx = block.Fields.IndexOf(tgt);
                    // Lists up to five fields before the target plus the target itself, each
                    // decoded at its layout offset. "(OOB)" means the record ends before that
                    // field starts.
                    int fStart = Math.Max(0, targetIdx - 5);
                    for (int i = fStart; i <= targetIdx && i < block.Fields.Count; i++)
                    {
                        var f = block.Fields[i];
                        int avail = Math.Min(f.ByteSize, rawData.Length - f.Offset);
                        string val = avail > 0 ? XingEncoding.EUCKR.GetString(rawData, f.Offset, avail) : "(OOB)";
                        sb.AppendLine($"  field[{i}] {f.Name}: offset={f.Offset}, size={f.ByteSize}, val=\"{val}\"");
                    }
                }

                Debug.WriteLine(sb.ToString());
            }

            /// <summary>
            /// 실제 데이터 위치 찾기 — expectedValue가 rawData 어디에 있는지 스캔
            /// 계산된 오프셋과 실제 위치가 다르면 .res 파일 파싱 문제
            /// </summary>
            public void FindActualOffset(string blockName, string fieldName, string expectedValue)
            {
                // Compares the EUC-KR bytes of expectedValue against the first stored record, byte
                // by byte. It reports only the first match, or that there was none.
                if (_layout == null || string.IsNullOrEmpty(expectedValue)) return;
                if (!_layout.BlockMap.TryGetValue(blockName, out var block)) return;
                if (!block.FieldMap.TryGetValue(fieldName, out var fld)) return;
                if (!_outRecords.TryGetValue(blockName, out var recs) || recs.Count == 0) return;

                var rawData = recs[0];
                var expected = XingEncoding.EUCKR.GetBytes(expectedValue);
                var sb = new System.Text.StringBuilder();
                sb.AppendLine($"[FindActualOffset] {_layout.TrCode}/{blockName}.{fieldName}: " +
                              $"계산offset={fld.Offset}, expectedValue=\"{expectedValue}\"");

                bool found = false;
                // When the expected bytes are longer than the record, the loop runs zero times and
                // "not found" is reported.
                for (int i = 0; i <= rawData.Length - expected.Length; i++)
                {
                    bool match = true;
                    for (int j = 0; j < expected.Length; j++)
                        if (rawData[i + j] != expected[j]) { match = false; break; }
                    if (match)
                    {
                        // Example: computed offset 7, match at byte 10. delta is 3, which is
                        // reported as the layout offset being 3 bytes too small.
                        int delta = i - fld.Offset;
                        sb.AppendLine($"  ★ 실제offset={i}, 계산offset={fld.Offset}, 차이={delta}바이트");
                        if (delta != 0)
                        {
                            sb.AppendLine($"  → .res 파싱 오프셋이 {(delta > 0 ? "작음" : "큼")} " +
                                          $"(rawData에서 {Math.Abs(delta)}B {(delta > 0 ? "뒤" : "앞")}에 있음)");
                            sb.AppendLine($"  → .res RecordSize={block.RecordSize}, rawLen={rawData.Length}");
                        }
                        found = true;
                        break;
                    }
                }
                if (!found)
                    sb.AppendLine($"  ★ rawData에서 \"{expectedValue}\" 를 찾지 못함! rawLen={rawData.Length}");

                Debug.WriteLine(sb.ToString());
            }

            /// <summary>디버그용: 원시 레코드 바이트 반환</summary>
            public byte[] GetRawRecord(string blockName, int occNo = 0)
            {
                // Returns the stored array itself, not a copy, so changing its bytes changes what
                // GetFieldData later returns. Returns null for an unknown block or an out-of-range
                // index.
                if (!_outRecords.TryGetValue(blockName, out List<byte[]> recs)) return null;
                return (occNo < 0 || occNo >= recs.Count) ? null : recs[occNo];
            }

            /// <summary>블록 레코드 수</summary>
            public int GetBlockCount(string blockName)
                => _outRecords.TryGetValue(blockName, out List<byte[]> r) ? r.Count : 0;

            // ── TR 실행 ──────────────────────────────────────────────────────
            /// <summary>
            /// TR 조회 요청 실행. 첫 번째 입력 블록의 버퍼를 전송.
            /// isNext=true: 이전 응답의 연속키로 다음 조회 요청.
            /// </summary>
            public int Request(bool isNext = false, Action<int> onReqId = null)
            {
                // Returns -1 without sending when no layout or client is set, or when the layout
                // has no input block.
                if (_layout == null || _client == null) return -1;

                // Earlier results are discarded before sending. Read every field of the previous
                // response before calling Request again, including for a continuation request.
                _outRecords.Clear();
                _receivedBlocks.Clear();
                // IsNext is cleared, but _continueKey is kept, because an isNext request below
                // needs the key from the last completed response.
                IsNext = false;
                _compressedResponse = false;

                // ── comp_yn 감지: 입력 버퍼의 comp_yn='Y'이면 압축 응답으로 간주 ──
                // 압축 응답은 Decompress()로 해제.
                foreach (var inputBlk in _layout.InputBlocks)
                {
                    // Every input block with a comp_yn field is checked, and a later block
                    // overrides an earlier one. Only the first byte of the field matters, and 'Y'
                    // or 'y' marks the response as compressed.
                    if (inputBlk.FieldMap.ContainsKey("comp_yn")
                        && _inBufs.TryGetValue(inputBlk.Name, out byte[] compInBuf))
                    {
                        var compField = inputBlk.FieldMap["comp_yn"];
                        if (compField.Offset < compInBuf.Length)
                        {
                            char compVal = (char)compInBuf[compField.Offset];
                            _compressedResponse = (compVal == 'Y' || compVal == 'y');
                        }
                    }
                }

                // Only the first input block's buffer is sent. Values written into any other input
                // block do not go out.
                var inputBlock = _layout.InputBlocks.FirstOrDefault();
                if (inputBlock == null) return -1;

                // InitInBuffers creates a buffer for every input block, so the empty-array
                // fallback is used only if the block has no buffer.
                byte[] rawData = _inBufs.TryGetValue(inputBlock.Name, out byte[] buf) ? buf : new byte[0];

                // HasAttr 레이아웃: 각 필드 뒤에 ' ' 구분자 삽입
                if (_layout.HasAttr && inputBlock.Fields.Count > 0)
                    rawData = InsertAttrSeparators(rawData, inputBlock);

                // The continuation key goes out only for isNext requests. A fresh request always
                // sends an empty key.
                string continueKey = isNext ? _continueKey : "";
                // The instance is registered under the id reported through the onReqId callback,
                // which is the key DispatchResponse looks up. The return value itself is not
                // registered here. The client receives a 30-second timeout.
                int reqId = _client.Request(_layout.TrCode, rawData, isNext, continueKey, timeoutSec: 30,
                    onReqId: rid =>
                    {
                        lock (_activeRequests) { _activeRequests[rid] = this; }
                        onReqId?.Invoke(rid);
                    });

                return reqId;
            }

            /// <summary>
            /// HasAttr 레이아웃: 입력 레코드의 각 필드 뒤에 ' ' 구분자 삽입.
            /// .res 배치: [field1][field2] ... [fieldN]
            /// 전송 배치: [field1][' '][field2][' '] ... [fieldN][' ']
            /// </summary>
            private byte[] InsertAttrSeparators(byte[] packed, ResBlockDef blockDef)
            {
                // Example: fields sized 6, 1 and 8 (RecordSize 15) give 18 bytes: field1 at 0–5, a
                // space at 6, field2 at 7, a space at 8, field3 at 9–16, and a space at 17. Only
                // the first record of the packed buffer is copied.
                int fieldCount = blockDef.Fields.Count;
                var result = new byte[blockDef.RecordSize + fieldCount];
                for (int i = 0; i < result.Length; i++) result[i] = (byte)' ';
                int si = 0, di = 0;
                foreach (var field in blockDef.Fields)
                {
                    Array.Copy(packed, si, result, di, field.ByteSize);
                    si += field.ByteSize;
                    di += field.ByteSize + 1; // +1 구분자(' ')
                }
                return result;
            }

            /// <summary>
            /// 실시간/서비스 TR 요청. trCode로 실시간 수신 핸들러 등록.
            /// data가 비어 있으면 입력 버퍼를 그대로 전송.
            /// </summary>
            public int RequestService(string trCode, string data)
            {
                // Clears stored records and registers this instance for DispatchRealSearch under
                // trCode. Unlike Request, it leaves IsNext and _compressedResponse as they are.
                if (_client == null) return -1;

                _outRecords.Clear();
                _receivedBlocks.Clear();

                if (!string.IsNullOrEmpty(trCode))
                {
                    lock (_realSearchHandlers)
                    {
                        _realSearchHandlers[trCode] = this;
                    }
                }

                int reqId;
                // Three paths. Empty data with a loaded layout and an input buffer sends that
                // buffer as raw bytes, with separators added for HasAttr. Empty data otherwise
                // sends an empty string. Non-empty data is sent as the given string.
                if (string.IsNullOrEmpty(data) && _layout != null)
                {
                    // 미리 채워둔 입력 버퍼를 그대로 전송
                    var inputBlock = _layout.InputBlocks.FirstOrDefault();
                    if (inputBlock != null && _inBufs.TryGetValue(inputBlock.Name, out byte[] rawData))
                    {
                        byte[] sendData = rawData;
                        if (_layout.HasAttr && inputBlock.Fields.Count > 0)
                            sendData = InsertAttrSeparators(rawData, inputBlock);
                        reqId = _client.RequestServiceRaw(trCode, sendData);
                    }
                    else
                    {
                        reqId = _client.RequestService(trCode, "");
                    }
                }
                else
                {
                    reqId = _client.RequestService(trCode, data ?? "");
                }

                // Only non-negative ids are registered, so a failed call does not leave an entry
                // behind.
                if (reqId >= 0)
                {
                    lock (_activeRequests) { _activeRequests[reqId] = this; }
                }
                return reqId;
            }

            /// <summary>
            /// 압축 응답 해제.
            /// 지정한 블록의 _outRecords[blockName][0] (압축 데이터) → 압축 해제 →
            /// 압축 해제 데이터를 RecordSize 단위 레코드로 분할.
            /// </summary>
            /// <param name="blockName">압축된 응답이 저장된 출력 블록명</param>
            /// <returns>압축 해제된 바이트 수 (실패 시 -1)</returns>
            public int Decompress(string blockName)
            {
                // Expects the blob HandleBlock stored as the single record of an occurs block
                // while _compressedResponse was set. Call it before reading that block's fields.
                // Returns the decompressed length, or -1 on any failure.
                if (_layout == null || _client == null) return -1;
                if (!_layout.BlockMap.TryGetValue(blockName, out ResBlockDef block)) return -1;
                if (!_outRecords.TryGetValue(blockName, out List<byte[]> recs)) return -1;
                if (recs.Count == 0) return -1;

                byte[] rawData = recs[0]; // 압축 데이터 (단일 레코드)
                byte[] decompressed = _client.Decompress(rawData, rawData.Length);
                if (decompressed == null || decompressed.Length == 0) return -1;

                int recSize = block.RecordSize;
                if (recSize <= 0) return -1;

                // HasAttr 레이아웃: 압축해제 후 구분자(' ') 제거
                int fieldCount = block.Fields.Count;
                // Separators are stripped only when the length is an exact multiple of RecordSize
                // plus the field count. Example: 3 fields, RecordSize 15, so 18 bytes per wire
                // record. 54 bytes strip to 45.
                int withSep    = recSize + fieldCount;
                if (_layout.HasAttr && fieldCount > 0 && withSep > 0
                    && decompressed.Length % withSep == 0)
                {
                    decompressed = StripAttrSeparators(decompressed, block);
                }

                // Bytes left over after the last whole record are dropped. The return value below
                // is the length after any stripping.
                int count = decompressed.Length / recSize;
                if (count <= 0) return -1;

                var newRecs = new List<byte[]>(count);
                for (int i = 0; i < count; i++)
                {
                    byte[] r = new byte[recSize];
                    Array.Copy(decompressed, i * recSize, r, 0, recSize);
                    newRecs.Add(r);
                }
                // Replaces the single compressed record with the split records, so a second call
                // would try to decompress the first split record.
                _outRecords[blockName] = newRecs;
                return decompressed.Length;
            }

            // ── HTS 측 정적 핸들러 ────────────────────────────────────────────
            /// <summary>
            /// 수신 데이터를 요청 ID로 등록된 RawQuery에 라우팅.
            /// </summary>
            public static void DispatchResponse(RECV_PACKET pkt, byte[] rawData)
            {
                // Looks up the instance by request id under the lock. Packets for ids that are not
                // registered, or are no longer registered, are dropped. HandleBlock runs outside
                // the lock.
                string trCode = (pkt.szTrCode ?? "").Trim();
                string blockName = (pkt.szBlockName ?? "").Trim();

                RawQuery q;
                lock (_activeRequests)
                {
                    if (!_activeRequests.TryGetValue(pkt.nRequestID, out q))
                    {
                        return; // 등록되지 않은 요청
                    }
                }
                q.HandleBlock(pkt, rawData);
            }

            /// <summary>RELEASE_DATA 수신 시 호출: 응답 없음, 완료 처리</summary>
            public static void DispatchRelease(int reqId)
            {
                // A release completes the request even if no blocks arrived. HandleBlock removes
                // the id when it completes, so a release arriving afterwards finds nothing and
                // raises no second ReceiveData.
                RawQuery q;
                lock (_activeRequests)
                {
                    if (!_activeRequests.TryGetValue(reqId, out q)) return;
                    _activeRequests.Remove(reqId);
                }
                // release 수신 = 해당 요청 완료 (응답 유/무 무관하게 완료 처리)
                q.ReceiveData?.Invoke(q._layout?.TrCode ?? "");
            }

            /// <summary>
            /// 메시지 수신 시 호출. ReceiveMessage 이벤트 발생 후,
            /// 에러(isError=true)면 _activeRequests에서 제거.
            /// </summary>
            public static void DispatchMessage(int reqId, string trCode, string msg, bool isError)
            {
                // The event is raised outside the lock. Non-error messages keep the registration,
                // so data blocks that arrive later are still routed here.
                RawQuery q;
                lock (_activeRequests)
                {
                    if (!_activeRequests.TryGetValue(reqId, out q)) return;
                }

                q.ReceiveMessage?.Invoke(trCode, msg, isError);

                if (isError)
                {
                    lock (_activeRequests) { _activeRequests.Remove(reqId); }
                }
            }

            /// <summary>
            /// Only unregisters the id. No event is raised, so callers waiting on ReceiveData must
            /// handle timeouts separately.
            /// </summary>
            public static void DispatchTimeout(int reqId)
            {
                lock (_activeRequests) { _activeRequests.Remove(reqId); }
            }

            /// <summary>
            /// Routes streamed data by TR code to the instance from RequestService. All bytes go to
            /// the layout's last output block, with no separator stripping, and all other stored
            /// records are cleared. ReceiveData is raised even when nothing could be stored.
            /// </summary>
            public static void DispatchRealSearch(string trCode, byte[] rawData)
            {
                RawQuery q;
                lock (_realSearchHandlers)
                {
                    if (!_realSearchHandlers.TryGetValue(trCode, out q)) return;
                }

                // 실시간 수신 데이터는 Record Stream(순수 데이터) 형태이므로 out 블록에 할당 후 이벤트 발생
                if (q._layout == null) return;
                var outBlocks = q._layout.OutputBlocks.ToList();
                if (outBlocks.Count > 0)
                {
                    var blockDef = outBlocks[outBlocks.Count - 1]; // 마지막 출력 블록
                    q._outRecords.Clear();
                    if (blockDef.RecordSize > 0 && rawData != null && rawData.Length > 0)
                    {
                        // Example: RecordSize 15 and 40 bytes of data give 2 records. The trailing
                        // 10 bytes are dropped.
                        int count = rawData.Length / blockDef.RecordSize;
                        var recs = new List<byte[]>(count);
                        for (int i = 0; i < count; i++)
                        {
                            byte[] r = new byte[blockDef.RecordSize];
                            Array.Copy(rawData, i * blockDef.RecordSize, r, 0, blockDef.RecordSize);
                            recs.Add(r);
                        }
                        q._outRecords[blockDef.Name] = recs;
                    }
                }

                q.ReceiveData?.Invoke(trCode);
            }

            // ── 내부 처리 ────────────────────────────────────────────────────
            /// <summary>
            /// HasAttr 레이아웃: 수신 레코드에서 필드 사이 ' ' 구분자 제거.
            /// 실제 배치: [field1][' '][field2][' '] ... [fieldN]
            /// .res 지정 배치: [field1][field2] ... [fieldN]  (RecordSize = sum of field sizes)
            /// </summary>
            private byte[] StripAttrSeparators(byte[] rawData, ResBlockDef blockDef)
            {
                // Three cases, with fields 6/1/8 as the example (RecordSize 15, 18 on the wire).
                // 18 to 21 bytes are treated as one record, and extra trailing bytes are ignored.
                // Lengths above 21 that are multiples of 18, such as 36, strip to 15 bytes per
                // record. Any other length, or no HasAttr, comes back unchanged.
                if (!_layout.HasAttr || blockDef.Fields.Count == 0 || blockDef.RecordSize <= 0)
                    return rawData;

                int fieldCount     = blockDef.Fields.Count;
                int blockWithSep   = blockDef.RecordSize + fieldCount;

                // 단일 레코드: length == blockWithSep
                if (rawData.Length >= blockWithSep && rawData.Length <= blockWithSep + fieldCount)
                {
                    return StripOneSeparatedRecord(rawData, 0, blockDef);
                }
                // 다수 레코드 (OCCURS): length % blockWithSep == 0
                else if (rawData.Length > blockWithSep + fieldCount && rawData.Length % blockWithSep == 0)
                {
                    int count = rawData.Length / blockWithSep;
                    var result = new byte[blockDef.RecordSize * count];
                    for (int i = 0; i < count; i++)
                    {
                        byte[] rec = StripOneSeparatedRecord(rawData, i * blockWithSep, blockDef);
                        Array.Copy(rec, 0, result, i * blockDef.RecordSize, blockDef.RecordSize);
                    }
                    return result;
                }

                return rawData; // 패턴 불일치 → 원본 반환
            }

            /// <summary>
            /// Copies each field and skips the one separator byte after it. The caller must make
            /// sure src holds RecordSize + fieldCount - 1 bytes from srcOffset; both callers do.
            /// </summary>
            private byte[] StripOneSeparatedRecord(byte[] src, int srcOffset, ResBlockDef blockDef)
            {
                var dst = new byte[blockDef.RecordSize];
                int si = srcOffset, di = 0;
                foreach (var field in blockDef.Fields)
                {
                    Array.Copy(src, si, dst, di, field.ByteSize);
                    si += field.ByteSize + 1; // +1 스킵 구분자(' ')
                    di += field.ByteSize;
                }
                return dst;
            }

            /// <summary>
            /// Stores one received block and raises ReceiveData once the response counts as
            /// complete. An empty block name with a HeadType other than 'A' means the whole
            /// response arrived without block framing.
            /// </summary>
            private void HandleBlock(RECV_PACKET pkt, byte[] rawData)
            {
                if (_layout == null) {
                    DebugLog?.Invoke($"[HandleBlock] _layout==null!");
                    return;
                }

                // Stored records must not share the caller's array, so a private copy is taken.
                // The split paths copy again, but the single-record paths store this array
                // directly.
                if (rawData != null && rawData.Length > 0)
                {
                    byte[] copy = new byte[rawData.Length];
                    Array.Copy(rawData, copy, rawData.Length);
                    rawData = copy;
                }

                string blockName = (pkt.szBlockName ?? "").Trim();
                string trCode    = (pkt.szTrCode    ?? "").Trim();

                // ── szBlockName이 비어 있고 HeadType != 'A': 비블록 응답 ──────────────
                if (string.IsNullOrEmpty(blockName) && _layout.HeadType != 'A')
                {
                    // The unframed path parses every output block from this one buffer and
                    // completes the request itself.
                    HandleNonBlockData(pkt, rawData);
                    return;
                }

                // ── 블록 데이터 저장 ─────────────────────────────────────────
                if (!string.IsNullOrEmpty(blockName) && _layout.BlockMap.TryGetValue(blockName, out var blockDef))
                {
                    // An empty packet still marks the block as received below, and it can complete
                    // the response.
                    if (rawData != null && rawData.Length > 0)
                    {
                        if (blockDef.IsOccurs && blockDef.RecordSize > 0)
                        {
                            // Compressed data does not line up with record boundaries, so it is
                            // kept as one record until Decompress splits it.
                            if (_compressedResponse)
                            {
                                // 압축 응답: 수신 레코드 경계 ≠ 압축 경계.
                                // → 통째로 단일 레코드 저장, Decompress()에서 압축해제.
                                _outRecords[blockName] = new List<byte[]> { rawData };
                            }
                            else
                            {
                                int fieldCount   = blockDef.Fields.Count;
                                // With HasAttr, one wire record is RecordSize plus one byte per
                                // field; otherwise it is RecordSize.
                                int recWithSep   = (_layout.HasAttr && fieldCount > 0)
                                                   ? blockDef.RecordSize + fieldCount
                                                   : blockDef.RecordSize;

                                // Example with attr, 3 fields, RecordSize 15: 54 bytes is a
                                // multiple of 18, so stripping gives 45 bytes and 3 records.
                                // Without HasAttr, StripAttrSeparators returns the data unchanged,
                                // and it is split every 15 bytes.
                                if (rawData.Length >= recWithSep && rawData.Length % recWithSep == 0)
                                {
                                    // HasAttr 레이아웃: 레코드 경계 구분자(' ') 제거 후 레코드 분할
                                    rawData = StripAttrSeparators(rawData, blockDef);
                                    int totalOcc = rawData.Length / blockDef.RecordSize;
                                    var recs = new List<byte[]>(totalOcc);
                                    for (int i = 0; i < totalOcc; i++)
                                    {
                                        byte[] rec = new byte[blockDef.RecordSize];
                                        Array.Copy(rawData, i * blockDef.RecordSize, rec, 0, blockDef.RecordSize);
                                        recs.Add(rec);
                                    }
                                    _outRecords[blockName] = recs;
                                }
                                else if (rawData.Length % blockDef.RecordSize == 0 && (rawData.Length / blockDef.RecordSize <= 2000))
                                {
                                    // 구분자 없는 레이아웃: 순수 RecordSize 단위 분할
                                    int totalOcc = rawData.Length / blockDef.RecordSize;
                                    // Reached when the length is not a multiple of the separator
                                    // width but is a multiple of RecordSize, and the count is at
                                    // most 2000. Example: 45 bytes become 3 records. Any other
                                    // length falls to storing the data as one record.
                                    var recs = new List<byte[]>(totalOcc);
                                    for (int i = 0; i < totalOcc; i++)
                                    {
                                        byte[] rec = new byte[blockDef.RecordSize];
                                        Array.Copy(rawData, i * blockDef.RecordSize, rec, 0, blockDef.RecordSize);
                                        recs.Add(rec);
                                    }
                                    _outRecords[blockName] = recs;
                                }
                                else
                                {
                                    // 패턴 불일치 → 단일 레코드
                                    _outRecords[blockName] = new List<byte[]> { rawData };
                                }
                            }
                        }
                        else
                        {
                            // 비OCCURS: 구분자 제거 후 단일 레코드
                            rawData = StripAttrSeparators(rawData, blockDef);
                            // A non-occurs block is always stored as one record. If the separator
                            // patterns do not match, the bytes are kept exactly as received.
                            _outRecords[blockName] = new List<byte[]> { rawData };
                        }
                    }
                    _receivedBlocks.Add(blockName);
                }

                // The response is complete when the layout's last output block arrives, even if
                // earlier blocks are missing, or when every output block has been received in any
                // order.
                string lastOutBlock = _layout.LastOutputBlock?.Name ?? "";
                bool   isComplete   = false;

                // This comparison is case-sensitive, unlike BlockMap. A packet name that differs
                // only in case from the .res name can still complete the response, but only
                // through the all-received check.
                if (!string.IsNullOrEmpty(blockName) && blockName == lastOutBlock)
                {
                    isComplete = true;
                }
                else
                {
                    // A layout with no output blocks passes this check at once, so any packet
                    // completes it.
                    bool allReceived = true;
                    foreach (var b in _layout.OutputBlocks)
                        if (!_receivedBlocks.Contains(b.Name)) { allReceived = false; break; }
                    if (allReceived) isComplete = true;
                }

                if (isComplete)
                {
                    // A continuation flag of '1' marks more data; the key sent with it is kept for
                    // Request(isNext: true).
                    IsNext = pkt.szContinue == '1';
                    _continueKey = IsNext ? (pkt.szContinueKey ?? "").Trim() : "";
                    // The id is unregistered before handlers run, so any later packet with the
                    // same id is dropped.
                    lock (_activeRequests) { _activeRequests.Remove(pkt.nRequestID); }
                    ReceiveData?.Invoke(trCode);
                }
            }

            private void HandleNonBlockData(RECV_PACKET pkt, byte[] rawData)
            {
                // Walks the output blocks in layout order with a running offset. Each field
                // occupies its size plus one separator byte when HasAttr is set. Empty data
                // returns before completion, leaving the request registered until a release, error
                // message or timeout removes it.
                string trCode   = (pkt.szTrCode ?? "").Trim();
                int    attrSize = _layout.HasAttr ? 1 : 0;
                int    offset   = 0;

                DebugLog?.Invoke($"[NonBlock] TR={trCode} len={rawData?.Length ?? 0}");
                Debug.WriteLine($"[NonBlock] TR={trCode} rawLen={rawData?.Length ?? 0} outBlocks={_layout.OutputBlocks.Count()}");

                if (rawData == null || rawData.Length == 0) return;

                foreach (var blockDef in _layout.OutputBlocks)
                {
                    // Blocks beyond the end of the data are marked received with no records.
                    // Request already cleared older records.
                    if (offset >= rawData.Length)
                    {
                        _receivedBlocks.Add(blockDef.Name);
                        continue;
                    }

                    if (blockDef.IsOccurs)
                    {
                        // recWire: 레코드 하나의 전송 크기 (필드 + 구분자)
                        int recWire = 0;
                        // Example: fields 6, 1 and 8 with attr give 18 wire bytes per record.
                        foreach (var f in blockDef.Fields) recWire += f.ByteSize + attrSize;

                        // 앞 5바이트 = 레코드 수
                        int afterHead = rawData.Length - offset;
                        int declaredCount = 0;
                        // The count is 5 bytes of text, so "00003" becomes 3. With fewer than 5
                        // bytes left the count stays 0 and the offset does not move.
                        if (afterHead >= 5)
                        {
                            string countStr = XingEncoding.EUCKR.GetString(rawData, offset, 5).Trim();
                            int.TryParse(countStr, out declaredCount);
                            offset += 5;
                        }

                        DebugLog?.Invoke($"[NonBlock] occurs block={blockDef.Name} count={declaredCount} recWire={recWire}");

                        var recs = new List<byte[]>(declaredCount);
                        for (int i = 0; i < declaredCount; i++)
                        {
                            // Stops once less than one whole wire record remains, so fewer records
                            // than declared may be stored.
                            if (rawData.Length - offset < recWire) break;

                            byte[] rec = new byte[blockDef.RecordSize];
                            int srcPos = offset;
                            int dstPos = 0;
                            // Copies each field to its packed offset and skips the separator byte
                            // after it on the source side.
                            foreach (var field in blockDef.Fields)
                            {
                                int avail = rawData.Length - srcPos;
                                if (avail <= 0) break;
                                int copyLen = Math.Min(field.ByteSize, avail);
                                Array.Copy(rawData, srcPos, rec, dstPos, copyLen);
                                srcPos += field.ByteSize + attrSize;
                                dstPos += field.ByteSize;
                            }
                            recs.Add(rec);
                            offset += recWire;
                        }
                        _outRecords[blockDef.Name] = recs;
                        _receivedBlocks.Add(blockDef.Name);
                    }
                    else
                    {
                        // 비OCCURS 파싱: 카운트 없이 필드 데이터만 이어짐
                        int wireSize = 0;
                        foreach (var f in blockDef.Fields) wireSize += f.ByteSize + attrSize;

                        // A new array is all zero bytes. Fields that the data does not reach stay
                        // NUL, and GetFieldData trims those.
                        var rec = new byte[blockDef.RecordSize];
                        int srcPos = offset;
                        int dstPos = 0;
                        foreach (var field in blockDef.Fields)
                        {
                            int avail = rawData.Length - srcPos;
                            if (avail <= 0) break;
                            int copyLen = Math.Min(field.ByteSize, avail);
                            Array.Copy(rawData, srcPos, rec, dstPos, copyLen);
                            srcPos += field.ByteSize + attrSize;
                            dstPos += field.ByteSize;
                        }
                        _outRecords[blockDef.Name] = new List<byte[]> { rec };
                        _receivedBlocks.Add(blockDef.Name);
                        Debug.WriteLine($"[NonBlock] block={blockDef.Name} wireSize={wireSize} recSize={blockDef.RecordSize} offset={offset} → {offset + wireSize} rawLen={rawData.Length}");
                        // The offset is clamped to the data length, so every block after a short
                        // final block is marked received as empty.
                        offset = Math.Min(offset + wireSize, rawData.Length);
                    }
                }

                // Completes the same way HandleBlock does: continuation state is taken from this
                // packet, the id is removed, and ReceiveData is raised.
                IsNext = pkt.szContinue == '1';
                _continueKey = IsNext ? (pkt.szContinueKey ?? "").Trim() : "";
                lock (_activeRequests) { _activeRequests.Remove(pkt.nRequestID); }
                ReceiveData?.Invoke(trCode);
            }

            /// <summary>필드에 값 쓰기 (바이트 레벨). char→좌측 정렬 공백 채움, long/num→우측 정렬 '0' 채움. EUC-KR 인코딩.</summary>
            private static void WriteField(byte[] buf, int offset, ResFieldDef field, string value)
            {
                // char pads on the right with spaces: "AB" in 6 bytes is "AB    ". long pads on
                // the left with '0': "123" in 5 bytes is "00123". Longer values keep their leading
                // bytes, so "1234567" becomes "12345". Every other type takes the last branch.
                int size = field.ByteSize;
                // Trimming first keeps surrounding spaces from using up field width.
                string v = value.Trim(); // 앞뒤 공백 제거

                if (field.Type == "char")
                {
                    for (int i = 0; i < size; i++) buf[offset + i] = (byte)' ';
                    byte[] encoded = XingEncoding.EUCKR.GetBytes(v);
                    int copyLen = Math.Min(encoded.Length, size);
                    Array.Copy(encoded, 0, buf, offset, copyLen);
                }
                else if (field.Type == "long")
                {
                    for (int i = 0; i < size; i++) buf[offset + i] = (byte)'0';
                    byte[] encoded = XingEncoding.EUCKR.GetBytes(v);
                    int copyLen = Math.Min(encoded.Length, size);
                    if (copyLen > 0)
                        Array.Copy(encoded, 0, buf, offset + (size - copyLen), copyLen);
                }
                else // float, double
                {
                    for (int i = 0; i < size; i++) buf[offset + i] = (byte)'0';
                    string enc = v;
                    // DecDigits가 있는데 점(.)이 없으면 소수부를 '0'으로 채워 붙임
                    if (field.DecDigits > 0 && !v.Contains("."))
                    {
                        // Example: size 10 with DecDigits 2, value "123" becomes "123.00" and is
                        // then right-aligned as "0000123.00". A value that already has a '.' is
                        // written as given.
                        enc = v + "." + new string('0', field.DecDigits);
                    }
                    byte[] encoded = XingEncoding.EUCKR.GetBytes(enc);
                    int copyLen = Math.Min(encoded.Length, size);
                    if (copyLen > 0)
                        Array.Copy(encoded, 0, buf, offset + (size - copyLen), copyLen);
                }
            }
        }

        #endregion
    }
}
