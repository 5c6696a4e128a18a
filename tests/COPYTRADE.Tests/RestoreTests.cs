/*
 * Exercises MyTxt's holding and order persistence. One test saves per-driver holdings and has
 * Apply운전자Split완료후0424 split the broker's unassigned positions among the saved drivers. Another
 * saves order drivers and reapplies them to orders that lack one. The last runs Apply운전자자동배정,
 * which moves shares from the "" pool to drivers whose snapshot times their ratio exceeds what
 * they hold. Each test starts from a reset, and Dispose deletes both files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>Per-driver holdings and order drivers saved at closing and put back after a restart, and the automatic driver assignment.</summary>
    [Collection("static")]
    public class RestoreTests : IDisposable
    {
        // The code's C:\CopyTrade\… names are literal file names in the working folder here.
        const string 보유파일 = @"C:\CopyTrade\have_state.txt", 주문파일 = @"C:\CopyTrade\none_driver.txt";

        public RestoreTests() => StaticState.Reset();

        public void Dispose()
        {
            StaticState.Reset();
            MyGlobal.운전자보유클리어();
            File.Delete(보유파일);
            File.Delete(주문파일);
        }

        static void 보유(JM jm, string 운전자, long 수량, long 매입, long 평가, string 대출일 = "", long 신용 = 0)
            => BOYOO.보유생성(jm, 대출일 == "" ? "현금" : "신용", 수량, 수량, 매입 / 수량, 매입, 평가, 평가 - 매입, 0, 대출일, "", 신용, 0, 운전자);

        /// <summary>driver:date quantity sellable cost value credit, per bucket.</summary>
        static string 버킷(JM jm) => string.Join(" / ", jm.haveDic.OrderBy(d => d.Key).SelectMany(d => d.Value.Select(h =>
            $"{d.Key}:{(h.Key == DateTime.MaxValue ? "현금" : h.Key.ToString("MMdd"))} {h.Value.보유수량} {h.Value.매도가능수량} {h.Value.매입금액} {h.Value.평가금액} {h.Value.신용금액}")));

        [Fact]
        public void SavedSplitDividesTheBrokersHoldingsAfterRestart()
        {
            JM 삼성 = StaticState.Stock("005930", 10000), 하닉 = StaticState.Stock("000660", 20000);
            보유(삼성, "A", 60, 540_000, 600_000);
            보유(삼성, "B", 50, 475_000, 500_000);
            보유(삼성, "A", 10, 90_000, 100_000, "20240105", 45_000);
            보유(하닉, "C", 5, 100_000, 100_000);
            MyTxt.WriteTxt_HaveState();

            StaticState.Reset();
            삼성 = StaticState.Stock("005930", 11000);
            하닉 = StaticState.Stock("000660", 21000);
            // After the restart every broker holding arrives with driver "", at the new prices.
            보유(삼성, "", 100, 900_000, 1_100_000);
            보유(삼성, "", 10, 90_000, 110_000, "20240105", 45_000);
            보유(하닉, "", 8, 160_000, 168_000);
            MyTxt.Apply운전자Split완료후0424();

            // Saved A=60, B=50 against the broker's 100: A keeps 60, B is cut to 40, its cost scaled by 40/50 and capped by what A left.
            Assert.Equal("A:0105 10 10 90000 110000 45000 / A:현금 60 60 540000 660000 0 / B:현금 40 40 360000 440000 0", 버킷(삼성));
            // C takes its saved 5 of 8; the 3 left stay unassigned, with cost 160,000 − 100,000 =
            // 60,000 and value 3 × 21,000 = 63,000.
            Assert.Equal(":현금 3 3 60000 63000 0 / C:현금 5 5 100000 105000 0", 버킷(하닉));
            // Three 005930 buckets and two 000660 buckets remain; the emptied "" bucket for 005930
            // is removed.
            Assert.Equal(5, BOYOO.CntHave);
            Assert.DoesNotContain(BOYOO.ArrayHave.Take(BOYOO.CntHave), h => h.jm == 삼성 && h.운전자 == "");
        }

        [Fact]
        public void SavedOrderDriversFillOnlyOrdersWithoutOne()
        {
            JM jm = null;
            void 주문(string 번호, string 운전자) => BOYOO.미체결생성(jm, 번호, "", "2", "매수", 10, 0, 10, 10000, "00", 운전자);
            jm = StaticState.Stock("005930", 10000);
            주문("101", "A"); 주문("102", ""); 주문("103", "B");
            MyTxt.WriteTxt_NoneDriverMap();

            StaticState.Reset();
            jm = StaticState.Stock("005930", 10000);
            // 104 has no saved driver, and 103 already has one that differs from the saved B.
            주문("101", null); 주문("102", null); 주문("104", null); 주문("103", "C");
            MyTxt.Apply운전자매핑완료후0425();

            // 101 gets its saved A, 102 keeps its saved empty driver, 104 stays without one, and
            // 103 keeps C over the saved B.
            Assert.Equal(new[] { "101 A", "102 ", "104 ", "103 C" }, BOYOO.ArrayNone.Take(BOYOO.CntNone).Select(n => $"{n.주문번호} {n.운전자}"));
        }

        [Fact]
        public void AutoAssignmentMovesTheShortfallFromTheUnassignedPool()
        {
            Choojong.추종매수가능[0] = true;
            Choojong.추종배율[0] = 0.1;
            Choojong.추종배율[1] = 0.5;
            JM 삼성 = StaticState.Stock("005930", 11000), 하닉 = StaticState.Stock("000660", 21000);
            보유(삼성, "A", 5, 50_000, 55_000);
            보유(삼성, "", 12, 120_000, 132_000);
            보유(삼성, "", 32, 320_000, 352_000, "20240105", 160_000);
            보유(하닉, "", 4, 80_000, 84_000);
            MyGlobal.운전자보유저장("A", DateTime.Now, new List<운전자보유항목> { new 운전자보유항목("005930", 9000, 250), new 운전자보유항목("000660", 20000, 5) });
            MyGlobal.운전자보유저장("B", DateTime.Now, new List<운전자보유항목> { new 운전자보유항목("005930", 9000, 1000) });

            // A's target is 250 × 0.1 = 25 (holds 5): 12 cash shares first, then 8 of the credit lot; 5 × 0.1 rounds up to 1. B's buy switch is off.
            Assert.Equal((2, 21L, 0), MyTxt.Apply운전자자동배정());
            // 8 of the 32-share credit lot moves with cost 320,000 × 8/32 = 80,000 and credit
            // 40,000. A's cash grows to 5 + 12 = 17 shares, with cost 170,000 and value 17 ×
            // 11,000 = 187,000.
            Assert.Equal(":0105 24 24 240000 264000 120000 / A:0105 8 8 80000 88000 40000 / A:현금 17 17 170000 187000 0", 버킷(삼성));
            Assert.Equal(":현금 3 3 60000 63000 0 / A:현금 1 1 20000 21000 0", 버킷(하닉));
            // Reading the file back shows the assignment was saved as well as applied.
            Assert.Equal(25, MyTxt.ReadHaveState()["005930"].Where(h => h.운전자 == "A").Sum(h => h.보유수량));

            // A already holds its target, so the second call moves nothing.
            Assert.Equal((0, 0L, 2), MyTxt.Apply운전자자동배정());
        }
    }
}
