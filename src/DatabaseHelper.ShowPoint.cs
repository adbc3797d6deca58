/*
 * Writes the current round's judge marks for the selected game into the results tables. For some
 * game kinds it also reloads the ranking list shown by the main window. ShowPoint branches on the
 * game's kind code. Kinds 1, 3 and 4 write one side's detail row and player total, then run a
 * ranking query and rebuild m.GameRankingInfos in rank order. Kinds 2 and 5 write the blue side,
 * the red side or both, depending on tournament order and which side is in play, and read no
 * ranking. Each statement runs on one shared connection and command, and BindGameParameters binds
 * only the placeholders that statement names.
 */
using ExcelDataReader;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;

using System.Windows.Media.Animation;
using System.Windows.Controls;
using Oracle.ManagedDataAccess.Client;
using System.Collections.Concurrent;
using System.Windows.Threading;

namespace TKD_OP {
	public partial class DatabaseHelper {

		/// <summary>
		/// Returns false only when opening the connection, running a statement or reading the
		/// ranking throws. Every other path returns true, including an unmatched kind code and a
		/// kind 2 or 5 game whose Winner() is "8". startCode and endCode are alternatives for the
		/// :pmse_code value: round 1 uses startCode and round 2 uses endCode. The kind code is read
		/// from MainWindow.sData, while the game's codes, scores and flags come from m and m.Data.
		/// </summary>
		public static bool ShowPoint(MainWindow m, string startCode, string endCode) {


			// Grid of marks. The first index is the mark slot 0..11 and the second is the judge
			// slot 0..6. Rows 0..9 feed REFn_SUKRYUN1..10, row 10 feeds REFn_JUNGHAK and row 11
			// feeds REFn_DEDUCT. Every branch shares this grid, and in kinds 2 and 5 the blue and
			// red passes share it too.
			int[,] scores = new int[12, 7];
			// Sets every cell to 0 before any branch writes. A row that a branch never assigns is
			// therefore sent to the database as StringValue of 0.
			for (int i = 0; i < 12; ++i)
				for (int j = 0; j < 7; ++j)
					scores[i, j] = 0;
			// Kind "1" handles one side only, br_gubun "B". The three CP marks go to rows 0..2 and
			// CA1 goes to row 10. After the detail and player updates it reruns the ranking query
			// and rebuilds m.GameRankingInfos.
			if (MainWindow.sData.SelectedGameInfo.Game == "1") {

				// One code is bound to :pmse_code and depends on the round. Round 1 binds
				// startCode and any other round binds endCode.
				string detCode = m.InGameRound1 ? startCode : endCode;
				// These five codes from the selected game fill :fld_code, :part_code, :dep_code,
				// :stage_code and :game_code in every statement of this branch.
				string gTyCode = m.Data.SelectedGameInfo.GameTypeCode;
				string gCgCode = m.Data.SelectedGameInfo.GameCategoryCode;
				string gDvCode = m.Data.SelectedGameInfo.GameDivisionCode;
				string gSgCode = m.Data.SelectedGameInfo.GamePhaseCode;
				string gCode = m.Data.SelectedGameInfo.GameNo;

				// The round as text. It is spliced into the game_round condition and appended to
				// the jumsu_avr/jumsu_tot column names: "1" while InGameRound1 is true, "2"
				// otherwise.
				string ggRound = m.InGameRound1 ? "1" : "2";
				// The side code, spliced as a quoted literal into both WHERE clauses. This branch
				// writes only the "B" rows.
				string ggBr_gubun = "B";

				// The first argument true selects the side that goes with br_gubun "B"; kinds 2
				// and 5 pass false for the "R" side. The second argument picks round 1 or the
				// current later round.
				JudgeScores jScores = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);

				int[] blueTotal = new int[7];
				int[] blueGamTotal = new int[7];

				// Walks all seven judge slots so that every column group in the UPDATE has a
				// value. Slots at or beyond GetJudgeCount() get no marks and keep 0 in the grid.
				for (int i = 0; i < 7; ++i)
				{
					// Example: with 5 judges, slots 0..4 are read through GetJudgeScore(1) to
					// GetJudgeScore(5), and slots 5 and 6 take the else path. With more than 7
					// judges only the first seven slots are read.
					if (i < MainWindow.sData.GetJudgeCount())
					{
						// tt collects row 10 (CA1) for this judge and gt collects rows 0..2 (the
						// CP marks). They end up in blueTotal and blueGamTotal for slot i.
						int tt = 0;
						int gt = 0;
						// Each mark is read in its own try. If GetJudgeScore or the property
						// throws, only that cell keeps its value and drops out of the sum; the
						// judge's other marks are still taken. Example: CP1 8, CP2 throws, CP3 7
						// gives gt = 15.
						try {
							scores[0, i] = jScores.GetJudgeScore(i + 1).CP1_R1;
							gt += scores[0, i];
						}
						catch (Exception) { }
						try {
							scores[1, i] = jScores.GetJudgeScore(i + 1).CP2_R1;
							gt += scores[1, i];
						}
						catch (Exception) { }
						try {
							scores[2, i] = jScores.GetJudgeScore(i + 1).CP3_R1;
							gt += scores[2, i];
						}
						catch (Exception) { }
						// CA1 goes to row 10, which becomes REFn_JUNGHAK. Rows 3..9 are not
						// assigned in this kind, so SUKRYUN4..10 are written from 0.
						try {
							scores[10, i] = jScores.GetJudgeScore(i + 1).CA1_R1;
							tt += scores[10, i];
						}
						catch (Exception) { }
						// Stores the per-judge sums by slot. Example: CP marks 9, 8 and 7 give
						// blueGamTotal[i] = 24.
						blueTotal[i] = tt;
						blueGamTotal[i] = gt;
					}
					else
					{
						// Slots past the judge count get zero sums, so both arrays keep one entry
						// per REF column group.
						blueTotal[i] = 0;
						blueGamTotal[i] = 0;
					}
				}

				// The side's deduction from JudgeScores goes to GAMJUM. The per-judge REFn_DEDUCT
				// columns are taken from grid row 11 instead.
				int gamdeduction = jScores.Deduction;

				// A slot's judge number stays -1 when JudgeNumbers has no usable entry for it.
				// int.Parse throws on null or non-numeric text, and each slot's failure is caught
				// separately, so one bad entry does not stop the others from being stored.
				int ref1_no = -1;
				int ref2_no = -1;
				int ref3_no = -1;
				int ref4_no = -1;
				int ref5_no = -1;
				int ref6_no = -1;
				int ref7_no = -1;
				try {
					ref1_no = int.Parse(m.JudgeNumbers[0]);
				}
				catch (Exception) { }

				try {
					ref2_no = int.Parse(m.JudgeNumbers[1]);
				}
				catch (Exception) { }

				try {
					ref3_no = int.Parse(m.JudgeNumbers[2]);
				}
				catch (Exception) { }

				try {
					ref4_no = int.Parse(m.JudgeNumbers[3]);
				}
				catch (Exception) { }

				try {
					ref5_no = int.Parse(m.JudgeNumbers[4]);
				}
				catch (Exception) { }

				try {
					ref6_no = int.Parse(m.JudgeNumbers[5]);
				}
				catch (Exception) { }

				try {
					ref7_no = int.Parse(m.JudgeNumbers[6]);
				}
				catch (Exception) { }

				// Builds the detail update of tkdpmsersltd2 for one round and one side. Marks and
				// judge numbers are spliced in as text, while the game's codes are bind
				// placeholders filled by BindGameParameters. REFn_CHECK is 'Y' for n up to
				// GetJudgeCount(): with 5 judges, REF1..REF5 get 'Y' and REF6 and REF7 get 'N'.
				// StringValue gets 3 for the averages and 1 for deductions, totals and single
				// marks. The WHERE clause limits the update to tournaments with use_yn = 'Y' and
				// to the current round and side.
				string strRecord = "UPDATE "
							   + " tkdpmsersltd2 SET "

							+ "   GAMJUM  =" + StringValue(1, gamdeduction)
							 + " ,AVR_JUNGHAK  =" + StringValue(3, jScores.AvgA)
							 + " ,AVR_SUKRYUN  =" + StringValue(3, jScores.AvgP)
							 + " ,TOT_JUNGHAK  =" + StringValue(1, jScores.TotalA)
							 + " ,TOT_SUKRYUN  =" + StringValue(1, jScores.TotalP)

							 + " ,PMSE_CODE = :pmse_code"
								   + " ,REF1_JUNGHAK         =  " + StringValue(1, scores[10, 0])//judge 1
								   + " ,REF1_SUKRYUN1        =  " + StringValue(1, scores[0, 0])
								   + " ,REF1_SUKRYUN2        =  " + StringValue(1, scores[1, 0])
								   + " ,REF1_SUKRYUN3        =  " + StringValue(1, scores[2, 0])
								   + " ,REF1_SUKRYUN4        =  " + StringValue(1, scores[3, 0])
								   + " ,REF1_SUKRYUN5        =  " + StringValue(1, scores[4, 0])
								   + " ,REF1_SUKRYUN6        =  " + StringValue(1, scores[5, 0])
								   + " ,REF1_SUKRYUN7        =  " + StringValue(1, scores[6, 0])
								   + " ,REF1_SUKRYUN8        =  " + StringValue(1, scores[7, 0])
								   + " ,REF1_SUKRYUN9        =  " + StringValue(1, scores[8, 0])
								   + " ,REF1_SUKRYUN10       =  " + StringValue(1, scores[9, 0])
								   + " ,REF1_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 1) ? "'Y' " : "'N'")

								   + ",REF2_JUNGHAK         =  " + StringValue(1, scores[10, 1])//judge 2
								   + " ,REF2_SUKRYUN1        =  " + StringValue(1, scores[0, 1])
								   + " ,REF2_SUKRYUN2        =  " + StringValue(1, scores[1, 1])
								   + " ,REF2_SUKRYUN3        =  " + StringValue(1, scores[2, 1])
								   + " ,REF2_SUKRYUN4        =  " + StringValue(1, scores[3, 1])
								   + " ,REF2_SUKRYUN5        =  " + StringValue(1, scores[4, 1])
								   + " ,REF2_SUKRYUN6        =  " + StringValue(1, scores[5, 1])
								   + " ,REF2_SUKRYUN7        =  " + StringValue(1, scores[6, 1])
								   + " ,REF2_SUKRYUN8        =  " + StringValue(1, scores[7, 1])
								   + " ,REF2_SUKRYUN9        =  " + StringValue(1, scores[8, 1])
								   + " ,REF2_SUKRYUN10       =  " + StringValue(1, scores[9, 1])
								   + " ,REF2_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 2) ? "'Y' " : "'N'")

								   + ",REF3_JUNGHAK         =  " + StringValue(1, scores[10, 2])//judge 3
								   + " ,REF3_SUKRYUN1        =  " + StringValue(1, scores[0, 2])
								   + " ,REF3_SUKRYUN2        =  " + StringValue(1, scores[1, 2])
								   + " ,REF3_SUKRYUN3        =  " + StringValue(1, scores[2, 2])
								   + " ,REF3_SUKRYUN4        =  " + StringValue(1, scores[3, 2])
								   + " ,REF3_SUKRYUN5        =  " + StringValue(1, scores[4, 2])
								   + " ,REF3_SUKRYUN6        =  " + StringValue(1, scores[5, 2])
								   + " ,REF3_SUKRYUN7        =  " + StringValue(1, scores[6, 2])
								   + " ,REF3_SUKRYUN8        =  " + StringValue(1, scores[7, 2])
								   + " ,REF3_SUKRYUN9        =  " + StringValue(1, scores[8, 2])
								   + " ,REF3_SUKRYUN10       =  " + StringValue(1, scores[9, 2])
								   + " ,REF3_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 3) ? "'Y' " : "'N'")

								   + ",REF4_JUNGHAK         =  " + StringValue(1, scores[10, 3])//judge 4
								   + " ,REF4_SUKRYUN1        =  " + StringValue(1, scores[0, 3])
								   + " ,REF4_SUKRYUN2        =  " + StringValue(1, scores[1, 3])
								   + " ,REF4_SUKRYUN3        =  " + StringValue(1, scores[2, 3])
								   + " ,REF4_SUKRYUN4        =  " + StringValue(1, scores[3, 3])
								   + " ,REF4_SUKRYUN5        =  " + StringValue(1, scores[4, 3])
								   + " ,REF4_SUKRYUN6        =  " + StringValue(1, scores[5, 3])
								   + " ,REF4_SUKRYUN7        =  " + StringValue(1, scores[6, 3])
								   + " ,REF4_SUKRYUN8        =  " + StringValue(1, scores[7, 3])
								   + " ,REF4_SUKRYUN9        =  " + StringValue(1, scores[8, 3])
								   + " ,REF4_SUKRYUN10       =  " + StringValue(1, scores[9, 3])
								   + " ,REF4_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 4) ? "'Y' " : "'N'")

								   + ",REF5_JUNGHAK         =  " + StringValue(1, scores[10, 4])//judge 5
								   + " ,REF5_SUKRYUN1        =  " + StringValue(1, scores[0, 4])
								   + " ,REF5_SUKRYUN2        =  " + StringValue(1, scores[1, 4])
								   + " ,REF5_SUKRYUN3        =  " + StringValue(1, scores[2, 4])
								   + " ,REF5_SUKRYUN4        =  " + StringValue(1, scores[3, 4])
								   + " ,REF5_SUKRYUN5        =  " + StringValue(1, scores[4, 4])
								   + " ,REF5_SUKRYUN6        =  " + StringValue(1, scores[5, 4])
								   + " ,REF5_SUKRYUN7        =  " + StringValue(1, scores[6, 4])
								   + " ,REF5_SUKRYUN8        =  " + StringValue(1, scores[7, 4])
								   + " ,REF5_SUKRYUN9        =  " + StringValue(1, scores[8, 4])
								   + " ,REF5_SUKRYUN10       =  " + StringValue(1, scores[9, 4])
								   + " ,REF5_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 5) ? "'Y' " : "'N'")

								   + ",REF6_JUNGHAK         =  " + StringValue(1, scores[10, 5])//judge 6
								   + " ,REF6_SUKRYUN1        =  " + StringValue(1, scores[0, 5])
								   + " ,REF6_SUKRYUN2        =  " + StringValue(1, scores[1, 5])
								   + " ,REF6_SUKRYUN3        =  " + StringValue(1, scores[2, 5])
								   + " ,REF6_SUKRYUN4        =  " + StringValue(1, scores[3, 5])
								   + " ,REF6_SUKRYUN5        =  " + StringValue(1, scores[4, 5])
								   + " ,REF6_SUKRYUN6        =  " + StringValue(1, scores[5, 5])
								   + " ,REF6_SUKRYUN7        =  " + StringValue(1, scores[6, 5])
								   + " ,REF6_SUKRYUN8        =  " + StringValue(1, scores[7, 5])
								   + " ,REF6_SUKRYUN9        =  " + StringValue(1, scores[8, 5])
								   + " ,REF6_SUKRYUN10       =  " + StringValue(1, scores[9, 5])
								   + " ,REF6_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 6) ? "'Y' " : "'N'")

								   + ",REF7_JUNGHAK         =  " + StringValue(1, scores[10, 6])//judge 7
								   + " ,REF7_SUKRYUN1        =  " + StringValue(1, scores[0, 6])
								   + " ,REF7_SUKRYUN2        =  " + StringValue(1, scores[1, 6])
								   + " ,REF7_SUKRYUN3        =  " + StringValue(1, scores[2, 6])
								   + " ,REF7_SUKRYUN4        =  " + StringValue(1, scores[3, 6])
								   + " ,REF7_SUKRYUN5        =  " + StringValue(1, scores[4, 6])
								   + " ,REF7_SUKRYUN6        =  " + StringValue(1, scores[5, 6])
								   + " ,REF7_SUKRYUN7        =  " + StringValue(1, scores[6, 6])
								   + " ,REF7_SUKRYUN8        =  " + StringValue(1, scores[7, 6])
								   + " ,REF7_SUKRYUN9        =  " + StringValue(1, scores[8, 6])
								   + " ,REF7_SUKRYUN10       =  " + StringValue(1, scores[9, 6])
								   + " ,REF7_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 7) ? "'Y' " : "'N'")

								   + ",REF1_DEDUCT        =  " + StringValue(1, scores[11, 0])
								   + " ,REF2_DEDUCT        =  " + StringValue(1, scores[11, 1])
								   + " ,REF3_DEDUCT        =  " + StringValue(1, scores[11, 2])
								   + " ,REF4_DEDUCT        =  " + StringValue(1, scores[11, 3])
								   + " ,REF5_DEDUCT        =  " + StringValue(1, scores[11, 4])
								   + " ,REF6_DEDUCT        =  " + StringValue(1, scores[11, 5])
								   + " ,REF7_DEDUCT        =  " + StringValue(1, scores[11, 6])

								   + " ,ref1_no        =  " + ref1_no.ToString()
								   + " ,ref2_no        =  " + ref2_no.ToString()
								   + " ,ref3_no        =  " + ref3_no.ToString()
								   + " ,ref4_no        =  " + ref4_no.ToString()
								   + " ,ref5_no        =  " + ref5_no.ToString()
								   + " ,ref6_no        =  " + ref6_no.ToString()
								   + " ,ref7_no        =  " + ref7_no.ToString()

								   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
							   + " fld_code     = :fld_code and "
							   + " part_code    = :part_code and "
							   + " dep_code     = :dep_code and "
							   + " stage_code   = :stage_code and "
							   + " game_code    = :game_code and "
							   + " game_round   = '" + ggRound + "' and "
							   + " br_gubun     = '" + ggBr_gubun + "'";

				// Round-specific column names in tkdpmsersltd1. In round 2 they become jumsu_avr2
				// and jumsu_tot2, so each round's result lands in its own columns of the same
				// player row.
				string gg_avr = "jumsu_avr";
				string gg_tot = "jumsu_tot";
				gg_avr += ggRound;
				gg_tot += ggRound;

				// FinalPoint is this round's score and TotalT its total. In round 1 the overall
				// jumsu is simply this round's FinalPoint.
				float jumsu_avr = jScores.FinalPoint;
				int jumsu_tot = jScores.TotalT;
				float final_jumsu_avr = jumsu_avr;
				// From round 2 on, round 1's blue scores are fetched again, and the overall score
				// is the plain mean of both FinalPoints. Example: round 1 7.6 and round 2 7.2 give
				// (7.6 + 7.2) / 2 = 7.4.
				if (!m.InGameRound1) {
					JudgeScores round1judgeScores = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
					final_jumsu_avr = (final_jumsu_avr + round1judgeScores.FinalPoint) / 2f;
				}
				// Player-level update of tkdpmsersltd1. It has no game_round condition because the
				// round is part of the column names. It names no :pmse_code, so BindGameParameters
				// leaves that parameter out for this statement.
				string strRecordEnd = "update tkdpmsersltd1 set " + gg_avr + " = " + StringValue(3, jumsu_avr) + " ," + gg_tot + " = " + StringValue(1, jumsu_tot) + " ,jumsu = " + StringValue(3, final_jumsu_avr) + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
							   + " fld_code     = :fld_code and "
							   + " part_code    = :part_code and "
							   + " dep_code     = :dep_code and "
							   + " stage_code   = :stage_code and "
							   + " game_code    = :game_code and "
							   + " br_gubun     = '" + ggBr_gubun + "'";

				// Ranking query for the current category. Each player row of tkdpmsersltd1 is
				// joined to per-game aggregates from tkdpmsersltd2view; blue_sukryun and
				// blue_junghak are summed round averages divided by the highest round, cut to
				// three decimals. rank() orders first by the round average, then by blue_junghak
				// for fld_code '00003' or blue_sukryun otherwise, then by blue_junghak, then by
				// the combined totals. Example: avr1 7.5, avr2 7.3 and game_round 2 give 7.4.
				// After round 1 alone, avr2 counts as 0 and game_round is 1, giving 7.5.
				string strSelect = "select        \n"
									  + "      a.fld_code, \n"
									  + "      a.part_code, \n"
									  + "      a.dep_code, \n"
									  + "      a.stage_code \n"
									  + "       \n"
									  + "       ,   a.player_name as player_name , a.player_team as player_team ,  a.player_nat as player_nat \n"
									  + "       \n"
									  + "       , a.jumsu  as  jumsu\n"
									  + "       , rank() over (order by trunc((nvl(jumsu_avr1,0) + nvl(jumsu_avr2,0)) / game_round, 3) desc , decode ( a.fld_code , '00003' , nvl(b.blue_junghak, 0)  ,  nvl(b.blue_sukryun, 0 )  ) desc, nvl( b.blue_junghak , 0 )  desc  ,  nvl(a.jumsu_tot1,0) + nvl(a.jumsu_tot2,0) desc  ) total_rank  \n"
									  + "       , a.game_code  as  game_code \n"
									  + "  from   tkdpmsersltd1  a , ( select tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code , stage_code ,game_code, \n"
									  + "                                     trunc(sum(nvl(blue_avr_sukryun,0))  / max(game_round),3)  as blue_sukryun ,  \n"
									  + "                                     trunc(sum(nvl(blue_avr_junghak,0))  / max(game_round),3)  as blue_junghak,\n"
									  + "                                     max(game_round) as  game_round\n"
									  + "                                from tkdpmsersltd2view \n"
									  + "                               where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
									  + "                               group by tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code, stage_code, game_code )  b  \n"
									  + "  where  (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
									  + "    and a.fld_code    = b.fld_code \n"
									  + "    and    a.part_code   = b.part_code \n"
									  + "    and a.dep_code    = b.dep_code \n"
									  + "    and a.stage_code  = b.stage_code \n"
									  + "    and a.game_code   = b.game_code   \n"
									  + "    and a.fld_code     = :fld_code     \n"
									  + "    and a.part_code    = :part_code        \n"
									  + "    and a.dep_code   like  :dep_code    \n"
									  + "    and a.stage_code   = :stage_code      ";

				// English-language variant of the same query. Its ordering has no separate
				// blue_junghak key, so after the field-dependent key it goes straight to the
				// combined totals. Everything else, including columns and filters, is the same.
				if (m.Data.IsLanguageEn())
				{
					strSelect = "select        \n"
										 + "      a.fld_code, \n"
										 + "      a.part_code, \n"
										 + "      a.dep_code, \n"
										 + "      a.stage_code \n"
										 + "       \n"
										 + "       ,   a.player_name as player_name , a.player_team as player_team ,  a.player_nat as player_nat \n"
										 + "       \n"
										 + "       , a.jumsu  as  jumsu\n"
										 + "       , rank() over (order by trunc((nvl(jumsu_avr1,0) + nvl(jumsu_avr2,0)) / game_round,  3) desc , decode ( a.fld_code , '00003' , nvl(b.blue_junghak, 0)  ,  nvl(b.blue_sukryun, 0 )  ) desc   ,  nvl(a.jumsu_tot1,0) + nvl(a.jumsu_tot2,0) desc  ) total_rank  \n"
										 + "       , a.game_code  as  game_code \n"
										 + "  from   tkdpmsersltd1  a , ( select tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code , stage_code ,game_code, \n"
										 + "                                     trunc(sum(nvl(blue_avr_sukryun,0))  / max(game_round),3)  as blue_sukryun ,  \n"
										 + "                                     trunc(sum(nvl(blue_avr_junghak,0))  / max(game_round),3)  as blue_junghak,\n"
										 + "                                     max(game_round) as  game_round\n"
										 + "                                from tkdpmsersltd2view \n"
										 + "                               where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
										 + "                               group by tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code, stage_code, game_code )  b  \n"
										 + "  where  (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
										 + "    and a.fld_code    = b.fld_code \n"
										 + "    and    a.part_code   = b.part_code \n"
										 + "    and a.dep_code    = b.dep_code \n"
										 + "    and a.stage_code  = b.stage_code \n"
										 + "    and a.game_code   = b.game_code   \n"
										 + "    and a.fld_code     = :fld_code     \n"
										 + "    and a.part_code    = :part_code        \n"
										 + "    and a.dep_code   like  :dep_code    \n"
										 + "    and a.stage_code   = :stage_code      ";

				}

				// One connection serves both updates and the ranking read. No transaction is
				// opened here, so the statements run one after another, and a throw stops the ones
				// that follow.
				using (OracleConnection con = GetConnection())
				{
					// Declared outside the try so that the finally block can release whatever was
					// created before a failure.
					OracleCommand cmd = null;
					OracleDataReader dr = null;
					try {
						con.Open();
						Console.WriteLine("Connect Start");

						// One command is reused for every statement. BindGameParameters clears its
						// parameters each time the text changes, so no parameter from the previous
						// statement carries over.
						cmd = con.CreateCommand();
						int retStatus = 0;

						// The detail row runs first, then the player total, then the ranking. The
						// query therefore sees the values this call has just written on the same
						// connection.
						cmd.CommandText = strRecord;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						// The returned row count is stored but not tested, so an update that
						// matches no row still lets the method go on and return true.
						retStatus = cmd.ExecuteNonQuery();

						// Rebinding is needed because this text names five placeholders rather
						// than six.
						cmd.CommandText = strRecordEnd;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						retStatus = cmd.ExecuteNonQuery();

						// The select names only :fld_code, :part_code, :dep_code and :stage_code.
						// :game_code is not among them, so every game of the category is ranked
						// together. dep_code is compared with LIKE, which acts as equality unless
						// the bound value holds wildcards.
						cmd.CommandText = strSelect;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						dr = cmd.ExecuteReader();

						// The list is emptied before reading, so it reflects only this query. If
						// reading throws partway, the list keeps the entries added so far and the
						// method returns false.
						m.GameRankingInfos.Clear();

						while (dr.Read())
						{
							// Writes every column of the row to the console, separated by '^'.
							for (int i = 0; i < dr.FieldCount; i++)
							{
								Console.Write(dr.GetValue(i));
								Console.Write("^");
							}
							Console.WriteLine();
							// Defaults used when a column cannot be read: empty text, and 0 for
							// the score.
							string fld_code = "";
							string part_code = "";
							string dep_code = "";
							string stage_code = "";
							string player_name = "";
							string player_team = "";
							string player_nat = "";
							float jumsu = 0f;
							// 1000 is the fallback rank. A row whose rank cannot be read sorts
							// after every read rank below 1000 in the insertion below.
							int total_rank = 1000;
							string game_code = "";
							// Each column is read in its own try. A failure, such as a database
							// null that GetString cannot return, keeps the default and logs the
							// column's 1-based position with the message.
							try
							{
								fld_code = dr.GetString(0);
							}
							catch (Exception ex)
							{
								int i = 1;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								part_code = dr.GetString(1);
							}
							catch (Exception ex)
							{
								int i = 2;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								dep_code = dr.GetString(2);
							}
							catch (Exception ex)
							{
								int i = 3;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								// stage_code is read as an integer and turned into text, so it is
								// compared as plain decimal digits; a stored 3 becomes "3". If the
								// column cannot be read as an integer, it stays empty.
								stage_code = dr.GetInt32(3).ToString();
							}
							catch (Exception ex)
							{
								int i = 4;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_name = dr.GetString(4);
							}
							catch (Exception ex)
							{
								int i = 5;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_team = dr.GetString(5);
							}
							catch (Exception ex)
							{
								int i = 6;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_nat = dr.GetString(6);
							}
							catch (Exception ex)
							{
								int i = 7;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								// The overall jumsu is read as a float and becomes the entry's
								// sjumsu.
								jumsu = dr.GetFloat(7);
							}
							catch (Exception ex)
							{
								int i = 8;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								// The rank() value computed by the query. Tied players share it.
								total_rank = dr.GetInt32(8);
							}
							catch (Exception ex)
							{
								int i = 9;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								// Like stage_code, game_code is read as an integer and later
								// compared to GameNo as its decimal text.
								game_code = dr.GetInt32(9).ToString();
							}
							catch (Exception ex)
							{
								int i = 10;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							// Keeps a row if its field, category and division text all match the
							// selected game's codes, or if its stage text alone matches the phase
							// code. Example: when all three codes match, the row is kept even if
							// stage_code failed to read and is empty.
							if ((fld_code == gTyCode && part_code == gCgCode && dep_code == gDvCode) || stage_code == gSgCode)
							{

								// Copies the read values into a display entry. The code columns go
								// into the *_name properties exactly as read.
								GameRankingInfo gi = new GameRankingInfo()
								{
									fld_name = fld_code,
									part_name = part_code,
									dep_name = dep_code,
									stage_name = stage_code,
									player_name = player_name,
									player_team = player_team,
									player_nat = player_nat,
									sjumsu = jumsu,
									total_rank = total_rank,
									game_code = game_code
								};
								// Flags the entry of the game being scored, comparing its
								// game_code text with GameNo.
								if (game_code == gCode)
								{
									gi.current = true;
								}
								else
								{
									gi.current = false;
								}
								// Insertion that keeps the list ascending by total_rank. The new
								// entry goes before the first entry with a strictly larger rank,
								// or at the end if there is none. Example: with ranks [1, 2, 4], a
								// new 3 goes to index 2, giving [1, 2, 3, 4]. A new 2 also goes to
								// index 2, after the existing 2, so tied ranks keep read order.
								int ii = -1;
								for (int i = 0; i < m.GameRankingInfos.Count; i++)
								{
									var tmp = m.GameRankingInfos[i];
									if (tmp.total_rank > gi.total_rank)
									{
										ii = i;
										break;
									}
								}

								// -1 means no larger rank was found, which includes an empty list,
								// so the entry is appended.
								if (ii == -1)
								{
									m.GameRankingInfos.Add(gi);
								}
								else
								{
									m.GameRankingInfos.Insert(ii, gi);
								}
							}
						}
						// Reached only after all rows have been read and placed.
						Console.WriteLine("Connect End");

					}
					catch (Exception exc)
					{
						// Any failure while opening, executing or reading ends here. The message
						// goes to the console and to a modal message box that waits until
						// dismissed, and the caller gets false. The finally block still runs
						// before the return.
						Console.WriteLine(exc.Message);
						System.Windows.MessageBox.Show(exc.Message, "Exception");
						return false;
					}
					finally
					{
						// Releases the reader, command and connection in that order. Errors during
						// release are swallowed so they cannot replace the method's result.
						try {
							if (dr != null) dr.Dispose();
							if (cmd != null) cmd.Dispose();
							if (con != null) con.Close();
							if (con != null) con.Dispose();
						}
						catch(Exception) { }
					}
				}

				// Reached only when all three statements ran and the ranking list has been
				// rebuilt.
				return true;
			}
			else if (MainWindow.sData.SelectedGameInfo.Game == "2" && m.Winner() != "8")
			{
				// Kind "2" runs only when Winner() is not "8". Blue and red are handled
				// separately, and each side's detail and player update is built only when that
				// side is due. A statement left null is skipped later, and no ranking is read.
				// With Winner() "8" no branch matches, and the method returns true without
				// writing.
				string updateBlueToDB = null;
				string updateTotalToDB = null;
				string updateRedToDB = null;
				string strRecordTotal = null;
				// Picks startCode in round 1 and endCode otherwise, as in kind 1. Both sides bind
				// this same :pmse_code value.
				string detCode = m.InGameRound1 ? startCode : endCode;
				string gTyCode = m.Data.SelectedGameInfo.GameTypeCode;
				string gCgCode = m.Data.SelectedGameInfo.GameCategoryCode;
				string gDvCode = m.Data.SelectedGameInfo.GameDivisionCode;
				string gSgCode = m.Data.SelectedGameInfo.GamePhaseCode;
				string gCode = m.Data.SelectedGameInfo.GameNo;

				string ggRound = m.InGameRound1 ? "1" : "2";
				string ggBr_gubun = "B";
				// Blue is written when GetTournamentOrder() returns "1" or when InGameChung is
				// set. With order "1", both sides are written in one call.
				if (MainWindow.sData.GetTournamentOrder() == "1" || m.InGameChung)
				{
					// Blue side (true) of the current round. Rows 0..2 get CP1..CP3 and row 10
					// gets CA1, as in kind 1.
					JudgeScores jScores = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);

					int[] blueTotal = new int[7];
					int[] blueGamTotal = new int[7];

					// Same per-judge fill as kind 1. Only slots below GetJudgeCount() are read,
					// and each mark has its own try.
					for (int i = 0; i < 7; ++i)
					{
						if (i < MainWindow.sData.GetJudgeCount())
						{
							int tt = 0;
							int gt = 0;
							try {
								scores[0, i] = jScores.GetJudgeScore(i + 1).CP1_R1;
								gt += scores[0, i];
							}
							catch (Exception) { }
							try {
								scores[1, i] = jScores.GetJudgeScore(i + 1).CP2_R1;
								gt += scores[1, i];
							}
							catch (Exception) { }
							try {
								scores[2, i] = jScores.GetJudgeScore(i + 1).CP3_R1;
								gt += scores[2, i];
							}
							catch (Exception) { }
							try {
								scores[10, i] = jScores.GetJudgeScore(i + 1).CA1_R1;
								tt += scores[10, i];
							}
							catch (Exception) { }
							blueTotal[i] = tt;
							blueGamTotal[i] = gt;
						}
						else
						{
							blueTotal[i] = 0;
							blueGamTotal[i] = 0;
						}
					}

					// The blue deduction that goes to GAMJUM of the blue detail row.
					int gamdeduction = jScores.Deduction;

					// -1 is kept for any slot whose entry in JudgeNumbers cannot be parsed.
					int ref1_no = -1;
					int ref2_no = -1;
					int ref3_no = -1;
					int ref4_no = -1;
					int ref5_no = -1;
					int ref6_no = -1;
					int ref7_no = -1;
					try {
						ref1_no = int.Parse(m.JudgeNumbers[0]);
					}
					catch (Exception) { }

					try {
						ref2_no = int.Parse(m.JudgeNumbers[1]);
					}
					catch (Exception) { }

					try {
						ref3_no = int.Parse(m.JudgeNumbers[2]);
					}
					catch (Exception) { }

					try {
						ref4_no = int.Parse(m.JudgeNumbers[3]);
					}
					catch (Exception) { }

					try {
						ref5_no = int.Parse(m.JudgeNumbers[4]);
					}
					catch (Exception) { }

					try {
						ref6_no = int.Parse(m.JudgeNumbers[5]);
					}
					catch (Exception) { }

					try {
						ref7_no = int.Parse(m.JudgeNumbers[6]);
					}
					catch (Exception) { }

					// Blue detail update with the same columns as kind 1. It is stored in
					// updateBlueToDB so that the execution block runs it only when this side was
					// built.
					updateBlueToDB = "UPDATE "
									   + " tkdpmsersltd2 SET "

									+ "   GAMJUM  =" + StringValue(1, gamdeduction)
									 + " ,AVR_JUNGHAK  =" + StringValue(3, jScores.AvgA)
									 + " ,AVR_SUKRYUN  =" + StringValue(3, jScores.AvgP)
									 + " ,TOT_JUNGHAK  =" + StringValue(1, jScores.TotalA)
									 + " ,TOT_SUKRYUN  =" + StringValue(1, jScores.TotalP)
									 + " ,PMSE_CODE = :pmse_code"
									   + " ,REF1_JUNGHAK         =  " + StringValue(1, scores[10, 0])//judge 1
									   + " ,REF1_SUKRYUN1        =  " + StringValue(1, scores[0, 0])
									   + " ,REF1_SUKRYUN2        =  " + StringValue(1, scores[1, 0])
									   + " ,REF1_SUKRYUN3        =  " + StringValue(1, scores[2, 0])
									   + " ,REF1_SUKRYUN4        =  " + StringValue(1, scores[3, 0])
									   + " ,REF1_SUKRYUN5        =  " + StringValue(1, scores[4, 0])
									   + " ,REF1_SUKRYUN6        =  " + StringValue(1, scores[5, 0])
									   + " ,REF1_SUKRYUN7        =  " + StringValue(1, scores[6, 0])
									   + " ,REF1_SUKRYUN8        =  " + StringValue(1, scores[7, 0])
									   + " ,REF1_SUKRYUN9        =  " + StringValue(1, scores[8, 0])
									   + " ,REF1_SUKRYUN10       =  " + StringValue(1, scores[9, 0])
									   + " ,REF1_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 1) ? "'Y' " : "'N'")

									   + ",REF2_JUNGHAK         =  " + StringValue(1, scores[10, 1])//judge 2
									   + " ,REF2_SUKRYUN1        =  " + StringValue(1, scores[0, 1])
									   + " ,REF2_SUKRYUN2        =  " + StringValue(1, scores[1, 1])
									   + " ,REF2_SUKRYUN3        =  " + StringValue(1, scores[2, 1])
									   + " ,REF2_SUKRYUN4        =  " + StringValue(1, scores[3, 1])
									   + " ,REF2_SUKRYUN5        =  " + StringValue(1, scores[4, 1])
									   + " ,REF2_SUKRYUN6        =  " + StringValue(1, scores[5, 1])
									   + " ,REF2_SUKRYUN7        =  " + StringValue(1, scores[6, 1])
									   + " ,REF2_SUKRYUN8        =  " + StringValue(1, scores[7, 1])
									   + " ,REF2_SUKRYUN9        =  " + StringValue(1, scores[8, 1])
									   + " ,REF2_SUKRYUN10       =  " + StringValue(1, scores[9, 1])
									   + " ,REF2_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 2) ? "'Y' " : "'N'")

									   + ",REF3_JUNGHAK         =  " + StringValue(1, scores[10, 2])//judge 3
									   + " ,REF3_SUKRYUN1        =  " + StringValue(1, scores[0, 2])
									   + " ,REF3_SUKRYUN2        =  " + StringValue(1, scores[1, 2])
									   + " ,REF3_SUKRYUN3        =  " + StringValue(1, scores[2, 2])
									   + " ,REF3_SUKRYUN4        =  " + StringValue(1, scores[3, 2])
									   + " ,REF3_SUKRYUN5        =  " + StringValue(1, scores[4, 2])
									   + " ,REF3_SUKRYUN6        =  " + StringValue(1, scores[5, 2])
									   + " ,REF3_SUKRYUN7        =  " + StringValue(1, scores[6, 2])
									   + " ,REF3_SUKRYUN8        =  " + StringValue(1, scores[7, 2])
									   + " ,REF3_SUKRYUN9        =  " + StringValue(1, scores[8, 2])
									   + " ,REF3_SUKRYUN10       =  " + StringValue(1, scores[9, 2])
									   + " ,REF3_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 3) ? "'Y' " : "'N'")

									   + ",REF4_JUNGHAK         =  " + StringValue(1, scores[10, 3])//judge 4
									   + " ,REF4_SUKRYUN1        =  " + StringValue(1, scores[0, 3])
									   + " ,REF4_SUKRYUN2        =  " + StringValue(1, scores[1, 3])
									   + " ,REF4_SUKRYUN3        =  " + StringValue(1, scores[2, 3])
									   + " ,REF4_SUKRYUN4        =  " + StringValue(1, scores[3, 3])
									   + " ,REF4_SUKRYUN5        =  " + StringValue(1, scores[4, 3])
									   + " ,REF4_SUKRYUN6        =  " + StringValue(1, scores[5, 3])
									   + " ,REF4_SUKRYUN7        =  " + StringValue(1, scores[6, 3])
									   + " ,REF4_SUKRYUN8        =  " + StringValue(1, scores[7, 3])
									   + " ,REF4_SUKRYUN9        =  " + StringValue(1, scores[8, 3])
									   + " ,REF4_SUKRYUN10       =  " + StringValue(1, scores[9, 3])
									   + " ,REF4_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 4) ? "'Y' " : "'N'")

									   + ",REF5_JUNGHAK         =  " + StringValue(1, scores[10, 4])//judge 5
									   + " ,REF5_SUKRYUN1        =  " + StringValue(1, scores[0, 4])
									   + " ,REF5_SUKRYUN2        =  " + StringValue(1, scores[1, 4])
									   + " ,REF5_SUKRYUN3        =  " + StringValue(1, scores[2, 4])
									   + " ,REF5_SUKRYUN4        =  " + StringValue(1, scores[3, 4])
									   + " ,REF5_SUKRYUN5        =  " + StringValue(1, scores[4, 4])
									   + " ,REF5_SUKRYUN6        =  " + StringValue(1, scores[5, 4])
									   + " ,REF5_SUKRYUN7        =  " + StringValue(1, scores[6, 4])
									   + " ,REF5_SUKRYUN8        =  " + StringValue(1, scores[7, 4])
									   + " ,REF5_SUKRYUN9        =  " + StringValue(1, scores[8, 4])
									   + " ,REF5_SUKRYUN10       =  " + StringValue(1, scores[9, 4])
									   + " ,REF5_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 5) ? "'Y' " : "'N'")

									   + ",REF6_JUNGHAK         =  " + StringValue(1, scores[10, 5])//judge 6
									   + " ,REF6_SUKRYUN1        =  " + StringValue(1, scores[0, 5])
									   + " ,REF6_SUKRYUN2        =  " + StringValue(1, scores[1, 5])
									   + " ,REF6_SUKRYUN3        =  " + StringValue(1, scores[2, 5])
									   + " ,REF6_SUKRYUN4        =  " + StringValue(1, scores[3, 5])
									   + " ,REF6_SUKRYUN5        =  " + StringValue(1, scores[4, 5])
									   + " ,REF6_SUKRYUN6        =  " + StringValue(1, scores[5, 5])
									   + " ,REF6_SUKRYUN7        =  " + StringValue(1, scores[6, 5])
									   + " ,REF6_SUKRYUN8        =  " + StringValue(1, scores[7, 5])
									   + " ,REF6_SUKRYUN9        =  " + StringValue(1, scores[8, 5])
									   + " ,REF6_SUKRYUN10       =  " + StringValue(1, scores[9, 5])
									   + " ,REF6_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 6) ? "'Y' " : "'N'")

									   + ",REF7_JUNGHAK         =  " + StringValue(1, scores[10, 6])//judge 7
									   + " ,REF7_SUKRYUN1        =  " + StringValue(1, scores[0, 6])
									   + " ,REF7_SUKRYUN2        =  " + StringValue(1, scores[1, 6])
									   + " ,REF7_SUKRYUN3        =  " + StringValue(1, scores[2, 6])
									   + " ,REF7_SUKRYUN4        =  " + StringValue(1, scores[3, 6])
									   + " ,REF7_SUKRYUN5        =  " + StringValue(1, scores[4, 6])
									   + " ,REF7_SUKRYUN6        =  " + StringValue(1, scores[5, 6])
									   + " ,REF7_SUKRYUN7        =  " + StringValue(1, scores[6, 6])
									   + " ,REF7_SUKRYUN8        =  " + StringValue(1, scores[7, 6])
									   + " ,REF7_SUKRYUN9        =  " + StringValue(1, scores[8, 6])
									   + " ,REF7_SUKRYUN10       =  " + StringValue(1, scores[9, 6])
									   + " ,REF7_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 7) ? "'Y' " : "'N'")

									   + ",REF1_DEDUCT        =  " + StringValue(1, scores[11, 0])
									   + " ,REF2_DEDUCT        =  " + StringValue(1, scores[11, 1])
									   + " ,REF3_DEDUCT        =  " + StringValue(1, scores[11, 2])
									   + " ,REF4_DEDUCT        =  " + StringValue(1, scores[11, 3])
									   + " ,REF5_DEDUCT        =  " + StringValue(1, scores[11, 4])
									   + " ,REF6_DEDUCT        =  " + StringValue(1, scores[11, 5])
									   + " ,REF7_DEDUCT        =  " + StringValue(1, scores[11, 6])

									   + " ,ref1_no        =  " + ref1_no.ToString()
									   + " ,ref2_no        =  " + ref2_no.ToString()
									   + " ,ref3_no        =  " + ref3_no.ToString()
									   + " ,ref4_no        =  " + ref4_no.ToString()
									   + " ,ref5_no        =  " + ref5_no.ToString()
									   + " ,ref6_no        =  " + ref6_no.ToString()
									   + " ,ref7_no        =  " + ref7_no.ToString()

									   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
								   + " fld_code     = :fld_code and "
								   + " part_code    = :part_code and "
								   + " dep_code     = :dep_code and "
								   + " stage_code   = :stage_code and "
								   + " game_code    = :game_code and "
								   + " game_round   = '" + ggRound + "' and "
								   + " br_gubun     = '" + ggBr_gubun + "'";

					// In round 2 these become jumsu_avr2 and jumsu_tot2 of the blue player row.
					string gg_avr = "jumsu_avr";
					string gg_tot = "jumsu_tot";
					gg_avr += ggRound;
					gg_tot += ggRound;

					// This round's blue score and total. They go into the round-specific columns
					// unchanged.
					float jumsu_avr = jScores.FinalPoint;
					int jumsu_tot = jScores.TotalT;
					float final_jumsu_avr = jumsu_avr;
					// In round 2 the overall blue score is the mean of this round and round 1's
					// blue FinalPoint. Example: 7.0 and 8.0 give 7.5.
					if (!m.InGameRound1) {
						JudgeScores round1judgeScores = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
						final_jumsu_avr = (final_jumsu_avr + round1judgeScores.FinalPoint) / 2f;
					}
					// Blue player update of tkdpmsersltd1, keyed by br_gubun "B" and with no round
					// condition.
					updateTotalToDB = "update tkdpmsersltd1 set "
												   + " " + gg_avr + " = " + StringValue(3, jumsu_avr)
												   + " ," + gg_tot + " = " + StringValue(1, jumsu_tot)
												   + " ,jumsu = " + StringValue(3, final_jumsu_avr)
												   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
											   + " fld_code     = :fld_code and "
											   + " part_code    = :part_code and "
											   + " dep_code     = :dep_code and "
											   + " stage_code   = :stage_code and "
											   + " game_code    = :game_code and "
											   + " br_gubun     = '" + ggBr_gubun + "'";
				}

				// Switched after the blue strings are built. Those strings already hold "B"
				// spliced in, so only the red strings get "R".
				ggBr_gubun = "R";

				// Red is written when the order is "1" or when InGameHong is set. If order is not
				// "1" and neither flag is set, all four strings stay null, and the call opens and
				// closes a connection and returns true.
				if (MainWindow.sData.GetTournamentOrder() == "1" || m.InGameHong)
				{
					// false selects the red side's scores for the current round.
					JudgeScores jScores = m.Data.SelectedGameInfo.GetJudgeScores(false, m.InGameRound1);

					int[] redTotal = new int[7];
					int[] redGamTotal = new int[7];

					// Refills rows 0..2 and 10 of the same grid the blue pass used, so the red
					// update is built from red marks. Cells written by neither pass stay 0.
					for (int i = 0; i < 7; ++i)
					{
						if (i < MainWindow.sData.GetJudgeCount())
						{
							int tt = 0;
							int gt = 0;
							try {
								scores[0, i] = jScores.GetJudgeScore(i + 1).CP1_R1;
								gt += scores[0, i];
							}
							catch (Exception) { }
							try {
								scores[1, i] = jScores.GetJudgeScore(i + 1).CP2_R1;
								gt += scores[1, i];
							}
							catch (Exception) { }
							try {
								scores[2, i] = jScores.GetJudgeScore(i + 1).CP3_R1;
								gt += scores[2, i];
							}
							catch (Exception) { }
							try {
								scores[10, i] = jScores.GetJudgeScore(i + 1).CA1_R1;
								tt += scores[10, i];
							}
							catch (Exception) { }
							redTotal[i] = tt;
							redGamTotal[i] = gt;
						}
						else
						{
							redTotal[i] = 0;
							redGamTotal[i] = 0;
						}
					}

					// The red deduction that goes to GAMJUM of the red detail row.
					int gamdeduction = jScores.Deduction;

					// Judge numbers are taken from the same JudgeNumbers as on the blue side, so
					// both rows record the same panel.
					int ref1_no = -1;
					int ref2_no = -1;
					int ref3_no = -1;
					int ref4_no = -1;
					int ref5_no = -1;
					int ref6_no = -1;
					int ref7_no = -1;
					try {
						ref1_no = int.Parse(m.JudgeNumbers[0]);
					}
					catch (Exception) { }

					try {
						ref2_no = int.Parse(m.JudgeNumbers[1]);
					}
					catch (Exception) { }

					try {
						ref3_no = int.Parse(m.JudgeNumbers[2]);
					}
					catch (Exception) { }

					try {
						ref4_no = int.Parse(m.JudgeNumbers[3]);
					}
					catch (Exception) { }

					try {
						ref5_no = int.Parse(m.JudgeNumbers[4]);
					}
					catch (Exception) { }

					try {
						ref6_no = int.Parse(m.JudgeNumbers[5]);
					}
					catch (Exception) { }

					try {
						ref7_no = int.Parse(m.JudgeNumbers[6]);
					}
					catch (Exception) { }

					// Red detail update with the same column layout as blue. It differs only in
					// the marks used and in br_gubun "R" in its WHERE clause.
					updateRedToDB = "UPDATE "
									   + " tkdpmsersltd2 SET "

									+ "   GAMJUM  =" + StringValue(1, gamdeduction)
									 + " ,AVR_JUNGHAK  =" + StringValue(3, jScores.AvgA)
									 + " ,AVR_SUKRYUN  =" + StringValue(3, jScores.AvgP)
									 + " ,TOT_JUNGHAK  =" + StringValue(1, jScores.TotalA)
									 + " ,TOT_SUKRYUN  =" + StringValue(1, jScores.TotalP)
									 + " ,PMSE_CODE = :pmse_code"
									   + " ,REF1_JUNGHAK         =  " + StringValue(1, scores[10, 0])//judge 1
									   + " ,REF1_SUKRYUN1        =  " + StringValue(1, scores[0, 0])
									   + " ,REF1_SUKRYUN2        =  " + StringValue(1, scores[1, 0])
									   + " ,REF1_SUKRYUN3        =  " + StringValue(1, scores[2, 0])
									   + " ,REF1_SUKRYUN4        =  " + StringValue(1, scores[3, 0])
									   + " ,REF1_SUKRYUN5        =  " + StringValue(1, scores[4, 0])
									   + " ,REF1_SUKRYUN6        =  " + StringValue(1, scores[5, 0])
									   + " ,REF1_SUKRYUN7        =  " + StringValue(1, scores[6, 0])
									   + " ,REF1_SUKRYUN8        =  " + StringValue(1, scores[7, 0])
									   + " ,REF1_SUKRYUN9        =  " + StringValue(1, scores[8, 0])
									   + " ,REF1_SUKRYUN10       =  " + StringValue(1, scores[9, 0])
									   + " ,REF1_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 1) ? "'Y' " : "'N'")

									   + ",REF2_JUNGHAK         =  " + StringValue(1, scores[10, 1])//judge 2
									   + " ,REF2_SUKRYUN1        =  " + StringValue(1, scores[0, 1])
									   + " ,REF2_SUKRYUN2        =  " + StringValue(1, scores[1, 1])
									   + " ,REF2_SUKRYUN3        =  " + StringValue(1, scores[2, 1])
									   + " ,REF2_SUKRYUN4        =  " + StringValue(1, scores[3, 1])
									   + " ,REF2_SUKRYUN5        =  " + StringValue(1, scores[4, 1])
									   + " ,REF2_SUKRYUN6        =  " + StringValue(1, scores[5, 1])
									   + " ,REF2_SUKRYUN7        =  " + StringValue(1, scores[6, 1])
									   + " ,REF2_SUKRYUN8        =  " + StringValue(1, scores[7, 1])
									   + " ,REF2_SUKRYUN9        =  " + StringValue(1, scores[8, 1])
									   + " ,REF2_SUKRYUN10       =  " + StringValue(1, scores[9, 1])
									   + " ,REF2_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 2) ? "'Y' " : "'N'")

									   + ",REF3_JUNGHAK         =  " + StringValue(1, scores[10, 2])//judge 3
									   + " ,REF3_SUKRYUN1        =  " + StringValue(1, scores[0, 2])
									   + " ,REF3_SUKRYUN2        =  " + StringValue(1, scores[1, 2])
									   + " ,REF3_SUKRYUN3        =  " + StringValue(1, scores[2, 2])
									   + " ,REF3_SUKRYUN4        =  " + StringValue(1, scores[3, 2])
									   + " ,REF3_SUKRYUN5        =  " + StringValue(1, scores[4, 2])
									   + " ,REF3_SUKRYUN6        =  " + StringValue(1, scores[5, 2])
									   + " ,REF3_SUKRYUN7        =  " + StringValue(1, scores[6, 2])
									   + " ,REF3_SUKRYUN8        =  " + StringValue(1, scores[7, 2])
									   + " ,REF3_SUKRYUN9        =  " + StringValue(1, scores[8, 2])
									   + " ,REF3_SUKRYUN10       =  " + StringValue(1, scores[9, 2])
									   + " ,REF3_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 3) ? "'Y' " : "'N'")

									   + ",REF4_JUNGHAK         =  " + StringValue(1, scores[10, 3])//judge 4
									   + " ,REF4_SUKRYUN1        =  " + StringValue(1, scores[0, 3])
									   + " ,REF4_SUKRYUN2        =  " + StringValue(1, scores[1, 3])
									   + " ,REF4_SUKRYUN3        =  " + StringValue(1, scores[2, 3])
									   + " ,REF4_SUKRYUN4        =  " + StringValue(1, scores[3, 3])
									   + " ,REF4_SUKRYUN5        =  " + StringValue(1, scores[4, 3])
									   + " ,REF4_SUKRYUN6        =  " + StringValue(1, scores[5, 3])
									   + " ,REF4_SUKRYUN7        =  " + StringValue(1, scores[6, 3])
									   + " ,REF4_SUKRYUN8        =  " + StringValue(1, scores[7, 3])
									   + " ,REF4_SUKRYUN9        =  " + StringValue(1, scores[8, 3])
									   + " ,REF4_SUKRYUN10       =  " + StringValue(1, scores[9, 3])
									   + " ,REF4_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 4) ? "'Y' " : "'N'")

									   + ",REF5_JUNGHAK         =  " + StringValue(1, scores[10, 4])//judge 5
									   + " ,REF5_SUKRYUN1        =  " + StringValue(1, scores[0, 4])
									   + " ,REF5_SUKRYUN2        =  " + StringValue(1, scores[1, 4])
									   + " ,REF5_SUKRYUN3        =  " + StringValue(1, scores[2, 4])
									   + " ,REF5_SUKRYUN4        =  " + StringValue(1, scores[3, 4])
									   + " ,REF5_SUKRYUN5        =  " + StringValue(1, scores[4, 4])
									   + " ,REF5_SUKRYUN6        =  " + StringValue(1, scores[5, 4])
									   + " ,REF5_SUKRYUN7        =  " + StringValue(1, scores[6, 4])
									   + " ,REF5_SUKRYUN8        =  " + StringValue(1, scores[7, 4])
									   + " ,REF5_SUKRYUN9        =  " + StringValue(1, scores[8, 4])
									   + " ,REF5_SUKRYUN10       =  " + StringValue(1, scores[9, 4])
									   + " ,REF5_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 5) ? "'Y' " : "'N'")

									   + ",REF6_JUNGHAK         =  " + StringValue(1, scores[10, 5])//judge 6
									   + " ,REF6_SUKRYUN1        =  " + StringValue(1, scores[0, 5])
									   + " ,REF6_SUKRYUN2        =  " + StringValue(1, scores[1, 5])
									   + " ,REF6_SUKRYUN3        =  " + StringValue(1, scores[2, 5])
									   + " ,REF6_SUKRYUN4        =  " + StringValue(1, scores[3, 5])
									   + " ,REF6_SUKRYUN5        =  " + StringValue(1, scores[4, 5])
									   + " ,REF6_SUKRYUN6        =  " + StringValue(1, scores[5, 5])
									   + " ,REF6_SUKRYUN7        =  " + StringValue(1, scores[6, 5])
									   + " ,REF6_SUKRYUN8        =  " + StringValue(1, scores[7, 5])
									   + " ,REF6_SUKRYUN9        =  " + StringValue(1, scores[8, 5])
									   + " ,REF6_SUKRYUN10       =  " + StringValue(1, scores[9, 5])
									   + " ,REF6_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 6) ? "'Y' " : "'N'")

									   + ",REF7_JUNGHAK         =  " + StringValue(1, scores[10, 6])//judge 7
									   + " ,REF7_SUKRYUN1        =  " + StringValue(1, scores[0, 6])
									   + " ,REF7_SUKRYUN2        =  " + StringValue(1, scores[1, 6])
									   + " ,REF7_SUKRYUN3        =  " + StringValue(1, scores[2, 6])
									   + " ,REF7_SUKRYUN4        =  " + StringValue(1, scores[3, 6])
									   + " ,REF7_SUKRYUN5        =  " + StringValue(1, scores[4, 6])
									   + " ,REF7_SUKRYUN6        =  " + StringValue(1, scores[5, 6])
									   + " ,REF7_SUKRYUN7        =  " + StringValue(1, scores[6, 6])
									   + " ,REF7_SUKRYUN8        =  " + StringValue(1, scores[7, 6])
									   + " ,REF7_SUKRYUN9        =  " + StringValue(1, scores[8, 6])
									   + " ,REF7_SUKRYUN10       =  " + StringValue(1, scores[9, 6])
									   + " ,REF7_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 7) ? "'Y' " : "'N'")

									   + ",REF1_DEDUCT        =  " + StringValue(1, scores[11, 0])
									   + " ,REF2_DEDUCT        =  " + StringValue(1, scores[11, 1])
									   + " ,REF3_DEDUCT        =  " + StringValue(1, scores[11, 2])
									   + " ,REF4_DEDUCT        =  " + StringValue(1, scores[11, 3])
									   + " ,REF5_DEDUCT        =  " + StringValue(1, scores[11, 4])
									   + " ,REF6_DEDUCT        =  " + StringValue(1, scores[11, 5])
									   + " ,REF7_DEDUCT        =  " + StringValue(1, scores[11, 6])

									   + " ,ref1_no        =  " + ref1_no.ToString()
									   + " ,ref2_no        =  " + ref2_no.ToString()
									   + " ,ref3_no        =  " + ref3_no.ToString()
									   + " ,ref4_no        =  " + ref4_no.ToString()
									   + " ,ref5_no        =  " + ref5_no.ToString()
									   + " ,ref6_no        =  " + ref6_no.ToString()
									   + " ,ref7_no        =  " + ref7_no.ToString()

									   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
								   + " fld_code     = :fld_code and "
								   + " part_code    = :part_code and "
								   + " dep_code     = :dep_code and "
								   + " stage_code   = :stage_code and "
								   + " game_code    = :game_code and "
								   + " game_round   = '" + ggRound + "' and "
								   + " br_gubun     = '" + ggBr_gubun + "'";

					// rr_avr and rr_tot mirror gg_avr and gg_tot for the red row. In round 1 they
					// are jumsu_avr1 and jumsu_tot1.
					string rr_avr = "jumsu_avr";
					string rr_tot = "jumsu_tot";
					rr_avr += ggRound;
					rr_tot += ggRound;

					// This round's red score and total.
					float jumsu_avr = jScores.FinalPoint;
					int jumsu_tot = jScores.TotalT;
					float final_jumsu_avr = jumsu_avr;
					// In round 2 the overall red score averages in round 1's red FinalPoint,
					// fetched with (false, true).
					if (!m.InGameRound1) {
						JudgeScores round1judgeScores = m.Data.SelectedGameInfo.GetJudgeScores(false, true);
						final_jumsu_avr = (final_jumsu_avr + round1judgeScores.FinalPoint) / 2f;
					}
					// Red player update of tkdpmsersltd1, keyed by br_gubun "R".
					strRecordTotal = "update tkdpmsersltd1 set "
												   + " " + rr_avr + " = " + StringValue(3, jumsu_avr)
												   + " ," + rr_tot + " = " + StringValue(1, jumsu_tot)
												   + " ,jumsu = " + StringValue(3, final_jumsu_avr)
												   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
											   + " fld_code     = :fld_code and "
											   + " part_code    = :part_code and "
											   + " dep_code     = :dep_code and "
											   + " stage_code   = :stage_code and "
											   + " game_code    = :game_code and "
											   + " br_gubun     = '" + ggBr_gubun + "'";

				}

				// Runs whichever of the four statements were built, in this order: blue detail,
				// blue total, red detail, red total.
				using (OracleConnection con = GetConnection())
				{
					OracleCommand cmd = null;

					try {
						con.Open();
						Console.WriteLine("Connect Start");

						cmd = con.CreateCommand();
						int retStatus = 0;

						// Each statement is guarded by its null check. BindGameParameters is rerun
						// for each one because the text, and with it the set of named
						// placeholders, changes.
						if (updateBlueToDB != null)
						{
							cmd.CommandText = updateBlueToDB;
							BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
							Console.WriteLine(cmd.CommandText);
							retStatus = cmd.ExecuteNonQuery();
						}

						// The blue player update names no :pmse_code, so only five parameters are
						// added.
						if (updateTotalToDB != null)
						{
							cmd.CommandText = updateTotalToDB;
							BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
							Console.WriteLine(cmd.CommandText);
							retStatus = cmd.ExecuteNonQuery();
						}

						// The red detail update runs after both blue statements.
						if (updateRedToDB != null)
						{
							cmd.CommandText = updateRedToDB;
							BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
							Console.WriteLine(cmd.CommandText);
							retStatus = cmd.ExecuteNonQuery();
						}

						// The red player total runs last. Like the blue one, it binds five
						// parameters.
						if (strRecordTotal != null)
						{
							cmd.CommandText = strRecordTotal;
							BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
							Console.WriteLine(cmd.CommandText);
							retStatus = cmd.ExecuteNonQuery();
						}
						Console.WriteLine("Connect End");

					}
					catch (Exception exc)
					{
						// Same error path as kind 1. Statements already run in this call are not
						// undone here.
						Console.WriteLine(exc.Message);
						System.Windows.MessageBox.Show(exc.Message, "Exception");
						return false;
					}
					finally
					{
						// No reader is opened in this branch, so only the command and the
						// connection are released.
						try {
							if (cmd != null) cmd.Dispose();
							if (con != null) con.Close();
							if (con != null) con.Dispose();
						}
						catch (Exception) { }
					}

				}

				// Kind 2 does no ranking refresh, so m.GameRankingInfos is left as it was.
				return true;
			}else if (MainWindow.sData.SelectedGameInfo.Game == "3")
			{
				// Kind "3" handles one blue side like kind 1, but each judge has ten marks,
				// FA1..FA6 and FP1..FP4, spread over grid rows 0..9. Row 10 is not set, so every
				// REFn_JUNGHAK is written from 0. The ranking is refreshed as in kind 1.
				string detCode = m.InGameRound1 ? startCode : endCode;
				string gTyCode = m.Data.SelectedGameInfo.GameTypeCode;
				string gCgCode = m.Data.SelectedGameInfo.GameCategoryCode;
				string gDvCode = m.Data.SelectedGameInfo.GameDivisionCode;
				string gSgCode = m.Data.SelectedGameInfo.GamePhaseCode;
				string gCode = m.Data.SelectedGameInfo.GameNo;

				string ggRound = m.InGameRound1 ? "1" : "2";
				string ggBr_gubun = "B";

				// Blue side of the current round.
				JudgeScores jScores = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);

