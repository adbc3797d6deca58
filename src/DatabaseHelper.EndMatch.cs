/*
 * Ends a match and fills the judge-group list against an Oracle database, and formats scores for
 * display. End works out drop-out and winning-side flags from the main window's check boxes or its
 * Winner result. If a judge group is chosen, it writes that group's referees onto the match row,
 * then passes the selected game's keys and the flags to the P_END_PRC02 procedure.
 * JudgeGroupUpdate fills the combo box that End later reads, with a placeholder at index 0 so End
 * skips the referee step when no group is chosen. Both show any error in a message box and return
 * false; StringValue divides a value by ten and formats it to one, two or three decimals.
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
        /// Returns true only when both the optional referee update and the procedure call succeed;
        /// startCode and endCode are passed unchanged as A_START_POOMSAE and A_END_POOMSAE.
        /// </summary>
        public static bool End(MainWindow m, string startCode, string endCode)
        {
            GameInfo l_gameInfo = m.Data.SelectedGameInfo;
            string p_gameType = m.Data.SelectedGameInfo.GameTypeCode;
            string p_gameCatagory = m.Data.SelectedGameInfo.GameCategoryCode;
            string p_gameDivision = m.Data.SelectedGameInfo.GameDivisionCode;
            string p_stageNo = m.Data.SelectedGameInfo.GamePhaseCode;
            string p_gameNo = m.Data.SelectedGameInfo.GameNo;

            // Defaults are "N" with an empty side when no withdraw or disqualification box is
            // checked: "Y" marks a withdrawal, "X" a disqualification, and the side field holds
            // "B" for Chung or "R" for Hong.
            string p_DropOut = "N";
            string p_DropOut_Gubun = "";

            // Stays "B" unless a branch below changes it.
            string p_Win_Br_gubun = "B";

            // For Game "1", "3" or "4", only the Chung boxes are read and the winning side is
            // never changed from "B"; Withdraw is tested before Disqualification, so it wins if
            // both are checked.
            if ((MainWindow.sData.SelectedGameInfo.Game == "1") || (MainWindow.sData.SelectedGameInfo.Game == "3") || (MainWindow.sData.SelectedGameInfo.Game == "4"))
            {
                if (m.ChungWithdraw.IsChecked.Value)
                {
                    p_DropOut = "Y";
                    p_DropOut_Gubun = "B";
                }
                else if (m.ChungDisqualification.IsChecked.Value)
                {
                    p_DropOut = "X";
                    p_DropOut_Gubun = "B";
                }
            }
            else
            {
                // Boxes are tested in a fixed order: Chung withdraw, Chung disqualification, Hong
                // withdraw, Hong disqualification. The first checked box decides, and the side
                // that drops out loses. For example, if Hong withdraw is checked, the flags are
                // "Y"/"R" and "B" wins.
                if (m.ChungWithdraw.IsChecked.Value)
                {
                    p_DropOut = "Y";
                    p_DropOut_Gubun = "B";
                    p_Win_Br_gubun = "R";
                }
                else if (m.ChungDisqualification.IsChecked.Value)
                {
                    p_DropOut = "X";
                    p_DropOut_Gubun = "B";
                    p_Win_Br_gubun = "R";
                }
                else if (m.HongWithdraw.IsChecked.Value)
                {
                    p_DropOut = "Y";
                    p_DropOut_Gubun = "R";
                    p_Win_Br_gubun = "B";
                }
                else if (m.HongDisqualification.IsChecked.Value)
                {
                    p_DropOut = "X";
                    p_DropOut_Gubun = "R";
                    p_Win_Br_gubun = "B";
                }
                else
                {
                    // With no drop-out, Winner decides: "6" and "8" give "B", "7" gives "R", and
                    // any other value leaves the default "B".
                    string win = m.Winner();
                    if (win == "6")
                        p_Win_Br_gubun = "B";
                    if (win == "7")
                        p_Win_Br_gubun = "R";
                    if (win == "8")
                        p_Win_Br_gubun = "B";
                }
            }

            using (OracleConnection l_connection = GetConnection())
            {
                OracleCommand l_cmd = null;
                OracleDataReader l_reader = null;
                int l_num = 0;
                try
                {
                    l_connection.Open();
                    Console.WriteLine("Connect Start");

                    l_cmd = l_connection.CreateCommand();

                    // Judge Group 저장
                    if (m.JudgeGroupComboBox.SelectedIndex > 0)
                    {
                        // Takes the first character of the item text, so "A GROUP" becomes "A";
                        // group codes longer than one character would be cut to their first
                        // character here.
                        string p_judge = ((string)((ComboBoxItem)(m.JudgeGroupComboBox.SelectedItem)).Content).Substring(0, 1);
                        // Each refereeN column gets the short name of referee N of that group in
                        // the active tournament, with "(N)" added. If there is no such referee,
                        // the column becomes NULL, since Oracle treats '' as NULL. If a subquery
                        // returns more than one row, Oracle raises an error, which reaches the
                        // catch below.
                        string l_str_RefereeUpdate = @"update  tkdpmsersltm 
   set  referee1   = nvl ( (select short_name || '(1)' from tkdpmserefree where group_gubun = :p_judge and refree_no = 1 and (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') ) , '' ) 
       ,referee2   = nvl ( (select short_name || '(2)' from tkdpmserefree where group_gubun = :p_judge and refree_no = 2 and (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') ) , '' ) 
       ,referee3   = nvl ( (select short_name || '(3)' from tkdpmserefree where group_gubun = :p_judge and refree_no = 3 and (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') ) , '' ) 
       ,referee4   = nvl ( (select short_name || '(4)' from tkdpmserefree where group_gubun = :p_judge and refree_no = 4 and (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') ) , '' ) 
       ,referee5   = nvl ( (select short_name || '(5)' from tkdpmserefree where group_gubun = :p_judge and refree_no = 5 and (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') ) , '' ) 
       ,referee6   = nvl ( (select short_name || '(6)' from tkdpmserefree where group_gubun = :p_judge and refree_no = 6 and (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') ) , '' ) 
       ,referee7   = nvl ( (select short_name || '(7)' from tkdpmserefree where group_gubun = :p_judge and refree_no = 7 and (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') ) , '' ) 
 where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') 
    and  fld_code   = :p_gameType 
    and  part_code  = :p_gameCatagory 
    and  dep_code   = :p_gameDivision 
    and  stage_code = :p_stageNo 
    and  game_code  = :p_gameNo  ";

                        l_cmd.CommandText = l_str_RefereeUpdate;
                        // Named binding is needed because :p_judge appears seven times in the
                        // text; ODP.NET binds by position by default.
                        l_cmd.BindByName = true;
                        l_cmd.Parameters.Add("p_judge", OracleDbType.Varchar2).Value = p_judge;
                        l_cmd.Parameters.Add("p_gameType", OracleDbType.Varchar2).Value = p_gameType;
                        l_cmd.Parameters.Add("p_gameCatagory", OracleDbType.Varchar2).Value = p_gameCatagory;
                        l_cmd.Parameters.Add("p_gameDivision", OracleDbType.Varchar2).Value = p_gameDivision;
                        l_cmd.Parameters.Add("p_stageNo", OracleDbType.Varchar2).Value = p_stageNo;
                        l_cmd.Parameters.Add("p_gameNo", OracleDbType.Varchar2).Value = p_gameNo;
                        Console.WriteLine(l_cmd.CommandText);
                        l_num = l_cmd.ExecuteNonQuery();
                        // The parameters are cleared and binding goes back to positional, so the
                        // same command can be reused for the procedure call without leftover
                        // parameters. No transaction is opened, so under the provider's autocommit
                        // this update stays in place even if the procedure call below fails.
                        l_cmd.Parameters.Clear();
                        l_cmd.BindByName = false;
                    }

                    // From here, parameters bind by position, so the order in which they are added
                    // must match the argument order of P_END_PRC02. l_num is reset to index each
                    // one as it is added.
                    l_cmd.CommandType = CommandType.StoredProcedure;

                    l_cmd.CommandText = "P_END_PRC02";
                    l_num = 0;


                    l_cmd.Parameters.Add("A_FLD_CODE", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = l_gameInfo.GameTypeCode;
                    Console.WriteLine("A_FLD_CODE = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_PART_CODE", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = l_gameInfo.GameCategoryCode;
                    Console.WriteLine("A_PART_CODE = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_DEP_CODE", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = l_gameInfo.GameDivisionCode;
                    Console.WriteLine("A_DEP_CODE = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_STAGE_CODE", OracleDbType.Int32);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    // Stage and game numbers are parsed to integers here, although the referee
                    // update passed them as strings. Non-numeric text throws a FormatException,
                    // which is shown and returns false.
                    l_cmd.Parameters[l_num].Value = int.Parse(l_gameInfo.GamePhaseCode);
                    Console.WriteLine("A_STAGE_CODE = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_GAME_CODE", OracleDbType.Int32);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = int.Parse(l_gameInfo.GameNo);
                    Console.WriteLine("A_GAME_CODE = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_START_POOMSAE", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = startCode;
                    Console.WriteLine("A_START_POOMSAE = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_END_POOMSAE", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = endCode;
                    Console.WriteLine("A_END_POOMSAE = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_TOUR_CODE", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = l_gameInfo.TOUR_CODE;
                    Console.WriteLine("A_TOUR_CODE = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_TOUR_CNT", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = l_gameInfo.TOUR_CNT;
                    Console.WriteLine("A_TOUR_CNT = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_RECODER", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    // The recorder argument is always sent as an empty string.
                    l_cmd.Parameters[l_num].Value = "";
                    Console.WriteLine("A_RECODER = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_DROP_OUT", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = p_DropOut;
                    Console.WriteLine("A_DROP_OUT = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_DROP_OUT_GUBUN", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = p_DropOut_Gubun;
                    Console.WriteLine("A_DROP_OUT_GUBUN = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    l_cmd.Parameters.Add("A_WIN_BR_GUBUN", OracleDbType.Varchar2);
                    l_cmd.Parameters[l_num].Direction = ParameterDirection.Input;
                    l_cmd.Parameters[l_num].Value = p_Win_Br_gubun;
                    Console.WriteLine("A_WIN_BR_GUBUN = " + l_cmd.Parameters[l_num].Value);
                    l_num++;

                    Console.WriteLine(l_cmd.CommandText);
                    l_cmd.ExecuteNonQuery();

                    Console.WriteLine("Connect End");
                }
                catch (Exception l_exception)
                {
                    // Any failure, whether in connecting, parsing or SQL, is reported in a dialog
                    // and ends with false; the finally block still runs before the return.
                    Console.WriteLine(l_exception.Message);
                    MessageBox.Show(l_exception.Message, "Exception", MessageBoxButton.OK);
                    return false;
                }
                finally
                {
                    // Cleanup errors are swallowed so they cannot replace the result already
                    // chosen.
                    try
                    {
                        if (l_reader != null)
                            l_reader.Dispose();

                        if (l_cmd != null)
                            l_cmd.Dispose();

                        if (l_connection != null)
                            l_connection.Close();
                        if (l_connection != null)
                            l_connection.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Lists the distinct judge groups of the active tournament in ascending order. It appends
        /// to JudgeGroupComboBox without clearing it first, so a second call adds another
        /// placeholder and repeats the groups.
        /// </summary>
        public static bool JudgeGroupUpdate(MainWindow m)
        {
            using (OracleConnection l_connection = GetConnection())
            {
                OracleCommand l_cmd = null;
                OracleDataReader l_reader = null;
                int l_num = 0;
                try
                {
                    l_connection.Open();
                    Console.WriteLine("Connect Start");

                    l_cmd = l_connection.CreateCommand();

                    l_cmd.CommandText = "select distinct  group_gubun GROUP1 " +
                                    "from tkdpmserefree " +
                                    "where ( tour_code ,  tour_cnt ) in ( " +
                                    " select tour_code , tour_cnt from tkdtour where use_yn = 'Y' " +
                                    " ) " +
                                    "order by 1";
                    Console.WriteLine(l_cmd.CommandText);

                    l_reader = l_cmd.ExecuteReader();

                    // Clears the shared GameInfos list before any row is read; it is emptied even
                    // if reading fails later.
                    MainWindow.sData.GameInfos.Clear();

                    // The placeholder sits at index 0, and End treats SelectedIndex 0 as "no
                    // group". Each group item that follows is labelled "<code> GROUP", and End
                    // later takes back its first character.
                    ComboBoxItem comboBoxItem = new ComboBoxItem();
                    comboBoxItem.Content = "SELECT A GROUP";
                    m.JudgeGroupComboBox.Items.Add(comboBoxItem);

                    while (l_reader.Read())
                    {
                        for (int i = 0; i < l_reader.FieldCount; i++)
                        {
                            Console.Write(l_reader.GetValue(i));
                            Console.Write("^");
                        }
                        Console.WriteLine();

                        // GetString throws if group_gubun is NULL; that error goes to the catch
                        // and the method returns false.
                        string group = l_reader.GetString(0);
                        ComboBoxItem comboBoxItem1 = new ComboBoxItem();
                        comboBoxItem1.Content = group + " GROUP";
                        m.JudgeGroupComboBox.Items.Add(comboBoxItem1);
                        l_num++;
                    }
                    // l_num counts the group rows added, not counting the placeholder.
                    Console.WriteLine(l_num);

                    Console.WriteLine("Connect End");
                }
                catch (Exception l_exception)
                {
                    MessageBox.Show(l_exception.Message, "Exception", MessageBoxButton.OK);
                    Console.WriteLine(l_exception.Message);
                    return false;
                }
                finally
                {
                    try
                    {
                        if (l_reader != null)
                            l_reader.Dispose();

                        if (l_cmd != null)
                            l_cmd.Dispose();

                        if (l_connection != null)
                            l_connection.Close();
                        if (l_connection != null)
                            l_connection.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Divides by ten, formats to one more decimal place than p asks for plus one, and then
        /// drops the last two characters. For example, p=2 and i=85: 8.5 gives "8.5000", which
        /// becomes "8.50". Any p other than 1, 2 or 3 uses the default float text, so 8.5 gives
        /// "8.5".
        /// </summary>
        public static string StringValue(int p, int i)
        {
            float val = i / 10f;
            string ret = "";

            if (p == 1)
                ret = val.ToString("0.000");
            if (p == 3)
                ret = val.ToString("0.00000");
            if (p == 2)
                ret = val.ToString("0.0000");


            if (p == 1 || p == 2 || p == 3)
            {
                // Formatting uses the current culture, so the separator may be a comma. Cutting
                // characters truncates rather than rounds the shown digits.
                return ret.Substring(0, ret.Length - 2);
            }
            else
                return val.ToString();
        }

        /// <summary>
        /// Works like the int overload, but fractional input shows the truncation. For example, p=1
        /// and i=85.67f: 8.567 gives "8.567", which becomes "8.5", not "8.6".
        /// </summary>
        public static string StringValue(int p, float i)
        {
            float val = i / 10f;
            string ret = "";

            if (p == 1)
                ret = val.ToString("0.000");
            if (p == 3)
                ret = val.ToString("0.00000");
            if (p == 2)
                ret = val.ToString("0.0000");

            if (p == 1 || p == 2 || p == 3)
            {
                return ret.Substring(0, ret.Length - 2);
            }
            else
                return val.ToString();

        }
    }
}
