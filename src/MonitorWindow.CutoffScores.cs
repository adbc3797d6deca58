/*
 * Fills the monitor window's cutoff screens from the judge scores that MainWindow's data holds for
 * the round in m.InGameRound1. setDisplayCutoff1 builds a per-judge table: judge 1's row is always
 * filled, and rows 2 to 7 are filled only when GetJudgeCount reaches that number. The table has
 * five score columns when m.Game is "4" and four otherwise. When five or more judges are counted,
 * each column grays the cells whose judge number equals one of two sums read from JudgeScores;
 * with fewer judges it resets every cell to white. setDisplayCutoff2 shows four summary labels,
 * first letting JudgeScores finish its calculation when IsJudgeFinish allows it, and both methods
 * only make elements Visible and never hide any.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MonitorWindow : Window
    {
        /// <summary>
        /// Builds the per-judge detail table in three passes. It shows the shared header labels,
        /// fills one row per counted judge from GetJudgeScore, and then sets every cell's
        /// Foreground from the JudgeScores aggregate. Rows are only ever switched to Visible here,
        /// so a row shown by an earlier call with more judges stays visible unless something else
        /// collapses it. Only the _R1 fields of each JudgeScore are read, whatever m.InGameRound1
        /// is.
        /// </summary>
        public void setDisplayCutoff1(MainWindow m)
        {
            // These header labels are the same set setDisplayCutoff2 shows; only the background
            // differs (CBackDetailImage here, CBackScoreImage there).
            CBackDetailImage.Visibility = Visibility.Visible;
            clabelGameNumber.Visibility = Visibility.Visible;
            clabelGameInfo.Visibility = Visibility.Visible;
            clabelTime.Visibility = Visibility.Visible;
            clabelRound1.Visibility = Visibility.Visible;
            clabelRound2.Visibility = Visibility.Visible;

            // IsDisplayNocFlag picks between the NOC image plus NOC label and the team label. The
            // name label below is shown in either case.
            if (m.Data.IsDisplayNocFlag())
            {
                cNocImageDetail.Visibility = Visibility.Visible;
                cNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                cTeamDetail.Visibility = Visibility.Visible;
            }
            cNameDetail.Visibility = Visibility.Visible;

            // The check compares m.Game against the string "4". Any other value, including an
            // unset one, takes the four-column branch further down.
            if (m.Game == "4") // 품새
            {
                // These are the five column headers of the table. The per-judge cells under them
                // follow the pattern p<column><judge>Detail, so pP23Detail is column P2 for judge
                // 3.
                pNoDetail.Visibility = Visibility.Visible;
                pA1Detail.Visibility = Visibility.Visible;
                pA2Detail.Visibility = Visibility.Visible;
                pP1Detail.Visibility = Visibility.Visible;
                pP2Detail.Visibility = Visibility.Visible;
                pP3Detail.Visibility = Visibility.Visible;

                // judgeCount is both the 1-based judge number passed to GetJudgeScore and the
                // threshold compared with GetJudgeCount in each block that follows.
                int judgeCount = 1;
                // Judge 1's row has no GetJudgeCount check, so it is shown and filled even when
                // the count is zero.
                pNo1Detail.Visibility = Visibility.Visible;
                pA11Detail.Visibility = Visibility.Visible;
                pA21Detail.Visibility = Visibility.Visible;
                pP11Detail.Visibility = Visibility.Visible;
                pP21Detail.Visibility = Visibility.Visible;
                pP31Detail.Visibility = Visibility.Visible;
                // Every GetJudgeScore call in this method passes true and m.InGameRound1 and
                // changes only the judge number, so all rows come from the same round.
                JudgeScore j1 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                pA11Detail.Content = MainWindow.GetScoreString(j1.CA1_R1);
                pA21Detail.Content = MainWindow.GetScoreString(j1.CA2_R1);
                pP11Detail.Content = MainWindow.GetScoreString(j1.CP1_R1);
                pP21Detail.Content = MainWindow.GetScoreString(j1.CP2_R1);
                pP31Detail.Content = MainWindow.GetScoreString(j1.CP3_R1);

                // Judges 2 to 7 repeat one block each. With a count of 3, only the blocks for
                // judges 2 and 3 run, and the rows for 4 to 7 keep whatever content and visibility
                // they had before.
                judgeCount = 2;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    pNo2Detail.Visibility = Visibility.Visible;
                    pA12Detail.Visibility = Visibility.Visible;
                    pA22Detail.Visibility = Visibility.Visible;
                    pP12Detail.Visibility = Visibility.Visible;
                    pP22Detail.Visibility = Visibility.Visible;
                    pP32Detail.Visibility = Visibility.Visible;
                    JudgeScore j2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    pA12Detail.Content = MainWindow.GetScoreString(j2.CA1_R1);
                    pA22Detail.Content = MainWindow.GetScoreString(j2.CA2_R1);
                    pP12Detail.Content = MainWindow.GetScoreString(j2.CP1_R1);
                    pP22Detail.Content = MainWindow.GetScoreString(j2.CP2_R1);
                    pP32Detail.Content = MainWindow.GetScoreString(j2.CP3_R1);
                }
                // The third judge's block follows the same pattern as the second.
                judgeCount = 3;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    pNo3Detail.Visibility = Visibility.Visible;
                    pA13Detail.Visibility = Visibility.Visible;
                    pA23Detail.Visibility = Visibility.Visible;
                    pP13Detail.Visibility = Visibility.Visible;
                    pP23Detail.Visibility = Visibility.Visible;
                    pP33Detail.Visibility = Visibility.Visible;
                    JudgeScore j3 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    pA13Detail.Content = MainWindow.GetScoreString(j3.CA1_R1);
                    pA23Detail.Content = MainWindow.GetScoreString(j3.CA2_R1);
                    pP13Detail.Content = MainWindow.GetScoreString(j3.CP1_R1);
                    pP23Detail.Content = MainWindow.GetScoreString(j3.CP2_R1);
                    pP33Detail.Content = MainWindow.GetScoreString(j3.CP3_R1);
                }
                // The fourth judge's block uses the same pattern.
                judgeCount = 4;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    pNo4Detail.Visibility = Visibility.Visible;
                    pA14Detail.Visibility = Visibility.Visible;
                    pA24Detail.Visibility = Visibility.Visible;
                    pP14Detail.Visibility = Visibility.Visible;
                    pP24Detail.Visibility = Visibility.Visible;
                    pP34Detail.Visibility = Visibility.Visible;
                    JudgeScore j4 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    pA14Detail.Content = MainWindow.GetScoreString(j4.CA1_R1);
                    pA24Detail.Content = MainWindow.GetScoreString(j4.CA2_R1);
                    pP14Detail.Content = MainWindow.GetScoreString(j4.CP1_R1);
                    pP24Detail.Content = MainWindow.GetScoreString(j4.CP2_R1);
                    pP34Detail.Content = MainWindow.GetScoreString(j4.CP3_R1);
                }
                // The fifth judge's block uses the same pattern.
                judgeCount = 5;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    pNo5Detail.Visibility = Visibility.Visible;
                    pA15Detail.Visibility = Visibility.Visible;
                    pA25Detail.Visibility = Visibility.Visible;
                    pP15Detail.Visibility = Visibility.Visible;
                    pP25Detail.Visibility = Visibility.Visible;
                    pP35Detail.Visibility = Visibility.Visible;
                    JudgeScore j5 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    pA15Detail.Content = MainWindow.GetScoreString(j5.CA1_R1);
                    pA25Detail.Content = MainWindow.GetScoreString(j5.CA2_R1);
                    pP15Detail.Content = MainWindow.GetScoreString(j5.CP1_R1);
                    pP25Detail.Content = MainWindow.GetScoreString(j5.CP2_R1);
                    pP35Detail.Content = MainWindow.GetScoreString(j5.CP3_R1);
                }
                // The sixth judge's block uses the same pattern.
                judgeCount = 6;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    pNo6Detail.Visibility = Visibility.Visible;
                    pA16Detail.Visibility = Visibility.Visible;
                    pA26Detail.Visibility = Visibility.Visible;
                    pP16Detail.Visibility = Visibility.Visible;
                    pP26Detail.Visibility = Visibility.Visible;
                    pP36Detail.Visibility = Visibility.Visible;
                    JudgeScore j6 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    pA16Detail.Content = MainWindow.GetScoreString(j6.CA1_R1);
                    pA26Detail.Content = MainWindow.GetScoreString(j6.CA2_R1);
                    pP16Detail.Content = MainWindow.GetScoreString(j6.CP1_R1);
                    pP26Detail.Content = MainWindow.GetScoreString(j6.CP2_R1);
                    pP36Detail.Content = MainWindow.GetScoreString(j6.CP3_R1);
                }
                // Judge 7 is the last row the table has. A count above 7 still shows only seven
                // rows.
                judgeCount = 7;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    pNo7Detail.Visibility = Visibility.Visible;
                    pA17Detail.Visibility = Visibility.Visible;
                    pA27Detail.Visibility = Visibility.Visible;
                    pP17Detail.Visibility = Visibility.Visible;
                    pP27Detail.Visibility = Visibility.Visible;
                    pP37Detail.Visibility = Visibility.Visible;
                    JudgeScore j7 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    pA17Detail.Content = MainWindow.GetScoreString(j7.CA1_R1);
                    pA27Detail.Content = MainWindow.GetScoreString(j7.CA2_R1);
                    pP17Detail.Content = MainWindow.GetScoreString(j7.CP1_R1);
                    pP27Detail.Content = MainWindow.GetScoreString(j7.CP2_R1);
                    pP37Detail.Content = MainWindow.GetScoreString(j7.CP3_R1);
                }
                // The highlight needs at least five judges, a fixed threshold that does not depend
                // on the judgeCount variable. With fewer judges the else branch resets the colors
                // instead.
                if (m.Data.GetJudgeCount() >= 5)
                {
                    // GetJudgeScores returns the round's aggregate. Its MinA and MaxA are shared
                    // by both A columns and its MinP and MaxP by all three P columns, and each is
                    // added to a per-column value.
                    JudgeScores j = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);
                    int min_A = j.MinA;
                    int max_A = j.MaxA;
                    int min_P = j.MinP;
                    int max_P = j.MaxP;

                    int min_cA1 = j.Min_CA1_R1;
                    int max_cA1 = j.Max_CA1_R1;
                    int min_cA2 = j.Min_CA2_R1;
                    int max_cA2 = j.Max_CA2_R1;
                    int min_cP1 = j.Min_CP1_R1;
                    int max_cP1 = j.Max_CP1_R1;
                    int min_cP2 = j.Min_CP2_R1;
                    int max_cP2 = j.Max_CP2_R1;
                    int min_cP3 = j.Min_CP3_R1;
                    int max_cP3 = j.Max_CP3_R1;

                    // A new brush is parsed from an ARGB hex string on each call. The highlight
                    // brush, despite its variable name, is #FFAAAAAA, an opaque gray.
                    SolidColorBrush cWhite = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                    SolidColorBrush cSkyBlue = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFAAAAAA");

                    // A cell turns gray when either sum equals its judge number. For example, MinA
                    // 0 with Min_CA1_R1 3 gives 3 and grays pA13Detail, and MaxA 4 with Max_CA1_R1
                    // 2 gives 6 and grays pA16Detail. All other A1 cells stay white, and a sum
                    // outside 1 to 7 grays no cell.
                    pA11Detail.Foreground = (min_A + min_cA1 == 1 || max_A + max_cA1 == 1) ? cSkyBlue : cWhite;
                    pA12Detail.Foreground = (min_A + min_cA1 == 2 || max_A + max_cA1 == 2) ? cSkyBlue : cWhite;
                    pA13Detail.Foreground = (min_A + min_cA1 == 3 || max_A + max_cA1 == 3) ? cSkyBlue : cWhite;
                    pA14Detail.Foreground = (min_A + min_cA1 == 4 || max_A + max_cA1 == 4) ? cSkyBlue : cWhite;
                    pA15Detail.Foreground = (min_A + min_cA1 == 5 || max_A + max_cA1 == 5) ? cSkyBlue : cWhite;
                    pA16Detail.Foreground = (min_A + min_cA1 == 6 || max_A + max_cA1 == 6) ? cSkyBlue : cWhite;
                    // Rows 6 and 7 get a color even when the count is 5 and those rows were not
                    // made visible in this call.
                    pA17Detail.Foreground = (min_A + min_cA1 == 7 || max_A + max_cA1 == 7) ? cSkyBlue : cWhite;

                    // Column A2 uses the same MinA and MaxA but its own min_cA2 and max_cA2
                    // values.
                    pA21Detail.Foreground = (min_A + min_cA2 == 1 || max_A + max_cA2 == 1) ? cSkyBlue : cWhite;
                    pA22Detail.Foreground = (min_A + min_cA2 == 2 || max_A + max_cA2 == 2) ? cSkyBlue : cWhite;
                    pA23Detail.Foreground = (min_A + min_cA2 == 3 || max_A + max_cA2 == 3) ? cSkyBlue : cWhite;
                    pA24Detail.Foreground = (min_A + min_cA2 == 4 || max_A + max_cA2 == 4) ? cSkyBlue : cWhite;
                    pA25Detail.Foreground = (min_A + min_cA2 == 5 || max_A + max_cA2 == 5) ? cSkyBlue : cWhite;
                    pA26Detail.Foreground = (min_A + min_cA2 == 6 || max_A + max_cA2 == 6) ? cSkyBlue : cWhite;
                    pA27Detail.Foreground = (min_A + min_cA2 == 7 || max_A + max_cA2 == 7) ? cSkyBlue : cWhite;

                    // The P columns add MinP or MaxP instead of the A values. P1 pairs them with
                    // min_cP1 and max_cP1.
                    pP11Detail.Foreground = (min_P + min_cP1 == 1 || max_P + max_cP1 == 1) ? cSkyBlue : cWhite;
                    pP12Detail.Foreground = (min_P + min_cP1 == 2 || max_P + max_cP1 == 2) ? cSkyBlue : cWhite;
                    pP13Detail.Foreground = (min_P + min_cP1 == 3 || max_P + max_cP1 == 3) ? cSkyBlue : cWhite;
                    pP14Detail.Foreground = (min_P + min_cP1 == 4 || max_P + max_cP1 == 4) ? cSkyBlue : cWhite;
                    pP15Detail.Foreground = (min_P + min_cP1 == 5 || max_P + max_cP1 == 5) ? cSkyBlue : cWhite;
                    pP16Detail.Foreground = (min_P + min_cP1 == 6 || max_P + max_cP1 == 6) ? cSkyBlue : cWhite;
                    pP17Detail.Foreground = (min_P + min_cP1 == 7 || max_P + max_cP1 == 7) ? cSkyBlue : cWhite;

                    // Column P2 uses the shared P extremes plus min_cP2 and max_cP2.
                    pP21Detail.Foreground = (min_P + min_cP2 == 1 || max_P + max_cP2 == 1) ? cSkyBlue : cWhite;
                    pP22Detail.Foreground = (min_P + min_cP2 == 2 || max_P + max_cP2 == 2) ? cSkyBlue : cWhite;
                    pP23Detail.Foreground = (min_P + min_cP2 == 3 || max_P + max_cP2 == 3) ? cSkyBlue : cWhite;
                    pP24Detail.Foreground = (min_P + min_cP2 == 4 || max_P + max_cP2 == 4) ? cSkyBlue : cWhite;
                    pP25Detail.Foreground = (min_P + min_cP2 == 5 || max_P + max_cP2 == 5) ? cSkyBlue : cWhite;
                    pP26Detail.Foreground = (min_P + min_cP2 == 6 || max_P + max_cP2 == 6) ? cSkyBlue : cWhite;
                    pP27Detail.Foreground = (min_P + min_cP2 == 7 || max_P + max_cP2 == 7) ? cSkyBlue : cWhite;

                    // Column P3 uses the shared P extremes plus min_cP3 and max_cP3, which
                    // completes all 35 cells.
                    pP31Detail.Foreground = (min_P + min_cP3 == 1 || max_P + max_cP3 == 1) ? cSkyBlue : cWhite;
                    pP32Detail.Foreground = (min_P + min_cP3 == 2 || max_P + max_cP3 == 2) ? cSkyBlue : cWhite;
                    pP33Detail.Foreground = (min_P + min_cP3 == 3 || max_P + max_cP3 == 3) ? cSkyBlue : cWhite;
                    pP34Detail.Foreground = (min_P + min_cP3 == 4 || max_P + max_cP3 == 4) ? cSkyBlue : cWhite;
                    pP35Detail.Foreground = (min_P + min_cP3 == 5 || max_P + max_cP3 == 5) ? cSkyBlue : cWhite;
                    pP36Detail.Foreground = (min_P + min_cP3 == 6 || max_P + max_cP3 == 6) ? cSkyBlue : cWhite;
                    pP37Detail.Foreground = (min_P + min_cP3 == 7 || max_P + max_cP3 == 7) ? cSkyBlue : cWhite;
                }
                else
                {
                    // Foreground persists on each label between calls. Resetting all 35 cells to
                    // white keeps a gray set by an earlier call with five or more judges from
                    // carrying over.
                    SolidColorBrush cWhite = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                    pA11Detail.Foreground = cWhite;
                    pA12Detail.Foreground = cWhite;
                    pA13Detail.Foreground = cWhite;
                    pA14Detail.Foreground = cWhite;
                    pA15Detail.Foreground = cWhite;
                    pA16Detail.Foreground = cWhite;
                    pA17Detail.Foreground = cWhite;

                    // The remaining columns are reset the same way so no cell keeps an old
                    // highlight.
                    pA21Detail.Foreground = cWhite;
                    pA22Detail.Foreground = cWhite;
                    pA23Detail.Foreground = cWhite;
                    pA24Detail.Foreground = cWhite;
                    pA25Detail.Foreground = cWhite;
                    pA26Detail.Foreground = cWhite;
                    pA27Detail.Foreground = cWhite;

                    pP11Detail.Foreground = cWhite;
                    pP12Detail.Foreground = cWhite;
                    pP13Detail.Foreground = cWhite;
                    pP14Detail.Foreground = cWhite;
                    pP15Detail.Foreground = cWhite;
                    pP16Detail.Foreground = cWhite;
                    pP17Detail.Foreground = cWhite;

                    pP21Detail.Foreground = cWhite;
                    pP22Detail.Foreground = cWhite;
                    pP23Detail.Foreground = cWhite;
                    pP24Detail.Foreground = cWhite;
                    pP25Detail.Foreground = cWhite;
                    pP26Detail.Foreground = cWhite;
                    pP27Detail.Foreground = cWhite;

                    pP31Detail.Foreground = cWhite;
                    pP32Detail.Foreground = cWhite;
                    pP33Detail.Foreground = cWhite;
                    pP34Detail.Foreground = cWhite;
                    pP35Detail.Foreground = cWhite;
                    pP36Detail.Foreground = cWhite;
                    pP37Detail.Foreground = cWhite;
                }
            }
            else // 겨루기 & 격파
            {
                cNoDetail.Visibility = Visibility.Visible;
                cA1Detail.Visibility = Visibility.Visible;
                cP1Detail.Visibility = Visibility.Visible;
                cP2Detail.Visibility = Visibility.Visible;
                cP3Detail.Visibility = Visibility.Visible;

                // As in the five-column branch, judge 1's row is filled with no check on
                // GetJudgeCount.
                int judgeCount = 1;
                cNo1Detail.Visibility = Visibility.Visible;
                cA11Detail.Visibility = Visibility.Visible;
                cP11Detail.Visibility = Visibility.Visible;
                cP21Detail.Visibility = Visibility.Visible;
                cP31Detail.Visibility = Visibility.Visible;
                // This call uses the same arguments as the other branch. CA2_R1 is simply not read
                // here.
                JudgeScore j1 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                cA11Detail.Content = MainWindow.GetScoreString(j1.CA1_R1);
                cP11Detail.Content = MainWindow.GetScoreString(j1.CP1_R1);
                cP21Detail.Content = MainWindow.GetScoreString(j1.CP2_R1);
                cP31Detail.Content = MainWindow.GetScoreString(j1.CP3_R1);

                // Judges 2 to 7 are filled only when GetJudgeCount is at least that judge's
                // number.
                judgeCount = 2;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    cNo2Detail.Visibility = Visibility.Visible;
                    cA12Detail.Visibility = Visibility.Visible;
                    cP12Detail.Visibility = Visibility.Visible;
                    cP22Detail.Visibility = Visibility.Visible;
                    cP32Detail.Visibility = Visibility.Visible;
                    JudgeScore j2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    cA12Detail.Content = MainWindow.GetScoreString(j2.CA1_R1);
                    cP12Detail.Content = MainWindow.GetScoreString(j2.CP1_R1);
                    cP22Detail.Content = MainWindow.GetScoreString(j2.CP2_R1);
                    cP32Detail.Content = MainWindow.GetScoreString(j2.CP3_R1);
                }
                // The third judge's block follows the same pattern.
                judgeCount = 3;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    cNo3Detail.Visibility = Visibility.Visible;
                    cA13Detail.Visibility = Visibility.Visible;
                    cP13Detail.Visibility = Visibility.Visible;
                    cP23Detail.Visibility = Visibility.Visible;
                    cP33Detail.Visibility = Visibility.Visible;
                    JudgeScore j3 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    cA13Detail.Content = MainWindow.GetScoreString(j3.CA1_R1);
                    cP13Detail.Content = MainWindow.GetScoreString(j3.CP1_R1);
                    cP23Detail.Content = MainWindow.GetScoreString(j3.CP2_R1);
                    cP33Detail.Content = MainWindow.GetScoreString(j3.CP3_R1);
                }
                // The fourth judge's block uses the same pattern.
                judgeCount = 4;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    cNo4Detail.Visibility = Visibility.Visible;
                    cA14Detail.Visibility = Visibility.Visible;
                    cP14Detail.Visibility = Visibility.Visible;
                    cP24Detail.Visibility = Visibility.Visible;
                    cP34Detail.Visibility = Visibility.Visible;
                    JudgeScore j4 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    cA14Detail.Content = MainWindow.GetScoreString(j4.CA1_R1);
                    cP14Detail.Content = MainWindow.GetScoreString(j4.CP1_R1);
                    cP24Detail.Content = MainWindow.GetScoreString(j4.CP2_R1);
                    cP34Detail.Content = MainWindow.GetScoreString(j4.CP3_R1);
                }
                // The fifth judge's block uses the same pattern.
                judgeCount = 5;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    cNo5Detail.Visibility = Visibility.Visible;
                    cA15Detail.Visibility = Visibility.Visible;
                    cP15Detail.Visibility = Visibility.Visible;
                    cP25Detail.Visibility = Visibility.Visible;
                    cP35Detail.Visibility = Visibility.Visible;
                    JudgeScore j5 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    cA15Detail.Content = MainWindow.GetScoreString(j5.CA1_R1);
                    cP15Detail.Content = MainWindow.GetScoreString(j5.CP1_R1);
                    cP25Detail.Content = MainWindow.GetScoreString(j5.CP2_R1);
                    cP35Detail.Content = MainWindow.GetScoreString(j5.CP3_R1);
                }
                // The sixth judge's block uses the same pattern.
                judgeCount = 6;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    cNo6Detail.Visibility = Visibility.Visible;
                    cA16Detail.Visibility = Visibility.Visible;
                    cP16Detail.Visibility = Visibility.Visible;
                    cP26Detail.Visibility = Visibility.Visible;
                    cP36Detail.Visibility = Visibility.Visible;
                    JudgeScore j6 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    cA16Detail.Content = MainWindow.GetScoreString(j6.CA1_R1);
                    cP16Detail.Content = MainWindow.GetScoreString(j6.CP1_R1);
                    cP26Detail.Content = MainWindow.GetScoreString(j6.CP2_R1);
                    cP36Detail.Content = MainWindow.GetScoreString(j6.CP3_R1);
                }
                // Judge 7 is the last row, so any count above 7 shows seven rows.
                judgeCount = 7;
                if (m.Data.GetJudgeCount() >= judgeCount)
                {
                    cNo7Detail.Visibility = Visibility.Visible;
                    cA17Detail.Visibility = Visibility.Visible;
                    cP17Detail.Visibility = Visibility.Visible;
                    cP27Detail.Visibility = Visibility.Visible;
                    cP37Detail.Visibility = Visibility.Visible;
                    JudgeScore j7 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, judgeCount);
                    cA17Detail.Content = MainWindow.GetScoreString(j7.CA1_R1);
                    cP17Detail.Content = MainWindow.GetScoreString(j7.CP1_R1);
                    cP27Detail.Content = MainWindow.GetScoreString(j7.CP2_R1);
                    cP37Detail.Content = MainWindow.GetScoreString(j7.CP3_R1);
                }

                // The five-judge threshold and the sum rule are the same as in the five-column
                // branch.
                if (m.Data.GetJudgeCount() >= 5)
                {
                    // The aggregate is read again in this branch. Only its A1 and P per-column
                    // extremes are used, with no A2 values.
                    JudgeScores j = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);
                    int min_A = j.MinA;
                    int max_A = j.MaxA;
                    int min_P = j.MinP;
                    int max_P = j.MaxP;

                    // These are the per-column values added to the shared MinA, MaxA, MinP and
                    // MaxP.
                    int min_cA1 = j.Min_CA1_R1;
                    int max_cA1 = j.Max_CA1_R1;
                    int min_cP1 = j.Min_CP1_R1;
                    int max_cP1 = j.Max_CP1_R1;
                    int min_cP2 = j.Min_CP2_R1;
                    int max_cP2 = j.Max_CP2_R1;
                    int min_cP3 = j.Min_CP3_R1;
                    int max_cP3 = j.Max_CP3_R1;

                    // The same two brushes are built here: white and the #FFAAAAAA gray.
                    SolidColorBrush cWhite = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                    SolidColorBrush cSkyBlue = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFAAAAAA");

                    // Worked example: MinA 1 and Min_CA1_R1 1 give 2, which grays cA12Detail. If
                    // MaxA plus Max_CA1_R1 is also 2, the same single cell is grayed and no other
                    // cell is.
                    cA11Detail.Foreground = (min_A + min_cA1 == 1 || max_A + max_cA1 == 1) ? cSkyBlue : cWhite;
                    cA12Detail.Foreground = (min_A + min_cA1 == 2 || max_A + max_cA1 == 2) ? cSkyBlue : cWhite;
                    cA13Detail.Foreground = (min_A + min_cA1 == 3 || max_A + max_cA1 == 3) ? cSkyBlue : cWhite;
                    cA14Detail.Foreground = (min_A + min_cA1 == 4 || max_A + max_cA1 == 4) ? cSkyBlue : cWhite;
                    cA15Detail.Foreground = (min_A + min_cA1 == 5 || max_A + max_cA1 == 5) ? cSkyBlue : cWhite;
                    cA16Detail.Foreground = (min_A + min_cA1 == 6 || max_A + max_cA1 == 6) ? cSkyBlue : cWhite;
                    cA17Detail.Foreground = (min_A + min_cA1 == 7 || max_A + max_cA1 == 7) ? cSkyBlue : cWhite;

                    // Column P1 adds MinP and MaxP to its own min_cP1 and max_cP1.
                    cP11Detail.Foreground = (min_P + min_cP1 == 1 || max_P + max_cP1 == 1) ? cSkyBlue : cWhite;
                    cP12Detail.Foreground = (min_P + min_cP1 == 2 || max_P + max_cP1 == 2) ? cSkyBlue : cWhite;
                    cP13Detail.Foreground = (min_P + min_cP1 == 3 || max_P + max_cP1 == 3) ? cSkyBlue : cWhite;
                    cP14Detail.Foreground = (min_P + min_cP1 == 4 || max_P + max_cP1 == 4) ? cSkyBlue : cWhite;
                    cP15Detail.Foreground = (min_P + min_cP1 == 5 || max_P + max_cP1 == 5) ? cSkyBlue : cWhite;
                    cP16Detail.Foreground = (min_P + min_cP1 == 6 || max_P + max_cP1 == 6) ? cSkyBlue : cWhite;
                    cP17Detail.Foreground = (min_P + min_cP1 == 7 || max_P + max_cP1 == 7) ? cSkyBlue : cWhite;

                    // Column P2 uses the shared P extremes with min_cP2 and max_cP2.
                    cP21Detail.Foreground = (min_P + min_cP2 == 1 || max_P + max_cP2 == 1) ? cSkyBlue : cWhite;
                    cP22Detail.Foreground = (min_P + min_cP2 == 2 || max_P + max_cP2 == 2) ? cSkyBlue : cWhite;
                    cP23Detail.Foreground = (min_P + min_cP2 == 3 || max_P + max_cP2 == 3) ? cSkyBlue : cWhite;
                    cP24Detail.Foreground = (min_P + min_cP2 == 4 || max_P + max_cP2 == 4) ? cSkyBlue : cWhite;
                    cP25Detail.Foreground = (min_P + min_cP2 == 5 || max_P + max_cP2 == 5) ? cSkyBlue : cWhite;
                    cP26Detail.Foreground = (min_P + min_cP2 == 6 || max_P + max_cP2 == 6) ? cSkyBlue : cWhite;
                    cP27Detail.Foreground = (min_P + min_cP2 == 7 || max_P + max_cP2 == 7) ? cSkyBlue : cWhite;

                    // Column P3 uses the shared P extremes with min_cP3 and max_cP3, which covers
                    // all 28 cells of this table.
                    cP31Detail.Foreground = (min_P + min_cP3 == 1 || max_P + max_cP3 == 1) ? cSkyBlue : cWhite;
                    cP32Detail.Foreground = (min_P + min_cP3 == 2 || max_P + max_cP3 == 2) ? cSkyBlue : cWhite;
                    cP33Detail.Foreground = (min_P + min_cP3 == 3 || max_P + max_cP3 == 3) ? cSkyBlue : cWhite;
                    cP34Detail.Foreground = (min_P + min_cP3 == 4 || max_P + max_cP3 == 4) ? cSkyBlue : cWhite;
                    cP35Detail.Foreground = (min_P + min_cP3 == 5 || max_P + max_cP3 == 5) ? cSkyBlue : cWhite;
                    cP36Detail.Foreground = (min_P + min_cP3 == 6 || max_P + max_cP3 == 6) ? cSkyBlue : cWhite;
                    cP37Detail.Foreground = (min_P + min_cP3 == 7 || max_P + max_cP3 == 7) ? cSkyBlue : cWhite;
                }
                else
                {
                    // With fewer than five judges, all 28 cells go back to white so that no gray
                    // from an earlier call survives.
                    SolidColorBrush cWhite = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                    cA11Detail.Foreground = cWhite;
                    cA12Detail.Foreground = cWhite;
                    cA13Detail.Foreground = cWhite;
                    cA14Detail.Foreground = cWhite;
                    cA15Detail.Foreground = cWhite;
                    cA16Detail.Foreground = cWhite;
                    cA17Detail.Foreground = cWhite;

                    cP11Detail.Foreground = cWhite;
                    cP12Detail.Foreground = cWhite;
                    cP13Detail.Foreground = cWhite;
                    cP14Detail.Foreground = cWhite;
                    cP15Detail.Foreground = cWhite;
                    cP16Detail.Foreground = cWhite;
                    cP17Detail.Foreground = cWhite;

                    cP21Detail.Foreground = cWhite;
                    cP22Detail.Foreground = cWhite;
                    cP23Detail.Foreground = cWhite;
                    cP24Detail.Foreground = cWhite;
                    cP25Detail.Foreground = cWhite;
                    cP26Detail.Foreground = cWhite;
                    cP27Detail.Foreground = cWhite;

                    cP31Detail.Foreground = cWhite;
                    cP32Detail.Foreground = cWhite;
                    cP33Detail.Foreground = cWhite;
                    cP34Detail.Foreground = cWhite;
                    cP35Detail.Foreground = cWhite;
                    cP36Detail.Foreground = cWhite;
                    cP37Detail.Foreground = cWhite;
                }
            }
        }

        /// <summary>
        /// Shows the summary screen: the header labels, the NOC or team label, the name label, and
        /// four score labels. All of them are read from one JudgeScores instance for
        /// m.InGameRound1. No per-judge row is touched here.
        /// </summary>
        public void setDisplayCutoff2(MainWindow m)
        {
            // The header set matches setDisplayCutoff1 except for the background, which is
            // CBackScoreImage here instead of CBackDetailImage.
            CBackScoreImage.Visibility = Visibility.Visible;
            clabelGameNumber.Visibility = Visibility.Visible;
            clabelGameInfo.Visibility = Visibility.Visible;
            clabelTime.Visibility = Visibility.Visible;
            clabelRound1.Visibility = Visibility.Visible;
            clabelRound2.Visibility = Visibility.Visible;

            // The same IsDisplayNocFlag choice as in setDisplayCutoff1 picks between the NOC image
            // and label and the team label.
            if (m.Data.IsDisplayNocFlag())
            {
                cNocImageDetail.Visibility = Visibility.Visible;
                cNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                cTeamDetail.Visibility = Visibility.Visible;
            }
            cNameDetail.Visibility = Visibility.Visible;
            // This takes the same aggregate that setDisplayCutoff1 uses for highlighting, with the
            // same true argument and round.
            JudgeScores j = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);
            // CalculateFinish runs only when IsJudgeFinish returns true for the current judge
            // count, and it must run before the labels below are read. Until then, AvgA, AvgP,
            // FinalPoint and TotalT are shown as JudgeScores already holds them.
            if (j.IsJudgeFinish(m.Data.GetJudgeCount()))
                j.CalculateFinish(m.Data.GetJudgeCount());

            // All four score labels are made visible whether or not CalculateFinish ran above.
            cAScore.Visibility = Visibility.Visible;
            cPScore.Visibility = Visibility.Visible;
            cTScore.Visibility = Visibility.Visible;
            cTTScore.Visibility = Visibility.Visible;
            // The two averages and FinalPoint go through GetScoreString2. TotalT goes through
            // GetScoreString, the formatter used for the per-judge cells in setDisplayCutoff1.
            cAScore.Content = MainWindow.GetScoreString2(j.AvgA);
            cPScore.Content = MainWindow.GetScoreString2(j.AvgP);
            cTScore.Content = MainWindow.GetScoreString2(j.FinalPoint);
            // TotalT is the one summary value formatted with GetScoreString rather than
            // GetScoreString2.
            cTTScore.Content = MainWindow.GetScoreString(j.TotalT);
        }
    }
}
