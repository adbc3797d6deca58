/*
 * Shows one two-player game, chung against hong, as a clickable list row. LoadGameInfo must run
 * first: it keeps the game and the owning MainWindow, fills both players' labels, and turns the
 * numeric Game and GameStatus codes into text. GameStatus covers result outcomes as well as
 * progress states. SetRowColor applies the selected or striped background to every label. A click
 * selects the game only when the helper check passes and the status is "1".
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TKD_OP {
    /// <summary>
    /// TournamentsRow.xaml에 대한 상호작용 논리
    /// </summary>
    public partial class TournamentsRow : UserControl {
        public GameInfo TournamentsRowGameInfo;
        public MainWindow TournamentsRowMainWindow;

        public TournamentsRow() {
            InitializeComponent();
        }

        public void LoadGameInfo(GameInfo gameInfo, MainWindow mainWindow) {

            TournamentsRowGameInfo = gameInfo;
            TournamentsRowMainWindow = mainWindow;

            // The number label shows GameNo2, while CutoffRow shows GameNo.
            TournamentsNumber.Content = gameInfo.GameNo2;
            TournamentsType.Content = gameInfo.GameType;
            TournamentsCategory.Content = gameInfo.GameCategory;
            TournamentsDivision.Content = gameInfo.GameDivision;
            TournamentsPhase.Content = gameInfo.GamePhase;
            // Each side falls back to its own placeholder when its name is null, empty or
            // whitespace. The placeholder is in English or Korean, depending on the window's
            // language.
            TournamentsName.Content = gameInfo.ChungName == null || gameInfo.ChungName.Trim() == "" ? (mainWindow.Data.IsLanguageEn() ? "PLAYER(CHUNG)" : "청선수") : gameInfo.ChungName;
            TournamentsNoc.Content = gameInfo.ChungNOC;
            TournamentsTeam.Content = gameInfo.ChungTeam;
            TournamentsHongName.Content = gameInfo.HongName == null || gameInfo.HongName.Trim() == "" ? (mainWindow.Data.IsLanguageEn() ?"PLAYER(HONG)" : "홍선수") : gameInfo.HongName;
            TournamentsHongNoc.Content = gameInfo.HongNOC;
            TournamentsHongTeam.Content = gameInfo.HongTeam;

            string method = "";

            // The game codes map to the same method names as in CutoffRow. An unknown code gives
            // an empty label.
            if (gameInfo.Game == "1") method = "Cutoff";
            if (gameInfo.Game == "2") method = "Tournaments";
            if (gameInfo.Game == "3") method = "Freestyle";
            if(gameInfo.Game == "4") method = "Para Cutoff";
            if(gameInfo.Game == "5") method = "Para Tournaments";
            TournamentsMethod.Content = method;


            string status = "";

            // Only "1" counts as selectable in GridClicked.
            if (gameInfo.GameStatus == "1") status = "Ready";
            if (gameInfo.GameStatus == "2") status = "Gaming";
            if (gameInfo.GameStatus == "3") status = "End";
            // Codes "4" to "7" are results, and two different codes map to each winner label: "4"
            // and "7" give H Win, "5" and "6" give C Win. Code "8" is a draw, and any other code
            // leaves the label empty.
            if (gameInfo.GameStatus == "4") status = "H Win";
            if (gameInfo.GameStatus == "5") status = "C Win";
            if(gameInfo.GameStatus == "6") status = "C Win";
            if(gameInfo.GameStatus == "7") status = "H Win";
            if(gameInfo.GameStatus == "8") status = "Draw";

            TournamentsStatus.Content = status;
        }


        public void SetRowColor(bool selected, int index) {

            var HexToRGB = new System.Windows.Media.BrushConverter();

            // This starting value is always replaced by one of the branches below.
            SolidColorBrush brush = (SolidColorBrush)HexToRGB.ConvertFrom("#FFDDFFFF");
            if (selected) {
                brush = (SolidColorBrush)HexToRGB.ConvertFrom("#FFDDFFFF");
            }
            else if (index % 2 == 0) {
                brush = (SolidColorBrush)HexToRGB.ConvertFrom("#FFFFFFFF");
            }
            else {
                brush = (SolidColorBrush)HexToRGB.ConvertFrom("#FFEEEEEE");
            }


            TournamentsNumber.Background = brush;
            TournamentsType.Background = brush;
            TournamentsCategory.Background = brush;
            TournamentsDivision.Background = brush;
            TournamentsPhase.Background = brush;
            TournamentsName.Background = brush;
            TournamentsNoc.Background = brush;
            TournamentsTeam.Background = brush;
            TournamentsHongName.Background = brush;
            TournamentsHongNoc.Background = brush;
            TournamentsHongTeam.Background = brush;
            TournamentsStatus.Background = brush;
            TournamentsMethod.Background = brush;
        }

        private void GridClicked(object sender, MouseButtonEventArgs e) {
            // Returns early when the helper check fails, so the selection stays as it was.
            if (!MainWindowHelper.CheckNotInGame(TournamentsRowMainWindow))
                return;

            // Games in any status other than Ready ignore the click.
            if (TournamentsRowGameInfo.GameStatus == "1")
                TournamentsRowMainWindow.SelectGameInfo(TournamentsRowGameInfo);
        }
    }
}
