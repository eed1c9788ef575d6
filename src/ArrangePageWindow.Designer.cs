namespace EVLAVEL
{
    partial class ArrangePageWindow
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button Moveup;
        public System.Windows.Forms.Button Movedown;
        public System.Windows.Forms.Button Delete;
        public System.Windows.Forms.Button OK;
        public System.Windows.Forms.Button Cancel;
        public System.Windows.Forms.ListBox listBoxarrangepages;
        public System.Windows.Forms.Button Reset;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanelarrangepages;        

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Moveup = new System.Windows.Forms.Button();
            this.Movedown = new System.Windows.Forms.Button();
            this.Delete = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.Reset = new System.Windows.Forms.Button();
            this.listBoxarrangepages = new System.Windows.Forms.ListBox();
            this.flowLayoutPanelarrangepages = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // Moveup
            // 
            this.Moveup.Enabled = false;
            this.Moveup.Location = new System.Drawing.Point(210, 14);
            this.Moveup.Name = "Moveup";
            this.Moveup.Size = new System.Drawing.Size(138, 23);
            this.Moveup.TabIndex = 1;
            this.Moveup.Text = "Move Up";
            this.Moveup.UseVisualStyleBackColor = true;
            this.Moveup.Click += new System.EventHandler(this.Moveup_Click);
            // 
            // Movedown
            //
            this.Movedown.Enabled = false;
            this.Movedown.Location = new System.Drawing.Point(210, 43);
            this.Movedown.Name = "Movedown";
            this.Movedown.Size = new System.Drawing.Size(138, 23);
            this.Movedown.TabIndex = 2;
            this.Movedown.Text = "Move Down";
            this.Movedown.UseVisualStyleBackColor = true;
            this.Movedown.Click += new System.EventHandler(this.Movedown_Click);
            // 
            // Delete
            // 
            this.Delete.Enabled = false;
            this.Delete.Location = new System.Drawing.Point(210, 72);
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(138, 23);
            this.Delete.TabIndex = 3;
            this.Delete.Text = "Delete";
            this.Delete.UseVisualStyleBackColor = true;
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(193, 418);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 4;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(277, 418);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Reset
            // 
            this.Reset.Location = new System.Drawing.Point(210, 386);
            this.Reset.Name = "Reset";
            this.Reset.Size = new System.Drawing.Size(138, 23);
            this.Reset.TabIndex = 6;
            this.Reset.Text = "Reset";
            this.Reset.UseVisualStyleBackColor = true;
            this.Reset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // listBoxarrangepages
            // 
            this.listBoxarrangepages.FormattingEnabled = true;
            this.listBoxarrangepages.Location = new System.Drawing.Point(12, 14);
            this.listBoxarrangepages.Name = "listBoxarrangepages";
            this.listBoxarrangepages.Size = new System.Drawing.Size(192, 394);
            this.listBoxarrangepages.TabIndex = 7;
            // 
            // flowLayoutPanelarrangepages
            // 
            this.flowLayoutPanelarrangepages.AutoScroll = true;
            this.flowLayoutPanelarrangepages.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanelarrangepages.Location = new System.Drawing.Point(15, 15);
            this.flowLayoutPanelarrangepages.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelarrangepages.Name = "flowLayoutPanelarrangepages";
            this.flowLayoutPanelarrangepages.Size = new System.Drawing.Size(188, 390);
            this.flowLayoutPanelarrangepages.TabIndex = 8;
            this.flowLayoutPanelarrangepages.MouseLeave += new System.EventHandler(this.flowLayoutPanelarrangepages_MouseLeave);
            // 
            // ArrangePageWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(360, 448);
            this.Controls.Add(this.flowLayoutPanelarrangepages);
            this.Controls.Add(this.listBoxarrangepages);
            this.Controls.Add(this.Reset);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Delete);
            this.Controls.Add(this.Movedown);
            this.Controls.Add(this.Moveup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArrangePageWindow";
            this.Text = "Arrange Pages";
            this.MouseEnter += new System.EventHandler(this.ArrangePageWindow_MouseEnter);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ArrangePageWindow_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ArrangePageWindow_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
