// Stand-in for the broker's client DLL (xingAPI.dll) and its server: the entry points that
// shim.c (libxingAPI.so / libuser32.so) forwards to, the packets the DLL hands to the program's
// window, and the posting of window messages through Windows Forms' own XplatUI.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace XingStandIn
{
    public static class Exports
    {
        delegate int 연결D(IntPtr h, IntPtr ip, int port, int msg, int tmo, int maxp);
        delegate int 정수D();
        delegate int 로그인D(IntPtr h, IntPtr id, IntPtr pw, IntPtr cert, int type, int dlg);
        delegate int 요청D(IntPtr h, IntPtr tr, IntPtr data, int size, int next, IntPtr key, int tmo);
        delegate void 번호D(int id);
        delegate void 주소D(IntPtr p);
        delegate int 실시간D(IntPtr h, IntPtr tr, IntPtr data, int len);
        delegate int 창D(IntPtr h);
        delegate int 번호버퍼D(int i, IntPtr buf, int size);
        delegate int 계좌버퍼D(IntPtr acc, IntPtr buf, int size);
        delegate int 게시D(IntPtr h, int msg, IntPtr w, IntPtr l);

        static Delegate[] _keep;

        /// Called by shim.c (once by each of the two libraries built from it): fills its table of entry
        /// points, in the order shim.c numbers them; the first call starts the broker.
        public static void Init(IntPtr table, IntPtr dir)
        {
            bool 처음 = _keep == null;
            _keep = _keep ?? new Delegate[]
            {
                new 연결D(Broker.Connect), new 정수D(() => Broker.연결됨 ? 1 : 0), new 정수D(Broker.Disconnect),
                new 로그인D(Broker.Login), new 요청D(Broker.Request), new 번호D(Broker.ReleaseRequestData),
                new 주소D(Broker.ReleaseMessageData), new 실시간D(Broker.AdviseRealData), new 실시간D(Broker.UnadviseRealData),
                new 창D(Broker.UnadviseWindow), new 정수D(Broker.GetAccountListCount), new 번호버퍼D(Broker.GetAccountList),
                new 정수D(() => Broker.마지막오류), new 번호버퍼D(Broker.GetErrorMessage), new 계좌버퍼D(Broker.GetAccountName),
                new 계좌버퍼D(Broker.GetAcctDetailName), new 계좌버퍼D(Broker.GetAcctNickname), new 주소D(h => { }),
                new 게시D((h, msg, w, l) => Post(h, msg, w, l) ? 1 : 0),
            };
            for (int i = 0; i < _keep.Length; i++)
                Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(_keep[i]));
            if (처음) Broker.Start(Marshal.PtrToStringAnsi(dir));
        }

        // ── 창 메시지 ──
        static MethodInfo _post;
        static Type _msgType;

        public static bool Post(IntPtr h, int msg, IntPtr w, IntPtr l)
        {
            if (_post == null)
            {
                Assembly swf = typeof(System.Windows.Forms.Control).Assembly;
                _msgType = swf.GetType("System.Windows.Forms.Msg");
                _post = swf.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new[] { typeof(IntPtr), _msgType, typeof(IntPtr), typeof(IntPtr) }, null);
            }
            return (bool)_post.Invoke(null, new object[] { h, Enum.ToObject(_msgType, msg), w, l });
        }

        // ── 넘겨주는 메모리 (0으로 채움) ──
        public static IntPtr Alloc(int size)
        {
            IntPtr p = Marshal.AllocHGlobal(Math.Max(size, 1));
            for (int i = 0; i < size; i++) Marshal.WriteByte(p, i, 0);
            return p;
        }

        public static IntPtr AllocBytes(byte[] b)
        {
            IntPtr p = Alloc(b.Length + 1);
            Marshal.Copy(b, 0, p, b.Length);
            return p;
        }

        /// Text the program reads with PtrToStringAnsi, which is UTF-8 under Mono.
        public static IntPtr AllocText(string s) => AllocBytes(Encoding.UTF8.GetBytes(s));

        static void 문자열(IntPtr p, int off, int size, string s)
        {
            byte[] b = Encoding.ASCII.GetBytes(s ?? "");
            for (int i = 0; i < b.Length && i < size - 1; i++) Marshal.WriteByte(p, off + i, b[i]);
        }

        /// RECV_PACKET (Pack=1): 5 ints, szTrCode[11], szContinue[1], szContinueKey[19], szUserData[31], szBlockName[17], lpData.
        public static IntPtr RecvPacket(int id, string tr, string block, IntPtr data, int len)
        {
            IntPtr p = Alloc(107);
            Marshal.WriteInt32(p, 0, id);
            Marshal.WriteInt32(p, 4, len);
            Marshal.WriteInt32(p, 8, len);
            Marshal.WriteInt32(p, 16, 2);
            문자열(p, 20, 11, tr);
            문자열(p, 82, 17, block);
            Marshal.WriteIntPtr(p, 99, data);
            return p;
        }

        /// MSG_PACKET (Pack=1): nRequestID, nIsSystemError, szMsgCode[6], nMsgDataLength, lpMsgData.
        public static IntPtr MsgPacket(int id, bool error, string code, IntPtr text, int len)
        {
            IntPtr p = Alloc(26);
            Marshal.WriteInt32(p, 0, id);
            Marshal.WriteInt32(p, 4, error ? 1 : 0);
            문자열(p, 8, 6, code);
            Marshal.WriteInt32(p, 14, len);
            Marshal.WriteIntPtr(p, 18, text);
            return p;
        }

        /// RECV_REAL_PACKET (Pack=1): szTrCode[4], nKeyLength, szKey[33], szRegKey[33], nDataLength, pszData.
        public static IntPtr RealPacket(string tr, IntPtr data, int len)
        {
            IntPtr p = Alloc(86);
            문자열(p, 0, 4, tr);
            Marshal.WriteInt32(p, 74, len);
            Marshal.WriteIntPtr(p, 78, data);
            return p;
        }

        /// Writes text into a caller's buffer of size bytes (UTF-8, NUL-terminated, cut at a whole character).
        public static int WriteBuffer(IntPtr buf, int size, string s)
        {
            if (buf == IntPtr.Zero || size <= 0) return 0;
            s = s ?? "";
            byte[] b = Encoding.UTF8.GetBytes(s);
            while (b.Length > size - 1) { s = s.Substring(0, s.Length - 1); b = Encoding.UTF8.GetBytes(s); }
            Marshal.Copy(b, 0, buf, b.Length);
            Marshal.WriteByte(buf, b.Length, 0);
            return b.Length;
        }
    }
}
