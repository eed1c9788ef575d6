namespace EVLAVEL
{
    partial class HelpAboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox Logo;
        private System.Windows.Forms.Label Version;
        private System.Windows.Forms.Label VersionNumber;
        private System.Windows.Forms.Label LocalizeVersion;
        private System.Windows.Forms.Label LocalizeVerNum;
        private System.Windows.Forms.Label Copyright;
        private System.Windows.Forms.Label SoftwareCopyright;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label AppName;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpAboutForm));
            this.Logo = new System.Windows.Forms.PictureBox();
            this.AppName = new System.Windows.Forms.Label();
            this.Version = new System.Windows.Forms.Label();
            this.VersionNumber = new System.Windows.Forms.Label();
            this.LocalizeVersion = new System.Windows.Forms.Label();
            this.LocalizeVerNum = new System.Windows.Forms.Label();
            this.Copyright = new System.Windows.Forms.Label();
            this.SoftwareCopyright = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // Logo
            // 
            this.Logo.BackColor = System.Drawing.Color.Transparent;
            this.Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Logo.Cursor = System.Windows.Forms.Cursors.Default;
            this.Logo.Image = ((System.Drawing.Image)(resources.GetObject("Logo.Image")));
            this.Logo.Location = new System.Drawing.Point(13, 17);
            this.Logo.Margin = new System.Windows.Forms.Padding(0);
            this.Logo.Name = "Logo";
            this.Logo.Size = new System.Drawing.Size(141, 22);
            this.Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Logo.TabIndex = 0;
            this.Logo.TabStop = false;
            // 
            // AppName
            // 
            this.AppName.AutoSize = true;
            this.AppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AppName.Location = new System.Drawing.Point(18, 56);
            this.AppName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.AppName.Name = "AppName";
            this.AppName.Size = new System.Drawing.Size(115, 13);
            this.AppName.TabIndex = 1;
            this.AppName.Text = "e-STUDIO Scan Editor";
            // 
            // Version
            // 
            this.Version.AutoSize = true;
            this.Version.Location = new System.Drawing.Point(18, 75);
            this.Version.Margin = new System.Windows.Forms.Padding(3);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(45, 13);
            this.Version.TabIndex = 2;
            this.Version.Text = "Version:";
            // 
            // VersionNumber
            // 
            this.VersionNumber.AutoSize = true;
            this.VersionNumber.Location = new System.Drawing.Point(140, 75);
            this.VersionNumber.Name = "VersionNumber";
            this.VersionNumber.Size = new System.Drawing.Size(40, 13);
            this.VersionNumber.TabIndex = 3;
            this.VersionNumber.Text = "1.1.2.0";
            // 
            // LocalizeVersion
            // 
            this.LocalizeVersion.AutoSize = true;
            this.LocalizeVersion.Location = new System.Drawing.Point(18, 91);
            this.LocalizeVersion.Margin = new System.Windows.Forms.Padding(3);
            this.LocalizeVersion.Name = "LocalizeVersion";
            this.LocalizeVersion.Size = new System.Drawing.Size(87, 13);
            this.LocalizeVersion.TabIndex = 4;
            this.LocalizeVersion.Text = "Localize Version:";
            // 
            // LocalizeVerNum
            // 
            this.LocalizeVerNum.AutoSize = true;
            this.LocalizeVerNum.Location = new System.Drawing.Point(140, 91);
            this.LocalizeVerNum.Name = "LocalizeVerNum";
            this.LocalizeVerNum.Size = new System.Drawing.Size(46, 13);
            this.LocalizeVerNum.TabIndex = 5;
            this.LocalizeVerNum.Text = "003.000";
            // 
            // Copyright
            // 
            this.Copyright.AutoSize = true;
            this.Copyright.Location = new System.Drawing.Point(18, 110);
            this.Copyright.Margin = new System.Windows.Forms.Padding(3);
            this.Copyright.Name = "Copyright";
            this.Copyright.Size = new System.Drawing.Size(375, 13);
            this.Copyright.TabIndex = 6;
            this.Copyright.Text = "Copyright (c) 2003-2014 SOLVIMEX TEC CORPORATION All Rights Reserved.";
            // 
            // SoftwareCopyright
            // 
            this.SoftwareCopyright.AutoSize = true;
            this.SoftwareCopyright.Location = new System.Drawing.Point(18, 126);
            this.SoftwareCopyright.Margin = new System.Windows.Forms.Padding(3);
            this.SoftwareCopyright.Name = "SoftwareCopyright";
            this.SoftwareCopyright.Size = new System.Drawing.Size(330, 13);
            this.SoftwareCopyright.TabIndex = 7;
            this.SoftwareCopyright.Text = "Copyright (c) 2005-2014 empira Software GmbH, Troisdorf (Germany)";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(168, 152);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(73, 23);
            this.OK.TabIndex = 8;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(16, 146);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 2);
            this.label1.TabIndex = 9;
            // 
            // HelpAboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(416, 178);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.SoftwareCopyright);
            this.Controls.Add(this.Copyright);
            this.Controls.Add(this.LocalizeVerNum);
            this.Controls.Add(this.LocalizeVersion);
            this.Controls.Add(this.VersionNumber);
            this.Controls.Add(this.Version);
            this.Controls.Add(this.AppName);
            this.Controls.Add(this.Logo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpAboutForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Version Information";
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