				int[] blueTotal = new int[7];
				int[] blueGamTotal = new int[7];

				// Slots below GetJudgeCount() read all ten marks; slots above keep zeros.
				for (int i = 0; i < 7; ++i)
				{
					if (i < MainWindow.sData.GetJudgeCount())
					{
						int tt = 0;
						int gt = 0;
						try
						{
							// FA1..FA3 go to rows 0..2 (SUKRYUN1..3) and add to gt.
							// GetJudgeScore(1 + i) is 1-based, like the other branches.
							scores[0, i] = jScores.GetJudgeScore(1 + i).FA1_R1;
							gt += scores[0, i];
						}
						catch (Exception) { }
						try
						{
							scores[1, i] = jScores.GetJudgeScore(1 + i).FA2_R1;
							gt += scores[1, i];
						}
						catch (Exception) { }
						try
						{
							scores[2, i] = jScores.GetJudgeScore(1 + i).FA3_R1;
							gt += scores[2, i];
						}
						catch (Exception) { }
						try
						{
							// FP1 and FP2 go to rows 3 and 4 (SUKRYUN4 and 5) and add to tt.
							scores[3, i] = jScores.GetJudgeScore(1 + i).FP1_R1;
							tt += scores[3, i];
						}
						catch (Exception) { }

						try
						{
							scores[4, i] = jScores.GetJudgeScore(1 + i).FP2_R1;
							tt += scores[4, i];
						}
						catch (Exception) { }
						try
						{
							// FA4..FA6 continue in rows 5..7 (SUKRYUN6..8) and are still summed
							// into gt.
							scores[5, i] = jScores.GetJudgeScore(1 + i).FA4_R1;
							gt += scores[5, i];
						}
						catch (Exception) { }
						try
						{
							scores[6, i] = jScores.GetJudgeScore(1 + i).FA5_R1;
							gt += scores[6, i];
						}
						catch (Exception) { }
						try
						{
							scores[7, i] = jScores.GetJudgeScore(1 + i).FA6_R1;
							gt += scores[7, i];
						}
						catch (Exception) { }

						try
						{
							// FP3 and FP4 fill rows 8 and 9 (SUKRYUN9 and 10) and add to tt.
							// Example: FP marks 5, 6, 7 and 8 give tt = 26.
							scores[8, i] = jScores.GetJudgeScore(1 + i).FP3_R1;
							tt += scores[8, i];
						}
						catch (Exception) { }

						try
						{
							scores[9, i] = jScores.GetJudgeScore(1 + i).FP4_R1;
							tt += scores[9, i];
						}
						catch (Exception) { }

						// blueTotal holds the FP sum and blueGamTotal the FA sum for this slot.
						blueTotal[i] = tt;
						blueGamTotal[i] = gt;
					}
					else
					{
						blueTotal[i] = 0;
						blueGamTotal[i] = 0;
					}
				}

