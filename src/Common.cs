/*
 * Holds the built-in English text for menus, toolbars, dialogs and messages, plus the INI file
 * name and registry path and value names, together with a small reader for a localization INI
 * file. Callers such as HelpAboutForm call InitINIFile.IniReadValue with a section, a key spelled
 * like one of these constants and that constant as the fallback. The UI then shows the INI text
 * when the file has it and these defaults otherwise. No state is kept between reads: the INI path
 * is rebuilt and the file is read on every call.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;

namespace EVLAVEL
{
    using LPDWORD = System.UInt32;
    using HINSTANCE = System.IntPtr;
    using HINTERNET = System.IntPtr;

    /// <summary>
    /// These are const fields, so their values are copied into any other assembly that uses them at
    /// build time, and changing one means rebuilding those callers.
    /// </summary>
    class DefaultLocalizationStrings
    {
        /// <summary>
        /// This is only a file name. IniReadValue joins it to the folder of the executing assembly,
        /// so the INI must sit beside that assembly.
        /// </summary>
        public const string IDS_INI_FILE_NAME = "LNR_STRINGS.ini";
        /// <summary>
        /// In Windows Forms menus an ampersand marks the next letter as the access key and is not
        /// drawn. A translation should keep one ampersand per menu label.
        /// </summary>
        public const string IDS_FILE = "&File";
        public const string IDS_NEW = "&New";
        public const string IDS_OPEN = "&Open...";
        public const string IDS_CLOSE = "&Close";
        public const string IDS_CLOSE_ALL = "Close A&ll";
        public const string IDS_SAVE = "&Save";
        public const string IDS_SAVE_AS = "Save &As";
        public const string IDS_SEND = "S&end";
        public const string IDS_PRINT = "&Print...";
        public const string IDS_SELECT_SCANNER = "Select Scanne&r...";
        public const string IDS_ACQUIRE = "Ac&quire";
        public const string IDS_EXIT = "E&xit";

        public const string IDS_EDIT = "&Edit";
        public const string IDS_UNDO = "&Undo";
        public const string IDS_CUT = "Cu&t";
        public const string IDS_PASTE = "&Paste";
        public const string IDS_DELETE_PAGES = "&Delete Pages";
        public const string IDS_SELECT_ALL = "Select &All";

        public const string IDS_INSERT = "&Insert";
        public const string IDS_INSERT_DIALOG = "&Insert...";
        public const string IDS_SCANNED_IMAGE = "&Scanned Image...";

        public const string IDS_VIEW = "&View";
        public const string IDS_TOOL_BAR = "&Tool Bar";
        public const string IDS_STATUS_BAR = "&Status Bar";

        public const string IDS_TOOLS = "&Tools";
        public const string IDS_ARRANGE_PAGES = "&Arrange Pages...";
        public const string IDS_OPTIONS = "&Options...";

        public const string IDS_WINDOW = "&Window";
        public const string IDS_CASCADE = "&Cascade";
        public const string IDS_VERTICAL = "&Vertical";
        public const string IDS_HORIZANTAL = "&Horizontal";
        public const string IDS_ARRANGE_ICONS = "Arrange &Icons";

        public const string IDS_HELP = "&Help";
        public const string IDS_CONTENTS = "&Contents";
        public const string IDS_ABOUT = "&About...";

        /// <summary>
        /// These toolbar-style labels carry no ampersand, unlike the menu entries above.
        /// </summary>
        public const string IDS_B_OPEN = "Open";
        public const string IDS_B_SAVE = "Save";
        public const string IDS_B_PRINT = "Print";

        public const string IDS_OPTIONS_PREFERENCE = "Options";
        public const string IDS_CUT_MENU = "Cut";
        public const string IDS_COPY_MENU = "Copy";
        public const string IDS_PASTE_MENU = "Paste";
        public const string IDS_INSERT_FILE = "Insert File...";
        public const string IDS_INSERT_SCANNED_IMAGE = "Insert Scanned Image..."; 

        public const string IDS_PREVIOUS_PAGE = "Previous Page";
        public const string IDS_NEXT_PAGE = "Next Page"; 
        public const string IDS_ROTATE_90_DEGREES_CLOCKWISE = "Rotate 90 degrees Clockwise"; 
        public const string IDS_ROTATE_90_DEGREES_ANTI = "Rotate 90 degrees Anti-Clockwise"; 
        public const string IDS_TILT_SKEW = "Tilt / Skew";
        public const string IDS_FLIP = "Flip";
        public const string IDS_ZOOM_IN = "Zoom In";
        public const string IDS_ZOOM_OUT = "Zoom Out";
        public const string IDS_FIT_TO_WIDTH = "Fit to Width";
        public const string IDS_BEST_FIT = "Best Fit"; 
        public const string IDS_EDIT_PAGE = "Edit Page";
        public const string IDS_DELETE_PAGE = "Delete Page"; 
        public const string IDS_MOVE_UP = "Move Up"; 
        public const string IDS_MOVE_DOWN = "Move Down"; 
        public const string IDS_RESET = "Reset"; 
        
        public const string IDS_OVERSIZED_PAGES = "Oversized Pages"; 
        public const string IDS_IGNORE_MARGINS_AND_THEN_SCALE_IF_NECESSARY = "Ignore margins and then scale if necessary"; 
        public const string IDS_CLIP = "Clip"; 
        public const string IDS_REDUCE_TO_FIT = "Reduce to fit"; 
        public const string IDS_PRINT_TOOL_BAR = "Show dialog when \"Print\" Tool Bar Button is used.";
        public const string IDS_CURRENT_SCANNER = "Current Scanner"; 
        public const string IDS_SELECT = "Select…"; 
        public const string IDS_SCAN_TOOL_BAR = "Show dialog when “Scan” Tool Bar Button is used."; 
        /// <summary>
        /// {0} is a composite-format placeholder for string.Format, so a translation must keep the
        /// braces intact.
        /// </summary>
        public const string IDS_MAPI = "MAPI ({0})"; 
        public const string IDS_ATTACHMENT_FORMAT = "Attachment Format"; 
        public const string IDS_TIFF_TAGGED_IMAGE_FORMAT = "TIFF - Tagged Image Format"; 
        public const string IDS_PDF = "PDF - Portable Document Format";
        public const string IDS_SELECT_THE_PROGRAM = "Select the program you want to use for editing images."; 
        public const string IDS_APPLICATION_NAME = "Application Name"; 

        /// <summary>
        /// This value ends with a space, and HelpAboutForm appends " :" to whatever it reads, so
        /// the default shows as "Version  :" with two spaces.
        /// </summary>
        public const string IDS_NEEDEDVERSION = "Version ";
        public const string IDS_NEEDEDCOPYRIGHT = "Copyright";

        
        public const string IDS_FILTER = "Filter"; 
        public const string IDS_SUPPORTED_IMAGE_FILE = "Supported Image File"; 
        public const string IDS_TIFF = "TIFF"; 
        public const string IDS_JPEG = "JPEG"; 
        public const string IDS_PDF_FILTER = "PDF"; 
        public const string IDS_PNG = "PNG"; 
        public const string IDS_BMP = "BMP";  
      
        public const string IDS_PREFERENCES_MENU = "Pre&ferences...";
        public const string IDS_NEW_MO = "New";
        public const string IDS_READY = "Ready";
        public const string IDS_DELETE = "Delete";
        /// <summary>
        /// This takes two format arguments in order, {0} and then {1}. A translation may reorder
        /// them in the sentence but must keep both indexes.
        /// </summary>
        public const string IDS_PAGE_OF_PAGE = "Page {0} of {1}";
        public const string IDS_ARRANGE_PAGES_MO = "Arrange Pages";
        public const string IDS_PAGE_NO = "Page: {0}";

        public const string IDS_OK = "OK";
        public const string IDS_CANCEL = "Cancel";

        public const string IDS_PREFERENCES_MO = "Preferences";
        public const string IDS_OPTIONS_MO = "Options";
        public const string IDS_PRINTING = "Printing";
        public const string IDS_SCANNING = "Scanning";
        public const string IDS_SCANNER = "Scanner";
        public const string IDS_SEND_MO = "Send";
        public const string IDS_SENDING = "Sending";
        public const string IDS_ADVANCED = "Advanced";
        public const string IDS_EDITOR_OPTIONS = "Editor Options";
        public const string IDS_HOW_SHAPER_BE_PRINTED = "How should pages that are too big for the paper be printed?";
        public const string IDS_NO_SCANNER_CURRENTLY_SELECTED = "No scanner currently selected";
        public const string IDS_SYSTEM_USED_TO_SEND_IMAGE_FILES = "System used to send image files";

        public const string IDS_BROWSE = "Bro&wse...";
        public const string IDS_VERSION_INFORMATION = "Version Information";

        public const string IDS_COPYRIGHT = "Copyright (C) 2015-2019 SOLVIMEX TEC CORPORATION. All rights reserved.";

        public const string IDS_MIRROR = "Mirror"; 

        /// <summary>
        /// Adding two literals is folded at compile time, so the result is still a single constant.
        /// </summary>
        public const string IDS_IMAGE_FILE_CHANGED = "This image file has been changed by another program."
                                                    + "Do you want to load the modified version?"; 
        public const string IDS_IP_DELETE_PAGE = "Are you sure you want to delete this page?"; 

        public const string IDS_NO_PAGE_LEFT = "There are no pages left in this image file."
                                + "The viewer will close now."; 
        public const string IDS_SAVE_IMAGE = "Save image file"; 
        public const string IDS_NO_IMG_FILE_SEND = "No image file to send."; 
        public const string IDS_NO_IMG_FILE_SAVE = "No image file to save."; 
        public const string IDS_SCAN_LOAD_CAPTURE = "Please scan, load or capture an image file."; 
        public const string IDS_DOC_SOLVIMEX_APP = "Document from SOLVIMEX e-STUDIO Scan Editor application"; 
        public const string IDS_SCAN_ERROR = "Scan error";
        public const string IDS_TWAIN_NOT_AVAIL = "TWAIN is not available.";
        public const string IDS_NO_SCANER_SELECTED = "No scanner is installed or selected."; 
        public const string IDS_PRINTER_ERROR = "Print error";
        public const string IDS_NO_FILE_PRINT = "No image file to print."; 
        public const string IDS_NO_PRINTER_INSTALLED = "No printer is installed."; 
        /// <summary>
        /// This takes one format argument at {0}.
        /// </summary>
        public const string IDS_SAVE_CHANGES = "Do you want to save changes to {0} ?"; 
        public const string IDS_SAVE_AS_PDF = "Saving as a PDF from SOLVIMEX e-STUDIO Scan Editor will save only as an image, "
                                + "So text search will not work with saved PDF.";
        public const string IDS_DNT_SHOW_AGAIN = "Don't show this message again";
        public const string IDS_MAX_PAGES = "Reached to maximum number of pages supported.";
        public const string IDS_MAX_WINDOWS = "Reached to maximum number of windows supported.";
        public const string IDS_TWAIN_SOURCE_NOT_SUPPORT = "Selected TWAIN source is not supported. ";
        public const string IDS_SEND_IMAGE = "Send image file";
        public const string IDS_COPY = "&Copy";
        public const string IDS_SCAN_UNSUP = "No supported scanner is selected.";
        public const string IDS_SUP_SCAN = "Please select a supported scanner.";
        public const string IDS_ANOTHER_INSTANCE = "Another instance is already running, the application will exit now.";
        /// <summary>
        /// These are relative subkey paths; the hive is chosen wherever they are opened. The
        /// doubled backslashes are C# escapes for single separators.
        /// </summary>
        public const string IDS_SCANNER_REG_PATH = "SOFTWARE\\eStudio Scan Editor\\Scanner";
        public const string IDS_SENDER_REG_PATH = "SOFTWARE\\eStudio Scan Editor\\Sender";
        public const string IDS_EDITOR_REG_PATH = "SOFTWARE\\eStudio Scan Editor\\EditorOptions";
        public const string IDS_PRINTER_REG_PATH = "SOFTWARE\\eStudio Scan Editor\\Printing";
        /// <summary>
        /// These are names looked up under the paths above. Some contain spaces, which registry
        /// names allow.
        /// </summary>
        public const string IDS_PRINTER_KEYNAME = "OverSized Pages";
        public const string IDS_SCANNER_KEYNAME = "ScannerSelected";
        public const string IDS_EDITOR_KEYNAME = "Program";
        public const string IDS_SENDER_KEYNAME = "AttachmentFormat";
        public const string IDS_SCAN_DIALOG_KEYNAME = "Scan Dialog";
        public const string IDS_PRINT_DIALOG_KEYNAME = "Print Dialog"; 
        /// <summary>
        /// This is the standard Windows key under which installed mail clients register.
        /// </summary>
        public const string IDS_MAILTO_REG_PATH = "SOFTWARE\\Clients\\Mail";
        public const string IDS_MAPI_REG_KEYNAME = "MAPI"; 
        public const string IDS_NET_FRAMEWORK_ERROR = "Please install .NET framework 4.0 for SOLVIMEX e-STUDIO Scan Editor to run.";
        public const string IDS_TILT_CONFIRMATION = "Do you want to save tilt/skew changes ?";
        public const string IDS_DESKEW_MESSAGE_KEYNAME = "DeskewMessage";
        public const string IDS_WINDOW_TITLE = "Untitled";
        public const string IDS_PSWD_PDF_WARNING = "Password Protected PDF is not supported.";
        public const string IDS_BACKGROUND_MSG = "Drop image files here";
        public const string IDS_TILT_MSG_SHOW = "Show confirmation when tilt/skew is done.";

        /// <summary>
        /// HelpAboutForm reads this entry and the next under the same key names. Changing the
        /// number here only changes the fallback, because an INI value wins.
        /// </summary>
        public const string IDS_LOCALIZE_VERSION = "Localize Version";
        public const string IDS_LOCALIZE_VERSION_NO = "003.000";
        public const string IDS_DISKFULL_MESSAGE = "Disk is full."; 
        public const string IDS_MAIL_NOT_CONIFURED = "Not available";
        public const string IDS_MAIL_WIN10_SUPPORT_ERROR = "This feature is not available on this version of windows.";
    }

    /// <summary>
    /// Nothing shown passes this value through IniReadValue, so it stays the same in every
    /// language.
    /// </summary>
    class GlobalErrorString
    {
        public const string ERROR_WINDOW_NAME = "e-STUDIO Scan Editor";
    }

    /// <summary>
    /// The class keeps no fields, so every instance behaves the same, and callers may create one
    /// per use as HelpAboutForm does.
    /// </summary>
    class InitINIFile
    {
        /// <summary>
        /// CharSet.Unicode binds the wide-character entry point, so non-ASCII translations come
        /// through. The size argument counts characters, not bytes.
        /// </summary>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// The method returns the value for Key in Section. When the file, section or key is
        /// missing, the API copies sDefaultVal into the buffer instead, so the caller gets its own
        /// fallback back.
        /// </summary>
        public string IniReadValue(string Section, string Key, string sDefaultVal)
        {

            // The capacity of 50000 is passed as the buffer size. A longer INI value is cut to fit
            // with a terminating null, so at most 49999 characters come back.
            System.Text.StringBuilder temp = new System.Text.StringBuilder("", 50000);
            // Location is the loaded assembly's full path. GetDirectoryName strips the file name,
            // so a path like dir\app.exe gives dir.
            string sInifilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // A full path is needed because the profile API looks in the Windows directory when
            // given a bare file name. With a folder of C:\App, the result is
            // C:\App\LNR_STRINGS.ini.
            sInifilePath = string.Format("{0}\\{1}",sInifilePath, DefaultLocalizationStrings.IDS_INI_FILE_NAME);
            // The count of copied characters that the call returns is not used. The buffer already
            // holds either the INI value or the default.
            GetPrivateProfileString(Section, Key, sDefaultVal, temp, temp.Capacity, sInifilePath);
            // The marshaller sets the builder's length to the text before the null terminator, so
            // no padding comes back.
            return temp.ToString();
        }
    }
}
