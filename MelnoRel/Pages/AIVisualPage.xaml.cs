/*
 * Binds a page's picture-setting controls to values that ItemDataManager keeps under numeric item
 * IDs 208–214. On load, the page reads each value into its control and subscribes to pipe
 * messages. Messages with package Id 2 then overwrite the controls in the same way. User edits go
 * back through SetItem: mode buttons on click, the colour-temperature combo on selection change,
 * and sliders only when the mouse is released. While code is pushing values into controls,
 * _PageInit is cleared so those writes are not sent back.
 */
using System;
using MelnoRel.Helper;
using MelnoRel.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace MelnoRel.Pages
{
    public partial class AIVisualPage : Page
    {
        private const double DefaultColorTemp = 60;
        private const double DefaultGamma = 40;
        private const double DefaultContrast = 45;
        private const double DefaultSaturation = 50;

        // (sectionTitleKey, effectDescKey) per mode index
        static readonly (string, string)[] ModeDescriptionKeys =
        [
            ("ColorModeStandard",  "ColorModeStandardDesc"),
            ("ColorModeFPS",       "ColorModeFPSDesc"),
            ("ColorModeMOBA",      "ColorModeMOBADesc"),
            ("ColorModeRPG",       "ColorModeRPGDesc"),
            ("ColorModeRacing",    "ColorModeRacingDesc"),
            ("ColorModeMovie",     "ColorModeMovieDesc"),
            ("ColorModeReader",    "ColorModeReaderDesc"),
            ("ColorModeSRGB",      "ColorModeSRGBDesc"),
            ("ColorModeAdobeRGB",  "ColorModeAdobeRGBDesc"),
            ("ColorModeDCIP3",     "ColorModeDCIP3Desc"),
            ("ColorModeECO",       "ColorModeECODesc"),
            ("ColorModeCustom",    "ColorModeCustomDesc"),
            ("ColorModeAuto",      "ColorModeAutoDesc"),
        ];

        /// <summary>
        /// Looks up the localized title and effect description for a mode index and joins them with
        /// a dashed separator. idx must be inside ModeDescriptionKeys, which ModeBtn_Click checks
        /// before calling.
        /// </summary>
        static string BuildModeDescription(int idx)
        {
            var (titleKey, descriptionKey) = ModeDescriptionKeys[idx];
            return $"{LanguageService.Get(titleKey)} ---- {LanguageService.Get(descriptionKey)}";
        }

        /// <summary>
        /// False while code, not the user, is setting control values; every handler that writes to
        /// ItemDataManager returns early while it is false.
        /// </summary>
        private bool _PageInit = false;
        private ToggleButton[] _modeButtons = [];
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (App.PipeManager != null)
            {
                App.PipeManager.MessageReceived -= OnPipeMessageReceived;
            }
        }

        /// <summary>
        /// Pairing this subscription with the removal in OnUnloaded keeps one handler per loaded
        /// page, because Loaded and Unloaded can fire again each time the page is shown and left.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (App.PipeManager != null)
            {
                App.PipeManager.MessageReceived += OnPipeMessageReceived;
            }               

            UpdateUI();
        }

        private void OnPipeMessageReceived(string message)
        {
            MonitorPkg? pkg = JsonFunc.Deserialize<MonitorPkg>(message);
            if (pkg == null)
                return;

            // Only packages with Id 2 carry this page's values; inside them, items whose ItemID
            // has no case below are ignored.
            if (pkg.Id != 2)
                return;

            // Control updates run on the UI thread. Because _PageInit is false here, the
            // SelectionChanged raised by setting SelectedIndex is not echoed back to
            // ItemDataManager.
            Dispatcher.Invoke(() =>
            {
                _PageInit = false;

                foreach (var item in pkg.Items)
                {
                    switch (item.ItemID)
                    {
                        case 209:
                            ColorTempPresets.SelectedIndex = item.ItemValue;
                            break;
                        case 210:
                            BrightnessSlider.Value = item.ItemValue;
                            break;
                        case 211:
                            ContrastSlider.Value = item.ItemValue;
                            break;
                        case 212:
                            SaturationSlider.Value = item.ItemValue;
                            break;
                        case 213:
                            SharpnessSlider.Value = item.ItemValue;
                            break;
                        case 214:
                            LBLSlider.Value = item.ItemValue;
                            break;

                    }
                }

                _PageInit = true;
            });
        }

        public AIVisualPage()
        {
            InitializeComponent();
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;            
        }

        private void UpdateUI()
        {            
            _PageInit = false;
            // Buttons are collected in depth-first visual-tree order, and that position is the
            // mode index stored under item 208 and used to index ModeDescriptionKeys.
            _modeButtons = [.. ColorModeContent.FindVisualChildren<ToggleButton>()];
            _modeButtons[ItemDataManager.GetValue(208)].IsChecked = true;
            ColorTempPresets.SelectedIndex = ItemDataManager.GetValue(209);
            BrightnessSlider.Value = ItemDataManager.GetValue(210);
            ContrastSlider.Value = ItemDataManager.GetValue(211);
            SaturationSlider.Value = ItemDataManager.GetValue(212);
            SharpnessSlider.Value = ItemDataManager.GetValue(213);
            LBLSlider.Value = ItemDataManager.GetValue(214);
            _PageInit = true;
        }

        private bool _colorModeExpanded = true;
        private void ColorModeHeader_Click(object sender, MouseButtonEventArgs e)
        {
            _colorModeExpanded = !_colorModeExpanded;
            ColorModeContent.Visibility = _colorModeExpanded ? Visibility.Visible : Visibility.Collapsed;
            ColorModeChevron.Source = _colorModeExpanded
                ? (BitmapImage)FindResource("Chevron_Down")
                : (BitmapImage)FindResource("Chevron_Up");
        }

        private void ModeBtn_Click(object sender, RoutedEventArgs e)
        {
            if (!_PageInit) return;
            if (sender is not ToggleButton clicked) return;

            // The toggle buttons are not grouped, so exclusivity is kept by hand: only the clicked
            // one stays checked.
            foreach (var btn in _modeButtons)
                btn.IsChecked = btn == clicked;

            int idx = Array.IndexOf(_modeButtons, clicked);
            if (idx >= 0 && idx < ModeDescriptionKeys.Length)
                ModeDescription.Text = BuildModeDescription(idx);

            ItemDataManager.SetItem(208, idx);
        }

        private void ColorTempPresets_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_PageInit) return;
            ComboBox combo = (ComboBox)sender;
            // The control's Tag holds its item ID in hexadecimal, so a Tag of "D1" becomes 209;
            // the selected index is stored as the value.
            ItemDataManager.SetItem(Convert.ToInt32((string)combo.Tag, 16), combo.SelectedIndex);
        }

        /// <summary>
        /// A slider sends its value only when the left button is released, not while dragging. The
        /// value is truncated to int, so 45.7 is stored as 45.
        /// </summary>
        private void Slider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_PageInit) return;

            Slider slider = (Slider)sender;
            ItemDataManager.SetItem(Convert.ToInt32((string)slider.Tag, 16), (int)slider.Value);
        }


    }
}
