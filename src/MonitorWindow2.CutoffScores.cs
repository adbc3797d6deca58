/*
 * Fills this window's cutoff views from the main window's current game data. setDisplayCutoff1
 * builds a per-judge table. It turns on the header labels and either the NOC image and label or
 * the team label. Then, based on whether m.Game is "4", it fills one of two grids: five score
 * columns on controls prefixed p, or four on controls prefixed c. It fills one row per judge up to
 * seven, and greys two cells per column once at least five judges are counted. setDisplayCutoff2
 * shows a summary of averaged and total scores taken from the same JudgeScores source, and neither
 * method sets any control back to hidden.
 */
using ExcelDataReader;
using System;
using System.Windows;
using System.Windows.Controls;
namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MonitorWindow2 : Window
    {
        //--- set cutt-off visible of detail 
        public void setDisplayCutoff1(MainWindow m)
        {
            // These header labels are the same ones setDisplayCutoff2 turns on. Because nothing
            // here hides a control, either view can follow the other without its headers
            // disappearing.
            CBackDetailImage.Visibility = Visibility.Visible;     // canvas display

            clabelGameNumber.Visibility = Visibility.Visible;
            clabelGameInfo.Visibility = Visibility.Visible;
            clabelTime.Visibility = Visibility.Visible;
            clabelRound1.Visibility = Visibility.Visible;
            clabelRound2.Visibility = Visibility.Visible;

            // The flag picks the identity display: true shows the NOC image plus the NOC label,
            // false shows only the team label. The other pair is not hidden, so if the flag
            // changes between calls, both can end up visible.
            if (m.Data.IsDisplayNocFlag())
            {
                cNocImageDetail.Visibility = Visibility.Visible;
                cNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                cTeamDetail.Visibility = Visibility.Visible;
            }

            // The name label is shown in both identity modes.
            cNameDetail.Visibility = Visibility.Visible;
            // Game is compared as a string, and only the exact value "4" takes the five-column
            // branch (A1, A2, P1, P2, P3). Any other value, null included, goes to the four-column
            // c grid below, because "4".Equals(null) is false.
            if ("4".Equals(m.Game))
            {
                // Column headers for the p grid; the per-row cells below carry the same column
                // letters plus the row number.
                pNoDetail.Visibility = Visibility.Visible;
                pA1Detail.Visibility = Visibility.Visible;
                pA2Detail.Visibility = Visibility.Visible;
                pP1Detail.Visibility = Visibility.Visible;
                pP2Detail.Visibility = Visibility.Visible;
                pP3Detail.Visibility = Visibility.Visible;

                // Row 1 is filled without checking GetJudgeCount, so it appears even when the
                // count is zero. Rows 2 to 7 each need a count at least equal to their row number.
                // The variable i serves both as the judge index for the lookup and as that
                // threshold.
                int i = 1;
                pNo1Detail.Visibility = Visibility.Visible;
                pA11Detail.Visibility = Visibility.Visible;
                pA21Detail.Visibility = Visibility.Visible;
                pP11Detail.Visibility = Visibility.Visible;
                pP21Detail.Visibility = Visibility.Visible;
                pP31Detail.Visibility = Visibility.Visible;
                // Each row reads the _R1 fields of its JudgeScore, with the round taken from
                // m.InGameRound1. Since the judge number i selects the source, row n always shows
                // judge n.
                JudgeScore j1 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                pA11Detail.Content = MainWindow.GetScoreString(j1.CA1_R1);
                pA21Detail.Content = MainWindow.GetScoreString(j1.CA2_R1);
                pP11Detail.Content = MainWindow.GetScoreString(j1.CP1_R1);
                pP21Detail.Content = MainWindow.GetScoreString(j1.CP2_R1);
                pP31Detail.Content = MainWindow.GetScoreString(j1.CP3_R1);

                i = 2;
                // With a count of 3, for example, blocks 2 and 3 run and blocks 4 to 7 are
                // skipped. Rows 4 to 7 then keep whatever content and visibility they had before
                // this call.
                if (m.Data.GetJudgeCount() >= i)
                {
                    pNo2Detail.Visibility = Visibility.Visible;
                    pA12Detail.Visibility = Visibility.Visible;
                    pA22Detail.Visibility = Visibility.Visible;
                    pP12Detail.Visibility = Visibility.Visible;
                    pP22Detail.Visibility = Visibility.Visible;
                    pP32Detail.Visibility = Visibility.Visible;
                    JudgeScore j2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    pA12Detail.Content = MainWindow.GetScoreString(j2.CA1_R1);
                    pA22Detail.Content = MainWindow.GetScoreString(j2.CA2_R1);
                    pP12Detail.Content = MainWindow.GetScoreString(j2.CP1_R1);
                    pP22Detail.Content = MainWindow.GetScoreString(j2.CP2_R1);
                    pP32Detail.Content = MainWindow.GetScoreString(j2.CP3_R1);
                }

                i = 3;
                if (m.Data.GetJudgeCount() >= i)
                {
                    pNo3Detail.Visibility = Visibility.Visible;
                    pA13Detail.Visibility = Visibility.Visible;
                    pA23Detail.Visibility = Visibility.Visible;
                    pP13Detail.Visibility = Visibility.Visible;
                    pP23Detail.Visibility = Visibility.Visible;
                    pP33Detail.Visibility = Visibility.Visible;
                    JudgeScore j3 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    pA13Detail.Content = MainWindow.GetScoreString(j3.CA1_R1);
                    pA23Detail.Content = MainWindow.GetScoreString(j3.CA2_R1);
                    pP13Detail.Content = MainWindow.GetScoreString(j3.CP1_R1);
                    pP23Detail.Content = MainWindow.GetScoreString(j3.CP2_R1);
                    pP33Detail.Content = MainWindow.GetScoreString(j3.CP3_R1);
                }

                i = 4;
                if (m.Data.GetJudgeCount() >= i)
                {
                    pNo4Detail.Visibility = Visibility.Visible;
                    pA14Detail.Visibility = Visibility.Visible;
                    pA24Detail.Visibility = Visibility.Visible;
                    pP14Detail.Visibility = Visibility.Visible;
                    pP24Detail.Visibility = Visibility.Visible;
                    pP34Detail.Visibility = Visibility.Visible;
                    JudgeScore j4 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    pA14Detail.Content = MainWindow.GetScoreString(j4.CA1_R1);
                    pA24Detail.Content = MainWindow.GetScoreString(j4.CA2_R1);
                    pP14Detail.Content = MainWindow.GetScoreString(j4.CP1_R1);
                    pP24Detail.Content = MainWindow.GetScoreString(j4.CP2_R1);
                    pP34Detail.Content = MainWindow.GetScoreString(j4.CP3_R1);
                }

                i = 5;
                if (m.Data.GetJudgeCount() >= i)
                {
                    pNo5Detail.Visibility = Visibility.Visible;
                    pA15Detail.Visibility = Visibility.Visible;
                    pA25Detail.Visibility = Visibility.Visible;
                    pP15Detail.Visibility = Visibility.Visible;
                    pP25Detail.Visibility = Visibility.Visible;
                    pP35Detail.Visibility = Visibility.Visible;
                    JudgeScore j5 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    pA15Detail.Content = MainWindow.GetScoreString(j5.CA1_R1);
                    pA25Detail.Content = MainWindow.GetScoreString(j5.CA2_R1);
                    pP15Detail.Content = MainWindow.GetScoreString(j5.CP1_R1);
                    pP25Detail.Content = MainWindow.GetScoreString(j5.CP2_R1);
                    pP35Detail.Content = MainWindow.GetScoreString(j5.CP3_R1);
                }

                i = 6;
                if (m.Data.GetJudgeCount() >= i)
                {
                    pNo6Detail.Visibility = Visibility.Visible;
                    pA16Detail.Visibility = Visibility.Visible;
                    pA26Detail.Visibility = Visibility.Visible;
                    pP16Detail.Visibility = Visibility.Visible;
                    pP26Detail.Visibility = Visibility.Visible;
                    pP36Detail.Visibility = Visibility.Visible;
                    JudgeScore j6 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    pA16Detail.Content = MainWindow.GetScoreString(j6.CA1_R1);
                    pA26Detail.Content = MainWindow.GetScoreString(j6.CA2_R1);
                    pP16Detail.Content = MainWindow.GetScoreString(j6.CP1_R1);
                    pP26Detail.Content = MainWindow.GetScoreString(j6.CP2_R1);
                    pP36Detail.Content = MainWindow.GetScoreString(j6.CP3_R1);
                }

                i = 7;
                if (m.Data.GetJudgeCount() >= i)
                {
                    pNo7Detail.Visibility = Visibility.Visible;
                    pA17Detail.Visibility = Visibility.Visible;
                    pA27Detail.Visibility = Visibility.Visible;
                    pP17Detail.Visibility = Visibility.Visible;
                    pP27Detail.Visibility = Visibility.Visible;
                    pP37Detail.Visibility = Visibility.Visible;
                    JudgeScore j7 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    pA17Detail.Content = MainWindow.GetScoreString(j7.CA1_R1);
                    pA27Detail.Content = MainWindow.GetScoreString(j7.CA2_R1);
                    pP17Detail.Content = MainWindow.GetScoreString(j7.CP1_R1);
                    pP27Detail.Content = MainWindow.GetScoreString(j7.CP2_R1);
                    pP37Detail.Content = MainWindow.GetScoreString(j7.CP3_R1);
                }
                // Greying needs at least five judges. With fewer, the else branch resets every
                // cell to white, so grey left by an earlier call with more judges does not carry
                // over.
                if (m.Data.GetJudgeCount() >= 5)
                {
                    // The aggregate is fetched with the same arguments as the per-judge lookups
                    // above, so its values refer to the same round's rows.
                    JudgeScores j = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);
                    // A cell is greyed when its row number equals a base plus the column's offset.
                    // The A columns add minA or maxA to their own Min_ or Max_ value, and the P
                    // columns do the same with minP or maxP.
                    int minA = j.MinA, maxA = j.MaxA, minP = j.MinP, maxP = j.MaxP;
                    int CA1_Min = j.Min_CA1_R1;
                    int CA1_Max = j.Max_CA1_R1;
                    int CA2_Min = j.Min_CA2_R1;
                    int CA2_Max = j.Max_CA2_R1;
                    int CP1_Min = j.Min_CP1_R1;
                    int CP1_Max = j.Max_CP1_R1;
                    int CP2_Min = j.Min_CP2_R1;
                    int CP2_Max = j.Max_CP2_R1;
                    int CP3_Min = j.Min_CP3_R1;
                    int CP3_Max = j.Max_CP3_R1;

                    // BrushConverter parses ARGB hex, giving scb1 as opaque white for normal cells
                    // and scb2 as opaque grey for marked cells. New brushes are built on every
                    // call.
                    System.Windows.Media.SolidColorBrush scb1 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                    System.Windows.Media.SolidColorBrush scb2 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFAAAAAA");

                    // Take minA 0 with CA1_Min 2, and maxA 0 with CA1_Max 5. The sums are 2 and 5,
                    // so pA12Detail and pA15Detail turn grey and the other five A1 cells white. At
                    // most two cells per column go grey: one if both sums hit the same row, none
                    // if a sum falls outside 1 to 7.
                    pA11Detail.Foreground = (minA + CA1_Min == 1 || maxA + CA1_Max == 1) ? scb2 : scb1;
                    pA12Detail.Foreground = (minA + CA1_Min == 2 || maxA + CA1_Max == 2) ? scb2 : scb1;
                    pA13Detail.Foreground = (minA + CA1_Min == 3 || maxA + CA1_Max == 3) ? scb2 : scb1;
                    pA14Detail.Foreground = (minA + CA1_Min == 4 || maxA + CA1_Max == 4) ? scb2 : scb1;
                    pA15Detail.Foreground = (minA + CA1_Min == 5 || maxA + CA1_Max == 5) ? scb2 : scb1;
                    pA16Detail.Foreground = (minA + CA1_Min == 6 || maxA + CA1_Max == 6) ? scb2 : scb1;
                    pA17Detail.Foreground = (minA + CA1_Min == 7 || maxA + CA1_Max == 7) ? scb2 : scb1;

                    // A2 uses the same minA and maxA bases as A1 but its own CA2 offsets, so its
                    // grey cells can sit on different rows from A1's.
                    pA21Detail.Foreground = (minA + CA2_Min == 1 || maxA + CA2_Max == 1) ? scb2 : scb1;
                    pA22Detail.Foreground = (minA + CA2_Min == 2 || maxA + CA2_Max == 2) ? scb2 : scb1;
                    pA23Detail.Foreground = (minA + CA2_Min == 3 || maxA + CA2_Max == 3) ? scb2 : scb1;
                    pA24Detail.Foreground = (minA + CA2_Min == 4 || maxA + CA2_Max == 4) ? scb2 : scb1;
                    pA25Detail.Foreground = (minA + CA2_Min == 5 || maxA + CA2_Max == 5) ? scb2 : scb1;
                    pA26Detail.Foreground = (minA + CA2_Min == 6 || maxA + CA2_Max == 6) ? scb2 : scb1;
                    pA27Detail.Foreground = (minA + CA2_Min == 7 || maxA + CA2_Max == 7) ? scb2 : scb1;

                    //------점수----
                    pP11Detail.Foreground = (minP + CP1_Min == 1 || maxP + CP1_Max == 1) ? scb2 : scb1;
                    // The three P columns share the minP and maxP bases and differ only in their
                    // CP1, CP2 and CP3 offsets.
                    pP12Detail.Foreground = (minP + CP1_Min == 2 || maxP + CP1_Max == 2) ? scb2 : scb1;
                    pP13Detail.Foreground = (minP + CP1_Min == 3 || maxP + CP1_Max == 3) ? scb2 : scb1;
                    pP14Detail.Foreground = (minP + CP1_Min == 4 || maxP + CP1_Max == 4) ? scb2 : scb1;
                    pP15Detail.Foreground = (minP + CP1_Min == 5 || maxP + CP1_Max == 5) ? scb2 : scb1;
                    pP16Detail.Foreground = (minP + CP1_Min == 6 || maxP + CP1_Max == 6) ? scb2 : scb1;
                    pP17Detail.Foreground = (minP + CP1_Min == 7 || maxP + CP1_Max == 7) ? scb2 : scb1;

                    // For P2, minP 1 with CP2_Min 1 gives row 2, and maxP 2 with CP2_Max 4 gives
                    // row 6; those two cells go grey.
                    pP21Detail.Foreground = (minP + CP2_Min == 1 || maxP + CP2_Max == 1) ? scb2 : scb1;
                    pP22Detail.Foreground = (minP + CP2_Min == 2 || maxP + CP2_Max == 2) ? scb2 : scb1;
                    pP23Detail.Foreground = (minP + CP2_Min == 3 || maxP + CP2_Max == 3) ? scb2 : scb1;
                    pP24Detail.Foreground = (minP + CP2_Min == 4 || maxP + CP2_Max == 4) ? scb2 : scb1;
                    pP25Detail.Foreground = (minP + CP2_Min == 5 || maxP + CP2_Max == 5) ? scb2 : scb1;
                    pP26Detail.Foreground = (minP + CP2_Min == 6 || maxP + CP2_Max == 6) ? scb2 : scb1;
                    pP27Detail.Foreground = (minP + CP2_Min == 7 || maxP + CP2_Max == 7) ? scb2 : scb1;

                    // Rows beyond the judge count still get a foreground here. This call does not
                    // make them visible, so the colour shows only if they already were.
                    pP31Detail.Foreground = (minP + CP3_Min == 1 || maxP + CP3_Max == 1) ? scb2 : scb1;
                    pP32Detail.Foreground = (minP + CP3_Min == 2 || maxP + CP3_Max == 2) ? scb2 : scb1;
                    pP33Detail.Foreground = (minP + CP3_Min == 3 || maxP + CP3_Max == 3) ? scb2 : scb1;
                    pP34Detail.Foreground = (minP + CP3_Min == 4 || maxP + CP3_Max == 4) ? scb2 : scb1;
                    pP35Detail.Foreground = (minP + CP3_Min == 5 || maxP + CP3_Max == 5) ? scb2 : scb1;
                    pP36Detail.Foreground = (minP + CP3_Min == 6 || maxP + CP3_Max == 6) ? scb2 : scb1;
                    pP37Detail.Foreground = (minP + CP3_Min == 7 || maxP + CP3_Max == 7) ? scb2 : scb1;
                 }
                else
                {
                    // Only white is needed on this path. The chained assignments give all seven
                    // rows of each column the same brush instance.
                    System.Windows.Media.SolidColorBrush scb1 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                    pA11Detail.Foreground = pA12Detail.Foreground = pA13Detail.Foreground = pA14Detail.Foreground = pA15Detail.Foreground = pA16Detail.Foreground = pA17Detail.Foreground = scb1;
                    pA21Detail.Foreground = pA22Detail.Foreground = pA23Detail.Foreground = pA24Detail.Foreground = pA25Detail.Foreground = pA26Detail.Foreground = pA27Detail.Foreground = scb1;

                    pP11Detail.Foreground = pP12Detail.Foreground = pP13Detail.Foreground = pP14Detail.Foreground = pP15Detail.Foreground = pP16Detail.Foreground = pP17Detail.Foreground = scb1;
                    pP21Detail.Foreground = pP22Detail.Foreground = pP23Detail.Foreground = pP24Detail.Foreground = pP25Detail.Foreground = pP26Detail.Foreground = pP27Detail.Foreground = scb1;
                    pP31Detail.Foreground = pP32Detail.Foreground = pP33Detail.Foreground = pP34Detail.Foreground = pP35Detail.Foreground = pP36Detail.Foreground = pP37Detail.Foreground = scb1;
                }
            }
            else
            {
                // Four-column layout for any game value other than "4": A1 plus P1 to P3 with no
                // A2 column. It otherwise follows the same row and greying rules as the p grid
                // above.
                cNoDetail.Visibility = Visibility.Visible;
                cA1Detail.Visibility = Visibility.Visible;
                cP1Detail.Visibility = Visibility.Visible;
                cP2Detail.Visibility = Visibility.Visible;
                cP3Detail.Visibility = Visibility.Visible;

                // As in the p grid, row 1 is filled even if GetJudgeCount returns zero or less,
                // and i is both judge index and row threshold.
                int i = 1;
                cNo1Detail.Visibility = Visibility.Visible;
                cA11Detail.Visibility = Visibility.Visible;
                cP11Detail.Visibility = Visibility.Visible;
                cP21Detail.Visibility = Visibility.Visible;
                cP31Detail.Visibility = Visibility.Visible;
                JudgeScore j1 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                cA11Detail.Content = MainWindow.GetScoreString(j1.CA1_R1);
                cP11Detail.Content = MainWindow.GetScoreString(j1.CP1_R1);
                cP21Detail.Content = MainWindow.GetScoreString(j1.CP2_R1);
                cP31Detail.Content = MainWindow.GetScoreString(j1.CP3_R1);

                // Each later block repeats the threshold check. For a count of 6, rows 2 to 6 are
                // filled and row 7 is skipped.
                i = 2;
                if (m.Data.GetJudgeCount() >= i)
                {
                    cNo2Detail.Visibility = Visibility.Visible;
                    cA12Detail.Visibility = Visibility.Visible;
                    cP12Detail.Visibility = Visibility.Visible;
                    cP22Detail.Visibility = Visibility.Visible;
                    cP32Detail.Visibility = Visibility.Visible;
                    JudgeScore j2 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    cA12Detail.Content = MainWindow.GetScoreString(j2.CA1_R1);
                    cP12Detail.Content = MainWindow.GetScoreString(j2.CP1_R1);
                    cP22Detail.Content = MainWindow.GetScoreString(j2.CP2_R1);
                    cP32Detail.Content = MainWindow.GetScoreString(j2.CP3_R1);
                }

                i = 3;
                if (m.Data.GetJudgeCount() >= i)
                {
                    cNo3Detail.Visibility = Visibility.Visible;
                    cA13Detail.Visibility = Visibility.Visible;
                    cP13Detail.Visibility = Visibility.Visible;
                    cP23Detail.Visibility = Visibility.Visible;
                    cP33Detail.Visibility = Visibility.Visible;
                    JudgeScore j3 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    cA13Detail.Content = MainWindow.GetScoreString(j3.CA1_R1);
                    cP13Detail.Content = MainWindow.GetScoreString(j3.CP1_R1);
                    cP23Detail.Content = MainWindow.GetScoreString(j3.CP2_R1);
                    cP33Detail.Content = MainWindow.GetScoreString(j3.CP3_R1);
                }

                i = 4;
                if (m.Data.GetJudgeCount() >= i)
                {
                    cNo4Detail.Visibility = Visibility.Visible;
                    cA14Detail.Visibility = Visibility.Visible;
                    cP14Detail.Visibility = Visibility.Visible;
                    cP24Detail.Visibility = Visibility.Visible;
                    cP34Detail.Visibility = Visibility.Visible;
                    JudgeScore j4 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    cA14Detail.Content = MainWindow.GetScoreString(j4.CA1_R1);
                    cP14Detail.Content = MainWindow.GetScoreString(j4.CP1_R1);
                    cP24Detail.Content = MainWindow.GetScoreString(j4.CP2_R1);
                    cP34Detail.Content = MainWindow.GetScoreString(j4.CP3_R1);
                }

                i = 5;
                if (m.Data.GetJudgeCount() >= i)
                {
                    cNo5Detail.Visibility = Visibility.Visible;
                    cA15Detail.Visibility = Visibility.Visible;
                    cP15Detail.Visibility = Visibility.Visible;
                    cP25Detail.Visibility = Visibility.Visible;
                    cP35Detail.Visibility = Visibility.Visible;
                    JudgeScore j5 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    cA15Detail.Content = MainWindow.GetScoreString(j5.CA1_R1);
                    cP15Detail.Content = MainWindow.GetScoreString(j5.CP1_R1);
                    cP25Detail.Content = MainWindow.GetScoreString(j5.CP2_R1);
                    cP35Detail.Content = MainWindow.GetScoreString(j5.CP3_R1);
                }

                i = 6;
                if (m.Data.GetJudgeCount() >= i)
                {
                    cNo6Detail.Visibility = Visibility.Visible;
                    cA16Detail.Visibility = Visibility.Visible;
                    cP16Detail.Visibility = Visibility.Visible;
                    cP26Detail.Visibility = Visibility.Visible;
                    cP36Detail.Visibility = Visibility.Visible;
                    JudgeScore j6 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    cA16Detail.Content = MainWindow.GetScoreString(j6.CA1_R1);
                    cP16Detail.Content = MainWindow.GetScoreString(j6.CP1_R1);
                    cP26Detail.Content = MainWindow.GetScoreString(j6.CP2_R1);
                    cP36Detail.Content = MainWindow.GetScoreString(j6.CP3_R1);
                }

                i = 7;
                if (m.Data.GetJudgeCount() >= i)
                {
                    cNo7Detail.Visibility = Visibility.Visible;
                    cA17Detail.Visibility = Visibility.Visible;
                    cP17Detail.Visibility = Visibility.Visible;
                    cP27Detail.Visibility = Visibility.Visible;
                    cP37Detail.Visibility = Visibility.Visible;
                    JudgeScore j7 = m.Data.SelectedGameInfo.GetJudgeScore(true, m.InGameRound1, i);
                    cA17Detail.Content = MainWindow.GetScoreString(j7.CA1_R1);
                    cP17Detail.Content = MainWindow.GetScoreString(j7.CP1_R1);
                    cP27Detail.Content = MainWindow.GetScoreString(j7.CP2_R1);
                    cP37Detail.Content = MainWindow.GetScoreString(j7.CP3_R1);
                }
                // Same five-judge threshold as the p grid. With four judges, for example, the else
                // branch whitens every c cell.
                if (m.Data.GetJudgeCount() >= 5)
                {
                   // No CA2 offset is read here because the c grid has no A2 column, so minA and
                   // maxA apply only to the A1 column.
                   JudgeScores j = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);
                    int minA = j.MinA, maxA = j.MaxA, minP = j.MinP, maxP = j.MaxP;
                    int CA1_Min = j.Min_CA1_R1;
                    int CA1_Max = j.Max_CA1_R1;
                    int CP1_Min = j.Min_CP1_R1;
                    int CP1_Max = j.Max_CP1_R1;
                    int CP2_Min = j.Min_CP2_R1;
                    int CP2_Max = j.Max_CP2_R1;
                    int CP3_Min = j.Min_CP3_R1;
                    int CP3_Max = j.Max_CP3_R1;

                    System.Windows.Media.SolidColorBrush scb1 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                    System.Windows.Media.SolidColorBrush scb2 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFAAAAAA");

                    // Here minA 1 plus CA1_Min 0 gives 1, and maxA 3 plus CA1_Max 4 gives 7. So
                    // cA11Detail and cA17Detail are grey and rows 2 to 6 white.
                    cA11Detail.Foreground = (minA + CA1_Min == 1 || maxA + CA1_Max == 1) ? scb2 : scb1;
                    cA12Detail.Foreground = (minA + CA1_Min == 2 || maxA + CA1_Max == 2) ? scb2 : scb1;
                    cA13Detail.Foreground = (minA + CA1_Min == 3 || maxA + CA1_Max == 3) ? scb2 : scb1;
                    cA14Detail.Foreground = (minA + CA1_Min == 4 || maxA + CA1_Max == 4) ? scb2 : scb1;
                    cA15Detail.Foreground = (minA + CA1_Min == 5 || maxA + CA1_Max == 5) ? scb2 : scb1;
                    cA16Detail.Foreground = (minA + CA1_Min == 6 || maxA + CA1_Max == 6) ? scb2 : scb1;
                    cA17Detail.Foreground = (minA + CA1_Min == 7 || maxA + CA1_Max == 7) ? scb2 : scb1;

                    //------점수----
                    cP11Detail.Foreground = (minP + CP1_Min == 1 || maxP + CP1_Max == 1) ? scb2 : scb1;
                    // P1 cells compare the row number with minP plus CP1_Min and with maxP plus
                    // CP1_Max.
                    cP12Detail.Foreground = (minP + CP1_Min == 2 || maxP + CP1_Max == 2) ? scb2 : scb1;
                    cP13Detail.Foreground = (minP + CP1_Min == 3 || maxP + CP1_Max == 3) ? scb2 : scb1;
                    cP14Detail.Foreground = (minP + CP1_Min == 4 || maxP + CP1_Max == 4) ? scb2 : scb1;
                    cP15Detail.Foreground = (minP + CP1_Min == 5 || maxP + CP1_Max == 5) ? scb2 : scb1;
                    cP16Detail.Foreground = (minP + CP1_Min == 6 || maxP + CP1_Max == 6) ? scb2 : scb1;
                    cP17Detail.Foreground = (minP + CP1_Min == 7 || maxP + CP1_Max == 7) ? scb2 : scb1;
                   
                    // P2 cells use minP and maxP with the CP2 offsets. A sum of 0 or above 7
                    // matches no row and leaves the whole column white.
                    cP21Detail.Foreground = (minP + CP2_Min == 1 || maxP + CP2_Max == 1) ? scb2 : scb1;
                    cP22Detail.Foreground = (minP + CP2_Min == 2 || maxP + CP2_Max == 2) ? scb2 : scb1;
                    cP23Detail.Foreground = (minP + CP2_Min == 3 || maxP + CP2_Max == 3) ? scb2 : scb1;
                    cP24Detail.Foreground = (minP + CP2_Min == 4 || maxP + CP2_Max == 4) ? scb2 : scb1;
                    cP25Detail.Foreground = (minP + CP2_Min == 5 || maxP + CP2_Max == 5) ? scb2 : scb1;
                    cP26Detail.Foreground = (minP + CP2_Min == 6 || maxP + CP2_Max == 6) ? scb2 : scb1;
                    cP27Detail.Foreground = (minP + CP2_Min == 7 || maxP + CP2_Max == 7) ? scb2 : scb1;

                    // P3 follows the same pattern with the CP3 offsets, and it is the last column
                    // the c grid colours.
                    cP31Detail.Foreground = (minP + CP3_Min == 1 || maxP + CP3_Max == 1) ? scb2 : scb1;
                    cP32Detail.Foreground = (minP + CP3_Min == 2 || maxP + CP3_Max == 2) ? scb2 : scb1;
                    cP33Detail.Foreground = (minP + CP3_Min == 3 || maxP + CP3_Max == 3) ? scb2 : scb1;
                    cP34Detail.Foreground = (minP + CP3_Min == 4 || maxP + CP3_Max == 4) ? scb2 : scb1;
                    cP35Detail.Foreground = (minP + CP3_Min == 5 || maxP + CP3_Max == 5) ? scb2 : scb1;
                    cP36Detail.Foreground = (minP + CP3_Min == 6 || maxP + CP3_Max == 6) ? scb2 : scb1;
                    cP37Detail.Foreground = (minP + CP3_Min == 7 || maxP + CP3_Max == 7) ? scb2 : scb1;
                }
                else
                {
                    // Resets every c cell to white when fewer than five judges are counted,
                    // clearing grey left from an earlier call.
                    System.Windows.Media.SolidColorBrush scb1 = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                    cA11Detail.Foreground = cA12Detail.Foreground = cA13Detail.Foreground = cA14Detail.Foreground = cA15Detail.Foreground = cA16Detail.Foreground = cA17Detail.Foreground = scb1;

                    cP11Detail.Foreground = cP12Detail.Foreground = cP13Detail.Foreground = cP14Detail.Foreground = cP15Detail.Foreground = cP16Detail.Foreground = cP17Detail.Foreground = scb1;
                    cP21Detail.Foreground = cP22Detail.Foreground = cP23Detail.Foreground = cP24Detail.Foreground = cP25Detail.Foreground = cP26Detail.Foreground = cP27Detail.Foreground = scb1;
                    cP31Detail.Foreground = cP32Detail.Foreground = cP33Detail.Foreground = cP34Detail.Foreground = cP35Detail.Foreground = cP36Detail.Foreground = cP37Detail.Foreground = scb1;
                }
            }
        }

        /// <summary>
        /// Switches to the summary view: the score background, the same header and identity labels
        /// as setDisplayCutoff1, and four score labels. All four are filled from one JudgeScores
        /// object for the round in m.InGameRound1. Unlike the detail view, it does not branch on
        /// m.Game or on the judge count per row.
        /// </summary>
        public void setDisplayCutoff2(MainWindow m)
        {
            CBackScoreImage.Visibility = Visibility.Visible;     // canvas display
            clabelGameNumber.Visibility = Visibility.Visible;
            clabelGameInfo.Visibility = Visibility.Visible;
            clabelTime.Visibility = Visibility.Visible;
            clabelRound1.Visibility = Visibility.Visible;
            clabelRound2.Visibility = Visibility.Visible;

            // Same identity choice as in setDisplayCutoff1. The other pair is not hidden, so a
            // flag change between calls can leave both visible.
            if (m.Data.IsDisplayNocFlag())
            {
                cNocImageDetail.Visibility = Visibility.Visible;
                cNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                cTeamDetail.Visibility = Visibility.Visible;
            }

            // The name label is shown whichever identity display was chosen.
            cNameDetail.Visibility = Visibility.Visible;

            // The aggregate is fetched once and reused for all four labels, so they all come from
            // the same object.
            JudgeScores j = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);
            // CalculateFinish runs only when IsJudgeFinish returns true for the current judge
            // count. Its result is not used, but the reads below follow it, so any values it
            // stores in j are what the labels show. When the check is false, the labels show
            // whatever AvgA, AvgP, FinalPoint and TotalT already hold.
            if (j.IsJudgeFinish(m.Data.GetJudgeCount())) j.CalculateFinish(m.Data.GetJudgeCount());
            // All four score labels are made visible whether or not the finish check passed.
            cAScore.Visibility = Visibility.Visible;
            cPScore.Visibility = Visibility.Visible;
            cTScore.Visibility = Visibility.Visible;
            cTTScore.Visibility = Visibility.Visible;
            // AvgA, AvgP and FinalPoint go through GetScoreString2.
            cAScore.Content = MainWindow.GetScoreString2(j.AvgA);
            cPScore.Content = MainWindow.GetScoreString2(j.AvgP);
            cTScore.Content = MainWindow.GetScoreString2(j.FinalPoint);
            // TotalT uses GetScoreString, the same formatter as the per-judge cells, rather than
            // GetScoreString2 like the three labels above.
            cTTScore.Content = MainWindow.GetScoreString(j.TotalT);
        }
    }
}
