/*
 * Drives Choojong's follow-trade decision for driver A on one stock priced 10,000 and records each
 * order that ReceivedMaemae announces as a "side code quantity price credit loan-date" string. The
 * constructor resets static state and sets an account, 100,000,000 cash, a remaining budget of
 * 100,000, the buy and sell switches for slot 0, a follow ratio of 0.1 and a 40% credit margin.
 * Dispose unsubscribes before the reset so no handler outlives the test.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>Follow-buy and follow-sell rules, as a ReceivedMaemae subscriber sees the orders.</summary>
    [Collection("static")]
    public class ChoojongTests : IDisposable
    {
        readonly List<string> 주문 = new List<string>();
        readonly JM jm;

        public ChoojongTests()
        {
            StaticState.Reset();
            BOYOO.계좌번호 = "55501234501";
            BOYOO.Cash = 100_000_000;
            Choojong.운용금잔여 = 100_000;
            Choojong.추종매수가능최상단스위치 = Choojong.추종매도가능최상단스위치 = true;
            Choojong.추종매수가능[0] = Choojong.추종매도가능[0] = true;
            Choojong.추종배율[0] = 0.1;
            jm = StaticState.Stock("005930", 10000);
            jm.신용증거금율 = 40;
            Choojong.ReceivedMaemae += 받기;
        }

        public void Dispose()
        {
            Choojong.ReceivedMaemae -= 받기;
            StaticState.Reset();
        }

        /// <summary>
        /// TrimEnd drops the trailing space when the loan date is empty.
        /// </summary>
        void 받기(string 구분, string code, long 수량, long 가격, string 신용, string 대출일)
            => 주문.Add($"{구분} {code} {수량} {가격} {신용} {대출일}".TrimEnd());

        List<string> 매수(int 체결수량, bool? 호가확정 = null)
        {
            주문.Clear();
            // The fourth argument 2 makes this a buy; the sell tests pass 1, and the side comes
            // back as the first word of each order.
            Choojong.추종매매판단("A", "005930", 1, 2, 체결수량, 10000, false, 호가확정);
            return new List<string>(주문);
        }

        [Fact]
        public void FollowBuyScalesByRatioAndPricesByPercentOrTicks()
        {
            // 25 followed shares at ratio 0.1 give 2.5, cut to 2, priced at 10,250; 2 × 10,250 =
            // 20,500 leaves the cash and is added to 운용금.
            Assert.Equal(new[] { "2 005930 2 10250 000" }, 매수(25));
            Assert.Equal(100_000_000 - 20_500, BOYOO.Cash);
            Assert.Equal(20_500, BOYOO.운용금);

            Choojong.신용사용여부[0] = true;
            // On credit only the 40% margin leaves the cash: 20,500 × 0.4 = 8,200. At a 100%
            // margin the order falls back to cash.
            Assert.Equal(new[] { "2 005930 2 10250 003" }, 매수(25));
            Assert.Equal(100_000_000 - 20_500 - 8_200, BOYOO.Cash);
            jm.신용증거금율 = 100;
            Assert.Equal(new[] { "2 005930 2 10250 000" }, 매수(25));

            Choojong.지정가틱매수사용[0] = true;
            // With tick pricing on, the limit becomes 10,050 instead of 10,250.
            Assert.Equal(new[] { "2 005930 2 10050 000" }, 매수(25));
        }

        [Fact]
        public void FollowBuyIsCutToCashAndBudget()
        {
            BOYOO.Cash = 25_000;
            // 100 shares scale to 10, but 25,000 cash buys only 2 at 10,250, since 3 would cost
            // 30,750.
            Assert.Equal(new[] { "2 005930 2 10250 000" }, 매수(100));

            Choojong.신용사용여부[0] = true;
            BOYOO.Cash = 400_000;
            // On credit the 1,000 scaled shares are cut to 97, which is 400,000 / (10,250 × 0.4 =
            // 4,100) = 97.56 rounded down, and the cash ends at 0.
            Assert.Equal(new[] { "2 005930 97 10250 003" }, 매수(10000));
            Assert.Equal(0, BOYOO.Cash);

            Choojong.신용사용여부[0] = false;
            BOYOO.Cash = 1_000_000;
            Choojong.운용금잔여 = 3;
            // A remaining budget of 3 still leaves the 2-share order as it was.
            Assert.Equal(new[] { "2 005930 2 10250 000" }, 매수(100));

            Choojong.운용금잔여 = 100_000;
            BOYOO.Cash = 5_000;
            // 5,000 cash is under one share at 10,250, so nothing is sent and the cash is
            // untouched.
            Assert.Empty(매수(100));
            Assert.Equal(5_000, BOYOO.Cash);
        }

        [Fact]
        public void FollowBuyGivesUpOnThinAsks()
        {
            Choojong.추종스위치_매수포기금액[0] = true;
            Assert.Single(매수(25));
            jm.시세스냅샷적용(10000, 50_000_000, 50_000_000);
            // With the amount switch on, snapshot values of 50,000,000 stop the buy unless the
            // quotes are passed as not confirmed; 200,000,000 lets it through.
            Assert.Empty(매수(25));
            Assert.Single(매수(25, 호가확정: false));
            jm.시세스냅샷적용(10000, 200_000_000, 200_000_000);
            Assert.Single(매수(25));

            Choojong.추종스위치_매수포기금액[0] = false;
            Choojong.추종스위치_매수포기비율[0] = true;
            jm.시세스냅샷적용(10000, 50_000, 50_000);
            // With the ratio switch instead, 50,000 stops the buy and 100,000 lets it through.
            Assert.Empty(매수(25));
            jm.시세스냅샷적용(10000, 100_000, 100_000);
            Assert.Single(매수(25));
        }

        [Fact]
        public void FollowBuyStopsOnSwitchesAndMissingData()
        {
            Choojong.추종매수가능최상단스위치 = false;
            Assert.Empty(매수(25));
            Choojong.추종매수가능최상단스위치 = true;
            Choojong.추종매수가능[0] = false;
            Assert.Empty(매수(25));
            Choojong.추종매수가능[0] = true;
            BOYOO.계좌번호 = "";
            Assert.Empty(매수(25));
            BOYOO.계좌번호 = "55501234501";
            // 5 shares at ratio 0.1 scale to 0.5, cut to 0, so no order is sent.
            Assert.Empty(매수(5));

            // Each of these calls sends no order and leaves the cash whole: driver H, the
            // unregistered code 000660, a current price of 0, and finally no subscriber.
            Choojong.추종매수("H", "005930", 25);
            Choojong.추종매수("A", "000660", 25);
            jm.현재가 = 0;
            Choojong.추종매수("A", "005930", 25);
            jm.현재가 = 10000;
            Choojong.ReceivedMaemae -= 받기;
            Choojong.추종매수("A", "005930", 25);
            Assert.Empty(주문);
            Assert.Equal(100_000_000, BOYOO.Cash);
        }

        [Fact]
        public void FollowSellKeepsOneShareAndSellsOldestLotFirst()
        {
            Choojong.추종배율[0] = 1;
            BOYOO.보유생성(jm, "현금", 5, 5, 9000, 45000, 0, 0, 0, "", "", 0, 0, "A");
            BOYOO.보유생성(jm, "신용", 4, 4, 9000, 36000, 0, 0, 0, "20240110", "", 0, 0, "A");
            BOYOO.보유생성(jm, "신용", 3, 3, 9000, 27000, 0, 0, 0, "20240105", "", 0, 0, "A");

            Choojong.추종매매판단("A", "005930", 1, 1, 20, 10000);
            // 12 shares are held and 20 × 1 asks for more, but one share is kept, so 11 are sold.
            // The oldest loan lot (3 shares, 20240105) goes first, then the 20240110 lot (4), then
            // 4 of the 5 cash shares, each at 7,000, which is 30% under 10,000.
            Assert.Equal(new[] { "1 005930 3 7000 101 20240105", "1 005930 4 7000 101 20240110", "1 005930 4 7000 000" }, 주문);

            주문.Clear();
            Choojong.추종배율[0] = 0.01;
            Choojong.추종매매판단("A", "005930", 1, 1, 3, 10000);
            // 3 × 0.01 = 0.03 still sells one share.
            Assert.Equal(new[] { "1 005930 1 7000 000" }, 주문);

            주문.Clear();
            JM 한주 = StaticState.Stock("000660", 20000);
            BOYOO.보유생성(한주, "현금", 1, 1, 20000, 20000, 0, 0, 0, "", "", 0, 0, "A");
            Choojong.추종매매판단("A", "000660", 1, 1, 1, 20000);
            // A holding of exactly one share is kept.
            Assert.Empty(주문);
            Choojong.추종매도가능[0] = false;
            // With the seventh argument true the last share is sold at 14,000, 30% under 20,000,
            // but only while slot 0 allows selling.
            Choojong.추종매매판단("A", "000660", 1, 1, 1, 20000, true);
            Assert.Empty(주문);
            Choojong.추종매도가능[0] = true;
            Choojong.추종매매판단("A", "000660", 1, 1, 1, 20000, true);
            Assert.Equal(new[] { "1 000660 1 14000 000" }, 주문);
        }
    }
}
