using System;
using System.Runtime.InteropServices;

namespace ValvaTro
{
    partial class DisPlayFrm
    {
        [DllImport("user32.dll")]
        static extern bool CharToOem(   string lpszSrc, ref string lpszDst); 
        [DllImport("user32.dll")]   
        static extern bool CharToOemBuff(string lpszSrc, ref string lpszDst, UInt32 cchDstLength); 
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TypeCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ClosePortBtn = new System.Windows.Forms.Button();
            this.OpenPortBtn = new System.Windows.Forms.Button();
            this.LanguageCbl = new System.Windows.Forms.Label();
            this.LanguageCbx = new System.Windows.Forms.ComboBox();
            this.BaudRateGrp1 = new System.Windows.Forms.GroupBox();
            this.BaudRate115200 = new System.Windows.Forms.RadioButton();
            this.BaudRate57600 = new System.Windows.Forms.RadioButton();
            this.BaudRate38400 = new System.Windows.Forms.RadioButton();
            this.BaudRate19200 = new System.Windows.Forms.RadioButton();
            this.BaudRate9600 = new System.Windows.Forms.RadioButton();
            this.ComGrp = new System.Windows.Forms.GroupBox();
            this.COM10Rdo = new System.Windows.Forms.RadioButton();
            this.COM9Rdo = new System.Windows.Forms.RadioButton();
            this.COM8Rdo = new System.Windows.Forms.RadioButton();
            this.COM7Rdo = new System.Windows.Forms.RadioButton();
            this.COM6Rdo = new System.Windows.Forms.RadioButton();
            this.COM5Rdo = new System.Windows.Forms.RadioButton();
            this.COM4Rdo = new System.Windows.Forms.RadioButton();
            this.COM3Rdo = new System.Windows.Forms.RadioButton();
            this.COM2Rdo = new System.Windows.Forms.RadioButton();
            this.COM1Rdo = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.DownDisplayBtn = new System.Windows.Forms.Button();
            this.ShowVersionBtn = new System.Windows.Forms.Button();
            this.SetFactoryBtn = new System.Windows.Forms.Button();
            this.CommandTypeGrp = new System.Windows.Forms.GroupBox();
            this.FirichRdo = new System.Windows.Forms.RadioButton();
            this.AEDEXRdo = new System.Windows.Forms.RadioButton();
            this.ESCPOSRdo = new System.Windows.Forms.RadioButton();
            this.Dsp800Rdo = new System.Windows.Forms.RadioButton();
            this.CharacterTypeGrp = new System.Windows.Forms.GroupBox();
            this.PolandRdo = new System.Windows.Forms.RadioButton();
            this.IranRdo = new System.Windows.Forms.RadioButton();
            this.ArmeianRdo = new System.Windows.Forms.RadioButton();
            this.ArablicRdo = new System.Windows.Forms.RadioButton();
            this.TaiWanRdo = new System.Windows.Forms.RadioButton();
            this.ChineseRdo = new System.Windows.Forms.RadioButton();
            this.EnglishRdo = new System.Windows.Forms.RadioButton();
            this.UserdefineRdo = new System.Windows.Forms.RadioButton();
            this.Factory2Rdo = new System.Windows.Forms.RadioButton();
            this.Factory1Rdo = new System.Windows.Forms.RadioButton();
            this.RussianRdo = new System.Windows.Forms.RadioButton();
            this.SlavonicRdo = new System.Windows.Forms.RadioButton();
            this.Danish2Rdo = new System.Windows.Forms.RadioButton();
            this.NorwegianRdo = new System.Windows.Forms.RadioButton();
            this.JapaneseRdo = new System.Windows.Forms.RadioButton();
            this.SpanishRdo = new System.Windows.Forms.RadioButton();
            this.ItalianRdo = new System.Windows.Forms.RadioButton();
            this.SwedishRdo = new System.Windows.Forms.RadioButton();
            this.Danish1Rdo = new System.Windows.Forms.RadioButton();
            this.BritishRdo = new System.Windows.Forms.RadioButton();
            this.GermanRdo = new System.Windows.Forms.RadioButton();
            this.FrenchRdo = new System.Windows.Forms.RadioButton();
            this.AmericanRdo = new System.Windows.Forms.RadioButton();
            this.BaudRateGrp2 = new System.Windows.Forms.GroupBox();
            this.BaudRate115200_2 = new System.Windows.Forms.RadioButton();
            this.BaudRate57600_2 = new System.Windows.Forms.RadioButton();
            this.BaudRate38400_2 = new System.Windows.Forms.RadioButton();
            this.BaudRate19200_2 = new System.Windows.Forms.RadioButton();
            this.BaudRate9600_2 = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ClearLowerBtn = new System.Windows.Forms.Button();
            this.ClearUpperBtn = new System.Windows.Forms.Button();
            this.DownLoadMsgBtn = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Line2Text = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Line1Text = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ClearBtn = new System.Windows.Forms.Button();
            this.MessageTxt = new System.Windows.Forms.RichTextBox();
            this.status = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.BaudRateGrp1.SuspendLayout();
            this.ComGrp.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.CommandTypeGrp.SuspendLayout();
            this.CharacterTypeGrp.SuspendLayout();
            this.BaudRateGrp2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.status.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TypeCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.ClosePortBtn);
            this.groupBox1.Controls.Add(this.OpenPortBtn);
            this.groupBox1.Controls.Add(this.LanguageCbl);
            this.groupBox1.Controls.Add(this.LanguageCbx);
            this.groupBox1.Controls.Add(this.BaudRateGrp1);
            this.groupBox1.Controls.Add(this.ComGrp);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(777, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PC Setting";
            // 
            // TypeCbx
            // 
            this.TypeCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeCbx.FormattingEnabled = true;
            this.TypeCbx.Items.AddRange(new object[] {
            "CD7",
            "CD8"});
            this.TypeCbx.Location = new System.Drawing.Point(700, 50);
            this.TypeCbx.Name = "TypeCbx";
            this.TypeCbx.Size = new System.Drawing.Size(64, 20);
            this.TypeCbx.TabIndex = 7;
            this.TypeCbx.SelectedIndexChanged += new System.EventHandler(this.TypeCbx_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(698, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "Type";
            // 
            // ClosePortBtn
            // 
            this.ClosePortBtn.Location = new System.Drawing.Point(604, 110);
            this.ClosePortBtn.Name = "ClosePortBtn";
            this.ClosePortBtn.Size = new System.Drawing.Size(166, 25);
            this.ClosePortBtn.TabIndex = 5;
            this.ClosePortBtn.Text = "Close Port";
            this.ClosePortBtn.UseVisualStyleBackColor = true;
            this.ClosePortBtn.Click += new System.EventHandler(this.ClosePortBtn_Click);
            // 
            // OpenPortBtn
            // 
            this.OpenPortBtn.Location = new System.Drawing.Point(604, 76);
            this.OpenPortBtn.Name = "OpenPortBtn";
            this.OpenPortBtn.Size = new System.Drawing.Size(166, 26);
            this.OpenPortBtn.TabIndex = 4;
            this.OpenPortBtn.Text = "Open Port";
            this.OpenPortBtn.UseVisualStyleBackColor = true;
            this.OpenPortBtn.Click += new System.EventHandler(this.OpenPortBtn_Click);
            // 
            // LanguageCbl
            // 
            this.LanguageCbl.AutoSize = true;
            this.LanguageCbl.Location = new System.Drawing.Point(605, 30);
            this.LanguageCbl.Name = "LanguageCbl";
            this.LanguageCbl.Size = new System.Drawing.Size(53, 12);
            this.LanguageCbl.TabIndex = 3;
            this.LanguageCbl.Text = "Language";
            // 
            // LanguageCbx
            // 
            this.LanguageCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageCbx.FormattingEnabled = true;
            this.LanguageCbx.Items.AddRange(new object[] {
            "English",
            "Chinese"});
            this.LanguageCbx.Location = new System.Drawing.Point(604, 50);
            this.LanguageCbx.Name = "LanguageCbx";
            this.LanguageCbx.Size = new System.Drawing.Size(79, 20);
            this.LanguageCbx.TabIndex = 2;
            this.LanguageCbx.SelectedIndexChanged += new System.EventHandler(this.LanguageCbx_SelectedIndexChanged);
            // 
            // BaudRateGrp1
            // 
            this.BaudRateGrp1.Controls.Add(this.BaudRate115200);
            this.BaudRateGrp1.Controls.Add(this.BaudRate57600);
            this.BaudRateGrp1.Controls.Add(this.BaudRate38400);
            this.BaudRateGrp1.Controls.Add(this.BaudRate19200);
            this.BaudRateGrp1.Controls.Add(this.BaudRate9600);
            this.BaudRateGrp1.Location = new System.Drawing.Point(344, 20);
            this.BaudRateGrp1.Name = "BaudRateGrp1";
            this.BaudRateGrp1.Size = new System.Drawing.Size(252, 119);
            this.BaudRateGrp1.TabIndex = 1;
            this.BaudRateGrp1.TabStop = false;
            this.BaudRateGrp1.Text = "Select  BaudRate";
            // 
            // BaudRate115200
            // 
            this.BaudRate115200.AutoSize = true;
            this.BaudRate115200.Location = new System.Drawing.Point(103, 73);
            this.BaudRate115200.Name = "BaudRate115200";
            this.BaudRate115200.Size = new System.Drawing.Size(59, 16);
            this.BaudRate115200.TabIndex = 4;
            this.BaudRate115200.Text = "115200";
            this.BaudRate115200.UseVisualStyleBackColor = true;
            // 
            // BaudRate57600
            // 
            this.BaudRate57600.AutoSize = true;
            this.BaudRate57600.Location = new System.Drawing.Point(19, 73);
            this.BaudRate57600.Name = "BaudRate57600";
            this.BaudRate57600.Size = new System.Drawing.Size(53, 16);
            this.BaudRate57600.TabIndex = 3;
            this.BaudRate57600.Text = "57600";
            this.BaudRate57600.UseVisualStyleBackColor = true;
            // 
            // BaudRate38400
            // 
            this.BaudRate38400.AutoSize = true;
            this.BaudRate38400.Location = new System.Drawing.Point(183, 36);
            this.BaudRate38400.Name = "BaudRate38400";
            this.BaudRate38400.Size = new System.Drawing.Size(53, 16);
            this.BaudRate38400.TabIndex = 2;
            this.BaudRate38400.Text = "38400";
            this.BaudRate38400.UseVisualStyleBackColor = true;
            // 
            // BaudRate19200
            // 
            this.BaudRate19200.AutoSize = true;
            this.BaudRate19200.Location = new System.Drawing.Point(103, 34);
            this.BaudRate19200.Name = "BaudRate19200";
            this.BaudRate19200.Size = new System.Drawing.Size(53, 16);
            this.BaudRate19200.TabIndex = 1;
            this.BaudRate19200.Text = "19200";
            this.BaudRate19200.UseVisualStyleBackColor = true;
            // 
            // BaudRate9600
            // 
            this.BaudRate9600.AutoSize = true;
            this.BaudRate9600.Checked = true;
            this.BaudRate9600.Location = new System.Drawing.Point(19, 36);
            this.BaudRate9600.Name = "BaudRate9600";
            this.BaudRate9600.Size = new System.Drawing.Size(47, 16);
            this.BaudRate9600.TabIndex = 0;
            this.BaudRate9600.TabStop = true;
            this.BaudRate9600.Text = "9600";
            this.BaudRate9600.UseVisualStyleBackColor = true;
            // 
            // ComGrp
            // 
            this.ComGrp.Controls.Add(this.COM10Rdo);
            this.ComGrp.Controls.Add(this.COM9Rdo);
            this.ComGrp.Controls.Add(this.COM8Rdo);
            this.ComGrp.Controls.Add(this.COM7Rdo);
            this.ComGrp.Controls.Add(this.COM6Rdo);
            this.ComGrp.Controls.Add(this.COM5Rdo);
            this.ComGrp.Controls.Add(this.COM4Rdo);
            this.ComGrp.Controls.Add(this.COM3Rdo);
            this.ComGrp.Controls.Add(this.COM2Rdo);
            this.ComGrp.Controls.Add(this.COM1Rdo);
            this.ComGrp.Location = new System.Drawing.Point(6, 20);
            this.ComGrp.Name = "ComGrp";
            this.ComGrp.Size = new System.Drawing.Size(332, 119);
            this.ComGrp.TabIndex = 0;
            this.ComGrp.TabStop = false;
            this.ComGrp.Text = "Select  Com Port";
            // 
            // COM10Rdo
            // 
            this.COM10Rdo.AutoSize = true;
            this.COM10Rdo.Location = new System.Drawing.Point(254, 73);
            this.COM10Rdo.Name = "COM10Rdo";
            this.COM10Rdo.Size = new System.Drawing.Size(53, 16);
            this.COM10Rdo.TabIndex = 9;
            this.COM10Rdo.Text = "COM10";
            this.COM10Rdo.UseVisualStyleBackColor = true;
            // 
            // COM9Rdo
            // 
            this.COM9Rdo.AutoSize = true;
            this.COM9Rdo.Location = new System.Drawing.Point(254, 36);
            this.COM9Rdo.Name = "COM9Rdo";
            this.COM9Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM9Rdo.TabIndex = 8;
            this.COM9Rdo.Text = "COM9";
            this.COM9Rdo.UseVisualStyleBackColor = true;
            // 
            // COM8Rdo
            // 
            this.COM8Rdo.AutoSize = true;
            this.COM8Rdo.Location = new System.Drawing.Point(196, 73);
            this.COM8Rdo.Name = "COM8Rdo";
            this.COM8Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM8Rdo.TabIndex = 7;
            this.COM8Rdo.Text = "COM8";
            this.COM8Rdo.UseVisualStyleBackColor = true;
            // 
            // COM7Rdo
            // 
            this.COM7Rdo.AutoSize = true;
            this.COM7Rdo.Location = new System.Drawing.Point(196, 36);
            this.COM7Rdo.Name = "COM7Rdo";
            this.COM7Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM7Rdo.TabIndex = 6;
            this.COM7Rdo.Text = "COM7";
            this.COM7Rdo.UseVisualStyleBackColor = true;
            // 
            // COM6Rdo
            // 
            this.COM6Rdo.AutoSize = true;
            this.COM6Rdo.Location = new System.Drawing.Point(134, 73);
            this.COM6Rdo.Name = "COM6Rdo";
            this.COM6Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM6Rdo.TabIndex = 5;
            this.COM6Rdo.Text = "COM6";
            this.COM6Rdo.UseVisualStyleBackColor = true;
            // 
            // COM5Rdo
            // 
            this.COM5Rdo.AutoSize = true;
            this.COM5Rdo.Location = new System.Drawing.Point(134, 36);
            this.COM5Rdo.Name = "COM5Rdo";
            this.COM5Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM5Rdo.TabIndex = 4;
            this.COM5Rdo.Text = "COM5";
            this.COM5Rdo.UseVisualStyleBackColor = true;
            // 
            // COM4Rdo
            // 
            this.COM4Rdo.AutoSize = true;
            this.COM4Rdo.Location = new System.Drawing.Point(79, 73);
            this.COM4Rdo.Name = "COM4Rdo";
            this.COM4Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM4Rdo.TabIndex = 3;
            this.COM4Rdo.Text = "COM4";
            this.COM4Rdo.UseVisualStyleBackColor = true;
            // 
            // COM3Rdo
            // 
            this.COM3Rdo.AutoSize = true;
            this.COM3Rdo.Location = new System.Drawing.Point(79, 36);
            this.COM3Rdo.Name = "COM3Rdo";
            this.COM3Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM3Rdo.TabIndex = 2;
            this.COM3Rdo.Text = "COM3";
            this.COM3Rdo.UseVisualStyleBackColor = true;
            // 
            // COM2Rdo
            // 
            this.COM2Rdo.AutoSize = true;
            this.COM2Rdo.Location = new System.Drawing.Point(23, 73);
            this.COM2Rdo.Name = "COM2Rdo";
            this.COM2Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM2Rdo.TabIndex = 1;
            this.COM2Rdo.Text = "COM2";
            this.COM2Rdo.UseVisualStyleBackColor = true;
            // 
            // COM1Rdo
            // 
            this.COM1Rdo.AutoSize = true;
            this.COM1Rdo.Location = new System.Drawing.Point(23, 36);
            this.COM1Rdo.Name = "COM1Rdo";
            this.COM1Rdo.Size = new System.Drawing.Size(47, 16);
            this.COM1Rdo.TabIndex = 0;
            this.COM1Rdo.Text = "COM1";
            this.COM1Rdo.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tabControl1);
            this.groupBox3.Location = new System.Drawing.Point(12, 159);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(773, 422);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Display Setting";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(6, 20);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(761, 398);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.DownDisplayBtn);
            this.tabPage1.Controls.Add(this.ShowVersionBtn);
            this.tabPage1.Controls.Add(this.SetFactoryBtn);
            this.tabPage1.Controls.Add(this.CommandTypeGrp);
            this.tabPage1.Controls.Add(this.CharacterTypeGrp);
            this.tabPage1.Controls.Add(this.BaudRateGrp2);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(753, 373);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Display Setting";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // DownDisplayBtn
            // 
            this.DownDisplayBtn.Location = new System.Drawing.Point(503, 328);
            this.DownDisplayBtn.Name = "DownDisplayBtn";
            this.DownDisplayBtn.Size = new System.Drawing.Size(190, 33);
            this.DownDisplayBtn.TabIndex = 7;
            this.DownDisplayBtn.Text = "Download Display Setting";
            this.DownDisplayBtn.UseVisualStyleBackColor = true;
            this.DownDisplayBtn.Click += new System.EventHandler(this.DownDisplayBtn_Click);
            // 
            // ShowVersionBtn
            // 
            this.ShowVersionBtn.Location = new System.Drawing.Point(280, 328);
            this.ShowVersionBtn.Name = "ShowVersionBtn";
            this.ShowVersionBtn.Size = new System.Drawing.Size(190, 33);
            this.ShowVersionBtn.TabIndex = 6;
            this.ShowVersionBtn.Text = "Display Version";
            this.ShowVersionBtn.UseVisualStyleBackColor = true;
            this.ShowVersionBtn.Click += new System.EventHandler(this.ShowVersionBtn_Click);
            // 
            // SetFactoryBtn
            // 
            this.SetFactoryBtn.Location = new System.Drawing.Point(61, 328);
            this.SetFactoryBtn.Name = "SetFactoryBtn";
            this.SetFactoryBtn.Size = new System.Drawing.Size(190, 33);
            this.SetFactoryBtn.TabIndex = 5;
            this.SetFactoryBtn.Text = "set to factory setting";
            this.SetFactoryBtn.UseVisualStyleBackColor = true;
            this.SetFactoryBtn.Click += new System.EventHandler(this.SetFactoryBtn_Click);
            // 
            // CommandTypeGrp
            // 
            this.CommandTypeGrp.Controls.Add(this.FirichRdo);
            this.CommandTypeGrp.Controls.Add(this.AEDEXRdo);
            this.CommandTypeGrp.Controls.Add(this.ESCPOSRdo);
            this.CommandTypeGrp.Controls.Add(this.Dsp800Rdo);
            this.CommandTypeGrp.Location = new System.Drawing.Point(9, 237);
            this.CommandTypeGrp.Name = "CommandTypeGrp";
            this.CommandTypeGrp.Size = new System.Drawing.Size(741, 75);
            this.CommandTypeGrp.TabIndex = 4;
            this.CommandTypeGrp.TabStop = false;
            this.CommandTypeGrp.Text = "Select Command Type";
            // 
            // FirichRdo
            // 
            this.FirichRdo.AutoSize = true;
            this.FirichRdo.Location = new System.Drawing.Point(422, 38);
            this.FirichRdo.Name = "FirichRdo";
            this.FirichRdo.Size = new System.Drawing.Size(59, 16);
            this.FirichRdo.TabIndex = 3;
            this.FirichRdo.TabStop = true;
            this.FirichRdo.Text = "Firich";
            this.FirichRdo.UseVisualStyleBackColor = true;
            // 
            // AEDEXRdo
            // 
            this.AEDEXRdo.AutoSize = true;
            this.AEDEXRdo.Location = new System.Drawing.Point(304, 38);
            this.AEDEXRdo.Name = "AEDEXRdo";
            this.AEDEXRdo.Size = new System.Drawing.Size(53, 16);
            this.AEDEXRdo.TabIndex = 2;
            this.AEDEXRdo.TabStop = true;
            this.AEDEXRdo.Text = "AEDEX";
            this.AEDEXRdo.UseVisualStyleBackColor = true;
            // 
            // ESCPOSRdo
            // 
            this.ESCPOSRdo.AutoSize = true;
            this.ESCPOSRdo.Location = new System.Drawing.Point(163, 38);
            this.ESCPOSRdo.Name = "ESCPOSRdo";
            this.ESCPOSRdo.Size = new System.Drawing.Size(65, 16);
            this.ESCPOSRdo.TabIndex = 1;
            this.ESCPOSRdo.TabStop = true;
            this.ESCPOSRdo.Text = "ESC/POS";
            this.ESCPOSRdo.UseVisualStyleBackColor = true;
            // 
            // Dsp800Rdo
            // 
            this.Dsp800Rdo.AutoSize = true;
            this.Dsp800Rdo.Location = new System.Drawing.Point(27, 38);
            this.Dsp800Rdo.Name = "Dsp800Rdo";
            this.Dsp800Rdo.Size = new System.Drawing.Size(59, 16);
            this.Dsp800Rdo.TabIndex = 0;
            this.Dsp800Rdo.TabStop = true;
            this.Dsp800Rdo.Text = "DSP800";
            this.Dsp800Rdo.UseVisualStyleBackColor = true;
            // 
            // CharacterTypeGrp
            // 
            this.CharacterTypeGrp.Controls.Add(this.PolandRdo);
            this.CharacterTypeGrp.Controls.Add(this.IranRdo);
            this.CharacterTypeGrp.Controls.Add(this.ArmeianRdo);
            this.CharacterTypeGrp.Controls.Add(this.ArablicRdo);
            this.CharacterTypeGrp.Controls.Add(this.TaiWanRdo);
            this.CharacterTypeGrp.Controls.Add(this.ChineseRdo);
            this.CharacterTypeGrp.Controls.Add(this.EnglishRdo);
            this.CharacterTypeGrp.Controls.Add(this.UserdefineRdo);
            this.CharacterTypeGrp.Controls.Add(this.Factory2Rdo);
            this.CharacterTypeGrp.Controls.Add(this.Factory1Rdo);
            this.CharacterTypeGrp.Controls.Add(this.RussianRdo);
            this.CharacterTypeGrp.Controls.Add(this.SlavonicRdo);
            this.CharacterTypeGrp.Controls.Add(this.Danish2Rdo);
            this.CharacterTypeGrp.Controls.Add(this.NorwegianRdo);
            this.CharacterTypeGrp.Controls.Add(this.JapaneseRdo);
            this.CharacterTypeGrp.Controls.Add(this.SpanishRdo);
            this.CharacterTypeGrp.Controls.Add(this.ItalianRdo);
            this.CharacterTypeGrp.Controls.Add(this.SwedishRdo);
            this.CharacterTypeGrp.Controls.Add(this.Danish1Rdo);
            this.CharacterTypeGrp.Controls.Add(this.BritishRdo);
            this.CharacterTypeGrp.Controls.Add(this.GermanRdo);
            this.CharacterTypeGrp.Controls.Add(this.FrenchRdo);
            this.CharacterTypeGrp.Controls.Add(this.AmericanRdo);
            this.CharacterTypeGrp.Location = new System.Drawing.Point(7, 87);
            this.CharacterTypeGrp.Name = "CharacterTypeGrp";
            this.CharacterTypeGrp.Size = new System.Drawing.Size(741, 144);
            this.CharacterTypeGrp.TabIndex = 3;
            this.CharacterTypeGrp.TabStop = false;
            this.CharacterTypeGrp.Text = "Select Character Type";
            // 
            // PolandRdo
            // 
            this.PolandRdo.AutoSize = true;
            this.PolandRdo.Location = new System.Drawing.Point(29, 103);
            this.PolandRdo.Name = "PolandRdo";
            this.PolandRdo.Size = new System.Drawing.Size(59, 16);
            this.PolandRdo.TabIndex = 22;
            this.PolandRdo.TabStop = true;
            this.PolandRdo.Text = "Poland";
            this.PolandRdo.UseVisualStyleBackColor = true;
            // 
            // IranRdo
            // 
            this.IranRdo.AutoSize = true;
            this.IranRdo.Location = new System.Drawing.Point(581, 69);
            this.IranRdo.Name = "IranRdo";
            this.IranRdo.Size = new System.Drawing.Size(47, 16);
            this.IranRdo.TabIndex = 21;
            this.IranRdo.TabStop = true;
            this.IranRdo.Text = "Iran";
            this.IranRdo.UseVisualStyleBackColor = true;
            // 
            // ArmeianRdo
            // 
            this.ArmeianRdo.AutoSize = true;
            this.ArmeianRdo.Location = new System.Drawing.Point(450, 69);
            this.ArmeianRdo.Name = "ArmeianRdo";
            this.ArmeianRdo.Size = new System.Drawing.Size(65, 16);
            this.ArmeianRdo.TabIndex = 20;
            this.ArmeianRdo.TabStop = true;
            this.ArmeianRdo.Text = "Armeian";
            this.ArmeianRdo.UseVisualStyleBackColor = true;
            // 
            // ArablicRdo
            // 
            this.ArablicRdo.AutoSize = true;
            this.ArablicRdo.Location = new System.Drawing.Point(340, 69);
            this.ArablicRdo.Name = "ArablicRdo";
            this.ArablicRdo.Size = new System.Drawing.Size(65, 16);
            this.ArablicRdo.TabIndex = 19;
            this.ArablicRdo.TabStop = true;
            this.ArablicRdo.Text = "Arablic";
            this.ArablicRdo.UseVisualStyleBackColor = true;
            // 
            // TaiWanRdo
            // 
            this.TaiWanRdo.AutoSize = true;
            this.TaiWanRdo.Location = new System.Drawing.Point(226, 69);
            this.TaiWanRdo.Name = "TaiWanRdo";
            this.TaiWanRdo.Size = new System.Drawing.Size(59, 16);
            this.TaiWanRdo.TabIndex = 18;
            this.TaiWanRdo.TabStop = true;
            this.TaiWanRdo.Text = "TaiWan";
            this.TaiWanRdo.UseVisualStyleBackColor = true;
            // 
            // ChineseRdo
            // 
            this.ChineseRdo.AutoSize = true;
            this.ChineseRdo.Location = new System.Drawing.Point(119, 69);
            this.ChineseRdo.Name = "ChineseRdo";
            this.ChineseRdo.Size = new System.Drawing.Size(65, 16);
            this.ChineseRdo.TabIndex = 17;
            this.ChineseRdo.TabStop = true;
            this.ChineseRdo.Text = "Chinese";
            this.ChineseRdo.UseVisualStyleBackColor = true;
            // 
            // EnglishRdo
            // 
            this.EnglishRdo.AutoSize = true;
            this.EnglishRdo.Location = new System.Drawing.Point(29, 69);
            this.EnglishRdo.Name = "EnglishRdo";
            this.EnglishRdo.Size = new System.Drawing.Size(65, 16);
            this.EnglishRdo.TabIndex = 16;
            this.EnglishRdo.TabStop = true;
            this.EnglishRdo.Text = "English";
            this.EnglishRdo.UseVisualStyleBackColor = true;
            // 
            // UserdefineRdo
            // 
            this.UserdefineRdo.AutoSize = true;
            this.UserdefineRdo.Location = new System.Drawing.Point(579, 38);
            this.UserdefineRdo.Name = "UserdefineRdo";
            this.UserdefineRdo.Size = new System.Drawing.Size(137, 16);
            this.UserdefineRdo.TabIndex = 15;
            this.UserdefineRdo.TabStop = true;
            this.UserdefineRdo.Tag = "2";
            this.UserdefineRdo.Text = "User define pattern";
            this.UserdefineRdo.UseVisualStyleBackColor = true;
            // 
            // Factory2Rdo
            // 
            this.Factory2Rdo.AutoSize = true;
            this.Factory2Rdo.Location = new System.Drawing.Point(450, 103);
            this.Factory2Rdo.Name = "Factory2Rdo";
            this.Factory2Rdo.Size = new System.Drawing.Size(107, 16);
            this.Factory2Rdo.TabIndex = 14;
            this.Factory2Rdo.TabStop = true;
            this.Factory2Rdo.Tag = "2";
            this.Factory2Rdo.Text = "Factory define";
            this.Factory2Rdo.UseVisualStyleBackColor = true;
            // 
            // Factory1Rdo
            // 
            this.Factory1Rdo.AutoSize = true;
            this.Factory1Rdo.Location = new System.Drawing.Point(450, 69);
            this.Factory1Rdo.Name = "Factory1Rdo";
            this.Factory1Rdo.Size = new System.Drawing.Size(107, 16);
            this.Factory1Rdo.TabIndex = 13;
            this.Factory1Rdo.TabStop = true;
            this.Factory1Rdo.Tag = "2";
            this.Factory1Rdo.Text = "Factory define";
            this.Factory1Rdo.UseVisualStyleBackColor = true;
            // 
            // RussianRdo
            // 
            this.RussianRdo.AutoSize = true;
            this.RussianRdo.Location = new System.Drawing.Point(450, 38);
            this.RussianRdo.Name = "RussianRdo";
            this.RussianRdo.Size = new System.Drawing.Size(65, 16);
            this.RussianRdo.TabIndex = 12;
            this.RussianRdo.TabStop = true;
            this.RussianRdo.Tag = "2";
            this.RussianRdo.Text = "Russian";
            this.RussianRdo.UseVisualStyleBackColor = true;
            // 
            // SlavonicRdo
            // 
            this.SlavonicRdo.AutoSize = true;
            this.SlavonicRdo.Location = new System.Drawing.Point(339, 103);
            this.SlavonicRdo.Name = "SlavonicRdo";
            this.SlavonicRdo.Size = new System.Drawing.Size(71, 16);
            this.SlavonicRdo.TabIndex = 11;
            this.SlavonicRdo.TabStop = true;
            this.SlavonicRdo.Tag = "2";
            this.SlavonicRdo.Text = "Slavonic";
            this.SlavonicRdo.UseVisualStyleBackColor = true;
            // 
            // Danish2Rdo
            // 
            this.Danish2Rdo.AutoSize = true;
            this.Danish2Rdo.Location = new System.Drawing.Point(339, 69);
            this.Danish2Rdo.Name = "Danish2Rdo";
            this.Danish2Rdo.Size = new System.Drawing.Size(77, 16);
            this.Danish2Rdo.TabIndex = 10;
            this.Danish2Rdo.TabStop = true;
            this.Danish2Rdo.Tag = "2";
            this.Danish2Rdo.Text = "Danish II";
            this.Danish2Rdo.UseVisualStyleBackColor = true;
            // 
            // NorwegianRdo
            // 
            this.NorwegianRdo.AutoSize = true;
            this.NorwegianRdo.Location = new System.Drawing.Point(339, 38);
            this.NorwegianRdo.Name = "NorwegianRdo";
            this.NorwegianRdo.Size = new System.Drawing.Size(77, 16);
            this.NorwegianRdo.TabIndex = 9;
            this.NorwegianRdo.TabStop = true;
            this.NorwegianRdo.Tag = "2";
            this.NorwegianRdo.Text = "Norwegian";
            this.NorwegianRdo.UseVisualStyleBackColor = true;
            // 
            // JapaneseRdo
            // 
            this.JapaneseRdo.AutoSize = true;
            this.JapaneseRdo.Location = new System.Drawing.Point(226, 103);
            this.JapaneseRdo.Name = "JapaneseRdo";
            this.JapaneseRdo.Size = new System.Drawing.Size(71, 16);
            this.JapaneseRdo.TabIndex = 8;
            this.JapaneseRdo.TabStop = true;
            this.JapaneseRdo.Tag = "2";
            this.JapaneseRdo.Text = "Japanese";
            this.JapaneseRdo.UseVisualStyleBackColor = true;
            // 
            // SpanishRdo
            // 
            this.SpanishRdo.AutoSize = true;
            this.SpanishRdo.Location = new System.Drawing.Point(226, 69);
            this.SpanishRdo.Name = "SpanishRdo";
            this.SpanishRdo.Size = new System.Drawing.Size(65, 16);
            this.SpanishRdo.TabIndex = 7;
            this.SpanishRdo.TabStop = true;
            this.SpanishRdo.Tag = "2";
            this.SpanishRdo.Text = "Spanish";
            this.SpanishRdo.UseVisualStyleBackColor = true;
            // 
            // ItalianRdo
            // 
            this.ItalianRdo.AutoSize = true;
            this.ItalianRdo.Location = new System.Drawing.Point(226, 38);
            this.ItalianRdo.Name = "ItalianRdo";
            this.ItalianRdo.Size = new System.Drawing.Size(65, 16);
            this.ItalianRdo.TabIndex = 6;
            this.ItalianRdo.TabStop = true;
            this.ItalianRdo.Tag = "2";
            this.ItalianRdo.Text = "Italian";
            this.ItalianRdo.UseVisualStyleBackColor = true;
            // 
            // SwedishRdo
            // 
            this.SwedishRdo.AutoSize = true;
            this.SwedishRdo.Location = new System.Drawing.Point(118, 103);
            this.SwedishRdo.Name = "SwedishRdo";
            this.SwedishRdo.Size = new System.Drawing.Size(65, 16);
            this.SwedishRdo.TabIndex = 5;
            this.SwedishRdo.TabStop = true;
            this.SwedishRdo.Tag = "2";
            this.SwedishRdo.Text = "Swedish";
            this.SwedishRdo.UseVisualStyleBackColor = true;
            // 
            // Danish1Rdo
            // 
            this.Danish1Rdo.AutoSize = true;
            this.Danish1Rdo.Location = new System.Drawing.Point(118, 69);
            this.Danish1Rdo.Name = "Danish1Rdo";
            this.Danish1Rdo.Size = new System.Drawing.Size(71, 16);
            this.Danish1Rdo.TabIndex = 4;
            this.Danish1Rdo.TabStop = true;
            this.Danish1Rdo.Tag = "2";
            this.Danish1Rdo.Text = "Danish I";
            this.Danish1Rdo.UseVisualStyleBackColor = true;
            // 
            // BritishRdo
            // 
            this.BritishRdo.AutoSize = true;
            this.BritishRdo.Location = new System.Drawing.Point(118, 38);
            this.BritishRdo.Name = "BritishRdo";
            this.BritishRdo.Size = new System.Drawing.Size(65, 16);
            this.BritishRdo.TabIndex = 3;
            this.BritishRdo.TabStop = true;
            this.BritishRdo.Tag = "2";
            this.BritishRdo.Text = "British";
            this.BritishRdo.UseVisualStyleBackColor = true;
            // 
            // GermanRdo
            // 
            this.GermanRdo.AutoSize = true;
            this.GermanRdo.Location = new System.Drawing.Point(27, 103);
            this.GermanRdo.Name = "GermanRdo";
            this.GermanRdo.Size = new System.Drawing.Size(59, 16);
            this.GermanRdo.TabIndex = 2;
            this.GermanRdo.TabStop = true;
            this.GermanRdo.Tag = "2";
            this.GermanRdo.Text = "German";
            this.GermanRdo.UseVisualStyleBackColor = true;
            // 
            // FrenchRdo
            // 
            this.FrenchRdo.AutoSize = true;
            this.FrenchRdo.Location = new System.Drawing.Point(27, 69);
            this.FrenchRdo.Name = "FrenchRdo";
            this.FrenchRdo.Size = new System.Drawing.Size(59, 16);
            this.FrenchRdo.TabIndex = 1;
            this.FrenchRdo.TabStop = true;
            this.FrenchRdo.Tag = "2";
            this.FrenchRdo.Text = "French";
            this.FrenchRdo.UseVisualStyleBackColor = true;
            // 
            // AmericanRdo
            // 
            this.AmericanRdo.AutoSize = true;
            this.AmericanRdo.Location = new System.Drawing.Point(27, 38);
            this.AmericanRdo.Name = "AmericanRdo";
            this.AmericanRdo.Size = new System.Drawing.Size(71, 16);
            this.AmericanRdo.TabIndex = 0;
            this.AmericanRdo.TabStop = true;
            this.AmericanRdo.Tag = "2";
            this.AmericanRdo.Text = "American";
            this.AmericanRdo.UseVisualStyleBackColor = true;
            // 
            // BaudRateGrp2
            // 
            this.BaudRateGrp2.Controls.Add(this.BaudRate115200_2);
            this.BaudRateGrp2.Controls.Add(this.BaudRate57600_2);
            this.BaudRateGrp2.Controls.Add(this.BaudRate38400_2);
            this.BaudRateGrp2.Controls.Add(this.BaudRate19200_2);
            this.BaudRateGrp2.Controls.Add(this.BaudRate9600_2);
            this.BaudRateGrp2.Location = new System.Drawing.Point(6, 6);
            this.BaudRateGrp2.Name = "BaudRateGrp2";
            this.BaudRateGrp2.Size = new System.Drawing.Size(741, 75);
            this.BaudRateGrp2.TabIndex = 2;
            this.BaudRateGrp2.TabStop = false;
            this.BaudRateGrp2.Text = "Select  BaudRate";
            // 
            // BaudRate115200_2
            // 
            this.BaudRate115200_2.AutoSize = true;
            this.BaudRate115200_2.Location = new System.Drawing.Point(577, 38);
            this.BaudRate115200_2.Name = "BaudRate115200_2";
            this.BaudRate115200_2.Size = new System.Drawing.Size(59, 16);
            this.BaudRate115200_2.TabIndex = 6;
            this.BaudRate115200_2.Text = "115200";
            this.BaudRate115200_2.UseVisualStyleBackColor = true;
            // 
            // BaudRate57600_2
            // 
            this.BaudRate57600_2.AutoSize = true;
            this.BaudRate57600_2.Location = new System.Drawing.Point(441, 38);
            this.BaudRate57600_2.Name = "BaudRate57600_2";
            this.BaudRate57600_2.Size = new System.Drawing.Size(53, 16);
            this.BaudRate57600_2.TabIndex = 5;
            this.BaudRate57600_2.Text = "57600";
            this.BaudRate57600_2.UseVisualStyleBackColor = true;
            // 
            // BaudRate38400_2
            // 
            this.BaudRate38400_2.AutoSize = true;
            this.BaudRate38400_2.Location = new System.Drawing.Point(304, 38);
            this.BaudRate38400_2.Name = "BaudRate38400_2";
            this.BaudRate38400_2.Size = new System.Drawing.Size(53, 16);
            this.BaudRate38400_2.TabIndex = 2;
            this.BaudRate38400_2.TabStop = true;
            this.BaudRate38400_2.Text = "38400";
            this.BaudRate38400_2.UseVisualStyleBackColor = true;
            // 
            // BaudRate19200_2
            // 
            this.BaudRate19200_2.AutoSize = true;
            this.BaudRate19200_2.Location = new System.Drawing.Point(163, 38);
            this.BaudRate19200_2.Name = "BaudRate19200_2";
            this.BaudRate19200_2.Size = new System.Drawing.Size(53, 16);
            this.BaudRate19200_2.TabIndex = 1;
            this.BaudRate19200_2.TabStop = true;
            this.BaudRate19200_2.Text = "19200";
            this.BaudRate19200_2.UseVisualStyleBackColor = true;
            // 
            // BaudRate9600_2
            // 
            this.BaudRate9600_2.AutoSize = true;
            this.BaudRate9600_2.Location = new System.Drawing.Point(27, 38);
            this.BaudRate9600_2.Name = "BaudRate9600_2";
            this.BaudRate9600_2.Size = new System.Drawing.Size(47, 16);
            this.BaudRate9600_2.TabIndex = 0;
            this.BaudRate9600_2.TabStop = true;
            this.BaudRate9600_2.Text = "9600";
            this.BaudRate9600_2.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ClearLowerBtn);
            this.tabPage2.Controls.Add(this.ClearUpperBtn);
            this.tabPage2.Controls.Add(this.DownLoadMsgBtn);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(753, 373);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Welcome Msg";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ClearLowerBtn
            // 
            this.ClearLowerBtn.Location = new System.Drawing.Point(499, 216);
            this.ClearLowerBtn.Name = "ClearLowerBtn";
            this.ClearLowerBtn.Size = new System.Drawing.Size(190, 33);
            this.ClearLowerBtn.TabIndex = 10;
            this.ClearLowerBtn.Text = "Clear Lower Line Msg";
            this.ClearLowerBtn.UseVisualStyleBackColor = true;
            this.ClearLowerBtn.Click += new System.EventHandler(this.ClearLowerBtn_Click);
            // 
            // ClearUpperBtn
            // 
            this.ClearUpperBtn.Location = new System.Drawing.Point(276, 216);
            this.ClearUpperBtn.Name = "ClearUpperBtn";
            this.ClearUpperBtn.Size = new System.Drawing.Size(190, 33);
            this.ClearUpperBtn.TabIndex = 9;
            this.ClearUpperBtn.Text = "Clear Upper Line Msg";
            this.ClearUpperBtn.UseVisualStyleBackColor = true;
            this.ClearUpperBtn.Click += new System.EventHandler(this.ClearUpperBtn_Click);
            // 
            // DownLoadMsgBtn
            // 
            this.DownLoadMsgBtn.Location = new System.Drawing.Point(57, 216);
            this.DownLoadMsgBtn.Name = "DownLoadMsgBtn";
            this.DownLoadMsgBtn.Size = new System.Drawing.Size(190, 33);
            this.DownLoadMsgBtn.TabIndex = 8;
            this.DownLoadMsgBtn.Text = "DownLoad  Msg Setting";
            this.DownLoadMsgBtn.UseVisualStyleBackColor = true;
            this.DownLoadMsgBtn.Click += new System.EventHandler(this.DownLoadMsgBtn_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.Line2Text);
            this.groupBox7.Controls.Add(this.label2);
            this.groupBox7.Controls.Add(this.Line1Text);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Location = new System.Drawing.Point(11, 15);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(728, 181);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Welcome Message";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(26, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(678, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Note:the maximum data character for each line is under 200";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Line2Text
            // 
            this.Line2Text.Location = new System.Drawing.Point(76, 82);
            this.Line2Text.Name = "Line2Text";
            this.Line2Text.Size = new System.Drawing.Size(628, 21);
            this.Line2Text.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Line2";
            // 
            // Line1Text
            // 
            this.Line1Text.Location = new System.Drawing.Point(76, 39);
            this.Line1Text.Name = "Line1Text";
            this.Line1Text.Size = new System.Drawing.Size(628, 21);
            this.Line1Text.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Line1";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ClearBtn);
            this.tabPage3.Controls.Add(this.MessageTxt);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(753, 373);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Interactive display demonstration";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ClearBtn
            // 
            this.ClearBtn.Location = new System.Drawing.Point(16, 232);
            this.ClearBtn.Name = "ClearBtn";
            this.ClearBtn.Size = new System.Drawing.Size(190, 33);
            this.ClearBtn.TabIndex = 9;
            this.ClearBtn.Text = "Clear";
            this.ClearBtn.UseVisualStyleBackColor = true;
            this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // MessageTxt
            // 
            this.MessageTxt.Location = new System.Drawing.Point(16, 15);
            this.MessageTxt.Name = "MessageTxt";
            this.MessageTxt.Size = new System.Drawing.Size(725, 202);
            this.MessageTxt.TabIndex = 0;
            this.MessageTxt.Text = "";
            this.MessageTxt.TextChanged += new System.EventHandler(this.MessageTxt_TextChanged);
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.status.Location = new System.Drawing.Point(0, 582);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(790, 22);
            this.status.TabIndex = 2;
            this.status.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.statusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.statusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(770, 17);
            this.statusLabel.Text = "toolStripStatusLabel1";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // DisPlayFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 604);
            this.Controls.Add(this.status);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisPlayFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JALRAREN VFD customer display V1.001";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DisPlayFrm_KeyUp);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.BaudRateGrp1.ResumeLayout(false);
            this.BaudRateGrp1.PerformLayout();
            this.ComGrp.ResumeLayout(false);
            this.ComGrp.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.CommandTypeGrp.ResumeLayout(false);
            this.CommandTypeGrp.PerformLayout();
            this.CharacterTypeGrp.ResumeLayout(false);
            this.CharacterTypeGrp.PerformLayout();
            this.BaudRateGrp2.ResumeLayout(false);
            this.BaudRateGrp2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.IO.Ports.SerialPort serialport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox ComGrp;
        private System.Windows.Forms.RadioButton COM2Rdo;
        private System.Windows.Forms.RadioButton COM1Rdo;
        private System.Windows.Forms.GroupBox BaudRateGrp1;
        private System.Windows.Forms.RadioButton BaudRate115200;
        private System.Windows.Forms.RadioButton BaudRate57600;
        private System.Windows.Forms.RadioButton BaudRate38400;
        private System.Windows.Forms.RadioButton BaudRate19200;
        private System.Windows.Forms.RadioButton BaudRate9600;

        private System.Windows.Forms.RadioButton COM10Rdo;
        private System.Windows.Forms.RadioButton COM9Rdo;
        private System.Windows.Forms.RadioButton COM8Rdo;
        private System.Windows.Forms.RadioButton COM7Rdo;
        private System.Windows.Forms.RadioButton COM6Rdo;
        private System.Windows.Forms.RadioButton COM5Rdo;
        private System.Windows.Forms.RadioButton COM4Rdo;
        private System.Windows.Forms.RadioButton COM3Rdo;
        private System.Windows.Forms.Button ClosePortBtn;
        private System.Windows.Forms.Button OpenPortBtn;
        private System.Windows.Forms.Label LanguageCbl;
        private System.Windows.Forms.ComboBox LanguageCbx;

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox BaudRateGrp2;
        private System.Windows.Forms.RadioButton BaudRate115200_2;
        private System.Windows.Forms.RadioButton BaudRate57600_2;
        private System.Windows.Forms.RadioButton BaudRate38400_2;
        private System.Windows.Forms.RadioButton BaudRate19200_2;
        private System.Windows.Forms.RadioButton BaudRate9600_2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox CommandTypeGrp;
        private System.Windows.Forms.RadioButton FirichRdo;
        private System.Windows.Forms.RadioButton AEDEXRdo;
        private System.Windows.Forms.RadioButton ESCPOSRdo;
        private System.Windows.Forms.RadioButton Dsp800Rdo;
        private System.Windows.Forms.GroupBox CharacterTypeGrp;
        private System.Windows.Forms.RadioButton UserdefineRdo;
        private System.Windows.Forms.RadioButton Factory2Rdo;
        private System.Windows.Forms.RadioButton Factory1Rdo;
        private System.Windows.Forms.RadioButton RussianRdo;
        private System.Windows.Forms.RadioButton SlavonicRdo;
        private System.Windows.Forms.RadioButton Danish2Rdo;
        private System.Windows.Forms.RadioButton NorwegianRdo;
        private System.Windows.Forms.RadioButton JapaneseRdo;
        private System.Windows.Forms.RadioButton SpanishRdo;
        private System.Windows.Forms.RadioButton ItalianRdo;
        private System.Windows.Forms.RadioButton SwedishRdo;
        private System.Windows.Forms.RadioButton Danish1Rdo;
        private System.Windows.Forms.RadioButton BritishRdo;
        private System.Windows.Forms.RadioButton GermanRdo;
        private System.Windows.Forms.RadioButton FrenchRdo;
        private System.Windows.Forms.RadioButton AmericanRdo;
        private System.Windows.Forms.Button DownDisplayBtn;
        private System.Windows.Forms.Button ShowVersionBtn;
        private System.Windows.Forms.Button SetFactoryBtn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Line2Text;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Line1Text;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ClearLowerBtn;
        private System.Windows.Forms.Button ClearUpperBtn;
        private System.Windows.Forms.Button DownLoadMsgBtn;
        private System.Windows.Forms.Button ClearBtn;
        private System.Windows.Forms.RichTextBox MessageTxt;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ComboBox TypeCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton EnglishRdo;
        private System.Windows.Forms.RadioButton ArmeianRdo;
        private System.Windows.Forms.RadioButton ArablicRdo;
        private System.Windows.Forms.RadioButton TaiWanRdo;
        private System.Windows.Forms.RadioButton ChineseRdo;
        private System.Windows.Forms.RadioButton PolandRdo;
        private System.Windows.Forms.RadioButton IranRdo;

    }
}
