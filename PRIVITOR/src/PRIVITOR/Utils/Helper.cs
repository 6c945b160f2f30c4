/*
 * Static helpers for the GARTANO web layer. They load resource strings, build registry key paths
 * and read application entries from the registry, and parse vault and object identifiers from
 * request parameters. They also resolve a vault and log on to it, build redirect URLs, and convert
 * base64 and path strings. GetVault uses GetVaultGUID, CompareGUIDs, GetRedirectableParamsForURL
 * and Redirect together, sending the user to login.aspx while keeping the parameters listed in
 * REDIRECTABLE_PARAMETERS. All members share one static resource manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Web;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Web.Configuration;

using Microsoft.Win32;
using PRIVITOR.Configuration;

using CyviRelAPI;
using MivaLia;

namespace PRIVITOR.Utils
{
    /// <summary>
    /// GARTANO Helper functions
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// One resource manager shared by all callers; it serves LoadResourceString and
        /// GetLocaleSpecificDateFormat.
        /// </summary>
        static MFResourceManager m_oMFResourceManager = new MFResourceManager();

        /// <summary>
        /// Only these request parameters are carried over by GetRedirectableParamsForURL, and they
        /// appear in the URL in this order.
        /// </summary>
        static string[] REDIRECTABLE_PARAMETERS = new string[] { "vault", "vaultid", "fileid", "filever", "objtype", "docid" };

        /// <summary>
        /// Load Resource String from CyviRel
        /// </summary>
        /// <param name="iLanguage">"The language code identifier (LCID) of the desired resource language. The default value 0 means the current interface language."
        /// </param>
        /// <param name="iStringId"> "The identifier of the desired resource string."
        /// </param>
        public static string LoadResourceString(int iLanguage,
                                               int iStringId,
                                               bool bEscape)
        {
            string szString = m_oMFResourceManager.LoadResourceString(iLanguage, iStringId);

            // Replace lines which are begin with everything but '{' to null string (if needed)
            string szReplace = ConfigurationManager.AppSettings["debugStringReplacement"];
            if (!string.IsNullOrEmpty(szReplace))
            {
                // The pattern matches each run of characters other than '{', CR and LF that starts
                // at the beginning of the string or right after CR, LF or '}'. For example, "Hello
                // {0} world" with replacement "X" becomes "X{0}X", so the brace placeholders
                // survive.
                szString = Regex.Replace(szString, @"(^|(?<=[\r\n}]))[^{\n\r]+", szReplace);
            }

            if (bEscape)
            {
                // Line breaks become the two-character sequences \n and \r, so the result holds no
                // raw newline characters.
                szString = szString.Replace("\n", "\\n");
                szString = szString.Replace("\r", "\\r");
            }

            return szString;
        }

        public static bool CompareGUIDs(string guidLeft, string guidRight)
        {
            // remove brackets
            string left = guidLeft.Replace("{", "").Replace("}", "");
            // Braces are stripped and the comparison ignores case, so "{ab12}" equals "AB12"; a
            // null argument throws when Replace is called on it.
            string right = guidRight.Replace("{", "").Replace("}", "");

            // compare them in every upper and lower combination
            bool result = (string.Compare(left, right, true) == 0);

            return result;
        }

        public static string GetLocaleSpecificDateFormat()
        {
            return m_oMFResourceManager.GetLocaleSpecificDateFormat();
        }

        public static string GetSiteSpecificKey(HttpApplicationState oApplication, HttpRequest oRequest)
        {
            // The site part comes from GetSiteIdentification, so two applications on the same IIS
            // site get separate keys, e.g. "...\Sites\1:gartano".
            string szKey = @"SOFTWARE\Motive\CyviRel\" + oApplication["Version"] + @"\Server\GARTANO\Sites\" + GetSiteIdentification(oRequest);

            return szKey;
        }

        public static string GetGlobalKey ( HttpApplicationState oApplication )
        {   
            // Root key under HKLM shared by the site-specific, relationship-rule and application
            // keys, all of which start with this same prefix.
            string szKey = @"SOFTWARE\Motive\CyviRel\" + oApplication["Version"] + @"\Server\GARTANO";

            return szKey;
        }

        public static string GetRelationshipRuleKey(HttpApplicationState oApplication, LogicContext logicContext)
        {
            // This key is built from the vault's name, whereas GetApplicationKey uses the vault
            // GUID.
            string szKey = @"SOFTWARE\Motive\CyviRel\" + oApplication["Version"] + @"\Server\GARTANO\" + logicContext.VaultName +"\\RelatedObjectsRules";

            return szKey;
        }

        public static string GetApplicationKey(HttpApplicationState oApplication, LogicContext logicContext)
        {
            Vault vault = logicContext.Vault;

            string vaultGUID = vault.GetGUID();

            // The trailing backslash lets callers append a subkey name directly.
            string szKey = @"SOFTWARE\Motive\CyviRel\" + (string)oApplication["Version"] + @"\Server\GARTANO\Data\" + vaultGUID + @"\Applications\";

            return szKey;
        }

        /// <summary>
        /// Returns the ApplicationPath of every subkey under the vault's Applications key that has
        /// both values set and Enabled equal to 1; a missing key gives an empty list.
        /// </summary>
        public static List<string> GetApplicationRegistryValues(LogicContext logicContext)
        {
            RegKey oRegKey = null;

            string szRegistryApplicationPath = "";
            int iEnabled = 0;

            HttpContext HttpContext = HttpContext.Current;

            string szKey = GetApplicationKey(HttpContext.Application, logicContext);

            RegKey oClientKey = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, szKey, RegistryHelper.RegSAM.Read);

            List<string> searchPaths = new List<string>();

            if (oClientKey != null)
            {
                string[] subKeys = oClientKey.GetSubKeyNames();

                foreach (string subKeyName in subKeys)
                {
                    // The previous subkey is closed before the next one is opened, so only one is
                    // held at a time.
                    if (oRegKey != null)
                    {
                        oRegKey.Close();
                    }

                    oRegKey = null;

                    oRegKey = oClientKey.OpenSubKey(subKeyName, RegistryHelper.RegSAM.Read);

                    object applicationPathObj = oRegKey.GetValue("ApplicationPath");

                    object enabledObj = oRegKey.GetValue("Enabled");

                    if (applicationPathObj != null)
                    {
                        szRegistryApplicationPath = applicationPathObj.ToString();
                    }

                    if (enabledObj != null)
                    {
                        // int.Parse throws if Enabled holds anything other than an integer string.
                        iEnabled = int.Parse(enabledObj.ToString());
                    }

                    // The path and enabled variables carry values over from earlier subkeys, so
                    // the null checks on this subkey's own values stop stale values from adding an
                    // entry.
                    if (applicationPathObj != null && iEnabled == 1 && enabledObj != null)
                    {
                        searchPaths.Add(szRegistryApplicationPath);
                    }
                }
            }

            return searchPaths;
        }

        /// <summary>
        /// In case of IIS 6.0 - virtual directory you need to use path wprm Request.ApplicationPath as a site identification
        /// </summary>
        /// <param name="oRequest"></param>
        /// <returns></returns>
        public static string GetSiteIdentification(HttpRequest oRequest)
        {
            string szId = null;

            // INSTANCE_ID is the IIS site number of the request.
            szId = oRequest.ServerVariables["INSTANCE_ID"];

            string szApplicationPath = oRequest.ApplicationPath;

            // A root application path "/" becomes empty once the slash is removed, so the id is
            // then just the instance number, for example "1".
            if (szApplicationPath.Length > 0)
            {
                if(szApplicationPath[0] == '/')
                {
                    szApplicationPath = szApplicationPath.Substring(1);
                }
            }

            if (!string.IsNullOrEmpty(szApplicationPath))
            {
                // Example: instance 1 with application path "/gartano" gives "1:gartano".
                szId = (szId + ":" + szApplicationPath);
            }

            return szId;
        }

        public static string EncodeDocumentFileName(string szFileName)
        {
            // Characters that Windows forbids in file names become underscores, so "a:b?.txt"
            // becomes "a_b_.txt".
            szFileName = szFileName.Replace(":", "_");
            szFileName = szFileName.Replace("\\", "_");
            szFileName = szFileName.Replace("/", "_");
            szFileName = szFileName.Replace("*", "_");
            szFileName = szFileName.Replace("?", "_");
            szFileName = szFileName.Replace("<", "_");
            szFileName = szFileName.Replace(">", "_");
            szFileName = szFileName.Replace("|", "_");

            if (HttpContext.Current.Request.Browser.Browser == "IE")
            {
                // This applies only when the browser name is exactly "IE": the name is
                // percent-encoded and any '+' left is then turned into a space.
                szFileName = Uri.EscapeDataString(szFileName);
                szFileName = szFileName.Replace("+", " ");
            }
                
            return szFileName;

        }
        
        /// <summary>
        /// Finds vault from request. Vault is specified using request parameter "vault" 
        /// which can be name or GUID of the vault, or using request parameter "vaultid".
        /// </summary>
        /// <param name="lc"></param>
        public static string GetVaultGUID(LogicContext lc, HttpRequest Request)
        {
            // The "vault" value is returned unchanged, whether it holds a name or a GUID, and
            // takes precedence over "vaultid".
            String szVaultGUID = Request["vault"];

            if (!String.IsNullOrEmpty(szVaultGUID))
                return szVaultGUID;

            int vaultid = -1;

            // A missing or non-numeric vaultid, or one equal to -1, gives null.
            if (int.TryParse(Request["vaultid"], out vaultid) && vaultid != -1)
            {
                return lc.Options.GetVaultWithID(vaultid);
            }
            return null;
        }

        /// <summary>
        /// Finds vault from request and return a loggedin vault object or null if the vault from any reason is not accessible 
        /// or login is needed to be redirected
        /// </summary>
        /// <param name="lc"></param>
        public static Vault GetVault(LogicContext lc, HttpRequest Request, HttpResponse Response, bool allowRedirect)
        {
            // Fallback order: request parameters, then the vault already logged on, then the
            // configured auto-login vault.
            string vaultID = GetVaultGUID(lc, Request);

            if (string.IsNullOrEmpty(vaultID))
            {
                if (lc.IsLoggedOnToVault)
                {
                    vaultID = lc.Vault.GetGUID();
                }
                else
                {
                    vaultID = lc.Options.AutoLoginVault;
                }
            }

            if (string.IsNullOrEmpty(vaultID))
            {
                if (allowRedirect)
                {
                    string redirParams = Helper.GetRedirectableParamsForURL(Request, false);
                    lc.LogOut(true);
                    // Response.Redirect with endResponse true ends the request by throwing
                    // ThreadAbortException, so when allowRedirect is set the lines after it do not
                    // run. When allowRedirect is false and no vault is known, the method returns
                    // lc.Vault instead.
                    Helper.Redirect(Response, "~/login.aspx", redirParams, true);
                }
            }

            if (string.IsNullOrEmpty(vaultID))
            {
                return lc.Vault;
            }



            // When the requested GUID matches the vault already logged on, it is reused and no new
            // login happens.
            if (lc.IsLoggedOnToVault && Helper.CompareGUIDs(lc.Vault.GetGUID(), vaultID))
            {
                // Vault is already loggedon
                return lc.Vault;
            }

            // Find matching vault

            VaultOnServer vaultFound = null;
            CyviRelServerApplication autoLoginApplication = null;

            if (lc.IsLoggedOnToApplication)
            {
                // The current application connection is searched first; the auto-login connection
                // below is tried only if this finds nothing.
                foreach (VaultOnServer vault in lc.CyviRelApplication.GetVaults())
                {
                    if (Helper.CompareGUIDs(vaultID, vault.GUID))
                    {
                        vaultFound = vault;
                        break;
                    }
                }
            }

            // Auto-login is tried only when both a username and a password are configured, and the
            // Windows flag chooses between the two authentication types.
            if (vaultFound == null && !string.IsNullOrEmpty(lc.Options.AutoLoginUsername) && !string.IsNullOrEmpty(lc.Options.AutoLoginPassword))
            {
                autoLoginApplication = new CyviRelServerApplicationClass();

                autoLoginApplication.Connect(
                        lc.Options.AutoLoginWindowsUser ? MFAuthType.MFAuthTypeSpecificWindowsUser : MFAuthType.MFAuthTypeSpecificCyviRelUser,
                        lc.Options.AutoLoginUsername,
                        lc.Options.AutoLoginPassword,
                        lc.Options.AutoLoginDomain,
                        lc.Options.ProtocolSequence,
                        lc.Options.Server,
                        lc.Options.Endpoint,
                        "CYVIREL WWW",
                        true);

                foreach (VaultOnServer vault in autoLoginApplication.GetVaults())
                {
                    if (Helper.CompareGUIDs(vaultID, vault.GUID))
                    {
                        vaultFound = vault;
                        break;
                    }
                }
            }

            // Login to vault if it's found
            if (vaultFound != null)
            {
                // The login goes through the connection that found the vault; after that the
                // temporary auto-login connection is disconnected.
                Vault res = vaultFound.LogIn();
                if (autoLoginApplication != null)
                {
                    autoLoginApplication.Disconnect();
                    autoLoginApplication = null;
                }
                return res;
            }
            else
            {
                if (allowRedirect)
                {
                    string redirParams = Helper.GetRedirectableParamsForURL(Request, false);
                    lc.LogOut(true);
                    Helper.Redirect(Response, "~/login.aspx", redirParams, true);
                }
                // A vault that cannot be found ends with a redirect to login when allowed, and
                // otherwise with UnauthorizedAccessException.
                throw new UnauthorizedAccessException();
            }
        }

        public static string PathAppendSlash(string path)
        {
            // A null path throws on EndsWith.
            if (!path.EndsWith("/"))
            {
                path += '/';
            }
            return path;
        }

        public static ObjID ParseObjIDFromRequest(HttpRequest Request)
        {
            int objType = 0;

            if (!string.IsNullOrEmpty(Request["objtype"]))
            {
                String szObjectType = Request["objtype"];

                // A non-numeric objtype falls back to 0, the same as when it is missing.
                if (!Int32.TryParse(szObjectType, out objType))
                {
                    objType = 0;
                }
            }

            int iDocID = 0;

            if (!string.IsNullOrEmpty(Request["docid"]))
            {
                String szObjectid = Request["docid"];

                if (!Int32.TryParse(szObjectid, out iDocID))
                {
                    iDocID = 0;
                }
            }

            ObjID objectId = null;

            // A missing, zero or non-numeric docid gives null, while objtype defaults to 0; for
            // example "docid=12" alone gives type 0 and id 12.
            if (iDocID != 0)
            {


                objectId = new ObjID();
                objectId.SetIDs(objType, iDocID);
            }

            return objectId;
        }

        /// <summary>
        /// parses vault GUID from request
        /// </summary>
        /// <param name="Request"></param>
        /// <param name="lc"></param>
        /// <returns>vault GUID</returns>
        public static string ParseVaultGUIDFromRequest(HttpRequest Request, LogicContext lc)
        {
            // Returns an empty string rather than null when neither parameter is usable, and
            // unlike GetVaultGUID it does not treat vaultid -1 as unset.
            string vault = "";

            if (!string.IsNullOrEmpty(Request["vault"]))
            {
                vault = Request["vault"];
            }
            else if (!string.IsNullOrEmpty(Request["vaultid"]))
            {
                int vaultID = -1;
                if (int.TryParse(Request["vaultid"], out vaultID))
                    vault = lc.Options.GetVaultWithID(vaultID);
            }

            return vault;
        }

        public static string GetRedirectableParamsForURL(HttpRequest Request, IList<String> excludeList, bool htmlEncode)
        {
            string urlParams = "";
            string param = "";
            string value;
            // With vault=A and fileid=7 set, the result is "vault=A&fileid=7" with no leading
            // separator.
            foreach (string aParam in REDIRECTABLE_PARAMETERS)
            {
                if (!excludeList.Contains(aParam))
                {
                    value = Request[aParam];
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (!String.IsNullOrEmpty(param))
                        {
                            // param is reset to "&" for each entry after the first, so the
                            // separator goes only between entries.
                            param = "&";
                        }
                        if (htmlEncode)
                            value = HttpUtility.HtmlEncode(value);
                        param += aParam + "=" + value;
                        urlParams += param;
                    }
                }
            }
            return urlParams;
        }

        public static string GetRedirectableParamsForURL(HttpRequest Request, bool htmlEncode)
        {
            IList<String> excludeList = new List<String>();
            // An empty exclude list keeps every parameter in REDIRECTABLE_PARAMETERS.
            return GetRedirectableParamsForURL(Request, excludeList, htmlEncode);
        }

        public static string GetInstallDir(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                // The message string is passed as ArgumentNullException's parameter name argument.
                throw new ArgumentNullException("CyviRel version was not specified.");
            }

            string installPath = @"SOFTWARE\Motive\CyviRel\" + version;

            string szInstallPath = "";

            // The using block disposes the key on every path, including the throws inside it.
            using (RegKey oRegKey = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, installPath, RegistryHelper.RegSAM.Read))
            {
                if (oRegKey == null)
                {
                    throw new Exception("Unable to read the registry key: '" + installPath + "'");
                }

                // A missing InstallDir value is read as an empty string and leads to the exception
                // below.
                szInstallPath = oRegKey.GetValue("InstallDir", "").ToString();

                if (string.IsNullOrEmpty(szInstallPath))
                {
                    throw new Exception("CyviRel installation directory was not found.");
                }
            }
            return szInstallPath;
        }

        public static string PathAppendBacklash(string szSource)
        {
            if (szSource == null)
            {
                throw new SystemException();
            }

            if (string.IsNullOrEmpty(szSource))
            {
                // Only empty strings reach this check, since null is already rejected above.
                throw new SystemException();
            }

            if (!szSource.EndsWith("\\"))
            {
                szSource += "\\";
            }

            return szSource;
        }

        /// <summary>
        /// This function could be used to redirect to new page.
        /// </summary>
        /// <param name="Response"></param>
        /// <param name="site">is the URL (for example: default.aspx). Please note that this is relative URL. Do not include
        /// any parameters to this string. Instead, use the redirectParams parameter to include them.</param>
        /// <param name="redirectParams">is the parameter string. All parameters must be escaped using HttpUtility.UrlEncode().
        /// Using this parameter, most of the commonly used parameters can be included. Pass empty string or null if no
        /// parameters are to be passed.</param>
        /// <param name="forceRecompile">should this redirect be forced to cause the URL to get recompiled</param>
        public static void Redirect(HttpResponse Response, string site, string redirectParams, bool forceRecompile)
        {
            if (forceRecompile && String.IsNullOrEmpty(redirectParams))
            {
                // This we insert new URL parameters use them to make sure the URL is really different and as such will
                // not reuse the cache
                redirectParams = "redirect=" + System.DateTime.Now.Ticks;
            }
            else if (forceRecompile && !String.IsNullOrEmpty(redirectParams))
            {
                // The current tick count is appended as an extra redirect parameter, so each
                // forced redirect URL is distinct.
                redirectParams = redirectParams + "&redirect=" + System.DateTime.Now.Ticks;
            }
            string url = site;
            if (!String.IsNullOrEmpty(redirectParams))
            {
                // When there are no parameters, the URL is just the site with no '?'.
                url += '?' + redirectParams;
            }
            // Finally redirect.
            Response.Redirect(url, true);
        }

        #region OBJECT PROPERTIES
        public static string getViewPrefix(MFDataType dataType)
        {
            string viewPrefix = string.Empty;
            // Each listed data type maps to a one-letter prefix; any data type not listed gives an
            // empty string.
            switch (dataType)
            {
                case MFDataType.MFDatatypeText:
                    viewPrefix = "T";
                    break;
                case MFDataType.MFDatatypeBoolean:
                    viewPrefix = "B";
                    break;
                case MFDataType.MFDatatypeMultiLineText:
                    viewPrefix = "M";
                    break;
                case MFDataType.MFDatatypeLookup:
                    viewPrefix = "L";
                    break;
                case MFDataType.MFDatatypeMultiSelectLookup:
                    viewPrefix = "S";
                    break;
                case MFDataType.MFDatatypeDate:
                    viewPrefix = "D";
                    break;
                case MFDataType.MFDatatypeTime:
                    viewPrefix = "C";
                    break;
                case MFDataType.MFDatatypeInteger:
                    viewPrefix = "I";
                    break;
                case MFDataType.MFDatatypeInteger64:
                    viewPrefix = "O";
                    break;
                case MFDataType.MFDatatypeFloating:
                    viewPrefix = "R";
                    break;
                case MFDataType.MFDatatypeFILETIME:
                    viewPrefix = "E";
                    break;
                case MFDataType.MFDatatypeTimestamp:
                    viewPrefix = "P";
                    break;
            }
            return viewPrefix;
        }

        public static string getViewPrefix(FolderContentItem folderContentItem)
        {
            string viewPrefix = string.Empty;
            // Traditional folders get "Y", property folders use their data type's prefix, and
            // other folder item types give an empty string.
            if (folderContentItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeTraditionalFolder)
            {
                viewPrefix = "Y";
            }
            else if (folderContentItem.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypePropertyFolder)
            {
                MFDataType dataType = folderContentItem.PropertyFolder.DataType;
                viewPrefix = getViewPrefix(dataType);
            }
            return viewPrefix;
        }
        #endregion

        public static string Base64ToBase64Uri(string b64)
        {
            // Makes base64 URL-safe and drops padding; for example "ab+/==" becomes "ab-_".
            return b64.Replace('+', '-').Replace('/', '_').Replace("=", "");
        }

        public static string Base64UriToBase64(string b64uri)
        {
            // A URL-encoded '=' ("%3D") is removed along with any literal padding characters.
            string base64 = b64uri.Replace('-', '+').Replace('_', '/').Replace("%3D", "");

            // Padding is restored from the length: 22 characters give mod4 = 2, so "==" is added,
            // while a length divisible by 4 gives 4 and adds nothing.
            int mod4 = 4 - base64.Length % 4;

            if (mod4 < 4)
            {
                base64 += new string('=', mod4);
            }

            return base64;
        }

        public static string GetRequestParameter(HttpContext context, string headerName, string queryName)
        {
            // The header wins over the query value, and only a missing (null) header falls back to
            // the query, so an empty header is returned as it is.
            string result = context.Request.Headers[headerName];
            if (result == null)
                result = context.Request[queryName];
            return result;
        }
        /// <summary>
        /// This reads HttpContext.Current, so it is only meaningful while a request is being
        /// handled.
        /// </summary>
        public static bool GARTANOCompatibility
        {
            get
            {
                // True when the comma-separated extensions list contains "gartano",
                // case-insensitively; a missing value counts as empty.
                bool res = (GetRequestParameter(HttpContext.Current, "X-Extensions", "extensions") ?? "").ToLower().Split(',').Contains("gartano");
                return res;
            }
        }

        public static string GetFilePath(string filePath, string path)
        {
            // Takes the last segment after '\' or '/' and keeps the text before its first dot; for
            // example "C:\a\report.v1.pdf" with "x" gives "report/x".
            string[] splitted = filePath.Split('\\', '/');
            string fileName = splitted[splitted.Length - 1];
            string[] splittedFileName = fileName.Split('.');
            string replaced = splittedFileName[0] + '/' + path;
            return replaced;
        }

        public static string GetFileNameFromPath(string path)
        {
            // A path with no '/' is returned whole.
            string[] splitted = path.Split('/');
            string fileName = splitted[splitted.Length - 1];
            return fileName;
        }

        public static string GetAbsolutePath(string path)
        {
            // Relative paths are resolved against the application's physical directory, and rooted
            // paths are returned unchanged.
            if (!Path.IsPathRooted(path))
            {
                return Path.Combine(System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath, path);
            }
            return path;
        }
    }
}
