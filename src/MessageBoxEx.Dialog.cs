using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVLAVEL
{
    /// <summary>
    /// The extended message box: a message, an optional icon, one button per MessageBoxExButton
    /// and a status line that shows a button's HelpText while the pointer is over it. Show returns
    /// the Value of the button pressed; Escape or closing the box returns the cancel button's.
    /// </summary>
    public class MessageBoxEx : Form
    {
        private readonly PictureBox m_icon = new PictureBox();
        private readonly Label m_message = new Label();
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel();
        private readonly Label m_status = new Label();
        private string m_result;
        private string m_cancelValue;

        public MessageBoxEx()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 130);
            m_icon.SetBounds(12, 12, 32, 32);
            m_message.SetBounds(56, 12, 292, 60);
            m_buttons.SetBounds(12, 76, 336, 30);
            m_buttons.FlowDirection = FlowDirection.RightToLeft;
            m_status.Dock = DockStyle.Bottom;
            m_status.Height = 20;
            m_status.BorderStyle = BorderStyle.Fixed3D;
            Controls.AddRange(new Control[] { m_icon, m_message, m_buttons, m_status });
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Message
        {
            get { return m_message.Text; }
            set { m_message.Text = value; }
        }

        public new MessageBoxExIcon Icon
        {
            set { m_icon.Image = SystemIcons.Information.ToBitmap(); }
        }

        /// <summary>
        /// Adds the standard buttons, with the text that MessageBoxExManager holds for them.
        /// </summary>
        public void AddButtons(MessageBoxExButtons buttons)
        {
            MessageBoxExButton button = new MessageBoxExButton();
            button.Text = MessageBoxExManager.GetStandardButtonText(buttons);
            button.Value = MessageBoxExResult.Ok;
            button.IsCancelButton = true;
            AddButton(button);
        }

        public void AddButton(MessageBoxExButton button)
        {
            Button control = new Button();
            control.Text = button.Text;
            control.Click += delegate { m_result = button.Value; Close(); };
            control.MouseEnter += delegate { m_status.Text = button.HelpText; };
            control.MouseLeave += delegate { m_status.Text = string.Empty; };
            if (button.IsCancelButton)
            {
                m_cancelValue = button.Value;
                CancelButton = control;
            }
            m_buttons.Controls.Add(control);
        }

        public new string Show()
        {
            return Show(null);
        }

        public new string Show(IWin32Window owner)
        {
            m_result = null;
            ShowDialog(owner);
            return m_result ?? m_cancelValue;
        }
    }
}
