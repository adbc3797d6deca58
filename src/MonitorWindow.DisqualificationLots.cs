/*
 * Updates the monitor window's disqualification markers and round labels from the state of the
 * MainWindow passed in. SetDisplayDisqualification reads the game number, the two disqualification
 * checkboxes, the language and the side order, then picks the English or Korean image on the
 * matching side. SetDisplayLots copies the selected round names from the main window's combo boxes
 * into the round labels. Both methods only read from the main window and write control properties
 * here, so they can be called again whenever its state changes.
 */
using System.Windows;

namespace TKD_OP {
    /// <summary>
    /// MonitorWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MonitorWindow : Window {
        /// <summary>
        /// The withdraw images are hidden on every call, whatever the game. For a game value
        /// outside 1 to 5, the disqualification images keep their previous visibility.
        /// </summary>
        public void SetDisplayDisqualification(MainWindow m) {
            WithdrawImage.Visibility = Visibility.Hidden;
            WithdrawKrImage.Visibility = Visibility.Hidden;
            redWithdrawImage.Visibility = Visibility.Hidden;
            blueWithdrawImage.Visibility = Visibility.Hidden;
            redWithdrawKrImage.Visibility = Visibility.Hidden;
            blueWithdrawKrImage.Visibility = Visibility.Hidden;

            // The single-athlete games 1, 3 and 4 use the single marker; 2 and 5 use the blue and
            // red markers below.
            if (m.Game == "1" || m.Game == "3" || m.Game == "4") {
                // IsChecked is a nullable bool, so comparing with true treats an indeterminate
                // checkbox the same as an unchecked one.
                if (m.ChungDisqualification.IsChecked == true) {
                    if (m.Data.IsLanguageEn()) {
                        DisqualificationImage.Visibility = Visibility.Visible;
                        DisqualificationKrImage.Visibility = Visibility.Hidden;
                    } else {
                        DisqualificationImage.Visibility = Visibility.Hidden;
                        DisqualificationKrImage.Visibility = Visibility.Visible;
                    }
                } else {
                    DisqualificationImage.Visibility = Visibility.Hidden;
                    DisqualificationKrImage.Visibility = Visibility.Hidden;
                }
            }

            if (m.Game == "2" || m.Game == "5") {
                // IsChungFirst decides which side each checkbox lands on. When it is true,
                // ChungDisqualification shows the blue marker and HongDisqualification the red
                // one; when it is false, the two swap. For example, with IsChungFirst false and
                // only Hong checked, blue is shown. If both boxes are checked, this first branch
                // wins, so only the blue marker appears.
                if (m.ChungDisqualification.IsChecked == true && m.Data.IsChungFirst()
                    || m.HongDisqualification.IsChecked == true && !m.Data.IsChungFirst()) {
                    if (m.Data.IsLanguageEn()) {
                        blueDisqualificationImage.Visibility = Visibility.Visible;
                        blueDisqualificationKrImage.Visibility = Visibility.Hidden;
                    } else {
                        blueDisqualificationKrImage.Visibility = Visibility.Visible;
                        blueDisqualificationImage.Visibility = Visibility.Hidden;
                    }
                    // Only one side's marker is shown at a time, so the opposite side is hidden in
                    // both languages.
                    redDisqualificationImage.Visibility = Visibility.Hidden;
                    redDisqualificationKrImage.Visibility = Visibility.Hidden;
                } else if (m.ChungDisqualification.IsChecked == true && !m.Data.IsChungFirst()
                    || m.HongDisqualification.IsChecked == true && m.Data.IsChungFirst()) {
                    if (m.Data.IsLanguageEn()) {
                        redDisqualificationImage.Visibility = Visibility.Visible;
                        redDisqualificationKrImage.Visibility = Visibility.Hidden;
                    } else {
                        redDisqualificationKrImage.Visibility = Visibility.Visible;
                        redDisqualificationImage.Visibility = Visibility.Hidden;
                    }
                    blueDisqualificationImage.Visibility = Visibility.Hidden;
                    blueDisqualificationKrImage.Visibility = Visibility.Hidden;
                } else {
                    redDisqualificationImage.Visibility = Visibility.Hidden;
                    blueDisqualificationImage.Visibility = Visibility.Hidden;
                    redDisqualificationKrImage.Visibility = Visibility.Hidden;
                    blueDisqualificationKrImage.Visibility = Visibility.Hidden;
                }
            }
        }

        public void SetDisplayLots(MainWindow m) {
            // With no game selected, the method returns before touching any control, so the labels
            // keep whatever they showed before.
            if (m.Data.SelectedGameInfo == null) {
                return;
            }

            aRoundImage.Visibility = Visibility.Visible;
            aRound1Back.Visibility = Visibility.Visible;
            aRound2Back.Visibility = Visibility.Visible;
            aRound1.Visibility = Visibility.Visible;
            aRound2.Visibility = Visibility.Visible;

            // When the round is skipped, only the first combo box is read. The second round labels
            // stay visible but are blanked.
            if (m.SkipRoundCheckBox.IsChecked == true) {
                // SelectedIndex is -1 when nothing is selected, which gives an empty label instead
                // of reading a null SelectedItem.
                if (m.RoundComboBox1.SelectedIndex >= 0) {
                    aRound1.Content = ((System.Windows.Controls.ComboBoxItem)m.RoundComboBox1.SelectedItem).Content;
                } else {
                    aRound1.Content = "";
                }

                aRound2.Content = "";
                aRound2Back.Content = "";
            } else {
                if (m.RoundComboBox1.SelectedIndex >= 0) {
                    aRound1.Content = (m.RoundComboBox1.SelectedItem as System.Windows.Controls.ComboBoxItem).Content;
                } else {
                    aRound1.Content = "";
                }

                if (m.RoundComboBox2.SelectedIndex >= 0) {
                    aRound2.Content = (m.RoundComboBox2.SelectedItem as System.Windows.Controls.ComboBoxItem).Content;
                } else {
                    aRound2.Content = "";
                }

                // The skip branch clears this back label, so the "2R" text has to be written again
                // whenever rounds are not skipped.
                aRound2Back.Content = "2R";
            }
        }
    }
}
