using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;

namespace TKD_OP
{
	/// <summary>
	/// Interaction logic for MonitorWindow2.xaml
	/// </summary>
	public partial class MonitorWindow2 : Window
	{
        /// <summary>
        /// Shows one round's accuracy, presentation, final and TotalT scores for both sides.
        /// m.InGameRound1 picks round one or round two.
        /// </summary>
        public void setDisplayTournaments2(MainWindow m)
        {
            // isChung picks which side's scores fill the chung labels. The hong labels always
            // receive the opposite side.
            bool isChung = MainWindow.sData.IsChungFirst();

            Visibility visible = Visibility.Visible;
            labelGameNumber.Visibility = visible;
            labelGameInfo.Visibility = visible;
            labelTime.Visibility = visible;
            labelRound1.Visibility = visible;
            labelRound2.Visibility = visible;

            // Shows either the NOC flag and detail or the team detail. The other set is not hidden
            // here, so it keeps its earlier visibility.
            if (m.Data.IsDisplayNocFlag())
            {
                chungNocImageDetail.Visibility = visible;
                chungNocDetail.Visibility = visible;
                hongNocImageDetail.Visibility = visible;
                hongNocDetail.Visibility = visible;
            }
            else
            {
                chungTeamDetail.Visibility = visible;
                hongTeamDetail.Visibility = visible;
            }

            chungNameDetail.Visibility = visible;
            hongNameDetail.Visibility = visible;

            // CalculateFinish runs only once all GetJudgeCount judges have scored. Before that,
            // the labels show whatever AvgA, AvgP and FinalPoint already hold.
            JudgeScores c = m.Data.SelectedGameInfo.GetJudgeScores(isChung, m.InGameRound1);
            if (c.IsJudgeFinish(m.Data.GetJudgeCount()))
                c.CalculateFinish(m.Data.GetJudgeCount());

            labelChungTScore.Visibility = visible;
            labelChungTTScore.Visibility = visible;
            labelChungAScore.Visibility = visible;
            labelChungPScore.Visibility = visible;
            labelHongTScore.Visibility = visible;
            labelHongTTScore.Visibility = visible;
            labelHongAScore.Visibility = visible;
            labelHongPScore.Visibility = visible;
            labelChungAScore.Content = MainWindow.GetScoreString2(c.AvgA);
            labelChungPScore.Content = MainWindow.GetScoreString2(c.AvgP);
            labelChungTScore.Content = MainWindow.GetScoreString2(c.FinalPoint);
            labelChungTTScore.Content = MainWindow.GetScoreString(c.TotalT);

            // The second-listed side's labels stay blank until every judge has scored, while the
            // first side's labels above are filled whether or not its judges have finished.
            JudgeScores jferger = m.Data.SelectedGameInfo.GetJudgeScores(!isChung, m.InGameRound1);
            if (jferger.IsJudgeFinish(m.Data.GetJudgeCount()))
            {
                jferger.CalculateFinish(m.Data.GetJudgeCount());
                labelHongAScore.Content = MainWindow.GetScoreString2(jferger.AvgA);
                labelHongPScore.Content = MainWindow.GetScoreString2(jferger.AvgP);
                labelHongTScore.Content = MainWindow.GetScoreString2(jferger.FinalPoint);
                labelHongTTScore.Content = MainWindow.GetScoreString(jferger.TotalT);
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
        /// Builds the result screen from the per-round scores, the combined figures and the winner
        /// or draw banner. Controls are only ever made visible here.
        /// </summary>
        public void setDisplayTournaments3(MainWindow m)
        {
            bool isChung = MainWindow.sData.IsChungFirst();

            Visibility visible = Visibility.Visible;

            // The winner string is matched against "6", "7" and "8" for blue win, red win and
            // draw.
            String winner = m.Winner();
            bool isBlueWin = winner == "6";
            bool isRedWin = winner == "7";
            bool isDraw = winner == "8";

            if (MainWindow.sData.IsChungFirst())
                TBackFinalImage.Visibility = visible;
            else
                TBackFinalImage_2.Visibility = visible;

            labelGameNumber.Visibility = visible;
            labelGameInfo.Visibility = visible;

            if (m.Data.IsDisplayNocFlag())
            {
                chungNocImageDetail.Visibility = visible;
                chungNocDetail.Visibility = visible;
                hongNocImageDetail.Visibility = visible;
                hongNocDetail.Visibility = visible;
            }
            else
            {
                chungTeamDetail.Visibility = visible;
                hongTeamDetail.Visibility = visible;
            }
            chungNameDetail.Visibility = visible;
            hongNameDetail.Visibility = visible;

            labelChung1Final.Visibility = visible;
            labelChung2Final.Visibility = visible;
            labelChung3Final.Visibility = visible;
            labelHong1Final.Visibility = visible;
            labelHong2Final.Visibility = visible;
            labelHong3Final.Visibility = visible;

            labelChungNO1Final.Visibility = visible;
            labelChungA1Final.Visibility = visible;
            labelChungP1Final.Visibility = visible;
            labelChungT1Final.Visibility = visible;

            labelHongNO1Final.Visibility = visible;
            labelHongA1Final.Visibility = visible;
            labelHongP1Final.Visibility = visible;
            labelHongT1Final.Visibility = visible;

            labelChung3Final.Foreground = new BrushConverter().ConvertFrom("#FFFFFFFF") as SolidColorBrush;
            labelHong3Final.Foreground = new BrushConverter().ConvertFrom("#FFFFFFFF") as SolidColorBrush;

            // Round one is always shown. Round two is added unless the round is skipped.
            JudgeScores c = m.Data.SelectedGameInfo.GetJudgeScores(isChung, true);
            if (c.IsJudgeFinish(m.Data.GetJudgeCount()))
                c.CalculateFinish(m.Data.GetJudgeCount());

            labelChungA1Final.Content = MainWindow.GetScoreString2(c.AvgA);
            labelChungP1Final.Content = MainWindow.GetScoreString2(c.AvgP);
            labelChungT1Final.Content = MainWindow.GetScoreString2(c.FinalPoint);

            JudgeScores jferger = m.Data.SelectedGameInfo.GetJudgeScores(!isChung, true);
            if (jferger.IsJudgeFinish(m.Data.GetJudgeCount()))
                jferger.CalculateFinish(m.Data.GetJudgeCount());
            labelHongA1Final.Content = MainWindow.GetScoreString2(jferger.AvgA);
            labelHongP1Final.Content = MainWindow.GetScoreString2(jferger.AvgP);
            labelHongT1Final.Content = MainWindow.GetScoreString2(jferger.FinalPoint);

            // IsChecked is a nullable bool, so only an explicit false shows the second round. A
            // null state falls to the single-round branch, the same as a checked box.
            if (m.SkipRoundCheckBox.IsChecked == false)
            {
                labelChungNO2Final.Visibility = visible;
                labelChungA2Final.Visibility = visible;
                labelChungP2Final.Visibility = visible;
                labelChungT2Final.Visibility = visible;

                labelHongNO2Final.Visibility = visible;
                labelHongA2Final.Visibility = visible;
                labelHongP2Final.Visibility = visible;
                labelHongT2Final.Visibility = visible;

                JudgeScores c2 = m.Data.SelectedGameInfo.GetJudgeScores(isChung, false);
                if (c2.IsJudgeFinish(m.Data.GetJudgeCount()))
                    c2.CalculateFinish(m.Data.GetJudgeCount());

                labelChungA2Final.Content = MainWindow.GetScoreString2(c2.AvgA);
                labelChungP2Final.Content = MainWindow.GetScoreString2(c2.AvgP);
                labelChungT2Final.Content = MainWindow.GetScoreString2(c2.FinalPoint);

                // The combined final and presentation scores are the mean of the two rounds: 7.20
                // and 7.60 give 7.40. The TotalT figure below is summed, not averaged.
                labelChung1Final.Content = MainWindow.GetScoreString2((c2.FinalPoint + c.FinalPoint) / 2.0f);
                labelChung2Final.Content = MainWindow.GetScoreString2((c2.AvgP + c.AvgP) / 2.0f);
                labelChung3Final.Content = MainWindow.GetScoreString(c2.TotalT + c.TotalT);

                JudgeScores jferger2 = m.Data.SelectedGameInfo.GetJudgeScores(!isChung, false);
                if (jferger2.IsJudgeFinish(m.Data.GetJudgeCount()))
                    jferger2.CalculateFinish(m.Data.GetJudgeCount());
                labelHongA2Final.Content = MainWindow.GetScoreString2(jferger2.AvgA);
                labelHongP2Final.Content = MainWindow.GetScoreString2(jferger2.AvgP);
                labelHongT2Final.Content = MainWindow.GetScoreString2(jferger2.FinalPoint);

                labelHong1Final.Content = MainWindow.GetScoreString2((jferger2.FinalPoint + jferger.FinalPoint) / 2.0f);
                labelHong2Final.Content = MainWindow.GetScoreString2((jferger2.AvgP + jferger.AvgP) / 2.0f);
                labelHong3Final.Content = MainWindow.GetScoreString(jferger2.TotalT + jferger.TotalT);
            }
            else
            {
                // With the second round skipped, the combined figures are round one's own values.
                labelChung1Final.Content = MainWindow.GetScoreString2(c.FinalPoint);
                labelChung2Final.Content = MainWindow.GetScoreString2(c.AvgP);
                labelChung3Final.Content = MainWindow.GetScoreString(c.TotalT);

                labelHong1Final.Content = MainWindow.GetScoreString2(jferger.FinalPoint);
                labelHong2Final.Content = MainWindow.GetScoreString2(jferger.AvgP);
                labelHong3Final.Content = MainWindow.GetScoreString(jferger.TotalT);
            }
            // At most one banner is made visible, and a winner value outside the three codes shows
            // none. This method only shows banners and never hides one.
            if (isBlueWin && m.Data.IsLanguageEn())
            {
                blueWinEnImage.Visibility = visible;
            }
            else if (isBlueWin && !m.Data.IsLanguageEn())
            {
                blueWinKrImage.Visibility = visible;
            }
            else if (isRedWin && m.Data.IsLanguageEn())
            {
                redWinEnImage.Visibility = visible;
            }
            else if (isRedWin && !m.Data.IsLanguageEn())
            {
                redWinKrImage.Visibility = visible;
            }
            else if (isDraw && m.Data.IsLanguageEn())
            {
                drawEnImage.Visibility = visible;
            }
            else if (isDraw && !m.Data.IsLanguageEn())
            {
                drawKrImage.Visibility = visible;
            }
            // Worker is started only when TaskCount is zero, so a call while a task is counted
            // does not start it again.
            if (TaskCount == 0)
            {
                this.Worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Restores full opacity to both competitors regardless of who is in the game.
        /// </summary>
        public void setDisplayTournamentsBackAlpha2(MainWindow m)
        {
            chungNocImage.Opacity = 1;
            chungNoc.Opacity = 1;
            chungName.Opacity = 1;
            hongNocImage.Opacity = 1;
            hongNoc.Opacity = 1;
            hongName.Opacity = 1;
        }
        /// <summary>
        /// Inactive competitors are dimmed to half opacity. When chung is not first, the chung-side
        /// controls follow InGameHong and the hong-side controls follow InGameChung, matching the
        /// swapped sides used for the scores.
        /// </summary>
        public void setDisplayTournamentsBackAlpha(MainWindow m)
        {
            if (MainWindow.sData.IsChungFirst())
            {
                if (m.InGameChung)
                {
                    chungNocImage.Opacity = 1;
                    chungNoc.Opacity = 1;
                    chungName.Opacity = 1;
                }
                else
                {
                    chungNocImage.Opacity = 0.5;
                    chungNoc.Opacity = 0.5;
                    chungName.Opacity = 0.5;
                }

                if (m.InGameHong)
                {
                    hongNocImage.Opacity = 1;
                    hongNoc.Opacity = 1;
                    hongName.Opacity = 1;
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
                if (m.InGameHong)
                {
                    chungNocImage.Opacity = 1;
                    chungNoc.Opacity = 1;
                    chungName.Opacity = 1;
                }
                else
                {
                    chungNocImage.Opacity = 0.5;
                    chungNoc.Opacity = 0.5;
                    chungName.Opacity = 0.5;
                }

                if (m.InGameChung)
                {
                    hongNocImage.Opacity = 1;
                    hongNoc.Opacity = 1;
                    hongName.Opacity = 1;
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
