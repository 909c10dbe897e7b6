/*
 * The order and action carried by a MonitorCmd; for both, 0 means unknown.
 */
namespace Monitor_Comm_Lib
{
    public enum CMD_Action
    {
        UNKNOWN_ACTION = 0,
        Add = 1,
        Modify = 2,
        Delete = 3
    }

    public enum CMD_Order
    {
        UNKNOWN_CMD = 0,
        Get = 1,
        Set = 2
    }
}
