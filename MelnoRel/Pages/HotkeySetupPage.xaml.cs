/*
 * Builds a WPF page for two kinds of shortcut setup: keyboard hotkeys and a four-direction monitor
 * button. The constructor fills the key, modifier and action dropdowns from stored item data, then
 * rebuilds the hotkey list from a stored list of index pairs, or registers a default list when
 * none exists. The flyout and dialog handlers edit the on-screen collection and write the same
 * change back to the stored list through ItemDataManager.SetHotkey. The stored entries hold
 * positions in ModifierItems and KeyItems, so those lists must be loaded before the hotkeys are
 * rebuilt. The monitor-button side keeps its assignments only in a per-direction array.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using MelnoRel.Helper;
using MelnoRel.Services;

namespace MelnoRel.Pages;

public partial class HotkeySetupPage : UserControl
{
    /// <summary>
    /// Function assigned to each monitor-button direction, indexed the way SelectMonitorDir reads
    /// it: 0 up, 1 down, 2 left, 3 right.
    /// </summary>
    private readonly string[] _monitorBtnFunctions = { "Brightness", "Brightness", "Brightness", "Brightness" };
    /// <summary>
    /// Index into _monitorBtnFunctions that Apply and Cancel act on; it must stay within 0 to 3.
    /// </summary>
    private int _selectedMonitorDir = 0;

    /// <summary>
    /// Seed rows shown when no stored hotkey list exists; the constructor clears them when a stored
    /// list is found.
    /// </summary>
    private readonly ObservableCollection<GHotkeyItem> _hotkeys = new()
    {
        new GHotkeyItem {
            Function = "Brightness Up/Up ▲", KeyCombo = "Alt+3",
        },
        new GHotkeyItem {
            Function = "Picture Mode Placer", KeyCombo = "Alt+7",
        },
    };

    /// <summary>
    /// Filled from item 198 and bound to DialogKey; a stored Combo2Select is a position in this
    /// list.
    /// </summary>
    public ObservableCollection<IXTELIO_Item_Name> KeyItems { get; set; } = new();
    /// <summary>
    /// Filled from item 197 and bound to DialogModifier; a stored Combo1Select is a position in
    /// this list.
    /// </summary>
    public ObservableCollection<IXTELIO_Item_Name> ModifierItems { get; set; } = new();
    public ObservableCollection<IXTELIO_Item_Name> FunctionItems { get; set; } = new();

    public HotkeySetupPage()
    {
        InitializeComponent();


        // 初始化下拉选单内容
        var monitorItem = ItemDataManager.GetItem(198);
        // If the item is absent, the collection stays empty and the dropdown keeps no ItemsSource.
        if (monitorItem != null)
        {
            var list = JsonFunc.Deserialize<List<IXTELIO_Item_Name>>(monitorItem.ItemDateOrTemplate);
            KeyItems.Clear();
            foreach (var item in list)
            {
                KeyItems.Add(item);
            }
            DialogKey.ItemsSource = KeyItems;
        }

        monitorItem = ItemDataManager.GetItem(197);
        if (monitorItem != null)
        {
            var list = JsonFunc.Deserialize<List<IXTELIO_Item_Name>>(monitorItem.ItemDateOrTemplate);
            ModifierItems.Clear();
            foreach (var item in list)
            {
                ModifierItems.Add(item);
            }
            DialogModifier.ItemsSource = ModifierItems;
        }

        monitorItem = ItemDataManager.GetItem(196);
        if (monitorItem != null)
        {
            var list = JsonFunc.Deserialize<List<IXTELIO_Item_Name>>(monitorItem.ItemDateOrTemplate);
            FunctionItems.Clear();
            foreach (var item in list)
            {
                FunctionItems.Add(item);
            }
            DialogAction.ItemsSource = FunctionItems;
        }

        // 初始化热键，如果配置中存在热键配置，直接从配置加载，否则使用实例配置
        monitorItem = ItemDataManager.GetItem(199);
        if (monitorItem != null)
        {
            var list = JsonFunc.Deserialize<List<HotKeyItem>>(monitorItem.ItemDateOrTemplate);
            _hotkeys.Clear();
            foreach (var item in list)
            {
                // The stored indices point into ModifierItems and KeyItems, so those lists must be loaded
                // first and keep the same order as when the indices were saved.
                _hotkeys.Add(new GHotkeyItem { Function = item.Name, KeyCombo = ModifierItems[item.Combo1Select].Name + "+" + KeyItems[item.Combo2Select].Name });
            }
        }
        else
        {
            // With no stored hotkey list, registers item 199 holding the same two function names
            // as the seed rows, so later removes and edits can find them by name.
            var item = new MonitorItem();
            item.ItemID = 199;

            var nameList = new List<HotKeyItem>
            {
                new HotKeyItem { Id = 0, Name = "Brightness Up/Up ▲", Combo1Select = 0, Combo2Select =3, },
                new HotKeyItem { Id = 0, Name = "Picture Mode Placer", Combo1Select = 0, Combo2Select =7, },
            };
            item.ItemDateOrTemplate = JsonFunc.Serialize(nameList);
            App.MonitorItems?.Add(item);
        }
        HotkeyList.ItemsSource = _hotkeys;
    }

    // ── Sub-tab switching ──
    private void SubTabKeyHotkey_Click(object sender, RoutedEventArgs e)
    {
        SubTabKeyHotkey.IsChecked = true;
        SubTabMonitorBtn.IsChecked = false;
        KeyHotkeyPanel.Visibility = Visibility.Visible;
        MonitorBtnPanel.Visibility = Visibility.Collapsed;
    }

    private void SubTabMonitorBtn_Click(object sender, RoutedEventArgs e)
    {
        SubTabMonitorBtn.IsChecked = true;
        SubTabKeyHotkey.IsChecked = false;
        MonitorBtnPanel.Visibility = Visibility.Visible;
        KeyHotkeyPanel.Visibility = Visibility.Collapsed;
    }

    // ── Dropdown menu ──
    private GHotkeyItem? _flyoutTarget;

    /// <summary>
    /// Remembers which row's menu button was pressed, so the Edit and Remove handlers know the row
    /// they act on after the flyout closes.
    /// </summary>
    private void HotkeyMenuBtn_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button btn && btn.DataContext is GHotkeyItem item)
        {
            _flyoutTarget = item;
            HotkeyFlyout.PlacementTarget = btn;
            HotkeyFlyout.IsOpen = true;
        }
    }

    private GHotkeyItem? _editingItem;

    /// <summary>
    /// Opens the dialog in edit mode, with the action locked so that only the key combination can
    /// change.
    /// </summary>
    private void FlyoutEdit_Click(object sender, RoutedEventArgs e)
    {
        HotkeyFlyout.IsOpen = false;
        if (_flyoutTarget == null) return;

        _editingItem = _flyoutTarget;
        DialogTitle.Text = LanguageService.Get("DialogEditHotkey");
        DialogDesc.Text = LanguageService.Get("DialogEditHotkeyDesc");
        DialogAction.IsEnabled = false;
        SelectComboByText(DialogAction, _editingItem.Function);

        // Splits at the last '+', so "Ctrl+Shift+3" selects "Ctrl+Shift" as modifier and "3" as
        // key; a combo with no '+' leaves both dropdowns unchanged.
        var plusIdx = _editingItem.KeyCombo.LastIndexOf('+');
        if (plusIdx >= 0)
        {
            SelectComboByText(DialogModifier, _editingItem.KeyCombo.Substring(0, plusIdx));
            SelectComboByText(DialogKey, _editingItem.KeyCombo.Substring(plusIdx + 1));
        }
        // Save stays disabled until a selection change runs the conflict check in
        // Combobox_SelectionChanged.
        DialogSaveBtn.IsEnabled = false;
        DialogErrorText.Visibility = Visibility.Collapsed;
        HotkeyDialogOverlay.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Removes the row from the screen first, then deletes the first stored entry with the same
    /// function name and sends both the deleted entry and the remaining list.
    /// </summary>
    private void FlyoutRemove_Click(object sender, RoutedEventArgs e)
    {
        HotkeyFlyout.IsOpen = false;
        if (_flyoutTarget != null)
        {
            var name = _flyoutTarget.Function;
            _hotkeys.Remove(_flyoutTarget);

            var item = ItemDataManager.GetItem(199);
            // Without a stored list only the on-screen row is removed.
            if (item == null) return;
            var list = JsonFunc.Deserialize<List<HotKeyItem>>(item.ItemDateOrTemplate);
            var delItem = list.FirstOrDefault(x => x.Name == name);
            if (delItem != null)
            {
                list.Remove(delItem);
                var listStr = JsonFunc.Serialize(list);
                var delItemStr = JsonFunc.Serialize(delItem);
                ItemDataManager.SetHotkey(CMD_Action.Delete, 199, 0, delItemStr, listStr);
            }
        }
    }

    // ── Add Shortcut Dialog ──
    private void AddShortcut_Click(object sender, RoutedEventArgs e)
    {
        // A null _editingItem tells DialogSave_Click and Combobox_SelectionChanged that the dialog
        // is adding a new row.
        _editingItem = null;
        DialogTitle.Text = LanguageService.Get("DialogAddHotkey");
        DialogDesc.Text = LanguageService.Get("DialogAddHotkeyDesc");
        DialogAction.IsEnabled = true;
        // Pick a free combination so the user doesn't immediately hit a conflict
        var free = FindFreeComboIndices();
        // If every combination is taken, FindFreeComboIndices returns null and all three dropdowns
        // fall back to their first entry.
        DialogAction.SelectedIndex = free?.action ?? 0;
        DialogModifier.SelectedIndex = free?.ctrl ?? 0;
        DialogKey.SelectedIndex = free?.key ?? 0;
        DialogErrorText.Visibility = Visibility.Collapsed;
        HotkeyDialogOverlay.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Returns the first action whose name is not yet in the list, paired with the first modifier
    /// and key whose joined text is not yet used. With "Alt+3" and "Alt+7" taken and modifiers
    /// starting with Alt, the search skips keys "3" and "7" under Alt. A combination is searched
    /// only under an action that is still free.
    /// </summary>
    private (int action, int ctrl, int key)? FindFreeComboIndices()
    {
        var takenFunctions = new HashSet<string>(_hotkeys.Select(h => h.Function));
        var takenCombos = new HashSet<string>(_hotkeys.Select(h => h.KeyCombo));

        for (int action = 0; action < (FunctionItems?.Count ?? 0); action++)
        {
            var actionName = FunctionItems![action].Name ?? "";
            if (takenFunctions.Contains(actionName)) continue;

            for (int ctrl = 0; ctrl < (ModifierItems?.Count ?? 0); ctrl++)
            {
                var ctrlName = ModifierItems![ctrl].Name ?? "";
                for (int key = 0; key < (KeyItems?.Count ?? 0); key++)
                {
                    var combo = ctrlName + "+" + KeyItems![key].Name;
                    if (!takenCombos.Contains(combo))
                        return (action, ctrl, key);
                }
            }
        }
        return null;
    }

    private void DialogCancel_Click(object sender, RoutedEventArgs e)
    {
        HotkeyDialogOverlay.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Writes the dialog's choice to the on-screen list and to the stored list. The stored entry
    /// keeps the selected indices, not the text, which is why the constructor can rebuild the combo
    /// from ModifierItems and KeyItems.
    /// </summary>
    private void DialogSave_Click(object sender, RoutedEventArgs e)
    {
        var function = DialogAction.SelectedItem is IXTELIO_Item_Name actionItem ? actionItem.Name ?? "" : "";
        var ctrl = DialogModifier.SelectedItem is IXTELIO_Item_Name modifierItem ? modifierItem.Name ?? "" : "";
        var key = DialogKey.SelectedItem is IXTELIO_Item_Name keyItem ? keyItem.Name ?? "" : "";
        var keyCombo = ctrl + "+" + key;

        var listStr = "";
        var itemStr = "";
        if (_editingItem != null)
        {
            _editingItem.Function = function;
            _editingItem.KeyCombo = keyCombo;
            // Replacing the row at the same index raises a collection change, so the bound list
            // redraws the edited row.
            var idx = _hotkeys.IndexOf(_editingItem);
            if (idx >= 0)
            {
                _hotkeys.RemoveAt(idx);
                _hotkeys.Insert(idx, _editingItem);
            }

            var item = ItemDataManager.GetItem(199);
            if (item != null)
            {
                var list = JsonFunc.Deserialize<List<HotKeyItem>>(item.ItemDateOrTemplate);
                // The stored entry is matched by function name; the action is locked while
                // editing, so the name is the one shown in the row.
                var hitem = list.FirstOrDefault(x => x.Name == function);
                if (hitem != null)
                {
                    hitem.Combo1Select = DialogModifier.SelectedIndex;
                    hitem.Combo2Select = DialogKey.SelectedIndex;
                    itemStr = JsonFunc.Serialize(hitem);
                    listStr = JsonFunc.Serialize(list);
                    ItemDataManager.SetHotkey(CMD_Action.Modify, 199, 0, itemStr, listStr);
                }
            }

        }
        else
        {
            // The new row is added on screen even if the stored list cannot be loaded below.
            _hotkeys.Add(new GHotkeyItem { Function = function, KeyCombo = keyCombo });

            var item = ItemDataManager.GetItem(199);
            if (item != null)
            {
                var list = JsonFunc.Deserialize<List<HotKeyItem>>(item.ItemDateOrTemplate);
                var hitem = new HotKeyItem();
                if (hitem != null)
                {
                    hitem.Name = function;
                    hitem.Combo1Select = DialogModifier.SelectedIndex;
                    hitem.Combo2Select = DialogKey.SelectedIndex;
                    list.Add(hitem);
                    itemStr = JsonFunc.Serialize(hitem);
                    listStr = JsonFunc.Serialize(list);
                    ItemDataManager.SetHotkey(CMD_Action.Add, 199, 0, itemStr, listStr);
                }
            }
        }

        HotkeyDialogOverlay.Visibility = Visibility.Collapsed;

    }

    /// <summary>
    /// Shared by the three dialog dropdowns. The null checks cover calls made while
    /// InitializeComponent is still building the controls. Any exception is ignored, which leaves
    /// the Save button and error text as they were.
    /// </summary>
    private void Combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (DialogSaveBtn == null) return;
        if (DialogModifier == null || DialogKey == null || DialogAction == null) return;
        try
        {
            var function = DialogAction.SelectedItem is IXTELIO_Item_Name actionItem ? actionItem.Name ?? "" : "";
            var ctrl = DialogModifier.SelectedItem is IXTELIO_Item_Name modifierItem ? modifierItem.Name ?? "" : "";
            var key = DialogKey.SelectedItem is IXTELIO_Item_Name keyItem ? keyItem.Name ?? "" : "";
            var keyCombo = ctrl + "+" + key;

            if (_editingItem != null)
            {
                // Editing: only allow save when the new combo isn't taken by any item
                var conflict = _hotkeys.FirstOrDefault(x => x.KeyCombo == keyCombo);
                if (conflict != null)
                {
                    DialogSaveBtn.IsEnabled = false;
                    DialogErrorText.Visibility = Visibility.Visible;
                }
                else
                {
                    DialogSaveBtn.IsEnabled = true;
                    DialogErrorText.Visibility = Visibility.Collapsed;
                }
            }
            else if (IsKeyComboTaken(function, keyCombo))
            {
                DialogSaveBtn.IsEnabled = false;
                DialogErrorText.Visibility = Visibility.Visible;
            }
            else
            {
                DialogSaveBtn.IsEnabled = true;
                DialogErrorText.Visibility = Visibility.Collapsed;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// True if any row already has this combination or this action; an empty list gives false.
    /// </summary>
    private bool IsKeyComboTaken(string function, string keyCombo)
    {
        foreach (var item in _hotkeys)
        {
            if (item.KeyCombo == keyCombo || item.Function == function)
                return true;
        }
        return false;
    }

    // ── Monitor Button: direction selection ──
    private void MonitorDirSelect_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag carries the direction number; a Tag that is not an integer is ignored.
        if (sender is ToggleButton btn && int.TryParse(btn.Tag?.ToString(), out int dir))
        {
            SelectMonitorDir(dir);
        }
    }

    /// <summary>
    /// Checks the selected direction's button and label and gives it the accent brush, with the
    /// other three muted. The dropdown then shows that direction's current function. A dir outside
    /// 0 to 3 leaves every button unchecked and throws when indexing _monitorBtnFunctions.
    /// </summary>
    private void SelectMonitorDir(int dir)
    {
        _selectedMonitorDir = dir;

        BtnDirUp.IsChecked = dir == 0;
        BtnDirDown.IsChecked = dir == 1;
        BtnDirLeft.IsChecked = dir == 2;
        BtnDirRight.IsChecked = dir == 3;

        LabelUp.IsChecked = dir == 0;
        LabelDown.IsChecked = dir == 1;
        LabelLeft.IsChecked = dir == 2;
        LabelRight.IsChecked = dir == 3;

        // FindResource throws if any of these brush keys cannot be resolved from this control's
        // resource lookup.
        var accent = (Brush)FindResource("Accent");
        var muted  = (Brush)FindResource("TextMuted");
        var body   = (Brush)FindResource("TextSecondary");
        IconUp.Foreground    = dir == 0 ? accent : muted;
        IconDown.Foreground  = dir == 1 ? accent : muted;
        IconLeft.Foreground  = dir == 2 ? accent : muted;
        IconRight.Foreground = dir == 3 ? accent : muted;
        LabelUpText.Foreground    = dir == 0 ? accent : body;
        LabelDownText.Foreground  = dir == 1 ? accent : body;
        LabelLeftText.Foreground  = dir == 2 ? accent : body;
        LabelRightText.Foreground = dir == 3 ? accent : body;

        // Show the function assigned to the selected direction
        SelectComboByText(MonitorBtnAction, _monitorBtnFunctions[dir]);
    }

    /// <summary>
    /// Stores the dropdown's choice for the current direction only; nothing here is written to
    /// ItemDataManager.
    /// </summary>
    private void MonitorBtnApply_Click(object sender, RoutedEventArgs e)
    {
        var selected = (MonitorBtnAction.SelectedItem as IXTELIO_Item_Name)?.Name ?? "";
        _monitorBtnFunctions[_selectedMonitorDir] = selected;
        UpdateMonitorLabels();
    }

    /// <summary>
    /// Restores the dropdown to the direction's stored function, discarding an unapplied selection.
    /// </summary>
    private void MonitorBtnCancel_Click(object sender, RoutedEventArgs e)
    {
        SelectComboByText(MonitorBtnAction, _monitorBtnFunctions[_selectedMonitorDir]);
    }

    /// <summary>
    /// Sets all four directions back to "Brightness", then refreshes the labels and the dropdown.
    /// </summary>
    private void MonitorBtnResetAll_Click(object sender, RoutedEventArgs e)
    {
        for (int i = 0; i < _monitorBtnFunctions.Length; i++)
            _monitorBtnFunctions[i] = "Brightness";
        UpdateMonitorLabels();
        SelectComboByText(MonitorBtnAction, _monitorBtnFunctions[_selectedMonitorDir]);
    }

    private void UpdateMonitorLabels()
    {
        LabelUpText.Text = _monitorBtnFunctions[0];
        LabelDownText.Text = _monitorBtnFunctions[1];
        LabelLeftText.Text = _monitorBtnFunctions[2];
        LabelRightText.Text = _monitorBtnFunctions[3];
    }

    // ── Helpers ──
    private static void SelectComboByText(ComboBox box, string text)
    {
        foreach (IXTELIO_Item_Name item in box.Items)
        {
            if (item.Name == text)
            {
                box.SelectedItem = item;
                return;
            }
        }
        box.SelectedIndex = 0;
    }
}
