/*
 * Small startup waiting window that the user can drag with the left mouse button.
 */
using System.Windows;
using System.Windows.Input;

namespace MelnoRel
{
    public partial class WaitingWindow : Window
    {
        public WaitingWindow() => InitializeComponent();

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        => DragMove();
    }
}
