using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using CyviRelAPI;
using System.Runtime.InteropServices;

namespace CyviRel.Common.Settings
{
    /// <summary>
    /// Loads settings groups from the vault's named value storage and places their raw text into
    /// the settings cache.
    /// </summary>
    internal class RemoteVaultSettingsManager : SettingsManager<SettingsGroup>
    {
        /// <summary>
        /// Contains information about config save location for a settings group.
        /// </summary>
        protected readonly struct GroupDefinition 
        {
            public GroupDefinition(MFNamedValueType nvt, string @namespace, string key)
            {
                Nvt = nvt;
                Namespace = @namespace;
                Key = key;
            }

            public MFNamedValueType Nvt { get; }
            public string Namespace { get; }
            public string Key { get; }
        }

        /// <summary>
        /// Contains the configuration groups supported by this settings manager and their location info.
        /// </summary>
        protected static readonly Dictionary<SettingsGroup, GroupDefinition> supportedSettingGroups = new Dictionary<SettingsGroup, GroupDefinition>()
        {
            { SettingsGroup.ServerConfiguration, new GroupDefinition((MFNamedValueType)8, "CyviRel.Settings", "configuration") }
        };

        /// <summary>
        /// Loads all settings from the vault and caches them. This will overwrite younger cached entries with any configs 
        /// found in the vault.
        /// </summary>
        /// <param name="vault">The vault to load the settings from.</param>
        public void LoadSettingsFromVault(Vault vault)
        {
            VaultNamedValueStorageOperations storageOps = null;
            try
            {
                // Groups that share a storage type and namespace read that namespace from the
                // vault only once during this call.
                Dictionary<MFNamedValueType, Dictionary<string, NamedValues>> loadedNvStorageValues = new Dictionary<MFNamedValueType, Dictionary<string, NamedValues>>();

                foreach (SettingsGroup settingsGroup in supportedSettingGroups.Keys)
                {
                    MFNamedValueType nvt = supportedSettingGroups[settingsGroup].Nvt;
                    string nvsNamespace = supportedSettingGroups[settingsGroup].Namespace;
                    string nvsKey = supportedSettingGroups[settingsGroup].Key;

                    storageOps = vault.NamedValueStorageOperations;

                    // do local cache of the loaded named values per type and namespace
                    if (!loadedNvStorageValues.ContainsKey(nvt))
                    {
                        loadedNvStorageValues.Add(nvt, new Dictionary<string, NamedValues>());
                    }
                    if (!loadedNvStorageValues[nvt].ContainsKey(nvsNamespace))
                    {
                        loadedNvStorageValues[nvt].Add(nvsNamespace, storageOps.GetNamedValues(nvt, nvsNamespace));
                    }

                    // A key absent from the namespace gives null. That group is then skipped, and
                    // whatever it already has in the cache stays as it is.
                    var rawSettings = loadedNvStorageValues[nvt][nvsNamespace].get_Value(nvsKey)?.ToString();

                    if (rawSettings != null)
                    {
                        SetSettingsIntoCache(settingsGroup, rawSettings);
                    }
                }
                loadedNvStorageValues.Clear();
            }
            finally
            {
                // Runs even if reading from the vault throws. It releases the COM wrapper so the
                // vault object is not held until the garbage collector finalizes it.
                if (storageOps != null && Marshal.IsComObject(storageOps))
                {
                    Marshal.ReleaseComObject(storageOps);
                }
            }
        }

        /// <summary>
        /// Loads a specific settings group from the vault and caches it. This will overwrite younger cached versions as well.
        /// </summary>
        /// <param name="vault">The vault to load the settings from.</param>
        /// <param name="groupid">The group of settings to load.</param>
        public void LoadSettingsFromVault(Vault vault, SettingsGroup groupid)
        {
            VaultNamedValueStorageOperations storageOps = null;
            try
            {
                // A group that is not in supportedSettingGroups is ignored silently. Nothing is
                // loaded and no error is raised.
                if (supportedSettingGroups.ContainsKey(groupid))
                {
                    MFNamedValueType nvt = supportedSettingGroups[groupid].Nvt;
                    string nvsNamespace = supportedSettingGroups[groupid].Namespace;
                    string nvsKey = supportedSettingGroups[groupid].Key;

                    storageOps = vault.NamedValueStorageOperations;

                    var rawSettings = storageOps.GetNamedValues(nvt, nvsNamespace).get_Value(nvsKey)?.ToString();

                    if (rawSettings != null)
                    {
                        SetSettingsIntoCache(groupid, rawSettings);
                    }
                }
            }
            finally
            {
                // Releases the COM wrapper even when the read or the caching step throws.
                if (storageOps != null && Marshal.IsComObject(storageOps))
                {
                    Marshal.ReleaseComObject(storageOps);
                }
            }
        }
    }
}
