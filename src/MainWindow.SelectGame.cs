/*
 * Fills the operator window from the selected game and the current in-game state. SelectGameInfo
 * stores a game in Data.SelectedGameInfo and fills the header and side labels. It also preselects
 * the round boxes, then refreshes the game list, the buttons and both monitor windows.
 * ReloadInGame redraws the score grids and moves InGameState from GS_STOP to GS_SCORED once the
 * judges finish, then redraws time, buttons, monitors and judge badges. SetButton derives button
 * states and captions from the selection, InGameState, InDisplayScoring and the round boxes, so it
 * must run after any of these change. Static helpers format tenths-based scores, and Winner ranks
 * the two sides.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Oracle.ManagedDataAccess.Client;
using System.Net;
using System.Net.Sockets;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace TKD_OP
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Passing null clears the selection: labels and flag images are blanked and both round
        /// boxes lose their selection. Any game object becomes Data.SelectedGameInfo, and every
        /// later step reads that shared field rather than the parameter.
        /// </summary>
        public void SelectGameInfo(GameInfo gameInfo)
        {
            if(gameInfo != null) gameInfo.ConsoleWriteLine();
            // Must be assigned before the helpers at the end run, because SetButton,
            // ReloadGameList and the monitors' SetDisplay all work from the stored selection.
            Data.SelectedGameInfo = gameInfo;


            if (Data.SelectedGameInfo == null)
            {
                GameTypeLabel.Content = "";
                GameCategoryLabel.Content = "";
                GameDivisionLabel.Content = "";
                GamePhaseLabel.Content = "";
                GameCourtLabel.Content = "";
                GameNumberLabel.Content = "";
                ChungNocNameLabel.Content = "";
                ChungTeamLabel.Content = "";
                ChungNameLabel.Content = "";
                HongNocNameLabel.Content = "";
                HongTeamLabel.Content = "";
                HongNameLabel.Content = "";
                ChungNocImage.Source = null;
                HongNocImage.Source = null;
                // Index -1 means no round chosen, which keeps Ready disabled in SetButton until
                // the operator picks rounds.
                RoundComboBox1.SelectedIndex = -1;
                RoundComboBox2.SelectedIndex = -1;
            }
            else
            {
                GameTypeLabel.Content = Data.SelectedGameInfo.GameType;
                GameCategoryLabel.Content = Data.SelectedGameInfo.GameCategory;
                GameDivisionLabel.Content = Data.SelectedGameInfo.GameDivision;
                GamePhaseLabel.Content = Data.SelectedGameInfo.GamePhase;
                // Court and number get fixed prefixes; for example GameCourt "3" and GameNo2 "12"
                // show as "Court 3" and "No. 12".
                GameCourtLabel.Content = "Court " + Data.SelectedGameInfo.GameCourt;
                GameNumberLabel.Content = "No. " + Data.SelectedGameInfo.GameNo2;

                ChungNocNameLabel.Content = Data.SelectedGameInfo.ChungNOC;
                ChungTeamLabel.Content = Data.SelectedGameInfo.ChungTeam;
                // The displayed name comes from getChungName rather than a single field, so the
                // name rule for a game type is kept in that one helper.
                ChungNameLabel.Content = getChungName(Data.SelectedGameInfo);
                // The flag path is built from the NOC code, so code "ABC" gives
                // /images/NOC/ABC.jpg; the helper check decides whether to load it or clear the
                // image.
                string url = "/images/NOC/" + Data.SelectedGameInfo.ChungNOC + ".jpg";
                if(MainWindowHelper.IsValidUri(url, UriKind.Relative))
                {
                    // A relative Uri is resolved against the application's resources, so the flag
                    // files must be packaged under images/NOC with a matching code.
                    ChungNocImage.Source = new BitmapImage(new Uri(url, UriKind.Relative));
                }
                else
                {
                    ChungNocImage.Source = null;
                }

                // Only game codes "2" and "5" fill the Hong side; for any other code the Hong
                // labels and flag are blanked, so that side shows nothing for those games.
                if (Data.SelectedGameInfo.Game == "2" || Data.SelectedGameInfo.Game == "5")
                {
                    HongNocNameLabel.Content = Data.SelectedGameInfo.HongNOC;
                    HongTeamLabel.Content = Data.SelectedGameInfo.HongTeam;
                    HongNameLabel.Content = getHongName(Data.SelectedGameInfo);
                    url = "/images/NOC/" + Data.SelectedGameInfo.HongNOC + ".jpg";
                    if (MainWindowHelper.IsValidUri(url, UriKind.Relative))
                    {
                        HongNocImage.Source = new BitmapImage(new Uri(url, UriKind.Relative));
                    }
                    else
                    {
                        HongNocImage.Source = null;
                    }
                }
                else
                {
                    HongNocNameLabel.Content = "";
                    HongTeamLabel.Content = "";
                    HongNameLabel.Content = "";
                    HongNocImage.Source = null;
                }

                // Both round boxes are reset first so a selection from the previous game never
                // carries over; in single version, or when MatchType is not "H", they stay at -1.
                RoundComboBox1.SelectedIndex = -1;
                RoundComboBox2.SelectedIndex = -1;
                //단일버전에서는 라운드 버튼 설정을 하지 않도록 변경함
                if (!SingleVersion)
                {   
                    // GameRound "1" ticks the skip box, which picks the one-round path below; any
                    // other value leaves it unticked and the two-round path applies.
                    this.SkipRoundCheckBox.IsChecked = (Data.SelectedGameInfo.GameRound == "1");

                    // ------------------------------
                    // skip: '1' (1 round), '2' (2 rounds)
                    // startPoomsae, endPoomsae: '01' ~ '17'
                    // matchType: 'H' (하프 경기)
                    // 1-Base: (matchType == "H" && skip == "1") startPoomsae~           RoundIndex1              ,  RoundIndex2 = empty
                    // 2-Base: (matchType == "H" && skip != "1") startPoomsae~endPoomsae RoundIndex1+RoundIndex2
                    // ------------------------------
                    string skip;
                    if (this.SkipRoundCheckBox.IsChecked == true) { skip = "1"; }
                    else { skip = "2"; }

                    string startPoomsae = Data.SelectedGameInfo.StartPoomsae;
                    string endPoomsae  = Data.SelectedGameInfo.EndPoomsae;
                    string matchType = Data.SelectedGameInfo.MatchType;
                    // A single leading zero is removed before parsing, so "07" becomes "7" and
                    // "10" is unchanged.
                    if (startPoomsae.StartsWith("0")) startPoomsae = startPoomsae.Substring(1);
                    if (endPoomsae.StartsWith("0")) endPoomsae = endPoomsae.Substring(1);

                    // These defaults survive when parsing fails, so an unreadable start falls back
                    // to the first box item and an unreadable end to index 16.
                    int start = 0;
                    int end = 16;
                    // The one-based poomsae number becomes a zero-based combo index, for example
                    // "07" gives 7 and then index 6; the catch leaves the default in place.
                    try { start = int.Parse(startPoomsae) - 1; } catch (Exception) { }
                    try { end = int.Parse(endPoomsae) - 1; } catch (Exception) { }
                    // Only the lower edge of start and the upper edge of end are clamped, so "00"
                    // gives start 0 and "20" gives end 16.
                    if (start < 0) start = 0; if (end > 16) end = 16;


                    // Only half matches preselect rounds: one-round matches select just the start,
                    // two-round matches also select the end, so start "03" and end "05" give
                    // indices 2 and 4.
                    if (matchType == "H") // half_round
                    {
                        if (skip == "1")
                        {
                            RoundComboBox1.SelectedIndex = start;
                            RoundComboBox2.SelectedIndex = -1;
                        }
                        else
                        {
                            RoundComboBox1.SelectedIndex = start;
                            RoundComboBox2.SelectedIndex = end;
                        }
                    }
                } // if (this.SingleVersion == false)               
            }
            // Runs for both null and real selections, so list, buttons and both monitors always
            // match what was just stored.
            ReloadGameList();
            SetButton();
            monitorWindow.SetDisplay(this);
            monitorWindow2.SetDisplay(this);
        }
        /// <summary>
        /// Labels appear by thresholds 1, 3 and 5: a count of 1 shows one label, counts 2 and 3
        /// show three, 4 and 5 show five, and 6 or more show all seven. The English or Korean
        /// caption follows Data.IsLanguageEn, and DisplayScored is called at the end so the badge
        /// colours match the new count.
        /// </summary>
        private void ReloadJudgeCount()
        {
            int judgeCount = Data.GetJudgeCount();
            if (Data.IsLanguageEn())
            {
                JudgeLabel1.Content = "Judge 1";
                JudgeLabel2.Content = judgeCount > 1 ? "Judge 2" : "";
                JudgeLabel3.Content = judgeCount > 1 ? "Judge 3" : "";
                JudgeLabel4.Content = judgeCount > 3 ? "Judge 4" : "";
                JudgeLabel5.Content = judgeCount > 3 ? "Judge 5" : "";
                JudgeLabel6.Content = judgeCount > 5 ? "Judge 6" : "";
                JudgeLabel7.Content = judgeCount > 5 ? "Judge 7" : "";
            }
            else
            {
                JudgeLabel1.Content = "심판 1";
                JudgeLabel2.Content = judgeCount > 1 ? "심판 2" : "";
                JudgeLabel3.Content = judgeCount > 1 ? "심판 3" : "";
                JudgeLabel4.Content = judgeCount > 3 ? "심판 4" : "";
                JudgeLabel5.Content = judgeCount > 3 ? "심판 5" : "";
                JudgeLabel6.Content = judgeCount > 5 ? "심판 6" : "";
                JudgeLabel7.Content = judgeCount > 5 ? "심판 7" : "";
            }
            DisplayScored();
        }
        /// <summary>
        /// On each side, the NOC label, NOC name and flag are shown together and the team label is
        /// shown only when they are not. Hidden keeps the layout space reserved, so switching the
        /// flag does not shift the surrounding controls.
        /// </summary>
        private void ReloadDisplayNoc()
        {
            if (Data.IsDisplayNocFlag())
            {
                ChungNocLabel.Visibility = Visibility.Visible;
                ChungNocNameLabel.Visibility = Visibility.Visible;
                ChungNocImage.Visibility = Visibility.Visible;
                ChungTeamLabel.Visibility = Visibility.Hidden;

                HongNocLabel.Visibility = Visibility.Visible;
                HongNocNameLabel.Visibility = Visibility.Visible;
                HongNocImage.Visibility = Visibility.Visible;
                HongTeamLabel.Visibility = Visibility.Hidden;
            }
            else
            {
                ChungNocLabel.Visibility = Visibility.Hidden;
                ChungNocNameLabel.Visibility = Visibility.Hidden;
                ChungNocImage.Visibility = Visibility.Hidden;
                ChungTeamLabel.Visibility = Visibility.Visible;

                HongNocLabel.Visibility = Visibility.Hidden;
                HongNocNameLabel.Visibility = Visibility.Hidden;
                HongNocImage.Visibility = Visibility.Hidden;
                HongTeamLabel.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// With no selected game, both sides' score cells, totals and sums are emptied; the refresh
        /// calls at the end still run.
        /// </summary>
        private void ReloadInGame()
        {
            if(!MainWindowHelper.CheckHaveSelectedGameNoAlert(this))
            {
                
                HongTotalEmpty();
                HongScoreEmpty();
                HongSumEmpty();
                
                ChungTotalEmpty();
                ChungScoreEmpty();
                ChungSumEmpty();
            }
            else
            {
                /*
                Game	int	경기구분	1 : 개인전[단식] , 2 : 단체전[단식] , 3 : 개인전[복식], 4 : 개인전[혼성]], 5 : 단체전[혼성]
               */

                if(Data.SelectedGameInfo.Game == "1" || Data.SelectedGameInfo.Game == "3" || Data.SelectedGameInfo.Game == "4")
                {
                    //개인전 + 복식
                    ChungScore();
                    // For codes "1", "3" and "4" only the Chung side is used, so the Hong grid is
                    // always blanked.
                    ChungTotal();
                    ChungSum();
                    HongTotalEmpty();
                    HongScoreEmpty();
                    HongSumEmpty();
                    // Auto-advance: once IsJudgeFinish reports the Chung judges done for the
                    // current round while stopped, the state becomes GS_SCORED. When auto show is
                    // on, ShowPointButtonClicked is also invoked directly with null arguments;
                    // otherwise the operator must press the button.
                    if (InGameState == GS_STOP && Data.SelectedGameInfo.IsJudgeFinish(true, InGameRound1, Data.GetJudgeCount()) && Data.IsAutoShowPoint()) {
                        InGameState = GS_SCORED;
                        ShowPointButtonClicked(null, null);
                    }
                    else if (InGameState == GS_STOP && Data.SelectedGameInfo.IsJudgeFinish(true, InGameRound1, Data.GetJudgeCount()) && !Data.IsAutoShowPoint()) InGameState = GS_SCORED;
                }
                // For codes "2" and "5" each side's cells are filled only while its InGameChung or
                // InGameHong flag is on; the sums of both sides are always redrawn.
                if (Data.SelectedGameInfo.Game == "2" || Data.SelectedGameInfo.Game == "5")
                {
                    //단체전
                    if(InGameChung) { ChungScore(); ChungTotal(); } else { ChungScoreEmpty(); ChungTotalEmpty(); }
                    ChungSum();
                    if(InGameHong) { HongScore(); HongTotal(); } else { HongScoreEmpty(); HongTotalEmpty(); }
                    HongSum();
                    // With both sides in play, only the Chung judges' completion (first argument
                    // true) decides the move to GS_SCORED.
                    if (InGameChung && InGameHong)
                    {
                        if (InGameState == GS_STOP && Data.SelectedGameInfo.IsJudgeFinish(true, InGameRound1, Data.GetJudgeCount()) && Data.IsAutoShowPoint())
                        {
                            InGameState = GS_SCORED;
                            ShowPointButtonClicked(null, null);
                        }
                        else if (InGameState == GS_STOP && Data.SelectedGameInfo.IsJudgeFinish(true, InGameRound1, Data.GetJudgeCount()) && !Data.IsAutoShowPoint())
                        {
                            InGameState = GS_SCORED;
                        }
                    }
                    else if(InGameChung)
                    {
                        if (InGameState == GS_STOP && Data.SelectedGameInfo.IsJudgeFinish(true, InGameRound1, Data.GetJudgeCount()) && Data.IsAutoShowPoint())
                        {
                            InGameState = GS_SCORED;
                            ShowPointButtonClicked(null, null);
                        }
                        else if (InGameState == GS_STOP && Data.SelectedGameInfo.IsJudgeFinish(true, InGameRound1, Data.GetJudgeCount()) && !Data.IsAutoShowPoint()) InGameState = GS_SCORED;
                    }
                    else if(InGameHong)
                    {
                        // When only Hong is in play, IsJudgeFinish is asked about Hong (first
                        // argument false); if neither flag is set, the state never advances here.
                        if (InGameState == GS_STOP && Data.SelectedGameInfo.IsJudgeFinish(false, InGameRound1, Data.GetJudgeCount()) && Data.IsAutoShowPoint())
                        {
                            InGameState = GS_SCORED;
                            ShowPointButtonClicked(null, null);
                        }
                        else if (InGameState == GS_STOP && Data.SelectedGameInfo.IsJudgeFinish(false, InGameRound1, Data.GetJudgeCount()) && !Data.IsAutoShowPoint()) InGameState = GS_SCORED;
                    }
                }
            }
            
            // This order matters: SetButton runs after any GS_SCORED change above, so Show Point
            // becomes available in the same pass.
            DisplayTime();
            SetButton();
            monitorWindow.SetDisplay(this);
            monitorWindow2.SetDisplay(this);
            DisplayScored();
            SetForVersion();
        }
        /// <summary>
        /// Colours the seven judge badges. Slots above GetJudgeCount get a neutral brush. Active
        /// slots get one brush when GetJudgeScore has a score for the current side and round, and
        /// another while it returns null. With no game, every active slot gets the waiting brush.
        /// </summary>
        private void DisplayScored()
        {
            System.Windows.Controls.Label l = null;
            // ji is one-based, matching both the label names and the judge index passed to
            // GetJudgeScore.
            for(int ji=1;ji<=7;ji++)
            {
                if (ji == 1) l = JudgeLabel1;
                if (ji == 2) l = JudgeLabel2;
                if (ji == 3) l = JudgeLabel3;
                if (ji == 4) l = JudgeLabel4;
                if (ji == 5) l = JudgeLabel5;
                if (ji == 6) l = JudgeLabel6;
                if (ji == 7) l = JudgeLabel7;

                if(Data.SelectedGameInfo != null)
                {
                    if(ji <= Data.GetJudgeCount())
                    {
                        // InGameChung picks which side's score is checked, so in a team match the
                        // badges follow whichever side currently holds the Chung flag.
                        var js = Data.SelectedGameInfo.GetJudgeScore(InGameChung, InGameRound1, ji);
                        if(js != null)
                        {
                            // ConvertFrom returns object, hence the cast; a new converter parses
                            // the colour string on each pass.
                            l.Background = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FFE8BE00"));
                        }
                        else
                        {
                            l.Background = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF0099CC"));
                        }
                    }
                    else
                    {
                        l.Background = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FFF0F0F0"));
                    }
                }
                else
                {
                    if (ji <= Data.GetJudgeCount())
                    {
                        l.Background = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF0099CC"));
                    }
                    else
                    {
                        l.Background = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FFF0F0F0"));
                    }
                }
            }
        }
        /// <summary>
        /// Shows the round and the remaining clock only outside GS_NOTHING. Remaining time is
        /// TotalGameTime minus the int-truncated sum of CurrentGameTime and UsedGameTime; for
        /// example total 90 with an elapsed 75.6 gives 15 and shows "0:15".
        /// </summary>
        private void DisplayTime()
        {
            if (InGameState != GS_NOTHING)
            {
                RoundLabel.Content = InGameRound1 ? "1R" : "2R";
                string str = "";
                // The cast truncates the fractional seconds, so the display only drops to the next
                // second after a full second has elapsed.
                int leftTime = TotalGameTime - (int)(CurrentGameTime + UsedGameTime);
                // Overtime is shown as a negated count with zero-padded seconds, so -65 becomes "-
                // 1:05".
                if (leftTime < 0) { leftTime = 0 - leftTime; int m = leftTime / 60; int s = leftTime % 60; string sts = (s < 10 ? "0" : "") + s.ToString(); str = "- " + m.ToString() + ":" + sts; }
                else { int m = leftTime / 60; int s = leftTime % 60; string sts = (s < 10 ? "0" : "") + s.ToString(); str = "" + m.ToString() + ":" + sts; }
                // Comparing with PrevTimeString means the label, the "T"-prefixed message to
                // SendResponses and the monitors are only touched when the text changes.
                if (str != PrevTimeString)
                {
                    TimeLabel.Content = str;
                    SendResponses("T" + str);
                    // Monitors get the time only while running or stopped, so in READY, SCORED and
                    // later states they keep their last shown time.
                    if (InGameState == GS_START || InGameState == GS_STOP) { monitorWindow.SetDisplayTime(str); monitorWindow2.SetDisplayTime(str); }
                }
                PrevTimeString = str;
            }
            else
            {
                RoundLabel.Content = "";
                TimeLabel.Content = "";
                // Clearing the stored string makes sure the next non-idle call sends the time,
                // even if it equals the last text shown.
                PrevTimeString = "";
            }
        }
        /// <summary>
        /// The parameterless form re-applies the skip box from GameRound whenever the state is
        /// GS_NOTHING.
        /// </summary>
        private void SetButton()
        {
            SetButton(true);
        }
        /// <summary>
        /// With skip2round false, the skip box keeps its current tick in GS_NOTHING instead of
        /// being reset from GameRound.
        /// </summary>
        private void SetButton(bool skip2round)
        {
            // With no game, every game action is disabled and the check boxes are cleared.
            // Settings, lots drawing and the round boxes stay usable, and NewGameButton follows
            // SingleVersion.
            if (Data.SelectedGameInfo == null)
            {
                ChungWithdraw.IsEnabled = false;
                ChungWithdraw.IsChecked = false;
                HongWithdraw.IsEnabled = false;
                HongWithdraw.IsChecked = false;
                SkipRoundCheckBox.IsEnabled = false;
                SkipRoundCheckBox.IsChecked = false;

                StartButton.IsEnabled = false;
                ReadyButton.IsEnabled = false;
                ShowPointButton.IsEnabled = false;
                NextRoundButton.IsEnabled = false;
                ReshowPointButton.IsEnabled = false;
                UnselectButton.IsEnabled = false;
                EndButton.IsEnabled = false;

                ChungWithdraw.IsEnabled = false;
                ChungWithdraw.IsChecked = false;
                HongWithdraw.IsEnabled = false;
                HongWithdraw.IsChecked = false;
                ChungDisqualification.IsEnabled = false;
                ChungDisqualification.IsChecked = false;
                HongDisqualification.IsEnabled = false;
                HongDisqualification.IsChecked = false;

                SettingButton.IsEnabled = true;
                NewGameButton.IsEnabled = SingleVersion;
                UpdateGameButton.IsEnabled = false;
                DeleteGameButton.IsEnabled = false;
                DrawLotsButton.IsEnabled = true;
                RoundComboBox1.IsEnabled = true;
                RoundComboBox2.IsEnabled = true;

                ChungPlusButton.IsEnabled = false;
                ChungMinusButton.IsEnabled = false;
                HongPlusButton.IsEnabled = false;
                HongMinusButton.IsEnabled = false;
                if (Data.IsLanguageEn())
                {
                    ReadyButton.Content = "Ready";
                }
                else
                {
                    ReadyButton.Content = "준비";
                }
            }
            else
            {
                // The skip box can be edited only before Ready; from GS_READY onward it is locked.
                if (InGameState == GS_NOTHING)
                {
                    SkipRoundCheckBox.IsEnabled = true;
                    if (skip2round)
                    {
                        if (Data.SelectedGameInfo.GameRound == "1")
                        {
                            SkipRoundCheckBox.IsChecked = true;
                        }
                        else
                        {
                            SkipRoundCheckBox.IsChecked = false;
                        }
                    }
                    
                }
                else if (InGameState == GS_READY)
                {
                    SkipRoundCheckBox.IsEnabled = false;
                }
                else
                { 
                    SkipRoundCheckBox.IsEnabled = false; 
                }

                // Score adjustments are possible only in GS_SCORED, and only for a side whose
                // in-game flag is set.
                if (InGameState == GS_SCORED)
                {
                    if (!InGameChung)
                    {
                        ChungPlusButton.IsEnabled = false;
                        ChungMinusButton.IsEnabled = false;
                    }
                    else
                    {
                        ChungPlusButton.IsEnabled = true;
                        ChungMinusButton.IsEnabled = true;
                    }
                    if (!InGameHong)
                    {
                        HongPlusButton.IsEnabled = false;
                        HongMinusButton.IsEnabled = false;
                    }
                    else
                    {
                        HongPlusButton.IsEnabled = true;
                        HongMinusButton.IsEnabled = true;
                    }
                }
                else
                {
                    ChungPlusButton.IsEnabled = false;
                    ChungMinusButton.IsEnabled = false;
                    HongPlusButton.IsEnabled = false;
                    HongMinusButton.IsEnabled = false;
                }

                // Ready needs a usable round choice. One round needs RoundComboBox1 set; two
                // rounds need both boxes set and different, so indices 2 and 2 keep Ready
                // disabled. Game code "3" bypasses this check.
                if(InGameState == GS_NOTHING || InGameState == GS_READY)
                {
                    /*라운드가 선택되었는지 여부를 보고 선택이 되지 않는 경우는 READY를 누를 수 없도록 차단해야 한다.*/
                    /*대기(NOTHING) 또는 준비(READY) 상태이고
                     * 경기라운드가 정해졌거나 겨루기이면 한라운드만 하는 것이므로 Ready버튼이 가능해야 한다.*/
                    bool ready_enabled = false;
                    if (SkipRoundCheckBox.IsChecked == true)
                    {
                        if (RoundComboBox1.SelectedIndex >= 0)
                        {
                            ready_enabled = true;
                        }
                    }
                    else
                    {
                        if (RoundComboBox1.SelectedIndex >=0 && RoundComboBox2.SelectedIndex >= 0 && RoundComboBox1.SelectedIndex != RoundComboBox2.SelectedIndex)
                        {
                            ready_enabled = true;
                        }
                    }

                    if (ready_enabled || Data.SelectedGameInfo.Game == "3")
                    {
                        ReadyButton.IsEnabled = true;

                        if (Data.IsLanguageEn())
                        {
                            // The same button reads Ready when idle and Cancel in GS_READY, so it
                            // is the way back out of the ready state.
                            ReadyButton.Content = InGameState == GS_NOTHING ? "Ready" : "Cancel";
                        }
                        else
                        {
                            ReadyButton.Content = InGameState == GS_NOTHING ? "준비" : "취소";
                        }
                    }
                    else
                    {
                        ReadyButton.IsEnabled = false;
                    }
                }
                else
                {
                    // In the other states the caption is left as it is, and the button is disabled
                    // only while the score display is running.
                    if( InDisplayScoring ) ReadyButton.IsEnabled = false;
                    else ReadyButton.IsEnabled = true;
                }

                // Lots, round boxes and Unselect work only when idle, so the chosen rounds cannot
                // change after Ready.
                if (InGameState == GS_NOTHING)
                {
                    DrawLotsButton.IsEnabled = true;
                    RoundComboBox1.IsEnabled = true;
                    RoundComboBox2.IsEnabled = true;
                    UnselectButton.IsEnabled = true;
                }
                else
                {
                    DrawLotsButton.IsEnabled = false;
                    RoundComboBox1.IsEnabled = false;
                    RoundComboBox2.IsEnabled = false;
                    UnselectButton.IsEnabled = false;
                }

                // One button toggles the clock: it reads Start in READY or STOP and Stop while
                // running.
                if (InGameState == GS_STOP || InGameState == GS_READY || InGameState == GS_START)
                {
                    StartButton.IsEnabled = true;
                    if (Data.IsLanguageEn())
                    {
                        StartButton.Content = (InGameState == GS_READY || InGameState == GS_STOP) ? "Start" : "Stop";
                    }
                    else
                    {
                        StartButton.Content = (InGameState == GS_READY || InGameState == GS_STOP) ? "시작" : "중지";
                    }
                }
                else
                {
                    StartButton.IsEnabled = false;
                }

                if (InGameState == GS_SCORED)
                {
                    ShowPointButton.IsEnabled = true;
                }
                else
                {
                    ShowPointButton.IsEnabled = false;
                }

                // After scores are displayed and the display has finished, either End or Next
                // Round is offered. For codes other than "2" and "5", ending is allowed after
                // round two, or after round one when skip is ticked. For "2" and "5", order "1"
                // follows the same rule, orders "2" and "3" also need Hong in play, and any other
                // order always leads to Next Round.
                if (InGameState == GS_DISPLAYED_SCORE && !InDisplayScoring)
                {
                    bool skip_enabled = false;
                    if (Data.SelectedGameInfo.Game != "2" && Data.SelectedGameInfo.Game != "5")
                    {
                        if (!InGameRound1 || SkipRoundCheckBox.IsChecked.Value) skip_enabled = true;
                    }
                    else
                    {
                        if (Data.GetTournamentOrder() == "1")
                        {
                            if (!InGameRound1 || SkipRoundCheckBox.IsChecked.Value) skip_enabled = true;
                        }
                        if (Data.GetTournamentOrder() == "2" || Data.GetTournamentOrder() == "3")
                        {
                            if (InGameHong && (!InGameRound1 || SkipRoundCheckBox.IsChecked.Value)) skip_enabled = true;
                        }
                    }
                    // Winner "8" blocks End, so if skip_enabled is true and the sides are level,
                    // neither End nor Next Round is enabled.
                    EndButton.IsEnabled = skip_enabled && (Winner() != "8");
                    NextRoundButton.IsEnabled = !skip_enabled;
                }
                else
                {
                    EndButton.IsEnabled = false;
                    NextRoundButton.IsEnabled = false;
                }

                // The value is saved before the override below. Withdraw and disqualification
                // therefore only force End on; they do not lock their own boxes.
                bool end_enabled = EndButton.IsEnabled;
                // Any ticked withdraw or disqualification box enables End in every state, so a
                // game can be closed that way at any point.
                if (EndButton.IsEnabled || ChungWithdraw.IsChecked == true || HongWithdraw.IsChecked == true || ChungDisqualification.IsChecked == true || HongDisqualification.IsChecked == true)
                {   
                    EndButton.IsEnabled = true;
                }

                // Settings and game editing are available only when idle, and then only in single
                // version.
                if (InGameState == GS_NOTHING)
                {
                    SettingButton.IsEnabled = SingleVersion;
                    NewGameButton.IsEnabled = SingleVersion;
                    UpdateGameButton.IsEnabled = SingleVersion;
                    DeleteGameButton.IsEnabled = SingleVersion;
                }
                else
                {
                    SettingButton.IsEnabled = false;
                    NewGameButton.IsEnabled = false;
                    UpdateGameButton.IsEnabled = false;
                    DeleteGameButton.IsEnabled = false;
                }

                // Once ending is possible on scores alone, or while scores are being displayed,
                // all withdraw and disqualification boxes are cleared and locked. Otherwise the
                // Chung boxes are enabled, and the Hong boxes only for codes "2" and "5"; enabling
                // leaves their ticks as they are.
                if (end_enabled || InDisplayScoring)
                {
                    ChungWithdraw.IsEnabled = false;
                    ChungWithdraw.IsChecked = false;
                    HongWithdraw.IsEnabled = false;
                    HongWithdraw.IsChecked = false;
                    ChungDisqualification.IsEnabled = false;
                    ChungDisqualification.IsChecked = false;
                    HongDisqualification.IsEnabled = false;
                    HongDisqualification.IsChecked = false;
                }
                else
                {
                    ChungWithdraw.IsEnabled = true;
                    if (Data.SelectedGameInfo.Game == "2" || Data.SelectedGameInfo.Game == "5")
                    {
                        HongWithdraw.IsEnabled = true;
                    }
                    ChungDisqualification.IsEnabled = true;
                    if (Data.SelectedGameInfo.Game == "2" || Data.SelectedGameInfo.Game == "5")
                    {
                        HongDisqualification.IsEnabled = true;
                    }
                }

                // Re-showing points becomes possible only once a score display has fully finished.
                if (InGameState == GS_DISPLAYED_SCORE && !InDisplayScoring)
                {
                    ReshowPointButton.IsEnabled = true;
                }
                else
                {
                    ReshowPointButton.IsEnabled = false;
                }
            }
        }
        /// <summary>
        /// Maps a side, a category "A", "P" or "T", and a row "1" to "7", "T" or "A" (plus "D" and
        /// "F" for category "T") to a named label. Any other combination gets a new Label that is
        /// not in the window, so writes to it are silently lost instead of throwing.
        /// </summary>
        private Label GetInGameLabel(bool isChung, string cate, string row)
        {
            if (isChung)
            {
                if (cate == "A")
                {
                    if (row == "1") return ChungA1;
                    if (row == "2") return ChungA2;
                    if (row == "3") return ChungA3;
                    if (row == "4") return ChungA4;
                    if (row == "5") return ChungA5;
                    if (row == "6") return ChungA6;
                    if (row == "7") return ChungA7;
                    if (row == "T") return ChungAT;
                    if (row == "A") return ChungAA;
                }
                if (cate == "P")
                {
                    if (row == "1") return ChungP1;
                    if (row == "2") return ChungP2;
                    if (row == "3") return ChungP3;
                    if (row == "4") return ChungP4;
                    if (row == "5") return ChungP5;
                    if (row == "6") return ChungP6;
                    if (row == "7") return ChungP7;
                    if (row == "T") return ChungPT;
                    if (row == "A") return ChungPA;
                }
                if (cate == "T")
                {
                    if (row == "1") return ChungT1;
                    if (row == "2") return ChungT2;
                    if (row == "3") return ChungT3;
                    if (row == "4") return ChungT4;
                    if (row == "5") return ChungT5;
                    if (row == "6") return ChungT6;
                    if (row == "7") return ChungT7;
                    if (row == "T") return ChungTT;
                    if (row == "A") return ChungTA;
                    if (row == "D") return ChungTD;
                    if (row == "F") return ChungTF;
                }
            }
            else
            {
                if (cate == "A")
                {
                    if (row == "1") return HongA1;
                    if (row == "2") return HongA2;
                    if (row == "3") return HongA3;
                    if (row == "4") return HongA4;
                    if (row == "5") return HongA5;
                    if (row == "6") return HongA6;
                    if (row == "7") return HongA7;
                    if (row == "T") return HongAT;
                    if (row == "A") return HongAA;
                }
                if (cate == "P")
                {
                    if (row == "1") return HongP1;
                    if (row == "2") return HongP2;
                    if (row == "3") return HongP3;
                    if (row == "4") return HongP4;
                    if (row == "5") return HongP5;
                    if (row == "6") return HongP6;
                    if (row == "7") return HongP7;
                    if (row == "T") return HongPT;
                    if (row == "A") return HongPA;
                }
                if (cate == "T")
                {
                    if (row == "1") return HongT1;
                    if (row == "2") return HongT2;
                    if (row == "3") return HongT3;
                    if (row == "4") return HongT4;
                    if (row == "5") return HongT5;
                    if (row == "6") return HongT6;
                    if (row == "7") return HongT7;
                    if (row == "T") return HongTT;
                    if (row == "A") return HongTA;
                    if (row == "D") return HongTD;
                    if (row == "F") return HongTF;
                }
            }

            return new Label();
        }
        /// <summary>
        /// Treats the int as tenths and puts a point before the last digit: 5 gives "0.5", 87 gives
        /// "8.7", 123 gives "12.3".
        /// </summary>
        public static string GetScoreString(int score)
        {
            string ss = score.ToString() ?? "";
            if (ss.Length == 1) ss = "0." + ss; else ss = ss.Substring(0, ss.Length - 1) + "." + ss.Substring(ss.Length - 1);
            
            return ss;
        }

        /// <summary>
        /// Float scores take the four-decimal route of GetScoreString2, not the tenths-digit
        /// insertion of the int overload.
        /// </summary>
        public static string GetScoreString(float score)
        {   
            return GetScoreString2(score);
        }

        /// <summary>
        /// Divides by ten, formats to four decimals, then drops the last digit, so 87.654 becomes
        /// "8.7654" and then "8.765". Both this and float.Parse use the current culture, so
        /// Winner's round trip stays consistent.
        /// </summary>
        public static string GetScoreString2(float score)
        {
            string ss = (score / 10).ToString("0.0000");
            ss = ss.Substring(0, ss.Length - 1);

            return ss;
        }

        /// <summary>
        /// Any parse failure, including null or empty input, yields 0.0f instead of an exception.
        /// </summary>
        public static float GetFloatString(string str)
        {
            float fstr;
            try
            {
                fstr = float.Parse(str);
            }
            catch
            {
                fstr = 0.0f;
            }
            return fstr;
        }
        /// <summary>
        /// Formats the configured duration in seconds as minutes and padded seconds, so 90 gives
        /// "1:30" and 65 gives "1:05".
        /// </summary>
        public string GetTotalTime()
        {
            int timelimit = Data.GetContestDuration();
            int m = timelimit / 60;
            int s = timelimit % 60;
            string sts = (s < 10 ? "0" : "") + s.ToString();
            return m.ToString() + ":" + sts;
        }
        /// <summary>
        /// Returns "6" when u is positive, "7" when negative and "8" when zero. AvgA is computed
        /// but does not affect u.
        /// </summary>
        public string Winner()
        {
            // The first argument selects the side (true for Chung) and the second picks between
            // the c/h sets and the c1/h1 sets.
            JudgeScores c = Data.SelectedGameInfo.GetJudgeScores(true, true);
            JudgeScores c1 = Data.SelectedGameInfo.GetJudgeScores(true, false);
            JudgeScores h = Data.SelectedGameInfo.GetJudgeScores(false, true);
            JudgeScores h1 = Data.SelectedGameInfo.GetJudgeScores(false, false);

            float cfp, cpa, cpp; int ct;
            float hfp, hpa, hpp; int ht;

            // If the c1 set is not yet finished for the current judge count, only c and h are
            // compared; otherwise each figure is the mean of both sets.
            if (!c1.IsJudgeFinish(Data.GetJudgeCount()))
            {
                cfp = c.FinalPoint; cpa = c.AvgA; cpp = c.AvgP; ct = c.TotalT;
                hfp = h.FinalPoint; hpa = h.AvgA; hpp = h.AvgP; ht = h.TotalT;
                // Passing each value through GetScoreString and float.Parse divides it by ten and
                // cuts it to three decimals, so 87.6543 compares as 8.765 and smaller float
                // differences no longer separate the sides.
                cfp = float.Parse(GetScoreString(cfp));
                cpa = float.Parse(GetScoreString(cpa));
                cpp = float.Parse(GetScoreString(cpp));
                hfp = float.Parse(GetScoreString(hfp));
                hpa = float.Parse(GetScoreString(hpa));
                hpp = float.Parse(GetScoreString(hpp));
            }
            else
            {
                // TotalT values are summed but neither halved nor formatted, so Compare sees raw
                // totals; for example final points 80 and 84 average to 82 and compare as 8.2.
                cfp = c.FinalPoint + c1.FinalPoint; cpa = c.AvgA + c1.AvgA; cpp = c.AvgP + c1.AvgP; ct = c.TotalT + c1.TotalT;
                hfp = h.FinalPoint + h1.FinalPoint; hpa = h.AvgA + h1.AvgA; hpp = h.AvgP + h1.AvgP; ht = h.TotalT + h1.TotalT;
                cfp = float.Parse(GetScoreString(cfp / 2));
                cpa = float.Parse(GetScoreString(cpa / 2));
                cpp = float.Parse(GetScoreString(cpp / 2));
                hfp = float.Parse(GetScoreString(hfp / 2));
                hpa = float.Parse(GetScoreString(hpa / 2));
                hpp = float.Parse(GetScoreString(hpp / 2));
            }

            // With Compare giving -1, 0 or 1, final point outweighs AvgP, which outweighs TotalT.
            // For example, equal final points, lower AvgP and higher TotalT give u = -10000 + 1 =
            // -9999, so the result is "7".
            int u = Compare(cfp, hfp) * 100000 + Compare(cpp, hpp) * 10000 + Compare(ct, ht);

            if (u > 0) return "6"; else if (u < 0) return "7"; else return "8";
        }
        /// <summary>
        /// Resolves the host's own name via DNS and returns the first IPv4 address in the list, or
        /// "N/A" when there is none; exceptions from GetHostEntry reach the caller.
        /// </summary>
        private string GetIPAddress()
        {
            IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var addr in ipHostInfo.AddressList)
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork) return addr.ToString();
            }
            return "N/A";
        }
        /// <summary>
        /// Clears the "T" and "A" rows of every category plus "D" and "F", which exist only in
        /// category "T".
        /// </summary>
        private void HongTotalEmpty()
        {
            GetInGameLabel(false, "A", "T").Content = "";
            GetInGameLabel(false, "P", "T").Content = "";
            GetInGameLabel(false, "T", "T").Content = "";

            GetInGameLabel(false, "A", "A").Content = "";
            GetInGameLabel(false, "P", "A").Content = "";
            GetInGameLabel(false, "T", "A").Content = "";
            GetInGameLabel(false, "T", "D").Content = "";
            GetInGameLabel(false, "T", "F").Content = "";
        }
        /// <summary>
        /// Blanks the per-round sum cells for both rounds (suffixes 1 and 2) and the overall sums.
        /// </summary>
        private void HongSumEmpty()
        {
            HongSumA1.Content = ""; HongSumP1.Content = ""; HongSumD1.Content = ""; HongSumF1.Content = "";
            HongSumA2.Content = ""; HongSumP2.Content = ""; HongSumD2.Content = ""; HongSumF2.Content = "";
            HongSumA.Content = ""; HongSumT.Content = "";
        }
        /// <summary>
        /// Content and Foreground are reset on all 21 judge cells, seven rows in three categories,
        /// with one new brush per row.
        /// </summary>
        private void HongScoreEmpty()
        {
            for (var r = 1; r <= 7; r++)
            {
                GetInGameLabel(false, "A", r.ToString() ?? "").Content = "";
                GetInGameLabel(false, "T", r.ToString() ?? "").Content = "";
                GetInGameLabel(false, "P", r.ToString() ?? "").Content = "";
                SolidColorBrush sb = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF000000"));
                GetInGameLabel(false, "A", r.ToString() ?? "").Foreground = sb;
                GetInGameLabel(false, "T", r.ToString() ?? "").Foreground = sb;
                GetInGameLabel(false, "P", r.ToString() ?? "").Foreground = sb;
            }
        }
    }
}