				// GAMJUM source for this kind's detail row.
				int gamdeduction = jScores.Deduction;

				// The refN_no values are spliced into the SQL as plain integers, so a slot that
				// fails to parse writes -1 into its column rather than NULL.
				int ref1_no = -1;
				int ref2_no = -1;
				int ref3_no = -1;
				int ref4_no = -1;
				int ref5_no = -1;
				int ref6_no = -1;
				int ref7_no = -1;
				try {
					ref1_no = int.Parse(m.JudgeNumbers[0]);
				}
				catch (Exception) { }

				try {
					ref2_no = int.Parse(m.JudgeNumbers[1]);
				}
				catch (Exception) { }

				try {
					ref3_no = int.Parse(m.JudgeNumbers[2]);
				}
				catch (Exception) { }

				try {
					ref4_no = int.Parse(m.JudgeNumbers[3]);
				}
				catch (Exception) { }

				try {
					ref5_no = int.Parse(m.JudgeNumbers[4]);
				}
				catch (Exception) { }

				try {
					ref6_no = int.Parse(m.JudgeNumbers[5]);
				}
				catch (Exception) { }

				try {
					ref7_no = int.Parse(m.JudgeNumbers[6]);
				}
				catch (Exception) { }

				// Same detail update layout as kind 1. Here SUKRYUN1..10 carry the ten FA/FP marks
				// in grid-row order.
				string strRecord = "UPDATE "
							   + " tkdpmsersltd2 SET "

