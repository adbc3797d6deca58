/*
 * Fills the monitor window's labels for five screens: cutoff final results, a cutoff ranking
 * table, freestyle per-judge scores, freestyle final results and a two-competitor tournament
 * header. Every method reads from the MainWindow passed in, mainly m.Data.SelectedGameInfo and its
 * JudgeScores, and formats numbers through MainWindow.GetScoreString or GetScoreString2. The
 * methods only switch elements to Visible and never hide any, so anything shown before a call
 * stays shown. The ranking screen takes its rows from one of two places: in the single version it
 * merges the current entry with matching lines from today's log file; otherwise it uses the
 * already ranked m.GameRankingInfos list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TKD_OP
{
    public partial class MonitorWindow : Window
    {
        /// <summary>
        /// Shows the cutoff final summary: round 1 in the first row, round 2 in the second row
        /// unless rounds are skipped, and three combined columns (c1, c2, c3) built from one or
        /// both rounds.
        /// </summary>
        public void setDisplayCutoff3(MainWindow m)
        {
            // Only Visibility.Visible is set here, so hiding the other screens' elements is left
            // to whoever switches screens before this call.
            this.CBackFinalImage.Visibility = Visibility.Visible;
            this.clabelGameNumber.Visibility = Visibility.Visible;
            this.clabelGameInfo.Visibility = Visibility.Visible;

            // The NOC flag picks between the NOC image with its NOC text and the team label; the
            // name label is shown in both cases.
            if (m.Data.IsDisplayNocFlag())
            {
                this.cNocImageDetail.Visibility = Visibility.Visible;
                this.cNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                this.cTeamDetail.Visibility = Visibility.Visible;
            }
            this.cNameDetail.Visibility = Visibility.Visible;

            this.cNo1Final.Visibility = Visibility.Visible;
            this.cA1Final.Visibility = Visibility.Visible;
            this.cP1Final.Visibility = Visibility.Visible;
            this.cT1Final.Visibility = Visibility.Visible;
            this.c1Final.Visibility = Visibility.Visible;
            this.c2Final.Visibility = Visibility.Visible;
            this.c3Final.Visibility = Visibility.Visible;
            // 시간을 영어 버전에서 색변경
            if (m.Data.IsLanguageEn())
            {
                // The third combined column holds the A average in English and the summed T
                // otherwise, and the brush is set in both branches so a language change between
                // calls never leaves the other branch's brush behind.
                this.c3Final.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFF03D11");
            }
            else
            {
                this.c3Final.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
            }

            // GetJudgeScores(true, true) is round 1 and (true, false) is round 2 throughout this
            // file. CalculateFinish runs only once every judge has finished, so a round still in
            // progress shows whatever AvgA, AvgP and FinalPoint the object already holds.
            JudgeScores scores1 = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
            if (scores1.IsJudgeFinish(m.Data.GetJudgeCount())) scores1.CalculateFinish(m.Data.GetJudgeCount());
            this.cA1Final.Content = MainWindow.GetScoreString2(scores1.AvgA);
            this.cP1Final.Content = MainWindow.GetScoreString2(scores1.AvgP);
            this.cT1Final.Content = MainWindow.GetScoreString2(scores1.FinalPoint);

            // IsChecked is a nullable bool, so only an explicit false shows the second round; an
            // indeterminate (null) checkbox falls to the single-round branch below.
            if (m.SkipRoundCheckBox.IsChecked == false)
            {
                this.cNo2Final.Visibility = Visibility.Visible;
                this.cA2Final.Visibility = Visibility.Visible;
                this.cP2Final.Visibility = Visibility.Visible;
                this.cT2Final.Visibility = Visibility.Visible;
                JudgeScores scores2 = m.Data.SelectedGameInfo.GetJudgeScores(true, false);
                if (scores2.IsJudgeFinish(m.Data.GetJudgeCount())) scores2.CalculateFinish(m.Data.GetJudgeCount());
                this.cA2Final.Content = MainWindow.GetScoreString2(scores2.AvgA);
                this.cP2Final.Content = MainWindow.GetScoreString2(scores2.AvgP);
                this.cT2Final.Content = MainWindow.GetScoreString2(scores2.FinalPoint);

                // The combined final is the plain mean of both rounds, for example finals of 7.5
                // and 8.1 give (8.1 + 7.5) / 2 = 7.8.
                this.c1Final.Content = MainWindow.GetScoreString2((scores2.FinalPoint + scores1.FinalPoint) / 2.0f);
                this.c2Final.Content = MainWindow.GetScoreString2((scores2.AvgP + scores1.AvgP) / 2.0f);
                if (m.Data.IsLanguageEn())
                {
                    this.c3Final.Content = MainWindow.GetScoreString2((scores2.AvgA + scores1.AvgA) / 2.0f);
                }
                else
                {
                    // Outside English the third column sums the T totals of both rounds instead of
                    // averaging them, and uses GetScoreString rather than GetScoreString2.
                    this.c3Final.Content = MainWindow.GetScoreString(scores2.TotalT + scores1.TotalT);
                }
            }
            else
            {
                // With a skipped second round the combined columns copy round 1's values
                // unchanged, so they match the first row.
                this.c1Final.Content = MainWindow.GetScoreString2(scores1.FinalPoint);
                this.c2Final.Content = MainWindow.GetScoreString2(scores1.AvgP);
                if (m.Data.IsLanguageEn())
                {
                    this.c3Final.Content = MainWindow.GetScoreString2(scores1.AvgA);
                }
                else
                {
                    this.c3Final.Content = MainWindow.GetScoreString(scores1.TotalT);
                }
            }
        }

        /// <summary>
        /// Builds a ten-row ranking table of rank, name, team or NOC, and score for the selected
        /// game, and highlights the current competitor's row, flashing it while scoring is on
        /// display.
        /// </summary>
        public void setDisplayCutoff4(MainWindow m)
        {
            // 초기화
            this.RankingTitle.Content = "";
            // Every row is emptied first, so rows past the end of a short ranking list show
            // nothing rather than a previous call's entries.
            this.RankingNo1.Content = "";
            this.RankingNo2.Content = "";
            this.RankingNo3.Content = "";
            this.RankingNo4.Content = "";
            this.RankingNo5.Content = "";
            this.RankingNo6.Content = "";
            this.RankingNo7.Content = "";
            this.RankingNo8.Content = "";
            this.RankingNo9.Content = "";
            this.RankingNo10.Content = "";
            this.RankingName1.Content = "";
            this.RankingName2.Content = "";
            this.RankingName3.Content = "";
            this.RankingName4.Content = "";
            this.RankingName5.Content = "";
            this.RankingName6.Content = "";
            this.RankingName7.Content = "";
            this.RankingName8.Content = "";
            this.RankingName9.Content = "";
            this.RankingName10.Content = "";
            this.RankingTeam1.Content = "";
            this.RankingTeam2.Content = "";
            this.RankingTeam3.Content = "";
            this.RankingTeam4.Content = "";
            this.RankingTeam5.Content = "";
            this.RankingTeam6.Content = "";
            this.RankingTeam7.Content = "";
            this.RankingTeam8.Content = "";
            this.RankingTeam9.Content = "";
            this.RankingTeam10.Content = "";
            this.RankingScore1.Content = "";
            this.RankingScore2.Content = "";
            this.RankingScore3.Content = "";
            this.RankingScore4.Content = "";
            this.RankingScore5.Content = "";
            this.RankingScore6.Content = "";
            this.RankingScore7.Content = "";
            this.RankingScore8.Content = "";
            this.RankingScore9.Content = "";
            this.RankingScore10.Content = "";

            // All forty cells stay visible even when empty; their blank content is what hides
            // unused rows.
            this.RankingImage.Visibility = Visibility.Visible;
            this.RankingTitle.Visibility = Visibility.Visible;
            this.RankingNo1.Visibility = Visibility.Visible;
            this.RankingNo2.Visibility = Visibility.Visible;
            this.RankingNo3.Visibility = Visibility.Visible;
            this.RankingNo4.Visibility = Visibility.Visible;
            this.RankingNo5.Visibility = Visibility.Visible;
            this.RankingNo6.Visibility = Visibility.Visible;
            this.RankingNo7.Visibility = Visibility.Visible;
            this.RankingNo8.Visibility = Visibility.Visible;
            this.RankingNo9.Visibility = Visibility.Visible;
            this.RankingNo10.Visibility = Visibility.Visible;
            this.RankingName1.Visibility = Visibility.Visible;
            this.RankingName2.Visibility = Visibility.Visible;
            this.RankingName3.Visibility = Visibility.Visible;
            this.RankingName4.Visibility = Visibility.Visible;
            this.RankingName5.Visibility = Visibility.Visible;
            this.RankingName6.Visibility = Visibility.Visible;
            this.RankingName7.Visibility = Visibility.Visible;
            this.RankingName8.Visibility = Visibility.Visible;
            this.RankingName9.Visibility = Visibility.Visible;
            this.RankingName10.Visibility = Visibility.Visible;
            this.RankingTeam1.Visibility = Visibility.Visible;
            this.RankingTeam2.Visibility = Visibility.Visible;
            this.RankingTeam3.Visibility = Visibility.Visible;
            this.RankingTeam4.Visibility = Visibility.Visible;
            this.RankingTeam5.Visibility = Visibility.Visible;
            this.RankingTeam6.Visibility = Visibility.Visible;
            this.RankingTeam7.Visibility = Visibility.Visible;
            this.RankingTeam8.Visibility = Visibility.Visible;
            this.RankingTeam9.Visibility = Visibility.Visible;
            this.RankingTeam10.Visibility = Visibility.Visible;
            this.RankingScore1.Visibility = Visibility.Visible;
            this.RankingScore2.Visibility = Visibility.Visible;
            this.RankingScore3.Visibility = Visibility.Visible;
            this.RankingScore4.Visibility = Visibility.Visible;
            this.RankingScore5.Visibility = Visibility.Visible;
            this.RankingScore6.Visibility = Visibility.Visible;
            this.RankingScore7.Visibility = Visibility.Visible;
            this.RankingScore8.Visibility = Visibility.Visible;
            this.RankingScore9.Visibility = Visibility.Visible;
            this.RankingScore10.Visibility = Visibility.Visible;
            // The title joins the four game fields with " / ", the same four fields that, joined
            // with backticks, select this game's lines in the log.
            this.RankingTitle.Content = m.Data.SelectedGameInfo.GameType + " / " +
                m.Data.SelectedGameInfo.GameCategory + " / " +
                m.Data.SelectedGameInfo.GameDivision + " / " +
                m.Data.SelectedGameInfo.GamePhase;

            // In the single version the ranking is rebuilt from the day's log file each time;
            // otherwise it comes ready-ranked in m.GameRankingInfos.
            if (MainWindow.SingleVersion)
            {
                // The file name carries the version string and today's date in yyyy_MM_dd form, so
                // only entries logged under the same version on the same day are ranked together.
                string sudir = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "TKD_OP");
                string SSAlogfilename = sudir + "\\log." + MainWindow.VERSION_STRING + "_" + DateTime.Now.ToString("yyyy_MM_dd") + ".txt";
                // Unlike setDisplayCutoff3, CalculateFinish is not called here, so the values used
                // are whatever the score objects hold at this point.
                JudgeScores scores1 = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
                JudgeScores scores2 = m.Data.SelectedGameInfo.GetJudgeScores(true, false);
                float calFinalPoint, calFinalAvg, calFinalA, calFinalP;
                int calFinalT;

                // Whether round 2 counts depends on whether its judges are finished, not on the
                // skip checkbox. With round 1 only, for example a final of 7.5, both calFinalPoint
                // and calFinalAvg are 7.5.
                if (!scores2.IsJudgeFinish(m.Data.GetJudgeCount()))
                {
                    calFinalPoint = scores1.FinalPoint;
                    calFinalA = scores1.AvgA;
                    calFinalP = scores1.AvgP;
                    calFinalT = scores1.TotalT;
                    calFinalAvg = calFinalPoint;
                }
                else
                {
                    // Two finished rounds are summed, and only the displayed value is halved.
                    // Finals of 7.5 and 7.9 display 7.7, while the sort key is built from the sum
                    // 15.4 and the summed A, P and T.
                    calFinalPoint = scores1.FinalPoint + scores2.FinalPoint;
                    calFinalA = scores1.AvgA + scores2.AvgA;
                    calFinalP = scores1.AvgP + scores2.AvgP;
                    calFinalT = scores1.TotalT + scores2.TotalT;
                    calFinalAvg = calFinalPoint / 2.0f;
                }

                string scorestring = "";
                string targethead = "";
                // Backticks are stripped from each field because the backtick is the field
                // separator; a stray one would shift every later field index when a line is split.
                targethead = m.Data.SelectedGameInfo.GameType.Replace("`", "")
                            + "`" + m.Data.SelectedGameInfo.GameCategory.Replace("`", "")
                            + "`" + m.Data.SelectedGameInfo.GameDivision.Replace("`", "")
                            + "`" + m.Data.SelectedGameInfo.GamePhase.Replace("`", "");
                if (m.Data.IsLanguageEn())
                {
                    // The text after the backtick becomes field 8, the sort key, built as the log
                    // line's key is. In English for game "3" it is the final point times 100 times
                    // 100,000,000,000,000, plus A times 100 times 1,000,000,000, plus T. Each part
                    // is rounded to hundredths and has its own digits, so the final point always
                    // decides first. For example, a final of 150.5, A of 85 and T of 48 give
                    // 1,505,000,000,000,000,000 + 8,500,000,000,000 + 48.
                    if (m.Data.SelectedGameInfo.Game == "3")
                        scorestring = MainWindow.GetScoreString2(calFinalAvg) + "`" + ((long)Math.Round(calFinalPoint * 100) * 100000000000000 + (long)Math.Round(calFinalA * 100) * 1000000000 + calFinalT).ToString();
                    else
                        scorestring = MainWindow.GetScoreString2(calFinalAvg) + "`" + ((long)Math.Round(calFinalPoint * 100) * 100000000000000 + (long)Math.Round(calFinalP * 100) * 1000000000 + calFinalT).ToString();
                }
                else
                {
                    // Outside English the key has four parts. The final point times 100 is
                    // weighted by 100,000,000,000,000, then A times 100 by 1,000,000,000 and P
                    // times 100 by 10,000 for game "3" (P and A swap places otherwise), then T by
                    // 1. The text before the backtick is the averaged score shown in the score
                    // column.
                    if (m.Data.SelectedGameInfo.Game == "3")
                        scorestring = MainWindow.GetScoreString2(calFinalAvg) + "`" + ((long)Math.Round(calFinalPoint * 100) * 100000000000000 + (long)Math.Round(calFinalA * 100) * 1000000000 + (long)Math.Round(calFinalP * 100) * 10000 + calFinalT).ToString();
                    else
                        scorestring = MainWindow.GetScoreString2(calFinalAvg) + "`" + ((long)Math.Round(calFinalPoint * 100) * 100000000000000 + (long)Math.Round(calFinalP * 100) * 1000000000 + (long)Math.Round(calFinalA * 100) * 10000 + calFinalT).ToString();
                }
                // The record has nine backtick fields: 0 to 3 are type, category, division and
                // phase, 4 is name, 5 is team, 6 is NOC, 7 is the displayed score and 8 is the
                // numeric sort key. The log lines read below are parsed with the same indexes.
                string TargetGameRankingInfoStr = m.Data.SelectedGameInfo.GameType.Replace("`", "")
                    + "`" + m.Data.SelectedGameInfo.GameCategory.Replace("`", "")
                    + "`" + m.Data.SelectedGameInfo.GameDivision.Replace("`", "")
                    + "`" + m.Data.SelectedGameInfo.GamePhase.Replace("`", "")
                    + "`" + m.Data.SelectedGameInfo.ChungName.Replace("`", "")
                    + "`" + m.Data.SelectedGameInfo.ChungTeam.Replace("`", "")
                    + "`" + m.Data.SelectedGameInfo.ChungNOC.Replace("`", "")
                    + "`" + scorestring;

                // The list starts with only the current entry, so nowRank starts at 0 and follows
                // that entry's index as log lines are merged in.
                List<String> gameRankingList = new List<String>();
                gameRankingList.Add(TargetGameRankingInfoStr);
                int nowRank = 0;

                // Without a log file for today the current entry is ranked alone and shows as rank
                // 1.
                if (File.Exists(SSAlogfilename))
                {
                    try
                    {
                        using System.IO.StreamReader file = new System.IO.StreamReader(SSAlogfilename);
                        string line;
                        while ((line = file.ReadLine()) != null)
                        {
                            // The trailing backtick makes the match cover the whole phase field. A
                            // phase of "Semi" would otherwise also select lines whose phase is
                            // "Semi Final".
                            if (line.IndexOf(targethead + "`") == 0)
                            {
                                String[] sp = line.Split(new char[] { '`' });
                                // Field 8 must be a whole number that fits in a long; any other
                                // text throws, and the catch below ends the merge.
                                long currentJumsu = long.Parse(sp[8]);

                                int pivot = -1;
                                int i = 0;
                                // This is an insertion sort in descending key order: each line
                                // goes before the first entry with a strictly lower key. An equal
                                // key therefore goes after entries already present, which keeps
                                // the current entry ahead of any log line that ties it.
                                foreach (string ss in gameRankingList)
                                {
                                    String[] aa = ss.Split(new char[] { '`' });
                                    long tempjumsu = long.Parse(aa[8]);
                                    if (tempjumsu < currentJumsu)
                                    {
                                        pivot = i;
                                        break;
                                    }
                                    i++;
                                }


                                // Inserting at or before the current entry pushes it down one
                                // place. For example, with list [50(current)], a line with key 70
                                // has pivot 0, giving [70, 50] and nowRank 1; a later 30 finds no
                                // lower key, so it is appended and nowRank stays 1.
                                if (pivot != -1)
                                {
                                    gameRankingList.Insert(pivot, line);
                                    if (nowRank >= pivot) nowRank++;
                                }
                                else
                                {
                                    gameRankingList.Add(line);
                                }
                            }
                        }
                        // The using declaration disposes the reader when the try block ends,
                        // including when it ends with an exception, so the file is closed either
                        // way.
                        file.Close();
                    }
                    catch (Exception)
                    {
                    }
                }


                // Index k in each of the four arrays is table row k + 1, so a ranking position
                // maps directly to a row of labels.
                Label[] Labels0 = { this.RankingNo1, this.RankingNo2, this.RankingNo3, this.RankingNo4, this.RankingNo5, this.RankingNo6, this.RankingNo7, this.RankingNo8, this.RankingNo9, this.RankingNo10 };
                Label[] Labels1 = { this.RankingName1, this.RankingName2, this.RankingName3, this.RankingName4, this.RankingName5, this.RankingName6, this.RankingName7, this.RankingName8, this.RankingName9, this.RankingName10 };
                Label[] Labels2 = { this.RankingTeam1, this.RankingTeam2, this.RankingTeam3, this.RankingTeam4, this.RankingTeam5, this.RankingTeam6, this.RankingTeam7, this.RankingTeam8, this.RankingTeam9, this.RankingTeam10 };
                Label[] Labels3 = { this.RankingScore1, this.RankingScore2, this.RankingScore3, this.RankingScore4, this.RankingScore5, this.RankingScore6, this.RankingScore7, this.RankingScore8, this.RankingScore9, this.RankingScore10 };

                // The first brush is the normal text colour, the second is the highlight and the
                // third alternates with the highlight while flashing.
                SolidColorBrush defaultfontColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                SolidColorBrush flashfontColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");
                SolidColorBrush flashfontColor2 = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF000000");

                // Only the top ten positions are drawn. When the current entry ranks eleventh or
                // lower (nowRank >= 10) it is neither shown nor highlighted here, unlike the
                // scrolling window in the other branch.
                for (int i = 0; i < gameRankingList.Count && i < 10; i++)
                {
                    if (i < gameRankingList.Count)
                    {
                        string ssa = gameRankingList[i];
                        String[] aa = ssa.Split(new char[] { '`' });
                        long tempjumsu = long.Parse(aa[8]);
                        // The rank printed is one plus the index of the first row with the same
                        // key, so ties share a rank and the next rank is skipped: keys 90, 80, 80
                        // and 70 show 1, 2, 2 and 4. The search always stops at or before row i
                        // itself.
                        for (int j = 0; j < gameRankingList.Count && j < 10; j++)
                        {
                            string ssa2 = gameRankingList[j];
                            String[] bb = ssa2.Split(new char[] { '`' });
                            long tempcurrjumsu = long.Parse(bb[8]);
                            if (tempjumsu == tempcurrjumsu)
                            {
                                Labels0[i].Content = (j + 1).ToString() ?? "";
                                break;
                            }
                        }


                        // The name, team or NOC, and displayed score come straight from fields 4,
                        // 5 or 6, and 7, so a log line is shown exactly as it was written.
                        Labels1[i].Content = aa[4];
                        Labels2[i].Content = m.Data.IsDisplayNocFlag() ? aa[6] : aa[5];
                        Labels3[i].Content = aa[7];

                        // The current entry's row gets the highlight brush; every other row is
                        // reset to the normal brush, which clears a highlight left by a previous
                        // call on a different row.
                        if (nowRank == i)
                        {
                            Labels0[i].Foreground = flashfontColor;
                            Labels1[i].Foreground = flashfontColor;
                            Labels2[i].Foreground = flashfontColor;
                            Labels3[i].Foreground = flashfontColor;

                            // The flash runs only while m.InDisplayScoring is true; otherwise the
                            // row keeps a steady highlight.
                            if (m.InDisplayScoring)
                            {
                                bool yellow = false;
                                int flash_count = 0;
                                // The for-loop variable i is a single variable shared by every
                                // iteration, so the lambdas below would read its final value; h
                                // pins the row this iteration highlights.
                                int h = i;
                                BackgroundWorker _WorkerEndGame = new BackgroundWorker();
                                // The worker does no work besides the 500 ms sleep, which keeps
                                // the wait off the UI thread between colour changes.
                                _WorkerEndGame.DoWork += (sender, e) =>
                                {
                                    System.Threading.Thread.Sleep(500);
                                };
                                // RunWorkerCompleted returns to the WPF dispatcher thread the
                                // worker was started from, which makes changing label brushes here
                                // allowed. Completion 1 sets the highlight brush (yellow is
                                // false), completion 2 the alternate brush, and so on in turn.
                                _WorkerEndGame.RunWorkerCompleted += (sender, e) =>
                                {
                                    Labels0[h].Foreground = yellow ? flashfontColor2 : flashfontColor;
                                    Labels1[h].Foreground = yellow ? flashfontColor2 : flashfontColor;
                                    Labels2[h].Foreground = yellow ? flashfontColor2 : flashfontColor;
                                    Labels3[h].Foreground = yellow ? flashfontColor2 : flashfontColor;
                                    yellow = !yellow;
                                    ++flash_count;
                                    // The worker restarts while the count is at most 6, so it
                                    // completes seven times over about 3.5 seconds. The seventh
                                    // completion is odd-numbered, so the row ends on the highlight
                                    // brush.
                                    if (flash_count <= 6)
                                    {
                                        _WorkerEndGame.RunWorkerAsync();
                                    }
                                };
                                _WorkerEndGame.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            Labels0[i].Foreground = defaultfontColor;
                            Labels1[i].Foreground = defaultfontColor;
                            Labels2[i].Foreground = defaultfontColor;
                            Labels3[i].Foreground = defaultfontColor;
                        }



                    }
                    else
                    {
                        Labels0[i].Content = "";
                        Labels1[i].Content = "";
                        Labels2[i].Content = "";
                        Labels3[i].Content = "";
                        Labels0[i].Foreground = defaultfontColor;
                        Labels1[i].Foreground = defaultfontColor;
                        Labels2[i].Foreground = defaultfontColor;
                        Labels3[i].Foreground = defaultfontColor;
                    }
                }



            }
            else
            {
                // The list here is taken as already in rank order; this code only finds the
                // current entry and picks which ten entries to show.
                int length = m.GameRankingInfos.Count;
                int now_rank = -1;

                // The first entry flagged current wins; with none flagged, now_rank stays -1, so
                // no row is highlighted and the window starts at the top.
                for (int i = 0; i < m.GameRankingInfos.Count; i++)
                {
                    if (m.GameRankingInfos[i].current)
                    {
                        now_rank = i;
                        break;
                    }
                }

                int startIdx = 0;
                // The window scrolls so the current entry sits on the last row when it ranks below
                // tenth. For now_rank 14, startIdx is 5, entries 5 to 14 fill rows 1 to 10, and
                // the current entry is on row 10.
                if (now_rank > 9)
                    startIdx = now_rank - 9;

                Label[] Labels0 = { this.RankingNo1, this.RankingNo2, this.RankingNo3, this.RankingNo4, this.RankingNo5, this.RankingNo6, this.RankingNo7, this.RankingNo8, this.RankingNo9, this.RankingNo10 };
                Label[] Labels1 = { this.RankingName1, this.RankingName2, this.RankingName3, this.RankingName4, this.RankingName5, this.RankingName6, this.RankingName7, this.RankingName8, this.RankingName9, this.RankingName10 };
                Label[] Labels2 = { this.RankingTeam1, this.RankingTeam2, this.RankingTeam3, this.RankingTeam4, this.RankingTeam5, this.RankingTeam6, this.RankingTeam7, this.RankingTeam8, this.RankingTeam9, this.RankingTeam10 };
                Label[] Labels3 = { this.RankingScore1, this.RankingScore2, this.RankingScore3, this.RankingScore4, this.RankingScore5, this.RankingScore6, this.RankingScore7, this.RankingScore8, this.RankingScore9, this.RankingScore10 };

                SolidColorBrush defaultfontColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                SolidColorBrush flashfontColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFF00");
                SolidColorBrush flashfontColor2 = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF000000");

                int j = 0;

                // i indexes the ranking list while j counts table rows from 0 to 9, which is how
                // the scrolled window maps onto the fixed labels.
                for (int i = startIdx; i < startIdx + 10; i++)
                {
                    if (i < m.GameRankingInfos.Count)
                    {
                        GameRankingInfo AA = m.GameRankingInfos[i];
                        // The rank shown is the entry's own total_rank rather than its list
                        // position, so ties and gaps appear exactly as the list records them.
                        Labels0[j].Content = AA.total_rank.ToString() ?? "";
                        Labels1[j].Content = AA.player_name;
                        Labels2[j].Content = m.Data.IsDisplayNocFlag() ? AA.player_nat : AA.player_team;
                        // Scores here are always shown with three decimals through the "0.000"
                        // format, not through GetScoreString2 as in the single-version branch.
                        Labels3[j].Content = AA.sjumsu.ToString("0.000") ?? "";

                        if (now_rank == i)
                        {
                            Labels0[j].Foreground = flashfontColor;
                            Labels1[j].Foreground = flashfontColor;
                            Labels2[j].Foreground = flashfontColor;
                            Labels3[j].Foreground = flashfontColor;

                            if (m.InDisplayScoring)
                            {
                                bool yellow = false;
                                int flash_count = 0;
                                // idx copies j for the same reason h copies i above: the
                                // completion handler runs after the loop has moved on.
                                int idx = j;
                                BackgroundWorker _WorkerEndGame = new BackgroundWorker();
                                _WorkerEndGame.DoWork += (sender, e) =>
                                {
                                    System.Threading.Thread.Sleep(500);
                                };
                                _WorkerEndGame.RunWorkerCompleted += (sender, e) =>
                                {
                                    Labels0[idx].Foreground = yellow ? flashfontColor2 : flashfontColor;
                                    Labels1[idx].Foreground = yellow ? flashfontColor2 : flashfontColor;
                                    Labels2[idx].Foreground = yellow ? flashfontColor2 : flashfontColor;
                                    Labels3[idx].Foreground = yellow ? flashfontColor2 : flashfontColor;
                                    yellow = !yellow;
                                    ++flash_count;
                                    if (flash_count <= 6)
                                    {
                                        _WorkerEndGame.RunWorkerAsync();
                                    }
                                };
                                _WorkerEndGame.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            Labels0[j].Foreground = defaultfontColor;
                            Labels1[j].Foreground = defaultfontColor;
                            Labels2[j].Foreground = defaultfontColor;
                            Labels3[j].Foreground = defaultfontColor;
                        }
                    }
                    else
                    {
                        // Rows past the end of the list are blanked and set back to the normal
                        // brush, so a shorter list never leaves an old highlight behind.
                        Labels0[j].Content = "";
                        Labels1[j].Content = "";
                        Labels2[j].Content = "";
                        Labels3[j].Content = "";
                        Labels0[j].Foreground = defaultfontColor;
                        Labels1[j].Foreground = defaultfontColor;
                        Labels2[j].Foreground = defaultfontColor;
                        Labels3[j].Foreground = defaultfontColor;
                    }

                    ++j;
                }
            }
        }

        /// <summary>
        /// Shows one freestyle round in detail: the round's A and P averages, final point and T
        /// total, and then each judge's A and P scores in rows 1 to 7.
        /// </summary>
        public void setDisplayFreestyle2(MainWindow m)
        {
            this.FBackScoreImage.Visibility = Visibility.Visible;
            this.clabelGameNumber.Visibility = Visibility.Visible;
            this.clabelGameInfo.Visibility = Visibility.Visible;
            this.clabelTime.Visibility = Visibility.Visible;
            this.clabelRound1.Visibility = Visibility.Visible;
            this.clabelRound2.Visibility = Visibility.Visible;
            if (m.Data.IsDisplayNocFlag())
            {
                this.cNocImageDetail.Visibility = Visibility.Visible;
                this.cNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                this.cTeamDetail.Visibility = Visibility.Visible;
            }
            this.cNameDetail.Visibility = Visibility.Visible;

            // m.InGameRound1 chooses the round, true for round 1 and false for round 2, and the
            // same flag is passed to every per-judge lookup below so all rows come from that
            // round.
            JudgeScores scores = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);
            if (scores.IsJudgeFinish(m.Data.GetJudgeCount())) scores.CalculateFinish(m.Data.GetJudgeCount());
            fAScore.Visibility = Visibility.Visible;
            fPScore.Visibility = Visibility.Visible;
            fTScore.Visibility = Visibility.Visible;
            fTTScore.Visibility = Visibility.Visible;
            fAScore.Content = MainWindow.GetScoreString2(scores.AvgA);
            fPScore.Content = MainWindow.GetScoreString2(scores.AvgP);
            fTScore.Content = MainWindow.GetScoreString2(scores.FinalPoint);
            // The T total goes through GetScoreString while the averages and the final point use
            // GetScoreString2, the same split as the cutoff summary.
            fTTScore.Content = MainWindow.GetScoreString(scores.TotalT);

            fNo1Score.Visibility = Visibility.Visible;
            fA1Score.Visibility = Visibility.Visible;
            fP1Score.Visibility = Visibility.Visible;

            fNo2Score.Visibility = Visibility.Visible;
            fA2Score.Visibility = Visibility.Visible;
            fP2Score.Visibility = Visibility.Visible;

            fNo3Score.Visibility = Visibility.Visible;
            fA3Score.Visibility = Visibility.Visible;
            fP3Score.Visibility = Visibility.Visible;

            fNo4Score.Visibility = Visibility.Visible;
            fA4Score.Visibility = Visibility.Visible;
            fP4Score.Visibility = Visibility.Visible;

            fNo5Score.Visibility = Visibility.Visible;
            fA5Score.Visibility = Visibility.Visible;
            fP5Score.Visibility = Visibility.Visible;

            fNo6Score.Visibility = Visibility.Visible;
            fA6Score.Visibility = Visibility.Visible;
            fP6Score.Visibility = Visibility.Visible;

            fNo7Score.Visibility = Visibility.Visible;
            fA7Score.Visibility = Visibility.Visible;
            fP7Score.Visibility = Visibility.Visible;

            // Judge 1 is read without checking the judge count, so at least one judge is assumed;
            // judges 2 to 7 are checked one by one.
            int idx = 1;
            JudgeScore js = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, idx);
            fA1Score.Content = MainWindow.GetScoreString(js.GetFA());
            fP1Score.Content = MainWindow.GetScoreString(js.GetFP());

            idx = 2;
            // Each judge row past the configured count is blanked but stays visible. With 5
            // judges, rows 6 and 7 show empty A and P cells.
            if (m.Data.GetJudgeCount() >= idx)
            {
                JudgeScore js2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, idx);
                fA2Score.Content = MainWindow.GetScoreString(js2.GetFA());
                fP2Score.Content = MainWindow.GetScoreString(js2.GetFP());
            }
            else
            {
                fA2Score.Content = "";
                fP2Score.Content = "";
            }

            idx = 3;
            if (m.Data.GetJudgeCount() >= idx)
            {
                JudgeScore js2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, idx);
                fA3Score.Content = MainWindow.GetScoreString(js2.GetFA());
                fP3Score.Content = MainWindow.GetScoreString(js2.GetFP());
            }
            else
            {
                fA3Score.Content = "";
                fP3Score.Content = "";
            }

            idx = 4;
            if (m.Data.GetJudgeCount() >= idx)
            {
                JudgeScore js2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, idx);
                fA4Score.Content = MainWindow.GetScoreString(js2.GetFA());
                fP4Score.Content = MainWindow.GetScoreString(js2.GetFP());
            }
            else
            {
                fA4Score.Content = "";
                fP4Score.Content = "";
            }

            idx = 5;
            if (m.Data.GetJudgeCount() >= idx)
            {
                JudgeScore js2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, idx);
                fA5Score.Content = MainWindow.GetScoreString(js2.GetFA());
                fP5Score.Content = MainWindow.GetScoreString(js2.GetFP());
            }
            else
            {
                fA5Score.Content = "";
                fP5Score.Content = "";
            }

            idx = 6;
            if (m.Data.GetJudgeCount() >= idx)
            {
                JudgeScore js2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, idx);
                fA6Score.Content = MainWindow.GetScoreString(js2.GetFA());
                fP6Score.Content = MainWindow.GetScoreString(js2.GetFP());
            }
            else
            {
                fA6Score.Content = "";
                fP6Score.Content = "";
            }

            idx = 7;
            if (m.Data.GetJudgeCount() >= idx)
            {
                JudgeScore js2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, idx);
                fA7Score.Content = MainWindow.GetScoreString(js2.GetFA());
                fP7Score.Content = MainWindow.GetScoreString(js2.GetFP());
            }
            else
            {
                fA7Score.Content = "";
                fP7Score.Content = "";
            }
        }

        /// <summary>
        /// Produces the same final summary as setDisplayCutoff3, line for line, on the same
        /// c-prefixed labels: round 1, optional round 2 and the three combined columns.
        /// </summary>
        public void setDisplayFreestyle3(MainWindow m)
        {
            this.CBackFinalImage.Visibility = Visibility.Visible;
            this.clabelGameNumber.Visibility = Visibility.Visible;
            this.clabelGameInfo.Visibility = Visibility.Visible;
            if (m.Data.IsDisplayNocFlag())
            {
                this.cNocImageDetail.Visibility = Visibility.Visible;
                this.cNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                this.cTeamDetail.Visibility = Visibility.Visible;
            }
            this.cNameDetail.Visibility = Visibility.Visible;

            this.cNo1Final.Visibility = Visibility.Visible;
            this.cA1Final.Visibility = Visibility.Visible;
            this.cP1Final.Visibility = Visibility.Visible;
            this.cT1Final.Visibility = Visibility.Visible;
            this.c1Final.Visibility = Visibility.Visible;
            this.c2Final.Visibility = Visibility.Visible;
            this.c3Final.Visibility = Visibility.Visible;
            // 시간을 영어 버전에서 색변경
            if (m.Data.IsLanguageEn())
            {
                this.c3Final.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFF03D11");
            }
            else
            {
                this.c3Final.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
            }

            JudgeScores scores1 = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
            if (scores1.IsJudgeFinish(m.Data.GetJudgeCount())) scores1.CalculateFinish(m.Data.GetJudgeCount());
            this.cA1Final.Content = MainWindow.GetScoreString2(scores1.AvgA);
            this.cP1Final.Content = MainWindow.GetScoreString2(scores1.AvgP);
            this.cT1Final.Content = MainWindow.GetScoreString2(scores1.FinalPoint);

            // As in the cutoff version, only an explicit false on the skip checkbox shows round 2;
            // a null value falls to the single-round branch.
            if (m.SkipRoundCheckBox.IsChecked == false)
            {
                this.cNo2Final.Visibility = Visibility.Visible;
                this.cA2Final.Visibility = Visibility.Visible;
                this.cP2Final.Visibility = Visibility.Visible;
                this.cT2Final.Visibility = Visibility.Visible;
                JudgeScores scores2 = m.Data.SelectedGameInfo.GetJudgeScores(true, false);
                if (scores2.IsJudgeFinish(m.Data.GetJudgeCount())) scores2.CalculateFinish(m.Data.GetJudgeCount());
                this.cA2Final.Content = MainWindow.GetScoreString2(scores2.AvgA);
                this.cP2Final.Content = MainWindow.GetScoreString2(scores2.AvgP);
                this.cT2Final.Content = MainWindow.GetScoreString2(scores2.FinalPoint);
                this.c1Final.Content = MainWindow.GetScoreString2((scores2.FinalPoint + scores1.FinalPoint) / 2.0f);
                this.c2Final.Content = MainWindow.GetScoreString2((scores2.AvgP + scores1.AvgP) / 2.0f);
                if (m.Data.IsLanguageEn())
                {
                    this.c3Final.Content = MainWindow.GetScoreString2((scores2.AvgA + scores1.AvgA) / 2.0f);
                }
                else
                {
                    this.c3Final.Content = MainWindow.GetScoreString(scores2.TotalT + scores1.TotalT);
                }
            }
            else
            {
                this.c1Final.Content = MainWindow.GetScoreString2(scores1.FinalPoint);
                this.c2Final.Content = MainWindow.GetScoreString2(scores1.AvgP);
                if (m.Data.IsLanguageEn())
                {
                    this.c3Final.Content = MainWindow.GetScoreString2(scores1.AvgA);
                }
                else
                {
                    this.c3Final.Content = MainWindow.GetScoreString(scores1.TotalT);
                }
            }
        }

        /// <summary>
        /// Shows the two-competitor header labels (game number and info, time, both round labels
        /// and both names), with NOC image and text or team label chosen for both sides by the same
        /// flag.
        /// </summary>
        public void setDisplayTournamentsBack(MainWindow m)
        {
            this.labelGameNumber.Visibility = Visibility.Visible;
            this.labelGameInfo.Visibility = Visibility.Visible;
            this.labelTime.Visibility = Visibility.Visible;
            this.labelRound1.Visibility = Visibility.Visible;
            this.labelRound2.Visibility = Visibility.Visible;
            if (m.Data.IsDisplayNocFlag())
            {
                this.chungNocImage.Visibility = Visibility.Visible;
                this.chungNoc.Visibility = Visibility.Visible;
                this.hongNocImage.Visibility = Visibility.Visible;
                this.hongNoc.Visibility = Visibility.Visible;
            }
            else
            {
                this.chungTeam.Visibility = Visibility.Visible;
                this.hongTeam.Visibility = Visibility.Visible;
            }
            this.chungName.Visibility = Visibility.Visible;
            this.hongName.Visibility = Visibility.Visible;
        }
    }
}
