/*
 * Fills the monitor window's tournament screens from the main window's selected game. The judge
 * scores for each side are read, finished where the judges are done, and written as formatted
 * averages and totals into labels. One method shows the current round. Another shows a final
 * summary of round one, plus round two unless the skip-round box is checked, and then reveals a
 * win or draw image in English or Korean. Two more set the opacity of the names and flags to mark
 * who is competing. Which side's data lands in the chung labels depends on IsChungFirst from the
 * static MainWindow.sData, while the flag, language and judge-count settings come from the
 * passed-in window's Data.
 */
using System.Windows;
using System.Windows.Media;


namespace TKD_OP
{
    /// <summary>
    /// Interaction logic for MonitorWindow.xaml
    /// </summary>
    public partial class MonitorWindow : Window
    {
 
        /// <summary>
        /// Shows the round selected by m.InGameRound1. This method only turns labels on and sets
        /// their text, so anything another screen left visible stays visible.
        /// </summary>
        public void setDisplayTournaments2(MainWindow m)
        {
            // When this is true, the chung labels get GetJudgeScores(true, …) and the hong labels
            // get GetJudgeScores(false, …); when it is false the two sources swap.
            bool isNowChungFirst = MainWindow.sData.IsChungFirst();


            // 표시
            labelGameNumber.Visibility = Visibility.Visible;
            labelGameInfo.Visibility = Visibility.Visible;
            labelTime.Visibility = Visibility.Visible;

            labelRound1.Visibility = Visibility.Visible;
            labelRound2.Visibility = Visibility.Visible;
            // The flag image and NOC text replace the team label when IsDisplayNocFlag is set, so
            // only one of the two identity styles is revealed per call.
            if (m.Data.IsDisplayNocFlag())
            {
                chungNocImageDetail.Visibility = Visibility.Visible;
                chungNocDetail.Visibility = Visibility.Visible;
                hongNocImageDetail.Visibility = Visibility.Visible;
                hongNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                chungTeamDetail.Visibility = Visibility.Visible;
                hongTeamDetail.Visibility = Visibility.Visible;
            }
            chungNameDetail.Visibility = Visibility.Visible;
            hongNameDetail.Visibility = Visibility.Visible;

            // 청
            JudgeScores scores = m.Data.SelectedGameInfo.GetJudgeScores(isNowChungFirst, m.InGameRound1);


            // CalculateFinish runs only once IsJudgeFinish accepts the configured judge count. The
            // chung labels below are written either way, so before then they show whatever AvgA,
            // AvgP, FinalPoint and TotalT hold without that calculation.
            if (scores.IsJudgeFinish(m.Data.GetJudgeCount()))
                scores.CalculateFinish(m.Data.GetJudgeCount());
            labelChungTScore.Visibility = Visibility.Visible;
            labelChungTTScore.Visibility = Visibility.Visible;
            labelChungAScore.Visibility = Visibility.Visible;
            labelChungPScore.Visibility = Visibility.Visible;
            labelHongTScore.Visibility = Visibility.Visible;
            labelHongTTScore.Visibility = Visibility.Visible;
            labelHongAScore.Visibility = Visibility.Visible;
            labelHongPScore.Visibility = Visibility.Visible;
            // GetScoreString2 formats the float averages and final point, while TotalT goes
            // through GetScoreString, the same split used in the final summary.
            labelChungAScore.Content = MainWindow.GetScoreString2(scores.AvgA);
            labelChungPScore.Content = MainWindow.GetScoreString2(scores.AvgP);
            labelChungTScore.Content = MainWindow.GetScoreString2(scores.FinalPoint);
            labelChungTTScore.Content = MainWindow.GetScoreString(scores.TotalT);

            // 홍
            JudgeScores hongScores = m.Data.SelectedGameInfo.GetJudgeScores(isNowChungFirst == false, m.InGameRound1);


            // Unlike the chung row, the hong row is cleared to empty strings until its judges are
            // finished, so partial hong scores never appear.
            if (hongScores.IsJudgeFinish(m.Data.GetJudgeCount()))
            {
                hongScores.CalculateFinish(m.Data.GetJudgeCount());
                labelHongAScore.Content = MainWindow.GetScoreString2(hongScores.AvgA);
                labelHongPScore.Content = MainWindow.GetScoreString2(hongScores.AvgP);
                labelHongTScore.Content = MainWindow.GetScoreString2(hongScores.FinalPoint);
                labelHongTTScore.Content = MainWindow.GetScoreString(hongScores.TotalT);
            }
            else
            {
                labelHongAScore.Content = "";
                labelHongPScore.Content = "";
                labelHongTScore.Content = "";
                labelHongTTScore.Content = "";
            }
        }


