/*
 * Hosts two tabs, game assist and hotkey setup, in one content area and creates each sub-page the
 * first time it is shown, then reuses that instance. The constructor argument only chooses which
 * tab opens when the page loads. The game assist page can ask for the hotkey tab through its
 * RequestHotkeyTab event, which is wired when that page is created.
 */
using System.Windows;
using System.Windows.Controls;

namespace MelnoRel.Pages
{
    public partial class GamingToolsPage : Page
    {
        private GameAssistPage? _gameAssistPage;
        private HotkeySetupPage? _hotkeySetupPage;

        public GamingToolsPage(bool openHotkeyTab = false)
        {
            InitializeComponent();
            // The choice runs on each Loaded, so reloading returns to the tab chosen at
            // construction.
            Loaded += (_, _) =>
            {
                if (openHotkeyTab)
                    SwitchToHotkeyTab();
                else
                    SwitchToGameAssistTab();
            };
        }

        private void TabGameAssist_Click(object sender, RoutedEventArgs e) => SwitchToGameAssistTab();
        private void TabHotkey_Click(object sender, RoutedEventArgs e) => SwitchToHotkeyTab();

        /// <summary>
        /// Switch to Game Assist tab.
        /// </summary>
        private void SwitchToGameAssistTab()
        {
            // The two tab buttons are set explicitly so exactly one shows as checked.
            TabGameAssist.IsChecked = true;
            TabHotkey.IsChecked = false;

            if (_gameAssistPage == null)
            {
                _gameAssistPage = CreateGameAssistPage();
            }

            SubPageHost.Content = _gameAssistPage;
        }

        /// <summary>
        /// Switch to Hotkey tab.
        /// External pages (e.g. GameAssistPage) can call this to open the tab directly.
        /// </summary>
        public void SwitchToHotkeyTab()
        {
            TabHotkey.IsChecked = true;
            TabGameAssist.IsChecked = false;
            if (_hotkeySetupPage == null)
            {
                _hotkeySetupPage = new HotkeySetupPage();
            }

            SubPageHost.Content = _hotkeySetupPage;
        }

        private GameAssistPage CreateGameAssistPage()
        {
            var page = new GameAssistPage();
            // Subscribed once, because the created page is cached and never recreated.
            page.RequestHotkeyTab += SwitchToHotkeyTab;
            return page;
        }
    }
}
