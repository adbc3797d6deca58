/*
 * Updates the monitor window's scoreboard to match the state of the given MainWindow. SetDisplay
 * rebuilds the screen on each call. It resets the screen and refreshes the judge panels. It then
 * picks a layout by game code: the C-prefixed controls for "1", "4" and "3", and the tournament
 * controls for "2" and "5". Within that layout it fills or highlights controls by InGameState and,
 * while scores are shown, by the step counter InDisplayScoringCount. It finishes by restoring the
 * disqualification and withdraw markers. SetDisplayWithdraw is a narrower update that only sets
 * the markers, giving each withdraw image an explicit visible or hidden state. Both methods read
 * MainWindow's check boxes and combo boxes directly, so as WPF controls they must be used from the
 * UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Media.Imaging;

using System.Windows.Media;
using System.Windows.Media.Animation;

namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MonitorWindow2 : Window
    {
        /// <summary>
        /// Redraws from a reset screen, so anything visible afterwards is something this call chose
        /// to show. Calling it twice with unchanged MainWindow state gives the same screen, except
        /// that GS_NOTHING restamps StartTime and PreIndex. In the freestyle branch it also writes
        /// back to m.InDisplayScoringCount.
        /// </summary>
        public void SetDisplay(MainWindow m)
        {

            // 전체 감춤(초기화)
            HiddenAll();

            /// 라운드 색상 초기화

            labelRound1.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
            // All four round labels of both layouts start white. Each game branch ends by turning
            // amber only the label whose round marker ended up visible, so a label with no visible
            // marker stays white.
            labelRound2.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
            clabelRound1.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
            clabelRound2.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");

            // The judge panels are refreshed before and independently of the game branch, so they
            // update even when no game code matches or no game is selected.
            SetDisplayJudge(m);
            SetDisplayJudgeScored(m);
            SetDisplayJudgeConnect(m);


            // 겨루기
            if (m.Game == "1" || m.Game == "4")
            {
                // The background is shown before the SelectedGameInfo check, so it appears even
                // when no match is selected; in that case only it and the round-label colour check
                // below take effect.
                CBackImage.Visibility = Visibility.Visible;
                if (m.Data.SelectedGameInfo != null)
                {
                    // Each game state is tested with its own if in the written order. GS_NOTHING
                    // loads the selected match into the display: info line, number, flag and
                    // names.
                    if (m.InGameState == MainWindow.GS_NOTHING)
                    {
                        //// tag, 배경화면 교체
                        setDisplayCutoffBack(m);

                        // GameInfos is indexed by the GIType enum cast to int; these four slots
                        // are joined into the info line below.
                        GameInfos[(int)GIType.GT] = m.Data.SelectedGameInfo.GameType;
                        GameInfos[(int)GIType.GC] = m.Data.SelectedGameInfo.GameCategory;
                        GameInfos[(int)GIType.GV] = m.Data.SelectedGameInfo.GameDivision;
                        GameInfos[(int)GIType.GP] = m.Data.SelectedGameInfo.GamePhase;
                        // StartTime is the current time in Unix milliseconds. It and PreIndex are
                        // reset every time this state is drawn, not just once per match.
                        this.StartTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();

                        // Parts are joined with two spaces, so GameType "A", GameCategory "B",
                        // GameDivision "C" and GamePhase "D" give "A  B  C  D"; an empty part
                        // leaves a wider gap.
                        clabelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
                        this.PreIndex = 0;

                        clabelGameNumber.Content = m.Data.SelectedGameInfo.GameNo2;
                        // The flag path is built from the NOC code, so "ABC" gives
                        // "/images/NOC/ABC.jpg". The empty-string test stops "/images/NOC/.jpg"
                        // from being tried, and IsValidUri decides for every other value.
                        String imgUrl = "/images/NOC/" + m.Data.SelectedGameInfo.ChungNOC + ".jpg";
                        if (m.Data.SelectedGameInfo.ChungNOC != "" && MainWindowHelper.IsValidUri(imgUrl, UriKind.Relative))
                        {
                            // Main and detail flags each get their own BitmapImage built from the
                            // same relative Uri.
                            cNocImage.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                            cNocImageDetail.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                        }
                        else
                        {
                            // Clearing both sources keeps the previous match's flag from staying
                            // on screen when the new match has no usable code.
                            cNocImage.Source = null;
                            cNocImageDetail.Source = null;
                        }


                        // This layout shows only the Chung side; no Hong fields are filled in this
                        // branch.
                        cNoc.Content = m.Data.SelectedGameInfo.ChungNOC;
                        cTeam.Content = m.Data.SelectedGameInfo.ChungTeam;
                        // The name goes to the TextBlock through Text and to the detail Label
                        // through Content, both from m.getChungName on the same game info.
                        cName2.Text = m.getChungName(m.Data.SelectedGameInfo);



                        cNocDetail.Content = m.Data.SelectedGameInfo.ChungNOC;
                        cTeamDetail.Content = m.Data.SelectedGameInfo.ChungTeam;
                        cNameDetail.Content = m.getChungName(m.Data.SelectedGameInfo);


                        // The language is checked on every draw, so switching it takes effect on
                        // the next redraw of this state.
                        clabelTime.Content = (m.Data.IsLanguageEn()) ? "Enter" : "입장";
                        // "#FFFFFF00" is ARGB for opaque yellow. BrushConverter returns a Brush,
                        // and the cast to SolidColorBrush holds for a plain colour string like
                        // this.
                        clabelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");
                        clabelTime.Background = null;
                        // Both round labels are emptied here so that GS_READY fills them afresh
                        // from the combo boxes.
                        clabelRound1.Content = "";
                        clabelRound2.Content = "";
                    }
                    // GS_READY shows the total time from m.GetTotalTime in yellow and names the
                    // rounds from MainWindow's round selectors.
                    if (m.InGameState == MainWindow.GS_READY)
                    {
                        //// tag, 배경화면 교체
                        setDisplayCutoffBack(m);

                        clabelTime.Content = m.GetTotalTime();
                        clabelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");

                        // The SelectedIndex >= 0 guard keeps a null SelectedItem from being cast.
                        // The cast expects ComboBoxItem entries; any other item type would throw
                        // InvalidCastException.
                        if (m.RoundComboBox1.SelectedIndex >= 0) { clabelRound1.Content = ((ComboBoxItem)m.RoundComboBox1.SelectedItem).Content; }
                        // IsChecked is a nullable bool, so an indeterminate (null) skip box counts
                        // as skipped, just like a checked one. In both cases round 2 keeps
                        // whatever text it already had.
                        if (m.SkipRoundCheckBox.IsChecked == false && m.RoundComboBox2.SelectedIndex >= 0)
                        {
                            clabelRound2.Content = ((ComboBoxItem)m.RoundComboBox2.SelectedItem).Content;
                        }
                    }
                    // GS_START clears the grey time background and shows the marker for the
                    // current round. InGameRound1 false means the round 2 marker.
                    if (m.InGameState == MainWindow.GS_START)
                    {
                        //// tag, 배경화면 교체
                        setDisplayCutoffBack(m);

                        clabelTime.Background = null;
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    // GS_STOP and GS_SCORED draw the same thing in this layout: a grey time
                    // background plus the current round's marker.
                    if (m.InGameState == MainWindow.GS_STOP)
                    {
                        //// tag, 배경화면 교체
                        setDisplayCutoffBack(m);

                        // "#FF666666" is opaque mid-grey. It is the only visual difference between
                        // a running clock (background null) and a paused or scored one.
                        clabelTime.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF666666");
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
                        //// tag, 배경화면 교체
                        setDisplayCutoffBack(m);

                        clabelTime.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    // The step counter picks setDisplayCutoffN with the same number, N from 1 to
                    // 4. Any other value draws nothing here beyond the reset done at the top.
                    if (m.InGameState == MainWindow.GS_DISPLAYED_SCORE)
                    {
                        // 3. 0점~5점 & Draw 전광판 표시
                        if (m.InDisplayScoringCount == 1)
                        {
                            // Steps 1 and 2 keep the current round's marker visible, so its label
                            // stays amber while the score and winner are shown.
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

                        // 4. 승자(xxx) 표시(score - score total - voteInfo(본부석, 판정 카드결과, 주심판정)) 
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

                        // 6. 승자란 표시
                        if (m.InDisplayScoringCount == 3)
                        {
                            // Steps 3 and 4 set no round marker, so both round labels keep the
                            // white from the top unless a marker was left visible by an earlier
                            // call.
                            setDisplayCutoff3(m);
                        }

                        // 7. 2초 후 reset
                        if (m.InDisplayScoringCount == 4)
                        {
                            setDisplayCutoff4(m);
                        }
                    }
                }
                // The round-2 check runs second, so if both markers were visible, round 2 would
                // end amber and round 1 white.
                if (clabelRound1Image.Visibility == Visibility.Visible)
                {
                    // "#ffffbf00" is opaque amber, used to highlight the active round's label.
                    clabelRound1.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffbf00");
                    clabelRound2.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
                }
                if (clabelRound2Image.Visibility == Visibility.Visible)
                {
                    clabelRound2.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffbf00");
                    clabelRound1.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
                }
            }

            // 토너먼트
            if (m.Game == "2" || m.Game == "5")
            {
                // The tournament background depends on which side is first. This reads the static
                // MainWindow.sData, while the rest of the method reads m.Data; SetDisplayWithdraw
                // uses m.Data.IsChungFirst().
                if (MainWindow.sData.IsChungFirst())
                {
                    TBackImage.Visibility = Visibility.Visible;
                }
                else
                {
                    TBackImage_2.Visibility = Visibility.Visible;
                }
                if (m.Data.SelectedGameInfo != null)
                {
                    // Tournament GS_NOTHING draws the background and then the Alpha2 variant. The
                    // play states below use setDisplayTournamentsBackAlpha instead.
                    if (m.InGameState == MainWindow.GS_NOTHING)
                    {
                        //// tag, 배경화면 교체
                        setDisplayTournamentsBack(m);

                        setDisplayTournamentsBackAlpha2(m);

                        // Same info line, StartTime and PreIndex handling as the C-prefixed
                        // layout, but written to labelGameInfo2 and labelGameNumber.
                        GameInfos[(int)GIType.GT] = m.Data.SelectedGameInfo.GameType;
                        GameInfos[(int)GIType.GC] = m.Data.SelectedGameInfo.GameCategory;
                        GameInfos[(int)GIType.GV] = m.Data.SelectedGameInfo.GameDivision;
                        GameInfos[(int)GIType.GP] = m.Data.SelectedGameInfo.GamePhase;
                        this.StartTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();

                        labelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
                        this.PreIndex = 0;

                        labelGameNumber.Content = m.Data.SelectedGameInfo.GameNo2;


                        // The chung*-named controls always show whichever competitor is first.
                        // When IsChungFirst is true they get Chung's data; otherwise they get
                        // Hong's data, and the hong* controls get Chung's.
                        if (MainWindow.sData.IsChungFirst())
                        {
                            String imgUrl = "/images/NOC/" + m.Data.SelectedGameInfo.ChungNOC + ".jpg";
                            if (m.Data.SelectedGameInfo.ChungNOC != "" && MainWindowHelper.IsValidUri(imgUrl, UriKind.Relative))
                            {
                                chungNocImage.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                                chungNocImageDetail.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                            }
                            else
                            {
                                chungNocImage.Source = null;
                                chungNocImageDetail.Source = null;
                            }
                            // imgUrl is reused for the Hong flag; the same empty-code and
                            // IsValidUri test applies.
                            imgUrl = "/images/NOC/" + m.Data.SelectedGameInfo.HongNOC + ".jpg";
                            if (m.Data.SelectedGameInfo.HongNOC != "" && MainWindowHelper.IsValidUri(imgUrl, UriKind.Relative))
                            {
                                hongNocImage.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                                hongNocImageDetail.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                            }
                            else
                            {
                                hongNocImage.Source = null;
                                hongNocImageDetail.Source = null;
                            }

                            // Each side fills three pairs: NOC and team as Content, the name as
                            // TextBlock Text, and a matching detail Label set.
                            chungNoc.Content = m.Data.SelectedGameInfo.ChungNOC;
                            chungTeam.Content = m.Data.SelectedGameInfo.ChungTeam;
                            chungName2.Text = m.getChungName(m.Data.SelectedGameInfo);

                            hongNoc.Content = m.Data.SelectedGameInfo.HongNOC;
                            hongTeam.Content = m.Data.SelectedGameInfo.HongTeam;
                            hongName2.Text = m.getHongName(m.Data.SelectedGameInfo);


                            chungNocDetail.Content = m.Data.SelectedGameInfo.ChungNOC;
                            chungTeamDetail.Content = m.Data.SelectedGameInfo.ChungTeam;
                            chungNameDetail.Content = m.getChungName(m.Data.SelectedGameInfo);

                            hongNocDetail.Content = m.Data.SelectedGameInfo.HongNOC;
                            hongTeamDetail.Content = m.Data.SelectedGameInfo.HongTeam;
                            hongNameDetail.Content = m.getHongName(m.Data.SelectedGameInfo);
                        }
                        else
                        {
                            // This is the swapped mapping: the Chung flag goes to hongNocImage and
                            // the Hong flag to chungNocImage, in line with the names and NOC codes
                            // below.
                            String imgUrl = "/images/NOC/" + m.Data.SelectedGameInfo.ChungNOC + ".jpg";
                            if (m.Data.SelectedGameInfo.ChungNOC != "" && MainWindowHelper.IsValidUri(imgUrl, UriKind.Relative))
                            {
                                hongNocImage.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                                hongNocImageDetail.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                            }
                            else
                            {
                                hongNocImage.Source = null;
                                hongNocImageDetail.Source = null;
                            }
                            imgUrl = "/images/NOC/" + m.Data.SelectedGameInfo.HongNOC + ".jpg";
                            if (m.Data.SelectedGameInfo.HongNOC != "" && MainWindowHelper.IsValidUri(imgUrl, UriKind.Relative))
                            {
                                chungNocImage.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                                chungNocImageDetail.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                            }
                            else
                            {
                                chungNocImage.Source = null;
                                chungNocImageDetail.Source = null;
                            }


                            // Chung's NOC, team and name go to the hong* controls, the mirror
                            // image of the IsChungFirst branch.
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

                        // The time and round labels are reset exactly as in the C-prefixed layout,
                        // using the tournament controls.
                        labelTime.Content = (m.Data.IsLanguageEn()) ? "Enter" : "입장";
                        labelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");
                        labelTime.Background = null;

                        labelRound1.Content = "";
                        labelRound2.Content = "";


                        // TaskCount is reset only here, when a tournament match is loaded; no
                        // other state in this file touches it.
                        TaskCount = 0;
                    }
                    // GS_READY uses the same round-label rules as the C-prefixed layout: a guarded
                    // cast, and round 2 only when the skip box is unchecked.
                    if (m.InGameState == MainWindow.GS_READY)
                    {
                        //// tag, 배경화면 교체
                        setDisplayTournamentsBack(m);

                        // Every play state from GS_READY to GS_SCORED redraws the background and
                        // then applies setDisplayTournamentsBackAlpha.
                        setDisplayTournamentsBackAlpha(m);

                        labelTime.Content = m.GetTotalTime();
                        labelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");

                        if (m.RoundComboBox1.SelectedIndex >= 0) { labelRound1.Content = ((ComboBoxItem)m.RoundComboBox1.SelectedItem).Content; }
                        if (m.SkipRoundCheckBox.IsChecked == false && m.RoundComboBox2.SelectedIndex >= 0)
                        {
                            labelRound2.Content = ((ComboBoxItem)m.RoundComboBox2.SelectedItem).Content;
                        }
                    }
                    if (m.InGameState == MainWindow.GS_START)
                    {
                        //// tag, 배경화면 교체
                        setDisplayTournamentsBack(m);

                        setDisplayTournamentsBackAlpha(m);

                        labelTime.Background = null;
                        if (m.InGameRound1)
                        {
                            labelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            labelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    if (m.InGameState == MainWindow.GS_STOP)
                    {
                        //// tag, 배경화면 교체
                        setDisplayTournamentsBack(m);

                        setDisplayTournamentsBackAlpha(m);

                        // Same grey paused background as the C-prefixed layout; GS_STOP and
                        // GS_SCORED look the same here too.
                        labelTime.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            labelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            labelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    if (m.InGameState == MainWindow.GS_SCORED)
                    {
                        //// tag, 배경화면 교체
                        setDisplayTournamentsBack(m);

                        setDisplayTournamentsBackAlpha(m);

                        labelTime.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            labelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            labelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    // How the result is shown depends on which competitors have performed, and on
                    // the step counter.
                    if (m.InGameState == MainWindow.GS_DISPLAYED_SCORE)
                    {
                        // When Chung has performed, Hong has not, and IsChungDisplay() is false,
                        // no score step is drawn and only the play background is kept. For
                        // example, InGameChung true, InGameHong false and IsChungDisplay false
                        // gives just the background.
                        if (m.InGameChung && !m.InGameHong && !m.Data.IsChungDisplay())
                        {
                            //// tag, 배경화면 교체
                            setDisplayTournamentsBack(m);

                            setDisplayTournamentsBackAlpha(m);
                        }
                        else
                        {
                            // Alpha2 is applied before the step. Only steps 1 to 3 exist in this
                            // branch, so a counter of 4 or any other value shows only the Alpha2
                            // background.
                            setDisplayTournamentsBackAlpha2(m);
                            // 3. 0점~5점 표시
                            if (m.InDisplayScoringCount == 1)
                            {
                                // Steps 1 and 2 keep the current round's marker, as in the
                                // C-prefixed layout.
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

                            // 4. 승자(xxx) 표시(score - score total - voteInfo(본부석, 판정 카드결과, 주심판정)) 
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

                            // 7. 승자란 표시
                            if (m.InDisplayScoringCount == 3)
                            {
                                // Step 3 sets no round marker, so both tournament round labels
                                // stay white.
                                setDisplayTournaments3(m);
                            }
                        }
                    }
                }
                // Same highlight rule as the C-prefixed layout: when both markers are visible,
                // round 2 wins.
                if (labelRound1Image.Visibility == Visibility.Visible)
                {
                    labelRound1.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffbf00");
                    labelRound2.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
                }
                if (labelRound2Image.Visibility == Visibility.Visible)
                {
                    labelRound2.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffbf00");
                    labelRound1.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
                }
            }

            // 자유품새
            if (m.Game == "3")
            {
                // Freestyle reuses the C-prefixed controls and background, and has no Hong side.
                CBackImage.Visibility = Visibility.Visible;
                if (m.Data.SelectedGameInfo != null)
                {
                    // GS_NOTHING here matches the code "1"/"4" block step for step.
                    if (m.InGameState == MainWindow.GS_NOTHING)
                    {
                        setDisplayCutoffBack(m);

                        GameInfos[(int)GIType.GT] = m.Data.SelectedGameInfo.GameType;
                        GameInfos[(int)GIType.GC] = m.Data.SelectedGameInfo.GameCategory;
                        GameInfos[(int)GIType.GV] = m.Data.SelectedGameInfo.GameDivision;
                        GameInfos[(int)GIType.GP] = m.Data.SelectedGameInfo.GamePhase;
                        this.StartTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();

                        clabelGameInfo2.Text = GameInfos[(int)GIType.GT] + "  " + GameInfos[(int)GIType.GC] + "  " + GameInfos[(int)GIType.GV] + "  " + GameInfos[(int)GIType.GP];
                        this.PreIndex = 0;

                        clabelGameNumber.Content = m.Data.SelectedGameInfo.GameNo2;
                        String imgUrl = "/images/NOC/" + m.Data.SelectedGameInfo.ChungNOC + ".jpg";
                        if (m.Data.SelectedGameInfo.ChungNOC != "" && MainWindowHelper.IsValidUri(imgUrl, UriKind.Relative))
                        {
                            cNocImage.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
                            cNocImageDetail.Source = new BitmapImage(new Uri(imgUrl, UriKind.Relative));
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


                        clabelTime.Content = (m.Data.IsLanguageEn()) ? "Enter" : "입장";
                        clabelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");
                        clabelTime.Background = null;
                        clabelRound1.Content = "";
                        clabelRound2.Content = "";
                    }
                    if (m.InGameState == MainWindow.GS_READY)
                    {
                        setDisplayCutoffBack(m);

                        clabelTime.Content = m.GetTotalTime();
                        clabelTime.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");
                        // Freestyle READY puts a fixed label in round 1 and reads no combo boxes.
                        // Round 2 stays empty, as GS_NOTHING left it.
                        clabelRound1.Content = (m.Data.IsLanguageEn()) ? "Freestyle" : "자유품새";
                    }
                    // GS_START, GS_STOP and GS_SCORED match the code "1"/"4" blocks: the time
                    // background is null when running, grey when paused or scored, and the current
                    // round's marker is shown.
                    if (m.InGameState == MainWindow.GS_START)
                    {
                        setDisplayCutoffBack(m);

                        clabelTime.Background = null;
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    if (m.InGameState == MainWindow.GS_STOP)
                    {
                        setDisplayCutoffBack(m);

                        clabelTime.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF666666");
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

                        clabelTime.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF666666");
                        if (m.InGameRound1)
                        {
                            clabelRound1Image.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            clabelRound2Image.Visibility = Visibility.Visible;
                        }
                    }
                    // Freestyle shows results with steps 2 to 4 only; step 1 is passed over.
                    if (m.InGameState == MainWindow.GS_DISPLAYED_SCORE)
                    {
                        if (m.InDisplayScoringCount == 1)
                        {
                            // This writes to MainWindow's shared counter. Because the step-2 check
                            // comes next in the same call, a count of 1 becomes 2 and
                            // setDisplayFreestyle2 draws at once; the counter stays at 2 for later
                            // calls.
                            m.InDisplayScoringCount++;
                        }

                        // 4. 승자(xxx) 표시(score - score total - voteInfo(본부석, 판정 카드결과, 주심판정)) 
                        if (m.InDisplayScoringCount == 2)
                        {
                            // Steps 2 and 3 use freestyle-specific drawing, and step 2 keeps the
                            // round marker visible.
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

                        // 6. 승자란 표시
                        if (m.InDisplayScoringCount == 3)
                        {
                            setDisplayFreestyle3(m);
                        }

                        // 7. 2초 후 reset
                        if (m.InDisplayScoringCount == 4)
                        {
                            // Step 4 is shared with the code "1"/"4" layout.
                            setDisplayCutoff4(m);
                        }
                    }
                }
                // Same amber/white round highlight as the other branches.
                if (clabelRound1Image.Visibility == Visibility.Visible)
                {
                    clabelRound1.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffbf00");
                    clabelRound2.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
                }
                if (clabelRound2Image.Visibility == Visibility.Visible)
                {
                    clabelRound2.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffbf00");
                    clabelRound1.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffffff");
                }
            }

            // The disqualification markers come back first: that call also hides the withdraw
            // markers, which the blocks below then put back.
            SetDisplayDisqualification(m);

            // 기권
            if (m.Game == "1" || m.Game == "3" || m.Game == "4")
            {


                // In the single-competitor layouts only ChungWithdraw is read. "== true" treats an
                // indeterminate box as not withdrawn. Only Visible is ever set here, and the
                // language picks the English or Korean image.
                if (m.ChungWithdraw.IsChecked == true)
                {
                    if (m.Data.IsLanguageEn())
                        WithdrawImage.Visibility = Visibility.Visible;
                    else
                        WithdrawKrImage.Visibility = Visibility.Visible;
                }
            }
            // In tournaments the blue marker belongs to the competitor in the chung* slot and the
            // red marker to the hong* slot, following the same IsChungFirst mapping as the names.
            if (m.Game == "2" || m.Game == "5")
            {
                if ((MainWindow.sData.IsChungFirst() && m.ChungWithdraw.IsChecked == true) || (!MainWindow.sData.IsChungFirst() && m.HongWithdraw.IsChecked == true))
                {
                    if (m.Data.IsLanguageEn())
                        blueWithdrawImage.Visibility = Visibility.Visible;
                    else
                        blueWithdrawKrImage.Visibility = Visibility.Visible;
                }
                // The two tests are independent, so when both boxes are checked, both blue and red
                // markers show.
                if ((MainWindow.sData.IsChungFirst() && m.HongWithdraw.IsChecked == true) || (!MainWindow.sData.IsChungFirst() && m.ChungWithdraw.IsChecked == true))
                {
                    if (m.Data.IsLanguageEn())
                        redWithdrawImage.Visibility = Visibility.Visible;
                    else
                        redWithdrawKrImage.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// This method does not use the reset at the top of SetDisplay, so it gives every withdraw
        /// image it handles an explicit state. Game codes outside 1 to 5 only get the
        /// disqualification images hidden. It reads IsChungFirst from m.Data.
        /// </summary>
        public void SetDisplayWithdraw(MainWindow m)
        {
            // All six disqualification images, across both slots, the single layout and both
            // languages, are hidden first, so after this call a disqualification marker never
            // shows beside a withdraw marker.
            blueDisqualificationImage.Visibility = Visibility.Hidden;
            redDisqualificationImage.Visibility = Visibility.Hidden;
            DisqualificationImage.Visibility = Visibility.Hidden;

            blueDisqualificationKrImage.Visibility = Visibility.Hidden;
            redDisqualificationKrImage.Visibility = Visibility.Hidden;
            DisqualificationKrImage.Visibility = Visibility.Hidden;

            if (m.Game == "1" || m.Game == "3" || m.Game == "4")
            {
                // Only one language image is made visible and the other is hidden, so a language
                // switch replaces the old image rather than stacking it.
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
                    // When the box is not checked (false or null), both language images are
                    // hidden.
                    WithdrawImage.Visibility = Visibility.Hidden;
                    WithdrawKrImage.Visibility = Visibility.Hidden;
                }
            }
            if (m.Game == "2" || m.Game == "5")
            {
                // The blue slot is tested first and the red slot only in the else-if, so at most
                // one side is marked. For example, with Chung first and both boxes checked, the
                // first test passes and only blue shows, whereas SetDisplay would show both.
                if ((m.ChungWithdraw.IsChecked == true && m.Data.IsChungFirst()) || (m.HongWithdraw.IsChecked == true && !m.Data.IsChungFirst()))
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
                else if ((m.ChungWithdraw.IsChecked == true && !m.Data.IsChungFirst()) || (m.HongWithdraw.IsChecked == true && m.Data.IsChungFirst()))
                {
                    // The red branch mirrors the blue one, hiding both blue images so that only
                    // the red slot stays marked.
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
                    // With no withdrawal for either slot, all four tournament withdraw images are
                    // hidden in both languages.
                    redWithdrawImage.Visibility = Visibility.Hidden;
                    blueWithdrawImage.Visibility = Visibility.Hidden;
                    redWithdrawKrImage.Visibility = Visibility.Hidden;
                    blueWithdrawKrImage.Visibility = Visibility.Hidden;
                }
            }
        }
    }

}
