namespace EVLAVEL
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Interface dedicated for Undo activities
    /// </summary>
    internal interface IUndo
    {
        /// <summary>
        /// function for undo
        /// </summary>
        /// <returns>return true if success else false</returns>
        bool Undo();

        /// <summary>
        /// inserting date in to undo manager
        /// </summary>
        /// <param name="dataobject">Object</param>
        void InsertObjectforUndo(ChangeObject dataobject);
    }
}
