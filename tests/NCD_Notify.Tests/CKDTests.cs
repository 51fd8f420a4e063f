using NCD_Notify;
using Xunit;

namespace NCD_Notify.Tests
{
    public class CKDTests
    {
        [Theory]
        [InlineData(1, 50, 1.8, 42.93)]   // male above 0.9: exponent -1.209
        [InlineData(1, 40, 0.6, 125.77)]  // male at or below 0.9: exponent -0.411
        [InlineData(2, 60, 1.4, 40.87)]   // female above 0.7: exponent -1.209
        [InlineData(2, 30, 0.5, 130.29)]  // female at or below 0.7: exponent -0.329
        [InlineData(3, 30, 0.5, 0.0)]     // any other sex leaves the factor at 0
        public void CKD_cal_UsesTheFormulaOfSexAndCreatinineSide(int sex, int age, double cr, double expected)
        {
            Assert.Equal(expected, CKD.CKD_cal(sex, age, cr), 2);
        }

        [Theory]
        [InlineData(90, "g")]
        [InlineData(89.99, "y")]
        [InlineData(60, "y")]
        [InlineData(59.99, "o")]
        [InlineData(30, "o")]
        [InlineData(29.99, "r")]
        [InlineData(15, "r")]
        [InlineData(14.99, "b")]
        [InlineData(double.NaN, "n")]
        public void eGFR_State_ClosesBandsAtTheirLowerBound(double eGFR, string expected)
        {
            Assert.Equal(expected, CKD.eGFR_State(eGFR));
        }
    }
}
