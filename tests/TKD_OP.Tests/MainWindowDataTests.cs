/*
 * Checks that MainWindowData's settings survive a save and a fresh Init, and that each getter
 * reads its slot as the setting dialog writes it. Each test runs in its own temporary folder. The
 * constructor points XDG_CONFIG_HOME there before Init reads ApplicationData. Dispose then
 * restores the old value and deletes the folder, so a test starts without an earlier setting.txt.
 */
using System;
using System.IO;
using Xunit;

namespace TKD_OP.Tests
{
    public class MainWindowDataTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test and each instance takes a new GUID, so every test
        /// gets a fresh folder.
        /// </summary>
        private readonly string configHome = Path.Combine(Path.GetTempPath(), "tkd_op_tests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can put the variable back; a null here removes it again.
        /// </summary>
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public MainWindowDataTests()
        {
            // ApplicationData follows XDG_CONFIG_HOME here (where the folder exists), so the
            // settings land in a temporary folder.
            Directory.CreateDirectory(configHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            if (Directory.Exists(configHome)) Directory.Delete(configHome, true);
        }

        [Fact]
        public void SettingsSavedByChangeSettingReadBackAfterAFreshInit()
        {
            MainWindowData data = new MainWindowData();
            data.Init();
            Assert.True(Directory.Exists(Path.Combine(configHome, "TKD_OP")));
            Assert.Empty(data.GameInfos);
            Assert.Null(data.SelectedGameInfo);
            // Init is expected to build seven scoring connections, an empty game list and no
            // selection, even with no setting.txt yet.
            Assert.Equal(7, data.ScoringConnections.Length);

            data.ChangeSetting("2", "2", "2", "15", "7", "3", "2", "7", "4", "I", "H", "N", "12");

            MainWindowData again = new MainWindowData();
            again.Init();
            Assert.False(again.IsLanguageEn());
            Assert.False(again.IsDisplayNocFlag());
            // 2 minutes and 15 seconds: 2*60+15 = 135.
            Assert.Equal(135, again.GetContestDuration());
            Assert.Equal(7, again.GetScoreDisplayDuration());
            Assert.Equal("3", again.GetTournamentOrder());
            Assert.False(again.IsAutoShowPoint());
            Assert.Equal(7, again.GetJudgeCount());
            Assert.Equal(4, again.GetCourtNumber());
            // "I", "H" and "N" are not "J", "C" and "Y", so these three flags read false.
            Assert.False(again.IsDeleteMaxMinByJudge());
            Assert.False(again.IsChungFirst());
            Assert.False(again.IsChungDisplay());
            Assert.Equal(12, again.GetDisplayPoint());
            // The thirteen-argument ChangeSetting carries slot 13 over unchanged, so the empty
            // server address from the defaults reads back as "".
            Assert.Equal("", again.Setting[13]);
        }

        [Fact]
        public void TheFlagsReadTheValuesThatTheSettingDialogWrites()
        {
            MainWindowData data = new MainWindowData();
            data.Init();
            data.ChangeSetting("1", "1", "0", "59", "0", "1", "1", "1", "1", "J", "C", "Y", "0");

            Assert.True(data.IsLanguageEn());
            Assert.True(data.IsDisplayNocFlag());
            // 0 minutes and 59 seconds gives 0*60+59 = 59.
            Assert.Equal(59, data.GetContestDuration());
            Assert.True(data.IsAutoShowPoint());
            Assert.Equal(1, data.GetJudgeCount());
            Assert.True(data.IsDeleteMaxMinByJudge());
            Assert.True(data.IsChungFirst());
            Assert.True(data.IsChungDisplay());
        }
    }
}
