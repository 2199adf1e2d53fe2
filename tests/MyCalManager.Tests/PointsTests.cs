/*
 * Checks that Calculate and CalculateDecimal agree for two inputs and round the points to two
 * decimals.
 */
using Xunit;

namespace MyCalManager.Tests
{
    public class PointsTests
    {
        [Fact]
        public void PointsOfANewFoodComeFromFatAndKcalRoundedToTwoDecimals()
        {
            WWPointsClass ww = new WWPointsClass();

            Assert.Equal(9.35, ww.Calculate(500, 10));
            Assert.Equal(9.35m, ww.CalculateDecimal(500, 10));
            // 0.33 + 1.2705 = 1.6005
            Assert.Equal(1.6, ww.Calculate(77, 3));
            Assert.Equal(1.6m, ww.CalculateDecimal(77, 3));
        }
    }
}
