/*
 * Shows one game entry with a single player as a clickable list row. LoadGameInfo must run first:
 * it keeps the game and the owning MainWindow for later clicks, fills the labels, and turns the
 * numeric Game and GameStatus codes into text. SetRowColor paints every label with either the
 * selected color or an alternating stripe. A click asks the main window to select this game only
 * when the helper check passes and the game's status is "1".
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TKD_OP
{
    /// <summary>
    /// CutoffRow.xaml에 대한 상호작용 논리
    /// </summary>
    public partial class CutoffRow : UserControl
    {
        public GameInfo CutoffRowGameInfo;
        public MainWindow CutoffRowMainWindow;

        public CutoffRow()
        {
            InitializeComponent();
        }


        public void LoadGameInfo(GameInfo gameInfo, MainWindow mainWindow) {

            // Kept so GridClicked can pass this game back to the window that built the row.
            CutoffRowGameInfo = gameInfo;
            CutoffRowMainWindow = mainWindow;

            CutoffNumber.Content = gameInfo.GameNo;
            CutoffType.Content = gameInfo.GameType;
            CutoffCategory.Content = gameInfo.GameCategory;
            CutoffDivision.Content = gameInfo.GameDivision;
            CutoffPhase.Content = gameInfo.GamePhase;
            // A null, empty or whitespace-only name is replaced by a placeholder in the window's
            // current language.
            CutoffName.Content = gameInfo.ChungName == null || gameInfo.ChungName.Trim() == "" ? (mainWindow.Data.IsLanguageEn() ? "PLAYER" : "선수" ) : gameInfo.ChungName;
            CutoffNoc.Content = gameInfo.ChungNOC;
            CutoffTeam.Content = gameInfo.ChungTeam;

            string method = "";

            // Any code other than "1" to "5" leaves the method label empty.
            if (gameInfo.Game == "1") method = "Cutoff";
            if (gameInfo.Game == "2") method = "Tournaments";
            if (gameInfo.Game == "3") method = "Freestyle";
            if (gameInfo.Game == "4") method = "Para Cutoff";
            if (gameInfo.Game == "5") method = "Para Tournaments";
            CutoffMethod.Content = method;


            string status = "";

            // Status "1" (Ready) is also the only status that lets a click select the game.
            if (gameInfo.GameStatus == "1") status = "Ready";
            if (gameInfo.GameStatus == "2") status = "Gaming";
            if (gameInfo.GameStatus == "3") status = "End";
            if (gameInfo.GameStatus == "4") status = "Withdraw";

            CutoffStatus.Content = status;
        }

        public void SetRowColor(bool selected, int index) {

            var HexToRGB = new System.Windows.Media.BrushConverter();

            // This starting value equals the selected color, and every branch below overwrites it.
            SolidColorBrush brush = (SolidColorBrush)HexToRGB.ConvertFrom("#FFDDFFFF");
            if (selected) {
                brush = (SolidColorBrush)HexToRGB.ConvertFrom("#FFDDFFFF");
            } else if (index % 2 == 0) {
                brush = (SolidColorBrush)HexToRGB.ConvertFrom("#FFFFFFFF");
            } else {
                brush = (SolidColorBrush)HexToRGB.ConvertFrom("#FFEEEEEE");
            }
            


            CutoffNumber.Background = brush;
            CutoffType.Background = brush;
            CutoffCategory.Background = brush;
            CutoffDivision.Background = brush;
            CutoffPhase.Background = brush;
            CutoffName.Background = brush;
            CutoffNoc.Background = brush;
            CutoffTeam.Background = brush;
            CutoffStatus.Background = brush;
            CutoffMethod.Background = brush;
        }

        private void GridClicked(object sender, MouseButtonEventArgs e) {
            // Returns early when the helper check fails, so the selection is left unchanged.
            if (!MainWindowHelper.CheckNotInGame(CutoffRowMainWindow))
                return;

            if (CutoffRowGameInfo.GameStatus == "1")
                CutoffRowMainWindow.SelectGameInfo(CutoffRowGameInfo);
        }
    }
}
