using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;
namespace EVLAVEL
{
    /// <summary>
    /// structures for ghostscript to hold revision info.
    /// </summary>
    internal struct GS_Revision
    {
        /// <summary>
        /// product
        /// </summary>
        public IntPtr strProduct;
        /// <summary>
        /// cpoyright string
        /// </summary>
        public IntPtr strCopyright;
        /// <summary>
        /// revision
        /// </summary>
        public int intRevision;
        /// <summary>
        /// revision date.
        /// </summary>
        public int intRevisionDate;
    }
    /// <summary>
    /// Using .Net, GhostScript Value Types cannot be used.So,Converting GhostScript Revision Structure into
    /// .Net Revision structure
    /// </summary>
    public struct GhostScriptRevision
    {
        /// <summary>
        /// Name of the 'product' that is 'Ghostscript'.This string would likely vary if a 'derived product'.
        /// GhostScript Revision - Product Information
        /// </summary>
        public string ProductInformation;
        /// <summary>
        /// Ghostscript compyright
        /// GhostScript Revision - Copyright Information
        ///</summary>
        public string CopyrightInformations;
        /// <summary>
        /// Revision
        /// GhostScript Revision - Revision Info
        ///</summary>
        public int intRevision;
        /// <summary>
        /// Revision date.
        /// GhostScript Revision - Revision Date Info
        ///</summary>
        public int intRevisionDate;
    } ;
}
