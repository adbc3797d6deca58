/*
 * Holds one match's descriptive fields and four score collections, one per side per round.
 * Assigning Game through the property copies the value into all four collections via
 * SetJudgeScoreGame; writing the public _Game field directly skips that copy. The lookup methods
 * pick a collection from two flags and forward the judge-level call to it. ConsoleWriteLine writes
 * every field to standard output as bracketed label/value pairs.
 */
using System;

namespace TKD_OP
{
    public class GameInfo
    {
        public string _Game;
        /// <summary>
        /// The setter has a side effect: the new value is stored, then pushed into the four
        /// JudgeScores objects.
        /// </summary>
        public string Game
        {
            get
            {
                return _Game;
            }
            set
            {
                _Game = value;
                // This must follow the assignment to _Game, because SetJudgeScoreGame reads _Game
                // rather than the incoming value.
                SetJudgeScoreGame();
            }
        }//경기번호
        public string GameRound;//라운드
        public string GameNo;//경기번호
        public string GameNo2;
        public string GameCourt;//코트번호
        public string GameType;//전시 일반경기
        public string GameCategory;//개인 단체전 등
        public string GameDivision;//세부분류(아동부 ~대학부 품새,겨루기)
        public string GamePhase;//준결승, 결승, 7-8위....
        public string ChungName;
        public string ChungNOC;
        public string ChungTeam;
        public string HongName;
        public string HongNOC;
        public string HongTeam;
        /// <summary>
        /// A new match starts with status "1" and winner "N/A" until a caller overwrites them.
        /// </summary>
        public string GameStatus = "1";//경기 상태
        public string GameWinner = "N/A";//승리자

        public string StartPoomsae;//품새 경기일때 시작동작
        public string EndPoomsae;//품새 경기일때 종료 동작

        public string MatchType;//경기종류
        public string GameTypeCode;
        public string GameCategoryCode;
        public string GameDivisionCode;
        public string GamePhaseCode;
        public string TOUR_CODE;//대회정보
        public string TOUR_CNT;//대회정보

        public void ConsoleWriteLine()
        {

            // A CRLF comes before each label except the first. A null field prints as empty
            // brackets, since Console.Write of a null string writes nothing.
            Console.Write(" Game = [");
            Console.Write(Game);
            Console.Write("], \r\nGameRound = [");
            Console.Write(GameRound);
            Console.Write("], \r\nGameNo = [");
            Console.Write(GameNo);
            Console.Write("], \r\nGameNo2 = [");
            Console.Write(GameNo2);
            Console.Write("], \r\nGameCourt = [");
            Console.Write(GameCourt);
            Console.Write("], \r\nGameType = [");
            Console.Write(GameType);
            Console.Write("], \r\nGameCategory = [");
            Console.Write(GameCategory);
            Console.Write("], \r\nGameDivision = [");
            Console.Write(GameDivision);
            Console.Write("], \r\nGamePhase = [");
            Console.Write(GamePhase);
            Console.Write("], \r\nChungName = [");
            Console.Write(ChungName);
            Console.Write("], \r\nChungNOC = [");
            Console.Write(ChungNOC);
            Console.Write("], \r\nChungTeam = [");
            Console.Write(ChungTeam);
            Console.Write("], \r\nHongName = [");
            Console.Write(HongName);
            Console.Write("], \r\nHongNOC = [");
            Console.Write(HongNOC);
            Console.Write("], \r\nHongTeam = [");
            Console.Write(HongTeam);
            Console.Write("], \r\nGameStatue = [");
            Console.Write(GameStatus);
            Console.Write("], \r\nGameWinder = [");
            Console.Write(GameWinner);
            Console.Write("], \r\nStartPoomsae = [");
            Console.Write(StartPoomsae);
            Console.Write("], \r\nEndPoomsea = [");
            Console.Write(EndPoomsae);
            Console.Write("], \r\nMatchType = [");
            Console.Write(MatchType);
            Console.Write("], \r\nGameTypeCode = [");
            Console.Write(GameTypeCode);
            Console.Write("], \r\nGameCatagoryCode = [");
            Console.Write(GameCategoryCode);
            Console.Write("], \r\nGameDivisionCode = [");
            Console.Write(GameDivisionCode);
            Console.Write("], \r\nGamePhashCode = [");
            Console.Write(GamePhaseCode);
            Console.Write("], \r\nTOUR_CODE = [");
            Console.Write(TOUR_CODE);
            Console.Write("], \r\nTOUR_CNT = [");
            Console.Write(TOUR_CNT);
            Console.Write("]");
            Console.WriteLine();
        }

        /// <summary>
        /// All four collections are created with the object, so GetJudgeScores returns a non-null
        /// instance unless a caller reassigns one of these public fields.
        /// </summary>
        public JudgeScores ChungJudgeScores1 = new JudgeScores();
        public JudgeScores HongJudgeScores1 = new JudgeScores();
        public JudgeScores ChungJudgeScores2 = new JudgeScores();
        public JudgeScores HongJudgeScores2 = new JudgeScores();

        /// <summary>
        /// Nothing is initialised here. The collections' Game stays unset by this class until the
        /// Game property is assigned.
        /// </summary>
        public GameInfo()
        {
        }

        /// <summary>
        /// Copies _Game as it currently stands. If _Game was set directly, calling this afterwards
        /// brings the collections back in line.
        /// </summary>
        public void SetJudgeScoreGame()
        {
            ChungJudgeScores1.Game = _Game;
            HongJudgeScores1.Game = _Game;
            ChungJudgeScores2.Game = _Game;
            HongJudgeScores2.Game = _Game;
        }

        /// <summary>
        /// The first three branches handle Hong round 1, Hong round 2 and Chung round 2. The only
        /// remaining case, isChung and isRound1 both true, falls through to ChungJudgeScores1. For
        /// example, (false, true) returns HongJudgeScores1, and (true, false) returns
        /// ChungJudgeScores2.
        /// </summary>
        public JudgeScores GetJudgeScores(bool isChung, bool isRound1)
        {
            if (!isChung && isRound1) // 홍 1
            {
                return HongJudgeScores1;
            }
            else if (!isChung && !isRound1) // 홍 2
            {
                return HongJudgeScores2;
            }
            else if (isChung && !isRound1) // 청 2
            {
                return ChungJudgeScores2;
            }
            return ChungJudgeScores1;//청 1
        }

        /// <summary>
        /// Any range handling for judgeNumber is left to the selected JudgeScores.
        /// </summary>
        public JudgeScore GetJudgeScore(bool isChung, bool isRound1, int judgeNumber)
        {
            JudgeScores judgeScores = GetJudgeScores(isChung, isRound1);
            return judgeScores.GetJudgeScore(judgeNumber);
        }
        /// <summary>
        /// Writes into the collection chosen by the same flag mapping as GetJudgeScores.
        /// </summary>
        public void SetJudgeScore(bool isChung, bool isRound1, JudgeScore judgeScore, int judgeNumber)
        {
            JudgeScores judgeScores = GetJudgeScores(isChung, isRound1);
            judgeScores.SetJudgeScore(judgeScore, judgeNumber);
        }

        /// <summary>
        /// judgeCount is passed through unchanged, and the result is whatever the selected
        /// collection reports.
        /// </summary>
        public bool IsJudgeFinish(bool isChung, bool isRound1, int judgeCount)
        {
            JudgeScores judgeScores = GetJudgeScores(isChung, isRound1);
            return judgeScores.IsJudgeFinish(judgeCount);
        }
    }
}
