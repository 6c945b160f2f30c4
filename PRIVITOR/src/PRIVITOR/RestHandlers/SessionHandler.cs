using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Structs.Input;
using MivaLia;
using PRIVITOR.RestFilters;
using PRIVITOR.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using PRIVITOR;

/********************************************************************************************************
*   IMPORTANT: SessionHandler must be the first class in MFRestHandlers.dll file.                       *
*   This is not mandatory, but it makes sure that this class is loaded first from the dll,              *
*   so that it precedes the standard PRIVITOR SessionHandler                                                *
********************************************************************************************************/
namespace PRIVITOR.RestHandlers
{
    public class SessionHandler : RestHandler
    {
        #region CanUseMobileSite
        [RestMethod("/session/canusemobilesite")]
        [MethodSecurity(MethodSecurity.None)]
        public PrimitiveType<bool> CanUseMobileSite()
        {
            bool? canUse = LogicContext.CanUseMobileSite;
            if (!canUse.HasValue)
            {
                return null;
            }
            return canUse.Value;
        }
        #endregion
        #region ActivateMobileSiteUsage
        [RestMethod("/session/setusemobilesite", Method = "PUT", RequiresWriteLock = true)]
        [MethodSecurity(MethodSecurity.None)]
        public void ActivateMobileSiteUsage(string useMobileUsage)
        {
            LogicContext.CanUseMobileSite = Convert.ToBoolean(useMobileUsage);
        }
        #endregion

        /// <summary>
        /// Logout the current user and invalidate the current session.
        /// </summary>
        /// <returns>Always returns true.</returns>
        [RestMethod(
            "/session",
            Method = "DELETE",
            RequiresWriteLock = true
            )]
        [RestMethod(
            "/sessionws",
            Method = "DELETE",
            RequiresWriteLock = true
            )]
        public PrimitiveType<bool> LogOut()
        {
            LogicContext.CanUseMobileSite = null;
            LogicContext.LogOut(true);
            return true;
        }
        /// <summary>
        /// Clears the items in cache.
        /// </summary>
        [RestMethod(
        "/session/clearCache",
        Method = "PUT",
        RequiresWriteLock = true
        )]
        [MethodSecurity(MethodSecurity.Vault)]
        public void ClearItemsInCache()
        {
            LogicContext.SessionMaintainer.ClearItems();
        }

        /// <summary>
        /// Optimized for logoff request when window/browser close event happens.
        /// No CanUseMobileSite value is set, and no StuructureHandler instance
        /// is created (thus saving some resources).
        /// </summary>
        /// <returns>Always returns true.</returns>
        [RestMethod(
        "/session/logoutimmediatly",
        Method = "DELETE",
        RequiresWriteLock = true
        )]
        [MethodSecurity(MethodSecurity.None)]
        public PrimitiveType<bool> LogoutImmediatly()
        {
            LogicContext.LogOut(true);
            return true;
        }

        /// <summary>
        /// Determine if the user can log into the system, using the raw credentials. This method only determines if the credentials are
        /// correct.
        /// </summary>
        [MethodSecurity(MethodSecurity.None)]
        [RestMethod(
            "/session",
            Method = "PUT",
            RequiresWriteLock = true
            )]
        public Vault[] LogIn(
                Authentication body)
        {
            var settings = new MivaLia.Settings();
            var userpw = settings.SystemLevel.EncryptedPassword;
            var username = settings.SystemLevel.UserName;
            var options = new MivaLia.Options(LogicContext);

            // Login with the system PW, if the credentials are the used ones.
            if (username.Equals(body.Username) && options.IsAutoLoginEnabled
                && userpw.Equals(body.Password) && body.Password.Length > 0)
            {
                    body.Password = Security.Decrypt(userpw);
            }

            // Login to the CyviRel application server with the given credentials.
            LogicContext.LogIn(body);

            // Then try to enumerate the available vaults. If the credentials are invalid,
            // this method will throw an exception with a display-friendly representation of why
            // we could not enumerate the vaults.
            var vaultConnectionDetails = LogicContext.AvailableVaults.ToList<VaultConnectionDetails>();

            //If we didn't find any, record that.
            if (0 == vaultConnectionDetails.Count)
            {
                throw new AuthenticationFailedException();
            }
            else
            {
                if (LogicContext.ApplicationAuthenticationToken.authenticationType == Authentication.AuthType.Windows)
                {
                    //Vault logIn for windows auth performed here.
                }
                else
                {
                    //Vault LogIn is performed at CheckVaultAccess and SharePointApplication.Login
                }
            }

            // Let's convert the received collection of MivaLia.VaultConnectionDetails into structs:
            List<Vault> vaults = Vault.parseCollection(vaultConnectionDetails);

            // Let's filter out those vaults which we don't have access to:
            List<Vault> filteredVaults = new List<Vault>();

            foreach (Vault v in vaults)
            {
                MivaLia.Settings s = new StructureHandler().GetConfiguration(v.GUID);

                if (s.VaultLevel.EnableVaultAccess)
                {
                    filteredVaults.Add(v);
                }
            }

            //If we didn't find any, record that.
            if (0 == filteredVaults.Count)
            {
                throw new AuthenticationFailedException();
            }

            // Sort the returned response by the vault name.
            if (0 < filteredVaults.Count)
                filteredVaults.Sort();

            // Return the collection to the client.
            return filteredVaults.ToArray();
        }

