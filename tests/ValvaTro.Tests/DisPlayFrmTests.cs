/*
 * Tests of the main display window, driven from the test thread through Rig, which reads the
 * window's fields by name and raises Click on them. A socat pty linked as COM1 records every byte
 * the window writes to its port. Each test gets a fresh working folder, a fresh COM1 and a freshly
 * shown window. Each then checks control texts and states, the texts of message boxes closed by
 * Rig.Answering, and the logged bytes as hex.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ValvaTro.Tests
{
    /// <summary>Jobs 1 to 9: the main window, as Program starts it, against a display on COM1.</summary>
    public class DisPlayFrmTests : IDisposable
    {
        readonly Pty display;
        readonly DisPlayFrm form;

        public DisPlayFrmTests()
        {
            // Order matters: the COM1 link is made in the current folder, and it must exist before
            // the window is built, since the start-up test expects COM1 to be the one port found.
            Rig.NewFolder();
            display = new Pty("COM1");
            form = new DisPlayFrm();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            display.Dispose();
        }

        /// <summary>
        /// These helpers read controls by field name, so they break if a control field is renamed.
        /// </summary>
        T Ctl<T>(string name) { return Rig.Get<T>(form, name); }
        bool Checked(string name) { return Ctl<RadioButton>(name).Checked; }
        void Check(string name) { Ctl<RadioButton>(name).Checked = true; }

        void OpenPort()
        {
            // The click goes through the control's OnClick, so the Open button's handler runs as
            // for a real click; the assert makes every later byte check rest on a port that
            // actually opened.
            Rig.Click(form, "OpenPortBtn");
            Assert.True(Ctl<SerialPort>("serialport").IsOpen);
        }

        [Fact]
        public void StartUpProbesThePortsAndSetsTheDefaults()
        {
            Assert.Equal("CD7", Ctl<ComboBox>("TypeCbx").Text);
            Assert.Equal("Open Port", Ctl<Button>("OpenPortBtn").Text);
            Assert.True(Checked("BaudRate9600") && Checked("BaudRate9600_2") && Checked("RussianRdo") && Checked("Dsp800Rdo"));
            // Only COM1 exists in the fresh folder, so each port radio is expected enabled and
            // checked exactly when its text is COM1.
            foreach (RadioButton r in Ctl<GroupBox>("ComGrp").Controls)
            {
                Assert.Equal(r.Text == "COM1", r.Enabled);
                Assert.Equal(r.Text == "COM1", r.Checked);
            }
            Assert.True(Ctl<Button>("OpenPortBtn").Enabled);
            Assert.False(Ctl<Button>("ClosePortBtn").Enabled);
        }

        [Fact]
        public void LanguageChangesTheTextsAndTheMessages()
        {
            // Index 1 switches to Chinese, changing the texts of buttons and tab pages and also of
            // the closed-port message.
            Ctl<ComboBox>("LanguageCbx").SelectedIndex = 1;
            Assert.Equal("打开串口", Ctl<Button>("OpenPortBtn").Text);
            Assert.Equal("显示版本", Ctl<Button>("ShowVersionBtn").Text);
            Assert.Equal("即时显示测试", Ctl<TabPage>("tabPage3").Text);
            // With the port closed, Show Version answers with a message box, whose text Answering
            // collects.
            Assert.Equal(new[] { "串口关闭!" }, Rig.Answering(() => Rig.Click(form, "ShowVersionBtn")));

            Ctl<ComboBox>("LanguageCbx").SelectedIndex = 0;
            Assert.Equal("Open Port", Ctl<Button>("OpenPortBtn").Text);
            Assert.Equal(new[] { "Com Close!" }, Rig.Answering(() => Rig.Click(form, "ShowVersionBtn")));
        }

        [Fact]
        public void TypeShowsItsCharacterSets()
        {
            // The seven character sets expected for the second type, spelled as the radio texts
            // show them.
            string[] cd8 = { "English", "Chinese", "TaiWan", "Arablic", "Armeian", "Iran", "Poland" };
            var radios = Ctl<GroupBox>("CharacterTypeGrp").Controls.Cast<RadioButton>().ToList();

            Ctl<ComboBox>("TypeCbx").SelectedIndex = 1;
            // Both sides are sorted, so the order of the radios in the group box does not matter.
            Assert.Equal(cd8.OrderBy(t => t), radios.Where(r => r.Visible).Select(r => r.Text).OrderBy(t => t));
            Assert.True(Checked("EnglishRdo"));

            Ctl<ComboBox>("TypeCbx").SelectedIndex = 0;
            // The first type is expected to show sixteen other sets, hide all seven of these, and
            // fall back to Russian.
            Assert.Equal(16, radios.Count(r => r.Visible && !cd8.Contains(r.Text)));
            Assert.DoesNotContain(radios, r => r.Visible && cd8.Contains(r.Text));
            Assert.True(Checked("RussianRdo"));
        }

        [Fact]
        public void OpenAndCloseThePort()
        {
            // The speed is picked before opening, and the asserts below expect the port to take
            // it.
            Check("BaudRate19200");
            OpenPort();
            Assert.Equal(19200, Ctl<SerialPort>("serialport").BaudRate);
            Assert.Equal("Com Open!", Ctl<ToolStripStatusLabel>("statusLabel").Text);
            Assert.False(Ctl<Button>("OpenPortBtn").Enabled);

            Rig.Click(form, "ClosePortBtn");
            Assert.False(Ctl<SerialPort>("serialport").IsOpen);
            Assert.Equal("Com Close!", Ctl<ToolStripStatusLabel>("statusLabel").Text);
            Assert.True(Ctl<Button>("OpenPortBtn").Enabled);
        }

        [Fact]
        public void OpenFailsWithoutAPortOrWhenItWillNotOpen()
        {
            // Unchecking the only enabled port radio leaves no port chosen.
            Ctl<RadioButton>("COM1Rdo").Checked = false;
            Assert.Equal(new[] { "no choose serial port!" }, Rig.Answering(() => Rig.Click(form, "OpenPortBtn")));

            Check("COM1Rdo");
            // Stopping socat takes the pty away, so this time the open itself is expected to fail
            // and the Open button to stay enabled.
            display.Dispose();
            Assert.Equal(new[] { "Open Fail!" }, Rig.Answering(() => Rig.Click(form, "OpenPortBtn")));
            Assert.True(Ctl<Button>("OpenPortBtn").Enabled);
        }

        [Fact]
        public void DeviceButtonsWithThePortClosedWriteNothing()
        {
            foreach (var button in new[] { "SetFactoryBtn", "ShowVersionBtn", "DownDisplayBtn", "DownLoadMsgBtn", "ClearUpperBtn", "ClearLowerBtn", "ClearBtn" })
                Assert.Equal(new[] { "Com Close!" }, Rig.Answering(() => Rig.Click(form, button)));
            Assert.Equal(new[] { "Com Close!" }, Rig.Answering(() => Ctl<RichTextBox>("MessageTxt").Text = "a"));
            // Hex(0) still waits its extra moment before reading, so an empty log means no byte
            // reached the port.
            Assert.Equal("", display.Hex(0));
        }

        [Fact]
        public void FactorySettingResetsTheDisplayAndThePortSpeed()
        {
            // The port starts at 57600; after the factory setting the window is expected to pick
            // 9600 and keep the port open at that speed.
            Check("BaudRate57600");
            OpenPort();
            Assert.Equal(new[] { "success!" }, Rig.Answering(() => Rig.Click(form, "SetFactoryBtn")));
            Assert.Equal("02 05 07 31 03", display.Hex(5));
            Assert.True(Checked("BaudRate9600"));
            Assert.True(Ctl<SerialPort>("serialport").IsOpen);
            Assert.Equal(9600, Ctl<SerialPort>("serialport").BaudRate);
        }

        [Fact]
        public void DisplayVersion()
        {
            OpenPort();
            Rig.Click(form, "ShowVersionBtn");
            // Hex waits for the four expected bytes and then a little longer, so any extra byte
            // would also fail the equality.
            Assert.Equal("02 05 58 03", display.Hex(4));
        }

        [Fact]
        public void DownloadDisplaySettingSendsTheChosenSetAndSpeedAndCommandType()
        {
            // Type, character set, second speed and command type are all set before opening; after
            // the download the port itself is expected at 38400.
            Ctl<ComboBox>("TypeCbx").SelectedIndex = 1;
            Check("PolandRdo");
            Check("BaudRate38400_2");
            Check("AEDEXRdo");
            OpenPort();
            Assert.Equal(new[] { "success!" }, Rig.Answering(() => Rig.Click(form, "DownDisplayBtn")));
            Assert.Equal("02 05 07 31 03 02 05 53 36 03 02 05 42 36 03 02 05 43 34 03", display.Hex(20));
            Assert.Equal(38400, Ctl<SerialPort>("serialport").BaudRate);
        }

        [Fact]
        public void WelcomeMessageLinesAndClears()
        {
            OpenPort();
            Ctl<TextBox>("Line1Text").Text = "Жa";
            Ctl<TextBox>("Line2Text").Text = "b";
            Rig.Click(form, "DownLoadMsgBtn");
            Assert.Equal("02 05 07 32 03 02 05 4C 31 86 61 03 02 05 07 33 03 02 05 4C 32 62 03 02 05 44 08 03", display.Hex(28));

            // Blank lines are downloaded and both halves cleared: the log grows from 28 to 38
            // bytes, and its tail shows the first download's last bytes followed straight by two
            // 5-byte clear frames, so the blank download wrote nothing.
            Ctl<TextBox>("Line1Text").Text = "";
            Ctl<TextBox>("Line2Text").Text = "";
            Rig.Click(form, "DownLoadMsgBtn");
            Rig.Click(form, "ClearUpperBtn");
            Rig.Click(form, "ClearLowerBtn");
            Assert.EndsWith("44 08 03 02 05 07 32 03 02 05 07 33 03", display.Hex(38));
            Assert.Equal(38, display.Bytes().Length);
        }

        [Fact]
        public void InteractiveDisplaySendsEachNewCharacterInTheCodePage()
        {
            // The expected bytes for this set are built with code page 950.
            Check("TaiWanRdo");
            OpenPort();
            var box = Ctl<RichTextBox>("MessageTxt");
            // Adding a, taking it away, then adding b: only each new character is expected on the
            // port, the deletion sends nothing, and Clear adds form feed and carriage return, six
            // bytes in all with the two-byte 中.
            box.Text = "中";
            box.Text = "中a";
            box.Text = "中";
            box.Text = "中b";
            Rig.Click(form, "ClearBtn");
            Assert.Equal("", box.Text);
            Assert.Equal(BitConverter.ToString(Encoding.GetEncoding(950).GetBytes("中ab\f\r")).Replace("-", " "), display.Hex(6));
        }
    }
}
