/*
 * Reset writes fixed defaults into every per-driver Choojong slot, the top switches and the fund
 * fields. It also replaces BOYOO's holding and order arrays with empty ones and clears jmDic.
 * Stock builds a priced entry that tests pass to BOYOO, MyTxt and MySocket.
 */
using System;
using System.Collections.Generic;

namespace COPYTRADE.Tests
{
    /// <summary>Puts the shared static state (Choojong settings, BOYOO, MyGlobal.jmDic) back to its start values.</summary>
    static class StaticState
    {
        public static void Reset()
        {
            // The loop runs to Choojong.운전자수, so every per-driver array must be at least that
            // long.
            for (int i = 0; i < Choojong.운전자수; i++)
            {
                // Index 6 differs from the other drivers: ratio 1 and auto-correct sell off.
                Choojong.추종배율[i] = i == 6 ? 1 : 0.01;
                Choojong.추종매수가능[i] = Choojong.신용사용여부[i] = Choojong.지정가틱매수사용[i] = false;
                Choojong.지정가비율[i] = 2.5;
                Choojong.지정가틱[i] = 5;
                Choojong.추종스위치_매수포기금액[i] = Choojong.추종스위치_매수포기비율[i] = false;
                Choojong.추종매수포기호가잔량금액[i] = 10000;
                Choojong.추종매수포기호가잔량비율[i] = 0.3;
                Choojong.미체결포기시간사용[i] = Choojong.미체결포기비율사용[i] = false;
                Choojong.미체결포기시간[i] = 300;
                Choojong.미체결포기비율[i] = 10;
                Choojong.추종매도가능[i] = false;
                Choojong.자동보정매도가능[i] = i != 6;
            }
            Choojong.추종매수가능최상단스위치 = Choojong.추종매도가능최상단스위치 = false;
            Choojong.자동보정매도가능최상단스위치 = true;
            Choojong.운용자금제한 = 100;
            Choojong.운용금잔여 = 0;

            BOYOO.계좌번호 = null;
            BOYOO.Cash = BOYOO.운용금 = 0;
            BOYOO.CntHave = BOYOO.CntNone = 0;
            // Fresh 200-slot arrays with zero counts replace the old ones, so entries from an
            // earlier test cannot reappear.
            BOYOO.ArrayHave = new HAVE[200];
            BOYOO.ArrayNone = new NONE[200];
            MyGlobal.jmDic.Clear();
        }

        /// <summary>A stock in jmDic at the given price, limits ±30%.</summary>
        public static JM Stock(string code, long price)
        {
            // The limits use integer arithmetic: 10,000 gives 13,000 and 7,000, and 9,999 gives
            // 12,998 after truncation.
            var jm = new JM(code, "종목" + code, "KOSPI", false, false, false, false, 0, 0, price, price * 13 / 10, price * 7 / 10);
            jm.현재가 = price;
            MyGlobal.jmDic[code] = jm;
            return jm;
        }
    }
}
