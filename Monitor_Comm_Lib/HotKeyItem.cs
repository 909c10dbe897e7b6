/*
 * One hotkey entry with a name, an ID and two combo selection indexes. The constructor sets the ID
 * and both indexes to -1, so a new entry is not mistaken for index 0, and sets the name to empty.
 */
namespace Monitor_Comm_Lib
{
    public class HotKeyItem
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

        public int Combo1Select
        { 
            get; 
            set;
        }
        public int Combo2Select 
        { 
            get; 
            set;
        }

        public HotKeyItem()
        {
            Id = Combo1Select = Combo2Select = -1;
            Name = string.Empty;
        }
    }
}
