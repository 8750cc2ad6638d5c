/*
 * Exercises the inventory panel against the simulated reader: inventory by time, by rounds, by tag
 * count and in a loop, filtered inventory with per-protocol match settings, the match dialog,
 * paging, export and clearing, and the record field options. Most tests go through InventoryFor,
 * which resets paging before a timed run and then reads the list back as string arrays whose
 * column 2 is the tag code. The code constants are tags the tests expect the simulated reader to
 * report.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace ZRM100.Tests
{
    public class InventoryPanelTests
    {
        private const string IsoA1 = "E2 00 00 00 00 00 00 00 00 00 00 A1";
        private const string Gb01 = "A1 B2 C3 D4 E5 F6 00 01";
        private const string Gjb01 = "5A 5A 00 00 00 00 00 01";
        private const string Gjb02 = "5A 5A 00 00 00 00 00 02";

        /// <summary>
        /// Rows of the tag list: number, protocol, code, PC, counts, RSSI, channel, CRC.
        /// </summary>
        internal static List<string[]> Rows(UiSession ui, Control panel)
        {
            List<string[]> rows = new List<string[]>();
            foreach (ListViewItem item in ui.Get<ListView>("lsvTags", panel).Items)
            {
                rows.Add(item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
            }
            return rows;
        }

        /// <summary>
        /// Single throws unless exactly one row has this code, so every caller also checks that the
        /// code is listed exactly once.
        /// </summary>
        internal static string[] Row(List<string[]> rows, string code)
        {
            return rows.Single(r => r[2] == code);
        }

        internal static List<string[]> InventoryFor(UiSession ui, Control panel, string button, string seconds)
        {
            // The page size is set to 30 and the panel returns to the first page before the run,
            // so a page size left by an earlier step cannot hide rows.
            ui.SetText("txbPageLines", "30", panel);
            ui.Click("btnFirstPage", panel);
            ui.Check("rdbScene1", panel);
            ui.SetText("txbInvTime", seconds, panel);
            ui.RunOperation(button, panel);
            return Rows(ui, panel);
        }

        /// <summary>
        /// Picks the memory bank by list index, then sets the pointer and the hex mask, and
        /// confirms with OK. It is meant to run from ui.OnDialog while the match dialog is open.
        /// </summary>
        private static void SetMatch(UiSession ui, Form dialog, int bank, string pointer, string mask)
        {
            ui.Get<ComboBox>("cmbMemBank", dialog).SelectedIndex = bank;
            ui.SetText("txbPointer", pointer, dialog);
            ui.SetText("txbMask", mask, dialog);
            ui.Get<Button>("btnOK", dialog).PerformClick();
        }

        [Fact]
        public void InventoryByTimeListsEachTagOnceWithItsFields()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                List<string[]> rows = InventoryFor(ui, panel, "bttnMultiInventory", "1");

                // No code may appear twice, so repeated reads of one tag during the second of
                // inventory must merge into one row.
                Assert.Equal(rows.Count, rows.Select(r => r[2]).Distinct().Count());
                // The expected PC follows from the code length. The 12-byte ISO code is 6 words,
                // and 6 shifted three bits left in the first PC byte gives 30 00. The 8-byte GB
                // code is 4 words and gives 20 00.
                Assert.Equal(new[] { "ISO", IsoA1, "30 00" }, Row(rows, IsoA1).Skip(1).Take(3));
                Assert.Equal("-55", Row(rows, IsoA1)[5]);
                Assert.Equal("B7 CD", Row(rows, IsoA1)[7]);
                // The counts column holds two numbers split by a slash. For this tag the first
                // must be above 0 and the second exactly 0.
                Assert.NotEqual("0", Row(rows, IsoA1)[4].Split('/')[0]);
                Assert.Equal("0", Row(rows, IsoA1)[4].Split('/')[1]);
                Assert.Equal(new[] { "GB", Gb01, "20 00" }, Row(rows, Gb01).Skip(1).Take(3));
                Assert.Equal("C3 2E", Row(rows, Gb01)[7]);
                Assert.Equal("GJB", Row(rows, Gjb01)[1]);
                Assert.Equal("74 2B", Row(rows, Gjb01)[7]);
                Assert.Equal(rows.Count.ToString(), ui.Get<Label>("lblInvCount", panel).Text);
                // The total counts every read rather than every distinct tag, so it must exceed
                // the number of rows.
                Assert.True(int.Parse(ui.Get<Label>("lblInvTotalCount", panel).Text) > rows.Count);
                Assert.Contains("盘点完毕", ui.Log);
            }
        }

        [Fact]
        public void InventoryByRoundsAndByTagCountStopByThemselves()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                // Scene 2 runs five rounds, and the test expects each tag to be read in every
                // round. The two counts of each row must therefore add up to 5, and at least five
                // tags must be listed.
                ui.Check("rdbScene2", panel);
                ui.SetText("txbInvCount", "5", panel);
                ui.RunOperation("bttnMultiInventory", panel);
                List<string[]> rows = Rows(ui, panel);
                Assert.True(rows.Count >= 5);
                Assert.All(rows, r => Assert.Equal(5, r[4].Split('/').Sum(int.Parse)));

                // Scene 3 must stop once two distinct tags are listed, leaving exactly two rows.
                ui.Check("rdbScene3", panel);
                ui.SetText("txbInvTagCount", "2", panel);
                ui.RunOperation("bttnMultiInventory", panel);
                Assert.Equal(2, Rows(ui, panel).Count);
            }
        }

        [Fact]
        public void LoopInventoryRunsUntilStopped()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                Button button = ui.Get<Button>("bttnMultiInventory", panel);
                // Scene 0 keeps running after PerformClick returns. The same button, relabelled,
                // stops it.
                ui.Check("rdbScene0", panel);
                button.PerformClick();
                Assert.True(UiSession.WaitFor(() => Rows(ui, panel).Count > 0));
                UiSession.Pump(500);
                Assert.Equal("停止盘点", button.Text);
                // The filtered inventory button stays disabled while the loop runs and is enabled
                // again once the loop has stopped.
                Assert.False(ui.Get<Button>("btnInventory_filter", panel).Enabled);
                button.PerformClick();
                Assert.True(UiSession.WaitFor(() => button.Text == "盘点标签"));
                Assert.True(ui.Get<Button>("btnInventory_filter", panel).Enabled);
            }
        }

        [Fact]
        public void FilteredInventoryListsOnlyTagsMatchingEachProtocolsSetting()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                // Pointer 32 is a bit offset into bank 1, which begins with 2 bytes of CRC and 2
                // of PC, so the mask is compared from the first bit of the code. The GJB setting
                // has an empty mask, which has length 0 and matches every GJB tag.
                ui.OnDialog = f => SetMatch(ui, f, 1, "32", IsoA1);
                ui.Click("btnISOSelect", panel);
                ui.OnDialog = f => SetMatch(ui, f, 1, "32", Gb01);
                ui.Click("btnGBSort", panel);
                ui.OnDialog = f => SetMatch(ui, f, 1, "0", "");
                ui.Click("btnGJBSort", panel);

                List<string[]> rows = InventoryFor(ui, panel, "btnInventory_filter", "1");
                // Sorted ordinally, codes beginning 5A come before A1, and A1 comes before E2,
                // which gives this order. Only the two matched codes and both GJB tags may be
                // listed.
                Assert.Equal(new[] { Gjb01, Gjb02, Gb01, IsoA1 }, rows.Select(r => r[2]).OrderBy(c => c, System.StringComparer.Ordinal));
                Assert.Equal("过滤盘点", ui.Get<Button>("btnInventory_filter", panel).Text);
            }
        }

        [Fact]
        public void MatchDialogCancelKeepsTheReadersSettingAndRefusesBadMask()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                // The first dialog stores user bank 0 (index 3), pointer 16 and mask AB CD.
                ui.OnDialog = f => SetMatch(ui, f, 3, "16", "AB CD");
                ui.Click("btnGBSort", panel);
                // OK with a mask that is not hex must show the refusal message, and Cancel then
                // closes the dialog.
                ui.OnDialog = f =>
                {
                    ui.SetText("txbMask", "ZZ", f);
                    ui.Get<Button>("btnOK", f).PerformClick();
                    ui.Get<Button>("btnCancel", f).PerformClick();
                };
                ui.Click("btnGBSort", panel);
                Assert.Equal("\"ZZ\"不是有效的十六进制数", ui.LastMessage);

                string mask = null, pointer = null, bank = null;
                // Reopening the dialog shows what is stored, so these must be the values from the
                // first dialog and not the refused ones.
                ui.OnDialog = f =>
                {
                    mask = ui.Get<TextBox>("txbMask", f).Text;
                    pointer = ui.Get<TextBox>("txbPointer", f).Text;
                    bank = ui.Get<ComboBox>("cmbMemBank", f).Text;
                    ui.Get<Button>("btnCancel", f).PerformClick();
                };
                ui.Click("btnGBSort", panel);
                Assert.Equal("AB CD", mask);
                Assert.Equal("16", pointer);
                Assert.Equal("用户区0", bank);
            }
        }

        [Fact]
        public void PagingShowsPagesOfTheChosenSizeAndSavesIt()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                int count = InventoryFor(ui, panel, "bttnMultiInventory", "1").Count;
                TextBox lines = ui.Get<TextBox>("txbPageLines", panel);
                lines.Text = "2";
                ui.Click("btnFirstPage", panel);
                Assert.Equal(new[] { "1", "2" }, Rows(ui, panel).Select(r => r[0]));
                ui.Click("btnNextPage", panel);
                Assert.Equal(new[] { "3", "4" }, Rows(ui, panel).Select(r => r[0]));
                ui.Click("btnLastPage", panel);
                // The last page starts at one more than the greatest even number below count. With
                // 7 tags, (7-1)/2*2+1 = 7, and the page before starts at 5. With 8 tags it is also
                // 7, with 5 before it.
                Assert.Equal(((count - 1) / 2 * 2 + 1).ToString(), Rows(ui, panel)[0][0]);
                ui.Click("btnPrevPage", panel);
                Assert.Equal(((count - 1) / 2 * 2 - 1).ToString(), Rows(ui, panel)[0][0]);
                // A count that is a multiple of the page size: the last page holds the last tags.
                lines.Text = count.ToString();
                ui.Click("btnLastPage", panel);
                Assert.Equal(count, Rows(ui, panel).Count);
                ui.Click("btnNextPage", panel);
                // With only one page, Next stays on that page.
                Assert.Equal(count, Rows(ui, panel).Count);

                // A page size that is not a number is refused with a message when a page is
                // requested.
                lines.Text = "abc";
                ui.Click("btnFirstPage", panel);
                Assert.Equal("输入的每页显示行数必须是数字", ui.LastMessage);

                // Focusing the box, changing it and moving focus away is how the test expects the
                // page size to be stored. The second session checks that 3 was kept, then sets 30
                // back the same way so that later runs start from the usual size.
                lines.Focus();
                lines.Text = "3";
                ui.Get<TextBox>("txbInvTime", panel).Focus();
                UiSession.Pump(50);
            }
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                TextBox lines = ui.Get<TextBox>("txbPageLines", panel);
                Assert.Equal("3", lines.Text);
                lines.Focus();
                lines.Text = "30";
                ui.Get<TextBox>("txbInvTime", panel).Focus();
                UiSession.Pump(50);
            }
        }

        [Fact]
        public void ExportWritesTheListAndClearEmptiesIt()
        {
            // File.Delete does nothing when the file is missing. Removing the file first means the
            // lines read below can only come from this export.
            string path = Path.Combine(Path.GetTempPath(), "inventory_export.txt");
            File.Delete(path);
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                List<string[]> rows = InventoryFor(ui, panel, "bttnMultiInventory", "1");
                ui.OnDialog = UiSession.ChooseFile(path);
                ui.Click("btnSave", panel);
                string[] lines = File.ReadAllLines(path, System.Text.Encoding.Default);
                // The export has one header line, then one line per listed tag. The code column is
                // found by its header name, not by a fixed position.
                Assert.Equal(rows.Count + 1, lines.Length);
                Assert.StartsWith("序号,", lines[0]);
                string[] header = lines[0].Split(',');
                string[] first = lines[1].Split(',');
                Assert.Equal(header.Length, first.Length);
                Assert.Equal("0", first[0]);
                Assert.Equal(rows[0][2], first[System.Array.IndexOf(header, "编码")]);

                ui.Click("btnClear", panel);
                Assert.Empty(Rows(ui, panel));
                // After clearing, the count label shows the zero-padded 00000, unlike the unpadded
                // count shown after an inventory.
                Assert.Equal("00000", ui.Get<Label>("lblInvCount", panel).Text);
            }
        }

        [Fact]
        public void RecordFieldsChosenOrFullStillParseTheCodes()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                // With chosen fields on and RSSI and CRC left out, the row shows 0 and 00 00 in
                // those columns, while the code and PC are still parsed.
                ui.Check("cbx_useFieldsSetting", panel);
                ui.Get<CheckBox>("cbx_if_RSSI", panel).Checked = false;
                ui.Get<CheckBox>("cbx_if_CRC", panel).Checked = false;
                string[] row = Row(InventoryFor(ui, panel, "bttnMultiInventory", "1"), IsoA1);
                Assert.Equal(new[] { "ISO", IsoA1, "30 00" }, row.Skip(1).Take(3));
                Assert.Equal("0", row[5]);
                Assert.Equal("00 00", row[7]);

                // Turning chosen fields off again brings back the RSSI and CRC values that the
                // first test expects.
                ui.Get<CheckBox>("cbx_useFieldsSetting", panel).Checked = false;
                row = Row(InventoryFor(ui, panel, "bttnMultiInventory", "1"), IsoA1);
                Assert.Equal("-55", row[5]);
                Assert.Equal("B7 CD", row[7]);
            }
        }

        [Fact]
        public void InventoryByTimeNeedsMoreThanZeroSeconds()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("inventoryPanel");
                ui.Check("rdbScene1", panel);
                // Zero seconds is refused before any inventory starts, so the button keeps its
                // start label instead of switching to the stop label.
                ui.SetText("txbInvTime", "0", panel);
                ui.Click("bttnMultiInventory", panel);
                Assert.Equal("盘点标签失败：请输入正确的盘点时间，盘点时间必须大于0", ui.LastMessage);
                Assert.Equal("盘点标签", ui.Get<Button>("bttnMultiInventory", panel).Text);
            }
        }
    }
}
