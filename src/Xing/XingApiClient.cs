/*
 * Wraps the native xingAPI DLL for .NET, using a hidden window on a dedicated STA thread. That
 * window receives the DLL's callbacks and runs outgoing calls. Connect, login, requests, HTS link
 * calls and shutdown go through SafeInvoke, which posts WM_INVOKE to the window and waits up to 10
 * seconds. The real-time advise calls, the account queries, error lookups and Decompress call the
 * DLL on the caller's thread. Incoming XM messages are decoded in WndProc into the packet structs,
 * copied into managed event args and raised as events on the window thread, and native request and
 * message buffers are released where required. BlockParser and RealDataHelper then turn the copied
 * bytes into block structs or trimmed string and number fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace COPYTRADE.Xing
{
    // ==========================================
    // 타입 변환 헬퍼 — 전체 앱에서 공유
    // ==========================================
    public static class RealDataHelper
    {
        /// <summary>
        /// Decodes l bytes from offset s with XingEncoding.EUCKR and trims the surrounding padding.
        /// The numeric readers below all parse this trimmed text.
        /// </summary>
        public static string Rs(byte[] d, int s, int l) => XingEncoding.EUCKR.GetString(d, s, l).Trim();
        /// <summary>
        /// A field that fails to parse, including an all-blank field, yields 0 because TryParse
        /// sets its out value to zero on failure.
        /// </summary>
        public static long Rl(byte[] d, int s, int l) { long.TryParse(Rs(d, s, l), out long v); return v; }
        /// <summary>
        /// dec gives implied decimal places for fields sent without a point. With dec=2, "12345"
        /// parses to 12345 and is divided by 10^2 to give 123.45, while "123.45" already has a
        /// point and stays 123.45. Unparsable text gives 0.
        /// </summary>
        public static double Rd(byte[] d, int s, int l, int dec=0) { string r=Rs(d,s,l); double.TryParse(r,out double v); if(dec>0&&!r.Contains("."))v/=Math.Pow(10,dec); return v; }
        public static int Ri(byte[] d, int s, int l) { int.TryParse(Rs(d, s, l), out int v); return v; }
    }

    // ==========================================
    // C++ ↔ C# 구조체 대응
    // ==========================================
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RECV_PACKET
    {
        /// <summary>
        /// Pack = 1 lays the fields out back to back with no padding, so the struct mirrors the
        /// DLL's packet byte for byte. It is read from the message LParam with PtrToStructure.
        /// </summary>
        public int nRequestID;                                   // 요청 ID
        public int nDataLength;                                  // 데이터 길이 (Byte)
        public int nTotalBufSize;                                // 전체 버퍼 크기
        public int nElapsedTime;                                 // 소요 시간 (ms)
        public int nDataMode;                          // 1: 압축, 2: 원본
        /// <summary>
        /// A ByValTStr field stops at the first NUL and keeps its last byte for one, so it holds at
        /// most SizeConst - 1 characters; the one-byte continue flag is therefore a char.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)] public string szTrCode;
        public char szContinue;                                  // 연속 여부 1바이트 (NUL 종료 없음)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)] public string szContinueKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string szUserData;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)] public string szBlockName;
        public IntPtr lpData;                               // ★ 핵심: 데이터 포인터
    }

    /// <summary>
    /// Also packed with no padding. WndProc reads it from LParam for both real-time message kinds,
    /// and ReceiveRealDataEventArgs copies nDataLength bytes from pszData.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RECV_REAL_PACKET
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)] public string szTrCode;
        public int nKeyLength;                                   // 키 길이
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)] public string szKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)] public string szRegKey;
        public int nDataLength;                                  // 데이터 길이
        public IntPtr pszData;                               // 블록 데이터 포인터
    }

    /// <summary>
    /// Read from LParam for MESSAGE_DATA and SYSTEM_ERROR. The text behind lpMsgData is
    /// nMsgDataLength bytes long, and MessageEventArgs reads it before HandleReceiveData releases
    /// the packet.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MSG_PACKET
    {
        public int nRequestID;                                   // 요청 ID
        public int nIsSystemError;                                     // 0: 일반, 비0: 시스템 오류
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)] public string szMsgCode;
        public int nMsgDataLength;
        public IntPtr lpMsgData;                               // ★ 반드시 ETK_ReleaseMessageData로 해제
    }

    /// <summary>
    /// Fixed-width link record read from LParam on XM_RECEIVE_LINK_DATA. Each ByValTStr keeps its
    /// last byte for the terminator, so the name and data hold up to 31 characters each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LINKDATA_RECV_MSG
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string sLinkName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string sLinkData;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string sFiller;
    }

    // ==========================================
    // DLL P/Invoke
    // ==========================================
    internal static class NativeMethods
    {
        /// <summary>
        /// Every import below resolves against this file name. The DLL is loaded on the first call,
        /// after the static constructor has run.
        /// </summary>
        const string DLL = "xingAPI.dll";

        /// <summary>
        /// kernel32 call that adds a folder to the DLL search path for the process.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// Because this class has an explicit static constructor, the constructor runs before the
        /// first call to any of its P/Invoke methods. The folder is therefore on the search path
        /// before xingAPI.dll is loaded. When the folder is absent, the normal search order
        /// applies.
        /// </summary>
        static NativeMethods()
        {
            // DLL 디렉토리를 우선 검색 경로에 추가
            if (System.IO.Directory.Exists(@"C:\LS_SEC\xingAPI"))
                SetDllDirectory(@"C:\LS_SEC\xingAPI");
        }
        /// <summary>
        /// nStartMsgID sets the first window message number the DLL uses for its notifications.
        /// XingApiClient.Connect passes XM.BASE so the XM constants line up.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern bool ETK_Connect(IntPtr hWnd, string szIP, int nPort, int nStartMsgID, int nTimeOut, int nSendMaxPacket);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ETK_IsConnected();
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ETK_Disconnect();
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern bool ETK_Login(IntPtr hWnd, string szID, string szPwd, string szCertPwd, int nType, bool bShowErrDlg);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int ETK_Request(IntPtr hWnd, string szTrCode, IntPtr pData, int nDataSize, bool bNext, string szContinueKey, int nTimeOut);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern void ETK_ReleaseRequestData(int nRequestID);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern void ETK_ReleaseMessageData(IntPtr lpData);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern bool ETK_AdviseRealData(IntPtr hWnd, string szTrCode, string szData, int nDataLen);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern bool ETK_UnadviseRealData(IntPtr hWnd, string szTrCode, string szData, int nDataLen);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ETK_UnadviseWindow(IntPtr hWnd);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern int ETK_GetAccountListCount();
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern bool ETK_GetAccountList(int nIndex, System.Text.StringBuilder szAcc, int nSize);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern int ETK_GetLastError();
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int ETK_GetErrorMessage(int nErrCode, System.Text.StringBuilder szMsg, int nSize);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern bool ETK_GetAccountName(string szAccNo, System.Text.StringBuilder szName, int nSize);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern bool ETK_GetAcctDetailName(string szAccNo, System.Text.StringBuilder szDetailName, int nSize);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern bool ETK_GetAcctNickname(string szAccNo, System.Text.StringBuilder szNickname, int nSize);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern void ETK_GetETKMedia(System.Text.StringBuilder szMedia);
        /// <summary>
        /// The export is bound by its stdcall-decorated name: an underscore, then the name, then @
        /// and 4 argument bytes for the single window handle.
        /// </summary>
        [DllImport(DLL, EntryPoint = "_ETK_SetMainWnd@4", CallingConvention = CallingConvention.StdCall)]
        public static extern void ETK_SetMainWnd(IntPtr hWnd);

        // 서비스 API (주문, 종목문의 등)
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int ETK_RequestService(IntPtr hWnd, string szCode, string szData);
        // 서비스 RAW 버전 (CSPAT00600 등 RAW 데이터 직접 전송)
        [DllImport(DLL, EntryPoint = "ETK_RequestService", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int ETK_RequestServiceRaw(IntPtr hWnd, string szCode, IntPtr pData);

        // HTS 연동
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int ETK_RequestLinkToHTS(IntPtr hWnd, string szLinkKey, string szData, string szFiller);
        /// <summary>
        /// Both arrays are passed as pointers to their data. The return value is used as the number
        /// of bytes written to pszDest, and Decompress treats zero or less as failure.
        /// </summary>
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int ETK_Decompress(byte[] pszSrc, byte[] pszDest, int nSrcLen);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern void ETK_AdviseLinkFromHTS(IntPtr hWnd);
        [DllImport(DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern void ETK_UnAdviseLinkFromHTS(IntPtr hWnd);
    }

    // ==========================================
    // XM 메시지 상수
    // ==========================================
    static class XM
    {
        /// <summary>
        /// XM_* values are offsets from BASE, so XM_DISCONNECT is 0x401 and
        /// XM_RECEIVE_REAL_DATA_SEARCH is 0x40B. WndProc matches incoming messages against them.
        /// </summary>
        public const int WM_USER = 0x0400;
        public const int BASE = 0x0400;
        public const int XM_DISCONNECT = BASE + 1;
        public const int XM_RECEIVE_DATA = BASE + 3;
        public const int XM_RECEIVE_REAL_DATA = BASE + 4;
        public const int XM_LOGIN = BASE + 5;
        public const int XM_TIMEOUT = BASE + 7;
        public const int XM_RECEIVE_REAL_DATA_SEARCH = BASE + 11;
        public const int XM_RECEIVE_LINK_DATA = BASE + 8;

        /// <summary>
        /// These are WParam values of XM_RECEIVE_DATA. HandleReceiveData switches on them to pick
        /// the packet type behind LParam.
        /// </summary>
        public const int REQUEST_DATA = 1;
        public const int MESSAGE_DATA = 2;
        public const int SYSTEM_ERROR = 3;
        public const int RELEASE_DATA = 4;
        public const int LINK_DATA = 10;
    }

    // ==========================================
    // 이벤트 아규먼트
    // ==========================================
    public class LoginEventArgs : EventArgs
    {
        public string Code { get; }
        public string Message { get; }
        /// <summary>
        /// Only the exact code "0000" counts as success. Any other code, including one with
        /// padding, is a failure.
        /// </summary>
        public bool IsSuccess => Code == "0000";
        public LoginEventArgs(string code, string msg) { Code = code; Message = msg; }
    }

    public class ReceiveDataEventArgs : EventArgs
    {
        public RECV_PACKET Packet { get; }
        /// <summary>lpData에서 RawBytes 복사</summary>
        public byte[] RawData { get; }
        /// <summary>
        /// The bytes behind lpData are copied into a managed array at construction. Handlers can
        /// therefore keep RawData after the native buffer has been released on RELEASE_DATA or
        /// XM_TIMEOUT.
        /// </summary>
        public ReceiveDataEventArgs(RECV_PACKET pkt)
        {
            Packet = pkt;
            // A null pointer or a length of zero or less gives an empty array rather than null, so
            // handlers can index RawData.Length without a null check.
            if (pkt.lpData != IntPtr.Zero && pkt.nDataLength > 0)
            {
                RawData = new byte[pkt.nDataLength];
                Marshal.Copy(pkt.lpData, RawData, 0, pkt.nDataLength);
            }
            else
                RawData = Array.Empty<byte>();
        }
    }

    public class ReceiveRealDataEventArgs : EventArgs
    {
        public RECV_REAL_PACKET Packet { get; }
        public byte[] RawData { get; }
        /// <summary>
        /// Copies pszData the same way as ReceiveDataEventArgs. A missing pointer or non-positive
        /// length gives an empty array.
        /// </summary>
        public ReceiveRealDataEventArgs(RECV_REAL_PACKET pkt)
        {
            Packet = pkt;
            if (pkt.pszData != IntPtr.Zero && pkt.nDataLength > 0)
            {
                RawData = new byte[pkt.nDataLength];
                Marshal.Copy(pkt.pszData, RawData, 0, pkt.nDataLength);
            }
            else
                RawData = Array.Empty<byte>();
        }
    }

    public class MessageEventArgs : EventArgs
    {
        public int RequestID { get; }
        public string MsgCode { get; }
        public string Message { get; }
        public bool IsError { get; }
        /// <summary>
        /// Every field is taken from the packet at construction, so the event args stay valid after
        /// the native message is released.
        /// </summary>
        public MessageEventArgs(MSG_PACKET pkt, bool isError)
        {
            RequestID = pkt.nRequestID;
            MsgCode = pkt.szMsgCode?.Trim() ?? "";
            // Reads exactly nMsgDataLength bytes as ANSI text and trims it. A null lpMsgData gives
            // an empty string.
            Message = pkt.lpMsgData != IntPtr.Zero ? Marshal.PtrToStringAnsi(pkt.lpMsgData, pkt.nMsgDataLength)?.Trim() ?? "" : "";
            IsError = isError;
        }
    }

    // ==========================================
    // byte[] → Block 구조체 파싱
    // ==========================================
    public static class BlockParser
    {
        /// <summary>
        /// byte[] → C# 블록 구조체 변환 (Marshal.PtrToStructure 사용)
        /// 구조체를 C++ 스타일로 정의하여 패딩 없이 바이트 배열에서 읽음
        /// </summary>
        public static T Parse<T>(byte[] raw, int offset = 0) where T : struct
        {
            // The struct's marshalled size sets how many bytes are consumed. If raw has fewer than
            // offset + sz bytes, Marshal.Copy throws rather than reading a partial block.
            int sz = Marshal.SizeOf<T>();
            IntPtr p = Marshal.AllocHGlobal(sz);
            // The bytes go through a temporary unmanaged buffer because PtrToStructure needs a
            // pointer. The finally frees that buffer even when the copy or conversion throws.
            try { Marshal.Copy(raw, offset, p, sz); return Marshal.PtrToStructure<T>(p); }
            finally { Marshal.FreeHGlobal(p); }
        }

        /// <summary>블록 배열 파싱 (반복)</summary>
        public static T[] ParseArray<T>(byte[] raw, int offset = 0) where T : struct
        {
            int itemSize = Marshal.SizeOf<T>();
            // Whole items only, so trailing bytes are ignored. For example, 105 bytes with offset
            // 5 and a 20-byte item gives (105 - 5) / 20 = 5 items.
            int count = (raw.Length - offset) / itemSize;
            T[] results = new T[count];
            // One unmanaged buffer of a single item's size is reused for every element and freed
            // once after the loop.
            IntPtr p = Marshal.AllocHGlobal(itemSize);
            try
            {
                for (int i = 0; i < count; i++)
                {
                    Marshal.Copy(raw, offset + i * itemSize, p, itemSize);
                    results[i] = Marshal.PtrToStructure<T>(p);
                }
            }
            finally { Marshal.FreeHGlobal(p); }
            return results;
        }
    }

    // ==========================================
    // xingAPI — 메인 API 클라이언트
    // ==========================================
    /// DOT NET 기반 xingAPI 실시간 조회 및 주문 클라이언트이다.
    public class XingApiClient : IDisposable
    {
        /// <summary>
        /// Created on _uiThread so its handle belongs to that thread's message loop. The
        /// constructor waits for it, so it is set once construction returns.
        /// </summary>
        private MsgWindow? _window;
        /// <summary>
        /// SafeInvoke compares the current thread with this one to decide whether to run an action
        /// directly.
        /// </summary>
        private Thread? _uiThread;
        /// <summary>
        /// Set at the start of Dispose, so a second call returns immediately.
        /// </summary>
        private bool _disposed;

        // ==========================================
        // 이벤트 (호스트에서 구독)
        // ==========================================
        /// <summary>로그인 결과 수신 이벤트</summary>
        public event EventHandler<LoginEventArgs>? OnLogin;
        /// <summary>TR 데이터 수신 이벤트</summary>
        public event EventHandler<ReceiveDataEventArgs>? OnReceiveData;
        /// <summary>실시간 데이터 수신 이벤트</summary>
        public event EventHandler<ReceiveRealDataEventArgs>? OnReceiveRealData;
        /// <summary>메시지/오류 수신 이벤트</summary>
        public event EventHandler<MessageEventArgs>? OnMessage;
        /// <summary>연결 해제 이벤트</summary>
        public event EventHandler? OnDisconnected;
        /// <summary>요청 타임아웃 이벤트</summary>
        public event EventHandler<int>? OnTimeout;
        /// <summary>요청 데이터 해제 이벤트</summary>
        public event EventHandler<int>? OnReleaseData;
        // HTS 연동 LinkData 수신 이벤트
        public event EventHandler<LINKDATA_RECV_MSG>? OnReceiveLinkData;

        /// <summary>
        /// Starts the window thread and blocks until the window exists, so every method can use
        /// _window and its Handle once the constructor returns.
        /// </summary>
        public XingApiClient()
        {
            // UI 메시지 루프 — STA 스레드에서 메시지 처리
            // ETK_SetMainWnd는 UI 스레드(SafeInvoke)에서만 호출하도록 지연
            var ready = new ManualResetEventSlim(false);
            _uiThread = new Thread(() =>
            {
                // The window is created on the new thread, which owns its handle. Messages posted
                // to that handle are handled by the Application.Run loop started two lines later.
                _window = new MsgWindow(this);
                ready.Set();
                Application.Run();
            });
            // The thread must be set to STA before Start, because the apartment state cannot be
            // changed once the thread is running.
            _uiThread.SetApartmentState(ApartmentState.STA);
            // As a background thread, the message loop does not keep the process alive when the
            // other threads end.
            _uiThread.IsBackground = true;
            _uiThread.Start();
            // Returns only after ready.Set, which comes after _window has been assigned.
            ready.Wait();
        }

        // ==========================================
        // 연결/로그인
        // ==========================================

        /// Connect API를 xingAPI 규격으로 호출한다.
        public bool Connect(string ip = "demo.ebestsec.co.kr", int port = 20001, int timeoutMs = 10000)
        {
            // The window is registered and connected from its own thread; native callbacks are
            // sent to this window handle. XM.BASE sets the message base that the XM
            // constants expect.
            return _window!.SafeInvoke(() =>
            {
                // The window is registered before ETK_Connect, and both calls run on the window's
                // thread. If SafeInvoke gives up after 10 seconds, Connect returns false.
                NativeMethods.ETK_SetMainWnd(_window.Handle); // ★ UI 스레드에서 윈도우 등록
                return NativeMethods.ETK_Connect(_window.Handle, ip, port, XM.BASE, timeoutMs, -1);
            });
        }

        /// IsConnected API를 xingAPI 규격으로 호출한다.
        public bool IsConnected() => NativeMethods.ETK_IsConnected();

        /// Disconnect API를 xingAPI 규격으로 호출한다.
        public void Disconnect() => _window!.SafeInvoke(() => NativeMethods.ETK_Disconnect());

        /// Login API를 xingAPI 규격으로 호출한다.
        public bool Login(string id, string pwd, string certPwd = "", int type = 0,
            bool showCertErrDlg = false)
            => _window!.SafeInvoke(() => NativeMethods.ETK_Login(_window.Handle, id, pwd, certPwd, type, showCertErrDlg));

        /// 블록 구조체를 입력으로 Request API를 xingAPI 규격으로 호출한다.
        public int Request<TIn>(string trCode, TIn inBlock, bool next = false, string continueKey = "", int timeoutSec = 30) where TIn : struct
        {
            // The native side receives exactly the marshalled size of TIn as the input length.
            int size = Marshal.SizeOf<TIn>();
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                // false: the fresh unmanaged buffer holds no earlier struct to destroy before
                // writing.
                Marshal.StructureToPtr(inBlock, ptr, false);
                // Returns -1 when SafeInvoke drops the call. The finally frees ptr only after
                // SafeInvoke returns, and SafeInvoke does not return while the action is running.
                return _window!.SafeInvoke(() => NativeMethods.ETK_Request(_window.Handle, trCode, ptr, size, next, continueKey, timeoutSec), -1);
            }
            finally { Marshal.FreeHGlobal(ptr); }
        }

        /// Request API를 xingAPI 규격으로 호출한다.
        public int Request(string trCode, byte[] inData, bool next = false, string continueKey = "", int timeoutSec = 30, System.Action<int>? onReqId = null)
        {
            // An empty or null input becomes one zero byte, so ETK_Request always gets a valid
            // pointer and a length of at least 1.
            if (inData == null || inData.Length == 0) inData = new byte[1];
            IntPtr ptr = Marshal.AllocHGlobal(inData.Length);
            try
            {
                Marshal.Copy(inData, 0, ptr, inData.Length);
                return _window!.SafeInvoke(() =>
                {
                    // A null continue key is sent as an empty string.
                    int reqId = NativeMethods.ETK_Request(_window.Handle, trCode, ptr, inData.Length, next, continueKey ?? "", timeoutSec);
                    // onReqId runs on the window thread inside this same action, so it finishes
                    // before that thread can dispatch any XM_RECEIVE_DATA for the new request.
                    // Only non-negative ids are reported.
                    if (reqId >= 0) onReqId?.Invoke(reqId);
                    return reqId;
                }, -1);
            }
            finally { Marshal.FreeHGlobal(ptr); }
        }

        /// RequestService API를 xingAPI 규격으로 호출한다.
        public int RequestService(string trCode, string data)
            => _window!.SafeInvoke(() => NativeMethods.ETK_RequestService(_window.Handle, trCode ?? "", data ?? ""), -1);

        /// RequestServiceRaw API를 xingAPI 규격으로 호출한다.
        public int RequestServiceRaw(string trCode, byte[] data)
        {
            // Empty or null data is sent through the string overload with an empty string instead
            // of a null pointer.
            if (data == null || data.Length == 0) return RequestService(trCode, "");
            IntPtr ptr = Marshal.AllocHGlobal(data.Length);
            try { Marshal.Copy(data, 0, ptr, data.Length);
                // The native call gets only the pointer, not a length. The buffer stays allocated
                // until SafeInvoke returns, and -1 means the call was dropped.
                return _window!.SafeInvoke(() => NativeMethods.ETK_RequestServiceRaw(_window.Handle, trCode ?? "", ptr), -1); }
            finally { Marshal.FreeHGlobal(ptr); }
        }

        /// RequestLinkToHTS API를 xingAPI 규격으로 호출한다.
        public int RequestLinkToHTS(string linkKey, string data, string? filler = null)
            => _window!.SafeInvoke(() => NativeMethods.ETK_RequestLinkToHTS(_window.Handle, linkKey ?? "", data ?? "", filler ?? ""), -1);

        /// Decompress API를 xingAPI 규격으로 호출한다.
        public byte[]? Decompress(byte[] src, int srcLen)
        {
            if (src == null || srcLen <= 0) return null;
            // The output buffer is sized from the input. For srcLen = 100 it holds 100 * 20 + 8192
            // = 10192 bytes.
            byte[] dest = new byte[srcLen * 20 + 8192];
            int result = NativeMethods.ETK_Decompress(src, dest, srcLen);
            if (result <= 0) return null;
            // The reported size is capped at the buffer length, so the Array.Copy below cannot
            // overrun dest.
            if (result > dest.Length) result = dest.Length;
            byte[] actual = new byte[result];
            Array.Copy(dest, actual, result);
            return actual;
        }

        // ==========================================
        // 실시간 시세
        // ==========================================

        /// AdviseReal API를 xingAPI 규격으로 호출한다.
        public bool AdviseReal(string trCode, string key)
        {
            // The length is counted in EUC-KR bytes, not characters. Six ASCII digits give 6,
            // while each Korean character adds 2.
            int keyLenBytes = XingEncoding.EUCKR.GetByteCount(key);
            // Unlike the request methods, this calls the DLL directly on the caller's thread using
            // the window handle.
            return NativeMethods.ETK_AdviseRealData(_window!.Handle, trCode, key, keyLenBytes);
        }

        /// UnadviseReal API를 xingAPI 규격으로 호출한다.
        public bool UnadviseReal(string trCode, string key)
        {
            int keyLenBytes = XingEncoding.EUCKR.GetByteCount(key);
            return NativeMethods.ETK_UnadviseRealData(_window!.Handle, trCode, key, keyLenBytes);
        }

        // ==========================================
        // 계좌
        // ==========================================

        /// GetAccountList API를 xingAPI 규격으로 호출한다.
        public List<string> GetAccountList()
        {
            // The count is read once, and each index below is fetched with a separate call.
            int cnt = NativeMethods.ETK_GetAccountListCount();
            var list = new List<string>(cnt);
            // One 20-character builder is reused for every account. Its capacity is passed as the
            // buffer size, and it is cleared before each fetch.
            var sb = new System.Text.StringBuilder(20);
            for (int i = 0; i < cnt; i++)
            {
                sb.Clear();
                NativeMethods.ETK_GetAccountList(i, sb, sb.Capacity);
                list.Add(sb.ToString());
            }
            return list;
        }

        /// GetAccountName API를 xingAPI 규격으로 호출한다.
        public string GetAccountName(string accNo)
        {
            // The builder's capacity of 100 is passed as the buffer size, and the result is
            // trimmed. The two methods below follow the same pattern.
            var sb = new System.Text.StringBuilder(100);
            NativeMethods.ETK_GetAccountName(accNo, sb, sb.Capacity);
            return sb.ToString().Trim();
        }

        /// GetAcctDetailName API를 xingAPI 규격으로 호출한다.
        public string GetAcctDetailName(string accNo)
        {
            var sb = new System.Text.StringBuilder(100);
            NativeMethods.ETK_GetAcctDetailName(accNo, sb, sb.Capacity);
            return sb.ToString().Trim();
        }

        /// GetAcctNickname API를 xingAPI 규격으로 호출한다.
        public string GetAcctNickname(string accNo)
        {
            var sb = new System.Text.StringBuilder(100);
            NativeMethods.ETK_GetAcctNickname(accNo, sb, sb.Capacity);
            return sb.ToString().Trim();
        }

        /// GetETKMedia API를 xingAPI 규격으로 호출한다.
        public string GetETKMedia()
        {
            // ETK_GetETKMedia takes no size argument, so the builder's capacity of 32 is the only
            // room it gets.
            var sb = new System.Text.StringBuilder(32);
            NativeMethods.ETK_GetETKMedia(sb);
            return sb.ToString().Trim();
        }

        /// GetLastErrorMessage API를 xingAPI 규격으로 호출한다.
        public string GetLastErrorMessage()
        {
            // The latest error code is read first and then looked up. The result has the form
            // "[code] text", for example "[5] " followed by the DLL's message.
            int code = NativeMethods.ETK_GetLastError();
            var sb = new System.Text.StringBuilder(256);
            NativeMethods.ETK_GetErrorMessage(code, sb, sb.Capacity);
            return $"[{code}] {sb}";
        }

        /// GetErrorMessage API를 xingAPI 규격으로 호출한다.
        public string GetErrorMessage(int code)
        {
            var sb = new System.Text.StringBuilder(256);
            NativeMethods.ETK_GetErrorMessage(code, sb, sb.Capacity);
            return $"[{code}] {sb}";
        }

        // ==========================================
        // 이벤트 발생 (내부용)
        // ==========================================
        internal void RaiseLogin(string code, string msg) => OnLogin?.Invoke(this, new LoginEventArgs(code, msg));
        /// <summary>
        /// Every Raise method runs synchronously on the window thread from WndProc. A slow handler
        /// therefore delays all later XM messages and every pending SafeInvoke call.
        /// </summary>
        internal void RaiseReceiveData(RECV_PACKET pkt) => OnReceiveData?.Invoke(this, new ReceiveDataEventArgs(pkt));
        internal void RaiseReceiveRealData(RECV_REAL_PACKET pkt) => OnReceiveRealData?.Invoke(this, new ReceiveRealDataEventArgs(pkt));
        internal void RaiseMessage(MSG_PACKET pkt, bool isError) => OnMessage?.Invoke(this, new MessageEventArgs(pkt, isError));
        internal void RaiseDisconnected() => OnDisconnected?.Invoke(this, EventArgs.Empty);
        internal void RaiseTimeout(int reqId) => OnTimeout?.Invoke(this, reqId);
        internal void RaiseReleaseData(int reqId) => OnReleaseData?.Invoke(this, reqId);
        internal void RaiseReceiveLinkData(LINKDATA_RECV_MSG linkMsg) => OnReceiveLinkData?.Invoke(this, linkMsg);

        /// AdviseLinkFromHTS API를 xingAPI 규격으로 호출한다.
        public void AdviseLinkFromHTS() => _window!.SafeInvoke(() => NativeMethods.ETK_AdviseLinkFromHTS(_window.Handle));
        /// UnAdviseLinkFromHTS API를 xingAPI 규격으로 호출한다.
        public void UnAdviseLinkFromHTS() => _window!.SafeInvoke(() => NativeMethods.ETK_UnAdviseLinkFromHTS(_window.Handle));
        /// Dispose API를 xingAPI 규격으로 호출한다.
        public void Dispose()
        {
            if (_disposed) return;
            // The flag is set before any work, so a repeated call or the finalizer after a failed
            // shutdown does nothing.
            _disposed = true;
            try
            {
                // Teardown order: unregister the window from the DLL, disconnect, destroy the
                // handle, then end Application.Run. The handle is destroyed while the loop that
                // owns it is still running.
                _window?.SafeInvoke(() =>
                {
                    // Any exception from this block is swallowed by the empty catch, so Dispose
                    // does not throw. The thread is then given up to 3 seconds to finish.
                    NativeMethods.ETK_UnadviseWindow(_window.Handle);
                    NativeMethods.ETK_Disconnect();
                    _window.DestroyHandle();
                    Application.ExitThread(); // UI 메시지 루프 중지
                });
            }
            catch { }
            // UI 스레드 종료 대기 (리소스 누수 방지)
            if (_uiThread != null && _uiThread.IsAlive)
                _uiThread.Join(3000);
            // static 핸들러 정리 (메모리 누수 방지)
            // DebugLog 해제
            EbestQuery.RawQuery.DebugLog = null;
            // Dispose has done the finalizer's work, so the finalizer is not queued.
            GC.SuppressFinalize(this);
        }

        // 소멸자: Dispose 미호출 시 리소스 해제
        /// 파괴자
        ~XingApiClient() => Dispose();

        // ==========================================
        // 메시지 윈도우 (동기 호출은 SafeInvoke로 UI 스레드에서 실행)
        // ==========================================
        private sealed class MsgWindow : NativeWindow
        {
            /// <summary>
            /// Receives every decoded XM message through the Raise methods. SafeInvoke also reads
            /// its _uiThread.
            /// </summary>
            private readonly XingApiClient _owner;
            /// <summary>
            /// A single slot holding at most one queued action. The lock in SafeInvoke keeps
            /// callers from sharing it, and WndProc takes the action out of it.
            /// </summary>
            private System.Action? _pending;

            /// <summary>
            /// Must run on the thread that will pump messages, because the handle created here
            /// belongs to the creating thread.
            /// </summary>
            public MsgWindow(XingApiClient owner)
            {
                _owner = owner;
                // No window style is set, so the window is not shown. It only gives the DLL and
                // PostMessage a handle to send to.
                CreateHandle(new CreateParams { Caption = "XingApiMsgWnd" });
            }

            // ★ PostMessage 방식: 실제 윈도우 메시지 루프(Application.Run)가 있는 스레드로 작업 전달
            private const int WM_INVOKE = 0x8001;
            /// <summary>
            /// PostMessage queues the message and returns without waiting, so the caller can then
            /// wait on its own event with a timeout.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern bool PostMessage(IntPtr h, int msg, IntPtr w, IntPtr l);

            // 스레드 안전 락 (_pending 동시 접근 방지)
            private readonly object _invokeLock = new object();

            /// <summary>
            /// Runs the action on the window's thread and waits for it. When the wait times out
            /// before the action has started, it returns without running it and without an error.
            /// </summary>
            public void SafeInvoke(System.Action a)
            {
                // On the window thread itself the action runs inline. Posting and waiting there
                // would deadlock, since this thread is the one that must handle WM_INVOKE.
                if (Thread.CurrentThread == _owner._uiThread) { a(); return; }
                // The lock lets only one call use _pending at a time, so a second caller cannot
                // overwrite a queued action that is still awaited.
                lock (_invokeLock)
                {
                    using (var ev = new System.Threading.ManualResetEventSlim(false))
                    {
                        // Captures an exception from the window thread so it can be rethrown below
                        // on the caller's thread.
                        Exception? ex = null;
                        int state = 0; // 0: queued, 1: running, 2: given up by the caller
                        // An exception is caught on the window thread and thrown again on the
                        // caller's thread. ev.Set in finally wakes the caller whether or not the
                        // action fails. An action its caller has given up on does not run.
                        _pending = () => { if (Interlocked.CompareExchange(ref state, 1, 0) != 0) return; try { a(); } catch (Exception e) { ex = e; } finally { ev.Set(); } };
                        // Queues the wake-up after _pending is set, so WndProc always finds the
                        // action when the message arrives.
                        PostMessage(this.Handle, WM_INVOKE, IntPtr.Zero, IntPtr.Zero);
                        // 10초 타임아웃으로 데드락 방지: 아직 시작하지 않은 작업은 취소되어 나중에도 실행되지 않는다
                        if (!ev.Wait(10000) && Interlocked.CompareExchange(ref state, 2, 0) == 0)
                        {
                            System.Diagnostics.Debug.WriteLine("[SafeInvoke] 10초 타임아웃! 데드락 의심");
                            return;
                        }
                        // Already running: its buffers stay allocated until it has finished.
                        ev.Wait();
                        // The action has finished at this point. If it threw, the same exception
                        // object is thrown here to the caller.
                        if (ex != null) throw ex;
                    }
                }
            }

            /// <summary>Returns timedOut when the call was dropped after the 10-second wait.</summary>
            public T SafeInvoke<T>(System.Func<T> f, T timedOut = default!)
            {
                // The value stays timedOut when the action is dropped, because the lambda that
                // assigns result never runs.
                T result = timedOut;
                SafeInvoke(() => { result = f(); });
                return result;
            }

            /// <summary>
            /// Handles the SafeInvoke wake-up and each XM notification. Handled messages return
            /// without calling base.WndProc, and everything else goes to the default handling.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                // WM_INVOKE takes the action queued by SafeInvoke and runs it on this thread. It is
                // taken and cleared in one step, so an action a next caller queues meanwhile stays.
                if (m.Msg == WM_INVOKE)
                {
                    // Exchange reads the slot and empties it in one step. A duplicate or stale
                    // WM_INVOKE then finds null and does nothing.
                    System.Action a = Interlocked.Exchange(ref _pending, null);
                    a?.Invoke();
                    return;
                }

                switch (m.Msg)
                {
                    // WParam and LParam point to ANSI strings holding the result code and the
                    // message. A null pointer becomes an empty string.
                    case XM.XM_LOGIN:
                        {
                            string code = Marshal.PtrToStringAnsi(m.WParam) ?? "";
                            string msg = Marshal.PtrToStringAnsi(m.LParam) ?? "";
                            _owner.RaiseLogin(code, msg);
                        }
                        break;

                    case XM.XM_RECEIVE_DATA:
                        HandleReceiveData(m);
                        break;

                    case XM.XM_RECEIVE_REAL_DATA:
                        {
                            // Both real-time kinds carry a RECV_REAL_PACKET in LParam and raise
                            // the same event, so handlers cannot tell them apart. The event args
                            // copy the data during the call.
                            RECV_REAL_PACKET pkt = Marshal.PtrToStructure<RECV_REAL_PACKET>(m.LParam);
                            _owner.RaiseReceiveRealData(pkt);
                        }
                        break;

                    case XM.XM_RECEIVE_REAL_DATA_SEARCH:
                        {
                            RECV_REAL_PACKET pkt = Marshal.PtrToStructure<RECV_REAL_PACKET>(m.LParam);
                            _owner.RaiseReceiveRealData(pkt);
                        }
                        break;

                    case XM.XM_DISCONNECT:
                        _owner.RaiseDisconnected();
                        break;

                    case XM.XM_RECEIVE_LINK_DATA:
                        {
                            // The link record is copied out of LParam by value before the event is
                            // raised.
                            var linkMsg = Marshal.PtrToStructure<LINKDATA_RECV_MSG>(m.LParam);
                            _owner.RaiseReceiveLinkData(linkMsg);
                        }
                        break;

                    case XM.XM_TIMEOUT:
                        {
                            // Here LParam carries the request id itself, not a pointer.
                            int reqId = m.LParam.ToInt32();
                            // The order is: free the request's native data, notify RawQuery's
                            // waiting task, then raise OnTimeout. Handlers therefore receive only
                            // the id.
                            NativeMethods.ETK_ReleaseRequestData(reqId);
                            // ★ RawQuery의 대기 중인 태스크에 타임아웃 전달
                            EbestQuery.RawQuery.DispatchTimeout(reqId);
                            _owner.RaiseTimeout(reqId);
                        }
                        break;

                    default:
                        base.WndProc(ref m);
                        return;
                }
            }

            /// <summary>
            /// WParam selects which packet type LParam points to. Any value not listed below is
            /// ignored.
            /// </summary>
            private void HandleReceiveData(Message m)
            {
                int cmd = m.WParam.ToInt32();
                switch (cmd)
                {
                    case XM.REQUEST_DATA:
                        {
                            // The event args copy lpData during RaiseReceiveData. The native
                            // buffer is freed later, when RELEASE_DATA arrives for the same
                            // request.
                            RECV_PACKET pkt = Marshal.PtrToStructure<RECV_PACKET>(m.LParam);
                            _owner.RaiseReceiveData(pkt);
                        }
                        break;
                    case XM.MESSAGE_DATA:
                        {
                            // The event is raised before the release because MessageEventArgs
                            // reads the message text through lpMsgData. Releasing first would
                            // leave that pointer dangling.
                            MSG_PACKET pkt = Marshal.PtrToStructure<MSG_PACKET>(m.LParam);
                            _owner.RaiseMessage(pkt, pkt.nIsSystemError != 0);
                            // ★ xingAPI는 원본 포인터를 직접 ETK_ReleaseMessageData로 넘겨야 정상 해제됨
                            NativeMethods.ETK_ReleaseMessageData(m.LParam);
                        }
                        break;
                    case XM.SYSTEM_ERROR:
                        {
                            MSG_PACKET pkt = Marshal.PtrToStructure<MSG_PACKET>(m.LParam);
                            // A system error is always reported with isError set to true, whatever
                            // the nIsSystemError field holds. It is then released the same way as
                            // a normal message.
                            _owner.RaiseMessage(pkt, true);
                            NativeMethods.ETK_ReleaseMessageData(m.LParam);
                        }
                        break;
                    case XM.RELEASE_DATA:
                        {
                            // The request id arrives in LParam. Its data is freed before
                            // OnReleaseData is raised, so handlers must not read the native
                            // buffer.
                            int reqId = m.LParam.ToInt32();
                            NativeMethods.ETK_ReleaseRequestData(reqId);
                            _owner.RaiseReleaseData(reqId);
                        }
                        break;
                }
            }

        }
    }
}
