/*
 * MyLog instances pair a message with the time they were created. WriteDailyLog appends
 * timestamped lines to a per-day file under LOG_DIR. On the first write of each day it switches
 * files and prunes old ones, all under one static lock, and it swallows any failure. The tagged
 * methods echo to the console and pass the text to MyGlobal.RunEventTrProcess, ignoring exceptions
 * from it.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using static COPYTRADE.BOYOO;

namespace COPYTRADE
{
    public class MyLog
    {
        public DateTime time { get; set; }
        public string msg { get; set; }

        public MyLog(string _msg)
        {
            time = DateTime.Now;
            msg = _msg;
        }

        private static readonly object objLogFile = new object();
        /// <summary>
        /// Starts empty, so the first write always takes the rollover branch, which creates the
        /// directory and prunes.
        /// </summary>
        private static string 현재로그일자 = "";
        private static string 현재로그경로 = "";
        private const string LOG_DIR = @"C:\CopyTrade";
        private const int 보관일수 = 30;

        public static void WriteDailyLog(string _msg)
        {
            try
            {
                DateTime now = DateTime.Now;
                string today = now.ToString("yyyyMMdd");
                lock (objLogFile)
                {
                    if (today != 현재로그일자)
                    {
                        현재로그일자 = today;
                        현재로그경로 = System.IO.Path.Combine(LOG_DIR, "log_" + today + ".txt");
                        if (!System.IO.Directory.Exists(LOG_DIR))
                            System.IO.Directory.CreateDirectory(LOG_DIR);
                        오래된로그삭제();
                    }
                    // A line reads like "09:05:03.120 text". The timestamp is taken before the
                    // lock, so lines from racing threads can land slightly out of time order.
                    System.IO.File.AppendAllText(현재로그경로, string.Format("{0:HH:mm:ss.fff} {1}{2}", now, _msg, Environment.NewLine), System.Text.Encoding.UTF8);
                }
            }
            catch { }
        }

        private static void 오래된로그삭제()
        {
            try
            {
                // Files dated before midnight 30 days ago are deleted: one dated 31 days back
                // goes, one dated 30 days back is kept.
                DateTime cutoff = DateTime.Now.Date.AddDays(-보관일수);
                foreach (string f in System.IO.Directory.GetFiles(LOG_DIR, "log_*.txt"))
                {
                    string name = System.IO.Path.GetFileNameWithoutExtension(f);  // log_YYYYMMDD
                    // "log_" plus eight digits is 12 characters, so other names matching the
                    // pattern are left alone.
                    if (name.Length != 12) continue;
                    DateTime d;
                    if (DateTime.TryParseExact(name.Substring(4), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d))
                    {
                        if (d < cutoff)
                            System.IO.File.Delete(f);
                    }
                }
            }
            catch { }
        }
        public static void WriteLoginLog(string _msg)
        {
            Console.WriteLine("[LOGIN] " + _msg);
            try { MyGlobal.RunEventTrProcess(_msg); } catch { }
        }

        public static void WriteNetLog(string _msg)
        {
            Console.WriteLine("[NET] " + _msg);
            try { MyGlobal.RunEventTrProcess(_msg); } catch { }
        }

        public static void AddLogMM(string _msg)
        {
            Console.WriteLine("[MM] " + _msg);
            try { MyGlobal.RunEventTrProcess(_msg); } catch { }
        }
    }
}
