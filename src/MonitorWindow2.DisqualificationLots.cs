/*
 * Updates the second monitor's disqualification images and round labels from the state of the
 * MainWindow passed in. The methods read its game type, the disqualification checkboxes, the
 * language, the side order and the round combo boxes. They change only the visibility or content
 * of this window's elements, so the screen matches the main window only as of the last call.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MonitorWindow2 : Window
    {
        /// <summary>
        /// Withdraw and disqualification images are never left showing together. Which
        /// disqualification images apply depends on the Game string.
        /// </summary>
        public void SetDisplayDisqualification(MainWindow m)
        {
            // The withdraw images are hidden for every Game value. For a Game other than "1" to
            // "5", this is the only change, and any disqualification images keep their earlier
            // visibility.
            WithdrawImage.Visibility = Visibility.Collapsed;
            WithdrawKrImage.Visibility = Visibility.Collapsed;
            redWithdrawImage.Visibility = Visibility.Collapsed;
            blueWithdrawImage.Visibility = Visibility.Collapsed;
            redWithdrawKrImage.Visibility = Visibility.Collapsed;
            blueWithdrawKrImage.Visibility = Visibility.Collapsed;

            // For these game types a single image is used, driven only by ChungDisqualification.
            // HongDisqualification is not read here.
            if (m.Game == "1" || m.Game == "3" || m.Game == "4")
            {
                if (m.ChungDisqualification.IsChecked == true)
                {
                    // Exactly one of the English or Korean image is visible, depending on the
                    // language.
                    if(m.Data.IsLanguageEn())
                    {
                        DisqualificationImage.Visibility = Visibility.Visible;
                        DisqualificationKrImage.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        DisqualificationImage.Visibility = Visibility.Collapsed;
                        DisqualificationKrImage.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    DisqualificationImage.Visibility = Visibility.Collapsed;
                    DisqualificationKrImage.Visibility = Visibility.Collapsed;
                }
            }

            // The checkboxes name fixed competitors, while the images name screen colours, and
            // IsChungFirst decides the mapping. For example, with IsChungFirst true,
            // ChungDisqualification shows blue and HongDisqualification shows red. With
            // IsChungFirst false, the two colours swap. If both boxes are checked, the blue test
            // already passes whatever the order, so blue is shown.
            if (m.Game == "2" || m.Game == "5")
            {
                // 청색 
                if ((m.ChungDisqualification.IsChecked == true && m.Data.IsChungFirst())
                    || (m.HongDisqualification.IsChecked == true && m.Data.IsChungFirst()==false))
                {
                    if(m.Data.IsLanguageEn())
                    {
                        blueDisqualificationImage.Visibility = Visibility.Visible;
                        blueDisqualificationKrImage.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        blueDisqualificationKrImage.Visibility = Visibility.Visible;
                        blueDisqualificationImage.Visibility = Visibility.Collapsed;
                    }

                    // The opposite colour is hidden so that only one side shows a
                    // disqualification.
                    redDisqualificationImage.Visibility = Visibility.Collapsed;
                    redDisqualificationKrImage.Visibility = Visibility.Collapsed;
                }
                // 홍색
                else if ((m.ChungDisqualification.IsChecked == true && m.Data.IsChungFirst() == false) 
                    || (m.HongDisqualification.IsChecked == true && m.Data.IsChungFirst()))
                {
                    // This branch is reached only when exactly one box maps to red.
                    if(m.Data.IsLanguageEn())
                    {
                        redDisqualificationImage.Visibility = Visibility.Visible;
                        redDisqualificationKrImage.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        redDisqualificationKrImage.Visibility = Visibility.Visible;
                        redDisqualificationImage.Visibility = Visibility.Collapsed;
                    }
                    blueDisqualificationImage.Visibility = Visibility.Collapsed;
                    blueDisqualificationKrImage.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Neither box is checked, so all four side images are hidden.
                    redDisqualificationImage.Visibility = Visibility.Collapsed;
                    blueDisqualificationImage.Visibility = Visibility.Collapsed;

                    redDisqualificationKrImage.Visibility = Visibility.Collapsed;
                    blueDisqualificationKrImage.Visibility = Visibility.Collapsed;
                }
            }
        }

        public void SetDisplayLots(MainWindow m)
        {
            // With no selected game, the method returns before making the round elements visible,
            // so nothing is shown.
            if (m.Data.SelectedGameInfo == null) return;

            aRoundImage.Visibility = Visibility.Visible;
            aRound1Back.Visibility = Visibility.Visible;
            aRound2Back.Visibility = Visibility.Visible;
            aRound1.Visibility = Visibility.Visible;
            aRound2.Visibility = Visibility.Visible;

            // In skip-round mode only the round 1 label is filled. Round 2 stays visible but
            // empty, and so does its backing label.
            if (m.SkipRoundCheckBox.IsChecked == true)
            {
                if (m.RoundComboBox1.SelectedIndex >= 0)
                {
                    // The selected item is cast to ComboBoxItem, so the combo box must hold
                    // ComboBoxItem entries or this throws. A SelectedIndex of -1 means no
                    // selection and leaves the label empty.
                    aRound1.Content = ((System.Windows.Controls.ComboBoxItem)m.RoundComboBox1.SelectedItem).Content;
                }
                else
                {
                    aRound1.Content = ("");
                }
                aRound2.Content = ("");
                aRound2Back.Content = ("");
            }
            else
            {
                if (m.RoundComboBox1.SelectedIndex >= 0)
                {
                    aRound1.Content = ((System.Windows.Controls.ComboBoxItem)m.RoundComboBox1.SelectedItem).Content;
                }
                else
                {
                    aRound1.Content = ("");
                }

                if (m.RoundComboBox2.SelectedIndex >= 0)
                {
                    aRound2.Content = ((System.Windows.Controls.ComboBoxItem)m.RoundComboBox2.SelectedItem).Content;
                }
                else
                {
                    aRound2.Content = ("");
                }

                // The round 2 backing label is restored here because skip-round mode clears it.
                aRound2Back.Content = "2R";
            }
        }
    }
}
