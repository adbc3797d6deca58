/*
 * Puts results on a WPF monitor window, reading competitor and judge data from the MainWindow
 * passed to each method. One method shows a single competitor's round-by-round result with
 * combined totals, and another method does the same again. One method fills a per-round panel with
 * the scores of up to seven judges. One method builds a ten-row ranking board, either from today's
 * log file in single-version mode or from the ranking list MainWindow already holds. These methods
 * only make controls visible and set their content. None of them hides a control, so whatever was
 * visible before a call stays visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MonitorWindow2 : Window
    {
        // 시상식
        #region 결승 출력
        public void setDisplayCutoff3(MainWindow m)
        {

            // 컨텐츠를 화면 가운데 보여줄 것
            this.CBackFinalImage.Visibility = Visibility.Visible;
            // Shows round 1's A, P and final point on their own row, then fills the three combined
            // labels c1, c2 and c3. These cover both rounds unless round 2 is skipped.
            this.clabelGameNumber.Visibility = Visibility.Visible;
            this.clabelGameInfo.Visibility = Visibility.Visible;
            // The NOC flag chooses between the NOC image with its code and the team name. Only one
            // of the two is made visible here.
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
            // c3 holds a different value in each language: the A average in English, the summed
            // TotalT otherwise. So its color is set to match whichever value it shows.
            if (m.Data.IsLanguageEn())
            {
                this.c3Final.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFF03D11");
            }
            else
            {
                this.c3Final.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
            }

            // CalculateFinish runs only once every judge up to GetJudgeCount has finished. Before
            // that, AvgA, AvgP and FinalPoint are shown as the JudgeScores object already holds
            // them.
            JudgeScores round1 = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
            if (round1.IsJudgeFinish(m.Data.GetJudgeCount())) round1.CalculateFinish(m.Data.GetJudgeCount());
            this.cA1Final.Content = MainWindow.GetScoreString2(round1.AvgA);
            this.cP1Final.Content = MainWindow.GetScoreString2(round1.AvgP);
            this.cT1Final.Content = MainWindow.GetScoreString2(round1.FinalPoint);

            // IsChecked is a nullable bool, so only an explicit false shows round 2. An
            // unchecked-but-null box takes the single-round branch, the same as a checked one.
            if (m.SkipRoundCheckBox.IsChecked == false)
            {
                this.cNo2Final.Visibility = Visibility.Visible;
                this.cA2Final.Visibility = Visibility.Visible;
                this.cP2Final.Visibility = Visibility.Visible;
                this.cT2Final.Visibility = Visibility.Visible;

                JudgeScores round2 = m.Data.SelectedGameInfo.GetJudgeScores(true, false);
                if (round2.IsJudgeFinish(m.Data.GetJudgeCount())) round2.CalculateFinish(m.Data.GetJudgeCount());
                this.cA2Final.Content = MainWindow.GetScoreString2(round2.AvgA);
                this.cP2Final.Content = MainWindow.GetScoreString2(round2.AvgP);
                this.cT2Final.Content = MainWindow.GetScoreString2(round2.FinalPoint);

                // 1~2라운드 합계
                this.c1Final.Content = MainWindow.GetScoreString2((round2.FinalPoint + round1.FinalPoint) / 2);
                // The combined values are the mean of the two rounds. For example, final points of
                // 7.5 and 8.1 put 7.8 in c1, and P averages of 3.0 and 3.4 put 3.2 in c2.
                this.c2Final.Content = MainWindow.GetScoreString2((round2.AvgP + round1.AvgP) / 2);
                if (m.Data.IsLanguageEn())
                {
                    this.c3Final.Content = MainWindow.GetScoreString2((round2.AvgA + round1.AvgA) / 2);
                }
                else
                {
                    // Outside English, c3 is the plain sum of both rounds' TotalT. It is formatted
                    // with GetScoreString rather than GetScoreString2, because it is not averaged.
                    this.c3Final.Content = MainWindow.GetScoreString(round2.TotalT + round1.TotalT);
                }
            }
            else
            {
                // 합계
                this.c1Final.Content = MainWindow.GetScoreString2(round1.FinalPoint);
                // With round 2 skipped, the combined labels just repeat round 1's values, and no
                // round 2 row is made visible.
                this.c2Final.Content = MainWindow.GetScoreString2(round1.AvgP);
                if (m.Data.IsLanguageEn())
                {
                    this.c3Final.Content = MainWindow.GetScoreString2(round1.AvgA);
                }
                else
                {
                    this.c3Final.Content = MainWindow.GetScoreString(round1.TotalT);
                }
            }
        }

        /// <summary>
        /// Builds a ten-row ranking board for the selected game. Every row is blanked and made
        /// visible first, so a source with fewer than ten entries leaves empty rows rather than
        /// stale text from an earlier call.
        /// </summary>
        public void setDisplayCutoff4(MainWindow m)
        {
            // 공백으로 채우기;
            this.RankingTitle.Content = "";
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

            // 채워진것 보여주기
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

            // The title joins the game's type, category, division and phase with " / ". These are
            // the same four fields that pick matching log lines below.
            this.RankingTitle.Content = m.Data.SelectedGameInfo.GameType + " / " + m.Data.SelectedGameInfo.GameCategory + " / " + m.Data.SelectedGameInfo.GameDivision + " / " + m.Data.SelectedGameInfo.GamePhase;

            // In single-version mode the ranking is rebuilt from the log file. Otherwise it comes
            // ready-made from m.GameRankingInfos.
            if (MainWindow.SingleVersion == true)
            {
                // 오늘 날짜의 로그 파일에 저장된 경기 결과를 읽어서 순위를 만든다.
                string tpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TKD_OP";
                // The log path includes VERSION_STRING and today's date. A new day or a different
                // version reads a different file, and a missing file leaves only the current
                // competitor on the board.
                string path = tpath + "\\log." + MainWindow.VERSION_STRING + "_" + DateTime.Now.ToString("yyyy_MM_dd") + ".txt";

                // Unlike setDisplayCutoff3, neither round is recalculated here. The values are
                // taken as the JudgeScores objects hold them.
                JudgeScores j1 = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
                JudgeScores j2 = m.Data.SelectedGameInfo.GetJudgeScores(true, false);
                float fp;
                float fa;
                float ar;
                int totalt;
                float finalpoint;

                // If round 2 is not finished, round 1 stands alone. Otherwise fp, fa, ar and
                // totalt are sums over both rounds, and only the displayed finalpoint is halved.
                // For example, 7.5 and 8.1 give fp 15.6 in the key and show 7.8.
                if (j2.IsJudgeFinish(m.Data.GetJudgeCount()) == false)
                {
                    fp = j1.FinalPoint;
                    fa = j1.AvgA;
                    ar = j1.AvgP;
                    totalt = j1.TotalT;
                    finalpoint = fp;
                }
                else
                {
                    fp = j1.FinalPoint + j2.FinalPoint;
                    fa = j1.AvgA + j2.AvgA;
                    ar = j1.AvgP + j2.AvgP;
                    totalt = j1.TotalT + j2.TotalT;
                    finalpoint = fp / 2;
                }

                // (같은 종목 동점시) 동점자 동메달 세움, 파일에서는 숫자합으로. 표시는 소수점
                string strScore = "";
                string strScore2 = "";
                // strScore2 is the event prefix of a log line. Backticks are stripped from each
                // field so that backtick stays the only field separator.
                strScore2 = m.Data.SelectedGameInfo.GameType.Replace("`", "") + "`" + m.Data.SelectedGameInfo.GameCategory.Replace("`", "") + "`" + m.Data.SelectedGameInfo.GameDivision.Replace("`", "") + "`" + m.Data.SelectedGameInfo.GamePhase.Replace("`", "");
                // The key tiers stay apart only while each average times 100 is below 100,000 and
                // totalt is below 10,000. The top tier fits in a long only while fp times 100 is
                // at most 92,233.
                if (m.Data.IsLanguageEn())
                {
                    // Sort key: the final point carries the most weight, then accuracy (Game "3")
                    // or presentation, then TotalT. The point and each average are rounded to
                    // hundredths and have their own digits, as in the log line's key. For example,
                    // fp 75, ar 40 and totalt 12 give 750,000,000,000,000,000 + 4,000,000,000,000
                    // + 12.
                    if (m.Data.SelectedGameInfo.Game == "3") strScore = MainWindow.GetScoreString2(finalpoint) + "`" + ((long)Math.Round(fp * 100) * 100000000000000 + (long)Math.Round(fa * 100) * 1000000000 + totalt).ToString();
                    else strScore = MainWindow.GetScoreString2(finalpoint) + "`" + ((long)Math.Round(fp * 100) * 100000000000000 + (long)Math.Round(ar * 100) * 1000000000 + totalt).ToString();
                }
                else
                {
                    // Outside English a fourth tier is added at ×10,000 for the other average
                    // times 100. Equal keys are what make two competitors tie.
                    if (m.Data.SelectedGameInfo.Game == "3") strScore = MainWindow.GetScoreString2(finalpoint) + "`" + ((long)Math.Round(fp * 100) * 100000000000000 + (long)Math.Round(fa * 100) * 1000000000 + (long)Math.Round(ar * 100) * 10000 + totalt).ToString();
                    else strScore = MainWindow.GetScoreString2(finalpoint) + "`" + ((long)Math.Round(fp * 100) * 100000000000000 + (long)Math.Round(ar * 100) * 1000000000 + (long)Math.Round(fa * 100) * 10000 + totalt).ToString();
                }
                // The current competitor's line uses the log layout. Fields 0-3 are the event, 4
                // the name, 5 the team, 6 the NOC, 7 the displayed score and 8 the numeric sort
                // key.
                string strScore3 = m.Data.SelectedGameInfo.GameType.Replace("`", "") + "`" + m.Data.SelectedGameInfo.GameCategory.Replace("`", "") + "`" + m.Data.SelectedGameInfo.GameDivision.Replace("`", "") + "`" + m.Data.SelectedGameInfo.GamePhase.Replace("`", "") + "`" + m.Data.SelectedGameInfo.ChungName.Replace("`", "") + "`" + m.Data.SelectedGameInfo.ChungTeam.Replace("`", "") + "`" + m.Data.SelectedGameInfo.ChungNOC.Replace("`", "") + "`" + strScore;

                // The list starts with the current competitor alone, so line_point, their row,
                // starts at 0 and only moves when a log line is inserted at or before it.
                List<string> list = new List<string>();
                list.Add(strScore3);
                int line_point = 0; // 현재 선수의 행 위치
                // A read or parse failure is swallowed by the empty catch. The board then shows
                // whatever the list held at that point.
                if (File.Exists(path))
                {
                    try
                    {
                        using StreamReader sr = new StreamReader(path);
                        string str;
                        // Matching on the prefix plus a trailing backtick keeps out events whose
                        // last field merely begins with this one's phase text.
                        while ((str = sr.ReadLine()) != null)
                        {
                            // 같은 종목/부문/구분/단계의 기록만 비교한다.
                            if (str.IndexOf(strScore2 + "`") == 0)
                            {
                                string[] ss = str.Split('`');
                                // long.Parse throws on a key that is not an integer. The empty
                                // catch then ends the read, and the rows gathered so far are still
                                // shown.
                                long current_score = long.Parse(ss[8]);

                                // Each log line goes before the first entry with a strictly lower
                                // key, which keeps the list in descending key order. For example,
                                // with the current key at 500, a line with 700 goes to index 0 and
                                // moves line_point to 1, while a line with 300 is appended.
                                int line_insert = -1; //배열에 추가될 라인
                                int line = 0;
                                foreach (string k in list)
                                {
                                    string[] kk = k.Split('`');
                                    long score = long.Parse(kk[8]);
                                    // Ties go after existing entries because only a strictly lower
                                    // key stops the search. The current competitor, added first,
                                    // therefore stays ahead of any equal log entry.
                                    if (score < current_score)
                                    {
                                        line_insert = line;
                                        break;
                                    }
                                    line++;
                                }

                                if (line_insert != -1)
                                {
                                    // 목록에 추가해주기
                                    list.Insert(line_insert, str);
                                    if (line_point >= line_insert) line_point++;
                                }
                                else
                                {
                                    list.Add(str);
                                }
                            }
                        }
                        sr.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                // The arrays map row index 0-9 to the four label columns, so rows can be filled in
                // a loop.
                Label[] numbers = new Label[] { this.RankingNo1, this.RankingNo2, this.RankingNo3, this.RankingNo4, this.RankingNo5, this.RankingNo6, this.RankingNo7, this.RankingNo8, this.RankingNo9, this.RankingNo10 };
                Label[] names = new Label[] { this.RankingName1, this.RankingName2, this.RankingName3, this.RankingName4, this.RankingName5, this.RankingName6, this.RankingName7, this.RankingName8, this.RankingName9, this.RankingName10 };
                Label[] teams = new Label[] { this.RankingTeam1, this.RankingTeam2, this.RankingTeam3, this.RankingTeam4, this.RankingTeam5, this.RankingTeam6, this.RankingTeam7, this.RankingTeam8, this.RankingTeam9, this.RankingTeam10 };
                Label[] scores = new Label[] { this.RankingScore1, this.RankingScore2, this.RankingScore3, this.RankingScore4, this.RankingScore5, this.RankingScore6, this.RankingScore7, this.RankingScore8, this.RankingScore9, this.RankingScore10 };

                SolidColorBrush brush1 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                SolidColorBrush brush2 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFF00");
                SolidColorBrush brush3 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FF000000");
                // At most ten rows are shown. If the current competitor ranks beyond the tenth
                // row, no row is highlighted.
                for (int i = 0; (i < list.Count && i < 10); i++)
                {
                    //표시
                    if (i < list.Count)
                    {
                        string s = list[i];
                        string[] ss = s.Split('`');
                        Int64 current_score = Int64.Parse(ss[8]);

                        // The rank shown is one plus the index of the first entry with an equal
                        // key among the first ten. Keys 900, 800, 800 and 700 therefore show ranks
                        // 1, 2, 2 and 4.
                        for (int j = 0; j < list.Count && j < 10; j++)
                        {
                            string l = list[j];
                            string[] ll = l.Split('`');
                            Int64 score = Int64.Parse(ll[8]);
                            if (current_score == score)
                            {
                                numbers[i].Content = (j + 1).ToString();
                                break;
                            }
                        }
                        // The name comes from field 4 and the score text from field 7. The team
                        // column shows the NOC code (field 6) or the team (field 5), matching the
                        // NOC flag.
                        names[i].Content = ss[4];
                        teams[i].Content = m.Data.IsDisplayNocFlag() ? ss[6] : ss[5];
                        scores[i].Content = ss[7];

                        // 현재 행인경우
                        if (line_point == i)
                        {
                            // The current competitor's row gets brush2 in all four columns. Every
                            // other row is reset to brush1, which also clears a highlight left
                            // from an earlier call.
                            numbers[i].Foreground = brush2;
                            names[i].Foreground = brush2;
                            teams[i].Foreground = brush2;
                            scores[i].Foreground = brush2;
                            // To flash the row, a BackgroundWorker sleeps 500 ms off the UI
                            // thread, and its completion handler swaps the row's brushes and
                            // restarts it. This gives seven completions, alternating brush2 and
                            // brush3, and ends on brush2 after about 3.5 seconds.
                            if (m.InDisplayScoring == true)
                            {
                                Boolean yellow = false;
                                int flash_count = 0;
                                // r copies i because a for-loop variable is shared by all
                                // iterations, so a lambda capturing i would see its final value
                                // rather than this row.
                                int r = i;
                                BackgroundWorker _WorkerEndGame = new BackgroundWorker();
                                _WorkerEndGame.DoWork += (sender, e) => {
                                    System.Threading.Thread.Sleep(500);
                                };
                                _WorkerEndGame.RunWorkerCompleted += (sender, e) => {
                                    // yellow starts false, so the first completion sets brush2,
                                    // which the row already has. The visible change only begins on
                                    // the second tick.
                                    numbers[r].Foreground = (yellow == true) ? brush3 : brush2;
                                    names[r].Foreground = (yellow == true) ? brush3 : brush2;
                                    teams[r].Foreground = (yellow == true) ? brush3 : brush2;
                                    scores[r].Foreground = (yellow == true) ? brush3 : brush2;
                                    yellow = !yellow;
                                    flash_count++;
                                    // flash_count reaches 7 on the seventh completion, and the
                                    // test then fails, so the worker is not restarted again.
                                    if (flash_count <= 6) _WorkerEndGame.RunWorkerAsync();
                                };
                                _WorkerEndGame.RunWorkerAsync();
                            }

                        }
                        else
                        {
                            numbers[i].Foreground = brush1;
                            names[i].Foreground = brush1;
                            teams[i].Foreground = brush1;
                            scores[i].Foreground = brush1;
                        }
                    }
                    else
                    {
                        numbers[i].Content = "";
                        names[i].Content = "";
                        teams[i].Content = "";
                        scores[i].Content = "";
                        numbers[i].Foreground = brush1;
                        names[i].Foreground = brush1;
                        teams[i].Foreground = brush1;
                        scores[i].Foreground = brush1;

                    }
                }

            }
            else
            {
                // 불러온 순위 정보(GameRankingInfos)를 바로 사용
                int line_total = m.GameRankingInfos.Count;
                // line_current stays -1 when no entry is flagged current. Only the first flagged
                // entry counts.
                int line_current = -1; // 현재 라인

                for (int i = 0; i < m.GameRankingInfos.Count; i++)
                {
                    if (m.GameRankingInfos[i].current == true)
                    {
                        line_current = i;
                        break;
                    }
                }

                int line_start = 0;

                // 현재 라인이 10번째 이후라면 현재 라인까지 보이도록 시작 위치를 옮김
                if (line_current > 9) line_start = line_current - 9;

                Label[] numbers = new Label[] { this.RankingNo1, this.RankingNo2, this.RankingNo3, this.RankingNo4, this.RankingNo5, this.RankingNo6, this.RankingNo7, this.RankingNo8, this.RankingNo9, this.RankingNo10 };
                Label[] names = new Label[] { this.RankingName1, this.RankingName2, this.RankingName3, this.RankingName4, this.RankingName5, this.RankingName6, this.RankingName7, this.RankingName8, this.RankingName9, this.RankingName10 };
                Label[] teams = new Label[] { this.RankingTeam1, this.RankingTeam2, this.RankingTeam3, this.RankingTeam4, this.RankingTeam5, this.RankingTeam6, this.RankingTeam7, this.RankingTeam8, this.RankingTeam9, this.RankingTeam10 };
                Label[] scores = new Label[] { this.RankingScore1, this.RankingScore2, this.RankingScore3, this.RankingScore4, this.RankingScore5, this.RankingScore6, this.RankingScore7, this.RankingScore8, this.RankingScore9, this.RankingScore10 };
                SolidColorBrush brush1 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                SolidColorBrush brush2 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFF00");
                SolidColorBrush brush3 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FF000000");
                int position = 0;
                // i indexes GameRankingInfos, while position indexes the ten label rows. They
                // differ by line_start.
                for (int i = line_start; (i < line_start + 10); i++)
                {
                    if (i < m.GameRankingInfos.Count)
                    {
                        GameRankingInfo d = m.GameRankingInfos[i];
                        // The rank is shown as stored in total_rank. It is not recomputed from the
                        // scores here.
                        numbers[position].Content = d.total_rank.ToString();
                        names[position].Content = d.player_name;
                        teams[position].Content = m.Data.IsDisplayNocFlag() ? d.player_nat : d.player_team;
                        // sjumsu is shown with exactly three decimals.
                        scores[position].Content = d.sjumsu.ToString("0.000");

                        // 현재 행인경우
                        if (line_current == i)
                        {
                            numbers[position].Foreground = brush2;
                            names[position].Foreground = brush2;
                            teams[position].Foreground = brush2;
                            scores[position].Foreground = brush2;
                            if (m.InDisplayScoring == true)
                            {
                                Boolean yellow = false;
                                int flash_count = 0;
                                // r copies position, for the same closure reason as in the log
                                // branch: the lambdas run later, after position has moved on.
                                int r = position;
                                BackgroundWorker _WorkerEndGame = new BackgroundWorker();
                                _WorkerEndGame.DoWork += (sender, e) => {
                                    System.Threading.Thread.Sleep(500);
                                };
                                _WorkerEndGame.RunWorkerCompleted += (sender, e) => {
                                    numbers[r].Foreground = (yellow == true) ? brush3 : brush2;
                                    names[r].Foreground = (yellow == true) ? brush3 : brush2;
                                    teams[r].Foreground = (yellow == true) ? brush3 : brush2;
                                    scores[r].Foreground = (yellow == true) ? brush3 : brush2;
                                    yellow = !yellow;
                                    flash_count++;
                                    if (flash_count <= 6) _WorkerEndGame.RunWorkerAsync();
                                };
                                _WorkerEndGame.RunWorkerAsync();
                            }

                        }
                        else
                        {
                            numbers[position].Foreground = brush1;
                            names[position].Foreground = brush1;
                            teams[position].Foreground = brush1;
                            scores[position].Foreground = brush1;
                        }
                    }
                    else // 초기화
                    {
                        // Rows past the end of the list are blanked and reset to brush1, so no
                        // text or highlight from an earlier board remains.
                        numbers[position].Content = "";
                        names[position].Content = "";
                        teams[position].Content = "";
                        scores[position].Content = "";
                        numbers[position].Foreground = brush1;
                        names[position].Foreground = brush1;
                        teams[position].Foreground = brush1;
                        scores[position].Foreground = brush1;
                    }
                    position++;
                }
            }
        }
        #endregion 결승 출력


        #region 자유품세 개인전 2라운드 출력
        /// <summary>
        /// Fills the per-round score panel: round totals plus one A/P pair per judge for up to
        /// seven judges. The round is chosen by m.InGameRound1.
        /// </summary>
        public void setDisplayFreestyle2(MainWindow m)
        {
            this.FBackScoreImage.Visibility = Visibility.Visible;
            this.clabelGameNumber.Visibility = Visibility.Visible;
            this.clabelGameInfo.Visibility = Visibility.Visible;
            this.clabelTime.Visibility = Visibility.Visible;
            this.clabelRound1.Visibility = Visibility.Visible;
            this.clabelRound2.Visibility = Visibility.Visible;
            // As in the other panels, the NOC flag shows either the NOC image and code or the team
            // name.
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

            // The same flag value that picks round 1 elsewhere in this file (second argument true)
            // is passed straight through. CalculateFinish runs only when every judge has finished.
            JudgeScores scores = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);
            if (scores.IsJudgeFinish(m.Data.GetJudgeCount())) scores.CalculateFinish(m.Data.GetJudgeCount());
            this.fAScore.Visibility = Visibility.Visible;
            this.fPScore.Visibility = Visibility.Visible;
            this.fTScore.Visibility = Visibility.Visible;
            this.fTTScore.Visibility = Visibility.Visible;
            this.fAScore.Content = MainWindow.GetScoreString2(scores.AvgA);
            this.fPScore.Content = MainWindow.GetScoreString2(scores.AvgP);
            this.fTScore.Content = MainWindow.GetScoreString2(scores.FinalPoint);
            // TotalT is formatted with GetScoreString, the same formatter used for the per-judge
            // values, while the averages and final point use GetScoreString2.
            this.fTTScore.Content = MainWindow.GetScoreString(scores.TotalT);

            //세부점수 출력
            this.fNo1Score.Visibility = Visibility.Visible;
            // All seven judge rows are made visible whatever the judge count. Unused rows are
            // shown with blank content below, not hidden.
            this.fA1Score.Visibility = Visibility.Visible;
            this.fP1Score.Visibility = Visibility.Visible;
            this.fNo2Score.Visibility = Visibility.Visible;
            this.fA2Score.Visibility = Visibility.Visible;
            this.fP2Score.Visibility = Visibility.Visible;
            this.fNo3Score.Visibility = Visibility.Visible;
            this.fA3Score.Visibility = Visibility.Visible;
            this.fP3Score.Visibility = Visibility.Visible;
            this.fNo4Score.Visibility = Visibility.Visible;
            this.fA4Score.Visibility = Visibility.Visible;
            this.fP4Score.Visibility = Visibility.Visible;
            this.fNo5Score.Visibility = Visibility.Visible;
            this.fA5Score.Visibility = Visibility.Visible;
            this.fP5Score.Visibility = Visibility.Visible;
            this.fNo6Score.Visibility = Visibility.Visible;
            this.fA6Score.Visibility = Visibility.Visible;
            this.fP6Score.Visibility = Visibility.Visible;
            this.fNo7Score.Visibility = Visibility.Visible;
            this.fA7Score.Visibility = Visibility.Visible;
            this.fP7Score.Visibility = Visibility.Visible;

            // 심판 수 만큼만 점수를 넣는다.
            int i = 1;
            // Judge 1's scores are filled without checking GetJudgeCount, so judge 1 is always
            // requested.
            JudgeScore js = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
            this.fA1Score.Content = MainWindow.GetScoreString(js.GetFA());
            this.fP1Score.Content = MainWindow.GetScoreString(js.GetFP());

            i = 2;
            // Judges 2-7 are filled only when the judge count reaches their number. For example,
            // with five judges, rows 6 and 7 are blanked.
            if (m.Data.GetJudgeCount() >= i)
            {
                JudgeScore js2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                this.fA2Score.Content = MainWindow.GetScoreString(js2.GetFA());
                this.fP2Score.Content = MainWindow.GetScoreString(js2.GetFP());
            }
            else
            {
                this.fA2Score.Content = "";
                this.fP2Score.Content = "";


            }
            i = 3;
            if (m.Data.GetJudgeCount() >= i)
            {
                JudgeScore js3 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                this.fA3Score.Content = MainWindow.GetScoreString(js3.GetFA());
                this.fP3Score.Content = MainWindow.GetScoreString(js3.GetFP());
            }
            else
            {
                this.fA3Score.Content = "";
                this.fP3Score.Content = "";


            }
            i = 4;
            if (m.Data.GetJudgeCount() >= i)
            {
                JudgeScore js4 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                this.fA4Score.Content = MainWindow.GetScoreString(js4.GetFA());
                this.fP4Score.Content = MainWindow.GetScoreString(js4.GetFP());
            }
            else
            {
                this.fA4Score.Content = "";
                this.fP4Score.Content = "";


            }
            i = 5;
            if (m.Data.GetJudgeCount() >= i)
            {
                JudgeScore js5 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                this.fA5Score.Content = MainWindow.GetScoreString(js5.GetFA());
                this.fP5Score.Content = MainWindow.GetScoreString(js5.GetFP());
            }
            else
            {
                this.fA5Score.Content = "";
                this.fP5Score.Content = "";


            }
            i = 6;
            if (m.Data.GetJudgeCount() >= i)
            {
                JudgeScore js6 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                this.fA6Score.Content = MainWindow.GetScoreString(js6.GetFA());
                this.fP6Score.Content = MainWindow.GetScoreString(js6.GetFP());
            }
            else
            {
                this.fA6Score.Content = "";
                this.fP6Score.Content = "";


            }
            i = 7;
            if (m.Data.GetJudgeCount() >= i)
            {
                JudgeScore js7 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                this.fA7Score.Content = MainWindow.GetScoreString(js7.GetFA());
                this.fP7Score.Content = MainWindow.GetScoreString(js7.GetFP());
            }
            else
            {
                this.fA7Score.Content = "";
                this.fP7Score.Content = "";


            }
        }
        #endregion 자유품세 개인전 출력


        #region 자유 품세 단체전
        /// <summary>
        /// Shows the same round-by-round layout with the same arithmetic as setDisplayCutoff3. Both
        /// rounds are averaged unless round 2 is skipped.
        /// </summary>
        public void setDisplayFreestyle3(MainWindow m)
        {
            // 컨텐츠를 화면 가운데 보여줄 것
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
            // As in setDisplayCutoff3, c3's color follows the language because c3 shows the A
            // average in English and summed TotalT otherwise.
            if (m.Data.IsLanguageEn())
            {
                this.c3Final.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFF03D11");
            }
            else
            {
                this.c3Final.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
            }
            // Round 1 is recalculated only once every judge has finished. Until then, the stored
            // averages and final point are shown.
            JudgeScores round1 = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
            if (round1.IsJudgeFinish(m.Data.GetJudgeCount())) round1.CalculateFinish(m.Data.GetJudgeCount());
            this.cA1Final.Content = MainWindow.GetScoreString2(round1.AvgA);
            this.cP1Final.Content = MainWindow.GetScoreString2(round1.AvgP);
            this.cT1Final.Content = MainWindow.GetScoreString2(round1.FinalPoint);

            // Only an explicit false on the nullable IsChecked brings in round 2. A null or true
            // value shows round 1's values in the combined labels.
            if (m.SkipRoundCheckBox.IsChecked == false)
            {
                this.cNo2Final.Visibility = Visibility.Visible;
                this.cA2Final.Visibility = Visibility.Visible;
                this.cP2Final.Visibility = Visibility.Visible;
                this.cT2Final.Visibility = Visibility.Visible;

                JudgeScores round2 = m.Data.SelectedGameInfo.GetJudgeScores(true, false);
                if (round2.IsJudgeFinish(m.Data.GetJudgeCount())) round2.CalculateFinish(m.Data.GetJudgeCount());
                this.cA2Final.Content = MainWindow.GetScoreString2(round2.AvgA);
                this.cP2Final.Content = MainWindow.GetScoreString2(round2.AvgP);
                this.cT2Final.Content = MainWindow.GetScoreString2(round2.FinalPoint);

                // 1~2라운드 합계
                this.c1Final.Content = MainWindow.GetScoreString2((round2.FinalPoint + round1.FinalPoint) / 2);
                this.c2Final.Content = MainWindow.GetScoreString2((round2.AvgP + round1.AvgP) / 2);
                if (m.Data.IsLanguageEn())
                {
                    this.c3Final.Content = MainWindow.GetScoreString2((round2.AvgA + round1.AvgA) / 2);
                }
                else
                {
                    // Outside English, c3 shows the summed TotalT of both rounds rather than an
                    // average.
                    this.c3Final.Content = MainWindow.GetScoreString(round2.TotalT + round1.TotalT);
                }
            }
            else
            {
                // 합계
                this.c1Final.Content = MainWindow.GetScoreString2(round1.FinalPoint);
                this.c2Final.Content = MainWindow.GetScoreString2(round1.AvgP);
                if (m.Data.IsLanguageEn())
                {
                    this.c3Final.Content = MainWindow.GetScoreString2(round1.AvgA);
                }
                else
                {
                    this.c3Final.Content = MainWindow.GetScoreString(round1.TotalT);
                }
            }
        }
        #endregion 자유 품세 단체전

        #region 품세경기 출력
        /// <summary>
        /// Makes the header, time, round labels and both sides' name labels visible for a
        /// two-competitor match. No content is set, so the labels show whatever text they already
        /// hold.
        /// </summary>
        public void setDisplayTournamentsBack(MainWindow m)
        {
            this.labelGameNumber.Visibility = Visibility.Visible;
            this.labelGameInfo.Visibility = Visibility.Visible;
            this.labelTime.Visibility = Visibility.Visible;
            this.labelRound1.Visibility = Visibility.Visible;
            this.labelRound2.Visibility = Visibility.Visible;
            // Each side shows either its NOC image and code or its team name, chosen by the NOC
            // flag, just as the single-competitor panels do.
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
        #endregion 품세경기 출력

    }
}
