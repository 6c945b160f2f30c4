/*
 * Gives typed access to web-application settings stored in the registry, falling back to defaults
 * and to web.config app settings. GetRegistryValue checks the session cache first, then the
 * site-specific key and then the global key opened by GetRegistryKeys. It converts the first value
 * it finds to the requested type and caches the result, found or default, in the session.
 * GetCalculatedValue caches derived values in the session in the same way until
 * SetSessionValueNull clears them. Vault GUIDs listed as vaultid0, vaultid1 and so on are mapped
 * on first use, and Dispose closes the keys this instance opened.
 */
using System;
using System.Collections.Generic;
using System.Web;
using MivaLia;
using CyviRelAPI;
using PRIVITOR.Utils;
using System.Reflection;
using System.Web.Configuration;

namespace MivaLia
{
    public class Options : IDisposable
    {
        /// <summary>
        /// Filled by AssociateVaultIDsAndGUIDs together with m_GUIDToVaultID, one entry per
        /// vaultidN value.
        /// </summary>
        private IDictionary<int, string> m_vaultIDToGuid = new Dictionary<int, string>();
        private IDictionary<string, int> m_GUIDToVaultID = new Dictionary<string, int>();
        private LogicContext m_logicContext;
        /// <summary>
        /// Keys opened by GetRegistryKeys, site-specific first and global second; they stay open
        /// until Dispose.
        /// </summary>
        private List<PRIVITOR.Utils.RegKey> m_cachedRegKeys;
        /// <summary>
        /// Set once the vaultidN values have been read, so GetVaultWithID reads them only once per
        /// instance.
        /// </summary>
        private bool m_vaultIDsInitialized;
        private bool isMobApp; 

        internal Options(LogicContext ctx)
        {
            this.m_logicContext = ctx;
        }

        public string Server
        {
            get { return this.GetRegistryValue("Server", ""); }
        }

        public string ProtocolSequence
        {
            get { return this.GetRegistryValue("ProtocolSequence", "ncalrpc"); }
        }

        /// <summary>
        /// The report server that Report.aspx may connect to with the vault's report credentials.
        /// </summary>
        public string ReportServerURL
        {
            get { return this.GetRegistryValue("ReportServerURL", ""); }
        }

        /// <summary>
        /// The address (scheme, host and port) at which users reach the web application; links
        /// mailed to users are built on it, not on the host that a request names.
        /// </summary>
        public string WebAddress
        {
            get { return this.GetRegistryValue("WebAddress", ""); }
        }

        /// <summary>
        /// The endpoint of the server. Important if the LPC protocol sequence is used.
        /// If no endpoint is defined here, the application setting "MFServerLPCEndpoint" is used.
        /// </summary>
        public string Endpoint
        {
            get 
            { 
                // The lambda defers reading the app setting until no registry key holds Endpoint;
                // whichever value results is then cached in the session.
                return this.GetRegistryValue("Endpoint", () => WebConfigurationManager.AppSettings["MFServerLPCEndpoint"]);
            }
        }

        public string ServerInfoPath
        {
            get 
            {
                // Returns the path of the key in which Server was found, as recorded by
                // GetRegistryValue; before Server has been looked up, or when no key holds it, the
                // global key path is used.
                return this.GetRegistrykeyPath("Server", Helper.GetGlobalKey(this.m_logicContext.Application));
            }
        }

        public string Version
        {
            // Version comes only from web.config and is cached in the session; a null setting is
            // not cached and is read again on the next call.
            get { return this.GetCalculatedValue("Version", () => WebConfigurationManager.AppSettings["MFVersion"]); }
        }

        public bool IsMobileApp
        {
            get
            {
                // The comparison ignores case, and a missing setting gives false; the value is
                // read from web.config on every call, not cached.
                isMobApp = String.Compare(WebConfigurationManager.AppSettings["MobileApp"], "true", true) == 0;
                return isMobApp;
            }
        }

        /// <summary>
        /// This options informs if the user are allowed to change the view mode on the web access.
        /// </summary>
        public bool IsChangingViewModeAllowed
        {
            get { return this.GetRegistryValue("AllowViewModeChange", true); }
        }

