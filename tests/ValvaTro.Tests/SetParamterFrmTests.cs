/*
 * Tests of the download dialog against a COM1 pty, using a fixed four-byte file, font.bin. Press
 * shows the dialog with IsCD8 set and clicks one button. It answers the file dialog with that file
 * through Rig.ChooseFile and returns the texts of message boxes closed meanwhile. The pty log
 * keeps growing across presses within one test.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValvaTro.Tests
{
    /// <summary>Job 10: the download dialog and its native calls, against a display on COM1.</summary>
    public class SetParamterFrmTests : System.IDisposable
    {
        readonly Pty display;
        readonly string file;

        public SetParamterFrmTests()
        {
            Rig.NewFolder();
            display = new Pty("COM1");
            file = Path.GetFullPath("font.bin");
            // These four bytes appear verbatim at the end of each expected log, after any prefix.
            File.WriteAllBytes(file, new byte[] { 0x01, 0x02, 0x03, 0xFF });
        }

        public void Dispose()
        {
            display.Dispose();
        }

        List<string> Press(bool cd8, string button)
        {
            using (var frm = new SetParamterFrm { IsCD8 = cd8 })
            {
                frm.Show();
                var dialog = Rig.Get<OpenFileDialog>(frm, "openfiledialog1");
                // The second callback gets every other open form; ChooseFile acts only when that
                // form is the one held by the file dialog.
                return Rig.Answering(() => Rig.Click(frm, button), f => Rig.ChooseFile(f, dialog, file));
            }
        }

        [Fact]
        public void CtrlAltF8ClosesThePortAndOpensTheDialogInTheWindowsLanguageAndType()
        {
            using (var main = new DisPlayFrm())
            {
                // The main window opens its port and switches to Chinese and the second type
                // before the key press.
                main.Show();
                Rig.Click(main, "OpenPortBtn");
                Rig.Get<ComboBox>(main, "LanguageCbx").SelectedIndex = 1;
                Rig.Get<ComboBox>(main, "TypeCbx").SelectedIndex = 1;
                SetParamterFrm shown = null;
                string title = null, data = null;
                // Raises KeyUp with Ctrl+Alt+F8 on the main window; the download dialog it opens
                // is caught, read and closed from the timer.
                Rig.Answering(() => typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(main, new object[] { new KeyEventArgs(Keys.F8 | Keys.Control | Keys.Alt) }),
                    f =>
                    {
                        if (!(f is SetParamterFrm)) return;
                        shown = (SetParamterFrm)f;
                        title = f.Text;
                        data = Rig.Get<Button>(f, "DownDataBtn").Text;
                        f.Close();
                    });
                // The main window's port is expected closed, and the dialog to carry the window's
                // type as IsCD8 and its language in its texts.
                Assert.False(Rig.Get<SerialPort>(main, "serialport").IsOpen);
                Assert.True(shown.IsCD8);
                Assert.Equal("下载程序", title);
                Assert.Equal("下载字库", data);
            }
        }

        [Fact]
        public void DownloadProgramSendsAddressCommandAndFile()
        {
            // Without CD8 the program download writes a two-byte prefix and the file, 6 bytes;
            // with CD8 one more prefix byte is added, 7 more, 13 in the log.
            Assert.Equal(new[] { "Finish" }, Press(false, "DownProgramBtn"));
            Assert.Equal("30 0F 01 02 03 FF", display.Hex(6));
            Assert.Equal(new[] { "Finish" }, Press(true, "DownProgramBtn"));
            Assert.Equal("30 0F 01 02 03 FF 30 0F 01 01 02 03 FF", display.Hex(13));
        }

        [Fact]
        public void DownloadDataSendsTheFile()
        {
            // Without CD8 only the file is written, 4 bytes; with CD8 three prefix bytes come
            // first, 7 more, 11 in the log.
            Assert.Equal(new[] { "Finish" }, Press(false, "DownDataBtn"));
            Assert.Equal("01 02 03 FF", display.Hex(4));
            Assert.Equal(new[] { "Finish" }, Press(true, "DownDataBtn"));
            Assert.Equal("01 02 03 FF 30 3F 00 01 02 03 FF", display.Hex(11));
        }

        [Fact]
        public void DownloadWithoutTheDisplayShowsConnectFail()
        {
            // With the pty gone, both the program download without CD8 and the data download with
            // it end in "connect fail".
            display.Dispose();
            Assert.Equal(new[] { "connect fail" }, Press(false, "DownProgramBtn"));
            Assert.Equal(new[] { "connect fail" }, Press(true, "DownDataBtn"));
        }
    }
}
