/*
 * Loads the game list for the current game mode from an Oracle database into the shared
 * MainWindow.sData.GameInfos collection, then asks the window to redraw its list. UpdateList opens
 * a connection, runs the query text that UpdateListString builds for m.Game, clears the shared
 * list, and builds one GameInfo per row by reading columns by position. The column layout depends
 * on the mode. Each column read has its own guard, so a null or mistyped column only logs to the
 * console and leaves that field at its default. After the loop it warns when no rows came back,
 * calls m.ReloadGameList, and returns true; an exception anywhere else in that sequence shows a
 * message box and returns false.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.IO;
using ExcelDataReader;

using System.Net.Sockets;
using Oracle.ManagedDataAccess.Client;

using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using DataSet = System.Data.DataSet;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
using Task = System.Threading.Tasks.Task;
using DataRow = System.Data.DataRow;

namespace TKD_OP
{
    public partial class DatabaseHelper
    {
        /// <summary>
        /// Returns false only when an exception escapes the per-column guards, for example while
        /// opening the connection, running the query, advancing the reader or inside
        /// m.ReloadGameList; in that case ReloadGameList is not reached, and GameInfos may already
        /// hold a partial list if the failure came after the clear.
        /// </summary>
        public static bool UpdateList(MainWindow m)
        {
            // The using block disposes the connection when the method leaves by either return; the
            // finally block below also closes and disposes it explicitly.
            using (OracleConnection cn = GetConnection())
            {
                // The command and reader are declared outside the try so the finally block can see
                // them and dispose whichever ones were actually created.
                OracleCommand cm = null;
                OracleDataReader dr = null;

                try
                {
                    cn.Open();
                    Console.WriteLine("Connect Start");
                    cm = cn.CreateCommand();
                    // The query text depends on the game mode in m.Game, and the column positions
                    // read below must match the layout that query returns for that mode.
                    cm.CommandText = UpdateListString(m.Game);
                    // Echoes the exact SQL to the console so a column mismatch can be checked
                    // against the statement that ran.
                    Console.WriteLine(cm.CommandText);
                    dr = cm.ExecuteReader();
                    // The shared list is cleared only after ExecuteReader succeeds, so a failed
                    // connection or query leaves the previously loaded list in place.
                    MainWindow.sData.GameInfos.Clear();

                    // Counts the rows read so that an empty result can be reported after the loop.
                    int cnt = 0;
                    while (dr.Read())
                    {
                        // Dumps every raw value of the row to the console, separated by '^',
                        // before any parsing, so the logged row shows what the positional reads
                        // below should have picked up.
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            Console.Write(dr.GetValue(i));
                            Console.Write("^");
                        }
                        Console.WriteLine();

                        // Each field gets a default before any column is read, so a column that
                        // fails to read leaves "" (or "N/A" for GameWinner) instead of null.
                        GameInfo gameinfo = new GameInfo();
                        gameinfo.Game = "";
                        gameinfo.GameRound = "";
                        gameinfo.GameNo2 = "";
                        gameinfo.GameNo = "";
                        gameinfo.GameCourt = "";
                        gameinfo.GameType = "";
                        gameinfo.GameCategory = "";
                        gameinfo.GameDivision = "";
                        gameinfo.GamePhase = "";
                        gameinfo.ChungName = "";
                        gameinfo.ChungNOC = "";
                        gameinfo.ChungTeam = "";
                        gameinfo.HongName = "";
                        gameinfo.HongNOC = "";
                        gameinfo.HongTeam = "";
                        gameinfo.GameStatus = "";
                        gameinfo.GameWinner = "N/A";
                        gameinfo.GameTypeCode = "";
                        gameinfo.GameCategoryCode = "";
                        gameinfo.GameDivisionCode = "";
                        gameinfo.GamePhaseCode = "";
                        gameinfo.TOUR_CODE = "";
                        gameinfo.TOUR_CNT = "";
                        gameinfo.StartPoomsae = "";
                        gameinfo.EndPoomsae = "";

                        // Mode "1" layout: one competitor per row, so only the Chung fields are
                        // read and the Hong fields stay blank; round is column 23, status 24 and
                        // match type 25, and both game numbers come from column 10.
                        if (m.Game == "1")
                        {
                            gameinfo.Game = m.Game;
                            gameinfo.GameWinner = "N/A";
                            gameinfo.HongName = "";
                            gameinfo.HongNOC = "";
                            gameinfo.HongTeam = "";
                            // The number printed in front of each message is a fixed label rather
                            // than the index actually read; here it prints 24 while the read is
                            // column 23, so identify a failing read by its field.
                            try { gameinfo.GameRound = dr.GetString(23); } catch (Exception e) { Console.WriteLine(24 + ":" + e.Message); }
                            // GetInt32 throws on a database null, which is caught and leaves the
                            // default ""; a value of 7 is stored as the text "7".
                            try { gameinfo.GameNo = dr.GetInt32(10) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            try { gameinfo.GameNo2 = dr.GetInt32(10) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            // The court number comes from local application state, not from the
                            // row, so every row in the list gets the same court.
                            try { gameinfo.GameCourt = MainWindow.sData.GetCourtNumber() + "" ?? ""; } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GameType = dr.GetString(5); } catch (Exception e) { Console.WriteLine(4 + ":" + e.Message); }
                            try { gameinfo.GameCategory = dr.GetString(7); } catch (Exception e) { Console.WriteLine(6 + ":" + e.Message); }
                            try { gameinfo.GameDivision = dr.GetString(3); } catch (Exception e) { Console.WriteLine(2 + ":" + e.Message); }
                            try { gameinfo.GamePhase = dr.GetString(9); } catch (Exception e) { Console.WriteLine(8 + ":" + e.Message); }
                            try { gameinfo.ChungName = dr.GetString(22); } catch (Exception e) { Console.WriteLine(23 + ":" + e.Message); }
                            try { gameinfo.ChungNOC = dr.GetString(20); } catch (Exception e) { Console.WriteLine(21 + ":" + e.Message); }
                            try { gameinfo.ChungTeam = dr.GetString(21); } catch (Exception e) { Console.WriteLine(22 + ":" + e.Message); }
                            try { gameinfo.GameStatus = dr.GetString(24); } catch (Exception e) { Console.WriteLine(25 + ":" + e.Message); }
                            try { gameinfo.GameTypeCode = dr.GetString(4); } catch (Exception e) { Console.WriteLine(5 + ":" + e.Message); }
                            try { gameinfo.GameCategoryCode = dr.GetString(6); } catch (Exception e) { Console.WriteLine(7 + ":" + e.Message); }
                            try { gameinfo.GameDivisionCode = dr.GetString(2); } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            // The phase code is read as an integer and stored as text, so a column
                            // holding a non-numeric string fails here and the field stays "".
                            try { gameinfo.GamePhaseCode = dr.GetInt32(8) + "" ?? ""; } catch (Exception e) { Console.WriteLine(9 + ":" + e.Message); }
                            try { gameinfo.TOUR_CODE = dr.GetString(0); } catch (Exception e) { Console.WriteLine(0 + ":" + e.Message); }
                            try { gameinfo.TOUR_CNT = dr.GetString(1); } catch (Exception e) { Console.WriteLine(1 + ":" + e.Message); }
                            try { gameinfo.StartPoomsae = dr.GetString(11); } catch (Exception e) { Console.WriteLine(12 + ":" + e.Message); }
                            try { gameinfo.EndPoomsae = dr.GetString(15); } catch (Exception e) { Console.WriteLine(16 + ":" + e.Message); }
                            // MatchType is not among the defaults set before the branches, so a
                            // failed read leaves it at whatever new GameInfo() produced.
                            try { gameinfo.MatchType = dr.GetString(25); } catch (Exception e) { Console.WriteLine(26 + ":" + e.Message); }
                        }
                        // Mode "2" layout: two competitors per row, with most columns from 10
                        // onward sitting one position later than in mode 1; GameNo2 is column 10
                        // and GameNo is 11, Chung is at 21 to 23, Hong at 25 to 27, round at 28
                        // and match type at 29.
                        if (m.Game == "2")
                        {
                            gameinfo.Game = m.Game;
                            // In this layout the status is fixed to "1" instead of being read from
                            // a column.
                            gameinfo.GameStatus = "1";
                            gameinfo.GameWinner = "N/A";
                            // These blanks are kept only if the Hong reads below fail; otherwise
                            // the reads overwrite them.
                            gameinfo.HongName = "";
                            gameinfo.HongNOC = "";
                            gameinfo.HongTeam = "";

                            // Round is read from column 28 here, against 23 in the
                            // single-competitor layouts.
                            try { gameinfo.GameRound = dr.GetString(28); } catch (Exception e) { Console.WriteLine(24 + ":" + e.Message); }
                            try { gameinfo.GameNo2 = dr.GetInt32(10) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            // The two game numbers come from different columns in this layout, 10
                            // for GameNo2 and 11 for GameNo, unlike mode 1 where both share column
                            // 10.
                            try { gameinfo.GameNo = dr.GetInt32(11)  + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            try { gameinfo.GameCourt = MainWindow.sData.GetCourtNumber() + "" ?? ""; } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GameType = dr.GetString(5); } catch (Exception e) { Console.WriteLine(4 + ":" + e.Message); }
                            try { gameinfo.GameCategory = dr.GetString(7); } catch (Exception e) { Console.WriteLine(6 + ":" + e.Message); }
                            try { gameinfo.GameDivision = dr.GetString(3); } catch (Exception e) { Console.WriteLine(2 + ":" + e.Message); }
                            try { gameinfo.GamePhase = dr.GetString(9); } catch (Exception e) { Console.WriteLine(8 + ":" + e.Message); }
                            try { gameinfo.ChungName = dr.GetString(23); } catch (Exception e) { Console.WriteLine(23 + ":" + e.Message); }
                            try { gameinfo.ChungNOC = dr.GetString(21); } catch (Exception e) { Console.WriteLine(21 + ":" + e.Message); }
                            try { gameinfo.ChungTeam = dr.GetString(22); } catch (Exception e) { Console.WriteLine(22 + ":" + e.Message); }
                            // Hong name, NOC and team are read from columns 27, 25 and 26, the
                            // same relative order as Chung's 23, 21 and 22.
                            try { gameinfo.HongName = dr.GetString(27); } catch (Exception e) { Console.WriteLine(23 + ":" + e.Message); }
                            try { gameinfo.HongNOC = dr.GetString(25); } catch (Exception e) { Console.WriteLine(21 + ":" + e.Message); }
                            try { gameinfo.HongTeam = dr.GetString(26); } catch (Exception e) { Console.WriteLine(22 + ":" + e.Message); }
                            try { gameinfo.GameTypeCode = dr.GetString(4); } catch (Exception e) { Console.WriteLine(5 + ":" + e.Message); }
                            try { gameinfo.GameCategoryCode = dr.GetString(6); } catch (Exception e) { Console.WriteLine(7 + ":" + e.Message); }
                            try { gameinfo.GameDivisionCode = dr.GetString(2); } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GamePhaseCode = dr.GetInt32(8) + "" ?? ""; } catch (Exception e) { Console.WriteLine(9 + ":" + e.Message); }
                            try { gameinfo.TOUR_CODE = dr.GetString(0); } catch (Exception e) { Console.WriteLine(0 + ":" + e.Message); }
                            try { gameinfo.TOUR_CNT = dr.GetString(1); } catch (Exception e) { Console.WriteLine(1 + ":" + e.Message); }
                            // Start and end poomsae are at columns 12 and 16, one position later
                            // than the 11 and 15 used by the single-competitor layouts.
                            try { gameinfo.StartPoomsae = dr.GetString(12); } catch (Exception e) { Console.WriteLine(12 + ":" + e.Message); }
                            try { gameinfo.EndPoomsae = dr.GetString(16); } catch (Exception e) { Console.WriteLine(16 + ":" + e.Message); }
                            // Match type comes from column 29 in this layout.
                            try { gameinfo.MatchType = dr.GetString(29); } catch (Exception e) { Console.WriteLine(31 + ":" + e.Message); }
                        }
                        // Mode "3" reads exactly the same columns as mode "1", so a change to one
                        // of these two column maps has to be made in both.
                        if (m.Game == "3")
                        {
                            gameinfo.Game = m.Game;
                            gameinfo.GameWinner = "N/A";
                            gameinfo.HongName = "";
                            gameinfo.HongNOC = "";
                            gameinfo.HongTeam = "";
                            // Same column positions as in mode 1: round 23, game numbers both from
                            // 10.
                            try { gameinfo.GameRound = dr.GetString(23); } catch (Exception e) { Console.WriteLine(24 + ":" + e.Message); }
                            try { gameinfo.GameNo = dr.GetInt32(10) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            try { gameinfo.GameNo2 = dr.GetInt32(10) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            try { gameinfo.GameCourt = MainWindow.sData.GetCourtNumber() + "" ?? ""; } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GameType = dr.GetString(5); } catch (Exception e) { Console.WriteLine(4 + ":" + e.Message); }
                            try { gameinfo.GameCategory = dr.GetString(7); } catch (Exception e) { Console.WriteLine(6 + ":" + e.Message); }
                            try { gameinfo.GameDivision = dr.GetString(3); } catch (Exception e) { Console.WriteLine(2 + ":" + e.Message); }
                            try { gameinfo.GamePhase = dr.GetString(9); } catch (Exception e) { Console.WriteLine(8 + ":" + e.Message); }
                            try { gameinfo.ChungName = dr.GetString(22); } catch (Exception e) { Console.WriteLine(23 + ":" + e.Message); }
                            try { gameinfo.ChungNOC = dr.GetString(20); } catch (Exception e) { Console.WriteLine(21 + ":" + e.Message); }
                            try { gameinfo.ChungTeam = dr.GetString(21); } catch (Exception e) { Console.WriteLine(22 + ":" + e.Message); }
                            // Status is read from column 24 here; mode 2 fixes it to "1" instead.
                            try { gameinfo.GameStatus = dr.GetString(24); } catch (Exception e) { Console.WriteLine(25 + ":" + e.Message); }
                            try { gameinfo.GameTypeCode = dr.GetString(4); } catch (Exception e) { Console.WriteLine(5 + ":" + e.Message); }
                            try { gameinfo.GameCategoryCode = dr.GetString(6); } catch (Exception e) { Console.WriteLine(7 + ":" + e.Message); }
                            try { gameinfo.GameDivisionCode = dr.GetString(2); } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GamePhaseCode = dr.GetInt32(8) + "" ?? ""; } catch (Exception e) { Console.WriteLine(9 + ":" + e.Message); }
                            try { gameinfo.TOUR_CODE = dr.GetString(0); } catch (Exception e) { Console.WriteLine(0 + ":" + e.Message); }
                            try { gameinfo.TOUR_CNT = dr.GetString(1); } catch (Exception e) { Console.WriteLine(1 + ":" + e.Message); }
                            try { gameinfo.StartPoomsae = dr.GetString(11); } catch (Exception e) { Console.WriteLine(12 + ":" + e.Message); }
                            try { gameinfo.EndPoomsae = dr.GetString(15); } catch (Exception e) { Console.WriteLine(16 + ":" + e.Message); }
                            try { gameinfo.MatchType = dr.GetString(25); } catch (Exception e) { Console.WriteLine(26 + ":" + e.Message); }
                        }
                        // Mode "4" also reads the mode "1" column map; a value of m.Game outside
                        // "1" to "5" matches no branch, so its rows are added with all defaults,
                        // including an empty Game.
                        if (m.Game == "4")
                        {
                            gameinfo.Game = m.Game;
                            gameinfo.GameWinner = "N/A";
                            gameinfo.HongName = "";
                            gameinfo.HongNOC = "";
                            gameinfo.HongTeam = "";
                            try { gameinfo.GameRound = dr.GetString(23); } catch (Exception e) { Console.WriteLine(24 + ":" + e.Message); }
                            try { gameinfo.GameNo = dr.GetInt32(10) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            try { gameinfo.GameNo2 = dr.GetInt32(10) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            try { gameinfo.GameCourt = MainWindow.sData.GetCourtNumber() + "" ?? ""; } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GameType = dr.GetString(5); } catch (Exception e) { Console.WriteLine(4 + ":" + e.Message); }
                            try { gameinfo.GameCategory = dr.GetString(7); } catch (Exception e) { Console.WriteLine(6 + ":" + e.Message); }
                            try { gameinfo.GameDivision = dr.GetString(3); } catch (Exception e) { Console.WriteLine(2 + ":" + e.Message); }
                            try { gameinfo.GamePhase = dr.GetString(9); } catch (Exception e) { Console.WriteLine(8 + ":" + e.Message); }
                            // Chung name, NOC and team come from columns 22, 20 and 21 here, one
                            // position earlier than in the two-competitor layouts.
                            try { gameinfo.ChungName = dr.GetString(22); } catch (Exception e) { Console.WriteLine(23 + ":" + e.Message); }
                            try { gameinfo.ChungNOC = dr.GetString(20); } catch (Exception e) { Console.WriteLine(21 + ":" + e.Message); }
                            try { gameinfo.ChungTeam = dr.GetString(21); } catch (Exception e) { Console.WriteLine(22 + ":" + e.Message); }
                            try { gameinfo.GameStatus = dr.GetString(24); } catch (Exception e) { Console.WriteLine(25 + ":" + e.Message); }
                            try { gameinfo.GameTypeCode = dr.GetString(4); } catch (Exception e) { Console.WriteLine(5 + ":" + e.Message); }
                            try { gameinfo.GameCategoryCode = dr.GetString(6); } catch (Exception e) { Console.WriteLine(7 + ":" + e.Message); }
                            try { gameinfo.GameDivisionCode = dr.GetString(2); } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GamePhaseCode = dr.GetInt32(8) + "" ?? ""; } catch (Exception e) { Console.WriteLine(9 + ":" + e.Message); }
                            try { gameinfo.TOUR_CODE = dr.GetString(0); } catch (Exception e) { Console.WriteLine(0 + ":" + e.Message); }
                            try { gameinfo.TOUR_CNT = dr.GetString(1); } catch (Exception e) { Console.WriteLine(1 + ":" + e.Message); }
                            // Start and end poomsae from columns 11 and 15, as in modes 1 and 3.
                            try { gameinfo.StartPoomsae = dr.GetString(11); } catch (Exception e) { Console.WriteLine(12 + ":" + e.Message); }
                            try { gameinfo.EndPoomsae = dr.GetString(15); } catch (Exception e) { Console.WriteLine(16 + ":" + e.Message); }
                            try { gameinfo.MatchType = dr.GetString(25); } catch (Exception e) { Console.WriteLine(26 + ":" + e.Message); }
                        }
                        // Mode "5" repeats the mode "2" two-competitor column map, status fixed to
                        // "1" included, so both must change together.
                        if (m.Game == "5")
                        {
                            gameinfo.Game = m.Game;
                            gameinfo.GameStatus = "1";
                            gameinfo.GameWinner = "N/A";
                            gameinfo.HongName = "";
                            gameinfo.HongNOC = "";
                            gameinfo.HongTeam = "";
                            // Round from column 28, as in mode 2.
                            try { gameinfo.GameRound = dr.GetString(28); } catch (Exception e) { Console.WriteLine(24 + ":" + e.Message); }
                            try { gameinfo.GameNo2 = dr.GetInt32(10) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            // GameNo from column 11 and GameNo2 from column 10, as in mode 2.
                            try { gameinfo.GameNo = dr.GetInt32(11) + "" ?? ""; } catch (Exception e) { Console.WriteLine(10 + ":" + e.Message); }
                            try { gameinfo.GameCourt = MainWindow.sData.GetCourtNumber() + "" ?? ""; } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GameType = dr.GetString(5); } catch (Exception e) { Console.WriteLine(4 + ":" + e.Message); }
                            try { gameinfo.GameCategory = dr.GetString(7); } catch (Exception e) { Console.WriteLine(6 + ":" + e.Message); }
                            try { gameinfo.GameDivision = dr.GetString(3); } catch (Exception e) { Console.WriteLine(2 + ":" + e.Message); }
                            try { gameinfo.GamePhase = dr.GetString(9); } catch (Exception e) { Console.WriteLine(8 + ":" + e.Message); }
                            try { gameinfo.ChungName = dr.GetString(23); } catch (Exception e) { Console.WriteLine(23 + ":" + e.Message); }
                            try { gameinfo.ChungNOC = dr.GetString(21); } catch (Exception e) { Console.WriteLine(21 + ":" + e.Message); }
                            try { gameinfo.ChungTeam = dr.GetString(22); } catch (Exception e) { Console.WriteLine(22 + ":" + e.Message); }
                            // Hong fields from columns 27, 25 and 26, as in mode 2.
                            try { gameinfo.HongName = dr.GetString(27); } catch (Exception e) { Console.WriteLine(23 + ":" + e.Message); }
                            try { gameinfo.HongNOC = dr.GetString(25); } catch (Exception e) { Console.WriteLine(21 + ":" + e.Message); }
                            try { gameinfo.HongTeam = dr.GetString(26); } catch (Exception e) { Console.WriteLine(22 + ":" + e.Message); }
                            try { gameinfo.GameTypeCode = dr.GetString(4); } catch (Exception e) { Console.WriteLine(5 + ":" + e.Message); }
                            try { gameinfo.GameCategoryCode = dr.GetString(6); } catch (Exception e) { Console.WriteLine(7 + ":" + e.Message); }
                            try { gameinfo.GameDivisionCode = dr.GetString(2); } catch (Exception e) { Console.WriteLine(3 + ":" + e.Message); }
                            try { gameinfo.GamePhaseCode = dr.GetInt32(8) + "" ?? ""; } catch (Exception e) { Console.WriteLine(9 + ":" + e.Message); }
                            try { gameinfo.TOUR_CODE = dr.GetString(0); } catch (Exception e) { Console.WriteLine(0 + ":" + e.Message); }
                            try { gameinfo.TOUR_CNT = dr.GetString(1); } catch (Exception e) { Console.WriteLine(1 + ":" + e.Message); }
                            // Start and end poomsae from columns 12 and 16, as in mode 2.
                            try { gameinfo.StartPoomsae = dr.GetString(12); } catch (Exception e) { Console.WriteLine(12 + ":" + e.Message); }
                            try { gameinfo.EndPoomsae = dr.GetString(16); } catch (Exception e) { Console.WriteLine(16 + ":" + e.Message); }
                            try { gameinfo.MatchType = dr.GetString(29); } catch (Exception e) { Console.WriteLine(31 + ":" + e.Message); }
                        }
                        // Every row is added even when all its column reads failed, so the list
                        // length always equals the number of rows the query returned.
                        MainWindow.sData.GameInfos.Add(gameinfo);
                        cnt++;
                    }

                    // Prints the final row count to the console.
                    Console.WriteLine(cnt);

                    // An empty result is not treated as a failure: the user is told, the now empty
                    // list is still redrawn, and the method returns true.
                    if (cnt == 0)
                    {
                        // MessageBox.Show is modal, so the list reload below waits until the user
                        // dismisses this box.
                        MessageBox.Show("조회된 데이터가 없습니다.", "No Data", MessageBoxButton.OK);
                    }
                    // The window rebuilds its displayed list from MainWindow.sData.GameInfos,
                    // which this method has just refilled.
                    m.ReloadGameList();
                    Console.WriteLine("Connect End");
                }
                catch (Exception e)
                {
                    // The error is shown to the user and written to the console; the finally block
                    // still runs before false is returned.
                    MessageBox.Show(e.Message, "Exception", MessageBoxButton.OK);
                    Console.WriteLine(e.Message);
                    return false;
                }
                finally
                {
                    // Cleanup runs on both the success and failure paths, in reverse order of
                    // creation: reader, then command, then connection.
                    try
                    {
                        // The null checks cover failures before the reader or command was
                        // assigned, such as cn.Open throwing.
                        if (dr != null) dr.Dispose();
                        if (cm != null) cm.Dispose();
                        // Any exception during cleanup is swallowed so that it cannot replace the
                        // result already decided by the try or catch block.
                        if (cn != null) cn.Close();
                        if (cn != null) cn.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Reached only when the whole try block completed, including the reload of the
            // window's list.
            return true;
        }
    }
}
