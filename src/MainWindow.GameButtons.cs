/*
 * Click handlers for a MainWindow that manages a list of games and runs the selected game through
 * its match states. They create, edit and delete GameInfo entries, draw the poomsae for one or two
 * rounds, and step InGameState from GS_NOTHING through ready, running, stopped and displayed
 * scores, to the next round or the end. The handlers share the window's Data (GameInfos,
 * SelectedGameInfo), this.Game, the timing fields (StartGameTime, UsedGameTime, CurrentGameTime,
 * TotalGameTime) and the flags InGameRound1, InGameChung and InGameHong. Outside the single
 * version, every change to a game's status or scores first calls a DatabaseHelper method and
 * returns with an error box if it yields false, so local state changes only after that call
 * succeeds. Most transitions finish with ReloadGameList, ReloadInGame, and SendReady or
 * SendResponses("S").
 */
using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace TKD_OP
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Confirms the game form. The label text picks the mode: "New Game Input" appends a new
        /// GameInfo, and any other text, such as the "Update Game Input" set by
        /// UpdateGameButtonClicked, overwrites Data.SelectedGameInfo.
        /// </summary>
        private void NewGameButtonOKClicked(object sender, RoutedEventArgs e)
        {
            if ((string)GameSettingDescLabel.Content == "New Game Input")
            {
                var gameInfo = new GameInfo();

                // Only the create path rejects an empty number. Returning here leaves the form
                // open, because the Visibility.Hidden step at the end is skipped.
                if (GameSettingGameNumber.Text == "")
                {
                    MessageBox.Show("Please input No.", "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // Combo indexes are stored 1-based as strings: index 0 becomes "1" and index 4
                // becomes "5". A combo with no selection (-1) gives "0".
                gameInfo.Game = (GameSettingGame.SelectedIndex + 1).ToString() ?? "";
                gameInfo.GameCourt = (GameSettingGameCourt.SelectedIndex + 1).ToString() ?? "";
                gameInfo.GameNo = GameSettingGameNumber.Text;
                // GameNo and GameNo2 are both filled from the same text box.
                gameInfo.GameNo2 = GameSettingGameNumber.Text;
                gameInfo.GameRound = (GameSettingGameRound.SelectedIndex + 1).ToString() ?? "";

                gameInfo.GameType = GameInfoGameType.Text;
                gameInfo.GameCategory = GameInfoGameCategory.Text;
                gameInfo.GameDivision = GameInfoGameDivision.Text;
                gameInfo.GamePhase = GameInfoGamePhase.Text;

                gameInfo.ChungName = PlayerChungName.Text;
                gameInfo.ChungNOC = PlayerChungNOC.Text;
                gameInfo.ChungTeam = PlayerChungTeam.Text;

                gameInfo.HongName = PlayerHongName.Text;
                gameInfo.HongNOC = PlayerHongNOC.Text;
                gameInfo.HongTeam = PlayerHongTeam.Text;

                gameInfo.SetJudgeScoreGame();

                // The new game is added to Data.GameInfos before ReloadGameList, so the rebuilt
                // list can include it.
                this.Data.GameInfos.Add(gameInfo);
                ReloadGameList();
            }
            else
            {
                // The update path writes the same fields in place on the selected object, so every
                // other reference to that GameInfo sees the edits.
                this.Data.SelectedGameInfo.Game = (GameSettingGame.SelectedIndex + 1).ToString() ?? "";
                this.Data.SelectedGameInfo.GameCourt = (GameSettingGameCourt.SelectedIndex + 1).ToString() ?? "";
                this.Data.SelectedGameInfo.GameNo = GameSettingGameNumber.Text;
                this.Data.SelectedGameInfo.GameNo2 = GameSettingGameNumber.Text;
                this.Data.SelectedGameInfo.GameRound = (GameSettingGameRound.SelectedIndex + 1).ToString() ?? "";

                this.Data.SelectedGameInfo.GameType = GameInfoGameType.Text;
                this.Data.SelectedGameInfo.GameCategory = GameInfoGameCategory.Text;
                this.Data.SelectedGameInfo.GameDivision = GameInfoGameDivision.Text;
                this.Data.SelectedGameInfo.GamePhase = GameInfoGamePhase.Text;

                this.Data.SelectedGameInfo.ChungName = PlayerChungName.Text;
                this.Data.SelectedGameInfo.ChungNOC = PlayerChungNOC.Text;
                this.Data.SelectedGameInfo.ChungTeam = PlayerChungTeam.Text;

                this.Data.SelectedGameInfo.HongName = PlayerHongName.Text;
                this.Data.SelectedGameInfo.HongNOC = PlayerHongNOC.Text;
                this.Data.SelectedGameInfo.HongTeam = PlayerHongTeam.Text;

                this.Data.SelectedGameInfo.SetJudgeScoreGame();
                ReloadGameList();

                // Re-selects the edited game once the list has been reloaded.
                SelectGameInfo(this.Data.SelectedGameInfo);
            }

            NewGameSetting.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Switches the game filter from the radio buttons. While the in-game check fails, it puts
        /// the radio matching the selected game's Game ("1" to "5") back on and returns, so the
        /// filter can't change mid-match.
        /// </summary>
        private void GameRadioClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckNotInGame(this))
            {
                var game = this.Data.SelectedGameInfo.Game;
                if (game == "1") GameRadio1.IsChecked = true;
                if (game == "2") GameRadio2.IsChecked = true;
                if (game == "3") GameRadio3.IsChecked = true;
                if (game == "4") GameRadio4.IsChecked = true;
                if (game == "5") GameRadio5.IsChecked = true;
                return;
            }

            // The list is reloaded only when the chosen game differs from this.Game. The selection
            // is cleared on every accepted click.
            var game2 = MainWindowHelper.Game(this);
            if (game2 != this.Game)
            {
                this.Game = game2;
                ReloadGameList();
            }

            SelectGameInfo(null);
        }

        /// <summary>
        /// Opens the form prefilled from the selected game. This is allowed only when no match is
        /// running, a game is selected and that game is still waiting.
        /// </summary>
        private void UpdateGameButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckNotInGame(this)) return;
            if (!MainWindowHelper.CheckHaveSelectedGame(this)) return;
            if (!MainWindowHelper.CheckGameStatusIsWaiting(this)) return;

            // Reverses the +1 mapping used when saving: Game "3" becomes index 2. Game, GameCourt
            // and GameRound must hold integer text for int.Parse, as NewGameButtonOKClicked writes
            // them.
            GameSettingGame.SelectedIndex = int.Parse(this.Data.SelectedGameInfo.Game) - 1;
            GameSettingGameCourt.SelectedIndex = int.Parse(this.Data.SelectedGameInfo.GameCourt) - 1;
            GameSettingGameNumber.Text = this.Data.SelectedGameInfo.GameNo;
            GameSettingGameRound.SelectedIndex = int.Parse(this.Data.SelectedGameInfo.GameRound) - 1;

            GameInfoGameType.Text = this.Data.SelectedGameInfo.GameType;
            GameInfoGameCategory.Text = this.Data.SelectedGameInfo.GameCategory;
            GameInfoGameDivision.Text = this.Data.SelectedGameInfo.GameDivision;
            GameInfoGamePhase.Text = this.Data.SelectedGameInfo.GamePhase;

            PlayerChungName.Text = this.Data.SelectedGameInfo.ChungName;
            PlayerChungNOC.Text = this.Data.SelectedGameInfo.ChungNOC;
            PlayerChungTeam.Text = this.Data.SelectedGameInfo.ChungTeam;

            PlayerHongName.Text = this.Data.SelectedGameInfo.HongName;
            PlayerHongNOC.Text = this.Data.SelectedGameInfo.HongNOC;
            PlayerHongTeam.Text = this.Data.SelectedGameInfo.HongTeam;

            // Setting this label sends the next OK press down the update path of
            // NewGameButtonOKClicked.
            GameSettingDescLabel.Content = "Update Game Input";
            NewGameSetting.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Removes the selected game, under the same three checks as editing. The selection is
        /// cleared before the list is rebuilt.
        /// </summary>
        private void DeleteGameButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckNotInGame(this)) return;
            if (!MainWindowHelper.CheckHaveSelectedGame(this)) return;
            if (!MainWindowHelper.CheckGameStatusIsWaiting(this)) return;

            this.Data.GameInfos.Remove(this.Data.SelectedGameInfo);
            SelectGameInfo(null);
            ReloadGameList();
        }

        /// <summary>
        /// Fills RoundComboBox1 and RoundComboBox2 with the poomsae index for each round. A skipped
        /// second round clears the second combo to -1.
        /// </summary>
        private void DrawLotsButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckNotInGame(this)) return;
            // A selected game whose Game is "3" never gets a draw.
            if (this.Data.SelectedGameInfo != null && this.Data.SelectedGameInfo.Game == "3")
            {
                return;
            }

            // In the single version the poomsae range comes from the two setting combos. Otherwise
            // it comes from the selected game's StartPoomsae and EndPoomsae.
            if (SingleVersion)
            {
                // With no selected game, neither version draws anything, but SetButton(false) and
                // the monitor updates at the end still run.
                if (this.Data.SelectedGameInfo != null)
                {
                    // A checked SkipRoundCheckBox means a single round ("1"), so only one poomsae
                    // is drawn.
                    string skip_round = SkipRoundCheckBox.IsChecked == true ? "1" : "2";

                    int start_poomsae = SettingSinglePoomsae1.SelectedIndex;
                    int end_poomsae = SettingSinglePoomsae2.SelectedIndex;

                    if (skip_round == "1")
                    {
                        var random = new Random();
                        // Random.Next(n) returns 0 to n-1, so the pick is inclusive of both ends.
                        // For start 2 and end 5, Next(4) gives 0 to 3 and value is 2 to 5.
                        int value = start_poomsae + random.Next(end_poomsae - start_poomsae + 1);

                        RoundComboBox1.SelectedIndex = value;
                        RoundComboBox2.SelectedIndex = -1;
                    }
                    else
                    {
                        var random = new Random();

                        // Integer division puts the extra index in the upper half when the span is
                        // odd. For start 0 and end 6, range is 3, value_1 is 0 to 3 and value_2 is
                        // 4 to 6.
                        int range = (end_poomsae - start_poomsae) / 2;
                        int value_1 = start_poomsae + random.Next(range + 1);
                        // The second draw comes from the upper half only: value_1 is in [start,
                        // start+range] and value_2 in [start+range+1, end], so the two rounds
                        // never get the same poomsae unless start and end are the same one, which
                        // both rounds then get. For start 0 and end 7, range is 3, value_1 is 0 to
                        // 3 and value_2 is 4 to 7.
                        int value_2 = Math.Min(end_poomsae, start_poomsae + range + 1 + random.Next(end_poomsae - start_poomsae - range - 1 + 1));

                        RoundComboBox1.SelectedIndex = value_1;
                        RoundComboBox2.SelectedIndex = value_2;
                    }
                }
            }
            else
            {
                if (this.Data.SelectedGameInfo != null)
                {
                    string skip_round = SkipRoundCheckBox.IsChecked == true ? "1" : "2";
                    // Here the bounds come from the selected game as 1-based text, possibly with a
                    // leading zero, such as "03".
                    string start_poomsae = this.Data.SelectedGameInfo.StartPoomsae;
                    string end_poomsae = this.Data.SelectedGameInfo.EndPoomsae;
                    string match_type = this.Data.SelectedGameInfo.MatchType;

                    // Only one leading "0" is removed. "08" becomes "8", which parses to index 7.
                    if (start_poomsae.StartsWith("0")) start_poomsae = start_poomsae.Substring(1);
                    if (end_poomsae.StartsWith("0")) end_poomsae = end_poomsae.Substring(1);


                    // If parsing fails, the defaults 0 and 16 remain and the full index range 0 to
                    // 16 is used. The clamps below keep parsed values inside that range.
                    int start_value = 0;
                    int end_value = 16;
                    try { start_value = Int32.Parse(start_poomsae) - 1; } catch (Exception) { }
                    try { end_value = Int32.Parse(end_poomsae) - 1; } catch (Exception) { }

                    if (start_value < 0) start_value = 0;
                    if (end_value > 16) end_value = 16;

                    // For MatchType "H" nothing is random: round one takes the start index, and
                    // round two, if played, takes the end index.
                    if (match_type == "H")
                    {
                        if (skip_round == "1")
                        {
                            RoundComboBox1.SelectedIndex = start_value;
                            RoundComboBox2.SelectedIndex = -1;
                        }
                        else
                        {
                            RoundComboBox1.SelectedIndex = start_value;
                            RoundComboBox2.SelectedIndex = end_value;
                        }
                    }
                    else
                    {
                        if (skip_round == "1")
                        {
                            var random = new Random();
                            // Same inclusive draw as the single version. StartPoomsae "03" and
                            // EndPoomsae "10" give indexes 2 and 9, so the pick is 2 to 9.
                            int value = start_value + random.Next(end_value - start_value + 1);

                            RoundComboBox1.SelectedIndex = value;
                            RoundComboBox2.SelectedIndex = -1;
                        }
                        else
                        {
                            var random = new Random();

                            // With indexes 2 and 9, range is 3. value_1 falls in 2 to 5, and
                            // value_2 is 6 plus Next(4), so 6 to 9.
                            int range = (end_value - start_value) / 2;
                            int value_1 = start_value + random.Next(range + 1);
                            int value_2 = Math.Min(end_value, start_value + range + 1 + random.Next(end_value - start_value - range - 1 + 1));

                            RoundComboBox1.SelectedIndex = value_1;
                            RoundComboBox2.SelectedIndex = value_2;
                        }
                    }
                }
            }

            // Runs after every accepted press, whether or not a draw happened.
            SetButton(false);

            // Only games "2" and "5" show the drawn lots on the two monitor windows.
            if (this.Game == "2" || this.Game == "5") monitorWindow.SetDisplayLots(this);
            if (this.Game == "2" || this.Game == "5") monitorWindow2.SetDisplayLots(this);
        }

        /// <summary>
        /// One button with three roles, chosen by InGameState. From GS_NOTHING it readies the
        /// match; from GS_READY it cancels the ready; in any later state it asks before cancelling
        /// the whole game. Every path that does not return early then resets the displayed scores.
        /// </summary>
        private void ReadyButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) return;

            // 경기시작
            if (this.InGameState == GS_NOTHING)
            {
                if (!SingleVersion)
                {
                    // The database gets the drawn poomsae as 1-based two-digit text: index 6
                    // becomes "07" and index 11 becomes "12". An empty combo (-1) becomes "00".
                    int first_round = RoundComboBox1.SelectedIndex;
                    int second_round = RoundComboBox2.SelectedIndex;

                    first_round++;
                    second_round++;

                    string first_round_str = (first_round < 10 ? "0" : "") + first_round.ToString();
                    string second_round_str = (second_round < 10 ? "0" : "") + second_round.ToString();

                    // If the database update fails, nothing local has changed yet, so the game
                    // stays in GS_NOTHING.
                    if (!DatabaseHelper.ReadyUpdate(this.Data.SelectedGameInfo, first_round_str, second_round_str))
                    {
                        System.Windows.MessageBox.Show("Update game status Ready failed", "Error", MessageBoxButton.OK);
                        return;
                    }
                }

                // Each match begins at round one with Chung active.
                this.InGameState = GS_READY;
                this.InGameRound1 = true;
                this.InGameChung = true;
                // Hong is active from the start only for games "2" and "5" under tournament order
                // "1", where both players perform together. Every other case starts with Hong off.
                if ((this.Data.SelectedGameInfo.Game == "2" || this.Data.SelectedGameInfo.Game == "5") && this.Data.GetTournamentOrder() == "1")
                {
                    this.InGameHong = true;
                }
                else
                {
                    this.InGameHong = false;
                }
                // The clock budget is reloaded from the contest duration for each ready.
                this.TotalGameTime = this.Data.GetContestDuration();
                this.Data.SelectedGameInfo.GameStatus = "2"; // Ready

                ReloadGameList();
                ReloadInGame();

                // The drawn lots are pushed again because the ready state may change what the
                // monitors show.
                SendReady();

                if (this.Game == "2" || this.Game == "5") monitorWindow.SetDisplayLots(this);
                if (this.Game == "2" || this.Game == "5") monitorWindow2.SetDisplayLots(this);
            }

            // Ready 상태에서 누르는 경우
            else if (this.InGameState == GS_READY)
            {
                if (!SingleVersion)
                {
                    // Cancelling a ready also goes through the database first and keeps GS_READY
                    // on failure.
                    if (!DatabaseHelper.CancelUpdate(this.Data.SelectedGameInfo))
                    {
                        System.Windows.MessageBox.Show("Update game status Cancel failed", "Error", MessageBoxButton.OK);
                        return;
                    }
                }


                // Returns to GS_NOTHING, and the game status goes back to "1".
                this.InGameState = GS_NOTHING;
                this.Data.SelectedGameInfo.GameStatus = "1"; // Waiting

                ReloadGameList();
                ReloadInGame();

                SendResponses("S");
            }

            // 경기 변경시
            else
            {
                // The prompt follows the language setting and offers English or Korean text.
                string title = this.Data.IsLanguageEn() ? "Cancel game" : "경기취소";
                string message = this.Data.IsLanguageEn() ? "Will you cancel this game ?" : "경기를 취소 하겠습니까 ?";

                MessageBoxResult result = MessageBox.Show(message, title, MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // Answering No leaves the game running, but execution still reaches the
                    // display-score reset at the end of this method.
                    if (!SingleVersion)
                    {
                        if (!DatabaseHelper.CancelUpdate(this.Data.SelectedGameInfo))
                        {
                            System.Windows.MessageBox.Show("Update game status Cancel failed", "Error", MessageBoxButton.OK);
                            return;
                        }
                    }

                    // All three timing fields are zeroed, so a later ready and start begin from a
                    // clean clock.
                    this.StartGameTime = 0;
                    this.UsedGameTime = 0;
                    this.CurrentGameTime = 0;

                    this.InGameState = GS_NOTHING;
                    this.Data.SelectedGameInfo.GameStatus = "1"; // Waiting
                    this.Data.SelectedGameInfo.GameWinner = "N/A"; // Winder

                    // Fresh JudgeScores objects replace both rounds for both players, which
                    // discards any scores entered. Each object then gets the game's Game value.
                    this.Data.SelectedGameInfo.ChungJudgeScores1 = new JudgeScores();
                    this.Data.SelectedGameInfo.HongJudgeScores1 = new JudgeScores();
                    this.Data.SelectedGameInfo.ChungJudgeScores2 = new JudgeScores();
                    this.Data.SelectedGameInfo.HongJudgeScores2 = new JudgeScores();

                    this.Data.SelectedGameInfo.ChungJudgeScores1.Game = this.Data.SelectedGameInfo.Game;
                    this.Data.SelectedGameInfo.HongJudgeScores1.Game = this.Data.SelectedGameInfo.Game;
                    this.Data.SelectedGameInfo.ChungJudgeScores2.Game = this.Data.SelectedGameInfo.Game;
                    this.Data.SelectedGameInfo.HongJudgeScores2.Game = this.Data.SelectedGameInfo.Game;

                    ReloadGameList();
                    ReloadInGame();

                    SendResponses("S");
                }
            }

            // Rebuilds DisplayScores with one blue ("B") and one red ("R") entry per judge in
            // Data.GetJudgeCount(). The value is "6.0" for game "3" and "4.0" otherwise, or empty
            // for any index not below sData.GetJudgeCount(). For 5 judges where sData reports 3,
            // indexes 3 and 4 get empty values.
            DisplayScores.Clear();
            string game_data = this.Game == "3" ? "6.0" : "4.0";
            int count = this.Data.GetJudgeCount();
            for (int i = 0; i < count; ++i)
            {
                AddDisplayScore(i, "B", sData.GetJudgeCount() > i ? game_data : "");
                AddDisplayScore(i, "R", sData.GetJudgeCount() > i ? game_data : "");
            }
        }

        /// <summary>
        /// Drives the match clock. From GS_READY it starts, and after that each press toggles
        /// between GS_START and GS_STOP.
        /// </summary>
        private void StartButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) return;

            // 경기 Start
            if (this.InGameState == GS_READY)
            {
                this.InGameState = GS_START;
                this.UsedGameTime = 0;
                this.CurrentGameTime = 0;
                // StartGameTime is a Unix timestamp in milliseconds. Starting from ready also
                // clears the used and current time.
                this.StartGameTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                ReloadInGame();
            }

            // 경기 중
            else if (this.InGameState == GS_START)
            {
                // Stopping adds CurrentGameTime into UsedGameTime and zeroes both CurrentGameTime
                // and StartGameTime. A 30000 ms run followed by a stop leaves UsedGameTime at
                // 30000.
                this.InGameState = GS_STOP;
                this.StartGameTime = 0;
                this.UsedGameTime += this.CurrentGameTime;
                this.CurrentGameTime = 0;
                ReloadInGame();
            }

            // Stop 상태
            else if (this.InGameState == GS_STOP)
            {
                // Resuming takes a new start stamp and keeps UsedGameTime, so the time already
                // used carries across pauses.
                this.InGameState = GS_START;
                this.StartGameTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                ReloadInGame();
            }
        }

        /// <summary>
        /// Publishes the scores. This acts only in GS_SCORED; in every other state the press does
        /// nothing.
        /// </summary>
        private void ShowPointButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) return;

            if (this.InGameState == GS_SCORED)
            {
                if (!SingleVersion)
                {
                    int first_round = RoundComboBox1.SelectedIndex;
                    int second_round = RoundComboBox2.SelectedIndex;

                    first_round++;
                    second_round++;

                    string first_round_str = (first_round < 10 ? "0" : "") + first_round.ToString();
                    string second_round_str = (second_round < 10 ? "0" : "") + second_round.ToString();

                    // Outside the single version, the scores go to the database with the same
                    // two-digit round strings as ReadyButtonClicked. On failure the state stays
                    // GS_SCORED.
                    if (!DatabaseHelper.ShowPoint(this, first_round_str, second_round_str))
                    {
                        System.Windows.MessageBox.Show("Update game score failed", "Error", MessageBoxButton.OK);
                        return;
                    }
                }

                // InDisplayScoring and InDisplayScoringCount are set before Worker starts, so the
                // worker's run begins with the count at 1.
                this.InGameState = GS_DISPLAYED_SCORE;
                this.InDisplayScoring = true;
                this.InDisplayScoringCount = 1;
                ReloadInGame();
                Worker.RunWorkerAsync();

                SendResponses("S");
            }
        }

        private void ReshowPointButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) return;

            if (this.InGameState == GS_DISPLAYED_SCORE)
            {
                this.InDisplayScoring = true;
                this.InDisplayScoringCount = 1;
                ReloadInGame();
                // While an earlier run is still going, the reset count above restarts its chain.
                if (!Worker.IsBusy) Worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Moves to the next performance. The step depends on the game, the tournament order, the
        /// current round and player flags, and SkipRoundCheckBox. Each transition stops the clock
        /// with a full TotalGameTime, calls SendReady and returns. If no transition applies, the
        /// method falls through and resets the displayed scores.
        /// </summary>
        private void NextRoundButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) return;

            // For games other than "2" and "5", there is one player flow with at most two rounds,
            // and it can advance only after the score display has finished.
            if (this.Data.SelectedGameInfo.Game != "2" && this.Data.SelectedGameInfo.Game != "5")
            {
                if (this.InGameState == GS_DISPLAYED_SCORE && !this.InDisplayScoring)
                {
                    // Only round one to round two is possible here, and never when the second
                    // round is skipped.
                    if (this.InGameRound1 && !SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameRound1 = false;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        this.StartGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }
                }
            }
            else
            {
                // For games "2" and "5", the tournament order sets the sequence, and these
                // branches do not check InGameState or InDisplayScoring.
                if (this.Data.GetTournamentOrder() == "1")
                {
                    if (this.InGameRound1 && !SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameRound1 = false;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }
                }

                // Order "2" runs Chung through both rounds and then Hong through both: Chung R1,
                // Chung R2, Hong R1, Hong R2. With the second round skipped, it is Chung R1 and
                // then Hong R1.
                if (this.Data.GetTournamentOrder() == "2")
                {
                    if (this.InGameChung && this.InGameRound1 && !SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameRound1 = false;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }
                    
                    // After Chung's second round, InGameRound1 goes back to true so that Hong
                    // starts at round one.
                    if (this.InGameChung && !this.InGameRound1 && !SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameRound1 = true;
                        this.InGameChung = false;
                        this.InGameHong = true;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }

                    if (this.InGameHong && this.InGameRound1 && !SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameRound1 = false;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }

                    // With the second round skipped, InGameRound1 stays true and only the active
                    // player changes.
                    if (this.InGameChung && this.InGameRound1 && SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameChung = false;
                        this.InGameHong = true;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }
                }

                // Order "3" alternates the players within each round: Chung R1, Hong R1, Chung R2,
                // Hong R2. With the second round skipped, it is Chung R1 and then Hong R1.
                if (this.Data.GetTournamentOrder() == "3")
                {
                    if (this.InGameChung && this.InGameRound1 && !SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameChung = false;
                        this.InGameHong = true;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }

                    // After Hong's first round, round two starts again with Chung.
                    if (this.InGameHong && this.InGameRound1 && !SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameRound1 = false;
                        this.InGameChung = true;
                        this.InGameHong = false;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }

                    if (this.InGameChung && !this.InGameRound1 && !SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameChung = false;
                        this.InGameHong = true;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }

                    if (this.InGameChung && this.InGameRound1 && SkipRoundCheckBox.IsChecked.Value)
                    {
                        this.InGameState = GS_STOP;
                        this.InGameChung = false;
                        this.InGameHong = true;
                        this.TotalGameTime = this.Data.GetContestDuration();
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendReady();
                        return;
                    }
                }
            }

            // Reached when no transition applied, such as after the last performance. It rebuilds
            // DisplayScores in the same way as ReadyButtonClicked.
            DisplayScores.Clear();
            string game_data = this.Game == "3" ? "6.0" : "4.0";
            int count = this.Data.GetJudgeCount();
            for (int i = 0; i < count; ++i)
            {
                AddDisplayScore(i, "B", sData.GetJudgeCount() > i ? game_data : "");
                AddDisplayScore(i, "R", sData.GetJudgeCount() > i ? game_data : "");
            }
        }

        /// <summary>
        /// Finishes the selected game once its last performance has shown its scores. If that does
        /// not apply, a checked withdraw or disqualification still ends it; otherwise only the
        /// displayed scores are reset.
        /// </summary>
        private void EndButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) return;

            // DatabaseHelper.End runs before any of the state checks below. In the non-single
            // version it is called on every press, including presses that end nothing, and a false
            // result stops the method.
            if (!SingleVersion)
            {
                int first_round = RoundComboBox1.SelectedIndex;
                int second_round = RoundComboBox2.SelectedIndex;

                first_round++;
                second_round++;

                string first_round_str = (first_round < 10 ? "0" : "") + first_round.ToString();
                string second_round_str = (second_round < 10 ? "0" : "") + second_round.ToString();

                if (!DatabaseHelper.End(this, first_round_str, second_round_str))
                {
                    System.Windows.MessageBox.Show("Update game score failed", "Error", MessageBoxButton.OK);
                    return;
                }
            }

            // For games other than "2" and "5", the game can end after round two, or after round
            // one when the second round is skipped. The status then becomes "3".
            if (this.Data.SelectedGameInfo.Game != "2" && this.Data.SelectedGameInfo.Game != "5")
            {
                if (this.InGameState == GS_DISPLAYED_SCORE && !this.InDisplayScoring)
                {
                    // Status and log are written while this.Data.SelectedGameInfo still refers to
                    // the game, before SelectGameInfo(null) and the state reset.
                    if (!this.InGameRound1 || SkipRoundCheckBox.IsChecked.Value == true)
                    {
                        this.Data.SelectedGameInfo.GameStatus = "3"; // Ended
                        LogFile(this.Data.SelectedGameInfo);
                        SelectGameInfo(null);
                        ReloadGameList();
                        this.InGameState = GS_NOTHING;
                        this.StartGameTime = 0;
                        this.UsedGameTime = 0;
                        this.CurrentGameTime = 0;
                        ReloadInGame();

                        SendResponses("S");
                        return;
                    }
                }
            }
            else
            {
                // For games "2" and "5", the status comes from Winner() instead of a fixed code.
                if (this.InGameState == GS_DISPLAYED_SCORE && !this.InDisplayScoring)
                {
                    // Order "1" ends under the same round condition as the other games, because
                    // both players perform together.
                    if (this.Data.GetTournamentOrder() == "1")
                    {
                        if (!this.InGameRound1 || SkipRoundCheckBox.IsChecked.Value == true)
                        {
                            this.Data.SelectedGameInfo.GameStatus = Winner(); // Win
                            LogFile(this.Data.SelectedGameInfo);
                            SelectGameInfo(null);
                            ReloadGameList();
                            this.InGameState = GS_NOTHING;
                            this.StartGameTime = 0;
                            this.UsedGameTime = 0;
                            this.CurrentGameTime = 0;
                            ReloadInGame();

                            SendResponses("S");
                            return;
                        }
                    }

                    // Orders "2" and "3" also need Hong active, since in both sequences Hong
                    // performs last.
                    if (this.Data.GetTournamentOrder() == "2" || this.Data.GetTournamentOrder() == "3")
                    {
                        if (this.InGameHong && (!this.InGameRound1 || SkipRoundCheckBox.IsChecked.Value == true))
                        {
                            this.Data.SelectedGameInfo.GameStatus = Winner(); // Win
                            LogFile(this.Data.SelectedGameInfo);
                            SelectGameInfo(null);
                            ReloadGameList();
                            this.InGameState = GS_NOTHING;
                            this.StartGameTime = 0;
                            this.UsedGameTime = 0;
                            this.CurrentGameTime = 0;
                            ReloadInGame();

                            SendResponses("S");
                            return;
                        }
                    }
                }
            }

            // Chung is checked first, so if both sides are marked, the status is "4".
            if (ChungWithdraw.IsChecked == true || ChungDisqualification.IsChecked == true)
            {
                // Chung Withdraw | Chung Disqualification
                this.Data.SelectedGameInfo.GameStatus = "4";
                LogFile(this.Data.SelectedGameInfo);
                SelectGameInfo(null);
                ReloadGameList();
                this.InGameState = GS_NOTHING;
                this.StartGameTime = 0;
                this.UsedGameTime = 0;
                this.CurrentGameTime = 0;
                ReloadInGame();

                SendResponses("S");
            }
            else if (HongWithdraw.IsChecked == true || HongDisqualification.IsChecked == true)
            {
                // Hong Withdraw | Hong Disqualification
                this.Data.SelectedGameInfo.GameStatus = "5";
                LogFile(this.Data.SelectedGameInfo);
                SelectGameInfo(null);
                ReloadGameList();
                this.InGameState = GS_NOTHING;
                this.StartGameTime = 0;
                this.UsedGameTime = 0;
                this.CurrentGameTime = 0;
                ReloadInGame();

                SendResponses("S");
            }
            else
            {
                // If nothing ended the game, the state is left as it is and only DisplayScores is
                // rebuilt, as in ReadyButtonClicked.
                DisplayScores.Clear();
                string game_data = this.Game == "3" ? "6.0" : "4.0";
                int count = this.Data.GetJudgeCount();
                for (int i = 0; i < count; ++i)
                {
                    AddDisplayScore(i, "B", sData.GetJudgeCount() > i ? game_data : "");
                    AddDisplayScore(i, "R", sData.GetJudgeCount() > i ? game_data : "");
                }
            }
        }

        /// <summary>
        /// Clears the selection only while no match is in progress. In any other state the press
        /// does nothing.
        /// </summary>
        private void UnselectButtonClicked(object sender, RoutedEventArgs e)
        {
            if (!MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) return;

            if (this.InGameState == GS_NOTHING)
            {
                SelectGameInfo(null);
            }
        }
    }
}
