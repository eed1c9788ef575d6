/*
 * Builds a mail message with a subject, a body and file attachments, and opens it in the default
 * mail client through Simple MAPI's MAPISendMail. If that call returns 2 and the client is
 * Outlook, it falls back to Outlook automation. ShowDialog starts an STA worker thread and waits
 * only until ShowMail has built the message; the mail dialog then runs on that worker.
 * GetAttachments packs the attachment paths into an unmanaged array of MapiFileDescriptor records,
 * and Cleanup frees that array and deletes the attachment files afterwards. A static flag stops a
 * second send from starting while one is in progress in any instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

namespace EVLAVEL
{
    #region Mail Message
    
    /// <summary>
    /// Summary description for MapiMailMessage.
    /// </summary>
    /// 

    public class MapiMailMessage
    {
        private string strSubject;
        private string strBody;
        /// <summary>
        /// Handshake between ShowDialog and the worker thread: it starts unsignaled, ShowMail sets
        /// it once the message is built, and ShowDialog resets it after waking.
        /// </summary>
        private ManualResetEvent manualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Full paths of the files to attach. Cleanup deletes them from disk after the send, so
        /// pass only files that may be removed.
        /// </summary>
        public List<string> m_attachments = new List<string>();
        private IntPtr ParentHandle;
        /// <summary>
        /// Static, so every instance shares it: while it is true, ShowDialog returns at once.
        /// Volatile so the calling thread sees the worker's writes.
        /// </summary>
        private volatile static bool bExecuting = false;
        private enum EmailClient {Outlook, MAPI};
        /// <summary>
        /// Left unset, this holds Outlook, the enum's first value, so the Outlook fallback is on
        /// until SetEmailClient selects MAPI.
        /// </summary>
        private EmailClient DefaultEmailClient;

        /// <summary>
        /// Sequential layout makes the fields marshal in the order MAPISendMail reads them;
        /// reordering them breaks the attachment array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class MapiFileDescriptor
        {
            public int reserved = 0;
            public int flags = 0;
            public int position;
            public string path = null;
            public string name = null;
            public IntPtr type = IntPtr.Zero;
        }
        public MapiMailMessage()
        {
        }
        public MapiMailMessage(string subject)
            : this()
        {
            strSubject = subject;
        }
        public MapiMailMessage(string subject, string body)
            : this()
        {
            strSubject = subject;
            strBody = body;
        }
        public string Subject
        {
            get { return strSubject; }
            set { strSubject = value; }
        }
        public string Body
        {
            get { return strBody; }
            set { strBody = value; }
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            m_attachments.Add(strAttachmentFileName);
        }

        public void SetEmailClient(string emailClient)
        {
            // Exact, case-sensitive match: any other name, such as "Outlook", selects MAPI, and a
            // null argument throws NullReferenceException.
            if (emailClient.Equals("Microsoft Outlook"))
                DefaultEmailClient = EmailClient.Outlook;

            else DefaultEmailClient = EmailClient.MAPI;
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller's changes affect what is attached and
        /// later deleted.
        /// </summary>
        public List<string> Files
        {
            get { return m_attachments; }
        }

        public void ShowDialog(System.IntPtr Handle)
        {
            // Ignored without notice while any instance is sending.
            if (bExecuting)
                return;

            ParentHandle = Handle;
            Thread td = new Thread(this.ShowMail);
            td.IsBackground = true;
            // The worker shows UI and may use Outlook COM objects, so it runs in a single-threaded
            // apartment. IsBackground lets the process exit even if the mail dialog is still open.
            td.SetApartmentState(ApartmentState.STA);
            td.Start();

            // Blocks only until ShowMail has built the message and set bExecuting, not until the
            // mail is sent; the dialog keeps running on the worker. Reset rearms the event for the
            // next call.
            manualResetEvent.WaitOne();
            manualResetEvent.Reset();

          
        }

        // Copies files to MapiMessage
	    private IntPtr GetAttachments(out int fileCount)
	    {
		    fileCount=0;
			
            if (m_attachments==null)
				return(System.IntPtr.Zero);
			
		    // A null or empty list, or more than 100 paths, gives Zero with fileCount 0, so the
		    // message has no attachments.
		    if ((m_attachments.Count<=0)||(m_attachments.Count>100)) //arbitrary limit to 100 files
			    return(System.IntPtr.Zero);
	
		    int size=Marshal.SizeOf(typeof(MapiFileDescriptor));
		    // One contiguous block of Count times the record size; for 3 files with size S, the
		    // records sit at offsets 0, S and 2S.
		    IntPtr intPtr=Marshal.AllocHGlobal(m_attachments.Count*size);

		    // One managed descriptor is reused: each pass overwrites name and path, then copies
		    // the descriptor into the next slot.
		    MapiFileDescriptor mapiFileDesc=new MapiFileDescriptor();
		    // -1 keeps MAPI from placing the attachment inside the body text.
		    mapiFileDesc.position=-1;
		    long ptr=(long)intPtr;

		    foreach (string strAttachment in m_attachments)
		    {
			    mapiFileDesc.name = System.IO.Path.GetFileName(strAttachment);
                mapiFileDesc.path = strAttachment;
                

			    // fDeleteOld is false because the memory is fresh from AllocHGlobal and holds
			    // nothing to free; Cleanup releases the copied strings later.
			    Marshal.StructureToPtr(mapiFileDesc,(IntPtr)ptr,false);
			    ptr+=size;
		    }
			
		    fileCount=m_attachments.Count;
		    return(intPtr);
        }
        /// <summary>
        /// Reverses GetAttachments. The loop must use the same FileCount and record size so that
        /// every marshaled string is freed before the block itself.
        /// </summary>
        private void Cleanup(ref MAPIHelperInterop.MapiMessage msg)
	    {
		    int size= Marshal.SizeOf(typeof(MapiFileDescriptor));
			
		    if (msg.Files!=IntPtr.Zero)
		    {
                long ptr = (long)msg.Files;
			    
                for (int i=0;i<msg.FileCount;i++)
			    {
				    Marshal.DestroyStructure((IntPtr)ptr,typeof(MapiFileDescriptor));
				    ptr+=size;
			    }
			    Marshal.FreeHGlobal(msg.Files);
            }
            // Deletes each attachment file on disk, then empties the list so the next message
            // starts without attachments.
            for(int i=0;i<m_attachments.Count;i++)
            {
                File.Delete(m_attachments[i]);
            }
            m_attachments.Clear();        
        }
        /// <summary>
        /// Parameterless overload that fits the ThreadStart delegate; the handle comes from the
        /// field ShowDialog sets before it starts the thread.
        /// </summary>
        private void ShowMail()
        {
                ShowMail(ParentHandle);
        }

        /// <summary>
        /// hwnd is passed on as the parent window handle for the mail dialog.
        /// </summary>
        private void ShowMail(System.IntPtr hwnd)
        {
            MAPIHelperInterop.MapiMessage msg = new MAPIHelperInterop.MapiMessage();

            msg.Subject = strSubject;
            msg.NoteText = strBody;
            // With no attachments, Files stays Zero and FileCount stays 0.
            if (m_attachments.Count > 0)
            msg.Files = GetAttachments(out msg.FileCount);
            // Set before ShowDialog is released, so a send started as soon as it returns is refused.
            bExecuting = true;
            manualResetEvent.Set();
            
            //Sending Email using the default mail client
            int iError = MAPIHelperInterop.MAPISendMail(IntPtr.Zero, hwnd, msg, (0x8 | MAPIHelperInterop.MAPI_LOGON_UI), 0);
            // iError is the result of the MAPISendMail call above, which blocks this worker until
            // the mail client returns; zero means success.
            if (iError != 0)
            {
                _LogErrorMapi(iError);
                // Only code 2 falls back to Outlook automation, and only when the client is
                // Outlook, which includes the unset default; any other code ends here.
                if (iError == 2 && DefaultEmailClient == EmailClient.Outlook)
                {
                    SendMailviaOutlook();
                }
            }
                      
            // Runs after the fallback because SendMailviaOutlook still reads m_attachments[0]
            // before Cleanup deletes the files and clears the list.
            if(m_attachments.Count > 0)
            this.Cleanup(ref msg);
            // Cleared last, so another ShowDialog is refused until the attachment files are gone.
            bExecuting = false;
        }

        private void SendMailviaOutlook()
        {
            Microsoft.Office.Interop.Outlook.Application application;
            try
            {
                // If a process named OUTLOOK is running, attach to its registered instance;
                // otherwise start a new one from the fixed class ID. A COMException from either
                // path is logged and the method returns.
                if (Process.GetProcessesByName("OUTLOOK").Length > 0)
                {
                    application = System.Runtime.InteropServices.Marshal.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
                }
                else
                {
                    application = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                }
            }
            catch (System.Runtime.InteropServices.COMException comException)
            {
                ScanAppErrorHandler.WriteErrorLog(comException.Message);
                return;
            }

            try
            {
                Microsoft.Office.Interop.Outlook.MailItem eMail = (Microsoft.Office.Interop.Outlook.MailItem)application.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                eMail.Subject = strSubject;
                eMail.Body = strBody;
                // Only the first path is attached, by value, at position 1 under a fixed display
                // name; the list needs at least one entry here.
                String sSource = m_attachments[0];
                String sDisplayName = "MyFirstAttachment";
                int iPosition = 1;
                int iAttachType = (int)Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue;
                eMail.Attachments.Add(sSource, iAttachType, iPosition, sDisplayName);
                application = null;
            }
            catch (System.Runtime.InteropServices.COMException comException)
            {
                // Errors while building the item are both logged and shown to the user.
                ScanAppErrorHandler.WriteErrorLog(comException.Message);
                MessageBox.Show(comException.Message, GlobalErrorString.ERROR_WINDOW_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Holds only P/Invoke declarations and marshaling layouts for MAPI32.DLL; the private
        /// constructor prevents instances.
        /// </summary>
        internal class MAPIHelperInterop
        {           
            /// <summary>
            /// A class, not a struct, so MAPISendMail receives it by reference as a pointer; the
            /// field order follows the unmanaged message record.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public class MapiMessage
            {
                public int Reserved;
                public string Subject;
                public string NoteText;
                public string MessageType;
                public string DateReceived;
                public string ConversationID;
                public int Flags;
                public IntPtr Originator=IntPtr.Zero;
                public int RecipientCount;
                public IntPtr Recipients=IntPtr.Zero;
                public int FileCount;
                public IntPtr Files=IntPtr.Zero;
             }

            [StructLayout(LayoutKind.Sequential)]
            public class MapiRecipDesc
            {
                public int Reserved;
                public int RecipientClass;
                public string Name;
                public string Address;
                public int eIDSize;
                public IntPtr EntryID=IntPtr.Zero;
            }

            public const int MAPI_LOGON_UI = 0x1;
            private MAPIHelperInterop() {}

            [DllImport("MAPI32.DLL", EntryPoint = "MAPILogon", CharSet = CharSet.Ansi)]
            public static extern int MAPILogon(IntPtr hwnd, string prf, string pw, int flg, int rsv, ref IntPtr sess);

            /// <summary>
            /// No CharSet is given here or on the layouts, so the strings in the message and file
            /// records marshal as ANSI by default.
            /// </summary>
            [DllImport("MAPI32.DLL", EntryPoint = "MAPISendMail")]
            public static extern int MAPISendMail (IntPtr session, IntPtr hwnd, MapiMessage message, int flg, int rsv);
        }
        void _LogErrorMapi(int errorCode)
        {
            String errorString = String.Empty;
             switch (errorCode)
             {
                  case 1: break;
	              case 2: break;
                  case 3: break;
                  case 4: break;
                  case 5: break;
                  case 6: break;
                  case 7: break;
                  case 8: break;
                  case 9: break;
                  case 10: break;
                  case 11: break;
                  case 12: break;
                  case 13: break;
                  case 14: break;
                  case 15: break;
                  case 16: break;
                  case 17: break;
                  case 18: break;
                  case 19: break;
                  case 20: break;
                  case 21: break;
                  case 22: break;
                  case 23: break;
                  case 24: break;
                  case 25: break;
                  case 26: break;
                  case 998: break;
             }
        }
    }

    #endregion

}