							+ "   GAMJUM  =" + StringValue(1, gamdeduction)
							 + " ,AVR_JUNGHAK  =" + StringValue(3, jScores.AvgA)
							 + " ,AVR_SUKRYUN  =" + StringValue(3, jScores.AvgP)
							 + " ,TOT_JUNGHAK  =" + StringValue(1, jScores.TotalA)
							 + " ,TOT_SUKRYUN  =" + StringValue(1, jScores.TotalP)
							 + " ,PMSE_CODE = :pmse_code"
								   + " ,REF1_JUNGHAK         =  " + StringValue(1, scores[10, 0])//judge 1
								   + " ,REF1_SUKRYUN1        =  " + StringValue(1, scores[0, 0])
								   + " ,REF1_SUKRYUN2        =  " + StringValue(1, scores[1, 0])
								   + " ,REF1_SUKRYUN3        =  " + StringValue(1, scores[2, 0])
								   + " ,REF1_SUKRYUN4        =  " + StringValue(1, scores[3, 0])
								   + " ,REF1_SUKRYUN5        =  " + StringValue(1, scores[4, 0])
								   + " ,REF1_SUKRYUN6        =  " + StringValue(1, scores[5, 0])
								   + " ,REF1_SUKRYUN7        =  " + StringValue(1, scores[6, 0])
								   + " ,REF1_SUKRYUN8        =  " + StringValue(1, scores[7, 0])
								   + " ,REF1_SUKRYUN9        =  " + StringValue(1, scores[8, 0])
								   + " ,REF1_SUKRYUN10       =  " + StringValue(1, scores[9, 0])
								   + " ,REF1_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 1) ? "'Y' " : "'N'")

								   + ",REF2_JUNGHAK         =  " + StringValue(1, scores[10, 1])//judge 2
								   + " ,REF2_SUKRYUN1        =  " + StringValue(1, scores[0, 1])
								   + " ,REF2_SUKRYUN2        =  " + StringValue(1, scores[1, 1])
								   + " ,REF2_SUKRYUN3        =  " + StringValue(1, scores[2, 1])
								   + " ,REF2_SUKRYUN4        =  " + StringValue(1, scores[3, 1])
								   + " ,REF2_SUKRYUN5        =  " + StringValue(1, scores[4, 1])
								   + " ,REF2_SUKRYUN6        =  " + StringValue(1, scores[5, 1])
								   + " ,REF2_SUKRYUN7        =  " + StringValue(1, scores[6, 1])
								   + " ,REF2_SUKRYUN8        =  " + StringValue(1, scores[7, 1])
								   + " ,REF2_SUKRYUN9        =  " + StringValue(1, scores[8, 1])
								   + " ,REF2_SUKRYUN10       =  " + StringValue(1, scores[9, 1])
								   + " ,REF2_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 2) ? "'Y' " : "'N'")

								   + ",REF3_JUNGHAK         =  " + StringValue(1, scores[10, 2])//judge 3
								   + " ,REF3_SUKRYUN1        =  " + StringValue(1, scores[0, 2])
								   + " ,REF3_SUKRYUN2        =  " + StringValue(1, scores[1, 2])
								   + " ,REF3_SUKRYUN3        =  " + StringValue(1, scores[2, 2])
								   + " ,REF3_SUKRYUN4        =  " + StringValue(1, scores[3, 2])
								   + " ,REF3_SUKRYUN5        =  " + StringValue(1, scores[4, 2])
								   + " ,REF3_SUKRYUN6        =  " + StringValue(1, scores[5, 2])
								   + " ,REF3_SUKRYUN7        =  " + StringValue(1, scores[6, 2])
								   + " ,REF3_SUKRYUN8        =  " + StringValue(1, scores[7, 2])
								   + " ,REF3_SUKRYUN9        =  " + StringValue(1, scores[8, 2])
								   + " ,REF3_SUKRYUN10       =  " + StringValue(1, scores[9, 2])
								   + " ,REF3_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 3) ? "'Y' " : "'N'")

								   + ",REF4_JUNGHAK         =  " + StringValue(1, scores[10, 3])//judge 4
								   + " ,REF4_SUKRYUN1        =  " + StringValue(1, scores[0, 3])
								   + " ,REF4_SUKRYUN2        =  " + StringValue(1, scores[1, 3])
								   + " ,REF4_SUKRYUN3        =  " + StringValue(1, scores[2, 3])
								   + " ,REF4_SUKRYUN4        =  " + StringValue(1, scores[3, 3])
								   + " ,REF4_SUKRYUN5        =  " + StringValue(1, scores[4, 3])
								   + " ,REF4_SUKRYUN6        =  " + StringValue(1, scores[5, 3])
								   + " ,REF4_SUKRYUN7        =  " + StringValue(1, scores[6, 3])
								   + " ,REF4_SUKRYUN8        =  " + StringValue(1, scores[7, 3])
								   + " ,REF4_SUKRYUN9        =  " + StringValue(1, scores[8, 3])
								   + " ,REF4_SUKRYUN10       =  " + StringValue(1, scores[9, 3])
								   + " ,REF4_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 4) ? "'Y' " : "'N'")

