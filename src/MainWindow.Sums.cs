/*
 * Shows the Chung and Hong scores on the main window and clears them again, reading everything
 * from Data.SelectedGameInfo and filling a round's labels only once IsJudgeFinish reports every
 * judge done for the configured judge count. A BackgroundWorker paces the score display:
 * DoBackgroundWork sleeps for one stage, then CompleteBackgroundWork moves InDisplayScoringCount
 * on, calls ReloadInGame and restarts the worker until the sequence ends. The remaining handlers
 * move and close the window, import games from a spreadsheet into Data.GameInfos, and fill, save
 * or cancel the settings and new-game panels.
 */
using ExcelDataReader;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace TKD_OP {
    public partial class MainWindow : Window {

        /// <summary>
        /// Blanks the same eight Chung total, average, deduction and final labels that ChungTotal
        /// blanks when the selected round is not finished. It leaves the per-judge labels and their
        /// colours alone.
        /// </summary>
        private void ChungTotalEmpty() {
            GetInGameLabel(true, "A", "T").Content = "";
            GetInGameLabel(true, "P", "T").Content = "";
            GetInGameLabel(true, "T", "T").Content = "";
            GetInGameLabel(true, "A", "A").Content = "";
            GetInGameLabel(true, "P", "A").Content = "";
            GetInGameLabel(true, "T", "A").Content = "";
            GetInGameLabel(true, "T", "D").Content = "";
            GetInGameLabel(true, "T", "F").Content = "";
        }

        /// <summary>
        /// Blanks the Chung two-round summary: the per-round average, deduction and final labels
        /// for both rounds, plus the combined overall and T-total pair.
        /// </summary>
        private void ChungSumEmpty() {
            ChungSumA1.Content = "";
            ChungSumP1.Content = "";
            ChungSumD1.Content = "";
            ChungSumF1.Content = "";

            ChungSumA2.Content = "";
            ChungSumP2.Content = "";
            ChungSumD2.Content = "";
            ChungSumF2.Content = "";

            ChungSumA.Content = "";
            ChungSumT.Content = "";
        }

        /// <summary>
        /// Clears all seven per-judge slots, not just the configured judge count. It also turns the
        /// text back to black, removing the blue and red min/max highlight that ChungTotal leaves
        /// behind.
        /// </summary>
        private void ChungScoreEmpty() {
            for (int i = 1; i <= 7; i++) {
                GetInGameLabel(true, "A", i + "").Content = "";
                GetInGameLabel(true, "T", i + "").Content = "";
                GetInGameLabel(true, "P", i + "").Content = "";

                // A new opaque black brush is built on every pass and shared by the three labels
                // of that slot.
                SolidColorBrush Brush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF000000");
                GetInGameLabel(true, "A", i + "").Foreground = Brush;
                GetInGameLabel(true, "T", i + "").Foreground = Brush;
                GetInGameLabel(true, "P", i + "").Foreground = Brush;
            }
        }

        /// <summary>
        /// Fills Hong's summary. Each round's row is shown on its own as soon as that round is
        /// finished, and is blanked otherwise. The overall row needs both rounds finished, so a
        /// half-scored game shows round 1 and leaves the overall empty.
        /// </summary>
        private void HongSum() {
            
            // Acc/Pre1
            if (Data.SelectedGameInfo.IsJudgeFinish(false, true, Data.GetJudgeCount())) {
                // CalculateFinish gets the current judge count and runs before AvgA, AvgP,
                // Deduction and FinalPoint are read for display.
                JudgeScores Scores = Data.SelectedGameInfo.GetJudgeScores(false, true);
                Scores.CalculateFinish(Data.GetJudgeCount());
                
                HongSumA1.Content = GetScoreString(Scores.AvgA);
                HongSumP1.Content = GetScoreString(Scores.AvgP);
                HongSumD1.Content = GetScoreString(Scores.Deduction);
                HongSumF1.Content = GetScoreString(Scores.FinalPoint);
            } else {
                HongSumA1.Content = "";
                HongSumP1.Content = "";
                HongSumD1.Content = "";
                HongSumF1.Content = "";
            }

            // Acc/Pre2
            if (Data.SelectedGameInfo.IsJudgeFinish(false, false, Data.GetJudgeCount())) {
                JudgeScores Scores = Data.SelectedGameInfo.GetJudgeScores(false, false);
                Scores.CalculateFinish(Data.GetJudgeCount());
                
                HongSumA2.Content = GetScoreString(Scores.AvgA);
                HongSumP2.Content = GetScoreString(Scores.AvgP);
                HongSumD2.Content = GetScoreString(Scores.Deduction);
                HongSumF2.Content = GetScoreString(Scores.FinalPoint);
            } else {
                HongSumA2.Content = "";
                HongSumP2.Content = "";
                HongSumD2.Content = "";
                HongSumF2.Content = "";
            }

            // Judge
            if (Data.SelectedGameInfo.IsJudgeFinish(false, true, Data.GetJudgeCount()) &&
                Data.SelectedGameInfo.IsJudgeFinish(false, false, Data.GetJudgeCount())) {
                // The overall row calls no CalculateFinish of its own. It reads FinalPoint and
                // TotalT from the objects GetJudgeScores returns.
                JudgeScores Scores1 = Data.SelectedGameInfo.GetJudgeScores(false, true);
                JudgeScores Scores2 = Data.SelectedGameInfo.GetJudgeScores(false, false);
                
                // The overall score is the mean of the two round finals. For example, 7.2 and 7.6
                // give (7.2 + 7.6) / 2 = 7.4. The 2f keeps the division in floating point.
                HongSumA.Content = GetScoreString((Scores1.FinalPoint + Scores2.FinalPoint) / 2f);
                // T is added across rounds rather than averaged. Round totals of 21.5 and 22.0
                // show as 43.5.
                HongSumT.Content = GetScoreString(Scores1.TotalT + Scores2.TotalT);
            } else {
                HongSumA.Content = "";
                HongSumT.Content = "";
            }
        }

        /// <summary>
        /// Same logic as HongSum, with true as the first argument to IsJudgeFinish and
        /// GetJudgeScores, and output to the ChungSum labels.
        /// </summary>
        private void ChungSum() {

            // Acc/Pre1
            if (Data.SelectedGameInfo.IsJudgeFinish(true, true,Data.GetJudgeCount())) {
                JudgeScores Scores = Data.SelectedGameInfo.GetJudgeScores(true, true);
                Scores.CalculateFinish(Data.GetJudgeCount());

                ChungSumA1.Content = GetScoreString(Scores.AvgA);
                ChungSumP1.Content = GetScoreString(Scores.AvgP);
                ChungSumD1.Content = GetScoreString(Scores.Deduction);
                ChungSumF1.Content = GetScoreString(Scores.FinalPoint);
            } else {
                ChungSumA1.Content = "";
                ChungSumP1.Content = "";
                ChungSumD1.Content = "";
                ChungSumF1.Content = "";
            }

            // Acc/Pre2
            if (Data.SelectedGameInfo.IsJudgeFinish(true, false, Data.GetJudgeCount())) {
                JudgeScores Scores = Data.SelectedGameInfo.GetJudgeScores(true, false);
                Scores.CalculateFinish(Data.GetJudgeCount());

                ChungSumA2.Content = GetScoreString(Scores.AvgA);
                ChungSumP2.Content = GetScoreString(Scores.AvgP);
                ChungSumD2.Content = GetScoreString(Scores.Deduction);
                ChungSumF2.Content = GetScoreString(Scores.FinalPoint);
            } else {
                ChungSumA2.Content = "";
                ChungSumP2.Content = "";
                ChungSumD2.Content = "";
                ChungSumF2.Content = "";
            }

            // Judge
            if (Data.SelectedGameInfo.IsJudgeFinish(true, true, Data.GetJudgeCount()) &&
                Data.SelectedGameInfo.IsJudgeFinish(true, false, Data.GetJudgeCount())) {
                JudgeScores Scores1 = Data.SelectedGameInfo.GetJudgeScores(true, true);
                JudgeScores Scores2 = Data.SelectedGameInfo.GetJudgeScores(true, false);

                // Mean of the Chung round finals. For example, 6.9 and 7.3 give 7.1.
                ChungSumA.Content = GetScoreString((Scores1.FinalPoint + Scores2.FinalPoint) / 2f);

                ChungSumT.Content = GetScoreString(Scores1.TotalT + Scores2.TotalT);
            } else {
                ChungSumA.Content = "";

                ChungSumT.Content = "";
            }
        }

        /// <summary>
        /// Fills Chung's total, average, deduction and final labels for the round chosen by
        /// InGameRound1, once every judge has finished that round. It then marks the lowest and
        /// highest judge in A and P. Nothing here restores black, so clearing old highlights
        /// depends on ChungScore or ChungScoreEmpty.
        /// </summary>
        private void ChungTotal() {
            if (Data.SelectedGameInfo.IsJudgeFinish(true, InGameRound1, Data.GetJudgeCount())) {
                JudgeScores Scores = Data.SelectedGameInfo.GetJudgeScores(true, InGameRound1);
                Scores.CalculateFinish(Data.GetJudgeCount());

                // The "T" column holds the totals, the "A" column holds the averages, and D and F
                // hold the deduction and final point, all on the Chung side.
                GetInGameLabel(true, "A", "T").Content = GetScoreString(Scores.TotalA);
                GetInGameLabel(true, "P", "T").Content = GetScoreString(Scores.TotalP);
                GetInGameLabel(true, "T", "T").Content = GetScoreString(Scores.TotalT);
                GetInGameLabel(true, "A", "A").Content = GetScoreString(Scores.AvgA);
                GetInGameLabel(true, "P", "A").Content = GetScoreString(Scores.AvgP);
                GetInGameLabel(true, "T", "A").Content = GetScoreString(Scores.AvgT);
                GetInGameLabel(true, "T", "D").Content = GetScoreString(Scores.Deduction);
                GetInGameLabel(true, "T", "F").Content = GetScoreString(Scores.FinalPoint);

                SolidColorBrush Blue = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF0000FF");
                SolidColorBrush Red = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFF0000");
                
                // MinA, MaxA, MinP and MaxP are used as judge slot numbers in the label lookup,
                // and 0 means no slot is marked. For example, MinA = 3 turns judge 3's A label
                // blue. ChungScore resets every slot to black, so if it runs after this method the
                // highlight is lost.
                if (Scores.MinA != 0) GetInGameLabel(true, "A", Scores.MinA + "").Foreground = Blue;
                if (Scores.MaxA != 0) GetInGameLabel(true, "A", Scores.MaxA + "").Foreground = Red;
                if (Scores.MinP != 0) GetInGameLabel(true, "P", Scores.MinP + "").Foreground = Blue;
                if (Scores.MaxP != 0) GetInGameLabel(true, "P", Scores.MaxP + "").Foreground = Red;
            } else {
                GetInGameLabel(true, "A", "T").Content = "";
                GetInGameLabel(true, "P", "T").Content = "";
                GetInGameLabel(true, "T", "T").Content = "";
                GetInGameLabel(true, "A", "A").Content = "";
                GetInGameLabel(true, "P", "A").Content = "";
                GetInGameLabel(true, "T", "A").Content = "";
                GetInGameLabel(true, "T", "D").Content = "";
                GetInGameLabel(true, "T", "F").Content = "";
            }
        }

        /// <summary>
        /// Mirror of ChungTotal for Hong, passing false as the first argument of every call and
        /// label lookup.
        /// </summary>
        private void HongTotal() {
            if (Data.SelectedGameInfo.IsJudgeFinish(false, InGameRound1, Data.GetJudgeCount())) {
                JudgeScores Scores = Data.SelectedGameInfo.GetJudgeScores(false, InGameRound1);
                Scores.CalculateFinish(Data.GetJudgeCount());

                GetInGameLabel(false, "A", "T").Content = GetScoreString(Scores.TotalA);
                GetInGameLabel(false, "P", "T").Content = GetScoreString(Scores.TotalP);
                GetInGameLabel(false, "T", "T").Content = GetScoreString(Scores.TotalT);
                GetInGameLabel(false, "A", "A").Content = GetScoreString(Scores.AvgA);
                GetInGameLabel(false, "P", "A").Content = GetScoreString(Scores.AvgP);
                GetInGameLabel(false, "T", "A").Content = GetScoreString(Scores.AvgT);
                GetInGameLabel(false, "T", "D").Content = GetScoreString(Scores.Deduction);
                GetInGameLabel(false, "T", "F").Content = GetScoreString(Scores.FinalPoint);

                SolidColorBrush Blue = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF0000FF");
                SolidColorBrush Red = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFFF0000");

                // MinA, MaxA, MinP and MaxP are Hong judge slot numbers, with 0 skipped. For
                // example, MaxP = 5 turns judge 5's P label red.
                if (Scores.MinA != 0) GetInGameLabel(false, "A", Scores.MinA + "").Foreground = Blue;
                if (Scores.MaxA != 0) GetInGameLabel(false, "A", Scores.MaxA + "").Foreground = Red;
                if (Scores.MinP != 0) GetInGameLabel(false, "P", Scores.MinP + "").Foreground = Blue;
                if (Scores.MaxP != 0) GetInGameLabel(false, "P", Scores.MaxP + "").Foreground = Red;
            } else {
                GetInGameLabel(false, "A", "T").Content = "";
                GetInGameLabel(false, "P", "T").Content = "";
                GetInGameLabel(false, "T", "T").Content = "";
                GetInGameLabel(false, "A", "A").Content = "";
                GetInGameLabel(false, "P", "A").Content = "";
                GetInGameLabel(false, "T", "A").Content = "";
                GetInGameLabel(false, "T", "D").Content = "";
                GetInGameLabel(false, "T", "F").Content = "";
            }
        }

        /// <summary>
        /// Writes each configured judge's A, T and P score for Chung in the current round and
        /// blanks a judge that has no score yet. Every slot is reset to black, and the slots above
        /// the judge count are cleared.
        /// </summary>
        private void ChungScore() {
            for (int i = 1; i <= Data.GetJudgeCount(); i++) {
                JudgeScore Score = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, i);
                // When Game is "3", the Chung labels take the GetFA, GetFT and GetFP values. For
                // every other game they take the GetCA, GetCT and GetCP values.
                if (Score != null && Data.SelectedGameInfo.Game == "3") {
                    GetInGameLabel(true, "A", i + "").Content = GetScoreString(Score.GetFA());
                    GetInGameLabel(true, "T", i + "").Content = GetScoreString(Score.GetFT());
                    GetInGameLabel(true, "P", i + "").Content = GetScoreString(Score.GetFP());
                } else if (Score != null) {
                    GetInGameLabel(true, "A", i + "").Content = GetScoreString(Score.GetCA());
                    GetInGameLabel(true, "T", i + "").Content = GetScoreString(Score.GetCT());
                    GetInGameLabel(true, "P", i + "").Content = GetScoreString(Score.GetCP());
                } else {
                    GetInGameLabel(true, "A", i + "").Content = "";
                    GetInGameLabel(true, "T", i + "").Content = "";
                    GetInGameLabel(true, "P", i + "").Content = "";
                }

                // The colour reset runs for filled and empty slots alike, so any min/max colouring
                // from an earlier ChungTotal is undone.
                SolidColorBrush Brush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF000000");
                GetInGameLabel(true, "A", i + "").Foreground = Brush;
                GetInGameLabel(true, "T", i + "").Foreground = Brush;
                GetInGameLabel(true, "P", i + "").Foreground = Brush;
            }

            // Clears the slots the judge count does not use. With 5 judges, slots 6 and 7 are
            // cleared. With 7 judges this loop does not run.
            for (int i = Data.GetJudgeCount() + 1; i <= 7; i++) {
                GetInGameLabel(true, "A", i + "").Content = "";
                GetInGameLabel(true, "T", i + "").Content = "";
                GetInGameLabel(true, "P", i + "").Content = "";

                SolidColorBrush Brush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF000000");
                GetInGameLabel(true, "A", i + "").Foreground = Brush;
                GetInGameLabel(true, "T", i + "").Foreground = Brush;
                GetInGameLabel(true, "P", i + "").Foreground = Brush;
            }
        }

        /// <summary>
        /// Hong counterpart of ChungScore. It always shows the GetCA, GetCT and GetCP values,
        /// whatever the game.
        /// </summary>
        private void HongScore() {
            for (int i = 1; i <= Data.GetJudgeCount(); i++) {
                JudgeScore Score = Data.SelectedGameInfo.GetJudgeScore(false, InGameRound1, i);
                if (Score != null) {
                    GetInGameLabel(false, "A", i + "").Content = GetScoreString(Score.GetCA());
                    GetInGameLabel(false, "T", i + "").Content = GetScoreString(Score.GetCT());
                    GetInGameLabel(false, "P", i + "").Content = GetScoreString(Score.GetCP());
                } else {
                    GetInGameLabel(false, "A", i + "").Content = "";
                    GetInGameLabel(false, "T", i + "").Content = "";
                    GetInGameLabel(false, "P", i + "").Content = "";
                }

                SolidColorBrush Brush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF000000");
                GetInGameLabel(false, "A", i + "").Foreground = Brush;
                GetInGameLabel(false, "T", i + "").Foreground = Brush;
                GetInGameLabel(false, "P", i + "").Foreground = Brush;
            }

            // Unused slots from the judge count plus one up to 7 are cleared and set back to
            // black. With 3 judges, that is slots 4 to 7.
            for (int i = Data.GetJudgeCount() + 1; i <= 7; i++) {
                GetInGameLabel(false, "A", i + "").Content = "";
                GetInGameLabel(false, "T", i + "").Content = "";
                GetInGameLabel(false, "P", i + "").Content = "";

                SolidColorBrush Brush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF000000");
                GetInGameLabel(false, "A", i + "").Foreground = Brush;
                GetInGameLabel(false, "T", i + "").Foreground = Brush;
                GetInGameLabel(false, "P", i + "").Foreground = Brush;
            }
        }

        /// <summary>
        /// Three-way comparison that returns -1, 0 or 1.
        /// </summary>
        private int Compare(int a, int b) {
            if (a == b) return 0;
            else if (a > b) return 1;
            else return -1;
        }

        /// <summary>
        /// Values within 0.0001 of each other count as equal, which absorbs float rounding in
        /// summed scores. For example, 7.30005 against 7.3 gives 0, while 7.31 against 7.3 gives 1.
        /// </summary>
        private int Compare(float a, float b) {
            if (a >= b - 0.0001 && a <= b + 0.0001) return 0;
            else if (a > b) return 1;
            else return -1;
        }

        /// <summary>
        /// Runs on the worker thread and only waits. Stages 1 to 4 each hold for
        /// GetScoreDisplayDuration seconds. For example, a setting of 3 sleeps 3000 ms. All
        /// advancing and redrawing happens in CompleteBackgroundWork.
        /// </summary>
        public void DoBackgroundWork(object sender, DoWorkEventArgs e) {
            // Chung
            if (InDisplayScoringCount == 1) System.Threading.Thread.Sleep(Data.GetScoreDisplayDuration() * 1000); // Chung Acc/Pre1
            if (InDisplayScoringCount == 2) System.Threading.Thread.Sleep(Data.GetScoreDisplayDuration() * 1000); // Chung Diff/Exec1
            if (InDisplayScoringCount == 3) System.Threading.Thread.Sleep(Data.GetScoreDisplayDuration() * 1000); // Chung Acc/Pre2
            if (InDisplayScoringCount == 4) System.Threading.Thread.Sleep(Data.GetScoreDisplayDuration() * 1000); // Chung Diff/Exec2
            // Any stage past 4 waits a fixed half second instead of the configured duration.
            if (InDisplayScoringCount > 4) System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Moves the display on after each wait. In every branch that continues, the counter is
        /// raised before ReloadInGame so the reload draws the new stage, and then the worker is
        /// started again. Every branch that stops sets InDisplayScoring to false before reloading.
        /// </summary>
        private void CompleteBackgroundWork(object sender, RunWorkerCompletedEventArgs e) {
            // Round1
            if (InDisplayScoringCount == 1) {
                InDisplayScoringCount++;
                ReloadInGame();
                Worker.RunWorkerAsync();
            // Round2
            } else if (InDisplayScoringCount == 2) {
                // Stage 2 goes on to stage 3 only when this flag ends up true. Otherwise the
                // display ends here.
                bool InDisplayScoreNext = false;

                // Wre
                if (Data.SelectedGameInfo.Game != "2" && Data.SelectedGameInfo.Game != "5") {
                    // For games other than "2" and "5", the display goes on when round 2 is
                    // showing or the skip-round box is ticked. For example, game "1" in round 1
                    // with the box unticked stops at stage 2.
                    if (!InGameRound1 || SkipRoundCheckBox.IsChecked.Value) {
                        InDisplayScoreNext = true;
                    }
                // Tournaments
                } else {
                    // Tournament order "1" uses the same round rule as the other games.
                    if (Data.GetTournamentOrder() == "1") {
                        if (!InGameRound1 || SkipRoundCheckBox.IsChecked.Value) {
                            InDisplayScoreNext = true;
                        }
                    }

                    if (Data.GetTournamentOrder() == "2" || Data.GetTournamentOrder() == "3") {
                        // Orders "2" and "3" also require InGameHong. Any other order value never
                        // continues past stage 2.
                        if (InGameHong && (!InGameRound1 || SkipRoundCheckBox.IsChecked.Value)) {
                            InDisplayScoreNext = true;
                        }
                    }
                }

                if (InDisplayScoreNext) {
                    InDisplayScoringCount++;
                    ReloadInGame();
                    Worker.RunWorkerAsync();
                } else {
                    InDisplayScoring = false;
                    ReloadInGame();
                }
            // Chung
            } else if (InDisplayScoringCount == 3) {
                // Games "1", "3" and "4" go on to stage 4. Games "2" and "5" stop after stage 3.
                if (Data.SelectedGameInfo.Game == "1" || Data.SelectedGameInfo.Game == "3" || Data.SelectedGameInfo.Game == "4") {
                    InDisplayScoringCount++;
                    ReloadInGame();
                    Worker.RunWorkerAsync();
                } else {
                    InDisplayScoring = false;
                    ReloadInGame();
                }
            } else {
                // Stage 4, and any count not handled above, ends the display.
                InDisplayScoring = false;
                ReloadInGame();
            }
        }

        private void WindowClosing(object sender, CancelEventArgs e) {
            // The close is cancelled while CheckNotInGame returns false. Otherwise both monitor
            // windows are closed and their references set to null before the main window goes
            // away.
            if (!MainWindowHelper.CheckNotInGame(this)) {
                e.Cancel = true;
            } else {
                if (monitorWindow != null) { monitorWindow.Close(); monitorWindow = null; }
                if (monitorWindow2 != null) { monitorWindow2.Close(); monitorWindow2 = null; }
            }
        }

        private void WindowMouseDown(object sender, MouseButtonEventArgs e) {
            // A left-button drag starts only from a 50-pixel strip along the top or left edge. For
            // example, a press at (30, 200) moves the window, while one at (200, 200) does not.
            if (e.ChangedButton == MouseButton.Left &&
                (e.GetPosition(this).Y <= 50 || e.GetPosition(this).X <= 50)) DragMove();
        }

        private void CloseButtonClicked(object sender, RoutedEventArgs e) {
            // Close raises the Closing event, so WindowClosing can still veto it during a game.
            Close();
        }

        private void MinButtonClicked(object sender, RoutedEventArgs e) {
            WindowState = WindowState.Minimized;
        }

        private void PoomsaeSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            // Any change of poomsae selection calls SetButton with false.
            SetButton(false);
        }

        private void ExcelImportGameClicked(object sender, RoutedEventArgs e) {
            // No import happens during a game, because CheckNotInGame returns false then.
            if (!MainWindowHelper.CheckNotInGame(this)) return;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "xls|*.xls|xlsx|*.xlsx|csv|*.csv|All|*.*";
            if (dlg.ShowDialog() == true) {
                string path = dlg.FileName;
                string extension = Path.GetExtension(path).ToLower();

                // FileShare.ReadWrite lets the sheet be read even when another program still has
                // it open for writing.
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    Stopwatch W = new Stopwatch();
                    W.Start();

                    ExcelDataReader.IExcelDataReader excelReader = null;

                    // The extension is lower-cased first, so ".XLSX" also works. A file picked
                    // through the "All" filter with any other extension leaves the reader null and
                    // the method returns without a message.
                    if (extension == ".xls") {
                        excelReader = ExcelDataReader.ExcelReaderFactory.CreateBinaryReader(stream);
                    } else if (extension == ".xlsx") {
                        excelReader = ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(stream);
                    } else if (extension == ".csv") {
                        excelReader = ExcelDataReader.ExcelReaderFactory.CreateCsvReader(stream);
                    }

                    if (excelReader == null) return;

                    long elapsed = W.ElapsedMilliseconds;
                    using (excelReader) {
                        // UseHeaderRow makes the first sheet row the column names, so it is never
                        // imported as a game. UseColumnDataType is false. Only the first sheet is
                        // read further on.
                        var dataset = excelReader.AsDataSet(new ExcelDataReader.ExcelDataSetConfiguration() {
                            UseColumnDataType = false,
                            ConfigureDataTable = (_) => new ExcelDataReader.ExcelDataTableConfiguration() {
                                UseHeaderRow = true
                            }
                        });
                        Debug.WriteLine(dataset.Tables[0]);

                        List<GameInfo> GameInfos = new List<GameInfo>();
                        foreach (System.Data.DataRow row in dataset.Tables[0].Rows) {
                            Debug.WriteLine(row);
                            GameInfo GameInfo = new GameInfo();
                            // Cells are read by position, 0 through 13, so the column order in the
                            // sheet must match these assignments whatever the headers say.
                            GameInfo.Game = StringValue(row[0]);
                            GameInfo.GameCourt = StringValue(row[1]);
                            GameInfo.GameNo = StringValue(row[2]);
                            // GameNo2 starts as a copy of the game number from the same column.
                            GameInfo.GameNo2 = StringValue(row[2]);
                            GameInfo.GameRound = StringValue(row[3]);
                            GameInfo.GameType = StringValue(row[4]);
                            GameInfo.GameCategory = StringValue(row[5]);
                            GameInfo.GameDivision = StringValue(row[6]);
                            GameInfo.GamePhase = StringValue(row[7]);
                            GameInfo.ChungName = StringValue(row[8]);
                            GameInfo.ChungNOC = StringValue(row[9]);
                            GameInfo.ChungTeam = StringValue(row[10]);
                            GameInfo.HongName = StringValue(row[11]);
                            GameInfo.HongNOC = StringValue(row[12]);
                            GameInfo.HongTeam = StringValue(row[13]);

                            // A first cell of "!END" or empty stops the read, and any rows after
                            // it are ignored.
                            if (GameInfo.Game == "!END" || GameInfo.Game == "") {
                                break;
                            }

                            // A Game value other than "1" to "5" aborts the whole import. Rows are
                            // only gathered in the local list until the loop ends, so a bad fourth
                            // row means none of the first three are added either.
                            if (GameInfo.Game != "1" && GameInfo.Game != "2" && GameInfo.Game != "3" && GameInfo.Game != "4" && GameInfo.Game != "5") {
                                MessageBox.Show("Game is wrong", "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }

                            // A round other than "1" or "2" aborts the whole import in the same
                            // way.
                            if (GameInfo.GameRound != "1" && GameInfo.GameRound != "2") {
                                MessageBox.Show("Round is wrong", "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }

                            GameInfo.SetJudgeScoreGame();

                            GameInfos.Add(GameInfo);
                        }

                        // Imported games are appended to the existing list rather than replacing
                        // it, and ReloadGameList then shows them.
                        foreach (GameInfo GameInfo in GameInfos) {
                            Data.GameInfos.Add(GameInfo);
                        }

                        ReloadGameList();
                    }
                }
            }
        }

        // Setting
        private void SettingButtonCancelClicked(object sender, RoutedEventArgs e) {
            // Hides the panel without saving. The controls are refilled from Data the next time
            // SettingButtonClicked opens it.
            GridSetting.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Turns the panel's controls into the string codes Data.ChangeSetting takes. Any code
        /// whose radio buttons are all unchecked is passed as an empty string. ChangeSetting runs
        /// before the reloads below, so those reloads and GetCourtNumber already see the new
        /// values.
        /// </summary>
        private void SettingButtonOKClicked(object sender, RoutedEventArgs e) {
            string LanguageType = "";
            string DisplayNocFlag = "";
            string seccontestDuration = "0";
            string mincontestDuration = "0";
            string ScoreDisplayDuration = "0";
            string TournamentsOrder = "";
            string AutoShowPoint = "";
            string JudgeCount = "1";
            // The court combo is zero-based and the stored court is one-based. Index 2 is saved as
            // court "3".
            string CourtNumber = (SettingCourtNumber.SelectedIndex + 1) + "";
            string ScoringMethod = "";
            string ChungHongFirst = "";
            string ChungScoreFlag = "";

            if (SettingLanguageEn.IsChecked.Value) LanguageType = "1";
            if (SettingLanguageKo.IsChecked.Value) LanguageType = "2";

            if (SettingDisplayNoc.IsChecked.Value) DisplayNocFlag = "1";
            if (SettingDisplayTeam.IsChecked.Value) DisplayNocFlag = "2";

            // The minute and second combos store their index as the value, so index 5 means 5
            // minutes or 5 seconds. SettingButtonClicked relies on the same mapping.
            mincontestDuration = SettingContestDurationM.SelectedIndex + "";
            seccontestDuration = SettingContestDurationS.SelectedIndex + "";

            ScoreDisplayDuration = SettingScoreDisplayDuration.SelectedIndex + "";

            if (SettingTournamentsOrder1.IsChecked.Value) TournamentsOrder = "1";
            if (SettingTournamentsOrder2.IsChecked.Value) TournamentsOrder = "2";
            if (SettingTournamentsOrder3.IsChecked.Value) TournamentsOrder = "3";

            if (SettingAutoShowPointT.IsChecked.Value) AutoShowPoint = "1";
            if (SettingAutoShowPointF.IsChecked.Value) AutoShowPoint = "2";

            // Maps combo index 0 to 3 onto judge counts 1, 3, 5 and 7. Any other index keeps the
            // default "1".
            if (SettingJudgeCount.SelectedIndex == 0) JudgeCount = "1";
            if (SettingJudgeCount.SelectedIndex == 1) JudgeCount = "3";
            if (SettingJudgeCount.SelectedIndex == 2) JudgeCount = "5";
            if (SettingJudgeCount.SelectedIndex == 3) JudgeCount = "7";

            if (SettingScoringMethodJ.IsChecked.Value) ScoringMethod = "J";
            if (SettingScoringMethodI.IsChecked.Value) ScoringMethod = "I";

            if (SettingTournamentDisplayC.IsChecked.Value) ChungHongFirst = "C";
            if (SettingTournamentDisplayH.IsChecked.Value) ChungHongFirst = "H";

            if (SettingTournamentDisplayChungScoreY.IsChecked.Value) ChungScoreFlag = "Y";
            if (SettingTournamentDisplayChungScoreN.IsChecked.Value) ChungScoreFlag = "N";

            int DisplayPointIdx = SettingDisplayPoint.SelectedIndex;
            // The display-point index is passed through as a string, and SettingButtonClicked
            // restores it directly from GetDisplayPoint.
            Data.ChangeSetting(LanguageType, DisplayNocFlag, mincontestDuration, seccontestDuration, ScoreDisplayDuration, TournamentsOrder, AutoShowPoint, JudgeCount, CourtNumber, ScoringMethod, ChungHongFirst, ChungScoreFlag, DisplayPointIdx + "");

            // Keeps the new-game court combo in step with the saved court. For example, court 3
            // selects index 2.
            GameSettingGameCourt.SelectedIndex = Data.GetCourtNumber() - 1;
            ReloadJudgeCount();
            ReloadDisplayNoc();
            SetLanguage();
            // Both monitor windows are asked to refresh their judge display from this window after
            // the change.
            monitorWindow.SetDisplayJudge(this);
            monitorWindow2.SetDisplayJudge(this);

            GridSetting.Visibility = Visibility.Hidden;
        }

        private void SettingButtonClicked(object sender, RoutedEventArgs e) {
            // Settings cannot be opened during a game. Otherwise every control is loaded from
            // Data, reversing the mapping in SettingButtonOKClicked, and then the panel is shown.
            if (!MainWindowHelper.CheckNotInGame(this)) return;
            
            SettingLanguageEn.IsChecked = Data.IsLanguageEn();
            SettingLanguageKo.IsChecked = !Data.IsLanguageEn();

            SettingDisplayNoc.IsChecked = Data.IsDisplayNocFlag();
            SettingDisplayTeam.IsChecked = !Data.IsDisplayNocFlag();

            // The stored contest duration is in seconds and is split into minute and second combo
            // indexes. For example, 150 gives minute index 2 and second index 30.
            SettingContestDurationM.SelectedIndex = Data.GetContestDuration() / 60;
            SettingContestDurationS.SelectedIndex = Data.GetContestDuration() % 60;
            SettingScoreDisplayDuration.SelectedIndex = Data.GetScoreDisplayDuration();

            SettingTournamentsOrder1.IsChecked = Data.GetTournamentOrder() == "1";
            SettingTournamentsOrder2.IsChecked = Data.GetTournamentOrder() == "2";
            SettingTournamentsOrder3.IsChecked = Data.GetTournamentOrder() == "3";

            SettingAutoShowPointT.IsChecked = Data.IsAutoShowPoint();
            SettingAutoShowPointF.IsChecked = !Data.IsAutoShowPoint();

            SettingScoringMethodJ.IsChecked = Data.IsDeleteMaxMinByJudge();
            SettingScoringMethodI.IsChecked = !Data.IsDeleteMaxMinByJudge();

            SettingTournamentDisplayC.IsChecked = Data.IsChungFirst();
            SettingTournamentDisplayH.IsChecked = !Data.IsChungFirst();

            SettingTournamentDisplayChungScoreY.IsChecked = Data.IsChungDisplay();
            SettingTournamentDisplayChungScoreN.IsChecked = !Data.IsChungDisplay();

            SettingDisplayPoint.SelectedIndex = Data.GetDisplayPoint();

            // Inverse of the OK mapping: 1, 3, 5 and 7 judges select index 0 to 3. Any other count
            // falls back to index 0.
            int JudgeCountIdx = 0;
            if (Data.GetJudgeCount() == 1) JudgeCountIdx = 0;
            if (Data.GetJudgeCount() == 3) JudgeCountIdx = 1;
            if (Data.GetJudgeCount() == 5) JudgeCountIdx = 2;
            if (Data.GetJudgeCount() == 7) JudgeCountIdx = 3;
            SettingJudgeCount.SelectedIndex = JudgeCountIdx;

            SettingCourtNumber.SelectedIndex = Data.GetCourtNumber() - 1;
            
            GridSetting.Visibility = Visibility.Visible;
        }

        // New Game
        private void NewGameButtonClicked(object sender, RoutedEventArgs e) {
            // A new game cannot be started during a game.
            if (!MainWindowHelper.CheckNotInGame(this)) return;

            // A default game type is written only when the box is empty, in English or Korean
            // depending on the language setting. Both players' name, NOC and team boxes are always
            // cleared.
            if (GameInfoGameType.Text == "") { GameInfoGameType.Text = Data.IsLanguageEn() ? "Recognized Poomsae" : "공인품새"; }
            PlayerChungName.Text = "";
            PlayerChungNOC.Text = "";
            PlayerChungTeam.Text = "";
            PlayerHongName.Text = "";
            PlayerHongNOC.Text = "";
            PlayerHongTeam.Text = "";
            // Game is a one-based number held in a string. For example, "2" selects index 1.
            GameSettingGame.SelectedIndex = int.Parse(Game) - 1;
            GameSettingDescLabel.Content = "New Game Input";

            NewGameSetting.Visibility = Visibility.Visible;
        }

        private void NewGameButtonCancelClicked(object sender, RoutedEventArgs e) {
            // Hides the new-game panel and leaves whatever was typed in its fields.
            NewGameSetting.Visibility = Visibility.Hidden;
        }
    }
}
