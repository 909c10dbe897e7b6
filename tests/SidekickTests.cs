using System;
using System.IO;
using System.Linq;
using System.Xml;
using Monitor_Comm_Lib;
using SidekickPIPESvr.Helper;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Drives OSD_Interface as the Sidekick's MainWindow does, on the HDMI_DDC and WindowsMonitor
    /// stand-ins. The tests share the stand-ins' state, the environment and the working folder,
    /// so they sit in one class and run one at a time.
    /// </summary>
    public class SidekickTests
    {
        private static readonly IntPtr Monitor1 = 1;
        private readonly OSD_Interface _osd = new OSD_Interface();

        public SidekickTests()
        {
            // The hotkey profiles go to the working folder here, as the temp path has no backslash.
            string folder = Path.Combine(Path.GetTempPath(), "sidekick-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            // NOT_A_MODEL shows that an unknown entry is skipped, since only one monitor is found.
            Environment.SetEnvironmentVariable("MONITOR_MODELS", "IXTELIO321C,NOT_A_MODEL");
            // xUnit builds a new instance for every test, but HDMI_DDC's registers are static, so
            // brightness is reset to 37 here before each test.
            HDMI_DDC.SetBrightness(Monitor1, 37);
            _osd.GetMonitorAllInfo();
            _osd.Monitor_FillDDCBase2(0, 0);
        }

        /// <summary>
        /// First throws if the cache has no entry with that ItemID, which fails the test instead of
        /// yielding a default.
        /// </summary>
        private int Cached(int itemId) => _osd.MonitorDev[0].monitor_ddc.First(d => d.ItemID == itemId).current;

        private OSD_Interface.HOTKEY Hotkey(string title) => _osd.MonitorDev[0].monitor_hotkey.First(h => h.title == title);

        [Fact]
        public void FindsOnlySupportedMonitorsWithTheirHotkeys()
        {
            var monitor = Assert.Single(_osd.MonitorDev);
            Assert.Equal("SELTEVIA Elite FO32U24G", monitor.model_name_extra);
            Assert.Equal(1, monitor.HOTKEY_Type);
            Assert.Equal(15, monitor.monitor_hotkey.Count);

            // With no model list, a new instance finds no monitor and GetMonitorFunc answers an
            // empty string; the constructor sets the variable again for the next test.
            Environment.SetEnvironmentVariable("MONITOR_MODELS", null);
            var none = new OSD_Interface();
            Assert.Equal(0, none.GetMonitorAllInfo());
            Assert.Equal("", none.GetMonitorFunc(0xa0));
        }

        [Fact]
        public void FillCopiesTheDeviceValuesIntoTheCache()
        {
            Assert.Equal(37, Cached(210));

            _osd.SetMonitorFunc(0x90, 0x00);
            _osd.SetMonitorFunc(0x30, 2);
            _osd.Monitor_FillDDCBase2(0, 0);
            Assert.Equal(15, Cached(172));
        }

        [Fact]
        public void BrightnessHotkeyStepsByOneWithinZeroToHundred()
        {
            _osd.SetHotKeyFun(0xA0, 1, "Brightness +");
            Assert.Equal(38, HDMI_DDC.GetBrightness(Monitor1));
            Assert.Equal(38, Cached(210));

            // At 100 a further step up is ignored, and at 0 so is a step down; the cache still
            // reads 0, so it is rewritten even when the value does not move.
            HDMI_DDC.SetBrightness(Monitor1, 100);
            _osd.SetHotKeyFun(0xA0, 1, "Brightness +");
            Assert.Equal(100, HDMI_DDC.GetBrightness(Monitor1));

            HDMI_DDC.SetBrightness(Monitor1, 0);
            _osd.SetHotKeyFun(0xA0, 0, "Brightness -");
            Assert.Equal(0, HDMI_DDC.GetBrightness(Monitor1));
            Assert.Equal(0, Cached(210));
        }

        [Fact]
        public void TimerTakesBothBytesAndHudSwitchesOnWithFive()
        {
            _osd.SetMonitorFunc(185, 0x0507);
            _osd.Monitor_FillDDCBase2(0, 0);
            Assert.Equal(5, Cached(2945) >> 8);
            Assert.Equal(7, Cached(2945) & 0xFF);

            _osd.SetMonitorFunc(146, 3);
            // 0x92 is 146 in hex, so this reads the item just written: a write of 3 reads back as
            // "5".
            Assert.Equal("5", _osd.GetMonitorFunc(0x92));
        }

        [Fact]
        public void HotkeyProfileKeepsAppliedKeysAndDropsPausedOnes()
        {
            // Combo ids 1 and 10 come back as written, together with the ctrl and key values
            // derived from them.
            _osd.RefreshHOTKEY("HOTKEY_1.xml", 1, 0, "Brightness +", 1, 10);
            _osd.Hotkey2Monitor_Load(0);
            var applied = Hotkey("Brightness +");
            Assert.Equal(1, applied.selected);
            Assert.Equal(2, applied.ctrl);
            Assert.Equal(0x41, applied.vk_key);
            Assert.Equal(1, applied.ctrl_combo_id);
            Assert.Equal(10, applied.vk_key_combo_id);

            // The same key written with 3 in place of 1 is left unselected after reloading.
            _osd.RefreshHOTKEY("HOTKEY_1.xml", 3, 0, "Brightness +", 1, 10);
            _osd.Hotkey2Monitor_Load(0);
            Assert.Equal(0, Hotkey("Brightness +").selected);

            // A profile that is not XML is replaced on load by an empty body element instead of
            // making Hotkey2Monitor_Load throw.
            File.WriteAllText("HOTKEY_1.xml", "not xml");
            _osd.Hotkey2Monitor_Load(0);
            var profile = new XmlDocument();
            profile.Load("HOTKEY_1.xml");
            Assert.Equal("body", profile.DocumentElement!.Name);
            Assert.False(profile.DocumentElement.HasChildNodes);

            // Loading the second monitor's hotkeys fills that monitor and leaves the first alone.
            Environment.SetEnvironmentVariable("MONITOR_MODELS", "IXTELIO321C,IXTELIO2750");
            var two = new OSD_Interface();
            two.GetMonitorAllInfo();
            two.Hotkey2Monitor_Load(1);
            Assert.Equal("SELTEVIA Elite FO32U24G", two.MonitorDev[0].model_name_extra);
            Assert.Equal(15, two.MonitorDev[1].monitor_hotkey.Count);
        }

        [Fact]
        public void FrenchLabelsKeepLowBlueLightApartFromBlackEqualizer()
        {
            Lang.LangArrayFill("fr-FR");
            Assert.NotEqual(Lang.LangArray[4], Lang.LangArray[5]);
        }

        [Fact]
        public void MonitorPkgReadsWhatJsonFuncWritesAndRefusesWhitespace()
        {
            var pkg = new MonitorPkg { Id = 3, Name = "Game" };
            pkg.Items.Add(new MonitorItemS { ItemID = 184, ItemValue = 2, ItemDefaultValue = 0x0507 });

            // TryParse must read what JsonFunc.Serialize writes; whitespace-only text gives false
            // and a null package.
            Assert.True(MonitorPkg.TryParse(JsonFunc.Serialize(pkg), out var got));
            Assert.Equal(3, got.Id);
            Assert.Equal("Game", got.Name);
            var item = Assert.Single(got.Items);
            Assert.Equal(184, item.ItemID);
            Assert.Equal(2, item.ItemValue);
            Assert.Equal(0x0507, item.ItemDefaultValue);

            Assert.False(MonitorPkg.TryParse("  ", out var none));
            Assert.Null(none);
        }
    }
}