								   + ",REF5_JUNGHAK         =  " + StringValue(1, scores[10, 4])//judge 5
								   + " ,REF5_SUKRYUN1        =  " + StringValue(1, scores[0, 4])
								   + " ,REF5_SUKRYUN2        =  " + StringValue(1, scores[1, 4])
								   + " ,REF5_SUKRYUN3        =  " + StringValue(1, scores[2, 4])
								   + " ,REF5_SUKRYUN4        =  " + StringValue(1, scores[3, 4])
								   + " ,REF5_SUKRYUN5        =  " + StringValue(1, scores[4, 4])
								   + " ,REF5_SUKRYUN6        =  " + StringValue(1, scores[5, 4])
								   + " ,REF5_SUKRYUN7        =  " + StringValue(1, scores[6, 4])
								   + " ,REF5_SUKRYUN8        =  " + StringValue(1, scores[7, 4])
								   + " ,REF5_SUKRYUN9        =  " + StringValue(1, scores[8, 4])
								   + " ,REF5_SUKRYUN10       =  " + StringValue(1, scores[9, 4])
								   + " ,REF5_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 5) ? "'Y' " : "'N'")

								   + ",REF6_JUNGHAK         =  " + StringValue(1, scores[10, 5])//judge 6
								   + " ,REF6_SUKRYUN1        =  " + StringValue(1, scores[0, 5])
								   + " ,REF6_SUKRYUN2        =  " + StringValue(1, scores[1, 5])
								   + " ,REF6_SUKRYUN3        =  " + StringValue(1, scores[2, 5])
								   + " ,REF6_SUKRYUN4        =  " + StringValue(1, scores[3, 5])
								   + " ,REF6_SUKRYUN5        =  " + StringValue(1, scores[4, 5])
								   + " ,REF6_SUKRYUN6        =  " + StringValue(1, scores[5, 5])
								   + " ,REF6_SUKRYUN7        =  " + StringValue(1, scores[6, 5])
								   + " ,REF6_SUKRYUN8        =  " + StringValue(1, scores[7, 5])
								   + " ,REF6_SUKRYUN9        =  " + StringValue(1, scores[8, 5])
								   + " ,REF6_SUKRYUN10       =  " + StringValue(1, scores[9, 5])
								   + " ,REF6_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 6) ? "'Y' " : "'N'")

								   + ",REF7_JUNGHAK         =  " + StringValue(1, scores[10, 6])//judge 7
								   + " ,REF7_SUKRYUN1        =  " + StringValue(1, scores[0, 6])
								   + " ,REF7_SUKRYUN2        =  " + StringValue(1, scores[1, 6])
								   + " ,REF7_SUKRYUN3        =  " + StringValue(1, scores[2, 6])
								   + " ,REF7_SUKRYUN4        =  " + StringValue(1, scores[3, 6])
								   + " ,REF7_SUKRYUN5        =  " + StringValue(1, scores[4, 6])
								   + " ,REF7_SUKRYUN6        =  " + StringValue(1, scores[5, 6])
								   + " ,REF7_SUKRYUN7        =  " + StringValue(1, scores[6, 6])
								   + " ,REF7_SUKRYUN8        =  " + StringValue(1, scores[7, 6])
								   + " ,REF7_SUKRYUN9        =  " + StringValue(1, scores[8, 6])
								   + " ,REF7_SUKRYUN10       =  " + StringValue(1, scores[9, 6])
								   + " ,REF7_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 7) ? "'Y' " : "'N'")

								   + ",REF1_DEDUCT        =  " + StringValue(1, scores[11, 0])
								   + " ,REF2_DEDUCT        =  " + StringValue(1, scores[11, 1])
								   + " ,REF3_DEDUCT        =  " + StringValue(1, scores[11, 2])
								   + " ,REF4_DEDUCT        =  " + StringValue(1, scores[11, 3])
								   + " ,REF5_DEDUCT        =  " + StringValue(1, scores[11, 4])
								   + " ,REF6_DEDUCT        =  " + StringValue(1, scores[11, 5])
								   + " ,REF7_DEDUCT        =  " + StringValue(1, scores[11, 6])

								   + " ,ref1_no        =  " + ref1_no.ToString()
								   + " ,ref2_no        =  " + ref2_no.ToString()
								   + " ,ref3_no        =  " + ref3_no.ToString()
								   + " ,ref4_no        =  " + ref4_no.ToString()
								   + " ,ref5_no        =  " + ref5_no.ToString()
								   + " ,ref6_no        =  " + ref6_no.ToString()
								   + " ,ref7_no        =  " + ref7_no.ToString()

								   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
							   + " fld_code     = :fld_code and "
							   + " part_code    = :part_code and "
							   + " dep_code     = :dep_code and "
							   + " stage_code   = :stage_code and "
							   + " game_code    = :game_code and "
							   + " game_round   = '" + ggRound + "' and "
							   + " br_gubun     = '" + ggBr_gubun + "'";

				// Round-specific player columns, as in kind 1.
				string gg_avr = "jumsu_avr";
				string gg_tot = "jumsu_tot";
				gg_avr += ggRound;
				gg_tot += ggRound;

				// This round's score and total for the blue player row.
				float jumsu_avr = jScores.FinalPoint;
				int jumsu_tot = jScores.TotalT;
				float final_jumsu_avr = jumsu_avr;
				// In round 2 the overall score is the mean of both rounds' FinalPoint. Example:
				// 6.9 and 7.3 give 7.1.
				if (!m.InGameRound1) {
					JudgeScores round1judgeScores = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
					final_jumsu_avr = (final_jumsu_avr + round1judgeScores.FinalPoint) / 2f;
				}
				// Player update keyed by side, with the round carried in the column names.
				string strRecordEnd = "update tkdpmsersltd1 set " + gg_avr + " = " + StringValue(3, jumsu_avr) + " ," + gg_tot + " = " + StringValue(1, jumsu_tot) + " ,jumsu = " + StringValue(3, final_jumsu_avr) + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
							   + " fld_code     = :fld_code and "
							   + " part_code    = :part_code and "
							   + " dep_code     = :dep_code and "
							   + " stage_code   = :stage_code and "
							   + " game_code    = :game_code and "
							   + " br_gubun     = '" + ggBr_gubun + "'";

				// Same ranking query as kind 1, with the same ordering keys, including the
				// fld_code '00003' switch.
				string strSelect = "select        \n"
									  + "      a.fld_code, \n"
									  + "      a.part_code, \n"
									  + "      a.dep_code, \n"
									  + "      a.stage_code \n"
									  + "       \n"
									  + "       ,   a.player_name as player_name , a.player_team as player_team ,  a.player_nat as player_nat \n"
									  + "       \n"
									  + "       , a.jumsu  as  jumsu\n"
									  + "       , rank() over (order by trunc((nvl(jumsu_avr1,0) + nvl(jumsu_avr2,0)) / game_round, 3) desc , decode ( a.fld_code , '00003' , nvl(b.blue_junghak, 0)  ,  nvl(b.blue_sukryun, 0 )  ) desc, nvl( b.blue_junghak , 0 )  desc  ,  nvl(a.jumsu_tot1,0) + nvl(a.jumsu_tot2,0) desc  ) total_rank  \n"
									  + "       , a.game_code  as  game_code \n"
									  + "  from   tkdpmsersltd1  a , ( select tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code , stage_code ,game_code, \n"
									  + "                                     trunc(sum(nvl(blue_avr_sukryun,0))  / max(game_round),3)  as blue_sukryun ,  \n"
									  + "                                     trunc(sum(nvl(blue_avr_junghak,0))  / max(game_round),3)  as blue_junghak,\n"
									  + "                                     max(game_round) as  game_round\n"
									  + "                                from tkdpmsersltd2view \n"
									  + "                               where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
									  + "                               group by tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code, stage_code, game_code )  b  \n"
									  + "  where  (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
									  + "    and a.fld_code    = b.fld_code \n"
									  + "    and    a.part_code   = b.part_code \n"
									  + "    and a.dep_code    = b.dep_code \n"
									  + "    and a.stage_code  = b.stage_code \n"
									  + "    and a.game_code   = b.game_code   \n"
									  + "    and a.fld_code     = :fld_code     \n"
									  + "    and a.part_code    = :part_code        \n"
									  + "    and a.dep_code   like  :dep_code    \n"
									  + "    and a.stage_code   = :stage_code      ";

				// English variant without the separate blue_junghak ordering key.
				if (m.Data.IsLanguageEn())
				{
					strSelect = "select        \n"
										 + "      a.fld_code, \n"
										 + "      a.part_code, \n"
										 + "      a.dep_code, \n"
										 + "      a.stage_code \n"
										 + "       \n"
										 + "       ,   a.player_name as player_name , a.player_team as player_team ,  a.player_nat as player_nat \n"
										 + "       \n"
										 + "       , a.jumsu  as  jumsu\n"
										 + "       , rank() over (order by trunc((nvl(jumsu_avr1,0) + nvl(jumsu_avr2,0)) / game_round,  3) desc , decode ( a.fld_code , '00003' , nvl(b.blue_junghak, 0)  ,  nvl(b.blue_sukryun, 0 )  ) desc   ,  nvl(a.jumsu_tot1,0) + nvl(a.jumsu_tot2,0) desc  ) total_rank  \n"
										 + "       , a.game_code  as  game_code \n"
										 + "  from   tkdpmsersltd1  a , ( select tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code , stage_code ,game_code, \n"
										 + "                                     trunc(sum(nvl(blue_avr_sukryun,0))  / max(game_round),3)  as blue_sukryun ,  \n"
										 + "                                     trunc(sum(nvl(blue_avr_junghak,0))  / max(game_round),3)  as blue_junghak,\n"
										 + "                                     max(game_round) as  game_round\n"
										 + "                                from tkdpmsersltd2view \n"
										 + "                               where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
										 + "                               group by tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code, stage_code, game_code )  b  \n"
										 + "  where  (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
										 + "    and a.fld_code    = b.fld_code \n"
										 + "    and    a.part_code   = b.part_code \n"
										 + "    and a.dep_code    = b.dep_code \n"
										 + "    and a.stage_code  = b.stage_code \n"
										 + "    and a.game_code   = b.game_code   \n"
										 + "    and a.fld_code     = :fld_code     \n"
										 + "    and a.part_code    = :part_code        \n"
										 + "    and a.dep_code   like  :dep_code    \n"
										 + "    and a.stage_code   = :stage_code      ";

				}
				// Runs the detail update, the player update and the ranking read on one
				// connection, as in kind 1.
				using (OracleConnection con = GetConnection())
				{
					OracleCommand cmd = null;
					OracleDataReader dr = null;
					try {
						con.Open();
						Console.WriteLine("Connect Start");

						cmd = con.CreateCommand();
						int retStatus = 0;

						cmd.CommandText = strRecord;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						retStatus = cmd.ExecuteNonQuery();

						cmd.CommandText = strRecordEnd;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						retStatus = cmd.ExecuteNonQuery();

						cmd.CommandText = strSelect;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						dr = cmd.ExecuteReader();

						// The list is rebuilt from this query alone.
						m.GameRankingInfos.Clear();

						while (dr.Read())
						{
							for (int i = 0; i < dr.FieldCount; i++)
							{
								Console.Write(dr.GetValue(i));
								Console.Write("^");
							}
							Console.WriteLine();
							string fld_code = "";
							string part_code = "";
							string dep_code = "";
							string stage_code = "";
							string player_name = "";
							string player_team = "";
							string player_nat = "";
							float jumsu = 0f;
							int total_rank = 1000;
							string game_code = "";
							try
							{
								fld_code = dr.GetString(0);
							}
							catch (Exception ex)
							{
								int i = 1;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								part_code = dr.GetString(1);
							}
							catch (Exception ex)
							{
								int i = 2;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								dep_code = dr.GetString(2);
							}
							catch (Exception ex)
							{
								int i = 3;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								// Read as an integer and compared as decimal text with
								// GamePhaseCode. It stays empty if the read fails.
								stage_code = dr.GetInt32(3).ToString();
							}
							catch (Exception ex)
							{
								int i = 4;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_name = dr.GetString(4);
							}
							catch (Exception ex)
							{
								int i = 5;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_team = dr.GetString(5);
							}
							catch (Exception ex)
							{
								int i = 6;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_nat = dr.GetString(6);
							}
							catch (Exception ex)
							{
								int i = 7;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								// The overall jumsu becomes the displayed sjumsu.
								jumsu = dr.GetFloat(7);
							}
							catch (Exception ex)
							{
								int i = 8;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								// If this read fails, the rank stays at 1000 and the entry sorts
								// after the ranked ones.
								total_rank = dr.GetInt32(8);
							}
							catch (Exception ex)
							{
								int i = 9;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								game_code = dr.GetInt32(9).ToString();
							}
							catch (Exception ex)
							{
								int i = 10;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							// Same filter as kind 1: all three codes match, or the stage alone
							// matches.
							if ((fld_code == gTyCode && part_code == gCgCode && dep_code == gDvCode) || stage_code == gSgCode)
							{

								GameRankingInfo gi = new GameRankingInfo()
								{
									fld_name = fld_code,
									part_name = part_code,
									dep_name = dep_code,
									stage_name = stage_code,
									player_name = player_name,
									player_team = player_team,
									player_nat = player_nat,
									sjumsu = jumsu,
									total_rank = total_rank,
									game_code = game_code
								};
								if (game_code == gCode)
								{
									gi.current = true;
								}
								else
								{
									gi.current = false;
								}
								// Ascending insertion by rank. Ties keep the order in which the
								// rows were read.
								int ii = -1;
								for (int i = 0; i < m.GameRankingInfos.Count; i++)
								{
									var tmp = m.GameRankingInfos[i];
									if (tmp.total_rank > gi.total_rank)
									{
										ii = i;
										break;
									}
								}

								if (ii == -1)
								{
									m.GameRankingInfos.Add(gi);
								}
								else
								{
									m.GameRankingInfos.Insert(ii, gi);
								}
							}
						}
						Console.WriteLine("Connect End");

					}
					catch (Exception exc)
					{
						Console.WriteLine(exc.Message);
						System.Windows.MessageBox.Show(exc.Message, "Exception");
						// Logs, shows the message and returns false after the finally block
						// releases the resources.
						return false;
					}
					finally
					{
						try {
							if (dr != null) dr.Dispose();
							if (cmd != null) cmd.Dispose();
							if (con != null) con.Close();
							if (con != null) con.Dispose();
						}
						catch (Exception) { }
					}
				}

				// Reached after all statements ran and the ranking list was rebuilt.
				return true;
			}else if (MainWindow.sData.SelectedGameInfo.Game == "4")
			{
				// Kind "4" handles one blue side. CP1..CP3 go to rows 0..2, CA1 and CA2 to rows 3
				// and 4, and their sum to row 10. The detail update, player update and ranking
				// refresh follow kind 1.
				string detCode = m.InGameRound1 ? startCode : endCode;
				string gTyCode = m.Data.SelectedGameInfo.GameTypeCode;
				string gCgCode = m.Data.SelectedGameInfo.GameCategoryCode;
				string gDvCode = m.Data.SelectedGameInfo.GameDivisionCode;
				string gSgCode = m.Data.SelectedGameInfo.GamePhaseCode;
				string gCode = m.Data.SelectedGameInfo.GameNo;

				string ggRound = m.InGameRound1 ? "1" : "2";
				string ggBr_gubun = "B";

				// Blue side of the current round.
				JudgeScores jScores = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);

				int[] blueTotal = new int[7];
				int[] blueGamTotal = new int[7];

				// Only slots below GetJudgeCount() are read; the rest keep zeros.
				for (int i = 0; i < 7; ++i)
				{
					if (i < MainWindow.sData.GetJudgeCount())
					{
						int tt = 0;
						int gt = 0;
						// The CP marks fill rows 0..2 (SUKRYUN1..3) and add to gt.
						try {
							scores[0, i] = jScores.GetJudgeScore(i + 1).CP1_R1;
							gt += scores[0, i];
						}
						catch (Exception) { }
						try {
							scores[1, i] = jScores.GetJudgeScore(i + 1).CP2_R1;
							gt += scores[1, i];
						}
						catch (Exception) { }
						try {
							scores[2, i] = jScores.GetJudgeScore(i + 1).CP3_R1;
							gt += scores[2, i];
						}
						catch (Exception) { }
						// CA1 and CA2 land in rows 3 and 4 (SUKRYUN4 and 5) and add to tt.
						try {
							scores[3, i] = jScores.GetJudgeScore(i + 1).CA1_R1;
							tt += scores[3, i];
						}
						catch (Exception) { }
						try {
							scores[4, i] = jScores.GetJudgeScore(i + 1).CA2_R1;
							tt += scores[4, i];
						}
						catch (Exception) { }
						// Row 10 (JUNGHAK) gets CA1 + CA2 in one expression: CA1 4 and CA2 3 give
						// 7. If either read throws, the whole sum is skipped and row 10 keeps its
						// value, even when rows 3 or 4 were set.
						try {
							scores[10, i] = jScores.GetJudgeScore(i + 1).CA1_R1 + jScores.GetJudgeScore(i + 1).CA2_R1;
						}
						catch (Exception) { }
						// When both CA reads succeed, tt equals row 10 for this slot.
						blueTotal[i] = tt;
						blueGamTotal[i] = gt;
					}
					else
					{
						blueTotal[i] = 0;
						blueGamTotal[i] = 0;
					}
				}

				// Side deduction for GAMJUM.
				int gamdeduction = jScores.Deduction;

				int ref1_no = -1;
				int ref2_no = -1;
				int ref3_no = -1;
				int ref4_no = -1;
				int ref5_no = -1;
				int ref6_no = -1;
				int ref7_no = -1;
				try {
					ref1_no = int.Parse(m.JudgeNumbers[0]);
				}
				catch (Exception) { }

