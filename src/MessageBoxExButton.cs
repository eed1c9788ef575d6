using System.Windows.Forms;

namespace EVLAVEL
{
	/// <summary>
	/// This class holds one custom button's caption, return value, hover help text and cancel flag.
	/// The strings stay null and the flag stays false until they are set.
	/// </summary>
	public class MessageBoxExButton
	{
		private string _text;
        private string _value;
        private string _helpText;
        private bool _isCancelButton;

        /// <summary>
        /// The text displayed on the button
        /// </summary>
        public string Text
        {
            set {_text = value;}
            get {return _text;}
        }

        /// <summary>
        /// The value returned from the dialog if this button is pressed.
        /// </summary>
        public string Value
        {
            set { _value = value; }
            get { return _value; }
        }

        /// <summary>
        /// Text to go in the dialog's status bar if this button is hovered over.
        /// </summary>
        public string HelpText
        {
            set { _helpText = value; }
            get { return _helpText; }
        }

        /// <summary>
        /// Is this the cancel button? Pressing esc or close will also activate this button.
        /// </summary>
        public bool IsCancelButton
        {
            set { _isCancelButton = value; }
            get { return _isCancelButton; }
        }
 	}
}
