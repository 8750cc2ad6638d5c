/*
 * Tests the read panel and also holds the helpers that the kill and write panel tests call. Rows
 * and Row look up operation-list rows by the code in column 3. ReloadTags refreshes a panel's tag
 * drop-down from a new inventory, and ChooseTag picks one tag from it and ticks the select box.
 * Each test sets the bank, word pointer, length, password and read time, runs bttnMultiReadTag,
 * and checks rows, log text and messages. One test also drives the button as a start/stop toggle.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace ZRM100.Tests
{
    public class MultiReadPanelTests
    {
        /// <summary>
        /// Codes of tags present in the field: two ISO tags and one GB tag that the tests read and
        /// choose.
        /// </summary>
        private const string IsoA1 = "E2 00 00 00 00 00 00 00 00 00 00 A1";
        private const string IsoA2 = "E2 00 00 00 00 00 00 00 00 00 00 A2";
        private const string Gb01 = "A1 B2 C3 D4 E5 F6 00 01";

        /// <summary>
        /// Rows of an operation list: number, PC, CRC, code, length, data, antenna, count.
        /// </summary>
        internal static List<string[]> Rows(UiSession ui, Control panel)
        {
            return InventoryPanelTests.Rows(ui, panel);
        }

        /// <summary>
        /// Single throws unless exactly one row has that code, so a missing or duplicated tag fails
        /// the test as well as wrong data does.
        /// </summary>
        internal static string[] Row(List<string[]> rows, string code)
        {
            return rows.Single(r => r[3] == code);
        }

        /// <summary>
        /// Runs an inventory, then opens the panel's tag list so that it loads the new tags.
        /// </summary>
        internal static ComboBox ReloadTags(UiSession ui, Control panel)
        {
            InventoryPanelTests.InventoryFor(ui, ui.Panel("inventoryPanel"), "bttnMultiInventory", "1");
            // Returns to the operation panel, because InventoryFor was run on the inventory panel.
            ui.Panel(panel.Name);
            ComboBox tags = ui.Get<ComboBox>("cmbTags", panel);
            // Opening the drop-down is what makes it load; the short pump lets queued UI events
            // run before it is closed again.
            tags.DroppedDown = true;
            UiSession.Pump(50);
            tags.DroppedDown = false;
            return tags;
        }

        /// <summary>
        /// Reloads the panel's tag list, then picks the tag of that code in it.
        /// </summary>
        internal static void ChooseTag(UiSession ui, Control panel, string code)
        {
            ComboBox tags = ReloadTags(ui, panel);
            // Matches on the item's ToString, so the code must be written exactly, spacing and
            // case included; a code not in the list makes First throw.
            tags.SelectedItem = tags.Items.Cast<object>().First(t => t.ToString() == code);
            // Ticking cbxSelectTag is what aims the next operation at that tag; the label check
            // confirms the panel took the choice.
            ui.Check("cbxSelectTag", panel);
            Assert.Equal("选定标签：" + code, ui.Get<Label>("lblSelectedTag", panel).Text);
        }

        /// <summary>
        /// Sets an ISO user-bank read of four words from word 0, with the given access password and
        /// a read time of 1.
        /// </summary>
        private static void SetIsoRead(UiSession ui, Control panel, string pwd)
        {
            ui.Check("rdbISOUser", panel);
            ui.SetText("txbISOWordPtr", "0", panel);
            ui.SetText("txbISOLen", "4", panel);
            ui.SetText("txbRWPwd", pwd, panel);
            ui.SetText("txbMultiReadTime", "1", panel);
        }

        [Fact]
        public void ReadsTheBankOfEachProtocolForTheGivenTimeOrUntilStopped()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiReadPanel");
                // Each protocol has its own bank radio and pointer and length boxes. So one run
                // reads ISO user words 0 to 3, GB code words 2 to 5 and GJB security words 0 to 1
                // together.
                SetIsoRead(ui, panel, "00 00 00 00");
                ui.Check("rdbGBCode", panel);
                ui.SetText("txbGBWordPtr", "2", panel);
                ui.SetText("txbGBLen", "4", panel);
                ui.Check("rdbGJBSecurity", panel);
                ui.SetText("txbGJBWordPtr", "0", panel);
                ui.SetText("txbGJBLen", "2", panel);
                ui.RunOperation("bttnMultiReadTag", panel);

                List<string[]> rows = Rows(ui, panel);
                // Columns 1 to 6 of the A1 row are PC 30 00, CRC B7 CD, the code, length 4, eight
                // data bytes and antenna 1. The count in column 7 is checked apart, only as more
                // than one.
                Assert.Equal(new[] { "30 00", "B7 CD", IsoA1, "4", "01 02 03 04 05 06 07 08", "1" }, Row(rows, IsoA1).Skip(1).Take(6));
                Assert.True(int.Parse(Row(rows, IsoA1)[7]) > 1);
                // The GB code bank read from word 2 returns the tag's own code, so the data column
                // equals Gb01.
                Assert.Equal(Gb01, Row(rows, Gb01)[5]);
                Assert.Equal("00 00 00 00", Row(rows, "5A 5A 00 00 00 00 00 01")[5]);
                Assert.Contains("执行完毕", ui.Log);

                Button button = ui.Get<Button>("bttnMultiReadTag", panel);
                // A read time of 0 reads in a loop. While running, the button shows its stop text,
                // and a second click ends the loop; WaitFor polls until the idle text is back.
                ui.SetText("txbMultiReadTime", "0", panel);
                button.PerformClick();
                UiSession.Pump(1500);
                Assert.Equal("停止读取", button.Text);
                button.PerformClick();
                Assert.True(UiSession.WaitFor(() => button.Text == "读取标签"));
            }
        }

        [Fact]
        public void ReadsOnlyTheChosenIsoTag()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiReadPanel");
                ChooseTag(ui, panel, IsoA2);
                SetIsoRead(ui, panel, "");
                ui.RunOperation("bttnMultiReadTag", panel);
                Assert.Equal(new[] { IsoA2 }, Rows(ui, panel).Select(r => r[3]).Where(c => c.StartsWith("E2")));
            }
        }

        [Fact]
        public void ExportsAndClearsTheListAndFormatsThePassword()
        {
            string path = Path.Combine(Path.GetTempPath(), "read_export.txt");
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiReadPanel");
                TextBox pwd = ui.Get<TextBox>("txbRWPwd", panel);
                // Clearing first and then assigning shows the box reformats whatever it is given:
                // "0000" becomes "00 00", and mixed spacing is regrouped into byte pairs.
                pwd.Text = "";
                pwd.Text = "0000";
                Assert.Equal("00 00", pwd.Text);
                pwd.Text = "00 00 0000";
                Assert.Equal("00 00 00 00", pwd.Text);

                SetIsoRead(ui, panel, "00 00 00 00");
                ui.RunOperation("bttnMultiReadTag", panel);
                ui.OnDialog = UiSession.ChooseFile(path);
                ui.Click("btnSave", panel);
                string[] lines = File.ReadAllLines(path, System.Text.Encoding.Default);
                // The export has one line per list row plus one extra line.
                Assert.Equal(Rows(ui, panel).Count + 1, lines.Length);
                // Export fields are comma-separated in column order, so this one match checks
                // code, length, data and antenna together.
                Assert.Contains(lines, l => l.Contains("," + IsoA1 + ",4,01 02 03 04 05 06 07 08,1,"));

                ui.Click("btnClear", panel);
                Assert.Empty(Rows(ui, panel));
            }
        }

        [Fact]
        public void RefusesMissingTimeAndShortPasswordAndReportsWrongPassword()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiReadPanel");
                SetIsoRead(ui, panel, "00 00 00 00");
                // An empty read time is refused before any read is started.
                ui.SetText("txbMultiReadTime", "", panel);
                ui.Click("bttnMultiReadTag", panel);
                Assert.Equal("读标签失败：请输入读取时间，0为循环读取", ui.LastMessage);

                // A three-byte password fails the ISO check; the message is looked for among all
                // Messages, and the read never starts.
                SetIsoRead(ui, panel, "11 22 33");
                ui.RunOperation("bttnMultiReadTag", panel);
                Assert.Contains("读标签失败：【ISO】输入的\"访问密码\"必须是长度为16位的十六进制数", ui.Messages);
                Assert.DoesNotContain("开始执行读标签", ui.Log);

                // A well-formed but wrong password reaches the tags, the log holds error 0x04, and
                // A2 gets no row.
                SetIsoRead(ui, panel, "01 02 03 04");
                ui.RunOperation("bttnMultiReadTag", panel);
                Assert.Contains("标签返回错误：0x04", ui.Log);
                Assert.DoesNotContain(Rows(ui, panel), r => r[3] == IsoA2);
            }
        }
    }
}