				try {
					ref2_no = int.Parse(m.JudgeNumbers[1]);
				}
				catch (Exception) { }

				try {
					ref3_no = int.Parse(m.JudgeNumbers[2]);
				}
				catch (Exception) { }

				try {
					ref4_no = int.Parse(m.JudgeNumbers[3]);
				}
				catch (Exception) { }

				try {
					ref5_no = int.Parse(m.JudgeNumbers[4]);
				}
				catch (Exception) { }

				try {
					ref6_no = int.Parse(m.JudgeNumbers[5]);
				}
				catch (Exception) { }

				try {
					ref7_no = int.Parse(m.JudgeNumbers[6]);
				}
				catch (Exception) { }

				// Detail update in the same layout. Here SUKRYUN4 and 5 carry CA1 and CA2, and
				// JUNGHAK carries their sum.
				string strRecord = "UPDATE "
							   + " tkdpmsersltd2 SET "

							+ "   GAMJUM  =" + StringValue(1, gamdeduction)
							 + " ,AVR_JUNGHAK  =" + StringValue(3, jScores.AvgA)
							 + " ,AVR_SUKRYUN  =" + StringValue(3, jScores.AvgP)
							 + " ,TOT_JUNGHAK  =" + StringValue(1, jScores.TotalA)
							 + " ,TOT_SUKRYUN  =" + StringValue(1, jScores.TotalP)
							 + " ,PMSE_CODE = :pmse_code"
								   + " ,REF1_JUNGHAK         =  " + StringValue(1, scores[10, 0])//judge 1
								   + " ,REF1_SUKRYUN1        =  " + StringValue(1, scores[0, 0])
								   + " ,REF1_SUKRYUN2        =  " + StringValue(1, scores[1, 0])
								   + " ,REF1_SUKRYUN3        =  " + StringValue(1, scores[2, 0])
								   + " ,REF1_SUKRYUN4        =  " + StringValue(1, scores[3, 0])
								   + " ,REF1_SUKRYUN5        =  " + StringValue(1, scores[4, 0])
								   + " ,REF1_SUKRYUN6        =  " + StringValue(1, scores[5, 0])
								   + " ,REF1_SUKRYUN7        =  " + StringValue(1, scores[6, 0])
								   + " ,REF1_SUKRYUN8        =  " + StringValue(1, scores[7, 0])
								   + " ,REF1_SUKRYUN9        =  " + StringValue(1, scores[8, 0])
								   + " ,REF1_SUKRYUN10       =  " + StringValue(1, scores[9, 0])
								   + " ,REF1_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 1) ? "'Y' " : "'N'")

								   + ",REF2_JUNGHAK         =  " + StringValue(1, scores[10, 1])//judge 2
								   + " ,REF2_SUKRYUN1        =  " + StringValue(1, scores[0, 1])
								   + " ,REF2_SUKRYUN2        =  " + StringValue(1, scores[1, 1])
								   + " ,REF2_SUKRYUN3        =  " + StringValue(1, scores[2, 1])
								   + " ,REF2_SUKRYUN4        =  " + StringValue(1, scores[3, 1])
								   + " ,REF2_SUKRYUN5        =  " + StringValue(1, scores[4, 1])
								   + " ,REF2_SUKRYUN6        =  " + StringValue(1, scores[5, 1])
								   + " ,REF2_SUKRYUN7        =  " + StringValue(1, scores[6, 1])
								   + " ,REF2_SUKRYUN8        =  " + StringValue(1, scores[7, 1])
								   + " ,REF2_SUKRYUN9        =  " + StringValue(1, scores[8, 1])
								   + " ,REF2_SUKRYUN10       =  " + StringValue(1, scores[9, 1])
								   + " ,REF2_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 2) ? "'Y' " : "'N'")

								   + ",REF3_JUNGHAK         =  " + StringValue(1, scores[10, 2])//judge 3
								   + " ,REF3_SUKRYUN1        =  " + StringValue(1, scores[0, 2])
								   + " ,REF3_SUKRYUN2        =  " + StringValue(1, scores[1, 2])
								   + " ,REF3_SUKRYUN3        =  " + StringValue(1, scores[2, 2])
								   + " ,REF3_SUKRYUN4        =  " + StringValue(1, scores[3, 2])
								   + " ,REF3_SUKRYUN5        =  " + StringValue(1, scores[4, 2])
								   + " ,REF3_SUKRYUN6        =  " + StringValue(1, scores[5, 2])
								   + " ,REF3_SUKRYUN7        =  " + StringValue(1, scores[6, 2])
								   + " ,REF3_SUKRYUN8        =  " + StringValue(1, scores[7, 2])
								   + " ,REF3_SUKRYUN9        =  " + StringValue(1, scores[8, 2])
								   + " ,REF3_SUKRYUN10       =  " + StringValue(1, scores[9, 2])
								   + " ,REF3_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 3) ? "'Y' " : "'N'")

								   + ",REF4_JUNGHAK         =  " + StringValue(1, scores[10, 3])//judge 4
								   + " ,REF4_SUKRYUN1        =  " + StringValue(1, scores[0, 3])
								   + " ,REF4_SUKRYUN2        =  " + StringValue(1, scores[1, 3])
								   + " ,REF4_SUKRYUN3        =  " + StringValue(1, scores[2, 3])
								   + " ,REF4_SUKRYUN4        =  " + StringValue(1, scores[3, 3])
								   + " ,REF4_SUKRYUN5        =  " + StringValue(1, scores[4, 3])
								   + " ,REF4_SUKRYUN6        =  " + StringValue(1, scores[5, 3])
								   + " ,REF4_SUKRYUN7        =  " + StringValue(1, scores[6, 3])
								   + " ,REF4_SUKRYUN8        =  " + StringValue(1, scores[7, 3])
								   + " ,REF4_SUKRYUN9        =  " + StringValue(1, scores[8, 3])
								   + " ,REF4_SUKRYUN10       =  " + StringValue(1, scores[9, 3])
								   + " ,REF4_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 4) ? "'Y' " : "'N'")

								   + ",REF5_JUNGHAK         =  " + StringValue(1, scores[10, 4])//judge 5
								   + " ,REF5_SUKRYUN1        =  " + StringValue(1, scores[0, 4])
								   + " ,REF5_SUKRYUN2        =  " + StringValue(1, scores[1, 4])
								   + " ,REF5_SUKRYUN3        =  " + StringValue(1, scores[2, 4])
								   + " ,REF5_SUKRYUN4        =  " + StringValue(1, scores[3, 4])
								   + " ,REF5_SUKRYUN5        =  " + StringValue(1, scores[4, 4])
								   + " ,REF5_SUKRYUN6        =  " + StringValue(1, scores[5, 4])
								   + " ,REF5_SUKRYUN7        =  " + StringValue(1, scores[6, 4])
								   + " ,REF5_SUKRYUN8        =  " + StringValue(1, scores[7, 4])
								   + " ,REF5_SUKRYUN9        =  " + StringValue(1, scores[8, 4])
								   + " ,REF5_SUKRYUN10       =  " + StringValue(1, scores[9, 4])
								   + " ,REF5_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 5) ? "'Y' " : "'N'")

								   + ",REF6_JUNGHAK         =  " + StringValue(1, scores[10, 5])//judge 6
								   + " ,REF6_SUKRYUN1        =  " + StringValue(1, scores[0, 5])
								   + " ,REF6_SUKRYUN2        =  " + StringValue(1, scores[1, 5])
								   + " ,REF6_SUKRYUN3        =  " + StringValue(1, scores[2, 5])
								   + " ,REF6_SUKRYUN4        =  " + StringValue(1, scores[3, 5])
								   + " ,REF6_SUKRYUN5        =  " + StringValue(1, scores[4, 5])
								   + " ,REF6_SUKRYUN6        =  " + StringValue(1, scores[5, 5])
								   + " ,REF6_SUKRYUN7        =  " + StringValue(1, scores[6, 5])
								   + " ,REF6_SUKRYUN8        =  " + StringValue(1, scores[7, 5])
								   + " ,REF6_SUKRYUN9        =  " + StringValue(1, scores[8, 5])
								   + " ,REF6_SUKRYUN10       =  " + StringValue(1, scores[9, 5])
								   + " ,REF6_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 6) ? "'Y' " : "'N'")

								   + ",REF7_JUNGHAK         =  " + StringValue(1, scores[10, 6])//judge 7
								   + " ,REF7_SUKRYUN1        =  " + StringValue(1, scores[0, 6])
								   + " ,REF7_SUKRYUN2        =  " + StringValue(1, scores[1, 6])
								   + " ,REF7_SUKRYUN3        =  " + StringValue(1, scores[2, 6])
								   + " ,REF7_SUKRYUN4        =  " + StringValue(1, scores[3, 6])
								   + " ,REF7_SUKRYUN5        =  " + StringValue(1, scores[4, 6])
								   + " ,REF7_SUKRYUN6        =  " + StringValue(1, scores[5, 6])
								   + " ,REF7_SUKRYUN7        =  " + StringValue(1, scores[6, 6])
								   + " ,REF7_SUKRYUN8        =  " + StringValue(1, scores[7, 6])
								   + " ,REF7_SUKRYUN9        =  " + StringValue(1, scores[8, 6])
								   + " ,REF7_SUKRYUN10       =  " + StringValue(1, scores[9, 6])
								   + " ,REF7_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 7) ? "'Y' " : "'N'")

								   + ",REF1_DEDUCT        =  " + StringValue(1, scores[11, 0])
								   + " ,REF2_DEDUCT        =  " + StringValue(1, scores[11, 1])
								   + " ,REF3_DEDUCT        =  " + StringValue(1, scores[11, 2])
								   + " ,REF4_DEDUCT        =  " + StringValue(1, scores[11, 3])
								   + " ,REF5_DEDUCT        =  " + StringValue(1, scores[11, 4])
								   + " ,REF6_DEDUCT        =  " + StringValue(1, scores[11, 5])
								   + " ,REF7_DEDUCT        =  " + StringValue(1, scores[11, 6])

								   + " ,ref1_no        =  " + ref1_no.ToString()
								   + " ,ref2_no        =  " + ref2_no.ToString()
								   + " ,ref3_no        =  " + ref3_no.ToString()
								   + " ,ref4_no        =  " + ref4_no.ToString()
								   + " ,ref5_no        =  " + ref5_no.ToString()
								   + " ,ref6_no        =  " + ref6_no.ToString()
								   + " ,ref7_no        =  " + ref7_no.ToString()

								   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
							   + " fld_code     = :fld_code and "
							   + " part_code    = :part_code and "
							   + " dep_code     = :dep_code and "
							   + " stage_code   = :stage_code and "
							   + " game_code    = :game_code and "
							   + " game_round   = '" + ggRound + "' and "
							   + " br_gubun     = '" + ggBr_gubun + "'";

				// Round-specific player columns.
				string gg_avr = "jumsu_avr";
				string gg_tot = "jumsu_tot";
				gg_avr += ggRound;
				gg_tot += ggRound;

				// This round's score and total for the blue player row.
				float jumsu_avr = jScores.FinalPoint;
				int jumsu_tot = jScores.TotalT;
				float final_jumsu_avr = jumsu_avr;
				// In round 2 the overall score averages in round 1's blue FinalPoint.
				if (!m.InGameRound1) {
					JudgeScores round1judgeScores = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
					final_jumsu_avr = (final_jumsu_avr + round1judgeScores.FinalPoint) / 2f;
				}
				// Player update; it names no :pmse_code.
				string strRecordEnd = "update tkdpmsersltd1 set " + gg_avr + " = " + StringValue(3, jumsu_avr) + " ," + gg_tot + " = " + StringValue(1, jumsu_tot) + " ,jumsu = " + StringValue(3, final_jumsu_avr) + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
							   + " fld_code     = :fld_code and "
							   + " part_code    = :part_code and "
							   + " dep_code     = :dep_code and "
							   + " stage_code   = :stage_code and "
							   + " game_code    = :game_code and "
							   + " br_gubun     = '" + ggBr_gubun + "'";

				// Same ranking query as kinds 1 and 3.
				string strSelect = "select        \n"
									  + "      a.fld_code, \n"
									  + "      a.part_code, \n"
									  + "      a.dep_code, \n"
									  + "      a.stage_code \n"
									  + "       \n"
									  + "       ,   a.player_name as player_name , a.player_team as player_team ,  a.player_nat as player_nat \n"
									  + "       \n"
									  + "       , a.jumsu  as  jumsu\n"
									  + "       , rank() over (order by trunc((nvl(jumsu_avr1,0) + nvl(jumsu_avr2,0)) / game_round, 3) desc , decode ( a.fld_code , '00003' , nvl(b.blue_junghak, 0)  ,  nvl(b.blue_sukryun, 0 )  ) desc, nvl( b.blue_junghak , 0 )  desc  ,  nvl(a.jumsu_tot1,0) + nvl(a.jumsu_tot2,0) desc  ) total_rank  \n"
									  + "       , a.game_code  as  game_code \n"
									  + "  from   tkdpmsersltd1  a , ( select tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code , stage_code ,game_code, \n"
									  + "                                     trunc(sum(nvl(blue_avr_sukryun,0))  / max(game_round),3)  as blue_sukryun ,  \n"
									  + "                                     trunc(sum(nvl(blue_avr_junghak,0))  / max(game_round),3)  as blue_junghak,\n"
									  + "                                     max(game_round) as  game_round\n"
									  + "                                from tkdpmsersltd2view \n"
									  + "                               where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
									  + "                               group by tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code, stage_code, game_code )  b  \n"
									  + "  where  (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
									  + "    and a.fld_code    = b.fld_code \n"
									  + "    and    a.part_code   = b.part_code \n"
									  + "    and a.dep_code    = b.dep_code \n"
									  + "    and a.stage_code  = b.stage_code \n"
									  + "    and a.game_code   = b.game_code   \n"
									  + "    and a.fld_code     = :fld_code     \n"
									  + "    and a.part_code    = :part_code        \n"
									  + "    and a.dep_code   like  :dep_code    \n"
									  + "    and a.stage_code   = :stage_code      ";

