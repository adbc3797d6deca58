/*
 * Fills the per-judge score grid on this monitor window for the current match and round. It has
 * two layouts: when SelectedGameInfo.Game is "2" it uses one A column and three P columns, and
 * otherwise it uses A1, A2, P1, P2 and P3 columns. Everything comes from the MainWindow passed in:
 * the judge count and NOC flag from m.Data, per-judge scores from m.Data.SelectedGameInfo for
 * round m.InGameRound1, and the Chung/Hong side choice from the static MainWindow.sData. For each
 * judge from 1 to 7 that the count allows, the method picks one of three label sets by count,
 * makes that row visible and writes each side's scores, or blank text when a lookup returns null.
 * With five or more judges it then greys the unsuffixed score labels whose judge number matches a
 * min or max sum from GetJudgeScores. With fewer judges it resets all of those labels to white.
 */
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

        /// <summary>
        /// Rewrites text and colours in one pass from m's current data and stores nothing in fields
        /// of its own. Every Visibility assignment here sets Visible and none sets Collapsed or
        /// Hidden. Rows or label sets made visible by an earlier call, for example with a higher
        /// judge count, stay as they were. Like any code that touches WPF controls, it must run on
        /// the thread that owns this window.
        /// </summary>
        public void setDisplayTournaments1(MainWindow m)
        {
            // isChung is read from the static MainWindow.sData, while every other value in this
            // method comes from m.Data. Chung-column lookups pass isChung and Hong-column lookups
            // pass its negation. When IsChungFirst returns false, the Chung labels therefore show
            // the scores fetched with false, and the Hong labels show those fetched with true.
            var isChung = MainWindow.sData.IsChungFirst();

            /***************************디스플레이 경기 정보****************************************/
            labelGameNumber.Visibility = Visibility.Visible;
            // These five match-information labels become visible on every call, whatever the game
            // type or judge count. This method sets only their visibility and never writes their
            // content.
            labelGameInfo.Visibility = Visibility.Visible;
            labelTime.Visibility = Visibility.Visible;
            labelRound1.Visibility = Visibility.Visible;
            labelRound2.Visibility = Visibility.Visible;
            // The NOC flag decides which identity elements appear for each competitor. With the
            // flag on, the NOC image and NOC text show for both sides. With the flag off, only the
            // team labels show.
            if(m.Data.IsDisplayNocFlag() == true)
            {
                chungNocImageDetail.Visibility = Visibility.Visible;
                chungNocDetail.Visibility = Visibility.Visible;
                hongNocImageDetail.Visibility = Visibility.Visible;
                hongNocDetail.Visibility = Visibility.Visible;
            }
            else
            {
                // Team labels are shown when IsDisplayNocFlag returns false. The NOC image and
                // text labels are not assigned on this path.
                chungTeamDetail.Visibility = Visibility.Visible;
                hongTeamDetail.Visibility = Visibility.Visible;
            }
            // Both name labels become visible in either NOC mode and in both score layouts, since
            // they sit outside every branch.
            chungNameDetail.Visibility = Visibility.Visible;
            hongNameDetail.Visibility = Visibility.Visible;
            // The test is a plain string comparison on Game. Only the exact text "2" selects the
            // four-column layout. Any other value, null included, falls to the PT branch, which
            // adds an A2 column and reads CA2_R1 as well.
            if(m.Data.SelectedGameInfo.Game == "2")
            {
                // The column headers, which SetLanguage labels.
                labelChungNo1Detail.Visibility = Visibility.Visible;
                // This is the header row of the four-column layout. Unlike the PT header further
                // down, it has no A2 header, and the score rows in this branch likewise never read
                // CA2_R1.
                labelChungA1Detail.Visibility = Visibility.Visible;
                labelChungP1Detail.Visibility = Visibility.Visible;
                labelChungP2Detail.Visibility = Visibility.Visible;
                labelChungP3Detail.Visibility = Visibility.Visible;
                labelHongNo1Detail.Visibility = Visibility.Visible;
                labelHongA1Detail.Visibility = Visibility.Visible;
                labelHongP1Detail.Visibility = Visibility.Visible;
                labelHongP2Detail.Visibility = Visibility.Visible;
                labelHongP3Detail.Visibility = Visibility.Visible;
                // judge is the 1-based judge number for each block and is passed straight to
                // GetJudgeScore. Each block's number must match the last digit before "Detail" in
                // its label names: labelChungA11Detail is the A1 column for judge 1, and
                // labelChungP21Detail is the P2 column for judge 1.
                int judge = 1;
                // Judge 1 has no count guard, so its row is shown even when GetJudgeCount returns
                // 0 or 1. The count then selects the label set: above 5 uses the unsuffixed
                // labels, 4 or 5 uses the Detail5 set, and 3 or fewer uses the Detail3 set. For
                // example, a count of 7 lands here, 5 goes to the next branch and 2 goes to the
                // last one.
                if (m.Data.GetJudgeCount() > 5)
                {             
                    // This is the unsuffixed row for judge 1, used when six or seven judges are
                    // configured. It is also the only label set whose foreground the colouring
                    // step at the end of this branch assigns.
                    labelChungNo11Detail.Visibility = Visibility.Visible;
                    labelHongNo11Detail.Visibility = Visibility.Visible;
                    labelChungA11Detail.Visibility = Visibility.Visible;
                    labelChungP11Detail.Visibility = Visibility.Visible;
                    labelChungP21Detail.Visibility = Visibility.Visible;
                    labelChungP31Detail.Visibility = Visibility.Visible;
                    labelHongA11Detail.Visibility = Visibility.Visible;
                    labelHongP11Detail.Visibility = Visibility.Visible;
                    labelHongP21Detail.Visibility = Visibility.Visible;
                    labelHongP31Detail.Visibility = Visibility.Visible;

                    // Fetches judge 1's score for the side selected by isChung in round
                    // m.InGameRound1. Whatever round is passed, only the _R1 fields of the
                    // returned object are read below.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    // When the lookup returns null, the row stays visible but all four Chung cells
                    // are set to empty text. That also clears any numbers left there by a previous
                    // call.
                    if (judgeScoreXX != null)
                    {
                        // Each field goes through MainWindow.GetScoreString before display. The A1
                        // cell shows CA1_R1, and the three P cells show CP1_R1, CP2_R1 and CP3_R1
                        // in that order.
                        labelChungA11Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        labelChungP11Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        labelChungP21Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        labelChungP31Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Assigning empty strings, rather than skipping the assignment, stops an
                        // earlier match's or round's numbers from lingering in judge 1's Chung
                        // cells.
                        labelChungA11Detail.Content = "";
                        labelChungP11Detail.Content = "";
                        labelChungP21Detail.Content = "";
                        labelChungP31Detail.Content = "";
                    }
                    // The Hong column asks for the opposite side (isChung == false) with the same
                    // round and judge number. Each judge row therefore pairs both competitors'
                    // scores from the same judge.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        // Writes the same four fields as the Chung side into the Hong cells of
                        // judge 1's unsuffixed row.
                        labelHongA11Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        labelHongP11Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        labelHongP21Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        labelHongP31Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Hong cells are blanked independently of the Chung cells, so one side of
                        // a row can show numbers while the other is empty.
                        labelHongA11Detail.Content = "";
                        labelHongP11Detail.Content = "";
                        labelHongP21Detail.Content = "";
                        labelHongP31Detail.Content = "";
                    }
                }
                else if (m.Data.GetJudgeCount() > 3)
                {
                    // The Detail5 set is reached when the count is 4 or 5. Its layout mirrors the
                    // unsuffixed set but uses separate label instances, so text written here never
                    // appears in the unsuffixed labels and vice versa.
                    labelChungNo11Detail5.Visibility = Visibility.Visible;
                    labelHongNo11Detail5.Visibility = Visibility.Visible;
                    labelChungA11Detail5.Visibility = Visibility.Visible;
                    labelChungP11Detail5.Visibility = Visibility.Visible;
                    labelChungP21Detail5.Visibility = Visibility.Visible;
                    labelChungP31Detail5.Visibility = Visibility.Visible;
                    labelHongA11Detail5.Visibility = Visibility.Visible;
                    labelHongP11Detail5.Visibility = Visibility.Visible;
                    labelHongP21Detail5.Visibility = Visibility.Visible;
                    labelHongP31Detail5.Visibility = Visibility.Visible;

                    // The lookup is identical to the unsuffixed case and only the destination
                    // labels differ. Any change to which fields are read has to be repeated in all
                    // three label sets.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    // Null handling matches the other sets: the row stays visible and its cells
                    // become blank.
                    if (judgeScoreXX != null)
                    {
                        labelChungA11Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        labelChungP11Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        labelChungP21Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        labelChungP31Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Clears the Detail5 Chung cells of judge 1 when no score object comes
                        // back for this side.
                        labelChungA11Detail5.Content = "";
                        labelChungP11Detail5.Content = "";
                        labelChungP21Detail5.Content = "";
                        labelChungP31Detail5.Content = "";
                    }
                    // Uses the negated flag for the Hong cells of the Detail5 row, so the two
                    // columns come from opposite sides.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        labelHongA11Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        labelHongP11Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        labelHongP21Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        labelHongP31Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Hong cells of the Detail5 row are cleared on their own null result,
                        // regardless of what the Chung lookup returned.
                        labelHongA11Detail5.Content = "";
                        labelHongP11Detail5.Content = "";
                        labelHongP21Detail5.Content = "";
                        labelHongP31Detail5.Content = "";
                    }
                }
                else
                {
                    // The Detail3 set handles a count of 3 or fewer, including 0 or any negative
                    // value. In this chain the count is only ever compared with 5 and 3.
                    labelChungNo11Detail3.Visibility = Visibility.Visible;
                    labelHongNo11Detail3.Visibility = Visibility.Visible;
                    labelChungA11Detail3.Visibility = Visibility.Visible;
                    labelChungP11Detail3.Visibility = Visibility.Visible;
                    labelChungP21Detail3.Visibility = Visibility.Visible;
                    labelChungP31Detail3.Visibility = Visibility.Visible;
                    labelHongA11Detail3.Visibility = Visibility.Visible;
                    labelHongP11Detail3.Visibility = Visibility.Visible;
                    labelHongP21Detail3.Visibility = Visibility.Visible;
                    labelHongP31Detail3.Visibility = Visibility.Visible;

                    // Fetches judge 1's Chung-column score for the Detail3 row, using the same
                    // side, round and judge arguments as the other two sets.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    if (judgeScoreXX != null)
                    {
                        labelChungA11Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        labelChungP11Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        labelChungP21Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        labelChungP31Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Sets the Detail3 Chung cells of judge 1 to empty text when the lookup
                        // returns null.
                        labelChungA11Detail3.Content = "";
                        labelChungP11Detail3.Content = "";
                        labelChungP21Detail3.Content = "";
                        labelChungP31Detail3.Content = "";
                    }
                    // The Hong side of the Detail3 row again passes the negated flag, so swapping
                    // IsChungFirst swaps the data in this set as well.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        labelHongA11Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        labelHongP11Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        labelHongP21Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        labelHongP31Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Clears the Hong Detail3 cells of judge 1 on a null lookup.
                        labelHongA11Detail3.Content = "";
                        labelHongP11Detail3.Content = "";
                        labelHongP21Detail3.Content = "";
                        labelHongP31Detail3.Content = "";
                    }
                }

                // From judge 2 on, each row is processed only when GetJudgeCount is at least the
                // judge number. Rows above the count are neither filled nor hidden by this method.
                judge = 2;
                // With a count of 1, this block is skipped, and only judge 1's Detail3 row has
                // been written on this call.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Uses the same three-way split as judge 1. Given the guard above, the final
                    // Detail3 case here only covers counts of 2 and 3.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        // Unsuffixed row for judge 2, whose labels end in 2 before "Detail", used
                        // when the count is 6 or 7.
                        labelChungNo12Detail.Visibility = Visibility.Visible;
                        labelHongNo12Detail.Visibility = Visibility.Visible;
                        labelChungA12Detail.Visibility = Visibility.Visible;
                        labelChungP12Detail.Visibility = Visibility.Visible;
                        labelChungP22Detail.Visibility = Visibility.Visible;
                        labelChungP32Detail.Visibility = Visibility.Visible;
                        labelHongA12Detail.Visibility = Visibility.Visible;
                        labelHongP12Detail.Visibility = Visibility.Visible;
                        labelHongP22Detail.Visibility = Visibility.Visible;
                        labelHongP32Detail.Visibility = Visibility.Visible;

                        // The third argument is now 2, so this fetches the second judge's
                        // Chung-column score for the unsuffixed row.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA12Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP12Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP22Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP32Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Sets judge 2's unsuffixed Chung cells to empty text when the lookup
                            // returns null.
                            labelChungA12Detail.Content = "";
                            labelChungP12Detail.Content = "";
                            labelChungP22Detail.Content = "";
                            labelChungP32Detail.Content = "";
                        }
                        // Fetches judge 2's score from the side opposite isChung for the Hong half
                        // of the row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if(judgeScoreXXA != null)
                        {
                            labelHongA12Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP12Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP22Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP32Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Judge 2's unsuffixed Hong cells are blanked on a null result,
                            // separately from the Chung half.
                            labelHongA12Detail.Content = "";
                            labelHongP12Detail.Content = "";
                            labelHongP22Detail.Content = "";
                            labelHongP32Detail.Content = "";
                        }
                    }
                    else if (m.Data.GetJudgeCount() > 3)
                    {
                        // Detail5 row for judge 2, taken when the count is 4 or 5.
                        labelChungNo12Detail5.Visibility = Visibility.Visible;
                        labelHongNo12Detail5.Visibility = Visibility.Visible;
                        labelChungA12Detail5.Visibility = Visibility.Visible;
                        labelChungP12Detail5.Visibility = Visibility.Visible;
                        labelChungP22Detail5.Visibility = Visibility.Visible;
                        labelChungP32Detail5.Visibility = Visibility.Visible;
                        labelHongA12Detail5.Visibility = Visibility.Visible;
                        labelHongP12Detail5.Visibility = Visibility.Visible;
                        labelHongP22Detail5.Visibility = Visibility.Visible;
                        labelHongP32Detail5.Visibility = Visibility.Visible;

                        // Judge 2's Chung-column score for the Detail5 labels, looked up with the
                        // same round argument m.InGameRound1 as every other row.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA12Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP12Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP22Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP32Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Empty text for judge 2's Detail5 Chung cells when the lookup gives
                            // null.
                            labelChungA12Detail5.Content = "";
                            labelChungP12Detail5.Content = "";
                            labelChungP22Detail5.Content = "";
                            labelChungP32Detail5.Content = "";
                        }
                        // Suppose isChung is false: the Chung labels above received the false-side
                        // score, and these Hong labels receive the true-side score.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA12Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP12Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP22Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP32Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Blanks judge 2's Detail5 Hong cells when that side has no score
                            // object.
                            labelHongA12Detail5.Content = "";
                            labelHongP12Detail5.Content = "";
                            labelHongP22Detail5.Content = "";
                            labelHongP32Detail5.Content = "";
                        }
                    }
                    else
                    {
                        // Detail3 row for judge 2, used when the count is 2 or 3.
                        labelChungNo12Detail3.Visibility = Visibility.Visible;
                        labelHongNo12Detail3.Visibility = Visibility.Visible;
                        labelChungA12Detail3.Visibility = Visibility.Visible;
                        labelChungP12Detail3.Visibility = Visibility.Visible;
                        labelChungP22Detail3.Visibility = Visibility.Visible;
                        labelChungP32Detail3.Visibility = Visibility.Visible;
                        labelHongA12Detail3.Visibility = Visibility.Visible;
                        labelHongP12Detail3.Visibility = Visibility.Visible;
                        labelHongP22Detail3.Visibility = Visibility.Visible;
                        labelHongP32Detail3.Visibility = Visibility.Visible;

                        // Judge 2's Chung-column score destined for the Detail3 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA12Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP12Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP22Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP32Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Clears the Detail3 Chung cells for judge 2 on null.
                            labelChungA12Detail3.Content = "";
                            labelChungP12Detail3.Content = "";
                            labelChungP22Detail3.Content = "";
                            labelChungP32Detail3.Content = "";
                        }
                        // Hong-side lookup for judge 2's Detail3 row, using the negated flag.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA12Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP12Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP22Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP32Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Clears the Detail3 Hong cells for judge 2 on null.
                            labelHongA12Detail3.Content = "";
                            labelHongP12Detail3.Content = "";
                            labelHongP22Detail3.Content = "";
                            labelHongP32Detail3.Content = "";
                        }
                    }
                }

                // The judge 3 block follows the same pattern. A count of 1 or 2 skips it entirely.
                judge = 3;
                // For example, with a count of 3 this runs, and the chain below picks the Detail3
                // set. With 4 it picks Detail5, and with 6 the unsuffixed set.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // The count is tested again rather than cached, so GetJudgeCount is called
                    // several times per block. Each test expects the same value throughout one
                    // call of this method.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        // Unsuffixed row for judge 3; these labels also receive greying in the
                        // colouring step when the count is 5 or more.
                        labelChungNo13Detail.Visibility = Visibility.Visible;
                        labelHongNo13Detail.Visibility = Visibility.Visible;
                        labelChungA13Detail.Visibility = Visibility.Visible;
                        labelChungP13Detail.Visibility = Visibility.Visible;
                        labelChungP23Detail.Visibility = Visibility.Visible;
                        labelChungP33Detail.Visibility = Visibility.Visible;
                        labelHongA13Detail.Visibility = Visibility.Visible;
                        labelHongP13Detail.Visibility = Visibility.Visible;
                        labelHongP23Detail.Visibility = Visibility.Visible;
                        labelHongP33Detail.Visibility = Visibility.Visible;

                        // Judge 3's Chung-column score, passing 3 as the judge number.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA13Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP13Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP23Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP33Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Empty Chung cells for judge 3 when the lookup returns null.
                            labelChungA13Detail.Content = "";
                            labelChungP13Detail.Content = "";
                            labelChungP23Detail.Content = "";
                            labelChungP33Detail.Content = "";
                        }
                        // Opposite-side lookup for judge 3's Hong cells in the unsuffixed row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA13Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP13Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP23Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP33Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Empty Hong cells for judge 3 on a null result.
                            labelHongA13Detail.Content = "";
                            labelHongP13Detail.Content = "";
                            labelHongP23Detail.Content = "";
                            labelHongP33Detail.Content = "";
                        }
                    }
                    else if (m.Data.GetJudgeCount() > 3)
                    {
                        // Detail5 row for judge 3, used for a count of 4 or 5.
                        labelChungNo13Detail5.Visibility = Visibility.Visible;
                        labelHongNo13Detail5.Visibility = Visibility.Visible;
                        labelChungA13Detail5.Visibility = Visibility.Visible;
                        labelChungP13Detail5.Visibility = Visibility.Visible;
                        labelChungP23Detail5.Visibility = Visibility.Visible;
                        labelChungP33Detail5.Visibility = Visibility.Visible;
                        labelHongA13Detail5.Visibility = Visibility.Visible;
                        labelHongP13Detail5.Visibility = Visibility.Visible;
                        labelHongP23Detail5.Visibility = Visibility.Visible;
                        labelHongP33Detail5.Visibility = Visibility.Visible;

                        // Judge 3's Chung-column score for the Detail5 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA13Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP13Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP23Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP33Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 3's Detail5 Chung cells when nothing is returned.
                            labelChungA13Detail5.Content = "";
                            labelChungP13Detail5.Content = "";
                            labelChungP23Detail5.Content = "";
                            labelChungP33Detail5.Content = "";
                        }
                        // Hong side of judge 3's Detail5 row, fetched with isChung == false.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA13Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP13Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP23Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP33Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 3's Detail5 Hong cells on null.
                            labelHongA13Detail5.Content = "";
                            labelHongP13Detail5.Content = "";
                            labelHongP23Detail5.Content = "";
                            labelHongP33Detail5.Content = "";
                        }
                    }
                    else
                    {
                        // Detail3 row for judge 3. This is the highest judge number that has a
                        // Detail3 set in this method, reached only with a count of exactly 3.
                        labelChungNo13Detail3.Visibility = Visibility.Visible;
                        labelHongNo13Detail3.Visibility = Visibility.Visible;
                        labelChungA13Detail3.Visibility = Visibility.Visible;
                        labelChungP13Detail3.Visibility = Visibility.Visible;
                        labelChungP23Detail3.Visibility = Visibility.Visible;
                        labelChungP33Detail3.Visibility = Visibility.Visible;
                        labelHongA13Detail3.Visibility = Visibility.Visible;
                        labelHongP13Detail3.Visibility = Visibility.Visible;
                        labelHongP23Detail3.Visibility = Visibility.Visible;
                        labelHongP33Detail3.Visibility = Visibility.Visible;

                        // Judge 3's Chung-column score for the Detail3 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA13Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP13Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP23Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP33Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Blank Detail3 Chung cells for judge 3 on null.
                            labelChungA13Detail3.Content = "";
                            labelChungP13Detail3.Content = "";
                            labelChungP23Detail3.Content = "";
                            labelChungP33Detail3.Content = "";
                        }
                        // Hong-side lookup for judge 3's Detail3 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA13Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP13Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP23Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP33Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Blank Detail3 Hong cells for judge 3 on null.
                            labelHongA13Detail3.Content = "";
                            labelHongP13Detail3.Content = "";
                            labelHongP23Detail3.Content = "";
                            labelHongP33Detail3.Content = "";
                        }
                    }
                }

                // Judge 4 block. It only runs when the count is at least 4, which is always above
                // 3. That leaves two cases: unsuffixed above 5, and Detail5 otherwise. This method
                // has no Detail3 labels for judges 4 to 7.
                judge = 4;
                // With a count of 3 or less this block is skipped, so judge 4's labels keep
                // whatever text and visibility they had before.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Above 5 means a count of 6 or 7 (or more), which selects the unsuffixed row.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        // Unsuffixed row for judge 4.
                        labelChungNo14Detail.Visibility = Visibility.Visible;
                        labelHongNo14Detail.Visibility = Visibility.Visible;
                        labelChungA14Detail.Visibility = Visibility.Visible;
                        labelChungP14Detail.Visibility = Visibility.Visible;
                        labelChungP24Detail.Visibility = Visibility.Visible;
                        labelChungP34Detail.Visibility = Visibility.Visible;
                        labelHongA14Detail.Visibility = Visibility.Visible;
                        labelHongP14Detail.Visibility = Visibility.Visible;
                        labelHongP24Detail.Visibility = Visibility.Visible;
                        labelHongP34Detail.Visibility = Visibility.Visible;

                        // Judge 4's Chung-column score, with 4 as the judge argument.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA14Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP14Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP24Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP34Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Empty Chung cells for judge 4 on a null lookup.
                            labelChungA14Detail.Content = "";
                            labelChungP14Detail.Content = "";
                            labelChungP24Detail.Content = "";
                            labelChungP34Detail.Content = "";
                        }
                        // Hong side for judge 4, taken from the side opposite isChung.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA14Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP14Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP24Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP34Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Empty Hong cells for judge 4 on null.
                            labelHongA14Detail.Content = "";
                            labelHongP14Detail.Content = "";
                            labelHongP24Detail.Content = "";
                            labelHongP34Detail.Content = "";
                        }
                    }
                    else
                    {
                        // The plain else is reached only for a count of 4 or 5, so the Detail5 set
                        // is used without a further test.
                        labelChungNo14Detail5.Visibility = Visibility.Visible;
                        labelHongNo14Detail5.Visibility = Visibility.Visible;
                        labelChungA14Detail5.Visibility = Visibility.Visible;
                        labelChungP14Detail5.Visibility = Visibility.Visible;
                        labelChungP24Detail5.Visibility = Visibility.Visible;
                        labelChungP34Detail5.Visibility = Visibility.Visible;
                        labelHongA14Detail5.Visibility = Visibility.Visible;
                        labelHongP14Detail5.Visibility = Visibility.Visible;
                        labelHongP24Detail5.Visibility = Visibility.Visible;
                        labelHongP34Detail5.Visibility = Visibility.Visible;

                        // Judge 4's Chung-column score for the Detail5 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA14Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP14Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP24Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP34Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 4's Detail5 Chung cells on null.
                            labelChungA14Detail5.Content = "";
                            labelChungP14Detail5.Content = "";
                            labelChungP24Detail5.Content = "";
                            labelChungP34Detail5.Content = "";
                        }
                        // Hong-side lookup for judge 4's Detail5 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA14Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP14Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP24Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP34Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 4's Detail5 Hong cells on null.
                            labelHongA14Detail5.Content = "";
                            labelHongP14Detail5.Content = "";
                            labelHongP24Detail5.Content = "";
                            labelHongP34Detail5.Content = "";
                        }
                    }
                }

                // Judge 5 block. It runs for a count of 5 or more, so again there are only two
                // cases: unsuffixed above 5, Detail5 at exactly 5.
                judge = 5;
                // A count of exactly 5 both enters here and later triggers the colouring step,
                // which tests greater than or equal to 5.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Above 5 selects the unsuffixed row; a count of exactly 5 falls to the
                    // Detail5 else below.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        // Unsuffixed row for judge 5.
                        labelChungNo15Detail.Visibility = Visibility.Visible;
                        labelHongNo15Detail.Visibility = Visibility.Visible;
                        labelChungA15Detail.Visibility = Visibility.Visible;
                        labelChungP15Detail.Visibility = Visibility.Visible;
                        labelChungP25Detail.Visibility = Visibility.Visible;
                        labelChungP35Detail.Visibility = Visibility.Visible;
                        labelHongA15Detail.Visibility = Visibility.Visible;
                        labelHongP15Detail.Visibility = Visibility.Visible;
                        labelHongP25Detail.Visibility = Visibility.Visible;
                        labelHongP35Detail.Visibility = Visibility.Visible;

                        // Judge 5's Chung-column score, passing 5 as the judge number.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA15Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP15Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP25Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP35Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Empty Chung cells for judge 5 on null.
                            labelChungA15Detail.Content = "";
                            labelChungP15Detail.Content = "";
                            labelChungP25Detail.Content = "";
                            labelChungP35Detail.Content = "";
                        }
                        // Hong-side lookup for judge 5 with the negated flag.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA15Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP15Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP25Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP35Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Empty Hong cells for judge 5 on null.
                            labelHongA15Detail.Content = "";
                            labelHongP15Detail.Content = "";
                            labelHongP25Detail.Content = "";
                            labelHongP35Detail.Content = "";
                        }
                    }
                    else
                    {
                        // Detail5 row for judge 5, reached only when the count is exactly 5.
                        labelChungNo15Detail5.Visibility = Visibility.Visible;
                        labelHongNo15Detail5.Visibility = Visibility.Visible;
                        labelChungA15Detail5.Visibility = Visibility.Visible;
                        labelChungP15Detail5.Visibility = Visibility.Visible;
                        labelChungP25Detail5.Visibility = Visibility.Visible;
                        labelChungP35Detail5.Visibility = Visibility.Visible;
                        labelHongA15Detail5.Visibility = Visibility.Visible;
                        labelHongP15Detail5.Visibility = Visibility.Visible;
                        labelHongP25Detail5.Visibility = Visibility.Visible;
                        labelHongP35Detail5.Visibility = Visibility.Visible;

                        // Judge 5's Chung-column score for the Detail5 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            labelChungA15Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            labelChungP15Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            labelChungP25Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            labelChungP35Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 5's Detail5 Chung cells on null.
                            labelChungA15Detail5.Content = "";
                            labelChungP15Detail5.Content = "";
                            labelChungP25Detail5.Content = "";
                            labelChungP35Detail5.Content = "";
                        }
                        // Hong-side lookup for judge 5's Detail5 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            labelHongA15Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            labelHongP15Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            labelHongP25Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            labelHongP35Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 5's Detail5 Hong cells on null.
                            labelHongA15Detail5.Content = "";
                            labelHongP15Detail5.Content = "";
                            labelHongP25Detail5.Content = "";
                            labelHongP35Detail5.Content = "";
                        }
                    }
                }

                // Judge 6 block. Any count of at least 6 is above 5, so only the unsuffixed set
                // exists for judges 6 and 7, and no branch on the count is needed.
                judge = 6;
                // With a count of 5 or less this is skipped, and the judge 6 labels are left
                // exactly as an earlier call set them.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Unsuffixed row for judge 6.
                    labelChungNo16Detail.Visibility = Visibility.Visible;
                    labelHongNo16Detail.Visibility = Visibility.Visible;
                    labelChungA16Detail.Visibility = Visibility.Visible;
                    labelChungP16Detail.Visibility = Visibility.Visible;
                    labelChungP26Detail.Visibility = Visibility.Visible;
                    labelChungP36Detail.Visibility = Visibility.Visible;
                    labelHongA16Detail.Visibility = Visibility.Visible;
                    labelHongP16Detail.Visibility = Visibility.Visible;
                    labelHongP26Detail.Visibility = Visibility.Visible;
                    labelHongP36Detail.Visibility = Visibility.Visible;

                    // Judge 6's Chung-column score, with 6 as the judge number.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    if (judgeScoreXX != null)
                    {
                        labelChungA16Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        labelChungP16Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        labelChungP26Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        labelChungP36Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Empty Chung cells for judge 6 on null.
                        labelChungA16Detail.Content = "";
                        labelChungP16Detail.Content = "";
                        labelChungP26Detail.Content = "";
                        labelChungP36Detail.Content = "";
                    }
                    // Hong-side lookup for judge 6 from the side opposite isChung.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        labelHongA16Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        labelHongP16Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        labelHongP26Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        labelHongP36Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Empty Hong cells for judge 6 on null.
                        labelHongA16Detail.Content = "";
                        labelHongP16Detail.Content = "";
                        labelHongP26Detail.Content = "";
                        labelHongP36Detail.Content = "";
                    }
                }

                // Judge 7 is the last row either layout fills; a count above 7 shows no further
                // rows.
                judge = 7;
                // Runs only when the count is 7 or more.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Unsuffixed row for judge 7.
                    labelChungNo17Detail.Visibility = Visibility.Visible;
                    labelHongNo17Detail.Visibility = Visibility.Visible;
                    labelChungA17Detail.Visibility = Visibility.Visible;
                    labelChungP17Detail.Visibility = Visibility.Visible;
                    labelChungP27Detail.Visibility = Visibility.Visible;
                    labelChungP37Detail.Visibility = Visibility.Visible;
                    labelHongA17Detail.Visibility = Visibility.Visible;
                    labelHongP17Detail.Visibility = Visibility.Visible;
                    labelHongP27Detail.Visibility = Visibility.Visible;
                    labelHongP37Detail.Visibility = Visibility.Visible;

                    // Judge 7's Chung-column score, with 7 as the judge number.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    if (judgeScoreXX != null)
                    {
                        labelChungA17Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        labelChungP17Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        labelChungP27Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        labelChungP37Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Empty Chung cells for judge 7 on null.
                        labelChungA17Detail.Content = "";
                        labelChungP17Detail.Content = "";
                        labelChungP27Detail.Content = "";
                        labelChungP37Detail.Content = "";
                    }
                    // Hong-side lookup for judge 7 with the negated flag.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        labelHongA17Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        labelHongP17Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        labelHongP27Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        labelHongP37Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Empty Hong cells for judge 7 on null.
                        labelHongA17Detail.Content = "";
                        labelHongP17Detail.Content = "";
                        labelHongP27Detail.Content = "";
                        labelHongP37Detail.Content = "";
                    }
                }

                // Greying runs only with five or more judges. With fewer, the else branch resets
                // every unsuffixed score label to white, so greys from an earlier call do not
                // persist. Foreground is set only on the unsuffixed labels; the Detail5 and
                // Detail3 sets keep whatever foreground they already have.
                if (m.Data.GetJudgeCount() >= 5) // set global color
                {
                    // Fetches an aggregate for the Chung-column side and round. The integer
                    // members read from it are used only as values added together and compared
                    // against judge numbers 1 to 7.
                    var judgeScoresXX = m.Data.SelectedGameInfo.GetJudgeScores(isChung, m.InGameRound1);
                    // Aggregate for the Hong-column side, fetched with the negated flag. It is
                    // checked for null before its members are read further down.
                    var judgeScoresXXA = m.Data.SelectedGameInfo.GetJudgeScores(isChung == false, m.InGameRound1);
                    // minA and maxA are shared by the A column, and minP and maxP are shared by
                    // all three P columns. Each label test adds one of these shared values to the
                    // column's own min or max value.
                    int minA = judgeScoresXX.MinA;
                    int maxA = judgeScoresXX.MaxA;
                    int minP = judgeScoresXX.MinP;
                    int maxP = judgeScoresXX.MaxP;
                    // Per-column values: each column's Min_ and Max_ pair is combined with the
                    // shared A or P offset in the label tests below.
                    int min_CA1_R1 = judgeScoresXX.Min_CA1_R1;
                    int max_CA1_R1 = judgeScoresXX.Max_CA1_R1;
                    int min_CA2_R1 = judgeScoresXX.Min_CA2_R1;
                    int max_CA2_R1 = judgeScoresXX.Max_CA2_R1;
                    int min_CP1_R1 = judgeScoresXX.Min_CP1_R1;
                    int max_CP1_R1 = judgeScoresXX.Max_CP1_R1;
                    int min_CP2_R1 = judgeScoresXX.Min_CP2_R1;
                    int max_CP2_R1 = judgeScoresXX.Max_CP2_R1;
                    int min_CP3_R1 = judgeScoresXX.Min_CP3_R1;
                    int max_CP3_R1 = judgeScoresXX.Max_CP3_R1;

                    // Both brushes are parsed from ARGB hex strings. #FFFFFFFF is opaque white,
                    // and #FFAAAAAA, held in brush_blue, is opaque grey. They are created fresh on
                    // each call and shared by every Chung label assigned below.
                    var brush_default = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                    var brush_blue = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFAAAAAA");

                    // A label turns grey when its judge number equals minA + min_CA1_R1 or maxA +
                    // max_CA1_R1, and white otherwise. Example: minA = 0, min_CA1_R1 = 2, maxA = 0
                    // and max_CA1_R1 = 6 give sums 2 and 6. A12 and A16 turn grey, while A11, A13,
                    // A14, A15 and A17 stay white. A sum of 0 or above 7 greys nothing in this
                    // column.
                    labelChungA11Detail.Foreground = (minA + min_CA1_R1 != 1 && maxA + max_CA1_R1 != 1) ? brush_default : brush_blue;
                    // The test for judge 2 differs only in the constant, which must equal the
                    // judge digit in the label name. Otherwise the grey lands on the wrong row.
                    labelChungA12Detail.Foreground = (minA + min_CA1_R1 != 2 && maxA + max_CA1_R1 != 2) ? brush_default : brush_blue;
                    labelChungA13Detail.Foreground = (minA + min_CA1_R1 != 3 && maxA + max_CA1_R1 != 3) ? brush_default : brush_blue;
                    labelChungA14Detail.Foreground = (minA + min_CA1_R1 != 4 && maxA + max_CA1_R1 != 4) ? brush_default : brush_blue;
                    labelChungA15Detail.Foreground = (minA + min_CA1_R1 != 5 && maxA + max_CA1_R1 != 5) ? brush_default : brush_blue;
                    labelChungA16Detail.Foreground = (minA + min_CA1_R1 != 6 && maxA + max_CA1_R1 != 6) ? brush_default : brush_blue;
                    labelChungA17Detail.Foreground = (minA + min_CA1_R1 != 7 && maxA + max_CA1_R1 != 7) ? brush_default : brush_blue;
                    // P1 column tests use the shared minP/maxP with CP1's own min and max.
                    // Example: minP = 1 and min_CP1_R1 = 2 sum to 3, which greys judge 3's P1
                    // label.
                    labelChungP11Detail.Foreground = (minP + min_CP1_R1 != 1 && maxP + max_CP1_R1 != 1) ? brush_default : brush_blue;
                    labelChungP12Detail.Foreground = (minP + min_CP1_R1 != 2 && maxP + max_CP1_R1 != 2) ? brush_default : brush_blue;
                    labelChungP13Detail.Foreground = (minP + min_CP1_R1 != 3 && maxP + max_CP1_R1 != 3) ? brush_default : brush_blue;
                    labelChungP14Detail.Foreground = (minP + min_CP1_R1 != 4 && maxP + max_CP1_R1 != 4) ? brush_default : brush_blue;
                    labelChungP15Detail.Foreground = (minP + min_CP1_R1 != 5 && maxP + max_CP1_R1 != 5) ? brush_default : brush_blue;
                    labelChungP16Detail.Foreground = (minP + min_CP1_R1 != 6 && maxP + max_CP1_R1 != 6) ? brush_default : brush_blue;
                    labelChungP17Detail.Foreground = (minP + min_CP1_R1 != 7 && maxP + max_CP1_R1 != 7) ? brush_default : brush_blue;
                    // The P2 column tests pair the CP2 values with the same shared minP and maxP
                    // as P1.
                    labelChungP21Detail.Foreground = (minP + min_CP2_R1 != 1 && maxP + max_CP2_R1 != 1) ? brush_default : brush_blue;
                    labelChungP22Detail.Foreground = (minP + min_CP2_R1 != 2 && maxP + max_CP2_R1 != 2) ? brush_default : brush_blue;
                    labelChungP23Detail.Foreground = (minP + min_CP2_R1 != 3 && maxP + max_CP2_R1 != 3) ? brush_default : brush_blue;
                    labelChungP24Detail.Foreground = (minP + min_CP2_R1 != 4 && maxP + max_CP2_R1 != 4) ? brush_default : brush_blue;
                    labelChungP25Detail.Foreground = (minP + min_CP2_R1 != 5 && maxP + max_CP2_R1 != 5) ? brush_default : brush_blue;
                    labelChungP26Detail.Foreground = (minP + min_CP2_R1 != 6 && maxP + max_CP2_R1 != 6) ? brush_default : brush_blue;
                    labelChungP27Detail.Foreground = (minP + min_CP2_R1 != 7 && maxP + max_CP2_R1 != 7) ? brush_default : brush_blue;
                    // The P3 column uses the CP3 pair. If both sums land on the same judge, only
                    // that one label in the column turns grey.
                    labelChungP31Detail.Foreground = (minP + min_CP3_R1 != 1 && maxP + max_CP3_R1 != 1) ? brush_default : brush_blue;
                    labelChungP32Detail.Foreground = (minP + min_CP3_R1 != 2 && maxP + max_CP3_R1 != 2) ? brush_default : brush_blue;
                    labelChungP33Detail.Foreground = (minP + min_CP3_R1 != 3 && maxP + max_CP3_R1 != 3) ? brush_default : brush_blue;
                    labelChungP34Detail.Foreground = (minP + min_CP3_R1 != 4 && maxP + max_CP3_R1 != 4) ? brush_default : brush_blue;
                    labelChungP35Detail.Foreground = (minP + min_CP3_R1 != 5 && maxP + max_CP3_R1 != 5) ? brush_default : brush_blue;
                    labelChungP36Detail.Foreground = (minP + min_CP3_R1 != 6 && maxP + max_CP3_R1 != 6) ? brush_default : brush_blue;
                    labelChungP37Detail.Foreground = (minP + min_CP3_R1 != 7 && maxP + max_CP3_R1 != 7) ? brush_default : brush_blue;

                    // If the Hong aggregate is null, the else branch sets all 28 Hong score labels
                    // (seven judges times four columns) to white instead of computing greys.
                    if (judgeScoresXXA != null)
                    {
                        // A second pair of brushes with the same two colours, used only for the
                        // Hong labels in this branch. The null branch below reuses the Chung
                        // brush_default instead.
                        var brush_default2 = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                        var brush_blue2 = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFAAAAAA");

                        // Hong-side values mirror the Chung block's locals, with a 2 appended to
                        // each name.
                        int minA2 = judgeScoresXXA.MinA;
                        int maxA2 = judgeScoresXXA.MaxA;
                        int minP2 = judgeScoresXXA.MinP;
                        int maxP2 = judgeScoresXXA.MaxP;
                        int min_CA1_R12 = judgeScoresXXA.Min_CA1_R1;
                        int max_CA1_R12 = judgeScoresXXA.Max_CA1_R1;
                        int min_CA2_R12 = judgeScoresXXA.Min_CA2_R1;
                        int max_CA2_R12 = judgeScoresXXA.Max_CA2_R1;
                        int min_CP1_R12 = judgeScoresXXA.Min_CP1_R1;
                        int max_CP1_R12 = judgeScoresXXA.Max_CP1_R1;
                        int min_CP2_R12 = judgeScoresXXA.Min_CP2_R1;
                        int max_CP2_R12 = judgeScoresXXA.Max_CP2_R1;
                        int min_CP3_R12 = judgeScoresXXA.Min_CP3_R1;
                        int max_CP3_R12 = judgeScoresXXA.Max_CP3_R1;

                        // Same grey rule for the Hong A1 column: a label is grey where minA2 +
                        // min_CA1_R12 or maxA2 + max_CA1_R12 equals its judge number.
                        labelHongA11Detail.Foreground = (minA2 + min_CA1_R12 != 1 && maxA2 + max_CA1_R12 != 1) ? brush_default2 : brush_blue2;
                        labelHongA12Detail.Foreground = (minA2 + min_CA1_R12 != 2 && maxA2 + max_CA1_R12 != 2) ? brush_default2 : brush_blue2;
                        labelHongA13Detail.Foreground = (minA2 + min_CA1_R12 != 3 && maxA2 + max_CA1_R12 != 3) ? brush_default2 : brush_blue2;
                        labelHongA14Detail.Foreground = (minA2 + min_CA1_R12 != 4 && maxA2 + max_CA1_R12 != 4) ? brush_default2 : brush_blue2;
                        labelHongA15Detail.Foreground = (minA2 + min_CA1_R12 != 5 && maxA2 + max_CA1_R12 != 5) ? brush_default2 : brush_blue2;
                        labelHongA16Detail.Foreground = (minA2 + min_CA1_R12 != 6 && maxA2 + max_CA1_R12 != 6) ? brush_default2 : brush_blue2;
                        labelHongA17Detail.Foreground = (minA2 + min_CA1_R12 != 7 && maxA2 + max_CA1_R12 != 7) ? brush_default2 : brush_blue2;
                        // The Hong P1 column uses minP2/maxP2 plus the Hong CP1 min and max.
                        labelHongP11Detail.Foreground = (minP2 + min_CP1_R12 != 1 && maxP2 + max_CP1_R12 != 1) ? brush_default2 : brush_blue2;
                        labelHongP12Detail.Foreground = (minP2 + min_CP1_R12 != 2 && maxP2 + max_CP1_R12 != 2) ? brush_default2 : brush_blue2;
                        labelHongP13Detail.Foreground = (minP2 + min_CP1_R12 != 3 && maxP2 + max_CP1_R12 != 3) ? brush_default2 : brush_blue2;
                        labelHongP14Detail.Foreground = (minP2 + min_CP1_R12 != 4 && maxP2 + max_CP1_R12 != 4) ? brush_default2 : brush_blue2;
                        labelHongP15Detail.Foreground = (minP2 + min_CP1_R12 != 5 && maxP2 + max_CP1_R12 != 5) ? brush_default2 : brush_blue2;
                        labelHongP16Detail.Foreground = (minP2 + min_CP1_R12 != 6 && maxP2 + max_CP1_R12 != 6) ? brush_default2 : brush_blue2;
                        labelHongP17Detail.Foreground = (minP2 + min_CP1_R12 != 7 && maxP2 + max_CP1_R12 != 7) ? brush_default2 : brush_blue2;
                        // The Hong P2 column uses the Hong CP2 pair with the shared minP2 and
                        // maxP2.
                        labelHongP21Detail.Foreground = (minP2 + min_CP2_R12 != 1 && maxP2 + max_CP2_R12 != 1) ? brush_default2 : brush_blue2;
                        labelHongP22Detail.Foreground = (minP2 + min_CP2_R12 != 2 && maxP2 + max_CP2_R12 != 2) ? brush_default2 : brush_blue2;
                        labelHongP23Detail.Foreground = (minP2 + min_CP2_R12 != 3 && maxP2 + max_CP2_R12 != 3) ? brush_default2 : brush_blue2;
                        labelHongP24Detail.Foreground = (minP2 + min_CP2_R12 != 4 && maxP2 + max_CP2_R12 != 4) ? brush_default2 : brush_blue2;
                        labelHongP25Detail.Foreground = (minP2 + min_CP2_R12 != 5 && maxP2 + max_CP2_R12 != 5) ? brush_default2 : brush_blue2;
                        labelHongP26Detail.Foreground = (minP2 + min_CP2_R12 != 6 && maxP2 + max_CP2_R12 != 6) ? brush_default2 : brush_blue2;
                        labelHongP27Detail.Foreground = (minP2 + min_CP2_R12 != 7 && maxP2 + max_CP2_R12 != 7) ? brush_default2 : brush_blue2;
                        // The Hong P3 column uses the Hong CP3 pair. For example, maxP2 = 2 and
                        // max_CP3_R12 = 5 give 7, which greys judge 7's P3 label.
                        labelHongP31Detail.Foreground = (minP2 + min_CP3_R12 != 1 && maxP2 + max_CP3_R12 != 1) ? brush_default2 : brush_blue2;
                        labelHongP32Detail.Foreground = (minP2 + min_CP3_R12 != 2 && maxP2 + max_CP3_R12 != 2) ? brush_default2 : brush_blue2;
                        labelHongP33Detail.Foreground = (minP2 + min_CP3_R12 != 3 && maxP2 + max_CP3_R12 != 3) ? brush_default2 : brush_blue2;
                        labelHongP34Detail.Foreground = (minP2 + min_CP3_R12 != 4 && maxP2 + max_CP3_R12 != 4) ? brush_default2 : brush_blue2;
                        labelHongP35Detail.Foreground = (minP2 + min_CP3_R12 != 5 && maxP2 + max_CP3_R12 != 5) ? brush_default2 : brush_blue2;
                        labelHongP36Detail.Foreground = (minP2 + min_CP3_R12 != 6 && maxP2 + max_CP3_R12 != 6) ? brush_default2 : brush_blue2;
                        labelHongP37Detail.Foreground = (minP2 + min_CP3_R12 != 7 && maxP2 + max_CP3_R12 != 7) ? brush_default2 : brush_blue2;
                    }
                    else
                    {
                        // With no Hong aggregate, every Hong score label goes back to white, so no
                        // grey from an earlier call stays on that side.
                        labelHongA11Detail.Foreground = brush_default;
                        labelHongA12Detail.Foreground = brush_default;
                        labelHongA13Detail.Foreground = brush_default;
                        labelHongA14Detail.Foreground = brush_default;
                        labelHongA15Detail.Foreground = brush_default;
                        labelHongA16Detail.Foreground = brush_default;
                        labelHongA17Detail.Foreground = brush_default;
                        labelHongP11Detail.Foreground = brush_default;
                        labelHongP12Detail.Foreground = brush_default;
                        labelHongP13Detail.Foreground = brush_default;
                        labelHongP14Detail.Foreground = brush_default;
                        labelHongP15Detail.Foreground = brush_default;
                        labelHongP16Detail.Foreground = brush_default;
                        labelHongP17Detail.Foreground = brush_default;
                        labelHongP21Detail.Foreground = brush_default;
                        labelHongP22Detail.Foreground = brush_default;
                        labelHongP23Detail.Foreground = brush_default;
                        labelHongP24Detail.Foreground = brush_default;
                        labelHongP25Detail.Foreground = brush_default;
                        labelHongP26Detail.Foreground = brush_default;
                        labelHongP27Detail.Foreground = brush_default;
                        labelHongP31Detail.Foreground = brush_default;
                        labelHongP32Detail.Foreground = brush_default;
                        labelHongP33Detail.Foreground = brush_default;
                        labelHongP34Detail.Foreground = brush_default;
                        labelHongP35Detail.Foreground = brush_default;
                        labelHongP36Detail.Foreground = brush_default;
                        labelHongP37Detail.Foreground = brush_default;
                    }
                }
                else
                {
                    // Fewer than five judges means no greying at all. All 28 unsuffixed Chung
                    // score labels and all 28 Hong ones are set to white.
                    var brush_default = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                    // One white brush instance is shared by all 56 assignments in this branch.
                    labelChungA11Detail.Foreground = brush_default;
                    labelChungA12Detail.Foreground = brush_default;
                    labelChungA13Detail.Foreground = brush_default;
                    labelChungA14Detail.Foreground = brush_default;
                    labelChungA15Detail.Foreground = brush_default;
                    labelChungA16Detail.Foreground = brush_default;
                    labelChungA17Detail.Foreground = brush_default;
                    labelChungP11Detail.Foreground = brush_default;
                    labelChungP12Detail.Foreground = brush_default;
                    labelChungP13Detail.Foreground = brush_default;
                    labelChungP14Detail.Foreground = brush_default;
                    labelChungP15Detail.Foreground = brush_default;
                    labelChungP16Detail.Foreground = brush_default;
                    labelChungP17Detail.Foreground = brush_default;
                    labelChungP21Detail.Foreground = brush_default;
                    labelChungP22Detail.Foreground = brush_default;
                    labelChungP23Detail.Foreground = brush_default;
                    labelChungP24Detail.Foreground = brush_default;
                    labelChungP25Detail.Foreground = brush_default;
                    labelChungP26Detail.Foreground = brush_default;
                    labelChungP27Detail.Foreground = brush_default;
                    labelChungP31Detail.Foreground = brush_default;
                    labelChungP32Detail.Foreground = brush_default;
                    labelChungP33Detail.Foreground = brush_default;
                    labelChungP34Detail.Foreground = brush_default;
                    labelChungP35Detail.Foreground = brush_default;
                    labelChungP36Detail.Foreground = brush_default;
                    labelChungP37Detail.Foreground = brush_default;

                    // The Hong labels are reset with the same white brush as the Chung labels,
                    // completing the reset of both sides.
                    labelHongA11Detail.Foreground = brush_default;
                    labelHongA12Detail.Foreground = brush_default;
                    labelHongA13Detail.Foreground = brush_default;
                    labelHongA14Detail.Foreground = brush_default;
                    labelHongA15Detail.Foreground = brush_default;
                    labelHongA16Detail.Foreground = brush_default;
                    labelHongA17Detail.Foreground = brush_default;
                    labelHongP11Detail.Foreground = brush_default;
                    labelHongP12Detail.Foreground = brush_default;
                    labelHongP13Detail.Foreground = brush_default;
                    labelHongP14Detail.Foreground = brush_default;
                    labelHongP15Detail.Foreground = brush_default;
                    labelHongP16Detail.Foreground = brush_default;
                    labelHongP17Detail.Foreground = brush_default;
                    labelHongP21Detail.Foreground = brush_default;
                    labelHongP22Detail.Foreground = brush_default;
                    labelHongP23Detail.Foreground = brush_default;
                    labelHongP24Detail.Foreground = brush_default;
                    labelHongP25Detail.Foreground = brush_default;
                    labelHongP26Detail.Foreground = brush_default;
                    labelHongP27Detail.Foreground = brush_default;
                    labelHongP31Detail.Foreground = brush_default;
                    labelHongP32Detail.Foreground = brush_default;
                    labelHongP33Detail.Foreground = brush_default;
                    labelHongP34Detail.Foreground = brush_default;
                    labelHongP35Detail.Foreground = brush_default;
                    labelHongP36Detail.Foreground = brush_default;
                    labelHongP37Detail.Foreground = brush_default;
                }
            }
            else // PT
            {
                // The column headers, which SetLanguage labels.
                ptlabelChungNo1Detail.Visibility = Visibility.Visible;
                // The PT header row has five score columns per side: A1, A2, P1, P2 and P3.
                ptlabelChungA1Detail.Visibility = Visibility.Visible;
                ptlabelChungA2Detail.Visibility = Visibility.Visible;
                ptlabelChungP1Detail.Visibility = Visibility.Visible;
                ptlabelChungP2Detail.Visibility = Visibility.Visible;
                ptlabelChungP3Detail.Visibility = Visibility.Visible;
                ptlabelHongNo1Detail.Visibility = Visibility.Visible;
                ptlabelHongA1Detail.Visibility = Visibility.Visible;
                ptlabelHongA2Detail.Visibility = Visibility.Visible;
                ptlabelHongP1Detail.Visibility = Visibility.Visible;
                ptlabelHongP2Detail.Visibility = Visibility.Visible;
                ptlabelHongP3Detail.Visibility = Visibility.Visible;
                // Judge numbering, count thresholds and label-set choice match the four-column
                // layout, but each row here fills five cells per side instead of four.
                int judge = 1;
                // As before, judge 1 has no count guard. Above 5 selects the unsuffixed set, 4 or
                // 5 selects Detail5, and anything lower, 0 included, selects Detail3.
                if (m.Data.GetJudgeCount() > 5)
                {
                    // Unsuffixed PT row for judge 1, with an extra A2 cell per side compared with
                    // the other layout.
                    ptlabelChungNo11Detail.Visibility = Visibility.Visible;
                    ptlabelHongNo11Detail.Visibility = Visibility.Visible;
                    ptlabelChungA11Detail.Visibility = Visibility.Visible;
                    ptlabelChungA21Detail.Visibility = Visibility.Visible;
                    ptlabelChungP11Detail.Visibility = Visibility.Visible;
                    ptlabelChungP21Detail.Visibility = Visibility.Visible;
                    ptlabelChungP31Detail.Visibility = Visibility.Visible;
                    ptlabelHongA11Detail.Visibility = Visibility.Visible;
                    ptlabelHongA21Detail.Visibility = Visibility.Visible;
                    ptlabelHongP11Detail.Visibility = Visibility.Visible;
                    ptlabelHongP21Detail.Visibility = Visibility.Visible;
                    ptlabelHongP31Detail.Visibility = Visibility.Visible;

                    // Judge 1's Chung-column score for the PT layout. It is the same call as in
                    // the other branch; only the number of fields read differs.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    if (judgeScoreXX != null)
                    {
                        // CA1_R1 goes to the A1 cell and CA2_R1 to the A2 cell. The three P cells
                        // read CP1_R1, CP2_R1 and CP3_R1 as in the other layout.
                        ptlabelChungA11Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        ptlabelChungA21Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                        ptlabelChungP11Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        ptlabelChungP21Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        ptlabelChungP31Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // On null, all five Chung cells, including A2, are set to empty text.
                        ptlabelChungA11Detail.Content = "";
                        ptlabelChungA21Detail.Content = "";
                        ptlabelChungP11Detail.Content = "";
                        ptlabelChungP21Detail.Content = "";
                        ptlabelChungP31Detail.Content = "";
                    }
                    // Judge 1's Hong-column score from the side opposite isChung.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        // Five Hong cells filled from the same five fields as the Chung side.
                        ptlabelHongA11Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        ptlabelHongA21Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                        ptlabelHongP11Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        ptlabelHongP21Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        ptlabelHongP31Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // The five Hong cells are blanked independently of the Chung side.
                        ptlabelHongA11Detail.Content = "";
                        ptlabelHongA21Detail.Content = "";
                        ptlabelHongP11Detail.Content = "";
                        ptlabelHongP21Detail.Content = "";
                        ptlabelHongP31Detail.Content = "";
                    }
                }
                else if (m.Data.GetJudgeCount() > 3)
                {
                    // PT Detail5 row for judge 1, used when the count is 4 or 5.
                    ptlabelChungNo11Detail5.Visibility = Visibility.Visible;
                    ptlabelHongNo11Detail5.Visibility = Visibility.Visible;
                    ptlabelChungA11Detail5.Visibility = Visibility.Visible;
                    ptlabelChungA21Detail5.Visibility = Visibility.Visible;
                    ptlabelChungP11Detail5.Visibility = Visibility.Visible;
                    ptlabelChungP21Detail5.Visibility = Visibility.Visible;
                    ptlabelChungP31Detail5.Visibility = Visibility.Visible;
                    ptlabelHongA11Detail5.Visibility = Visibility.Visible;
                    ptlabelHongA21Detail5.Visibility = Visibility.Visible;
                    ptlabelHongP11Detail5.Visibility = Visibility.Visible;
                    ptlabelHongP21Detail5.Visibility = Visibility.Visible;
                    ptlabelHongP31Detail5.Visibility = Visibility.Visible;

                    // Judge 1's Chung-column score for the PT Detail5 labels.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    if (judgeScoreXX != null)
                    {
                        // Same five-field mapping as the unsuffixed PT row, written into separate
                        // Detail5 label instances.
                        ptlabelChungA11Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        ptlabelChungA21Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                        ptlabelChungP11Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        ptlabelChungP21Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        ptlabelChungP31Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Clears the five PT Detail5 Chung cells of judge 1 on null.
                        ptlabelChungA11Detail5.Content = "";
                        ptlabelChungA21Detail5.Content = "";
                        ptlabelChungP11Detail5.Content = "";
                        ptlabelChungP21Detail5.Content = "";
                        ptlabelChungP31Detail5.Content = "";
                    }
                    // Hong-side lookup for judge 1's PT Detail5 row.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        ptlabelHongA11Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        ptlabelHongA21Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                        ptlabelHongP11Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        ptlabelHongP21Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        ptlabelHongP31Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Clears the five PT Detail5 Hong cells of judge 1 on null.
                        ptlabelHongA11Detail5.Content = "";
                        ptlabelHongA21Detail5.Content = "";
                        ptlabelHongP11Detail5.Content = "";
                        ptlabelHongP21Detail5.Content = "";
                        ptlabelHongP31Detail5.Content = "";
                    }
                }
                else
                {
                    // PT Detail3 row for judge 1, taken for a count of 3 or fewer, including 0.
                    ptlabelChungNo11Detail3.Visibility = Visibility.Visible;
                    ptlabelHongNo11Detail3.Visibility = Visibility.Visible;
                    ptlabelChungA11Detail3.Visibility = Visibility.Visible;
                    ptlabelChungA21Detail3.Visibility = Visibility.Visible;
                    ptlabelChungP11Detail3.Visibility = Visibility.Visible;
                    ptlabelChungP21Detail3.Visibility = Visibility.Visible;
                    ptlabelChungP31Detail3.Visibility = Visibility.Visible;
                    ptlabelHongA11Detail3.Visibility = Visibility.Visible;
                    ptlabelHongA21Detail3.Visibility = Visibility.Visible;
                    ptlabelHongP11Detail3.Visibility = Visibility.Visible;
                    ptlabelHongP21Detail3.Visibility = Visibility.Visible;
                    ptlabelHongP31Detail3.Visibility = Visibility.Visible;

                    // Judge 1's Chung-column score for the PT Detail3 labels.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    if (judgeScoreXX != null)
                    {
                        ptlabelChungA11Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        ptlabelChungA21Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                        ptlabelChungP11Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        ptlabelChungP21Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        ptlabelChungP31Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Blank PT Detail3 Chung cells on null.
                        ptlabelChungA11Detail3.Content = "";
                        ptlabelChungA21Detail3.Content = "";
                        ptlabelChungP11Detail3.Content = "";
                        ptlabelChungP21Detail3.Content = "";
                        ptlabelChungP31Detail3.Content = "";
                    }
                    // Hong-side lookup for judge 1's PT Detail3 row.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        ptlabelHongA11Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        ptlabelHongA21Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                        ptlabelHongP11Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        ptlabelHongP21Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        ptlabelHongP31Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Blank PT Detail3 Hong cells on null.
                        ptlabelHongA11Detail3.Content = "";
                        ptlabelHongA21Detail3.Content = "";
                        ptlabelHongP11Detail3.Content = "";
                        ptlabelHongP21Detail3.Content = "";
                        ptlabelHongP31Detail3.Content = "";
                    }
                }

                // Judge 2 in the PT layout is guarded by the count just like the other layout.
                // Rows above the count are left as they were.
                judge = 2;
                // Example: a count of 2 enters here and picks the Detail3 set below; a count of 1
                // skips the block.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Above 5 selects the unsuffixed PT labels for judge 2.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        // Unsuffixed PT row for judge 2.
                        ptlabelChungNo12Detail.Visibility = Visibility.Visible;
                        ptlabelHongNo12Detail.Visibility = Visibility.Visible;
                        ptlabelChungA12Detail.Visibility = Visibility.Visible;
                        ptlabelChungA22Detail.Visibility = Visibility.Visible;
                        ptlabelChungP12Detail.Visibility = Visibility.Visible;
                        ptlabelChungP22Detail.Visibility = Visibility.Visible;
                        ptlabelChungP32Detail.Visibility = Visibility.Visible;
                        ptlabelHongA12Detail.Visibility = Visibility.Visible;
                        ptlabelHongA22Detail.Visibility = Visibility.Visible;
                        ptlabelHongP12Detail.Visibility = Visibility.Visible;
                        ptlabelHongP22Detail.Visibility = Visibility.Visible;
                        ptlabelHongP32Detail.Visibility = Visibility.Visible;

                        // Judge 2's Chung-column score for the unsuffixed PT row.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA12Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA22Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP12Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP22Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP32Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Empty Chung cells for judge 2 in the unsuffixed PT row on null.
                            ptlabelChungA12Detail.Content = "";
                            ptlabelChungA22Detail.Content = "";
                            ptlabelChungP12Detail.Content = "";
                            ptlabelChungP22Detail.Content = "";
                            ptlabelChungP32Detail.Content = "";
                        }
                        // Hong-side lookup for judge 2, unsuffixed PT row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA12Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA22Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP12Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP22Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP32Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Empty Hong cells for judge 2 in the unsuffixed PT row on null.
                            ptlabelHongA12Detail.Content = "";
                            ptlabelHongA22Detail.Content = "";
                            ptlabelHongP12Detail.Content = "";
                            ptlabelHongP22Detail.Content = "";
                            ptlabelHongP32Detail.Content = "";
                        }
                    }
                    else if (m.Data.GetJudgeCount() > 3)
                    {
                        // PT Detail5 row for judge 2, used for a count of 4 or 5.
                        ptlabelChungNo12Detail5.Visibility = Visibility.Visible;
                        ptlabelHongNo12Detail5.Visibility = Visibility.Visible;
                        ptlabelChungA12Detail5.Visibility = Visibility.Visible;
                        ptlabelChungA22Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP12Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP22Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP32Detail5.Visibility = Visibility.Visible;
                        ptlabelHongA12Detail5.Visibility = Visibility.Visible;
                        ptlabelHongA22Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP12Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP22Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP32Detail5.Visibility = Visibility.Visible;

                        // Judge 2's Chung-column score for the PT Detail5 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA12Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA22Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP12Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP22Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP32Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 2's PT Detail5 Chung cells on null.
                            ptlabelChungA12Detail5.Content = "";
                            ptlabelChungA22Detail5.Content = "";
                            ptlabelChungP12Detail5.Content = "";
                            ptlabelChungP22Detail5.Content = "";
                            ptlabelChungP32Detail5.Content = "";
                        }
                        // Hong-side lookup for judge 2's PT Detail5 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA12Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA22Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP12Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP22Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP32Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 2's PT Detail5 Hong cells on null.
                            ptlabelHongA12Detail5.Content = "";
                            ptlabelHongA22Detail5.Content = "";
                            ptlabelHongP12Detail5.Content = "";
                            ptlabelHongP22Detail5.Content = "";
                            ptlabelHongP32Detail5.Content = "";
                        }
                    }
                    else
                    {
                        // PT Detail3 row for judge 2, used for a count of 2 or 3.
                        ptlabelChungNo12Detail3.Visibility = Visibility.Visible;
                        ptlabelHongNo12Detail3.Visibility = Visibility.Visible;
                        ptlabelChungA12Detail3.Visibility = Visibility.Visible;
                        ptlabelChungA22Detail3.Visibility = Visibility.Visible;
                        ptlabelChungP12Detail3.Visibility = Visibility.Visible;
                        ptlabelChungP22Detail3.Visibility = Visibility.Visible;
                        ptlabelChungP32Detail3.Visibility = Visibility.Visible;
                        ptlabelHongA12Detail3.Visibility = Visibility.Visible;
                        ptlabelHongA22Detail3.Visibility = Visibility.Visible;
                        ptlabelHongP12Detail3.Visibility = Visibility.Visible;
                        ptlabelHongP22Detail3.Visibility = Visibility.Visible;
                        ptlabelHongP32Detail3.Visibility = Visibility.Visible;

                        // Judge 2's Chung-column score for the PT Detail3 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA12Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA22Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP12Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP22Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP32Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Blank PT Detail3 Chung cells for judge 2 on null.
                            ptlabelChungA12Detail3.Content = "";
                            ptlabelChungA22Detail3.Content = "";
                            ptlabelChungP12Detail3.Content = "";
                            ptlabelChungP22Detail3.Content = "";
                            ptlabelChungP32Detail3.Content = "";
                        }
                        // Hong-side lookup for judge 2's PT Detail3 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA12Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA22Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP12Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP22Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP32Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Blank PT Detail3 Hong cells for judge 2 on null.
                            ptlabelHongA12Detail3.Content = "";
                            ptlabelHongA22Detail3.Content = "";
                            ptlabelHongP12Detail3.Content = "";
                            ptlabelHongP22Detail3.Content = "";
                            ptlabelHongP32Detail3.Content = "";
                        }
                    }
                }

                // Judge 3 in the PT layout; a count below 3 skips it.
                judge = 3;
                // With a count of exactly 3 this enters and reaches the Detail3 labels. That is
                // the only count that fills a judge-3 Detail3 row.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Above 5 selects the unsuffixed PT labels for judge 3.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        // Unsuffixed PT row for judge 3.
                        ptlabelChungNo13Detail.Visibility = Visibility.Visible;
                        ptlabelHongNo13Detail.Visibility = Visibility.Visible;
                        ptlabelChungA13Detail.Visibility = Visibility.Visible;
                        ptlabelChungA23Detail.Visibility = Visibility.Visible;
                        ptlabelChungP13Detail.Visibility = Visibility.Visible;
                        ptlabelChungP23Detail.Visibility = Visibility.Visible;
                        ptlabelChungP33Detail.Visibility = Visibility.Visible;
                        ptlabelHongA13Detail.Visibility = Visibility.Visible;
                        ptlabelHongA23Detail.Visibility = Visibility.Visible;
                        ptlabelHongP13Detail.Visibility = Visibility.Visible;
                        ptlabelHongP23Detail.Visibility = Visibility.Visible;
                        ptlabelHongP33Detail.Visibility = Visibility.Visible;

                        // Judge 3's Chung-column score for the unsuffixed PT row.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA13Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA23Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP13Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP23Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP33Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Empty Chung cells for judge 3, unsuffixed PT row, on null.
                            ptlabelChungA13Detail.Content = "";
                            ptlabelChungA23Detail.Content = "";
                            ptlabelChungP13Detail.Content = "";
                            ptlabelChungP23Detail.Content = "";
                            ptlabelChungP33Detail.Content = "";
                        }
                        // Hong-side lookup for judge 3, unsuffixed PT row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA13Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA23Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP13Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP23Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP33Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Empty Hong cells for judge 3, unsuffixed PT row, on null.
                            ptlabelHongA13Detail.Content = "";
                            ptlabelHongA23Detail.Content = "";
                            ptlabelHongP13Detail.Content = "";
                            ptlabelHongP23Detail.Content = "";
                            ptlabelHongP33Detail.Content = "";
                        }
                    }
                    else if (m.Data.GetJudgeCount() > 3)
                    {
                        // PT Detail5 row for judge 3, used for a count of 4 or 5.
                        ptlabelChungNo13Detail5.Visibility = Visibility.Visible;
                        ptlabelHongNo13Detail5.Visibility = Visibility.Visible;
                        ptlabelChungA13Detail5.Visibility = Visibility.Visible;
                        ptlabelChungA23Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP13Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP23Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP33Detail5.Visibility = Visibility.Visible;
                        ptlabelHongA13Detail5.Visibility = Visibility.Visible;
                        ptlabelHongA23Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP13Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP23Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP33Detail5.Visibility = Visibility.Visible;

                        // Judge 3's Chung-column score for the PT Detail5 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA13Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA23Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP13Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP23Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP33Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 3's PT Detail5 Chung cells on null.
                            ptlabelChungA13Detail5.Content = "";
                            ptlabelChungA23Detail5.Content = "";
                            ptlabelChungP13Detail5.Content = "";
                            ptlabelChungP23Detail5.Content = "";
                            ptlabelChungP33Detail5.Content = "";
                        }
                        // Hong-side lookup for judge 3's PT Detail5 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA13Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA23Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP13Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP23Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP33Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 3's PT Detail5 Hong cells on null.
                            ptlabelHongA13Detail5.Content = "";
                            ptlabelHongA23Detail5.Content = "";
                            ptlabelHongP13Detail5.Content = "";
                            ptlabelHongP23Detail5.Content = "";
                            ptlabelHongP33Detail5.Content = "";
                        }
                    }
                    else
                    {
                        // PT Detail3 row for judge 3, the highest judge that has a Detail3 set in
                        // this layout.
                        ptlabelChungNo13Detail3.Visibility = Visibility.Visible;
                        ptlabelHongNo13Detail3.Visibility = Visibility.Visible;
                        ptlabelChungA13Detail3.Visibility = Visibility.Visible;
                        ptlabelChungA23Detail3.Visibility = Visibility.Visible;
                        ptlabelChungP13Detail3.Visibility = Visibility.Visible;
                        ptlabelChungP23Detail3.Visibility = Visibility.Visible;
                        ptlabelChungP33Detail3.Visibility = Visibility.Visible;
                        ptlabelHongA13Detail3.Visibility = Visibility.Visible;
                        ptlabelHongA23Detail3.Visibility = Visibility.Visible;
                        ptlabelHongP13Detail3.Visibility = Visibility.Visible;
                        ptlabelHongP23Detail3.Visibility = Visibility.Visible;
                        ptlabelHongP33Detail3.Visibility = Visibility.Visible;

                        // Judge 3's Chung-column score for the PT Detail3 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA13Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA23Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP13Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP23Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP33Detail3.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Blank PT Detail3 Chung cells for judge 3 on null.
                            ptlabelChungA13Detail3.Content = "";
                            ptlabelChungA23Detail3.Content = "";
                            ptlabelChungP13Detail3.Content = "";
                            ptlabelChungP23Detail3.Content = "";
                            ptlabelChungP33Detail3.Content = "";
                        }
                        // Hong-side lookup for judge 3's PT Detail3 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA13Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA23Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP13Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP23Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP33Detail3.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Blank PT Detail3 Hong cells for judge 3 on null.
                            ptlabelHongA13Detail3.Content = "";
                            ptlabelHongA23Detail3.Content = "";
                            ptlabelHongP13Detail3.Content = "";
                            ptlabelHongP23Detail3.Content = "";
                            ptlabelHongP33Detail3.Content = "";
                        }
                    }
                }

                // Judge 4 in the PT layout. Since the count is at least 4 here, only the
                // unsuffixed and Detail5 cases remain, and there are no PT Detail3 labels for
                // judges 4 and above.
                judge = 4;
                // A count of 3 or less skips this block.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Above 5 selects the unsuffixed PT labels; the else below covers a count of 4
                    // or 5.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        // Unsuffixed PT row for judge 4.
                        ptlabelChungNo14Detail.Visibility = Visibility.Visible;
                        ptlabelHongNo14Detail.Visibility = Visibility.Visible;
                        ptlabelChungA14Detail.Visibility = Visibility.Visible;
                        ptlabelChungA24Detail.Visibility = Visibility.Visible;
                        ptlabelChungP14Detail.Visibility = Visibility.Visible;
                        ptlabelChungP24Detail.Visibility = Visibility.Visible;
                        ptlabelChungP34Detail.Visibility = Visibility.Visible;
                        ptlabelHongA14Detail.Visibility = Visibility.Visible;
                        ptlabelHongA24Detail.Visibility = Visibility.Visible;
                        ptlabelHongP14Detail.Visibility = Visibility.Visible;
                        ptlabelHongP24Detail.Visibility = Visibility.Visible;
                        ptlabelHongP34Detail.Visibility = Visibility.Visible;

                        // Judge 4's Chung-column score for the unsuffixed PT row.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA14Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA24Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP14Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP24Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP34Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Empty Chung cells for judge 4, unsuffixed PT row, on null.
                            ptlabelChungA14Detail.Content = "";
                            ptlabelChungA24Detail.Content = "";
                            ptlabelChungP14Detail.Content = "";
                            ptlabelChungP24Detail.Content = "";
                            ptlabelChungP34Detail.Content = "";
                        }
                        // Hong-side lookup for judge 4, unsuffixed PT row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA14Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA24Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP14Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP24Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP34Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Empty Hong cells for judge 4, unsuffixed PT row, on null.
                            ptlabelHongA14Detail.Content = "";
                            ptlabelHongA24Detail.Content = "";
                            ptlabelHongP14Detail.Content = "";
                            ptlabelHongP24Detail.Content = "";
                            ptlabelHongP34Detail.Content = "";
                        }
                    }
                    else
                    {
                        // The plain else is reached only with a count of 4 or 5, so this is judge
                        // 4's PT Detail5 row.
                        ptlabelChungNo14Detail5.Visibility = Visibility.Visible;
                        ptlabelHongNo14Detail5.Visibility = Visibility.Visible;
                        ptlabelChungA14Detail5.Visibility = Visibility.Visible;
                        ptlabelChungA24Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP14Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP24Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP34Detail5.Visibility = Visibility.Visible;
                        ptlabelHongA14Detail5.Visibility = Visibility.Visible;
                        ptlabelHongA24Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP14Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP24Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP34Detail5.Visibility = Visibility.Visible;

                        // Judge 4's Chung-column score for the PT Detail5 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA14Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA24Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP14Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP24Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP34Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 4's PT Detail5 Chung cells on null.
                            ptlabelChungA14Detail5.Content = "";
                            ptlabelChungA24Detail5.Content = "";
                            ptlabelChungP14Detail5.Content = "";
                            ptlabelChungP24Detail5.Content = "";
                            ptlabelChungP34Detail5.Content = "";
                        }
                        // Hong-side lookup for judge 4's PT Detail5 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA14Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA24Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP14Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP24Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP34Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 4's PT Detail5 Hong cells on null.
                            ptlabelHongA14Detail5.Content = "";
                            ptlabelHongA24Detail5.Content = "";
                            ptlabelHongP14Detail5.Content = "";
                            ptlabelHongP24Detail5.Content = "";
                            ptlabelHongP34Detail5.Content = "";
                        }
                    }
                }

                // Judge 5 in the PT layout, entered for a count of 5 or more.
                judge = 5;
                // A count of exactly 5 enters here and also satisfies the colouring test further
                // down, which uses greater than or equal to 5.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Above 5 selects the unsuffixed PT labels; exactly 5 falls to the Detail5
                    // else.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        // Unsuffixed PT row for judge 5.
                        ptlabelChungNo15Detail.Visibility = Visibility.Visible;
                        ptlabelHongNo15Detail.Visibility = Visibility.Visible;
                        ptlabelChungA15Detail.Visibility = Visibility.Visible;
                        ptlabelChungA25Detail.Visibility = Visibility.Visible;
                        ptlabelChungP15Detail.Visibility = Visibility.Visible;
                        ptlabelChungP25Detail.Visibility = Visibility.Visible;
                        ptlabelChungP35Detail.Visibility = Visibility.Visible;
                        ptlabelHongA15Detail.Visibility = Visibility.Visible;
                        ptlabelHongA25Detail.Visibility = Visibility.Visible;
                        ptlabelHongP15Detail.Visibility = Visibility.Visible;
                        ptlabelHongP25Detail.Visibility = Visibility.Visible;
                        ptlabelHongP35Detail.Visibility = Visibility.Visible;

                        // Judge 5's Chung-column score for the unsuffixed PT row.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA15Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA25Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP15Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP25Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP35Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Empty Chung cells for judge 5, unsuffixed PT row, on null.
                            ptlabelChungA15Detail.Content = "";
                            ptlabelChungA25Detail.Content = "";
                            ptlabelChungP15Detail.Content = "";
                            ptlabelChungP25Detail.Content = "";
                            ptlabelChungP35Detail.Content = "";
                        }
                        // Hong-side lookup for judge 5, unsuffixed PT row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA15Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA25Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP15Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP25Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP35Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Empty Hong cells for judge 5, unsuffixed PT row, on null.
                            ptlabelHongA15Detail.Content = "";
                            ptlabelHongA25Detail.Content = "";
                            ptlabelHongP15Detail.Content = "";
                            ptlabelHongP25Detail.Content = "";
                            ptlabelHongP35Detail.Content = "";
                        }
                    }
                    else
                    {
                        // PT Detail5 row for judge 5, reached only when the count is exactly 5.
                        ptlabelChungNo15Detail5.Visibility = Visibility.Visible;
                        ptlabelHongNo15Detail5.Visibility = Visibility.Visible;
                        ptlabelChungA15Detail5.Visibility = Visibility.Visible;
                        ptlabelChungA25Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP15Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP25Detail5.Visibility = Visibility.Visible;
                        ptlabelChungP35Detail5.Visibility = Visibility.Visible;
                        ptlabelHongA15Detail5.Visibility = Visibility.Visible;
                        ptlabelHongA25Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP15Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP25Detail5.Visibility = Visibility.Visible;
                        ptlabelHongP35Detail5.Visibility = Visibility.Visible;

                        // Judge 5's Chung-column score for the PT Detail5 labels.
                        var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                        if (judgeScoreXX != null)
                        {
                            ptlabelChungA15Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                            ptlabelChungA25Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                            ptlabelChungP15Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                            ptlabelChungP25Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                            ptlabelChungP35Detail5.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 5's PT Detail5 Chung cells on null.
                            ptlabelChungA15Detail5.Content = "";
                            ptlabelChungA25Detail5.Content = "";
                            ptlabelChungP15Detail5.Content = "";
                            ptlabelChungP25Detail5.Content = "";
                            ptlabelChungP35Detail5.Content = "";
                        }
                        // Hong-side lookup for judge 5's PT Detail5 row.
                        var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                        if (judgeScoreXXA != null)
                        {
                            ptlabelHongA15Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                            ptlabelHongA25Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                            ptlabelHongP15Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                            ptlabelHongP25Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                            ptlabelHongP35Detail5.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                        }
                        else
                        {
                            // Clears judge 5's PT Detail5 Hong cells on null.
                            ptlabelHongA15Detail5.Content = "";
                            ptlabelHongA25Detail5.Content = "";
                            ptlabelHongP15Detail5.Content = "";
                            ptlabelHongP25Detail5.Content = "";
                            ptlabelHongP35Detail5.Content = "";
                        }
                    }
                }

                // Judge 6 in the PT layout. A count of at least 6 is above 5, so only unsuffixed
                // labels exist for this row.
                judge = 6;
                // A count of 5 or less skips the row, leaving its labels as an earlier call set
                // them.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Unsuffixed PT row for judge 6.
                    ptlabelChungNo16Detail.Visibility = Visibility.Visible;
                    ptlabelHongNo16Detail.Visibility = Visibility.Visible;
                    ptlabelChungA16Detail.Visibility = Visibility.Visible;
                    ptlabelChungA26Detail.Visibility = Visibility.Visible;
                    ptlabelChungP16Detail.Visibility = Visibility.Visible;
                    ptlabelChungP26Detail.Visibility = Visibility.Visible;
                    ptlabelChungP36Detail.Visibility = Visibility.Visible;
                    ptlabelHongA16Detail.Visibility = Visibility.Visible;
                    ptlabelHongA26Detail.Visibility = Visibility.Visible;
                    ptlabelHongP16Detail.Visibility = Visibility.Visible;
                    ptlabelHongP26Detail.Visibility = Visibility.Visible;
                    ptlabelHongP36Detail.Visibility = Visibility.Visible;

                    // Judge 6's Chung-column score for the PT layout.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    if (judgeScoreXX != null)
                    {
                        ptlabelChungA16Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        ptlabelChungA26Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                        ptlabelChungP16Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        ptlabelChungP26Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        ptlabelChungP36Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Empty Chung cells for judge 6 on null.
                        ptlabelChungA16Detail.Content = "";
                        ptlabelChungA26Detail.Content = "";
                        ptlabelChungP16Detail.Content = "";
                        ptlabelChungP26Detail.Content = "";
                        ptlabelChungP36Detail.Content = "";
                    }
                    // Hong-side lookup for judge 6 from the side opposite isChung.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        ptlabelHongA16Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        ptlabelHongA26Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                        ptlabelHongP16Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        ptlabelHongP26Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        ptlabelHongP36Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Empty Hong cells for judge 6 on null.
                        ptlabelHongA16Detail.Content = "";
                        ptlabelHongA26Detail.Content = "";
                        ptlabelHongP16Detail.Content = "";
                        ptlabelHongP26Detail.Content = "";
                        ptlabelHongP36Detail.Content = "";
                    }
                }

                // Judge 7 is the last PT row and is filled only when the count reaches 7.
                judge = 7;
                // Like judge 6, this uses only the unsuffixed labels, with no branch on the count.
                if (m.Data.GetJudgeCount() >= judge)
                {
                    // Unsuffixed PT row for judge 7.
                    ptlabelChungNo17Detail.Visibility = Visibility.Visible;
                    ptlabelHongNo17Detail.Visibility = Visibility.Visible;
                    ptlabelChungA17Detail.Visibility = Visibility.Visible;
                    ptlabelChungA27Detail.Visibility = Visibility.Visible;
                    ptlabelChungP17Detail.Visibility = Visibility.Visible;
                    ptlabelChungP27Detail.Visibility = Visibility.Visible;
                    ptlabelChungP37Detail.Visibility = Visibility.Visible;
                    ptlabelHongA17Detail.Visibility = Visibility.Visible;
                    ptlabelHongA27Detail.Visibility = Visibility.Visible;
                    ptlabelHongP17Detail.Visibility = Visibility.Visible;
                    ptlabelHongP27Detail.Visibility = Visibility.Visible;
                    ptlabelHongP37Detail.Visibility = Visibility.Visible;

                    // Judge 7's Chung-column score for the PT layout.
                    var judgeScoreXX = m.Data.SelectedGameInfo.GetJudgeScore(isChung, m.InGameRound1, judge);
                    if (judgeScoreXX != null)
                    {
                        ptlabelChungA17Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA1_R1);
                        ptlabelChungA27Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CA2_R1);
                        ptlabelChungP17Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP1_R1);
                        ptlabelChungP27Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP2_R1);
                        ptlabelChungP37Detail.Content = MainWindow.GetScoreString(judgeScoreXX.CP3_R1);
                    }
                    else
                    {
                        // Empty Chung cells for judge 7 on null.
                        ptlabelChungA17Detail.Content = "";
                        ptlabelChungA27Detail.Content = "";
                        ptlabelChungP17Detail.Content = "";
                        ptlabelChungP27Detail.Content = "";
                        ptlabelChungP37Detail.Content = "";
                    }
                    // Hong-side lookup for judge 7 with the negated flag.
                    var judgeScoreXXA = m.Data.SelectedGameInfo.GetJudgeScore(isChung == false, m.InGameRound1, judge);
                    if (judgeScoreXXA != null)
                    {
                        ptlabelHongA17Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA1_R1);
                        ptlabelHongA27Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CA2_R1);
                        ptlabelHongP17Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP1_R1);
                        ptlabelHongP27Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP2_R1);
                        ptlabelHongP37Detail.Content = MainWindow.GetScoreString(judgeScoreXXA.CP3_R1);
                    }
                    else
                    {
                        // Empty Hong cells for judge 7 on null.
                        ptlabelHongA17Detail.Content = "";
                        ptlabelHongA27Detail.Content = "";
                        ptlabelHongP17Detail.Content = "";
                        ptlabelHongP27Detail.Content = "";
                        ptlabelHongP37Detail.Content = "";
                    }
                }

                // PT greying also needs five or more judges and covers five columns per side: A1,
                // A2, P1, P2 and P3. As in the other layout, only the unsuffixed labels have their
                // foreground assigned.
                if (m.Data.GetJudgeCount() >= 5) // set global color
                {
                    // Aggregate for the Chung-column side and round, fetched the same way as in
                    // the four-column layout.
                    var judgeScoresXX = m.Data.SelectedGameInfo.GetJudgeScores(isChung, m.InGameRound1);
                    // Aggregate for the Hong-column side. It is checked for null further down
                    // before any member is read.
                    var judgeScoresXXA = m.Data.SelectedGameInfo.GetJudgeScores(isChung == false, m.InGameRound1);
                    // The shared A offsets minA and maxA apply to both the A1 and A2 columns here,
                    // while minP and maxP apply to all three P columns.
                    int minA = judgeScoresXX.MinA;
                    int maxA = judgeScoresXX.MaxA;
                    int minP = judgeScoresXX.MinP;
                    int maxP = judgeScoresXX.MaxP;
                    int min_CA1_R1 = judgeScoresXX.Min_CA1_R1;
                    int max_CA1_R1 = judgeScoresXX.Max_CA1_R1;
                    // The CA2 pair feeds the A2 column tests, which exist only in this layout.
                    int min_CA2_R1 = judgeScoresXX.Min_CA2_R1;
                    int max_CA2_R1 = judgeScoresXX.Max_CA2_R1;
                    int min_CP1_R1 = judgeScoresXX.Min_CP1_R1;
                    int max_CP1_R1 = judgeScoresXX.Max_CP1_R1;
                    int min_CP2_R1 = judgeScoresXX.Min_CP2_R1;
                    int max_CP2_R1 = judgeScoresXX.Max_CP2_R1;
                    int min_CP3_R1 = judgeScoresXX.Min_CP3_R1;
                    int max_CP3_R1 = judgeScoresXX.Max_CP3_R1;

                    // White and grey brushes parsed from ARGB hex strings, as in the other layout,
                    // and shared by all Chung label assignments below.
                    var brush_default = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                    var brush_blue = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFAAAAAA");

                    // The A1 rule is the same as before: grey when minA + min_CA1_R1 or maxA +
                    // max_CA1_R1 equals the judge digit. Example: minA = 1, min_CA1_R1 = 0, maxA =
                    // 1 and max_CA1_R1 = 4 give sums 1 and 5, so A11 and A15 turn grey.
                    ptlabelChungA11Detail.Foreground = (minA + min_CA1_R1 != 1 && maxA + max_CA1_R1 != 1) ? brush_default : brush_blue;
                    ptlabelChungA12Detail.Foreground = (minA + min_CA1_R1 != 2 && maxA + max_CA1_R1 != 2) ? brush_default : brush_blue;
                    ptlabelChungA13Detail.Foreground = (minA + min_CA1_R1 != 3 && maxA + max_CA1_R1 != 3) ? brush_default : brush_blue;
                    ptlabelChungA14Detail.Foreground = (minA + min_CA1_R1 != 4 && maxA + max_CA1_R1 != 4) ? brush_default : brush_blue;
                    ptlabelChungA15Detail.Foreground = (minA + min_CA1_R1 != 5 && maxA + max_CA1_R1 != 5) ? brush_default : brush_blue;
                    ptlabelChungA16Detail.Foreground = (minA + min_CA1_R1 != 6 && maxA + max_CA1_R1 != 6) ? brush_default : brush_blue;
                    ptlabelChungA17Detail.Foreground = (minA + min_CA1_R1 != 7 && maxA + max_CA1_R1 != 7) ? brush_default : brush_blue;

                    // The A2 column uses the CA2 pair with the same shared minA and maxA. Example:
                    // minA = 0 and min_CA2_R1 = 4 grey judge 4's A2 label, whatever the A1 column
                    // shows.
                    ptlabelChungA21Detail.Foreground = (minA + min_CA2_R1 != 1 && maxA + max_CA2_R1 != 1) ? brush_default : brush_blue;
                    ptlabelChungA22Detail.Foreground = (minA + min_CA2_R1 != 2 && maxA + max_CA2_R1 != 2) ? brush_default : brush_blue;
                    ptlabelChungA23Detail.Foreground = (minA + min_CA2_R1 != 3 && maxA + max_CA2_R1 != 3) ? brush_default : brush_blue;
                    ptlabelChungA24Detail.Foreground = (minA + min_CA2_R1 != 4 && maxA + max_CA2_R1 != 4) ? brush_default : brush_blue;
                    ptlabelChungA25Detail.Foreground = (minA + min_CA2_R1 != 5 && maxA + max_CA2_R1 != 5) ? brush_default : brush_blue;
                    ptlabelChungA26Detail.Foreground = (minA + min_CA2_R1 != 6 && maxA + max_CA2_R1 != 6) ? brush_default : brush_blue;
                    ptlabelChungA27Detail.Foreground = (minA + min_CA2_R1 != 7 && maxA + max_CA2_R1 != 7) ? brush_default : brush_blue;

                    // The P1 column pairs the shared minP and maxP with CP1's min and max.
                    ptlabelChungP11Detail.Foreground = (minP + min_CP1_R1 != 1 && maxP + max_CP1_R1 != 1) ? brush_default : brush_blue;
                    ptlabelChungP12Detail.Foreground = (minP + min_CP1_R1 != 2 && maxP + max_CP1_R1 != 2) ? brush_default : brush_blue;
                    ptlabelChungP13Detail.Foreground = (minP + min_CP1_R1 != 3 && maxP + max_CP1_R1 != 3) ? brush_default : brush_blue;
                    ptlabelChungP14Detail.Foreground = (minP + min_CP1_R1 != 4 && maxP + max_CP1_R1 != 4) ? brush_default : brush_blue;
                    ptlabelChungP15Detail.Foreground = (minP + min_CP1_R1 != 5 && maxP + max_CP1_R1 != 5) ? brush_default : brush_blue;
                    ptlabelChungP16Detail.Foreground = (minP + min_CP1_R1 != 6 && maxP + max_CP1_R1 != 6) ? brush_default : brush_blue;
                    ptlabelChungP17Detail.Foreground = (minP + min_CP1_R1 != 7 && maxP + max_CP1_R1 != 7) ? brush_default : brush_blue;

                    // The P2 column pairs the shared minP and maxP with CP2's min and max.
                    ptlabelChungP21Detail.Foreground = (minP + min_CP2_R1 != 1 && maxP + max_CP2_R1 != 1) ? brush_default : brush_blue;
                    ptlabelChungP22Detail.Foreground = (minP + min_CP2_R1 != 2 && maxP + max_CP2_R1 != 2) ? brush_default : brush_blue;
                    ptlabelChungP23Detail.Foreground = (minP + min_CP2_R1 != 3 && maxP + max_CP2_R1 != 3) ? brush_default : brush_blue;
                    ptlabelChungP24Detail.Foreground = (minP + min_CP2_R1 != 4 && maxP + max_CP2_R1 != 4) ? brush_default : brush_blue;
                    ptlabelChungP25Detail.Foreground = (minP + min_CP2_R1 != 5 && maxP + max_CP2_R1 != 5) ? brush_default : brush_blue;
                    ptlabelChungP26Detail.Foreground = (minP + min_CP2_R1 != 6 && maxP + max_CP2_R1 != 6) ? brush_default : brush_blue;
                    ptlabelChungP27Detail.Foreground = (minP + min_CP2_R1 != 7 && maxP + max_CP2_R1 != 7) ? brush_default : brush_blue;

                    // The P3 column pairs the shared minP and maxP with CP3's min and max. That
                    // gives seven labels per column and 35 tested on the Chung side in total.
                    ptlabelChungP31Detail.Foreground = (minP + min_CP3_R1 != 1 && maxP + max_CP3_R1 != 1) ? brush_default : brush_blue;
                    ptlabelChungP32Detail.Foreground = (minP + min_CP3_R1 != 2 && maxP + max_CP3_R1 != 2) ? brush_default : brush_blue;
                    ptlabelChungP33Detail.Foreground = (minP + min_CP3_R1 != 3 && maxP + max_CP3_R1 != 3) ? brush_default : brush_blue;
                    ptlabelChungP34Detail.Foreground = (minP + min_CP3_R1 != 4 && maxP + max_CP3_R1 != 4) ? brush_default : brush_blue;
                    ptlabelChungP35Detail.Foreground = (minP + min_CP3_R1 != 5 && maxP + max_CP3_R1 != 5) ? brush_default : brush_blue;
                    ptlabelChungP36Detail.Foreground = (minP + min_CP3_R1 != 6 && maxP + max_CP3_R1 != 6) ? brush_default : brush_blue;
                    ptlabelChungP37Detail.Foreground = (minP + min_CP3_R1 != 7 && maxP + max_CP3_R1 != 7) ? brush_default : brush_blue;


                    // If the Hong aggregate is null, all 35 Hong score labels are set to white
                    // instead of being tested.
                    if (judgeScoresXXA != null)
                    {
                        // Separate white and grey brushes for the Hong side, with the same colours
                        // as the Chung pair.
                        var brush_default2 = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                        var brush_blue2 = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFAAAAAA");

                        // Hong-side locals mirror the Chung ones, with a 2 appended to each name.
                        int minA2 = judgeScoresXXA.MinA;
                        int maxA2 = judgeScoresXXA.MaxA;
                        int minP2 = judgeScoresXXA.MinP;
                        int maxP2 = judgeScoresXXA.MaxP;
                        int min_CA1_R12 = judgeScoresXXA.Min_CA1_R1;
                        int max_CA1_R12 = judgeScoresXXA.Max_CA1_R1;
                        int min_CA2_R12 = judgeScoresXXA.Min_CA2_R1;
                        int max_CA2_R12 = judgeScoresXXA.Max_CA2_R1;
                        int min_CP1_R12 = judgeScoresXXA.Min_CP1_R1;
                        int max_CP1_R12 = judgeScoresXXA.Max_CP1_R1;
                        int min_CP2_R12 = judgeScoresXXA.Min_CP2_R1;
                        int max_CP2_R12 = judgeScoresXXA.Max_CP2_R1;
                        int min_CP3_R12 = judgeScoresXXA.Min_CP3_R1;
                        int max_CP3_R12 = judgeScoresXXA.Max_CP3_R1;

                        // The Hong A1 column uses the same rule with the Hong values minA2, maxA2
                        // and the Hong CA1 min and max.
                        ptlabelHongA11Detail.Foreground = (minA2 + min_CA1_R12 != 1 && maxA2 + max_CA1_R12 != 1) ? brush_default2 : brush_blue2;
                        ptlabelHongA12Detail.Foreground = (minA2 + min_CA1_R12 != 2 && maxA2 + max_CA1_R12 != 2) ? brush_default2 : brush_blue2;
                        ptlabelHongA13Detail.Foreground = (minA2 + min_CA1_R12 != 3 && maxA2 + max_CA1_R12 != 3) ? brush_default2 : brush_blue2;
                        ptlabelHongA14Detail.Foreground = (minA2 + min_CA1_R12 != 4 && maxA2 + max_CA1_R12 != 4) ? brush_default2 : brush_blue2;
                        ptlabelHongA15Detail.Foreground = (minA2 + min_CA1_R12 != 5 && maxA2 + max_CA1_R12 != 5) ? brush_default2 : brush_blue2;
                        ptlabelHongA16Detail.Foreground = (minA2 + min_CA1_R12 != 6 && maxA2 + max_CA1_R12 != 6) ? brush_default2 : brush_blue2;
                        ptlabelHongA17Detail.Foreground = (minA2 + min_CA1_R12 != 7 && maxA2 + max_CA1_R12 != 7) ? brush_default2 : brush_blue2;

                        // The Hong A2 column uses the Hong CA2 pair together with minA2 and maxA2.
                        ptlabelHongA21Detail.Foreground = (minA2 + min_CA2_R12 != 1 && maxA2 + max_CA2_R12 != 1) ? brush_default2 : brush_blue2;
                        ptlabelHongA22Detail.Foreground = (minA2 + min_CA2_R12 != 2 && maxA2 + max_CA2_R12 != 2) ? brush_default2 : brush_blue2;
                        ptlabelHongA23Detail.Foreground = (minA2 + min_CA2_R12 != 3 && maxA2 + max_CA2_R12 != 3) ? brush_default2 : brush_blue2;
                        ptlabelHongA24Detail.Foreground = (minA2 + min_CA2_R12 != 4 && maxA2 + max_CA2_R12 != 4) ? brush_default2 : brush_blue2;
                        ptlabelHongA25Detail.Foreground = (minA2 + min_CA2_R12 != 5 && maxA2 + max_CA2_R12 != 5) ? brush_default2 : brush_blue2;
                        ptlabelHongA26Detail.Foreground = (minA2 + min_CA2_R12 != 6 && maxA2 + max_CA2_R12 != 6) ? brush_default2 : brush_blue2;
                        ptlabelHongA27Detail.Foreground = (minA2 + min_CA2_R12 != 7 && maxA2 + max_CA2_R12 != 7) ? brush_default2 : brush_blue2;

                        // The Hong P1 column uses minP2/maxP2 with the Hong CP1 pair.
                        ptlabelHongP11Detail.Foreground = (minP2 + min_CP1_R12 != 1 && maxP2 + max_CP1_R12 != 1) ? brush_default2 : brush_blue2;
                        ptlabelHongP12Detail.Foreground = (minP2 + min_CP1_R12 != 2 && maxP2 + max_CP1_R12 != 2) ? brush_default2 : brush_blue2;
                        ptlabelHongP13Detail.Foreground = (minP2 + min_CP1_R12 != 3 && maxP2 + max_CP1_R12 != 3) ? brush_default2 : brush_blue2;
                        ptlabelHongP14Detail.Foreground = (minP2 + min_CP1_R12 != 4 && maxP2 + max_CP1_R12 != 4) ? brush_default2 : brush_blue2;
                        ptlabelHongP15Detail.Foreground = (minP2 + min_CP1_R12 != 5 && maxP2 + max_CP1_R12 != 5) ? brush_default2 : brush_blue2;
                        ptlabelHongP16Detail.Foreground = (minP2 + min_CP1_R12 != 6 && maxP2 + max_CP1_R12 != 6) ? brush_default2 : brush_blue2;
                        ptlabelHongP17Detail.Foreground = (minP2 + min_CP1_R12 != 7 && maxP2 + max_CP1_R12 != 7) ? brush_default2 : brush_blue2;

                        // The Hong P2 column uses minP2/maxP2 with the Hong CP2 pair.
                        ptlabelHongP21Detail.Foreground = (minP2 + min_CP2_R12 != 1 && maxP2 + max_CP2_R12 != 1) ? brush_default2 : brush_blue2;
                        ptlabelHongP22Detail.Foreground = (minP2 + min_CP2_R12 != 2 && maxP2 + max_CP2_R12 != 2) ? brush_default2 : brush_blue2;
                        ptlabelHongP23Detail.Foreground = (minP2 + min_CP2_R12 != 3 && maxP2 + max_CP2_R12 != 3) ? brush_default2 : brush_blue2;
                        ptlabelHongP24Detail.Foreground = (minP2 + min_CP2_R12 != 4 && maxP2 + max_CP2_R12 != 4) ? brush_default2 : brush_blue2;
                        ptlabelHongP25Detail.Foreground = (minP2 + min_CP2_R12 != 5 && maxP2 + max_CP2_R12 != 5) ? brush_default2 : brush_blue2;
                        ptlabelHongP26Detail.Foreground = (minP2 + min_CP2_R12 != 6 && maxP2 + max_CP2_R12 != 6) ? brush_default2 : brush_blue2;
                        ptlabelHongP27Detail.Foreground = (minP2 + min_CP2_R12 != 7 && maxP2 + max_CP2_R12 != 7) ? brush_default2 : brush_blue2;

                        // The Hong P3 column uses minP2/maxP2 with the Hong CP3 pair. As
                        // elsewhere, a sum outside 1 to 7 greys nothing.
                        ptlabelHongP31Detail.Foreground = (minP2 + min_CP3_R12 != 1 && maxP2 + max_CP3_R12 != 1) ? brush_default2 : brush_blue2;
                        ptlabelHongP32Detail.Foreground = (minP2 + min_CP3_R12 != 2 && maxP2 + max_CP3_R12 != 2) ? brush_default2 : brush_blue2;
                        ptlabelHongP33Detail.Foreground = (minP2 + min_CP3_R12 != 3 && maxP2 + max_CP3_R12 != 3) ? brush_default2 : brush_blue2;
                        ptlabelHongP34Detail.Foreground = (minP2 + min_CP3_R12 != 4 && maxP2 + max_CP3_R12 != 4) ? brush_default2 : brush_blue2;
                        ptlabelHongP35Detail.Foreground = (minP2 + min_CP3_R12 != 5 && maxP2 + max_CP3_R12 != 5) ? brush_default2 : brush_blue2;
                        ptlabelHongP36Detail.Foreground = (minP2 + min_CP3_R12 != 6 && maxP2 + max_CP3_R12 != 6) ? brush_default2 : brush_blue2;
                        ptlabelHongP37Detail.Foreground = (minP2 + min_CP3_R12 != 7 && maxP2 + max_CP3_R12 != 7) ? brush_default2 : brush_blue2;
                    }
                    else
                    {
                        // With no Hong aggregate, all 35 Hong score labels, A2 included, are set
                        // to the Chung white brush so no earlier grey survives.
                        ptlabelHongA11Detail.Foreground = brush_default;
                        ptlabelHongA12Detail.Foreground = brush_default;
                        ptlabelHongA13Detail.Foreground = brush_default;
                        ptlabelHongA14Detail.Foreground = brush_default;
                        ptlabelHongA15Detail.Foreground = brush_default;
                        ptlabelHongA16Detail.Foreground = brush_default;
                        ptlabelHongA17Detail.Foreground = brush_default;
                        ptlabelHongA21Detail.Foreground = brush_default;
                        ptlabelHongA22Detail.Foreground = brush_default;
                        ptlabelHongA23Detail.Foreground = brush_default;
                        ptlabelHongA24Detail.Foreground = brush_default;
                        ptlabelHongA25Detail.Foreground = brush_default;
                        ptlabelHongA26Detail.Foreground = brush_default;
                        ptlabelHongA27Detail.Foreground = brush_default;
                        ptlabelHongP11Detail.Foreground = brush_default;
                        ptlabelHongP12Detail.Foreground = brush_default;
                        ptlabelHongP13Detail.Foreground = brush_default;
                        ptlabelHongP14Detail.Foreground = brush_default;
                        ptlabelHongP15Detail.Foreground = brush_default;
                        ptlabelHongP16Detail.Foreground = brush_default;
                        ptlabelHongP17Detail.Foreground = brush_default;
                        ptlabelHongP21Detail.Foreground = brush_default;
                        ptlabelHongP22Detail.Foreground = brush_default;
                        ptlabelHongP23Detail.Foreground = brush_default;
                        ptlabelHongP24Detail.Foreground = brush_default;
                        ptlabelHongP25Detail.Foreground = brush_default;
                        ptlabelHongP26Detail.Foreground = brush_default;
                        ptlabelHongP27Detail.Foreground = brush_default;
                        ptlabelHongP31Detail.Foreground = brush_default;
                        ptlabelHongP32Detail.Foreground = brush_default;
                        ptlabelHongP33Detail.Foreground = brush_default;
                        ptlabelHongP34Detail.Foreground = brush_default;
                        ptlabelHongP35Detail.Foreground = brush_default;
                        ptlabelHongP36Detail.Foreground = brush_default;
                        ptlabelHongP37Detail.Foreground = brush_default;
                    }
                }
                else
                {
                    // Fewer than five judges: every unsuffixed PT score label on both sides, 35
                    // per side, is reset to white from one brush instance.
                    var brush_default = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFFFFFF");
                    // Chung A1 and P1 columns first; the grouping differs from the colouring
                    // block, but each label is assigned exactly once.
                    ptlabelChungA11Detail.Foreground = brush_default;
                    ptlabelChungA12Detail.Foreground = brush_default;
                    ptlabelChungA13Detail.Foreground = brush_default;
                    ptlabelChungA14Detail.Foreground = brush_default;
                    ptlabelChungA15Detail.Foreground = brush_default;
                    ptlabelChungA16Detail.Foreground = brush_default;
                    ptlabelChungA17Detail.Foreground = brush_default;
                    ptlabelChungP11Detail.Foreground = brush_default;
                    ptlabelChungP12Detail.Foreground = brush_default;
                    ptlabelChungP13Detail.Foreground = brush_default;
                    ptlabelChungP14Detail.Foreground = brush_default;
                    ptlabelChungP15Detail.Foreground = brush_default;
                    ptlabelChungP16Detail.Foreground = brush_default;
                    ptlabelChungP17Detail.Foreground = brush_default;

                    // Chung A2 and P2 columns follow; the A2 reset matters because the greying
                    // branch may have turned these labels grey on an earlier call.
                    ptlabelChungA21Detail.Foreground = brush_default;
                    ptlabelChungA22Detail.Foreground = brush_default;
                    ptlabelChungA23Detail.Foreground = brush_default;
                    ptlabelChungA24Detail.Foreground = brush_default;
                    ptlabelChungA25Detail.Foreground = brush_default;
                    ptlabelChungA26Detail.Foreground = brush_default;
                    ptlabelChungA27Detail.Foreground = brush_default;
                    ptlabelChungP21Detail.Foreground = brush_default;
                    ptlabelChungP22Detail.Foreground = brush_default;
                    ptlabelChungP23Detail.Foreground = brush_default;
                    ptlabelChungP24Detail.Foreground = brush_default;
                    ptlabelChungP25Detail.Foreground = brush_default;
                    ptlabelChungP26Detail.Foreground = brush_default;
                    ptlabelChungP27Detail.Foreground = brush_default;

                    // Chung P3 column completes the Chung side's 35 resets.
                    ptlabelChungP31Detail.Foreground = brush_default;
                    ptlabelChungP32Detail.Foreground = brush_default;
                    ptlabelChungP33Detail.Foreground = brush_default;
                    ptlabelChungP34Detail.Foreground = brush_default;
                    ptlabelChungP35Detail.Foreground = brush_default;
                    ptlabelChungP36Detail.Foreground = brush_default;
                    ptlabelChungP37Detail.Foreground = brush_default;

                    // Hong A1 and A2 columns are reset to the same white brush as the Chung side.
                    ptlabelHongA11Detail.Foreground = brush_default;
                    ptlabelHongA12Detail.Foreground = brush_default;
                    ptlabelHongA13Detail.Foreground = brush_default;
                    ptlabelHongA14Detail.Foreground = brush_default;
                    ptlabelHongA15Detail.Foreground = brush_default;
                    ptlabelHongA16Detail.Foreground = brush_default;
                    ptlabelHongA17Detail.Foreground = brush_default;
                    ptlabelHongA21Detail.Foreground = brush_default;
                    ptlabelHongA22Detail.Foreground = brush_default;
                    ptlabelHongA23Detail.Foreground = brush_default;
                    ptlabelHongA24Detail.Foreground = brush_default;
                    ptlabelHongA25Detail.Foreground = brush_default;
                    ptlabelHongA26Detail.Foreground = brush_default;
                    ptlabelHongA27Detail.Foreground = brush_default;

                    // Hong P1 column reset.
                    ptlabelHongP11Detail.Foreground = brush_default;
                    ptlabelHongP12Detail.Foreground = brush_default;
                    ptlabelHongP13Detail.Foreground = brush_default;
                    ptlabelHongP14Detail.Foreground = brush_default;
                    ptlabelHongP15Detail.Foreground = brush_default;
                    ptlabelHongP16Detail.Foreground = brush_default;
                    ptlabelHongP17Detail.Foreground = brush_default;

                    // Hong P2 column reset.
                    ptlabelHongP21Detail.Foreground = brush_default;
                    ptlabelHongP22Detail.Foreground = brush_default;
                    ptlabelHongP23Detail.Foreground = brush_default;
                    ptlabelHongP24Detail.Foreground = brush_default;
                    ptlabelHongP25Detail.Foreground = brush_default;
                    ptlabelHongP26Detail.Foreground = brush_default;
                    ptlabelHongP27Detail.Foreground = brush_default;

                    // Hong P3 column closes the reset of both sides, and with it this layout's
                    // pass.
                    ptlabelHongP31Detail.Foreground = brush_default;
                    ptlabelHongP32Detail.Foreground = brush_default;
                    ptlabelHongP33Detail.Foreground = brush_default;
                    ptlabelHongP34Detail.Foreground = brush_default;
                    ptlabelHongP35Detail.Foreground = brush_default;
                    ptlabelHongP36Detail.Foreground = brush_default;
                    ptlabelHongP37Detail.Foreground = brush_default;
                }
            }
            /***************************디스플레이 경기 정보****************************************/
        }
    }
}
