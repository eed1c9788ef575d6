namespace EVLAVEL
{
    partial class Picboxwitlabelcontrol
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
            Childwindow cw = (Childwindow)this.FindForm();
            if (cw != null)
            {
                cw.numOfUserCtrl--;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Picboxwitlabelcontrol));
            this.labelpageno = new System.Windows.Forms.Label();
            this.picbox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelpageno
            // 
            this.labelpageno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelpageno.AutoEllipsis = true;
            this.labelpageno.BackColor = System.Drawing.SystemColors.Control;
            this.labelpageno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelpageno.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelpageno.Image = ((System.Drawing.Image)(resources.GetObject("labelpageno.Image")));
            this.labelpageno.Location = new System.Drawing.Point(72, 158);
            this.labelpageno.Name = "labelpageno";
            this.labelpageno.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelpageno.Size = new System.Drawing.Size(28, 16);
            this.labelpageno.TabIndex = 1;
            this.labelpageno.Text = "1";
            this.labelpageno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelpageno.UseCompatibleTextRendering = true;
            this.labelpageno.TextChanged += new System.EventHandler(this.labelpageno_TextChanged);
            this.labelpageno.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelPageno_paint);
            this.labelpageno.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GetImageSelected);
            this.labelpageno.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GetImagePreview);
            this.labelpageno.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseDown);
            this.labelpageno.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseMove);
            this.labelpageno.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseUp);
            // 
            // picbox
            // 
            this.picbox.BackColor = System.Drawing.SystemColors.Control;
            this.picbox.Location = new System.Drawing.Point(0, 0);
            this.picbox.Margin = new System.Windows.Forms.Padding(4);
            this.picbox.Name = "picbox";
            this.picbox.Padding = new System.Windows.Forms.Padding(2);
            this.picbox.Size = new System.Drawing.Size(174, 154);
            this.picbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picbox.TabIndex = 0;
            this.picbox.TabStop = false;
            this.picbox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GetImageSelected);
            this.picbox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GetImagePreview);
            this.picbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseDown);
            this.picbox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseMove);
            this.picbox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseUp);
            // 
            // Picboxwitlabelcontrol
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelpageno);
            this.Controls.Add(this.picbox);
            this.Name = "Picboxwitlabelcontrol";
            this.Size = new System.Drawing.Size(174, 185);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GetImageSelected);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GetImagePreview);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseUp);
            this.ParentChanged += new System.EventHandler(this.Picboxwitlabelcontrol_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Label labelpageno;
        public System.Windows.Forms.PictureBox picbox;
    }
}
