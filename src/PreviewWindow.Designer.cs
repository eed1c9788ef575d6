namespace EVLAVEL
{
    partial class PreviewWindow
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.rotateClockwiseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rotateAntiClockwiseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.flipToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mirrorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tiltSkewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rotateClockwiseToolStripButton,
            this.rotateAntiClockwiseToolStripButton,
            this.flipToolStripButton,
            this.mirrorToolStripButton,
            this.tiltSkewToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(700, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // rotateClockwiseToolStripButton
            // 
            this.rotateClockwiseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rotateClockwiseToolStripButton.Name = "rotateClockwiseToolStripButton";
            this.rotateClockwiseToolStripButton.Click += new System.EventHandler(this.rotateClockwiseToolStripButton_Click);
            // 
            // rotateAntiClockwiseToolStripButton
            // 
            this.rotateAntiClockwiseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rotateAntiClockwiseToolStripButton.Name = "rotateAntiClockwiseToolStripButton";
            this.rotateAntiClockwiseToolStripButton.Click += new System.EventHandler(this.rotateAntiClockwiseToolStripButton_Click);
            // 
            // flipToolStripButton
            // 
            this.flipToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.flipToolStripButton.Name = "flipToolStripButton";
            this.flipToolStripButton.Click += new System.EventHandler(this.flipToolStripButton_Click);
            // 
            // mirrorToolStripButton
            // 
            this.mirrorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mirrorToolStripButton.Name = "mirrorToolStripButton";
            this.mirrorToolStripButton.Click += new System.EventHandler(this.mirrorToolStripButton_Click);
            // 
            // tiltSkewToolStripButton
            // 
            this.tiltSkewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tiltSkewToolStripButton.Name = "tiltSkewToolStripButton";
            this.tiltSkewToolStripButton.Click += new System.EventHandler(this.tiltSkewToolStripButton_Click);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 1;
            this.pictureBoxPreview.TabStop = false;
            // 
            // PreviewWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "PreviewWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton rotateClockwiseToolStripButton;
        public System.Windows.Forms.ToolStripButton rotateAntiClockwiseToolStripButton;
        public System.Windows.Forms.ToolStripButton flipToolStripButton;
        public System.Windows.Forms.ToolStripButton mirrorToolStripButton;
        public System.Windows.Forms.ToolStripButton tiltSkewToolStripButton;
        public System.Windows.Forms.PictureBox pictureBoxPreview;
    }
}
