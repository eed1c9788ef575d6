using Microsoft.Win32;

namespace EVLAVEL
{
    /// <summary>
    /// Reads one value from SubKey under BaseRegistryKey.
    /// </summary>
    class RegistryUtil
    {
        public RegistryKey BaseRegistryKey = Registry.LocalMachine;
        public string SubKey = string.Empty;

        /// <summary>
        /// Returns the value as text, or null when the key or the value is missing; "" names the
        /// key's default value.
        /// </summary>
        public string Read(string name)
        {
            using (RegistryKey key = BaseRegistryKey.OpenSubKey(SubKey))
            {
                if (key == null)
                    return null;
                object value = key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }
    }
}
