/*
 * Builds one judge's round-1 sheet and checks how JudgeScore sums and prints it.
 */
using Xunit;

namespace TKD_OP.Tests
{
    public class JudgeScoreTests
    {
        [Fact]
        public void TotalsAddTheirOwnMarks()
        {
            JudgeScore score = new JudgeScore
            {
                CA1_R1 = 30, CA2_R1 = 5, CP1_R1 = 10, CP2_R1 = 12, CP3_R1 = 13,
                FA1_R1 = 1, FA2_R1 = 2, FA3_R1 = 3, FA4_R1 = 4, FA5_R1 = 5, FA6_R1 = 6,
                FP1_R1 = 7, FP2_R1 = 8, FP3_R1 = 9, FP4_R1 = 10
            };

            // CA is 30+5 and CP is 10+12+13, both 35, so CT is 70; FA's six marks sum to 21, FP's
            // four to 34, and FT to 55.
            Assert.Equal(35, score.GetCA());
            Assert.Equal(35, score.GetCP());
            Assert.Equal(70, score.GetCT());
            Assert.Equal(21, score.GetFA());
            Assert.Equal(34, score.GetFP());
            Assert.Equal(55, score.GetFT());
            // ScoreString drops CA2_R1 and lists the other 14 marks; ScoreStringP slashes the five
            // C marks.
            Assert.Equal("30,10,12,13,1,2,3,4,5,6,7,8,9,10", score.ScoreString());
            Assert.Equal("30 / 5 / 10 / 12 / 13", score.ScoreStringP());
        }
    }
}
