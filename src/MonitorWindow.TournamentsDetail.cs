/*
 * Fills the tournament detail panel of MonitorWindow from the main window's data and marks some
 * judge cells grey. It first shows the header, round, name and either NOC or team labels, then a
 * grid of per-judge score cells for the Chung and Hong sides. The game value "2" selects a grid
 * with one A column and three P columns, and any other value selects the pt-prefixed grid, which
 * adds an A2 column. Each judge row is fetched with GetJudgeScore, formatted through
 * MainWindow.GetScoreString and written to a label set chosen by GetJudgeCount. When five or more
 * judges count, GetJudgeScores supplies Min and Max values that decide which cells turn grey;
 * otherwise those cells are reset to white.
 */
using System.Windows;
using System.Windows.Media;

namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MonitorWindow : Window
    {
        /// <summary>
        /// Reads everything from m except the side-order flag, which comes from the static
        /// MainWindow.sData. It writes only three label properties: Visibility, Content and
        /// Foreground. Every value it shows is read again on each call, so calling it again after
        /// scores change refreshes the cells in place. Controls it does not reach on a given call,
        /// such as rows beyond the judge count, keep whatever Content, Foreground and Visibility
        /// they already held, because nothing here resets them. The method returns nothing and has
        /// no effect outside these labels.
        /// </summary>
        public void setDisplayTournaments1(MainWindow m)
        {
            // The flag is passed unchanged to every Chung lookup and negated for every Hong lookup
            // below, so for the same judge and round the two sides always read opposite entries.
            // Flipping it swaps which stored competitor fills which half of the panel, while every
            // label name stays the same. It is read once at the start, so the side order cannot
            // change partway through a single refresh. Unlike every other value here, it comes
            // from the static sData rather than from m.Data.
            bool isChungFirst = MainWindow.sData.IsChungFirst();
            // A single Visibility value is shared by every visibility assignment in the method,
            // and it is fixed at Visible. Nothing here collapses or hides a control, so every
            // control this method touches ends up visible. A different value here would flip every
            // header, name, NOC, team and judge-row label at once, because they all read this one
            // local.
            Visibility visibility = Visibility.Visible;

            // The game number, game info and time labels are shown before any branch. They
            // therefore appear for both grids and for every judge count. Only their Visibility
            // changes here; their Content is not written by this method.
            labelGameNumber.Visibility = visibility;
            labelGameInfo.Visibility = visibility;
            labelTime.Visibility = visibility;

            // Both round labels are made visible on every call, whatever m.InGameRound1 holds, and
            // neither is hidden for any round. Their text is not set here, so this line only
            // controls whether they appear.
            labelRound1.Visibility = visibility;
            labelRound2.Visibility = visibility;
            

            // IsDisplayNocFlag chooses between two pairs of affiliation controls. When it is true,
            // the NOC image and NOC text for both sides are shown. When it is false, the team
            // labels for both sides are shown instead. Each path touches only its own pair.
            if (m.Data.IsDisplayNocFlag())
            {
                // The Chung and Hong NOC controls are set together inside one branch, so the two
                // halves of the panel always get the same kind of affiliation display on a given
                // call.
                chungNocImageDetail.Visibility = visibility;
                chungNocDetail.Visibility = visibility;

                hongNocImageDetail.Visibility = visibility;
                hongNocDetail.Visibility = visibility;
            }
            else
            {
                // This branch touches only the two team labels. The NOC image and NOC text
                // controls are left exactly as they were before the call.
                chungTeamDetail.Visibility = visibility;
                hongTeamDetail.Visibility = visibility;
            }
            // The player names sit outside the NOC branch, so they are shown in both the NOC and
            // the team layout and for either grid.
            chungNameDetail.Visibility = visibility;
            hongNameDetail.Visibility = visibility;


            // The game value is compared as a string with ==, which is an ordinal comparison, so
            // only the exact text "2" takes this grid. Any other value, including null, an empty
            // string, "02" or " 2" with a space, falls through to the pt-prefixed grid in the else
            // branch, which has an extra A2 column. A null value does not throw here, because
            // string == handles null operands.
            if (m.Data.SelectedGameInfo.Game == "2")
            {
                // The column headers, which SetLanguage labels.
                labelChungNo1Detail.Visibility = visibility;
                // Five header cells per side: the number column, one A column and three P columns.
                // The pt grid in the else branch repeats these and adds an A2 header on each side.
                labelChungA1Detail.Visibility = visibility;
                labelChungP1Detail.Visibility = visibility;
                labelChungP2Detail.Visibility = visibility;
                labelChungP3Detail.Visibility = visibility;
                labelHongNo1Detail.Visibility = visibility;
                labelHongA1Detail.Visibility = visibility;
                labelHongP1Detail.Visibility = visibility;
                labelHongP2Detail.Visibility = visibility;
                labelHongP3Detail.Visibility = visibility;
                // pNo holds the judge row being filled, from 1 to 7, and is passed as the third
                // argument of GetJudgeScore. It is reassigned before each row block rather than
                // looped over, so every block names its own labels directly. Adding a row would
                // need a new block for each grid together with matching controls in each label
                // set.
                int pNo = 1;
                // Layout test for the first three rows. More than five judges selects the
                // unsuffixed label set, four or five selects the labels ending in 5, and three or
                // fewer selects the labels ending in 3. For example, a count of 7 fills
                // labelChungA11Detail, a count of 5 fills labelChungA11Detail5 and a count of 2
                // fills labelChungA11Detail3. GetJudgeCount is called again at every test, so if
                // its value changed during the call, different rows could land in different sets.
                if (m.Data.GetJudgeCount() > 5)
                {
                    // In the unsuffixed set the row-number labels for both sides are shown
                    // together with the score cells of the same row.
                    labelChungNo11Detail.Visibility = visibility;
                    labelHongNo11Detail.Visibility = visibility;

                    // All four score cells per side are made visible before their Content is set.
                    // A row therefore appears even when its entry turns out to be null and its
                    // cells are cleared.
                    labelChungA11Detail.Visibility = visibility;
                    labelChungP11Detail.Visibility = visibility;
                    labelChungP21Detail.Visibility = visibility;
                    labelChungP31Detail.Visibility = visibility;

                    labelHongA11Detail.Visibility = visibility;
                    labelHongP11Detail.Visibility = visibility;
                    labelHongP21Detail.Visibility = visibility;
                    labelHongP31Detail.Visibility = visibility;

                    // Looks up judge 1's entry for the Chung side, passing isChungFirst unchanged
                    // and m.InGameRound1 as the round argument. When the result is null, the else
                    // branch clears the row instead of dereferencing it.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        // Each cell is formatted by MainWindow.GetScoreString from one field of
                        // the returned entry. In this grid the single A cell reads CA1_R1 and the
                        // three P cells read CP1_R1, CP2_R1 and CP3_R1, so CA2_R1 is never shown
                        // here. The fields named _R1 are read whatever round value was passed to
                        // the lookup.
                        labelChungA11Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        labelChungP11Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        labelChungP21Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        labelChungP31Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        // Content is set to an empty string rather than left alone, because a
                        // label keeps its text between calls. Without this, a judge whose entry is
                        // null on this refresh would still show the score written by an earlier
                        // one.
                        labelChungA11Detail.Content = "";
                        labelChungP11Detail.Content = "";
                        labelChungP21Detail.Content = "";
                        labelChungP31Detail.Content = "";
                    }

                    // The Hong lookup uses the negated flag, so for the same judge and round it
                    // reads the entry opposite to the Chung one. Its null handling mirrors
                    // Chung's, and the two sides are decided separately: one side can show scores
                    // while the other row is blank.
                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        labelHongA11Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        labelHongP11Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        labelHongP21Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        labelHongP31Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelHongA11Detail.Content = "";
                        labelHongP11Detail.Content = "";
                        labelHongP21Detail.Content = "";
                        labelHongP31Detail.Content = "";
                    }
                }
                else if (m.Data.GetJudgeCount() > 3)
                {
                    // Reached when the count is 4 or 5. The labels ending in 5 form a grid
                    // separate from the unsuffixed one, so values written here do not appear in
                    // the unsuffixed cells, and the reverse also holds.
                    labelChungNo11Detail5.Visibility = visibility;
                    labelHongNo11Detail5.Visibility = visibility;

                    labelChungA11Detail5.Visibility = visibility;
                    labelChungP11Detail5.Visibility = visibility;
                    labelChungP21Detail5.Visibility = visibility;
                    labelChungP31Detail5.Visibility = visibility;

                    labelHongA11Detail5.Visibility = visibility;
                    labelHongP11Detail5.Visibility = visibility;
                    labelHongP21Detail5.Visibility = visibility;
                    labelHongP31Detail5.Visibility = visibility;

                    // Same lookup as in the seven-judge block, with only the target labels
                    // changed. A change to which field feeds a column must therefore be repeated
                    // in every layout block of both grids.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        labelChungA11Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        labelChungP11Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        labelChungP21Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        labelChungP31Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelChungA11Detail5.Content = "";
                        labelChungP11Detail5.Content = "";
                        labelChungP21Detail5.Content = "";
                        labelChungP31Detail5.Content = "";
                    }

                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        labelHongA11Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        labelHongP11Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        labelHongP21Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        labelHongP31Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelHongA11Detail5.Content = "";
                        labelHongP11Detail5.Content = "";
                        labelHongP21Detail5.Content = "";
                        labelHongP31Detail5.Content = "";
                    }
                }
                else
                {
                    // Reached for any count of 3 or less, including 0 or a negative value, because
                    // the first row has no count gate of its own. Row 1 is therefore always shown
                    // and filled, even when GetJudgeCount reports no judges, and in that case
                    // judge 1 is still queried.
                    labelChungNo11Detail3.Visibility = visibility;
                    labelHongNo11Detail3.Visibility = visibility;

                    labelChungA11Detail3.Visibility = visibility;
                    labelChungP11Detail3.Visibility = visibility;
                    labelChungP21Detail3.Visibility = visibility;
                    labelChungP31Detail3.Visibility = visibility;

                    labelHongA11Detail3.Visibility = visibility;
                    labelHongP11Detail3.Visibility = visibility;
                    labelHongP21Detail3.Visibility = visibility;
                    labelHongP31Detail3.Visibility = visibility;

                    // With a count of 0, this lookup still runs for judge 1. If it returns null,
                    // the row stays visible with four empty cells on this side.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        labelChungA11Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        labelChungP11Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        labelChungP21Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        labelChungP31Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelChungA11Detail3.Content = "";
                        labelChungP11Detail3.Content = "";
                        labelChungP21Detail3.Content = "";
                        labelChungP31Detail3.Content = "";
                    }

                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        labelHongA11Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        labelHongP11Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        labelHongP21Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        labelHongP31Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelHongA11Detail3.Content = "";
                        labelHongP11Detail3.Content = "";
                        labelHongP21Detail3.Content = "";
                        labelHongP31Detail3.Content = "";
                    }
                }

                // Row 2 is gated on the count, unlike row 1. With a count of 1, the test 1 >= 2
                // fails and no row 2 label is touched, so their earlier Content and Visibility
                // remain as they were.
                pNo = 2;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    // Inside the gate the same three-way layout test as row 1 is repeated. A count
                    // of 6 picks the unsuffixed set, a count of 4 picks the set ending in 5 and a
                    // count of 2 picks the set ending in 3.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        labelChungNo12Detail.Visibility = visibility;
                        labelHongNo12Detail.Visibility = visibility;

                        labelChungA12Detail.Visibility = visibility;
                        labelChungP12Detail.Visibility = visibility;
                        labelChungP22Detail.Visibility = visibility;
                        labelChungP32Detail.Visibility = visibility;

                        labelHongA12Detail.Visibility = visibility;
                        labelHongP12Detail.Visibility = visibility;
                        labelHongP22Detail.Visibility = visibility;
                        labelHongP32Detail.Visibility = visibility;

                        // Judge 2's entry is requested because pNo now holds 2. The local names
                        // such as chungJudgeScore1 are reused in every row block, and their
                        // trailing 1 does not refer to judge 1.
                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA12Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP12Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP22Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP32Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA12Detail.Content = "";
                            labelChungP12Detail.Content = "";
                            labelChungP22Detail.Content = "";
                            labelChungP32Detail.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA12Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP12Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP22Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP32Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA12Detail.Content = "";
                            labelHongP12Detail.Content = "";
                            labelHongP22Detail.Content = "";
                            labelHongP32Detail.Content = "";
                        }
                    }
                    else if (m.Data.GetJudgeCount() > 3)
                    {
                        // Row 2 of the set ending in 5. The first five rows of this set together
                        // show at most five judges, matching the counts of 4 and 5 that reach it.
                        labelChungNo12Detail5.Visibility = visibility;
                        labelHongNo12Detail5.Visibility = visibility;

                        labelChungA12Detail5.Visibility = visibility;
                        labelChungP12Detail5.Visibility = visibility;
                        labelChungP22Detail5.Visibility = visibility;
                        labelChungP32Detail5.Visibility = visibility;

                        labelHongA12Detail5.Visibility = visibility;
                        labelHongP12Detail5.Visibility = visibility;
                        labelHongP22Detail5.Visibility = visibility;
                        labelHongP32Detail5.Visibility = visibility;

                        // Same Chung lookup for judge 2. A null result blanks this row's four
                        // Chung cells while leaving them visible.
                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA12Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP12Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP22Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP32Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA12Detail5.Content = "";
                            labelChungP12Detail5.Content = "";
                            labelChungP22Detail5.Content = "";
                            labelChungP32Detail5.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA12Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP12Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP22Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP32Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA12Detail5.Content = "";
                            labelHongP12Detail5.Content = "";
                            labelHongP22Detail5.Content = "";
                            labelHongP32Detail5.Content = "";
                        }
                    }
                    else
                    {
                        // Reached only with a count of exactly 2 or 3, because the gate above
                        // already excludes 0 and 1 and the earlier tests take every count above 3.
                        labelChungNo12Detail3.Visibility = visibility;
                        labelHongNo12Detail3.Visibility = visibility;

                        labelChungA12Detail3.Visibility = visibility;
                        labelChungP12Detail3.Visibility = visibility;
                        labelChungP22Detail3.Visibility = visibility;
                        labelChungP32Detail3.Visibility = visibility;

                        labelHongA12Detail3.Visibility = visibility;
                        labelHongP12Detail3.Visibility = visibility;
                        labelHongP22Detail3.Visibility = visibility;
                        labelHongP32Detail3.Visibility = visibility;

                        // Judge 2 for the three-judge set. If the count reports 2 or 3 but this
                        // entry is null, the row is shown with blank cells.
                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA12Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP12Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP22Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP32Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA12Detail3.Content = "";
                            labelChungP12Detail3.Content = "";
                            labelChungP22Detail3.Content = "";
                            labelChungP32Detail3.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA12Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP12Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP22Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP32Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA12Detail3.Content = "";
                            labelHongP12Detail3.Content = "";
                            labelHongP22Detail3.Content = "";
                            labelHongP32Detail3.Content = "";
                        }
                    }
                }

                // Row 3 needs at least three judges. With a count of 2, nothing in row 3 is
                // touched, and the three-judge set then shows only rows 1 and 2.
                pNo = 3;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    // Same three-way layout test as before; for example, a count of 7 fills row 3
                    // of the unsuffixed set.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        labelChungNo13Detail.Visibility = visibility;
                        labelHongNo13Detail.Visibility = visibility;

                        labelChungA13Detail.Visibility = visibility;
                        labelChungP13Detail.Visibility = visibility;
                        labelChungP23Detail.Visibility = visibility;
                        labelChungP33Detail.Visibility = visibility;

                        labelHongA13Detail.Visibility = visibility;
                        labelHongP13Detail.Visibility = visibility;
                        labelHongP23Detail.Visibility = visibility;
                        labelHongP33Detail.Visibility = visibility;

                        // The third judge's entry for Chung, written into column cells whose names
                        // end in 3 after the column letter, such as labelChungA13Detail.
                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA13Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP13Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP23Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP33Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA13Detail.Content = "";
                            labelChungP13Detail.Content = "";
                            labelChungP23Detail.Content = "";
                            labelChungP33Detail.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA13Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP13Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP23Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP33Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA13Detail.Content = "";
                            labelHongP13Detail.Content = "";
                            labelHongP23Detail.Content = "";
                            labelHongP33Detail.Content = "";
                        }
                    }
                    else if (m.Data.GetJudgeCount() > 3)
                    {
                        // Row 3 of the set ending in 5, reached with a count of 4 or 5.
                        labelChungNo13Detail5.Visibility = visibility;
                        labelHongNo13Detail5.Visibility = visibility;

                        labelChungA13Detail5.Visibility = visibility;
                        labelChungP13Detail5.Visibility = visibility;
                        labelChungP23Detail5.Visibility = visibility;
                        labelChungP33Detail5.Visibility = visibility;

                        labelHongA13Detail5.Visibility = visibility;
                        labelHongP13Detail5.Visibility = visibility;
                        labelHongP23Detail5.Visibility = visibility;
                        labelHongP33Detail5.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA13Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP13Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP23Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP33Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA13Detail5.Content = "";
                            labelChungP13Detail5.Content = "";
                            labelChungP23Detail5.Content = "";
                            labelChungP33Detail5.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA13Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP13Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP23Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP33Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA13Detail5.Content = "";
                            labelHongP13Detail5.Content = "";
                            labelHongP23Detail5.Content = "";
                            labelHongP33Detail5.Content = "";
                        }
                    }
                    else
                    {
                        // Only a count of exactly 3 reaches this block for row 3, which makes it
                        // the last row ever filled in the set ending in 3.
                        labelChungNo13Detail3.Visibility = visibility;
                        labelHongNo13Detail3.Visibility = visibility;

                        labelChungA13Detail3.Visibility = visibility;
                        labelChungP13Detail3.Visibility = visibility;
                        labelChungP23Detail3.Visibility = visibility;
                        labelChungP33Detail3.Visibility = visibility;

                        labelHongA13Detail3.Visibility = visibility;
                        labelHongP13Detail3.Visibility = visibility;
                        labelHongP23Detail3.Visibility = visibility;
                        labelHongP33Detail3.Visibility = visibility;

                        // If the count is 3 but judge 3 has no entry for Chung, this row is shown
                        // with its four Chung cells cleared.
                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA13Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP13Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP23Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP33Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA13Detail3.Content = "";
                            labelChungP13Detail3.Content = "";
                            labelChungP23Detail3.Content = "";
                            labelChungP33Detail3.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA13Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP13Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP23Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP33Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA13Detail3.Content = "";
                            labelHongP13Detail3.Content = "";
                            labelHongP23Detail3.Content = "";
                            labelHongP33Detail3.Content = "";
                        }
                    }
                }

                // From row 4 on, the three-judge set drops out. The gate requires a count of 4 or
                // more, which is already above 3, so only two layouts remain. For example, a count
                // of 4 fills row 4 of the set ending in 5, while a count of 7 fills row 4 of the
                // unsuffixed set.
                pNo = 4;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    // A count of 6 or 7 takes this branch, writing row 4 into the unsuffixed set.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        labelChungNo14Detail.Visibility = visibility;
                        labelHongNo14Detail.Visibility = visibility;

                        labelChungA14Detail.Visibility = visibility;
                        labelChungP14Detail.Visibility = visibility;
                        labelChungP24Detail.Visibility = visibility;
                        labelChungP34Detail.Visibility = visibility;

                        labelHongA14Detail.Visibility = visibility;
                        labelHongP14Detail.Visibility = visibility;
                        labelHongP24Detail.Visibility = visibility;
                        labelHongP34Detail.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA14Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP14Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP24Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP34Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA14Detail.Content = "";
                            labelChungP14Detail.Content = "";
                            labelChungP24Detail.Content = "";
                            labelChungP34Detail.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA14Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP14Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP24Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP34Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA14Detail.Content = "";
                            labelHongP14Detail.Content = "";
                            labelHongP24Detail.Content = "";
                            labelHongP34Detail.Content = "";
                        }
                    }
                    else
                    {
                        // This else covers counts 4 and 5 only. No third case exists because a
                        // count of 3 or less never passes the row 4 gate.
                        labelChungNo14Detail5.Visibility = visibility;
                        labelHongNo14Detail5.Visibility = visibility;

                        labelChungA14Detail5.Visibility = visibility;
                        labelChungP14Detail5.Visibility = visibility;
                        labelChungP24Detail5.Visibility = visibility;
                        labelChungP34Detail5.Visibility = visibility;

                        labelHongA14Detail5.Visibility = visibility;
                        labelHongP14Detail5.Visibility = visibility;
                        labelHongP24Detail5.Visibility = visibility;
                        labelHongP34Detail5.Visibility = visibility;

                        // Judge 4 for the set ending in 5. A null result blanks the four Chung
                        // cells of this row.
                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA14Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP14Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP24Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP34Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA14Detail5.Content = "";
                            labelChungP14Detail5.Content = "";
                            labelChungP24Detail5.Content = "";
                            labelChungP34Detail5.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA14Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP14Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP24Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP34Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA14Detail5.Content = "";
                            labelHongP14Detail5.Content = "";
                            labelHongP24Detail5.Content = "";
                            labelHongP34Detail5.Content = "";
                        }
                    }
                }

                // Row 5 needs a count of at least 5. With a count of 4, the set ending in 5 shows
                // only rows 1 to 4.
                pNo = 5;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        labelChungNo15Detail.Visibility = visibility;
                        labelHongNo15Detail.Visibility = visibility;

                        labelChungA15Detail.Visibility = visibility;
                        labelChungP15Detail.Visibility = visibility;
                        labelChungP25Detail.Visibility = visibility;
                        labelChungP35Detail.Visibility = visibility;

                        labelHongA15Detail.Visibility = visibility;
                        labelHongP15Detail.Visibility = visibility;
                        labelHongP25Detail.Visibility = visibility;
                        labelHongP35Detail.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA15Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP15Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP25Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP35Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA15Detail.Content = "";
                            labelChungP15Detail.Content = "";
                            labelChungP25Detail.Content = "";
                            labelChungP35Detail.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA15Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP15Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP25Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP35Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA15Detail.Content = "";
                            labelHongP15Detail.Content = "";
                            labelHongP25Detail.Content = "";
                            labelHongP35Detail.Content = "";
                        }
                    }
                    else
                    {
                        // Only a count of exactly 5 reaches this block, making row 5 the final row
                        // of the set ending in 5.
                        labelChungNo15Detail5.Visibility = visibility;
                        labelHongNo15Detail5.Visibility = visibility;

                        labelChungA15Detail5.Visibility = visibility;
                        labelChungP15Detail5.Visibility = visibility;
                        labelChungP25Detail5.Visibility = visibility;
                        labelChungP35Detail5.Visibility = visibility;

                        labelHongA15Detail5.Visibility = visibility;
                        labelHongP15Detail5.Visibility = visibility;
                        labelHongP25Detail5.Visibility = visibility;
                        labelHongP35Detail5.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            labelChungA15Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            labelChungP15Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            labelChungP25Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            labelChungP35Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelChungA15Detail5.Content = "";
                            labelChungP15Detail5.Content = "";
                            labelChungP25Detail5.Content = "";
                            labelChungP35Detail5.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            labelHongA15Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            labelHongP15Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            labelHongP25Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            labelHongP35Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            labelHongA15Detail5.Content = "";
                            labelHongP15Detail5.Content = "";
                            labelHongP25Detail5.Content = "";
                            labelHongP35Detail5.Content = "";
                        }
                    }
                }

                // Rows 6 and 7 exist only in the unsuffixed set. Any count of 6 or more is above
                // 5, so no layout test is needed here. A count of 6 fills row 6 and skips row 7.
                pNo = 6;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    labelChungNo16Detail.Visibility = visibility;
                    labelHongNo16Detail.Visibility = visibility;

                    labelChungA16Detail.Visibility = visibility;
                    labelChungP16Detail.Visibility = visibility;
                    labelChungP26Detail.Visibility = visibility;
                    labelChungP36Detail.Visibility = visibility;

                    labelHongA16Detail.Visibility = visibility;
                    labelHongP16Detail.Visibility = visibility;
                    labelHongP26Detail.Visibility = visibility;
                    labelHongP36Detail.Visibility = visibility;

                    // Judge 6 lookup for Chung. As in the other rows, a null entry leaves visible
                    // but empty cells.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        labelChungA16Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        labelChungP16Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        labelChungP26Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        labelChungP36Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelChungA16Detail.Content = "";
                        labelChungP16Detail.Content = "";
                        labelChungP26Detail.Content = "";
                        labelChungP36Detail.Content = "";
                    }

                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        labelHongA16Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        labelHongP16Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        labelHongP26Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        labelHongP36Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelHongA16Detail.Content = "";
                        labelHongP16Detail.Content = "";
                        labelHongP26Detail.Content = "";
                        labelHongP36Detail.Content = "";
                    }
                }

                // Row 7 is reached only when the count is 7 or more. A count above 7 still fills
                // only rows 1 to 7, because no further row blocks exist.
                pNo = 7;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    labelChungNo17Detail.Visibility = visibility;
                    labelHongNo17Detail.Visibility = visibility;

                    labelChungA17Detail.Visibility = visibility;
                    labelChungP17Detail.Visibility = visibility;
                    labelChungP27Detail.Visibility = visibility;
                    labelChungP37Detail.Visibility = visibility;

                    labelHongA17Detail.Visibility = visibility;
                    labelHongP17Detail.Visibility = visibility;
                    labelHongP27Detail.Visibility = visibility;
                    labelHongP37Detail.Visibility = visibility;

                    // Judge 7 lookup for Chung, the last per-judge call in this grid.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        labelChungA17Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        labelChungP17Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        labelChungP27Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        labelChungP37Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelChungA17Detail.Content = "";
                        labelChungP17Detail.Content = "";
                        labelChungP27Detail.Content = "";
                        labelChungP37Detail.Content = "";
                    }

                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        labelHongA17Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        labelHongP17Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        labelHongP27Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        labelHongP37Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        labelHongA17Detail.Content = "";
                        labelHongP17Detail.Content = "";
                        labelHongP27Detail.Content = "";
                        labelHongP37Detail.Content = "";
                    }
                }

                // Greying uses a different threshold from the layout tests: five or more judges,
                // not more than five. With 4 judges every cell is reset to white in the else
                // branch. With 5 or more, the aggregates below decide each cell's colour.
                if (m.Data.GetJudgeCount() >= 5)
                {
                    // GetJudgeScores is called once per side with the same flag and negation as
                    // the per-judge lookups, so each side's greying follows that side's own
                    // entries. It receives m.InGameRound1 as its round argument but takes no judge
                    // number.
                    JudgeScores chungJudgeScore = m.Data.SelectedGameInfo.GetJudgeScores(isChungFirst, m.InGameRound1);
                    JudgeScores hongJudgeScore = m.Data.SelectedGameInfo.GetJudgeScores(!isChungFirst, m.InGameRound1);

                    // MinA and MaxA are used only by the A columns, and MinP and MaxP only by the
                    // P columns. Each is always added to a per-column value below and is never
                    // used on its own.
                    int cMinA = chungJudgeScore.MinA;
                    int cMaxA = chungJudgeScore.MaxA;
                    int cMinP = chungJudgeScore.MinP;
                    int cMaxP = chungJudgeScore.MaxP;

                    // Per-column minimum and maximum for A1, the only A column in this grid.
                    int cMin_CA1_R1 = chungJudgeScore.Min_CA1_R1;
                    int cMax_CA1_R1 = chungJudgeScore.Max_CA1_R1;

                    int cMin_CA2_R1 = chungJudgeScore.Min_CA2_R1;
                    int cMax_CA2_R1 = chungJudgeScore.Max_CA2_R1;

                    // Each of the three P columns has its own minimum and maximum, read from the
                    // aggregate's _R1 fields.
                    int cMin_CP1_R1 = chungJudgeScore.Min_CP1_R1;
                    int cMax_CP1_R1 = chungJudgeScore.Max_CP1_R1;

                    int cMin_CP2_R1 = chungJudgeScore.Min_CP2_R1;
                    int cMax_CP2_R1 = chungJudgeScore.Max_CP2_R1;

                    int cMin_CP3_R1 = chungJudgeScore.Min_CP3_R1;
                    int cMax_CP3_R1 = chungJudgeScore.Max_CP3_R1;

                    // A cell turns grey when its judge number equals its column's Min sum or its
                    // Max sum, the judges dropped; every other one stays white. The strings are
                    // standard ARGB hex values, giving opaque white and opaque grey. Both brushes
                    // are built again on every call.
                    SolidColorBrush white = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                    SolidColorBrush grey = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFAAAAAA");
                    // Worked example of the greying rule. If cMinA + cMin_CA1_R1 is 2 and cMaxA +
                    // cMax_CA1_R1 is 6, then A12 and A16 turn grey and A11, A13, A14, A15 and A17
                    // stay white. If both sums give the same number, only that one cell turns
                    // grey. If a sum falls outside 1 to 7, it matches no cell, and only the cell
                    // matched by the other sum turns grey.
                    labelChungA11Detail.Foreground = ((cMinA + cMin_CA1_R1 != 1) && (cMaxA + cMax_CA1_R1 != 1) ? white : grey);
                    // Each test is written as two inequalities joined by &&, so a cell stays white
                    // only when it matches neither sum. Matching either one makes it grey. For
                    // example, a Min sum of 4 and a Max sum of 7 grey A14 and A17 and leave A11,
                    // A12, A13, A15 and A16 white.
                    labelChungA12Detail.Foreground = ((cMinA + cMin_CA1_R1 != 2) && (cMaxA + cMax_CA1_R1 != 2) ? white : grey);
                    labelChungA13Detail.Foreground = ((cMinA + cMin_CA1_R1 != 3) && (cMaxA + cMax_CA1_R1 != 3) ? white : grey);
                    labelChungA14Detail.Foreground = ((cMinA + cMin_CA1_R1 != 4) && (cMaxA + cMax_CA1_R1 != 4) ? white : grey);
                    labelChungA15Detail.Foreground = ((cMinA + cMin_CA1_R1 != 5) && (cMaxA + cMax_CA1_R1 != 5) ? white : grey);
                    labelChungA16Detail.Foreground = ((cMinA + cMin_CA1_R1 != 6) && (cMaxA + cMax_CA1_R1 != 6) ? white : grey);
                    // A17's Foreground is assigned on every call that reaches here, including when
                    // only five or six judges count.
                    labelChungA17Detail.Foreground = ((cMinA + cMin_CA1_R1 != 7) && (cMaxA + cMax_CA1_R1 != 7) ? white : grey);

                    // Every P column adds the shared MinP or MaxP to its own per-column minimum or
                    // maximum. The grey cells can therefore sit on different judges in P1, P2 and
                    // P3. For example, P1 might grey judges 1 and 4 while P2 greys judges 3 and 5.
                    labelChungP11Detail.Foreground = ((cMinP + cMin_CP1_R1 != 1) && (cMaxP + cMax_CP1_R1 != 1) ? white : grey);
                    labelChungP12Detail.Foreground = ((cMinP + cMin_CP1_R1 != 2) && (cMaxP + cMax_CP1_R1 != 2) ? white : grey);
                    labelChungP13Detail.Foreground = ((cMinP + cMin_CP1_R1 != 3) && (cMaxP + cMax_CP1_R1 != 3) ? white : grey);
                    labelChungP14Detail.Foreground = ((cMinP + cMin_CP1_R1 != 4) && (cMaxP + cMax_CP1_R1 != 4) ? white : grey);
                    labelChungP15Detail.Foreground = ((cMinP + cMin_CP1_R1 != 5) && (cMaxP + cMax_CP1_R1 != 5) ? white : grey);
                    labelChungP16Detail.Foreground = ((cMinP + cMin_CP1_R1 != 6) && (cMaxP + cMax_CP1_R1 != 6) ? white : grey);
                    labelChungP17Detail.Foreground = ((cMinP + cMin_CP1_R1 != 7) && (cMaxP + cMax_CP1_R1 != 7) ? white : grey);

                    // The P2 cells repeat the P1 pattern using Min_CP2_R1 and Max_CP2_R1. For
                    // example, a P2 Min sum of 5 and a P2 Max sum of 2 grey P25 and P22.
                    labelChungP21Detail.Foreground = ((cMinP + cMin_CP2_R1 != 1) && (cMaxP + cMax_CP2_R1 != 1) ? white : grey);
                    labelChungP22Detail.Foreground = ((cMinP + cMin_CP2_R1 != 2) && (cMaxP + cMax_CP2_R1 != 2) ? white : grey);
                    labelChungP23Detail.Foreground = ((cMinP + cMin_CP2_R1 != 3) && (cMaxP + cMax_CP2_R1 != 3) ? white : grey);
                    labelChungP24Detail.Foreground = ((cMinP + cMin_CP2_R1 != 4) && (cMaxP + cMax_CP2_R1 != 4) ? white : grey);
                    labelChungP25Detail.Foreground = ((cMinP + cMin_CP2_R1 != 5) && (cMaxP + cMax_CP2_R1 != 5) ? white : grey);
                    labelChungP26Detail.Foreground = ((cMinP + cMin_CP2_R1 != 6) && (cMaxP + cMax_CP2_R1 != 6) ? white : grey);
                    labelChungP27Detail.Foreground = ((cMinP + cMin_CP2_R1 != 7) && (cMaxP + cMax_CP2_R1 != 7) ? white : grey);

                    // P3 follows the same rule with its own extremes. All seven cells are assigned
                    // on every call, so a cell greyed on the previous call turns white again once
                    // it no longer matches.
                    labelChungP31Detail.Foreground = ((cMinP + cMin_CP3_R1 != 1) && (cMaxP + cMax_CP3_R1 != 1) ? white : grey);
                    labelChungP32Detail.Foreground = ((cMinP + cMin_CP3_R1 != 2) && (cMaxP + cMax_CP3_R1 != 2) ? white : grey);
                    labelChungP33Detail.Foreground = ((cMinP + cMin_CP3_R1 != 3) && (cMaxP + cMax_CP3_R1 != 3) ? white : grey);
                    labelChungP34Detail.Foreground = ((cMinP + cMin_CP3_R1 != 4) && (cMaxP + cMax_CP3_R1 != 4) ? white : grey);
                    labelChungP35Detail.Foreground = ((cMinP + cMin_CP3_R1 != 5) && (cMaxP + cMax_CP3_R1 != 5) ? white : grey);
                    labelChungP36Detail.Foreground = ((cMinP + cMin_CP3_R1 != 6) && (cMaxP + cMax_CP3_R1 != 6) ? white : grey);
                    labelChungP37Detail.Foreground = ((cMinP + cMin_CP3_R1 != 7) && (cMaxP + cMax_CP3_R1 != 7) ? white : grey);

                    // If the Hong aggregate is null, every Hong cell in the unsuffixed set is
                    // painted white, so no cell on that side is greyed. The Chung cells above have
                    // already been decided from the Chung aggregate.
                    if (hongJudgeScore == null)
                    {
                        // noColorBrush is converted from the same string as white, so a null Hong
                        // aggregate looks the same as a side with no matching cells.
                        SolidColorBrush noColorBrush = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                        // All twenty-eight Hong cells are reset here: A1 and the three P columns
                        // for judges 1 to 7.
                        labelHongA11Detail.Foreground = noColorBrush;
                        labelHongA12Detail.Foreground = noColorBrush;
                        labelHongA13Detail.Foreground = noColorBrush;
                        labelHongA14Detail.Foreground = noColorBrush;
                        labelHongA15Detail.Foreground = noColorBrush;
                        labelHongA16Detail.Foreground = noColorBrush;
                        labelHongA17Detail.Foreground = noColorBrush;

                        labelHongP11Detail.Foreground = noColorBrush;
                        labelHongP12Detail.Foreground = noColorBrush;
                        labelHongP13Detail.Foreground = noColorBrush;
                        labelHongP14Detail.Foreground = noColorBrush;
                        labelHongP15Detail.Foreground = noColorBrush;
                        labelHongP16Detail.Foreground = noColorBrush;
                        labelHongP17Detail.Foreground = noColorBrush;

                        labelHongP21Detail.Foreground = noColorBrush;
                        labelHongP22Detail.Foreground = noColorBrush;
                        labelHongP23Detail.Foreground = noColorBrush;
                        labelHongP24Detail.Foreground = noColorBrush;
                        labelHongP25Detail.Foreground = noColorBrush;
                        labelHongP26Detail.Foreground = noColorBrush;
                        labelHongP27Detail.Foreground = noColorBrush;

                        labelHongP31Detail.Foreground = noColorBrush;
                        labelHongP32Detail.Foreground = noColorBrush;
                        labelHongP33Detail.Foreground = noColorBrush;
                        labelHongP34Detail.Foreground = noColorBrush;
                        labelHongP35Detail.Foreground = noColorBrush;
                        labelHongP36Detail.Foreground = noColorBrush;
                        labelHongP37Detail.Foreground = noColorBrush;
                    }
                    else
                    {
                        // Hong's offsets and per-column extremes come only from the Hong
                        // aggregate, read in the same pattern as Chung's.
                        int hMinA = hongJudgeScore.MinA;
                        int hMaxA = hongJudgeScore.MaxA;
                        int hMinP = hongJudgeScore.MinP;
                        int hMaxP = hongJudgeScore.MaxP;

                        int hMin_CA1_R1 = hongJudgeScore.Min_CA1_R1;
                        int hMax_CA1_R1 = hongJudgeScore.Max_CA1_R1;

                        int hMin_CA2_R1 = hongJudgeScore.Min_CA2_R1;
                        int hMax_CA2_R1 = hongJudgeScore.Max_CA2_R1;

                        int hMin_CP1_R1 = hongJudgeScore.Min_CP1_R1;
                        int hMax_CP1_R1 = hongJudgeScore.Max_CP1_R1;

                        int hMin_CP2_R1 = hongJudgeScore.Min_CP2_R1;
                        int hMax_CP2_R1 = hongJudgeScore.Max_CP2_R1;

                        int hMin_CP3_R1 = hongJudgeScore.Min_CP3_R1;
                        int hMax_CP3_R1 = hongJudgeScore.Max_CP3_R1;

                        
                        // New brushes are built for Hong instead of reusing white and grey. They
                        // convert from the same two strings, so both sides show identical colours.
                        SolidColorBrush white1 = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                        SolidColorBrush grey1 = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFAAAAAA");
                        // Hong uses its own aggregate, so its grey cells are chosen independently
                        // of Chung's. A judge may be kept white on one side and greyed on the
                        // other.
                        labelHongA11Detail.Foreground = ((hMinA + hMin_CA1_R1 != 1) && (hMaxA + hMax_CA1_R1 != 1) ? white1 : grey1);
                        labelHongA12Detail.Foreground = ((hMinA + hMin_CA1_R1 != 2) && (hMaxA + hMax_CA1_R1 != 2) ? white1 : grey1);
                        labelHongA13Detail.Foreground = ((hMinA + hMin_CA1_R1 != 3) && (hMaxA + hMax_CA1_R1 != 3) ? white1 : grey1);
                        labelHongA14Detail.Foreground = ((hMinA + hMin_CA1_R1 != 4) && (hMaxA + hMax_CA1_R1 != 4) ? white1 : grey1);
                        labelHongA15Detail.Foreground = ((hMinA + hMin_CA1_R1 != 5) && (hMaxA + hMax_CA1_R1 != 5) ? white1 : grey1);
                        labelHongA16Detail.Foreground = ((hMinA + hMin_CA1_R1 != 6) && (hMaxA + hMax_CA1_R1 != 6) ? white1 : grey1);
                        labelHongA17Detail.Foreground = ((hMinA + hMin_CA1_R1 != 7) && (hMaxA + hMax_CA1_R1 != 7) ? white1 : grey1);

                        // Hong P1 uses MinP and MaxP from the Hong aggregate. For example, a Hong
                        // P1 Min sum of 3 and a Max sum of 6 grey Hong cells P13 and P16.
                        labelHongP11Detail.Foreground = ((hMinP + hMin_CP1_R1 != 1) && (hMaxP + hMax_CP1_R1 != 1) ? white1 : grey1);
                        labelHongP12Detail.Foreground = ((hMinP + hMin_CP1_R1 != 2) && (hMaxP + hMax_CP1_R1 != 2) ? white1 : grey1);
                        labelHongP13Detail.Foreground = ((hMinP + hMin_CP1_R1 != 3) && (hMaxP + hMax_CP1_R1 != 3) ? white1 : grey1);
                        labelHongP14Detail.Foreground = ((hMinP + hMin_CP1_R1 != 4) && (hMaxP + hMax_CP1_R1 != 4) ? white1 : grey1);
                        labelHongP15Detail.Foreground = ((hMinP + hMin_CP1_R1 != 5) && (hMaxP + hMax_CP1_R1 != 5) ? white1 : grey1);
                        labelHongP16Detail.Foreground = ((hMinP + hMin_CP1_R1 != 6) && (hMaxP + hMax_CP1_R1 != 6) ? white1 : grey1);
                        labelHongP17Detail.Foreground = ((hMinP + hMin_CP1_R1 != 7) && (hMaxP + hMax_CP1_R1 != 7) ? white1 : grey1);

                        // Hong P2 follows the same two-sum rule with hMin_CP2_R1 and hMax_CP2_R1.
                        labelHongP21Detail.Foreground = ((hMinP + hMin_CP2_R1 != 1) && (hMaxP + hMax_CP2_R1 != 1) ? white1 : grey1);
                        labelHongP22Detail.Foreground = ((hMinP + hMin_CP2_R1 != 2) && (hMaxP + hMax_CP2_R1 != 2) ? white1 : grey1);
                        labelHongP23Detail.Foreground = ((hMinP + hMin_CP2_R1 != 3) && (hMaxP + hMax_CP2_R1 != 3) ? white1 : grey1);
                        labelHongP24Detail.Foreground = ((hMinP + hMin_CP2_R1 != 4) && (hMaxP + hMax_CP2_R1 != 4) ? white1 : grey1);
                        labelHongP25Detail.Foreground = ((hMinP + hMin_CP2_R1 != 5) && (hMaxP + hMax_CP2_R1 != 5) ? white1 : grey1);
                        labelHongP26Detail.Foreground = ((hMinP + hMin_CP2_R1 != 6) && (hMaxP + hMax_CP2_R1 != 6) ? white1 : grey1);
                        labelHongP27Detail.Foreground = ((hMinP + hMin_CP2_R1 != 7) && (hMaxP + hMax_CP2_R1 != 7) ? white1 : grey1);

                        // Hong P3 completes the seven-by-four Hong block. As on the Chung side,
                        // every cell is reassigned, so earlier grey marks are cleared when they no
                        // longer match.
                        labelHongP31Detail.Foreground = ((hMinP + hMin_CP3_R1 != 1) && (hMaxP + hMax_CP3_R1 != 1) ? white1 : grey1);
                        labelHongP32Detail.Foreground = ((hMinP + hMin_CP3_R1 != 2) && (hMaxP + hMax_CP3_R1 != 2) ? white1 : grey1);
                        labelHongP33Detail.Foreground = ((hMinP + hMin_CP3_R1 != 3) && (hMaxP + hMax_CP3_R1 != 3) ? white1 : grey1);
                        labelHongP34Detail.Foreground = ((hMinP + hMin_CP3_R1 != 4) && (hMaxP + hMax_CP3_R1 != 4) ? white1 : grey1);
                        labelHongP35Detail.Foreground = ((hMinP + hMin_CP3_R1 != 5) && (hMaxP + hMax_CP3_R1 != 5) ? white1 : grey1);
                        labelHongP36Detail.Foreground = ((hMinP + hMin_CP3_R1 != 6) && (hMaxP + hMax_CP3_R1 != 6) ? white1 : grey1);
                        labelHongP37Detail.Foreground = ((hMinP + hMin_CP3_R1 != 7) && (hMaxP + hMax_CP3_R1 != 7) ? white1 : grey1);
                    }
                }
                else
                {
                    // Below five judges no cell is marked: every unsuffixed A and P cell on both
                    // sides is reset to white. The reset matters because Foreground persists, so
                    // cells greyed on an earlier call with more judges would otherwise stay grey.
                    SolidColorBrush white = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                    labelChungA11Detail.Foreground = white;
                    labelChungA12Detail.Foreground = white;
                    labelChungA13Detail.Foreground = white;
                    labelChungA14Detail.Foreground = white;
                    labelChungA15Detail.Foreground = white;
                    labelChungA16Detail.Foreground = white;
                    labelChungA17Detail.Foreground = white;

                    // The Chung P1 cells get the same brush object as the A cells in this branch.
                    labelChungP11Detail.Foreground = white;
                    labelChungP12Detail.Foreground = white;
                    labelChungP13Detail.Foreground = white;
                    labelChungP14Detail.Foreground = white;
                    labelChungP15Detail.Foreground = white;
                    labelChungP16Detail.Foreground = white;
                    labelChungP17Detail.Foreground = white;

                    labelChungP21Detail.Foreground = white;
                    labelChungP22Detail.Foreground = white;
                    labelChungP23Detail.Foreground = white;
                    labelChungP24Detail.Foreground = white;
                    labelChungP25Detail.Foreground = white;
                    labelChungP26Detail.Foreground = white;
                    labelChungP27Detail.Foreground = white;

                    labelChungP31Detail.Foreground = white;
                    labelChungP32Detail.Foreground = white;
                    labelChungP33Detail.Foreground = white;
                    labelChungP34Detail.Foreground = white;
                    labelChungP35Detail.Foreground = white;
                    labelChungP36Detail.Foreground = white;
                    labelChungP37Detail.Foreground = white;

                    // The Hong cells reuse the single white brush built above, so one brush serves
                    // all fifty-six assignments in this branch.
                    labelHongA11Detail.Foreground = white;
                    labelHongA12Detail.Foreground = white;
                    labelHongA13Detail.Foreground = white;
                    labelHongA14Detail.Foreground = white;
                    labelHongA15Detail.Foreground = white;
                    labelHongA16Detail.Foreground = white;
                    labelHongA17Detail.Foreground = white;

                    labelHongP11Detail.Foreground = white;
                    labelHongP12Detail.Foreground = white;
                    labelHongP13Detail.Foreground = white;
                    labelHongP14Detail.Foreground = white;
                    labelHongP15Detail.Foreground = white;
                    labelHongP16Detail.Foreground = white;
                    labelHongP17Detail.Foreground = white;

                    labelHongP21Detail.Foreground = white;
                    labelHongP22Detail.Foreground = white;
                    labelHongP23Detail.Foreground = white;
                    labelHongP24Detail.Foreground = white;
                    labelHongP25Detail.Foreground = white;
                    labelHongP26Detail.Foreground = white;
                    labelHongP27Detail.Foreground = white;

                    // The last group of the reset, Hong P3 for judges 1 to 7.
                    labelHongP31Detail.Foreground = white;
                    labelHongP32Detail.Foreground = white;
                    labelHongP33Detail.Foreground = white;
                    labelHongP34Detail.Foreground = white;
                    labelHongP35Detail.Foreground = white;
                    labelHongP36Detail.Foreground = white;
                    labelHongP37Detail.Foreground = white;
                }
            }
            else
            {
                // The column headers, which SetLanguage labels.
                ptlabelChungNo1Detail.Visibility = visibility;
                // Six header cells per side in this grid: the number column, A1, A2 and the three
                // P columns. They are shown on every call that takes this branch.
                ptlabelChungA1Detail.Visibility = visibility;
                ptlabelChungA2Detail.Visibility = visibility;
                ptlabelChungP1Detail.Visibility = visibility;
                ptlabelChungP2Detail.Visibility = visibility;
                ptlabelChungP3Detail.Visibility = visibility;
                ptlabelHongNo1Detail.Visibility = visibility;
                ptlabelHongA1Detail.Visibility = visibility;
                ptlabelHongA2Detail.Visibility = visibility;
                ptlabelHongP1Detail.Visibility = visibility;
                ptlabelHongP2Detail.Visibility = visibility;
                ptlabelHongP3Detail.Visibility = visibility;
                // The row blocks below follow the same pattern as the grid above, with five score
                // cells per side instead of four. The layout thresholds and row gates are the
                // same.
                int pNo = 1;
                // A count above 5 picks the unsuffixed pt labels, 4 or 5 picks the pt labels
                // ending in 5, and 3 or less, including 0, picks those ending in 3.
                if (m.Data.GetJudgeCount() > 5)
                {
                    ptlabelChungNo11Detail.Visibility = visibility;
                    ptlabelHongNo11Detail.Visibility = visibility;

                    ptlabelChungA11Detail.Visibility = visibility;
                    ptlabelChungA21Detail.Visibility = visibility;
                    ptlabelChungP11Detail.Visibility = visibility;
                    ptlabelChungP21Detail.Visibility = visibility;
                    ptlabelChungP31Detail.Visibility = visibility;

                    ptlabelHongA11Detail.Visibility = visibility;
                    ptlabelHongA21Detail.Visibility = visibility;
                    ptlabelHongP11Detail.Visibility = visibility;
                    ptlabelHongP21Detail.Visibility = visibility;
                    ptlabelHongP31Detail.Visibility = visibility;

                    // Judge 1 for Chung. Row 1 of the pt grid is filled on every call that reaches
                    // this grid, regardless of the count.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        ptlabelChungA11Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        // The extra A2 cell reads CA2_R1, the one field this grid adds, while A1
                        // still reads CA1_R1.
                        ptlabelChungA21Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                        ptlabelChungP11Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        ptlabelChungP21Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        ptlabelChungP31Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        // All five cells are cleared together so that a null entry leaves the
                        // whole row blank. Leaving any one cell out would keep stale text from an
                        // earlier call in that column.
                        ptlabelChungA11Detail.Content = "";
                        ptlabelChungA21Detail.Content = "";
                        ptlabelChungP11Detail.Content = "";
                        ptlabelChungP21Detail.Content = "";
                        ptlabelChungP31Detail.Content = "";
                    }

                    // Hong lookup with the negated flag, filling the same five columns on the Hong
                    // side.
                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        ptlabelHongA11Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        ptlabelHongA21Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                        ptlabelHongP11Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        ptlabelHongP21Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        ptlabelHongP31Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelHongA11Detail.Content = "";
                        ptlabelHongA21Detail.Content = "";
                        ptlabelHongP11Detail.Content = "";
                        ptlabelHongP21Detail.Content = "";
                        ptlabelHongP31Detail.Content = "";
                    }
                }
                else if (m.Data.GetJudgeCount() > 3)
                {
                    // Row 1 of the pt set ending in 5, reached with a count of 4 or 5.
                    ptlabelChungNo11Detail5.Visibility = visibility;
                    ptlabelHongNo11Detail5.Visibility = visibility;

                    ptlabelChungA11Detail5.Visibility = visibility;
                    ptlabelChungA21Detail5.Visibility = visibility;
                    ptlabelChungP11Detail5.Visibility = visibility;
                    ptlabelChungP21Detail5.Visibility = visibility;
                    ptlabelChungP31Detail5.Visibility = visibility;

                    ptlabelHongA11Detail5.Visibility = visibility;
                    ptlabelHongA21Detail5.Visibility = visibility;
                    ptlabelHongP11Detail5.Visibility = visibility;
                    ptlabelHongP21Detail5.Visibility = visibility;
                    ptlabelHongP31Detail5.Visibility = visibility;

                    // Same lookup as in the unsuffixed block; only the target pt labels differ.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        ptlabelChungA11Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        ptlabelChungA21Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                        ptlabelChungP11Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        ptlabelChungP21Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        ptlabelChungP31Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelChungA11Detail5.Content = "";
                        ptlabelChungA21Detail5.Content = "";
                        ptlabelChungP11Detail5.Content = "";
                        ptlabelChungP21Detail5.Content = "";
                        ptlabelChungP31Detail5.Content = "";
                    }

                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        ptlabelHongA11Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        ptlabelHongA21Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                        ptlabelHongP11Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        ptlabelHongP21Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        ptlabelHongP31Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelHongA11Detail5.Content = "";
                        ptlabelHongA21Detail5.Content = "";
                        ptlabelHongP11Detail5.Content = "";
                        ptlabelHongP21Detail5.Content = "";
                        ptlabelHongP31Detail5.Content = "";
                    }
                }
                else
                {
                    // Row 1 of the pt set ending in 3, reached with any count of 3 or less.
                    ptlabelChungNo11Detail3.Visibility = visibility;
                    ptlabelHongNo11Detail3.Visibility = visibility;

                    ptlabelChungA11Detail3.Visibility = visibility;
                    ptlabelChungA21Detail3.Visibility = visibility;
                    ptlabelChungP11Detail3.Visibility = visibility;
                    ptlabelChungP21Detail3.Visibility = visibility;
                    ptlabelChungP31Detail3.Visibility = visibility;

                    ptlabelHongA11Detail3.Visibility = visibility;
                    ptlabelHongA21Detail3.Visibility = visibility;
                    ptlabelHongP11Detail3.Visibility = visibility;
                    ptlabelHongP21Detail3.Visibility = visibility;
                    ptlabelHongP31Detail3.Visibility = visibility;

                    // With a count of 0 this still queries judge 1, and a null result leaves the
                    // row visible and blank.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        ptlabelChungA11Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        ptlabelChungA21Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                        ptlabelChungP11Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        ptlabelChungP21Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        ptlabelChungP31Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelChungA11Detail3.Content = "";
                        ptlabelChungA21Detail3.Content = "";
                        ptlabelChungP11Detail3.Content = "";
                        ptlabelChungP21Detail3.Content = "";
                        ptlabelChungP31Detail3.Content = "";
                    }

                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        ptlabelHongA11Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        ptlabelHongA21Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                        ptlabelHongP11Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        ptlabelHongP21Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        ptlabelHongP31Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelHongA11Detail3.Content = "";
                        ptlabelHongA21Detail3.Content = "";
                        ptlabelHongP11Detail3.Content = "";
                        ptlabelHongP21Detail3.Content = "";
                        ptlabelHongP31Detail3.Content = "";
                    }
                }

                // Row 2 of the pt grid needs a count of at least 2. With a count of 1, no row 2 pt
                // label is touched.
                pNo = 2;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    // Three-way layout test repeated for row 2: above 5 unsuffixed, 4 or 5 ending
                    // in 5, 2 or 3 ending in 3.
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        ptlabelChungNo12Detail.Visibility = visibility;
                        ptlabelHongNo12Detail.Visibility = visibility;

                        ptlabelChungA12Detail.Visibility = visibility;
                        ptlabelChungA22Detail.Visibility = visibility;
                        ptlabelChungP12Detail.Visibility = visibility;
                        ptlabelChungP22Detail.Visibility = visibility;
                        ptlabelChungP32Detail.Visibility = visibility;

                        ptlabelHongA12Detail.Visibility = visibility;
                        ptlabelHongA22Detail.Visibility = visibility;
                        ptlabelHongP12Detail.Visibility = visibility;
                        ptlabelHongP22Detail.Visibility = visibility;
                        ptlabelHongP32Detail.Visibility = visibility;

                        // pNo now holds 2, so this reads judge 2 despite the local's name ending
                        // in 1.
                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA12Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA22Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP12Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP22Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP32Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA12Detail.Content = "";
                            ptlabelChungA22Detail.Content = "";
                            ptlabelChungP12Detail.Content = "";
                            ptlabelChungP22Detail.Content = "";
                            ptlabelChungP32Detail.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA12Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA22Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP12Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP22Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP32Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA12Detail.Content = "";
                            ptlabelHongA22Detail.Content = "";
                            ptlabelHongP12Detail.Content = "";
                            ptlabelHongP22Detail.Content = "";
                            ptlabelHongP32Detail.Content = "";
                        }
                    }
                    else if (m.Data.GetJudgeCount() > 3)
                    {
                        // Row 2 of the pt set ending in 5, for counts of 4 or 5.
                        ptlabelChungNo12Detail5.Visibility = visibility;
                        ptlabelHongNo12Detail5.Visibility = visibility;

                        ptlabelChungA12Detail5.Visibility = visibility;
                        ptlabelChungA22Detail5.Visibility = visibility;
                        ptlabelChungP12Detail5.Visibility = visibility;
                        ptlabelChungP22Detail5.Visibility = visibility;
                        ptlabelChungP32Detail5.Visibility = visibility;

                        ptlabelHongA12Detail5.Visibility = visibility;
                        ptlabelHongA22Detail5.Visibility = visibility;
                        ptlabelHongP12Detail5.Visibility = visibility;
                        ptlabelHongP22Detail5.Visibility = visibility;
                        ptlabelHongP32Detail5.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA12Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA22Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP12Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP22Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP32Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA12Detail5.Content = "";
                            ptlabelChungA22Detail5.Content = "";
                            ptlabelChungP12Detail5.Content = "";
                            ptlabelChungP22Detail5.Content = "";
                            ptlabelChungP32Detail5.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA12Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA22Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP12Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP22Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP32Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA12Detail5.Content = "";
                            ptlabelHongA22Detail5.Content = "";
                            ptlabelHongP12Detail5.Content = "";
                            ptlabelHongP22Detail5.Content = "";
                            ptlabelHongP32Detail5.Content = "";
                        }
                    }
                    else
                    {
                        // Reached only with a count of exactly 2 or 3.
                        ptlabelChungNo12Detail3.Visibility = visibility;
                        ptlabelHongNo12Detail3.Visibility = visibility;

                        ptlabelChungA12Detail3.Visibility = visibility;
                        ptlabelChungA22Detail3.Visibility = visibility;
                        ptlabelChungP12Detail3.Visibility = visibility;
                        ptlabelChungP22Detail3.Visibility = visibility;
                        ptlabelChungP32Detail3.Visibility = visibility;

                        ptlabelHongA12Detail3.Visibility = visibility;
                        ptlabelHongA22Detail3.Visibility = visibility;
                        ptlabelHongP12Detail3.Visibility = visibility;
                        ptlabelHongP22Detail3.Visibility = visibility;
                        ptlabelHongP32Detail3.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA12Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA22Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP12Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP22Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP32Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA12Detail3.Content = "";
                            ptlabelChungA22Detail3.Content = "";
                            ptlabelChungP12Detail3.Content = "";
                            ptlabelChungP22Detail3.Content = "";
                            ptlabelChungP32Detail3.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA12Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA22Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP12Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP22Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP32Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA12Detail3.Content = "";
                            ptlabelHongA22Detail3.Content = "";
                            ptlabelHongP12Detail3.Content = "";
                            ptlabelHongP22Detail3.Content = "";
                            ptlabelHongP32Detail3.Content = "";
                        }
                    }
                }

                // Row 3 of the pt grid needs a count of at least 3. With a count of 2, the pt set
                // ending in 3 shows only rows 1 and 2.
                pNo = 3;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        ptlabelChungNo13Detail.Visibility = visibility;
                        ptlabelHongNo13Detail.Visibility = visibility;

                        ptlabelChungA13Detail.Visibility = visibility;
                        ptlabelChungA23Detail.Visibility = visibility;
                        ptlabelChungP13Detail.Visibility = visibility;
                        ptlabelChungP23Detail.Visibility = visibility;
                        ptlabelChungP33Detail.Visibility = visibility;

                        ptlabelHongA13Detail.Visibility = visibility;
                        ptlabelHongA23Detail.Visibility = visibility;
                        ptlabelHongP13Detail.Visibility = visibility;
                        ptlabelHongP23Detail.Visibility = visibility;
                        ptlabelHongP33Detail.Visibility = visibility;

                        // Judge 3 for Chung, written into the pt cells whose names end in 3 after
                        // the column code.
                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA13Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA23Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP13Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP23Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP33Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA13Detail.Content = "";
                            ptlabelChungA23Detail.Content = "";
                            ptlabelChungP13Detail.Content = "";
                            ptlabelChungP23Detail.Content = "";
                            ptlabelChungP33Detail.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA13Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA23Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP13Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP23Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP33Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA13Detail.Content = "";
                            ptlabelHongA23Detail.Content = "";
                            ptlabelHongP13Detail.Content = "";
                            ptlabelHongP23Detail.Content = "";
                            ptlabelHongP33Detail.Content = "";
                        }
                    }
                    else if (m.Data.GetJudgeCount() > 3)
                    {
                        // Row 3 of the pt set ending in 5, for counts of 4 or 5.
                        ptlabelChungNo13Detail5.Visibility = visibility;
                        ptlabelHongNo13Detail5.Visibility = visibility;

                        ptlabelChungA13Detail5.Visibility = visibility;
                        ptlabelChungA23Detail5.Visibility = visibility;
                        ptlabelChungP13Detail5.Visibility = visibility;
                        ptlabelChungP23Detail5.Visibility = visibility;
                        ptlabelChungP33Detail5.Visibility = visibility;

                        ptlabelHongA13Detail5.Visibility = visibility;
                        ptlabelHongA23Detail5.Visibility = visibility;
                        ptlabelHongP13Detail5.Visibility = visibility;
                        ptlabelHongP23Detail5.Visibility = visibility;
                        ptlabelHongP33Detail5.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA13Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA23Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP13Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP23Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP33Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA13Detail5.Content = "";
                            ptlabelChungA23Detail5.Content = "";
                            ptlabelChungP13Detail5.Content = "";
                            ptlabelChungP23Detail5.Content = "";
                            ptlabelChungP33Detail5.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA13Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA23Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP13Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP23Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP33Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA13Detail5.Content = "";
                            ptlabelHongA23Detail5.Content = "";
                            ptlabelHongP13Detail5.Content = "";
                            ptlabelHongP23Detail5.Content = "";
                            ptlabelHongP33Detail5.Content = "";
                        }
                    }
                    else
                    {
                        // Only a count of exactly 3 reaches this block, which is the last row of
                        // the pt set ending in 3.
                        ptlabelChungNo13Detail3.Visibility = visibility;
                        ptlabelHongNo13Detail3.Visibility = visibility;

                        ptlabelChungA13Detail3.Visibility = visibility;
                        ptlabelChungA23Detail3.Visibility = visibility;
                        ptlabelChungP13Detail3.Visibility = visibility;
                        ptlabelChungP23Detail3.Visibility = visibility;
                        ptlabelChungP33Detail3.Visibility = visibility;

                        ptlabelHongA13Detail3.Visibility = visibility;
                        ptlabelHongA23Detail3.Visibility = visibility;
                        ptlabelHongP13Detail3.Visibility = visibility;
                        ptlabelHongP23Detail3.Visibility = visibility;
                        ptlabelHongP33Detail3.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA13Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA23Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP13Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP23Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP33Detail3.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA13Detail3.Content = "";
                            ptlabelChungA23Detail3.Content = "";
                            ptlabelChungP13Detail3.Content = "";
                            ptlabelChungP23Detail3.Content = "";
                            ptlabelChungP33Detail3.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA13Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA23Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP13Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP23Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP33Detail3.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA13Detail3.Content = "";
                            ptlabelHongA23Detail3.Content = "";
                            ptlabelHongP13Detail3.Content = "";
                            ptlabelHongP23Detail3.Content = "";
                            ptlabelHongP33Detail3.Content = "";
                        }
                    }
                }

                // From row 4 on only two pt layouts remain, because the gate already requires more
                // than 3 judges. A count of 4 fills the set ending in 5, and a count of 7 fills
                // the unsuffixed set.
                pNo = 4;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        ptlabelChungNo14Detail.Visibility = visibility;
                        ptlabelHongNo14Detail.Visibility = visibility;

                        ptlabelChungA14Detail.Visibility = visibility;
                        ptlabelChungA24Detail.Visibility = visibility;
                        ptlabelChungP14Detail.Visibility = visibility;
                        ptlabelChungP24Detail.Visibility = visibility;
                        ptlabelChungP34Detail.Visibility = visibility;

                        ptlabelHongA14Detail.Visibility = visibility;
                        ptlabelHongA24Detail.Visibility = visibility;
                        ptlabelHongP14Detail.Visibility = visibility;
                        ptlabelHongP24Detail.Visibility = visibility;
                        ptlabelHongP34Detail.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA14Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA24Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP14Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP24Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP34Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA14Detail.Content = "";
                            ptlabelChungA24Detail.Content = "";
                            ptlabelChungP14Detail.Content = "";
                            ptlabelChungP24Detail.Content = "";
                            ptlabelChungP34Detail.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA14Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA24Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP14Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP24Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP34Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA14Detail.Content = "";
                            ptlabelHongA24Detail.Content = "";
                            ptlabelHongP14Detail.Content = "";
                            ptlabelHongP24Detail.Content = "";
                            ptlabelHongP34Detail.Content = "";
                        }
                    }
                    else
                    {
                        // Counts 4 and 5 only, for row 4 of the pt set ending in 5.
                        ptlabelChungNo14Detail5.Visibility = visibility;
                        ptlabelHongNo14Detail5.Visibility = visibility;

                        ptlabelChungA14Detail5.Visibility = visibility;
                        ptlabelChungA24Detail5.Visibility = visibility;
                        ptlabelChungP14Detail5.Visibility = visibility;
                        ptlabelChungP24Detail5.Visibility = visibility;
                        ptlabelChungP34Detail5.Visibility = visibility;

                        ptlabelHongA14Detail5.Visibility = visibility;
                        ptlabelHongA24Detail5.Visibility = visibility;
                        ptlabelHongP14Detail5.Visibility = visibility;
                        ptlabelHongP24Detail5.Visibility = visibility;
                        ptlabelHongP34Detail5.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA14Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA24Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP14Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP24Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP34Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA14Detail5.Content = "";
                            ptlabelChungA24Detail5.Content = "";
                            ptlabelChungP14Detail5.Content = "";
                            ptlabelChungP24Detail5.Content = "";
                            ptlabelChungP34Detail5.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA14Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA24Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP14Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP24Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP34Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA14Detail5.Content = "";
                            ptlabelHongA24Detail5.Content = "";
                            ptlabelHongP14Detail5.Content = "";
                            ptlabelHongP24Detail5.Content = "";
                            ptlabelHongP34Detail5.Content = "";
                        }
                    }
                }

                // Row 5 of the pt grid needs a count of at least 5; with a count of 4 it is
                // skipped.
                pNo = 5;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    if (m.Data.GetJudgeCount() > 5)
                    {
                        ptlabelChungNo15Detail.Visibility = visibility;
                        ptlabelHongNo15Detail.Visibility = visibility;

                        ptlabelChungA15Detail.Visibility = visibility;
                        ptlabelChungA25Detail.Visibility = visibility;
                        ptlabelChungP15Detail.Visibility = visibility;
                        ptlabelChungP25Detail.Visibility = visibility;
                        ptlabelChungP35Detail.Visibility = visibility;

                        ptlabelHongA15Detail.Visibility = visibility;
                        ptlabelHongA25Detail.Visibility = visibility;
                        ptlabelHongP15Detail.Visibility = visibility;
                        ptlabelHongP25Detail.Visibility = visibility;
                        ptlabelHongP35Detail.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA15Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA25Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP15Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP25Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP35Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA15Detail.Content = "";
                            ptlabelChungA25Detail.Content = "";
                            ptlabelChungP15Detail.Content = "";
                            ptlabelChungP25Detail.Content = "";
                            ptlabelChungP35Detail.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA15Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA25Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP15Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP25Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP35Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA15Detail.Content = "";
                            ptlabelHongA25Detail.Content = "";
                            ptlabelHongP15Detail.Content = "";
                            ptlabelHongP25Detail.Content = "";
                            ptlabelHongP35Detail.Content = "";
                        }
                    }
                    else
                    {
                        // Only a count of exactly 5 reaches this block, the final row of the pt
                        // set ending in 5.
                        ptlabelChungNo15Detail5.Visibility = visibility;
                        ptlabelHongNo15Detail5.Visibility = visibility;

                        ptlabelChungA15Detail5.Visibility = visibility;
                        ptlabelChungA25Detail5.Visibility = visibility;
                        ptlabelChungP15Detail5.Visibility = visibility;
                        ptlabelChungP25Detail5.Visibility = visibility;
                        ptlabelChungP35Detail5.Visibility = visibility;

                        ptlabelHongA15Detail5.Visibility = visibility;
                        ptlabelHongA25Detail5.Visibility = visibility;
                        ptlabelHongP15Detail5.Visibility = visibility;
                        ptlabelHongP25Detail5.Visibility = visibility;
                        ptlabelHongP35Detail5.Visibility = visibility;

                        JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                        if (chungJudgeScore1 != null)
                        {
                            ptlabelChungA15Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                            ptlabelChungA25Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                            ptlabelChungP15Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                            ptlabelChungP25Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                            ptlabelChungP35Detail5.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelChungA15Detail5.Content = "";
                            ptlabelChungA25Detail5.Content = "";
                            ptlabelChungP15Detail5.Content = "";
                            ptlabelChungP25Detail5.Content = "";
                            ptlabelChungP35Detail5.Content = "";
                        }

                        JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                        if (hongJudgeScore1 != null)
                        {
                            ptlabelHongA15Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                            ptlabelHongA25Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                            ptlabelHongP15Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                            ptlabelHongP25Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                            ptlabelHongP35Detail5.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                        }
                        else
                        {
                            ptlabelHongA15Detail5.Content = "";
                            ptlabelHongA25Detail5.Content = "";
                            ptlabelHongP15Detail5.Content = "";
                            ptlabelHongP25Detail5.Content = "";
                            ptlabelHongP35Detail5.Content = "";
                        }
                    }
                }

                // Rows 6 and 7 exist only in the unsuffixed pt set, since any count of 6 or more
                // is above 5. A count of 6 fills row 6 and skips row 7.
                pNo = 6;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    ptlabelChungNo16Detail.Visibility = visibility;
                    ptlabelHongNo16Detail.Visibility = visibility;

                    ptlabelChungA16Detail.Visibility = visibility;
                    ptlabelChungA26Detail.Visibility = visibility;
                    ptlabelChungP16Detail.Visibility = visibility;
                    ptlabelChungP26Detail.Visibility = visibility;
                    ptlabelChungP36Detail.Visibility = visibility;

                    ptlabelHongA16Detail.Visibility = visibility;
                    ptlabelHongA26Detail.Visibility = visibility;
                    ptlabelHongP16Detail.Visibility = visibility;
                    ptlabelHongP26Detail.Visibility = visibility;
                    ptlabelHongP36Detail.Visibility = visibility;

                    // Judge 6 for Chung; a null result leaves five visible, empty cells.
                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        ptlabelChungA16Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        ptlabelChungA26Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                        ptlabelChungP16Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        ptlabelChungP26Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        ptlabelChungP36Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelChungA16Detail.Content = "";
                        ptlabelChungA26Detail.Content = "";
                        ptlabelChungP16Detail.Content = "";
                        ptlabelChungP26Detail.Content = "";
                        ptlabelChungP36Detail.Content = "";
                    }

                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        ptlabelHongA16Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        ptlabelHongA26Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                        ptlabelHongP16Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        ptlabelHongP26Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        ptlabelHongP36Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelHongA16Detail.Content = "";
                        ptlabelHongA26Detail.Content = "";
                        ptlabelHongP16Detail.Content = "";
                        ptlabelHongP26Detail.Content = "";
                        ptlabelHongP36Detail.Content = "";
                    }
                }
                // Row 7 of the pt grid is reached only with a count of 7 or more, and a larger
                // count still fills only rows 1 to 7.
                pNo = 7;
                if (m.Data.GetJudgeCount() >= pNo)
                {
                    ptlabelChungNo17Detail.Visibility = visibility;
                    ptlabelHongNo17Detail.Visibility = visibility;

                    ptlabelChungA17Detail.Visibility = visibility;
                    ptlabelChungA27Detail.Visibility = visibility;
                    ptlabelChungP17Detail.Visibility = visibility;
                    ptlabelChungP27Detail.Visibility = visibility;
                    ptlabelChungP37Detail.Visibility = visibility;

                    ptlabelHongA17Detail.Visibility = visibility;
                    ptlabelHongA27Detail.Visibility = visibility;
                    ptlabelHongP17Detail.Visibility = visibility;
                    ptlabelHongP27Detail.Visibility = visibility;
                    ptlabelHongP37Detail.Visibility = visibility;

                    JudgeScore chungJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(isChungFirst, m.InGameRound1, pNo);
                    if (chungJudgeScore1 != null)
                    {
                        ptlabelChungA17Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA1_R1);
                        ptlabelChungA27Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CA2_R1);
                        ptlabelChungP17Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP1_R1);
                        ptlabelChungP27Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP2_R1);
                        ptlabelChungP37Detail.Content = MainWindow.GetScoreString(chungJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelChungA17Detail.Content = "";
                        ptlabelChungA27Detail.Content = "";
                        ptlabelChungP17Detail.Content = "";
                        ptlabelChungP27Detail.Content = "";
                        ptlabelChungP37Detail.Content = "";
                    }

                    // Judge 7 for Hong, the last per-judge lookup in the method.
                    JudgeScore hongJudgeScore1 = m.Data.SelectedGameInfo.GetJudgeScore(!isChungFirst, m.InGameRound1, pNo);
                    if (hongJudgeScore1 != null)
                    {
                        ptlabelHongA17Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA1_R1);
                        ptlabelHongA27Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CA2_R1);
                        ptlabelHongP17Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP1_R1);
                        ptlabelHongP27Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP2_R1);
                        ptlabelHongP37Detail.Content = MainWindow.GetScoreString(hongJudgeScore1.CP3_R1);
                    }
                    else
                    {
                        ptlabelHongA17Detail.Content = "";
                        ptlabelHongA27Detail.Content = "";
                        ptlabelHongP17Detail.Content = "";
                        ptlabelHongP27Detail.Content = "";
                        ptlabelHongP37Detail.Content = "";
                    }
                }

                // Same threshold as the other grid: five or more judges grey cells using the
                // aggregates, and fewer reset every unsuffixed pt cell to white.
                if (m.Data.GetJudgeCount() >= 5)
                {
                    // One aggregate per side, using the same flag and negation as the per-judge
                    // lookups. Here the CA2_R1 extremes read below are also used, for the A2
                    // column.
                    JudgeScores chungJudgeScore = m.Data.SelectedGameInfo.GetJudgeScores(isChungFirst, m.InGameRound1);
                    JudgeScores hongJudgeScore = m.Data.SelectedGameInfo.GetJudgeScores(!isChungFirst, m.InGameRound1);

                    int cMinA = chungJudgeScore.MinA;
                    int cMaxA = chungJudgeScore.MaxA;
                    int cMinP = chungJudgeScore.MinP;
                    int cMaxP = chungJudgeScore.MaxP;

                    int cMin_CA1_R1 = chungJudgeScore.Min_CA1_R1;
                    int cMax_CA1_R1 = chungJudgeScore.Max_CA1_R1;

                    int cMin_CA2_R1 = chungJudgeScore.Min_CA2_R1;
                    int cMax_CA2_R1 = chungJudgeScore.Max_CA2_R1;

                    int cMin_CP1_R1 = chungJudgeScore.Min_CP1_R1;
                    int cMax_CP1_R1 = chungJudgeScore.Max_CP1_R1;

                    int cMin_CP2_R1 = chungJudgeScore.Min_CP2_R1;
                    int cMax_CP2_R1 = chungJudgeScore.Max_CP2_R1;

                    int cMin_CP3_R1 = chungJudgeScore.Min_CP3_R1;
                    int cMax_CP3_R1 = chungJudgeScore.Max_CP3_R1;

                    // Brushes are built again for this grid from the same two strings, so its
                    // colours match the other grid exactly.
                    SolidColorBrush white = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                    SolidColorBrush grey = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFAAAAAA");
                    // pt A1 greying uses the same sums as the other grid's A column, so with the
                    // same aggregate both grids grey the same A1 judges.
                    ptlabelChungA11Detail.Foreground = ((cMinA + cMin_CA1_R1 != 1) && (cMaxA + cMax_CA1_R1 != 1) ? white : grey);
                    ptlabelChungA12Detail.Foreground = ((cMinA + cMin_CA1_R1 != 2) && (cMaxA + cMax_CA1_R1 != 2) ? white : grey);
                    ptlabelChungA13Detail.Foreground = ((cMinA + cMin_CA1_R1 != 3) && (cMaxA + cMax_CA1_R1 != 3) ? white : grey);
                    ptlabelChungA14Detail.Foreground = ((cMinA + cMin_CA1_R1 != 4) && (cMaxA + cMax_CA1_R1 != 4) ? white : grey);
                    ptlabelChungA15Detail.Foreground = ((cMinA + cMin_CA1_R1 != 5) && (cMaxA + cMax_CA1_R1 != 5) ? white : grey);
                    ptlabelChungA16Detail.Foreground = ((cMinA + cMin_CA1_R1 != 6) && (cMaxA + cMax_CA1_R1 != 6) ? white : grey);
                    ptlabelChungA17Detail.Foreground = ((cMinA + cMin_CA1_R1 != 7) && (cMaxA + cMax_CA1_R1 != 7) ? white : grey);

                    // The A2 column shares the MinA and MaxA offsets with A1 but adds the CA2_R1
                    // minimum and maximum. A1 and A2 can therefore grey different judges.
                    // Example: a CA2 Min sum of 3 and Max sum of 7 greys A23 and A27.
                    ptlabelChungA21Detail.Foreground = ((cMinA + cMin_CA2_R1 != 1) && (cMaxA + cMax_CA2_R1 != 1) ? white : grey);
                    ptlabelChungA22Detail.Foreground = ((cMinA + cMin_CA2_R1 != 2) && (cMaxA + cMax_CA2_R1 != 2) ? white : grey);
                    ptlabelChungA23Detail.Foreground = ((cMinA + cMin_CA2_R1 != 3) && (cMaxA + cMax_CA2_R1 != 3) ? white : grey);
                    ptlabelChungA24Detail.Foreground = ((cMinA + cMin_CA2_R1 != 4) && (cMaxA + cMax_CA2_R1 != 4) ? white : grey);
                    ptlabelChungA25Detail.Foreground = ((cMinA + cMin_CA2_R1 != 5) && (cMaxA + cMax_CA2_R1 != 5) ? white : grey);
                    ptlabelChungA26Detail.Foreground = ((cMinA + cMin_CA2_R1 != 6) && (cMaxA + cMax_CA2_R1 != 6) ? white : grey);
                    ptlabelChungA27Detail.Foreground = ((cMinA + cMin_CA2_R1 != 7) && (cMaxA + cMax_CA2_R1 != 7) ? white : grey);

                    // The P1 column uses MinP and MaxP, not the A offsets. For example, a P1 Min
                    // sum of 2 and a Max sum of 5 grey P12 and P15.
                    ptlabelChungP11Detail.Foreground = ((cMinP + cMin_CP1_R1 != 1) && (cMaxP + cMax_CP1_R1 != 1) ? white : grey);
                    ptlabelChungP12Detail.Foreground = ((cMinP + cMin_CP1_R1 != 2) && (cMaxP + cMax_CP1_R1 != 2) ? white : grey);
                    ptlabelChungP13Detail.Foreground = ((cMinP + cMin_CP1_R1 != 3) && (cMaxP + cMax_CP1_R1 != 3) ? white : grey);
                    ptlabelChungP14Detail.Foreground = ((cMinP + cMin_CP1_R1 != 4) && (cMaxP + cMax_CP1_R1 != 4) ? white : grey);
                    ptlabelChungP15Detail.Foreground = ((cMinP + cMin_CP1_R1 != 5) && (cMaxP + cMax_CP1_R1 != 5) ? white : grey);
                    ptlabelChungP16Detail.Foreground = ((cMinP + cMin_CP1_R1 != 6) && (cMaxP + cMax_CP1_R1 != 6) ? white : grey);
                    ptlabelChungP17Detail.Foreground = ((cMinP + cMin_CP1_R1 != 7) && (cMaxP + cMax_CP1_R1 != 7) ? white : grey);

                    // P2 uses Min_CP2_R1 and Max_CP2_R1, so it can grey different judges from P1
                    // in the same row set.
                    ptlabelChungP21Detail.Foreground = ((cMinP + cMin_CP2_R1 != 1) && (cMaxP + cMax_CP2_R1 != 1) ? white : grey);
                    ptlabelChungP22Detail.Foreground = ((cMinP + cMin_CP2_R1 != 2) && (cMaxP + cMax_CP2_R1 != 2) ? white : grey);
                    ptlabelChungP23Detail.Foreground = ((cMinP + cMin_CP2_R1 != 3) && (cMaxP + cMax_CP2_R1 != 3) ? white : grey);
                    ptlabelChungP24Detail.Foreground = ((cMinP + cMin_CP2_R1 != 4) && (cMaxP + cMax_CP2_R1 != 4) ? white : grey);
                    ptlabelChungP25Detail.Foreground = ((cMinP + cMin_CP2_R1 != 5) && (cMaxP + cMax_CP2_R1 != 5) ? white : grey);
                    ptlabelChungP26Detail.Foreground = ((cMinP + cMin_CP2_R1 != 6) && (cMaxP + cMax_CP2_R1 != 6) ? white : grey);
                    ptlabelChungP27Detail.Foreground = ((cMinP + cMin_CP2_R1 != 7) && (cMaxP + cMax_CP2_R1 != 7) ? white : grey);

                    // P3 completes the Chung side. All thirty-five Chung cells have now been
                    // reassigned, so no grey mark from an earlier call survives unless it still
                    // matches.
                    ptlabelChungP31Detail.Foreground = ((cMinP + cMin_CP3_R1 != 1) && (cMaxP + cMax_CP3_R1 != 1) ? white : grey);
                    ptlabelChungP32Detail.Foreground = ((cMinP + cMin_CP3_R1 != 2) && (cMaxP + cMax_CP3_R1 != 2) ? white : grey);
                    ptlabelChungP33Detail.Foreground = ((cMinP + cMin_CP3_R1 != 3) && (cMaxP + cMax_CP3_R1 != 3) ? white : grey);
                    ptlabelChungP34Detail.Foreground = ((cMinP + cMin_CP3_R1 != 4) && (cMaxP + cMax_CP3_R1 != 4) ? white : grey);
                    ptlabelChungP35Detail.Foreground = ((cMinP + cMin_CP3_R1 != 5) && (cMaxP + cMax_CP3_R1 != 5) ? white : grey);
                    ptlabelChungP36Detail.Foreground = ((cMinP + cMin_CP3_R1 != 6) && (cMaxP + cMax_CP3_R1 != 6) ? white : grey);
                    ptlabelChungP37Detail.Foreground = ((cMinP + cMin_CP3_R1 != 7) && (cMaxP + cMax_CP3_R1 != 7) ? white : grey);

                    // If the Hong aggregate is null, all thirty-five Hong cells in the unsuffixed
                    // pt set are painted white, covering A1, A2 and the three P columns for judges
                    // 1 to 7.
                    if (hongJudgeScore == null)
                    {
                        // Built from the same string as white, so a null Hong aggregate looks the
                        // same as a side with no matching cells.
                        SolidColorBrush noColorBrush = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                        ptlabelHongA11Detail.Foreground = noColorBrush;
                        ptlabelHongA12Detail.Foreground = noColorBrush;
                        ptlabelHongA13Detail.Foreground = noColorBrush;
                        ptlabelHongA14Detail.Foreground = noColorBrush;
                        ptlabelHongA15Detail.Foreground = noColorBrush;
                        ptlabelHongA16Detail.Foreground = noColorBrush;
                        ptlabelHongA17Detail.Foreground = noColorBrush;

                        ptlabelHongA21Detail.Foreground = noColorBrush;
                        ptlabelHongA22Detail.Foreground = noColorBrush;
                        ptlabelHongA23Detail.Foreground = noColorBrush;
                        ptlabelHongA24Detail.Foreground = noColorBrush;
                        ptlabelHongA25Detail.Foreground = noColorBrush;
                        ptlabelHongA26Detail.Foreground = noColorBrush;
                        ptlabelHongA27Detail.Foreground = noColorBrush;

                        ptlabelHongP11Detail.Foreground = noColorBrush;
                        ptlabelHongP12Detail.Foreground = noColorBrush;
                        ptlabelHongP13Detail.Foreground = noColorBrush;
                        ptlabelHongP14Detail.Foreground = noColorBrush;
                        ptlabelHongP15Detail.Foreground = noColorBrush;
                        ptlabelHongP16Detail.Foreground = noColorBrush;
                        ptlabelHongP17Detail.Foreground = noColorBrush;

                        ptlabelHongP21Detail.Foreground = noColorBrush;
                        ptlabelHongP22Detail.Foreground = noColorBrush;
                        ptlabelHongP23Detail.Foreground = noColorBrush;
                        ptlabelHongP24Detail.Foreground = noColorBrush;
                        ptlabelHongP25Detail.Foreground = noColorBrush;
                        ptlabelHongP26Detail.Foreground = noColorBrush;
                        ptlabelHongP27Detail.Foreground = noColorBrush;

                        ptlabelHongP31Detail.Foreground = noColorBrush;
                        ptlabelHongP32Detail.Foreground = noColorBrush;
                        ptlabelHongP33Detail.Foreground = noColorBrush;
                        ptlabelHongP34Detail.Foreground = noColorBrush;
                        ptlabelHongP35Detail.Foreground = noColorBrush;
                        ptlabelHongP36Detail.Foreground = noColorBrush;
                        ptlabelHongP37Detail.Foreground = noColorBrush;
                    }
                    else
                    {
                        // Hong's offsets and extremes come only from the Hong aggregate, including
                        // the CA2_R1 pair used by the A2 column.
                        int hMinA = hongJudgeScore.MinA;
                        int hMaxA = hongJudgeScore.MaxA;
                        int hMinP = hongJudgeScore.MinP;
                        int hMaxP = hongJudgeScore.MaxP;

                        int hMin_CA1_R1 = hongJudgeScore.Min_CA1_R1;
                        int hMax_CA1_R1 = hongJudgeScore.Max_CA1_R1;

                        int hMin_CA2_R1 = hongJudgeScore.Min_CA2_R1;
                        int hMax_CA2_R1 = hongJudgeScore.Max_CA2_R1;

                        int hMin_CP1_R1 = hongJudgeScore.Min_CP1_R1;
                        int hMax_CP1_R1 = hongJudgeScore.Max_CP1_R1;

                        int hMin_CP2_R1 = hongJudgeScore.Min_CP2_R1;
                        int hMax_CP2_R1 = hongJudgeScore.Max_CP2_R1;

                        int hMin_CP3_R1 = hongJudgeScore.Min_CP3_R1;
                        int hMax_CP3_R1 = hongJudgeScore.Max_CP3_R1;

                        // Separate Hong brushes built from the same strings, so both sides show
                        // identical colours.
                        SolidColorBrush white1 = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                        SolidColorBrush grey1 = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFAAAAAA");
                        // Hong A1 greying follows the two-sum rule with Hong's own values. For
                        // example, sums of 1 and 4 grey Hong cells A11 and A14.
                        ptlabelHongA11Detail.Foreground = ((hMinA + hMin_CA1_R1 != 1) && (hMaxA + hMax_CA1_R1 != 1) ? white1 : grey1);
                        ptlabelHongA12Detail.Foreground = ((hMinA + hMin_CA1_R1 != 2) && (hMaxA + hMax_CA1_R1 != 2) ? white1 : grey1);
                        ptlabelHongA13Detail.Foreground = ((hMinA + hMin_CA1_R1 != 3) && (hMaxA + hMax_CA1_R1 != 3) ? white1 : grey1);
                        ptlabelHongA14Detail.Foreground = ((hMinA + hMin_CA1_R1 != 4) && (hMaxA + hMax_CA1_R1 != 4) ? white1 : grey1);
                        ptlabelHongA15Detail.Foreground = ((hMinA + hMin_CA1_R1 != 5) && (hMaxA + hMax_CA1_R1 != 5) ? white1 : grey1);
                        ptlabelHongA16Detail.Foreground = ((hMinA + hMin_CA1_R1 != 6) && (hMaxA + hMax_CA1_R1 != 6) ? white1 : grey1);
                        ptlabelHongA17Detail.Foreground = ((hMinA + hMin_CA1_R1 != 7) && (hMaxA + hMax_CA1_R1 != 7) ? white1 : grey1);

                        // Hong A2 combines hMinA and hMaxA with the CA2_R1 extremes, so it can
                        // grey different judges from Hong A1.
                        ptlabelHongA21Detail.Foreground = ((hMinA + hMin_CA2_R1 != 1) && (hMaxA + hMax_CA2_R1 != 1) ? white1 : grey1);
                        ptlabelHongA22Detail.Foreground = ((hMinA + hMin_CA2_R1 != 2) && (hMaxA + hMax_CA2_R1 != 2) ? white1 : grey1);
                        ptlabelHongA23Detail.Foreground = ((hMinA + hMin_CA2_R1 != 3) && (hMaxA + hMax_CA2_R1 != 3) ? white1 : grey1);
                        ptlabelHongA24Detail.Foreground = ((hMinA + hMin_CA2_R1 != 4) && (hMaxA + hMax_CA2_R1 != 4) ? white1 : grey1);
                        ptlabelHongA25Detail.Foreground = ((hMinA + hMin_CA2_R1 != 5) && (hMaxA + hMax_CA2_R1 != 5) ? white1 : grey1);
                        ptlabelHongA26Detail.Foreground = ((hMinA + hMin_CA2_R1 != 6) && (hMaxA + hMax_CA2_R1 != 6) ? white1 : grey1);
                        ptlabelHongA27Detail.Foreground = ((hMinA + hMin_CA2_R1 != 7) && (hMaxA + hMax_CA2_R1 != 7) ? white1 : grey1);

                        // Hong P1 uses hMinP and hMaxP plus the CP1_R1 extremes.
                        ptlabelHongP11Detail.Foreground = ((hMinP + hMin_CP1_R1 != 1) && (hMaxP + hMax_CP1_R1 != 1) ? white1 : grey1);
                        ptlabelHongP12Detail.Foreground = ((hMinP + hMin_CP1_R1 != 2) && (hMaxP + hMax_CP1_R1 != 2) ? white1 : grey1);
                        ptlabelHongP13Detail.Foreground = ((hMinP + hMin_CP1_R1 != 3) && (hMaxP + hMax_CP1_R1 != 3) ? white1 : grey1);
                        ptlabelHongP14Detail.Foreground = ((hMinP + hMin_CP1_R1 != 4) && (hMaxP + hMax_CP1_R1 != 4) ? white1 : grey1);
                        ptlabelHongP15Detail.Foreground = ((hMinP + hMin_CP1_R1 != 5) && (hMaxP + hMax_CP1_R1 != 5) ? white1 : grey1);
                        ptlabelHongP16Detail.Foreground = ((hMinP + hMin_CP1_R1 != 6) && (hMaxP + hMax_CP1_R1 != 6) ? white1 : grey1);
                        ptlabelHongP17Detail.Foreground = ((hMinP + hMin_CP1_R1 != 7) && (hMaxP + hMax_CP1_R1 != 7) ? white1 : grey1);

                        // Hong P2 follows the same rule with its own CP2_R1 extremes.
                        ptlabelHongP21Detail.Foreground = ((hMinP + hMin_CP2_R1 != 1) && (hMaxP + hMax_CP2_R1 != 1) ? white1 : grey1);
                        ptlabelHongP22Detail.Foreground = ((hMinP + hMin_CP2_R1 != 2) && (hMaxP + hMax_CP2_R1 != 2) ? white1 : grey1);
                        ptlabelHongP23Detail.Foreground = ((hMinP + hMin_CP2_R1 != 3) && (hMaxP + hMax_CP2_R1 != 3) ? white1 : grey1);
                        ptlabelHongP24Detail.Foreground = ((hMinP + hMin_CP2_R1 != 4) && (hMaxP + hMax_CP2_R1 != 4) ? white1 : grey1);
                        ptlabelHongP25Detail.Foreground = ((hMinP + hMin_CP2_R1 != 5) && (hMaxP + hMax_CP2_R1 != 5) ? white1 : grey1);
                        ptlabelHongP26Detail.Foreground = ((hMinP + hMin_CP2_R1 != 6) && (hMaxP + hMax_CP2_R1 != 6) ? white1 : grey1);
                        ptlabelHongP27Detail.Foreground = ((hMinP + hMin_CP2_R1 != 7) && (hMaxP + hMax_CP2_R1 != 7) ? white1 : grey1);

                        // Hong P3 finishes the greying. Every Hong cell is reassigned, so earlier
                        // grey marks clear once they no longer match.
                        ptlabelHongP31Detail.Foreground = ((hMinP + hMin_CP3_R1 != 1) && (hMaxP + hMax_CP3_R1 != 1) ? white1 : grey1);
                        ptlabelHongP32Detail.Foreground = ((hMinP + hMin_CP3_R1 != 2) && (hMaxP + hMax_CP3_R1 != 2) ? white1 : grey1);
                        ptlabelHongP33Detail.Foreground = ((hMinP + hMin_CP3_R1 != 3) && (hMaxP + hMax_CP3_R1 != 3) ? white1 : grey1);
                        ptlabelHongP34Detail.Foreground = ((hMinP + hMin_CP3_R1 != 4) && (hMaxP + hMax_CP3_R1 != 4) ? white1 : grey1);
                        ptlabelHongP35Detail.Foreground = ((hMinP + hMin_CP3_R1 != 5) && (hMaxP + hMax_CP3_R1 != 5) ? white1 : grey1);
                        ptlabelHongP36Detail.Foreground = ((hMinP + hMin_CP3_R1 != 6) && (hMaxP + hMax_CP3_R1 != 6) ? white1 : grey1);
                        ptlabelHongP37Detail.Foreground = ((hMinP + hMin_CP3_R1 != 7) && (hMaxP + hMax_CP3_R1 != 7) ? white1 : grey1);
                    }
                }
                else
                {
                    // Below five judges every unsuffixed pt A and P cell on both sides is reset to
                    // white. This is seventy assignments sharing one brush, needed because
                    // Foreground persists between calls.
                    SolidColorBrush white = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFFFFFFF");
                    ptlabelChungA11Detail.Foreground = white;
                    ptlabelChungA12Detail.Foreground = white;
                    ptlabelChungA13Detail.Foreground = white;
                    ptlabelChungA14Detail.Foreground = white;
                    ptlabelChungA15Detail.Foreground = white;
                    ptlabelChungA16Detail.Foreground = white;
                    ptlabelChungA17Detail.Foreground = white;

                    // The A2 cells are reset as well, since this grid greys them when five or more
                    // judges count.
                    ptlabelChungA21Detail.Foreground = white;
                    ptlabelChungA22Detail.Foreground = white;
                    ptlabelChungA23Detail.Foreground = white;
                    ptlabelChungA24Detail.Foreground = white;
                    ptlabelChungA25Detail.Foreground = white;
                    ptlabelChungA26Detail.Foreground = white;
                    ptlabelChungA27Detail.Foreground = white;

                    ptlabelChungP11Detail.Foreground = white;
                    ptlabelChungP12Detail.Foreground = white;
                    ptlabelChungP13Detail.Foreground = white;
                    ptlabelChungP14Detail.Foreground = white;
                    ptlabelChungP15Detail.Foreground = white;
                    ptlabelChungP16Detail.Foreground = white;
                    ptlabelChungP17Detail.Foreground = white;

                    ptlabelChungP21Detail.Foreground = white;
                    ptlabelChungP22Detail.Foreground = white;
                    ptlabelChungP23Detail.Foreground = white;
                    ptlabelChungP24Detail.Foreground = white;
                    ptlabelChungP25Detail.Foreground = white;
                    ptlabelChungP26Detail.Foreground = white;
                    ptlabelChungP27Detail.Foreground = white;

                    ptlabelChungP31Detail.Foreground = white;
                    ptlabelChungP32Detail.Foreground = white;
                    ptlabelChungP33Detail.Foreground = white;
                    ptlabelChungP34Detail.Foreground = white;
                    ptlabelChungP35Detail.Foreground = white;
                    ptlabelChungP36Detail.Foreground = white;
                    ptlabelChungP37Detail.Foreground = white;

                    // The Hong side is reset with the same brush as Chung.
                    ptlabelHongA11Detail.Foreground = white;
                    ptlabelHongA12Detail.Foreground = white;
                    ptlabelHongA13Detail.Foreground = white;
                    ptlabelHongA14Detail.Foreground = white;
                    ptlabelHongA15Detail.Foreground = white;
                    ptlabelHongA16Detail.Foreground = white;
                    ptlabelHongA17Detail.Foreground = white;

                    ptlabelHongA21Detail.Foreground = white;
                    ptlabelHongA22Detail.Foreground = white;
                    ptlabelHongA23Detail.Foreground = white;
                    ptlabelHongA24Detail.Foreground = white;
                    ptlabelHongA25Detail.Foreground = white;
                    ptlabelHongA26Detail.Foreground = white;
                    ptlabelHongA27Detail.Foreground = white;

                    ptlabelHongP11Detail.Foreground = white;
                    ptlabelHongP12Detail.Foreground = white;
                    ptlabelHongP13Detail.Foreground = white;
                    ptlabelHongP14Detail.Foreground = white;
                    ptlabelHongP15Detail.Foreground = white;
                    ptlabelHongP16Detail.Foreground = white;
                    ptlabelHongP17Detail.Foreground = white;

                    ptlabelHongP21Detail.Foreground = white;
                    ptlabelHongP22Detail.Foreground = white;
                    ptlabelHongP23Detail.Foreground = white;
                    ptlabelHongP24Detail.Foreground = white;
                    ptlabelHongP25Detail.Foreground = white;
                    ptlabelHongP26Detail.Foreground = white;
                    ptlabelHongP27Detail.Foreground = white;

                    // Last group of the reset, Hong P3 for judges 1 to 7. After it, no unsuffixed
                    // pt cell remains grey from an earlier call.
                    ptlabelHongP31Detail.Foreground = white;
                    ptlabelHongP32Detail.Foreground = white;
                    ptlabelHongP33Detail.Foreground = white;
                    ptlabelHongP34Detail.Foreground = white;
                    ptlabelHongP35Detail.Foreground = white;
                    ptlabelHongP36Detail.Foreground = white;
                    ptlabelHongP37Detail.Foreground = white;
                }
            }
        }
    }
}
