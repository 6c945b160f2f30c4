/*
 * Supplies report-server credentials for the current session's vault. It chooses Windows
 * impersonation, stored network credentials or forms credentials from the vault's report access
 * settings and the session's authentication type.
 */
using System;
using System.Net;
using Microsoft.Reporting.WebForms;
using CyviRelAPI;
using System.Security.Principal;
using System.Web;

namespace GARTANO.ReportAuthentication
{
    [Serializable]
    public sealed class MFReportServerCredentials : IReportServerCredentials
    {
        public WindowsIdentity ImpersonationUser
        {
            get
            {
                WindowsIdentity identity = null;
                MivaLia.LogicContext lc =  MivaLia.LogicContext.Acquire(HttpContext.Current);
                // The identity is only captured inside the impersonation scope, and only for
                // logged-on Windows users. In every other case this returns null.
                if (lc.VaultAuthenticationToken.GetMFAuthType() == MFAuthType.MFAuthTypeLoggedOnWindowsUser)
                    lc.WithImpersonation(() =>
                                         identity =
                                         WindowsIdentity.GetCurrent());
                return identity;
            }
        }

        public ICredentials NetworkCredentials
        {
            get
            {
                MivaLia.LogicContext lc = null;
                lc = MivaLia.LogicContext.Acquire(HttpContext.Current);
                ReportAccessCredentials creds = lc.Vault.DataSetOperations.GetReportAccessCredentials();
                // An external account returns no network credentials because GetFormsCredentials
                // supplies them instead.
                if (creds.ExtAccount)
                    return null;
                else if (creds.UserName.Length > 0)
                {
                    return new NetworkCredential(creds.UserName, creds.Password,
                                                  creds.Domain);

                }
                else if (creds.UserName.Trim().Length == 0 && lc.AuthenticationToken.GetMFAuthType() == MFAuthType.MFAuthTypeSpecificWindowsUser)
                {                    
                    string username = lc.AuthenticationToken.GetUsername(lc.AuthenticationToken.GetMFAuthType());
                    string password = lc.AuthenticationToken.Password;
                    string domain = lc.AuthenticationToken.Domain;
                    return new NetworkCredential(username, password, domain);
                }
                else
                    return null;
            }
        }

        public bool GetFormsCredentials(out Cookie authCookie, out string
userName, out string password, out string authority)
        {
            MivaLia.LogicContext lc = null;
            lc = MivaLia.LogicContext.Acquire(HttpContext.Current);
            ReportAccessCredentials creds = lc.Vault.DataSetOperations.GetReportAccessCredentials();
            authCookie = null;
            // The stored credentials are returned only for an external account. Otherwise false
            // tells the report viewer that forms authentication is not used.
            if (creds.ExtAccount == true)
            {
                userName = creds.UserName;
                password = creds.Password;
                authority = creds.Domain;
                return true;
            }
            else
            {
                userName = null;
                password = null;
                authority = null;
                return false;
            }
        }
    }
}
