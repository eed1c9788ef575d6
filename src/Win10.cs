/*
 * Holds one shared instance, created by the static constructor, that reports which mail app is set
 * as the default. The constructor reads a registry subkey path from an INI file beside the
 * executing assembly, using a built-in default path as the fallback. DefaultConfiguredMailApp then
 * reads that subkey's default value. It also records once whether Windows 10 is at build 16170 or
 * later.
 */
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Text;
using System.IO;
namespace EVLAVEL
{
    sealed class Win10
    {
        /// <summary>
        /// singleton instance object
        /// </summary>
        static readonly Win10 _instance;

        /// <summary>
        /// Returned when neither registry hive holds a non-empty default value.
        /// </summary>
        public const string DefaultMailAppNotConfigured = "notconfigured";

        private readonly string _appExecutingPath;

        RegistryUtil _regVar;

        public string DefaultConfiguredMailApp
        {
            get
            {
                // The current-user hive is checked first, so a per-user value wins over a
                // machine-wide one.
                _regVar.BaseRegistryKey = Registry.CurrentUser;
                string defVal = _regVar.Read("");

                if (!string.IsNullOrEmpty(defVal))
                {
                    return defVal;
                }

                _regVar.BaseRegistryKey = Registry.LocalMachine;
                defVal =  _regVar.Read("");

                if (!string.IsNullOrEmpty(defVal))
                {
                    return defVal;
                }

                return DefaultMailAppNotConfigured;
            }
        }

        public static Win10 Instance { get { return _instance; } }

        static readonly bool _isRedstone3_Or_Above;

        public static bool IsRedstone3_Or_Above { get { return _isRedstone3_Or_Above; } }

        static Win10()
        {
            _instance = new Win10();
            // The major version must be exactly 10: 10.0.16299 gives true, while 10.0.15063 gives
            // false.
            _isRedstone3_Or_Above = Environment.OSVersion.Version.Major == 10
                            && Environment.OSVersion.Version.Build >= 16170;
        }

        private Win10()
        {
            _regVar = new RegistryUtil();
            _appExecutingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            _appExecutingPath = string.Format("{0}\\{1}", _appExecutingPath, DefaultLocalizationStrings.IDS_INI_FILE_NAME);
            // DefaultConfiguredMailApp reads the subkey set here, so this must run before that
            // property is used.
            _regVar.SubKey = IniReadValue("STRINGS", "IDS_MAILTO_REG_PATH", DefaultLocalizationStrings.IDS_MAILTO_REG_PATH);
        }

        string IniReadValue(string Section, string Key, string sDefaultVal)
        {
            try
            {
                // The buffer's capacity of 500 is passed as the size limit for the value read.
                StringBuilder tmpbuf = new StringBuilder("", 500);

                InitINIFile.GetPrivateProfileString(Section, Key, sDefaultVal, tmpbuf, tmpbuf.Capacity,
                    _appExecutingPath);
                return tmpbuf.ToString();
            }
            catch (Exception)
            {
                // Any exception from the INI read yields the caller's default.
                return sDefaultVal;
            }
        }
    }
}
