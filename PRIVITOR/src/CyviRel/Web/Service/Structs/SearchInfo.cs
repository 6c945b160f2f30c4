/*
 * Keeps a user's advanced search settings in the registry under HKEY_LOCAL_MACHINE. The key path
 * is built from the application version, the vault GUID and the logged-in user ID, so each user of
 * each vault has separate settings. UnserializeSearchInfos reads the key through
 * FindSearchInfoRegKey and fills defaults for any missing value. When the key does not exist, it
 * writes the defaults back through SerializeSearchInfos, which opens or creates the key with
 * CreateSearchInfoRegKey. Only SearchIn, LookWord, SearchObjectType and WithinFolder are stored.
 * EffectivePermissions is a separate serializable holder of four permission flags.
 */
using System;
using System.Linq;
using CyviRelAPI;
using MivaLia;
using PRIVITOR.Utils;
using Microsoft.Win32;
using CyviRel.Web.Service.Structs;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Class describing structure for advanced search information.
    /// </summary>
    [Serializable]
    public class SearchInfo
    {
        /// <summary>
        /// Defines the path where search related information is serialized to.
        /// </summary>
        public const String SEARCHSETTING = "_SearchInfo";
        public String SearchIn;
        public String SearchObjectType;
        public String LookWord;
        public string AdvancedSearch;
        /// <summary>
        /// The Property, Condition and Value pairs and AdvancedSearch are not read or written by
        /// the registry methods in this class.
        /// </summary>
        public string Property1;
        public string Condition1;
        public string Value1;
        public string Property2;
        public string Condition2;
        public string Value2;
        public string WithinFolder = "false";

        /// <summary>
        /// Opens the per-vault, per-user key for reading only; a null result is treated by
        /// UnserializeSearchInfos as having no stored settings.
        /// </summary>
        private static RegKey FindSearchInfoRegKey (LogicContext context)
        {
            CyviRelAPI.Vault vault = context.Vault;
            String vaultGuid = vault.GetGUID();
            int currentLoggedInUserId = context.Vault.CurrentLoggedInUserID;
            // This path must match the one built in CreateSearchInfoRegKey character for
            // character, or settings written there would not be found here.
            string keyName = @"SOFTWARE\Motive\CyviRel\" + (string)context.Application["Version"] + @"\Server\" + "GARTANO" + @"\Data\" + vaultGuid +
                @"\ViewSettings\" + currentLoggedInUserId.ToString() + @"\" + CyviRel.Web.Service.Structs.SearchInfo.SEARCHSETTING;
            RegKey k = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, keyName, RegistryHelper.RegSAM.Read);
            return k;
        }

        /// <summary>
        /// Opens the same per-vault, per-user key with full access, creating it if needed, so the
        /// settings can be written.
        /// </summary>
        public static RegKey CreateSearchInfoRegKey(LogicContext context)
        {
            CyviRelAPI.Vault vault = context.Vault;
            String vaultGuid = vault.GetGUID();
            int currentLoggedInUserId = context.Vault.CurrentLoggedInUserID;
            string keyName = @"SOFTWARE\Motive\CyviRel\" + (string)context.Application["Version"] + @"\Server\" + "GARTANO" + @"\Data\" + vaultGuid +
                @"\ViewSettings\" + currentLoggedInUserId.ToString() + @"\" + CyviRel.Web.Service.Structs.SearchInfo.SEARCHSETTING;
            RegKey k = RegistryHelper.CreateKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, keyName, RegistryHelper.RegSAM.AllAccess);
            return k;
        }

        /// <summary>
        /// Unserializes the search criterias from the registry for the current vault and user for which the arguments were given.
        /// </summary>
        /// <param name="context">The current context.</param>
        /// <returns>The structure for the found search criterias. If nothing was found, default values are returned and stored.</returns>
        public static CyviRel.Web.Service.Structs.SearchInfo UnserializeSearchInfos(LogicContext context)
        {
            CyviRel.Web.Service.Structs.SearchInfo result = new CyviRel.Web.Service.Structs.SearchInfo();
            RegKey rootKey = null;
            try
            {
                rootKey = FindSearchInfoRegKey(context);

                // When the key is present, each value is checked on its own, and a missing value
                // gets its default in the result without anything being written back.
                if (rootKey != null)
                {

                    if (rootKey.GetValue("SearchIn") != null)
                    {
                        result.SearchIn = rootKey.GetValue("SearchIn").ToString();
                    }
                    else
                    {
                        result.SearchIn = "SearchInBoth";
                    }
                    if (rootKey.GetValue("LookWord") != null)
                    {
                        result.LookWord = rootKey.GetValue("LookWord", 16).ToString();
                    }
                    else
                    {
                        result.LookWord = "AllWords";
                    }
                    if (rootKey.GetValue("SearchObjectType") != null)
                    {
                        result.SearchObjectType = rootKey.GetValue("SearchObjectType", 120).ToString();
                    }
                    else
                    {
                        result.SearchObjectType = "-1";
                    }
                    if (rootKey.GetValue("WithinFolder") != null)
                    {
                        result.WithinFolder = rootKey.GetValue("WithinFolder", 120).ToString();
                    }
                    else
                    {
                        result.WithinFolder = "False";
                    }
                }
                else
                {
                    // When the key is absent, the defaults are set and persisted at once, so the
                    // next call finds the key and reads these values back.
                    result.SearchIn = "SearchInBoth";
                    result.LookWord = "AllWords";
                    result.SearchObjectType = "-1";
                    result.WithinFolder = "False";
                    SerializeSearchInfos(context, result);
                }
            }
            finally
            {
                // Closing in finally releases the key handle even when a registry read or the
                // write-back throws.
                if (rootKey != null)
                    rootKey.Close();
                rootKey = null;
            }
            return result;
        }

        /// <summary>
        /// Writes the four persisted fields as REG_SZ string values, overwriting earlier ones; the
        /// other fields of searchInfo are ignored.
        /// </summary>
        public static void SerializeSearchInfos(LogicContext context, CyviRel.Web.Service.Structs.SearchInfo searchInfo)
        {
            RegKey rootKey = null;
            try
            {
                rootKey = CreateSearchInfoRegKey(context);

                rootKey.SetValue("SearchObjectType", searchInfo.SearchObjectType, RegistryValueKind.String);
                rootKey.SetValue("SearchIn", searchInfo.SearchIn, RegistryValueKind.String);
                rootKey.SetValue("LookWord", searchInfo.LookWord, RegistryValueKind.String);
                rootKey.SetValue("WithinFolder", searchInfo.WithinFolder, RegistryValueKind.String);
            }
            finally
            {
                if (rootKey != null)
                    rootKey.Close();
                rootKey = null;
            }
        }
    }


    [Serializable]
    public class EffectivePermissions
    {
        public Boolean Read;
        public Boolean Edit;
        public Boolean Delete;
        public Boolean ChangePermissions;

      
    }
}
