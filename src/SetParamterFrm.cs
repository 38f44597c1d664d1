/*
 * Lets the user pick a serial port and send a chosen .bin or .hex file to a device through the
 * native CDXDLL library. The constructor probes COM1 to COM10 by opening each one, disables those
 * that fail and checks one that opened. The load handler then applies the text for languageid.
 * Each button shows the file dialog, takes the port from GetComName and calls the routine chosen
 * by IsCD8. Set languageid and IsCD8 after construction, before showing the form.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;

namespace ValvaTro
{
    public partial class SetParamterFrm : Form
    {
        /// <summary>
        /// Each native entry point returns true on success, which the click handlers show as msg2;
        /// false shows msg1.
        /// </summary>
        [DllImport("CDXDLL.dll", EntryPoint = "DownProgram")]
        public static extern bool DownProgram(string sfile, string iCom, int iBaud, byte addr, byte cmd);
        [DllImport("CDXDLL.dll", EntryPoint = "DownData")]
        public static extern bool DownData(string sfile, string iCom, int iBaud);
        [DllImport("CDXDLL.dll", EntryPoint = "DownProgramM3")]
        public static extern bool DownProgramM3(string sfile, string iCom, int iBaud, byte addr, byte cmd, bool IsProgram);
        /// <summary>
        /// The constructor's using block assigns and then disposes this port, so isEnableCom can
        /// only probe through it inside that block.
        /// </summary>
        SerialPort serialport = null;
        pecr Pecr = null;
        public int languageid = 0;
        // 切換語系
        private void setlanguage()
        {
            // Zero selects English and any other value selects Chinese; msg1 and msg2 set here
            // become the click handlers' result messages.
            if (languageid == 0)
            {
                ComGrp.Text = "Select  Com Port";
                BaudRateGrp1.Text = "Select  BaudRate";
                this.Text = "DownLoad Program";
                DownProgramBtn.Text = "DownLoad Program";
                DownDataBtn.Text = "DownLoad Data";
                msg1 = "connect fail";
                msg2 = "Finish";
            }
            else
            {
                ComGrp.Text = "串口";
                BaudRateGrp1.Text = "波特率";
                this.Text = "下载程序";
                DownProgramBtn.Text = "下载程序";
                DownDataBtn.Text = "下载字库";
                msg1 = "连接失败!";
                msg2 = "完成!";
            }
        }

        /// <summary>
        /// 判断串口是否存在
        /// </summary>
        /// <param name="CommName"></param>
        /// <returns></returns>
        private bool isEnableCom(string CommName)
        {
            // Probes by opening and closing the port at 9600 baud; any exception, such as a
            // missing or busy port, returns false.
            serialport.PortName = CommName.ToUpper();//串口号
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
        System.Windows.Forms.OpenFileDialog openfiledialog1 = null;
        public bool IsCD8 = false;
        public SetParamterFrm()
        {
            InitializeComponent();
            Pecr = new pecr();
            BaudRate115200.Checked = true;
            COM1Rdo.Checked = true;

            openfiledialog1 = new OpenFileDialog();
            openfiledialog1.Filter = "File(*.bin)|*.bin|File(*.Hex)|*.Hex";

            using (serialport = new SerialPort())
            {
                int id = 1;
                // Controls iterates in the order the designer added them, COM10 down to COM1, so
                // id == 1 checks the highest-numbered port that opens. For example, with COM3 and
                // COM5 free, COM5 is checked. If none opens, COM1 stays checked but disabled. The
                // cast requires every child of ComGrp to be a RadioButton.
                foreach (RadioButton r in ComGrp.Controls)
                {
                    if (isEnableCom(r.Text))
                    {
                        r.Enabled = true;
                        if (id == 1) r.Checked = true;
                        id = id + 1;
                    }
                    else
                    {
                        r.Enabled = false;

                    }
                }
            }
        }

        private void SetPara()
        {
            Pecr.BaudRate = 115200;
            Pecr.Mode = communicationOption.cmCOM;
            Pecr.CommName = GetComName();
            Pecr.TimeOut = 500;
            Pecr.RetryCount = 3;
            Pecr.Port = 5001; 
        }

        /// <summary>
        /// 返回所选择的串口
        /// </summary>
        /// <returns></returns>
        private string GetComName()
        {
            string str = "";
            // Returns the first checked button's text upper-cased, or an empty string if none is
            // checked.
            foreach (RadioButton r in ComGrp.Controls)
            {
                if (r.Checked)
                {
                    str = r.Text;
                    break;
                }
            }
            return str.ToUpper();
        }

        private string msg1 = "connect fail";
        private string msg2 = "Finish";
        private void DownProgramBtn_Click(object sender, EventArgs e)
        {
            // The native calls run on the UI thread, so the dialog stays unresponsive until they
            // return; their bool result is shown as msg2 (true) or msg1 (false).
            if (openfiledialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // With IsCD8 set, DownProgramM3 runs at 9600 baud with IsProgram true; otherwise
                // DownProgram runs at 115200.
                if (IsCD8 == false)
                {
                    MessageBox.Show(DownProgram(openfiledialog1.FileName, GetComName(), 115200, 0x30, 0x0F) ? msg2 : msg1);
                }
                else
                {
                    MessageBox.Show(DownProgramM3(openfiledialog1.FileName, GetComName(), 9600, 0x30, 0x0F,true) ? msg2 : msg1);
                }
            }
        }

        private void DownDataBtn_Click(object sender, EventArgs e)
        {
            if (openfiledialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Mirrors the program path, but the IsCD8 branch passes 0x3F instead of 0x0F and
                // IsProgram false, at 115200 baud in both branches.
                if (IsCD8 == false)
                {
                   MessageBox.Show(DownData(openfiledialog1.FileName, GetComName(), 115200) ? msg2 : msg1);
                }
                else
                {
                    MessageBox.Show(DownProgramM3(openfiledialog1.FileName, GetComName(), 115200, 0x30, 0x3F,false) ? msg2 : msg1);
                }
            }
        }

        private void SetParamterFrm_Load(object sender, EventArgs e)
        {
            // Text is applied at load rather than in the constructor, so a languageid set after
            // construction still takes effect.
            setlanguage();
        }
    }
}
