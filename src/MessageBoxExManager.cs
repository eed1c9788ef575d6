using System;
using System.Collections;
using System.Windows.Forms;

namespace EVLAVEL
{
	public class MessageBoxExManager
	{
		#region **************** Fields
		static Hashtable _standardButtonsText;
		#endregion
		
		#region **************** Constructor
		/// <summary>
		/// MessageBoxExManager CTOR
		/// </summary>
		static MessageBoxExManager()
		{
			// Keys are button names taken from MessageBoxExButtons. The try and the catch both
			// store "OK", so an Ok entry always exists after construction.
			_standardButtonsText = new Hashtable();
			try
			{
				_standardButtonsText[MessageBoxExButtons.Ok.ToString()] = "OK";
			}
			catch(Exception)
			{
				_standardButtonsText[MessageBoxExButtons.Ok.ToString()] = "OK";
			}
		}
		#endregion

		#region **************** Public methods
		/// <summary>
		/// Create a new MessageBoxEx and return it.
		/// </summary>
		public static MessageBoxEx CreateMessageBox(string name)
		{
			return new MessageBoxEx();
		}

		/// <summary>
		/// The text of a standard button.
		/// </summary>
		public static string GetStandardButtonText(MessageBoxExButtons button)
		{
			return (string)_standardButtonsText[button.ToString()];
		}
		#endregion
	}
}
