/*
 * Models a monitor package, an id and name with a list of items that each carry an id, current,
 * default and enabled values and text fields. TryParse builds a package from a JSON string.
 */
using Monitor_Comm_Lib;
using System.Collections.Generic;

namespace SidekickPIPESvr.Helper
{
    public class MonitorItemS
    {
        public int ItemID { get; set; }
        public int ItemValue { get; set; }
        public int ItemDefaultValue { get; set; }
        public int ItemEnabled { get; set; }
        public string ItemName { get; set; }
        public string ItemStrReserved { get; set; }
        public string ItemDateOrTemplate { get; set; }

        public MonitorItemS()
        {
            ItemDefaultValue = 0;
            ItemEnabled = 0;
            ItemValue = ItemID = 0;
            ItemStrReserved = ItemName = string.Empty;
            ItemDateOrTemplate = string.Empty;
        }
    }

    public class  MonitorPkg
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<MonitorItemS> Items { get; set; }

        /// <summary>
        /// These defaults leave no null string or list, so a package made with new has an empty
        /// Items list ready for Add.
        /// </summary>
        public MonitorPkg()
        {
            this.Id = 0;
            this.Name = string.Empty;
            this.Items = new List<MonitorItemS>();
        }

        public static bool TryParse(string s, out MonitorPkg result)
        {
            bool r = false;
            result = null;
            // IsNullOrWhiteSpace already covers null and empty, so null, empty or spaces-only
            // input returns false with result null.
            if (string.IsNullOrEmpty(s) || string.IsNullOrWhiteSpace(s))
                return r;
            try
            {
                // Any exception here is caught and reported as false; result then stays null
                // because the assignment never completed.
                result = Monitor_Comm_Lib.JsonFunc.Deserialize<MonitorPkg>(s);
                r = true;
            }
            catch
            {
                r = false;
            }
            return r;
        }
    }
}
