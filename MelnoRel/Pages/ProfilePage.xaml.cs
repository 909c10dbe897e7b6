/*
 * Holds a hotkey row with a function name and key text, and a page whose constructor only loads
 * its XAML.
 */
using MelnoRel.Helper;
using MelnoRel.Services;
using Microsoft.Win32;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using static MelnoRel.Helper.ItemIds;
using File = System.IO.File;

namespace MelnoRel.Pages
{
    public class GHotkeyItem
    {
        /// <summary>
        /// Both strings start empty, so the values never begin as null.
        /// </summary>
        public string Function { get; set; } = "";
        public string KeyCombo { get; set; } = "";
    }
    public partial class ProfilePage : Page
    {
        public ProfilePage(bool openHotkeyTab = false)
        {
            InitializeComponent();
        }
    }
}