        /// <summary>
        /// Builds the final result screen. It shows round one for both sides, adds round two and
        /// the combined figures when rounds are not skipped, picks a result image, and may start
        /// the background worker.
        /// </summary>
        public void setDisplayTournaments3(MainWindow m)
        {
            bool isNowChungFirst = MainWindow.sData.IsChungFirst();

            // Winner's string is compared against three codes: "6" selects the blue win image, "7"
            // the red one and "8" the draw. Any other value leaves all result images hidden.
            var rst = m.Winner();
            var w = rst == "6";
            var r = rst == "7";
            var d = rst == "8";


            // The background chosen here follows the same IsChungFirst flag as the score mapping,
            // re-read from sData rather than taken from the local copy.
            if (MainWindow.sData.IsChungFirst() == true)
            {
                TBackFinalImage.Visibility = Visibility.Visible;
            }
            else
            {
                TBackFinalImage_2.Visibility = Visibility.Visible;
            }

            // 표시
            labelGameNumber.Visibility = Visibility.Visible;
            labelGameInfo.Visibility = Visibility.Visible;
            if (m.Data.IsDisplayNocFlag())
            {
                chungNocImageDetail.Visibility = Visibility.Visible;
                chungNocDetail.Visibility = Visibility.Visible;
                hongNocImageDetail.Visibility = Visibility.Visible;
                hongNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                chungTeamDetail.Visibility = Visibility.Visible;
                hongTeamDetail.Visibility = Visibility.Visible;
            }
            chungNameDetail.Visibility = Visibility.Visible;
            hongNameDetail.Visibility = Visibility.Visible;


            labelChung1Final.Visibility = Visibility.Visible;
            labelChung2Final.Visibility = Visibility.Visible;
            labelChung3Final.Visibility = Visibility.Visible;
            labelHong1Final.Visibility = Visibility.Visible;
            labelHong2Final.Visibility = Visibility.Visible;
            labelHong3Final.Visibility = Visibility.Visible;

            labelChungNO1Final.Visibility = Visibility.Visible;
            labelChungA1Final.Visibility = Visibility.Visible;
            labelChungP1Final.Visibility = Visibility.Visible;
            labelChungT1Final.Visibility = Visibility.Visible;
            labelHongNO1Final.Visibility = Visibility.Visible;
            labelHongA1Final.Visibility = Visibility.Visible;
            labelHongP1Final.Visibility = Visibility.Visible;
            labelHongT1Final.Visibility = Visibility.Visible;

            // Both third-column labels are set back to white on every call, so any other colour
            // they had is replaced before the totals are written.
            labelChung3Final.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FFFFFFFF"));
            labelHong3Final.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FFFFFFFF"));


            // 1라운드
            JudgeScores scores = m.Data.SelectedGameInfo.GetJudgeScores(isNowChungFirst, true);
            // Round one is requested with true as the second argument; the same finish-then-read
            // pattern as the live screen applies to each side.
            if (scores.IsJudgeFinish(m.Data.GetJudgeCount()))
                scores.CalculateFinish(m.Data.GetJudgeCount());
            labelChungA1Final.Content = MainWindow.GetScoreString2(scores.AvgA);
            labelChungP1Final.Content = MainWindow.GetScoreString2(scores.AvgP);
            labelChungT1Final.Content = MainWindow.GetScoreString2(scores.FinalPoint);

            JudgeScores hScores = m.Data.SelectedGameInfo.GetJudgeScores(isNowChungFirst == false, true);
            if (hScores.IsJudgeFinish(m.Data.GetJudgeCount()))
                hScores.CalculateFinish(m.Data.GetJudgeCount());
            labelHongA1Final.Content = MainWindow.GetScoreString2(hScores.AvgA);
            labelHongP1Final.Content = MainWindow.GetScoreString2(hScores.AvgP);
            labelHongT1Final.Content = MainWindow.GetScoreString2(hScores.FinalPoint);

            // IsChecked is nullable, so the comparison with false succeeds only when the box is
            // explicitly unchecked. A checked box or a null (indeterminate) state both take the
            // single-round branch.
            bool? skipCheck = m.SkipRoundCheckBox.IsChecked;
            bool  skipFlag  = false;

            if (skipCheck == skipFlag)
            {
                // 2라운드
                labelChungNO2Final.Visibility = Visibility.Visible;
                labelChungA2Final.Visibility = Visibility.Visible;
                labelChungP2Final.Visibility = Visibility.Visible;
                labelChungT2Final.Visibility = Visibility.Visible;
                labelHongNO2Final.Visibility = Visibility.Visible;
                labelHongA2Final.Visibility = Visibility.Visible;
                labelHongP2Final.Visibility = Visibility.Visible;
                labelHongT2Final.Visibility = Visibility.Visible;


                JudgeScores scores2 = m.Data.SelectedGameInfo.GetJudgeScores(isNowChungFirst, false);
                if (scores2.IsJudgeFinish(m.Data.GetJudgeCount()))
                    scores2.CalculateFinish(m.Data.GetJudgeCount());

                labelChungA2Final.Content = MainWindow.GetScoreString2(scores2.AvgA);
                labelChungP2Final.Content = MainWindow.GetScoreString2(scores2.AvgP);
                labelChungT2Final.Content = MainWindow.GetScoreString2(scores2.FinalPoint);

                // The combined figures average FinalPoint and AvgP over the two rounds and sum
                // TotalT. For example, final points 7.20 and 7.40 give 7.30, while totals 10 and
                // 12 give 22.
                labelChung1Final.Content = MainWindow.GetScoreString2((scores2.FinalPoint + scores.FinalPoint) / 2.0f);
                labelChung2Final.Content = MainWindow.GetScoreString2(((scores2.AvgP + scores.AvgP) / 2.0f));
                labelChung3Final.Content = MainWindow.GetScoreString(scores2.TotalT + scores.TotalT);

                JudgeScores hScores2 = m.Data.SelectedGameInfo.GetJudgeScores(isNowChungFirst == false, false);
                if (hScores2.IsJudgeFinish(m.Data.GetJudgeCount()))
                    hScores2.CalculateFinish(m.Data.GetJudgeCount());
                labelHongA2Final.Content = MainWindow.GetScoreString2(hScores2.AvgA);
                labelHongP2Final.Content = MainWindow.GetScoreString2(hScores2.AvgP);
                labelHongT2Final.Content = MainWindow.GetScoreString2(hScores2.FinalPoint);

                labelHong1Final.Content = MainWindow.GetScoreString2((hScores2.FinalPoint + hScores.FinalPoint) / 2.0f);
                labelHong2Final.Content = MainWindow.GetScoreString2((hScores2.AvgP + hScores.AvgP) / 2.0f);
                labelHong3Final.Content = MainWindow.GetScoreString(hScores2.TotalT + hScores.TotalT);
            }
            else
            {
                // With round two skipped, the summary columns repeat round-one values unchanged,
                // and the round-two labels are not made visible by this call.
                labelChung1Final.Content = MainWindow.GetScoreString2(scores.FinalPoint);
                labelChung2Final.Content = MainWindow.GetScoreString2(scores.AvgP);
                labelChung3Final.Content = MainWindow.GetScoreString(scores.TotalT);
                labelHong1Final.Content = MainWindow.GetScoreString2(hScores.FinalPoint);
                labelHong2Final.Content = MainWindow.GetScoreString2(hScores.AvgP);
                labelHong3Final.Content = MainWindow.GetScoreString(hScores.TotalT);
            }


            // Only the first matching branch runs, and the language check picks the English or
            // Korean variant of the image.
            if(w == true && m.Data.IsLanguageEn() == true)
            {
                blueWinEnImage.Visibility = Visibility.Visible;
            }
            else if (w == true && m.Data.IsLanguageEn() == false)
            {
                blueWinKrImage.Visibility = Visibility.Visible;
            }
            else if (r == true && m.Data.IsLanguageEn() == true)
            {
                redWinEnImage.Visibility = Visibility.Visible;
            }
            else if (r == true && m.Data.IsLanguageEn() == false)
            {
                redWinKrImage.Visibility = Visibility.Visible;
            }
            else if (d == true && m.Data.IsLanguageEn() == true)
            {
                drawEnImage.Visibility = Visibility.Visible;
            }
            else if (d == true && m.Data.IsLanguageEn() == false)
            {
                drawKrImage.Visibility = Visibility.Visible;
            }

            // The background worker is started only when TaskCount is zero, so a call made while
            // that count is non-zero leaves the worker alone.
            if (TaskCount == 0)
            {
                Worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Restores full opacity on both sides' flag image, NOC text and name, ignoring which
        /// competitor is in play.
        /// </summary>
        public void setDisplayTournamentsBackAlpha2(MainWindow m)
        {
            chungNocImage.Opacity = 1.0;
            chungNoc.Opacity = 1.0;
            chungName.Opacity = 1.0;

            hongNocImage.Opacity = 1.0;
            hongNoc.Opacity = 1.0;
            hongName.Opacity = 1.0;
        }

        /// <summary>
        /// Dims the side not currently competing to 0.5 and keeps the other at 1.0. When chung is
        /// not first, InGameHong drives the chung labels and InGameChung the hong labels, matching
        /// the side swap used when reading scores.
        /// </summary>
        public void setDisplayTournamentsBackAlpha(MainWindow m)
        {
            if (MainWindow.sData.IsChungFirst() == true)
            {
                if (m.InGameChung == true)
                {
                    chungNocImage.Opacity = 1.0;
                    chungNoc.Opacity = 1.0;
                    chungName.Opacity = 1.0;
                }
                else
                {
                    chungNocImage.Opacity = 0.5;
                    chungNoc.Opacity = 0.5;
                    chungName.Opacity = 0.5;
                }

                if (m.InGameHong == true)
                {
                    hongNocImage.Opacity = 1.0;
                    hongNoc.Opacity = 1.0;
                    hongName.Opacity = 1.0;
                }
                else
                {
                    hongNocImage.Opacity = 0.5;
                    hongNoc.Opacity = 0.5;
                    hongName.Opacity = 0.5;
                }
            }
            else
            {
                if (m.InGameHong == true)
                {
                    chungNocImage.Opacity = 1.0;
                    chungNoc.Opacity = 1.0;
                    chungName.Opacity = 1.0;
                }
                else
                {
                    chungNocImage.Opacity = 0.5;
                    chungNoc.Opacity = 0.5;
                    chungName.Opacity = 0.5;
                }

                if (m.InGameChung == true)
                {
                    hongNocImage.Opacity = 1.0;
                    hongNoc.Opacity = 1.0;
                    hongName.Opacity = 1.0;
                }
                else
                {
                    hongNocImage.Opacity = 0.5;
                    hongNoc.Opacity = 0.5;
                    hongName.Opacity = 0.5;
                }
            }
        }
    }
}
