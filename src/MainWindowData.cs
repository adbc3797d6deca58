using System;
using System.Collections.Generic;
using System.IO;

namespace TKD_OP
{
    /// <summary>
    /// The program's settings and game state. Setting holds, in this order, the 13 values that
    /// ChangeSetting takes, then the last checked server address (Setting[13]). They are kept one
    /// a line in setting.txt in the TKD_OP folder under ApplicationData, beside the logs.
    /// </summary>
    public class MainWindowData
    {
        public string[] Setting;
        public List<GameInfo> GameInfos;
        public GameInfo SelectedGameInfo = null;
        public ScoringConnection[] ScoringConnections;

        private static string FolderPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TKD_OP");
        }

        private static string SettingPath()
        {
            return Path.Combine(FolderPath(), "setting.txt");
        }

        public void Init()
        {
            Directory.CreateDirectory(FolderPath());
            if (File.Exists(SettingPath()))
                Setting = File.ReadAllLines(SettingPath());
            else
                // English, NOC, 1:30, 5 s, order 1, auto show, 5 judges, court 1, by judge, chung
                // first, chung score shown, points shown 1.0 s; no server yet.
                Setting = new string[] { "1", "1", "1", "30", "5", "1", "1", "5", "1", "J", "C", "Y", "10", "" };

            ScoringConnections = new ScoringConnection[7];
            for (int i = 0; i < ScoringConnections.Length; i++)
                ScoringConnections[i] = new ScoringConnection();
            GameInfos = new List<GameInfo>();
        }

        public void ChangeSetting(string languageType, string displayNocFlag, string minContestDuration, string secContestDuration,
            string scoreDisplayDuration, string tournamentsOrder, string autoShowPoint, string judgeCount, string courtNumber,
            string scoringMethod, string chungHongFirst, string chungScoreFlag, string displayPoint)
        {
            Setting = new string[] { languageType, displayNocFlag, minContestDuration, secContestDuration, scoreDisplayDuration,
                tournamentsOrder, autoShowPoint, judgeCount, courtNumber, scoringMethod, chungHongFirst, chungScoreFlag, displayPoint,
                Setting[13] };
            SaveSetting();
        }

        /// <summary>
        /// Keeps the server address that CheckClicked has just checked.
        /// </summary>
        public void ChangeSetting()
        {
            Setting[13] = MainWindow.ServerIp;
            SaveSetting();
        }

        private void SaveSetting()
        {
            File.WriteAllLines(SettingPath(), Setting);
        }

        public bool IsLanguageEn() { return Setting[0] == "1"; }
        public bool IsDisplayNocFlag() { return Setting[1] == "1"; }
        /// <summary>The contest duration in seconds.</summary>
        public int GetContestDuration() { return int.Parse(Setting[2]) * 60 + int.Parse(Setting[3]); }
        public int GetScoreDisplayDuration() { return int.Parse(Setting[4]); }
        public string GetTournamentOrder() { return Setting[5]; }
        public bool IsAutoShowPoint() { return Setting[6] == "1"; }
        public int GetJudgeCount() { return int.Parse(Setting[7]); }
        public int GetCourtNumber() { return int.Parse(Setting[8]); }
        public bool IsDeleteMaxMinByJudge() { return Setting[9] == "J"; }
        public bool IsChungFirst() { return Setting[10] == "C"; }
        public bool IsChungDisplay() { return Setting[11] == "Y"; }
        public int GetDisplayPoint() { return int.Parse(Setting[12]); }
    }
}
