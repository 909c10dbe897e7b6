/*
 * Pairs an integer ID with a name. With no arguments the ID is -1 and the name is empty; the other
 * constructor takes both.
 */
namespace Monitor_Comm_Lib
{
    public class IXTELIO_Item_Name
    {
        public string Name
        {
            get; 
            set;
        }

        public int Id
        { 
            get; 
            set;
        }

        public IXTELIO_Item_Name()
        {
            Name = string.Empty;
            Id = -1;
        }

        public IXTELIO_Item_Name(int id, string name)
        {
            Name = name;
            Id = id;
        } 
    }
}
