using Microsoft.Win32;

namespace CyviRel.Common
{
    /// <summary>
    /// Reads values from the registry.
    /// </summary>
    public static class RegistryHelper
    {
        /// <summary>
        /// The machine-wide root.
        /// </summary>
        public const RegistryHive HKEY_LOCAL_MACHINE = RegistryHive.LocalMachine;

        /// <summary>
        /// How the key is opened.
        /// </summary>
        public enum enumRegistryAccessFlags
        {
            eregaccessSystemNative,
            KEY_QUERY_VALUE
        }

        /// <summary>
        /// Reads a value, or returns null when the key or the value is missing.
        /// </summary>
        public static RegValue ReadRegValue(RegistryHive root, enumRegistryAccessFlags access, string keyPath, string valueName)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(root, RegistryView.Default))
            using (RegistryKey key = baseKey.OpenSubKey(keyPath, false))
            {
                object value = key?.GetValue(valueName);
                return value == null ? null : new RegValue(value);
            }
        }
    }

    /// <summary>
    /// A value read from the registry.
    /// </summary>
    public class RegValue
    {
        private readonly object value;

        public RegValue(object value)
        {
            this.value = value;
        }

        public object GetValue()
        {
            return this.value;
        }
    }
}
