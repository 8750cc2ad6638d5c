/*
 * Tests the write panel. ISO writes and GB or GJB writes and erases are set up on the panel and
 * run with RunOperation. Each is then checked by reading the tags back through the read panel or
 * an inventory; on the write panel's own list only the listed codes are checked. Tags are chosen
 * with MultiReadPanelTests.ChooseTag. ReadBank and SetGbWrite fill the GB-style fields that the GB
 * and GJB protocols share.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace ZRM100.Tests
{
    public class MultiWritePanelTests
    {
        /// <summary>
        /// Reads a GB-style bank on the read panel from word 0 for the given number of words, with
        /// cmbGBUser picking the area, and returns the rows. It leaves the read panel showing, so
        /// callers must call ui.Panel again before using the write panel.
        /// </summary>
        private static List<string[]> ReadBank(UiSession ui, string bankRadio, string user, string words)
        {
            Control panel = ui.Panel("multiReadPanel");
            ui.Check(bankRadio, panel);
            ui.SetText("cmbGBUser", user, panel);
            ui.SetText("txbGBWordPtr", "0", panel);
            ui.SetText("txbGBLen", words, panel);
            ui.SetText("txbMultiReadTime", "1", panel);
            ui.RunOperation("bttnMultiReadTag", panel);
            return MultiReadPanelTests.Rows(ui, panel);
        }

        /// <summary>
        /// Fills the GB-style write fields used by both GB and GJB: the protocol, the user bank and
        /// area, start word 0, txtGBLesense set to 00 00 00 00, and the data.
        /// </summary>
        private static void SetGbWrite(UiSession ui, Control panel, string protocol, string user, string data)
        {
            ui.Get<ComboBox>("cbxProtoSelect", panel).SelectedItem = protocol;
            ui.Check("rdbGBUser", panel);
            ui.SetText("cmbGBUser", user, panel);
            ui.SetText("txtGBStartAdd", "0", panel);
            ui.SetText("txtGBLesense", "00 00 00 00", panel);
            ui.SetText("txtGBWriteData", data, panel);
        }

        [Fact]
        public void IsoWriteOfCodeWordsToTheChosenTagChangesItsCode()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiWritePanel");
                MultiReadPanelTests.ChooseTag(ui, panel, "E2 00 00 00 00 00 00 00 00 00 00 B2");
                // The UII bank holds the PC at word 1 and the code from word 2, so the 12-byte
                // code spans words 2 to 7. Word 7 holds its last two bytes, 00 B2, which this
                // write replaces with 00 B9.
                ui.Check("rdbISOUii", panel);
                ui.SetText("txbISOWordPtr", "7", panel);
                ui.SetText("txbISOPwd", "00 00 00 00", panel);
                ui.SetText("txbISOData", "00 B9", panel);
                ui.RunOperation("btnISOWrite", panel);
                string[] row = MultiReadPanelTests.Rows(ui, panel).Single();
                Assert.Equal("E2 00 00 00 00 00 00 00 00 00 00 B9", row[3]);

                // A fresh inventory finds the tag under its new code with its PC still 30 00, and
                // no tag under the old B2 code.
                List<string[]> tags = InventoryPanelTests.InventoryFor(ui, ui.Panel("inventoryPanel"), "bttnMultiInventory", "1");
                Assert.Equal("30 00", InventoryPanelTests.Row(tags, row[3])[3]);
                Assert.DoesNotContain(tags, t => t[2] == "E2 00 00 00 00 00 00 00 00 00 00 B2");
            }
        }

        [Fact]
        public void GbAndGjbWriteReachTheUserAreaOfEveryTag()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiWritePanel");
                SetGbWrite(ui, panel, "GB", "1", "AA BB CC DD");
                ui.RunOperation("btnGBWrite", panel);
                // With no tag chosen, the GB write reaches every GB tag, and 00 02 is among the
                // rows.
                Assert.Contains(MultiReadPanelTests.Rows(ui, panel), r => r[3] == "A1 B2 C3 D4 E5 F6 00 02");
                // Reading two words from user area 1 on tag 00 01 returns the four bytes written.
                List<string[]> rows = ReadBank(ui, "rdbGBUser", "1", "2");
                Assert.Equal("AA BB CC DD", MultiReadPanelTests.Row(rows, "A1 B2 C3 D4 E5 F6 00 01")[5]);

                panel = ui.Panel("multiWritePanel");
                SetGbWrite(ui, panel, "GJB", "2", "12 34");
                ui.RunOperation("btnGBWrite", panel);
                // Both GJB tags take the write; sorting the codes makes the check independent of
                // the order in which they answered.
                Assert.Equal(new[] { "5A 5A 00 00 00 00 00 01", "5A 5A 00 00 00 00 00 02" },
                    MultiReadPanelTests.Rows(ui, panel).Select(r => r[3]).OrderBy(c => c));
            }
        }

        [Fact]
        public void GbEraseZeroesTheWordsOfTheChosenTag()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiWritePanel");
                // GB is selected before ChooseTag so that the reloaded list, where E1 is looked
                // up, is the GB one.
                ui.Get<ComboBox>("cbxProtoSelect", panel).SelectedItem = "GB";
                MultiReadPanelTests.ChooseTag(ui, panel, "A1 B2 C3 D4 E5 F6 00 E1");
                SetGbWrite(ui, panel, "GB", "0", "");
                // Erasing two words from word 0 of user area 0 zeroes the first four bytes. A
                // four-word read back shows those as 00, and the third and fourth words keep 33 33
                // 44 44.
                ui.SetText("txtGBEraseLen", "2", panel);
                ui.RunOperation("btnGBErase", panel);
                Assert.Equal("A1 B2 C3 D4 E5 F6 00 E1", MultiReadPanelTests.Rows(ui, panel).Single()[3]);

                List<string[]> rows = ReadBank(ui, "rdbGBUser", "0", "4");
                Assert.Equal("00 00 00 00 33 33 44 44", MultiReadPanelTests.Row(rows, "A1 B2 C3 D4 E5 F6 00 E1")[5]);
            }
        }

        [Fact]
        public void ExportsAndClearsTheListAndFormatsTheData()
        {
            string path = Path.Combine(Path.GetTempPath(), "write_export.txt");
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiWritePanel");
                TextBox data = ui.Get<TextBox>("txbISOData", panel);
                // Ten hex digits are regrouped into five byte pairs.
                data.Text = "1122334455";
                Assert.Equal("11 22 33 44 55", data.Text);

                MultiReadPanelTests.ChooseTag(ui, panel, "E2 00 00 00 00 00 00 00 00 00 00 B1");
                ui.Check("rdbISOUser", panel);
                ui.SetText("txbISOWordPtr", "4", panel);
                ui.SetText("txbISOData", "12 34", panel);
                ui.RunOperation("btnISOWrite", panel);
                ui.OnDialog = UiSession.ChooseFile(path);
                ui.Click("btnSave", panel);
                string[] lines = File.ReadAllLines(path, System.Text.Encoding.Default);
                // One extra line plus a single row for the chosen B1 tag. That row ends with the
                // code, two empty fields, then 3 and 1.
                Assert.Equal(2, lines.Length);
                Assert.EndsWith(",E2 00 00 00 00 00 00 00 00 00 00 B1,,,3,1", lines[1]);

                ui.Click("btnClear", panel);
                Assert.Empty(MultiReadPanelTests.Rows(ui, panel));
            }
        }

        [Fact]
        public void RefusesMissingInputAndReportsWrongPassword()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiWritePanel");
                ui.Check("rdbISOUser", panel);
                ui.SetText("txbISOWordPtr", "0", panel);
                ui.SetText("txbISOPwd", "00 00 00 00", panel);
                ui.SetText("txbISOData", "", panel);
                // Checks run in order: missing data first, then a missing start address, then a
                // password of the wrong length. Each step fixes the field before, so the next
                // check is reached.
                ui.Click("btnISOWrite", panel);
                Assert.Equal("写标签失败：请先输入需要写入的数据", ui.LastMessage);
                ui.SetText("txbISOData", "12 34", panel);
                ui.SetText("txbISOWordPtr", "", panel);
                ui.Click("btnISOWrite", panel);
                Assert.Equal("写标签失败：请先输入\"起始地址\"参数", ui.LastMessage);
                ui.SetText("txbISOWordPtr", "0", panel);
                ui.SetText("txbISOPwd", "00 00", panel);
                ui.Click("btnISOWrite", panel);
                Assert.Equal("写标签失败：输入的\"访问密码\"必须是长度为16位的十六进制数", ui.LastMessage);

                MultiReadPanelTests.ChooseTag(ui, panel, "E2 00 00 00 00 00 00 00 00 00 00 A2");
                ui.SetText("txbISOPwd", "01 02 03 04", panel);
                // A2 with the wrong password answers with error 0x04, and the failed write leaves
                // the list empty.
                ui.RunOperation("btnISOWrite", panel);
                Assert.Contains("标签返回错误：0x04", ui.Log);
                Assert.Empty(MultiReadPanelTests.Rows(ui, panel));
            }
        }
    }
}
