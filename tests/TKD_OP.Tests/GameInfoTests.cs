/*
 * Checks how GameInfo keeps one JudgeScore per judge for each side and round. In SetJudgeScore and
 * GetJudgeScore the first flag picks chung over hong and the second picks round 1 over round 2.
 * Setting Game carries down to all four score sets. For panels of 1, 3, 5 and 7, IsJudgeFinish
 * turns true once judges 1 to that count all have a sheet on one side and round.
 */
using Xunit;

namespace TKD_OP.Tests
{
    public class GameInfoTests
    {
        [Fact]
        public void EachSideAndRoundHasItsOwnScoreSet()
        {
            GameInfo game = new GameInfo();
            JudgeScore chung1 = new JudgeScore(), hong1 = new JudgeScore(), chung2 = new JudgeScore(), hong2 = new JudgeScore();

            game.SetJudgeScore(true, true, chung1, 1);
            game.SetJudgeScore(false, true, hong1, 1);
            game.SetJudgeScore(true, false, chung2, 1);
            game.SetJudgeScore(false, false, hong2, 1);

            Assert.Same(chung1, game.ChungJudgeScores1.JudgeScore1);
            Assert.Same(hong1, game.HongJudgeScores1.JudgeScore1);
            Assert.Same(chung2, game.ChungJudgeScores2.JudgeScore1);
            Assert.Same(hong2, game.HongJudgeScores2.JudgeScore1);
            Assert.Same(hong2, game.GetJudgeScore(false, false, 1));
            // Judge 2 was never set and 8 is past any panel the test fills, so both are expected
            // to read back null rather than throw.
            Assert.Null(game.GetJudgeScore(true, true, 2));
            Assert.Null(game.GetJudgeScore(true, true, 8));
        }

        [Fact]
        public void GameReachesAllFourScoreSets()
        {
            GameInfo game = new GameInfo();
            game.Game = "3";

            Assert.Equal("3", game.ChungJudgeScores1.Game);
            Assert.Equal("3", game.HongJudgeScores1.Game);
            Assert.Equal("3", game.ChungJudgeScores2.Game);
            Assert.Equal("3", game.HongJudgeScores2.Game);
        }

        [Fact]
        public void JudgingFinishesWhenEverySheetOfThePanelIsIn()
        {
            GameInfo game = new GameInfo();
            foreach (int count in new[] { 1, 3, 5, 7 })
            {
                // The same game is reused, so each larger panel starts with the previous one's
                // judges already in and must still read unfinished. For example, after count 3,
                // judges 4 and 5 are still missing for count 5.
                Assert.False(game.IsJudgeFinish(false, true, count));
                for (int judge = 1; judge <= count; judge++)
                    game.SetJudgeScore(false, true, new JudgeScore(), judge);
                Assert.True(game.IsJudgeFinish(false, true, count));
                Assert.False(game.IsJudgeFinish(true, true, count));
            }

            // Clearing judge 4 with null leaves judges 1 to 3 and 5 to 7 in: a panel of 3 still
            // finishes, one of 5 does not.
            game.SetJudgeScore(false, true, null, 4);
            Assert.True(game.IsJudgeFinish(false, true, 3));
            Assert.False(game.IsJudgeFinish(false, true, 5));
            // A count of 2 is expected to read unfinished even though judges 1 and 2 both have
            // sheets.
            Assert.False(game.IsJudgeFinish(false, true, 2));
        }
    }
}
