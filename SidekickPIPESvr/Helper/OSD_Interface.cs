/*
 * Keeps a list of detected monitors and drives their settings through HDMI_DDC calls. It is backed
 * by static tables of product-id mappings, default DDC items, per-type hotkey rows, key codes and
 * quick-switch menus. GetMonitorAllInfo runs first: it rebuilds MonitorDev by exact product-id
 * match and fills VK_ALL and CTRL_ALL, which the key-mapping lookups search. Monitor_FillDDCBase2
 * refreshes a monitor's cached DDCCI and hotkey lists, while SetHotKeyFun, GetMonitorFunc and
 * SetMonitorFunc act on the entry at Monitor_act_Index. Hotkey choices are kept in XML profiles
 * under the temp folder and registered with Windows against Wnd_Handle, and each successful
 * registration is recorded in reg_key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;
using System.IO;
using System.Windows;
using System.Xml;
using System.Diagnostics;
using System.Reflection;
using System.Management;
using System.Windows.Interop;


namespace SidekickPIPESvr.Helper
{
    /// <summary>
    /// OSD 交換界面 
    /// </summary>
    public class OSD_Interface
    {
        #region Enum Class 
        public enum ANC
        {
            None = 0,
            Cmedia = 1,
            IGO = 2,
        }
        #endregion 



        #region Static Variable
        /// <summary>
        /// 設定檔存放路徑
        /// </summary>
        private string CurrentPath;
        /// <summary>
        /// 存放目前十字形準心的種類
        /// </summary>
        public int current_crosshair_index;
        /// <summary>
        /// 存放目前遊戲計時器上數下數的狀態
        /// </summary>
        public int game_timer_up_down;
        /// <summary>
        /// 高位數字存放位置
        /// </summary>
        public byte game_H_value;
        /// <summary>
        /// 低位數字存放位置
        /// </summary>
        public byte game_L_value;

        /// <summary>
        /// 主要視窗的Handle
        /// </summary>
        public IntPtr Wnd_Handle;

        /// <summary>
        /// 當前監控器
        /// </summary>
        public int Monitor_act_Index { get; set; }

        /// <summary>
        /// Windows DISPLAY_DEVICE state flag bits that GetWindowsDisplay tests against each
        /// monitor's StateFlags. A monitor is skipped unless the active bit is set and the
        /// mirroring bit is clear. For example, StateFlags 0x1 passes, 0x9 is skipped because of
        /// the mirroring bit, and 0x0 is skipped because the active bit is clear. Convert.ToBoolean
        /// on the masked value is true for any nonzero result, so other bits in StateFlags do not
        /// affect either test.
        /// </summary>
        const int DISPLAY_DEVICE_ACTIVE = 0x00000001;
        const int DISPLAY_DEVICE_MIRRORING_DRIVER = 0x00000008;    // mirroring driver flag in the state flags of DisplayDevice
       
        /// <summary>
        /// Win32 hotkey registration, called through RegisterHotKey_SK. fsModifiers takes a
        /// ctrl_key mask such as 0x0003 for ALT+CTRL, vk takes a vk_key code, and id takes the
        /// HOTKEY.reg value. After a successful call, Windows posts WM_HOTKEY to hWnd with that id
        /// when the combination is pressed. A false return means nothing was registered, which
        /// RegisterHotKey_SK reports to its caller and RefreshHOTKEY discards.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        /// <summary>
        /// Releases the hotkey id registered for hWnd. RefreshHOTKEY reaches it through
        /// UnregisterHotKey_SK for every reg value in a list, whether or not that id is registered
        /// at the moment. RegisterHotKey_SK calls it directly for a duplicate record. Its return
        /// value is never checked here.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);


        static string Soc_Model;


        #region Public_Variable
        /// <summary>
        /// 儲存著 Control 鍵盤種類 
        /// </summary>
        public List<CTRL> CTRL_ALL = new List<CTRL>();
        /// <summary>
        /// 儲存著 自訂熱鍵種類 
        /// </summary>
        public List<VK> VK_ALL = new List<VK>();

        #endregion






        #endregion


        #region Variable Class

        /// <summary>
        /// 對應介面的Control Struct,紀錄DDCCI的型態
        /// </summary>
        public struct DDCCI
        {
            /// <summary>
            /// ItemID is the key that SetHotKeyFun compares with the type code it derives from a
            /// hotkey title, and title is the text that Monitor_FillDDCBase2 matches exactly when
            /// filling values. current holds the last value read back from the monitor or cached by
            /// a hotkey. support, max and min are carried over from DDCBase2; no method in this
            /// class checks current against them.
            /// </summary>
            public ushort ItemID;
            public string title;
            public int support;
            public int max;
            public int min;
            public int current;

            public DDCCI(ushort id, string title, int support,int max, int min,int current)
            {
                ItemID = id;
                this.title = title;
                this.support = support;
                this.max = max;
                this.min = min;
                this.current = current;
            }
        }




        /// <summary>
        /// 對應介面的Control Struct,紀錄Hot Key的型態
        /// </summary>
        public struct HOTKEY
        {
            /// <summary>
            /// id is the entry's position in its hotkey list, and DisplayHotKeyNodes uses it as
            /// that index when applying a saved profile. ctrl is a RegisterHotKey modifier mask and
            /// ctrl_combo_id its position in ctrl_key. vk_key is a virtual-key code and
            /// vk_key_combo_id its position in vk_key. reg is the id passed to RegisterHotKey.
            /// selected is 1 when RefreshHOTKEY should save and register the entry and 0 when it is
            /// paused. DDC_ID and DDC_value repeat the id and cmd_value numbers used by
            /// SetHotKeyFun.
            /// </summary>
            public int id;
            public string title;
            public int ctrl;
            public int ctrl_combo_id;
            public int vk_key;
            public int vk_key_combo_id;
            public int reg;
            public bool visible;
            public int selected;
            public byte DDC_ID;
            public byte DDC_value;

            /// <summary>
            /// Arguments map by position, not by parameter name: CASKey_Value goes to ctrl,
            /// Key_Value to vk_key and RegValue to reg. Every row in hotkey_type passes 0 for both
            /// key values and both combo ids. As a result, an entry only gets a real key
            /// combination once a saved profile is merged in or RefreshHOTKEY applies one.
            /// </summary>
            public HOTKEY(int id, string title, int CASKey_Value, int ctrl_combo_id,int Key_Value,int vk_key_combo_id, int RegValue, bool visible,int selected,byte DDC_ID,byte DDC_value)
            {
                this.id = id;
                this.title = title;
                this.ctrl = CASKey_Value;
                this.ctrl_combo_id = ctrl_combo_id;
                this.vk_key = Key_Value;
                this.vk_key_combo_id = vk_key_combo_id;
                this.reg = RegValue;
                this.visible = visible;
                this.selected = selected;
                this.DDC_ID = DDC_ID;
                this.DDC_value = DDC_value;
            }
        }

        /// <summary>
        /// 對應介面的Control Struct,紀錄alpha key的型態
        /// </summary>
        public struct VK
        {
            /// <summary>
            /// id is the position shown in the key combo box and key_value is the Windows
            /// virtual-key code. MapVK2ID and MapID2VK translate between the two with a linear
            /// search of VK_ALL, which holds copies of the vk_key table.
            /// </summary>
            public int id;
            public string alpha;
            public int key_value;

            public VK(int id, string alpha, int key_value)
            {
                this.id = id;
                this.alpha = alpha;
                this.key_value = key_value;
            }
        }

        /// <summary>
        /// 對應介面的Control Struct,紀錄VK key的型態
        /// </summary>
        public struct CTRL
        {
            /// <summary>
            /// key_value is a RegisterHotKey modifier mask, where ALT is 1, CTRL 2 and SHIFT 4,
            /// OR-ed together for combinations. id is the combo position that MapCtrl2ID and
            /// MapID2Ctrl search for in CTRL_ALL.
            /// </summary>
            public int id;
            public string alpha;
            public int key_value;

            public CTRL(int id,string alpha,int key_value)
            {
                this.id = id;
                this.alpha = alpha;
                this.key_value = key_value;
            }
        }

        /// <summary>
        /// 對應介面的Control Struct,紀錄Product ID Mapping Model type
        /// </summary>
        public struct ProductID_Model
        {
            /// <summary>
            /// product_id is compared with the Windows monitor model name in GetMonitorAllInfo and
            /// QuickSWType_HDMI, and model is compared with Soc_model in Hotkey2Monitor and
            /// QuickSWType. HotkeyIndex picks the row of hotkey_type and the HOTKEY_n.xml profile,
            /// and quick_switch_type_index picks the row of Quick_Switch_Type. The four text fields
            /// are copied into All_Monitor for display. HW_PQ is copied unchanged into
            /// All_Monitor.HW_PQ.
            /// </summary>
            public string product_id;
            public string model_description;
            public string model_name_extra;
            public string resolution;
            public string HZ;
            public string model;
            public int HotkeyIndex ;
            public int quick_switch_type_index;
            public int HW_PQ;

            public ProductID_Model( string product_id, string model_description,string model_name_extra,string resolution,string HZ,string model, int HotkeyIndex, int quick_switch_type_index,int HW_PQ)
            {
                this.product_id = product_id;
                this.model_description = model_description;
                this.model_name_extra = model_name_extra;
                this.resolution = resolution;
                this.HZ = HZ;
                this.model = model;
                this.HotkeyIndex = HotkeyIndex;
                this.quick_switch_type_index = quick_switch_type_index;
                this.HW_PQ = HW_PQ;
            }
        }



        /// <summary>
        /// 快速切換功能表型態
        /// </summary>
        public struct Quick_Switch
        {
            /// <summary>
            /// id is the position shown in the quick-switch menu and the value that
            /// quick_switch_func2alphID returns. command_value is the function code that
            /// quick_switch_func2alphID searches for. In Quick_Switch_Type, a row ends at its first
            /// entry with id -1. The entries after it only pad the row to the common width that a
            /// rectangular array requires, and QuickSWTMP never copies them.
            /// </summary>
            public int id;
            public string alpha;
            public int alpha_id;
            public int command_value;

            public Quick_Switch(int id, string alpha,int alpha_id,int command_value)
            {
                this.id = id;
                this.alpha = alpha;
                this.alpha_id = alpha_id;
                this.command_value = command_value;
            }
        }

        

        /// <summary>
        /// 型態定義,螢幕DDCCI狀態, HDMI or DP需帶入不同值編增加此部分
        /// </summary>

        public struct All_Monitor
        {
            /// <summary>
            /// GetMonitorAllInfo copies these four text fields from the matching
            /// hdmi_productid_model row. GetMonitorFunc returns them as they are for ids 0xa1,
            /// 0xa0, 0xa2 and 0xa3, without any DDC traffic.
            /// </summary>
            public string model_description;
            public string model_name_extra;
            public string resolution;
            public string HZ;
            public int HW_PQ;
            public int Scaler_number;
            /// <summary>
            /// At enumeration, win_name, Soc_ProductID and ModelMapID all receive the same Windows
            /// monitor model name. GetWindowsDisplay compares Soc_ProductID with the hardware id
            /// cut from each monitor's DeviceID, and QuickSWType_HDMI uses it to pick the
            /// quick-switch row.
            /// </summary>
            public string win_name;
            public string ProductIDMapModel;
            public string ModelMapID;
            public int win_num;
            public int Map2Xaml;
            /// <summary>
            /// Soc_model is the model code from the matched table row. Hotkey2Monitor looks it up
            /// in the table again to decide the hotkey type and the profile file.
            /// </summary>
            public string Soc_model;
            public string Soc_ProductID;
            public string Win_ID_Map_model;
            /// <summary>
            /// Monitor_FillDDCBase2 refreshes an entry only while Selected is 0. GetMonitorAllInfo
            /// leaves it at that default, so every freshly enumerated monitor is refreshed.
            /// </summary>
            public int Selected;
            public string tagM;
            /// <summary>
            /// Current_Freq, Resolution_Index and the Display_Model_Freq field are filled only by
            /// GetWindowsDisplay, and only when a monitor's hardware id equals Soc_ProductID.
            /// Resolution_Index is a position in the mode list, not an EnumDisplaySettings mode
            /// number.
            /// </summary>
            public int Current_Freq;
            public int Resolution_Index;
            public Display_Model_Freq SELTEVIAMonitorFreq;
            /// <summary>
            /// Stays null until the first Monitor_FillDDCBase2 pass for this monitor. SetHotKeyFun
            /// checks for null before it updates a cached value, so a hotkey run before that pass
            /// changes the monitor but caches nothing.
            /// </summary>
            public List<DDCCI> monitor_ddc;
            /// <summary>
            /// Handle taken from WindowsMonitor at enumeration. It is passed to every HDMI_DDC
            /// call, and case 0xf0 of SetHotKeyFun passes it as decimal text to the SelectXY.exe
            /// process.
            /// </summary>
            public IntPtr m_handle;
            public int current_picture_mode;
            /// <summary>
            /// Row of Quick_Switch_Type chosen from the product id. quick_sw holds that row up to
            /// its first id -1 entry, and quick_switch_func2alphID searches it.
            /// </summary>
            public int Quick_SW_Type;
            public List<Quick_Switch> quick_sw;
            /// <summary>
            /// Row of hotkey_type, set by Hotkey2Monitor and 0 until then. monitor_hotkey refers to
            /// the same List object as the matching hotkeylist field. RefreshHOTKEY edits therefore
            /// show through monitor_hotkey until Hotkey2Monitor puts a new list in that field.
            /// </summary>
            public int HOTKEY_Type;
            public List<HOTKEY> monitor_hotkey;
            public string fw_version;
            public List<PictureMode> PictureMode_ID;
        }

        public struct Resolution_Freq
        {
            /// <summary>
            /// One display mode reported by EnumDisplaySettings. iMode is the mode number at which
            /// the mode was first enumerated. GetWindowsDisplay keeps only one entry for each
            /// combination of width, height, bit depth and frequency.
            /// </summary>
            public int width;
            public int height;
            public int freq;
            public int iMode;
            public int bit;
        }

        public struct Display_Model_Freq
        {
            /// <summary>
            /// ddDeviceName is the display adapter's device name and DisplayName is the hardware id
            /// cut from the monitor's DeviceID. Resolution_Index is the position of the current
            /// mode in Res_Freq, or -1 when no entry matched the current settings.
            /// </summary>
            public string ddDeviceName;
            public string DisplayName;
            public int Resolution_Index;
            public List<Resolution_Freq> Res_Freq;
        }

        public enum HotkeyIndex
        {
            /// <summary>
            /// The values mirror the rows of hotkey_type and the HOTKEY_n.xml suffixes used by
            /// Hotkey2Monitor. Row 10 has no member, so Hotkey2Monitor matches it with the literal
            /// 10.
            /// </summary>
            index0 = 0,
            index1 = 1,
            index2 = 2,
            index3 = 3,
            index4 = 4,
            index5 = 5,
            index6 = 6,
            index7 = 7,
            index8 = 8,
            index9 = 9,
        }



        public struct REGKEY
        {
            /// <summary>
            /// One successful RegisterHotKey call as recorded by RegisterHotKey_SK: the modifier
            /// mask, the virtual-key code and the hotkey id. RegisterHotKey_SK compares all three
            /// before registering again.
            /// </summary>
            public uint ctrl;
            public uint vk_key;
            public int reg;
        }

        public struct PictureMode
        {
            public string Mode_Name;
            public int Mode_ID;

            public short value;

        }



        #endregion


       



        #region ProductID Mapping Model

        /// <summary>
        /// Maps a monitor's Windows model name to its display text, model code, hotkey type,
        /// quick-switch type and HW_PQ. product_id is compared with ==, so case and spacing must
        /// match exactly, and a monitor without a row is left out of MonitorDev. With these rows,
        /// every model resolves to hotkey type 1, which means hotkeylist1 and HOTKEY_1.xml. Every
        /// model also resolves to quick-switch type 0x17, which is row 23 of Quick_Switch_Type.
        /// </summary>
        public static ProductID_Model[] hdmi_productid_model = new ProductID_Model[]
        {
            new ProductID_Model("IXTELIO2750","27\" WOLED Gaming Monitor" ,"SELTEVIA Elite FO27Q28G","2560 x 1440 QHD","280Hz","FO27Q28G",0x01,0x17,0x00),
            new ProductID_Model("IXTELIO2756","27\" WOLED Gaming Monitor" ,"SELTEVIA Elite FO27Q24G","2560 x 1440 QHD","240Hz"   ,"FO27Q24G"   ,      0x01,0x17,0x00),
            new ProductID_Model("IXTELIO321C","32\" WOLED Gaming Monitor", "SELTEVIA Elite FO32U24G","3840 x 2160 UHD","240Hz"   ,"FO32U24G"   ,      0x01,0x17,0x00),
            new ProductID_Model("IXTELIO275A","27\" WOLED Gaming Monitor" ,"SELTEVIA Elite FO27Q54G"  ,"2560 x 1440 QHD","540Hz" ,"FO27Q54G"   ,      0x01,0x17,0x00),
            new ProductID_Model("IXTELIO321D","32\" WOLED Gaming Monitor" ,"SELTEVIA Elite FO32U24GP"  ,"3840 x 2160 UHD","240Hz","FO32U24GP"   ,      0x01,0x17,0x01),
            new ProductID_Model("IXTELIO275B","27\" WOLED Gaming Monitor" ,"SELTEVIA Elite FO27U24GP ICE" ,"3840 x 2160 UHD","240Hz","FO27U24GP"   ,      0x01,0x17,0x01),
            new ProductID_Model("IXTELIO322A","32\" QD-OLED Gaming Monitor","SELTEVIA Elite FO32U36P","3840 x 2160 UHD","360Hz"    ,"FO32U36P"    ,      0x01,0x17,0x01),
        };

        #endregion



        #region DDC Structure Default        

        /// <summary>
        /// Template for a monitor's cached DDCCI list; Monitor_FillDDCBase2 copies each entry and
        /// sets current from the monitor. SetHotKeyFun's title switch targets these ItemIDs: 0xd2
        /// is 210 (Brightness), 0xb7 is 183 (Refresh), 0xb8 is 184 (Game Timer O/U/D), 0xb3 is 179
        /// (Crosshair Index), 0xb5 is 181 (Aimstabilizer), 0xb1 is 177 and 0xb4 is 180.
        /// GetMonitorFunc's read ids 0xd0 to 0xd6 are the same numbers as entries 208 to 214, from
        /// Picture Mode to Low Blue Light.
        /// </summary>
        public static OSD_Interface.DDCCI[] DDCBase2 = new OSD_Interface.DDCCI[]
        {
            new OSD_Interface.DDCCI(211,"Contrast",1,100,0,10),
            new OSD_Interface.DDCCI(210,"Brightness",1,100,0,20),
            new OSD_Interface.DDCCI(209,"Color Temperature",1,3,0,0),
            new OSD_Interface.DDCCI(2945,"Game Timer Get",1,9960,0,0),
            new OSD_Interface.DDCCI(183,"Refresh",1,1,0,0),
            new OSD_Interface.DDCCI(184,"Game Timer  O/U/D",1,2,0,0),
            new OSD_Interface.DDCCI(208,"Picture Mode ",1,9,0,0),
            new OSD_Interface.DDCCI(182,"Seltevia Location ",1,12,0,0),
            new OSD_Interface.DDCCI(173,"OSD Transparency",1,5,1,3),
            new OSD_Interface.DDCCI(181,"Aimstabilizer",1,1,0,0),
            new OSD_Interface.DDCCI(172,"Display Time",1,5,0,0),
            new OSD_Interface.DDCCI(212,"Color Vibrance",1,20,0,5),
            new OSD_Interface.DDCCI(179,"Crosshair Index",1,4,0,0),
            new OSD_Interface.DDCCI(213,"Sharpness",1,10,0,5),
            new OSD_Interface.DDCCI(214,"Low Blue Light",1,10,0,5),
            new OSD_Interface.DDCCI(165,"Static Control",1,1,0,0),
            new OSD_Interface.DDCCI(166,"Pixel Shift",1,1,0,0),
            new OSD_Interface.DDCCI(167,"Sub-Logo Dim",1,1,0,0),
            new OSD_Interface.DDCCI(168,"Corner Dim",1,1,0,0),
            new OSD_Interface.DDCCI(169,"APL Stabilize",1,4,0,0),

            new OSD_Interface.DDCCI(170,"Presence Privacy Protection",1,1,0,0),
            new OSD_Interface.DDCCI(171,"Screen Privacy Alert",1,1,0,0),

            new OSD_Interface.DDCCI(174,"EyeCare Reminder",1,1,0,0),
      
            new OSD_Interface.DDCCI(177,"Active Cloned View",1,1,0,0),
            new OSD_Interface.DDCCI(178,"Overlay Transparency",1,1,0,0),
            new OSD_Interface.DDCCI(180,"Adaptive Crosshair Color",1,1,0,0)
        };

        #endregion







        #region Initial_Value 

        /// <summary>
        /// 以暫存資料夾作為設定檔路徑
        /// </summary>
        public OSD_Interface()
        {
            // GetTempPath returns a path that ends in a backslash, so LastIndexOf finds that final
            // separator and Substring keeps everything up to and including it. For C:\Temp\ the
            // index is 7 and the result is the same 8 characters. CurrentPath therefore ends in a
            // separator, which the plain concatenations such as CurrentPath + hotkey_profile
            // depend on to form a valid file path.
            this.CurrentPath = System.IO.Path.GetTempPath();
            int tmp = CurrentPath.LastIndexOf('\\');

            this.CurrentPath = CurrentPath.Substring(0, tmp + 1);     
        }

        #endregion







        #region Hot Key Default Struct

        /// <summary>
        /// Default hotkey rows, one for each HOTKEY_Type from 0 to 10. Each row is padded to 32
        /// entries with id -1 and reg 8999, and HOTKEY_TMP stops at the first padding entry. Ids
        /// run 0, 1, 2 and on within each row, so an id is also the entry's list position. DDC_ID
        /// repeats SetHotKeyFun's case labels: 0xA0 is 160, 0x37 is 55, 0x2D is 45, and 0xF0 to
        /// 0xF4 appear as they are. For the +/- pairs, DDC_value is 1 for up and 0 for down, the
        /// cmd_value those cases test.
        /// </summary>
        public static HOTKEY[,] hotkey_type = new HOTKEY[11, 32] 
        {
            {//type0
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8000, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8001, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8002, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8003, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8004, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8005, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "AIM Stabilizer (ON/OFF)",0x0,0 , 0x0,0,8006, true,0,0x0A,1),
                     new OSD_Interface.HOTKEY(7, "Crosshair (ON/OFF)",0x0,0 , 0x0,0,8007, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(8, "Refresh Rate (ON/OFF)",0x0,0 , 0x0,0,8008, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(9, "Counter (OFF)", 0x0,0, 0x0,0, 8009, true,0,0x28,0),
                     new OSD_Interface.HOTKEY(10,"Counter (-)",    0x0,0, 0x0,0, 8010, true,0,0x28,2),
                     new OSD_Interface.HOTKEY(11,"Counter (Start/+)",0x0,0, 0x0,0, 8011, true,0,0x28,1),
                     new OSD_Interface.HOTKEY(12,"Timer (OFF)",      0x0,0, 0x0,0, 8012, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(13,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8013, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(14,"Timer (Start/Reset)",0x0,0, 0x0,0, 8014, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(15,"Dashboard (ON/OFF)",0x0,0, 0x0,0,8015, true,0,0x18,1),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (FPS)",0x0,0, 0x0,0, 8016, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (RTS/RPG)",0x0,0, 0x0,0, 8017, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(18,"Picture Mode (Movie)",0x0,0, 0x0,0, 8018, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(19,"Picture Mode (Reader)",0x0,0, 0x0,0, 8019, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(20,"Picture Mode (Standard)",0x0,0, 0x0,0, 8020, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(21,"Picture Mode (sRGB)",0x0,0, 0x0,0, 8021, true,0,0x2C,6),
                     new OSD_Interface.HOTKEY(22,"ANC (ON/OFF)",0x0,0, 0x0,0, 8022, true,0,0x85,0),
                     new OSD_Interface.HOTKEY(23,"Input",0x0,0, 0x0,0, 8023, true,0,0x2D,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0x00,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0x00,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0x00,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0x00,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0x00,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0x00,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0x00,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0x00,0),
            },

            {//type1
                        new HOTKEY(0, "Timer (Pause/Continue)",0x0,0, 0x0,0,8013,true,0,0x27,1),
                        new HOTKEY(1, "Timer (Start/Reset)",  0x0,0, 0x0,0,8014,true,0, 0x26,0),
                        new HOTKEY(2, "Timer (OFF)",          0x0,0, 0x0,0,8012,true,0, 0x23,0),
                        new HOTKEY(3,"Refresh Rate (ON/OFF)", 0x0,0, 0x0,0,8008,true,0,0x22,1),
                        new HOTKEY(4, "Crosshair (ON/OFF)",0x0,0 , 0x0,0,8207,true,0, 0x37,1),
                        new HOTKEY(5, "AIM Stabilizer (ON/OFF)",0x0,0 , 0x0,0,8006,true,0, 0x0A,1),
                        new HOTKEY(6, "Black Equalizer +",    0x0,0, 0x0,0,8004,true,0, 0x02,1),
                        new HOTKEY(7, "Black Equalizer -",    0x0,0, 0x0,0,8005,true,0, 0x02,0),
                        new HOTKEY(8, "Brightness +",         0x0,0, 0x0,0,8000,true,0, 0xA0,1),
                        new HOTKEY(9, "Brightness -",         0x0,0, 0x0,0,8001,true,0, 0xA0,0),
                        new HOTKEY(10,"Eagle eye (ON/OFF)",   0x0, 0,0x0,0, 8102,true,0,0xf2,1),//F2
                        new HOTKEY(11,"Night vision (ON/OFF)",0x0, 0,0x0,0, 8103,true,0,0xf3,1),//F3
                        new HOTKEY(12,"Tactical HUD Edit",   0x0, 0,0x0,0, 8100,true,0,0xf0,1),//F0
                        new HOTKEY(13,"Tactical HUD (ON/OFF)",0x0, 0,0x0,0,8101,true,0,0xf1,0),//F1
                        new HOTKEY(14,"Crosshair Color Adapt (ON/OFF)",0x0, 0,0x0,0,8104,true,0,0xf4,0),//F4
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                        new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },

            {//type2
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8200, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8201, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8202, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8203, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8204, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8205, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "AIM Stabilizer (ON/OFF)",0x0,0, 0x0,0,8206, true,0,0x0A,1),
                     new OSD_Interface.HOTKEY(7, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8207, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(8, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8208, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(9, "Counter (OFF)", 0x0,0, 0x0,0, 8009, true,0,0x28,0),
                     new OSD_Interface.HOTKEY(10,"Counter (-)",    0x0,0, 0x0,0, 8210, true,0,0x28,2),
                     new OSD_Interface.HOTKEY(11,"Counter (Start/+)",0x0,0, 0x0,0, 8211, true,0,0x28,1),
                     new OSD_Interface.HOTKEY(12,"Timer (OFF)",      0x0,0, 0x0,0, 8212, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(13,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8213, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(14,"Timer (Start/Reset)",0x0,0, 0x0,0, 8214, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(15,"Dashboard (ON/OFF)",0x0,0, 0x0,0,8215, true,0,0x18,1),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (FPS)",0x0,0, 0x0,0, 8216, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (RTS/RPG)",0x0,0, 0x0,0, 8217, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(18,"Picture Mode (Movie)",0x0,0, 0x0,0, 8218, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(19,"Picture Mode (Reader)",0x0,0, 0x0,0, 8219, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(20,"Picture Mode (Standard)",0x0,0, 0x0,0, 8220, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(21,"Picture Mode (sRGB)",0x0,0, 0x0,0, 8221, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(22,"Input",0x0,0, 0x0,0, 8222, true,0,0x2D,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
            },

            {//type3
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8300, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8301, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8302, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8303, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8304, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8305, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8306, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(7, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8307, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(8, "Counter (OFF)", 0x0,0, 0x0,0, 8308, true,0,0x28,0),
                     new OSD_Interface.HOTKEY(9,"Counter (-)",    0x0,0, 0x0,0, 8309, true,0,0x28,2),
                     new OSD_Interface.HOTKEY(10,"Counter (Start/+)",0x0,0, 0x0,0, 8310, true,0,0x28,1),
                     new OSD_Interface.HOTKEY(11,"Timer (OFF)",      0x0,0, 0x0,0, 8311, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(12,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8312, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(13,"Timer (Start/Reset)",0x0,0, 0x0,0, 8313, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(14,"Dashboard (ON/OFF)",0x0,0, 0x0,0, 8314, true,0,0x18,1),
                     new OSD_Interface.HOTKEY(15,"Picture Mode (FPS)",0x0,0, 0x0,0, 8315, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (MOBA)",0x0,0, 0x0,0,   8316, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (RPG)",0x0,0, 0x0,0,    8317, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(18,"Picture Mode (Racing)",0x0,0, 0x0,0, 8318, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(19,"Picture Mode (Movie)",0x0,0, 0x0,0,   8319, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(20,"Picture Mode (Reader)",0x0,0, 0x0,0,  8320, true,0,0x2C,6),
                     new OSD_Interface.HOTKEY(21,"Picture Mode (Standard)",0x0,0, 0x0,0,   8321, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(22,"Picture Mode (sRGB)",0x0,0, 0x0,0,       8322, true,0,0x2C,7),
                     new OSD_Interface.HOTKEY(23,"ANC (ON/OFF)",0x0,0, 0x0,0,               8323, true,0,0x85,0),
                     new OSD_Interface.HOTKEY(24,"Input",0x0,0, 0x0,0,                    8324, true,0,0x2D,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0,                                                         8999, true,0,00,00),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },

            {//type4
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8400, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8401, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8402, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8403, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8404, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8405, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8406, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(7, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8407, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(8,"Timer (OFF)",      0x0,0, 0x0,0, 8411, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(9,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8412, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(10,"Timer (Start/Reset)",0x0,0, 0x0,0, 8413, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(11,"Picture Mode (Gaming)",0x0,0, 0x0,0, 8415, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(12,"Picture Mode (Movie)",0x0,0, 0x0,0,   8416, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(13,"Picture Mode (Reader)",0x0,0, 0x0,0,   8417, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(14,"Picture Mode (sRGB)",0x0,0, 0x0,0,     8418, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(15,"Picture Mode (Custom)",0x0,0, 0x0,0,   8419, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (ECO)",0x0,0, 0x0,0,       8420, true,0,0x2C,6),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (Standard)",0x0,0, 0x0,0,  8421, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(18,"Input",0x0,0, 0x0,0,                     8424, true,0,0x2D,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },

            {//type5
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8500, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8501, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8502, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8503, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8504, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8505, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "AIM Stabilizer (ON/OFF)",0x0,0, 0x0,0,8506, true,0,0x0A,1),
                     new OSD_Interface.HOTKEY(7, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8507, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(8, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8508, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(9, "Counter (OFF)", 0x0,0, 0x0,0, 8509, true,0,0x28,0),
                     new OSD_Interface.HOTKEY(10,"Counter (-)",    0x0,0, 0x0,0, 8510, true,0,0x28,2),
                     new OSD_Interface.HOTKEY(11,"Counter (Start/+)",0x0,0, 0x0,0, 8511, true,0,0x28,1),
                     new OSD_Interface.HOTKEY(12,"Timer (OFF)",      0x0,0, 0x0,0, 8512, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(13,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8513, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(14,"Timer (Start/Reset)",0x0,0, 0x0,0, 8514, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(15,"Dashboard (ON/OFF)",0x0,0, 0x0,0, 8515, true,0,0x18,1),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (FPS)",0x0,0, 0x0,0, 8516, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (RTS/RPG)",0x0,0, 0x0,0, 8517, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(18,"Picture Mode (Movie)",0x0,0, 0x0,0, 8518, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(19,"Picture Mode (Reader)",0x0,0, 0x0,0, 8519, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(20,"Picture Mode (Standard)",0x0,0, 0x0,0, 8520, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(21,"Picture Mode (sRGB)",0x0,0, 0x0,0, 8521, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(22,"Input",0x0,0, 0x0,0, 8522, true,0,0x2D,0),
                     new OSD_Interface.HOTKEY(23,"Eagle Eye",0x0,0, 0x0,0, 8525, true,0,0x39,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0, 0x00, 0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },

            {//type6
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8600, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8601, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8602, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8603, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8604, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8605, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8606, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(7, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8607, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(8,"Timer (OFF)",      0x0,0, 0x0,0, 8611, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(9,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8612, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(10,"Timer (Start/Reset)",0x0,0, 0x0,0, 8613, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(11,"Picture Mode (Gaming)",0x0,0, 0x0,0, 8615, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(12,"Picture Mode (Movie)",0x0,0, 0x0,0, 8616, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(13,"Picture Mode (Reader)",0x0,0, 0x0,0, 8617, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(14,"Picture Mode (sRGB)",0x0,0, 0x0,0, 8618, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(15,"Picture Mode (Custom)",0x0,0, 0x0,0, 8619, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (ECO)",0x0,0, 0x0,0, 8620, true,0,0x2C,6),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (Standard)",0x0,0, 0x0,0, 8621, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(18,"Input",0x0,0, 0x0,0, 8624, true,0,0x2D,0),
                     new OSD_Interface.HOTKEY(19,"Eagle Eye",0x0,0, 0x0,0, 8625, true,0,0x39,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0, 0x00, 0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },

            {//type7
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8700, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8701, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8702, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8703, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8704, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8705, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8707, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(7, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8708, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(8, "Counter (OFF)", 0x0,0, 0x0,0, 8709, true,0,0x28,0),
                     new OSD_Interface.HOTKEY(9,"Counter (-)",    0x0,0, 0x0,0, 8710, true,0,0x28,2),
                     new OSD_Interface.HOTKEY(10,"Counter (Start/+)",0x0,0, 0x0,0, 8711, true,0,0x28,1),
                     new OSD_Interface.HOTKEY(11,"Timer (OFF)",      0x0,0, 0x0,0, 8712, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(12,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8713, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(13,"Timer (Start/Reset)",0x0,0, 0x0,0, 8714, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(14,"Dashboard (ON/OFF)",0x0,0, 0x0,0, 8715, true,0,0x18,1),
                     new OSD_Interface.HOTKEY(15,"Picture Mode (FPS)",0x0,0, 0x0,0, 8716, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (MOBA)",0x0,0, 0x0,0, 8717, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (RPG)",0x0,0, 0x0,0, 8718, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(18,"Picture Mode (Racing)",0x0,0, 0x0,0, 8719, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(19,"Picture Mode (Movie)",0x0,0, 0x0,0, 8720, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(20,"Picture Mode (Reader)",0x0,0, 0x0,0, 8721, true,0,0x2C,6),
                     new OSD_Interface.HOTKEY(21,"Picture Mode (Standard)",0x0,0, 0x0,0, 8722, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(22,"Picture Mode (sRGB)",0x0,0, 0x0,0, 8723, true,0,0x2C,7),
                     new OSD_Interface.HOTKEY(23,"Input",0x0,0, 0x0,0,8724, true,0,0x2D,0),
                     new OSD_Interface.HOTKEY(24,"Eagle Eye",0x0,0, 0x0,0, 8725, true,0,0x39,0),
                     new OSD_Interface.HOTKEY(25,"Night Vision",0x0,0, 0x0,0, 8726, true,0,0x49,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0, 0x00, 0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },

            {//type8
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8800, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8801, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8802, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8803, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8804, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8805, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8806, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(7, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8807, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(8,"Timer (OFF)",      0x0,0, 0x0,0, 8811, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(9,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8812, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(10,"Timer (Start/Reset)",0x0,0, 0x0,0, 8813, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(11,"Picture Mode (FPS)",0x0,0, 0x0,0,   8816, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(12,"Picture Mode (MOBA)",0x0,0, 0x0,0,  8817, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(13,"Picture Mode (RPG)",0x0,0, 0x0,0,   8818, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(14,"Picture Mode (Racing)",0x0,0, 0x0,0, 8819, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(15,"Picture Mode (Movie)",0x0,0, 0x0,0,  8820, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (Reader)",0x0,0, 0x0,0,  8821, true,0,0x2C,6),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (Standard)",0x0,0, 0x0,0,8822, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(18,"Picture Mode (sRGB)",0x0,0, 0x0,0,  8823, true,0,0x2C,7),
                     new OSD_Interface.HOTKEY(19,"Input",0x0,0, 0x0,0,  8824, true,0,0x2D,0),
                     new OSD_Interface.HOTKEY(20,"Eagle Eye",0x0,0, 0x0,0, 8825, true,0,0x39,0),
                     new OSD_Interface.HOTKEY(21,"Night Vision",0x0,0, 0x0,0, 8826, true,0,0x49,0),

                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },

            {//type9
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8900, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8901, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8902, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8903, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8904, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8905, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8907, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(7, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8908, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(8,"Timer (OFF)",      0x0,0, 0x0,0, 8912, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(9,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8913, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(10,"Timer (Start/Reset)",0x0,0, 0x0,0, 8914, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(11,"Picture Mode (FPS)",0x0,0, 0x0,0,     8916, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(12,"Picture Mode (MOBA)",0x0,0, 0x0,0,    8906, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(13,"Picture Mode (RPG)",0x0,0, 0x0,0,      8917, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(14,"Picture Mode (Racing)",0x0,0, 0x0,0,   8922, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(15,"Picture Mode (Movie)",0x0,0, 0x0,0,    8918, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (Reader)",0x0,0, 0x0,0,   8919, true,0,0x2C,6),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (Standard)",0x0,0, 0x0,0,8920, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(18,"Picture Mode (sRGB)",0x0,0, 0x0,0,    8921, true,0,0x2C,7),
                     new OSD_Interface.HOTKEY(19,"Input",0x0,0, 0x0,0,                      8923, true,0,0x2D,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },

            {//type10
                     new OSD_Interface.HOTKEY(0, "Brightness +",0x0,0, 0x0,0,8900, true,0,0xA0,1),
                     new OSD_Interface.HOTKEY(1, "Brightness -",0x0,0, 0x0,0,8901, true,0,0xA0,0),
                     new OSD_Interface.HOTKEY(2, "Contrast +",0x0,0 , 0x0,0,8902, true,0,0xA1,1),
                     new OSD_Interface.HOTKEY(3, "Contrast -",0x0,0, 0x0,0,8903, true,0,0xA1,0),
                     new OSD_Interface.HOTKEY(4, "Black Equalizer +",0x0,0, 0x0,0,8904, true,0,0x02,1),
                     new OSD_Interface.HOTKEY(5, "Black Equalizer -",0x0,0, 0x0,0,8905, true,0,0x02,0),
                     new OSD_Interface.HOTKEY(6, "Crosshair (ON/OFF)",0x0,0, 0x0,0,8907, true,0,0x37,1),
                     new OSD_Interface.HOTKEY(7, "Refresh Rate (ON/OFF)",0x0,0, 0x0,0,8908, true,0,0x22,1),
                     new OSD_Interface.HOTKEY(8,"Timer (OFF)",      0x0,0, 0x0,0, 8912, true,0,0x23,0),
                     new OSD_Interface.HOTKEY(9,"Timer (Pause/Continue)",0x0,0, 0x0,0, 8913, true,0,0x27,1),
                     new OSD_Interface.HOTKEY(10,"Timer (Start/Reset)",0x0,0, 0x0,0, 8914, true,0,0x26,0),
                     new OSD_Interface.HOTKEY(11,"Picture Mode (FPS)",0x0,0, 0x0,0,     8916, true,0,0x2C,1),
                     new OSD_Interface.HOTKEY(12,"Picture Mode (MOBA)",0x0,0, 0x0,0,    8906, true,0,0x2C,2),
                     new OSD_Interface.HOTKEY(13,"Picture Mode (RPG)",0x0,0, 0x0,0,      8917, true,0,0x2C,3),
                     new OSD_Interface.HOTKEY(14,"Picture Mode (Racing)",0x0,0, 0x0,0,   8922, true,0,0x2C,4),
                     new OSD_Interface.HOTKEY(15,"Picture Mode (Movie)",0x0,0, 0x0,0,    8918, true,0,0x2C,5),
                     new OSD_Interface.HOTKEY(16,"Picture Mode (Reader)",0x0,0, 0x0,0,   8919, true,0,0x2C,6),
                     new OSD_Interface.HOTKEY(17,"Picture Mode (Standard)",0x0,0, 0x0,0,8920, true,0,0x2C,0),
                     new OSD_Interface.HOTKEY(18,"Picture Mode (sRGB)",0x0,0, 0x0,0,    8921, true,0,0x2C,7),
                     new OSD_Interface.HOTKEY(19,"Input",0x0,0, 0x0,0,                      8923, true,0,0x2D,0),
                     new OSD_Interface.HOTKEY(20,"Night Vision",0x0,0, 0x0,0, 8826, true,0,0x49,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0),
                     new OSD_Interface.HOTKEY(-1,"",0x0,0, 0x0,0, 8999, true,0,0,0)
            },
        };

        #endregion






        #region Hot Key VK List


        /// <summary>
        /// Table of positions to keys: id is the combo index and key_value is the Windows
        /// virtual-key code. Digits and letters use their ASCII codes, so key 7 is 0x37 and A is
        /// 0x41, while the punctuation keys use the OEM codes 0xBA to 0xDE. GetMonitorAllInfo
        /// copies every entry into VK_ALL each time it runs.
        /// </summary>
        public static OSD_Interface.VK[] vk_key = new VK[47] 
        {
            new VK(0,"0",0x30),
            new VK(1,"1",0x31),
            new VK(2,"2",0x32),
            new VK(3,"3",0x33),
            new VK(4,"4",0x34),
            new VK(5,"5",0x35),
            new VK(6,"6",0x36),
            new VK(7,"7",0x37),
            new VK(8,"8",0x38),
            new VK(9,"9",0x39),
            new VK(10,"A",0x41),
            new VK(11,"B",0x42),
            new VK(12,"C",0x43),
            new VK(13,"D",0x44),
            new VK(14,"E",0x45),
            new VK(15,"F",0x46),
            new VK(16,"G",0x47),
            new VK(17,"H",0x48),
            new VK(18,"I",0x49),
            new VK(19,"J",0x4A),
            new VK(20,"K",0x4B),
            new VK(21,"L",0x4C),
            new VK(22,"M",0x4D),
            new VK(23,"N",0x4E),
            new VK(24,"O",0x4F),
            new VK(25,"P",0x50),
            new VK(26,"Q",0x51),
            new VK(27,"R",0x52),
            new VK(28,"S",0x53),
            new VK(29,"T",0x54),
            new VK(30,"U",0x55),
            new VK(31,"V",0x56),
            new VK(32,"W",0x57),
            new VK(33,"X",0x58),
            new VK(34,"Y",0x59),
            new VK(35,"Z",0x5A),
            new VK(36,";:",0xBA),
            new VK(37,"=+",0xBB),
            new VK(38,",<",0xBC),
            new VK(39,"-_",0xBD),
            new VK(40,".>",0xBE),
            new VK(41,"/?",0xBF),
            new VK(42,"`~",0xC0),
            new VK(43,"[{",0xDB),
            new VK(44,"|",0xDC),
            new VK(45,"}]",0xDD),
            new VK(46,"'",0xDE)
        };



        #endregion





        #region Control Class Default



        /// <summary>
        /// Modifier choices for RegisterHotKey: ALT is 1, CTRL 2 and SHIFT 4, and combinations are
        /// their bitwise OR. So ALT+CTRL is 1|2 = 3, CTRL+SHIFT is 2|4 = 6 and ALT+CTRL+SHIFT is 7.
        /// The seven rows cover every non-empty combination, so no entry has mask 0.
        /// </summary>
        public static OSD_Interface.CTRL[] ctrl_key = new CTRL[7]
        {
            new CTRL(0,"ALT",0x0001),
            new CTRL(1,"CTRL",0x0002),
            new CTRL(2,"SHIFT",0x0004),
            new CTRL(3,"ALT+CTRL",0x0003),
            new CTRL(4,"ALT+SHIFT",0x0005),
            new CTRL(5,"CTRL+SHIFT",0x0006),
            new CTRL(6,"ALT+CTRL+SHIFT",0x0007)
        };


        #endregion






        #region Monitor Data Init Struc



        public int Crosshair_Index
        {
            get;
            set;
        }



        /// <summary>
        /// 用系統方式執行外部程式 
        /// </summary>
        /// <param name="name">  外部執行檔名</param>
        /// <param name="arg">   参數</param>

        public static bool RunProcess(string name, string arg)
        {
            using System.Diagnostics.Process proc = new System.Diagnostics.Process();
            // Starts name with arg directly, without the shell and without a window. It waits 100
            // ms and returns true, without waiting for the process to end and without checking its
            // exit. Process.Start throws when the file cannot be started, and that exception
            // reaches the caller. Disposing proc when the method returns releases only the local
            // Process object; it does not stop the program that was started.
            System.Diagnostics.ProcessStartInfo p = new System.Diagnostics.ProcessStartInfo();

            p.FileName = name;
            p.Arguments = arg;
            p.CreateNoWindow = true;
            p.UseShellExecute = false;
            p.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

            proc.StartInfo = p;
            proc.Start();
            Thread.Sleep(100);

            return true;
        }


        #endregion


        #region Background Read

        private int GetRefreshOn_Error;
        /// <summary>
        /// 系統間隔3秒停讀DDC需要的counter
        /// </summary>
        private int osd_counter;
        /// <summary>
        /// 系統間隔3秒停讀DDC需要的Thread
        /// </summary>
        private Thread BackgroundRead;
        /// <summary>
        /// 是否第一次讀取DDC
        /// </summary>
        public int globale_read;
        /// <summary>
        /// 設定鍵盤虛擬碼存放位置(vk_key)
        /// </summary>
        public uint hud_vk;
        /// <summary>
        /// 設定修飾鍵存放位置(ctrl)
        /// </summary>
        public uint hud_ctrl;

        private int extra_cmd;



        /// <summary>
        /// /定義一個讀取DDC用的Thread Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWork_Read(object sender, DoWorkEventArgs e)
        {

            for (int i = 0; i < MonitorDev.Count; i++)
            {
                Monitor_FillDDCBase(i, 0);
            }

        }

        /// <summary>
        /// /讀取DDC後需要的Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AfterWork_Read(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// 自訂碼功能 程式主體,負責各熱鍵資料寫入到螢幕裡
        /// </summary>
        /// <param name="id">功能分類,由Osd_interface.xaml.cs提供對應</param>
        /// <param name="cmd_value">選項值</param>
        /// <param name="title">輔助類別</param>
        /// <returns></returns>

        public byte SetHotKeyFun(int id, int cmd_value, string title)
        {
            
            // Runs one hotkey action on the monitor at Monitor_act_Index, then caches the result
            // in that monitor's DDCCI list. The switch on id reads the current setting where a
            // toggle or step needs it, then writes the new one. ret_tmp starts as cmd_value, so an
            // id without a case, or case 44, caches the incoming value. The switch on title picks
            // the ItemID to update. The returned byte is set_tmp, which cases 0xf0 to 0xf4, 45,
            // 55, 57 and 73 never set, so they return 0.
            ushort tmp;
            byte set_tmp = 0;
            
            // List indexing throws ArgumentOutOfRangeException when MonitorDev is empty or
            // Monitor_act_Index is past its end. GetMonitorFunc and SetMonitorFunc return early on
            // an empty list; this method has no such check.
            All_Monitor monitor = MonitorDev[Monitor_act_Index];//螢幕索引
            
            
            
            IntPtr m_hotkey_handle = monitor.m_handle;
            int ret_tmp = cmd_value;
            int type = 0;


            switch (id)
            {
                /* 0xF4 CHA Adapt*/
                case 0xf4:
                    // Selects page 1 and then page 2 before reading crosshair colour adapt, with
                    // 200 ms between page writes and before the read. The read chooses the
                    // opposite state, so the hotkey toggles. A reading of 0 switches it on and
                    // caches 1, and any other reading switches it off and caches 0. The title maps
                    // this to ItemID 0xb4 (180).
                    HDMI_DDC.SetPage(m_hotkey_handle , 1);
                    Thread.Sleep(200);
                    HDMI_DDC.SetPage(m_hotkey_handle, 2); //Set GP2 page 
                    Thread.Sleep(200);
                    ret_tmp = 1;
                    Thread.Sleep(200);
                    if (0 == HDMI_DDC.GetCrosshairColorAdaptOnOff(m_hotkey_handle))
                    {
                        Thread.Sleep(200);
                        HDMI_DDC.SetCrosshairColorAdaptOnOff(m_hotkey_handle, 1);
                        ret_tmp = 1;
                    }
                    else
                    {
                        Thread.Sleep(200);
                        HDMI_DDC.SetCrosshairColorAdaptOnOff(m_hotkey_handle, 0);
                        ret_tmp = 0;
                    }
                    break;

                /* 0xF3 Night Vision*/
                case 0xf3:
                    // Night vision works on page 1. When GetPage already reports 1, no page write
                    // is made; otherwise page 1 is written and 200 ms allowed. The ret_tmp set in
                    // this step is always replaced below. A reading of 0 switches night vision on
                    // and caches 1, and any other reading switches it off and caches 0.
                    if (1 == HDMI_DDC.GetPage(m_hotkey_handle))
                    {
                        ret_tmp = 0;
                    }
                    else
                    {
                        HDMI_DDC.SetPage(m_hotkey_handle, 1);
                        Thread.Sleep(200);
                        ret_tmp = 1;
                    }
                    Thread.Sleep(200);
                    if (0 == HDMI_DDC.GetNightVision(m_hotkey_handle))
                    {
                        Thread.Sleep(200);
                        HDMI_DDC.SetNightVisionON(m_hotkey_handle);
                        ret_tmp = 1;

                    }
                    else
                    {
                        Thread.Sleep(200);
                        HDMI_DDC.SetNightVisionOFF(m_hotkey_handle);
                        ret_tmp = 0;
                    }
                    break;

                /* 0xF2 Eagle eye*/
                case 0xf2:
                    // Eagle eye toggle on page 0. The page is written only when GetPage reports
                    // another value. A reading of 0 switches it on and caches 1, and any other
                    // reading switches it off and caches 0.
                    if (0 != HDMI_DDC.GetPage(m_hotkey_handle))
                    {
                        HDMI_DDC.SetPage(m_hotkey_handle, 0);
                        Thread.Sleep(200);
                    }
                    Thread.Sleep(200);
                    if (0 == HDMI_DDC.GetEagleEye(m_hotkey_handle))
                    {
                        Thread.Sleep(200);
                        HDMI_DDC.SetEagleEyeON(m_hotkey_handle);
                        ret_tmp = 1;

                    }
                    else
                    {
                        Thread.Sleep(200);
                        HDMI_DDC.SetEagleEyeOFF(m_hotkey_handle);
                        ret_tmp = 0;
                    }
                    break;

                /* 0xF1 Tactical HUD */

                case 0xf1:
                    // Tactical HUD toggle on page 1. HUD_SWITCH takes 5 to switch on and 0 to
                    // switch off, the same 5 that SetMonitorFunc case 146 substitutes for any
                    // positive value. Each switch write has a 300 ms pause before and after it.
                    // The title maps the cached 1 or 0 to ItemID 0xb1 (177).
                    if (1 != HDMI_DDC.GetPage(m_hotkey_handle))
                    {
                        HDMI_DDC.SetPage(m_hotkey_handle, 1);
                        Thread.Sleep(200);
                    }
                    Thread.Sleep(200);

                    if (0 == HDMI_DDC.Get_HUD_SWITCH(m_hotkey_handle))
                    {
                        Thread.Sleep(300);
                        HDMI_DDC.HUD_SWITCH(m_hotkey_handle, 5);
                        Thread.Sleep(300);
                        ret_tmp = 1;

                    }
                    else
                    {
                        Thread.Sleep(300);
                        HDMI_DDC.HUD_SWITCH(m_hotkey_handle, 0);
                        Thread.Sleep(300);
                        ret_tmp = 0;
                    }
                    break;

                /* 0xF0 HUD_EDIT */

                case 0xf0:
                    // Launches SelectXY.exe from the folder of the executing assembly and passes
                    // the monitor handle as decimal text. LastIndexOf plus Substring keep the
                    // trailing separator, so C:\App\Svr.dll becomes C:\App\SelectXY.exe. The
                    // process is not waited for. RunProcess returns after 100 ms and this case
                    // after another 200 ms, and a start failure throws out of SetHotKeyFun.
                    string app1 = Assembly.GetExecutingAssembly().Location;
                    int i1 = app1.LastIndexOf('\\');
                    string app = app1.Substring(0, i1 + 1) + "SelectXY.exe";
                    string hdlname = m_hotkey_handle.ToString();

                    OSD_Interface.RunProcess(app,hdlname);
                    Thread.Sleep(200);
                    break;



                /* 45 Input*/
                case 45:
                    // Input is written straight from cmd_value truncated to a byte, with no page
                    // change and no read. The Input rows in hotkey_type carry DDC_value 0. ret_tmp
                    // keeps cmd_value, and the title is not in the title switch, so nothing is
                    // cached.
                    HDMI_DDC.SetInput(m_hotkey_handle, (byte)cmd_value);
                    break;

                /* 160 Brightness */
                case 160: 
                    // Steps brightness by one within 0 to 100 on page 0. cmd_value 0 steps down
                    // and 1 steps up; any other value writes nothing and caches cmd_value. Down
                    // from 50 writes 49, down from 1 or 0 writes 0, and a reading above 100 is
                    // left alone. Up from 50 writes 51, and a reading of 99 or more writes 100,
                    // because tmp is first clamped to 99. The written value is returned and cached
                    // under 210.
                    HDMI_DDC.SetPage(m_hotkey_handle, 0);
                    Thread.Sleep(200);
                    if (cmd_value == 0)//down
                    {
                        tmp = HDMI_DDC.GetBrightness(m_hotkey_handle);
                        Thread.Sleep(200);
                        if (tmp <= 100)
                        {
                            if (tmp - 1 <= 0)
                            {
                                tmp = 1;
                            }
                            set_tmp = Convert.ToByte(tmp - 1);
                            cmd_value = set_tmp;
                            HDMI_DDC.SetBrightness(m_hotkey_handle, set_tmp);
                            ret_tmp = set_tmp;
                        }

                    }
                    else if (cmd_value == 1)//up
                    {
                        tmp = HDMI_DDC.GetBrightness(m_hotkey_handle);     //get
                        Thread.Sleep(200);
                        if (tmp + 1 > 100)
                        {
                            tmp = 99;
                        }
                        set_tmp = Convert.ToByte(tmp + 1);
                        cmd_value = set_tmp;
                        HDMI_DDC.SetBrightness(m_hotkey_handle, set_tmp);
                        ret_tmp = set_tmp;
                    }
                    break;
                 /* 161 Contrast */
                case 161:
                    // Uses the same one-step rule as brightness, with down clamped at 0 and up at
                    // 100. It makes no page selection and has no pauses, so it reads and writes on
                    // whatever page earlier calls left selected. The title is not in the title
                    // switch, so only the return value reports the new contrast.
                    if (cmd_value == 0)//down
                    {
                        tmp = HDMI_DDC.GetContrast(m_hotkey_handle);
                        if (tmp <= 100)
                        {
                            if (tmp - 1 <= 0)
                            {
                                tmp = 1;
                            }
                            set_tmp = Convert.ToByte(tmp - 1);
                            cmd_value = set_tmp;
                            HDMI_DDC.SetContrast(m_hotkey_handle, set_tmp);
                            ret_tmp = set_tmp;
                        }

                    }
                    else if (cmd_value == 1)//up
                    {
                        tmp = HDMI_DDC.GetContrast(m_hotkey_handle);     //get
                        if (tmp + 1 > 100)
                        {
                            tmp = 99;
                        }
                        set_tmp = Convert.ToByte(tmp + 1);
                        cmd_value = set_tmp;
                        HDMI_DDC.SetContrast(m_hotkey_handle, set_tmp);
                        ret_tmp = set_tmp;
                    }
                    break;
                /* 2 Black eQ*/
                case 2: 
                    // One-step change on page 0 with a smaller top. Down from 0 still writes 0,
                    // because tmp is raised to 1 first. Up clamps any reading above 15 to 15
                    // before adding one, so up from 10 writes 11 and up from 15 or 40 writes 16.
                    // Down has no upper check, so a reading above 256 makes Convert.ToByte throw
                    // OverflowException.
                    HDMI_DDC.SetPage(m_hotkey_handle, 0);
                    Thread.Sleep(200);
                    if (cmd_value == 0)//down
                    {
                        tmp = HDMI_DDC.GetBlackEQ(m_hotkey_handle);
                        Thread.Sleep(200);
                        if (tmp < 1)
                        {
                            tmp = 1;
                        }
                        set_tmp = Convert.ToByte(tmp - 1);
                        cmd_value = set_tmp;
                        HDMI_DDC.SetBlackEQ(m_hotkey_handle, set_tmp);
                        ret_tmp = set_tmp;
                    }
                    else if (cmd_value == 1)//up
                    {
                        tmp = HDMI_DDC.GetBlackEQ(m_hotkey_handle);     //get
                        Thread.Sleep(200);
                        if (tmp > 15)
                            tmp = 15;
                        set_tmp = Convert.ToByte(tmp + 1);
                        cmd_value = set_tmp;
                        HDMI_DDC.SetBlackEQ(m_hotkey_handle, set_tmp);
                        ret_tmp = set_tmp;
                    }
                    break;

                /* 10 AIM*/
                case 10: 
                    HDMI_DDC.SetPage(m_hotkey_handle, 0);
                    Thread.Sleep(200);

                    // Toggles the AIM stabilizer on page 0. Any nonzero reading switches it off
                    // and returns 0; a zero reading switches it on and returns 1. Convert.ToByte
                    // throws OverflowException if GetAIM reports more than 255. The result is
                    // cached under 0xb5 (181).
                    tmp = HDMI_DDC.GetAIM(m_hotkey_handle);
                    set_tmp = Convert.ToByte(tmp);
                    if (set_tmp != 0)
                        set_tmp = 0;
                    else
                        set_tmp = 1;

                    if (set_tmp == 0)
                    {
                        HDMI_DDC.SetAIMOFF(m_hotkey_handle);
                        ret_tmp = 0;
                    }

                    if (set_tmp == 1)
                    {
                        HDMI_DDC.SetAIMON(m_hotkey_handle);
                        ret_tmp = 1;
                    }
                    break;

                /* 55 CrosHair */
                case 55:
                    HDMI_DDC.SetPage(m_hotkey_handle, 0);
                    Thread.Sleep(200);

                    // Toggles the crosshair on page 0. When the reading is 0, the style to restore
                    // comes from current_crosshair_index, which Monitor_FillDDCBase2 copies from
                    // the monitor. A stored 0 or a value above 4 becomes 1, so a stored 3 writes 3
                    // and a stored 7 writes 1. Any nonzero reading writes 0. The written style is
                    // cached under 0xb3 (179), but set_tmp stays 0.
                    tmp = HDMI_DDC.GetCrosshair(m_hotkey_handle);

                    if (tmp == 0)
                    {
                        
                        if (current_crosshair_index>4)
                        {
                            current_crosshair_index = 1;
                        }
                        if (current_crosshair_index == 0)
                        {
                            current_crosshair_index = 1;
                        }
                        tmp = (ushort)current_crosshair_index;
                        ret_tmp = tmp;
                    }
                    else
                    {
                        tmp = 0;
                        ret_tmp = 0;
                    }
                    HDMI_DDC.SetCrosshair(m_hotkey_handle, (byte)tmp);
                    break;

                /* 34 Fresh*/
                case 34: 
                    HDMI_DDC.SetPage(m_hotkey_handle, 0);
                    Thread.Sleep(200);
                    // Refresh display toggle on page 0. A reading of 0 switches it on and returns
                    // 1, and a reading of 1 switches it off and returns 0. Any other reading
                    // writes nothing, returns 0 and caches the incoming cmd_value. The first
                    // branch does not change tmp, so a single call can never take both branches.
                    tmp = HDMI_DDC.GetRefreshOnOff(m_hotkey_handle);
                    if (tmp == 0)
                    {
                        HDMI_DDC.SetRefreshON(m_hotkey_handle);
                        set_tmp = 1;
                        ret_tmp = 1;
                    }

                    if (tmp == 1)
                    {
                        HDMI_DDC.SetRefreshOFF(m_hotkey_handle);
                        set_tmp = 0;
                        ret_tmp = 0;
                    }

                    break;

                // 35 Timer
                case 35:
                    HDMI_DDC.SetPage(m_hotkey_handle, 0);
                    Thread.Sleep(200);
                    // Clears the timer value to 0,0 before switching the timer off. It returns 0
                    // and caches 0 under 0xb8 (184) through the Timer (OFF) title.
                    HDMI_DDC.SetGamingTimer(m_hotkey_handle, 0x00, 0x00);// 7/8 setting counter 
                    HDMI_DDC.SetGamingTimerOFF(m_hotkey_handle);
                    ret_tmp = 0;
                    set_tmp = 0;

                    break;

                // 39 Game Timer Pause/Continue
                case 39:
                    HDMI_DDC.SetPage(m_hotkey_handle, 0);
                    Thread.Sleep(200);
                    // Pause and continue toggle on page 0. A reading of 0 continues the timer and
                    // returns 1; any other reading pauses it and returns 0. The title is not in
                    // the title switch, so the DDC cache is not updated.
                    tmp = HDMI_DDC.GetGameTimerPauseContinue(m_hotkey_handle);
                    if (tmp == 0)
                    {
                        HDMI_DDC.SetGamingTimerContinue(m_hotkey_handle);
                        cmd_value = 1;
                        set_tmp = 1;
                        ret_tmp = 1;
                    }
                    else
                    {
                        HDMI_DDC.SetGamingTimerPause(m_hotkey_handle);
                        cmd_value = 0;
                        set_tmp = 0;
                        ret_tmp = 0;
                    }
                    break;

                //38 Game Timer Start/Reset ，Up/Down
                case 38:
                    HDMI_DDC.SetPage(m_hotkey_handle, 0);
                    Thread.Sleep(200);
                    // Start/Reset follows game_timer_up_down, where 1 counts up from zero and 2
                    // counts down. When GetTimer_UP_DOWN reads 0, the direction command is sent at
                    // once. Otherwise the timer is paused, reloaded and continued after another
                    // 200 ms. Any direction other than 1 or 2 is reset to 1. The return value is
                    // game_timer_up_down, so it is always 1 or 2, and the same number is cached
                    // under 184.
                    tmp = HDMI_DDC.GetTimer_UP_DOWN(m_hotkey_handle);//ddc1
                    Thread.Sleep(200);
                    if (tmp == 0)
                    {
                        if (game_timer_up_down == 1)
                        {
                            game_timer_up_down = 1;
                            HDMI_DDC.SetGamingTimer(m_hotkey_handle, 0x00, 0x00);// 7/8 setting counter 
                            HDMI_DDC.SetGamingTimerUP(m_hotkey_handle);
                            Thread.Sleep(200);
                            ret_tmp = 1;
                        }
                        else if (game_timer_up_down == 2)
                        {
                            // This branch counts down without sending a start value, so it uses
                            // whatever value the monitor already holds. The game_H_value and
                            // game_L_value reload happens only in the paused branch below.
                            HDMI_DDC.SetGamingTimerDOWN(m_hotkey_handle);
                            Thread.Sleep(200);
                            ret_tmp = 2;
                        }
                        else
                        {
                            HDMI_DDC.SetGamingTimer(m_hotkey_handle, 0x00, 0x00);// 7/8 setting counter 
                            game_timer_up_down = 1;
                            HDMI_DDC.SetGamingTimerUP(m_hotkey_handle);
                            ret_tmp = 1;
                        }
                    }
                    else
                    {
                        HDMI_DDC.SetGamingTimerPause(m_hotkey_handle);
                        Thread.Sleep(200);
                        if (game_timer_up_down == 2)
                        {
                            // Example: after SetMonitorFunc(38, 786), which is 0x0312,
                            // game_H_value is 0x03 and game_L_value is 0x12, and this reload
                            // writes those two bytes before counting down.
                            HDMI_DDC.SetGamingTimer(m_hotkey_handle, game_H_value, game_L_value);
                            HDMI_DDC.SetGamingTimerDOWN(m_hotkey_handle);
                            ret_tmp = 2;
                        }
                        else
                        {
                            game_timer_up_down = 1;
                            HDMI_DDC.SetGamingTimer(m_hotkey_handle, 0x00, 0x00);// 7/8 setting counter 
                            HDMI_DDC.SetGamingTimerUP(m_hotkey_handle);
                            ret_tmp = 1;
                        }
                        Thread.Sleep(200);
                        HDMI_DDC.SetGamingTimerContinue(m_hotkey_handle);
                    }
                    set_tmp = Convert.ToByte(game_timer_up_down);

                    break;


                /* 57 EagleEye*/
                case 57: 
                    // Eagle eye toggle without any page change, unlike case 0xf2. A reading of
                    // exactly 1 switches it off and caches 0, and any other reading switches it on
                    // and caches 1.
                    if (HDMI_DDC.GetEagleEye(m_hotkey_handle) == 1)
                    {
                        HDMI_DDC.SetEagleEyeOFF(m_hotkey_handle);
                        ret_tmp = 0;
                    }
                    else
                    {
                        HDMI_DDC.SetEagleEyeON(m_hotkey_handle);
                        ret_tmp = 1;
                    }

                    break;
                /* 73 Night Vision*/
                case 73:  
                    // Night vision toggle without any page change, unlike case 0xf3. A reading of
                    // exactly 1 switches it off, and any other reading switches it on.
                    if (HDMI_DDC.GetNightVision(m_hotkey_handle) == 1)
                    {
                        HDMI_DDC.SetNightVisionOFF(m_hotkey_handle);
                        ret_tmp = 1;
                    }
                    else
                    {
                        HDMI_DDC.SetNightVisionON(m_hotkey_handle);
                        ret_tmp = 1;
                    }

                    break;
                /* 44 Picture Mode */
                case 44:break;

            }

            // Maps the hotkey title to the DDCBase2 ItemID whose cached value should change. Both
            // Timer titles share 0xb8 (184), and both Brightness titles share 0xd2 (210). Titles
            // are matched exactly and case-sensitively. An unlisted title, such as Contrast +,
            // leaves type 0, which no DDCBase2 entry has.
            switch (title)
            {
                
                case "Timer (Start/Reset)":
                case "Timer (OFF)":
                    type = 0xb8;
                    break;
                case "Refresh Rate (ON/OFF)":
                    type = 0xb7;
                    break;
                case "Crosshair (ON/OFF)":
                    type = 0xb3;
                    break;
                case "AIM Stabilizer (ON/OFF)":
                    type = 0xb5;
                    break;
                case "Brightness +":
                case "Brightness -":
                    type = 0xd2;
                    break;
                case "Tactical HUD (ON/OFF)":
                    type = 0xb1;
                    break;
                    
                case "Crosshair Color Adapt (ON/OFF)":
                    type = 0xb4;
                    break;
            }

            

            // When monitor_ddc is still null, only the write-back below happens. Otherwise only
            // the first entry whose ItemID equals type receives ret_tmp, and the loop stops there.
            if (null != monitor.monitor_ddc)
            {
                for (int i = 0; i < monitor.monitor_ddc.Count; i++)
                {
                    
                    if (monitor.monitor_ddc[i].ItemID == type)
                    {
                        
                        // DDCCI is a struct, so the element is copied out, changed and stored
                        // back. Assigning to monitor.monitor_ddc[i].current directly does not
                        // compile. The list object is shared with the MonitorDev entry, so the
                        // change is visible there even before the write-back below.
                        DDCCI ddc = monitor.monitor_ddc[i];
                        ddc.current = ret_tmp;
                        monitor.monitor_ddc[i] = ddc;
                        break;
                    }

                }
            }
           
            
         
            // All_Monitor is a struct and monitor is a copy. Without this write-back, changes to its
            // value fields would be lost.
            MonitorDev[Monitor_act_Index] = monitor;
            return set_tmp;
        }

        #endregion


        #region Get Setting Method


        /// <summary>
        /// Get Monitor Value
        /// </summary>
        /// <param name="id">功能分類</param>
        /// <returns></returns>
        public string GetMonitorFunc(int id)
        {
            // Returns a value of the monitor at Monitor_act_Index as text. Ids 0xa0 to 0xa3 return
            // stored model strings without DDC traffic, the other listed ids return an HDMI_DDC
            // reading in decimal, and any other id returns "0". An empty MonitorDev returns an
            // empty string, but an index past the end still throws. No page is set here; case 0x90
            // returns what GetPage reports.
            if (MonitorDev.Count == 0)
                return "";
            All_Monitor monitor = MonitorDev[Monitor_act_Index];//螢幕索引

            IntPtr m_handle = monitor.m_handle;
            int ret_tmp = 0;
            switch(id)
            {
                case 0xa0: //model name
                    return monitor.model_name_extra;

                case 0xa1://model description
                    return monitor.model_description;

                case 0xa2://resolution
                    return monitor.resolution;

                case 0xa3://refresh rate
                    return monitor.HZ;
                

                case 0xd6://GetLowBlueLight
                    ret_tmp = HDMI_DDC.GetLowBlueLight(m_handle);
                    break;

                case 0xd5://GetSharpness
                    ret_tmp = HDMI_DDC.GetSharpness(m_handle);
                    break;

                case 0xd4://Color vib
                    ret_tmp = HDMI_DDC.GetColorVibrance(m_handle);
                    break;

                case 0xd3://contrast
                    ret_tmp = HDMI_DDC.GetContrast(m_handle);
                    break;

                case 0xd2://brightness
                    ret_tmp = HDMI_DDC.GetBrightness(m_handle);     //get
                    break;

                case 0xd1://GetColorTemperature
                    ret_tmp = HDMI_DDC.GetColorTemperature(m_handle);
                    break;

                case 0xd0://GetPictureMode
                    ret_tmp = HDMI_DDC.GetPictureMode(m_handle);
                    break;

                case 0x9c://GetOLEDCareAPLStabilzeOnOff
                    ret_tmp = HDMI_DDC.GetOLEDCareAPLStabilzeOnOff(m_handle);//GetOLEDCareAPLStabilzeOnOff
                    break;

                case 0x9b://GetOLEDCareCornerDimOnOff
                    ret_tmp = HDMI_DDC.GetOLEDCareCornerDimOnOff(m_handle);//GetOLEDCareCornerDimOnOff
                    break;

                case 0x9a://GetOLEDCareSubLogoDimOnOff
                    ret_tmp = HDMI_DDC.GetOLEDCareSubLogoDimOnOff(m_handle);
                    break;

                case 0x99://GetOLEDCarePixelShiftOnOff
                    ret_tmp = HDMI_DDC.GetOLEDCarePixelShiftOnOff(m_handle);//GetOLEDCarePixelShiftOnOff
                    break;

                case 0x98://GetOLEDCareStaticControlOnOff
                    ret_tmp = HDMI_DDC.GetOLEDCareStaticControlOnOff(m_handle);//GetOLEDCareStaticControlOnOff
                    break;

                case 0x97://GetOLEDCarePixelCleanStartOnOff
                    ret_tmp = HDMI_DDC.GetOLEDCarePixelCleanStartOnOff(m_handle);//GetOLEDCarePixelCleanStartOnOff
                    break;

                case 0x96://GetOLEDCareAutoAwakeOnOff
                    ret_tmp = HDMI_DDC.GetOLEDCareAutoAwakeOnOff(m_handle);//GetOLEDCareAutoAwakeOnOff
                    break;

                case 0x95://GetPrivacyAlert
                    ret_tmp = HDMI_DDC.GetPrivacyAlert(m_handle);//GetPrivacyAlert
                    break;

                case 0x94://GetEyeCareReminderOnOff
                    ret_tmp = HDMI_DDC.GetEyeCareReminderOnOff(m_handle);//GetEyeCareReminderOnOff
                    break;

                case 0x93://GetCrosshairColorAdaptOnOff
                    ret_tmp = HDMI_DDC.GetCrosshairColorAdaptOnOff(m_handle);//GetCrosshairColorAdaptOnOff
                    break;

                case 0x92://GetHUD_SWITCH
                    ret_tmp = HDMI_DDC.Get_HUD_SWITCH(m_handle);
                    break;

                case 0x91://GetOverlayTRANSPARENCY
                    ret_tmp = HDMI_DDC.GetOverlayTRANSPARENCY(m_handle);//GetOverlayTRANSPARENCY
                    break;

                case 0x90://GetPage
                    ret_tmp = HDMI_DDC.GetPage(m_handle);
                    break;

                case 0x02: //BlackEQ*/   
                    ret_tmp = HDMI_DDC.GetBlackEQ(m_handle);
                    break;
                
            }
            return ret_tmp.ToString();
        }

        #endregion

        #region Set Setting Method


        /// <summary>
        /// Set Monitor Function Value 
        /// </summary>
        /// <param name="id"> 功能分類</param>
        /// <param name="cmd_value">寫入的值</param>
        public void SetMonitorFunc(int id, int cmd_value)
        {
            // Writes one setting to the monitor at Monitor_act_Index. It does no read-back,
            // returns nothing, ignores HDMI_DDC results and leaves the cached DDCCI list
            // unchanged. Most cases send only the low byte of cmd_value, so 300 arrives as 44.
            // Cases 38 and 185 send the low two bytes as a pair. Ids 4, 5, 6, 158 and 159 and any
            // unlisted id do nothing. A case that only accepts certain values sends nothing for
            // other values.
            if (MonitorDev.Count == 0)
                return;
            IntPtr m_handle = MonitorDev[Monitor_act_Index].m_handle;

            byte tmp = (byte)cmd_value;

            // Splits cmd_value into its high and low bytes. For example, 786 is 0x0312, which
            // gives ddc_value1 = 3 and ddc_value2 = 18 (0x12). Bits above 15 are dropped.
            byte ddc_value1 = (byte)((cmd_value >> 8) & 0xff);//FRESH VALUE
            byte ddc_value2 = (byte)((cmd_value >> 0) & 0xff);//FRESH VALUE

            switch(id)
            {
                /* 2 Black EQ*/  
                case 2:
                    HDMI_DDC.SetBlackEQ(m_handle, tmp);
                    
                    break;
                /* 3 Color Temp*/
                case 3: 
                    // The low byte is sent unchecked. DDCBase2 lists 0 to 3 for Color Temperature,
                    // but nothing here keeps the value inside that range.
                    HDMI_DDC.SetColorTemperature(m_handle, tmp);
                    break;
                case 4:
                case 5:
                case 6:
                    break;
                /* 7 Gamma*/
                case 7:
                    HDMI_DDC.SetGamma(m_handle, tmp);
                    break;
                /* 8 Color Vibrance */
                case 8:
                    HDMI_DDC.SetColorVibrance(m_handle, tmp);
                    break;
                /* 9 Over Drive */
                case 9:
                    HDMI_DDC.SetOverDrive(m_handle, tmp);
                    break;
                /* 10 AIM */
                case 10:
                    if (tmp == 0)
                    {
                        HDMI_DDC.SetAIMOFF(m_handle);
                        
                    }

                    if (tmp == 1)
                    {
                        HDMI_DDC.SetAIMON(m_handle);
                        
                    }

                    break;
                /* 11 Low Blue Light*/
                case 11:
                    HDMI_DDC.SetLowBlueLight(m_handle, tmp);
                    break;
                /* 12 FreeSync*/
                case 12:
                    // Only 0 and 1 act: 0 calls SetFreeSyncOFF and 1 calls SetFreeSyncON. Any
                    // other value sends nothing, and the same pattern applies to the AIM, Refresh
                    // and pause/continue cases.
                    if (tmp == 0)
                    {
                        HDMI_DDC.SetFreeSyncOFF(m_handle);
                    }

                    if (tmp == 1)
                    {
                        HDMI_DDC.SetFreeSyncON(m_handle);
                    }
                    break;
                /* 13 Super Resolution */
                case 13:
                    HDMI_DDC.SetSuperResolution(m_handle, tmp);
                    break;

                /* 34 Refresh */
                case 34:    
                    if (tmp == 1)
                    {
                        HDMI_DDC.SetRefreshON(m_handle);
                        
                    }

                    if (tmp == 0)
                    {
                        HDMI_DDC.SetRefreshOFF(m_handle);
                        
                    }
                    break;
                /* 38 Game Timer Start*/
                case 38:  
                    // Saves the start value before writing it. A later Start/Reset hotkey in
                    // direction 2 then reloads these same two bytes in SetHotKeyFun case 38.
                    game_H_value = ddc_value1;
                    game_L_value = ddc_value2;
                    HDMI_DDC.SetGamingTimer(m_handle, ddc_value1, ddc_value2);// 7/8 setting counter 
                    break;

                /* 39 Game Timer Pause/Continue*/
                case 39: 
                    if (tmp == 1)
                    {
                        HDMI_DDC.SetGamingTimerContinue(m_handle);
                    }

                    if (tmp == 0)
                    {
                        HDMI_DDC.SetGamingTimerPause(m_handle);
                    }
                    break;
                /* 43 Infomation Location*/
                case 43: 
                    // Values 0 to 5 select left top, left centre, left bottom, right top, right
                    // centre and right bottom, in that order. Any other value sends nothing.
                    if (tmp == 5)
                    {
                        HDMI_DDC.SetInfoLocationRightBottom(m_handle);
                    }

                    if (tmp == 4)
                    {
                        HDMI_DDC.SetInfoLocationRightCenter(m_handle);
                    }

                    if (tmp == 3)
                    {
                        HDMI_DDC.SetInfoLocationRightTop(m_handle);
                    }

                    if (tmp == 2)
                    {
                        HDMI_DDC.SetInfoLocationLeftBottom(m_handle);
                    }

                    if (tmp == 1)
                    {
                        HDMI_DDC.SetInfoLocationLeftCenter(m_handle);
                    }

                    if (tmp == 0)
                    {
                        HDMI_DDC.SetInfoLocationLeftTop(m_handle);
                    }
                    break;

                /* 44 Picture Mode */
                case 44:  
                    // Picture mode set through id 44 waits 3 s after the write and blocks the
                    // calling thread. Id 157 makes the same call without the wait.
                    HDMI_DDC.SetPictureMode(m_handle, tmp);
                    Thread.Sleep(3000);
                    break;

                /* 45 Input */
                case 45:  
                    HDMI_DDC.SetInput(m_handle, tmp);
                    break;

                /* 47 OSD Transparency */
                case 47:  
                    // Values pass through unchecked. DDCBase2 gives OSD Transparency 1 to 5 and
                    // Display Time 0 to 5.
                    HDMI_DDC.SetOSDTrans(m_handle, tmp);
                    break;

                case 48:
                    HDMI_DDC.SetOSDDisplayTime(m_handle, tmp);
                    break;

                // Writes the crosshair style directly, including 0 for off, and does not update
                // current_crosshair_index. The next crosshair hotkey still restores the index last
                // read by Monitor_FillDDCBase2.
                case 55:
                    HDMI_DDC.SetCrosshair(m_handle, tmp);
                    break;

                /* 0xa2 Sharpness */
                case 162:
                    HDMI_DDC.SetSharpness(m_handle, tmp);
                    break;

                /* 0xa1 Contrast */
                case 161:
                    HDMI_DDC.SetContrast(m_handle, tmp);
                    break;

                /* 0xa0 Brightness */
                case 160:
                    HDMI_DDC.SetBrightness(m_handle, tmp);
                    break;

                /* 0x9d Picture Mode */
                case 157:
                    HDMI_DDC.SetPictureMode(m_handle, tmp);
                    break;

                /* 0x9c APL Stabilize */
                case 156:
                    HDMI_DDC.SetOLEDCareAPLStabilzeOnOff(m_handle, tmp);
                    break;

                /* 0x9b Corner Dim */
                case 155:
                    HDMI_DDC.SetOLEDCareCornerDimOnOff(m_handle, tmp);
                    break;

                /* 0x9a Sub-Logo Dim */
                case 154:
                    HDMI_DDC.SetOLEDCareSubLogoDimOnOff(m_handle, tmp);
                    break;

                /* 0x99 Pixel Shift */
                case 153:
                    HDMI_DDC.SetOLEDCarePixelShiftOnOff(m_handle, tmp);
                    break;

                /* 0x98 Static Control */
                case 152:
                    HDMI_DDC.SetOLEDCareStaticControlOnOff(m_handle, tmp);
                    break;

                /* 0x97 Pixel Clean */
                case 151:
                    HDMI_DDC.SetOLEDCarePixelCleanStartOnOff(m_handle, tmp);
                    break;

                /* 0x96 Auto Awake */
                case 150:
                    // Enabling auto awake first switches the AI sensor on, and privacy alert and
                    // eye-care reminder below do the same. In every case there is a 300 ms wait
                    // before the feature write. Disabling leaves the sensor setting as it is but
                    // still waits.
                    if (tmp == 1)
                    {
                        HDMI_DDC.SetAISensorOnOff(m_handle, 1);
                    }
                    Thread.Sleep(300);
                    HDMI_DDC.SetOLEDCareAutoAwakeOnOff(m_handle, tmp);
                    break;

                /* 0x95 Privacy Alert */
                case 149:
                    if (tmp == 1)
                    {
                        HDMI_DDC.SetAISensorOnOff(m_handle, 1);
                    }
                    Thread.Sleep(300);
                    HDMI_DDC.SetPrivacyAlert(m_handle, tmp);
                    break;

                /* 0x94 EyeCare Reminder */
                case 148:
                    if (tmp == 1)
                    {
                        HDMI_DDC.SetAISensorOnOff(m_handle, 1);
                    }
                    Thread.Sleep(300);
                    HDMI_DDC.SetEyeCareReminderOnOff(m_handle, tmp);
                    break;

                /* 0x93 Crosshair Color Adapt */
                case 147:
                    HDMI_DDC.SetCrosshairColorAdaptOnOff(m_handle, tmp);
                    break;

                /* 0x92 Tactical HUD*/
                case 146:
                    // Any nonzero value becomes 5, the same on value that SetHotKeyFun case 0xf1
                    // uses, and 0 stays 0. tmp is a byte, so the test is true for every value
                    // except 0.
                    if (tmp>0)
                       tmp=5;
                    HDMI_DDC.HUD_SWITCH(m_handle, tmp);
                    break;

                /* 0x91 Overlay Transparency */
                case 145:
                    HDMI_DDC.SetOverlayTRANSPARENCY(m_handle, tmp);
                    break;

                /* 0x90 Page */
                case 144:
                    // Writes the page that SetHotKeyFun cases otherwise choose for themselves.
                    // GetMonitorFunc and SetMonitorFunc never change the page, so their other ids
                    // act on the page set last, here or by a hotkey.
                    HDMI_DDC.SetPage(m_handle, tmp);
                    break;

                /* 0xb8 */
                case 184:
                    // 0 calls SetGamingTimerOFF, 1 calls SetGamingTimerUP and 2 calls
                    // SetGamingTimerDOWN; other values send nothing. Unlike SetHotKeyFun case 38,
                    // this does not change game_timer_up_down, so a later Start/Reset hotkey keeps
                    // its earlier direction.
                    if (tmp == 0)
                    {
                        HDMI_DDC.SetGamingTimerOFF(m_handle);
                    }

                    if (tmp == 1)
                    {
                        HDMI_DDC.SetGamingTimerUP(m_handle);
                    }

                    if (tmp == 2)
                    {
                        HDMI_DDC.SetGamingTimerDOWN(m_handle);
                    }
                    break;

                /* 0xb9 Timer Set*/
                case 185:
                    // Uses the same byte split as case 38, but game_H_value and game_L_value are
                    // not updated. A Start/Reset hotkey in direction 2 still reloads the value
                    // last set through case 38.
                    HDMI_DDC.SetGamingTimer(m_handle, ddc_value1, ddc_value2);// 7/8 setting counter 
                    break;

                case 158:
                    
                    break;

                case 159:
                   
                    break;
            }

        }

        #endregion

        #region DDCBase2 Background Read
        /// <summary>
        /// 後台更新所有資料
        /// </summary>
        /// <param name="index"></param>
        /// <param name="action"></param>
        public void Monitor_FillDDCBase2(int index, int action)
        {
            
            // index must be a valid MonitorDev position, or the indexer throws. Each pass makes
            // one bulk read with AssignValues_HDMI2 and copies its fields onto copies of the
            // DDCBase2 entries by title. Entries whose Selected is not 0 are skipped entirely, so
            // their DDC cache and hotkey list stay as they were.
            All_Monitor monitor = MonitorDev[index];
            
            if (monitor.Selected == 0)
            {
                // Reloads the hotkey list and its XML profile on every background refresh, and
                // stores the list in monitor.monitor_hotkey through the ref parameter.
                Hotkey2Monitor(ref monitor);
                
                // Every field copied in the loop below comes from this one UI_Value, so all the
                // cached values in a pass come from a single read of the monitor.
                HDMI_DDC.UI_Value data = HDMI_DDC.AssignValues_HDMI2(monitor.m_handle);

                int len = DDCBase2.Length;
                List<DDCCI> ddc_temp = new List<DDCCI>();

                // Builds a fresh list from the static DDCBase2 defaults. The entries are structs,
                // so the defaults are copied and never changed. Values are matched by exact title,
                // including the trailing space in "Seltevia Location " and the two spaces in "Game
                // Timer  O/U/D". An entry without a matching branch, such as "Picture Mode ",
                // keeps its default current. The new list replaces the old one, which drops any
                // values cached by SetHotKeyFun.
                for (int i = 0; i < len; i++)
                {

                    DDCCI tmp = DDCBase2[i];

                    if (tmp.title == "Static Control")
                        tmp.current = data.CurrentStaticControl;
                    if (tmp.title == "Pixel Shift")
                        tmp.current = data.CurrentPixelShift;
                    if (tmp.title == "Sub-Logo Dim")
                        tmp.current = data.CurrentSubLogoDim;
                    if (tmp.title == "Corner Dim")
                        tmp.current = data.CurrentConerDim;
                    if (tmp.title == "APL Stabilize")
                        tmp.current = data.CurrentAPLStabilize;
                    if (tmp.title == "Presence Privacy Protection")
                        tmp.current = data.CurrentPresentPrivacyProtection;
                    if (tmp.title == "Screen Privacy Alert")
                        tmp.current = data.CurrentScreenPrivacyAlert;
                    if (tmp.title == "EyeCare Reminder")
                        tmp.current = data.CurrentEyeCareReminder;
                    if (tmp.title == "Active Cloned View")
                        tmp.current = data.CurrentActiveClonedView;
                    if (tmp.title == "Overlay Transparency")
                        tmp.current = data.CurrentOverlayTrans;
                    if (tmp.title == "Adaptive Crosshair Color")
                        tmp.current = data.CurrentAdaptiveCrosshairColor;
                    if (tmp.title == "Brightness")
                        tmp.current = data.CurrentBrightness;
                    if (tmp.title == "Color Temperature")
                        tmp.current = data.CurrentColorTemperature;
                    if (tmp.title == "Seltevia Location ")
                        tmp.current = data.CurrentSelteviaLocation;
                    if (tmp.title == "Aimstabilizer")
                        tmp.current = data.CurrentAimstabilizer;
                    if (tmp.title == "OSD Transparency")
                        tmp.current = data.CurrentTrans;
                    if (tmp.title == "Color Vibrance")
                        tmp.current = data.CurrentColorVibrance;
                    if (tmp.title == "Display Time")
                        tmp.current = data.CurrentOSDDisplayTime;
                    if (tmp.title == "Sharpness")
                        tmp.current = data.CurrentSharpness;
                    if (tmp.title == "Low Blue Light")
                        tmp.current = data.CurrentLowBlueLight;
                    if (tmp.title == "Refresh")
                        tmp.current = data.CurrentRefreshOn;
                    if (tmp.title == "Game Timer  O/U/D")
                        tmp.current = data.CurrentGameTimer_On;

                    if (tmp.title == "Contrast")
                        tmp.current = data.CurrentContrast;
                    if (tmp.title == "Crosshair Index")
                    {
                        // Crosshair Index also updates current_crosshair_index. That is the style
                        // SetHotKeyFun case 55 restores when it switches the crosshair back on, so
                        // the hotkey follows the monitor's last reported style.
                        tmp.current = data.CurrentCrosshair;
                        current_crosshair_index = tmp.current;
                    }
                    if (tmp.title == "Game Timer Get")
                        tmp.current = data.CurrentGameTimer;

                    if (tmp.title == "Current Picture")
                        tmp.current = monitor.current_picture_mode;

                    ddc_temp.Add(tmp);
                }

                // monitor is a copy, so the list only reaches MonitorDev through the write-back below.
                // index must be a valid position in MonitorDev.
                monitor.monitor_ddc = ddc_temp;

                MonitorDev[index] = monitor;
            }            
        }

        public void Monitor_FillDDCBase(int index, int action)
        {
        }

        #endregion



        #region Key Init Backup

        /// <summary>
        /// 快速切換功能表結構
        /// </summary>
        public static Quick_Switch[,] Quick_Switch_Type = new Quick_Switch[,] {
            {/*type 0*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Low Blue Light",5,2),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",8,5),
            },

            {/*type 1*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Low Blue Light",5,2),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(8,"KVM+",11,8),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),

            },

            {/*type 2*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Volume",6,3),
                         new Quick_Switch(3,"Input",7,4),
                         new Quick_Switch(4,"Contrast",8,5),
                         new Quick_Switch(5,"Brightness",9,6),
                         new Quick_Switch(6,"Picture Mode",10,7),
                         new Quick_Switch(7,"KVM+",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",8,5),
            },

            {/*type 3*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Volume",6,3),
                         new Quick_Switch(3,"Audio",-1,9),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(8,"KVM+",11,8),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",8,5),
            },

            {/*type 4*/
                         new Quick_Switch(0,"Black eQualizer",4,1),
                         new Quick_Switch(1,"Volume",6,3),
                         new Quick_Switch(2,"Audio",-1,9),
                         new Quick_Switch(3,"Input",7,4),
                         new Quick_Switch(4,"Contrast",8,5),
                         new Quick_Switch(5,"Brightness",9,6),
                         new Quick_Switch(6,"Picture Mode",10,7),
                         new Quick_Switch(7,"KVM+",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",8,5),
            },

            {/*type 5*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Volume",6,3),
                         new Quick_Switch(3,"Input",7,4),
                         new Quick_Switch(4,"Contrast",8,5),
                         new Quick_Switch(5,"Brightness",9,6),
                         new Quick_Switch(6,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",8,5),
                         new Quick_Switch(-1,"",8,5)
            },

            {/*type 6*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,2),
                         new Quick_Switch(3,"Low Blue Light",5,3),
                         new Quick_Switch(4,"Volume",6,4),
                         new Quick_Switch(5,"Input",7,5),
                         new Quick_Switch(6,"Contrast",8,6),
                         new Quick_Switch(7,"Brightness",9,7),
                         new Quick_Switch(8,"Picture Mode",10,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),

            },

            {/*type 7*/
                         new Quick_Switch(0,"Black eQualizer",4,1),
                         new Quick_Switch(1,"Volume",6,3),
                         new Quick_Switch(2,"Audio",-1,9),
                         new Quick_Switch(3,"Input",7,4),
                         new Quick_Switch(4,"Contrast",8,5),
                         new Quick_Switch(5,"Brightness",9,6),
                         new Quick_Switch(6,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",8,5),
            },

            {/*type 8*/
                         new Quick_Switch(0,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Low Blue Light",5,2),
                         new Quick_Switch(1,"Volume",6,3),
                         new Quick_Switch(3,"Input",7,4),
                         new Quick_Switch(4,"Contrast",8,5),
                         new Quick_Switch(5,"Brightness",9,6),
                         new Quick_Switch(6,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",8,5),
            },

            {/*type 9*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Low Blue Light",5,2),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(8,"Crosshair",84,10),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),

            },

            {/*type 10*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Low Blue Light",5,2),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(8,"KVM+",11,8),
                         new Quick_Switch(9,"Eagle Eye",0x59,11),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
            },

            {/*type 11*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Low Blue Light",5,2),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(8,"KVM+",11,8),
                         new Quick_Switch(9,"Eagle Eye",0x59,11),
                         new Quick_Switch(10,"Night Vision",0x5a,12),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
            },

            {/*type 12*/
                         new Quick_Switch(0,"Black eQualizer",4,1),
                         new Quick_Switch(1,"Crosshair",84,10),
                         new Quick_Switch(2,"Volume",6,3),
                         new Quick_Switch(3,"Input",7,4),
                         new Quick_Switch(4,"Contrast",8,5),
                         new Quick_Switch(5,"Brightness",9,6),
                         new Quick_Switch(6,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),

            },

            {/*type 13*/
                         new Quick_Switch(0,"Black eQualizer",4,1),
                         new Quick_Switch(1,"Crosshair",84,10),
                         new Quick_Switch(2,"Low Blue Light",5,2),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",7,4),
            },

            {/*type 14*/
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Low Blue Light",5,2),
                         new Quick_Switch(4,"Volume",6,3),
                         new Quick_Switch(5,"Input",7,4),
                         new Quick_Switch(6,"Contrast",8,5),
                         new Quick_Switch(7,"Brightness",9,6),
                         new Quick_Switch(8,"Picture Mode",10,7),
                         new Quick_Switch(9,"KVM+",11,8),
                         new Quick_Switch(10,"Eagle Eye",0x59,11),
                         new Quick_Switch(11,"Night Vision",0x5a,12),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
            },

            {/*type 15*/
                         new Quick_Switch(0,"Ultra Clear",-1,13),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Audio",-1,9),
                         new Quick_Switch(5,"Input",7,4),
                         new Quick_Switch(6,"Contrast",8,5),
                         new Quick_Switch(7,"Brightness",9,6),
                         new Quick_Switch(8,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
            },

            {/*type 16*/
                         new Quick_Switch(0,"Ultra Clear",-1,13),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",6,3)
            },

            {//type 17
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Low Blue Light",5,2),
                         new Quick_Switch(4,"Volume",6,3),
                         new Quick_Switch(5,"Input",7,4),
                         new Quick_Switch(6,"Contrast",8,5),
                         new Quick_Switch(7,"Brightness",9,6),
                         new Quick_Switch(8,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
            },
            {//type 18
                         new Quick_Switch(0,"Ultra Clear",-1,13),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
            },
            {//type 19
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Low Blue Light",5,3),
                         new Quick_Switch(4,"Volume",6,3),
                         new Quick_Switch(5,"Input",7,4),
                         new Quick_Switch(6,"Contrast",8,5),
                         new Quick_Switch(7,"Brightness",9,6),
                         new Quick_Switch(8,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
            },
            {//type 20
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"AI Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Low Blue Light",5,2),
                         new Quick_Switch(4,"Volume",6,3),
                         new Quick_Switch(5,"Input",7,4),
                         new Quick_Switch(6,"Contrast",8,5),
                         new Quick_Switch(7,"Brightness",9,6),
                         new Quick_Switch(8,"Picture Mode",10,7),
                         new Quick_Switch(9,"Eagle Eye",89,11),
                         new Quick_Switch(10,"Night Vision",90,12),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4)
            },
            {//type 21
                         new Quick_Switch(0,"Aim Stabilizer",3,0),
                         new Quick_Switch(1,"AI Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Low Blue Light",5,2),
                         new Quick_Switch(4,"Volume",6,3),
                         new Quick_Switch(5,"Input",7,4),
                         new Quick_Switch(6,"Contrast",8,5),
                         new Quick_Switch(7,"Brightness",9,6),
                         new Quick_Switch(8,"Picture Mode",10,7),
                         new Quick_Switch(9,"Night Vision",90,12),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",6,3),
                         new Quick_Switch(-1,"",7,4),
                         new Quick_Switch(-1,"",7,4)
            },
            {//type 22
                         new Quick_Switch(0,"Ultra Clear",-1,13),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Input",7,4),
                         new Quick_Switch(5,"Contrast",8,5),
                         new Quick_Switch(6,"Brightness",9,6),
                         new Quick_Switch(7,"Picture Mode",10,7),
                         new Quick_Switch(8,"Eagle Eye",89,11),
                         new Quick_Switch(9,"Night Vision",90,12),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
            },
            {//type 23
                         new Quick_Switch(0,"Ultra Clear",-1,13),
                         new Quick_Switch(1,"Black eQualizer",4,1),
                         new Quick_Switch(2,"Crosshair",84,10),
                         new Quick_Switch(3,"Volume",6,3),
                         new Quick_Switch(4,"Audio",-1,9),
                         new Quick_Switch(5,"Input",7,4),
                         new Quick_Switch(6,"Contrast",8,5),
                         new Quick_Switch(7,"Brightness",9,6),
                         new Quick_Switch(8,"Picture Mode",10,7),
                         new Quick_Switch(-1,"",11,8),
                         new Quick_Switch(-1,"",3,0),
                         new Quick_Switch(-1,"",4,1),
                         new Quick_Switch(-1,"",5,2),
                         new Quick_Switch(-1,"",6,3),
            },
        };


        #endregion

        #region Enumeration Method

        /// <summary>
        /// 枚舉螢幕型號列表函式
        /// </summary>
        /// <returns></returns>

        public int GetMonitorAllInfo()
        {
            // Rebuilds MonitorDev from scratch, so DDC caches, hotkey lists and Selected flags
            // from earlier entries are lost. New entries have monitor_ddc null and HOTKEY_Type 0
            // until Monitor_FillDDCBase2 or Hotkey2Monitor_Load runs on them. The return value is
            // the number of matched monitors, and 0 means none matched.
            int i = 0;
            MonitorDev.Clear();//將目前的資訊清空
            // WindowsMonitor.GetMonitor_Array supplies the monitors that Windows reports. When it
            // returns none, MonitorDev stays empty, but the key tables below are still appended
            // and the method returns 0.
            List<WindowsMonitor.A_WinMonitor> winMonitors = WindowsMonitor.GetMonitor_Array();
            if (winMonitors.Count != 0)
            {

                for (int i0 = 0; i0 < winMonitors.Count; i0++)
                {
                    // Each Windows monitor is compared with every table row by exact product id.
                    // The first match adds one entry and stops the search, and a monitor without a
                    // matching row adds nothing. Two monitors of the same model give two entries,
                    // each with the hdl of its own winMonitors element.
                    for (int i1 = 0; i1 < hdmi_productid_model.Length; i1++)
                    {
                        if (winMonitors[i0].ModelName == hdmi_productid_model[i1].product_id)
                        {
                            All_Monitor tmp = new All_Monitor();
                            tmp.Soc_model = hdmi_productid_model[i1].model;
                            tmp.win_name = winMonitors[i0].ModelName;
                            tmp.Soc_ProductID = winMonitors[i0].ModelName;
                            tmp.model_name_extra = hdmi_productid_model[i1].model_name_extra;
                            tmp.model_description = hdmi_productid_model[i1].model_description;
                            tmp.resolution = hdmi_productid_model[i1].resolution;
                            tmp.HZ = hdmi_productid_model[i1].HZ;
                            tmp.m_handle = (IntPtr)winMonitors[i0].hdl;
                            tmp.ModelMapID = tmp.win_name;
                            // The quick-switch row is chosen by product id through
                            // QuickSWType_HDMI. FillQuickSW both stores the trimmed list in
                            // tmp.quick_sw through ref and returns it, so this assignment stores
                            // the same list a second time.
                            tmp.Quick_SW_Type = QuickSWType_HDMI(tmp.Soc_ProductID);//store type
                            tmp.quick_sw = FillQuickSW(ref tmp);
                            tmp.HW_PQ = hdmi_productid_model[i1].HW_PQ;
                            MonitorDev.Add(tmp);
                            break;
                        }
                    }

                    
                }
            }


            //HotKey init
            int len;
            // VK_ALL and CTRL_ALL are appended to and never cleared, so each call adds another 47
            // and 7 entries. The Map lookups return the first match, so the extra copies do not
            // change their results.
            len = vk_key.Length;
            for (i = 0; i < len; i++)
            {
                VK tmp = vk_key[i];
                VK_ALL.Add(tmp);
            }

            len = ctrl_key.Length;
            for (i = 0; i < len; i++)
            {
                CTRL tmp = ctrl_key[i];

                CTRL_ALL.Add(tmp);
            }




            
            if (MonitorDev.Count == 0)
                return 0; //無螢幕
            return MonitorDev.Count;
        }

        #endregion




        /// <summary>
        /// Windows取得螢幕解析度與更新率
        /// </summary>
        /// <param name="A_MonitorDev"></param>
        /// <returns></returns>
        public All_Monitor GetWindowsDisplay(All_Monitor A_MonitorDev)
        {
            // Returns a copy of A_MonitorDev whose mode list, current mode position and current
            // frequency come from the Windows display settings of the monitor whose hardware id
            // equals Soc_ProductID. Any exception inside the search is swallowed, and the method
            // returns whatever MonDev holds at that point.
            string tag_SN = null;
            All_Monitor MonDev = new All_Monitor();

            try
            {

                MonDev = A_MonitorDev;

                DISPLAY_DEVICE d1 = new DISPLAY_DEVICE();
                d1.cb = Marshal.SizeOf(d1);
                // The outer loop walks display adapters by index until EnumDisplayDevices fails.
                // Passing an adapter's DeviceName to the inner call lists the monitors attached to
                // that adapter. Win32 requires cb to hold the structure size before these calls,
                // which is why it is set from Marshal.SizeOf.
                for (uint id = 0; NativeMethods.EnumDisplayDevices(null, id, ref d1, 0); ++id)
                {
                    // Get the monitor for each adapter, the second call
                    // is EnumDisplayDevices
                    DISPLAY_DEVICE d2 = new DISPLAY_DEVICE();
                    d2.cb = Marshal.SizeOf(d2);
                    for (uint id2 = 0; NativeMethods.EnumDisplayDevices(d1.DeviceName, id2, ref d2, 0); ++id2)
                    {
                        bool active = Convert.ToBoolean(d2.StateFlags & DISPLAY_DEVICE_ACTIVE);
                        bool mirroring = Convert.ToBoolean(d2.StateFlags & DISPLAY_DEVICE_MIRRORING_DRIVER);
                        if (!active || mirroring)
                            continue;


                        string tmpstr = d2.DeviceID;
                        int pt = 0;

                        // For a DeviceID such as MONITOR\ABC1234\{...}\0001, Substring(8) drops
                        // the 8-character MONITOR\ prefix and Remove cuts at the next backslash,
                        // which leaves ABC1234. A DeviceID shorter than 8 characters, or one
                        // without a second backslash, throws and ends the whole search through the
                        // catch.
                        tmpstr = tmpstr.Substring(8);
                        pt = tmpstr.IndexOf("\\");
                        tmpstr = tmpstr.Remove(pt, tmpstr.Length - pt);
                        tag_SN = tmpstr;



                        Display_Model_Freq item = new Display_Model_Freq();
                        item.DisplayName = tag_SN; //SN
                        item.ddDeviceName = d1.DeviceName; //deviceMame
                        item.Res_Freq = new List<Resolution_Freq>();

                        int i0 = 0;
                        DEVMODE devMode = new DEVMODE();
                        int res = 0;
                        string text = "";
                        List<string> _list_ = new List<string>();
                        int i1 = 0;




                        // Enumerates the adapter's modes from 0 upward until EnumDisplaySettings
                        // returns 0. Modes are keyed by a text built from width, height, bit depth
                        // and frequency, and a repeat of those four numbers is dropped. Two modes
                        // that differ only in other DEVMODE fields therefore leave a single
                        // Resolution_Freq carrying the first mode number. Each new mode scans the
                        // whole list of keys.
                        do
                        {
                            res = NativeMethods.EnumDisplaySettings(d1.DeviceName, i0, ref devMode);
                            if (res != 0)
                            {// define the string value based on the DEVMODE values
                                text = string.Format("{0:d} x {1:d}, {2:d} bits {3:d}htz", devMode.dmPelsWidth, devMode.dmPelsHeight, devMode.dmBitsPerPel, devMode.dmDisplayFrequency);

                                int compare_equal = 0;
                                i1 = 0;
                                for (; i1 < _list_.Count; i1++)
                                {
                                    string k1 = _list_[i1];
                                    if (text == k1)
                                    {
                                        compare_equal = 1;
                                    }
                                }



                                if (compare_equal == 0)
                                {

                                    _list_.Add(text);

                                    Resolution_Freq freq_r = new Resolution_Freq();
                                    // iMode records the EnumDisplaySettings mode number i0. Once
                                    // duplicates are dropped, this can differ from the entry's
                                    // position in Res_Freq. For example, when mode 3 repeats mode
                                    // 1, mode 4 is stored at position 3 with iMode 4.
                                    freq_r.iMode = i0;
                                    freq_r.width = devMode.dmPelsWidth;
                                    freq_r.height = devMode.dmPelsHeight;
                                    freq_r.bit = devMode.dmBitsPerPel;
                                    freq_r.freq = devMode.dmDisplayFrequency;

                                    item.Res_Freq.Add(freq_r);
                                }
                            }
                            i0++;

                        } while (res != 0);
                        // At the end, Add another line for the current resolution and frequency      
                        // Current resolution
                        DEVMODE di = new DEVMODE();
                        int cmodeIndex = -1;
                        // Mode -1 (ENUM_CURRENT_SETTINGS) reads the mode d1 is using now.
                        if(NativeMethods.EnumDisplaySettings(d1.DeviceName, NativeMethods.ENUM_CURRENT_SETTINGS, ref di) != 0) //enum current display mode
                        {
                            
                            // The current mode is matched on the same four values. Its position in
                            // Res_Freq, not its mode number, becomes cmodeIndex, and cmodeIndex
                            // stays -1 when no entry matches.
                            for (int i3 = 0; i3 < item.Res_Freq.Count; i3++) //this_monitor.Res_Freq.Count max enum value
                            {
                                Resolution_Freq tmpfreq = item.Res_Freq[i3];

                                if (tmpfreq.bit == di.dmBitsPerPel && tmpfreq.freq == di.dmDisplayFrequency && tmpfreq.width == di.dmPelsWidth && tmpfreq.height == di.dmPelsHeight) //check frequency,resulution,pixel bits are same
                                {
                                    tmpfreq.iMode = i3;
                                    cmodeIndex = i3; //this_monitor.Res_Freq.Count max value (index max value)
                                    break;
                                }
                            }                       
                        }
                        item.Resolution_Index = cmodeIndex;

                        
                        // The first active, non-mirroring monitor whose id is Soc_ProductID is
                        // taken. When none has it, the input comes back unchanged.
                        if (item.DisplayName == A_MonitorDev.Soc_ProductID)
                        {
                            MonDev.SELTEVIAMonitorFreq = item;
                            MonDev.Resolution_Index = cmodeIndex;
                            // With cmodeIndex at -1, this indexer throws after the mode list and
                            // Resolution_Index -1 have already been stored in MonDev. The catch
                            // then returns MonDev in that state, with Current_Freq unchanged.
                            MonDev.Current_Freq = item.Res_Freq[cmodeIndex].freq;
                            return MonDev;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            catch
            {

            }

            // Reached when no monitor has a matching hardware id, or after a caught exception.
            // MonDev is then either A_MonitorDev unchanged or the partly filled copy described
            // above.
            return MonDev;

        }





        #region Key Hot init



        /// <summary>
        /// Hot Key註冊函示
        /// </summary>
        /// <param name="hWnd">此次呼叫函示之視窗</param>
        /// <param name="id">Hot Key ID</param>
        /// <param name="fsModifiers">控制(Ctrl,Alt, Shift)掛載碼</param>
        /// <param name="vk">虛擬碼</param>
        /// <returns></returns>
        public bool RegisterHotKey_SK(IntPtr hWnd, int id, uint fsModifiers, uint vk)
        {
            // Before registering, every reg_key record with the same id, modifiers and key is
            // unregistered and removed from the list, so registering an identical combination
            // again does not leave duplicate records. A record with the same id but a different
            // key combination stays in reg_key.
            int i;

            for (i = 0; i < reg_key.Count; i++)
            {
                if (reg_key[i].vk_key == vk && reg_key[i].ctrl == fsModifiers && reg_key[i].reg == id)//reg id and key and ctrl is same
                {
                    UnregisterHotKey(hWnd, reg_key[i].reg); // unregister
                    reg_key.Remove(reg_key[i]); // remove from list
                }
            }


            // When the system refuses the combination, for example because another application
            // holds it, nothing is recorded and false is returned.
            if (!RegisterHotKey(hWnd, id, fsModifiers, vk)) //register
                return false;
            REGKEY t = new REGKEY();
            t.ctrl = fsModifiers;
            t.vk_key = vk;
            t.reg = id;
            reg_key.Add(t);
            return true;

        }

        /// <summary>
        /// Hot Key解除註冊函示
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UnregisterHotKey_SK(IntPtr hWnd, int id)
        {
            // Always returns true, whatever Windows reports, and does not remove the id from
            // reg_key. Only RegisterHotKey_SK prunes that list.
            UnregisterHotKey(hWnd, id);

            return true;
        }



        /// <summary>
        /// 根據Control Key 掛載值定義ComboID
        /// </summary>
        /// <param name="ctrl"></param> Contorl Key掛載碼
        /// <returns></returns> 對應ComboID
        public int MapCtrl2ID(int ctrl)
        {
            // Linear search of CTRL_ALL by modifier mask, returning the combo id of the first
            // match. Mask 3 gives 3 and mask 6 gives 5. A mask with no entry returns 0, which is
            // also the id of ALT; that includes mask 0, mask 8 and any lookup made before
            // GetMonitorAllInfo has filled CTRL_ALL.
            int ret = 0;

            for (int i = 0; i < CTRL_ALL.Count; i++)
            {
                CTRL tmp = CTRL_ALL[i];
                if (ctrl == tmp.key_value)
                {
                    return tmp.id;
                }

            }

            return ret;
        }

        /// <summary>
        /// 根據ComboID定義Control Key掛載值
        /// </summary>
        /// <param name="ctrl"></param> 對應ComboID
        /// <returns></returns> 對應Control Key掛載碼
        public int MapID2Ctrl(int ctrl)
        {
            // Reverse lookup from combo id to modifier mask, where the first match wins. Id 2
            // gives 4 (SHIFT). An unknown id, such as 9, returns 0, a mask with no modifiers at
            // all.
            int ret = 0;

            for (int i = 0; i < CTRL_ALL.Count; i++)
            {
                CTRL tmp = CTRL_ALL[i];
                if (ctrl == tmp.id)
                {
                    return tmp.key_value;
                }

            }

            return ret;
        }

        /// <summary>
        /// 根據虛擬碼定義alpha ID
        /// </summary>
        /// <param name="vk_value"></param> 對應虛擬碼
        /// <returns></returns> 對應alpha ID
        public int MapVK2ID(int vk_value)
        {
            // Linear search of VK_ALL from virtual-key code to combo id. 0x41 gives 10 and 0xBA
            // gives 36. An unknown code, such as 0x70, returns 0, the same id as the digit 0 key.
            int ret = 0;

            for (int i = 0; i < VK_ALL.Count; i++)
            {
                VK tmp = VK_ALL[i];
                if (vk_value == tmp.key_value)
                {
                    return tmp.id;
                }

            }

            return ret;
        }


        /// <summary>
        /// 根據alpha ID定義虛擬碼
        /// </summary>
        /// <param name="vk_value"></param>對應alpha ID
        /// <returns></returns>對應虛擬碼
        public int MapID2VK(int vk_value)
        {
            // Maps a combo id to its virtual-key code, so id 35 gives 0x5A. An id outside VK_ALL,
            // or any id looked up before VK_ALL is filled, returns 0, which is not a key code in
            // vk_key.
            int ret = 0;

            for (int i = 0; i < VK_ALL.Count; i++)
            {
                VK tmp = VK_ALL[i];
                if (vk_value == tmp.id)
                {
                    return tmp.key_value;
                }

            }

            return ret;
        }


        /// <summary>
        /// Reads one saved hotkey element into hk by the names of its children, compared
        /// case-insensitively. Unknown children are ignored, and children that are absent leave hk
        /// at its default values. Numbers go through Convert.ToUInt16, so empty, negative,
        /// non-numeric or above-65535 text throws, and LoadHotKeyXML catches it. The combo ids are
        /// recomputed from CTRL_ALL and VK_ALL rather than read from the file.
        /// </summary>
        private void DisplayHotKeyNodes_Sub(XmlNode node, ref HOTKEY hk)
        {
            foreach (XmlNode node_1 in node.ChildNodes)
            {


                var type = node_1.Name;

                switch (type.ToLower())
                {
                    case "id":
                        hk.id = Convert.ToUInt16(node_1.InnerText);
                        break;
                    case "title":
                        hk.title = node_1.InnerText;
                        break;
                    case "ctrl":
                        hk.ctrl = Convert.ToUInt16(node_1.InnerText);
                        hk.ctrl_combo_id = MapCtrl2ID(hk.ctrl);
                        break;
                    case "vk_key":
                        hk.vk_key = Convert.ToUInt16(node_1.InnerText);
                        hk.vk_key_combo_id = MapVK2ID(hk.vk_key);

                        break;
                    case "select":
                        hk.selected = Convert.ToUInt16(node_1.InnerText);
                        break;

                }

            }

        }

        /// <summary>
        /// Applies each child of the profile root to hklist at the position given by its id
        /// element. Since hotkey_type ids equal list positions, the saved id finds the same entry.
        /// Only selected, the two key values and the two combo ids are copied, so title and reg
        /// keep their table values. A child without an id writes to position 0, and an id at or
        /// past hklist.Count throws ArgumentOutOfRangeException.
        /// </summary>
        private void DisplayHotKeyNodes(XmlNode node, ref List<HOTKEY> hklist)
        {
            if (node.NodeType == XmlNodeType.Text)
                Console.WriteLine("Type = [" + node.NodeType + "] Value = " + node.Value);
            else  // XmlNodeType.Element
                Console.WriteLine("Type = [" + node.NodeType + "] Name = " + node.Name);

            if (null != node.Attributes)
            {
                foreach (XmlAttribute attr in node.Attributes)
                {
                    Console.WriteLine("Attribute Name = " + attr.Name + "; Attribute Value = " + attr.Value);
                }
            }

            foreach (XmlNode node_1 in node.ChildNodes)
            {
                HOTKEY tmp = new HOTKEY();

                DisplayHotKeyNodes_Sub(node_1, ref tmp);
                


                HOTKEY t_tmp = hklist[tmp.id];
                t_tmp.selected = tmp.selected;
                t_tmp.ctrl = tmp.ctrl;
                t_tmp.vk_key = tmp.vk_key;
                t_tmp.ctrl_combo_id = tmp.ctrl_combo_id;
                t_tmp.vk_key_combo_id = tmp.vk_key_combo_id;
                hklist[tmp.id] = t_tmp;
                
            }
        }

        /// <summary>
        /// Load HotKey XML App 啟動時載入
        /// </summary>
        /// <param name="hklist"></param>
        public void LoadHotKeyXML(ref List<HOTKEY> hklist, string hotkey_profile)
        {
            // Merges a saved profile into hklist. Setting XmlResolver to null stops the document
            // from fetching external DTDs or entities while loading. Any failure lands in the
            // catch, which replaces the file with an empty body element. That includes a file that
            // does not exist, malformed XML, or a bad number in one entry. Entries applied before
            // the failure stay in hklist.
            XmlDocument doc_hot = new XmlDocument();
            doc_hot.XmlResolver = null;

            try
            {
                
                // Path.Combine returns hotkey_profile unchanged when it is rooted, as with the
                // CurrentPath + HOTKEY_n.xml names that Hotkey2Monitor passes. It joins the name
                // to CurrentPath when it is a bare file name.
                doc_hot.Load(System.IO.Path.Combine(CurrentPath, hotkey_profile));
                XmlNode docNode = doc_hot.DocumentElement;
                DisplayHotKeyNodes(docNode, ref hklist);
            }
            catch
            {
                string fullpath = hotkey_profile;
                // A name containing a colon is treated as a full path and written as it is. Any
                // other name is written under CurrentPath, which is the same file that Load tried.
                // XmlWriter.Create overwrites an existing file, so a profile that failed to load
                // is reset to an empty body.
                if (-1 != hotkey_profile.IndexOf(":"))
                {

                    using (XmlWriter writer = XmlWriter.Create(fullpath))
                    {
                        writer.WriteStartElement("body");
                        
                        writer.WriteEndElement();
                        writer.Flush();
                    }
                }
                else
                {
                    using (XmlWriter writer = XmlWriter.Create(CurrentPath + hotkey_profile))
                    {
                        writer.WriteStartElement("body");
                       
                        writer.WriteEndElement();
                        writer.Flush();
                    }
                }
            }
        }



        /// <summary>
        /// Realtime HotKey Setting XML,App執行時及時儲存
        /// </summary>
        /// <param name="hklist"></param>
        public void RealtimeSaveHotKey(string hotkey_profile, string tag_num, HOTKEY hotkeytemp)
        {
            // Appends one h element, named with tag_num, to the existing profile and saves it; it
            // holds id, ctrl, vk_key and select children. The file must already exist and parse,
            // since nothing here catches a failure. Load goes through Path.Combine but Save always
            // prefixes CurrentPath, so both refer to one file only when hotkey_profile is a bare
            // name. The combo ids are not saved because the loader recomputes them, and element
            // names are ignored on load.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(System.IO.Path.Combine(CurrentPath, hotkey_profile));
            XmlNode docNode = doc.DocumentElement;

            XmlElement elem = doc.CreateElement(string.Empty, "h" + tag_num, string.Empty);
            XmlElement subelem = doc.CreateElement(string.Empty, "id", string.Empty);
            XmlText text = doc.CreateTextNode(hotkeytemp.id.ToString());
            subelem.AppendChild(text);
            elem.AppendChild(subelem);

            subelem = doc.CreateElement(string.Empty, "ctrl", string.Empty);
            text = doc.CreateTextNode(hotkeytemp.ctrl.ToString());
            subelem.AppendChild(text);
            elem.AppendChild(subelem);

            subelem = doc.CreateElement(string.Empty, "vk_key", string.Empty);
            text = doc.CreateTextNode(hotkeytemp.vk_key.ToString());
            subelem.AppendChild(text);
            elem.AppendChild(subelem);

            subelem = doc.CreateElement(string.Empty, "select", string.Empty);
            text = doc.CreateTextNode(hotkeytemp.selected.ToString());
            subelem.AppendChild(text);
            elem.AppendChild(subelem);

            docNode.AppendChild(elem);

            doc.Save(CurrentPath + hotkey_profile);
        }

        /// <summary>
        /// 儲存Hot Key ID等資訊，包括啟動、暫停或修改功能
        /// 關鍵:使用者自行修改組合鍵設定值同步更新 hotXXX 結構以及 XML設定檔
        /// </summary>
        /// <param name="act"></param>//1=>apply,2=>modify,3=>pause
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="ctrl_id"></param>
        /// <param name="vk_id"></param>
        public void RefreshHOTKEY(string hotkey_profile, int act,int id, string name, int ctrl_id, int vk_id)
        {
            // Applies one user change to the hotkey list chosen from the profile name, then
            // rewrites the profile and the Windows registrations from that list. act 1 selects an
            // entry and sets its keys, 2 changes the keys only, and 3 pauses the entry. Any other
            // act changes nothing, but the profile is still rewritten and the hotkeys
            // re-registered. Every entry whose title equals name, ignoring case, is changed.
            List<OSD_Interface.HOTKEY> tmp;

            int i = 0;
            int j = 0;

            // The profile name picks the list to edit by the first suffix found, tested in the
            // order written, so _10 comes before the _1 it contains. A name with none of these
            // suffixes edits hotkeylist, the type-0 list.
            if (-1 != hotkey_profile.IndexOf("_10"))
            {
                tmp = hotkeylist10;
            }
            else if (-1 != hotkey_profile.IndexOf("_1"))
            {
                tmp = hotkeylist1;
            }
            else if (-1 != hotkey_profile.IndexOf("_2"))
            {
                tmp = hotkeylist2;
            }
            else if (-1 != hotkey_profile.IndexOf("_3"))
            {
                tmp = hotkeylist3;
            }
            else if (-1 != hotkey_profile.IndexOf("_4"))
            {
                tmp = hotkeylist4;
            }
            else if (-1 != hotkey_profile.IndexOf("_5"))
            {
                tmp = hotkeylist5;
            }
            else if (-1 != hotkey_profile.IndexOf("_6"))
            {
                tmp = hotkeylist6;
            }
            else if (-1 != hotkey_profile.IndexOf("_7"))
            {
                tmp = hotkeylist7;
            }
            else if (-1 != hotkey_profile.IndexOf("_8"))
            {
                tmp = hotkeylist8;
            }
            else if (-1 != hotkey_profile.IndexOf("_9"))
            {
                tmp = hotkeylist9;
            }
            else
            {
                tmp = hotkeylist;
            }

            //for all Action find the same name
            i = 0;
            for (; i < tmp.Count; i++)
            {
                // ht is copied out and stored back with tmp[i] = ht. tmp is the same List object
                // as the chosen hotkeylist field, so the change is visible through that field and
                // through any monitor_hotkey that refers to it.
                HOTKEY ht = tmp[i];

                if (ht.title.ToUpper() == name.ToUpper())
                {

                    // Keys are stored both ways: ctrl and vk_key get the codes looked up from the
                    // ids, and the ids themselves are kept as given. For example, ctrl_id 3 with
                    // vk_id 10 stores mask 3 (ALT+CTRL) and code 0x41 (A).
                    if (act == 1)//apply action
                    {
                        ht.selected = 1;
                        ht.ctrl = MapID2Ctrl(ctrl_id);
                        ht.vk_key = MapID2VK(vk_id);
                        ht.ctrl_combo_id = ctrl_id;
                        ht.vk_key_combo_id = vk_id;
                        tmp[i] = ht;
                    }
                    else if (act == 2)
                    {
                        ht.ctrl = MapID2Ctrl(ctrl_id);
                        ht.vk_key = MapID2VK(vk_id);
                        ht.ctrl_combo_id = ctrl_id;
                        ht.vk_key_combo_id = vk_id;
                        tmp[i] = ht;
                    }
                    else if (act == 3)//pause action
                    {
                        ht.selected = 0;
                        tmp[i] = ht;
                    }

                }
                
            }



            //realtime xml write back
            using (XmlWriter writer = XmlWriter.Create(CurrentPath + hotkey_profile))
            {
                // The profile is first cut to an empty body element. RealtimeSaveHotKey then
                // reloads and extends it once for each selected entry, so the file ends up holding
                // exactly the selected entries as h0, h1 and on, in list order.
                writer.WriteStartElement("body");

                writer.WriteEndElement();
                writer.Flush();
            }
            i = 0;
            // Every reg id in the list is released before any is registered again. A key
            // combination that moves from one entry to another within the same list is therefore
            // not still held by its old id when the new registration is made.
            for (; i < tmp.Count; i++)
            {
                UnregisterHotKey_SK(Wnd_Handle, tmp[i].reg);
            }

            i = 0;
            for (; i < tmp.Count; i++)
            {
                if (tmp[i].selected == 1)
                {
                    RealtimeSaveHotKey(hotkey_profile, j.ToString(), tmp[i]);
                    
                    // Registration results are discarded. A combination that Windows refuses is
                    // still saved as selected in the profile, and only reg_key has no record of
                    // it.
                    RegisterHotKey_SK(Wnd_Handle, tmp[i].reg, (uint)tmp[i].ctrl, (uint)tmp[i].vk_key);
                    j++;
                }
                else        
                    UnregisterHotKey_SK(Wnd_Handle, tmp[i].reg);
                
            }
           
        }


        /// <summary>
        /// Copies one row of Quick_Switch_Type up to, but not including, its first entry with id
        /// -1. The table has 24 rows of 14 entries, so index must be 0 to 23. For example, row 2
        /// gives 8 entries, Aim Stabilizer through KVM+, and row 23 gives 9. Each call builds a new
        /// list of struct copies.
        /// </summary>
        public List<Quick_Switch> QuickSWTMP(int index)
        {
            List<Quick_Switch> ret = new List<Quick_Switch>();

            Quick_Switch[] tmp = ArrayExt.GetRow(Quick_Switch_Type, index);

            int len = tmp.Length;

            for (int i = 0; i < len; i++)
            {
                Quick_Switch tt = tmp[i];
                if (tt.id == -1)
                    break;
                ret.Add(tt);
            }
            return ret;
        }



        /// <summary>
        /// 依螢幕的快速切換型態填入快速切換功能表
        /// </summary>///
        public List<Quick_Switch> FillQuickSW(ref All_Monitor A_MonitorDev)
        {
            // Stores the list in the caller's struct through ref and also returns it. A caller
            // that keeps the return value and one that reads A_MonitorDev.quick_sw see the same
            // List object.
            List<Quick_Switch> ret = QuickSWTMP(A_MonitorDev.Quick_SW_Type);
            A_MonitorDev.quick_sw = ret;
            return ret;
        }



        /// <summary>
        /// Same trimming for hotkey_type: the row up to its first id -1 entry. Row 1 yields 15
        /// entries with ids 0 to 14, and row 0 yields 24. index must be 0 to 10. The result is a
        /// new list of struct copies, so edits to it never reach hotkey_type.
        /// </summary>
        public List<HOTKEY> HOTKEY_TMP(int index)
        {
            List<HOTKEY> ret = new List<HOTKEY>();

            HOTKEY[] tmp = ArrayExt.GetRow(hotkey_type, index);
            int len = tmp.Length;
            for (int i = 0; i < len; i++)
            {
                HOTKEY tt = tmp[i];
                if (tt.id == -1)
                    break;
                ret.Add(tt);
            }
            return ret;
        }

        /// <summary>
        /// 依螢幕的熱鍵型態取得熱鍵列表
        /// </summary>///
        public List<HOTKEY> FillHOTKEYList(ref All_Monitor A_MonitorDev)
        {
            // Unlike FillQuickSW, this only returns the fresh list and does not store it.
            // Hotkey2Monitor decides which hotkeylist field receives it.
            List<HOTKEY> ret = HOTKEY_TMP(A_MonitorDev.HOTKEY_Type);

            return ret;
        }



        /// <summary>
        /// Finds the menu position of a function code in this monitor's quick-switch list. It
        /// returns the id of the first entry whose command_value equals fun, or fun itself when
        /// none matches. With row 2, fun 5 (Contrast) returns 4, while fun 2, which row 2 lacks,
        /// returns 2. quick_sw must not be null; GetMonitorAllInfo fills it for every entry it
        /// adds.
        /// </summary>
        public int quick_switch_func2alphID(ref All_Monitor A_MonitorDev, int fun)
        {
            for (int t1 = 0; t1 < A_MonitorDev.quick_sw.Count; t1++)
            {
                if (A_MonitorDev.quick_sw[t1].command_value == fun)
                {
                    return A_MonitorDev.quick_sw[t1].id;
                }

            }
            return fun;
        }


        /// <summary>
        /// Rebuilds the hotkey list of one MonitorDev entry from its model and its saved profile,
        /// then writes the struct back. index must be a valid position in MonitorDev.
        /// </summary>
        public void Hotkey2Monitor_Load(int index)
        {
            All_Monitor monitor = MonitorDev[index];

            monitor.monitor_hotkey = Hotkey2Monitor(ref monitor);

            MonitorDev[index] = monitor;
        }

        /// <summary>
        /// Finds the table row whose model equals Soc_model and puts a fresh copy of that
        /// hotkey_type row in the matching hotkeylist field. It then merges HOTKEY_n.xml into the
        /// new list and points monitor_hotkey at it. Because the list object is replaced,
        /// references to the old list held elsewhere keep the old contents. When no row matches,
        /// HOTKEY_Type keeps its previous value and the list already held for that type is used.
        /// </summary>
        public List<HOTKEY> Hotkey2Monitor(ref All_Monitor A_MonitorDev)
        {
            for (int i = 0; i < hdmi_productid_model.Length; i++)
            {
                if (hdmi_productid_model[i].model == A_MonitorDev.Soc_model)
                {

                    switch (hdmi_productid_model[i].HotkeyIndex)
                    {
                        case (int)HotkeyIndex.index0:
                            A_MonitorDev.HOTKEY_Type = 0;
                            hotkeylist = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist, CurrentPath + "HOTKEY.xml");
                            break;

                        case (int)HotkeyIndex.index1:
                            A_MonitorDev.HOTKEY_Type = 1;
                            hotkeylist1 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist1, CurrentPath + "HOTKEY_1.xml");
                            break;

                        case (int)HotkeyIndex.index2:
                            A_MonitorDev.HOTKEY_Type = 2;
                            hotkeylist2 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist2, CurrentPath + "HOTKEY_2.xml");
                            break;

                        case (int)HotkeyIndex.index3:
                            A_MonitorDev.HOTKEY_Type = 3;
                            hotkeylist3 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist3, CurrentPath + "HOTKEY_3.xml");
                            break;

                        case (int)HotkeyIndex.index4:
                            A_MonitorDev.HOTKEY_Type = 4;
                            hotkeylist4 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist4, CurrentPath + "HOTKEY_4.xml");
                            break;

                        case (int)HotkeyIndex.index5:
                            A_MonitorDev.HOTKEY_Type = 5;
                            hotkeylist5 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist5, CurrentPath + "HOTKEY_5.xml");
                            break;

                        case (int)HotkeyIndex.index6:
                            A_MonitorDev.HOTKEY_Type = 6;
                            hotkeylist6 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist6, CurrentPath + "HOTKEY_6.xml");
                            break;

                        case (int)HotkeyIndex.index7:
                            A_MonitorDev.HOTKEY_Type = 7;
                            hotkeylist7 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist7, CurrentPath + "HOTKEY_7.xml");
                            break;

                        case (int)HotkeyIndex.index8:
                            A_MonitorDev.HOTKEY_Type = 8;
                            hotkeylist8 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist8, CurrentPath + "HOTKEY_8.xml");
                            break;

                        case (int)HotkeyIndex.index9:
                            A_MonitorDev.HOTKEY_Type = 9;
                            hotkeylist9 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist9, CurrentPath + "HOTKEY_9.xml");
                            break;
                        case 10:
                            A_MonitorDev.HOTKEY_Type = 10;
                            hotkeylist10 = FillHOTKEYList(ref A_MonitorDev);
                            LoadHotKeyXML(ref hotkeylist10, CurrentPath + "HOTKEY_10.xml");
                            break;


                    }

                }
            }

            //copy to monitor
            switch (A_MonitorDev.HOTKEY_Type)
            {
                // Maps HOTKEY_Type to its list field. A type outside 0 to 10 leaves monitor_hotkey
                // unchanged, and the method returns whatever it held before.
                case 0:
                    A_MonitorDev.monitor_hotkey = hotkeylist;
                    break;
                case 1:
                    A_MonitorDev.monitor_hotkey = hotkeylist1;
                    break;
                case 2:
                    A_MonitorDev.monitor_hotkey = hotkeylist2;
                    break;
                case 3:
                    A_MonitorDev.monitor_hotkey = hotkeylist3;
                    break;
                case 4:
                    A_MonitorDev.monitor_hotkey = hotkeylist4;
                    break;
                case 5:
                    A_MonitorDev.monitor_hotkey = hotkeylist5;
                    break;
                case 6:
                    A_MonitorDev.monitor_hotkey = hotkeylist6;
                    break;
                case 7:
                    A_MonitorDev.monitor_hotkey = hotkeylist7;
                    break;
                case 8:
                    A_MonitorDev.monitor_hotkey = hotkeylist8;
                    break;
                case 9:
                    A_MonitorDev.monitor_hotkey = hotkeylist9;
                    break;
                case 10:
                    A_MonitorDev.monitor_hotkey = hotkeylist10;
                    break;


            }


            return A_MonitorDev.monitor_hotkey;
        }
        /// <summary>
        /// Quick-switch row for a Windows product id, found by exact match. An unknown id gives row
        /// 0 rather than an error, and the table's first Quick_Switch_Type row is then used.
        /// </summary>
        public int QuickSWType_HDMI(string ProductID)
        {
            for (int i = 0; i < hdmi_productid_model.Length; i++)
            {
                if (hdmi_productid_model[i].product_id == ProductID)
                {
                    return hdmi_productid_model[i].quick_switch_type_index;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same lookup keyed by model code instead of product id. Both methods read the same
        /// column, so for a monitor listed in the table they return the same row.
        /// </summary>
        public int QuickSWType(string Model)
        {
            for (int i = 0; i < hdmi_productid_model.Length; i++)
            {
                if (hdmi_productid_model[i].model == Model)
                {
                    return hdmi_productid_model[i].quick_switch_type_index;
                }
            }
            return 0;
        }
        #endregion


        #region Variable Define

        /// <summary>
        /// 目前HotKey列表
        /// </summary>
        private List<HOTKEY> hotkeylist = new List<HOTKEY>();
        /// <summary>
        /// There is one list per hotkey type, and the number in each field name matches HOTKEY_Type
        /// and the HOTKEY_n.xml suffix; hotkeylist itself is type 0. Hotkey2Monitor replaces a
        /// field with a new list on every call, and RefreshHOTKEY edits whichever list the field
        /// holds at that moment.
        /// </summary>
        private List<HOTKEY> hotkeylist1 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist2 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist3 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist4 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist5 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist6 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist7 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist8 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist9 = new List<HOTKEY>();
        private List<HOTKEY> hotkeylist10 = new List<HOTKEY>();



        /// <summary>
        /// 螢幕列表
        /// </summary>
        public List<All_Monitor> MonitorDev = new List<All_Monitor>();

        /// <summary>
        /// HOTKEY 暫存 註冊函式用途
        /// </summary>
        public List<REGKEY> reg_key = new List<REGKEY>();
       
        #endregion

    }


}
