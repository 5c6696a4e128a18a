/*
 * Round-trips the Choojong follow settings through WriteTxt_Choojong and ReadChoojong on a unique
 * temp file, then reads malformed lines to see which values change. It also checks that
 * WriteTxt_Acc writes the login passwords and the account password in a form not found as plain
 * text, and that ReadAcc restores them, including from a file that holds them as plain lines.
 */
using System;
using System.IO;
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>The follow settings file (choojong.txt) written and read back.</summary>
    [Collection("static")]
    public class SettingsFileTests : IDisposable
    {
        /// <summary>
        /// A GUID folder per test instance keeps runs from sharing a file; Dispose deletes the
        /// whole folder.
        /// </summary>
        readonly string 경로 = Path.Combine(Path.GetTempPath(), "copytrade-" + Guid.NewGuid().ToString("N"), "choojong.txt");

        public void Dispose()
        {
            StaticState.Reset();
            if (Directory.Exists(Path.GetDirectoryName(경로))) Directory.Delete(Path.GetDirectoryName(경로), true);
        }

        [Fact]
        public void EverySettingSurvivesTheFile()
        {
            StaticState.Reset();
            // Each value below differs from its reset default, so a setting the file loses would
            // show up as the default.
            Choojong.운용자금제한 = 2500;
            Choojong.추종매수가능최상단스위치 = true;
            Choojong.자동보정매도가능최상단스위치 = false;
            int c = 2;
            Choojong.추종배율[c] = 0.25; Choojong.추종매수가능[c] = true; Choojong.신용사용여부[c] = true;
            Choojong.지정가비율[c] = 1.5; Choojong.지정가틱매수사용[c] = true; Choojong.지정가틱[c] = 3;
            Choojong.추종스위치_매수포기금액[c] = true; Choojong.추종매수포기호가잔량금액[c] = 777;
            Choojong.추종스위치_매수포기비율[c] = true; Choojong.추종매수포기호가잔량비율[c] = 0.45;
            Choojong.미체결포기시간사용[c] = true; Choojong.미체결포기시간[c] = 42;
            Choojong.미체결포기비율사용[c] = true; Choojong.미체결포기비율[c] = 3.5;
            Choojong.추종매도가능[c] = true; Choojong.자동보정매도가능[c] = false;
            // Index 6 has a reset ratio of 1, unlike the 0.01 of the others, and keeps it through
            // the file.
            Choojong.추종매도가능[6] = true;
            MyTxt.WriteTxt_Choojong(경로);

            StaticState.Reset();
            MyTxt.ReadChoojong(경로);
            Assert.Equal(2500, Choojong.운용자금제한);
            Assert.True(Choojong.추종매수가능최상단스위치);
            // The sell top switch was never set, and the auto-correct switch was set false against
            // its default of true.
            Assert.False(Choojong.추종매도가능최상단스위치 || Choojong.자동보정매도가능최상단스위치);
            Assert.Equal(new object[] { 0.25, true, true, 1.5, true, 3, true, 777L, true, 0.45, true, 42, true, 3.5, true, false },
                new object[] { Choojong.추종배율[c], Choojong.추종매수가능[c], Choojong.신용사용여부[c], Choojong.지정가비율[c], Choojong.지정가틱매수사용[c],
                    Choojong.지정가틱[c], Choojong.추종스위치_매수포기금액[c], Choojong.추종매수포기호가잔량금액[c], Choojong.추종스위치_매수포기비율[c],
                    Choojong.추종매수포기호가잔량비율[c], Choojong.미체결포기시간사용[c], Choojong.미체결포기시간[c], Choojong.미체결포기비율사용[c],
                    Choojong.미체결포기비율[c], Choojong.추종매도가능[c], Choojong.자동보정매도가능[c] });
            Assert.True(Choojong.추종매도가능[6]);
            Assert.Equal(1, Choojong.추종배율[6]);

            // After this read, 운용자금제한 and 추종배율[c] equal the reset defaults (100, 0.01). 추종매수가능[c]
            // and 지정가틱[c] equal the values from the earlier read.
            File.WriteAllText(경로, "CASHLIMIT:abc\nRATIO_C:x\nMS_C:0:2\n");
            MyTxt.ReadChoojong(경로);
            Assert.Equal(100, Choojong.운용자금제한);
            Assert.Equal(0.01, Choojong.추종배율[c]);
            Assert.True(Choojong.추종매수가능[c]);
            Assert.Equal(3, Choojong.지정가틱[c]);
        }

        [Fact]
        public void TheLoginFileKeepsNoPasswordInPlainTextAndReadsItBack()
        {
            const string 파일 = @"C:\CopyTrade\acc.txt";
            MySetting.임시자동로그인 = "1";
            MySetting.이베스트아이디 = "test01";
            MySetting.이베스트비밀번호 = "test1234";
            MySetting.이베스트인증비밀번호 = "cert1234";
            BOYOO.계좌번호 = "55501000101";
            BOYOO.계좌비밀번호 = "0000";
            try
            {
                MyTxt.WriteTxt_Acc();
                string 내용 = File.ReadAllText(파일);
                Assert.DoesNotContain("test1234", 내용);
                Assert.DoesNotContain("cert1234", 내용);
                // The account password must not appear as its own "P:" line.
                Assert.DoesNotContain("P:0000" + Environment.NewLine, 내용);

                // The passwords are cleared so ReadAcc has to recover them from the file.
                MySetting.이베스트비밀번호 = MySetting.이베스트인증비밀번호 = null;
                MyTxt.ReadAcc();
                // The account number and password come back into the 임시 settings, not into BOYOO.
                Assert.Equal(new[] { "test01", "test1234", "cert1234", "55501000101", "0000" }, new[] { MySetting.이베스트아이디,
                    MySetting.이베스트비밀번호, MySetting.이베스트인증비밀번호, MySetting.임시계좌번호, MySetting.임시계좌비밀번호 });

                // A file written before the passwords were protected still logs in.
                File.WriteAllText(파일, "PW:test1234\nP:0000\n");
                MyTxt.ReadAcc();
                Assert.Equal(new[] { "test1234", "0000" }, new[] { MySetting.이베스트비밀번호, MySetting.임시계좌비밀번호 });
            }
            finally
            {
                // Runs even when an assert fails, so the fixed file and the static login settings
                // never carry into other tests.
                File.Delete(파일);
                MySetting.임시자동로그인 = MySetting.이베스트아이디 = MySetting.이베스트비밀번호 = MySetting.이베스트인증비밀번호 = null;
                MySetting.임시계좌번호 = MySetting.임시계좌비밀번호 = BOYOO.계좌비밀번호 = null;
            }
        }
    }
}
