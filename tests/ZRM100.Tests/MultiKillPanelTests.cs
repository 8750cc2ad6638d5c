/*
 * Exercises the kill panel through a UiSession. Each test fills the kill password and may aim the
 * kill at one tag using MultiReadPanelTests.ChooseTag. It then runs btnKillTag and checks two
 * things: the panel's operation list and a fresh inventory, which shows which tags still answer.
 * Row helpers come from MultiReadPanelTests and InventoryPanelTests, so column indexes follow
 * their layouts: index 3 is the code in an operation row, and index 2 is the code in an inventory
 * row.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Xunit;

namespace ZRM100.Tests
{
    public class MultiKillPanelTests
    {
        /// <summary>
        /// Runs a multi-inventory on the inventory panel and keeps column 2 of each row, the tag
        /// code, so a test can see which tags still answer after a kill.
        /// </summary>
        private static List<string> Inventory(UiSession ui)
        {
            return InventoryPanelTests.InventoryFor(ui, ui.Panel("inventoryPanel"), "bttnMultiInventory", "1").Select(r => r[2]).ToList();
        }

        [Fact]
        public void KillsTheChosenIsoTagWhichThenLeavesTheField()
        {
            string path = Path.Combine(Path.GetTempPath(), "kill_export.txt");
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiKillPanel");
                TextBox pwd = ui.Get<TextBox>("txbKillPwd", panel);
                // Eight hex digits typed without spaces are regrouped by the box into byte pairs:
                // "11223344" becomes "11 22 33 44".
                pwd.Text = "11223344";
                Assert.Equal("11 22 33 44", pwd.Text);
                // Choosing C1 also ticks the select box, so the kill below is aimed at that tag
                // alone.
                MultiReadPanelTests.ChooseTag(ui, panel, "E2 00 00 00 00 00 00 00 00 00 00 C1");
                ui.RunOperation("btnKillTag", panel);
                // LastMessage is the confirmation prompt; the kill still went ahead, as the single
                // result row below shows.
                Assert.Equal("标签灭活后将彻底毁坏，是否继续灭活标签？", ui.LastMessage);
                // Only one row appears, for the chosen tag, even though other ISO tags such as A1
                // are in the field.
                Assert.Equal("E2 00 00 00 00 00 00 00 00 00 00 C1", MultiReadPanelTests.Rows(ui, panel).Single()[3]);

                ui.OnDialog = UiSession.ChooseFile(path);
                ui.Click("btnSave", panel);
                // One extra line on top of the single result row, the same rows-plus-one count the
                // read panel's export test checks.
                Assert.Equal(2, File.ReadAllLines(path, System.Text.Encoding.Default).Length);
                ui.Click("btnClear", panel);
                Assert.Empty(MultiReadPanelTests.Rows(ui, panel));

                // The inventory runs after the kill, so C1 must be gone while the unchosen A1
                // still answers.
                List<string> codes = Inventory(ui);
                Assert.DoesNotContain("E2 00 00 00 00 00 00 00 00 00 00 C1", codes);
                Assert.Contains("E2 00 00 00 00 00 00 00 00 00 00 A1", codes);
            }
        }

        [Fact]
        public void KillOfAllGbTagsKillsOnlyTheOneWithThatPassword()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiKillPanel");
                ui.Get<ComboBox>("cbxProtoSelect", panel).SelectedItem = "GB";
                ui.SetText("txbKillPwd", "55 66 77 88", panel);
                ui.RunOperation("btnKillTag", panel);
                // No tag is chosen, so the kill goes to every GB tag, but only C1 accepts the
                // password 55 66 77 88 and is the one row listed.
                Assert.Equal(new[] { "A1 B2 C3 D4 E5 F6 00 C1" }, MultiReadPanelTests.Rows(ui, panel).Select(r => r[3]));

                List<string> codes = Inventory(ui);
                Assert.DoesNotContain("A1 B2 C3 D4 E5 F6 00 C1", codes);
                // Tag 00 01 did not take that password and so is still in the field.
                Assert.Contains("A1 B2 C3 D4 E5 F6 00 01", codes);
            }
        }

        [Fact]
        public void RefusesBadPasswordsKeepsTagsOnNoAndOnWrongPassword()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiKillPanel");
                ui.Get<ComboBox>("cbxProtoSelect", panel).SelectedItem = "GJB";
                ui.SetText("txbKillPwd", "", panel);
                ui.Click("btnKillTag", panel);
                // Checks run in order: an empty password is refused first, then a two-byte one
                // with the length message.
                Assert.Equal("灭活标签失败：请先输入\"灭活口令\"", ui.LastMessage);
                ui.SetText("txbKillPwd", "11 22", panel);
                ui.Click("btnKillTag", panel);
                Assert.Equal("灭活标签失败：输入的\"灭活口令\"必须是长度为16位的十六进制数", ui.LastMessage);

                ui.SetText("txbKillPwd", "12 34 56 78", panel);
                // Answering No to the confirmation stops the kill before it starts, so its start
                // line never reaches the log.
                ui.Answer = "No";
                ui.Click("btnKillTag", panel);
                Assert.DoesNotContain("开始执行灭活标签", ui.Log);

                // A tag chosen, the list reloaded, then the tick taken off: the kill goes to every tag.
                ui.Answer = "Yes";
                MultiReadPanelTests.ChooseTag(ui, panel, "5A 5A 00 00 00 00 00 02");
                MultiReadPanelTests.ReloadTags(ui, panel);
                ui.Get<CheckBox>("cbxSelectTag", panel).Checked = false;
                ui.RunOperation("btnKillTag", panel);
                // Exactly two error replies with code 0x04 are logged, one per tag that rejected
                // 12 34 56 78, and no row is added.
                Assert.Equal(2, Regex.Matches(ui.Log, "标签返回错误：0x04").Count);
                Assert.Empty(MultiReadPanelTests.Rows(ui, panel));
                // The rejected kill leaves the tag alive, so it is still found by an inventory.
                Assert.Contains("5A 5A 00 00 00 00 00 01", Inventory(ui));
            }
        }
    }
}
