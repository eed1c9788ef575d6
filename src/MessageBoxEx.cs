namespace EVLAVEL
{
    /// <summary>
    /// Buttons shown in the extended message box
    /// </summary>
    public enum MessageBoxExButtons
    {
        Ok = 0
    }

    /// <summary>
    /// Icon shown in the extended message box
    /// </summary>
    public enum MessageBoxExIcon
    {
        Information = 0
    }

    /// <summary>
    /// Results returned by the extended message box
    /// </summary>
    public struct MessageBoxExResult
    {
        /// <summary>
        /// A string constant and not an enum, so a result is checked by comparing strings.
        /// </summary>
        public const string Ok = "OK";
    }
}
