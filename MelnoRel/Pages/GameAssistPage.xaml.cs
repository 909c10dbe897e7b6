/*
 * Presents and edits game-assist settings, each stored in ItemDataManager under a numeric item id,
 * mostly parsed from the sending control's hex Tag. UpdateUI fills the controls from
 * ItemDataManager on every Loaded, and PipeManager_MessageReceived changes single controls when a
 * pipe message arrives. Both clear _PageInit while they set controls, so the change handlers,
 * which return early unless _PageInit is true, do not write those same values back. User edits
 * then flow through the handlers into ItemDataManager.SetItem, and buttons get a short cooldown
 * against repeated clicks.
 */
using MelnoRel.Controls;
using MelnoRel.Helper;
using MelnoRel.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace MelnoRel.Pages
{
    public partial class GameAssistPage : UserControl
    {
        /// <summary>
        /// Raised by the tactical hotkey link so the hosting page can switch to its hotkey tab.
        /// </summary>
        public event Action? RequestHotkeyTab;
        /// <summary>
        /// False while controls are being set from code, which silences every handler that calls
        /// SetItem.
        /// </summary>
        private bool _PageInit = false;
        private bool _tacticalExpanded = true;
        private bool _crosshairExpanded = true;
        private bool _overlayExpanded = true;
        /// <summary>
        /// Game timer parts shown in MinuteBox and SecondBox; minutes stay within 0 to 99 and
        /// seconds within 0 to 59.
        /// </summary>
        private int _minutes;
        private int _seconds;

        public GameAssistPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes on each Loaded, so a page shown again after being swapped out gets both its
        /// handler and fresh values back.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (App.PipeManager != null)
            {
                App.PipeManager.MessageReceived += PipeManager_MessageReceived;
                LOGGER.LogData("Registered message handler for GameAssistPage.");
            }
            UpdateUI();
        }

        /// <summary>
        /// Unsubscribes so the pipe no longer calls into a page that has left the visual tree, and
        /// so a later Loaded does not add a second handler.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (App.PipeManager != null)
            {
                App.PipeManager.MessageReceived -= PipeManager_MessageReceived;
                LOGGER.LogData("Unregistered message handler for GameAssistPage.");
            }
        }
        /// <summary>
        /// Only packages with Id 3 are applied, and only their first item is read; the id in that
        /// item picks which control is updated.
        /// </summary>
        private void PipeManager_MessageReceived(string message)
        {
            MonitorPkg? pkg = JsonFunc.Deserialize<MonitorPkg>(message);
            if (pkg != null && pkg.Id == 3)
            {
                // Dispatcher.Invoke runs the update on the thread that owns the controls.
                Dispatcher.Invoke(() =>
                {
                    _PageInit = false;
                    switch (pkg.Items[0].ItemID)
                    {
                        case 0x00B1: // 177
                            ClonedViewToggle.IsChecked = Convert.ToBoolean(pkg.Items[0].ItemValue);
                            break;
                        case 0x00B3: // 179
                            // The stored value is used directly as an index into the crosshair
                            // toggle buttons, so it must be less than their count.
                            var ctrls = CrosshairList.FindVisualChildren<ToggleButton>().ToArray();
                            foreach(var ctrl in ctrls)
                            {
                                ctrl.IsChecked = false;
                            }
                            ctrls[pkg.Items[0].ItemValue].IsChecked = true;
                            break;
                        case 0x00B4: // 180
                            CrosshairColorToggle.IsChecked = Convert.ToBoolean(pkg.Items[0].ItemValue);
                            break;
                        case 0x00B5: // 181
                            AMToggle.IsChecked = Convert.ToBoolean(pkg.Items[0].ItemValue);
                            break;
                        case 0x00B7: // 183
                            RRToggle.IsChecked = Convert.ToBoolean(pkg.Items[0].ItemValue);
                            break;
                        // Only the radio choice follows the message; the minute and second boxes
                        // keep their current values.
                        case 0x00B8: // 184
                            if (pkg.Items[0].ItemValue == 0)
                            {
                                rb0.IsChecked = true;
                            }
                            else if (pkg.Items[0].ItemValue == 1)
                            {
                                rb1.IsChecked = true;
                            }
                            else
                            {
                                rb2.IsChecked = true;
                            }
                            break;
                    }
                    _PageInit = true;
                });
            }
            // Every message is logged, including those that were ignored.
            LOGGER.LogData("GameAssistPage received message: " + message);
        }
        /// <summary>
        /// Must run with _PageInit false so the assignments below, which raise the controls' change
        /// events, are not written back.
        /// </summary>
        private void UpdateUI()
        {
            _PageInit = false;

            ClonedViewToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0x00B1));
            CrosshairColorToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0x00B4));
            AMToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0x00B5));
            RRToggle.IsChecked = Convert.ToBoolean(ItemDataManager.GetValue(0x00B7));
            TransparencySlider.Value = ItemDataManager.GetValue(0x00B2);
            OverlayCombo.SelectedIndex = ItemDataManager.GetValue(0x00B6);

            var ctrls = CrosshairList.FindVisualChildren<ToggleButton>().ToArray();
            foreach(var ctrl in ctrls)
            {
                ctrl.IsChecked = false;
            }
            ctrls[ItemDataManager.GetValue(0x00B3)].IsChecked = true;

            var item = ItemDataManager.GetItem(0x00B8);

            if (item != null)
            {
                if (item.ItemValue == 0)
                {
                    rb0.IsChecked = true;
                }
                else if (item.ItemValue == 1)
                {
                    rb1.IsChecked = true;
                }
                else
                {
                    rb2.IsChecked = true;
                }
                // Unpacks the timer from ItemDefaultValue: for 1310, 1310 >> 8 gives 5 minutes and
                // 1310 & 0xFF gives 30 seconds.
                _minutes = (ushort)(item.ItemDefaultValue >> 8);
                _seconds = (ushort)(item.ItemDefaultValue & 0xFF);
                MinuteBox.Text = _minutes.ToString("D2");
                SecondBox.Text = _seconds.ToString("D2");
            }
            _PageInit = true;
        }

        // ---------- collapse ----------
        private void TacticalViewHeader_Click(object sender, MouseButtonEventArgs e)
        {
            _tacticalExpanded = !_tacticalExpanded;
            TacticalViewContent.Visibility = _tacticalExpanded ? Visibility.Visible : Visibility.Collapsed;
            TacticalViewChevron.Source = (System.Windows.Media.Imaging.BitmapImage)(_tacticalExpanded ? FindResource("Chevron_Down") : FindResource("Chevron_Up"));
        }

        private void CrosshairHeader_Click(object sender, MouseButtonEventArgs e)
        {
            _crosshairExpanded = !_crosshairExpanded;
            CrosshairContent.Visibility = _crosshairExpanded ? Visibility.Visible : Visibility.Collapsed;
            CrosshairChevron.Source = (System.Windows.Media.Imaging.BitmapImage)(_crosshairExpanded ? FindResource("Chevron_Down") : FindResource("Chevron_Up"));
        }

        private void OverlayHeader_Click(object sender, MouseButtonEventArgs e)
        {
            _overlayExpanded = !_overlayExpanded;
            OverlayContent.Visibility = _overlayExpanded ? Visibility.Visible : Visibility.Collapsed;
            OverlayChevron.Source = (System.Windows.Media.Imaging.BitmapImage)(_overlayExpanded ? FindResource("Chevron_Down") : FindResource("Chevron_Up"));
        }
        // Tactical Hotkey
        private void TacticalHotkeyLink_Click(object sender, RoutedEventArgs e)
        {
            RequestHotkeyTab?.Invoke();
        }
        // Game Timer
        private void MinuteUp_Click(object sender, RoutedEventArgs e)
        {
            // Minutes stop at 99 and 0 rather than wrapping, matching the two-digit display.
            _minutes = Math.Min(99, _minutes + 1);
            MinuteBox.Text = _minutes.ToString("D2");
        }
        private void MinuteDown_Click(object sender, RoutedEventArgs e)
        {
            _minutes = Math.Max(0, _minutes - 1);
            MinuteBox.Text = _minutes.ToString("D2");
        }
        private void SecondUp_Click(object sender, RoutedEventArgs e)
        {
            // Seconds wrap from 59 to 0 and from 0 to 59 without carrying into minutes.
            _seconds = _seconds >= 59 ? 0 : _seconds + 1;
            SecondBox.Text = _seconds.ToString("D2");
        }
        private void SecondDown_Click(object sender, RoutedEventArgs e)
        {
            _seconds = _seconds <= 0 ? 59 : _seconds - 1;
            SecondBox.Text = _seconds.ToString("D2");
        }
        /// <summary>
        /// Disables clicks and dims the button, then a one-shot DispatcherTimer, stopped in its own
        /// Tick, restores it after the given seconds.
        /// </summary>
        private static void SetButtonCooldown(Button btn, double seconds = 1.0)
        {
            btn.IsHitTestVisible = false;
            btn.Opacity = 0.6;

            var timer = new System.Windows.Threading.DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(seconds)
            };
            timer.Tick += (_, _) =>
            {
                timer.Stop();
                btn.IsHitTestVisible = true;
                btn.Opacity = 1.0;
            };
            timer.Start();
        }
        private void GameTimerApply_Click(object sender, RoutedEventArgs e)
        {
            if (!_PageInit) return;
            Button btn = (Button)sender;
            SetButtonCooldown(btn);

            var tag = (string)btn.Tag;
            var itemId = Convert.ToInt32(tag, 16);

            // Value is 0 unless rb1 or rb2 is checked; rb2 is tested last, so it wins if both are
            // checked.
            int value = 0;
            if (rb1.IsChecked == true) value = 1;
            if (rb2.IsChecked == true) value = 2;

            // Packs the timer as minutes times 256 plus seconds: 5 minutes 30 seconds gives 1310
            // and the tag "0530", which UpdateUI decodes back.
            var def = (_minutes << 8);
            def += (_seconds & 0xFF);
            tag = _minutes.ToString("D2") + _seconds.ToString("D2");
            ItemDataManager.SetItem(itemId, value, def, tag);
        }
        // Tactical View
        private void TacticalViewEdit_Click(object sender, RoutedEventArgs e)
        {
            if (!_PageInit) return;
            Button btn = (Button)sender;
            SetButtonCooldown(btn);

            // Always writes 1 to the item named by the button's hex Tag.
            ItemDataManager.SetItem(Convert.ToInt32((string)btn.Tag, 16), 1);
        }
        // Toggle button
        private void Toggle_Toggled(object sender, RoutedEventArgs e)
        {
            if (!_PageInit) return;
            var toggle = (LabeledToggle)sender;

            var tag = (string)toggle.Tag;
            var itemId = Convert.ToInt32(tag, 16);
            // Convert.ToInt32 on the nullable IsChecked gives 1 for true and 0 for false or null.
            ItemDataManager.SetItem(itemId, Convert.ToInt32(toggle.IsChecked));
        }
        // Transparency slider
        private void Slider_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            if (!_PageInit) return;
            Slider slider = (Slider)sender;

            var tag = (string)slider.Tag;
            var itemId = Convert.ToInt32(tag, 16);

            // The slider value is truncated to an int before it is stored.
            ItemDataManager.SetItem(itemId, (int)slider.Value);
        }
        // crosshair button
        private void Crosshair_Click(object sender, RoutedEventArgs e)
        {
            if (!_PageInit) return;
            // Keeps exactly one of the five crosshair buttons checked, the one clicked.
            var buttons = new[] { Ch0, Ch1, Ch2, Ch3, Ch4 };
            foreach (var b in buttons)
                b.IsChecked = (b == (ToggleButton)sender);
            // Unlike other Tags, this Tag is parsed as a base-10 index, not hex, and it is always
            // stored under item 0x00B3.
            ItemDataManager.SetItem(0x00B3, Convert.ToInt32((string)((ToggleButton)sender).Tag));
        }
        private void OverlayCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_PageInit) return;
            ComboBox cmb = (ComboBox)sender;
            var tag = (string)cmb.Tag;
            var itemId = Convert.ToInt32(tag, 16);
            ItemDataManager.SetItem(itemId, cmb.SelectedIndex);
        }
        /// <summary>
        /// Stores the same item as Slider_DragCompleted, but on left mouse button release.
        /// </summary>
        private void TransparencySlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_PageInit) return;
            Slider slider = (Slider)sender;
            var tag = (string)slider.Tag;
            var itemId = Convert.ToInt32(tag, 16);
            ItemDataManager.SetItem(itemId, (int)slider.Value);
        }
    }
}
