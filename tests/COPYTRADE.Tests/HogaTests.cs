/*
 * Checks HOGASYS price-step arithmetic across price bands: single and n-step moves, rounding to a
 * valid step, step validation and tick counts between two prices.
 */
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>Korean exchange price steps: the tick rules that n-tick follow prices and lower-limit sells rest on.</summary>
    public class HogaTests
    {
        [Fact]
        public void StepsMoveByTheBandOfThePrice()
        {
            // A step is 1 below 2000 and 5 from 2000, so 1998 goes to 1999 but 2000 goes to 2005.
            Assert.Equal(1999, HOGASYS.GetUp1(1998));
            Assert.Equal(2005, HOGASYS.GetUp1(2000));
            Assert.Equal(20050, HOGASYS.GetUp1(20000));
            Assert.Equal(4995, HOGASYS.GetDown1(5000));
            Assert.Equal(1, HOGASYS.GetDown1(1));
            // 4990 → 4995 → 5000 → 5010: the third step crosses into the 10-won band.
            Assert.Equal(5010, HOGASYS.GetUpN(4990, 3));
            // Ten steps down from 3 stop at the floor of 1.
            Assert.Equal(1, HOGASYS.GetDownN(3, 10));
        }

        [Fact]
        public void PricesAreRoundedToValidSteps()
        {
            Assert.Equal(5000, HOGASYS.PriseViUp(4998.2));
            Assert.Equal(1234, HOGASYS.PriseViDwn(1234.7));
            Assert.Equal(20000, HOGASYS.HogaArrangeDown(20037));
            Assert.True(HOGASYS.ValidateHogaCheck("", 5000));
            Assert.False(HOGASYS.ValidateHogaCheck("", 5003));
            // 4990 → 4995 → 5000 → 5010 → 5020 is 4 ticks; 5021 is off any step, so the count is
            // -1.
            Assert.Equal(4, HOGASYS.GetCountTicks(5020, 4990));
            Assert.Equal(-1, HOGASYS.GetCountTicks(5021, 4990));
        }
    }
}
