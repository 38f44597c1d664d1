namespace ValvaTro
{
    partial class SetParamterFrm 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BaudRateGrp1 = new System.Windows.Forms.GroupBox();
            this.BaudRate115200 = new System.Windows.Forms.RadioButton();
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
            this.DownDataBtn = new System.Windows.Forms.Button();
            this.DownProgramBtn = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.BaudRateGrp1.SuspendLayout();
            this.ComGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaudRateGrp1
            // 
            this.BaudRateGrp1.Controls.Add(this.BaudRate115200);
            this.BaudRateGrp1.Location = new System.Drawing.Point(471, 12);
            this.BaudRateGrp1.Name = "BaudRateGrp1";
            this.BaudRateGrp1.Size = new System.Drawing.Size(252, 119);
            this.BaudRateGrp1.TabIndex = 3;
            this.BaudRateGrp1.TabStop = false;
            this.BaudRateGrp1.Text = "Select  BaudRate";
            this.BaudRateGrp1.Visible = false;
            // 
            // BaudRate115200
            // 
            this.BaudRate115200.AutoSize = true;
            this.BaudRate115200.Checked = true;
            this.BaudRate115200.Location = new System.Drawing.Point(19, 53);
            this.BaudRate115200.Name = "BaudRate115200";
            this.BaudRate115200.Size = new System.Drawing.Size(59, 16);
            this.BaudRate115200.TabIndex = 0;
            this.BaudRate115200.TabStop = true;
            this.BaudRate115200.Text = "115200";
            this.BaudRate115200.UseVisualStyleBackColor = true;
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
            this.ComGrp.Location = new System.Drawing.Point(12, 12);
            this.ComGrp.Name = "ComGrp";
            this.ComGrp.Size = new System.Drawing.Size(332, 119);
            this.ComGrp.TabIndex = 2;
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
            // DownDataBtn
            // 
            this.DownDataBtn.Location = new System.Drawing.Point(175, 137);
            this.DownDataBtn.Name = "DownDataBtn";
            this.DownDataBtn.Size = new System.Drawing.Size(144, 39);
            this.DownDataBtn.TabIndex = 4;
            this.DownDataBtn.Text = "DownLoad Data";
            this.DownDataBtn.UseVisualStyleBackColor = true;
            this.DownDataBtn.Click += new System.EventHandler(this.DownDataBtn_Click);
            // 
            // DownProgramBtn
            // 
            this.DownProgramBtn.Location = new System.Drawing.Point(12, 137);
            this.DownProgramBtn.Name = "DownProgramBtn";
            this.DownProgramBtn.Size = new System.Drawing.Size(144, 39);
            this.DownProgramBtn.TabIndex = 5;
            this.DownProgramBtn.Text = "DownLoad Program";
            this.DownProgramBtn.UseVisualStyleBackColor = true;
            this.DownProgramBtn.Click += new System.EventHandler(this.DownProgramBtn_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 194);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(354, 22);
            this.progressBar1.TabIndex = 6;
            this.progressBar1.Visible = false;
            // 
            // SetParamterFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 216);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.DownProgramBtn);
            this.Controls.Add(this.DownDataBtn);
            this.Controls.Add(this.BaudRateGrp1);
            this.Controls.Add(this.ComGrp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetParamterFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DownLoad Program";
            this.Load += new System.EventHandler(this.SetParamterFrm_Load);
            this.BaudRateGrp1.ResumeLayout(false);
            this.BaudRateGrp1.PerformLayout();
            this.ComGrp.ResumeLayout(false);
            this.ComGrp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion



        private System.Windows.Forms.RadioButton COM10Rdo;
        private System.Windows.Forms.RadioButton COM9Rdo;
        private System.Windows.Forms.RadioButton COM8Rdo;
        private System.Windows.Forms.RadioButton COM7Rdo;
        private System.Windows.Forms.RadioButton COM6Rdo;
        private System.Windows.Forms.RadioButton COM5Rdo;
        private System.Windows.Forms.RadioButton COM4Rdo;
        private System.Windows.Forms.RadioButton COM3Rdo;
        private System.Windows.Forms.RadioButton COM2Rdo;
        private System.Windows.Forms.RadioButton COM1Rdo;   
        private System.Windows.Forms.GroupBox ComGrp;
        private System.Windows.Forms.RadioButton BaudRate115200; 
        private System.Windows.Forms.GroupBox BaudRateGrp1;
        private System.Windows.Forms.Button DownDataBtn;
        private System.Windows.Forms.Button DownProgramBtn;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
