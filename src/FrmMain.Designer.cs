namespace DaXieConvertor
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.chkAutoplay = new System.Windows.Forms.CheckBox();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.pnlResult = new System.Windows.Forms.Panel();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblRes = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.chkPrefix = new System.Windows.Forms.CheckBox();
            this.chkJiaoZheng = new System.Windows.Forms.CheckBox();
            this.chkSimple = new System.Windows.Forms.CheckBox();
            this.rdoZhengT = new System.Windows.Forms.RadioButton();
            this.rdoJianT = new System.Windows.Forms.RadioButton();
            this.chkCompact = new System.Windows.Forms.CheckBox();
            this.lblResultTitle = new System.Windows.Forms.Label();
            this.lblInputTitle = new System.Windows.Forms.Label();
            this.lblFooter1 = new System.Windows.Forms.Label();
            this.lblFooter2 = new System.Windows.Forms.Label();
            this.lblFooter3 = new System.Windows.Forms.Label();
            this.btnOfficial = new System.Windows.Forms.Button();
            this.lblTip1 = new System.Windows.Forms.Label();
            this.lblTip3 = new System.Windows.Forms.Label();
            this.lblTip2 = new System.Windows.Forms.Label();
            this.pnlResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(842, 51);
            this.btnPlay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPlay.Name = GetString(546);
            this.btnPlay.Size = new System.Drawing.Size(104, 39);
            this.btnPlay.TabIndex = 8;
            this.btnPlay.Text = GetString(564);
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(842, 104);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnStop.Name = GetString(576);
            this.btnStop.Size = new System.Drawing.Size(104, 39);
            this.btnStop.TabIndex = 9;
            this.btnStop.Text = GetString(594);
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // chkAutoplay
            // 
            this.chkAutoplay.AutoSize = true;
            this.chkAutoplay.Location = new System.Drawing.Point(55, 303);
            this.chkAutoplay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkAutoplay.Name = GetString(606);
            this.chkAutoplay.Size = new System.Drawing.Size(182, 24);
            this.chkAutoplay.TabIndex = 1;
            this.chkAutoplay.Text = GetString(632);
            this.chkAutoplay.UseVisualStyleBackColor = true;
            // 
            // txtNumber
            // 
            this.txtNumber.Font = new System.Drawing.Font(GetString(658), 16F);
            this.txtNumber.ForeColor = System.Drawing.Color.Black;
            this.txtNumber.Location = new System.Drawing.Point(55, 250);
            this.txtNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNumber.Name = GetString(670);
            this.txtNumber.Size = new System.Drawing.Size(401, 36);
            this.txtNumber.TabIndex = 0;
            // 
            // pnlResult
            // 
            this.pnlResult.BackColor = System.Drawing.Color.Snow;
            this.pnlResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlResult.Controls.Add(this.lblNumber);
            this.pnlResult.Controls.Add(this.lblRes);
            this.pnlResult.Location = new System.Drawing.Point(55, 51);
            this.pnlResult.Name = GetString(692);
            this.pnlResult.Size = new System.Drawing.Size(769, 145);
            this.pnlResult.TabIndex = 11;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font(GetString(658), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNumber.ForeColor = System.Drawing.Color.Green;
            this.lblNumber.Location = new System.Drawing.Point(24, 95);
            this.lblNumber.Name = GetString(708);
            this.lblNumber.Size = new System.Drawing.Size(55, 21);
            this.lblNumber.TabIndex = 1;
            this.lblNumber.Text = GetString(732);
            // 
            // lblRes
            // 
            this.lblRes.AutoSize = true;
            this.lblRes.Font = new System.Drawing.Font(GetString(658), 16F);
            this.lblRes.ForeColor = System.Drawing.Color.Green;
            this.lblRes.Location = new System.Drawing.Point(23, 33);
            this.lblRes.Name = GetString(748);
            this.lblRes.Size = new System.Drawing.Size(76, 30);
            this.lblRes.TabIndex = 0;
            this.lblRes.Text = GetString(768);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(842, 157);
            this.btnCopy.Name = GetString(784);
            this.btnCopy.Size = new System.Drawing.Size(104, 39);
            this.btnCopy.TabIndex = 10;
            this.btnCopy.Text = GetString(820);
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // chkPrefix
            // 
            this.chkPrefix.AutoSize = true;
            this.chkPrefix.Location = new System.Drawing.Point(55, 344);
            this.chkPrefix.Name = GetString(832);
            this.chkPrefix.Size = new System.Drawing.Size(273, 24);
            this.chkPrefix.TabIndex = 2;
            this.chkPrefix.Text = GetString(854);
            this.chkPrefix.UseVisualStyleBackColor = true;
            // 
            // chkJiaoZheng
            // 
            this.chkJiaoZheng.AutoSize = true;
            this.chkJiaoZheng.Location = new System.Drawing.Point(55, 385);
            this.chkJiaoZheng.Name = GetString(900);
            this.chkJiaoZheng.Size = new System.Drawing.Size(315, 24);
            this.chkJiaoZheng.TabIndex = 3;
            this.chkJiaoZheng.Text = GetString(928);
            this.chkJiaoZheng.UseVisualStyleBackColor = true;
            // 
            // chkSimple
            // 
            this.chkSimple.AutoSize = true;
            this.chkSimple.Location = new System.Drawing.Point(55, 426);
            this.chkSimple.Name = GetString(980);
            this.chkSimple.Size = new System.Drawing.Size(309, 24);
            this.chkSimple.TabIndex = 4;
            this.chkSimple.Text = GetString(1002);
            this.chkSimple.UseVisualStyleBackColor = true;
            // 
            // rdoZhengT
            // 
            this.rdoZhengT.AutoSize = true;
            this.rdoZhengT.Location = new System.Drawing.Point(55, 508);
            this.rdoZhengT.Name = GetString(1054);
            this.rdoZhengT.Size = new System.Drawing.Size(41, 24);
            this.rdoZhengT.TabIndex = 6;
            this.rdoZhengT.TabStop = true;
            this.rdoZhengT.Text = GetString(298);
            this.rdoZhengT.UseVisualStyleBackColor = true;
            // 
            // rdoJianT
            // 
            this.rdoJianT.AutoSize = true;
            this.rdoJianT.Location = new System.Drawing.Point(114, 508);
            this.rdoJianT.Name = GetString(1078);
            this.rdoJianT.Size = new System.Drawing.Size(41, 24);
            this.rdoJianT.TabIndex = 7;
            this.rdoJianT.TabStop = true;
            this.rdoJianT.Text = GetString(304);
            this.rdoJianT.UseVisualStyleBackColor = true;
            // 
            // chkCompact
            // 
            this.chkCompact.AutoSize = true;
            this.chkCompact.Location = new System.Drawing.Point(55, 467);
            this.chkCompact.Name = GetString(1102);
            this.chkCompact.Size = new System.Drawing.Size(266, 24);
            this.chkCompact.TabIndex = 5;
            this.chkCompact.Text = GetString(1126);
            this.chkCompact.UseVisualStyleBackColor = true;
            // 
            // lblResultTitle
            // 
            this.lblResultTitle.AutoSize = true;
            this.lblResultTitle.Font = new System.Drawing.Font(GetString(658), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResultTitle.ForeColor = System.Drawing.Color.Black;
            this.lblResultTitle.Location = new System.Drawing.Point(55, 24);
            this.lblResultTitle.Name = GetString(768);
            this.lblResultTitle.Size = new System.Drawing.Size(122, 21);
            this.lblResultTitle.TabIndex = 20;
            this.lblResultTitle.Text = GetString(1164);
            // 
            // lblInputTitle
            // 
            this.lblInputTitle.AutoSize = true;
            this.lblInputTitle.Location = new System.Drawing.Point(55, 223);
            this.lblInputTitle.Name = GetString(732);
            this.lblInputTitle.Size = new System.Drawing.Size(219, 20);
            this.lblInputTitle.TabIndex = 21;
            this.lblInputTitle.Text = GetString(1182);
            // 
            // lblFooter1
            // 
            this.lblFooter1.AutoSize = true;
            this.lblFooter1.Font = new System.Drawing.Font(GetString(658), 10F);
            this.lblFooter1.ForeColor = System.Drawing.Color.Gray;
            this.lblFooter1.Location = new System.Drawing.Point(462, 511);
            this.lblFooter1.Name = GetString(1216);
            this.lblFooter1.Size = new System.Drawing.Size(149, 20);
            this.lblFooter1.TabIndex = 24;
            this.lblFooter1.Text = GetString(1232);
            // 
            // lblFooter2
            // 
            this.lblFooter2.AutoSize = true;
            this.lblFooter2.Font = new System.Drawing.Font(GetString(658), 10F);
            this.lblFooter2.ForeColor = System.Drawing.Color.Gray;
            this.lblFooter2.Location = new System.Drawing.Point(671, 511);
            this.lblFooter2.Name = GetString(1256);
            this.lblFooter2.Size = new System.Drawing.Size(107, 20);
            this.lblFooter2.TabIndex = 23;
            this.lblFooter2.Text = GetString(1272);
            // 
            // lblFooter3
            // 
            this.lblFooter3.AutoSize = true;
            this.lblFooter3.Font = new System.Drawing.Font(GetString(658), 10F);
            this.lblFooter3.ForeColor = System.Drawing.Color.Gray;
            this.lblFooter3.Location = new System.Drawing.Point(824, 511);
            this.lblFooter3.Name = GetString(1300);
            this.lblFooter3.Size = new System.Drawing.Size(122, 20);
            this.lblFooter3.TabIndex = 22;
            this.lblFooter3.Text = GetString(1316);
            // 
            // btnOfficial
            // 
            this.btnOfficial.Location = new System.Drawing.Point(842, 247);
            this.btnOfficial.Name = GetString(1348);
            this.btnOfficial.Size = new System.Drawing.Size(104, 39);
            this.btnOfficial.TabIndex = 25;
            this.btnOfficial.Text = GetString(1368);
            this.btnOfficial.UseVisualStyleBackColor = true;
            this.btnOfficial.Click += new System.EventHandler(this.btnOfficial_Click);
            // 
            // lblTip1
            // 
            this.lblTip1.ForeColor = System.Drawing.Color.Gray;
            this.lblTip1.Location = new System.Drawing.Point(466, 303);
            this.lblTip1.Name = GetString(1380);
            this.lblTip1.Size = new System.Drawing.Size(480, 65);
            this.lblTip1.TabIndex = 26;
            this.lblTip1.Text = GetString(1396);
            // 
            // lblTip3
            // 
            this.lblTip3.ForeColor = System.Drawing.Color.Gray;
            this.lblTip3.Location = new System.Drawing.Point(466, 468);
            this.lblTip3.Name = GetString(1542);
            this.lblTip3.Size = new System.Drawing.Size(506, 34);
            this.lblTip3.TabIndex = 27;
            this.lblTip3.Text = GetString(1558);
            // 
            // lblTip2
            // 
            this.lblTip2.ForeColor = System.Drawing.Color.Gray;
            this.lblTip2.Location = new System.Drawing.Point(466, 386);
            this.lblTip2.Name = GetString(1618);
            this.lblTip2.Size = new System.Drawing.Size(480, 64);
            this.lblTip2.TabIndex = 28;
            this.lblTip2.Text = GetString(1634);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 557);
            this.Controls.Add(this.lblTip2);
            this.Controls.Add(this.lblTip3);
            this.Controls.Add(this.lblTip1);
            this.Controls.Add(this.btnOfficial);
            this.Controls.Add(this.lblFooter1);
            this.Controls.Add(this.lblFooter2);
            this.Controls.Add(this.lblFooter3);
            this.Controls.Add(this.lblInputTitle);
            this.Controls.Add(this.lblResultTitle);
            this.Controls.Add(this.chkCompact);
            this.Controls.Add(this.rdoJianT);
            this.Controls.Add(this.rdoZhengT);
            this.Controls.Add(this.chkSimple);
            this.Controls.Add(this.chkJiaoZheng);
            this.Controls.Add(this.chkPrefix);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.pnlResult);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.chkAutoplay);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnPlay);
            this.Font = new System.Drawing.Font(GetString(658), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(GetString(1828))));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = GetString(1852);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = GetString(1870);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.pnlResult.ResumeLayout(false);
            this.pnlResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.CheckBox chkAutoplay;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Panel pnlResult;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.CheckBox chkPrefix;
        private System.Windows.Forms.CheckBox chkJiaoZheng;
        private System.Windows.Forms.CheckBox chkSimple;
        private System.Windows.Forms.RadioButton rdoZhengT;
        private System.Windows.Forms.RadioButton rdoJianT;
        private System.Windows.Forms.CheckBox chkCompact;
        private System.Windows.Forms.Label lblResultTitle;
        private System.Windows.Forms.Label lblInputTitle;
        private System.Windows.Forms.Label lblFooter1;
        private System.Windows.Forms.Label lblFooter2;
        private System.Windows.Forms.Label lblFooter3;
        private System.Windows.Forms.Button btnOfficial;
        private System.Windows.Forms.Label lblTip1;
        private System.Windows.Forms.Label lblTip3;
        private System.Windows.Forms.Label lblTip2;
    }
}
