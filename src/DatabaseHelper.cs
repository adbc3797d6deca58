/*
 * Builds the Oracle connection string and the SQL text the program runs against the tournament
 * tables, and on connect fills the main window's name tables and judge-group list.
 * UpdateListString picks one of five query shapes from its game argument and bakes in today's date
 * and the court number from MainWindow.sData. ReadyUpdateString and CancelUpdateString return
 * templates holding #P..# markers that a caller must replace before running them. CheckConnection
 * opens a connection, runs two queries in a fixed order, and writes the results into static
 * MainWindow fields and the JudgeGroupComboBox. The list, cancel and group queries only touch
 * tournaments whose tkdtour row has use_yn = 'Y'.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;

namespace TKD_OP
{
    public partial class DatabaseHelper
    {
        /// <summary>
        /// The host is serverIp when it is given and MainWindow.ServerIp when it is null; port
        /// 1521, a dedicated server and service name orcl are fixed. The value is concatenated
        /// straight into the descriptor.
        /// </summary>
        public static string ConnectionString(String serverIp) => "Data Source = (DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + (serverIp ?? MainWindow.ServerIp) + ")(PORT=1521))(CONNECT_DATA=(SERVER = DEDICATED)(SERVICE_NAME=orcl)));User Id=YOUR_DB_USER;Password=YOUR_DB_PASSWORD;";

        /// <summary>
        /// Returns the SELECT for the current court's matches on today's date. Game "1", "3" and
        /// "4" share one shape that differs only in the fld_code filter ('00001', '00003',
        /// '00004'): stage_code above '9000', status up to '2', one blue competitor per row,
        /// ordered by match_order then game_code. Game "2" and "5" are the same query apart from
        /// whitespace and inline comments: stage_code other than 1 and below 9000, status '0', no
        /// fld_code filter, blue and red competitors, and no ORDER BY.
        /// </summary>
        public static string UpdateListString(String game)
        {
            // Eight digits of year, month and day. Because the LIKE below has no % or _ wildcards,
            // it matches only a game_date that is exactly this string.
            string dayFilter = DateTime.Now.ToString("yyyyMMdd");
            System.Console.WriteLine(dayFilter);
            // Stays as initialised when game matches none of the five codes, and that value is
            // what gets returned.
            string updateQueryStr = "";
            // The PHASE column uses decode. Stage 9998 takes phase_name from tkdpmsepass for the
            // active tournament, matched on fld_code, part_code and the first two characters of
            // dep_code. Every other stage looks its name up in tkdcode group '60'. In Oracle that
            // scalar subquery fails with an error if it returns more than one row.
            if (game == "1")
                updateQueryStr = "select a.tour_code as TOUR_CODE  "
+"	,a.tour_cnt as TOUR_CNT  "
+"	,a.dep_code as division_code  "
+"	,(select code_name1 from tkdcode where main_code='13' and sub_code=a.dep_code) as DIVISION  "
+"	,a.fld_code as poomsae_type_code  "
+"	,(select code_name1 from tkdcode where main_code='35' and sub_code=a.fld_code) as TYPE  "
+"	,a.part_code as category_code  "
+"	,(select code_name1 from tkdcode where main_code='36' and sub_code=a.part_code) as CATEGORY  "
+"	,a.stage_code as phase_code  "
+"	,decode( a.stage_code , 9998 ,  "
+"      ( select phase_name from tkdpmsepass  "
+"        where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y')  "
+"        and fld_code = a.fld_code  "
+"        and part_code = a.part_code  "
+"        and dep_code = substr(a.dep_code, 1,2 ) ) ,  "
+"      (select code_name1 from tkdcode where main_code='60' and sub_code=a.stage_code) ) as PHASE  "
+"	, a.game_code as NO  "
+"	,c.pmse_start as poomsae_start_code  "
+"	,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_eng_name  "
+"	,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_hangul_name  "
+"	,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_match_code  "
+"	,c.pmse_end as poomsae_end_code  "
+"	,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_eng_name  "
+"	,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_hangul_name  "
+"	,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_match_code  "
+"	,b.blue_reg_seq as player_id  "
+"	,b.blue_player_nat as NOC  "
+"	,b.blue_player_team as TEAM  "
+"	,b.blue_player_name as NAME  "
+"	,c.game_round as game_round  "
+"	,a.game_status as STATUS "
+ "	,c.match_type  "
+"from tkdpmsersltm a, tkdpmsersltd1view b, tkdpmsesel c  "
+"where a.tour_code = b.tour_code  "
+"and a.tour_cnt = b.tour_cnt  "
+"and a.dep_code = b.dep_code  "
+"and a.fld_code = b.fld_code  "
+"and a.game_code = b.game_code  "
+"and a.part_code = b.part_code  "
+"and a.stage_code = b.stage_code  "
+"and a.tour_code = c.tour_code  "
+"and a.tour_cnt = c.tour_cnt  "
+"and a.dep_code = c.dep_code  "
+"and a.fld_code = c.fld_code  "
+"and a.part_code = c.part_code  "
+"and a.stage_code > '9000'  "
+"and a.game_date like '" + dayFilter + "'  "
+"and a.game_court = '" + MainWindow.sData.GetCourtNumber() + "'  "
+"and a.game_status <= '2'  "
+"and (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y')  "
+"and a.fld_code = '00001'  "
+"order by a.match_order , a.game_code";
            // For stage 2, 4 or 8 the start and end poomsae come from pmse_start2/4/8 and
            // pmse_end2/4/8, with NVL falling back to the base column when those are null. The two
            // decoded columns have no alias, so a reader must fetch them by position. The name and
            // match-code lookups after them are keyed on c.pmse_start and c.pmse_end themselves.
            // order_no follows tkdtour.pmse_game_no_type: '1' gives game_code, '2' game_dep_no,
            // '3' game_day_no and '4' game_no, and any other value gives null.
            if (game == "2")
                updateQueryStr = @"
 select a.tour_code as TOUR_CODE 
 ,a.tour_cnt as TOUR_CNT 
 ,a.dep_code as division_code 
 ,(select code_name1 from tkdcode where main_code='13' and sub_code=a.dep_code) as DIVISION 
 ,a.fld_code as poomsae_type_code 
 ,(select code_name1 from tkdcode where main_code='35' and sub_code=a.fld_code) as TYPE 
 ,a.part_code as category_code 
 ,(select code_name1 from tkdcode where main_code='36' and sub_code=a.part_code) as CATEGORY 
 ,a.stage_code as phase_code 
 ,(select code_name1 from tkdcode where main_code='60' and sub_code=a.stage_code) as PHASE 
 ,decode((select pmse_game_no_type from tkdtour where use_yn = 'Y'),'1',a.game_code,'2', a.game_dep_no,'3',a.game_day_no,'4',a.game_no) as order_no 
 , a.game_code as NO 
 ,/*c.pmse_start as poomsae_start_code decode*/ decode ( a.stage_code , 2, NVL(c.pmse_start2, c.pmse_start )   , 4 , NVL(c.pmse_start4, c.pmse_start )  , 8, NVL(c.pmse_start8 , c.pmse_start )  ,  c.pmse_start   )  
 ,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_eng_name 
 ,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_hangul_name 
 ,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_match_code 
 ,/*c.pmse_end as poomsae_end_code*/  decode ( a.stage_code , 2, NVL(c.pmse_end2  , c.pmse_end   )   , 4 , NVL(c.pmse_end4  , c.pmse_end   )  , 8, NVL(c.pmse_end8   , c.pmse_end   )  ,  c.pmse_end     ) 
 ,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_eng_name 
 ,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_hangul_name 
 ,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_match_code 
 ,b.blue_reg_seq as blue_player_id 
 ,b.blue_player_nat as CHUNG_NOC 
 ,b.blue_player_team as CHUNG_TEAM 
 ,b.blue_player_name as CHUNG_NAME 
 ,b.red_reg_seq as red_player_id 
 ,b.red_player_nat as HONG_NOC 
 ,b.red_player_team as HONG_TEAM 
 ,b.red_player_name as HONG_NAME 
 ,c.game_round as game_round,c.match_type 
 from tkdpmsersltm a, tkdpmsersltd1view b, tkdpmsesel c 
 where a.tour_code = b.tour_code 
 and a.tour_cnt = b.tour_cnt 
 and a.dep_code = b.dep_code 
 and a.fld_code = b.fld_code 
 and a.part_code = b.part_code 
 and a.stage_code = b.stage_code 
 and a.game_code = b.game_code 
 and a.tour_code = c.tour_code 
 and a.tour_cnt = c.tour_cnt 
 and a.dep_code = c.dep_code 
 and a.fld_code = c.fld_code 
 and a.part_code = c.part_code 
 and a.stage_code <> 1 
 and a.stage_code < 9000 
 and a.game_date like '" + dayFilter + @"' 
 and a.game_court = '" + MainWindow.sData.GetCourtNumber() + @"' 
 and a.game_status = '0' 
 and (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y')";

            // Identical to the game "1" query except that fld_code is restricted to '00003'.
            if (game == "3")
                updateQueryStr = @"select a.tour_code as TOUR_CODE  "
+"	,a.tour_cnt as TOUR_CNT  "
+"	,a.dep_code as division_code  "
+"	,(select code_name1 from tkdcode where main_code='13' and sub_code=a.dep_code) as DIVISION  "
+"	,a.fld_code as poomsae_type_code  "
+"	,(select code_name1 from tkdcode where main_code='35' and sub_code=a.fld_code) as TYPE  "
+"	,a.part_code as category_code  "
+"	,(select code_name1 from tkdcode where main_code='36' and sub_code=a.part_code) as CATEGORY  "
+"	,a.stage_code as phase_code  "
+"	,decode( a.stage_code , 9998 ,  "
+"      ( select phase_name from tkdpmsepass  "
+"        where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y')  "
+"        and fld_code = a.fld_code  "
+"        and part_code = a.part_code  "
+"        and dep_code = substr(a.dep_code, 1,2 ) ) ,  "
+"      (select code_name1 from tkdcode where main_code='60' and sub_code=a.stage_code) ) as PHASE  "
+"	, a.game_code as NO  "
+"	,c.pmse_start as poomsae_start_code  "
+"	,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_eng_name  "
+"	,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_hangul_name  "
+"	,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_match_code  "
+"	,c.pmse_end as poomsae_end_code  "
+"	,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_eng_name  "
+"	,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_hangul_name  "
+"	,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_match_code  "
+"	,b.blue_reg_seq as player_id  "
+"	,b.blue_player_nat as NOC  "
+"	,b.blue_player_team as TEAM  "
+"	,b.blue_player_name as NAME  "
+"	,c.game_round as game_round  "
+"	,a.game_status as STATUS "
+ "	,c.match_type  "
+"from tkdpmsersltm a, tkdpmsersltd1view b, tkdpmsesel c  "
+"where a.tour_code = b.tour_code  "
+"and a.tour_cnt = b.tour_cnt  "
+"and a.dep_code = b.dep_code  "
+"and a.fld_code = b.fld_code  "
+"and a.game_code = b.game_code  "
+"and a.part_code = b.part_code  "
+"and a.stage_code = b.stage_code  "
+"and a.tour_code = c.tour_code  "
+"and a.tour_cnt = c.tour_cnt  "
+"and a.dep_code = c.dep_code  "
+"and a.fld_code = c.fld_code  "
+"and a.part_code = c.part_code  "
+"and a.stage_code > '9000'  "
+"and a.game_date like '" + dayFilter + "'  "
+"and a.game_court = '" + MainWindow.sData.GetCourtNumber() + "'  "
+"and a.game_status <= '2'  "
+"and (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y')  "
+"and a.fld_code = '00003'  "
+"order by a.match_order , a.game_code";
            
            // Identical to the game "1" query except that fld_code is restricted to '00004'.
            if (game == "4")
                updateQueryStr = @"select a.tour_code as TOUR_CODE  "
+"	,a.tour_cnt as TOUR_CNT  "
+"	,a.dep_code as division_code  "
+"	,(select code_name1 from tkdcode where main_code='13' and sub_code=a.dep_code) as DIVISION  "
+"	,a.fld_code as poomsae_type_code  "
+"	,(select code_name1 from tkdcode where main_code='35' and sub_code=a.fld_code) as TYPE  "
+"	,a.part_code as category_code  "
+"	,(select code_name1 from tkdcode where main_code='36' and sub_code=a.part_code) as CATEGORY  "
+"	,a.stage_code as phase_code  "
+"	,decode( a.stage_code , 9998 ,  "
+"      ( select phase_name from tkdpmsepass  "
+"        where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y')  "
+"        and fld_code = a.fld_code  "
+"        and part_code = a.part_code  "
+"        and dep_code = substr(a.dep_code, 1,2 ) ) ,  "
+"      (select code_name1 from tkdcode where main_code='60' and sub_code=a.stage_code) ) as PHASE  "
+"	, a.game_code as NO  "
+"	,c.pmse_start as poomsae_start_code  "
+"	,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_eng_name  "
+"	,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_hangul_name  "
+"	,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_match_code  "
+"	,c.pmse_end as poomsae_end_code  "
+"	,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_eng_name  "
+"	,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_hangul_name  "
+"	,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_match_code  "
+"	,b.blue_reg_seq as player_id  "
+"	,b.blue_player_nat as NOC  "
+"	,b.blue_player_team as TEAM  "
+"	,b.blue_player_name as NAME  "
+"	,c.game_round as game_round  "
+"	,a.game_status as STATUS "
+ "	,c.match_type  "
+"from tkdpmsersltm a, tkdpmsersltd1view b, tkdpmsesel c  "
+"where a.tour_code = b.tour_code  "
+"and a.tour_cnt = b.tour_cnt  "
+"and a.dep_code = b.dep_code  "
+"and a.fld_code = b.fld_code  "
+"and a.game_code = b.game_code  "
+"and a.part_code = b.part_code  "
+"and a.stage_code = b.stage_code  "
+"and a.tour_code = c.tour_code  "
+"and a.tour_cnt = c.tour_cnt  "
+"and a.dep_code = c.dep_code  "
+"and a.fld_code = c.fld_code  "
+"and a.part_code = c.part_code  "
+"and a.stage_code > '9000'  "
+"and a.game_date like '" + dayFilter + "'  "
+"and a.game_court = '" + MainWindow.sData.GetCourtNumber() + "'  "
+"and a.game_status <= '2'  "
+"and (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y')  "
+"and a.fld_code = '00004'  "
+"order by a.match_order , a.game_code";
            // Selects the same rows and columns as the game "2" query, including the unaliased
            // decode columns and the order_no choice.
            if (game == "5")
                updateQueryStr = @" select a.tour_code as TOUR_CODE  
	,a.tour_cnt as TOUR_CNT  
	,a.dep_code as division_code  
	,(select code_name1 from tkdcode where main_code='13' and sub_code=a.dep_code) as DIVISION  
	,a.fld_code as poomsae_type_code  
	,(select code_name1 from tkdcode where main_code='35' and sub_code=a.fld_code) as TYPE  
	,a.part_code as category_code  
	,(select code_name1 from tkdcode where main_code='36' and sub_code=a.part_code) as CATEGORY  
	,a.stage_code as phase_code  
	,(select code_name1 from tkdcode where main_code='60' and sub_code=a.stage_code) as PHASE  
	,decode((select pmse_game_no_type from tkdtour where use_yn = 'Y'),'1',a.game_code,'2', a.game_dep_no,'3',a.game_day_no,'4',a.game_no) as order_no  
	, a.game_code as NO  
	,/*c.pmse_start as poomsae_start_code*/ decode( a.stage_code , 2, NVL(c.pmse_start2, c.pmse_start )   , 4 , NVL(c.pmse_start4, c.pmse_start )  , 8, NVL(c.pmse_start8 , c.pmse_start )  ,  c.pmse_start )  
	,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_eng_name  
	,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_hangul_name  
	,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_start) as poomsae_start_match_code  
	,/*c.pmse_end as poomsae_end_code*/ decode ( a.stage_code , 2, NVL(c.pmse_end2  , c.pmse_end   )   , 4 , NVL(c.pmse_end4  , c.pmse_end   )  , 8, NVL(c.pmse_end8   , c.pmse_end   )  ,  c.pmse_end     )  
	,( select code_name1 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_eng_name  
	,( select code_name2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_hangul_name  
	,( select code_seq2 from tkdcode where main_code = '77' and sub_code = c.pmse_end) as poomsae_end_match_code  
	,b.blue_reg_seq as blue_player_id  
	,b.blue_player_nat as CHUNG_NOC  
	,b.blue_player_team as CHUNG_TEAM  
	,b.blue_player_name as CHUNG_NAME  
	,b.red_reg_seq as red_player_id  
	,b.red_player_nat as HONG_NOC  
	,b.red_player_team as HONG_TEAM  
	,b.red_player_name as HONG_NAME  
	,c.game_round as game_round,c.match_type  
from tkdpmsersltm a, tkdpmsersltd1view b, tkdpmsesel c  
where a.tour_code = b.tour_code  
and a.tour_cnt = b.tour_cnt  
and a.dep_code = b.dep_code  
and a.fld_code = b.fld_code  
and a.part_code = b.part_code  
and a.stage_code = b.stage_code  
and a.game_code = b.game_code  
and a.tour_code = c.tour_code  
and a.tour_cnt = c.tour_cnt  
and a.dep_code = c.dep_code  
and a.fld_code = c.fld_code  
and a.part_code = c.part_code  
and a.stage_code <> 1  
and a.stage_code < 9000  
and a.game_date like '" + dayFilter + @"'  
and a.game_court = '" + MainWindow.sData.GetCourtNumber() + @"'  
and a.game_status = '0'  
and (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y')";
            // Echoes the chosen SQL to the console, which makes it easy to see the date and court
            // values that were substituted.
            System.Console.WriteLine(updateQueryStr);

            return updateQueryStr;
        }


        /// <summary>
        /// Returns a call to the stored procedure P_READY_PRC01 with markers #P1# to #P10#; #P8# is
        /// not used. The markers in quotes are passed as text, while #P4# and #P5# are unquoted and
        /// need numeric text. The argument order is P1, P2, P3, P4, P5, P9, P10, P6, P7, followed
        /// by a literal ''. Nothing is replaced here, so the caller owns the substitution.
        /// </summary>
        public static string ReadyUpdateString()
        {
            string readyQueryStr = @"{call P_READY_PRC01('#P1#','#P2#','#P3#', #P4#, #P5#, '#P9#', '#P10#', '#P6#','#P7#','')}";

            return readyQueryStr;
        }


        /// <summary>
        /// Builds an UPDATE that moves one match back to a listable status. Games "1", "3" and "4"
        /// set game_status '1', which their list query still picks up with its status &lt;= '2'
        /// filter. Games "2" and "5" set '0', which is the only status their list query selects.
        /// Any other game code returns null. The markers are #P1# fld_code, #P2# part_code, #P3#
        /// dep_code, #P4# stage_code and #P5# game_code; the last two are unquoted numbers.
        /// </summary>
        public static string CancelUpdateString(string game)
        {
            string cancelQueryStr = null;
            if (game == "1" || game == "3" || game == "4")
                cancelQueryStr = @" update tkdpmsersltm set game_status = '1' where fld_code = '#P1#' and part_code = '#P2#' 
 and dep_code = '#P3#' 
 and stage_code = #P4# 
 and (tour_code, tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and game_code = #P5#";
            if (game == "2" || game == "5")
                cancelQueryStr = @" update tkdpmsersltm set game_status = '0' where fld_code = '#P1#' and part_code = '#P2#' 
 and dep_code = '#P3#' 
 and stage_code = #P4# 
 and (tour_code, tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and game_code = #P5#";

            return cancelQueryStr;
        }

        /// <summary>
        /// Returns a new connection that has not been opened. The caller opens it and must dispose
        /// it.
        /// </summary>
        public static OracleConnection GetConnection(String serverIp)
        {
            string strConnection = ConnectionString(serverIp);
            return new OracleConnection(strConnection);
        }
        /// <summary>
        /// Passes null, so ConnectionString falls back to MainWindow.ServerIp.
        /// </summary>
        public static OracleConnection GetConnection()
        {
            string strConnection = ConnectionString(null);
            return new OracleConnection(strConnection);
        }

        /// <summary>
        /// Returns true only after both queries have finished and the combo box has been filled.
        /// Any exception along the way is caught and the method returns false. Side effects made
        /// before the failure, such as new name arrays or a cleared GameInfos, are left in place.
        /// </summary>
        public static bool CheckConnection(String serverIp, MainWindow m)
        {
            // The using block and the finally block below both release this connection, so every
            // exit path closes it.
            using (OracleConnection openConn = GetConnection(serverIp))
            {
                OracleCommand comm = null;
                OracleDataReader dataReader = null;
                try
                {
                    openConn.Open();
                    {
                        comm = openConn.CreateCommand();
                        // The rows are ordered by sub_code, so index n of each name array is the
                        // nth sub_code in tkdcode group '77'.
                        comm.CommandText = @"select code_name1 
,  code_name2 
from  tkdcode 
where  main_code = '77' 
order by sub_code ";
                        System.Console.WriteLine(comm.CommandText);
                        dataReader = comm.ExecuteReader();
                        List<String> enNames = new List<string>();
                        List<String> krNames = new List<string>();
                        
                        while (dataReader.Read())
                        {
                            // GetString throws on a database null, so each column has its own try.
                            // A null in one column skips only that value, and the two lists can
                            // then differ in length.
                            try
                            {
                                enNames.Add(dataReader.GetString(0));
                            }
                            catch (Exception msg)
                            {
                                
                            }
                            
                            try
                            {
                                krNames.Add(dataReader.GetString(1));
                            } catch(Exception msg)
                            {

                            }

                        }
                         
                        // The static arrays are replaced, and SetLanguage is called, only when
                        // both lists have the same length; otherwise the previous arrays stay.
                        // Equal counts can still hide misalignment when each column had one null
                        // in different rows.
                        if (enNames.Count == krNames.Count)
                        {
                            MainWindow.TKD_EN_NAME = enNames.ToArray();
                            MainWindow.TKD_KR_NAME = krNames.ToArray();

                            m.SetLanguage();
                        }

                        // The first reader and command are released before comm is reused, because
                        // the finally block only sees the second pair.
                        dataReader.Dispose();
                        comm.Dispose();
                        comm = openConn.CreateCommand();
                        // Lists each distinct group_gubun used by referees of the active
                        // tournament, sorted by the first column.
                        comm.CommandText = @"select distinct  group_gubun GROUP1 
from tkdpmserefree 
where ( tour_code ,  tour_cnt ) in (  select tour_code , tour_cnt   
                         from tkdtour   
                         where use_yn = 'Y'   ) 
                  order by 1";
                        System.Console.WriteLine(comm.CommandText);
                        dataReader = comm.ExecuteReader();
                        // GameInfos is cleared only once the connection has proven it works, so a
                        // failed connect attempt before this point leaves it as it was.
                        MainWindow.sData.GameInfos.Clear();
                        // The box is emptied and the placeholder goes first, so the group items
                        // start at index 1 in the combo box.
                        m.JudgeGroupComboBox.Items.Clear();
                        // The placeholder text shown before any group is chosen.
                        ComboBoxItem placeholderItem = new ComboBoxItem();
                        placeholderItem.Content = "Select a group"; 
                        m.JudgeGroupComboBox.Items.Add(placeholderItem);

                        // Counts the groups added; the count is only written to the console.
                        int i = 0;
                        while (dataReader.Read())
                        {
                            // Writes every field of the row to the console, each followed by '^',
                            // as a trace line.
                            for (int j = 0; j < dataReader.FieldCount; j++)
                            {
                                System.Console.Write(dataReader.GetValue(j));
                                System.Console.Write("^");
                            }
                            System.Console.WriteLine();
                            string group = dataReader.GetString(0);
                            ComboBoxItem groupItem = new ComboBoxItem();
                            // The label appends " group" to the stored value, so a group_gubun of
                            // "A" shows as "A group".
                            groupItem.Content = group + " group";
                            m.JudgeGroupComboBox.Items.Add(groupItem);
                            i++;
                        }
                        // Selects the placeholder at index 0 even when no groups were found.
                        m.JudgeGroupComboBox.SelectedIndex = 0;
                        System.Console.WriteLine(i);
                        System.Console.WriteLine("Connect End");
                        // The finally block still runs after this return, so cleanup happens on
                        // success too.
                        return true;
                    }
                }
                catch (Exception e)
                {
                    

                }
                finally
                {
                    // Each release step is null-checked, and any exception thrown while cleaning
                    // up is caught here and ignored, so it cannot replace the method's result.
                    try
                    {
                        if (dataReader != null) dataReader.Dispose();
                        if (comm != null) comm.Dispose();
                        // The connection is closed and then disposed, and the using block disposes
                        // it once more on exit.
                        if (openConn != null) openConn.Close();
                        if (openConn != null) openConn.Dispose();
                    } catch(Exception e)
                    {

                    }
                }
                // Reached only when the catch above has handled an exception.
                return false;
            }
        }
    }
}