        public bool IsAutoLoginEnabled
        {
            get { return this.GetRegistryValue("AutoLoginEnabled", false); }
        }

        public bool IsWindowsLoginAllowed
        {
            // The registry flag is inverted: ForceCyviRelUserLogin = true means Windows login is
            // not allowed.
            get { return !this.GetRegistryValue("ForceCyviRelUserLogin", false); }
        }

        public string ApplicationTitle
        {
            get { return this.GetRegistryValue("PageTitle", "Vault Web Access"); }
        }

        public string AutoLoginUsername
        {
            get { return this.GetRegistryValue("Username", ""); }
        }

        public string EncryptedPassword
        {
            get { return this.GetRegistryValue("EncryptedPassword", ""); }
        }

        public string DatetimeYearsForward
        {
            get { return this.GetRegistryValue("DatetimeYearsForward", ""); }
        }

        public string DatetimeYearsBack
        {
            get { return this.GetRegistryValue("DatetimeYearsBack", ""); }
        }

        public string AutoLoginPassword
        {
            get
            {
                // A non-empty EncryptedPassword takes precedence; the plain Password value is read
                // only when EncryptedPassword is empty.
                if (EncryptedPassword.Length > 0)
                {
                    return Security.Decrypt(EncryptedPassword);
                }

                return this.GetRegistryValue("Password", "");
            }
        }

        public bool AutoLoginWindowsUser
        {
            get { return this.GetRegistryValue("WindowsUser", false); }
        }

        public string AutoLoginDomain
        {
            get { return this.GetRegistryValue("Domain", ""); }
        }

        public string AutoLoginVault
        {
            get { return this.GetRegistryValue("Vault", ""); }
        }

        public string LoginText
        {
            get { return this.GetRegistryValue("LoginText", ""); }
        }

        public bool IsChangingPasswordAllowed
        {
            get
            {
                // Computed once per session and cached under
                // calculated_cache_IsPasswordChangeAllowed; calling SetSessionValueNull with
                // "IsPasswordChangeAllowed" forces it to be recomputed.
                return this.GetCalculatedValue("IsPasswordChangeAllowed", () =>
                    {
                        if (!this.GetRegistryValue("ShowChangePassword", true))
                        {
                            return false;
                        }
                        // Only CyviRel authenticated sessions may change passwords; with no vault,
                        // or Windows or other authentication, the answer is false.
                        if (this.m_logicContext.Vault == null
                            || this.m_logicContext.Vault.SessionInfo.AuthenticationType != MFAuthType.MFAuthTypeCyviRel)
                        {
                            return false;
                        }
                        var isInternalUser = this.m_logicContext.Vault.SessionInfo.InternalUser;
                        // && binds tighter than ||, so this reads (external and external changes
                        // allowed) or (internal and internal changes allowed); for example, an
                        // internal user with AllowInternalUsersChangePassword set to 0 gets false
                        // even if the external flag is 1.
                        if (!isInternalUser
                            && this.GetRegistryValue("AllowExternalUsersChangePassword", true)
                            || isInternalUser
                            && this.GetRegistryValue("AllowInternalUsersChangePassword", true))
                        {
                            return true;
                        }
                        return false;
                    });
            }
        }

        public Int32 SessionTimeout
        {
            // Returns -1 when SessionTimeout is absent or is not an integer.
            get { return this.GetRegistryValue("SessionTimeout", -1); }
        }

        /// <summary>
        /// Adds keys and values from the registry to this.m_vaultIDToGuid and this.m_GUIDToVaultID.
        /// The values start from vaultid0 and go up until vaultid(n) cannot be found from the registry. 
        /// </summary>
        public void AssociateVaultIDsAndGUIDs()
        {
            // Reading stops at the first empty or missing vaultidN, so with vaultid0, vaultid1 and
            // vaultid3 present, only IDs 0 and 1 are mapped.
            int i = 0;
            string key = "vaultid" + i;
            string vaultGuid = this.GetRegistryValue(key, "");
            while (vaultGuid.Length != 0)
            {
                this.m_vaultIDToGuid.Add(i, vaultGuid);
                // If the same GUID is listed under two indexes, Dictionary.Add throws
                // ArgumentException here.
                this.m_GUIDToVaultID.Add(vaultGuid, i);
                i++;
                key = "vaultid" + i;
                vaultGuid = this.GetRegistryValue(key, "");
            }

            m_vaultIDsInitialized = true;
        }

