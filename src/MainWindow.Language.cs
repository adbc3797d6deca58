/*
 * Rewrites the visible text of the main window and both monitor windows in English or Korean, and
 * switches the window between standalone mode and server-list mode. SetLanguage picks a branch
 * from Data.IsLanguageEn(), sets every label, reads InGameState so the Ready and Start buttons
 * name the action they perform now, and then calls ReloadJudgeCount. VersionRadioClicked lets the
 * mode change only while Data.GameInfos is empty, and SetForVersion applies the mode to the
 * controls. CheckClicked probes the address in ServerTextBox and keeps it in ServerIp only if both
 * checks pass. UpdateClicked uses ServerIp to pull the game list through DatabaseHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Oracle.ManagedDataAccess.Client;
using System.Windows.Threading;
using System.Net.Sockets;
using System.Linq.Expressions;
using ExcelDataReader;
using System.Net.NetworkInformation;

namespace TKD_OP {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// Every assignment names a control directly, so monitorWindow and monitorWindow2 must
        /// already exist when this runs, or the first access to them throws NullReferenceException.
        /// Both branches set the same controls in the same order, so a label added to one branch
        /// should be added to the other. Otherwise the text it showed in the other language stays
        /// on screen after a switch. The method can be called repeatedly, because each call
        /// overwrites all the text it sets.
        /// </summary>
        public void SetLanguage() {
            if (Data.IsLanguageEn()) {
                // The Chung and Hong summary panels get identical headings, so the two sides read
                // the same.
                LabelAChungSum.Content = "Accuracy";
                LabelPChungSum.Content = "Presentation";
                LabelDChungSum.Content = "Deduction";
                LabelPOChungSum.Content = "Points";
                LabelAPChungSum.Content = "Avg. Points";
                LabelTPChungSum.Content = "Tot.Points";
                
                LabelAHongSum.Content = "Accuracy";
                LabelPHongSum.Content = "Presentation";
                LabelDHongSum.Content = "Deduction";
                LabelPOHongSum.Content = "Points";
                LabelAPHongSum.Content = "Avg. Points";
                LabelTPHongSum.Content = "Tot.Points";
                
                LabelAChung.Content = "Accuracy";
                LabelPChung.Content = "Presentation";
                LabelTotalChung.Content = "Total";
                
                LabelAHong.Content = "Accuracy";
                LabelPHong.Content = "Presentation";
                LabelTotalHong.Content = "Total";

                LabelT.Content = "Total";
                LabelAP.Content = "Avg. Points";
                LabelD.Content = "Deduction";
                LabelP.Content = "Final Points";
                
                RankDisplayCheckBox.Content = "Rank Display";
                ExternalDisplayCheckBox.Content = "External Display";
                ExternalDisplayCheckBox2.Content = "External Display 2";
                SkipRoundCheckBox.Content = "Skip 2nd Round";
                
                // The text follows InGameState, so relabelling in the middle of a game keeps each
                // button's current meaning. For example, in GS_READY the Ready button shows
                // "Cancel" and the Start button shows "Start". Any state other than GS_READY or
                // GS_STOP makes Start read "Stop".
                ReadyButton.Content = InGameState == GS_NOTHING ? "Ready" : "Cancel";
                StartButton.Content = InGameState == GS_READY || InGameState == GS_STOP ? "Start" : "Stop";
                DrawLotsButton.Content = "Draw Lots";
                ShowPointButton.Content = "Show Points";
                NextRoundButton.Content = "Next Round";
                EndButton.Content = "End";
                ReshowPointButton.Content = "Reshow";
                UnselectButton.Content = "Unselect";
                
                LogButton.Content = "View Log";
                SettingButton.Content = "Rule Setting";
                NewGameButton.Content = "New Game";
                UpdateGameButton.Content = "Update Game";
                DeleteGameButton.Content = "Delete Game";
                ExcelButton.Content = "Excel Import Game";

                // Clearing Items drops whatever round was selected in these boxes, so after a
                // language switch neither round box has a selection. This differs from the poomsae
                // boxes below, which are relabelled in place.
                RoundComboBox1.Items.Clear();
                RoundComboBox2.Items.Clear();

                // Each box gets its own ComboBoxItem instance, because a WPF element can have only
                // one logical parent and cannot sit in two ItemsControls at once. The number of
                // entries is TKD_EN_NAME.Length, not a fixed count.
                for (int i = 0; i < TKD_EN_NAME.Length; i++) {
                    ComboBoxItem cbItem1 = new ComboBoxItem();
                    cbItem1.Content = TKD_EN_NAME[i];
                    RoundComboBox1.Items.Add(cbItem1);

                    ComboBoxItem cbItem = new ComboBoxItem();
                    cbItem.Content = TKD_EN_NAME[i];
                    RoundComboBox2.Items.Add(cbItem);
                }

                // These loops relabel existing items in place instead of rebuilding them. Each
                // SettingSinglePoomsae combo box must already hold at least 17 items, and each
                // name array must have at least 17 entries, or this throws. Because the items are
                // kept, each box keeps the selection it already shows.
                for (int i = 0; i < 17; i++) {
                    ((ComboBoxItem)SettingSinglePoomsae1.Items[i]).Content = TKD_EN_NAME[i];
                    ((ComboBoxItem)SettingSinglePoomsae2.Items[i]).Content = TKD_EN_NAME[i];
                }

                // The two cutoff panels show the same four criteria, one accuracy and three
                // presentation, so their labels are set identically.
                LabelACutoff.Content = "Accuracy";
                LabelP1Cutoff.Content = "Speed & Power";
                LabelP2Cutoff.Content = "Rhythm & Tempo";
                LabelP3Cutoff.Content = "Expression Of Energy";

                LabelACutoff2.Content = "Accuracy";
                LabelP1Cutoff2.Content = "Speed & Power";
                LabelP2Cutoff2.Content = "Rhythm & Tempo";
                LabelP3Cutoff2.Content = "Expression Of Energy";

                // The freestyle panel has six technical criteria (A1 to A6) and four presentation
                // criteria (P1 to P4). Each label's text must stay in step with the score field it
                // sits beside.
                LabelA1Freestyle.Content = "Jumping Side Kick";
                LabelA2Freestyle.Content = "Multiple Kicks in a Jump";
                LabelA3Freestyle.Content = "Gradient of spins in a spin kick";
                LabelA4Freestyle.Content = "Kyorugi Style Consecutive Kicks";
                LabelA5Freestyle.Content = "Acrobatic Kicking Technique";
                LabelA6Freestyle.Content = "Basic Movements & Practicability";

                LabelP1Freestyle.Content = "Creativity";
                LabelP2Freestyle.Content = "Hermony";
                LabelP3Freestyle.Content = "Expression Of Energy";
                LabelP4Freestyle.Content = "Music Choreography";

                // The Cutoff3 and Cutoff4 panels use two accuracy criteria and three presentation
                // criteria, with matching text on both.
                LabelA1Cutoff3.Content = "Stance, practicability of movements, balance & posture";
                LabelA2Cutoff3.Content = "Hand and foot techniques";
                LabelP1Cutoff3.Content = "Memorization of recognized Poomsae";
                LabelP2Cutoff3.Content = "Rhythm & Tempo";
                LabelP3Cutoff3.Content = "Expression Of Energy";

                LabelA1Cutoff4.Content = "Stance, practicability of movements, balance & posture";
                LabelA2Cutoff4.Content = "Hand and foot techniques";
                LabelP1Cutoff4.Content = "Memorization of recognized Poomsae";
                LabelP2Cutoff4.Content = "Rhythm & Tempo";
                LabelP3Cutoff4.Content = "Expression Of Energy";

                ChungWithdraw.Content = "Withdraw";
                HongWithdraw.Content = "Withdraw";
                CheckScoreButton.Content = "Check Judge";

                SettingTitle.Content = "Rule Setting";
                SettingLanguageTitle.Content = "Language";
                SettingDisplayTitle.Content = "Display";
                SettingContestDurationTitle.Content = "Contest Duration";
                SettingScoreDisplayDurationTitle.Content = "Score Display Duration";
                SettingTournamentsOrderTitle.Content = "Tournaments Order";
                SettingTournamentsOrder1.Content = "Simultaneous Start";
                SettingTournamentsOrder3.Content = "B -> R -> B -> R";
                SettingTournamentsOrder2.Content = "B -> B -> R -> R";
                SettingAutoShowPointTitle.Content = "Auto Show Point";
                SettingJudgeCountTitle.Content = "Judge Count";
                SettingCourtNoTitle.Content = "Court Number";
                
                // cNoDetail is the corner header cell and is set to an empty string, so the judge
                // rows and criterion columns carry all of the heading text.
                monitorWindow.cNoDetail.Content = "";
                monitorWindow.cNo1Detail.Content = "Judge 1";
                monitorWindow.cNo2Detail.Content = "Judge 2";
                monitorWindow.cNo3Detail.Content = "Judge 3";
                monitorWindow.cNo4Detail.Content = "Judge 4";
                monitorWindow.cNo5Detail.Content = "Judge 5";
                monitorWindow.cNo6Detail.Content = "Judge 6";
                monitorWindow.cNo7Detail.Content = "Judge 7";
                monitorWindow.cA1Detail.Content = "Accuracy";
                monitorWindow.cP1Detail.Content = "Presentation 1";
                monitorWindow.cP2Detail.Content = "Presentation 2";
                monitorWindow.cP3Detail.Content = "Presentation 3";
                monitorWindow.labelChungA1Detail.Content = "Accuracy";
                monitorWindow.labelChungP1Detail.Content = "Presentation 1";
                monitorWindow.labelChungP2Detail.Content = "Presentation 2";
                monitorWindow.labelChungP3Detail.Content = "Presentation 3";
                monitorWindow.labelHongA1Detail.Content = "Accuracy";
                monitorWindow.labelHongP1Detail.Content = "Presentation 1";
                monitorWindow.labelHongP2Detail.Content = "Presentation 2";
                monitorWindow.labelHongP3Detail.Content = "Presentation 3";
                monitorWindow.ptlabelChungA1Detail.Content = "Accuracy 1";
                monitorWindow.ptlabelChungA2Detail.Content = "Accuracy 2";
                monitorWindow.ptlabelChungP1Detail.Content = "Presentation 1";
                monitorWindow.ptlabelChungP2Detail.Content = "Presentation 2";
                monitorWindow.ptlabelChungP3Detail.Content = "Presentation 3";
                monitorWindow.ptlabelHongA1Detail.Content = "Accuracy 1";
                monitorWindow.ptlabelHongA2Detail.Content = "Accuracy 2";
                monitorWindow.ptlabelHongP1Detail.Content = "Presentation 1";
                monitorWindow.ptlabelHongP2Detail.Content = "Presentation 2";
                monitorWindow.ptlabelHongP3Detail.Content = "Presentation 3";

                // The second monitor window gets exactly the same text as the first, so both
                // external displays stay consistent whichever one is shown.
                monitorWindow2.cNoDetail.Content = "";
                monitorWindow2.cNo1Detail.Content = "Judge 1";
                monitorWindow2.cNo2Detail.Content = "Judge 2";
                monitorWindow2.cNo3Detail.Content = "Judge 3";
                monitorWindow2.cNo4Detail.Content = "Judge 4";
                monitorWindow2.cNo5Detail.Content = "Judge 5";
                monitorWindow2.cNo6Detail.Content = "Judge 6";
                monitorWindow2.cNo7Detail.Content = "Judge 7";
                monitorWindow2.cA1Detail.Content = "Accuracy";
                monitorWindow2.cP1Detail.Content = "Presentation 1";
                monitorWindow2.cP2Detail.Content = "Presentation 2";
                monitorWindow2.cP3Detail.Content = "Presentation 3";
                monitorWindow2.labelChungA1Detail.Content = "Accuracy";
                monitorWindow2.labelChungP1Detail.Content = "Presentation 1";
                monitorWindow2.labelChungP2Detail.Content = "Presentation 2";
                monitorWindow2.labelChungP3Detail.Content = "Presentation 3";
                monitorWindow2.labelHongA1Detail.Content = "Accuracy";
                monitorWindow2.labelHongP1Detail.Content = "Presentation 1";
                monitorWindow2.labelHongP2Detail.Content = "Presentation 2";
                monitorWindow2.labelHongP3Detail.Content = "Presentation 3";
                monitorWindow2.ptlabelChungA1Detail.Content = "Accuracy 1";
                monitorWindow2.ptlabelChungA2Detail.Content = "Accuracy 2";
                monitorWindow2.ptlabelChungP1Detail.Content = "Presentation 1";
                monitorWindow2.ptlabelChungP2Detail.Content = "Presentation 2";
                monitorWindow2.ptlabelChungP3Detail.Content = "Presentation 3";
                monitorWindow2.ptlabelHongA1Detail.Content = "Accuracy 1";
                monitorWindow2.ptlabelHongA2Detail.Content = "Accuracy 2";
                monitorWindow2.ptlabelHongP1Detail.Content = "Presentation 1";
                monitorWindow2.ptlabelHongP2Detail.Content = "Presentation 2";
                monitorWindow2.ptlabelHongP3Detail.Content = "Presentation 3";

                UpdateList.Content = "Update List";
                ServerIpCheck.Content = "Check";
                SettingScoringMethodTitle.Content = "Delete max and min Score";
                SettingTournamentDisplayFirstTitle.Content = "Tournaments Display Player Order";
                SettingTournamentDisplayChungScoreTitle.Content = "Tournaments Display Chung Score";
                SettingSinglePoomsaeTitle.Content = "Singal OP Poomsae Setting";
                SendVideoCheckBox.Content = "Send to Video Server";
                JudgeGroupLabel.Content = "Judge Group";
            } else {
                // The Korean branch covers the same controls as the English one. It additionally
                // sets JudgeLabel1 to JudgeLabel7 just below.
                LabelAChungSum.Content = "정확성";
                LabelPChungSum.Content = "연출성";
                LabelDChungSum.Content = "감점";
                LabelPOChungSum.Content = "점수";
                LabelAPChungSum.Content = "평균점수";
                LabelTPChungSum.Content = "총점수";
                
                LabelAHongSum.Content = "정확성";
                LabelPHongSum.Content = "연출성";
                LabelDHongSum.Content = "감점";
                LabelPOHongSum.Content = "점수";
                LabelAPHongSum.Content = "평균점수";
                LabelTPHongSum.Content = "총점수";
                
                LabelAChung.Content = "정확성";
                LabelPChung.Content = "연출성";
                LabelTotalChung.Content = "총점";
                
                LabelAHong.Content = "정확성";
                LabelPHong.Content = "연출성";
                LabelTotalHong.Content = "총점";
                
                // The English branch does not assign these seven judge labels, so they keep
                // whatever text they last had.
                JudgeLabel1.Content = "심판 1";
                JudgeLabel2.Content = "심판 2";
                JudgeLabel3.Content = "심판 3";
                JudgeLabel4.Content = "심판 4";
                JudgeLabel5.Content = "심판 5";
                JudgeLabel6.Content = "심판 6";
                JudgeLabel7.Content = "심판 7";

                LabelT.Content = "총점";
                LabelAP.Content = "평균점수";
                LabelD.Content = "감점";
                LabelP.Content = "최종점수";
                
                RankDisplayCheckBox.Content = "순위표시";
                ExternalDisplayCheckBox.Content = "외부전광판";
                ExternalDisplayCheckBox2.Content = "외부전광판 2";
                SkipRoundCheckBox.Content = "2라운드 제외";

                // The same state rule as in the English branch applies: only GS_NOTHING gives
                // "준비", and only GS_READY or GS_STOP gives "시작".
                ReadyButton.Content = InGameState == GS_NOTHING ? "준비" : "취소";
                StartButton.Content = InGameState == GS_READY || InGameState == GS_STOP ? "시작" : "중지";
                DrawLotsButton.Content = "추첨";
                ShowPointButton.Content = "점수표출";
                NextRoundButton.Content = "다음라운드";
                EndButton.Content = "종료";
                ReshowPointButton.Content = "다시점수표출";
                UnselectButton.Content = "선택취소";

                LogButton.Content = "로그보기";
                SettingButton.Content = "설정";
                NewGameButton.Content = "신규경기";
                UpdateGameButton.Content = "경기정보수정";
                DeleteGameButton.Content = "경기정보삭제";
                ExcelButton.Content = "엑셀계임등록";

                // Rebuilt from TKD_KR_NAME.Length. If the Korean and English name arrays differ in
                // length, switching languages changes how many rounds these boxes offer.
                RoundComboBox1.Items.Clear();
                RoundComboBox2.Items.Clear();

                for (int i = 0; i < TKD_KR_NAME.Length; i++) {
                    ComboBoxItem cbItem1 = new ComboBoxItem();
                    cbItem1.Content = TKD_KR_NAME[i];
                    RoundComboBox1.Items.Add(cbItem1);

                    ComboBoxItem cbItem = new ComboBoxItem();
                    cbItem.Content = TKD_KR_NAME[i];
                    RoundComboBox2.Items.Add(cbItem);
                }

                // This is the Korean counterpart of the in-place relabel loop above, so
                // TKD_KR_NAME also needs at least 17 entries.
                for (int i = 0; i < 17; i++) {
                    ((ComboBoxItem)SettingSinglePoomsae1.Items[i]).Content = TKD_KR_NAME[i];
                    ((ComboBoxItem)SettingSinglePoomsae2.Items[i]).Content = TKD_KR_NAME[i];
                }

                LabelACutoff.Content = "정확성";
                LabelP1Cutoff.Content = "속도와 힘";
                LabelP2Cutoff.Content = "강유/완급/리듬";
                LabelP3Cutoff.Content = "기의 표현";

                LabelACutoff2.Content = "정확성";
                LabelP1Cutoff2.Content = "속도와 힘";
                LabelP2Cutoff2.Content = "강유/완급/리듬";
                LabelP3Cutoff2.Content = "기의 표현";

                LabelA1Freestyle.Content = "뛰여 옆차기";
                LabelA2Freestyle.Content = "뛰어 찬 발차기수";
                LabelA3Freestyle.Content = "회전수";
                LabelA4Freestyle.Content = "겨루기방식 연속발차기";
                LabelA5Freestyle.Content = "아크로바틱 발치기 기술";
                LabelA6Freestyle.Content = "기본 동작 및 실용성";

                LabelP1Freestyle.Content = "창의성";
                LabelP2Freestyle.Content = "조화";
                LabelP3Freestyle.Content = "기의 표현";
                LabelP4Freestyle.Content = "음악 및 안무";


                LabelA1Cutoff3.Content = "서기, 동작의 숙련도, 균형과 자세";
                LabelA2Cutoff3.Content = "손과 발의 기술";
                LabelP1Cutoff3.Content = "공인품새의 암기";
                LabelP2Cutoff3.Content = "강유/완급/리듬";
                LabelP3Cutoff3.Content = "기의 표현";

                LabelA1Cutoff4.Content = "서기, 동작의 숙련도, 균형과 자세";
                LabelA2Cutoff4.Content = "손과 발의 기술";
                LabelP1Cutoff4.Content = "공인품새의 암기";
                LabelP2Cutoff4.Content = "강유/완급/리듬";
                LabelP3Cutoff4.Content = "기의 표현";

                ChungWithdraw.Content = "출전포기";
                HongWithdraw.Content = "출전포기";
                CheckScoreButton.Content = "부심기 체크";

                SettingTitle.Content = "규칙설정";
                SettingLanguageTitle.Content = "언어";
                SettingDisplayTitle.Content = "표시선택";
                SettingContestDurationTitle.Content = "경기 시간";
                SettingScoreDisplayDurationTitle.Content = "점수 표시 시간";
                SettingTournamentsOrderTitle.Content = "토너먼트 순서";
                SettingTournamentsOrder1.Content = "동시진행";
                SettingTournamentsOrder3.Content = "청->홍->청->홍";
                SettingTournamentsOrder2.Content = "청->청->홍->홍";
                SettingAutoShowPointTitle.Content = "자동점수표출";
                SettingJudgeCountTitle.Content = "심판인원";
                SettingCourtNoTitle.Content = "코트번호";
                
                // The monitor text in this branch uses short forms, such as 정확 and 연출1, rather
                // than the longer words used on the main window labels.
                monitorWindow.cNoDetail.Content = "";
                monitorWindow.cNo1Detail.Content = "심판1";
                monitorWindow.cNo2Detail.Content = "심판2";
                monitorWindow.cNo3Detail.Content = "심판3";
                monitorWindow.cNo4Detail.Content = "심판4";
                monitorWindow.cNo5Detail.Content = "심판5";
                monitorWindow.cNo6Detail.Content = "심판6";
                monitorWindow.cNo7Detail.Content = "심판7";
                monitorWindow.cA1Detail.Content = "정확";
                monitorWindow.cP1Detail.Content = "연출1";
                monitorWindow.cP2Detail.Content = "연출2";
                monitorWindow.cP3Detail.Content = "연출3";
                monitorWindow.labelChungA1Detail.Content = "정확";
                monitorWindow.labelChungP1Detail.Content = "연출1";
                monitorWindow.labelChungP2Detail.Content = "연출2";
                monitorWindow.labelChungP3Detail.Content = "연출3";
                monitorWindow.labelHongA1Detail.Content = "정확";
                monitorWindow.labelHongP1Detail.Content = "연출1";
                monitorWindow.labelHongP2Detail.Content = "연출2";
                monitorWindow.labelHongP3Detail.Content = "연출3";
                monitorWindow.ptlabelChungA1Detail.Content = "정확1";
                monitorWindow.ptlabelChungA2Detail.Content = "정확2";
                monitorWindow.ptlabelChungP1Detail.Content = "연출1";
                monitorWindow.ptlabelChungP2Detail.Content = "연출2";
                monitorWindow.ptlabelChungP3Detail.Content = "연출3";
                monitorWindow.ptlabelHongA1Detail.Content = "정확1";
                monitorWindow.ptlabelHongA2Detail.Content = "정확2";
                monitorWindow.ptlabelHongP1Detail.Content = "연출1";
                monitorWindow.ptlabelHongP2Detail.Content = "연출2";
                monitorWindow.ptlabelHongP3Detail.Content = "연출3";

                monitorWindow2.cNoDetail.Content = "";
                monitorWindow2.cNo1Detail.Content = "심판1";
                monitorWindow2.cNo2Detail.Content = "심판2";
                monitorWindow2.cNo3Detail.Content = "심판3";
                monitorWindow2.cNo4Detail.Content = "심판4";
                monitorWindow2.cNo5Detail.Content = "심판5";
                monitorWindow2.cNo6Detail.Content = "심판6";
                monitorWindow2.cNo7Detail.Content = "심판7";
                monitorWindow2.cA1Detail.Content = "정확";
                monitorWindow2.cP1Detail.Content = "연출1";
                monitorWindow2.cP2Detail.Content = "연출2";
                monitorWindow2.cP3Detail.Content = "연출3";
                monitorWindow2.labelChungA1Detail.Content = "정확";
                monitorWindow2.labelChungP1Detail.Content = "연출1";
                monitorWindow2.labelChungP2Detail.Content = "연출2";
                monitorWindow2.labelChungP3Detail.Content = "연출3";
                monitorWindow2.labelHongA1Detail.Content = "정확";
                monitorWindow2.labelHongP1Detail.Content = "연출1";
                monitorWindow2.labelHongP2Detail.Content = "연출2";
                monitorWindow2.labelHongP3Detail.Content = "연출3";
                monitorWindow2.ptlabelChungA1Detail.Content = "정확1";
                monitorWindow2.ptlabelChungA2Detail.Content = "정확2";
                monitorWindow2.ptlabelChungP1Detail.Content = "연출1";
                monitorWindow2.ptlabelChungP2Detail.Content = "연출2";
                monitorWindow2.ptlabelChungP3Detail.Content = "연출3";
                monitorWindow2.ptlabelHongA1Detail.Content = "정확1";
                monitorWindow2.ptlabelHongA2Detail.Content = "정확2";
                monitorWindow2.ptlabelHongP1Detail.Content = "연출1";
                monitorWindow2.ptlabelHongP2Detail.Content = "연출2";
                monitorWindow2.ptlabelHongP3Detail.Content = "연출3";

                UpdateList.Content = "게임정보가져오기";
                ServerIpCheck.Content = "검증";
                SettingScoringMethodTitle.Content = "최고/최저 점수 삭제";
                SettingTournamentDisplayFirstTitle.Content = "토너먼트 전광판 청홍 순서";
                SettingTournamentDisplayChungScoreTitle.Content = "토너먼트 1인경기 청점수 표출여부";
                SettingSinglePoomsaeTitle.Content = "단독 OP 시작/끝 품새 설정";
                SendVideoCheckBox.Content = "비디오서버에 정보 보내기";
                JudgeGroupLabel.Content = "심판그룹";
            }

            // This runs after either branch, so it always comes after every label assignment
            // above, whatever the language.
            ReloadJudgeCount();
        }

        /// <summary>
        /// The method returns the stored Chung name, or a placeholder when that name is null, empty
        /// or only whitespace. Game codes "2" and "5" get a placeholder that names the side, and
        /// every other code, including a null Game, gets the generic one. For example, Game "5"
        /// with ChungName "  " in English gives "PLAYER(CHUNG)", while Game "1" gives "PLAYER". A
        /// real name is returned untrimmed: " P1 " comes back as " P1 ". A null gi throws.
        /// </summary>
        public string getChungName(GameInfo gi) {
            if (gi.Game == "2" || gi.Game == "5") {
                if (gi.ChungName == null || gi.ChungName.Trim() == "") {
                    if (Data.IsLanguageEn())
                        return "PLAYER(CHUNG)";
                    else
                        return "청선수";
                } else {
                    return gi.ChungName;
                }
            } else {
                // When neither code matches, the placeholder does not name a side, so Chung and
                // Hong both read "PLAYER" (or 선수) if both names are blank.
                if (gi.ChungName == null || gi.ChungName.Trim() == "") {
                    if (Data.IsLanguageEn())
                        return "PLAYER";
                    else
                        return "선수";
                } else {
                    return gi.ChungName;
                }
            }
        }

        /// <summary>
        /// This mirrors getChungName for the Hong side. Game "2" or "5" with a blank HongName
        /// yields "PLAYER(HONG)" or 홍선수, and any other code yields the shared "PLAYER" or 선수.
        /// </summary>
        public string getHongName(GameInfo gi) {
            if (gi.Game == "2" || gi.Game == "5") {
                if (gi.HongName == null || gi.HongName.Trim() == "") {
                    if (Data.IsLanguageEn())
                        return "PLAYER(HONG)";
                    else
                        return "홍선수";
                } else {
                    return gi.HongName;
                }
            } else {
                if (gi.HongName == null || gi.HongName.Trim() == "") {
                    if (Data.IsLanguageEn())
                        return "PLAYER";
                    else
                        return "선수";
                } else {
                    return gi.HongName;
                }
            }
        }

        /// <summary>
        /// The method converts a boxed value to text, recognising only string, double and int. Any
        /// other type, such as long, float, decimal, bool, DateTime or DBNull, and also null,
        /// becomes "". For example, a boxed 3.0 double becomes "3", and a boxed 7L long becomes "".
        /// </summary>
        public string StringValue(object o) {
            if (o is string)
                return (string)o;
            else if(o is double)
                return ((double)o).ToString() ?? "";
            else if(o is int)
                return ((int)o).ToString() ?? "";
            else
                return "";
        }

        /// <summary>
        /// Once any game is loaded, the mode cannot change: the radio buttons are reset to match
        /// SingleVersion. With an empty game list, GameOVR1 checked means standalone mode.
        /// </summary>
        private void VersionRadioClicked(object sender, RoutedEventArgs e) {
            // When games are loaded, the radio buttons are forced back to the stored mode instead
            // of changing it, and SetForVersion is not called, so the other controls are left as
            // they are.
            if (Data.GameInfos.Count > 0) {
                GameOVR1.IsChecked = SingleVersion;
                GameOVR2.IsChecked = !SingleVersion;
            } else {
                // IsChecked is a nullable bool, and .Value throws InvalidOperationException if
                // GameOVR1 is ever indeterminate. The new mode is applied immediately through
                // SetForVersion.
                SingleVersion = GameOVR1.IsChecked.Value;
                SetForVersion();
            }
        }

        /// <summary>
        /// The method applies SingleVersion to the controls. Standalone mode turns off the server
        /// address controls, the update list button and judge group selection, and turns on local
        /// game creation, editing, deletion and Excel import. Server mode does the reverse. Only
        /// the standalone branch sets a radio button.
        /// </summary>
        private void SetForVersion() {
            if (SingleVersion) {
                UpdateList.IsEnabled = false;
                ServerTextBox.IsEnabled = false;
                ServerIpCheck.IsEnabled = false;
                ServerIpContent.Content = "Ovr Ip : N/A";
                ExcelButton.IsEnabled = true;
                NewGameButton.IsEnabled = true;
                UpdateGameButton.IsEnabled = true;
                DeleteGameButton.IsEnabled = true;
                JudgeGroupComboBox.IsEnabled = false;
                GameOVR1.IsChecked = true;
            } else {
                UpdateList.IsEnabled = true;
                ServerTextBox.IsEnabled = true;
                ServerIpCheck.IsEnabled = true;
                // An empty ServerIp shows "N/A", so the label never ends with a bare colon.
                ServerIpContent.Content = "Ovr Ip : " + (ServerIp == "" ? "N/A" : ServerIp);
                // The text box is filled by priority: the checked ServerIp first, then the value
                // saved in Data.Setting[13], then a built-in default address. A stored ServerIp
                // therefore always wins over the saved setting.
                ServerTextBox.Text = ServerIp == "" ? (Data.Setting[13] == "" ? "192.168.0.1" : Data.Setting[13]) : ServerIp;
                ExcelButton.IsEnabled = false;
                NewGameButton.IsEnabled = false;
                UpdateGameButton.IsEnabled = false;
                DeleteGameButton.IsEnabled = false;
                JudgeGroupComboBox.IsEnabled = true;
            }
        }

        /// <summary>
        /// The method refuses to run while a game is in progress, as decided by
        /// MainWindowHelper.CheckNotInGame. The address is trimmed before every use, so surrounding
        /// spaces never reach the probe, the database check or ServerIp.
        /// </summary>
        private void CheckClicked(object sender, RoutedEventArgs e) {
            if (!MainWindowHelper.CheckNotInGame(this))
                return;

            // A plain TCP connect to port 1521, the usual Oracle listener port, comes first, so an
            // unreachable host fails before any database login is tried. On failure PingHost shows
            // its own message box, and this one follows it, so the user sees two dialogs.
            if (!PingHost(ServerTextBox.Text.Trim(), 1521)) {
                string connectError = Data.IsLanguageEn() ? "Connect Error" : "연결오류";
                string connectMessage = Data.IsLanguageEn() ? "Could not connect to server." : "서버에 연결할수가 없습니다.";
                MessageBox.Show(connectMessage, connectError, MessageBoxButton.OK);
                return;
            }

            // ServerIp changes only after both the TCP probe and the database check succeed, so an
            // address that fails never replaces the stored one. SetForVersion then refreshes the
            // "Ovr Ip" label and text box, and Data.ChangeSetting is called last, after ServerIp
            // already holds the new value.
            if(DatabaseHelper.CheckConnection(ServerTextBox.Text.Trim(), this)) {
                ServerIp = ServerTextBox.Text.Trim();
                SetForVersion();
                Data.ChangeSetting();
            } else {
                string connectError = Data.IsLanguageEn() ? "Connect Error" : "연결오류";
                string connectMessage = Data.IsLanguageEn() ? "Could not connect to server." : "서버에 연결할수가 없습니다.";
                MessageBox.Show(connectMessage, connectError, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Nothing happens in standalone mode, or before any address has passed CheckClicked,
        /// because ServerIp stays "" until then. The method is public, so callers outside the
        /// window's buttons go through the same guards.
        /// </summary>
        public void UpdateClicked(object sender, RoutedEventArgs e) {
            if (SingleVersion || ServerIp == "")
                return;

            // The list is not refreshed while a game is selected. This warning is always in
            // English, whatever the language setting.
            if(MainWindowHelper.CheckHaveSelectedGameNoAlert(this)) {
                MessageBox.Show("Have selected game.", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            DatabaseHelper.UpdateList(this);
        }

        /// <summary>
        /// 서버핑 체크
        /// </summary>
        public bool PingHost(string hostUri, int portNumber) {
            // The TcpClient constructor connects synchronously, so this blocks the calling thread,
            // which is the UI thread when called from CheckClicked, until the connect succeeds or
            // fails. The using block closes the connection at once. Success only means something
            // accepted a TCP connection on that port, not that it speaks any particular protocol.
            try {
                using (var client = new TcpClient(hostUri, portNumber))
                    return true;
            } catch (SocketException) {
                // The host and port are shown exactly as passed, and this message is always in
                // English.
                MessageBox.Show("Error pinging host:'" + hostUri + ":" + portNumber.ToString() + "'");
                return false;
            }
        }
    }
}
