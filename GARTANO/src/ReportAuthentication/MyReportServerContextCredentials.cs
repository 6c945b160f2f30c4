/*
 * Supplies report-server credentials taken directly from the current session. Impersonation uses
 * the current Windows identity, and network credentials come from the session's authentication
 * token on every call. Forms credentials are never supplied.
 */
using System;
using Microsoft.Reporting.WebForms;
using System.Net;
using System.Web;
using System.Security.Principal;

namespace GARTANO.ReportAuthentication
{
    [Serializable]
    public sealed class MyReportServerContextCredentials : IReportServerCredentials
    {

        public WindowsIdentity ImpersonationUser
        {
            get
            {
                return System.Security.Principal.WindowsIdentity.GetCurrent(); //if WindowsIdentity-Authentication
            }
        }

        public ICredentials NetworkCredentials
        {
            get
            {
                MivaLia.LogicContext lc = null;
                lc = MivaLia.LogicContext.Acquire(HttpContext.Current);
                // The user name is looked up for the token's own authentication type.
                String username = lc.AuthenticationToken.GetUsername(lc.AuthenticationToken.GetMFAuthType());
                String password =lc.AuthenticationToken.Password;
                String domain = lc.AuthenticationToken.Domain;
                return new NetworkCredential(username, password, domain);
            }
        }

        public bool GetFormsCredentials(out Cookie authCookie, out string
userName, out string password, out string authority)
        {   
            authCookie = null;
            userName = null;
            password = null;
            authority = null;
            return false;
        }
    }
}
