namespace EVLAVEL.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("EVLAVEL.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The selected page-number badge. Every get returns a new bitmap, which the caller owns.
        /// </summary>
        internal static System.Drawing.Bitmap SelLabelCtrl
        {
            get
            {
                object obj = ResourceManager.GetObject("SelLabelCtrl");
                return new System.Drawing.Bitmap((System.Drawing.Bitmap)obj);
            }
        }
    }
}
