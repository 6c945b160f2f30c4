/*
 * Signs a user in with their Windows identity and picks a vault. When Windows sign-in is set to
 * DefaultLogin, load stops with a message. Otherwise a vault named in the request is opened at
 * once; if there is none, the user signs in by SSO. No available vaults gives a message, one vault
 * is opened, and several become a list of links. Opening a vault redirects to a same-server url
 * parameter, to openfile.aspx for a named file, or to Default.aspx.
 */
using System;
using System.Web;
using System.Security.Principal;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.AccessControl;
using PRIVITOR;
using PRIVITOR.Utils;
using CyviRel.Web.Resources;
using MivaLia;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Web.Service.Structs.Input;
using CyviRelAPI;

namespace GARTANO
{
    public partial class WindowsLogin : System.Web.UI.Page
    {
        /// <summary>
        /// Field initializers run when the page object is built, so the identity cast needs the
        /// current user to be a Windows identity.
        /// </summary>
        public bool minified = ConfigurationManager.AppSettings["Minified"] == "true";
        public WindowsIdentity identity = (WindowsIdentity)HttpContext.Current.User.Identity;
        public string VaultList = "";
        public string InvalidVault = "";
        public LogicContext LogicContext;

        protected void Page_Load(object sender, EventArgs e)
        {
            LogicContext = LogicContext.Acquire(this.Context);

            if ( LogicContext.Settings.SystemLevel.WindowsSSO == "DefaultLogin" ) {
                InvalidVaultError.InnerText = I18n.GetString("Login.ErrorCurrentWindowsUserAuthenticationNotEnabled");
                return;
            }

            String specifiedVaultGuid;
            IEnumerable<VaultConnectionDetails> vaults;
            try
            {
                specifiedVaultGuid = Helper.GetVaultGUID(this.LogicContext, Request);
                if (!string.IsNullOrEmpty(specifiedVaultGuid))
                {
                    LoginToVaultAndRedirect(specifiedVaultGuid);
                    return;
                }

                //Sign in using windows authentication
                LogicContext.LogIn(new CyviRel.Web.Service.Structs.Input.Authentication() { AuthenticationType = "SSO" });

                //Get all available vaults
                vaults = LogicContext.AvailableVaults;
                // Null or empty means no vaults. Exactly one vault opens without asking, and two
                // or more fill VaultList with links.
                if (vaults == null || !vaults.Any())
                {
                    //No vaults for this user
                    VaultList = I18n.GetString("Login.NoVaultsForCurrentUser");
                }
                else if (vaults.Count() == 1)
                {
                    //Only one vault, so we can just log into it
                    LoginToVaultAndRedirect(vaults.First().Vault.GUID);
                }
                else
                {
                    //Get vaults and login
                    getVaultAndLogin(vaults);
                }
            }
            catch (Exception vaultEx)
            {
                //Invalid vault GUID
                InvalidVaultError.InnerText = vaultEx.ToString();
            }
        }

        private void LoginToVaultAndRedirect(String vaultGuid)
        {
            // The GUID is put into braces, e.g. " 1234-ab " becomes {1234-ab}; a GUID that already
            // has braces is left as it is.
            vaultGuid = vaultGuid.Trim();
            if (vaultGuid[0] != '{')
            {
                vaultGuid = '{' + vaultGuid;
            }
            if (vaultGuid[vaultGuid.Length - 1] != '}')
            {
                vaultGuid = vaultGuid + '}';
            }

            bool loginSuccess = false;
            try
            {
                LogicContext.LogInToVault(vaultGuid);
                loginSuccess = true;
            }
            catch (Exception)
            {
                // Every sign-in failure is reported as no login account, whatever the real cause.
                InvalidVaultError.InnerText = I18n.GetString("Login.NoLoginAccount");
            }

            if (loginSuccess)
            {
                //Logged in OK, so redirect to the openfile page, or open the vault
                String targetDocument = Request.QueryString["openfile"];

                if (string.IsNullOrEmpty(targetDocument)) //No file specified, so go to default page
                {
                    //Try to use url parameter
                    if (Request.QueryString["url"] != null && Request.QueryString["url"] != "default.aspx" && IsLocalUrl(Request.QueryString["url"]))
                    {
                        Response.Redirect(Request.QueryString["url"]);
                    }
                    else
                    {
                        Response.Redirect("Default.aspx");
                    }
                }
                else //A specific file, so go to open file page
                {
                    // openfile.aspx gets this request's redirectable parameters plus
                    // allowwindowslogin=false.
                    String newQuery = Helper.GetRedirectableParamsForURL(Request, false);
                    Response.Redirect("openfile.aspx?allowwindowslogin=false&" + newQuery);
                }
            }
        }

        private bool IsLocalUrl(string url)
        {
            Uri target;
            if (!Uri.TryCreate(Request.Url, url, out target))
            {
                return false;
            }
            // The url is resolved against the current request, so a relative path always matches.
            // An absolute url to another scheme, host or port returns false, as does text that
            // cannot be parsed. Case is ignored.
            return Uri.Compare(target, Request.Url, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        private void getVaultAndLogin(IEnumerable<VaultConnectionDetails> vaults)
        {
            VaultOnServer vault;

            //Get the vault, create the login URL for it and add it to the list
            foreach (VaultConnectionDetails vaultConDetails in vaults)
            {
                vault = vaultConDetails.Vault;
                //If url parameter
                if (Request.QueryString["url"] != null)
                {
                    // The url is URL-encoded for the query and then HTML-encoded for the
                    // attribute, and the GUID and name are HTML-encoded too. Each link reloads
                    // this page with a vault parameter.
                    VaultList += "<a href=\"?url=" + HttpUtility.HtmlEncode(HttpUtility.UrlEncode(Request.QueryString["url"])) + "&vault=" + HttpUtility.HtmlEncode(vault.GUID) + "\">" + HttpUtility.HtmlEncode(vault.Name) + "</a><br />";
                }
                else
                {
                    VaultList += "<a href=\"?vault=" + HttpUtility.HtmlEncode(vault.GUID) + "\">" + HttpUtility.HtmlEncode(vault.Name) + "</a><br />";
                }
            }
        }
    }
}