        /// <summary>
        /// Gets the vault GUID associated with the vaultID integer from the registry. 
        /// </summary>
        /// <param name="vaultID">An integer value. Expected to be in the range 0 - N</param>
        /// <returns>A vault GUID associated with the retrieved registry value matching vaultid(vaultID).</returns>
        public string GetVaultWithID(int vaultID)
        {
            if (!this.m_vaultIDsInitialized)
            {
                this.AssociateVaultIDsAndGUIDs();
            }

            // An ID with no vaultidN entry gives an empty string, not null.
            if (this.m_vaultIDToGuid.ContainsKey(vaultID))
            {
                return this.m_vaultIDToGuid[vaultID];
            }

            return "";
        }

        public void SetSessionValueNull(string name)
        {
            // Takes the same name that was passed to GetCalculatedValue, without the prefix; the
            // next GetCalculatedValue call for that name runs its formula again.
            this.m_logicContext.Session["calculated_cache_" + name] = null;
        }


        public bool ShowCurrentWindowsUserLoginLink
        {
            get { return this.GetRegistryValue("ShowCurrentWindowsUserLoginLink", false); }
        }

        /// <summary>
        /// Returns the option DisplayForgotPasswordLink if set, otherwise whether the URL contains ".cloudvault.example".
        /// </summary>
        /// <param name="requestUrl">Request url to check if it contains ".cloudvault.example"</param>
        /// <returns></returns>
        public bool DisplayForgotPasswordLink(string requestUrl)
        {
            // The registry value overrides the URL test, and whichever result comes first is
            // cached in the session, so later calls with another requestUrl return the same
            // answer.
            return GetRegistryValue("DisplayForgotPasswordLink",()=> requestUrl.Contains(".cloudvault.example"));
        }
        
        

        /// <summary>
        /// A null session entry means the value has not been computed yet, so a formula that
        /// returns null runs again on every call.
        /// </summary>
        protected T GetCalculatedValue<T>(string name, Func<T> formula)
        {
            object raw = this.m_logicContext.Session["calculated_cache_" + name];
            if (raw == null)
            {
                raw = formula();
                this.m_logicContext.Session.SaveCalculatedValue("calculated_cache_" + name, raw);
            }

            return (T)raw;
        }

        protected T GetRegistryValue<T>(string key, T defaultValue)
        {
            // Wraps the constant default in this class's Func<T>, so the type checks in the main
            // overload dispatch on T.
            return this.GetRegistryValue(key, () => defaultValue);
        }

