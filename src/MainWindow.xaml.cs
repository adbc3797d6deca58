/*
 * Runs the operator window of a judging console, collecting scores that up to seven judges send
 * over UDP and applying them to the selected game. The constructor loads settings through Data,
 * starts a 10 ms UI timer, and opens one receive loop per judge slot. Each datagram is logged into
 * that slot's connection record and may be answered with "R". While a game is selected and
 * InGameState is ready, start, stop or scored, the message is parsed on the UI thread into
 * JudgeScore records or deduction displays. InGameChung, InGameHong and InGameRound1 decide which
 * side and round a score lands in, and SendResponses sends a message to every slot whose judge IP
 * is known.
 */
using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace TKD_OP {
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window {
        public UdpClient Sender = null;
        public int DstPort = 13000;

        /// <summary>
        /// Shared by the UI thread and the seven socket callbacks; the shown code uses its
        /// SelectedGameInfo, its court number and its ScoringConnections, indexed 0 to 6 to match
        /// the judge slots.
        /// </summary>
        public MainWindowData Data = new MainWindowData();

        private List<CutoffRow> CutoffRows = new List<CutoffRow>();
        private List<TournamentsRow> TournamentsRows = new List<TournamentsRow>();
        public List<GameRankingInfo> GameRankingInfos = new List<GameRankingInfo>();

        /// <summary>
        /// InGameState holds one of these codes. Judge score and deduction messages are applied
        /// only in the R, S, T and C states, so in N or D they only reach the connection record and
        /// JudgeNumbers.
        /// </summary>
        public const string GS_NOTHING = "N";
        public const string GS_READY = "R";
        public const string GS_START = "S";
        public const string GS_STOP = "T";
        public const string GS_SCORED = "C";
        public const string GS_DISPLAYED_SCORE = "D";

        public const string VERSION_STRING = "1.0";

        /// <summary>
        /// Parallel to TKD_KR_NAME: both hold 17 entries in the same order, so one index gives the
        /// English and Korean name of the same form.
        /// </summary>
        public static string[] TKD_EN_NAME = new string[] {
            "Taegeuk 1 Jang", "Taegeuk 2 Jang", "Taegeuk 3 Jang", "Taegeuk 4 Jang", "Taegeuk 5 Jang", "Taegeuk 6 Jang",
            "Taegeuk 7 Jang", "Taegeuk 8 Jang", "Koryo", "Keumgang", "Taebaek", "Pyongwon", "Sipjin", "Jitae",
            "Chonkwon", "Hansu", "Ilyeo" };
        public static string[] TKD_KR_NAME = new string[] {
            "태극 1장", "태극 2장", "태극 3장", "태극 4장", "태극 5장", "태극 6장", "태극 7장", "태극 8장",
            "고려", "금강", "태백", "평원", "십진", "지태", "천권", "한수", "일여" };

        public static string ServerIp = "";
        public static bool SingleVersion = true;
        public string videoIp = "";
        public int videoPort = -1;

        /// <summary>
        /// InGameChung picks the side that single-side score messages are stored under (true is the
        /// side that R3 and R6 fill with their first, blue, fields). InGameRound1 is passed through
        /// as the round flag. InGameHong is read only when routing B deductions while InGameChung
        /// is false.
        /// </summary>
        public string Game = "1";
        public string InGameState = GS_NOTHING;
        public bool InGameRound1 = true;
        public bool InGameChung = true;
        public bool InGameHong = true;

        public bool InDisplayScoring = false;
        public int  InDisplayScoringCount = 0;

        public int TotalGameTime = 0;
        public float UsedGameTime = 0;
        public float CurrentGameTime = 0;
        public long StartGameTime = 0;

        public string PrevTimeString = "";

        /// <summary>
        /// DispatcherTimer raises Tick on the UI thread, so Tick can touch controls without
        /// Dispatcher.Invoke.
        /// </summary>
        public DispatcherTimer BackgroundTimer = new DispatcherTimer();

        /// <summary>
        /// DoWork and RunWorkerCompleted are attached in the constructor; nothing here starts the
        /// worker.
        /// </summary>
        private readonly BackgroundWorker Worker = new BackgroundWorker();

        public int SelectedJudgeIndex = 0;

        public long TickCount = 0;

        /// <summary>
        /// One slot per judge listener, written from socket threads. A message "C3" stores "3", the
        /// text after the leading C, in that judge's slot.
        /// </summary>
        public string[] JudgeNumbers = new string[] { "", "", "", "", "", "", "" };

        /// <summary>
        /// Order matters here: Data.Init runs before anything reads the court number or the
        /// connections, and the receive loops start only after Data is ready, because their
        /// callbacks index Data.ScoringConnections straight away.
        /// </summary>
        public MainWindow() {
            InitializeComponent();

            Worker.DoWork += DoBackgroundWork;
            Worker.RunWorkerCompleted += CompleteBackgroundWork;

            Data.Init();
            sData = Data;

            // Court numbers are 1-based and the combo box is 0-based, so court 1 selects index 0.
            GameSettingGameCourt.SelectedIndex = Data.GetCourtNumber() - 1;

            // Called directly with null sender and arguments, so the handler must not rely on
            // either.
            SettingButtonClicked(null, null);

            ReloadJudgeCount();
            ReloadDisplayNoc();
            ReloadGameList();
            SetButton();

            BackgroundTimer.Tick += new EventHandler(Tick);
            // TimeSpan(days, hours, minutes, seconds, milliseconds) gives a 10 ms tick.
            BackgroundTimer.Interval = new TimeSpan(0, 0, 0, 0, 10);
            BackgroundTimer.Start();

            ServerIPLabel.Content = "Server IP : " + GetIPAddress();

            // Seven listeners, one per judge; slot i is judge number i + 1 wherever a JudgeScore
            // is looked up.
            for (int i = 0; i < 7; i++) {
                // The for-loop variable is shared across iterations, so without this copy every
                // callback would see i after the loop ended (7) and index past the seven judge
                // slots.
                int judgeIndex = i;

                // Slot i binds port 12001 + i on every local address: slot 0 uses 12001 and slot 6
                // uses 12007. UdpClient throws a SocketException here if a port is already bound.
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, 12001 + i);
                UdpClient client = new UdpClient(endPoint);
                // Declared as null first so the lambda can pass itself to BeginReceive and keep
                // the loop going.
                AsyncCallback callback = null;
                callback = (ar) => {
                    IPEndPoint ep = endPoint;
                    // EndReceive overwrites ep with the sender's address, which becomes the judge
                    // IP recorded below.
                    byte[] content = client.EndReceive(ar, ref ep);
                    string clientIp = ep.Address.ToString();
                    string received = Encoding.UTF8.GetString(content);

                    // Every datagram is recorded, whatever the game state and whether or not it
                    // parses.
                    ReceiveResponse(judgeIndex, clientIp, received);

                    if (received.StartsWith("C")) {
                        JudgeNumbers[judgeIndex] = received.Substring(1);
                    }

                    // The next receive is armed before the slow part, so this slot can take its
                    // next datagram while the UI thread handles this one.
                    client.BeginReceive(callback, null);

                    // 감점 받은 점수에 대해서 걸러내기
                    if (
                        !received.StartsWith("C") && received != "R" &&
                        !received.StartsWith("B-0.1") && !received.StartsWith("B-0.3") && !received.StartsWith("B+0.1") && !received.StartsWith("B+0.3") &&
                        !received.StartsWith("R-0.1") && !received.StartsWith("R-0.3") && !received.StartsWith("R+0.1") && !received.StartsWith("R+0.3")) {
                        // "R" is sent back for everything except messages starting with C, the
                        // exact message "R", and the eight deduction prefixes. A message such as
                        // "R2..." therefore gets a reply; "R-0.1..." does not, because the
                        // explicit prefix list matches it.
                        SendResponse(judgeIndex, "R");
                    }

                    if (Data.SelectedGameInfo != null && (InGameState == GS_READY || InGameState == GS_START || InGameState == GS_STOP || InGameState == GS_SCORED)) {
                        // Invoke blocks this socket thread until the UI thread has run the action,
                        // which is where JudgeScore records and ReloadInGame are touched. Inside
                        // it, "return" abandons only this action; the prefixes are exclusive, so
                        // no other branch is lost.
                        Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => {
                            if (received.StartsWith("R2")) {
                                // Four numbers after the first four characters, split on '^', with
                                // an optional fifth field kept as the log. All four go to the
                                // current side's CA1 and CP1 to CP3.
                                string[] scores = GetScoreFields(received, 4);
                                if (scores == null) return;
                                string redA1 = scores[0].Trim();
                                string redP1 = scores[1].Trim();
                                string redP2 = scores[2].Trim();
                                string redP3 = scores[3].Trim();
                                string log = "";
                                if (scores.Length > 4) {
                                    log = scores[4].Trim();
                                }

                                // Looks up the score for the current side, the current round, and
                                // judge number judgeIndex + 1. An existing record is updated in
                                // place; otherwise a new one is created and stored with
                                // SetJudgeScore.
                                JudgeScore score = Data.SelectedGameInfo.GetJudgeScore(InGameChung, InGameRound1, judgeIndex + 1);
                                if (score != null) {
                                    // Scores are stored as integer tenths. The added 0.1 stops
                                    // truncation from losing a tenth when a value such as 8.7,
                                    // multiplied by 10 in floating point, lands just under 87;
                                    // "8.7" becomes 87.
                                    score.CA1_R1 = (int)(float.Parse(redA1) * 10 + 0.1);
                                    score.CP1_R1 = (int)(float.Parse(redP1) * 10 + 0.1);
                                    score.CP2_R1 = (int)(float.Parse(redP2) * 10 + 0.1);
                                    score.CP3_R1 = (int)(float.Parse(redP3) * 10 + 0.1);
                                    score.Log = log;
                                } else {
                                    score = new JudgeScore();
                                    score.CA1_R1 = (int)(float.Parse(redA1) * 10 + 0.1);
                                    score.CP1_R1 = (int)(float.Parse(redP1) * 10 + 0.1);
                                    score.CP2_R1 = (int)(float.Parse(redP2) * 10 + 0.1);
                                    score.CP3_R1 = (int)(float.Parse(redP3) * 10 + 0.1);
                                    score.Log = log;

                                    Data.SelectedGameInfo.SetJudgeScore(InGameChung, InGameRound1, score, judgeIndex + 1);
                                }

                                // Refreshes the in-game view after each accepted message.
                                ReloadInGame();
                            }

                            if (received.StartsWith("R5")) {
                                // Five numbers: CA1, CA2 and CP1 to CP3 of the current side, with
                                // an optional sixth field as the log.
                                string[] scores = GetScoreFields(received, 5);
                                if (scores == null) return;
                                string blueA1 = scores[0].Trim();
                                string blueA2 = scores[1].Trim();
                                string blueP1 = scores[2].Trim();
                                string blueP2 = scores[3].Trim();
                                string blueP3 = scores[4].Trim();
                                string log = "";
                                if (scores.Length > 5) {
                                    log = scores[5].Trim();
                                }

                                JudgeScore score = Data.SelectedGameInfo.GetJudgeScore(InGameChung, InGameRound1, judgeIndex + 1);
                                if (score != null) {
                                    score.CA1_R1 = (int)(float.Parse(blueA1) * 10 + 0.1);
                                    score.CA2_R1 = (int)(float.Parse(blueA2) * 10 + 0.1);
                                    score.CP1_R1 = (int)(float.Parse(blueP1) * 10 + 0.1);
                                    score.CP2_R1 = (int)(float.Parse(blueP2) * 10 + 0.1);
                                    score.CP3_R1 = (int)(float.Parse(blueP3) * 10 + 0.1);
                                    score.Log = log;
                                } else {
                                    score = new JudgeScore();
                                    score.CA1_R1 = (int)(float.Parse(blueA1) * 10 + 0.1);
                                    score.CA2_R1 = (int)(float.Parse(blueA2) * 10 + 0.1);
                                    score.CP1_R1 = (int)(float.Parse(blueP1) * 10 + 0.1);
                                    score.CP2_R1 = (int)(float.Parse(blueP2) * 10 + 0.1);
                                    score.CP3_R1 = (int)(float.Parse(blueP3) * 10 + 0.1);
                                    score.Log = log;

                                    Data.SelectedGameInfo.SetJudgeScore(InGameChung, InGameRound1, score, judgeIndex + 1);
                                }

                                ReloadInGame();
                            }

                            if (received.StartsWith("R3")) {
                                // Carries both sides at once, so InGameChung is ignored: fields 0
                                // to 3 go to side true and fields 4 to 7 to side false. The
                                // optional ninth field is stored as Log on the side-true record
                                // only; the side-false record keeps its previous Log.
                                string[] scores = GetScoreFields(received, 8);
                                if (scores == null) return;
                                string blueA1 = scores[0].Trim();
                                string blueP1 = scores[1].Trim();
                                string blueP2 = scores[2].Trim();
                                string blueP3 = scores[3].Trim();
                                string redA1 = scores[4].Trim();
                                string redP1 = scores[5].Trim();
                                string redP2 = scores[6].Trim();
                                string redP3 = scores[7].Trim();
                                string log = "";
                                if (scores.Length > 8) {
                                    log = scores[8].Trim();
                                }

                                JudgeScore scoreBlue = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, judgeIndex + 1);
                                if (scoreBlue != null) {
                                    scoreBlue.CA1_R1 = (int)(float.Parse(blueA1) * 10 + 0.1);
                                    scoreBlue.CP1_R1 = (int)(float.Parse(blueP1) * 10 + 0.1);
                                    scoreBlue.CP2_R1 = (int)(float.Parse(blueP2) * 10 + 0.1);
                                    scoreBlue.CP3_R1 = (int)(float.Parse(blueP3) * 10 + 0.1);
                                    scoreBlue.Log = log;
                                } else {
                                    scoreBlue = new JudgeScore();
                                    scoreBlue.CA1_R1 = (int)(float.Parse(blueA1) * 10 + 0.1);
                                    scoreBlue.CP1_R1 = (int)(float.Parse(blueP1) * 10 + 0.1);
                                    scoreBlue.CP2_R1 = (int)(float.Parse(blueP2) * 10 + 0.1);
                                    scoreBlue.CP3_R1 = (int)(float.Parse(blueP3) * 10 + 0.1);
                                    scoreBlue.Log = log;

                                    Data.SelectedGameInfo.SetJudgeScore(true, InGameRound1, scoreBlue, judgeIndex + 1);
                                }

                                JudgeScore scoreRed = Data.SelectedGameInfo.GetJudgeScore(false, InGameRound1, judgeIndex + 1);
                                if (scoreRed != null) {
                                    scoreRed.CA1_R1 = (int)(float.Parse(redA1) * 10 + 0.1);
                                    scoreRed.CP1_R1 = (int)(float.Parse(redP1) * 10 + 0.1);
                                    scoreRed.CP2_R1 = (int)(float.Parse(redP2) * 10 + 0.1);
                                    scoreRed.CP3_R1 = (int)(float.Parse(redP3) * 10 + 0.1);
                                } else {
                                    scoreRed = new JudgeScore();
                                    scoreRed.CA1_R1 = (int)(float.Parse(redA1) * 10 + 0.1);
                                    scoreRed.CP1_R1 = (int)(float.Parse(redP1) * 10 + 0.1);
                                    scoreRed.CP2_R1 = (int)(float.Parse(redP2) * 10 + 0.1);
                                    scoreRed.CP3_R1 = (int)(float.Parse(redP3) * 10 + 0.1);

                                    Data.SelectedGameInfo.SetJudgeScore(false, InGameRound1, scoreRed, judgeIndex + 1);
                                }

                                ReloadInGame();
                            }

                            if (received.StartsWith("R6")) {
                                // Ten numbers, five per side: fields 0 to 4 fill CA1, CA2 and CP1
                                // to CP3 of side true, and fields 5 to 9 fill the same fields on
                                // side false. As with R3, only side true gets the log.
                                string[] scores = GetScoreFields(received, 10);
                                if (scores == null) return;
                                string blueA1 = scores[0].Trim();
                                string blueA2 = scores[1].Trim();
                                string blueP1 = scores[2].Trim();
                                string blueP2 = scores[3].Trim();
                                string blueP3 = scores[4].Trim();
                                string redA1 = scores[5].Trim();
                                string redA2 = scores[6].Trim();
                                string redP1 = scores[7].Trim();
                                string redP2 = scores[8].Trim();
                                string redP3 = scores[9].Trim();
                                string log = "";
                                if (scores.Length > 10) {
                                    log = scores[10].Trim();
                                }

                                JudgeScore scoreBlue = Data.SelectedGameInfo.GetJudgeScore(true, InGameRound1, judgeIndex + 1);
                                if (scoreBlue != null) {
                                    scoreBlue.CA1_R1 = (int)(float.Parse(blueA1) * 10 + 0.1);
                                    scoreBlue.CA2_R1 = (int)(float.Parse(blueA2) * 10 + 0.1);
                                    scoreBlue.CP1_R1 = (int)(float.Parse(blueP1) * 10 + 0.1);
                                    scoreBlue.CP2_R1 = (int)(float.Parse(blueP2) * 10 + 0.1);
                                    scoreBlue.CP3_R1 = (int)(float.Parse(blueP3) * 10 + 0.1);
                                    scoreBlue.Log = log;
                                } else {
                                    scoreBlue = new JudgeScore();
                                    scoreBlue.CA1_R1 = (int)(float.Parse(blueA1) * 10 + 0.1);
                                    scoreBlue.CA2_R1 = (int)(float.Parse(blueA2) * 10 + 0.1);
                                    scoreBlue.CP1_R1 = (int)(float.Parse(blueP1) * 10 + 0.1);
                                    scoreBlue.CP2_R1 = (int)(float.Parse(blueP2) * 10 + 0.1);
                                    scoreBlue.CP3_R1 = (int)(float.Parse(blueP3) * 10 + 0.1);
                                    scoreBlue.Log = log;

                                    Data.SelectedGameInfo.SetJudgeScore(true, InGameRound1, scoreBlue, judgeIndex + 1);
                                }

                                JudgeScore scoreRed = Data.SelectedGameInfo.GetJudgeScore(false, InGameRound1, judgeIndex + 1);
                                if (scoreRed != null) {
                                    scoreRed.CA1_R1 = (int)(float.Parse(redA1) * 10 + 0.1);
                                    scoreRed.CA2_R1 = (int)(float.Parse(redA2) * 10 + 0.1);
                                    scoreRed.CP1_R1 = (int)(float.Parse(redP1) * 10 + 0.1);
                                    scoreRed.CP2_R1 = (int)(float.Parse(redP2) * 10 + 0.1);
                                    scoreRed.CP3_R1 = (int)(float.Parse(redP3) * 10 + 0.1);
                                } else {
                                    scoreRed = new JudgeScore();
                                    scoreRed.CA1_R1 = (int)(float.Parse(redA1) * 10 + 0.1);
                                    scoreRed.CA2_R1 = (int)(float.Parse(redA2) * 10 + 0.1);
                                    scoreRed.CP1_R1 = (int)(float.Parse(redP1) * 10 + 0.1);
                                    scoreRed.CP2_R1 = (int)(float.Parse(redP2) * 10 + 0.1);
                                    scoreRed.CP3_R1 = (int)(float.Parse(redP3) * 10 + 0.1);

                                    Data.SelectedGameInfo.SetJudgeScore(false, InGameRound1, scoreRed, judgeIndex + 1);
                                }

                                ReloadInGame();
                            }

                            if (received.StartsWith("R4")) {
                                // Ten numbers for the current side: the first six fill FA1 to FA6
                                // and the last four FP1 to FP4, with an optional eleventh field as
                                // the log.
                                string[] scores = GetScoreFields(received, 10);
                                if (scores == null) return;
                                string redA1 = scores[0].Trim();
                                string redA2 = scores[1].Trim();
                                string redA3 = scores[2].Trim();
                                string redA4 = scores[3].Trim();
                                string redA5 = scores[4].Trim();
                                string redA6 = scores[5].Trim();
                                string redP1 = scores[6].Trim();
                                string redP2 = scores[7].Trim();
                                string redP3 = scores[8].Trim();
                                string redP4 = scores[9].Trim();
                                string log = "";
                                if (scores.Length > 10) {
                                    log = scores[10].Trim();
                                }

                                JudgeScore score = Data.SelectedGameInfo.GetJudgeScore(InGameChung, InGameRound1, judgeIndex + 1);
                                if (score != null) {
                                    score.FA1_R1 = (int)(float.Parse(redA1) * 10 + 0.1);
                                    score.FA2_R1 = (int)(float.Parse(redA2) * 10 + 0.1);
                                    score.FA3_R1 = (int)(float.Parse(redA3) * 10 + 0.1);
                                    score.FA4_R1 = (int)(float.Parse(redA4) * 10 + 0.1);
                                    score.FA5_R1 = (int)(float.Parse(redA5) * 10 + 0.1);
                                    score.FA6_R1 = (int)(float.Parse(redA6) * 10 + 0.1);
                                    score.FP1_R1 = (int)(float.Parse(redP1) * 10 + 0.1);
                                    score.FP2_R1 = (int)(float.Parse(redP2) * 10 + 0.1);
                                    score.FP3_R1 = (int)(float.Parse(redP3) * 10 + 0.1);
                                    score.FP4_R1 = (int)(float.Parse(redP4) * 10 + 0.1);
                                    score.Log = log;
                                } else {
                                    score = new JudgeScore();
                                    score.FA1_R1 = (int)(float.Parse(redA1) * 10 + 0.1);
                                    score.FA2_R1 = (int)(float.Parse(redA2) * 10 + 0.1);
                                    score.FA3_R1 = (int)(float.Parse(redA3) * 10 + 0.1);
                                    score.FA4_R1 = (int)(float.Parse(redA4) * 10 + 0.1);
                                    score.FA5_R1 = (int)(float.Parse(redA5) * 10 + 0.1);
                                    score.FA6_R1 = (int)(float.Parse(redA6) * 10 + 0.1);
                                    score.FP1_R1 = (int)(float.Parse(redP1) * 10 + 0.1);
                                    score.FP2_R1 = (int)(float.Parse(redP2) * 10 + 0.1);
                                    score.FP3_R1 = (int)(float.Parse(redP3) * 10 + 0.1);
                                    score.FP4_R1 = (int)(float.Parse(redP4) * 10 + 0.1);
                                    score.Log = log;

                                    Data.SelectedGameInfo.SetJudgeScore(InGameChung, InGameRound1, score, judgeIndex + 1);
                                }

                                ReloadInGame();
                            }

                            // 감점
                            if (received.StartsWith("B-0.1")) {
                                // A B-prefixed deduction is shown on whichever side is active: as
                                // "B" when InGameChung is set, as "R" when only InGameHong is set,
                                // and not at all when neither is.
                                if (InGameChung)
                                    AddDisplayPoint(judgeIndex, "B-0.1");
                                else if (InGameHong)
                                    AddDisplayPoint(judgeIndex, "R-0.1");
                            }
                            if (received.StartsWith("B-0.3")) {
                                if (InGameChung)
                                    AddDisplayPoint(judgeIndex, "B-0.3");
                                else if (InGameHong)
                                    AddDisplayPoint(judgeIndex, "R-0.3");
                            }

                            // R-prefixed deductions are always shown on the R side, without
                            // checking the current side flags.
                            if (received.StartsWith("R-0.1")) {
                                AddDisplayPoint(judgeIndex, "R-0.1");
                            }
                            if (received.StartsWith("R-0.3")) {
                                AddDisplayPoint(judgeIndex, "R-0.3");
                            }

                            // Any deduction or addition message may carry running totals after
                            // '^'. The "+" forms reach only this block; they add no display point.
                            if (received.StartsWith("B-0.1") || received.StartsWith("B-0.3") ||
                                received.StartsWith("B+0.1") || received.StartsWith("B+0.3") ||
                                received.StartsWith("R-0.1") || received.StartsWith("R-0.3") ||
                                received.StartsWith("R+0.1") || received.StartsWith("R+0.3")) {
                                string[] scores = received.Split(new[] { '^' });
                                // Three parts carry blue then red totals: "B-0.1^7.5^7.2" shows
                                // 7.5 for B and 7.2 for R.
                                if (scores.Length == 3) {
                                    string blue = scores[1];
                                    AddDisplayScore(judgeIndex, "B", blue);

                                    string red = scores[2];
                                    AddDisplayScore(judgeIndex, "R", red);
                                }
                                
                                // Two parts carry one total for the active side: "B+0.3^8.1" shows
                                // 8.1 for B when InGameChung is set, else for R when InGameHong is
                                // set. Other part counts show no total.
                                if (scores.Length == 2) {
                                    string point = scores[1];
                                    if (InGameChung)
                                        AddDisplayScore(judgeIndex, "B", point);
                                    else if (InGameHong)
                                        AddDisplayScore(judgeIndex, "R", point);
                                }
                            }
                        }));
                    }
                };
                // Starts each slot's receive loop; every later receive is armed from inside the
                // callback.
                client.BeginReceive(callback, null);
            }

            // Both monitor windows are built after the listeners have started and are handed this
            // window through SetDisplay.
            monitorWindow = new MonitorWindow();
            monitorWindow.SetDisplay(this);

            monitorWindow2 = new MonitorWindow2();
            monitorWindow2.SetDisplay(this);

            // Language and version-specific UI setup run last, after all controls and monitor
            // windows exist.
            SetLanguage();
            SetForVersion();
        }

        /// <summary>
        /// Runs on the socket thread, not the UI thread, for every datagram. judgeIndex is 0 to 6,
        /// matching the listener slot and the ScoringConnections index.
        /// </summary>
        private void ReceiveResponse(int judgeIndex, string clientIp, string data) {
            Debug.WriteLine("score no = " + judgeIndex + ",  receive ip = " + clientIp + ", data = " + data);
            Data.ScoringConnections[judgeIndex].Receive(clientIp, data);
        }

        /// <summary>
        /// Validates a score message before any float.Parse runs. It returns null if the text is
        /// shorter than four characters, has fewer than count '^'-separated fields after its first
        /// four characters, or if any of the first count fields is not a float; fields after count,
        /// such as the log, are not checked. With count 4, a tail of "8.5^7.0^6.5^9.0^ok" returns
        /// five fields, and "8.5^7.0^x^9.0" returns null.
        /// </summary>
        private static string[] GetScoreFields(string received, int count) {
            if (received.Length < 4) return null;
            string[] fields = received.Substring(4).Split(new[] { '^' });
            if (fields.Length < count) return null;
            float value;
            for (int i = 0; i < count; i++) {
                if (!float.TryParse(fields[i].Trim(), out value)) return null;
            }
            return fields;
        }

        /// <summary>
        /// Sends the same data to each of the seven slots whose judge IP has been recorded; slots
        /// with a null or empty ScoringIp are skipped.
        /// </summary>
        private void SendResponses(string data) {
            for (int i = 0; i < 7; i++) {
                if (Data.ScoringConnections[i].ScoringIp != null && Data.ScoringConnections[i].ScoringIp != "") {
                    SendResponse(i, data);
                }
            }
        }
    }
}
