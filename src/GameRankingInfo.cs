/*
 * Holds one competitor's ranking entry: event, category, division and stage names, player name,
 * team and nation, score, rank, game code and a current flag.
 */
namespace TKD_OP
{
    public class GameRankingInfo
    {
        public string fld_name = "";
        public string part_name = "";
        public string dep_name = "";
        public string stage_name = "";
        public string player_name = "";
        public string player_team = "";
        public string player_nat = "";
        public float sjumsu = 0;
        public int total_rank = 1000;
        public string game_code = "";
        public bool current = false;

    }
}
