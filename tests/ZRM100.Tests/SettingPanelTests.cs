/*
 * Tests the settings panel. Temperature limit, duty, baud rate and network settings are set and
 * read back. The base-operation radios pick what btnSetBase does: save, reboot, factory reset, log
 * reading or firmware update. Results are checked in the panel's boxes, LastMessage, Messages and
 * the session log. Reading the device log puts its change lines into ui.Log, so a test can see
 * what a set command did.
 */
using System.IO;
using System.Windows.Forms;

using Xunit;

namespace ZRM100.Tests
{
    public class SettingPanelTests
    {
        [Fact]
        public void TemperatureLimitIsSetAndRead()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("settingPanel");
                // 70 is stored and read back after the box is cleared; the current-temperature box
                // reads 35 at the same time.
                ui.SetText("txbTempLimit", "70", panel);
                ui.Click("btnSetTemp", panel);
                ui.SetText("txbTempLimit", "", panel);
                ui.Click("btnGetTemp", panel);
                Assert.Equal("70", ui.Get<TextBox>("txbTempLimit", panel).Text);
                Assert.Equal("35", ui.Get<TextBox>("txbCurTemp", panel).Text);

                // 95 is above the 50 to 90 range, so it is refused and the stored 70 is unchanged.
                ui.SetText("txbTempLimit", "95", panel);
                ui.Click("btnSetTemp", panel);
                Assert.Equal("温度信息设置失败：输入的'温度阈值'值必须是50~90（包括50和90）之间的整数", ui.LastMessage);
                ui.Click("btnGetTemp", panel);
                Assert.Equal("70", ui.Get<TextBox>("txbTempLimit", panel).Text);
            }
        }

        [Fact]
        public void BaudRateIsKeptBySaveAndResetByFactory()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("settingPanel");
                ComboBox baud = ui.Get<ComboBox>("cbxBautrateCfg", panel);
                // Baud index 1 is set and then saved, which makes it the value kept over a reboot.
                baud.SelectedIndex = 1;
                ui.Click("btnBautrateSet", panel);
                ui.Check("rdbSaveParam", panel);
                ui.Click("btnSetBase", panel);
                Assert.Equal("配置保存成功", ui.LastMessage);

                // Index 3 is applied without saving. Clearing the selection before Get shows the
                // live rate, 460800, comes from the device.
                baud.SelectedIndex = 3;
                ui.Click("btnBautrateSet", panel);
                baud.SelectedIndex = -1;
                ui.Click("btnBautrateGet", panel);
                Assert.Equal("460800", baud.Text);
                // After the reboot the session reconnects and the rate is back to the saved
                // 230400, so the unsaved index 3 is lost.
                ui.Check("rdbReboot", panel);
                ui.Click("btnSetBase", panel);
                Assert.Equal("复位系统成功", ui.LastMessage);
                Assert.Contains("读写器重新连接成功", ui.Log);
                baud.SelectedIndex = -1;
                ui.Click("btnBautrateGet", panel);
                Assert.Equal("230400", baud.Text);

                // Factory reset brings the rate to 115200.
                ui.Check("rdbResetToFactory", panel);
                ui.Click("btnSetBase", panel);
                Assert.Equal("恢复出厂成功", ui.LastMessage);
                ui.Click("btnBautrateGet", panel);
                Assert.Equal("115200", baud.Text);
            }
        }

        [Fact]
        public void DutyIsSetAndRead()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("settingPanel");
                // Interval 10 and delay 200 are set, the boxes cleared, and both values read back.
                ui.SetText("txbInterval", "10", panel);
                ui.SetText("txbDelay", "200", panel);
                ui.Click("btnSetDuty", panel);
                ui.SetText("txbInterval", "", panel);
                ui.SetText("txbDelay", "", panel);
                ui.Click("btnGetDuty", panel);
                Assert.Equal("10", ui.Get<TextBox>("txbInterval", panel).Text);
                Assert.Equal("200", ui.Get<TextBox>("txbDelay", panel).Text);

                // 256 is one past the 1 to 255 range for the interval.
                ui.SetText("txbInterval", "256", panel);
                ui.Click("btnSetDuty", panel);
                Assert.Equal("占空比设置设置失败：输入的'间隔'值必须是1~255（包括1和255）之间的整数", ui.LastMessage);
            }
        }

        [Fact]
        public void NetworkIsSetOverSerialAndRefusedOverNetwork()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("settingPanel");
                // Client-static mode with local address, mask, gateway and port plus server
                // address and port. An empty Messages list means the set raised no message while
                // the link is serial.
                ui.Check("rdbClientStatic", panel);
                ui.SetText("txbIPAddr", "127.0.0.2", panel);
                ui.SetText("txbIPMask", "255.0.0.0", panel);
                ui.SetText("txbIPGateway", "127.0.0.1", panel);
                ui.SetText("txbPort", "5000", panel);
                ui.SetText("tbxServerIP", "127.0.0.3", panel);
                ui.SetText("tbxServerPort", "6000", panel);
                ui.Click("bttnSetNetConfig", panel);
                Assert.Empty(ui.Messages);

                // Changing the mode and clearing fields before Get shows the values come back from
                // the device; the gateway is not checked here.
                ui.Check("rdbServerMode", panel);
                ui.SetText("txbIPAddr", "", panel);
                ui.SetText("tbxServerIP", "", panel);
                ui.Click("bttnGetNetConfig", panel);
                Assert.True(ui.Get<RadioButton>("rdbClientStatic", panel).Checked);
                Assert.Equal("127.0.0.2", ui.Get<TextBox>("txbIPAddr", panel).Text);
                Assert.Equal("255.0.0.0", ui.Get<TextBox>("txbIPMask", panel).Text);
                Assert.Equal("5000", ui.Get<TextBox>("txbPort", panel).Text);
                Assert.Equal("127.0.0.3", ui.Get<TextBox>("tbxServerIP", panel).Text);
                Assert.Equal("6000", ui.Get<TextBox>("tbxServerPort", panel).Text);

                // The btnOpen, rdbNet, btnOpen sequence reconnects over the network, where
                // changing the network mode is refused.
                ui.Click("btnOpen");
                ui.Check("rdbNet");
                ui.Click("btnOpen");
                ui.Click("bttnSetNetConfig", panel);
                Assert.Equal("阅读器网络模式设置失败：网口连接下网络模式修改不被允许，请切换到串口连接", ui.LastMessage);
            }
        }

        [Fact]
        public void ReadLogShowsWhatChangedTheDevice()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("settingPanel");
                // The device log records each set command as a line such as "SetTemperature 66"
                // ending in CRLF, and reading the log copies it into ui.Log.
                ui.SetText("txbTempLimit", "66", panel);
                ui.Click("btnSetTemp", panel);
                ui.Check("rdbReadLog", panel);
                ui.Click("btnSetBase", panel);
                Assert.Contains("SetTemperature 66\r\n", ui.Log);
            }
        }

        [Fact]
        public void FirmwareUpdateSendsTheFileAndTheLogNamesIt()
        {
            string path = Path.Combine(Path.GetTempPath(), "fw_test.bin");
            // Seed 7 gives the same 1300 bytes on every run, and 1300 is the size the log must
            // report.
            byte[] firmware = new byte[1300];
            new System.Random(7).NextBytes(firmware);
            File.WriteAllBytes(path, firmware);
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("settingPanel");
                ui.Check("rdbUpdate", panel);
                ui.OnDialog = UiSession.ChooseFile(path);
                // Another program holds the file open for reading only, which the upgrade must allow.
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The success message may arrive after the click returns, so WaitFor polls
                    // Messages for it.
                    ui.Click("btnSetBase", panel);
                    Assert.True(UiSession.WaitFor(() => ui.Messages.Contains("固件升级成功")));
                }

                // The log gives the file by its bare name and its full length in bytes.
                ui.Check("rdbReadLog", panel);
                ui.Click("btnSetBase", panel);
                Assert.Contains("Firmware updated: fw_test.bin, 1300 bytes", ui.Log);
            }
        }
    }
}
