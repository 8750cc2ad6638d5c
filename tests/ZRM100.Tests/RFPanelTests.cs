/*
 * Tests the RF panels for the ISO, GB and GJB protocols with a set-then-read pattern. Values are
 * entered and sent with the Set button, and the controls are changed to something else. The Get
 * button must then restore the stored values. Bad input is checked by the exact error text in
 * LastMessage. One test also reads the stored link-mode byte directly through
 * ui.Main.Reader.MultiProto.
 */
using System.Windows.Forms;

using Xunit;

namespace ZRM100.Tests
{
    public class RFPanelTests
    {
        [Fact]
        public void IsoCustomFrequencyIsSetAndRead()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiIsoRFPanel");
                // A user-defined plan: start 915.250, step 500, 10 channels.
                ui.Check("rdbUserDef", panel);
                ui.SetText("cmbStartChannel", "915.250", panel);
                ui.SetText("txbStepChannel", "500", panel);
                ui.SetText("cmbCountChannel", "10", panel);
                ui.Click("bttnISOSetFre", panel);
                // Switching to FCC before Get shows that the radio and values come back from the
                // reader, not from the old UI state.
                ui.Check("rdbFCC", panel);
                ui.Click("bttnISOGetFre", panel);
                Assert.True(ui.Get<RadioButton>("rdbUserDef", panel).Checked);
                Assert.Equal("915.250", ui.Get<ComboBox>("cmbStartChannel", panel).Text);
                Assert.Equal("500", ui.Get<TextBox>("txbStepChannel", panel).Text);
                Assert.Equal("10", ui.Get<ComboBox>("cmbCountChannel", panel).Text);

                // 830 is below the 840 to 960 range for the start frequency, so the set is
                // refused.
                ui.SetText("cmbStartChannel", "830", panel);
                ui.Click("bttnISOSetFre", panel);
                Assert.Equal("阅读器射频工作频率设置失败：输入的\"起始频率\"值必须是840~960（包括840和960）之间的数（可以是小数）", ui.LastMessage);
            }
        }

        [Fact]
        public void IsoLinkModeIsPackedWithItsCoding()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiIsoRFPanel");
                // Link mode 2 with coding index 1 is set, then the radio and combo are moved
                // elsewhere before Get.
                ui.Check("rdbISOLinkMode2", panel);
                ui.Get<ComboBox>("cbxISOLinkMode2", panel).SelectedIndex = 1;
                ui.Click("bttnISOSetLinkMode", panel);
                ui.Check("rdbISOLinkMode0", panel);
                ui.Get<ComboBox>("cbxISOLinkMode2", panel).SelectedIndex = 0;
                ui.Click("bttnISOGetLinkMode", panel);
                Assert.True(ui.Get<RadioButton>("rdbISOLinkMode2", panel).Checked);
                Assert.Equal(1, ui.Get<ComboBox>("cbxISOLinkMode2", panel).SelectedIndex);
                // The mode and its coding are kept together as the single byte 9 in RF parameter
                // 0.
                Assert.Equal((byte)9, ui.Main.Reader.MultiProto.GetRfParam(0));
            }
        }

        [Fact]
        public void GbPresetFrequencyIsSetAndRead()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiGbRFPanel");
                // ETSI is a preset plan with four channel-count choices.
                ui.Check("rdbETSI_GB", panel);
                ComboBox count = ui.Get<ComboBox>("cmbCountChannel_GB", panel);
                Assert.Equal(4, count.Items.Count);
                // Index 2 is set; after Get, the start box reads 865.700 and the count box reads
                // 866.900.
                count.SelectedIndex = 2;
                ui.Click("bttnGBSetFre", panel);
                ui.Check("rdbFCC_GB", panel);
                ui.Click("bttnGBGetFre", panel);
                Assert.True(ui.Get<RadioButton>("rdbETSI_GB", panel).Checked);
                Assert.Equal("865.700", ui.Get<ComboBox>("cmbStartChannel_GB", panel).Text);
                Assert.Equal("866.900", count.Text);

                // In a user-defined GB plan, 51 channels is one over the 1 to 50 limit, so the set
                // is refused.
                ui.Check("rdbUserDef_GB", panel);
                ui.SetText("cmbStartChannel_GB", "900", panel);
                ui.SetText("txbStepChannel_GB", "250", panel);
                ui.SetText("cmbCountChannel_GB", "51", panel);
                ui.Click("bttnGBSetFre", panel);
                Assert.Equal("阅读器射频工作频率设置失败：输入的\"信道个数\"值必须是1~50（包括1和50）之间的整数", ui.LastMessage);
            }
        }

        [Fact]
        public void GbLinkModeIsSetAndReadAndNeedsAChoice()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiGbRFPanel");
                // Mode 3 is set, and checking mode 0 before Get shows that the read puts mode 3
                // back.
                ui.Check("rdbGBLinkMode3", panel);
                ui.Click("bttnGBSetLinkMode", panel);
                ui.Check("rdbGBLinkMode0", panel);
                ui.Click("bttnGBGetLinkMode", panel);
                Assert.True(ui.Get<RadioButton>("rdbGBLinkMode3", panel).Checked);

                // With no link-mode radio checked, the set is refused with a message rather than
                // sending a mode.
                ui.Get<RadioButton>("rdbGBLinkMode3", panel).Checked = false;
                ui.Click("bttnGBSetLinkMode", panel);
                Assert.Equal("设置阅读器GB射频参数失败：请先选择链路模式", ui.LastMessage);
            }
        }

        [Fact]
        public void GjbPresetFrequencyIsSetAndRead()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiGjbRFPanel");
                // GJB preset CHN2 with start index 2 and count index 4 reads back as 840.625 and
                // 841.125.
                ui.Check("rdbCHN2_GJB", panel);
                ui.Get<ComboBox>("cmbStartChannel_GJB", panel).SelectedIndex = 2;
                ui.Get<ComboBox>("cmbCountChannel_GJB", panel).SelectedIndex = 4;
                ui.Click("bttnGJBSetFre", panel);
                ui.Check("rdbFCC_GJB", panel);
                ui.Click("bttnGJBGetFre", panel);
                Assert.True(ui.Get<RadioButton>("rdbCHN2_GJB", panel).Checked);
                Assert.Equal("840.625", ui.Get<ComboBox>("cmbStartChannel_GJB", panel).Text);
                Assert.Equal("841.125", ui.Get<ComboBox>("cmbCountChannel_GJB", panel).Text);
            }
        }

        [Fact]
        public void GjbLinkModeIsSetAndRead()
        {
            using (UiSession ui = new UiSession())
            {
                Control panel = ui.Panel("multiGjbRFPanel");
                // Mode 1 is set, and checking mode 2 before Get shows that the read restores mode
                // 1.
                ui.Check("rdbGJBMode1", panel);
                ui.Click("bttnGJBSetLinkMode", panel);
                ui.Check("rdbGJBMode2", panel);
                ui.Click("bttnGJBGetLinkMode", panel);
                Assert.True(ui.Get<RadioButton>("rdbGJBMode1", panel).Checked);
            }
        }
    }
}
