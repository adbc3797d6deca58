/*
 * Builds the tournament screens of this monitor window from the main window's game data: a live
 * per-round score panel, a final result panel, and the opacity of the athlete headers. The score
 * methods read JudgeScores for both sides through SelectedGameInfo, run CalculateFinish once
 * GetJudgeCount judges have scored, and format values with MainWindow's GetScoreString2 or
 * GetScoreString. IsChungFirst picks which side fills the chung controls, so both columns swap
 * when it changes. These methods only make controls visible or set their content, colour and
 * opacity; they never hide a control.
 */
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
        /// Shows the header, the athlete details and the score labels for the round that
        /// m.InGameRound1 selects.
        /// </summary>
        public void setDisplayTournaments2(MainWindow m)
        {
            // The chung labels show the side picked by this flag and the hong labels show the
            // other side, so the same controls hold different athletes depending on the order.
            bool isChung = MainWindow.sData.IsChungFirst();

            labelGameNumber.Visibility = Visibility.Visible;
            labelGameInfo.Visibility = Visibility.Visible;
            labelTime.Visibility = Visibility.Visible;
            labelRound1.Visibility = Visibility.Visible;
            labelRound2.Visibility = Visibility.Visible;

            // Either both NOC flag controls or both team labels are shown, never both sets.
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

            // CalculateFinish runs only once all GetJudgeCount judges have scored. Before that,
            // the labels show whatever AvgA, AvgP and FinalPoint already hold.
            JudgeScores c = m.Data.SelectedGameInfo.GetJudgeScores(isChung, m.InGameRound1);
            // GetJudgeCount is read again for each call, so the check and the calculation both use
            // the same current judge count.
            if (c.IsJudgeFinish(m.Data.GetJudgeCount()))
                c.CalculateFinish(m.Data.GetJudgeCount());

            labelChungTScore.Visibility = Visibility.Visible;
            labelChungTTScore.Visibility = Visibility.Visible;
            labelChungAScore.Visibility = Visibility.Visible;
            labelChungPScore.Visibility = Visibility.Visible;
            labelHongTScore.Visibility = Visibility.Visible;
            labelHongTTScore.Visibility = Visibility.Visible;
            labelHongAScore.Visibility = Visibility.Visible;
            labelHongPScore.Visibility = Visibility.Visible;
            labelChungAScore.Content = MainWindow.GetScoreString2(c.AvgA);
            labelChungPScore.Content = MainWindow.GetScoreString2(c.AvgP);
            labelChungTScore.Content = MainWindow.GetScoreString2(c.FinalPoint);
            labelChungTTScore.Content = MainWindow.GetScoreString(c.TotalT);

            // Unlike the chung side, the hong labels stay blank until every judge has scored this
            // side; the chung labels are filled even while scoring is incomplete.
            JudgeScores hongScores = m.Data.SelectedGameInfo.GetJudgeScores(!isChung, m.InGameRound1);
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
        /// Builds the final result panel: one score row per round, combined totals, and a win or
        /// draw image chosen by m.Winner() and the language setting.
        /// </summary>
        public void setDisplayTournaments3(MainWindow m)
        {
            bool isChung = MainWindow.sData.IsChungFirst();


            String winner = m.Winner();
            // Only the exact strings "6", "7" and "8" set these flags; any other value leaves all
            // three false.
            bool isBlueWin = winner == "6";
            bool isRedWin = winner == "7";
            bool isDraw = winner == "8";

            // Only one of the two background images is made visible, matching the athlete order.
            if (MainWindow.sData.IsChungFirst())
                TBackFinalImage.Visibility = Visibility.Visible;
            else
                TBackFinalImage_2.Visibility = Visibility.Visible;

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

            // Both third summary labels are set to opaque white each time this panel is built.
            labelChung3Final.Foreground = new BrushConverter().ConvertFrom("#FFFFFFFF") as SolidColorBrush;
            labelHong3Final.Foreground = new BrushConverter().ConvertFrom("#FFFFFFFF") as SolidColorBrush;

            // The second argument selects the round: true reads round one, false reads round two.
            JudgeScores c = m.Data.SelectedGameInfo.GetJudgeScores(isChung, true);
            if (c.IsJudgeFinish(m.Data.GetJudgeCount()))
                c.CalculateFinish(m.Data.GetJudgeCount());

            labelChungA1Final.Content = MainWindow.GetScoreString2(c.AvgA);
            labelChungP1Final.Content = MainWindow.GetScoreString2(c.AvgP);
            labelChungT1Final.Content = MainWindow.GetScoreString2(c.FinalPoint);

            JudgeScores hongScores = m.Data.SelectedGameInfo.GetJudgeScores(!isChung, true);
            if (hongScores.IsJudgeFinish(m.Data.GetJudgeCount()))
                hongScores.CalculateFinish(m.Data.GetJudgeCount());
            labelHongA1Final.Content = MainWindow.GetScoreString2(hongScores.AvgA);
            labelHongP1Final.Content = MainWindow.GetScoreString2(hongScores.AvgP);
            labelHongT1Final.Content = MainWindow.GetScoreString2(hongScores.FinalPoint);

            // IsChecked is a nullable bool, so only an explicit false shows round two; true or
            // null takes the single-round branch.
            if (m.SkipRoundCheckBox.IsChecked == false)
            {
                labelChungNO2Final.Visibility = Visibility.Visible;
                labelChungA2Final.Visibility = Visibility.Visible;
                labelChungP2Final.Visibility = Visibility.Visible;
                labelChungT2Final.Visibility = Visibility.Visible;

                labelHongNO2Final.Visibility = Visibility.Visible;
                labelHongA2Final.Visibility = Visibility.Visible;
                labelHongP2Final.Visibility = Visibility.Visible;
                labelHongT2Final.Visibility = Visibility.Visible;

                JudgeScores c2 = m.Data.SelectedGameInfo.GetJudgeScores(isChung, false);
                if (c2.IsJudgeFinish(m.Data.GetJudgeCount()))
                    c2.CalculateFinish(m.Data.GetJudgeCount());

                labelChungA2Final.Content = MainWindow.GetScoreString2(c2.AvgA);
                labelChungP2Final.Content = MainWindow.GetScoreString2(c2.AvgP);
                labelChungT2Final.Content = MainWindow.GetScoreString2(c2.FinalPoint);

                // The summary is the mean of the two rounds, for example FinalPoint 7.5 and 8.1
                // gives 7.8; AvgP is averaged the same way.
                labelChung1Final.Content = MainWindow.GetScoreString2((c2.FinalPoint + c.FinalPoint) / 2.0f);
                labelChung2Final.Content = MainWindow.GetScoreString2((c2.AvgP + c.AvgP) / 2.0f);
                // TotalT is summed, not averaged, and uses GetScoreString rather than
                // GetScoreString2.
                labelChung3Final.Content = MainWindow.GetScoreString(c2.TotalT + c.TotalT);

                JudgeScores hongScores2 = m.Data.SelectedGameInfo.GetJudgeScores(!isChung, false);
                if (hongScores2.IsJudgeFinish(m.Data.GetJudgeCount()))
                    hongScores2.CalculateFinish(m.Data.GetJudgeCount());
                labelHongA2Final.Content = MainWindow.GetScoreString2(hongScores2.AvgA);
                labelHongP2Final.Content = MainWindow.GetScoreString2(hongScores2.AvgP);
                labelHongT2Final.Content = MainWindow.GetScoreString2(hongScores2.FinalPoint);

                labelHong1Final.Content = MainWindow.GetScoreString2((hongScores2.FinalPoint + hongScores.FinalPoint) / 2.0f);
                labelHong2Final.Content = MainWindow.GetScoreString2((hongScores2.AvgP + hongScores.AvgP) / 2.0f);
                labelHong3Final.Content = MainWindow.GetScoreString(hongScores2.TotalT + hongScores.TotalT);
            }
            else
            {
                // With round two skipped, the summary labels repeat round one's values unchanged.
                labelChung1Final.Content = MainWindow.GetScoreString2(c.FinalPoint);
                labelChung2Final.Content = MainWindow.GetScoreString2(c.AvgP);
                labelChung3Final.Content = MainWindow.GetScoreString(c.TotalT);

                labelHong1Final.Content = MainWindow.GetScoreString2(hongScores.FinalPoint);
                labelHong2Final.Content = MainWindow.GetScoreString2(hongScores.AvgP);
                labelHong3Final.Content = MainWindow.GetScoreString(hongScores.TotalT);
            }
            // The first matching branch wins, so at most one result image is shown; IsLanguageEn
            // chooses the English or the other language image, and no image appears when no flag
            // is set.
            if (isBlueWin && m.Data.IsLanguageEn())
            {
                blueWinEnImage.Visibility = Visibility.Visible;
            }
            else if (isBlueWin && !m.Data.IsLanguageEn())
            {
                blueWinKrImage.Visibility = Visibility.Visible;
            }
            else if (isRedWin && m.Data.IsLanguageEn())
            {
                redWinEnImage.Visibility = Visibility.Visible;
            }
            else if (isRedWin && !m.Data.IsLanguageEn())
            {
                redWinKrImage.Visibility = Visibility.Visible;
            }
            else if (isDraw && m.Data.IsLanguageEn())
            {
                drawEnImage.Visibility = Visibility.Visible;
            }
            else if (isDraw && !m.Data.IsLanguageEn())
            {
                drawKrImage.Visibility = Visibility.Visible;
            }
            // The background worker is started only when TaskCount is zero; otherwise this call
            // leaves it alone.
            if (TaskCount == 0)
            {
                this.Worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Resets all six header controls to full opacity; m is not used.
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
        /// Dims to half opacity the header of any side that is not in the game, and shows a side in
        /// the game at full opacity.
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
                // With the order reversed, the chung controls follow InGameHong and the hong
                // controls follow InGameChung, so when only InGameChung is true the hong header is
                // full and the chung header is dimmed.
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
