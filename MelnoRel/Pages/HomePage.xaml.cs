/*
 * Shows monitor information and settings on the home page and writes the user's changes back
 * through ItemDataManager, using numeric item codes. Page_Loaded fills every control from the
 * stored values. The toggle, combo and slider handlers then read each control's item code from its
 * Tag and send the new value with SetItem. The _PageInit flag is shared by these handlers so that
 * they ignore changes made while the page is loading. The card headers collapse and expand their
 * sections, and a confirmation grid guards the write to item 0xA4.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using MelnoRel.Controls;
using MelnoRel.Helper;

namespace MelnoRel.Pages
{
    public partial class HomePage : Page
    {
        /// <summary>
        /// Stays false while Page_Loaded fills the controls, so the change handlers do not write
        /// the loaded values straight back.
        /// </summary>
        bool _PageInit = false;
        /// <summary>
        /// Each expanded flag starts true, so the first header click collapses its section.
        /// </summary>
        bool _presenceExpanded = true;
        bool _oledExpanded = true;
        bool _shieldExpanded = true;
        bool _osdExpanded = true;

        public HomePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The gate is cleared first because setting IsChecked, SelectedIndex or Value raises
        /// change events. It is set again only after every control is filled.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            /* page init. */
            _PageInit = false;

            /* system info. */
            ModelName.Text = ItemDataManager.GetName(0xA0);
            DisplayInfo.Text = ItemDataManager.GetName(0xA1);
            ResolutionInfo.Text = ItemDataManager.GetName(0xA2);
            RRateInfo.Text = ItemDataManager.GetName(0xA3);

            /* OLED card info. */
            SCToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0xA5));
            PSToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0xA6));
            SDToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0xA7));
            CDToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0xA8));
            // The value stored for 0xA9 is used directly as a list position, so item 0 selects the
            // first entry.
            APL_Combo.SelectedIndex = ItemDataManager.GetValue(0xA9);

            /* Presence sensing info. */
            PresenceToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0xAA));

            /* shield card info. */
            ShieldToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0xAB));

            /* OSD card info. */
            OSDTimeoutSlider.Value = ItemDataManager.GetValue(0xAC);
            TransparencySlider.Value = ItemDataManager.GetValue(0xAD);
            EyeCareToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0xAE));

            _PageInit = true;
        }

        /// <summary>
        /// A missing Tag or a Tag of "0" opens GamingToolsPage with false. Any other Tag value
        /// opens it with true.
        /// </summary>
        private void ProfileCard_Click(object sender, RoutedEventArgs e)
        {
            if ((((Button)sender).Tag?.ToString() ?? "0") == "0")
            {
                NavigationService?.Navigate(new GamingToolsPage(false));
            }
            else
            {
                NavigationService?.Navigate(new GamingToolsPage(true));
            }
        }

        /// <summary>
        /// Each header handler flips its flag, collapses or shows the content to match, and swaps
        /// the chevron: down while expanded, up while collapsed.
        /// </summary>
        private void PresenceHeader_Click(object sender, MouseButtonEventArgs e)
        {
            _presenceExpanded = !_presenceExpanded;
            PresenceContent.Visibility = _presenceExpanded ? Visibility.Visible : Visibility.Collapsed;
            PresenceChevron.Source = (BitmapImage)FindResource(_presenceExpanded ? "Chevron_Down" : "Chevron_Up");
        }

        private void OLEDHeader_Click(object sender, MouseButtonEventArgs e)
        {
            _oledExpanded = !_oledExpanded;
            OLEDContent.Visibility = _oledExpanded ? Visibility.Visible : Visibility.Collapsed;
            OLEDChevron.Source = (BitmapImage)FindResource(_oledExpanded ? "Chevron_Down" : "Chevron_Up");
        }

        private void ShieldHeader_Click(object sender, MouseButtonEventArgs e)
        {
            _shieldExpanded = !_shieldExpanded;
            ShieldContent.Visibility = _shieldExpanded ? Visibility.Visible : Visibility.Collapsed;
            ShieldChevron.Source = (BitmapImage)FindResource(_shieldExpanded ? "Chevron_Down" : "Chevron_Up");
        }

        private void OSDHeader_Click(object sender, MouseButtonEventArgs e)
        {
            _osdExpanded = !_osdExpanded;
            OSDContent.Visibility = _osdExpanded ? Visibility.Visible : Visibility.Collapsed;
            OSDChevron.Source = (BitmapImage)FindResource(_osdExpanded ? "Chevron_Down" : "Chevron_Up");
        }

        /// <summary>
        /// Shared by all the toggles. The Tag holds the item code as hex text, for example "A5",
        /// which parses to 0xA5 (165). Checked is sent as 1 and unchecked as 0.
        /// </summary>
        private void Toggle_Toggled(object sender, RoutedEventArgs e)
        {
            if (!_PageInit) return;
            var toggle = (LabeledToggle)sender;
            int item = Convert.ToInt32((string)toggle.Tag, 16);
            ItemDataManager.SetItem(item, Convert.ToInt32(toggle.IsChecked));
        }

        /// <summary>
        /// The combo's Tag is parsed the same way, and its selected index is sent as the value.
        /// </summary>
        private void APL_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_PageInit) return;
            var combo = (ComboBox)sender;
            ItemDataManager.SetItem(Convert.ToInt32((string)combo.Tag, 16), combo.SelectedIndex);
        }

        /// <summary>
        /// Only shows the confirmation grid. Nothing is written until ConfirmButton_Click runs.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (!_PageInit) return;
            MsgGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Writes only when the mouse button is released, so dragging the slider does not send a
        /// value for every step. The cast drops any fraction, so 3.7 is sent as 3.
        /// </summary>
        private void Slider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_PageInit) return;
            var slider = (Slider)sender;
            ItemDataManager.SetItem(Convert.ToInt32((string)slider.Tag, 16), (int)slider.Value);
        }

        /// <summary>
        /// Hides the confirmation without writing anything.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            MsgGrid.Visibility = Visibility.Collapsed;
        }

        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            // Writes 1 to item 0xA4 and then hides the confirmation grid.
            ItemDataManager.SetItem(0xA4, 1);
            MsgGrid.Visibility = Visibility.Collapsed;
        }
    }
}
