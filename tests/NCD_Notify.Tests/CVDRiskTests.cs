/*
 * Checks dbCVDRisk's chart lookups against the tables copied beside the tests. HT and DM return a
 * colour key and leave the row pieces they picked in the static fields rowStart and addRow, which
 * each test reads back right after its call. xUnit builds a new instance for each test, so the
 * constructor points the connection at the test folder every time.
 */
using NCD_Notify;
using Xunit;

namespace NCD_Notify.Tests
{
    public class CVDRiskTests
    {
        public CVDRiskTests()
        {
            Host.UseTestFolder();
        }

        [Fact]
        public void HT_AfterConnCVD_ReadsTheCellOfItsRowAndColumn()
        {
            dbCVDRisk.connCVD();
            // 70 and over, bp up to 139: row 16 + 3 + 1 = 20; male smoker, cholesterol 320: ms32.
            Assert.Equal("r", dbCVDRisk.HT(1, "s", 320, 70, 139));
            // These fields only hold the last lookup, so they have to be read straight after the
            // call that set them.
            Assert.Equal(new[] { 16, 3 }, new[] { dbCVDRisk.rowStart, dbCVDRisk.addRow });
        }

        [Fact]
        public void DM_ReadsTheCellOfItsRowAndColumn()
        {
            // 50-59, bp 160-179: row 8 + 1 + 1 = 10; woman non-smoker, cholesterol 199: wn16.
            Assert.Equal("o", dbCVDRisk.DM(2, "n", 199, 59, 160));
            Assert.Equal(new[] { 8, 1 }, new[] { dbCVDRisk.rowStart, dbCVDRisk.addRow });
        }

        /// <summary>
        /// Each case sits just past a band edge. Age 70 with bp 180 must give start 0 and offset 0,
        /// while 69 with 179 must give 4 and 1, so a comparison moved by one shows up as a wrong
        /// pair.
        /// </summary>
        [Theory]
        [InlineData(70, 180, 0, 0)]
        [InlineData(69, 179, 4, 1)]
        public void DM_PutsAgeAndPressureBandEdgesInTheirRows(int age, int bp, int rowStart, int addRow)
        {
            dbCVDRisk.DM(1, "n", 180, age, bp);
            Assert.Equal(new[] { rowStart, addRow }, new[] { dbCVDRisk.rowStart, dbCVDRisk.addRow });
        }

        /// <summary>
        /// The cholesterol bands change at 200, 240, 280 and 320, and each lower bound belongs to
        /// its own band. The name is m or w, then the smoke letter, then the band.
        /// </summary>
        [Theory]
        [InlineData(1, "s", 199, "ms16")]
        [InlineData(2, "n", 200, "wn20")]
        [InlineData(1, "n", 239, "mn20")]
        [InlineData(1, "s", 240, "ms24")]
        [InlineData(1, "s", 279, "ms24")]
        [InlineData(1, "s", 280, "ms28")]
        [InlineData(1, "s", 319, "ms28")]
        [InlineData(1, "s", 320, "ms32")]
        public void cal_column_NamesSexSmokeAndCholesterolBand(int sex, string smoke, int cho, string expected)
        {
            Assert.Equal(expected, dbCVDRisk.cal_column(sex, smoke, cho));
        }
    }
}
