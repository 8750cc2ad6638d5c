/*
 * Drives the main form through a UiSession to check opening and closing the reader over serial and
 * network, the messages shown for bad connection input, and how panels behave while the reader is
 * closed or has just been reopened. A session built with no argument already has the reader open
 * on COM1, while UiSession(false) leaves it closed. Pressing btnOpen on an open reader closes it
 * and sets Main.Reader to null.
 */
using System.Windows.Forms;

using Xunit;

namespace ZRM100.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void OpensAndClosesOverSerial()
        {
            using (UiSession ui = new UiSession())
            {
                // The reader is checked before any click, so these asserts depend on the default
                // session having opened COM1 by itself.
                Assert.True(ui.Main.Reader.IsOpenedAsCom);
                Assert.Equal("COM1", ui.Main.Reader.PortName);
                Assert.Contains("打开串口COM1成功", ui.Log);
                ui.Click("btnOpen");
                Assert.Null(ui.Main.Reader);
                Assert.Contains("读写器已关闭", ui.Log);
            }
        }

        [Fact]
        public void OpensAndClosesOverNetwork()
        {
            using (UiSession ui = new UiSession(false))
            {
                ui.Check("rdbNet");
                ui.SetText("txbNetIPAddr", "127.0.0.1");
                ui.SetText("txbNetPort", "4001");
                ui.Click("btnOpen");
                Assert.True(ui.Main.Reader.IsOpenedAsNetwork);
                Assert.Equal((ushort)4001, ui.Main.Reader.NetPort);
                Assert.Contains("连接网络读写器127.0.0.1:4001成功", ui.Log);
                ui.Click("btnOpen");
                Assert.Null(ui.Main.Reader);
            }
        }

        [Fact]
        public void RefusesEmptyPortAndMalformedAddress()
        {
            using (UiSession ui = new UiSession(false))
            {
                // The empty port is refused first. The reader must still be null after the bad IP
                // as well, so neither refusal may leave a reader behind.
                ui.SetText("cmbComPort", "");
                ui.Click("btnOpen");
                Assert.Equal("请输入串口号", ui.LastMessage);
                ui.Check("rdbNet");
                ui.SetText("txbNetIPAddr", "abc");
                ui.Click("btnOpen");
                Assert.Equal("输入的IP地址格式错误，请输入IPv4格式的IP地址", ui.LastMessage);
                Assert.Null(ui.Main.Reader);
            }
        }

        [Fact]
        public void PanelsStayQuietWhileTheReaderIsClosed()
        {
            using (UiSession ui = new UiSession(false))
            {
                // Each panel is shown while the reader is closed. Pumping for 200 ms lets any
                // deferred work run, and no message box may come of it.
                foreach (string panel in new[] { "inventoryPanel", "multiReadPanel", "multiWritePanel", "multiKillPanel",
                    "whitelistPanel", "multiIsoRFPanel", "multiGbRFPanel", "multiGjbRFPanel", "settingPanel" })
                {
                    ui.Panel(panel);
                }
                UiSession.Pump(200);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void PanelsFirstShownAfterOpenShowTheReadersValues()
        {
            using (UiSession ui = new UiSession())
            {
                // The values are changed on the device before the close and reopen. The panels are
                // shown for the first time only after the reopen, so the temperature box must show
                // 62 rather than the SimSettings default of 80.
                ui.Main.Reader.SetWhitelistSwitch(0);
                ui.Main.Reader.SetTemperature(62, 0);
                ui.Click("btnOpen");
                ui.Click("btnOpen");
                Control whitelist = ui.Panel("whitelistPanel");
                Assert.True(ui.Get<RadioButton>("rbnClose", whitelist).Checked);
                Control setting = ui.Panel("settingPanel");
                Assert.Equal("62", ui.Get<TextBox>("txbTempLimit", setting).Text);
            }
        }
    }
}