				// English variant without the separate blue_junghak key.
				if (m.Data.IsLanguageEn())
				{
					strSelect = "select        \n"
										 + "      a.fld_code, \n"
										 + "      a.part_code, \n"
										 + "      a.dep_code, \n"
										 + "      a.stage_code \n"
										 + "       \n"
										 + "       ,   a.player_name as player_name , a.player_team as player_team ,  a.player_nat as player_nat \n"
										 + "       \n"
										 + "       , a.jumsu  as  jumsu\n"
										 + "       , rank() over (order by trunc((nvl(jumsu_avr1,0) + nvl(jumsu_avr2,0)) / game_round,  3) desc , decode ( a.fld_code , '00003' , nvl(b.blue_junghak, 0)  ,  nvl(b.blue_sukryun, 0 )  ) desc   ,  nvl(a.jumsu_tot1,0) + nvl(a.jumsu_tot2,0) desc  ) total_rank  \n"
										 + "       , a.game_code  as  game_code \n"
										 + "  from   tkdpmsersltd1  a , ( select tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code , stage_code ,game_code, \n"
										 + "                                     trunc(sum(nvl(blue_avr_sukryun,0))  / max(game_round),3)  as blue_sukryun ,  \n"
										 + "                                     trunc(sum(nvl(blue_avr_junghak,0))  / max(game_round),3)  as blue_junghak,\n"
										 + "                                     max(game_round) as  game_round\n"
										 + "                                from tkdpmsersltd2view \n"
										 + "                               where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
										 + "                               group by tour_code ,  tour_cnt ,  fld_code ,  part_code ,  dep_code, stage_code, game_code )  b  \n"
										 + "  where  (a.tour_code,a.tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn='Y') \n"
										 + "    and a.fld_code    = b.fld_code \n"
										 + "    and    a.part_code   = b.part_code \n"
										 + "    and a.dep_code    = b.dep_code \n"
										 + "    and a.stage_code  = b.stage_code \n"
										 + "    and a.game_code   = b.game_code   \n"
										 + "    and a.fld_code     = :fld_code     \n"
										 + "    and a.part_code    = :part_code        \n"
										 + "    and a.dep_code   like  :dep_code    \n"
										 + "    and a.stage_code   = :stage_code      ";

				}
				// One connection runs both updates and the ranking read.
				using (OracleConnection con = GetConnection())
				{
					OracleCommand cmd = null;
					OracleDataReader dr = null;
					try {
						con.Open();
						Console.WriteLine("Connect Start");

						cmd = con.CreateCommand();
						int retStatus = 0;

						cmd.CommandText = strRecord;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						retStatus = cmd.ExecuteNonQuery();

						cmd.CommandText = strRecordEnd;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						retStatus = cmd.ExecuteNonQuery();

						cmd.CommandText = strSelect;
						BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
						Console.WriteLine(cmd.CommandText);
						dr = cmd.ExecuteReader();

						// Cleared before reading, so the list shows only this query's rows.
						m.GameRankingInfos.Clear();

						while (dr.Read())
						{
							for (int i = 0; i < dr.FieldCount; i++)
							{
								Console.Write(dr.GetValue(i));
								Console.Write("^");
							}
							Console.WriteLine();
							string fld_code = "";
							string part_code = "";
							string dep_code = "";
							string stage_code = "";
							string player_name = "";
							string player_team = "";
							string player_nat = "";
							float jumsu = 0f;
							// Fallback rank for a row whose rank cannot be read.
							int total_rank = 1000;
							string game_code = "";
							try
							{
								fld_code = dr.GetString(0);
							}
							catch (Exception ex)
							{
								int i = 1;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								part_code = dr.GetString(1);
							}
							catch (Exception ex)
							{
								int i = 2;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								dep_code = dr.GetString(2);
							}
							catch (Exception ex)
							{
								int i = 3;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								// Read as an integer, then compared as text.
								stage_code = dr.GetInt32(3).ToString();
							}
							catch (Exception ex)
							{
								int i = 4;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_name = dr.GetString(4);
							}
							catch (Exception ex)
							{
								int i = 5;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_team = dr.GetString(5);
							}
							catch (Exception ex)
							{
								int i = 6;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								player_nat = dr.GetString(6);
							}
							catch (Exception ex)
							{
								int i = 7;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								jumsu = dr.GetFloat(7);
							}
							catch (Exception ex)
							{
								int i = 8;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								total_rank = dr.GetInt32(8);
							}
							catch (Exception ex)
							{
								int i = 9;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							try
							{
								game_code = dr.GetInt32(9).ToString();
							}
							catch (Exception ex)
							{
								int i = 10;
								Console.WriteLine(i.ToString() + ":" + ex.Message);
							}
							// Same keep rule as kind 1.
							if ((fld_code == gTyCode && part_code == gCgCode && dep_code == gDvCode) || stage_code == gSgCode)
							{

								GameRankingInfo gi = new GameRankingInfo()
								{
									fld_name = fld_code,
									part_name = part_code,
									dep_name = dep_code,
									stage_name = stage_code,
									player_name = player_name,
									player_team = player_team,
									player_nat = player_nat,
									sjumsu = jumsu,
									total_rank = total_rank,
									game_code = game_code
								};
								// Marks the entry that belongs to the game being scored.
								if (game_code == gCode)
								{
									gi.current = true;
								}
								else
								{
									gi.current = false;
								}
								// Keeps the list ascending by total_rank, with ties in read order.
								int ii = -1;
								for (int i = 0; i < m.GameRankingInfos.Count; i++)
								{
									var tmp = m.GameRankingInfos[i];
									if (tmp.total_rank > gi.total_rank)
									{
										ii = i;
										break;
									}
								}

								if (ii == -1)
								{
									m.GameRankingInfos.Add(gi);
								}
								else
								{
									m.GameRankingInfos.Insert(ii, gi);
								}
							}
						}
						Console.WriteLine("Connect End");

					}
					catch (Exception exc)
					{
						Console.WriteLine(exc.Message);
						System.Windows.MessageBox.Show(exc.Message, "Exception");
						// Error path: message box, then false.
						return false;
					}
					finally
					{
						try {
							if (dr != null) dr.Dispose();
							if (cmd != null) cmd.Dispose();
							if (con != null) con.Close();
							if (con != null) con.Dispose();
						}
						catch (Exception) { }
					}
				}

				// Success after the updates and the list rebuild.
				return true;
			}else if (MainWindow.sData.SelectedGameInfo.Game == "5" && m.Winner() != "8")
			{
				// Kind "5" is two-sided like kind 2 but filled with kind 4's marks: CP1..CP3, CA1,
				// CA2, and CA1 + CA2 in row 10. It is skipped when Winner() is "8", and there is
				// no ranking refresh.
				string updateBlueToDB = null;
				string updateTotalToDB = null;
				string updateRedToDB = null;
				string strRecordTotal = null;
				string detCode = m.InGameRound1 ? startCode : endCode;
				string gTyCode = m.Data.SelectedGameInfo.GameTypeCode;
				string gCgCode = m.Data.SelectedGameInfo.GameCategoryCode;
				string gDvCode = m.Data.SelectedGameInfo.GameDivisionCode;
				string gSgCode = m.Data.SelectedGameInfo.GamePhaseCode;
				string gCode = m.Data.SelectedGameInfo.GameNo;

				string ggRound = m.InGameRound1 ? "1" : "2";
				string ggBr_gubun = "B";
				// Blue is written when the order is "1" or InGameChung is set.
				if (MainWindow.sData.GetTournamentOrder() == "1" || m.InGameChung)
				{
					// Blue side of the current round.
					JudgeScores jScores = m.Data.SelectedGameInfo.GetJudgeScores(true, m.InGameRound1);

					int[] blueTotal = new int[7];
					int[] blueGamTotal = new int[7];

					for (int i = 0; i < 7; ++i)
					{
						if (i < MainWindow.sData.GetJudgeCount())
						{
							int tt = 0;
							int gt = 0;
							try {
								scores[0, i] = jScores.GetJudgeScore(i + 1).CP1_R1;
								gt += scores[0, i];
							}
							catch (Exception) { }
							try {
								scores[1, i] = jScores.GetJudgeScore(i + 1).CP2_R1;
								gt += scores[1, i];
							}
							catch (Exception) { }
							try {
								scores[2, i] = jScores.GetJudgeScore(i + 1).CP3_R1;
								gt += scores[2, i];
							}
							catch (Exception) { }
							// CA1 and CA2 go to rows 3 and 4 and are summed into tt.
							try {
								scores[3, i] = jScores.GetJudgeScore(i + 1).CA1_R1;
								tt += scores[3, i];
							}
							catch (Exception) { }
							try {
								scores[4, i] = jScores.GetJudgeScore(i + 1).CA2_R1;
								tt += scores[4, i];
							}
							catch (Exception) { }
							// Row 10 gets CA1 + CA2 only when both reads succeed.
							try {
								scores[10, i] = jScores.GetJudgeScore(i + 1).CA1_R1 + jScores.GetJudgeScore(i + 1).CA2_R1;
							}
							catch (Exception) { }
							blueTotal[i] = tt;
							blueGamTotal[i] = gt;
						}
						else
						{
							blueTotal[i] = 0;
							blueGamTotal[i] = 0;
						}
					}

					// Blue deduction for GAMJUM.
					int gamdeduction = jScores.Deduction;

					int ref1_no = -1;
					int ref2_no = -1;
					int ref3_no = -1;
					int ref4_no = -1;
					int ref5_no = -1;
					int ref6_no = -1;
					int ref7_no = -1;
					try {
						ref1_no = int.Parse(m.JudgeNumbers[0]);
					}
					catch (Exception) { }

					try {
						ref2_no = int.Parse(m.JudgeNumbers[1]);
					}
					catch (Exception) { }

					try {
						ref3_no = int.Parse(m.JudgeNumbers[2]);
					}
					catch (Exception) { }

					try {
						ref4_no = int.Parse(m.JudgeNumbers[3]);
					}
					catch (Exception) { }

					try {
						ref5_no = int.Parse(m.JudgeNumbers[4]);
					}
					catch (Exception) { }

					try {
						ref6_no = int.Parse(m.JudgeNumbers[5]);
					}
					catch (Exception) { }

					try {
						ref7_no = int.Parse(m.JudgeNumbers[6]);
					}
					catch (Exception) { }

					// Blue detail update, run later only when not null.
					updateBlueToDB = "UPDATE "
									   + " tkdpmsersltd2 SET "

									+ "   GAMJUM  =" + StringValue(1, gamdeduction)
									 + " ,AVR_JUNGHAK  =" + StringValue(3, jScores.AvgA)
									 + " ,AVR_SUKRYUN  =" + StringValue(3, jScores.AvgP)
									 + " ,TOT_JUNGHAK  =" + StringValue(1, jScores.TotalA)
									 + " ,TOT_SUKRYUN  =" + StringValue(1, jScores.TotalP)
									 + " ,PMSE_CODE = :pmse_code"
									   + " ,REF1_JUNGHAK         =  " + StringValue(1, scores[10, 0])//judge 1
									   + " ,REF1_SUKRYUN1        =  " + StringValue(1, scores[0, 0])
									   + " ,REF1_SUKRYUN2        =  " + StringValue(1, scores[1, 0])
									   + " ,REF1_SUKRYUN3        =  " + StringValue(1, scores[2, 0])
									   + " ,REF1_SUKRYUN4        =  " + StringValue(1, scores[3, 0])
									   + " ,REF1_SUKRYUN5        =  " + StringValue(1, scores[4, 0])
									   + " ,REF1_SUKRYUN6        =  " + StringValue(1, scores[5, 0])
									   + " ,REF1_SUKRYUN7        =  " + StringValue(1, scores[6, 0])
									   + " ,REF1_SUKRYUN8        =  " + StringValue(1, scores[7, 0])
									   + " ,REF1_SUKRYUN9        =  " + StringValue(1, scores[8, 0])
									   + " ,REF1_SUKRYUN10       =  " + StringValue(1, scores[9, 0])
									   + " ,REF1_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 1) ? "'Y' " : "'N'")

									   + ",REF2_JUNGHAK         =  " + StringValue(1, scores[10, 1])//judge 2
									   + " ,REF2_SUKRYUN1        =  " + StringValue(1, scores[0, 1])
									   + " ,REF2_SUKRYUN2        =  " + StringValue(1, scores[1, 1])
									   + " ,REF2_SUKRYUN3        =  " + StringValue(1, scores[2, 1])
									   + " ,REF2_SUKRYUN4        =  " + StringValue(1, scores[3, 1])
									   + " ,REF2_SUKRYUN5        =  " + StringValue(1, scores[4, 1])
									   + " ,REF2_SUKRYUN6        =  " + StringValue(1, scores[5, 1])
									   + " ,REF2_SUKRYUN7        =  " + StringValue(1, scores[6, 1])
									   + " ,REF2_SUKRYUN8        =  " + StringValue(1, scores[7, 1])
									   + " ,REF2_SUKRYUN9        =  " + StringValue(1, scores[8, 1])
									   + " ,REF2_SUKRYUN10       =  " + StringValue(1, scores[9, 1])
									   + " ,REF2_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 2) ? "'Y' " : "'N'")

									   + ",REF3_JUNGHAK         =  " + StringValue(1, scores[10, 2])//judge 3
									   + " ,REF3_SUKRYUN1        =  " + StringValue(1, scores[0, 2])
									   + " ,REF3_SUKRYUN2        =  " + StringValue(1, scores[1, 2])
									   + " ,REF3_SUKRYUN3        =  " + StringValue(1, scores[2, 2])
									   + " ,REF3_SUKRYUN4        =  " + StringValue(1, scores[3, 2])
									   + " ,REF3_SUKRYUN5        =  " + StringValue(1, scores[4, 2])
									   + " ,REF3_SUKRYUN6        =  " + StringValue(1, scores[5, 2])
									   + " ,REF3_SUKRYUN7        =  " + StringValue(1, scores[6, 2])
									   + " ,REF3_SUKRYUN8        =  " + StringValue(1, scores[7, 2])
									   + " ,REF3_SUKRYUN9        =  " + StringValue(1, scores[8, 2])
									   + " ,REF3_SUKRYUN10       =  " + StringValue(1, scores[9, 2])
									   + " ,REF3_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 3) ? "'Y' " : "'N'")

									   + ",REF4_JUNGHAK         =  " + StringValue(1, scores[10, 3])//judge 4
									   + " ,REF4_SUKRYUN1        =  " + StringValue(1, scores[0, 3])
									   + " ,REF4_SUKRYUN2        =  " + StringValue(1, scores[1, 3])
									   + " ,REF4_SUKRYUN3        =  " + StringValue(1, scores[2, 3])
									   + " ,REF4_SUKRYUN4        =  " + StringValue(1, scores[3, 3])
									   + " ,REF4_SUKRYUN5        =  " + StringValue(1, scores[4, 3])
									   + " ,REF4_SUKRYUN6        =  " + StringValue(1, scores[5, 3])
									   + " ,REF4_SUKRYUN7        =  " + StringValue(1, scores[6, 3])
									   + " ,REF4_SUKRYUN8        =  " + StringValue(1, scores[7, 3])
									   + " ,REF4_SUKRYUN9        =  " + StringValue(1, scores[8, 3])
									   + " ,REF4_SUKRYUN10       =  " + StringValue(1, scores[9, 3])
									   + " ,REF4_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 4) ? "'Y' " : "'N'")

									   + ",REF5_JUNGHAK         =  " + StringValue(1, scores[10, 4])//judge 5
									   + " ,REF5_SUKRYUN1        =  " + StringValue(1, scores[0, 4])
									   + " ,REF5_SUKRYUN2        =  " + StringValue(1, scores[1, 4])
									   + " ,REF5_SUKRYUN3        =  " + StringValue(1, scores[2, 4])
									   + " ,REF5_SUKRYUN4        =  " + StringValue(1, scores[3, 4])
									   + " ,REF5_SUKRYUN5        =  " + StringValue(1, scores[4, 4])
									   + " ,REF5_SUKRYUN6        =  " + StringValue(1, scores[5, 4])
									   + " ,REF5_SUKRYUN7        =  " + StringValue(1, scores[6, 4])
									   + " ,REF5_SUKRYUN8        =  " + StringValue(1, scores[7, 4])
									   + " ,REF5_SUKRYUN9        =  " + StringValue(1, scores[8, 4])
									   + " ,REF5_SUKRYUN10       =  " + StringValue(1, scores[9, 4])
									   + " ,REF5_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 5) ? "'Y' " : "'N'")

									   + ",REF6_JUNGHAK         =  " + StringValue(1, scores[10, 5])//judge 6
									   + " ,REF6_SUKRYUN1        =  " + StringValue(1, scores[0, 5])
									   + " ,REF6_SUKRYUN2        =  " + StringValue(1, scores[1, 5])
									   + " ,REF6_SUKRYUN3        =  " + StringValue(1, scores[2, 5])
									   + " ,REF6_SUKRYUN4        =  " + StringValue(1, scores[3, 5])
									   + " ,REF6_SUKRYUN5        =  " + StringValue(1, scores[4, 5])
									   + " ,REF6_SUKRYUN6        =  " + StringValue(1, scores[5, 5])
									   + " ,REF6_SUKRYUN7        =  " + StringValue(1, scores[6, 5])
									   + " ,REF6_SUKRYUN8        =  " + StringValue(1, scores[7, 5])
									   + " ,REF6_SUKRYUN9        =  " + StringValue(1, scores[8, 5])
									   + " ,REF6_SUKRYUN10       =  " + StringValue(1, scores[9, 5])
									   + " ,REF6_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 6) ? "'Y' " : "'N'")

									   + ",REF7_JUNGHAK         =  " + StringValue(1, scores[10, 6])//judge 7
									   + " ,REF7_SUKRYUN1        =  " + StringValue(1, scores[0, 6])
									   + " ,REF7_SUKRYUN2        =  " + StringValue(1, scores[1, 6])
									   + " ,REF7_SUKRYUN3        =  " + StringValue(1, scores[2, 6])
									   + " ,REF7_SUKRYUN4        =  " + StringValue(1, scores[3, 6])
									   + " ,REF7_SUKRYUN5        =  " + StringValue(1, scores[4, 6])
									   + " ,REF7_SUKRYUN6        =  " + StringValue(1, scores[5, 6])
									   + " ,REF7_SUKRYUN7        =  " + StringValue(1, scores[6, 6])
									   + " ,REF7_SUKRYUN8        =  " + StringValue(1, scores[7, 6])
									   + " ,REF7_SUKRYUN9        =  " + StringValue(1, scores[8, 6])
									   + " ,REF7_SUKRYUN10       =  " + StringValue(1, scores[9, 6])
									   + " ,REF7_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 7) ? "'Y' " : "'N'")

									   + ",REF1_DEDUCT        =  " + StringValue(1, scores[11, 0])
									   + " ,REF2_DEDUCT        =  " + StringValue(1, scores[11, 1])
									   + " ,REF3_DEDUCT        =  " + StringValue(1, scores[11, 2])
									   + " ,REF4_DEDUCT        =  " + StringValue(1, scores[11, 3])
									   + " ,REF5_DEDUCT        =  " + StringValue(1, scores[11, 4])
									   + " ,REF6_DEDUCT        =  " + StringValue(1, scores[11, 5])
									   + " ,REF7_DEDUCT        =  " + StringValue(1, scores[11, 6])

									   + " ,ref1_no        =  " + ref1_no.ToString()
									   + " ,ref2_no        =  " + ref2_no.ToString()
									   + " ,ref3_no        =  " + ref3_no.ToString()
									   + " ,ref4_no        =  " + ref4_no.ToString()
									   + " ,ref5_no        =  " + ref5_no.ToString()
									   + " ,ref6_no        =  " + ref6_no.ToString()
									   + " ,ref7_no        =  " + ref7_no.ToString()

									   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
								   + " fld_code     = :fld_code and "
								   + " part_code    = :part_code and "
								   + " dep_code     = :dep_code and "
								   + " stage_code   = :stage_code and "
								   + " game_code    = :game_code and "
								   + " game_round   = '" + ggRound + "' and "
								   + " br_gubun     = '" + ggBr_gubun + "'";

					// Blue round columns, for example jumsu_avr1 and jumsu_tot1 in round 1.
					string gg_avr = "jumsu_avr";
					string gg_tot = "jumsu_tot";
					gg_avr += ggRound;
					gg_tot += ggRound;

					// This round's blue score and total.
					float jumsu_avr = jScores.FinalPoint;
					int jumsu_tot = jScores.TotalT;
					float final_jumsu_avr = jumsu_avr;
					// In round 2 the overall blue score is the mean with round 1's blue
					// FinalPoint.
					if (!m.InGameRound1) {
						JudgeScores round1judgeScores = m.Data.SelectedGameInfo.GetJudgeScores(true, true);
						final_jumsu_avr = (final_jumsu_avr + round1judgeScores.FinalPoint) / 2f;
					}
					// Blue player update keyed by br_gubun "B".
					updateTotalToDB = "update tkdpmsersltd1 set "
												   + " " + gg_avr + " = " + StringValue(3, jumsu_avr)
												   + " ," + gg_tot + " = " + StringValue(1, jumsu_tot)
												   + " ,jumsu = " + StringValue(3, final_jumsu_avr)
												   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
											   + " fld_code     = :fld_code and "
											   + " part_code    = :part_code and "
											   + " dep_code     = :dep_code and "
											   + " stage_code   = :stage_code and "
											   + " game_code    = :game_code and "
											   + " br_gubun     = '" + ggBr_gubun + "'";
				}

				// Later strings are built for the red side.
				ggBr_gubun = "R";

				// Red is written when the order is "1" or InGameHong is set.
				if (MainWindow.sData.GetTournamentOrder() == "1" || m.InGameHong)
				{
					// false selects red scores for the current round.
					JudgeScores jScores = m.Data.SelectedGameInfo.GetJudgeScores(false, m.InGameRound1);

					int[] redTotal = new int[7];
					int[] redGamTotal = new int[7];

					// Red marks fill CP1..CP3 into rows 0..2, CA1 and CA2 into rows 3..4, and their
					// sum into row 10, as blue's do.
					for (int i = 0; i < 7; ++i)
					{
						if (i < MainWindow.sData.GetJudgeCount())
						{
							int tt = 0;
							int gt = 0;
							try {
								scores[0, i] = jScores.GetJudgeScore(i + 1).CP1_R1;
								gt += scores[0, i];
							}
							catch (Exception) { }
							try {
								scores[1, i] = jScores.GetJudgeScore(i + 1).CP2_R1;
								gt += scores[1, i];
							}
							catch (Exception) { }
							try {
								scores[2, i] = jScores.GetJudgeScore(i + 1).CP3_R1;
								gt += scores[2, i];
							}
							catch (Exception) { }
							try {
								scores[3, i] = jScores.GetJudgeScore(i + 1).CA1_R1;

								tt += scores[3, i];
							}
							catch (Exception) { }
							try {
								scores[4, i] = jScores.GetJudgeScore(i + 1).CA2_R1;

								tt += scores[4, i];
							}
							catch (Exception) { }
							// The red JUNGHAK sum is skipped as a whole if either CA read throws.
							try {
								scores[10, i] = jScores.GetJudgeScore(i + 1).CA1_R1 + jScores.GetJudgeScore(i + 1).CA2_R1;
							}
							catch (Exception) { }
							redTotal[i] = tt;
							redGamTotal[i] = gt;
						}
						else
						{
							redTotal[i] = 0;
							redGamTotal[i] = 0;
						}
					}

					// Red deduction for GAMJUM.
					int gamdeduction = jScores.Deduction;

					int ref1_no = -1;
					int ref2_no = -1;
					int ref3_no = -1;
					int ref4_no = -1;
					int ref5_no = -1;
					int ref6_no = -1;
					int ref7_no = -1;
					try {
						ref1_no = int.Parse(m.JudgeNumbers[0]);
					}
					catch (Exception) { }

					try {
						ref2_no = int.Parse(m.JudgeNumbers[1]);
					}
					catch (Exception) { }

					try {
						ref3_no = int.Parse(m.JudgeNumbers[2]);
					}
					catch (Exception) { }

					try {
						ref4_no = int.Parse(m.JudgeNumbers[3]);
					}
					catch (Exception) { }

					try {
						ref5_no = int.Parse(m.JudgeNumbers[4]);
					}
					catch (Exception) { }

					try {
						ref6_no = int.Parse(m.JudgeNumbers[5]);
					}
					catch (Exception) { }

					try {
						ref7_no = int.Parse(m.JudgeNumbers[6]);
					}
					catch (Exception) { }

					// Red detail update, keyed by br_gubun "R" and the current round.
					updateRedToDB = "UPDATE "
									   + " tkdpmsersltd2 SET "

									+ "   GAMJUM  =" + StringValue(1, gamdeduction)
									 + " ,AVR_JUNGHAK  =" + StringValue(3, jScores.AvgA)
									 + " ,AVR_SUKRYUN  =" + StringValue(3, jScores.AvgP)
									 + " ,TOT_JUNGHAK  =" + StringValue(1, jScores.TotalA)
									 + " ,TOT_SUKRYUN  =" + StringValue(1, jScores.TotalP)
									 + " ,PMSE_CODE = :pmse_code"
									   + " ,REF1_JUNGHAK         =  " + StringValue(1, scores[10, 0])//judge 1
									   + " ,REF1_SUKRYUN1        =  " + StringValue(1, scores[0, 0])
									   + " ,REF1_SUKRYUN2        =  " + StringValue(1, scores[1, 0])
									   + " ,REF1_SUKRYUN3        =  " + StringValue(1, scores[2, 0])
									   + " ,REF1_SUKRYUN4        =  " + StringValue(1, scores[3, 0])
									   + " ,REF1_SUKRYUN5        =  " + StringValue(1, scores[4, 0])
									   + " ,REF1_SUKRYUN6        =  " + StringValue(1, scores[5, 0])
									   + " ,REF1_SUKRYUN7        =  " + StringValue(1, scores[6, 0])
									   + " ,REF1_SUKRYUN8        =  " + StringValue(1, scores[7, 0])
									   + " ,REF1_SUKRYUN9        =  " + StringValue(1, scores[8, 0])
									   + " ,REF1_SUKRYUN10       =  " + StringValue(1, scores[9, 0])
									   + " ,REF1_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 1) ? "'Y' " : "'N'")

									   + ",REF2_JUNGHAK         =  " + StringValue(1, scores[10, 1])//judge 2
									   + " ,REF2_SUKRYUN1        =  " + StringValue(1, scores[0, 1])
									   + " ,REF2_SUKRYUN2        =  " + StringValue(1, scores[1, 1])
									   + " ,REF2_SUKRYUN3        =  " + StringValue(1, scores[2, 1])
									   + " ,REF2_SUKRYUN4        =  " + StringValue(1, scores[3, 1])
									   + " ,REF2_SUKRYUN5        =  " + StringValue(1, scores[4, 1])
									   + " ,REF2_SUKRYUN6        =  " + StringValue(1, scores[5, 1])
									   + " ,REF2_SUKRYUN7        =  " + StringValue(1, scores[6, 1])
									   + " ,REF2_SUKRYUN8        =  " + StringValue(1, scores[7, 1])
									   + " ,REF2_SUKRYUN9        =  " + StringValue(1, scores[8, 1])
									   + " ,REF2_SUKRYUN10       =  " + StringValue(1, scores[9, 1])
									   + " ,REF2_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 2) ? "'Y' " : "'N'")

									   + ",REF3_JUNGHAK         =  " + StringValue(1, scores[10, 2])//judge 3
									   + " ,REF3_SUKRYUN1        =  " + StringValue(1, scores[0, 2])
									   + " ,REF3_SUKRYUN2        =  " + StringValue(1, scores[1, 2])
									   + " ,REF3_SUKRYUN3        =  " + StringValue(1, scores[2, 2])
									   + " ,REF3_SUKRYUN4        =  " + StringValue(1, scores[3, 2])
									   + " ,REF3_SUKRYUN5        =  " + StringValue(1, scores[4, 2])
									   + " ,REF3_SUKRYUN6        =  " + StringValue(1, scores[5, 2])
									   + " ,REF3_SUKRYUN7        =  " + StringValue(1, scores[6, 2])
									   + " ,REF3_SUKRYUN8        =  " + StringValue(1, scores[7, 2])
									   + " ,REF3_SUKRYUN9        =  " + StringValue(1, scores[8, 2])
									   + " ,REF3_SUKRYUN10       =  " + StringValue(1, scores[9, 2])
									   + " ,REF3_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 3) ? "'Y' " : "'N'")

									   + ",REF4_JUNGHAK         =  " + StringValue(1, scores[10, 3])//judge 4
									   + " ,REF4_SUKRYUN1        =  " + StringValue(1, scores[0, 3])
									   + " ,REF4_SUKRYUN2        =  " + StringValue(1, scores[1, 3])
									   + " ,REF4_SUKRYUN3        =  " + StringValue(1, scores[2, 3])
									   + " ,REF4_SUKRYUN4        =  " + StringValue(1, scores[3, 3])
									   + " ,REF4_SUKRYUN5        =  " + StringValue(1, scores[4, 3])
									   + " ,REF4_SUKRYUN6        =  " + StringValue(1, scores[5, 3])
									   + " ,REF4_SUKRYUN7        =  " + StringValue(1, scores[6, 3])
									   + " ,REF4_SUKRYUN8        =  " + StringValue(1, scores[7, 3])
									   + " ,REF4_SUKRYUN9        =  " + StringValue(1, scores[8, 3])
									   + " ,REF4_SUKRYUN10       =  " + StringValue(1, scores[9, 3])
									   + " ,REF4_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 4) ? "'Y' " : "'N'")

									   + ",REF5_JUNGHAK         =  " + StringValue(1, scores[10, 4])//judge 5
									   + " ,REF5_SUKRYUN1        =  " + StringValue(1, scores[0, 4])
									   + " ,REF5_SUKRYUN2        =  " + StringValue(1, scores[1, 4])
									   + " ,REF5_SUKRYUN3        =  " + StringValue(1, scores[2, 4])
									   + " ,REF5_SUKRYUN4        =  " + StringValue(1, scores[3, 4])
									   + " ,REF5_SUKRYUN5        =  " + StringValue(1, scores[4, 4])
									   + " ,REF5_SUKRYUN6        =  " + StringValue(1, scores[5, 4])
									   + " ,REF5_SUKRYUN7        =  " + StringValue(1, scores[6, 4])
									   + " ,REF5_SUKRYUN8        =  " + StringValue(1, scores[7, 4])
									   + " ,REF5_SUKRYUN9        =  " + StringValue(1, scores[8, 4])
									   + " ,REF5_SUKRYUN10       =  " + StringValue(1, scores[9, 4])
									   + " ,REF5_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 5) ? "'Y' " : "'N'")

									   + ",REF6_JUNGHAK         =  " + StringValue(1, scores[10, 5])//judge 6
									   + " ,REF6_SUKRYUN1        =  " + StringValue(1, scores[0, 5])
									   + " ,REF6_SUKRYUN2        =  " + StringValue(1, scores[1, 5])
									   + " ,REF6_SUKRYUN3        =  " + StringValue(1, scores[2, 5])
									   + " ,REF6_SUKRYUN4        =  " + StringValue(1, scores[3, 5])
									   + " ,REF6_SUKRYUN5        =  " + StringValue(1, scores[4, 5])
									   + " ,REF6_SUKRYUN6        =  " + StringValue(1, scores[5, 5])
									   + " ,REF6_SUKRYUN7        =  " + StringValue(1, scores[6, 5])
									   + " ,REF6_SUKRYUN8        =  " + StringValue(1, scores[7, 5])
									   + " ,REF6_SUKRYUN9        =  " + StringValue(1, scores[8, 5])
									   + " ,REF6_SUKRYUN10       =  " + StringValue(1, scores[9, 5])
									   + " ,REF6_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 6) ? "'Y' " : "'N'")

									   + ",REF7_JUNGHAK         =  " + StringValue(1, scores[10, 6])//judge 7
									   + " ,REF7_SUKRYUN1        =  " + StringValue(1, scores[0, 6])
									   + " ,REF7_SUKRYUN2        =  " + StringValue(1, scores[1, 6])
									   + " ,REF7_SUKRYUN3        =  " + StringValue(1, scores[2, 6])
									   + " ,REF7_SUKRYUN4        =  " + StringValue(1, scores[3, 6])
									   + " ,REF7_SUKRYUN5        =  " + StringValue(1, scores[4, 6])
									   + " ,REF7_SUKRYUN6        =  " + StringValue(1, scores[5, 6])
									   + " ,REF7_SUKRYUN7        =  " + StringValue(1, scores[6, 6])
									   + " ,REF7_SUKRYUN8        =  " + StringValue(1, scores[7, 6])
									   + " ,REF7_SUKRYUN9        =  " + StringValue(1, scores[8, 6])
									   + " ,REF7_SUKRYUN10       =  " + StringValue(1, scores[9, 6])
									   + " ,REF7_CHECK           =  " + ((MainWindow.sData.GetJudgeCount() >= 7) ? "'Y' " : "'N'")

									   + ",REF1_DEDUCT        =  " + StringValue(1, scores[11, 0])
									   + " ,REF2_DEDUCT        =  " + StringValue(1, scores[11, 1])
									   + " ,REF3_DEDUCT        =  " + StringValue(1, scores[11, 2])
									   + " ,REF4_DEDUCT        =  " + StringValue(1, scores[11, 3])
									   + " ,REF5_DEDUCT        =  " + StringValue(1, scores[11, 4])
									   + " ,REF6_DEDUCT        =  " + StringValue(1, scores[11, 5])
									   + " ,REF7_DEDUCT        =  " + StringValue(1, scores[11, 6])

									   + " ,ref1_no        =  " + ref1_no.ToString()
									   + " ,ref2_no        =  " + ref2_no.ToString()
									   + " ,ref3_no        =  " + ref3_no.ToString()
									   + " ,ref4_no        =  " + ref4_no.ToString()
									   + " ,ref5_no        =  " + ref5_no.ToString()
									   + " ,ref6_no        =  " + ref6_no.ToString()
									   + " ,ref7_no        =  " + ref7_no.ToString()

									   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
								   + " fld_code     = :fld_code and "
								   + " part_code    = :part_code and "
								   + " dep_code     = :dep_code and "
								   + " stage_code   = :stage_code and "
								   + " game_code    = :game_code and "
								   + " game_round   = '" + ggRound + "' and "
								   + " br_gubun     = '" + ggBr_gubun + "'";

					// Red round-specific column names.
					string rr_avr = "jumsu_avr";
					string rr_tot = "jumsu_tot";
					rr_avr += ggRound;
					rr_tot += ggRound;

					// This round's red score and total.
					float jumsu_avr = jScores.FinalPoint;
					int jumsu_tot = jScores.TotalT;
					float final_jumsu_avr = jumsu_avr;
					// In round 2 the overall red score is the mean with round 1's red FinalPoint.
					if (!m.InGameRound1) {
						JudgeScores round1judgeScores = m.Data.SelectedGameInfo.GetJudgeScores(false, true);
						final_jumsu_avr = (final_jumsu_avr + round1judgeScores.FinalPoint) / 2f;
					}
					// Red player update keyed by br_gubun "R".
					strRecordTotal = "update tkdpmsersltd1 set "
												   + " " + rr_avr + " = " + StringValue(3, jumsu_avr)
												   + " ," + rr_tot + " = " + StringValue(1, jumsu_tot)
												   + " ,jumsu = " + StringValue(3, final_jumsu_avr)
												   + " where (tour_code,tour_cnt) in (select tour_code,tour_cnt from tkdtour where use_yn = 'Y') and "
											   + " fld_code     = :fld_code and "
											   + " part_code    = :part_code and "
											   + " dep_code     = :dep_code and "
											   + " stage_code   = :stage_code and "
											   + " game_code    = :game_code and "
											   + " br_gubun     = '" + ggBr_gubun + "'";

				}

				// Runs the built statements in this order: blue detail, blue total, red detail,
				// red total.
				using (OracleConnection con = GetConnection())
				{
					OracleCommand cmd = null;

					try {
						con.Open();
						Console.WriteLine("Connect Start");

						cmd = con.CreateCommand();
						int retStatus = 0;

						// Each statement runs only if its side was built, and is rebound first.
						if (updateBlueToDB != null)
						{
							cmd.CommandText = updateBlueToDB;
							BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
							Console.WriteLine(cmd.CommandText);
							retStatus = cmd.ExecuteNonQuery();
						}

						// The blue player update binds five parameters.
						if (updateTotalToDB != null)
						{
							cmd.CommandText = updateTotalToDB;
							BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
							Console.WriteLine(cmd.CommandText);
							retStatus = cmd.ExecuteNonQuery();
						}

						// The red detail update binds all six parameters.
						if (updateRedToDB != null)
						{
							cmd.CommandText = updateRedToDB;
							BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
							Console.WriteLine(cmd.CommandText);
							retStatus = cmd.ExecuteNonQuery();
						}

						// The red player total runs last.
						if (strRecordTotal != null)
						{
							cmd.CommandText = strRecordTotal;
							BindGameParameters(cmd, detCode, gTyCode, gCgCode, gDvCode, gSgCode, gCode);
							Console.WriteLine(cmd.CommandText);
							retStatus = cmd.ExecuteNonQuery();
						}
						Console.WriteLine("Connect End");

					}
					catch (Exception exc)
					{
						// Earlier statements in this call are not undone here; the caller gets
						// false.
						Console.WriteLine(exc.Message);
						System.Windows.MessageBox.Show(exc.Message, "Exception");
						return false;
					}
					finally
					{
						// Releases the command and the connection; no reader is used in this
						// branch.
						try {
							if (cmd != null) cmd.Dispose();
							if (con != null) con.Close();
							if (con != null) con.Dispose();
						}
						catch (Exception) { }
					}

				}

				// Kind 5 leaves m.GameRankingInfos unchanged.
				return true;
			}
			// Any kind other than "1".."5", or kind 2 or 5 with Winner() "8", ends here. Nothing
			// is written or read, and the method returns true.
			return true;
		}

