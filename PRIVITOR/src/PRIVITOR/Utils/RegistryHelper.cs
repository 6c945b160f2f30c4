using System;
using Microsoft.Win32;

namespace PRIVITOR.Utils
{
    /// <summary>
    /// Opens and creates registry keys.
    /// </summary>
    public static class RegistryHelper
    {
        /// <summary>
        /// The machine-wide root.
        /// </summary>
        public static readonly RegistryKey HKEY_LOCAL_MACHINE = Registry.LocalMachine;

        /// <summary>
        /// Which view of the registry is opened.
        /// </summary>
        public enum enumRegistryAccessFlags
        {
            eregaccessSystemNative
        }

        /// <summary>
        /// The access asked for.
        /// </summary>
        public enum RegSAM
        {
            Read,
            AllAccess
        }

        /// <summary>
        /// Opens a key below the root, or returns null when it doesn't exist.
        /// </summary>
        public static RegKey OpenKey(RegistryKey root, enumRegistryAccessFlags flags, string path, RegSAM sam)
        {
            RegistryKey key = root.OpenSubKey(path, sam == RegSAM.AllAccess);
            return key == null ? null : new RegKey(key);
        }

        /// <summary>
        /// Opens a key below the root, creating it when it doesn't exist.
        /// </summary>
        public static RegKey CreateKey(RegistryKey root, enumRegistryAccessFlags flags, string path, RegSAM sam)
        {
            return new RegKey(root.CreateSubKey(path));
        }
    }

    /// <summary>
    /// An open registry key.
    /// </summary>
    public class RegKey : IDisposable
    {
        public RegKey(RegistryKey key)
        {
            Handle = key;
        }

        /// <summary>
        /// The key itself, as a root for keys below it.
        /// </summary>
        public RegistryKey Handle { get; private set; }

        public object GetValue(string name)
        {
            return Handle.GetValue(name);
        }

        public object GetValue(string name, object defaultValue)
        {
            return Handle.GetValue(name, defaultValue);
        }

        /// <summary>
        /// The full path of the key.
        /// </summary>
        public string KeyName
        {
            get { return Handle.Name; }
        }

        public void SetValue(string name, object value, RegistryValueKind kind)
        {
            Handle.SetValue(name, value, kind);
        }

        /// <summary>
        /// The names of the keys below this one in Windows' order (sorted without regard to case),
        /// which Mono's registry doesn't keep.
        /// </summary>
        public string[] GetSubKeyNames()
        {
            string[] names = Handle.GetSubKeyNames();
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            return names;
        }

        public RegKey OpenSubKey(string name, RegistryHelper.RegSAM sam)
        {
            return RegistryHelper.OpenKey(Handle, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, name, sam);
        }

        /// <summary>
        /// Deletes every key below this one.
        /// </summary>
        public void DeleteSubKeys()
        {
            foreach (string name in Handle.GetSubKeyNames())
                Handle.DeleteSubKeyTree(name);
        }

        public void Close()
        {
            Handle.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
