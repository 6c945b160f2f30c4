namespace PRIVITOR.RestFilters
{
    using System;
    using System.Web;
    using System.IO;
    using System.Collections.Generic;
    using CyviRelAPI;
    using PRIVITOR.Utils;
    using LogicContext = MivaLia.LogicContext;

    /// <summary>
    /// Filter which automatically logs on the user to CyviRel when the security level
    /// required by the method calls for it.
    /// </summary>
    public class AutoLoginFilter : IRestFilter
    {
        #region IRestFilter implementation

        /// <summary>
        /// Filters the request.
        /// </summary>
        /// <param name="methodInfo">The method info of request.</param>
        /// <param name="httpContext">The HTTP  context of request.</param>
        /// <param name="logicContext">The CyviRel logic context for request.</param>
        /// <param name="inputStream">Stream containing POST-method input.</param>
        public void Filter(RestMethodInfo methodInfo, HttpContext httpContext, LogicContext logicContext, ref Stream inputStream)
        {
            // Auto login is attempted for every request, and the required security level decides
            // how far it goes.
            SecurityFilter sf = new SecurityFilter();
            MethodSecurity level = sf.RequiredSecurity(methodInfo);

            TryPerformAutoLogin(level, logicContext);
        }
        #endregion

        #region Autolog

        /// <summary>
        /// Attempts to perform a login according to auto login configurations.
        /// </summary>
        /// <param name="level">Required security level.</param>
        /// <param name="logicContext">Current logic context to use for logging on.</param>
        /// <returns>True if auto login has been performed, false otherwise.</returns>
        public static bool TryPerformAutoLogin(MethodSecurity level, LogicContext logicContext)
        {
            bool success = false;

            try
            {
                // Public methods (None) never trigger an application login.
                if (level != MethodSecurity.None && !logicContext.IsLoggedOnToApplication)
                {
                    // Try to login for each method.
                    TryPerformApplicationLogin(logicContext);
                }

                // Make sure we got logged in before continue to vault login.
                if (!logicContext.IsLoggedOnToApplication)
                    return success;


                if (level == MethodSecurity.Vault)
                {
                    // A vault login is attempted when the vault object says it is logged out, or
                    // when the context has no vault login.
                    if (logicContext.Vault != null && !logicContext.Vault.LoggedIn ||
                        !logicContext.IsLoggedOnToVault)
                        success = TryPerformVaultLogin(logicContext);
                }
            }
            catch (Exception)
            {
                // Ignore all exceptions for one reason or another.
            }
            return success;
        }

        /// <summary>
        /// Try to perform the application login with the configured auto login credentials.
        /// </summary>
        /// <param name="logicContext">Logic context to log in with.</param>
        protected static void TryPerformApplicationLogin(LogicContext logicContext)
        {
            // Both a username and the enabled flag are needed; an empty password is passed on as
            // given.
            if (!String.IsNullOrEmpty(logicContext.Options.AutoLoginUsername) && logicContext.Options.IsAutoLoginEnabled)
            {
                MFAuthType authType = MFAuthType.MFAuthTypeSpecificCyviRelUser;
                if (logicContext.Options.AutoLoginWindowsUser)
                    authType = MFAuthType.MFAuthTypeSpecificWindowsUser;

                // Login changes shared session state and needs the writer lock; finally always
                // restores the reader lock, even when the login throws.
                logicContext.UpgradeToWriter();
                try
                {
                    logicContext.LogIn(new CyviRel.Web.Service.Structs.Input.Authentication(
                        logicContext.Options.AutoLoginUsername,
                        logicContext.Options.AutoLoginPassword,
                        logicContext.Options.AutoLoginDomain,
                        authType
                    ));
                }
                finally
                {
                    logicContext.DowngradeToReader();
                }
            }
        }

        /// <summary>
        /// Perform the automatic login into the configured vault.
        /// </summary>
        /// <param name="logicContext">Logic context for the initialization of configured auto-login.</param>
        protected static bool TryPerformVaultLogin(LogicContext logicContext)
        {
            bool success = false;

            if (!String.IsNullOrEmpty(logicContext.Options.AutoLoginVault) && logicContext.Options.IsAutoLoginEnabled)
            {
                // Populate information regarding the possible vaults.
                RestHandlerFactory f = new RestHandlerFactory();
                System.Web.HttpContext httpContext = System.Web.HttpContext.Current;
                // The vault list is fetched through the service's own route, so the vault must be
                // visible to the user who was just logged in.
                List<CyviRel.Web.Service.Structs.Vault> vaults = (List<CyviRel.Web.Service.Structs.Vault>)f.GetObject(
                    "/session/vaults", "GET", httpContext, SerializedType.JSON
                );

                // Check that the configured vault is available.
                bool validVault = false;
                foreach (CyviRel.Web.Service.Structs.Vault v in vaults)
                {
                    // The configured vault must match a GUID in that list exactly, including case.
                    if (v.GUID == logicContext.Options.AutoLoginVault)
                    {
                        validVault = true;
                        break;
                    }
                }

                // Do not change vault if the vault is not valid.
                if (!validVault)
                    return success;

                logicContext.UpgradeToWriter();
                try
                {
                    logicContext.LogInToVault(logicContext.Options.AutoLoginVault);
                    success = true;
                }
                finally
                {
                    logicContext.DowngradeToReader();
                }
            }
            return success;
        }

        #endregion
    }
}
