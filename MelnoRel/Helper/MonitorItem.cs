/*
 * Data holders for monitored features. MonitorItem keeps one feature's ID, current, default and
 * enabled values, a name and two text fields. MonitorPkg groups a list of items under an ID and
 * name. Both constructors set numbers to 0 and strings to empty, and MonitorPkg starts with an
 * empty list, so no field begins null.
 */
using System.Collections.Generic;

namespace MelnoRel.Helper
{
    /// <summary>
    /// 将需要监控的特性通知软件：特性ID &amp; 开启状态
    /// ID：唯一标识的特性
    /// Enabled：支持的监控开启
    /// ItemValue：特性值，默认都是0
    /// ItemName：用于测试，便于识别特性名
    /// </summary>
    public class MonitorItem
    {
        public int ItemID
        {
            get; set;
        }
        public int ItemValue { 
            get; 
            set; 
        }

        public int ItemDefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// An int, not a bool; ItemDataManager.GetEnabled reads it and returns 0 for a missing
        /// item.
        /// </summary>
        public int ItemEnabled
        {
            get;
            set;
        }

        public string ItemName
        {
            get; set;
        }

        public string ItemStrReserved
        {
            get; set;
        }

        /// <summary>
        /// ItemDataManager sends this as MonitorCmd.ItemDataOrTemp.
        /// </summary>
        public string ItemDateOrTemplate
        {
            get; set;
        }

        public MonitorItem()
        {
            ItemDefaultValue = ItemEnabled = ItemValue = ItemID = 0;
            ItemStrReserved = ItemName = string.Empty;
            ItemDateOrTemplate = string.Empty;
        }
    }

    public class MonitorPkg
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get; set;
        }

        public List<MonitorItem> Items { get; set; }

        public MonitorPkg()
        {
            Id = 0;
            Name = string.Empty;
            Items = new List<MonitorItem>();
        }
    }
}
