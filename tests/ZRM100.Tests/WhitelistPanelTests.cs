/*
 * Tests the whitelist panel of the real main window through UiSession, which opens the reader on
 * COM1 before each test. Each test turns the switch, list or rules on the device, then changes the
 * controls locally and clicks the read button, so only a real read can restore the expected
 * values. Code lists go through a file in the working directory. Results are checked from the last
 * answered message box or from the log text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace ZRM100.Tests
{
    public class WhitelistPanelTests
    {
        /// <summary>
        /// Three lines of space-separated hex bytes, twelve bytes in the first and four in the
        /// others, so lists with codes of different lengths are checked.
        /// </summary>
        private static readonly string[] Codes = { "E2 00 00 00 00 00 00 00 00 00 00 A1", "A1 B2 C3 D4", "5A 5A 00 01" };

        private static string CodeFile
        {
            // The working directory is the fresh temporary folder that UiSession's static
            // constructor makes, so this file starts out absent in every run.
            get { return Path.Combine(Environment.CurrentDirectory, "whitelist_code.txt"); }
        }

        /// <summary>
        /// Turns the whitelist on, which enables the code and rule groups.
        /// </summary>
        private static Control SwitchedOn(UiSession ui)
        {
            // The radio button only changes the form; the set click is what sends the switch and
            // enables the groups.
            Control panel = ui.Panel("whitelistPanel");
            ui.Check("rbnOpen", panel);
            ui.Click("btnSetSwitch", panel);
            return panel;
        }

        private static void SetRule(UiSession ui, Control panel, int n, int bank, string start, string mask)
        {
            ui.Check("cbxEnable" + n, panel);
            ui.Get<ComboBox>("cbxMembank" + n, panel).SelectedIndex = bank;
            ui.SetText("tbxStartAddr" + n, start, panel);
            ui.SetText("tbxMask" + n, mask, panel);
        }

        /// <summary>
        /// Reads the switch, list and rules, and checks that this added the line to the log.
        /// </summary>
        private static void GetLogs(UiSession ui, Control panel, string line)
        {
            // Counting lines both before and after the read means an identical line logged earlier
            // in the test cannot satisfy the check.
            int before = ui.Log.Split('\n').Count(l => l.Contains(line));
            ui.Click("btnGetSwitch", panel);
            Assert.Equal(before + 1, ui.Log.Split('\n').Count(l => l.Contains(line)));
        }

        [Fact]
        public void SwitchIsSetAndReadAndTheGroupsFollowIt()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("whitelistPanel");
                ui.Check("rbnClose", panel);
                ui.Click("btnSetSwitch", panel);
                ui.Check("rbnOpen", panel);
                // Checking Open without sending it leaves the form out of step with the device, so
                // the asserts below pass only if the read restores Close.
                ui.Click("btnGetSwitch", panel);
                Assert.True(ui.Get<RadioButton>("rbnClose", panel).Checked);
                Assert.False(ui.Get<GroupBox>("groupBox1", panel).Enabled);

                SwitchedOn(ui);
                ui.Check("rbnClose", panel);
                ui.Click("btnGetSwitch", panel);
                Assert.True(ui.Get<RadioButton>("rbnOpen", panel).Checked);
                Assert.True(ui.Get<GroupBox>("groupBox4", panel).Enabled);
            }
        }

        [Fact]
        public void CodeListIsUploadedDownloadedAndCleared()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = SwitchedOn(ui);
                File.WriteAllLines(CodeFile, Codes);
                ui.Click("btnSetWhitelist", panel);
                Assert.Equal("添加白名单列表成功", ui.LastMessage);
                // The file is deleted before the read, so its contents afterwards can only have
                // come from the read.
                File.Delete(CodeFile);
                ui.Click("btnGetSwitch", panel);
                Assert.Contains("获取白名单列表完成，请在文件whitelist.code中查看", ui.Log);
                Assert.Equal(Codes, File.ReadAllLines(CodeFile));

                ui.Click("btnDeleteCode", panel);
                // After the list is cleared, the read still writes the file but leaves it with no
                // bytes.
                Assert.Equal(0, new FileInfo(CodeFile).Length);
                GetLogs(ui, panel, "白名单列表还未配置，为空列表");

                // The designer hides the group of the configuration clear; shown here to reach it.
                File.WriteAllLines(CodeFile, Codes);
                ui.Click("btnSetWhitelist", panel);
                ui.Get<GroupBox>("groupBox2", panel).Visible = true;
                ui.Click("btnDeleteSetting", panel);
                Assert.Equal("清除白名单配置成功", ui.LastMessage);
                ui.Click("btnGetSwitch", panel);
                Assert.Equal(0, new FileInfo(CodeFile).Length);
            }
        }

        [Fact]
        public void TickedRulesAreSentAndReadBackInOrderAndCleared()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = SwitchedOn(ui);
                SetRule(ui, panel, 1, 1, "32", "E2 00");
                // Start address 65535 and a three-byte mask cover a larger address and a longer
                // mask than rule one.
                SetRule(ui, panel, 3, 3, "65535", "AB CD EF");
                ui.Click("btnSetSelectRule", panel);
                Assert.Equal("添加SELECT/SORT规则成功", ui.LastMessage);
                // These local edits are undone by the read below only if the values really come
                // back from the device.
                ui.Get<CheckBox>("cbxEnable3", panel).Checked = false;
                ui.SetText("tbxMask1", "", panel);

                ui.Click("btnGetSwitch", panel);
                Assert.Contains("获取匹配规则成功", ui.Log);
                Assert.True(ui.Get<CheckBox>("cbxEnable1", panel).Checked);
                Assert.Equal("E2 00", ui.Get<TextBox>("tbxMask1", panel).Text);
                // Rule three comes back in slot two: the read fills the slots in order with the
                // rules that were sent, leaving slot three unticked.
                Assert.True(ui.Get<CheckBox>("cbxEnable2", panel).Checked);
                Assert.Equal(3, ui.Get<ComboBox>("cbxMembank2", panel).SelectedIndex);
                Assert.Equal("65535", ui.Get<TextBox>("tbxStartAddr2", panel).Text);
                Assert.Equal("AB CD EF", ui.Get<TextBox>("tbxMask2", panel).Text);
                Assert.False(ui.Get<CheckBox>("cbxEnable3", panel).Checked);

                ui.Click("btnDeleteRule", panel);
                Assert.False(ui.Get<CheckBox>("cbxEnable1", panel).Checked);
                GetLogs(ui, panel, "获取到的匹配规则列表为空");
            }
        }

        [Fact]
        public void RefusesMalformedLineEmptyFileAndIncompleteRule()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = SwitchedOn(ui);
                // The first line is valid, so the refusal names the second line, where G is not a
                // hex digit.
                File.WriteAllLines(CodeFile, new[] { "12 34", "12 3G" });
                ui.Click("btnSetWhitelist", panel);
                Assert.Equal("添加白名单列表失败：设置数据格式错误：12 3G", ui.LastMessage);
                File.WriteAllText(CodeFile, "");
                ui.Click("btnSetWhitelist", panel);
                // Both sides swap backslashes for slashes, so the message matches whichever
                // separator the path uses.
                Assert.Equal("添加白名单列表失败：" + CodeFile.Replace('\\', '/') + "为空文件", ui.LastMessage.Replace('\\', '/'));

                SetRule(ui, panel, 1, 1, "", "E2");
                ui.Click("btnSetSelectRule", panel);
                Assert.Equal("添加SELECT/SORT规则失败：规则一：未输入\"起始地址\"", ui.LastMessage);
                // The start address is now filled in, so the next check reached is the empty mask.
                SetRule(ui, panel, 1, 1, "0", "");
                ui.Click("btnSetSelectRule", panel);
                Assert.Equal("添加SELECT/SORT规则失败：规则一：未输入\"比较掩码\"", ui.LastMessage);
            }
        }
    }
}
