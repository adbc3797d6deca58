/*
 * Builds one caret-separated ready message for the selected game and sends it out; it also holds a
 * UDP send helper and a quote-escaping helper. SendReady reads Data.SelectedGameInfo, the flags
 * InGameRound1 and InGameChung, and the selected round combo box. It joins these values with " ^ "
 * between fields and passes the result to SendResponses. Every message ends with server address
 * fields and an insert statement text whose values pass through EscapeSqlLiteral. SendResponse
 * sends through the shared UdpClient in the Sender field, which is created on first use.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MessageBox = System.Windows.MessageBox;


namespace TKD_OP
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow 
    {
        /// <summary>
        /// Chooses a prefix and field layout from SelectedGameInfo.Game, and for codes 2 and 5 also
        /// from GetTournamentOrder: 1 gives R2 and 4 gives R5; 2 gives R3 for order 1 and R2
        /// otherwise; 5 gives R6 for order 1 and R5 otherwise; 3 gives R4. The Game checks exclude
        /// each other and the order checks are opposites, so one message is sent per call as long
        /// as GetTournamentOrder answers the same both times. Any other Game value sends nothing.
        /// Each branch reads WPF combo boxes, so this must run on the UI thread.
        /// </summary>
        private void SendReady()
        {
            if (Data.SelectedGameInfo.Game == "1") // 품새
            {
                // The first field joins GameType and GameCategory with a slash. With A and B the
                // message so far reads R2 ^ A/B, and every later field is appended the same way.
                string command0 = "R2";
                command0 += " ^ " + Data.SelectedGameInfo.GameType + "/" + Data.SelectedGameInfo.GameCategory;
                command0 += " ^ " + Data.SelectedGameInfo.GamePhase;
                command0 += " ^ " + Data.SelectedGameInfo.GameNo2;
                // A fixed literal field that every branch places in this same position.
                command0 += " ^ " + "????";
                command0 += " ^ " + Data.SelectedGameInfo.GameDivision;
                // Round field: 1 while InGameRound1 is true, 2 otherwise. The same flag later
                // picks which round combo box is read and sets the GAME_ROUND value in the insert
                // text.
                command0 += " ^ " + (InGameRound1 ? "1" : "2");

                command0 += " ^ " + GetTotalTime();
                command0 += " ^ " + Data.SelectedGameInfo.ChungNOC;
                command0 += " ^ " + Data.SelectedGameInfo.ChungTeam;
                command0 += " ^ " + getChungName(Data.SelectedGameInfo);
                // Takes the Content of the selected ComboBoxItem in the current round's combo box.
                // If nothing is selected, or the selected value is not a ComboBoxItem, the cast or
                // member access throws and no message is sent.
                if (InGameRound1) {
                            command0 += " ^ " + ((ComboBoxItem)RoundComboBox1.SelectedValue).Content;
                        }
                        else {
                            command0 += " ^ " + ((ComboBoxItem)RoundComboBox2.SelectedValue).Content;
                        }
                // Sends NOC when Data.IsDisplayNocFlag is true, otherwise TEAM.
                command0 += " ^ " + (Data.IsDisplayNocFlag() ? "NOC" : "TEAM");

                // round repeats the round field as the quoted GAME_ROUND value in the insert text.
                var round= (InGameRound1 ? "1" : "2");
                var  IP = ServerIp;
                // IP comes from ServerIp, PORT is the fixed text 1521, and TKDP_MS is empty for
                // this kind of game. These three fields, then the insert text, form the last four
                // fields of the message.
                string PORT = "1521";
                string TKDP_MS ="";
                // The insert text names twelve columns but carries quoted values for only the
                // first eight, TOUR_CODE through GAME_ROUND; after them come the marker !@! and
                // the closing parenthesis. Each value except round passes through
                // EscapeSqlLiteral, so any quote inside a value is doubled. round is left as is
                // because it can only be 1 or 2. For TOUR_CODE T1 and TOUR_CNT 3 the values part
                // starts with ( 'T1', '3',
                string INSERT_QUERY = "insert into tkdpmsersltd2_log "+ "(TOUR_CODE "+",TOUR_CNT "+",FLD_CODE "+",PART_CODE "+",DEP_CODE "+",STAGE_CODE "+",GAME_CODE "+",GAME_ROUND "+ ",BR_GUBUN "+",REFEREE "+",INPUT_TIME "+",JUMSU " +") "+ " values ( "+"'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CODE) +"', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CNT) +"', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameTypeCode) +"'," +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameCategoryCode) +"', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameDivisionCode) +"', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.GamePhaseCode) +"', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameNo) +"', " +"'" + round +"', " +"!@!"+")";
                command0 += " ^ " + IP;
                command0 += " ^ " + PORT;
                command0 += " ^ " + TKDP_MS;
                command0 += " ^ " + INSERT_QUERY;
                // The whole message goes out in one SendResponses call; nothing is returned or
                // checked here.
                SendResponses(command0);
            } 
            // Same fields in the same order as the code 1 branch; only the prefix differs, R5
            // here.
            if (Data.SelectedGameInfo.Game == "4") // 1v1
            {
                string command0 = "R5";
                command0 += " ^ " + Data.SelectedGameInfo.GameType + "/" + Data.SelectedGameInfo.GameCategory;
                command0 += " ^ " + Data.SelectedGameInfo.GamePhase;
                command0 += " ^ " + Data.SelectedGameInfo.GameNo2;
                command0 += " ^ " + "????";
                command0 += " ^ " + Data.SelectedGameInfo.GameDivision;
                command0 += " ^ " + (InGameRound1 ? "1" : "2");

                command0 += " ^ " + GetTotalTime();
                command0 += " ^ " + Data.SelectedGameInfo.ChungNOC;
                command0 += " ^ " + Data.SelectedGameInfo.ChungTeam;
                command0 += " ^ " + getChungName(Data.SelectedGameInfo);

                if (InGameRound1)
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox1.SelectedValue).Content;
                }
                else
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox2.SelectedValue).Content;
                }
                command0 += " ^ " + (Data.IsDisplayNocFlag() ? "NOC" : "TEAM");
                var round = (InGameRound1 ? "1" : "2");
                var IP = ServerIp;
                string PORT = "1521";
                string TKDP_MS = "";
                string INSERT_QUERY = "insert into tkdpmsersltd2_log " + "(TOUR_CODE "+",TOUR_CNT "+",FLD_CODE " + ",PART_CODE " + ",DEP_CODE "+",STAGE_CODE "+",GAME_CODE "+",GAME_ROUND "+ ",BR_GUBUN "+",REFEREE "+",INPUT_TIME "+",JUMSU " + ") " + " values ( " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CODE) + "', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CNT) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameTypeCode) + "'," + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameCategoryCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameDivisionCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GamePhaseCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameNo) + "', " + "'" + round + "', " + "!@!" + ")";
                command0 += " ^ " + IP;
                command0 += " ^ " + PORT;
                command0 += " ^ " + TKDP_MS;
                command0 += " ^ " + INSERT_QUERY;

                SendResponses(command0);
            }
            // Code 2 with order 1: after the NOC/TEAM flag the message adds the Hong NOC, team and
            // name. It therefore carries both sides, with Chung before the round name and Hong at
            // the end of the display fields.
            if (Data.SelectedGameInfo.Game == "2" && Data.GetTournamentOrder() == "1")  // 겨루기 개인전
            {
                string command0 = "R3";
                command0 += " ^ " + Data.SelectedGameInfo.GameType + "/" + Data.SelectedGameInfo.GameCategory;
                command0 += " ^ " + Data.SelectedGameInfo.GamePhase;
                command0 += " ^ " + Data.SelectedGameInfo.GameNo2;
                command0 += " ^ " + "????";
                command0 += " ^ " + Data.SelectedGameInfo.GameDivision;
                command0 += " ^ " + (InGameRound1 ? "1" : "2");

                command0 += " ^ " + GetTotalTime();
                command0 += " ^ " + Data.SelectedGameInfo.ChungNOC;
                command0 += " ^ " + Data.SelectedGameInfo.ChungTeam;
                command0 += " ^ " + getChungName(Data.SelectedGameInfo);

                if (InGameRound1)
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox1.SelectedValue).Content;
                }
                else
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox2.SelectedValue).Content;
                }
                command0 += " ^ " + (Data.IsDisplayNocFlag() ? "NOC" : "TEAM");

                command0 += " ^ " + Data.SelectedGameInfo.HongNOC;
                command0 += " ^ " + Data.SelectedGameInfo.HongTeam;
                command0 += " ^ " + getHongName(Data.SelectedGameInfo);
                
                var round = (InGameRound1 ? "1" : "2");
                var IP = ServerIp;
                string PORT = "1521";
                string TKDP_MS = "";
                string INSERT_QUERY = "insert into tkdpmsersltd2_log " + "(TOUR_CODE " + ",TOUR_CNT " + ",FLD_CODE " + ",PART_CODE " + ",DEP_CODE " + ",STAGE_CODE " + ",GAME_CODE " + ",GAME_ROUND " + ",BR_GUBUN " + ",REFEREE " + ",INPUT_TIME " + ",JUMSU " + ") " + " values ( " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CODE) + "', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CNT) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameTypeCode) + "'," + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameCategoryCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameDivisionCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GamePhaseCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameNo) + "', " + "'" + round + "', " + "!@!" + ")";
                command0 += " ^ " + IP;
                command0 += " ^ " + PORT;
                command0 += " ^ " + TKDP_MS;
                command0 += " ^ " + INSERT_QUERY;
                SendResponses(command0);
            }
            // Code 2 with any other order sends R2 with the same field count and order as the code
            // 1 message. Here, though, the three competitor fields hold either the Chung side or
            // the Hong side.
            if (Data.SelectedGameInfo.Game == "2" && Data.GetTournamentOrder() != "1")  // 겨루기 단체전
            {
                string command0 = "R2";
                command0 += " ^ " + Data.SelectedGameInfo.GameType + "/" + Data.SelectedGameInfo.GameCategory;
                command0 += " ^ " + Data.SelectedGameInfo.GamePhase;
                command0 += " ^ " + Data.SelectedGameInfo.GameNo2;
                command0 += " ^ " + "????";
                command0 += " ^ " + Data.SelectedGameInfo.GameDivision;
                command0 += " ^ " + (InGameRound1 ? "1" : "2");
                command0 += " ^ " + GetTotalTime();
                // InGameChung selects the side: the Chung trio when true, the Hong trio otherwise.
                // The same flag sets TKDP_MS below, so the two always agree.
                if (InGameChung)
                {
                    command0 += " ^ " + Data.SelectedGameInfo.ChungNOC;
                    command0 += " ^ " + Data.SelectedGameInfo.ChungTeam;
                    command0 += " ^ " + getChungName(Data.SelectedGameInfo);
                }
                else
                {
                    command0 += " ^ " + Data.SelectedGameInfo.HongNOC;
                    command0 += " ^ " + Data.SelectedGameInfo.HongTeam;
                    command0 += " ^ " + getHongName(Data.SelectedGameInfo);
                }
                if (InGameRound1)
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox1.SelectedValue).Content;
                }
                else
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox2.SelectedValue).Content;
                }
                command0 += " ^ " + (Data.IsDisplayNocFlag() ? "NOC" : "TEAM");

                var round = (InGameRound1 ? "1" : "2");
                var IP = ServerIp;
                string PORT = "1521";
                // TKDP_MS marks the side: C when InGameChung is true, H otherwise. The branches
                // that send only the Chung fields leave it empty.
                string TKDP_MS = (InGameChung ? "C" : "H");
                string INSERT_QUERY = "insert into tkdpmsersltd2_log " + "(TOUR_CODE " + ",TOUR_CNT " + ",FLD_CODE " + ",PART_CODE " + ",DEP_CODE " + ",STAGE_CODE " + ",GAME_CODE " + ",GAME_ROUND " + ",BR_GUBUN " + ",REFEREE " + ",INPUT_TIME " + ",JUMSU " + ") " + " values ( " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CODE) + "', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CNT) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameTypeCode) + "'," + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameCategoryCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameDivisionCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GamePhaseCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameNo) + "', " + "'" + round + "', " + "!@!" + ")";
                command0 += " ^ " + IP;
                command0 += " ^ " + PORT;
                command0 += " ^ " + TKDP_MS;
                command0 += " ^ " + INSERT_QUERY;

                SendResponses(command0);
            }
            // Code 5 with order 1 has the same layout as the code 2 order 1 branch, with both
            // sides, under prefix R6.
            if (Data.SelectedGameInfo.Game == "5" && Data.GetTournamentOrder() == "1")
            {
                string command0 = "R6";
                command0 += " ^ " + Data.SelectedGameInfo.GameType + "/" + Data.SelectedGameInfo.GameCategory;
                command0 += " ^ " + Data.SelectedGameInfo.GamePhase;
                command0 += " ^ " + Data.SelectedGameInfo.GameNo2;
                command0 += " ^ " + "????";
                command0 += " ^ " + Data.SelectedGameInfo.GameDivision;
                command0 += " ^ " + (InGameRound1 ? "1" : "2");

                command0 += " ^ " + GetTotalTime();
                command0 += " ^ " + Data.SelectedGameInfo.ChungNOC;
                command0 += " ^ " + Data.SelectedGameInfo.ChungTeam;
                command0 += " ^ " + getChungName(Data.SelectedGameInfo);

                if (InGameRound1)
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox1.SelectedValue).Content;
                }
                else
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox2.SelectedValue).Content;
                }
                command0 += " ^ " + (Data.IsDisplayNocFlag() ? "NOC" : "TEAM");

                command0 += " ^ " + Data.SelectedGameInfo.HongNOC;
                command0 += " ^ " + Data.SelectedGameInfo.HongTeam;
                command0 += " ^ " + getHongName(Data.SelectedGameInfo);
                
                var round = (InGameRound1 ? "1" : "2");
                var IP = ServerIp;
                string PORT = "1521";
                string TKDP_MS = "";
                string INSERT_QUERY = "insert into tkdpmsersltd2_log " + "(TOUR_CODE "+",TOUR_CNT "+",FLD_CODE " + ",PART_CODE " + ",DEP_CODE "+",STAGE_CODE "+",GAME_CODE "+",GAME_ROUND "+ ",BR_GUBUN "+",REFEREE "+",INPUT_TIME "+",JUMSU " + ") " + " values ( " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CODE) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CNT) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameTypeCode) + "'," + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameCategoryCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameDivisionCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GamePhaseCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameNo) + "', " + "'" + round + "', " + "!@!" + ")";
                command0 += " ^ " + IP;
                command0 += " ^ " + PORT;
                command0 += " ^ " + TKDP_MS;
                command0 += " ^ " + INSERT_QUERY;
                SendResponses(command0);
            }
            // Code 5 with any other order matches the code 2 branch for other orders, but under
            // prefix R5, which the code 4 branch also uses. The two R5 messages have the same
            // field count. They differ only in that this one may carry the Hong side and sends C
            // or H in TKDP_MS instead of an empty field.
            if (Data.SelectedGameInfo.Game == "5" && Data.GetTournamentOrder() != "1")
            {
                string command0 = "R5";
                command0 += " ^ " + Data.SelectedGameInfo.GameType + "/" + Data.SelectedGameInfo.GameCategory;
                command0 += " ^ " + Data.SelectedGameInfo.GamePhase;
                command0 += " ^ " + Data.SelectedGameInfo.GameNo2;
                command0 += " ^ " + "????";
                command0 += " ^ " + Data.SelectedGameInfo.GameDivision;
                command0 += " ^ " + (InGameRound1 ? "1" : "2");
                command0 += " ^ " + GetTotalTime();
                if (InGameChung)
                {
                    command0 += " ^ " + Data.SelectedGameInfo.ChungNOC;
                    command0 += " ^ " + Data.SelectedGameInfo.ChungTeam;
                    command0 += " ^ " + getChungName(Data.SelectedGameInfo);
                }
                else
                {
                    command0 += " ^ " + Data.SelectedGameInfo.HongNOC;
                    command0 += " ^ " + Data.SelectedGameInfo.HongTeam;
                    command0 += " ^ " + getHongName(Data.SelectedGameInfo);
                }
                if (InGameRound1)
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox1.SelectedValue).Content;
                }
                else
                {
                    command0 += " ^ " + ((ComboBoxItem)RoundComboBox2.SelectedValue).Content;
                }
                command0 += " ^ " + (Data.IsDisplayNocFlag() ? "NOC" : "TEAM");

                var round = (InGameRound1 ? "1" : "2");
                var IP = ServerIp;
                string PORT = "1521";
                string TKDP_MS = (InGameChung ? "C" : "H");
                string INSERT_QUERY = "insert into tkdpmsersltd2_log " + "(TOUR_CODE " + ",TOUR_CNT " + ",FLD_CODE " + ",PART_CODE " + ",DEP_CODE " + ",STAGE_CODE " + ",GAME_CODE " + ",GAME_ROUND " + ",BR_GUBUN " + ",REFEREE " + ",INPUT_TIME " + ",JUMSU " + ") " + " values ( " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CODE) + "', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CNT) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameTypeCode) + "'," + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameCategoryCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameDivisionCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GamePhaseCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameNo) + "', " + "'" + round + "', " + "!@!" + ")";
                command0 += " ^ " + IP;
                command0 += " ^ " + PORT;
                command0 += " ^ " + TKDP_MS;
                command0 += " ^ " + INSERT_QUERY;
                SendResponses(command0);
            }
            // Code 3 uses prefix R4 and sends only the Chung side.
            if (Data.SelectedGameInfo.Game == "3")
            {
                string command0 = "R4";
                command0 += " ^ " + Data.SelectedGameInfo.GameType + "/" + Data.SelectedGameInfo.GameCategory;
                command0 += " ^ " + Data.SelectedGameInfo.GamePhase;
                command0 += " ^ " + Data.SelectedGameInfo.GameNo2;
                command0 += " ^ " + "????";
                command0 += " ^ " + Data.SelectedGameInfo.GameDivision;
                command0 += " ^ " + (InGameRound1 ? "1" : "2");

                command0 += " ^ " + GetTotalTime();
                command0 += " ^ " + Data.SelectedGameInfo.ChungNOC;
                command0 += " ^ " + Data.SelectedGameInfo.ChungTeam;
                command0 += " ^ " + getChungName(Data.SelectedGameInfo);

                // No round combo box is read here. The round-name position holds a fixed event
                // name, in English when Data.IsLanguageEn is true and in Korean otherwise.
                // InGameRound1 still sets the round field and GAME_ROUND.
                if (Data.IsLanguageEn())
                    command0 += " ^ " + "Freestyle";
                else
                    command0 += " ^ " + "자유품새";
                command0 += " ^ " + (Data.IsDisplayNocFlag() ? "NOC" : "TEAM");

                var round = (InGameRound1 ? "1" : "2");
                var IP = ServerIp;
                string PORT = "1521";
                string TKDP_MS = "";
                string INSERT_QUERY = "insert into tkdpmsersltd2_log " + "(TOUR_CODE " + ",TOUR_CNT " + ",FLD_CODE " + ",PART_CODE " + ",DEP_CODE " + ",STAGE_CODE " + ",GAME_CODE " + ",GAME_ROUND " + ",BR_GUBUN " + ",REFEREE " + ",INPUT_TIME " + ",JUMSU " + ") " + " values ( " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CODE) + "', " +"'" + EscapeSqlLiteral(Data.SelectedGameInfo.TOUR_CNT) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameTypeCode) + "'," + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameCategoryCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameDivisionCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GamePhaseCode) + "', " + "'" + EscapeSqlLiteral(Data.SelectedGameInfo.GameNo) + "', " + "'" + round + "', " + "!@!" + ")";
                command0 += " ^ " + IP;
                command0 += " ^ " + PORT;
                command0 += " ^ " + TKDP_MS;
                command0 += " ^ " + INSERT_QUERY;

                SendResponses(command0);
            }
        }

        /// <summary>
        /// Sends data to one judge's scoring connection, picked by judgeIndex in
        /// Data.ScoringConnections, through the shared Sender socket to the DstPort field's port.
        /// </summary>
        private void SendResponse(int judgeIndex, string data)
        {
            // Creates the socket only once, bound to local port 15000, and reuses it on every
            // later call. If that port is already in use, the UdpClient constructor throws
            // SocketException and nothing is sent.
            if (Sender == null)
                Sender = new UdpClient(15000);

            // The connection object performs the actual send with the socket and destination port
            // passed in.
            Data.ScoringConnections[judgeIndex].SendResponse(Sender, DstPort, data);
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL text literal. Null becomes an empty string;
        /// anything else is converted with ToString and each single quote is doubled, so it's
        /// becomes it''s.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            if (value == null)
                return "";
            return value.ToString().Replace("'", "''");
        }
    }
}