        [RestMethod(
            "/session/getonlinevaults",
            Method = "GET"
            )]
        [MethodSecurity(MethodSecurity.Application)]
        public Vault[] GetOnlineVaults()
        {
            List<Vault> vaults = Vault.parseCollection(
                LogicContext.CyviRelApplication.GetOnlineVaults());

            // Lets filter out those vaults which we dont have access to:
            List<Vault> filteredVaults = new List<Vault>();

            foreach (Vault v in vaults)
            {
                MivaLia.Settings s = new StructureHandler().GetConfiguration(v.GUID);
                if (s.VaultLevel.EnableVaultAccess)
                {
                    filteredVaults.Add(v);
                }
            }

            // Sort the returned response by the vault name.
            if (null != filteredVaults && 0 < filteredVaults.Count)
                filteredVaults.Sort();
            return filteredVaults.ToArray();
        }

        /// <summary>
        /// Returns the vault currently logged in.
        /// </summary>
        [RestMethod(
            "/session/vault"
            )]
        [MethodSecurity(MethodSecurity.Application)]
        public Vault GetVault()
        {
            if (LogicContext.IsLoggedOnToVault)
            {
                return new Vault(LogicContext.Vault);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Performs a login to the specified vault with the provided credentials.
        /// </summary>
        [MethodSecurity(MethodSecurity.Application)]
        [RestMethod(
            "/session/vault",
            Method = "PUT",
            RequiresWriteLock = true
            )]
        public Vault LogIn(Vault vault)
        {
            // Find out the vault GUID.
            string vaultGuid = vault.GUID;
            if (string.IsNullOrEmpty(vaultGuid))
            {
                vaultGuid =
                    LogicContext.CyviRelApplication.GetVaults().Cast<CyviRelAPI.VaultOnServer>()
                        .Where(v => v.Name.ToLowerInvariant() == vault.Name.ToLowerInvariant())
                        .Select(v => v.GUID)
                        .FirstOrDefault();
            }

            // Login to the vault.
            LogicContext.LogInToVault(vaultGuid);

            // Reset these 'cache' objects.
            LogicContext.Session["ViewSettings"] = null;
            LogicContext.SessionMaintainer.ClearItems();

            // Return the vault to the caller so that they can see
            // the actual vault GUID which we logged into.
            return GetVault();
        }

        /// <summary>
        /// Checks if the user has access to the vault, with the provided credentials.
        /// </summary>
        [RestMethod(
            "/session/checkVaultAccess",
            Method = "PUT"
            )]
        public PrimitiveType<bool> CheckVaultAccess(
                Authentication auth)
        {
            string vaultGuid = auth.VaultGuid;
            CyviRelAPI.MFAuthType mfAuthType = auth.GetMFAuthType();
            // Login to the vault with given credentials
            // if there is no error the user has access to the vault.
            // then it should be silently logged off (LogOutSilent)
            try
            {
                CyviRelAPI.Vault vault = LogicContext.CyviRelApplication.LogInAsUserToVault(vaultGuid, null, mfAuthType, auth.Username, auth.Password, auth.Domain);
                vault.LogOutSilent();
            }
            catch
            {
                throw;
            }

            return true;
        }

        /// <summary>
        /// Checks if the user is already logged in to given vault.
        /// </summary>
        [RestMethod(
            "/session/(:guid)/vault",
            Method = "GET"
            )]
        [MethodSecurity(MethodSecurity.None)]
        public PrimitiveType<bool> IsLoggedInToVault(String guid)
        {
            bool retval = false;
            if (LogicContext.IsLoggedOnToVault && Helper.CompareGUIDs(LogicContext.Vault.GetGUID(), guid))
            {
                retval = true;
            }
            return retval;
        }

        [MethodSecurity(MethodSecurity.None)]
        [RestMethod(
            "/session/application",
            Method = "GET"
            )]
        public PrimitiveType<bool> IsLoggedInToApplication()
        {
            return (null != LogicContext) ? LogicContext.IsLoggedOnToApplication : false;
        }

        /// <summary>
        /// Returns the current user ID.
        /// </summary>
        [RestMethod(
            "/session/userid"
            )]
        public PrimitiveType<int> UserID()
        {
            return LogicContext.Vault.CurrentLoggedInUserID;
        }

        /// <summary>
        /// Determine the current user's ability to check in an object that he/she doesn't have the
        /// check out permissions for.
        /// </summary>
        [RestMethod(
            "/session/canforceundocheckout"
            )]
        public PrimitiveType<bool> CanForceUndoCheckout()
        {
            return LogicContext.Vault.SessionInfo.CanForceUndoCheckout;
        }

        /// <summary>
        /// Returns the GUID of the vault for the current logged in session.
        /// </summary>
        [RestMethod(
            "/session/vaultguid"
            )]
        public PrimitiveType<string> VaultGUID()
        {
            return LogicContext.Vault.GetGUID();
        }

        /// <summary>
        /// Returns the name of the current logged in user.
        /// </summary>
        [RestMethod(
            "/session/username"
            )]
        public string UserName()
        {
            int userid = LogicContext.Vault.CurrentLoggedInUserID;
            CyviRelAPI.ValueListItem usernameObj = LogicContext.Vault.ValueListItemOperations.
                GetValueListItemByID((int)CyviRelAPI.MFBuiltInValueList.MFBuiltInValueListUsers, userid);

            return usernameObj.Name;
        }

        /// <summary>
        /// Returns a list of the vaults that are currently online.
        /// Note that the "typename" property of the http result has been deprecated.
        /// </summary>
        [RestMethod(
            "/session/onlinevaults"
            )]
        [MethodSecurity(MethodSecurity.Application)]
        public List<Vault> OnlineVaultList()
        {
            List<Vault> vaults = Vault.parseCollection(LogicContext.CyviRelApplication.GetOnlineVaults());
            //Sorting the response by the vault name.
            vaults.Sort();
            return vaults;

        }

        /// <summary>
        /// Returns a list of the vaults that can be accessed with current administering restrictions
        /// Note that the "typename" property of the http result has been deprecated.
        /// </summary>
        [RestMethod(
            "/session/vaults"
            )]
        [MethodSecurity(MethodSecurity.Application)]
        public List<Vault> VaultList()
        {
            List<Vault> vaults = Vault.parseCollection(LogicContext.CyviRelApplication.GetOnlineVaults());

            // Lets filter out those vaults which we dont have access to:
            List<Vault> filteredVaults = new List<Vault>();

            foreach (Vault v in vaults)
            {
                MivaLia.Settings s = new StructureHandler().GetConfiguration(v.GUID);
                if (s.VaultLevel.EnableVaultAccess)
                {
                    filteredVaults.Add(v);
                }
            }

            // Sort the returned response by the vault name.
            if (null != filteredVaults && 0 < filteredVaults.Count)
                filteredVaults.Sort();
            return filteredVaults;
        }

        /// <summary>
        /// Returns the computer name currently used for actions in CyviRel.
        /// </summary>
        [RestMethod(
            "/session/computername"
            )]
        public PrimitiveType<string> ComputerName()
        {
            return LogicContext.Vault.SessionInfo.LocalComputerName;
        }

        /// <summary>
        /// Sets the computer name for the current session.
        /// </summary>
        /// <param name="name">The computer name for the current session.</param>
        [RestMethod(
            "/session/computername",
            Method = "PUT",
            RequiresWriteLock = true
            )]
        public PrimitiveType<string> SetComputerName(string name)
        {
            string guid = LogicContext.GUID;
            LogicContext.AuthenticationToken.ComputerName = name;
            LogicContext.LogIn(LogicContext.AuthenticationToken);
            if (null != guid)
                LogicContext.LogInToVault(guid);

            return LogicContext.Vault.SessionInfo.LocalComputerName;
        }

        /// <summary>
        /// Change the password of the current logged in user. Requires a login with low-level credentials.
        /// This method will throw an exception if change of password is not allowed.
        /// </summary>
        /// <param name="pw">Old and new password for the user.</param>
        [MethodSecurity(MethodSecurity.Application)]
        [RestMethod(
            "/session/password",
            Method = "PUT")]
        public void ChangePassword(
            PasswordChange pw)
        {
            if (LogicContext.Options.IsChangingPasswordAllowed)
            {
                LogicContext.Vault.ChangePassword(pw.OldPassword, pw.NewPassword);
            }
            else
            {
                string message = Helper.LoadResourceString(0, 26388, true);
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Get the public part of the RSA key used for passowrd encryption in JavaScript clients.
        /// Note this is DEPRECATED in favour of /server/publickey
        /// </summary>
        [RestMethod(
            "/session/publickey",
            Deprecated = true)]
        [MethodSecurity(MethodSecurity.None)]
        public PrimitiveType<string> PublicKey()
        {
            return Utils.RSAKeyManager.AccessKeyManager(LogicContext.Application).GetPublicKeyAsXML();
        }

        [RestMethod(
            "/server/publickey")]
        [MethodSecurity(MethodSecurity.None)]
        public PublicKey GetPublicKey()
        {
            return Utils.RSAKeyManager.AccessKeyManager(LogicContext.Application).GetPublicKey();
        }
        /// <summary>
        /// Sets the MAC key to be used with file transfers. Public key of the service needs
        /// to be used to encrypt the MAC.
        /// </summary>
        /// <param name="encryptedKey"></param>
        [RestMethod(
            "/session/filetransfermackey",
            Method = "PUT",
            RequiresWriteLock = true)]
        [RestMethod(
            "/session/mackey",
            Method = "PUT",
            RequiresWriteLock = true)]
        public PrimitiveType<string> FileTransferKey(string encryptedKey)
        {
            if (!LogicContext.IsLoggedOnToVault)
            {
                return encryptedKey;
            }
            // Decrypt the MAC key.
            var MACKey = Utils.RSAKeyManager.AccessKeyManager(LogicContext.Application).Decrypt(encryptedKey, false);

            LogicContext.SetFileTransferMACKey(MACKey);

            return encryptedKey;
        }

        /// <summary>
        /// Returns the session information for the current logged in session.
        /// </summary>
        /// <returns>The session info</returns>
        [RestMethod(
            "/session/sessioninfo")]
        public SessionInfo SessionInfo()
        {
            SessionInfo info = new SessionInfo(LogicContext.Vault.SessionInfo);
            return info;
        }


        /// <summary>
        /// Return the status of the CyviRel server connection.
        /// </summary>
        [RestMethod(
            "/server/status",
            Method = "GET"
            )]
        [RestMethod(
            "/session/serverconnectionstatus",
            Method = "GET"
            )]
        [MethodSecurity(MethodSecurity.None)]
        public StatusResponse IsServerConnectionPossible()
        {
            try
            {
                CyviRelAPI.CyviRelServerApplication mfApp = new CyviRelAPI.CyviRelServerApplicationClass();
                mfApp.TestConnectionToServer(LogicContext.Options.Server,
                    LogicContext.Options.Endpoint, LogicContext.Options.ProtocolSequence);
            }
            catch (Exception e)
            {
                HttpContext.Response.StatusCode = (int)System.Net.HttpStatusCode.ServiceUnavailable;
                return new StatusResponse(false, e.Message);
            }

            return new StatusResponse(true, "Test connection to server succeeded.");
        }

        /// <summary>
        /// Returns the site path for the current logged in session.
        /// </summary>
        /// <returns>The site path for the current logged in session.</returns>
        [RestMethod(
            "/session/sitepath"
            )]
        public PrimitiveType<string> SitePath()
        {
            var request = HttpContext.Request;
            string hostname = request.Url.Host;
            int port = request.Url.Port;
            string portString = (port == 80) ? "" : ":" + port;
            string path = request.ApplicationPath;

            string url = request.Url.Scheme + "://" + hostname + portString + path;
            // append slash at the end
            url = Helper.PathAppendSlash(url);

            return url;
        }

        /// <summary>
        /// Retrieves session information
        /// </summary>
        /// <returns>The session info</returns>
        [RestMethod(
            "/session",
            Method = "GET"
            )]
        public SessionInfo GetSessionInfo()
        {
            return new SessionInfo(LogicContext.Vault.SessionInfo);
        }

        /// <summary>
        /// Return the status of the CyviRel server connection.
        /// </summary>
        [MethodSecurity(MethodSecurity.None)]
        [RestMethod(
            "/session/status",
            Method = "GET"
            )]
        public StatusResponse GetServerStatus()
        {
            try
            {
                CyviRelAPI.CyviRelServerApplication mfApp = new CyviRelAPI.CyviRelServerApplicationClass();
                mfApp.TestConnectionToServer(LogicContext.Options.Server,
                    LogicContext.Options.Endpoint, LogicContext.Options.ProtocolSequence);
            }
            catch (Exception e)
            {
                return new StatusResponse(false, e.Message);
            }

            return new StatusResponse(true, "Test connection to server succeeded.");
        }

        /// <summary>
        /// Returns a list of the named vaults. Note that the
        /// "typename" property of the  result has been deprecated.
        /// </summary>
        /// <returns>The vault.</returns>
        [RestMethod(
            "/server/vaults",
            Method = "GET"
            )]
        [MethodSecurity(MethodSecurity.Application)]
        public Vault[] GetVaults()
        {
            bool online = Parser.ParseBoolean(GetParameter("online", "false"), "online");
            if (online)
                return GetOnlineVaults();

            List<Vault> allVaults = Vault.parseCollection(LogicContext.CyviRelApplication.GetVaults());

            // Lets filter out those vaults which we dont have access to:
            List<Vault> filteredVaults = new List<Vault>();

            foreach (Vault v in allVaults)
            {
                MivaLia.Settings s = new StructureHandler().GetConfiguration(v.GUID);
                if (s.VaultLevel.EnableVaultAccess)
                {
                    filteredVaults.Add(v);
                }
            }

            //Sorting the response by the vault name.
            if (null != filteredVaults && 0 < filteredVaults.Count)
                filteredVaults.Sort();

            return filteredVaults.ToArray();
        }

        /// <summary>
        /// Returns the authentication token used in the current session.
        /// </summary>
        [RestMethod(
            "/session/authenticationtoken",
            Method = "GET"
            )]
        [MethodSecurity(MethodSecurity.Application)]
        public PrimitiveType<string> GetAuthenticationToken()
        {
            if (LogicContext.VaultAuthenticationToken != null)
                return LogicContext.VaultAuthenticationToken.Encode();
            else if (LogicContext.ApplicationAuthenticationToken != null)
                return LogicContext.ApplicationAuthenticationToken.Encode();
            else if (LogicContext.AuthenticationToken != null)
                return LogicContext.AuthenticationToken.Encode();
            else
                return string.Empty;
        }

        /// <summary>
        /// Produces an authentication token from the given credentials
        /// </summary>
        /// <remarks>
        /// Avoids login to server or vault
        /// </remarks>
        [MethodSecurity(MethodSecurity.None)]
        [RestMethod(
            "/server/authenticationtokens",
            Method = "POST"
            )]
        public PrimitiveType<string> GetAuthenticationToken(
            Authentication auth)
        {
            return auth.Encode();
        }

        /// <summary>
        /// Tests if the vault is available in the current server, or locally if the server parameter is not given.
        /// If the onlineCheck parameter is set to true this method will also try to connect to the vault using
        /// the CyviRel Server. If false, the method only check if the vault can be found in the registry and that
        /// the vault location is available via SMB request.
        /// </summary>
        [RestMethod(
            "/server/vaults/(:guid)/status",
            Method = "GET"
            )]
        [MethodSecurity(MethodSecurity.None)]
        public StatusResponse TestVaultAvailability(String guid)
        {
            // We need this to be GUID, no other forms accepted.
            Guid vaultGuid = new Guid(guid);
            String stringGuid = vaultGuid.ToString("B");

            // Should we make a true online test.
            bool onlineCheck = bool.Parse(GetParameter("onlinecheck", "false"));

            // Create the application.
            CyviRelAPI.CyviRelServerApplication mfApp = new CyviRelAPI.CyviRelServerApplicationClass();

            // This will throw a generic exception if no vault is found.
            mfApp.TestVaultAvailability(stringGuid, onlineCheck, LogicContext.Options.Server,
                LogicContext.Options.Endpoint, LogicContext.Options.ProtocolSequence);

            return new StatusResponse(true, "Vault availability test succeeded in vault " + stringGuid);
        }

        /// <summary>
        /// Returns the version of CyviRel Server.
        /// </summary>
        [RestMethod(
            "/server/version",
            Method = "GET"
            )]
        [MethodSecurity(MethodSecurity.None)]
        public PrimitiveType<string> GetApiVersion()
        {
            CyviRelAPI.CyviRelServerApplication mfApp = new CyviRelAPI.CyviRelServerApplicationClass();
            CyviRelAPI.CyviRelVersion ver = mfApp.GetAPIVersion();
            return ver.Display;
        }

    }
}
