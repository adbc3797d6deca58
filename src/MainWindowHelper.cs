using System;
using System.IO;
using System.Windows;

namespace TKD_OP
{
    /// <summary>
    /// Checks that MainWindow's buttons make before they act, each warning the operator in the
    /// current language when it fails.
    /// </summary>
    public static class MainWindowHelper
    {
        private static bool Warn(MainWindow m, string en, string kr)
        {
            MessageBox.Show(m.Data.IsLanguageEn() ? en : kr, m.Data.IsLanguageEn() ? "Warning" : "경고", MessageBoxButton.OK, MessageBoxImage.Warning);
            return false;
        }

        public static bool CheckNotInGame(MainWindow m)
        {
            if (m.InGameState == MainWindow.GS_NOTHING) return true;
            return Warn(m, "The game is in progress.", "경기가 진행중입니다.");
        }

        public static bool CheckHaveSelectedGame(MainWindow m)
        {
            if (CheckHaveSelectedGameNoAlert(m)) return true;
            return Warn(m, "Please select a game.", "경기를 선택해 주세요.");
        }

        public static bool CheckHaveSelectedGameNoAlert(MainWindow m)
        {
            return m.Data.SelectedGameInfo != null;
        }

        public static bool CheckGameStatusIsWaiting(MainWindow m)
        {
            if (m.Data.SelectedGameInfo.GameStatus == "1") return true;
            return Warn(m, "The game is not waiting.", "대기중인 경기가 아닙니다.");
        }

        /// <summary>
        /// The game of the checked GameRadio1..5; the current one while none is checked.
        /// </summary>
        public static string Game(MainWindow m)
        {
            if (m.GameRadio1.IsChecked == true) return "1";
            if (m.GameRadio2.IsChecked == true) return "2";
            if (m.GameRadio3.IsChecked == true) return "3";
            if (m.GameRadio4.IsChecked == true) return "4";
            if (m.GameRadio5.IsChecked == true) return "5";
            return m.Game;
        }

        /// <summary>
        /// True only where the resource that the URI names, such as a NOC flag, can be loaded.
        /// </summary>
        public static bool IsValidUri(string uri, UriKind uriKind)
        {
            try
            {
                using (Stream stream = Application.GetResourceStream(new Uri(uri, uriKind))?.Stream)
                    return stream != null;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
