/*
 * Exposes one shared encoding for code page 949.
 */
using System.Text;

namespace COPYTRADE.Xing
{
    static class XingEncoding
    {
        /// <summary>
        /// Built once, on first use of the class.
        /// </summary>
        public static readonly Encoding EUCKR = Encoding.GetEncoding(949);
    }
}
