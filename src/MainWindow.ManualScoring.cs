/*
 * Manual score entry for one judge, plus match controls, in the main window. Clicking a judge
 * label picks a judge number into SelectedJudgeIndex. It then opens one of four popup panels,
 * chosen by the selected game's Game code and, for codes "2" and "5", by
 * Data.GetTournamentOrder(). The panel's combo boxes are filled from that judge's stored score for
 * InGameRound1, or with default indexes. Each panel's OK handler reads SelectedJudgeIndex again,
 * so it depends on a label click having happened first; it writes the selected indexes back into
 * the JudgeScore objects and calls ReloadInGame, while Cancel only hides the panel. The remaining
 * handlers adjust a side's deduction count, keep the withdraw and disqualification check boxes
 * exclusive and push them to both monitor windows, lock the round choice for one game setting, and
 * show or hide the external displays.
 */
using ExcelDataReader;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace TKD_OP
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Maps the clicked label to a judge number from 1 to 7. If the sender is none of the seven
        /// labels, SelectedJudgeIndex keeps whatever value it had. A number above
        /// Data.GetJudgeCount() is reset to 0 and no panel opens. For example, with five judges,
        /// clicking JudgeLabel6 gives 6 &gt; 5, so the index becomes 0. Several Game checks are
        /// plain ifs rather than else-ifs, but each compares the same Game string, so at most one
        /// branch runs.
        /// </summary>
        private void JudgeLabelClicked(object sender, MouseButtonEventArgs e)
        {
            // Stops here when the helper reports that no game is selected, because every branch
            // below reads Data.SelectedGameInfo.
            if (!MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) return;

            // Manual entry is only offered in these three in-game states; a click in any other
            // state is ignored and SelectedJudgeIndex is left unchanged.
            if (InGameState == GS_START || InGameState == GS_STOP || InGameState == GS_SCORED)
            {
                if (sender == JudgeLabel1) SelectedJudgeIndex = 1;
                if (sender == JudgeLabel2) SelectedJudgeIndex = 2;
                if (sender == JudgeLabel3) SelectedJudgeIndex = 3;
                if (sender == JudgeLabel4) SelectedJudgeIndex = 4;
                if (sender == JudgeLabel5) SelectedJudgeIndex = 5;
                if (sender == JudgeLabel6) SelectedJudgeIndex = 6;
                if (sender == JudgeLabel7) SelectedJudgeIndex = 7;

                if (SelectedJudgeIndex <= Data.GetJudgeCount())
                {
                    // Game "1" uses the four-box ScoreCutoff panel for the side passed as true
                    // only. Its OK handler branches on the same Game code to know which side to
                    // write.
                    if (Data.SelectedGameInfo.Game == "1") //고교 단체전
                    {
                        ScoreCutoff.Visibility = Visibility.Visible;
                        // The title carries the judge number so the operator can see whose score
                        // is being edited; the language check only switches between the English
                        // and Korean prefix.
                        ScoreCutoffTitle.Content = (Data.IsLanguageEn() ? "MANUAL SCORING (JUDGE " : "수동 점수 입력 (심판 ") + SelectedJudgeIndex.ToString() + ")";

                        // The first argument selects the side. The deduction handlers below pass
                        // true for Chung and false for Hong, and the score is read for the current
                        // round InGameRound1.
                        var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
                        if (js != null)
                        {
                            ScoreCutoffComboBox1.SelectedIndex = js.CA1_R1;
                            ScoreCutoffComboBox2.SelectedIndex = js.CP1_R1;
                            ScoreCutoffComboBox3.SelectedIndex = js.CP2_R1;
                            ScoreCutoffComboBox4.SelectedIndex = js.CP3_R1;
                        }
                        else
                        {
                            // When this judge has no stored score, the boxes start at index 40 for
                            // the first box and 20 for the others. If OK is pressed without
                            // changes, these same indexes are saved as the score.
                            ScoreCutoffComboBox1.SelectedIndex = 40;
                            ScoreCutoffComboBox2.SelectedIndex = 20;
                            ScoreCutoffComboBox3.SelectedIndex = 20;
                            ScoreCutoffComboBox4.SelectedIndex = 20;
                        }
                    }
                    // Game "4" uses the five-box ScoreCutoff3 panel, which adds a CA2 field
                    // between CA1 and the three CP fields, again for the true side only.
                    if (Data.SelectedGameInfo.Game == "4") //중고등부 단체전
                    {
                        ScoreCutoff3.Visibility = Visibility.Visible;
                        ScoreCutoff3Title.Content = (Data.IsLanguageEn() ? "MANUAL SCORING (JUDGE " : "수동 점수 입력 (심판 ") + SelectedJudgeIndex.ToString() + ")";

                        var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
                        if (js != null)
                        {
                            ScoreCutoff3ComboBox1.SelectedIndex = js.CA1_R1;
                            ScoreCutoff3ComboBox2.SelectedIndex = js.CA2_R1;
                            ScoreCutoff3ComboBox3.SelectedIndex = js.CP1_R1;
                            ScoreCutoff3ComboBox4.SelectedIndex = js.CP2_R1;
                            ScoreCutoff3ComboBox5.SelectedIndex = js.CP3_R1;
                        }
                        else
                        {
                            // All five boxes default to index 20 here. This differs from the
                            // four-box panels, whose first box defaults to 40.
                            ScoreCutoff3ComboBox1.SelectedIndex = 20;
                            ScoreCutoff3ComboBox2.SelectedIndex = 20;
                            ScoreCutoff3ComboBox3.SelectedIndex = 20;
                            ScoreCutoff3ComboBox4.SelectedIndex = 20;
                            ScoreCutoff3ComboBox5.SelectedIndex = 20;
                        }
                    }
                    // Game "2" splits on tournament order. Order "1" opens ScoreCutoff2 with both
                    // sides at once; any other order opens the single-side ScoreCutoff panel for
                    // the side currently in InGameChung.
                    if (Data.SelectedGameInfo.Game == "2") //고교 개인전
                    {
                        if (Data.GetTournamentOrder() == "1")
                        {
                            ScoreCutoff2.Visibility = Visibility.Visible;
                            ScoreCutoff2Title.Content = (Data.IsLanguageEn() ? "MANUAL SCORING (JUDGE " : "수동 점수 입력 (심판 ") + SelectedJudgeIndex.ToString() + ")";

                            // First set of boxes: the true side, read from the same round and
                            // judge as the second set below.
                            var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
                            if (js != null)
                            {
                                ScoreCutoff2ComboBox1.SelectedIndex = js.CA1_R1;
                                ScoreCutoff2ComboBox2.SelectedIndex = js.CP1_R1;
                                ScoreCutoff2ComboBox3.SelectedIndex = js.CP2_R1;
                                ScoreCutoff2ComboBox4.SelectedIndex = js.CP3_R1;
                            }
                            else
                            {
                                ScoreCutoff2ComboBox1.SelectedIndex = 40;
                                ScoreCutoff2ComboBox2.SelectedIndex = 20;
                                ScoreCutoff2ComboBox3.SelectedIndex = 20;
                                ScoreCutoff2ComboBox4.SelectedIndex = 20;
                            }

                            // The boxes with the _2 suffix hold the other side, read with false,
                            // so both sides of this judge are edited in one panel.
                            var js2 = Data.SelectedGameInfo.GetJudgeScore(false, InGameRound1, SelectedJudgeIndex);
                            if (js2 != null)
                            {
                                ScoreCutoff2ComboBox1_2.SelectedIndex = js2.CA1_R1;
                                ScoreCutoff2ComboBox2_2.SelectedIndex = js2.CP1_R1;
                                ScoreCutoff2ComboBox3_2.SelectedIndex = js2.CP2_R1;
                                ScoreCutoff2ComboBox4_2.SelectedIndex = js2.CP3_R1;
                            }
                            else
                            {
                                ScoreCutoff2ComboBox1_2.SelectedIndex = 40;
                                ScoreCutoff2ComboBox2_2.SelectedIndex = 20;
                                ScoreCutoff2ComboBox3_2.SelectedIndex = 20;
                                ScoreCutoff2ComboBox4_2.SelectedIndex = 20;
                            }
                        }
                        else
                        {
                            ScoreCutoff.Visibility = Visibility.Visible;
                            ScoreCutoffTitle.Content = (Data.IsLanguageEn() ? "MANUAL SCORING (JUDGE " : "수동 점수 입력 (심판 ") + SelectedJudgeIndex.ToString() + ")";

                            // Passing InGameChung instead of a literal lets the single panel edit
                            // whichever side is current. ScoreCutoffButtonOKClicked writes back
                            // with the same flag, so the flag must not change between opening and
                            // confirming.
                            var js = Data.SelectedGameInfo.GetJudgeScore(InGameChung, InGameRound1, SelectedJudgeIndex);
                            if (js != null)
                            {
                                ScoreCutoffComboBox1.SelectedIndex = js.CA1_R1;
                                ScoreCutoffComboBox2.SelectedIndex = js.CP1_R1;
                                ScoreCutoffComboBox3.SelectedIndex = js.CP2_R1;
                                ScoreCutoffComboBox4.SelectedIndex = js.CP3_R1;
                            }
                            else
                            {
                                ScoreCutoffComboBox1.SelectedIndex = 40;
                                ScoreCutoffComboBox2.SelectedIndex = 20;
                                ScoreCutoffComboBox3.SelectedIndex = 20;
                                ScoreCutoffComboBox4.SelectedIndex = 20;
                            }
                        }
                    }
                    // Game "5" mirrors game "2" with the five-field layout. Order "1" opens
                    // ScoreCutoff4 for both sides; other orders open ScoreCutoff3 for the
                    // InGameChung side.
                    if (Data.SelectedGameInfo.Game == "5") //중고등부 개인전
                    {
                        if (Data.GetTournamentOrder() == "1")
                        {
                            ScoreCutoff4.Visibility = Visibility.Visible;
                            ScoreCutoff4Title.Content = (Data.IsLanguageEn() ? "MANUAL SCORING (JUDGE " : "수동 점수 입력 (심판 ") + SelectedJudgeIndex.ToString() + ")";

                            var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
                            if (js != null)
                            {
                                ScoreCutoff4ComboBox1.SelectedIndex = js.CA1_R1;
                                ScoreCutoff4ComboBox2.SelectedIndex = js.CA2_R1;
                                ScoreCutoff4ComboBox3.SelectedIndex = js.CP1_R1;
                                ScoreCutoff4ComboBox4.SelectedIndex = js.CP2_R1;
                                ScoreCutoff4ComboBox5.SelectedIndex = js.CP3_R1;
                            }
                            else
                            {
                                ScoreCutoff4ComboBox1.SelectedIndex = 20;
                                ScoreCutoff4ComboBox2.SelectedIndex = 20;
                                ScoreCutoff4ComboBox3.SelectedIndex = 20;
                                ScoreCutoff4ComboBox4.SelectedIndex = 20;
                                ScoreCutoff4ComboBox5.SelectedIndex = 20;
                            }

                            // The boxes numbered 12, 22, 32, 42 and 52 are the false-side copies
                            // of boxes 1 to 5, filled in the same CA1, CA2, CP1, CP2, CP3 order.
                            var js2 = Data.SelectedGameInfo.GetJudgeScore(false, InGameRound1, SelectedJudgeIndex);
                            if (js2 != null)
                            {
                                ScoreCutoff4ComboBox12.SelectedIndex = js2.CA1_R1;
                                ScoreCutoff4ComboBox22.SelectedIndex = js2.CA2_R1;
                                ScoreCutoff4ComboBox32.SelectedIndex = js2.CP1_R1;
                                ScoreCutoff4ComboBox42.SelectedIndex = js2.CP2_R1;
                                ScoreCutoff4ComboBox52.SelectedIndex = js2.CP3_R1;
                            }
                            else
                            {
                                ScoreCutoff4ComboBox12.SelectedIndex = 20;
                                ScoreCutoff4ComboBox22.SelectedIndex = 20;
                                ScoreCutoff4ComboBox32.SelectedIndex = 20;
                                ScoreCutoff4ComboBox42.SelectedIndex = 20;
                                ScoreCutoff4ComboBox52.SelectedIndex = 20;
                            }
                        }
                        else
                        {
                            // ScoreCutoff3 is shared with game "4". Its OK handler tells the two
                            // apart by Game and picks the true side or the InGameChung side to
                            // match what was loaded here.
                            ScoreCutoff3.Visibility = Visibility.Visible;
                            ScoreCutoff3Title.Content = (Data.IsLanguageEn() ? "MANUAL SCORING (JUDGE " : "수동 점수 입력 (심판 ") + SelectedJudgeIndex.ToString() + ")";

                            var js = Data.SelectedGameInfo.GetJudgeScore(InGameChung, InGameRound1, SelectedJudgeIndex);
                            if (js != null)
                            {
                                ScoreCutoff3ComboBox1.SelectedIndex = js.CA1_R1;
                                ScoreCutoff3ComboBox2.SelectedIndex = js.CA2_R1;
                                ScoreCutoff3ComboBox3.SelectedIndex = js.CP1_R1;
                                ScoreCutoff3ComboBox4.SelectedIndex = js.CP2_R1;
                                ScoreCutoff3ComboBox5.SelectedIndex = js.CP3_R1;
                            }
                            else
                            {
                                ScoreCutoff3ComboBox1.SelectedIndex = 20;
                                ScoreCutoff3ComboBox2.SelectedIndex = 20;
                                ScoreCutoff3ComboBox3.SelectedIndex = 20;
                                ScoreCutoff3ComboBox4.SelectedIndex = 20;
                                ScoreCutoff3ComboBox5.SelectedIndex = 20;
                            }
                        }
                    }
                    // Game "3" uses ScoreFreestyle with ten boxes, mapped to FA1 to FA6 and then
                    // FP1 to FP4, for the true side only. Every box defaults to index 10 when
                    // nothing is stored.
                    if (Data.SelectedGameInfo.Game == "3") //고교부 품새
                    {
                        ScoreFreestyle.Visibility = Visibility.Visible;
                        ScoreFreestyleTitle.Content = (Data.IsLanguageEn() ? "MANUAL SCORING (JUDGE " : "수동 점수 입력 (심판 ") + SelectedJudgeIndex.ToString() + ")";

                        var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
                        if (js != null)
                        {
                            ScoreFreestyleComboBox1.SelectedIndex = js.FA1_R1;
                            ScoreFreestyleComboBox2.SelectedIndex = js.FA2_R1;
                            ScoreFreestyleComboBox3.SelectedIndex = js.FA3_R1;
                            ScoreFreestyleComboBox4.SelectedIndex = js.FA4_R1;
                            ScoreFreestyleComboBox5.SelectedIndex = js.FA5_R1;
                            ScoreFreestyleComboBox6.SelectedIndex = js.FA6_R1;
                            ScoreFreestyleComboBox7.SelectedIndex = js.FP1_R1;
                            ScoreFreestyleComboBox8.SelectedIndex = js.FP2_R1;
                            ScoreFreestyleComboBox9.SelectedIndex = js.FP3_R1;
                            ScoreFreestyleComboBox10.SelectedIndex = js.FP4_R1;
                        }
                        else
                        {
                            ScoreFreestyleComboBox1.SelectedIndex = 10;
                            ScoreFreestyleComboBox2.SelectedIndex = 10;
                            ScoreFreestyleComboBox3.SelectedIndex = 10;
                            ScoreFreestyleComboBox4.SelectedIndex = 10;
                            ScoreFreestyleComboBox5.SelectedIndex = 10;
                            ScoreFreestyleComboBox6.SelectedIndex = 10;
                            ScoreFreestyleComboBox7.SelectedIndex = 10;
                            ScoreFreestyleComboBox8.SelectedIndex = 10;
                            ScoreFreestyleComboBox9.SelectedIndex = 10;
                            ScoreFreestyleComboBox10.SelectedIndex = 10;
                        }
                    }
                }
                else
                {
                    // Resetting to 0 keeps an out-of-range judge number from being used by a later
                    // OK handler.
                    SelectedJudgeIndex = 0;
                }
            }
        }
        /// <summary>
        /// Confirms the shared ScoreCutoff panel. The panel is hidden first, then the current Game
        /// code decides the side: "1" writes the true side and "2" writes the InGameChung side. An
        /// existing JudgeScore is overwritten field by field; only a newly created one is passed to
        /// SetJudgeScore. For any other Game code nothing is saved and ReloadInGame is not called.
        /// </summary>
        private void ScoreCutoffButtonOKClicked(object sender, RoutedEventArgs e)
        {
            ScoreCutoff.Visibility = Visibility.Hidden;
            if (Data.SelectedGameInfo.Game == "1") //고교 단체전
            {
                var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
                if (js != null)
                {
                    js.CA1_R1 = ScoreCutoffComboBox1.SelectedIndex;
                    js.CP1_R1 = ScoreCutoffComboBox2.SelectedIndex;
                    js.CP2_R1 = ScoreCutoffComboBox3.SelectedIndex;
                    js.CP3_R1 = ScoreCutoffComboBox4.SelectedIndex;
                }
                else
                {
                    // A new JudgeScore receives only the four fields this panel edits, then is
                    // stored under the same side, round and judge it was looked up with.
                    js = new JudgeScore();
                    js.CA1_R1 = ScoreCutoffComboBox1.SelectedIndex;
                    js.CP1_R1 = ScoreCutoffComboBox2.SelectedIndex;
                    js.CP2_R1 = ScoreCutoffComboBox3.SelectedIndex;
                    js.CP3_R1 = ScoreCutoffComboBox4.SelectedIndex;

                    Data.SelectedGameInfo.SetJudgeScore(true, InGameRound1, js, SelectedJudgeIndex);
                }
                // Refreshes the in-game view so the edited score shows; this happens inside each
                // Game branch, not after them.
                ReloadInGame();
            }
            if (Data.SelectedGameInfo.Game == "2") //고교 개인전
            {
                var js = Data.SelectedGameInfo.GetJudgeScore(InGameChung, InGameRound1, SelectedJudgeIndex);
                if (js != null)
                {
                    js.CA1_R1 = ScoreCutoffComboBox1.SelectedIndex;
                    js.CP1_R1 = ScoreCutoffComboBox2.SelectedIndex;
                    js.CP2_R1 = ScoreCutoffComboBox3.SelectedIndex;
                    js.CP3_R1 = ScoreCutoffComboBox4.SelectedIndex;
                }
                else
                {
                    js = new JudgeScore();
                    js.CA1_R1 = ScoreCutoffComboBox1.SelectedIndex;
                    js.CP1_R1 = ScoreCutoffComboBox2.SelectedIndex;
                    js.CP2_R1 = ScoreCutoffComboBox3.SelectedIndex;
                    js.CP3_R1 = ScoreCutoffComboBox4.SelectedIndex;

                    Data.SelectedGameInfo.SetJudgeScore(InGameChung, InGameRound1, js, SelectedJudgeIndex);
                }
                ReloadInGame();
            }
        }
        private void ScoreCutoffButtonCancelClicked(object sender, RoutedEventArgs e)
        {
            ScoreCutoff.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Confirms ScoreCutoff2, which is only opened for game "2" with tournament order "1", so
        /// there is no Game check here. The first four boxes go to the true side and the _2 boxes
        /// to the false side, each side created and stored separately when missing. ReloadInGame
        /// runs once, after both sides are written.
        /// </summary>
        private void ScoreCutoff2ButtonOKClicked(object sender, RoutedEventArgs e)
        {
            ScoreCutoff2.Visibility = Visibility.Hidden;
            var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
            if (js != null)
            {
                js.CA1_R1 = ScoreCutoff2ComboBox1.SelectedIndex;
                js.CP1_R1 = ScoreCutoff2ComboBox2.SelectedIndex;
                js.CP2_R1 = ScoreCutoff2ComboBox3.SelectedIndex;
                js.CP3_R1 = ScoreCutoff2ComboBox4.SelectedIndex;
            }
            else
            {
                js = new JudgeScore();
                js.CA1_R1 = ScoreCutoff2ComboBox1.SelectedIndex;
                js.CP1_R1 = ScoreCutoff2ComboBox2.SelectedIndex;
                js.CP2_R1 = ScoreCutoff2ComboBox3.SelectedIndex;
                js.CP3_R1 = ScoreCutoff2ComboBox4.SelectedIndex;
                Data.SelectedGameInfo.SetJudgeScore(true, InGameRound1, js, SelectedJudgeIndex);
            }

            // The false side is handled independently, so one side may already have a stored score
            // while the other is created new here.
            var js2 = Data.SelectedGameInfo.GetJudgeScore(false, InGameRound1, SelectedJudgeIndex);
            if (js2 != null)
            {
                js2.CA1_R1 = ScoreCutoff2ComboBox1_2.SelectedIndex;
                js2.CP1_R1 = ScoreCutoff2ComboBox2_2.SelectedIndex;
                js2.CP2_R1 = ScoreCutoff2ComboBox3_2.SelectedIndex;
                js2.CP3_R1 = ScoreCutoff2ComboBox4_2.SelectedIndex;
            }
            else
            {
                js2 = new JudgeScore();
                js2.CA1_R1 = ScoreCutoff2ComboBox1_2.SelectedIndex;
                js2.CP1_R1 = ScoreCutoff2ComboBox2_2.SelectedIndex;
                js2.CP2_R1 = ScoreCutoff2ComboBox3_2.SelectedIndex;
                js2.CP3_R1 = ScoreCutoff2ComboBox4_2.SelectedIndex;
                Data.SelectedGameInfo.SetJudgeScore(false, InGameRound1, js2, SelectedJudgeIndex);
            }

            ReloadInGame();
        }
        private void ScoreCutoff2ButtonCancelClicked(object sender, RoutedEventArgs e)
        {
            ScoreCutoff2.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Confirms ScoreCutoff3. Game "4" writes the true side and game "5" writes the InGameChung
        /// side, matching how the panel was filled. Unlike ScoreCutoffButtonOKClicked, ReloadInGame
        /// runs after the branches whatever the Game code.
        /// </summary>
        private void ScoreCutoff3ButtonOKClicked(object sender, RoutedEventArgs e)
        {
            ScoreCutoff3.Visibility = Visibility.Hidden;
            if (Data.SelectedGameInfo.Game == "4") //중고등부 단체전
            {
                var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
                if (js != null)
                {
                    js.CA1_R1 = ScoreCutoff3ComboBox1.SelectedIndex;
                    js.CA2_R1 = ScoreCutoff3ComboBox2.SelectedIndex;
                    js.CP1_R1 = ScoreCutoff3ComboBox3.SelectedIndex;
                    js.CP2_R1 = ScoreCutoff3ComboBox4.SelectedIndex;
                    js.CP3_R1 = ScoreCutoff3ComboBox5.SelectedIndex;
                }
                else
                {
                    js = new JudgeScore();
                    js.CA1_R1 = ScoreCutoff3ComboBox1.SelectedIndex;
                    js.CA2_R1 = ScoreCutoff3ComboBox2.SelectedIndex;
                    js.CP1_R1 = ScoreCutoff3ComboBox3.SelectedIndex;
                    js.CP2_R1 = ScoreCutoff3ComboBox4.SelectedIndex;
                    js.CP3_R1 = ScoreCutoff3ComboBox5.SelectedIndex;

                    Data.SelectedGameInfo.SetJudgeScore(true, InGameRound1, js, SelectedJudgeIndex);
                }
            }
            if (Data.SelectedGameInfo.Game == "5") //중고등부 개인전
            {
                var js = Data.SelectedGameInfo.GetJudgeScore(InGameChung, InGameRound1, SelectedJudgeIndex);
                if (js != null)
                {
                    js.CA1_R1 = ScoreCutoff3ComboBox1.SelectedIndex;
                    js.CA2_R1 = ScoreCutoff3ComboBox2.SelectedIndex;
                    js.CP1_R1 = ScoreCutoff3ComboBox3.SelectedIndex;
                    js.CP2_R1 = ScoreCutoff3ComboBox4.SelectedIndex;
                    js.CP3_R1 = ScoreCutoff3ComboBox5.SelectedIndex;
                }
                else
                {
                    js = new JudgeScore();
                    js.CA1_R1 = ScoreCutoff3ComboBox1.SelectedIndex;
                    js.CA2_R1 = ScoreCutoff3ComboBox2.SelectedIndex;
                    js.CP1_R1 = ScoreCutoff3ComboBox3.SelectedIndex;
                    js.CP2_R1 = ScoreCutoff3ComboBox4.SelectedIndex;
                    js.CP3_R1 = ScoreCutoff3ComboBox5.SelectedIndex;

                    Data.SelectedGameInfo.SetJudgeScore(InGameChung, InGameRound1, js, SelectedJudgeIndex);
                }
            }
            ReloadInGame();
        }
        private void ScoreCutoff3ButtonCancelClicked(object sender, RoutedEventArgs e)
        {
            ScoreCutoff3.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Confirms ScoreCutoff4, the both-sides five-field panel for game "5" with tournament
        /// order "1". Boxes 1 to 5 go to the true side and boxes 12 to 52 to the false side, then
        /// the view is reloaded once.
        /// </summary>
        private void ScoreCutoff4ButtonOKClicked(object sender, RoutedEventArgs e)
        {
            ScoreCutoff4.Visibility = Visibility.Hidden;
            var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
            if (js != null)
            {
                js.CA1_R1 = ScoreCutoff4ComboBox1.SelectedIndex;
                js.CA2_R1 = ScoreCutoff4ComboBox2.SelectedIndex;
                js.CP1_R1 = ScoreCutoff4ComboBox3.SelectedIndex;
                js.CP2_R1 = ScoreCutoff4ComboBox4.SelectedIndex;
                js.CP3_R1 = ScoreCutoff4ComboBox5.SelectedIndex;
            }
            else
            {
                js = new JudgeScore();
                js.CA1_R1 = ScoreCutoff4ComboBox1.SelectedIndex;
                js.CA2_R1 = ScoreCutoff4ComboBox2.SelectedIndex;
                js.CP1_R1 = ScoreCutoff4ComboBox3.SelectedIndex;
                js.CP2_R1 = ScoreCutoff4ComboBox4.SelectedIndex;
                js.CP3_R1 = ScoreCutoff4ComboBox5.SelectedIndex;
                Data.SelectedGameInfo.SetJudgeScore(true, InGameRound1, js, SelectedJudgeIndex);
            }

            var js2 = Data.SelectedGameInfo.GetJudgeScore(false, InGameRound1, SelectedJudgeIndex);
            if (js2 != null)
            {
                js2.CA1_R1 = ScoreCutoff4ComboBox12.SelectedIndex;
                js2.CA2_R1 = ScoreCutoff4ComboBox22.SelectedIndex;
                js2.CP1_R1 = ScoreCutoff4ComboBox32.SelectedIndex;
                js2.CP2_R1 = ScoreCutoff4ComboBox42.SelectedIndex;
                js2.CP3_R1 = ScoreCutoff4ComboBox52.SelectedIndex;
            }
            else
            {
                js2 = new JudgeScore();
                js2.CA1_R1 = ScoreCutoff4ComboBox12.SelectedIndex;
                js2.CA2_R1 = ScoreCutoff4ComboBox22.SelectedIndex;
                js2.CP1_R1 = ScoreCutoff4ComboBox32.SelectedIndex;
                js2.CP2_R1 = ScoreCutoff4ComboBox42.SelectedIndex;
                js2.CP3_R1 = ScoreCutoff4ComboBox52.SelectedIndex;
                Data.SelectedGameInfo.SetJudgeScore(false, InGameRound1, js2, SelectedJudgeIndex);
            }

            ReloadInGame();
        }
        private void ScoreCutoff4ButtonCancelClicked(object sender, RoutedEventArgs e)
        {
            ScoreCutoff4.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Lowers the round-level deduction count of the true side. GetJudgeScores (plural) returns
        /// an object holding Deduction rather than one judge's score. The count stops at zero: 2
        /// becomes 1, and 0 stays 0. The result is assigned back even when unchanged, and the view
        /// is reloaded.
        /// </summary>
        private void ChungMinusButtonClicked(object sender, RoutedEventArgs e)
        {
            var js = Data.SelectedGameInfo.GetJudgeScores(true, InGameRound1);
            int v = js.Deduction;
            if (v >= 1) v--;
            js.Deduction = v;
            ReloadInGame();
        }
        /// <summary>
        /// Raises the true side's deduction for the current round by one with no upper limit; for
        /// example, 3 becomes 4 and the view is refreshed.
        /// </summary>
        private void ChungPlusButtonClicked(object sender, RoutedEventArgs e)
        {
            var js = Data.SelectedGameInfo.GetJudgeScores(true, InGameRound1);
            int v = js.Deduction;
            v++;
            js.Deduction = v;
            ReloadInGame();
        }
        /// <summary>
        /// Same as the Chung minus handler but for the false side, with the same floor of zero.
        /// </summary>
        private void HongMinusButtonClicked(object sender, RoutedEventArgs e)
        {
            var js = Data.SelectedGameInfo.GetJudgeScores(false, InGameRound1);
            int v = js.Deduction;
            if (v >= 1) v--;
            js.Deduction = v;
            ReloadInGame();
        }
        /// <summary>
        /// Same as the Chung plus handler but for the false side, again unbounded.
        /// </summary>
        private void HongPlusButtonClicked(object sender, RoutedEventArgs e)
        {
            var js = Data.SelectedGameInfo.GetJudgeScores(false, InGameRound1);
            int v = js.Deduction;
            v++;
            js.Deduction = v;
            ReloadInGame();
        }
        /// <summary>
        /// Checking Chung withdraw clears the other three outcome boxes, so after any of these four
        /// handlers at most one of withdraw and disqualification is checked. Unchecking leaves the
        /// others as they are. SetButton runs before both monitor windows are told to redraw the
        /// withdraw state from this window.
        /// </summary>
        private void ChungWithdrawClicked(object sender, RoutedEventArgs e)
        {
            if (ChungWithdraw.IsChecked == true)
            {
                HongWithdraw.IsChecked = false;
                ChungDisqualification.IsChecked = false;
                HongDisqualification.IsChecked = false;
            }
            SetButton();
            monitorWindow.SetDisplayWithdraw(this);
            monitorWindow2.SetDisplayWithdraw(this);
        }
        /// <summary>
        /// Mirror of the Chung withdraw handler for Hong: checking it clears Chung withdraw and
        /// both disqualification boxes.
        /// </summary>
        private void HongWithdrawClicked(object sender, RoutedEventArgs e)
        {
            if (HongWithdraw.IsChecked == true)
            {
                ChungWithdraw.IsChecked = false;
                ChungDisqualification.IsChecked = false;
                HongDisqualification.IsChecked = false;
            }
            SetButton();
            monitorWindow.SetDisplayWithdraw(this);
            monitorWindow2.SetDisplayWithdraw(this);
        }
        /// <summary>
        /// Checking Chung disqualification clears the other three boxes. Then SetButton runs, and
        /// both monitors are updated through SetDisplayDisqualification rather than
        /// SetDisplayWithdraw.
        /// </summary>
        private void ChungDisqualificationClicked(object sender, RoutedEventArgs e)
        {
            if (ChungDisqualification.IsChecked == true)
            {
                HongDisqualification.IsChecked = false;
                HongWithdraw.IsChecked = false;
                ChungWithdraw.IsChecked = false;
            }
            SetButton();
            monitorWindow.SetDisplayDisqualification(this);
            monitorWindow2.SetDisplayDisqualification(this);
        }
        /// <summary>
        /// Mirror of the Chung disqualification handler for Hong, with the same clearing, SetButton
        /// call and monitor update.
        /// </summary>
        private void HongDisqualificationClicked(object sender, RoutedEventArgs e)
        {
            if (HongDisqualification.IsChecked == true)
            {
                ChungDisqualification.IsChecked = false;
                HongWithdraw.IsChecked = false;
                ChungWithdraw.IsChecked = false;
            }
            SetButton();
            monitorWindow.SetDisplayDisqualification(this);
            monitorWindow2.SetDisplayDisqualification(this);
        }
        /// <summary>
        /// Confirms ScoreFreestyle for game "3", true side only. Boxes 1 to 6 are written to FA1 to
        /// FA6 and boxes 7 to 10 to FP1 to FP4, in the same order the click handler loaded them.
        /// </summary>
        private void ScoreFreestyleButtonOKClicked(object sender, RoutedEventArgs e)
        {
            ScoreFreestyle.Visibility = Visibility.Hidden;
            var js = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, SelectedJudgeIndex);
            if (js != null)
            {
                js.FA1_R1 = ScoreFreestyleComboBox1.SelectedIndex;
                js.FA2_R1 = ScoreFreestyleComboBox2.SelectedIndex;
                js.FA3_R1 = ScoreFreestyleComboBox3.SelectedIndex;
                js.FA4_R1 = ScoreFreestyleComboBox4.SelectedIndex;
                js.FA5_R1 = ScoreFreestyleComboBox5.SelectedIndex;
                js.FA6_R1 = ScoreFreestyleComboBox6.SelectedIndex;
                js.FP1_R1 = ScoreFreestyleComboBox7.SelectedIndex;
                js.FP2_R1 = ScoreFreestyleComboBox8.SelectedIndex;
                js.FP3_R1 = ScoreFreestyleComboBox9.SelectedIndex;
                js.FP4_R1 = ScoreFreestyleComboBox10.SelectedIndex;
            }
            else
            {
                js = new JudgeScore();
                js.FA1_R1 = ScoreFreestyleComboBox1.SelectedIndex;
                js.FA2_R1 = ScoreFreestyleComboBox2.SelectedIndex;
                js.FA3_R1 = ScoreFreestyleComboBox3.SelectedIndex;
                js.FA4_R1 = ScoreFreestyleComboBox4.SelectedIndex;
                js.FA5_R1 = ScoreFreestyleComboBox5.SelectedIndex;
                js.FA6_R1 = ScoreFreestyleComboBox6.SelectedIndex;
                js.FP1_R1 = ScoreFreestyleComboBox7.SelectedIndex;
                js.FP2_R1 = ScoreFreestyleComboBox8.SelectedIndex;
                js.FP3_R1 = ScoreFreestyleComboBox9.SelectedIndex;
                js.FP4_R1 = ScoreFreestyleComboBox10.SelectedIndex;
                Data.SelectedGameInfo.SetJudgeScore(true, InGameRound1, js, SelectedJudgeIndex);
            }
            ReloadInGame();
        }
        private void ScoreFreestyleButtonCancelClicked(object sender, RoutedEventArgs e)
        {
            ScoreFreestyle.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Keeps the round combo box consistent with the chosen game in the game settings.
        /// Selecting game index 2 forces round index 0 and disables the round box. Any other index
        /// re-enables it but leaves the forced 0 selected until the user changes it.
        /// </summary>
        private void GameSettingGameSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selection event can fire before GameSettingGameRound has been assigned, so the
            // handler does nothing until it exists.
            if (GameSettingGameRound == null) return;

            if (GameSettingGame.SelectedIndex == 2) //품새
            {
                GameSettingGameRound.SelectedIndex = 0;
                GameSettingGameRound.IsEnabled = false;
            }
            else
            {
                GameSettingGameRound.IsEnabled = true;
            }
        }
        /// <summary>
        /// Shows or hides the first monitor window to match the check box that raised the event;
        /// the sender must be a CheckBox or the cast throws. Hide keeps the window object alive, so
        /// it can be shown again later, and the withdraw and disqualification handlers can still
        /// update it while it is hidden.
        /// </summary>
        private void ExternalDisplayClicked(object sender, RoutedEventArgs e)
        {
            if (((CheckBox)sender).IsChecked == true)
            {
                monitorWindow.Show();
            }
            else
            {
                monitorWindow.Hide();
            }
        }
        /// <summary>
        /// Same as ExternalDisplayClicked but for monitorWindow2, so each external display is
        /// toggled by its own check box.
        /// </summary>
        private void ExternalDisplayClicked2(object sender, RoutedEventArgs e)
        {
            if (((CheckBox)sender).IsChecked == true)
            {
                monitorWindow2.Show();
            }
            else
            {
                monitorWindow2.Hide();
            }
        }
    }
}
