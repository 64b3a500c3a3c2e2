namespace PC_TaldelioInstaller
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
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonInstallPCTaldelio = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelInstallerName = new System.Windows.Forms.Label();
            this.pictureIcon = new System.Windows.Forms.PictureBox();
            this.buttonMinimized = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.progressLabel = new System.Windows.Forms.Label();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.HeadPanel = new System.Windows.Forms.Panel();
            this.circularProgressBar = new CircularProgressBar();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.HeadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(47, 50, 54);
            this.panelButtons.Controls.Add(this.buttonInstallPCTaldelio);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtons.Location = new System.Drawing.Point(0, 37);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(121, 301);
            this.panelButtons.TabIndex = 30;
            this.panelButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // buttonInstallPCTaldelio
            // 
            this.buttonInstallPCTaldelio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonInstallPCTaldelio.FlatAppearance.BorderSize = 0;
            this.buttonInstallPCTaldelio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInstallPCTaldelio.Font = new System.Drawing.Font("Roboto Condensed", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInstallPCTaldelio.ForeColor = System.Drawing.Color.FromArgb(2, 174, 237);
            this.buttonInstallPCTaldelio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonInstallPCTaldelio.Location = new System.Drawing.Point(0, 115);
            this.buttonInstallPCTaldelio.Name = "btnInstallPCTaldelio";
            this.buttonInstallPCTaldelio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonInstallPCTaldelio.Size = new System.Drawing.Size(121, 50);
            this.buttonInstallPCTaldelio.TabIndex = 0;
            this.buttonInstallPCTaldelio.Text = "PC-Taldelio-EO ";
            this.buttonInstallPCTaldelio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonInstallPCTaldelio, "Install PC-Taldelio-EO software");
            this.buttonInstallPCTaldelio.UseVisualStyleBackColor = true;
            this.buttonInstallPCTaldelio.Click += new System.EventHandler(this.ButtonInstallPCTaldelio_Click);
            this.buttonInstallPCTaldelio.MouseLeave += new System.EventHandler(this.ButtonInstallPCTaldelio_MouseLeave);
            this.buttonInstallPCTaldelio.MouseHover += new System.EventHandler(this.ButtonInstallPCTaldelio_MouseHover);
            // 
            // labelInstallerName
            // 
            this.labelInstallerName.AutoSize = true;
            this.labelInstallerName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelInstallerName.Font = new System.Drawing.Font("Roboto Condensed", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstallerName.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelInstallerName.Location = new System.Drawing.Point(35, 7);
            this.labelInstallerName.Name = "labelInstallerName";
            this.labelInstallerName.Size = new System.Drawing.Size(180, 23);
            this.labelInstallerName.TabIndex = 23;
            this.labelInstallerName.Text = "PC-Taldelio-EO Installer";
            this.labelInstallerName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // pictureIcon
            // 
            this.pictureIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureIcon.Name = "pictureBox2";
            this.pictureIcon.Size = new System.Drawing.Size(32, 37);
            this.pictureIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureIcon.TabIndex = 24;
            this.pictureIcon.TabStop = false;
            this.pictureIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // buttonMinimized
            // 
            this.buttonMinimized.BackColor = System.Drawing.Color.FromArgb(0, 172, 220);
            this.buttonMinimized.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonMinimized.FlatAppearance.BorderSize = 0;
            this.buttonMinimized.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimized.Image = ((System.Drawing.Image)(resources.GetObject("btnMinimized.Image")));
            this.buttonMinimized.Location = new System.Drawing.Point(402, -1);
            this.buttonMinimized.Name = "btnMinimized";
            this.buttonMinimized.Size = new System.Drawing.Size(28, 37);
            this.buttonMinimized.TabIndex = 29;
            this.buttonMinimized.UseVisualStyleBackColor = false;
            this.buttonMinimized.Click += new System.EventHandler(this.ButtonMinimized_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(0, 172, 220);
            this.buttonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.buttonClose.Location = new System.Drawing.Point(430, 0);
            this.buttonClose.Name = "btnClose";
            this.buttonClose.Size = new System.Drawing.Size(28, 37);
            this.buttonClose.TabIndex = 30;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Font = new System.Drawing.Font("Roboto Condensed", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressLabel.Location = new System.Drawing.Point(127, 52);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(118, 19);
            this.progressLabel.TabIndex = 28;
            this.progressLabel.Text = "Progress Label...";
            this.progressLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // pictureLogo
            // 
            this.pictureLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureLogo.Image")));
            this.pictureLogo.Location = new System.Drawing.Point(244, 296);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new System.Drawing.Size(202, 30);
            this.pictureLogo.TabIndex = 24;
            this.pictureLogo.TabStop = false;
            this.pictureLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // HeadPanel
            // 
            this.HeadPanel.BackColor = System.Drawing.Color.FromArgb(0, 172, 220);
            this.HeadPanel.Controls.Add(this.buttonClose);
            this.HeadPanel.Controls.Add(this.buttonMinimized);
            this.HeadPanel.Controls.Add(this.pictureIcon);
            this.HeadPanel.Controls.Add(this.labelInstallerName);
            this.HeadPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeadPanel.Location = new System.Drawing.Point(0, 0);
            this.HeadPanel.Name = "HeadPanel";
            this.HeadPanel.Size = new System.Drawing.Size(458, 37);
            this.HeadPanel.TabIndex = 0;
            this.HeadPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // circularProgressBar
            // 
            this.circularProgressBar.BackColor = System.Drawing.SystemColors.Control;
            this.circularProgressBar.BarColor1 = System.Drawing.Color.FromArgb(0, 172, 220);
            this.circularProgressBar.BarColor2 = System.Drawing.Color.FromArgb(0, 172, 220);
            this.circularProgressBar.BarWidth = 14F;
            this.circularProgressBar.Font = new System.Drawing.Font("Roboto Condensed", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.circularProgressBar.ForeColor = System.Drawing.Color.FromArgb(47, 50, 54);
            this.circularProgressBar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.circularProgressBar.LineColor = System.Drawing.Color.FromArgb(47, 50, 54);
            this.circularProgressBar.LineWidth = 0;
            this.circularProgressBar.Location = new System.Drawing.Point(200, 88);
            this.circularProgressBar.Maximum = ((long)(100));
            this.circularProgressBar.MinimumSize = new System.Drawing.Size(100, 100);
            this.circularProgressBar.Name = "circularProgressBar";
            this.circularProgressBar.ProgressShape = CircularProgressBar._ProgressShape.Round;
            this.circularProgressBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.circularProgressBar.Size = new System.Drawing.Size(176, 176);
            this.circularProgressBar.TabIndex = 29;
            this.circularProgressBar.Text = "0";
            this.circularProgressBar.TextMode = CircularProgressBar._TextMode.Custom;
            this.circularProgressBar.Value = ((long)(57));
            this.circularProgressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.ClientSize = new System.Drawing.Size(458, 338);
            this.ControlBox = false;
            this.Controls.Add(this.pictureLogo);
            this.Controls.Add(this.circularProgressBar);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.HeadPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.HeadPanel.ResumeLayout(false);
            this.HeadPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonInstallPCTaldelio;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelInstallerName;
        private System.Windows.Forms.PictureBox pictureIcon;
        private System.Windows.Forms.Button buttonMinimized;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.PictureBox pictureLogo;
        private CircularProgressBar circularProgressBar;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.Panel HeadPanel;
    }
}
