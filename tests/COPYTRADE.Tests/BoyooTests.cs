/*
 * Checks BOYOO's static holdings and open-order lists through their create, find and remove calls,
 * and which open orders its give-up list picks under Choojong's settings. Each test starts and
 * ends with StaticState.Reset, and the "static" collection keeps xUnit from running these tests
 * alongside others that share that state.
 */
using System;
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>Holdings and open orders kept in BOYOO, and the list of open orders to give up.</summary>
    [Collection("static")]
    public class BoyooTests : IDisposable
    {
        public BoyooTests() => StaticState.Reset();
        public void Dispose() => StaticState.Reset();

        [Fact]
        public void HoldingsAreKeptPerStockDriverAndLoanDate()
        {
            JM 삼성 = StaticState.Stock("005930", 10000), 하닉 = StaticState.Stock("000660", 20000);
            BOYOO.보유생성(삼성, "현금", 10, 10, 9000, 90000, 0, 0, 0, "", "", 0, 0, "A");
            BOYOO.보유생성(삼성, "신용", 5, 5, 9000, 45000, 0, 0, 0, "20240105", "20240705", 0, 0, "A");
            BOYOO.보유생성(하닉, "현금", 2, 2, 20000, 40000, 0, 0, 0, "", "", 0, 0, "B");
            // A second cash lot for the same stock, driver and loan date is dropped, neither added
            // nor merged: the count stays 3 and the lot keeps its 10 shares.
            BOYOO.보유생성(삼성, "현금", 99, 99, 1, 99, 0, 0, 0, "", "", 0, 0, "A");
            Assert.Equal(3, BOYOO.CntHave);
            // A cash lot is keyed by DateTime.MaxValue and a credit lot by its loan date, and the
            // keys come out in date order.
            Assert.Equal(new[] { new DateTime(2024, 1, 5), DateTime.MaxValue }, 삼성.haveDic["A"].Keys);
            Assert.Equal(신용구분.신용, 삼성.haveDic["A"][new DateTime(2024, 1, 5)].신용구분);
            Assert.Equal(10, 삼성.haveDic["A"][DateTime.MaxValue].보유수량);
            Assert.Equal("B", BOYOO.보유찾기("000660").운전자);

            // Removal matches the driver too, so asking for driver B leaves A's cash lot in place.
            BOYOO.보유제거("005930", DateTime.MaxValue, "B");
            Assert.Equal(3, BOYOO.CntHave);
            BOYOO.보유제거("005930", DateTime.MaxValue, "A");
            Assert.Equal(2, BOYOO.CntHave);
            // With the cash lot gone, the search by code returns the remaining credit lot of 5.
            Assert.Equal(5, BOYOO.보유찾기("005930").보유수량);
            BOYOO.보유제거("005930", new DateTime(2024, 1, 5), "A");
            Assert.Null(BOYOO.보유찾기("005930"));
            Assert.NotNull(BOYOO.보유찾기("000660"));
        }

        [Fact]
        public void OpenOrdersAreFoundAndRemovedByOrderNumber()
        {
            JM jm = StaticState.Stock("005930", 10000);
            for (int i = 1; i <= 3; i++)
                BOYOO.미체결생성(jm, i.ToString(), "", "2", "매수", 10 * i, 0, 10 * i, 10000, "00", "A");
            // Orders 1 to 3 hold 10, 20 and 30 shares; removing "2" leaves the other two reachable
            // by number.
            Assert.Equal(20, BOYOO.미체결찾기("2").주문수량);
            BOYOO.미체결제거("2");
            Assert.Null(BOYOO.미체결찾기("2"));
            Assert.Equal(2, BOYOO.CntNone);
            Assert.Equal(30, BOYOO.미체결찾기("3").주문수량);
            Assert.Equal(10, BOYOO.미체결찾기("1").주문수량);
        }

        [Fact]
        public void OpenOrdersAreGivenUpByAgeAndByPriceRise()
        {
            JM jm = StaticState.Stock("005930", 10400);
            BOYOO.미체결생성(jm, "1", "", "2", "매수", 10, 0, 10, 10400, "00", "A").생성시각 = DateTime.Now.AddSeconds(-301);
            BOYOO.미체결생성(jm, "2", "", "2", "매수", 10, 0, 10, 10400, "00", "A");
            BOYOO.미체결생성(jm, "3", "", "2", "매수", 10, 0, 10, 10000, "00", "B");
            BOYOO.미체결생성(jm, "4", "", "2", "매수", 10, 0, 10, 10200, "00", "B");
            BOYOO.미체결생성(jm, "5", "", "2", "매수", 10, 0, 10, 9000, "00", "");
            BOYOO.미체결생성(jm, "6", "", "2", "매수", 10, 0, 10, 9000, "00", "C");
            BOYOO.미체결생성(jm, "7", "", "2", "매수", 10, 0, 10, 10000, "00", "A").생성시각 = DateTime.Now.AddSeconds(-301);
            // With every give-up switch off nothing is picked, not even the two orders created 301
            // seconds ago.
            Assert.Empty(BOYOO.미체결포기리스트생성());

            // Here slot 0 acts for driver A and slot 1 for B. Orders 1 and 7 go by age. Order 3
            // goes because 10,000 to 10,400 is a 4% rise, over the 3% limit. Order 4 stays, since
            // 10,200 to 10,400 is about 1.96%. Orders 5 and 6 rise over 15% but belong to the
            // empty driver and C, whose settings stay off.
            Choojong.미체결포기시간사용[0] = true;
            Choojong.미체결포기비율사용[0] = Choojong.미체결포기비율사용[1] = true;
            Choojong.미체결포기비율[0] = Choojong.미체결포기비율[1] = 3;
            var 포기 = BOYOO.미체결포기리스트생성().ConvertAll(n => n.주문번호);
            포기.Sort();
            Assert.Equal(new[] { "1", "3", "7" }, 포기);
        }
    }
}