		/// <summary>
		/// Binds the game's codes to a command by placeholder name. pmseCode fills :pmse_code and
		/// fldCode fills :fld_code, and so on; callers pass detCode, GameTypeCode,
		/// GameCategoryCode, GameDivisionCode, GamePhaseCode and GameNo. Call it after CommandText
		/// is set, because AddGameParameter reads the text to decide which parameters to add.
		/// </summary>
		private static void BindGameParameters(OracleCommand cmd, string pmseCode, string fldCode, string partCode, string depCode, string stageCode, string gameCode) {
			// Removes parameters left from the previous statement on the reused command.
			cmd.Parameters.Clear();
			// Binding by name lets the placeholders appear in any order and any subset in the SQL.
			// ODP.NET binds by position unless BindByName is set.
			cmd.BindByName = true;
			// Example: the detail update names all six placeholders, the player update names five
			// (no :pmse_code), and the ranking query names four (no :pmse_code or :game_code).
			AddGameParameter(cmd, "pmse_code", pmseCode);
			AddGameParameter(cmd, "fld_code", fldCode);
			AddGameParameter(cmd, "part_code", partCode);
			AddGameParameter(cmd, "dep_code", depCode);
			AddGameParameter(cmd, "stage_code", stageCode);
			AddGameParameter(cmd, "game_code", gameCode);
		}

		/// <summary>
		/// Adds one named parameter only when the command text contains ':' followed by the name.
		/// None of the six ':name' strings occurs inside another, so no name matches within another
		/// placeholder. A null value is sent as DBNull.Value.
		/// </summary>
		private static void AddGameParameter(OracleCommand cmd, string name, string value) {
			// Contains is a case-sensitive substring test, so a placeholder must appear in the SQL
			// exactly in the lower-case form used here.
			if (cmd.CommandText.Contains(":" + name))
				cmd.Parameters.Add(new OracleParameter(name, (object)value ?? DBNull.Value));
		}
	}
}
