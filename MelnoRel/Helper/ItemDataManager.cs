/*
 * Reads and updates the MonitorItem list held by App, and reports each change as a serialized
 * MonitorCmd with Cmd Set. The command is sent through App's pipe manager to the Sidekick pipe
 * name with a 2000 argument. Items are found by ID or by case-insensitive ordinal name. When the
 * list is null or nothing matches, getters fall back to 0 (or the given default) for numbers and
 * to an empty string for text. Setters update fields through Apply, which then sends the command.
 * Nothing is sent while PipeManager is null.
 */
using MelnoRel.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelnoRel.Helper
{
    public static class ItemDataManager
    {
        /// <summary>
        /// Read from App on every access, so a replaced list or pipe manager is picked up at once.
        /// </summary>
        private static List<MonitorItem>? Items => App.MonitorItems;
        private static NamedPipeManager? PipeManager => App.PipeManager;

        public static MonitorItem? GetItem(int itemId)
        {
            // If IDs repeat, the first item in list order wins.
            return Items?.FirstOrDefault(i => i.ItemID == itemId);
        }

        public static int GetValue(int itemId, int defaultValue = 0)
        {
            return GetItem(itemId)?.ItemValue ?? defaultValue;
        }

        public static string GetData(int itemId)
        {
            return GetItem(itemId)?.ItemDateOrTemplate ?? string.Empty;
        }

        public static int GetEnabled(int itemId)
        {
            return GetItem(itemId)?.ItemEnabled ?? 0;
        }

        public static string GetName(int itemId)
        {
            return GetItem(itemId)?.ItemName ?? string.Empty;
        }

        public static MonitorItem? GetItem(string itemName)
        {
            // "Volume" and "VOLUME" match the same item; null on both sides also matches.
            return Items?.FirstOrDefault(i => string.Equals(i.ItemName, itemName, StringComparison.OrdinalIgnoreCase));
        }

        public static int GetValue(string itemName, int defaultValue = 0)
        {
            return GetItem(itemName)?.ItemValue ?? defaultValue;
        }

        public static string GetData(string itemName)
        {
            return GetItem(itemName)?.ItemDateOrTemplate ?? string.Empty;
        }

        /// <summary>
        /// If no item has this ID, a new item is built only to send the command; it is not added to
        /// Items, so a later GetItem(itemId) still returns null.
        /// </summary>
        public static void SetItem(int itemId, int value, int? defValue = null, string? data = null, int? enabled = null, 
                                                        CMD_Action action = CMD_Action.Modify)
        {
            MonitorItem? item = GetItem(itemId);
            if (item != null)
            {
                Apply(item, value, defValue, data, enabled, action);
            }
            else
            {
                Apply(new MonitorItem { ItemID = itemId, ItemValue = value }, value, defValue, data, enabled, action);
            }
        }

        /// <summary>
        /// Unlike the ID overload, an unknown name changes nothing and sends nothing, and the
        /// action is always Modify.
        /// </summary>
        public static void SetItem(string itemName, int value, int? defValue = null, string? data = null, int? enabled = null)
        {
            MonitorItem? item = GetItem(itemName);
            if (item != null)
            {
                Apply(item, value, defValue, data, enabled);
            }
        }

        /// <summary>
        /// Keeps oriData as the item's local text but sends newData; the item's ItemValue is not
        /// changed. An unknown ID sends nothing.
        /// </summary>
        public static void SetHotkey(CMD_Action action, int itemId, int value, string newData, string oriData)
        {
            MonitorItem? item = GetItem(itemId);
            if (item != null)
            {
                if (oriData != null)
                {
                    item.ItemDateOrTemplate = oriData;
                }

                var cmd = new MonitorCmd
                {
                    ItemID = itemId, ItemValue = value,
                    ItemDataOrTemp = newData,
                    Cmd = CMD_Order.Set, Action = action
                };
                string result = JsonFunc.Serialize(cmd);

                PipeManager?.SendAsync(result, NamedPipeManager.SidekickPipeName, 2000);
            }
        }

        /// <summary>
        /// The value is always written. A null data, enabled or defValue leaves that field as it
        /// was.
        /// </summary>
        private static void Apply(MonitorItem item, int value, int? defValue, string? data, int? enabled, 
                                                                CMD_Action action = CMD_Action.Modify)
        {
            item.ItemValue = value;
            if (data != null)
            {
                item.ItemDateOrTemplate = data;
            }

            if (enabled.HasValue)
            {
                item.ItemEnabled = enabled.Value;
            }

            if (defValue.HasValue)
            {
                item.ItemDefaultValue = defValue.Value;
            }

            // Sends the item's text after the update, so SetItem(5, 1) on an item holding "x"
            // sends ID 5, value 1, data "x". ItemDefaultValue and ItemEnabled are not part of the
            // command.
            var cmd = new MonitorCmd
            {
                Action = action,
                Cmd = CMD_Order.Set,
                ItemID = item.ItemID,               // 特性ID
                ItemValue = value,                  // 特性的值
                ItemDataOrTemp = item.ItemDateOrTemplate
            };

            string result = JsonFunc.Serialize(cmd);
            PipeManager?.SendAsync(result, NamedPipeManager.SidekickPipeName, 2000);
        }
    }
}
