/*
 * Rebuilds what this window shows from a MainWindow's match data and live control values. A second
 * method refreshes only the withdraw markers. SetDisplay first resets the window and then lets
 * m.Game pick a layout: the c-prefixed single-competitor widgets for codes "1", "3" and "4", or
 * the two-sided chung/hong widgets for "2" and "5". Inside a layout, m.InGameState picks which
 * widgets change, and in the score-display state m.InDisplayScoringCount steps through numbered
 * sub-views. It writes the class fields GameInfos, StartTime, PreIndex and TaskCount, and in the
 * "3" branch it also advances m.InDisplayScoringCount. SetDisplayWithdraw sets every marker it
 * touches explicitly and does no layout work.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MonitorWindow : Window
    {
        /// <summary>
        /// Full refresh. Each call first runs HiddenAll and resets the round label colours. Label
        /// text and image sources are written only by the state branches below, so values set in an
        /// earlier state stay on screen through later states until something overwrites them. An
        /// example is the names written in GS_NOTHING. The method reads controls owned by m
        /// (RoundComboBox1, SkipRoundCheckBox, ChungWithdraw and others). WPF controls may only be
        /// read on the thread that owns them, so callers must be on the UI thread. A game code
        /// matching no branch leaves only the reset, judge, disqualification and withdraw steps.
        /// </summary>
        public void SetDisplay(MainWindow m)
        {
            HiddenAll();
            // All four round labels of both layouts go back to white (#ffffffff) on every call.
            // The highlight step after each branch then turns the active round amber. Without this
            // reset, a round highlighted in an earlier call would stay amber once no round image
            // is visible.
            labelRound1.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
            labelRound2.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
            clabelRound1.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
            clabelRound2.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
            // The judge panels are refreshed for every game code and every state, even when no
            // game is selected, because these calls sit outside all the branches below.
            SetDisplayJudge(m);
            SetDisplayJudgeScored(m);
            SetDisplayJudgeConnect(m);

            // This local is shared by all branches and is reassigned before each use.
            string url;
            // Game codes are compared as strings. Codes "1" and "4" share the single-competitor
            // layout with CBackImage as its backdrop. The state blocks inside are separate ifs,
            // each comparing m.InGameState, which none of them changes.
            if (m.Game == "1" || m.Game == "4")
            {
                CBackImage.Visibility = Visibility.Visible;
                // With no selected game, only the backdrop is shown and no text or image is
                // touched. The highlight step below still runs.
                if (m.Data.SelectedGameInfo == null)
                {
                }
                else
                {
                    // Entry state. It copies the four descriptive strings into GameInfos, indexed
                    // by casting GIType members to int, and fills in the competitor's NOC, team
                    // and name. StartTime is set to the current Unix time in milliseconds and
                    // PreIndex to 0 on every refresh that finds this state, so repeated refreshes
                    // keep moving StartTime forward.
                    if (m.InGameState == MainWindow.GS_NOTHING)
                    {
                        setDisplayCutoffBack(m);
                        GameInfos[(int)GIType.GT] = m.Data.SelectedGameInfo.GameType;
                        GameInfos[(int)GIType.GC] = m.Data.SelectedGameInfo.GameCategory;
                        GameInfos[(int)GIType.GV] = m.Data.SelectedGameInfo.GameDivision;
                        GameInfos[(int)GIType.GP] = m.Data.SelectedGameInfo.GamePhase;

                        StartTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                        // Joins the four parts with two spaces between each. Parts "A", "B", "C"
                        // and "D" give "A  B  C  D", and an empty part leaves four spaces in a
                        // row.
                        clabelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
                        PreIndex = 0;
                        clabelGameNumber.Content = m.Data.SelectedGameInfo.GameNo2;
                        // The flag path is relative and built from the NOC code: a code "XYZ"
                        // gives "/images/NOC/XYZ.jpg". An empty code is skipped outright. A null
                        // code passes the != "" test and concatenates as empty, which leaves
                        // MainWindowHelper.IsValidUri to decide.
                        url = "/images/NOC/" + m.Data.SelectedGameInfo.ChungNOC + ".jpg";
                        if ((m.Data.SelectedGameInfo.ChungNOC != "") && MainWindowHelper.IsValidUri(url, UriKind.Relative))
                        {
                            // Each control gets its own BitmapImage, built from the same relative
                            // URI.
                            cNocImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));
                            cNocImageDetail.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));

                        }
                        else
                        {
                            // Clearing to null keeps the previous match's flag from staying on
                            // screen when the new NOC has no usable image.
                            cNocImage.Source = null;
                            cNocImageDetail.Source = null;
                        }
                        cNoc.Content = m.Data.SelectedGameInfo.ChungNOC;
                        cTeam.Content = m.Data.SelectedGameInfo.ChungTeam;
                        // The name comes from getChungName rather than a field of
                        // SelectedGameInfo, and both the main and the detail label receive its
                        // result.
                        cName2.Text = m.getChungName(m.Data.SelectedGameInfo);
                        cNocDetail.Content = m.Data.SelectedGameInfo.ChungNOC;
                        cTeamDetail.Content = m.Data.SelectedGameInfo.ChungTeam;
                        cNameDetail.Content = m.getChungName(m.Data.SelectedGameInfo);

                        
                        // The time label shows "Enter" in English or its Korean counterpart
                        // otherwise, in yellow (#FFFFFF00) with no background. Both round labels
                        // are emptied.
                        clabelTime.Content = m.Data.IsLanguageEn() ? "Enter" : "입장";
                        clabelTime.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFF00");                        
                        clabelTime.Background = null;
                        clabelRound1.Content = "";
                        clabelRound2.Content = "";
                    }
                    // Ready state. The time label shows m.GetTotalTime(), and each round label
                    // takes the Content of the ComboBoxItem selected in MainWindow. The
                    // SelectedIndex >= 0 checks avoid casting a null SelectedItem. When nothing is
                    // selected, the label keeps its earlier text, such as the empty string from
                    // GS_NOTHING. The cast assumes the combo-box items are ComboBoxItem instances.
                    if (m.InGameState == MainWindow.GS_READY)
                    {
                        setDisplayCutoffBack(m);
                        clabelTime.Content = m.GetTotalTime();
                        clabelTime.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFF00");
                        if (m.RoundComboBox1.SelectedIndex >= 0)
                        {
                            clabelRound1.Content = ((System.Windows.Controls.ComboBoxItem)m.RoundComboBox1.SelectedItem).Content;
                        }
                        // IsChecked is a bool?, so == false holds only for an explicit false. A
                        // null (indeterminate) box skips round 2 just as a checked one does.
                        if (m.SkipRoundCheckBox.IsChecked == false && m.RoundComboBox2.SelectedIndex >= 0)
                        {
                            clabelRound2.Content = ((System.Windows.Controls.ComboBoxItem)m.RoundComboBox2.SelectedItem).Content;
                        }
                    }
                    // Running state. The grey background left by STOP or SCORED is cleared, and
                    // the image of the current round, chosen by m.InGameRound1, is shown. The
                    // highlight step below then colours that round's label.
                    if (m.InGameState == MainWindow.GS_START)
                    {
                        setDisplayCutoffBack(m);
                        clabelTime.Background = null;
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        } else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    // Stopped state. The time label gets a grey (#FF666666) background, and the
                    // current round image stays shown.
                    if (m.InGameState == MainWindow.GS_STOP)
                    {
                        setDisplayCutoffBack(m);
                        clabelTime.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    // Draws exactly what GS_STOP draws.
                    if (m.InGameState == MainWindow.GS_SCORED)
                    {
                        setDisplayCutoffBack(m);
                        clabelTime.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }

                    // Score display. m.InDisplayScoringCount picks one of four views,
                    // setDisplayCutoff1 to setDisplayCutoff4, and setDisplayCutoffBack is not
                    // called in this state. Views 1 and 2 keep the current round image. Views 3
                    // and 4 show none here, so the highlight step below changes nothing unless an
                    // image is already visible. A count outside 1..4 draws nothing beyond the
                    // earlier steps.
                    if (m.InGameState == MainWindow.GS_DISPLAYED_SCORE)
                    {
                        if (m.InDisplayScoringCount == 1)
                        {
                            setDisplayCutoff1(m);
                            if (m.InGameRound1)
                            {
                                clabelRound1Image.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                clabelRound2Image.Visibility = Visibility.Visible;
                            }
                        }
                        if (m.InDisplayScoringCount == 2)
                        {
                            setDisplayCutoff2(m);
                            if (m.InGameRound1)
                            {
                                clabelRound1Image.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                clabelRound2Image.Visibility = Visibility.Visible;
                            }
                        }
                        if (m.InDisplayScoringCount == 3)
                        {
                            setDisplayCutoff3(m);
                        }
                        if (m.InDisplayScoringCount == 4)
                        {
                            setDisplayCutoff4(m);
                        }
                    }
                }
                // Highlight step. A visible round image turns its label amber (#ffffbf00) and the
                // other label white. It reads the Visibility left by the state blocks, so it must
                // come after them. If both images were visible, the second check runs last and
                // round 2 wins.
                if (clabelRound1Image.Visibility == Visibility.Visible)
                {
                    clabelRound1.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffbf00");
                    clabelRound2.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
                }
                if (clabelRound2Image.Visibility == Visibility.Visible)
                {
                    clabelRound2.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffbf00");
                    clabelRound1.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
                }
            }
            // Two-sided layout for codes "2" and "5". IsChungFirst, read here from the static
            // MainWindow.sData rather than m.Data, decides which competitor appears on which side.
            // It also chooses between the two backdrops TBackImage and TBackImage_2.
            if (m.Game == "2" || m.Game == "5")
            {
                if (MainWindow.sData.IsChungFirst())
                    TBackImage.Visibility = Visibility.Visible;
                else 
                    TBackImage_2.Visibility = Visibility.Visible;
                // With no selected game, only the backdrop and the highlight step take effect.
                if (m.Data.SelectedGameInfo == null)
                {
                }
                else
                {

                    // Entry state. It writes the same info text, timing reset and entry label as
                    // the single-competitor layout, plus the second competitor's data and a
                    // TaskCount reset. It draws setDisplayTournamentsBack with the Alpha2 variant,
                    // whereas READY, START, STOP and SCORED use the plain Alpha variant.
                    if (m.InGameState == MainWindow.GS_NOTHING)
                    {
                        setDisplayTournamentsBack(m);
                        setDisplayTournamentsBackAlpha2(m);
                        GameInfos[(int)GIType.GT] = m.Data.SelectedGameInfo.GameType;
                        GameInfos[(int)GIType.GC] = m.Data.SelectedGameInfo.GameCategory;
                        GameInfos[(int)GIType.GV] = m.Data.SelectedGameInfo.GameDivision;
                        GameInfos[(int)GIType.GP] = m.Data.SelectedGameInfo.GamePhase;

                        StartTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                        labelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
                        PreIndex = 0;
                        labelGameNumber.Content = m.Data.SelectedGameInfo.GameNo2;
                        // The chung* and hong* controls are screen positions, not competitors.
                        // With chung first, chung data go to the chung* controls. Otherwise they
                        // swap: chung's NOC, team and names land on the hong* controls and hong's
                        // on the chung* controls. For example, with IsChungFirst false the
                        // ChungNOC flag appears in hongNocImage.
                        if (MainWindow.sData.IsChungFirst())
                        {
                            url = "/images/NOC/" + m.Data.SelectedGameInfo.ChungNOC + ".jpg";
                            if ((m.Data.SelectedGameInfo.ChungNOC != "") && MainWindowHelper.IsValidUri(url, UriKind.Relative))
                            {
                                chungNocImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));
                                chungNocImageDetail.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));

                            }
                            else
                            {
                                chungNocImage.Source = null;
                                chungNocImageDetail.Source = null;
                            }
                            url = "/images/NOC/" + m.Data.SelectedGameInfo.HongNOC + ".jpg";
                            if ((m.Data.SelectedGameInfo.HongNOC != "") && MainWindowHelper.IsValidUri(url, UriKind.Relative))
                            {
                                hongNocImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));
                                hongNocImageDetail.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));

                            }
                            else
                            {
                                hongNocImage.Source = null;
                                hongNocImageDetail.Source = null;
                            }
                            chungNoc.Content = m.Data.SelectedGameInfo.ChungNOC;
                            chungTeam.Content = m.Data.SelectedGameInfo.ChungTeam;
                            chungName2.Text = m.getChungName(m.Data.SelectedGameInfo);
                            chungNocDetail.Content = m.Data.SelectedGameInfo.ChungNOC;
                            chungTeamDetail.Content = m.Data.SelectedGameInfo.ChungTeam;
                            chungNameDetail.Content = m.getChungName(m.Data.SelectedGameInfo);
                            hongNoc.Content = m.Data.SelectedGameInfo.HongNOC;
                            hongTeam.Content = m.Data.SelectedGameInfo.HongTeam;
                            hongName2.Text = m.getHongName(m.Data.SelectedGameInfo);
                            hongNocDetail.Content = m.Data.SelectedGameInfo.HongNOC;
                            hongTeamDetail.Content = m.Data.SelectedGameInfo.HongTeam;
                            hongNameDetail.Content = m.getHongName(m.Data.SelectedGameInfo);
                        } else
                        {
                            // Swapped branch. It uses the same flag logic, but the chung image
                            // goes to the hong* controls and the hong image to the chung*
                            // controls. Each side still falls back to null when its NOC is empty
                            // or its path fails the check.
                            url = "/images/NOC/" + m.Data.SelectedGameInfo.ChungNOC + ".jpg";
                            if ((m.Data.SelectedGameInfo.ChungNOC != "") && MainWindowHelper.IsValidUri(url, UriKind.Relative))
                            {
                                hongNocImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));
                                hongNocImageDetail.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));

                            }
                            else
                            {
                                hongNocImage.Source = null;
                                hongNocImageDetail.Source = null;
                            }
                            url = "/images/NOC/" + m.Data.SelectedGameInfo.HongNOC + ".jpg";
                            if ((m.Data.SelectedGameInfo.HongNOC != "") && MainWindowHelper.IsValidUri(url, UriKind.Relative))
                            {
                                chungNocImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));
                                chungNocImageDetail.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));

                            }
                            else
                            {
                                chungNocImage.Source = null;
                                chungNocImageDetail.Source = null;
                            }
                            hongNoc.Content = m.Data.SelectedGameInfo.ChungNOC;
                            hongTeam.Content = m.Data.SelectedGameInfo.ChungTeam;
                            hongName2.Text = m.getChungName(m.Data.SelectedGameInfo);
                            hongNocDetail.Content = m.Data.SelectedGameInfo.ChungNOC;
                            hongTeamDetail.Content = m.Data.SelectedGameInfo.ChungTeam;
                            hongNameDetail.Content = m.getChungName(m.Data.SelectedGameInfo);
                            chungNoc.Content = m.Data.SelectedGameInfo.HongNOC;
                            chungTeam.Content = m.Data.SelectedGameInfo.HongTeam;
                            chungName2.Text = m.getHongName(m.Data.SelectedGameInfo);
                            chungNocDetail.Content = m.Data.SelectedGameInfo.HongNOC;
                            chungTeamDetail.Content = m.Data.SelectedGameInfo.HongTeam;
                            chungNameDetail.Content = m.getHongName(m.Data.SelectedGameInfo);
                        }
                        // Entry label, colours and empty round labels as in the single-competitor
                        // layout, applied to the label* controls.
                        labelTime.Content = m.Data.IsLanguageEn() ? "Enter" : "입장";
                        labelTime.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFF00");
                        labelTime.Background = null;
                        labelRound1.Content = "";
                        labelRound2.Content = "";
                        // TaskCount is reset only in this layout's entry state. The
                        // single-competitor branches never touch it.
                        TaskCount = 0;
                        
                    }
                    // Ready state. It uses the same time and round-label logic as the
                    // single-competitor layout on the label* controls, after drawing the plain
                    // Alpha back.
                    if (m.InGameState == MainWindow.GS_READY)
                    {
                        setDisplayTournamentsBack(m);
                        setDisplayTournamentsBackAlpha(m);
                        labelTime.Content = m.GetTotalTime();
                        labelTime.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFF00");
                        if (m.RoundComboBox1.SelectedIndex >= 0)
                        {
                            labelRound1.Content = ((System.Windows.Controls.ComboBoxItem)m.RoundComboBox1.SelectedItem).Content;
                        }
                        if (m.SkipRoundCheckBox.IsChecked == false && m.RoundComboBox2.SelectedIndex >= 0)
                        {
                            labelRound2.Content = ((System.Windows.Controls.ComboBoxItem)m.RoundComboBox2.SelectedItem).Content;
                        }

                    }
                    // Running state. It clears the grey background and shows the current round
                    // image. The inner braces have no effect on behaviour.
                    if (m.InGameState == MainWindow.GS_START)
                    {
                        setDisplayTournamentsBack(m);
                        setDisplayTournamentsBackAlpha(m);
                        labelTime.Background = null;
                        if (m.InGameRound1)
                        {
                            {
                                labelRound1Image.Visibility = Visibility.Visible;
                            }
                        }
                        else
                        {
                            {
                                labelRound2Image.Visibility = Visibility.Visible;
                            }
                        }
                    }
                    // Stopped state. This block and GS_SCORED below both grey the time label and
                    // keep the current round image shown.
                    if (m.InGameState == MainWindow.GS_STOP)
                    {
                        setDisplayTournamentsBack(m);
                        setDisplayTournamentsBackAlpha(m);
                        labelTime.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            {
                                labelRound1Image.Visibility = Visibility.Visible;
                            }
                        }
                        else
                        {
                            { 
                                labelRound2Image.Visibility = Visibility.Visible;
                            }
                        }
                    }
                    if (m.InGameState == MainWindow.GS_SCORED)
                    {
                        setDisplayTournamentsBack(m);
                        setDisplayTournamentsBackAlpha(m);
                        labelTime.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            {
                                labelRound1Image.Visibility = Visibility.Visible;
                            }
                        }
                        else
                        {
                            {
                                labelRound2Image.Visibility = Visibility.Visible;
                            }
                        }
                    }

                    // Score display, with a guard. When m.InGameChung is set, m.InGameHong is not,
                    // and m.Data.IsChungDisplay() is false, the plain back layout stays up as in
                    // READY and no score view is drawn. Otherwise the Alpha2 back is drawn and
                    // InDisplayScoringCount picks setDisplayTournaments1 to 3. This layout has no
                    // fourth view, so a count of 4 or any other value leaves only the Alpha2 back.
                    // Example: with InGameChung and InGameHong both true, the score views are
                    // drawn.
                    if (m.InGameState == MainWindow.GS_DISPLAYED_SCORE)
                    {
                        if (m.InGameChung && !m.InGameHong && !m.Data.IsChungDisplay())
                        {
                            setDisplayTournamentsBack(m);
                            setDisplayTournamentsBackAlpha(m);
                        }
                        else
                        {
                            setDisplayTournamentsBackAlpha2(m);
                            if (m.InDisplayScoringCount == 1)
                            {
                                setDisplayTournaments1(m);
                                if (m.InGameRound1)
                                {
                                    labelRound1Image.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    labelRound2Image.Visibility = Visibility.Visible;
                                }
                            }
                            if (m.InDisplayScoringCount == 2)
                            {
                                setDisplayTournaments2(m);
                                if (m.InGameRound1)
                                {
                                    labelRound1Image.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    labelRound2Image.Visibility = Visibility.Visible;
                                }
                            }
                            if (m.InDisplayScoringCount == 3)
                            {
                                setDisplayTournaments3(m);
                            }
                        }

                    }
                    
                }
                // Same highlight step as the single-competitor layout, but on the label* controls.
                // That is why it is repeated inside this branch.
                if (labelRound1Image.Visibility == Visibility.Visible)
                {
                    labelRound1.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffbf00");
                    labelRound2.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
                }
                if (labelRound2Image.Visibility == Visibility.Visible)
                {
                    labelRound2.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffbf00");
                    labelRound1.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
                }
            }
            // Code "3" reuses the single-competitor widgets and backdrop. Its entry, START, STOP
            // and SCORED blocks match the "1"/"4" branch, while READY and the score display
            // differ.
            if (m.Game == "3")
            {
                CBackImage.Visibility = Visibility.Visible;
                if (m.Data.SelectedGameInfo == null)
                {
                }
                else
                {

                    if (m.InGameState == MainWindow.GS_NOTHING)
                    {
                        setDisplayCutoffBack(m);
                        GameInfos[(int)GIType.GT] = m.Data.SelectedGameInfo.GameType;
                        GameInfos[(int)GIType.GC] = m.Data.SelectedGameInfo.GameCategory;
                        GameInfos[(int)GIType.GV] = m.Data.SelectedGameInfo.GameDivision;
                        GameInfos[(int)GIType.GP] = m.Data.SelectedGameInfo.GamePhase;

                        StartTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                        clabelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
                        PreIndex = 0;
                        clabelGameNumber.Content = m.Data.SelectedGameInfo.GameNo2;
                        url = "/images/NOC/" + m.Data.SelectedGameInfo.ChungNOC + ".jpg";
                        if ((m.Data.SelectedGameInfo.ChungNOC != "") && MainWindowHelper.IsValidUri(url, UriKind.Relative))
                        {
                            cNocImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));
                            cNocImageDetail.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(url, UriKind.Relative));

                        }
                        else
                        {
                            cNocImage.Source = null;
                            cNocImageDetail.Source = null;
                        }
                        cNoc.Content = m.Data.SelectedGameInfo.ChungNOC;
                        cTeam.Content = m.Data.SelectedGameInfo.ChungTeam;
                        cName2.Text = m.getChungName(m.Data.SelectedGameInfo);
                        cNocDetail.Content = m.Data.SelectedGameInfo.ChungNOC;
                        cTeamDetail.Content = m.Data.SelectedGameInfo.ChungTeam;
                        cNameDetail.Content = m.getChungName(m.Data.SelectedGameInfo);

                        
                        clabelTime.Content = m.Data.IsLanguageEn() ? "Enter" : "입장";
                        clabelTime.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFF00");                        
                        clabelTime.Background = null;
                        clabelRound1.Content = "";
                        clabelRound2.Content = "";
                    }
                    if (m.InGameState == MainWindow.GS_READY)
                    {
                        setDisplayCutoffBack(m);
                        clabelTime.Content = m.GetTotalTime();
                        clabelTime.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFF00");
                        // Round 1 gets a fixed "Freestyle" title, or its Korean counterpart,
                        // instead of a combo-box item. Round 2 is never written here, so it keeps
                        // whatever it held, which is empty after GS_NOTHING.
                        clabelRound1.Content = (m.Data.IsLanguageEn() ? "Freestyle" : "자유품새");

                    }
                    if (m.InGameState == MainWindow.GS_START)
                    {
                        setDisplayCutoffBack(m);
                        clabelTime.Background = null;
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        } else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    if (m.InGameState == MainWindow.GS_STOP)
                    {
                        setDisplayCutoffBack(m);
                        clabelTime.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    if (m.InGameState == MainWindow.GS_SCORED)
                    {
                        setDisplayCutoffBack(m);
                        clabelTime.Background = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }

                    // View 1 does not exist for this code. A count of 1 is raised to 2 on m
                    // itself, so the check for 2 below matches in the same call and later
                    // refreshes also see 2. Trace: count 1 becomes 2, setDisplayFreestyle2 runs
                    // and the round image is shown, and the check for 3 then fails. View 4 uses
                    // setDisplayCutoff4 from the cutoff layout.
                    if (m.InGameState == MainWindow.GS_DISPLAYED_SCORE)
                    {
                        if (m.InDisplayScoringCount == 1)
                        {
                            m.InDisplayScoringCount++;
                        }
                        if (m.InDisplayScoringCount == 2)
                        {
                            setDisplayFreestyle2(m);
                            if (m.InGameRound1)
                            {
                                clabelRound1Image.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                clabelRound2Image.Visibility = Visibility.Visible;
                            }
                        }
                        if (m.InDisplayScoringCount == 3)
                        {
                            setDisplayFreestyle3(m);
                        }
                        if (m.InDisplayScoringCount == 4)
                        {
                            setDisplayCutoff4(m);
                        }
                    }
                }
                // Highlight step for the c-prefixed round labels of this branch.
                if (clabelRound1Image.Visibility == Visibility.Visible)
                {
                    clabelRound1.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffbf00");
                    clabelRound2.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
                }
                if (clabelRound2Image.Visibility == Visibility.Visible)
                {
                    clabelRound2.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffbf00");
                    clabelRound1.Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#ffffffff");
                }
            }

            // The disqualification markers come back first: that call also hides the withdraw
            // markers, which the blocks below then put back.
            SetDisplayDisqualification(m);

            // The withdraw blocks in this method only ever make a marker Visible; none hides one.
            // Whether a withdrawal unchecked since the last call disappears therefore depends on
            // the steps above. For codes "1", "3" and "4" only ChungWithdraw counts, and the
            // language picks the English or Korean image.
            if (m.Game == "1" || m.Game == "3" || m.Game == "4")
            {
                if (m.ChungWithdraw.IsChecked == true)
                {
                    if (m.Data.IsLanguageEn())
                        WithdrawImage.Visibility = Visibility.Visible;
                    else
                        WithdrawKrImage.Visibility = Visibility.Visible;
                }
            }
            // Blue and red follow screen position. Blue shows the withdrawal of whoever is first
            // (Chung if IsChungFirst, otherwise Hong), and red shows the other competitor's.
            // Example: with IsChungFirst false and HongWithdraw checked, the blue marker shows.
            // With both boxes checked, both markers show.
            if (m.Game == "2" || m.Game == "5")
            {
                if (MainWindow.sData.IsChungFirst())
                {
                    if (m.ChungWithdraw.IsChecked == true)
                    {
                        if (m.Data.IsLanguageEn())
                            blueWithdrawImage.Visibility = Visibility.Visible;
                        else
                            blueWithdrawKrImage.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    if (m.HongWithdraw.IsChecked == true)
                    {
                        if (m.Data.IsLanguageEn())
                            blueWithdrawImage.Visibility = Visibility.Visible;
                        else
                            blueWithdrawKrImage.Visibility = Visibility.Visible;
                    }
                }
                if (MainWindow.sData.IsChungFirst())
                {
                    if (m.HongWithdraw.IsChecked == true)
                    {
                        if (m.Data.IsLanguageEn())
                            redWithdrawImage.Visibility = Visibility.Visible;
                        else 
                            redWithdrawKrImage.Visibility = Visibility.Visible;
                    }
                } else
                {
                    if (m.ChungWithdraw.IsChecked == true)
                    {
                        if (m.Data.IsLanguageEn())
                            redWithdrawImage.Visibility = Visibility.Visible;
                        else
                            redWithdrawKrImage.Visibility = Visibility.Visible;
                    }
                }
            }

        }

        /// <summary>
        /// Refreshes only the markers, without HiddenAll or any layout work. All six
        /// disqualification images are hidden first. Then each withdraw image that the game code
        /// concerns is set explicitly to Visible or Hidden. It reads IsChungFirst from m.Data. A
        /// game code other than "1" to "5" only hides the disqualification images.
        /// </summary>
        public void SetDisplayWithdraw(MainWindow m)
        {
            blueDisqualificationImage.Visibility = Visibility.Hidden;
            redDisqualificationImage.Visibility = Visibility.Hidden;
            DisqualificationImage.Visibility = Visibility.Hidden;

            blueDisqualificationKrImage.Visibility = Visibility.Hidden;
            redDisqualificationKrImage.Visibility = Visibility.Hidden;
            DisqualificationKrImage.Visibility = Visibility.Hidden;
            // Single-competitor codes. Exactly one of the English/Korean pair is visible when
            // ChungWithdraw is checked, and both are hidden otherwise, so a cleared withdrawal
            // disappears without any other reset.
            if (m.Game == "1" || m.Game == "3" || m.Game == "4")
            {
                if (m.ChungWithdraw.IsChecked == true)
                {
                    if (m.Data.IsLanguageEn())
                    {
                        WithdrawImage.Visibility = Visibility.Visible;
                        WithdrawKrImage.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        WithdrawImage.Visibility = Visibility.Hidden;
                        WithdrawKrImage.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    WithdrawImage.Visibility = Visibility.Hidden;
                    WithdrawKrImage.Visibility = Visibility.Hidden;
                }
            }
            // At most one side's marker shows here. blueWithdraw is true when the first
            // competitor's box is checked. Only if it is false is red considered, and a blue
            // result hides both red images. Example: IsChungFirst true with both boxes checked
            // gives blue visible and red hidden. With only HongWithdraw checked, blue is false and
            // red is true.
            if (m.Game == "2" || m.Game == "5")
            {
                bool blueWithdraw;
                if (m.ChungWithdraw.IsChecked == true && m.Data.IsChungFirst())
                {
                    blueWithdraw = true;
                }
                else
                {
                    // A null IsChecked counts as unchecked, because null == true is false.
                    blueWithdraw = m.HongWithdraw.IsChecked == true && !m.Data.IsChungFirst();
                }
                if (blueWithdraw)
                {
                    if (m.Data.IsLanguageEn())
                    {
                        blueWithdrawImage.Visibility = Visibility.Visible;
                        blueWithdrawKrImage.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        blueWithdrawKrImage.Visibility = Visibility.Visible;
                        blueWithdrawImage.Visibility = Visibility.Hidden;
                    }
                    redWithdrawImage.Visibility = Visibility.Hidden;
                    redWithdrawKrImage.Visibility = Visibility.Hidden;
                }
                else
                {
                    bool redWithdraw;
                    // Red belongs to the second competitor: Chung when Hong is first, Hong when
                    // Chung is first.
                    if (m.ChungWithdraw.IsChecked == true && !m.Data.IsChungFirst())
                    {
                        redWithdraw = true;
                    }
                    else
                    {
                        redWithdraw = m.HongWithdraw.IsChecked == true && m.Data.IsChungFirst();
                    }
                    if (redWithdraw)
                    {
                        if (m.Data.IsLanguageEn())
                        {
                            redWithdrawImage.Visibility = Visibility.Visible;
                            redWithdrawKrImage.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            redWithdrawKrImage.Visibility = Visibility.Visible;
                            redWithdrawImage.Visibility = Visibility.Hidden;
                        }
                        blueWithdrawImage.Visibility = Visibility.Hidden;
                        blueWithdrawKrImage.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // Neither side is withdrawn, so all four withdraw images are hidden.
                        redWithdrawImage.Visibility = Visibility.Hidden;
                        blueWithdrawImage.Visibility = Visibility.Hidden;
                        redWithdrawKrImage.Visibility = Visibility.Hidden;
                        blueWithdrawKrImage.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

    }
}