        protected T GetRegistryValue<T>(string key, Func<T> defaultValue)
        {
            // lets check first the session cache
            Dictionary<string, Object> cache = this.m_logicContext.Session["rk_cache_options"] as Dictionary<string, Object>;
            // On a hit, returns the cached object, which may be a default stored by an earlier
            // miss, so registry changes are not seen for the rest of the session.
            if (cache != null && cache.ContainsKey(key))
            {
                return (T)cache[key];
            }
            else if (cache == null)
            {
                cache = new Dictionary<string, Object>();
            }

            // and then starting the lookup
            object val = Missing.Value;
            List<PRIVITOR.Utils.RegKey> keys = this.GetRegistryKeys();
            // The site-specific key comes first in the list, so its value overrides the global
            // one.
            foreach (PRIVITOR.Utils.RegKey k in keys)
            {
                object raw = k.GetValue(key);
                if (raw != null)
                {
                    // Records which key held Server so that ServerInfoPath can return that key's
                    // path.
                    if (key.ToLower() == "server")
                    {
                        this.m_logicContext.Session["rk_cache_" + key + "_path"] = k.KeyName;
                    }

                    string value = raw.ToString();
                    // Func is the nested delegate declared at the end of this class, so these
                    // tests dispatch on T; for any T other than bool, int, double or string,
                    // NotImplementedException is thrown, but only when some key holds a value for
                    // the name.
                    if (defaultValue is Func<Boolean>)
                    {
                        Boolean b = false;
                        int n = 0;
                        // Accepts true or false in any case, or an integer: "True" gives true, "0"
                        // gives false and "2" gives true, while "yes" parses as neither and leaves
                        // the default.
                        if (!Boolean.TryParse(value, out b) && !int.TryParse(value, out n))
                        {
                            // Every branch leaves the loop on the first non-null value, so an
                            // unparsable site-specific value does not fall through to the global
                            // key; the default is used instead.
                            break;
                        }

                        val = b || n != 0;
                        break;
                    }
                    else if (defaultValue is Func<int>)
                    {
                        int i;
                        if (!int.TryParse(value, out i))
                        {
                            break;
                        }
                        val = i;
                        break;
                    }
                    else if (defaultValue is Func<double>)
                    {
                        double i;
                        if (!double.TryParse(value, out i))
                        {
                            break;
                        }
                        val = i;
                        break;
                    }
                    else if (defaultValue is Func<string>)
                    {
                        val = value;
                        break;
                    }
                    else
                    {
                        // Should not happen in any sense
                        throw new NotImplementedException(string.Format("Registry values of type '{0}' not implemented", defaultValue.GetType()));
                    }
                }
            }

            if (val == Missing.Value)
            {
                // The default delegate runs only on a miss; for example, Endpoint reads web.config
                // only when no key holds Endpoint.
                val = defaultValue();
            }

            // Add cannot collide, because a cached name has already returned above; found values
            // and defaults are both cached, and the whole dictionary is stored back under
            // rk_cache_options.
            cache.Add(key, val);
            this.m_logicContext.Session.StoreConstant("rk_cache_options", cache);

            return (T)val;
        }

        protected List<PRIVITOR.Utils.RegKey> GetRegistryKeys()
        {
            if (this.m_cachedRegKeys == null)
            {
                // Uses HttpContext.Current rather than m_logicContext, so a current HTTP request
                // is required; the keys are opened only once per Options instance.
                HttpContext ctx = HttpContext.Current;
                this.m_cachedRegKeys = new List<PRIVITOR.Utils.RegKey>();

                string registryKey = Helper.GetSiteSpecificKey(ctx.Application, ctx.Request);
                PRIVITOR.Utils.RegKey k = RegistryHelper.OpenKey(
                    RegistryHelper.HKEY_LOCAL_MACHINE,
                    RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative,
                    registryKey,
                    RegistryHelper.RegSAM.Read);

                // A key that cannot be opened is left out; with neither key present, every lookup
                // returns its default.
                if (k != null)
                {
                    this.m_cachedRegKeys.Add(k);
                }

                registryKey = Helper.GetGlobalKey(ctx.Application);
                k = RegistryHelper.OpenKey(
                    RegistryHelper.HKEY_LOCAL_MACHINE,
                    RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative,
                    registryKey,
                    RegistryHelper.RegSAM.Read);
                if(k != null)
                { 
                  this.m_cachedRegKeys.Add(k);
                }
            }

            return this.m_cachedRegKeys;
        }

        #region IDisposable Members

        private string GetRegistrykeyPath(String Key, String DefaultValue)
        {
            // Convert.ToString turns a missing session entry into an empty string, which selects
            // DefaultValue.
            String path = Convert.ToString(m_logicContext.Session["rk_cache_" + Key + "_path"]);
            if (path.Length == 0)
            {
                path = DefaultValue;
            }

            return path;
        }

        public void Dispose()
        {
            // Closing the keys and dropping the list means a lookup made after Dispose reopens
            // them through GetRegistryKeys.
            if (this.m_cachedRegKeys != null)
            {
                foreach (PRIVITOR.Utils.RegKey k in this.m_cachedRegKeys)
                {
                    k.Close();
                }

                this.m_cachedRegKeys = null;
            }
        }

        #endregion

        /// <summary>
        /// This nested delegate hides System.Func&lt;T&gt; inside the class, so every Func&lt;T&gt;
        /// here, including the lambdas passed in, is this type.
        /// </summary>
        protected delegate T Func<T>();
    }
}
