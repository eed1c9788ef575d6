namespace EVLAVEL
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Delegate callback.
    /// </summary>
    /// <param name="handle">The first parameter of callback function.</param>
    /// <param name="strptr">The second parameter of callback function.</param>
    /// <param name="count">The count.</param>
    /// <returns>The call back return value.</returns>
    public delegate int StdioCallBack(IntPtr handle, IntPtr strptr, int count);

}
