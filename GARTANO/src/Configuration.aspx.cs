/*
 * Decides whether the configuration page's caller is allowed in and ends sessions that are not.
 * Page_Load must run first, because every other method reads LogicContext. IsInSubnet compares the
 * caller's address with the configured IpRange, CheckForSystemAdministrator tests the signed-in
 * account's server roles, and LogoutInvalidSession deletes the session and sends the browser back
 * to the login page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Net;
using CyviRelAPI;
 
namespace GARTANO
{
    public class Configuration : System.Web.UI.Page
    {

        /// <summary>
        /// Holds information about the current CyviRel session and
        /// provides common operations that we may want to use.
        /// </summary>
        public MivaLia.LogicContext LogicContext;

        protected bool IsSystemAdministrator;

        protected void Page_Load(object sender, EventArgs e)
        {
            LogicContext = MivaLia.LogicContext.Acquire(Context);
        }

        protected bool IsInSubnet()
        {
            bool isInSubNet = false;

            // get ip range from configuration file
            if (String.IsNullOrEmpty(LogicContext.Settings.SystemLevel.IpRange))
            {
                // No configured range means no address restriction, so every caller passes.
                isInSubNet = true;
            }
            else
            {
                string ipRange = LogicContext.Settings.SystemLevel.IpRange;
                string currentIp = HttpContext.Current.Request.UserHostAddress;

                try
                {
                    string[] parts = ipRange.Split('/');

                    // The range must be "address/prefix"; anything else, or any parse failure
                    // caught below, denies access.
                    if (parts.Length == 2)
                    {
                        int ipNetwork = BitConverter.ToInt32(IPAddress.Parse(parts[0]).GetAddressBytes(), 0);
                        int ipCurrent = BitConverter.ToInt32(IPAddress.Parse(currentIp).GetAddressBytes(), 0);
                        // The shifted value keeps the top prefix bits in host order, for example
                        // /24 gives -1 << 8. HostToNetworkOrder then puts those bits in the same
                        // byte positions as the address bytes read by BitConverter, so the masked
                        // network part is compared byte for byte.
                        int mask = IPAddress.HostToNetworkOrder(-1 << (32 - int.Parse(parts[1])));

                        isInSubNet = (ipNetwork & mask) == (ipCurrent & mask);
                    }
                    else
                    {
                        isInSubNet = false;
                    }
                }
                catch
                {
                    isInSubNet = false;
                }
            }

            return isInSubNet;
        }

        protected bool CheckForSystemAdministrator()
        {
            if (LogicContext.Vault != null)
            {
                LoginAccount currentUser = LogicContext.CyviRelApplication.LoginAccountOperations.GetLoginAccount(this.LogicContext.Vault.SessionInfo.AccountName);
                // Server roles are bit flags, so the administrator bit is tested by masking.
                return (currentUser.ServerRoles & MFServerRoles.MFServerRoleSystemAdministrator) == MFServerRoles.MFServerRoleSystemAdministrator;
            }
            return false; // we have a bigger problem.
        }

        protected void LogoutInvalidSession(bool isNonAdmin)
        {
            string result = string.Empty;
            PRIVITOR.RestHandlerFactory factory = new PRIVITOR.RestHandlerFactory();
            // Deletes the current session through the REST factory before redirecting.
            factory.GetObject("/session", "DELETE", Context, PRIVITOR.SerializedType.JSON);

            if(isNonAdmin)
                result = "login.aspx?target=config&error=NA";
            else
                result = "login.aspx?target=config";

            Response.Redirect(result);
        }

    }
}
