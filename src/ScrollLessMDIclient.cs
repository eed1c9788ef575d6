using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace EVLAVEL
{
    class ScrollLessMDIclient : NativeWindow
     {
        MdiClient mdiClient;

        [DllImport("user32.dll")]
        static extern int ShowScrollBar(IntPtr hWnd, int wBar, int bShow);
        const int SB_BOTH = 3;

        public ScrollLessMDIclient(MdiClient parent)
        {
            mdiClient = parent;  // Keep a reference to the MDIclient         
            //Remove Any inherited subclassing by MdiClient;
            this.ReleaseHandle();
            this.AssignHandle(mdiClient.Handle); // Start subclassing
        }

        /// <summary>
        /// Must be wired to the MdiClient's HandleDestroyed so this subclass lets go of the dead
        /// handle.
        /// </summary>
        internal void OnHandleDestroyed(object sender, EventArgs e)
        {
            this.ReleaseHandle();
        }

        /// <summary>
        /// Hides both scrollbars before every message is handled, so any scrollbar the MDI client
        /// turns on is removed again straight away.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            ShowScrollBar(m.HWnd, SB_BOTH, 0); //Hide ScrollBars

            base.WndProc(ref m);   //Pass on the data            
        }

        
    }
}
