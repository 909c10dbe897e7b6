/*
 * The message sent over the pipe: an order, an action, an item ID and value, and a text field. A
 * new instance starts with unknown order and action, zero numbers and an empty string. ToString
 * returns its JSON.
 */
namespace Monitor_Comm_Lib
{
    public class MonitorCmd
    {
        public CMD_Order Cmd { get; set; }
        public CMD_Action Action { get; set; }
        public int ItemID { get; set; }
        public int ItemValue { get; set; }
        public string ItemDataOrTemp { get; set; }

        public MonitorCmd()
        {
            Cmd = CMD_Order.UNKNOWN_CMD;
            Action = CMD_Action.UNKNOWN_ACTION;
            ItemID = ItemValue = 0;
            ItemDataOrTemp = string.Empty;
        }

        public override string ToString()
        {
            return JsonFunc.Serialize(this);
        }

        /// <summary>
        /// Returns false with a null result for null, empty or whitespace input, or when
        /// deserializing throws for any reason. Otherwise it returns true with the parsed command.
        /// </summary>
        public static bool TryParse(string s, out MonitorCmd? result)
        {
            bool succeed = false;
            result = null;
            if (string.IsNullOrEmpty(s) || string.IsNullOrWhiteSpace(s))
            {
                return succeed;
            }

            try
            {
                result = JsonFunc.Deserialize<MonitorCmd>(s);
                succeed = true;
            }
            catch
            {
                succeed = false;
            }
            
            return succeed;
        }
    }
}
