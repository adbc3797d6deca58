/*
 * Collects up to seven judges' JudgeScore objects for one performance and turns them into summed
 * and averaged A, P and T marks, plus a FinalPoint after a deduction. Callers fill the slots with
 * SetJudgeScore and then call CalculateFinish with the panel size; nothing is computed until
 * IsJudgeFinish sees every slot from 1 up to that size filled. The Game string chooses between the
 * C-prefixed and F-prefixed getters and item fields of JudgeScore. A flag read from
 * MainWindow.sData chooses whether five- and seven-judge panels drop the highest and lowest judge
 * totals, or the highest and lowest mark of each item. Results and the 1-based judge positions of
 * dropped marks stay in public fields for other code to read.
 */
namespace TKD_OP
{
    /// <summary>
    /// State persists between calls: the slots keep their JudgeScore objects until replaced, and
    /// the result fields keep their values until a later CalculateFinish call completes and
    /// overwrites them.
    /// </summary>
    public class JudgeScores
    {
        /// <summary>
        /// Compared by ordinal string equality: exactly "3" selects the F getters and F item
        /// fields, and any other value, including null, selects the C ones.
        /// </summary>
        public string Game = "1";
        /// <summary>
        /// Slots for judges 1 to 7. Null means that judge has not submitted yet, and GetJudgeScore
        /// and SetJudgeScore map a judge number onto these seven fields.
        /// </summary>
        public JudgeScore JudgeScore1 = null;
        public JudgeScore JudgeScore2 = null;
        public JudgeScore JudgeScore3 = null;
        public JudgeScore JudgeScore4 = null;
        public JudgeScore JudgeScore5 = null;
        public JudgeScore JudgeScore6 = null;
        public JudgeScore JudgeScore7 = null;
        /// <summary>
        /// Subtracted from AvgT to give FinalPoint in every panel size; being an int, it is
        /// converted to float for that subtraction.
        /// </summary>
        public int Deduction = 0;
        /// <summary>
        /// MaxA, MinA, MaxP and MinP hold the 1-based judge numbers whose A or P total was dropped
        /// as highest or lowest. Only the judge-total drop path for five or seven judges sets them;
        /// 0 means nothing was dropped.
        /// </summary>
        public int MaxA = 0;
        public int MinA = 0;
        public int MaxP = 0;
        public int MinP = 0;
        /// <summary>
        /// TotalA, TotalP and TotalT are plain sums of the selected getter over all judges of the
        /// panel, taken before anything is dropped.
        /// </summary>
        public int TotalA = 0;
        public int TotalP = 0;
        public int TotalT = 0;
        /// <summary>
        /// With three or five judges AvgA and AvgP are multiplied by 10 after a round trip through
        /// a string; with one or seven judges they are not multiplied, so their scale depends on
        /// the panel size.
        /// </summary>
        public float AvgA = 0;
        public float AvgP = 0;
        public float AvgT = 0;
        /// <summary>
        /// Always AvgT minus Deduction, set at the end of whichever panel-size block runs.
        /// </summary>
        public float FinalPoint = 0;
        /// <summary>
        /// 1-based judge numbers whose mark for each item was dropped as highest (Max_) or lowest
        /// (Min_). Only the per-item path sets them, and only the group matching Game; the rest
        /// stay 0 after NoMaxAndMin.
        /// </summary>
        public int Max_CA1_R1 = 0;
        public int Max_CA2_R1 = 0;
        public int Max_CP1_R1 = 0;
        public int Max_CP2_R1 = 0;
        public int Max_CP3_R1 = 0;
        public int Max_FA1_R1 = 0;
        public int Max_FA2_R1 = 0;
        public int Max_FA3_R1 = 0;
        public int Max_FA4_R1 = 0;
        public int Max_FA5_R1 = 0;
        public int Max_FA6_R1 = 0;
        public int Max_FP1_R1 = 0;
        public int Max_FP2_R1 = 0;
        public int Max_FP3_R1 = 0;
        public int Max_FP4_R1 = 0;
        public int Min_CA1_R1 = 0;
        public int Min_CA2_R1 = 0;
        public int Min_CP1_R1 = 0;
        public int Min_CP2_R1 = 0;
        public int Min_CP3_R1 = 0;
        public int Min_FA1_R1 = 0;
        public int Min_FA2_R1 = 0;
        public int Min_FA3_R1 = 0;
        public int Min_FA4_R1 = 0;
        public int Min_FA5_R1 = 0;
        public int Min_FA6_R1 = 0;
        public int Min_FP1_R1 = 0;
        public int Min_FP2_R1 = 0;
        public int Min_FP3_R1 = 0;
        public int Min_FP4_R1 = 0;
        /// <summary>
        /// A new instance has no judges, Game "1" and every number at 0, all from the field
        /// initializers.
        /// </summary>
        public JudgeScores()
        {
        }
        /// <summary>
        /// Returns null both for numbers outside 1 to 7 and for a slot not yet set, so a caller
        /// cannot tell those two cases apart from the result.
        /// </summary>
        public JudgeScore GetJudgeScore(int judgeNumber)
        {
            if (judgeNumber == 1)
                return JudgeScore1;
            else if (judgeNumber == 2)
                return JudgeScore2;
            else if (judgeNumber == 3)
                return JudgeScore3;
            else if (judgeNumber == 4)
                return JudgeScore4;
            else if (judgeNumber == 5)
                return JudgeScore5;
            else if (judgeNumber == 6)
                return JudgeScore6;
            else if (judgeNumber == 7)
                return JudgeScore7;
            else
                return null;
        }
        /// <summary>
        /// Numbers outside 1 to 7 are ignored without error. Passing null clears a slot, which
        /// makes IsJudgeFinish false again for any panel that includes that judge.
        /// </summary>
        public void SetJudgeScore(JudgeScore judgeScore, int judgeNumber)
        {
            if (judgeNumber == 1)
                JudgeScore1 = judgeScore;
            if (judgeNumber == 2)
                JudgeScore2 = judgeScore;
            if (judgeNumber == 3)
                JudgeScore3 = judgeScore;
            if (judgeNumber == 4)
                JudgeScore4 = judgeScore;
            if (judgeNumber == 5)
                JudgeScore5 = judgeScore;
            if (judgeNumber == 6)
                JudgeScore6 = judgeScore;
            if (judgeNumber == 7)
                JudgeScore7 = judgeScore;
        }

