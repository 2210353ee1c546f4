namespace DownloadDVD
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panMain = new System.Windows.Forms.Panel();
            this.grpBoxVers = new System.Windows.Forms.GroupBox();
            this.rBtnV2 = new System.Windows.Forms.RadioButton();
            this.rBtnV1 = new System.Windows.Forms.RadioButton();
            this.lblSw = new System.Windows.Forms.Label();
            this.btnIT = new System.Windows.Forms.Button();
            this.btnEN = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panProgressBar = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.percentageLabel1 = new System.Windows.Forms.Label();
            this.lblDownloading1 = new System.Windows.Forms.Label();
            this.pBarDown1 = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.percentageLabel2 = new System.Windows.Forms.Label();
            this.lblDownloading2 = new System.Windows.Forms.Label();
            this.pBarDown2 = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.percentageLabel3 = new System.Windows.Forms.Label();
            this.lblDownloading3 = new System.Windows.Forms.Label();
            this.pBarDown3 = new System.Windows.Forms.ProgressBar();
            this.panel6 = new System.Windows.Forms.Panel();
            this.percentageLabel4 = new System.Windows.Forms.Label();
            this.lblDownloading4 = new System.Windows.Forms.Label();
            this.pBarDown4 = new System.Windows.Forms.ProgressBar();
            this.tabPanel = new System.Windows.Forms.TabControl();
            this.tabSpac = new System.Windows.Forms.TabPage();
            this.tabOutput = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panMain.SuspendLayout();
            this.grpBoxVers.SuspendLayout();
            this.panProgressBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPanel.SuspendLayout();
            this.tabSpac.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(560, 163);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.grpBoxVers);
            this.panMain.Location = new System.Drawing.Point(11, 33);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(530, 238);
            this.panMain.TabIndex = 3;
            this.panMain.Visible = false;
            // 
            // grpBoxVers
            // 
            this.grpBoxVers.Controls.Add(this.rBtnV2);
            this.grpBoxVers.Controls.Add(this.rBtnV1);
            this.grpBoxVers.Location = new System.Drawing.Point(15, 72);
            this.grpBoxVers.Name = "grpBoxVers";
            this.grpBoxVers.Size = new System.Drawing.Size(496, 60);
            this.grpBoxVers.TabIndex = 4;
            this.grpBoxVers.TabStop = false;
            this.grpBoxVers.Text = "Ver";
            // 
            // rBtnV2
            // 
            this.rBtnV2.AutoSize = true;
            this.rBtnV2.Checked = true;
            this.rBtnV2.Location = new System.Drawing.Point(314, 28);
            this.rBtnV2.Name = "rBtnV2";
            this.rBtnV2.Size = new System.Drawing.Size(38, 17);
            this.rBtnV2.TabIndex = 1;
            this.rBtnV2.TabStop = true;
            this.rBtnV2.Text = "V2";
            this.rBtnV2.UseVisualStyleBackColor = true;
            // 
            // rBtnV1
            // 
            this.rBtnV1.AutoSize = true;
            this.rBtnV1.Enabled = false;
            this.rBtnV1.Location = new System.Drawing.Point(130, 28);
            this.rBtnV1.Name = "rBtnV1";
            this.rBtnV1.Size = new System.Drawing.Size(38, 17);
            this.rBtnV1.TabIndex = 0;
            this.rBtnV1.Text = "V1";
            this.rBtnV1.UseVisualStyleBackColor = true;
            // 
            // lblSw
            // 
            this.lblSw.AutoSize = true;
            this.lblSw.Font = new System.Drawing.Font("Arial", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSw.Location = new System.Drawing.Point(68, 190);
            this.lblSw.Name = "lblSw";
            this.lblSw.Size = new System.Drawing.Size(36, 22);
            this.lblSw.TabIndex = 0;
            this.lblSw.Text = "sw";
            // 
            // btnIT
            // 
            this.btnIT.Image = ((System.Drawing.Image)(resources.GetObject("btnIT.Image")));
            this.btnIT.Location = new System.Drawing.Point(492, 189);
            this.btnIT.Name = "btnIT";
            this.btnIT.Size = new System.Drawing.Size(37, 23);
            this.btnIT.TabIndex = 10;
            this.btnIT.UseVisualStyleBackColor = true;
            this.btnIT.Click += new System.EventHandler(this.btnIT_Click);
            // 
            // btnEN
            // 
            this.btnEN.Image = ((System.Drawing.Image)(resources.GetObject("btnEN.Image")));
            this.btnEN.Location = new System.Drawing.Point(535, 189);
            this.btnEN.Name = "btnEN";
            this.btnEN.Size = new System.Drawing.Size(37, 23);
            this.btnEN.TabIndex = 11;
            this.btnEN.UseVisualStyleBackColor = true;
            this.btnEN.Click += new System.EventHandler(this.btnEN_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(484, 581);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 23);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(29, 581);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Chiudi";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panProgressBar
            // 
            this.panProgressBar.BackColor = System.Drawing.SystemColors.Control;
            this.panProgressBar.Controls.Add(this.panel1);
            this.panProgressBar.Controls.Add(this.panel2);
            this.panProgressBar.Controls.Add(this.panel3);
            this.panProgressBar.Controls.Add(this.panel6);
            this.panProgressBar.Location = new System.Drawing.Point(11, 8);
            this.panProgressBar.Name = "panProgressBar";
            this.panProgressBar.Size = new System.Drawing.Size(535, 308);
            this.panProgressBar.TabIndex = 13;
            this.panProgressBar.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.percentageLabel1);
            this.panel1.Controls.Add(this.lblDownloading1);
            this.panel1.Controls.Add(this.pBarDown1);
            this.panel1.Location = new System.Drawing.Point(15, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(487, 63);
            this.panel1.TabIndex = 15;
            // 
            // percentageLabel1
            // 
            this.percentageLabel1.AutoSize = true;
            this.percentageLabel1.Location = new System.Drawing.Point(439, 32);
            this.percentageLabel1.Name = "percentageLabel1";
            this.percentageLabel1.Size = new System.Drawing.Size(24, 13);
            this.percentageLabel1.TabIndex = 8;
            this.percentageLabel1.Text = "0 %";
            // 
            // lblDownloading1
            // 
            this.lblDownloading1.AutoSize = true;
            this.lblDownloading1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloading1.Location = new System.Drawing.Point(12, 12);
            this.lblDownloading1.Name = "lblDownloading1";
            this.lblDownloading1.Size = new System.Drawing.Size(94, 13);
            this.lblDownloading1.TabIndex = 7;
            this.lblDownloading1.Text = "Zip1 - In attesa";
            // 
            // pBarDown1
            // 
            this.pBarDown1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.pBarDown1.Location = new System.Drawing.Point(15, 28);
            this.pBarDown1.Name = "pBarDown1";
            this.pBarDown1.Size = new System.Drawing.Size(400, 20);
            this.pBarDown1.TabIndex = 2;
            this.pBarDown1.UseWaitCursor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.percentageLabel2);
            this.panel2.Controls.Add(this.lblDownloading2);
            this.panel2.Controls.Add(this.pBarDown2);
            this.panel2.Location = new System.Drawing.Point(15, 91);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(487, 63);
            this.panel2.TabIndex = 14;
            // 
            // percentageLabel2
            // 
            this.percentageLabel2.AutoSize = true;
            this.percentageLabel2.Location = new System.Drawing.Point(439, 32);
            this.percentageLabel2.Name = "percentageLabel2";
            this.percentageLabel2.Size = new System.Drawing.Size(24, 13);
            this.percentageLabel2.TabIndex = 8;
            this.percentageLabel2.Text = "0 %";
            // 
            // lblDownloading2
            // 
            this.lblDownloading2.AutoSize = true;
            this.lblDownloading2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloading2.Location = new System.Drawing.Point(12, 12);
            this.lblDownloading2.Name = "lblDownloading2";
            this.lblDownloading2.Size = new System.Drawing.Size(94, 13);
            this.lblDownloading2.TabIndex = 7;
            this.lblDownloading2.Text = "Zip2 - In attesa";
            // 
            // pBarDown2
            // 
            this.pBarDown2.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.pBarDown2.Location = new System.Drawing.Point(15, 28);
            this.pBarDown2.Name = "pBarDown2";
            this.pBarDown2.Size = new System.Drawing.Size(400, 20);
            this.pBarDown2.TabIndex = 2;
            this.pBarDown2.UseWaitCursor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.percentageLabel3);
            this.panel3.Controls.Add(this.lblDownloading3);
            this.panel3.Controls.Add(this.pBarDown3);
            this.panel3.Location = new System.Drawing.Point(15, 148);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(487, 63);
            this.panel3.TabIndex = 13;
            // 
            // percentageLabel3
            // 
            this.percentageLabel3.AutoSize = true;
            this.percentageLabel3.Location = new System.Drawing.Point(439, 32);
            this.percentageLabel3.Name = "percentageLabel3";
            this.percentageLabel3.Size = new System.Drawing.Size(24, 13);
            this.percentageLabel3.TabIndex = 8;
            this.percentageLabel3.Text = "0 %";
            // 
            // lblDownloading3
            // 
            this.lblDownloading3.AutoSize = true;
            this.lblDownloading3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloading3.Location = new System.Drawing.Point(12, 12);
            this.lblDownloading3.Name = "lblDownloading3";
            this.lblDownloading3.Size = new System.Drawing.Size(94, 13);
            this.lblDownloading3.TabIndex = 7;
            this.lblDownloading3.Text = "Zip3 - In attesa";
            // 
            // pBarDown3
            // 
            this.pBarDown3.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.pBarDown3.Location = new System.Drawing.Point(15, 28);
            this.pBarDown3.Name = "pBarDown3";
            this.pBarDown3.Size = new System.Drawing.Size(400, 20);
            this.pBarDown3.TabIndex = 2;
            this.pBarDown3.UseWaitCursor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.percentageLabel4);
            this.panel6.Controls.Add(this.lblDownloading4);
            this.panel6.Controls.Add(this.pBarDown4);
            this.panel6.Location = new System.Drawing.Point(15, 205);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(487, 63);
            this.panel6.TabIndex = 12;
            // 
            // percentageLabel4
            // 
            this.percentageLabel4.AutoSize = true;
            this.percentageLabel4.Location = new System.Drawing.Point(439, 32);
            this.percentageLabel4.Name = "percentageLabel4";
            this.percentageLabel4.Size = new System.Drawing.Size(24, 13);
            this.percentageLabel4.TabIndex = 8;
            this.percentageLabel4.Text = "0 %";
            // 
            // lblDownloading4
            // 
            this.lblDownloading4.AutoSize = true;
            this.lblDownloading4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloading4.Location = new System.Drawing.Point(12, 12);
            this.lblDownloading4.Name = "lblDownloading4";
            this.lblDownloading4.Size = new System.Drawing.Size(94, 13);
            this.lblDownloading4.TabIndex = 7;
            this.lblDownloading4.Text = "Zip4 - In attesa";
            // 
            // pBarDown4
            // 
            this.pBarDown4.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.pBarDown4.Location = new System.Drawing.Point(15, 28);
            this.pBarDown4.Name = "pBarDown4";
            this.pBarDown4.Size = new System.Drawing.Size(400, 20);
            this.pBarDown4.TabIndex = 2;
            this.pBarDown4.UseWaitCursor = true;
            // 
            // tabPanel
            // 
            this.tabPanel.Controls.Add(this.tabSpac);
            this.tabPanel.Controls.Add(this.tabOutput);
            this.tabPanel.Location = new System.Drawing.Point(12, 215);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.SelectedIndex = 0;
            this.tabPanel.Size = new System.Drawing.Size(560, 351);
            this.tabPanel.TabIndex = 14;
            // 
            // tabSpac
            // 
            this.tabSpac.BackColor = System.Drawing.SystemColors.Control;
            this.tabSpac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabSpac.Controls.Add(this.panMain);
            this.tabSpac.Location = new System.Drawing.Point(4, 22);
            this.tabSpac.Name = "tabSpac";
            this.tabSpac.Padding = new System.Windows.Forms.Padding(3);
            this.tabSpac.Size = new System.Drawing.Size(552, 325);
            this.tabSpac.TabIndex = 0;
            this.tabSpac.Text = "SPAC";
            // 
            // tabOutput
            // 
            this.tabOutput.BackColor = System.Drawing.SystemColors.Control;
            this.tabOutput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabOutput.Controls.Add(this.panProgressBar);
            this.tabOutput.Location = new System.Drawing.Point(4, 22);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutput.Size = new System.Drawing.Size(552, 325);
            this.tabOutput.TabIndex = 1;
            this.tabOutput.Text = "Output";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 611);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnEN);
            this.Controls.Add(this.btnIT);
            this.Controls.Add(this.lblSw);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 650);
            this.MinimumSize = new System.Drawing.Size(600, 650);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BrateVio Downloader";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panMain.ResumeLayout(false);
            this.grpBoxVers.ResumeLayout(false);
            this.grpBoxVers.PerformLayout();
            this.panProgressBar.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPanel.ResumeLayout(false);
            this.tabSpac.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.GroupBox grpBoxVers;
        private System.Windows.Forms.RadioButton rBtnV2;
        private System.Windows.Forms.RadioButton rBtnV1;
        private System.Windows.Forms.Label lblSw;
        private System.Windows.Forms.Button btnIT;
        private System.Windows.Forms.Button btnEN;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panProgressBar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label percentageLabel1;
        private System.Windows.Forms.Label lblDownloading1;
        private System.Windows.Forms.ProgressBar pBarDown1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label percentageLabel2;
        private System.Windows.Forms.Label lblDownloading2;
        private System.Windows.Forms.ProgressBar pBarDown2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label percentageLabel3;
        private System.Windows.Forms.Label lblDownloading3;
        private System.Windows.Forms.ProgressBar pBarDown3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label percentageLabel4;
        private System.Windows.Forms.Label lblDownloading4;
        private System.Windows.Forms.ProgressBar pBarDown4;
        private System.Windows.Forms.TabControl tabPanel;
        private System.Windows.Forms.TabPage tabSpac;
        private System.Windows.Forms.TabPage tabOutput;
    }
}
