/*
 * Main shell window. A frame holds the pages, and a custom title bar handles dragging,
 * double-click maximise and the window buttons. The nav buttons load pages into the frame, and
 * each completed navigation updates the breadcrumb and the highlighted nav button based on the
 * page's type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MelnoRel.Services;
using MelnoRel.Helper;
using MelnoRel.Pages;

namespace MelnoRel
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // This first navigation also raises MainFrame_Navigated, which sets up the breadcrumb
            // for the home page.
            MainFrame.Navigate(new HomePage());
        }

        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A double click toggles maximise. A single click starts DragMove, which only works
            // while the left button is held down.
            if (e.ClickCount == 2) 
                ToggleMaximize();
            else 
                DragMove();
        }

        private void BtnMinimize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void BtnMaxRestore_Click(object sender, RoutedEventArgs e)
        {
            ToggleMaximize();
        }

        private void ToggleMaximize()
        {
            WindowState = WindowState == WindowState.Maximized
                ? WindowState.Normal
                : WindowState.Maximized;

            // Chosen after the state change, so the glyph matches the new state.
            BtnMaxRestore.Content = WindowState == WindowState.Maximized ? "❐" : "□";
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        // ── Navigation ────────────────────────────────────────────────────────

        private void NavHome_Click(object sender, RoutedEventArgs e)
        {
            // The type check avoids creating and navigating to a new copy of the page that is
            // already shown.
            if (MainFrame.Content is not HomePage) MainFrame.Navigate(new HomePage());
        }

        private void NavAIVisual_Click(object sender, RoutedEventArgs e)
        {
            if (MainFrame.Content is not AIVisualPage) MainFrame.Navigate(new AIVisualPage());
        }

        /// <summary>Clicking "首頁" in the breadcrumb navigates back to HomePage.</summary>
        private void BreadcrumbHome_Click(object sender, RoutedEventArgs e)
        {
            if (MainFrame.Content is not HomePage)
                MainFrame.Navigate(new HomePage());
        }

        private void SetNavSelection(Button selected)
        {
            // Only these two buttons exist. The selected one gets the selected style and the other
            // gets the plain style.
            foreach (var btn in new[] { NavHome, NavAIVisual })
                btn.Style = FindResource(btn == selected ? "NavButtonSelectedStyle" : "NavButtonStyle") as Style;
        }

        private void MainFrame_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Maps the page type to the breadcrumb icon, texts and active button. GamingToolsPage
            // has no nav button, so its null falls back to NavHome further down.
            var (icon, homeName, pageName, activeBtn) = e.Content switch
            {
                GamingToolsPage   => ((BitmapImage)FindResource("TitleBarIcon"), ItemDataManager.GetName(160), "Gaming Tools", (Button?)null),
                AIVisualPage      => ((BitmapImage)FindResource("AiVisual"), "AI Visual", "",  NavAIVisual),
                _                 => ((BitmapImage)FindResource("TitleBarIcon"), ItemDataManager.GetName(160), "", NavHome),
            };

            // A non-empty page name marks a sub-page. For example, GamingToolsPage gives "Gaming
            // Tools", which enables the home link and shows the sub panel, while AIVisualPage
            // gives "" and keeps both off.
            bool hasSubPage = pageName.Length > 0;

            BreadcrumbNavIcon.Source        = icon;
            BreadcrumbHome.Content          = homeName;
            BreadcrumbHome.IsEnabled        = hasSubPage;
            BreadcrumbSubPanel.Visibility   = hasSubPage ? Visibility.Visible : Visibility.Collapsed;
            BreadcrumbPageName.Text         = pageName;

            SetNavSelection(activeBtn ?? NavHome);
        }
    }
}
