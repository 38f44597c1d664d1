/*
 * Drives a serial-port customer display from a Windows form. The user picks a COM port and baud
 * rate and opens the port. Commands then set the display's character set, baud rate and command
 * type, store two welcome lines, clear lines, or echo typed characters live. All writes go through
 * the one SerialPort field, which the constructor creates and uses to probe which COM radio
 * buttons can be opened. Framed commands start with 0x02 0x05 and end with 0x03, while the clear
 * and live-echo writes send raw bytes. Every sending handler first checks IsOpen, so Open Port
 * must succeed before any of them writes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace ValvaTro
{
    public partial class DisPlayFrm : Form
    {

        /// <summary>
        /// Setting the combo indexes raises their SelectedIndexChanged handlers, which already
        /// apply the English captions and the first radio set; the explicit SetRadioVisible and
        /// Setlanguage calls apply the same again. The SerialPort must exist before the probe loop,
        /// because isEnableCom writes to it.
        /// </summary>
        public DisPlayFrm()
        {
            InitializeComponent();
            this.Text = "JALRAREN VFD customer display V1.001";
            LanguageCbx.SelectedIndex = 0;
            TypeCbx.SelectedIndex = 0;
            SetRadioVisible(0);
            Setlanguage(0);
            BaudRate9600.Checked = true;
            BaudRate9600_2.Checked = true;
            RussianRdo.Checked = true;
            Dsp800Rdo.Checked = true;
            EnableOpenCloseBtn(true);
            statusLabel.Text = "";
            serialport = new SerialPort();
            // ComGrp.Controls is enumerated in the order the designer added them, COM10 first down
            // to COM1, so the first port that opens is the highest-numbered one and gets checked;
            // i only detects that first success. For example, if only COM3 and COM5 open, COM5 is
            // checked, COM3 stays enabled and the other eight are disabled.
            int i = 1;
            foreach (RadioButton ctrl in ComGrp.Controls)
            {
                if (isEnableCom(ctrl.Text))
                {
                    ctrl.Enabled = true;
                    if (i == 1)
                        ctrl.Checked = true;
                    i++;
                }
                else
                {
                    ctrl.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Probes a port by opening and closing it at 9600 baud on the shared serialport; any
        /// exception, such as a missing or busy port, gives false. It runs only from the
        /// constructor while the port is closed, since PortName cannot be changed on an open
        /// SerialPort, and it leaves PortName at the last probed name until OpenPortBtn_Click sets
        /// it again.
        /// </summary>
        private bool isEnableCom(string CommName)
        {
            serialport.PortName = CommName.ToUpper();
            serialport.BaudRate = 9600;
            try
            {
                serialport.Open();
                serialport.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the checked COM radio's caption upper-cased, e.g. "COM3", or an empty string
        /// when none is checked, which happens when no port passed the probe; OpenPortBtn_Click
        /// treats empty as no selection.
        /// </summary>
        private string GetComName()
        {
            string strCom = "";
            foreach (RadioButton ctrl in ComGrp.Controls)
            {
                if (ctrl.Checked)
                {
                    strCom = ctrl.Text;
                    break;
                }
            }
            return strCom.ToUpper();
        }
        /// <summary>
        /// Reads only the PC-side group BaudRateGrp1 by parsing the checked radio's caption, e.g.
        /// "57600" becomes 57600; returns 0 if none is checked.
        /// </summary>
        private int GetBaudRate()
        {
            int iBaudrate = 0;
            foreach (RadioButton ctrl in BaudRateGrp1.Controls)
            {
                if (ctrl.Checked)
                {
                    iBaudrate = Convert.ToInt32(ctrl.Text);
                    break;
                }
            }
            return iBaudrate;

        }
        /// <summary>
        /// True enables Open Port and disables Close Port, the closed state; false does the reverse
        /// after a successful open.
        /// </summary>
        private void EnableOpenCloseBtn(bool isOpen)
        {
            OpenPortBtn.Enabled = isOpen;
            ClosePortBtn.Enabled = !isOpen;
        }

        /// <summary>
        /// Message texts that Setlanguage replaces when the language changes; msg3 is also the
        /// warning shown when a command is tried while the port is closed.
        /// </summary>
        string msg1 = "Com Open!";
        string msg2 = "Open Fail!";
        string msg3 = "Com Close!";
        string msg4 = "Close Fail!";
        string msg5 = "success!";
        string msg6 = "no choose serial port!";
        /// <summary>
        /// On an Open failure only a message box appears, and the buttons and status label keep
        /// their closed state. Open Port is disabled while the port is open, so the button cannot
        /// reach this on an open port.
        /// </summary>
        private void OpenPortBtn_Click(object sender, EventArgs e)
        {
            string comName = GetComName();
            if (comName == "")
            {
                MessageBox.Show(msg6);
                return;
            }
            serialport.PortName = comName;
            serialport.BaudRate = GetBaudRate();
            try
            {
                serialport.Open();
                EnableOpenCloseBtn(false);
                statusLabel.Text = msg1;
            }
            catch
            {
                MessageBox.Show(msg2);
            }

        }
        /// <summary>
        /// Shared by the Close button and the Ctrl+Alt+F8 handler; the buttons and status label
        /// change only if Close does not throw.
        /// </summary>
        private void closeport()
        {
            try
            {
                serialport.Close();
                EnableOpenCloseBtn(true);
                statusLabel.Text = msg3;
            }
            catch
            {
                MessageBox.Show(msg4);
            }
        }
        private void ClosePortBtn_Click(object sender, EventArgs e)
        {
            closeport();
        }

        /// <summary>
        /// The rate is set between Close and Open, and the 100 ms pause follows the reopen before
        /// the next write. An Open failure here is not caught, so it propagates to the click
        /// handler that called it.
        /// </summary>
        private void changeBaudrate(int baudrate)
        {
            serialport.Close();
            serialport.BaudRate = baudrate;
            serialport.Open();
            System.Threading.Thread.Sleep(100);
        }
        /// <summary>
        /// Sends the frame 0x02 0x05 0x07 0x31 0x03 and then reopens the port at 9600, so every
        /// write after reset goes out at 9600 whatever rate the PC side had. DoEvents lets the form
        /// repaint before the 500 ms wait that precedes the write.
        /// </summary>
        private void reset()
        {
            byte[] writeBuff = new byte[5];
            int index = 0;
            Array.Clear(writeBuff, 0, 5);//写串口缓冲

            writeBuff[index] = 0x02;
            index++;
            writeBuff[index] = 0x05;
            index++;
            writeBuff[index] = 0x07;
            index++;
            writeBuff[index] = 0x31;
            index++;
            writeBuff[index] = 0x03;
            Application.DoEvents();
            System.Threading.Thread.Sleep(500);
            serialport.Write(writeBuff, 0, 5);//写串口
            changeBaudrate(9600);
        }

        private void SetFactoryBtn_Click(object sender, EventArgs e)
        {
            if (!serialport.IsOpen)
            {
                MessageBox.Show(msg3);
                return;
            }
            reset();
            // After reset the port runs at 9600, so the PC-side 9600 radio is checked to match it.
            BaudRate9600.Checked = true;
            MessageBox.Show(msg5);

        }

        private void ShowVersionBtn_Click(object sender, EventArgs e)
        {
            if (!serialport.IsOpen)
            {
                MessageBox.Show(msg3);
                return;
            }
            // Sends the 4-byte frame 0x02 0x05 0x58 0x03; nothing is read back from the port here.
            byte[] writeBuff = new byte[4];
            int index = 0;
            Array.Clear(writeBuff, 0, 4);//写串口缓冲

            writeBuff[index] = 0x02;
            index++;
            writeBuff[index] = 0x05;
            index++;
            writeBuff[index] = 0x58;
            index++;
            writeBuff[index] = 0x03;
            serialport.Write(writeBuff, 0, 4);//写串口
        }

        private void DownDisplayBtn_Click(object sender, EventArgs e)
        {
            if (!serialport.IsOpen)
            {
                MessageBox.Show(msg3);
                return;
            }

            // reset first puts the link at 9600, then three 5-byte frames follow in a fixed order:
            // character set (0x53), baud rate (0x42), command type (0x43).
            reset();
            byte[] writeBuff = new byte[5];
            int index = 0;
            int baudrate = 0;
            byte value = 0;
            Array.Clear(writeBuff, 0, 4);//写串口缓冲

            writeBuff[index] = 0x02;
            index++;
            writeBuff[index] = 0x05;
            index++;
            writeBuff[index] = 0x53;
            index++;
            // All character-set radios sit in CharacterTypeGrp, so at most one is checked and only
            // one assignment takes effect. The English to Poland set reuses the argument values
            // 0x30 to 0x36 of the first set, and SetRadioVisible shows only one set at a time
            // according to TypeCbx.
            if (AmericanRdo.Checked) value = 0x30;
            if (FrenchRdo.Checked) value = 0x31;
            if (GermanRdo.Checked) value = 0x32;
            if (BritishRdo.Checked) value = 0x33;
            if (Danish1Rdo.Checked) value = 0x34;
            if (SwedishRdo.Checked) value = 0x35;
            if (ItalianRdo.Checked) value = 0x36;
            if (SpanishRdo.Checked) value = 0x37;
            if (JapaneseRdo.Checked) value = 0x38;
            if (NorwegianRdo.Checked) value = 0x39;
            if (Danish2Rdo.Checked) value = 0x3A;
            if (SlavonicRdo.Checked) value = 0x3B;
            if (RussianRdo.Checked) value = 0x3C;
            if (Factory1Rdo.Checked) value = 0x3D;
            if (Factory2Rdo.Checked) value = 0x3E;
            if (UserdefineRdo.Checked) value = 0x3F;

            if (EnglishRdo.Checked) value = 0x30;
            if (ChineseRdo.Checked) value = 0x31;
            if (TaiWanRdo.Checked) value = 0x32;
            if (ArablicRdo.Checked) value = 0x33;
            if (ArmeianRdo.Checked) value = 0x34;
            if (IranRdo.Checked) value = 0x35;
            if (PolandRdo.Checked) value = 0x36;

            writeBuff[index] = value;
            index++;
            writeBuff[index] = 0x03;
            serialport.Write(writeBuff, 0, 5);//写串口


            index = 0;
            Array.Clear(writeBuff, 0, 4);//写串口缓冲

            writeBuff[index] = 0x02;
            index++;
            writeBuff[index] = 0x05;
            index++;
            writeBuff[index] = 0x42;
            index++;
            // Each display rate has its own argument byte, e.g. 38400 sends 0x36 and 19200 sends
            // 0x37, while baudrate records the rate the PC port must switch to.
            if (BaudRate9600_2.Checked)
            {
                value = 0x30;
                baudrate = 9600;
            }
            if (BaudRate19200_2.Checked)
            {
                value = 0x37;
                baudrate = 19200;
            }
            if (BaudRate38400_2.Checked)
            {
                value = 0x36;
                baudrate = 38400;
            }
            if (BaudRate57600_2.Checked)
            {
                value = 0x38;
                baudrate = 57600;
            }
            if (BaudRate115200_2.Checked)
            {
                value = 0x39;
                baudrate = 115200;
            }
            writeBuff[index] = value;
            index++;
            writeBuff[index] = 0x03;
            serialport.Write(writeBuff, 0, 5);//写串口
            // The PC port switches only after the baud frame is written, so the command-type frame
            // below goes out at the rate just sent to the display.
            changeBaudrate(baudrate);

            index = 0;
            Array.Clear(writeBuff, 0, 4);//写串口缓冲

            writeBuff[index] = 0x02;
            index++;
            writeBuff[index] = 0x05;
            index++;
            writeBuff[index] = 0x43;
            index++;
            // Argument bytes: DSP800 0x30, ESC/POS 0x31, AEDEX 0x34, Firich 0x37.
            if (Dsp800Rdo.Checked) value = 0x30;
            if (ESCPOSRdo.Checked) value = 0x31;
            if (AEDEXRdo.Checked) value = 0x34;
            if (FirichRdo.Checked) value = 0x37;
            writeBuff[index] = value;
            index++;
            writeBuff[index] = 0x03;
            serialport.Write(writeBuff, 0, 5);//写串口
            MessageBox.Show(msg5);
            
        }

        private void ClearBtn_Click(object sender, EventArgs e)
        {
            // oldMsg is reset before the IsOpen check, so the live-echo comparison restarts even
            // when the port is closed.
            oldMsg = " ";
            if (!serialport.IsOpen)
            {
                MessageBox.Show(msg3);
                return;
            }
            MessageTxt.Clear();
            byte[] writerBuffer = new byte[2];
            Array.Clear(writerBuffer, 0, 2);
            // These two bytes are written without the 0x02 0x05 … 0x03 frame used by the setup
            // commands.
            writerBuffer[0] = 0x0C;
            writerBuffer[1] = 0x0D;
            serialport.Write(writerBuffer, 0, 2);
        }
        /// <summary>
        /// Last text seen in MessageTxt. Because it starts as one space, typing a space first
        /// matches it fully, and the loop's fallback to index 0 still sends that space.
        /// </summary>
        string oldMsg = " ";

        /// <summary>
        /// Echoes typing one character per change event: the first position where the text differs
        /// from oldMsg is sent. For example, oldMsg "ab" and text "abc" gives index 2 and sends
        /// "c"; text "axb" gives index 1 and sends "x"; pasting "xyz" into an empty box sends only
        /// "x".
        /// </summary>
        private void MessageTxt_TextChanged(object sender, EventArgs e)
        {
            short codeid = GetCodeid();
            // With the port closed, each change shows a message box and oldMsg is left as it was.
            if (!serialport.IsOpen)
            {
                MessageBox.Show(msg3);
                return;
            }
            string curMsg = MessageTxt.Text;
            int index = 0;
            // A deletion that leaves a prefix of oldMsg, or empties the box, has no new character:
            // nothing is sent, and oldMsg follows the box.
            if (curMsg.Length < oldMsg.Length && oldMsg.StartsWith(curMsg, StringComparison.Ordinal))
            {
                oldMsg = curMsg;
                return;
            }
            // An empty box sends nothing. Clearing the text box raises this handler with empty
            // text, and it returns here or above.
            if (curMsg.Length == 0)
                return;

            // If every character of the new text matches oldMsg, the loop ends without a break and
            // index stays 0, so the first character is sent.
            for (int i = 0; i < curMsg.Length; i++)
            {
                if (i > (oldMsg.Length - 1))
                {
                    index = i;
                    break;
                }
                if (curMsg[i] != oldMsg[i])
                {
                    index = i;
                    break;
                }

            }
            byte[] writerBuffer;
            // Code page 0 selects Encoding.Default; otherwise the code page from GetCodeid encodes
            // the single character, and every resulting byte is written.
            if (codeid == 0)
                writerBuffer = System.Text.Encoding.Default.GetBytes(curMsg.Substring(index, 1));
            else
                writerBuffer = System.Text.Encoding.GetEncoding(codeid).GetBytes(curMsg.Substring(index, 1));
            serialport.Write(writerBuffer, 0, writerBuffer.Length);
            oldMsg = curMsg;
        }
        /// <summary>
        /// Maps the checked character-set radio to a code page number for Encoding.GetEncoding:
        /// Russian 866, Chinese 20936, TaiWan 950, any other 0. Only one radio in the group can be
        /// checked, so at most one branch applies.
        /// </summary>
        private short GetCodeid()
        {
            short codeid = 0;
            if (RussianRdo.Checked)
            {
                codeid = 866;
            }
            if (ChineseRdo.Checked)
            {
                codeid = 20936;
            }
            if (TaiWanRdo.Checked)
            {
                codeid = 950;
            }
            return codeid;
        }

        /// <summary>
        /// Each non-empty line is sent as: clear that line, wait 500 ms, then the frame 0x02 0x05
        /// 0x4C, a line selector (0x31 for Line1Text, 0x32 for Line2Text), the encoded text and
        /// 0x03. The locals msg1 and msg2 hide the message fields of the same names inside this
        /// method.
        /// </summary>
        private void DownLoadMsgBtn_Click(object sender, EventArgs e)
        {
            short codeid = GetCodeid();
            if (!serialport.IsOpen)
            {
                MessageBox.Show(msg3);
                return;
            }
            string msg1, msg2;
            // One buffer serves every frame and is cleared before each; it holds four header
            // bytes, the closing byte and at most 995 text bytes, and longer encoded text throws
            // IndexOutOfRangeException in the copy loop.
            byte[] writerBuffer=new byte[1000];
            int index = 0;
            msg1 = "";
            msg2 = "";
            msg1 = Line1Text.Text;
            if (msg1.Length > 0)
            {
                ClearUpperMsg();
                System.Threading.Thread.Sleep(500);
                index = 0;
                Array.Clear(writerBuffer, 0, 1000);
                writerBuffer[index] = 0x02;
                index++;
                writerBuffer[index] = 0x05;
                index++;
                writerBuffer[index] = 0x4C;
                index++;
                writerBuffer[index] = 0x31;
                index++;
                byte[] buff1;
                if (codeid == 0)
                    buff1 = System.Text.Encoding.Default.GetBytes(msg1);
                else
                    buff1 = System.Text.Encoding.GetEncoding(codeid).GetBytes(msg1);
                for (int i = 0; i < buff1.Length; i++)
                {
                    writerBuffer[index] = buff1[i];
                    index++;
                }
                writerBuffer[index] = 0x03;
                index++;
                // Only index bytes are written, so two encoded text bytes make a 7-byte frame.
                serialport.Write(writerBuffer, 0, index);
            }
            msg2 = Line2Text.Text;
            if (msg2.Length > 0)
            {
                ClearLowerMsg();
                System.Threading.Thread.Sleep(500);
                index = 0;
                Array.Clear(writerBuffer, 0, 1000);
                writerBuffer[index] = 0x02;
                index++;
                writerBuffer[index] = 0x05;
                index++;
                writerBuffer[index] = 0x4C;
                index++;
                writerBuffer[index] = 0x32;
                index++;
                byte[] buff2 = System.Text.Encoding.GetEncoding(codeid).GetBytes(msg2);
                for (int i = 0; i < buff2.Length; i++)
                {
                    writerBuffer[index] = buff2[i];
                    index++;
                }
                writerBuffer[index] = 0x03;
                index++;
                serialport.Write(writerBuffer, 0, index);

            }
            // When at least one line was sent, the frame 0x02 0x05 0x44 0x08 0x03 follows after
            // another 500 ms; with both boxes empty nothing is written.
            if (msg1.Length > 0 || msg2.Length > 0)
            {
                System.Threading.Thread.Sleep(500);
                Array.Clear(writerBuffer, 0, writerBuffer.Length);

                index = 0;
                writerBuffer[index] = 0x02;
                index++;
                writerBuffer[index] = 0x05;
                index++;
                writerBuffer[index] = 0x44;
                index++;
                writerBuffer[index] = 0x08;
                index++;
                writerBuffer[index] = 0x03;
                serialport.Write(writerBuffer, 0, 5);
            }
        }
        /// <summary>
        /// Uses the same command byte 0x07 as reset with argument 0x32, while ClearLowerMsg uses
        /// 0x33. Neither helper checks IsOpen, so callers must.
        /// </summary>
        private void ClearUpperMsg()
        {
            byte[] writerBuffer = new byte[5];
            int index = 0;
            Array.Clear(writerBuffer, 0, 5);
            writerBuffer[index] = 0x02;
            index++;
            writerBuffer[index] = 0x05;
            index++;
            writerBuffer[index] = 0x07;
            index++;
            writerBuffer[index] = 0x32;
            index++;
            writerBuffer[index] = 0x03;
            serialport.Write(writerBuffer, 0, 5);
        }
        private void ClearLowerMsg()
        {
            byte[] writerBuffer = new byte[5];
            int index = 0;
            Array.Clear(writerBuffer, 0, 5);
            writerBuffer[index] = 0x02;
            index++;
            writerBuffer[index] = 0x05;
            index++;
            writerBuffer[index] = 0x07;
            index++;
            writerBuffer[index] = 0x33;
            index++;
            writerBuffer[index] = 0x03;
            serialport.Write(writerBuffer, 0, 5);
        }

        /// <summary>
        /// Adds the IsOpen check that the shared clear helper lacks; the lower-line button below
        /// does the same.
        /// </summary>
        private void ClearUpperBtn_Click(object sender, EventArgs e)
        {
            if (!serialport.IsOpen)
            {
                MessageBox.Show(msg3);
                return;
            }
            ClearUpperMsg();
        }

        private void ClearLowerBtn_Click(object sender, EventArgs e)
        {
            if (!serialport.IsOpen)
            {
                MessageBox.Show(msg3);
                return;
            }
            ClearLowerMsg();
        }

       

        

        /// <summary>
        /// KeyPreview is set on the form, so this fires whichever control has focus. Ctrl+Alt+F8
        /// closes the port, then shows SetParamterFrm modally with the current language index and
        /// IsCD8 taken from TypeCbx (index 0 false, any other true). The port stays closed after
        /// the dialog returns.
        /// </summary>
        private void DisPlayFrm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && e.KeyCode == Keys.F8)
            {
                closeport();
                SetParamterFrm frm = new SetParamterFrm();
                frm.languageid = LanguageCbx.SelectedIndex;
                if (TypeCbx.SelectedIndex == 0)
                {
                    frm.IsCD8 = false;
                }
                else
                {
                    frm.IsCD8 = true;
                }
                frm.ShowDialog();

            }
        }

        public bool isCD8 = false;
        #region set language
        /// <summary>
        /// Index 0 shows the sixteen first-set radios, hides English, Chinese, TaiWan, Arablic,
        /// Armeian, Iran and Poland, and checks Russian. Any other index shows only those seven and
        /// checks English. Sets are chosen by caption text, and checking one radio unchecks the
        /// rest of the group, so after a switch the checked radio is always a visible one.
        /// </summary>
        private void SetRadioVisible(int id)
        {
            if (id == 0)
            {
                foreach (RadioButton ctrl in CharacterTypeGrp.Controls)
                {
                    if (ctrl.Text == "English" ||
                    ctrl.Text == "Chinese" ||
                    ctrl.Text == "TaiWan" ||
                    ctrl.Text == "Arablic" ||
                    ctrl.Text == "Armeian" ||
                    ctrl.Text == "Iran" ||
                    ctrl.Text == "Poland")
                    {
                        ctrl.Visible = false;
                    }
                    else
                    {
                        ctrl.Visible = true;
                    }
                    RussianRdo.Checked = true;
                }

            }
            else
            {
                foreach (RadioButton ctrl in CharacterTypeGrp.Controls)
                {
                    foreach (RadioButton ctrl1 in CharacterTypeGrp.Controls)
                    {
                        if (ctrl1.Text == "English" ||
                                ctrl1.Text == "Chinese" ||
                                ctrl1.Text == "TaiWan" ||
                                ctrl1.Text == "Arablic" ||
                                ctrl1.Text == "Armeian" ||
                                ctrl1.Text == "Iran" ||
                                ctrl1.Text == "Poland")
                        {
                            ctrl1.Visible = true;
                        }
                        else
                        {
                            ctrl1.Visible = false;
                        }
                    }
                    EnglishRdo.Checked = true;
                }

            }
        }
        /// <summary>
        /// Index 0 applies English captions and any other index the Chinese ones. It also rewrites
        /// msg1 to msg6, so later message boxes and status texts use the chosen language, but text
        /// already in the status label stays as it is.
        /// </summary>
        private void Setlanguage(int id)
        {
            if (id == 0)
            {
                groupBox1.Text = "PC Setting";
                ComGrp.Text = "Select  Com Port";
                BaudRateGrp1.Text = "Select  BaudRate";
                LanguageCbl.Text = "Language";
                OpenPortBtn.Text = "Open Port";
                ClosePortBtn.Text = "Close Port";
                groupBox3.Text = "Display Setting";
                tabPage1.Text = "Display Setting";
                BaudRateGrp2.Text = "Select  BaudRate";
                CharacterTypeGrp.Text = "Select Character Type";
                CommandTypeGrp.Text = "Select Command Type";
                SetFactoryBtn.Text = "set to factory setting";
                ShowVersionBtn.Text = "Display Version";
                DownDisplayBtn.Text = "Download Display Setting";
                tabPage2.Text = "Welcome Msg";
                groupBox7.Text = "Welcome Message";
                label1.Text = "Line1";
                label2.Text = "Line2";
                label3.Text = "Note:the maximum data character for each line is under 200";
                DownLoadMsgBtn.Text = "DownLoad  Msg Setting";
                ClearUpperBtn.Text = "Clear Upper Line Msg";
                ClearLowerBtn.Text = "Clear Lower Line Msg";
                tabPage3.Text = "Interactive display demonstration";
                ClearBtn.Text = "Clear";
                msg1 = "Com Open!";
                msg2 = "Open Fail!";
                msg3 = "Com Close!";
                msg4 = "Close Fail!";
                msg5 = "success!";
                label4.Text = "Type";
                msg6 = "no choose serial port!";
            }
            else
            {
                groupBox1.Text = "PC 设置";
                ComGrp.Text = "串口";
                BaudRateGrp1.Text = "波特率";
                LanguageCbl.Text = "语言";
                OpenPortBtn.Text = "打开串口";
                ClosePortBtn.Text = "关闭串口";
                groupBox3.Text = "客显设置";
                tabPage1.Text = "客显参数设置";
                BaudRateGrp2.Text = "选择波特率";
                CharacterTypeGrp.Text = "选择国家";
                CommandTypeGrp.Text = "选择命令类型";
                SetFactoryBtn.Text = "恢复出厂设置";
                ShowVersionBtn.Text = "显示版本";
                DownDisplayBtn.Text = "下载设置";
                tabPage2.Text = "客显开机信息";
                groupBox7.Text = "客显显示字符";
                label1.Text = "第一行";
                label2.Text = "第二行";
                label3.Text = "注意：每行最长不能超过200个字符";
                DownLoadMsgBtn.Text = "下载开机信息";
                ClearUpperBtn.Text = "清除上一行数据";
                ClearLowerBtn.Text = "清除下一行数据";
                tabPage3.Text = "即时显示测试";
                ClearBtn.Text = "清除";
                msg1 = "串口打开!";
                msg2 = "打开失败!";
                msg3 = "串口关闭!";
                msg4 = "关闭失败!";
                msg5 = "成功!";
                label4.Text = "类型";
                msg6 = "没有选择串口!";
            }
        }
        private void LanguageCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            Setlanguage(LanguageCbx.SelectedIndex);
        }
        /// <summary>
        /// Switching the device type swaps the visible character-set radios and resets the checked
        /// one to Russian or English.
        /// </summary>
        private void TypeCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRadioVisible(TypeCbx.SelectedIndex);
        }
        #endregion
    }
}