        /// <summary>
        /// Only panel sizes 1, 3, 5 and 7 can return true; for those, slots 1 up to the size must
        /// be non-null and higher slots are not checked. For example judgeCount 3 with slots 1, 2
        /// and 4 filled returns false, and judgeCount 2 or 4 always returns false.
        /// </summary>
        public bool IsJudgeFinish(int judgeCount)
        {
            if (judgeCount == 1 && JudgeScore1 != null)
                return true;
            else if (judgeCount == 3 && JudgeScore1 != null && JudgeScore2 != null && JudgeScore3 != null)
                return true;
            else if (judgeCount == 5 && JudgeScore1 != null && JudgeScore2 != null && JudgeScore3 != null
                    && JudgeScore4 != null && JudgeScore5 != null)
                return true;
            else if (judgeCount == 7 && JudgeScore1 != null && JudgeScore2 != null && JudgeScore3 != null
                    && JudgeScore4 != null && JudgeScore5 != null
                    && JudgeScore6 != null && JudgeScore7 != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The blocks are separate ifs keyed on judgeCount, so one size's block runs per call.
        /// Every JudgeScore dereference below relies on the IsJudgeFinish check having confirmed
        /// the needed slots are non-null.
        /// </summary>
        public void CalculateFinish(int judgeCount)
        {
            // An unsupported size or a missing judge returns before NoMaxAndMin, so the previous
            // results and dropped positions are left exactly as they were.
            if (!IsJudgeFinish(judgeCount))
                return;
            // Clears every dropped-position field first, because each path sets at most one group
            // of them; without this, positions from an earlier call with another mode, Game or
            // panel size would remain.
            NoMaxAndMin();
            if (judgeCount == 1)
            {
                // One judge: totals are that judge's own values and the averages equal them
                // unscaled. E.g. GetCA() returning 70 gives TotalA = AvgA = 70.
                TotalA = (Game != "3") ? JudgeScore1.GetCA() : JudgeScore1.GetFA();
                TotalP = (Game != "3") ? JudgeScore1.GetCP() : JudgeScore1.GetFP();
                TotalT = (Game != "3") ? JudgeScore1.GetCT() : JudgeScore1.GetFT();
                AvgA = TotalA;
                AvgP = TotalP;
                AvgT = TotalT;
                FinalPoint = AvgT - Deduction;
            }
            // The one- and three-judge blocks run regardless of the MainWindow.sData flag; both
            // flag branches below handle only five and seven judges.
            if (judgeCount == 3)
            {
                TotalA = (Game != "3") ? Sum(new int[] { JudgeScore1.GetCA(), JudgeScore2.GetCA(), JudgeScore3.GetCA() })
                                        : Sum(new int[] { JudgeScore1.GetFA(), JudgeScore2.GetFA(), JudgeScore3.GetFA() });
                TotalP = (Game != "3") ? Sum(new int[] { JudgeScore1.GetCP(), JudgeScore2.GetCP(), JudgeScore3.GetCP() })
                                        : Sum(new int[] { JudgeScore1.GetFP(), JudgeScore2.GetFP(), JudgeScore3.GetFP() });
                TotalT = (Game != "3") ? Sum(new int[] { JudgeScore1.GetCT(), JudgeScore2.GetCT(), JudgeScore3.GetCT() })
                                        : Sum(new int[] { JudgeScore1.GetFT(), JudgeScore2.GetFT(), JudgeScore3.GetFT() });
                // The average is formatted by MainWindow.GetScoreString2 and parsed back with
                // float.Parse, so that method's formatting fixes the precision and the text must
                // parse in the current culture. E.g. totals of 210 give 210 / 3.0f = 70.0 going
                // in; whatever number comes back is multiplied by 10.
                string avgAText = MainWindow.GetScoreString2(TotalA / 3.0f);
                string avgPText = MainWindow.GetScoreString2(TotalP / 3.0f);
                AvgA = float.Parse(avgAText) * 10;
                AvgP = float.Parse(avgPText) * 10;
                // With three or five judges, AvgT is the sum of the two scaled averages and is not
                // derived from TotalT.
                AvgT = AvgA + AvgP;
                FinalPoint = AvgT - Deduction;
            }
            // Read on every call, so changing the setting and recalculating changes what is
            // dropped. True drops the single highest and lowest judge total for A and for P; false
            // drops the highest and lowest mark of each item separately.
            if (MainWindow.sData.IsDeleteMaxMinByJudge())
            {
                if (judgeCount == 5)
                {
                    // Element i holds judge i+1's value, which is why MaxIndex and MinIndex yield
                    // judge numbers that fit MaxA and MinA directly.
                    int[] arrjs_A1 = (Game != "3") ? new int[] { JudgeScore1.GetCA(), JudgeScore2.GetCA(), JudgeScore3.GetCA(), JudgeScore4.GetCA(), JudgeScore5.GetCA() }
                                        : new int[] { JudgeScore1.GetFA(), JudgeScore2.GetFA(), JudgeScore3.GetFA(), JudgeScore4.GetFA(), JudgeScore5.GetFA() };
                    int[] arrjs_P1 = (Game != "3") ? new int[] { JudgeScore1.GetCP(), JudgeScore2.GetCP(), JudgeScore3.GetCP(), JudgeScore4.GetCP(), JudgeScore5.GetCP() }
                                        : new int[] { JudgeScore1.GetFP(), JudgeScore2.GetFP(), JudgeScore3.GetFP(), JudgeScore4.GetFP(), JudgeScore5.GetFP() };
                    int[] arrjs_T = (Game != "3") ? new int[] { JudgeScore1.GetCT(), JudgeScore2.GetCT(), JudgeScore3.GetCT(), JudgeScore4.GetCT(), JudgeScore5.GetCT() }
                                        : new int[] { JudgeScore1.GetFT(), JudgeScore2.GetFT(), JudgeScore3.GetFT(), JudgeScore4.GetFT(), JudgeScore5.GetFT() };
                    TotalA = Sum(arrjs_A1);
                    TotalP = Sum(arrjs_P1);
                    TotalT = Sum(arrjs_T);
                    // A and P are trimmed independently, so the judge dropped for A may differ
                    // from the one dropped for P. The T array is only summed, never trimmed by
                    // index.
                    int maxValue_A = Max(arrjs_A1);
                    int maxValue_P = Max(arrjs_P1);
                    int minValue_A = Min(arrjs_A1);
                    int minValue_P = Min(arrjs_P1);
                    // MaxIndex finds the first judge holding the maximum and MinIndex the last
                    // holding the minimum, so even five equal totals such as {70,70,70,70,70} give
                    // MaxA = 1 and MinA = 5, two different judges.
                    MaxA = MaxIndex(arrjs_A1, maxValue_A);
                    MinA = MinIndex(arrjs_A1, minValue_A);
                    MaxP = MaxIndex(arrjs_P1, maxValue_P);
                    MinP = MinIndex(arrjs_P1, minValue_P);
                    // Dropping one top and one bottom of five leaves three totals, hence 3.0f.
                    // E.g. {60,65,70,72,80}: 347 - 60 - 80 = 207, and 207 / 3.0f = 69.0 goes to
                    // GetScoreString2.
                    string avgAText = MainWindow.GetScoreString2((TotalA - minValue_A - maxValue_A) / 3.0f);
                    string avgPText = MainWindow.GetScoreString2((TotalP - minValue_P - maxValue_P) / 3.0f);
                    AvgA = float.Parse(avgAText) * 10;
                    AvgP = float.Parse(avgPText) * 10;
                    AvgT = AvgA + AvgP;
                    FinalPoint = AvgT - Deduction;
                }
                // Seven judges follow the same steps as five, except for the divisor and the
                // absence of the string round trip and scaling.
                if (judgeCount == 7)
                {
                    int[] arrjs_A1 = (Game != "3") ? new int[] { JudgeScore1.GetCA(), JudgeScore2.GetCA(), JudgeScore3.GetCA(), JudgeScore4.GetCA(), JudgeScore5.GetCA(), JudgeScore6.GetCA(), JudgeScore7.GetCA() }
                                    : new int[] { JudgeScore1.GetFA(), JudgeScore2.GetFA(), JudgeScore3.GetFA(), JudgeScore4.GetFA(), JudgeScore5.GetFA(), JudgeScore6.GetFA(), JudgeScore7.GetFA() };
                    int[] arrjs_P1 = (Game != "3") ? new int[] { JudgeScore1.GetCP(), JudgeScore2.GetCP(), JudgeScore3.GetCP(), JudgeScore4.GetCP(), JudgeScore5.GetCP(), JudgeScore6.GetCP(), JudgeScore7.GetCP() }
                                        : new int[] { JudgeScore1.GetFP(), JudgeScore2.GetFP(), JudgeScore3.GetFP(), JudgeScore4.GetFP(), JudgeScore5.GetFP(), JudgeScore6.GetFP(), JudgeScore7.GetFP() };
                    int[] arrjs_T = (Game != "3") ? new int[] { JudgeScore1.GetCT(), JudgeScore2.GetCT(), JudgeScore3.GetCT(), JudgeScore4.GetCT(), JudgeScore5.GetCT(), JudgeScore6.GetCT(), JudgeScore7.GetCT() }
                                        : new int[] { JudgeScore1.GetFT(), JudgeScore2.GetFT(), JudgeScore3.GetFT(), JudgeScore4.GetFT(), JudgeScore5.GetFT(), JudgeScore6.GetFT(), JudgeScore7.GetFT() };
                    TotalA = Sum(arrjs_A1);
                    TotalP = Sum(arrjs_P1);
                    TotalT = Sum(arrjs_T);
                    int maxValue_A = Max(arrjs_A1);
                    int maxValue_P = Max(arrjs_P1);
                    int minValue_A = Min(arrjs_A1);
                    int minValue_P = Min(arrjs_P1);
                    MaxA = MaxIndex(arrjs_A1, maxValue_A);
                    MinA = MinIndex(arrjs_A1, minValue_A);
                    MaxP = MaxIndex(arrjs_P1, maxValue_P);
                    MinP = MinIndex(arrjs_P1, minValue_P);
                    // Seven less two leaves five totals, hence 5.0f, with no string round trip or
                    // multiplication by 10. E.g. {60,62,65,70,72,75,80}: 484 - 60 - 80 = 344, and
                    // 344 / 5.0f = 68.8.
                    AvgA = (TotalA - minValue_A - maxValue_A) / 5.0f;
                    AvgP = (TotalP - minValue_P - maxValue_P) / 5.0f;
                    // AvgT is taken from TotalT rather than from AvgA + AvgP. The two agree only
                    // when each judge's total getter equals the sum of its accuracy and
                    // presentation getters.
                    AvgT = (TotalT - minValue_A - maxValue_A - minValue_P - maxValue_P) / 5.0f;
                    FinalPoint = AvgT - Deduction;
                }
            }
            else
            {
                // Per-item path for C marks: each item's marks are gathered across judges and that
                // item's own highest and lowest are dropped, so different items can drop different
                // judges.
                if (Game != "3")
                {
                    if (judgeCount == 5)
                    {
                        // Totals still come from the getters, while the dropped marks below come
                        // from raw item fields, so the later subtraction relies on GetCA() and
                        // GetCP() summing those fields.
                        int[] arrjs_A1 = new int[] { JudgeScore1.GetCA(), JudgeScore2.GetCA(), JudgeScore3.GetCA(), JudgeScore4.GetCA(), JudgeScore5.GetCA() };
                        int[] arrjs_P1 = new int[] { JudgeScore1.GetCP(), JudgeScore2.GetCP(), JudgeScore3.GetCP(), JudgeScore4.GetCP(), JudgeScore5.GetCP() };
                        int[] arrjs_T = new int[] { JudgeScore1.GetCT(), JudgeScore2.GetCT(), JudgeScore3.GetCT(), JudgeScore4.GetCT(), JudgeScore5.GetCT() };
                        TotalA = Sum(arrjs_A1);
                        TotalP = Sum(arrjs_P1);
                        TotalT = Sum(arrjs_T);
                        // One array per item, indexed by judge, read straight from the JudgeScore
                        // fields instead of through a getter.
                        int[] arrjs_CA1_R1 = new int[] { JudgeScore1.CA1_R1, JudgeScore2.CA1_R1, JudgeScore3.CA1_R1, JudgeScore4.CA1_R1, JudgeScore5.CA1_R1 };
                        int[] arrjs_CA2_R1 = new int[] { JudgeScore1.CA2_R1, JudgeScore2.CA2_R1, JudgeScore3.CA2_R1, JudgeScore4.CA2_R1, JudgeScore5.CA2_R1 };
                        int[] arrjs_CP1_R1 = new int[] { JudgeScore1.CP1_R1, JudgeScore2.CP1_R1, JudgeScore3.CP1_R1, JudgeScore4.CP1_R1, JudgeScore5.CP1_R1 };
                        int[] arrjs_CP2_R1 = new int[] { JudgeScore1.CP2_R1, JudgeScore2.CP2_R1, JudgeScore3.CP2_R1, JudgeScore4.CP2_R1, JudgeScore5.CP2_R1 };
                        int[] arrjs_CP3_R1 = new int[] { JudgeScore1.CP3_R1, JudgeScore2.CP3_R1, JudgeScore3.CP3_R1, JudgeScore4.CP3_R1, JudgeScore5.CP3_R1 };
                        // Extremes are found per item before positions, because MaxIndex and
                        // MinIndex search for these exact values.
                        int Max_CA1_R1_Temp = Max(arrjs_CA1_R1);
                        int Max_CA2_R1_Temp = Max(arrjs_CA2_R1);
                        int Max_CP1_R1_Temp = Max(arrjs_CP1_R1);
                        int Max_CP2_R1_Temp = Max(arrjs_CP2_R1);
                        int Max_CP3_R1_Temp = Max(arrjs_CP3_R1);
                        int Min_CA1_R1_Temp = Min(arrjs_CA1_R1);
                        int Min_CA2_R1_Temp = Min(arrjs_CA2_R1);
                        int Min_CP1_R1_Temp = Min(arrjs_CP1_R1);
                        int Min_CP2_R1_Temp = Min(arrjs_CP2_R1);
                        int Min_CP3_R1_Temp = Min(arrjs_CP3_R1);
                        // Stored as 1-based judge numbers using the first-maximum and last-minimum
                        // tie rules of MaxIndex and MinIndex.
                        Max_CA1_R1 = MaxIndex(arrjs_CA1_R1, Max_CA1_R1_Temp);
                        Max_CA2_R1 = MaxIndex(arrjs_CA2_R1, Max_CA2_R1_Temp);
                        Max_CP1_R1 = MaxIndex(arrjs_CP1_R1, Max_CP1_R1_Temp);
                        Max_CP2_R1 = MaxIndex(arrjs_CP2_R1, Max_CP2_R1_Temp);
                        Max_CP3_R1 = MaxIndex(arrjs_CP3_R1, Max_CP3_R1_Temp);
                        Min_CA1_R1 = MinIndex(arrjs_CA1_R1, Min_CA1_R1_Temp);
                        Min_CA2_R1 = MinIndex(arrjs_CA2_R1, Min_CA2_R1_Temp);
                        Min_CP1_R1 = MinIndex(arrjs_CP1_R1, Min_CP1_R1_Temp);
                        Min_CP2_R1 = MinIndex(arrjs_CP2_R1, Min_CP2_R1_Temp);
                        Min_CP3_R1 = MinIndex(arrjs_CP3_R1, Min_CP3_R1_Temp);
                        // Removes the dropped CA1 and CA2 marks from the sum of GetCA() values;
                        // this is the sum of the kept item marks only if GetCA() adds CA1_R1 and
                        // CA2_R1. Three of five marks remain per item, hence 3.0f. E.g. CA1
                        // {5,6,7,8,9}, CA2 {4,5,5,6,7}: 62 - 9 - 7 - 5 - 4 = 37, and 37 / 3.0f ≈
                        // 12.33.
                        string avgAText = MainWindow.GetScoreString2((TotalA - Max_CA1_R1_Temp - Max_CA2_R1_Temp - Min_CA1_R1_Temp - Min_CA2_R1_Temp) / 3.0f);
                        // Presentation has three items, CP1 to CP3, so six marks are removed: a
                        // high and a low for each.
                        string avgPText = MainWindow.GetScoreString2((TotalP - Max_CP1_R1_Temp - Max_CP2_R1_Temp - Max_CP3_R1_Temp - Min_CP1_R1_Temp - Min_CP2_R1_Temp - Min_CP3_R1_Temp) / 3.0f);
                        // Same string round trip and multiplication by 10 as the three-judge
                        // block.
                        AvgA = float.Parse(avgAText) * 10;
                        AvgP = float.Parse(avgPText) * 10;
                        AvgT = AvgA + AvgP;
                        FinalPoint = AvgT - Deduction;
                    }
                    // Same per-item trimming for seven judges; only the array lengths and the
                    // divisor differ.
                    if (judgeCount == 7)
                    {
                        int[] arrjs_A1 = new int[] { JudgeScore1.GetCA(), JudgeScore2.GetCA(), JudgeScore3.GetCA(), JudgeScore4.GetCA(), JudgeScore5.GetCA(), JudgeScore6.GetCA(), JudgeScore7.GetCA() };
                        int[] arrjs_P1 = new int[] { JudgeScore1.GetCP(), JudgeScore2.GetCP(), JudgeScore3.GetCP(), JudgeScore4.GetCP(), JudgeScore5.GetCP(), JudgeScore6.GetCP(), JudgeScore7.GetCP() };
                        int[] arrjs_T = new int[] { JudgeScore1.GetCT(), JudgeScore2.GetCT(), JudgeScore3.GetCT(), JudgeScore4.GetCT(), JudgeScore5.GetCT(), JudgeScore6.GetCT(), JudgeScore7.GetCT() };
                        TotalA = Sum(arrjs_A1);
                        TotalP = Sum(arrjs_P1);
                        TotalT = Sum(arrjs_T);
                        // Seven-element item arrays, one mark per judge in slot order.
                        int[] arrjs_CA1_R1 = new int[] { JudgeScore1.CA1_R1, JudgeScore2.CA1_R1, JudgeScore3.CA1_R1, JudgeScore4.CA1_R1, JudgeScore5.CA1_R1, JudgeScore6.CA1_R1, JudgeScore7.CA1_R1 };
                        int[] arrjs_CA2_R1 = new int[] { JudgeScore1.CA2_R1, JudgeScore2.CA2_R1, JudgeScore3.CA2_R1, JudgeScore4.CA2_R1, JudgeScore5.CA2_R1, JudgeScore6.CA2_R1, JudgeScore7.CA2_R1 };
                        int[] arrjs_CP1_R1 = new int[] { JudgeScore1.CP1_R1, JudgeScore2.CP1_R1, JudgeScore3.CP1_R1, JudgeScore4.CP1_R1, JudgeScore5.CP1_R1, JudgeScore6.CP1_R1, JudgeScore7.CP1_R1 };
                        int[] arrjs_CP2_R1 = new int[] { JudgeScore1.CP2_R1, JudgeScore2.CP2_R1, JudgeScore3.CP2_R1, JudgeScore4.CP2_R1, JudgeScore5.CP2_R1, JudgeScore6.CP2_R1, JudgeScore7.CP2_R1 };
                        int[] arrjs_CP3_R1 = new int[] { JudgeScore1.CP3_R1, JudgeScore2.CP3_R1, JudgeScore3.CP3_R1, JudgeScore4.CP3_R1, JudgeScore5.CP3_R1, JudgeScore6.CP3_R1, JudgeScore7.CP3_R1 };
                        int Max_CA1_R1_Temp = Max(arrjs_CA1_R1);
                        int Max_CA2_R1_Temp = Max(arrjs_CA2_R1);
                        int Max_CP1_R1_Temp = Max(arrjs_CP1_R1);
                        int Max_CP2_R1_Temp = Max(arrjs_CP2_R1);
                        int Max_CP3_R1_Temp = Max(arrjs_CP3_R1);
                        int Min_CA1_R1_Temp = Min(arrjs_CA1_R1);
                        int Min_CA2_R1_Temp = Min(arrjs_CA2_R1);
                        int Min_CP1_R1_Temp = Min(arrjs_CP1_R1);
                        int Min_CP2_R1_Temp = Min(arrjs_CP2_R1);
                        int Min_CP3_R1_Temp = Min(arrjs_CP3_R1);
                        Max_CA1_R1 = MaxIndex(arrjs_CA1_R1, Max_CA1_R1_Temp);
                        Max_CA2_R1 = MaxIndex(arrjs_CA2_R1, Max_CA2_R1_Temp);
                        Max_CP1_R1 = MaxIndex(arrjs_CP1_R1, Max_CP1_R1_Temp);
                        Max_CP2_R1 = MaxIndex(arrjs_CP2_R1, Max_CP2_R1_Temp);
                        Max_CP3_R1 = MaxIndex(arrjs_CP3_R1, Max_CP3_R1_Temp);
                        Min_CA1_R1 = MinIndex(arrjs_CA1_R1, Min_CA1_R1_Temp);
                        Min_CA2_R1 = MinIndex(arrjs_CA2_R1, Min_CA2_R1_Temp);
                        Min_CP1_R1 = MinIndex(arrjs_CP1_R1, Min_CP1_R1_Temp);
                        Min_CP2_R1 = MinIndex(arrjs_CP2_R1, Min_CP2_R1_Temp);
                        Min_CP3_R1 = MinIndex(arrjs_CP3_R1, Min_CP3_R1_Temp);
                        // Five of seven marks remain per item, so the divisor is 5.0f; as on the
                        // seven-judge total path there is no string round trip or scaling.
                        AvgA = (TotalA - Max_CA1_R1_Temp - Max_CA2_R1_Temp - Min_CA1_R1_Temp - Min_CA2_R1_Temp) / 5.0f;
                        AvgP = (TotalP - Max_CP1_R1_Temp - Max_CP2_R1_Temp - Max_CP3_R1_Temp - Min_CP1_R1_Temp - Min_CP2_R1_Temp - Min_CP3_R1_Temp) / 5.0f;
                        // Subtracts every dropped accuracy and presentation item from TotalT. This
                        // matches AvgA + AvgP only if each judge's GetCT() equals GetCA() +
                        // GetCP().
                        AvgT = (TotalT - Max_CA1_R1_Temp - Max_CA2_R1_Temp - Min_CA1_R1_Temp - Min_CA2_R1_Temp - Max_CP1_R1_Temp - Max_CP2_R1_Temp - Max_CP3_R1_Temp - Min_CP1_R1_Temp - Min_CP2_R1_Temp - Min_CP3_R1_Temp) / 5.0f;
                        FinalPoint = AvgT - Deduction;
                    }
                }
                else
                {
                    // Game "3": the same per-item trimming over six FA items and four FP items.
                    if (judgeCount == 5)
                    {
                        // Element i of each item array is judge i+1's raw mark for that item.
                        int[] arrjs_FA1_R1 = new int[] { JudgeScore1.FA1_R1, JudgeScore2.FA1_R1, JudgeScore3.FA1_R1, JudgeScore4.FA1_R1, JudgeScore5.FA1_R1 };
                        int[] arrjs_FA2_R1 = new int[] { JudgeScore1.FA2_R1, JudgeScore2.FA2_R1, JudgeScore3.FA2_R1, JudgeScore4.FA2_R1, JudgeScore5.FA2_R1 };
                        int[] arrjs_FA3_R1 = new int[] { JudgeScore1.FA3_R1, JudgeScore2.FA3_R1, JudgeScore3.FA3_R1, JudgeScore4.FA3_R1, JudgeScore5.FA3_R1 };
                        int[] arrjs_FA4_R1 = new int[] { JudgeScore1.FA4_R1, JudgeScore2.FA4_R1, JudgeScore3.FA4_R1, JudgeScore4.FA4_R1, JudgeScore5.FA4_R1 };
                        int[] arrjs_FA5_R1 = new int[] { JudgeScore1.FA5_R1, JudgeScore2.FA5_R1, JudgeScore3.FA5_R1, JudgeScore4.FA5_R1, JudgeScore5.FA5_R1 };
                        int[] arrjs_FA6_R1 = new int[] { JudgeScore1.FA6_R1, JudgeScore2.FA6_R1, JudgeScore3.FA6_R1, JudgeScore4.FA6_R1, JudgeScore5.FA6_R1 };
                        int[] arrjs_FP1_R1 = new int[] { JudgeScore1.FP1_R1, JudgeScore2.FP1_R1, JudgeScore3.FP1_R1, JudgeScore4.FP1_R1, JudgeScore5.FP1_R1 };
                        int[] arrjs_FP2_R1 = new int[] { JudgeScore1.FP2_R1, JudgeScore2.FP2_R1, JudgeScore3.FP2_R1, JudgeScore4.FP2_R1, JudgeScore5.FP2_R1 };
                        int[] arrjs_FP3_R1 = new int[] { JudgeScore1.FP3_R1, JudgeScore2.FP3_R1, JudgeScore3.FP3_R1, JudgeScore4.FP3_R1, JudgeScore5.FP3_R1 };
                        int[] arrjs_FP4_R1 = new int[] { JudgeScore1.FP4_R1, JudgeScore2.FP4_R1, JudgeScore3.FP4_R1, JudgeScore4.FP4_R1, JudgeScore5.FP4_R1 };
                        // Totals come from GetFA, GetFP and GetFT while the dropped marks come
                        // from the raw FA and FP fields, so the subtraction assumes each getter
                        // adds those fields.
                        int[] arrjs_A1 = new int[] { JudgeScore1.GetFA(), JudgeScore2.GetFA(), JudgeScore3.GetFA(), JudgeScore4.GetFA(), JudgeScore5.GetFA() };
                        int[] arrjs_P1 = new int[] { JudgeScore1.GetFP(), JudgeScore2.GetFP(), JudgeScore3.GetFP(), JudgeScore4.GetFP(), JudgeScore5.GetFP() };
                        int[] arrjs_T = new int[] { JudgeScore1.GetFT(), JudgeScore2.GetFT(), JudgeScore3.GetFT(), JudgeScore4.GetFT(), JudgeScore5.GetFT() };
                        TotalA = Sum(arrjs_A1);
                        TotalP = Sum(arrjs_P1);
                        TotalT = Sum(arrjs_T);
                        // Twenty extremes in all: a maximum and a minimum for each of the ten
                        // items.
                        int Max_FA1_R1_Temp = Max(arrjs_FA1_R1);
                        int Max_FA2_R1_Temp = Max(arrjs_FA2_R1);
                        int Max_FA3_R1_Temp = Max(arrjs_FA3_R1);
                        int Max_FA4_R1_Temp = Max(arrjs_FA4_R1);
                        int Max_FA5_R1_Temp = Max(arrjs_FA5_R1);
                        int Max_FA6_R1_Temp = Max(arrjs_FA6_R1);
                        int Max_FP1_R1_Temp = Max(arrjs_FP1_R1);
                        int Max_FP2_R1_Temp = Max(arrjs_FP2_R1);
                        int Max_FP3_R1_Temp = Max(arrjs_FP3_R1);
                        int Max_FP4_R1_Temp = Max(arrjs_FP4_R1);
                        int Min_FA1_R1_Temp = Min(arrjs_FA1_R1);
                        int Min_FA2_R1_Temp = Min(arrjs_FA2_R1);
                        int Min_FA3_R1_Temp = Min(arrjs_FA3_R1);
                        int Min_FA4_R1_Temp = Min(arrjs_FA4_R1);
                        int Min_FA5_R1_Temp = Min(arrjs_FA5_R1);
                        int Min_FA6_R1_Temp = Min(arrjs_FA6_R1);
                        int Min_FP1_R1_Temp = Min(arrjs_FP1_R1);
                        int Min_FP2_R1_Temp = Min(arrjs_FP2_R1);
                        int Min_FP3_R1_Temp = Min(arrjs_FP3_R1);
                        int Min_FP4_R1_Temp = Min(arrjs_FP4_R1);
                        // Each position is the 1-based judge number found by MaxIndex or MinIndex
                        // for that item alone.
                        Max_FA1_R1 = MaxIndex(arrjs_FA1_R1, Max_FA1_R1_Temp);
                        Max_FA2_R1 = MaxIndex(arrjs_FA2_R1, Max_FA2_R1_Temp);
                        Max_FA3_R1 = MaxIndex(arrjs_FA3_R1, Max_FA3_R1_Temp);
                        Max_FA4_R1 = MaxIndex(arrjs_FA4_R1, Max_FA4_R1_Temp);
                        Max_FA5_R1 = MaxIndex(arrjs_FA5_R1, Max_FA5_R1_Temp);
                        Max_FA6_R1 = MaxIndex(arrjs_FA6_R1, Max_FA6_R1_Temp);
                        Max_FP1_R1 = MaxIndex(arrjs_FP1_R1, Max_FP1_R1_Temp);
                        Max_FP2_R1 = MaxIndex(arrjs_FP2_R1, Max_FP2_R1_Temp);
                        Max_FP3_R1 = MaxIndex(arrjs_FP3_R1, Max_FP3_R1_Temp);
                        Max_FP4_R1 = MaxIndex(arrjs_FP4_R1, Max_FP4_R1_Temp);
                        Min_FA1_R1 = MinIndex(arrjs_FA1_R1, Min_FA1_R1_Temp);
                        Min_FA2_R1 = MinIndex(arrjs_FA2_R1, Min_FA2_R1_Temp);
                        Min_FA3_R1 = MinIndex(arrjs_FA3_R1, Min_FA3_R1_Temp);
                        Min_FA4_R1 = MinIndex(arrjs_FA4_R1, Min_FA4_R1_Temp);
                        Min_FA5_R1 = MinIndex(arrjs_FA5_R1, Min_FA5_R1_Temp);
                        Min_FA6_R1 = MinIndex(arrjs_FA6_R1, Min_FA6_R1_Temp);
                        Min_FP1_R1 = MinIndex(arrjs_FP1_R1, Min_FP1_R1_Temp);
                        Min_FP2_R1 = MinIndex(arrjs_FP2_R1, Min_FP2_R1_Temp);
                        Min_FP3_R1 = MinIndex(arrjs_FP3_R1, Min_FP3_R1_Temp);
                        Min_FP4_R1 = MinIndex(arrjs_FP4_R1, Min_FP4_R1_Temp);
                        // Removes twelve accuracy marks, a high and a low for each of six items,
                        // then divides by 3.0f because three marks per item remain from five
                        // judges.
                        string avgAText = MainWindow.GetScoreString2((TotalA - Max_FA1_R1_Temp - Max_FA2_R1_Temp - Max_FA3_R1_Temp - Max_FA4_R1_Temp - Max_FA5_R1_Temp - Max_FA6_R1_Temp
                                            - Min_FA1_R1_Temp - Min_FA2_R1_Temp - Min_FA3_R1_Temp - Min_FA4_R1_Temp - Min_FA5_R1_Temp - Min_FA6_R1_Temp) / 3.0f);
                        // Removes eight presentation marks, a high and a low for each of four
                        // items, then divides by 3.0f.
                        string avgPText = MainWindow.GetScoreString2((TotalP - Max_FP1_R1_Temp - Max_FP2_R1_Temp - Max_FP3_R1_Temp - Max_FP4_R1_Temp
                            - Min_FP1_R1_Temp - Min_FP2_R1_Temp - Min_FP3_R1_Temp - Min_FP4_R1_Temp) / 3.0f);
                        // Same string round trip and multiplication by 10 as the other five-judge
                        // blocks.
                        AvgA = float.Parse(avgAText) * 10;
                        AvgP = float.Parse(avgPText) * 10;
                        AvgT = AvgA + AvgP;
                        FinalPoint = AvgT - Deduction;
                    }
                    // Seven-judge F path: same item arrays with seven entries and a divisor of
                    // 5.0f.
                    if (judgeCount == 7)
                    {
                        int[] arrjs_FA1_R1 = new int[] { JudgeScore1.FA1_R1, JudgeScore2.FA1_R1, JudgeScore3.FA1_R1, JudgeScore4.FA1_R1, JudgeScore5.FA1_R1, JudgeScore6.FA1_R1, JudgeScore7.FA1_R1 };
                        int[] arrjs_FA2_R1 = new int[] { JudgeScore1.FA2_R1, JudgeScore2.FA2_R1, JudgeScore3.FA2_R1, JudgeScore4.FA2_R1, JudgeScore5.FA2_R1, JudgeScore6.FA2_R1, JudgeScore7.FA2_R1 };
                        int[] arrjs_FA3_R1 = new int[] { JudgeScore1.FA3_R1, JudgeScore2.FA3_R1, JudgeScore3.FA3_R1, JudgeScore4.FA3_R1, JudgeScore5.FA3_R1, JudgeScore6.FA3_R1, JudgeScore7.FA3_R1 };
                        int[] arrjs_FA4_R1 = new int[] { JudgeScore1.FA4_R1, JudgeScore2.FA4_R1, JudgeScore3.FA4_R1, JudgeScore4.FA4_R1, JudgeScore5.FA4_R1, JudgeScore6.FA4_R1, JudgeScore7.FA4_R1 };
                        int[] arrjs_FA5_R1 = new int[] { JudgeScore1.FA5_R1, JudgeScore2.FA5_R1, JudgeScore3.FA5_R1, JudgeScore4.FA5_R1, JudgeScore5.FA5_R1, JudgeScore6.FA5_R1, JudgeScore7.FA5_R1 };
                        int[] arrjs_FA6_R1 = new int[] { JudgeScore1.FA6_R1, JudgeScore2.FA6_R1, JudgeScore3.FA6_R1, JudgeScore4.FA6_R1, JudgeScore5.FA6_R1, JudgeScore6.FA6_R1, JudgeScore7.FA6_R1 };
                        int[] arrjs_FP1_R1 = new int[] { JudgeScore1.FP1_R1, JudgeScore2.FP1_R1, JudgeScore3.FP1_R1, JudgeScore4.FP1_R1, JudgeScore5.FP1_R1, JudgeScore6.FP1_R1, JudgeScore7.FP1_R1 };
                        int[] arrjs_FP2_R1 = new int[] { JudgeScore1.FP2_R1, JudgeScore2.FP2_R1, JudgeScore3.FP2_R1, JudgeScore4.FP2_R1, JudgeScore5.FP2_R1, JudgeScore6.FP2_R1, JudgeScore7.FP2_R1 };
                        int[] arrjs_FP3_R1 = new int[] { JudgeScore1.FP3_R1, JudgeScore2.FP3_R1, JudgeScore3.FP3_R1, JudgeScore4.FP3_R1, JudgeScore5.FP3_R1, JudgeScore6.FP3_R1, JudgeScore7.FP3_R1 };
                        int[] arrjs_FP4_R1 = new int[] { JudgeScore1.FP4_R1, JudgeScore2.FP4_R1, JudgeScore3.FP4_R1, JudgeScore4.FP4_R1, JudgeScore5.FP4_R1, JudgeScore6.FP4_R1, JudgeScore7.FP4_R1 };
                        int[] arrjs_A1 = new int[] { JudgeScore1.GetFA(), JudgeScore2.GetFA(), JudgeScore3.GetFA(), JudgeScore4.GetFA(), JudgeScore5.GetFA(), JudgeScore6.GetFA(), JudgeScore7.GetFA() };
                        int[] arrjs_P1 = new int[] { JudgeScore1.GetFP(), JudgeScore2.GetFP(), JudgeScore3.GetFP(), JudgeScore4.GetFP(), JudgeScore5.GetFP(), JudgeScore6.GetFP(), JudgeScore7.GetFP() };
                        int[] arrjs_T = new int[] { JudgeScore1.GetFT(), JudgeScore2.GetFT(), JudgeScore3.GetFT(), JudgeScore4.GetFT(), JudgeScore5.GetFT(), JudgeScore6.GetFT(), JudgeScore7.GetFT() };
                        TotalA = Sum(arrjs_A1);
                        TotalP = Sum(arrjs_P1);
                        TotalT = Sum(arrjs_T);
                        // Extremes are taken per item, so a judge may be dropped for one item and
                        // kept for another.
                        int Max_FA1_R1_Temp = Max(arrjs_FA1_R1);
                        int Max_FA2_R1_Temp = Max(arrjs_FA2_R1);
                        int Max_FA3_R1_Temp = Max(arrjs_FA3_R1);
                        int Max_FA4_R1_Temp = Max(arrjs_FA4_R1);
                        int Max_FA5_R1_Temp = Max(arrjs_FA5_R1);
                        int Max_FA6_R1_Temp = Max(arrjs_FA6_R1);
                        int Max_FP1_R1_Temp = Max(arrjs_FP1_R1);
                        int Max_FP2_R1_Temp = Max(arrjs_FP2_R1);
                        int Max_FP3_R1_Temp = Max(arrjs_FP3_R1);
                        int Max_FP4_R1_Temp = Max(arrjs_FP4_R1);
                        int Min_FA1_R1_Temp = Min(arrjs_FA1_R1);
                        int Min_FA2_R1_Temp = Min(arrjs_FA2_R1);
                        int Min_FA3_R1_Temp = Min(arrjs_FA3_R1);
                        int Min_FA4_R1_Temp = Min(arrjs_FA4_R1);
                        int Min_FA5_R1_Temp = Min(arrjs_FA5_R1);
                        int Min_FA6_R1_Temp = Min(arrjs_FA6_R1);
                        int Min_FP1_R1_Temp = Min(arrjs_FP1_R1);
                        int Min_FP2_R1_Temp = Min(arrjs_FP2_R1);
                        int Min_FP3_R1_Temp = Min(arrjs_FP3_R1);
                        int Min_FP4_R1_Temp = Min(arrjs_FP4_R1);
                        // 1-based positions for each F item, with the same tie rules as above.
                        Max_FA1_R1 = MaxIndex(arrjs_FA1_R1, Max_FA1_R1_Temp);
                        Max_FA2_R1 = MaxIndex(arrjs_FA2_R1, Max_FA2_R1_Temp);
                        Max_FA3_R1 = MaxIndex(arrjs_FA3_R1, Max_FA3_R1_Temp);
                        Max_FA4_R1 = MaxIndex(arrjs_FA4_R1, Max_FA4_R1_Temp);
                        Max_FA5_R1 = MaxIndex(arrjs_FA5_R1, Max_FA5_R1_Temp);
                        Max_FA6_R1 = MaxIndex(arrjs_FA6_R1, Max_FA6_R1_Temp);
                        Max_FP1_R1 = MaxIndex(arrjs_FP1_R1, Max_FP1_R1_Temp);
                        Max_FP2_R1 = MaxIndex(arrjs_FP2_R1, Max_FP2_R1_Temp);
                        Max_FP3_R1 = MaxIndex(arrjs_FP3_R1, Max_FP3_R1_Temp);
                        Max_FP4_R1 = MaxIndex(arrjs_FP4_R1, Max_FP4_R1_Temp);
                        Min_FA1_R1 = MinIndex(arrjs_FA1_R1, Min_FA1_R1_Temp);
                        Min_FA2_R1 = MinIndex(arrjs_FA2_R1, Min_FA2_R1_Temp);
                        Min_FA3_R1 = MinIndex(arrjs_FA3_R1, Min_FA3_R1_Temp);
                        Min_FA4_R1 = MinIndex(arrjs_FA4_R1, Min_FA4_R1_Temp);
                        Min_FA5_R1 = MinIndex(arrjs_FA5_R1, Min_FA5_R1_Temp);
                        Min_FA6_R1 = MinIndex(arrjs_FA6_R1, Min_FA6_R1_Temp);
                        Min_FP1_R1 = MinIndex(arrjs_FP1_R1, Min_FP1_R1_Temp);
                        Min_FP2_R1 = MinIndex(arrjs_FP2_R1, Min_FP2_R1_Temp);
                        Min_FP3_R1 = MinIndex(arrjs_FP3_R1, Min_FP3_R1_Temp);
                        Min_FP4_R1 = MinIndex(arrjs_FP4_R1, Min_FP4_R1_Temp);
                        // Five of seven marks remain per item, hence 5.0f, and the average is
                        // neither formatted nor multiplied by 10.
                        AvgA = (TotalA - Max_FA1_R1_Temp - Max_FA2_R1_Temp - Max_FA3_R1_Temp - Max_FA4_R1_Temp - Max_FA5_R1_Temp - Max_FA6_R1_Temp
                            - Min_FA1_R1_Temp - Min_FA2_R1_Temp - Min_FA3_R1_Temp - Min_FA4_R1_Temp - Min_FA5_R1_Temp - Min_FA6_R1_Temp) / 5.0f;
                        // Four FP items each lose a high and a low, eight marks in total.
                        AvgP = (TotalP - Max_FP1_R1_Temp - Max_FP2_R1_Temp - Max_FP3_R1_Temp - Max_FP4_R1_Temp
                            - Min_FP1_R1_Temp - Min_FP2_R1_Temp - Min_FP3_R1_Temp - Min_FP4_R1_Temp) / 5.0f;
                        // Removes all twenty dropped item marks from TotalT. This equals AvgA +
                        // AvgP only if each judge's GetFT() equals GetFA() + GetFP().
                        AvgT = (TotalT - Max_FA1_R1_Temp - Max_FA2_R1_Temp - Max_FA3_R1_Temp - Max_FA4_R1_Temp - Max_FA5_R1_Temp - Max_FA6_R1_Temp
                            - Min_FA1_R1_Temp - Min_FA2_R1_Temp - Min_FA3_R1_Temp - Min_FA4_R1_Temp - Min_FA5_R1_Temp - Min_FA6_R1_Temp
                            - Max_FP1_R1_Temp - Max_FP2_R1_Temp - Max_FP3_R1_Temp - Max_FP4_R1_Temp
                            - Min_FP1_R1_Temp - Min_FP2_R1_Temp - Min_FP3_R1_Temp - Min_FP4_R1_Temp) / 5.0f;
                        FinalPoint = AvgT - Deduction;
                    }

                }
            }
        }
        /// <summary>
        /// Drops one highest and one lowest value only when the array has five or more; shorter
        /// arrays, including empty ones, are summed whole. E.g. {3,9,5,7,1}: 25 - 9 - 1 = 15.
        /// </summary>
        private int SumDeleteMaxAndMin(int[] arr)
        {
            if (arr.Length >= 5)
                return Sum(arr) - Max(arr) - Min(arr);
            else
                return Sum(arr);
        }
        /// <summary>
        /// Plain int total over the array; an empty array gives 0.
        /// </summary>
        private int Sum(int[] arr)
        {
            int sum = 0;
            foreach (int i in arr)
            {
                sum += i;
            }
            return sum;
        }

        /// <summary>
        /// Seeds the maximum from the first element, so all-negative arrays are handled; an empty
        /// array returns 0, which is not one of its elements.
        /// </summary>
        private int Max(int[] arr)
        {
            int max = 0;
            int count = 0;
            foreach (int i in arr)
            {
                // count is 0 only for the first element, which is taken unconditionally so the
                // starting 0 never wins.
                if (count == 0)
                    max = i;
                else if (i > max)
                    max = i;
                count++;
            }
            return max;
        }

        /// <summary>
        /// Mirror of Max: seeded from the first element, and an empty array returns 0.
        /// </summary>
        private int Min(int[] arr)
        {
            int min = 0;
            int count = 0;
            foreach (int i in arr)
            {
                if (count == 0)
                    min = i;
                else if (i < min)
                    min = i;
                count++;
            }
            return min;
        }
        /// <summary>
        /// Scans from the front and returns the 1-based position of the first element equal to max.
        /// E.g. {7,9,9} with max 9 returns 2. If nothing matches the loop runs out and it returns
        /// arr.Length, not 0.
        /// </summary>
        private int MaxIndex(int[] arr, int max)
        {
            int count = 0;
            foreach (int i in arr)
            {
                count++;
                if (i == max)
                    break;
            }
            return count;
        }
        /// <summary>
        /// Scans from the back and returns the 1-based position of the last element equal to min,
        /// or 0 if none. E.g. {4,2,2} with min 2 returns 3. Paired with MaxIndex's front scan,
        /// arrays of two or more always get two different positions, even when every value ties.
        /// </summary>
        private int MinIndex(int[] arr, int min)
        {
            for (int i = arr.Length; i > 0; i--)
            {
                int value = arr[i - 1];
                if (value == min)
                    return i;
            }
            return 0;
        }
        /// <summary>
        /// Resets all 34 position fields to 0, the value that means no judge was dropped, so only
        /// the group written by the current path holds non-zero numbers.
        /// </summary>
        private void NoMaxAndMin()
        {
            MaxA = 0;
            MinA = 0;
            MaxP = 0;
            MinP = 0;
            Max_CA1_R1 = 0;
            Max_CA2_R1 = 0;
            Max_CP1_R1 = 0;
            Max_CP2_R1 = 0;
            Max_CP3_R1 = 0;
            Max_FA1_R1 = 0;
            Max_FA2_R1 = 0;
            Max_FA3_R1 = 0;
            Max_FA4_R1 = 0;
            Max_FA5_R1 = 0;
            Max_FA6_R1 = 0;
            Max_FP1_R1 = 0;
            Max_FP2_R1 = 0;
            Max_FP3_R1 = 0;
            Max_FP4_R1 = 0;
            Min_CA1_R1 = 0;
            Min_CA2_R1 = 0;
            Min_CP1_R1 = 0;
            Min_CP2_R1 = 0;
            Min_CP3_R1 = 0;
            Min_FA1_R1 = 0;
            Min_FA2_R1 = 0;
            Min_FA3_R1 = 0;
            Min_FA4_R1 = 0;
            Min_FA5_R1 = 0;
            Min_FA6_R1 = 0;
            Min_FP1_R1 = 0;
            Min_FP2_R1 = 0;
            Min_FP3_R1 = 0;
            Min_FP4_R1 = 0;
        }
    }
}
