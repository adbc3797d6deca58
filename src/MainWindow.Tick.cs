/*
 * Runs the window's periodic work from one handler, Tick, which counts its own calls in TickCount
 * and uses that count's remainders to space out tasks. On each call it recomputes the game clock
 * from StartGameTime and redraws it only when the tenth-of-a-second value changes. On some
 * multiples of the count it sends court responses, colours the judge connection labels, sends a
 * UDP text message describing the current game state to the address in videoIp and videoPort, and
 * mirrors judge mark visibility onto monitorWindow2. FormatTenths turns an integer count of tenths
 * into a decimal string. ReloadGameList rebuilds the game list panel's rows from Data.GameInfos
 * for the chosen game type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Data.Common;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace TKD_OP
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each call advances TickCount by one, and every periodic task below is keyed to that
        /// counter rather than to wall-clock time. So the real spacing of a task depends on how
        /// often this handler is raised.
        /// </summary>
        private void Tick(object sender, EventArgs e)
        {
            // Milliseconds since the Unix epoch, used with StartGameTime to measure elapsed game
            // time.
            long CurrentMilliTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            // The old clock value is kept so the display is only refreshed when the value shown
            // would actually change.
            float PrevGameTime = CurrentGameTime;
            // A StartGameTime of zero means no start time is set, and the clock then reads 0.
            if (StartGameTime == 0)
            {
                CurrentGameTime = 0;
            }
            else
            {
                // Elapsed milliseconds are cut to whole tenths of a second by integer division,
                // then scaled to seconds. For example, 12,345 ms elapsed gives 12,345 / 100 = 123,
                // and 123 / 10.0f = 12.3, so partial tenths are dropped, not rounded.
                CurrentGameTime = (int)((CurrentMilliTime - StartGameTime) / 100) / 10.0f;
            }
            // Comparing against the previous value limits DisplayTime to at most one redraw per
            // tenth of a second, however often Tick runs.
            if (PrevGameTime != CurrentGameTime)
            {
                DisplayTime();
            }

            // Every modulo test below reads this counter after the increment, so the first call
            // tests against 1.
            TickCount++;

            // Every 30 ticks a court message is sent, built as "C" followed by the court number.
            if (TickCount % 30 == 0)
            {
                SendResponses("C" + Data.GetCourtNumber());
            }
            // The offset of 15 places this send halfway between the court messages, so the two
            // alternate every 15 ticks and never fall on the same tick.
            if (TickCount % 30 == 15)
            {
                SendResponses(null);
            }

            // Check judge connections 
            if (TickCount % 50 == 0)
            {
                // New brushes are parsed from hex colour strings on each 50-tick pass: white marks
                // a judge that is absent or not connected, and green marks a connected one.
                SolidColorBrush whiteBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                SolidColorBrush greenBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF00FF00");
                // The judge-count test comes first, and && short-circuits, so a judge slot beyond
                // the configured count is shown white without reading ScoringConnections for that
                // slot.
                JudgeLabel1.Foreground = (Data.GetJudgeCount() >= 1 && Data.ScoringConnections[0].Connected()) ? greenBrush : whiteBrush;
                JudgeLabel2.Foreground = (Data.GetJudgeCount() >= 2 && Data.ScoringConnections[1].Connected()) ? greenBrush : whiteBrush;
                JudgeLabel3.Foreground = (Data.GetJudgeCount() >= 3 && Data.ScoringConnections[2].Connected()) ? greenBrush : whiteBrush;
                JudgeLabel4.Foreground = (Data.GetJudgeCount() >= 4 && Data.ScoringConnections[3].Connected()) ? greenBrush : whiteBrush;
                JudgeLabel5.Foreground = (Data.GetJudgeCount() >= 5 && Data.ScoringConnections[4].Connected()) ? greenBrush : whiteBrush;
                JudgeLabel6.Foreground = (Data.GetJudgeCount() >= 6 && Data.ScoringConnections[5].Connected()) ? greenBrush : whiteBrush;
                JudgeLabel7.Foreground = (Data.GetJudgeCount() >= 7 && Data.ScoringConnections[6].Connected()) ? greenBrush : whiteBrush;

                // Both monitor windows are given this window so they can refresh their own judge
                // connection indicators on the same 50-tick schedule.
                monitorWindow.SetDisplayJudgeConnect(this);
                monitorWindow2.SetDisplayJudgeConnect(this);
            }

            // Sending Video Overlay Data
            if (TickCount % 5 == 0 && SendVideoCheckBox.IsChecked == true && videoIp != "" && videoPort != -1)
            {
                // Only these five states produce game messages. Any other state falls to the idle
                // branch further down, which sends TYPE=4.
                if (InGameState == GS_READY || InGameState == GS_START || InGameState == GS_STOP || InGameState == GS_SCORED || InGameState == GS_DISPLAYED_SCORE)
                {
                    // Any exception while building or sending a game message, for example from a
                    // missing score object or a failed socket, is caught below, and a TYPE=5
                    // message is tried instead.
                    try
                    {
                        // TYPE=1 carries the game header. It is sent while the game is ready, or
                        // while it is stopped before any game time has been used. A stop after
                        // time has run goes to the TYPE=2 branch instead.
                        if (InGameState == GS_READY || (InGameState == GS_STOP && UsedGameTime == 0))
                        {
                            // Each message is plain text with one KEY=VALUE pair per line,
                            // separated by the platform newline.
                            string temp = "";
                            temp += "TYPE=1" + Environment.NewLine;
                            temp += "DATE=" + DateTime.Now.ToString("yyyyMMdd") + Environment.NewLine;
                            temp += "GAME_NO=" + sData.SelectedGameInfo.GameNo + Environment.NewLine;
                            temp += "TYPE_01=" + sData.SelectedGameInfo.GameType + Environment.NewLine;
                            temp += "TYPE_02=" + sData.SelectedGameInfo.GameCategory + Environment.NewLine;
                            temp += "TYPE_03=" + sData.SelectedGameInfo.GameDivision + Environment.NewLine;
                            temp += "TYPE_04=" + sData.SelectedGameInfo.GamePhase + Environment.NewLine;
                            // A side that is not competing still gets its NAME, NOC and TEAM keys,
                            // but with empty values, so the set of keys stays the same either way.
                            temp += "CHUNG_NAME=" + (InGameChung ? sData.SelectedGameInfo.ChungName : "") + Environment.NewLine;
                            temp += "CHUNG_NOC=" + (InGameChung ? sData.SelectedGameInfo.ChungNOC : "") + Environment.NewLine;
                            temp += "CHUNG_TEAM=" + (InGameChung ? sData.SelectedGameInfo.ChungTeam : "") + Environment.NewLine;
                            temp += "HONG_NAME=" + (InGameHong ? sData.SelectedGameInfo.HongName : "") + Environment.NewLine;
                            temp += "HONG_NOC=" + (InGameHong ? sData.SelectedGameInfo.HongNOC : "") + Environment.NewLine;
                            temp += "HONG_TEAM=" + (InGameHong ? sData.SelectedGameInfo.HongTeam : "") + Environment.NewLine;
                            // Any state other than InGameRound1 is reported as round 2.
                            temp += "CURRENT_ROUND=" + (InGameRound1 ? "1" : "2") + Environment.NewLine;

                            string temp2 = "";
                            // The game code is mapped to a display name. A code outside "1" to "5"
                            // leaves temp2 empty, so the line is sent as "GAME=" with no value.
                            if (Data.SelectedGameInfo.Game == "1") temp2 = "Cutoff";
                            if (Data.SelectedGameInfo.Game == "2") temp2 = "Tournaments";
                            if (Data.SelectedGameInfo.Game == "3") temp2 = "Freestyle";
                            if (Data.SelectedGameInfo.Game == "4") temp2 = "Para Cutoff";
                            if (Data.SelectedGameInfo.Game == "5") temp2 = "Para Tournaments";
                            temp += "GAME=" + temp2 + Environment.NewLine;
                            // SAME_TIME is Y only when both the Chung and Hong sides are in the
                            // game at once.
                            temp += "SAME_TIME=" + ((InGameChung && InGameHong) ? "Y" : "N") + Environment.NewLine;

                            // The text is encoded as UTF-8, so names containing non-ASCII
                            // characters take more bytes than characters.
                            byte[] sendBytes = Encoding.UTF8.GetBytes(temp);
                            // The logged data length is the character count of the text, which can
                            // be smaller than the number of bytes actually sent.
                            System.Diagnostics.Debug.WriteLine("send ip = " + videoIp + ", port = " + videoPort + ", data = " + temp.Length);
                            // The UdpClient is created on first use, bound to local port 15000,
                            // and kept in the shared Sender field for every later send. If binding
                            // fails, the exception goes to the catch below.
                            if (Sender == null) Sender = new UdpClient(15000);
                            Sender.Send(sendBytes, sendBytes.Length, videoIp, videoPort);
                        }
                        else if (InGameState == GS_START || (InGameState == GS_STOP))
                        {
                            string temp = "";
                            temp += "TYPE=2" + Environment.NewLine;
                            // Seven BLUE keys are always written for a competing side, whatever
                            // the configured judge count. Each value comes from GetDisplayScore
                            // with the judge index 0 to 6 and side code "B".
                            if (InGameChung)
                            {
                                temp += "BLUE_1=" + GetDisplayScore(0, "B") + Environment.NewLine;
                                temp += "BLUE_2=" + GetDisplayScore(1, "B") + Environment.NewLine;
                                temp += "BLUE_3=" + GetDisplayScore(2, "B") + Environment.NewLine;
                                temp += "BLUE_4=" + GetDisplayScore(3, "B") + Environment.NewLine;
                                temp += "BLUE_5=" + GetDisplayScore(4, "B") + Environment.NewLine;
                                temp += "BLUE_6=" + GetDisplayScore(5, "B") + Environment.NewLine;
                                temp += "BLUE_7=" + GetDisplayScore(6, "B") + Environment.NewLine;
                            }
                            // The red side follows the same layout with side code "R". A side that
                            // is not in the game contributes no keys at all.
                            if (InGameHong)
                            {
                                temp += "RED_1=" + GetDisplayScore(0, "R") + Environment.NewLine;
                                temp += "RED_2=" + GetDisplayScore(1, "R") + Environment.NewLine;
                                temp += "RED_3=" + GetDisplayScore(2, "R") + Environment.NewLine;
                                temp += "RED_4=" + GetDisplayScore(3, "R") + Environment.NewLine;
                                temp += "RED_5=" + GetDisplayScore(4, "R") + Environment.NewLine;
                                temp += "RED_6=" + GetDisplayScore(5, "R") + Environment.NewLine;
                                temp += "RED_7=" + GetDisplayScore(6, "R") + Environment.NewLine;
                            }

                            byte[] sendBytes = Encoding.UTF8.GetBytes(temp);
                            System.Diagnostics.Debug.WriteLine("send ip = " + videoIp + ", port = " + videoPort + ", data = " + temp.Length);
                            if (Sender == null) Sender = new UdpClient(15000);
                            Sender.Send(sendBytes, sendBytes.Length, videoIp, videoPort);
                        }
                        else if (InGameState == GS_SCORED || InGameState == GS_DISPLAYED_SCORE)
                        {
                            string temp = "";
                            temp += "TYPE=3" + Environment.NewLine;

                            string temp2 = "";
                            if (Data.SelectedGameInfo.Game == "1") temp2 = "Cutoff";
                            if (Data.SelectedGameInfo.Game == "2") temp2 = "Tournaments";
                            if (Data.SelectedGameInfo.Game == "3") temp2 = "Freestyle";
                            if (Data.SelectedGameInfo.Game == "4") temp2 = "Para Cutoff";
                            if (Data.SelectedGameInfo.Game == "5") temp2 = "Para Tournaments";
                            temp += "GAME=" + temp2 + Environment.NewLine;

                            if (InGameChung)
                            {
                                // The score set for the round in progress is used: round 1's
                                // scores when InGameRound1 is set, otherwise round 2's.
                                JudgeScores js = InGameRound1 ? sData.SelectedGameInfo.ChungJudgeScores1 : sData.SelectedGameInfo.ChungJudgeScores2;
                                string top = "BLUE";
                                // All seven judge slots are walked, but keys are written only for
                                // slots below the judge count. With five judges, keys run from _1
                                // to _5.
                                for (int i = 0; i < 7; i++)
                                {
                                    // The slot index picks one of the seven JudgeScore properties.
                                    // If the picked one is null, the field reads below throw, and
                                    // the catch sends TYPE=5.
                                    JudgeScore judge = null;
                                    if (i == 0) judge = js.JudgeScore1;
                                    if (i == 1) judge = js.JudgeScore2;
                                    if (i == 2) judge = js.JudgeScore3;
                                    if (i == 3) judge = js.JudgeScore4;
                                    if (i == 4) judge = js.JudgeScore5;
                                    if (i == 5) judge = js.JudgeScore6;
                                    if (i == 6) judge = js.JudgeScore7;
                                    // Within a slot, the fields with the _R1 suffix are read from
                                    // whichever round's score set was picked above.
                                    if (i < sData.GetJudgeCount())
                                    {
                                        // Keys combine the side prefix, the item code and the
                                        // one-based judge number. For example, i = 2 gives
                                        // "BLUE_CA1_3".
                                        temp += top + "_CA1_" + (i + 1) + "=" + GetScoreString(judge.CA1_R1) + Environment.NewLine;
                                        temp += top + "_CA2_" + (i + 1) + "=" + GetScoreString(judge.CA2_R1) + Environment.NewLine;
                                        temp += top + "_CP1_" + (i + 1) + "=" + GetScoreString(judge.CP1_R1) + Environment.NewLine;
                                        temp += top + "_CP2_" + (i + 1) + "=" + GetScoreString(judge.CP2_R1) + Environment.NewLine;
                                        temp += top + "_CP3_" + (i + 1) + "=" + GetScoreString(judge.CP3_R1) + Environment.NewLine;
                                        temp += top + "_FA1_" + (i + 1) + "=" + GetScoreString(judge.FA1_R1) + Environment.NewLine;
                                        temp += top + "_FA2_" + (i + 1) + "=" + GetScoreString(judge.FA2_R1) + Environment.NewLine;
                                        temp += top + "_FA3_" + (i + 1) + "=" + GetScoreString(judge.FA3_R1) + Environment.NewLine;
                                        temp += top + "_FA4_" + (i + 1) + "=" + GetScoreString(judge.FA4_R1) + Environment.NewLine;
                                        temp += top + "_FA5_" + (i + 1) + "=" + GetScoreString(judge.FA5_R1) + Environment.NewLine;
                                        temp += top + "_FA6_" + (i + 1) + "=" + GetScoreString(judge.FA6_R1) + Environment.NewLine;
                                        temp += top + "_FP1_" + (i + 1) + "=" + GetScoreString(judge.FP1_R1) + Environment.NewLine;
                                        temp += top + "_FP2_" + (i + 1) + "=" + GetScoreString(judge.FP2_R1) + Environment.NewLine;
                                        temp += top + "_FP3_" + (i + 1) + "=" + GetScoreString(judge.FP3_R1) + Environment.NewLine;
                                        temp += top + "_FP4_" + (i + 1) + "=" + GetScoreString(judge.FP4_R1) + Environment.NewLine;
                                    }
                                }
                                // After the per-judge keys, one set of summary keys is written for
                                // the side: the three averages, the deduction, TotalT and
                                // FinalPoint.
                                temp += top + "_A_AVG=" + GetScoreString(js.AvgA) + Environment.NewLine;
                                temp += top + "_P_AVG=" + GetScoreString(js.AvgP) + Environment.NewLine;
                                temp += top + "_T_AVG=" + GetScoreString(js.AvgT) + Environment.NewLine;
                                temp += top + "_D=" + GetScoreString(js.Deduction) + Environment.NewLine;
                                temp += top + "_T=" + GetScoreString(js.TotalT) + Environment.NewLine;
                                temp += top + "_F=" + GetScoreString(js.FinalPoint) + Environment.NewLine;
                            }
                            if (InGameHong)
                            {
                                // The red side follows the same layout as blue, with the "RED"
                                // prefix and the Hong score sets.
                                JudgeScores js = InGameRound1 ? sData.SelectedGameInfo.HongJudgeScores1 : sData.SelectedGameInfo.HongJudgeScores2;
                                string top = "RED";
                                for (int i = 0; i < 7; i++)
                                {
                                    JudgeScore judge = null;
                                    if (i == 0) judge = js.JudgeScore1;
                                    if (i == 1) judge = js.JudgeScore2;
                                    if (i == 2) judge = js.JudgeScore3;
                                    if (i == 3) judge = js.JudgeScore4;
                                    if (i == 4) judge = js.JudgeScore5;
                                    if (i == 5) judge = js.JudgeScore6;
                                    if (i == 6) judge = js.JudgeScore7;
                                    // The same judge-count limit applies, so both sides list the
                                    // same judge numbers.
                                    if (i < sData.GetJudgeCount())
                                    {
                                        temp += top + "_CA1_" + (i + 1) + "=" + GetScoreString(judge.CA1_R1) + Environment.NewLine;
                                        temp += top + "_CA2_" + (i + 1) + "=" + GetScoreString(judge.CA2_R1) + Environment.NewLine;
                                        temp += top + "_CP1_" + (i + 1) + "=" + GetScoreString(judge.CP1_R1) + Environment.NewLine;
                                        temp += top + "_CP2_" + (i + 1) + "=" + GetScoreString(judge.CP2_R1) + Environment.NewLine;
                                        temp += top + "_CP3_" + (i + 1) + "=" + GetScoreString(judge.CP3_R1) + Environment.NewLine;
                                        temp += top + "_FA1_" + (i + 1) + "=" + GetScoreString(judge.FA1_R1) + Environment.NewLine;
                                        temp += top + "_FA2_" + (i + 1) + "=" + GetScoreString(judge.FA2_R1) + Environment.NewLine;
                                        temp += top + "_FA3_" + (i + 1) + "=" + GetScoreString(judge.FA3_R1) + Environment.NewLine;
                                        temp += top + "_FA4_" + (i + 1) + "=" + GetScoreString(judge.FA4_R1) + Environment.NewLine;
                                        temp += top + "_FA5_" + (i + 1) + "=" + GetScoreString(judge.FA5_R1) + Environment.NewLine;
                                        temp += top + "_FA6_" + (i + 1) + "=" + GetScoreString(judge.FA6_R1) + Environment.NewLine;
                                        temp += top + "_FP1_" + (i + 1) + "=" + GetScoreString(judge.FP1_R1) + Environment.NewLine;
                                        temp += top + "_FP2_" + (i + 1) + "=" + GetScoreString(judge.FP2_R1) + Environment.NewLine;
                                        temp += top + "_FP3_" + (i + 1) + "=" + GetScoreString(judge.FP3_R1) + Environment.NewLine;
                                        temp += top + "_FP4_" + (i + 1) + "=" + GetScoreString(judge.FP4_R1) + Environment.NewLine;
                                    }
                                }
                                // The red summary keys mirror the blue ones.
                                temp += top + "_A_AVG=" + GetScoreString(js.AvgA) + Environment.NewLine;
                                temp += top + "_P_AVG=" + GetScoreString(js.AvgP) + Environment.NewLine;
                                temp += top + "_T_AVG=" + GetScoreString(js.AvgT) + Environment.NewLine;
                                temp += top + "_D=" + GetScoreString(js.Deduction) + Environment.NewLine;
                                temp += top + "_T=" + GetScoreString(js.TotalT) + Environment.NewLine;
                                temp += top + "_F=" + GetScoreString(js.FinalPoint) + Environment.NewLine;
                            }

                            // The score breakdown is sent through the same shared Sender on local
                            // port 15000.
                            byte[] sendBytes = Encoding.UTF8.GetBytes(temp);
                            System.Diagnostics.Debug.WriteLine("send ip = " + videoIp + ", port = " + videoPort + ", data = " + temp.Length);
                            if (Sender == null) Sender = new UdpClient(15000);
                            Sender.Send(sendBytes, sendBytes.Length, videoIp, videoPort);
                        }
                    }
                    catch
                    {
                        // TYPE=5 signals that the message for this tick could not be built or
                        // sent. If even this send fails, the inner empty catch swallows the error,
                        // and the next 5-tick pass tries again.
                        try
                        {
                            string temp = "";
                            temp += "TYPE=5" + Environment.NewLine;

                            byte[] sendBytes = Encoding.UTF8.GetBytes(temp);
                            System.Diagnostics.Debug.WriteLine("send ip = " + videoIp + ", port = " + videoPort + ", data = " + temp.Length);
                            if (Sender == null) Sender = new UdpClient(15000);
                            Sender.Send(sendBytes, sendBytes.Length, videoIp, videoPort);
                        }
                        catch { }
                    }
                }
                else if (TickCount % 5 == 0 && SendVideoCheckBox.IsChecked == true && videoIp != "" && videoPort != -1)
                {
                    // idle
                    try
                    {
                        // TYPE=4 is sent every 5 ticks while the game is in any state other than
                        // the five listed above.
                        string temp = "";
                        temp += "TYPE=4" + Environment.NewLine;

                        byte[] sendBytes = Encoding.UTF8.GetBytes(temp);
                        System.Diagnostics.Debug.WriteLine("send ip = " + videoIp + ", port = " + videoPort + ", data = " + temp.Length);
                        if (Sender == null) Sender = new UdpClient(15000);
                        Sender.Send(sendBytes, sendBytes.Length, videoIp, videoPort);
                    }
                    catch
                    {
                        // A failed idle send falls back to TYPE=5 in the same way as the game
                        // messages.
                        try
                        {
                            string temp = "";
                            temp += "TYPE=5" + Environment.NewLine;

                            byte[] sendBytes = Encoding.UTF8.GetBytes(temp);
                            System.Diagnostics.Debug.WriteLine("send ip = " + videoIp + ", port = " + videoPort + ", data = " + temp.Length);
                            if (Sender == null) Sender = new UdpClient(15000);
                            Sender.Send(sendBytes, sendBytes.Length, videoIp, videoPort);
                        }
                        catch { }
                    }
                }

            }

            // Every 5 ticks, four rows of per-judge mark labels are shown or hidden from
            // CheckDisplayPoint, with the judge index 0 to 6. The rows use the keys "B-0.1",
            // "B-0.3", "R-0.1" and "R-0.3", in that order.
            if (TickCount % 5 == 0)
            {
                // Hidden is used rather than Collapsed, so a hidden label still keeps its space in
                // the layout.
                JudgeLabel1_1.Visibility = CheckDisplayPoint(0, "B-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel2_1.Visibility = CheckDisplayPoint(1, "B-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel3_1.Visibility = CheckDisplayPoint(2, "B-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel4_1.Visibility = CheckDisplayPoint(3, "B-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel5_1.Visibility = CheckDisplayPoint(4, "B-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel6_1.Visibility = CheckDisplayPoint(5, "B-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel7_1.Visibility = CheckDisplayPoint(6, "B-0.1") ? Visibility.Visible : Visibility.Hidden;

                JudgeLabel1_2.Visibility = CheckDisplayPoint(0, "B-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel2_2.Visibility = CheckDisplayPoint(1, "B-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel3_2.Visibility = CheckDisplayPoint(2, "B-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel4_2.Visibility = CheckDisplayPoint(3, "B-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel5_2.Visibility = CheckDisplayPoint(4, "B-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel6_2.Visibility = CheckDisplayPoint(5, "B-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel7_2.Visibility = CheckDisplayPoint(6, "B-0.3") ? Visibility.Visible : Visibility.Hidden;

                JudgeLabel1_3.Visibility = CheckDisplayPoint(0, "R-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel2_3.Visibility = CheckDisplayPoint(1, "R-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel3_3.Visibility = CheckDisplayPoint(2, "R-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel4_3.Visibility = CheckDisplayPoint(3, "R-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel5_3.Visibility = CheckDisplayPoint(4, "R-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel6_3.Visibility = CheckDisplayPoint(5, "R-0.1") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel7_3.Visibility = CheckDisplayPoint(6, "R-0.1") ? Visibility.Visible : Visibility.Hidden;

                JudgeLabel1_4.Visibility = CheckDisplayPoint(0, "R-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel2_4.Visibility = CheckDisplayPoint(1, "R-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel3_4.Visibility = CheckDisplayPoint(2, "R-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel4_4.Visibility = CheckDisplayPoint(3, "R-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel5_4.Visibility = CheckDisplayPoint(4, "R-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel6_4.Visibility = CheckDisplayPoint(5, "R-0.3") ? Visibility.Visible : Visibility.Hidden;
                JudgeLabel7_4.Visibility = CheckDisplayPoint(6, "R-0.3") ? Visibility.Visible : Visibility.Hidden;

                // Without a selected game, monitorWindow2 is not updated, although this window's
                // own labels were already set above.
                if (sData.SelectedGameInfo != null)
                {
                    // Games "2" and "5" mirror all four rows onto monitorWindow2's labelJudge set.
                    if (sData.SelectedGameInfo.Game == "2" || sData.SelectedGameInfo.Game == "5")
                    {
                        monitorWindow2.labelJudge1_1.Visibility = JudgeLabel1_1.Visibility;
                        monitorWindow2.labelJudge2_1.Visibility = JudgeLabel2_1.Visibility;
                        monitorWindow2.labelJudge3_1.Visibility = JudgeLabel3_1.Visibility;
                        monitorWindow2.labelJudge4_1.Visibility = JudgeLabel4_1.Visibility;
                        monitorWindow2.labelJudge5_1.Visibility = JudgeLabel5_1.Visibility;
                        monitorWindow2.labelJudge6_1.Visibility = JudgeLabel6_1.Visibility;
                        monitorWindow2.labelJudge7_1.Visibility = JudgeLabel7_1.Visibility;

                        monitorWindow2.labelJudge1_2.Visibility = JudgeLabel1_2.Visibility;
                        monitorWindow2.labelJudge2_2.Visibility = JudgeLabel2_2.Visibility;
                        monitorWindow2.labelJudge3_2.Visibility = JudgeLabel3_2.Visibility;
                        monitorWindow2.labelJudge4_2.Visibility = JudgeLabel4_2.Visibility;
                        monitorWindow2.labelJudge5_2.Visibility = JudgeLabel5_2.Visibility;
                        monitorWindow2.labelJudge6_2.Visibility = JudgeLabel6_2.Visibility;
                        monitorWindow2.labelJudge7_2.Visibility = JudgeLabel7_2.Visibility;

                        monitorWindow2.labelJudge1_3.Visibility = JudgeLabel1_3.Visibility;
                        monitorWindow2.labelJudge2_3.Visibility = JudgeLabel2_3.Visibility;
                        monitorWindow2.labelJudge3_3.Visibility = JudgeLabel3_3.Visibility;
                        monitorWindow2.labelJudge4_3.Visibility = JudgeLabel4_3.Visibility;
                        monitorWindow2.labelJudge5_3.Visibility = JudgeLabel5_3.Visibility;
                        monitorWindow2.labelJudge6_3.Visibility = JudgeLabel6_3.Visibility;
                        monitorWindow2.labelJudge7_3.Visibility = JudgeLabel7_3.Visibility;
                        
                        monitorWindow2.labelJudge1_4.Visibility = JudgeLabel1_4.Visibility;
                        monitorWindow2.labelJudge2_4.Visibility = JudgeLabel2_4.Visibility;
                        monitorWindow2.labelJudge3_4.Visibility = JudgeLabel3_4.Visibility;
                        monitorWindow2.labelJudge4_4.Visibility = JudgeLabel4_4.Visibility;
                        monitorWindow2.labelJudge5_4.Visibility = JudgeLabel5_4.Visibility;
                        monitorWindow2.labelJudge6_4.Visibility = JudgeLabel6_4.Visibility;
                        monitorWindow2.labelJudge7_4.Visibility = JudgeLabel7_4.Visibility;

                    }
                    else
                    {
                        // Every other game type mirrors only the first two rows, the "B" keys,
                        // onto the clabelJudge set. The red rows are not copied there.
                        monitorWindow2.clabelJudge1_1.Visibility = JudgeLabel1_1.Visibility;
                        monitorWindow2.clabelJudge2_1.Visibility = JudgeLabel2_1.Visibility;
                        monitorWindow2.clabelJudge3_1.Visibility = JudgeLabel3_1.Visibility;
                        monitorWindow2.clabelJudge4_1.Visibility = JudgeLabel4_1.Visibility;
                        monitorWindow2.clabelJudge5_1.Visibility = JudgeLabel5_1.Visibility;
                        monitorWindow2.clabelJudge6_1.Visibility = JudgeLabel6_1.Visibility;
                        monitorWindow2.clabelJudge7_1.Visibility = JudgeLabel7_1.Visibility;

                        monitorWindow2.clabelJudge1_2.Visibility = JudgeLabel1_2.Visibility;
                        monitorWindow2.clabelJudge2_2.Visibility = JudgeLabel2_2.Visibility;
                        monitorWindow2.clabelJudge3_2.Visibility = JudgeLabel3_2.Visibility;
                        monitorWindow2.clabelJudge4_2.Visibility = JudgeLabel4_2.Visibility;
                        monitorWindow2.clabelJudge5_2.Visibility = JudgeLabel5_2.Visibility;
                        monitorWindow2.clabelJudge6_2.Visibility = JudgeLabel6_2.Visibility;
                        monitorWindow2.clabelJudge7_2.Visibility = JudgeLabel7_2.Visibility;
                    }
                }
            }
        }

        /// <summary>
        /// The decimal point is placed before the last digit, and values below 10 are first padded
        /// with a leading "0". For example, 7 becomes "07" and then "0.7", 0 becomes "0.0", and 123
        /// becomes "12.3".
        /// </summary>
        public string FormatTenths(int i)
        {
            string temp2 = "";
            if (i < 10) temp2 = "0" + i;
            else temp2 = "" + i;
            return temp2.Substring(0, temp2.Length - 1) + "." + temp2.Substring(temp2.Length - 1);
        }

        public void ReloadGameList()
        {
            // The game type chosen in this window decides both which header is shown and which row
            // type the list is built from.
            string game = MainWindowHelper.Game(this);
            // Types "2" and "5" use the tournament layout, and every other value uses the cutoff
            // layout.
            if (game == "2" || game == "5")
            {
                TournamentsHeader.Visibility = Visibility.Visible;
                CutoffHeader.Visibility = Visibility.Hidden;
            }
            else
            {
                TournamentsHeader.Visibility = Visibility.Hidden;
                CutoffHeader.Visibility = Visibility.Visible;
            }
            // Old rows of both kinds are removed from the panel before their lists are cleared.
            // This keeps stale rows from staying on screen after a switch between the tournament
            // and cutoff layouts.
            if (CutoffRows.Count > 0)
            {
                for (int i = 0; i < CutoffRows.Count; i++)
                {
                    GameListStackPanel.Children.Remove(CutoffRows[i]);
                }
                // Clearing the list after removal keeps CutoffRows in step with what the panel
                // holds, because the next build uses CutoffRows.Count as each new row's index.
                CutoffRows.Clear();
            }

            if (TournamentsRows.Count > 0)
            {
                for (int i = 0; i < TournamentsRows.Count; i++)
                {
                    GameListStackPanel.Children.Remove(TournamentsRows[i]);
                }
                TournamentsRows.Clear();
            }

            if (game == "2" || game == "5")
            {
                // Data.GameInfos is scanned in its stored order, so rows appear in that same
                // order.
                for (int i = 0; i < Data.GameInfos.Count; i++)
                {
                    GameInfo gameInfo = Data.GameInfos[i];
                    // Only games of the chosen type whose GameStatus is "1" or "2" are listed.
                    if (gameInfo.Game == game && (gameInfo.GameStatus == "1" || gameInfo.GameStatus == "2"))
                    {
                        // Each matching game gets a new row bound to its GameInfo and to this
                        // window, and is added to both TournamentsRows and the panel.
                        TournamentsRow row = new TournamentsRow();
                        row.LoadGameInfo(gameInfo, this);
                        // The row index passed is its position among the rows shown so far, not
                        // its index in GameInfos. For example, the third listed game gets 2 even
                        // if games were skipped before it. The first argument marks the currently
                        // selected game.
                        row.SetRowColor(gameInfo == Data.SelectedGameInfo, TournamentsRows.Count);
                        TournamentsRows.Add(row);
                        GameListStackPanel.Children.Add(row);
                    }
                }
            }
            else
            {
                for (int i = 0; i < Data.GameInfos.Count; i++)
                {
                    GameInfo gameInfo = Data.GameInfos[i];
                    // The cutoff list uses the same filter as the tournament list, matching game
                    // type and a GameStatus of "1" or "2".
                    if (gameInfo.Game == game && (gameInfo.GameStatus == "1" || gameInfo.GameStatus == "2"))
                    {
                        CutoffRow row = new CutoffRow();
                        row.LoadGameInfo(gameInfo, this);
                        // As in the tournament list, the index is the count of rows already added,
                        // and the selected game is flagged.
                        row.SetRowColor(gameInfo == Data.SelectedGameInfo, CutoffRows.Count);
                        CutoffRows.Add(row);
                        GameListStackPanel.Children.Add(row);
                    }
                }
            }
        }

    }
}
