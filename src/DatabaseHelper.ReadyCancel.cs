/*
 * Sends two kinds of match-state change for a game to an Oracle database and reports each as a
 * bool. ReadyUpdate runs the stored procedure P_READY_PRC01 with the game's codes and a start/end
 * code pair. CancelUpdate takes a SQL template from CancelUpdateString for game.Game and fills in
 * the game's codes. Each call opens its own connection from GetConnection, logs its steps and
 * values to the console, shows any exception in a message box and returns false, otherwise true.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace TKD_OP
{
    public partial class DatabaseHelper
    {
        /// <summary>
        /// Returns true only when the procedure runs without throwing. Parse, connection and
        /// database errors all end up in the catch and give false.
        /// </summary>
        public static bool ReadyUpdate(GameInfo game, string startCode, string endCode)
        {

            using (OracleConnection conn = GetConnection())
            {
                OracleCommand cmd = null;
                try
                {

                    conn.Open();
                    Console.WriteLine("Connect Start");

                    cmd = conn.CreateCommand();

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "P_READY_PRC01"; //Stored Procedure
                    // i tracks the position of the parameter just added. OracleCommand binds by
                    // position unless BindByName is set, so these Add calls must stay in the order
                    // the procedure declares its arguments.
                    int i = 0;
                    cmd.Parameters.Add("A_FLD_CODE", OracleDbType.Varchar2); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    cmd.Parameters[i].Value = game.GameTypeCode;
                    Console.WriteLine("A_FLD_CODE = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    cmd.Parameters.Add("A_PART_CODE", OracleDbType.Varchar2); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    cmd.Parameters[i].Value = game.GameCategoryCode;
                    Console.WriteLine("A_PART_CODE = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    cmd.Parameters.Add("A_DEP_CODE", OracleDbType.Varchar2); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    cmd.Parameters[i].Value = game.GameDivisionCode;
                    Console.WriteLine("A_DEP_CODE = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    cmd.Parameters.Add("A_STAGE_CODE", OracleDbType.Int32); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    // int.Parse throws on null or non-numeric text, so a bad phase code fails
                    // before anything reaches the database. "03" is sent as 3.
                    cmd.Parameters[i].Value = int.Parse(game.GamePhaseCode);
                    Console.WriteLine("A_STAGE_CODE = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    cmd.Parameters.Add("A_GAME_CODE", OracleDbType.Int32); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    // Same parsing as the phase code: a non-numeric GameNo throws here and the
                    // method returns false.
                    cmd.Parameters[i].Value = int.Parse(game.GameNo);
                    Console.WriteLine("A_GAME_CODE = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    cmd.Parameters.Add("A_START_POOMSAE", OracleDbType.Varchar2); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    cmd.Parameters[i].Value = startCode;
                    Console.WriteLine("A_START_POOMSAE = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    cmd.Parameters.Add("A_END_POOMSAE", OracleDbType.Varchar2); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    cmd.Parameters[i].Value = endCode;
                    Console.WriteLine("A_END_POOMSAE = " + cmd.Parameters[i].Value?.ToString());


                    i++;

                    cmd.Parameters.Add("A_TOUR_CODE", OracleDbType.Varchar2); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    cmd.Parameters[i].Value = game.TOUR_CODE;
                    Console.WriteLine("A_TOUR_CODE = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    cmd.Parameters.Add("A_TOUR_CNT", OracleDbType.Varchar2); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    cmd.Parameters[i].Value = game.TOUR_CNT;
                    Console.WriteLine("A_TOUR_CNT = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    cmd.Parameters.Add("A_RECODER", OracleDbType.Varchar2); // Input Parameter
                    cmd.Parameters[i].Direction = ParameterDirection.Input;
                    // A_RECODER is always sent as an empty string; no caller value feeds it.
                    cmd.Parameters[i].Value = "";
                    Console.WriteLine("A_RECODER = " + cmd.Parameters[i].Value?.ToString());

                    i++;

                    Console.WriteLine(cmd.CommandText);

                    // The affected-row count is ignored, so a call that matches no rows still
                    // counts as success.
                    cmd.ExecuteNonQuery();
                    Console.WriteLine("Connect End");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    MessageBox.Show(e.Message, "Exception", MessageBoxButton.OK);
                    // The finally block below still runs before this false is returned.
                    return false;
                }
                finally
                {

                    // Cleanup errors are swallowed so they cannot replace the result already
                    // chosen. The enclosing using disposes the connection again on exit.
                    try
                    {
                        if (cmd != null) cmd.Dispose();
                        if (conn != null) conn.Close();
                        if (conn != null) conn.Dispose();
                    }
                    catch (Exception ignore)
                    {

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Has the same connection, logging and error handling as ReadyUpdate, but sends plain SQL
        /// text instead of a stored procedure call.
        /// </summary>
        public static bool CancelUpdate(GameInfo game)
        {

            using (OracleConnection conn = GetConnection())
            {
                OracleCommand cmd = null;
                try
                {

                    conn.Open();
                    Console.WriteLine("Connect Start");

                    cmd = conn.CreateCommand();

                    // String.Replace swaps every occurrence of each #Pn# marker and leaves absent
                    // markers alone. A null code becomes an empty string, and each single quote is
                    // doubled as in a SQL literal, so O'K is written as O''K. For example, GameNo
                    // "7" turns #P5# into 7.
                    cmd.CommandText = CancelUpdateString(game.Game)
                        .Replace("#P1#", (game.GameTypeCode ?? "").Replace("'", "''"))
                        .Replace("#P2#", (game.GameCategoryCode ?? "").Replace("'", "''"))
                        .Replace("#P3#", (game.GameDivisionCode ?? "").Replace("'", "''"))
                        .Replace("#P4#", (game.GamePhaseCode ?? "").Replace("'", "''"))
                        .Replace("#P5#", (game.GameNo ?? "").Replace("'", "''"));

                    // Prints the final SQL with the values already filled in.
                    Console.WriteLine(cmd.CommandText);


                    // As in ReadyUpdate, success only means no exception was thrown; the row count
                    // is not checked.
                    cmd.ExecuteNonQuery();
                    Console.WriteLine("Connect End");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    MessageBox.Show(e.Message, "Exception", MessageBoxButton.OK);
                    // Returning from the catch still runs the cleanup in finally.
                    return false;
                }
                finally
                {

                    // Swallows disposal errors so the outcome of the update decides the return
                    // value.
                    try
                    {
                        if (cmd != null) cmd.Dispose();
                        if (conn != null) conn.Close();
                        if (conn != null) conn.Dispose();
                    }
                    catch (Exception ignore)
                    {

                    }
                }
            }
            // Reached only when no exception was caught above.
            return true;
        }
    }
}
