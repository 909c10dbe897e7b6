/*
 * Runs NamedPipeManager against a real NamedPipeServerStream and parses what arrives with
 * MonitorCmd.TryParse. It then serializes a Sidekick MonitorPkg with JsonFunc and reads it back as
 * MelnoRel's MonitorPkg, so both tests fail if the two sides stop agreeing on the wire format.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;
using Monitor_Comm_Lib;
using MelnoRel.Services;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The two ends of the pipe protocol: what MelnoRel sends, read as the Sidekick reads it, and
    /// what the Sidekick sends, read as MelnoRel reads it.
    /// </summary>
    public class MelnoRelTests
    {
        [Fact]
        public async Task SendAsyncDeliversOneCommandLineThatTheSidekickParses()
        {
            // A fresh GUID suffix keeps this pipe name from clashing with any other pipe on the
            // machine, including one left behind by an earlier run.
            string pipeName = "melnorel-test-" + System.Guid.NewGuid().ToString("N");
            using var server = new NamedPipeServerStream(pipeName, PipeDirection.In, 1,
                                                         PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            // Waiting starts before SendAsync so the server is already listening when the manager
            // connects; the task is awaited only after the send.
            var connected = server.WaitForConnectionAsync();
            var cmd = new MonitorCmd { Cmd = CMD_Order.Set, Action = CMD_Action.Modify, ItemID = 184, ItemValue = 2, ItemDataOrTemp = "0507" };

            using var manager = new NamedPipeManager();
            await manager.SendAsync(cmd.ToString(), pipeName, 2000);
            await connected;

            using var reader = new StreamReader(server, Encoding.UTF8);
            Assert.True(MonitorCmd.TryParse(reader.ReadLine()!, out var got));
            Assert.Equal(CMD_Order.Set, got!.Cmd);
            Assert.Equal(184, got.ItemID);
            Assert.Equal(2, got.ItemValue);
            Assert.Equal("0507", got.ItemDataOrTemp);
            // ReadLine gives null at the end of the stream, so this proves the manager sent
            // exactly one line and then closed its end.
            Assert.Null(reader.ReadLine());
        }

        [Fact]
        public void SidekickGlobalPackageReadsAsMelnoRelItemsWithTheirHotkeyLists()
        {
            var hotkeys = new List<HotKeyItem> { new HotKeyItem { Id = 8, Name = "Brightness +", Combo1Select = 1, Combo2Select = 10 } };
            var sent = new SidekickPIPESvr.Helper.MonitorPkg { Id = 0, Name = "Global" };
            sent.Items.Add(new SidekickPIPESvr.Helper.MonitorItemS { ItemID = 160, ItemName = "SELTEVIA Elite FO32U24G" });
            sent.Items.Add(new SidekickPIPESvr.Helper.MonitorItemS { ItemID = 184, ItemValue = 2, ItemDefaultValue = 0x0507 });
            // The hotkey list travels as JSON text inside ItemDateOrTemplate, so it is serialized
            // twice and must be deserialized on its own after the package.
            sent.Items.Add(new SidekickPIPESvr.Helper.MonitorItemS { ItemID = 199, ItemDateOrTemplate = JsonFunc.Serialize(hotkeys), ItemEnabled = 1 });

            // Written with the Sidekick types and read with the MelnoRel ones, so their property
            // names must match for the fields to carry over.
            var got = JsonFunc.Deserialize<MelnoRel.Helper.MonitorPkg>(JsonFunc.Serialize(sent));

            Assert.Equal("Global", got.Name);
            Assert.Equal(new[] { 160, 184, 199 }, got.Items.ConvertAll(i => i.ItemID));
            Assert.Equal("SELTEVIA Elite FO32U24G", got.Items[0].ItemName);
            Assert.Equal(0x0507, got.Items[1].ItemDefaultValue);
            var hotkey = Assert.Single(JsonFunc.Deserialize<List<HotKeyItem>>(got.Items[2].ItemDateOrTemplate));
            Assert.Equal("Brightness +", hotkey.Name);
            Assert.Equal(1, hotkey.Combo1Select);
            Assert.Equal(10, hotkey.Combo2Select);
        }
    }
}
