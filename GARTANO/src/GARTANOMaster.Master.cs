using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PRIVITOR.HttpHandlers;
using GARTANO.js;
namespace GARTANO
{
    public class GARTANOMaster : System.Web.UI.MasterPage
    {       

        public int LayOut = 0;
        public bool TopMenu = true;
        public bool ShowBreadCrumb = true;
        public bool ShowApplet = true;
        public bool ShowTaskPane = true;
        public bool ShowNavigator = true;
        public bool ShowProperties = true;
        public bool PropertiesDialog = true;
        public bool SearchPane = true;

        /// <summary>
        /// Holds information about the current CyviRel session and
        /// provides common operations that we may want to use.
        /// </summary>
        private MivaLia.LogicContext LogicContext;

        protected HtmlInputHidden hdnUserName;
        protected HtmlInputHidden hdnDomain;
        protected HtmlInputHidden hdnCurrentUrl;
        protected ContentPlaceHolder MainContent;

        protected T ReadSettings<T>(string queryParameter, T defaultValue)
        {
            // Read the value from the query string.
            string result = this.Request[queryParameter];

            // If we got something, convert and return it.
            if (!String.IsNullOrEmpty(result))
            {
                try
                {
                    return (T)Convert.ChangeType(result, typeof(T));
                }
                catch { }
            }
            // Return the default.
            return defaultValue;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Acquire the current logic context.
            LogicContext = MivaLia.LogicContext.Acquire(Context);

            // If we aren't logged in, then check if we have authentication cookies
            // that we can log in with, or if auto-login is enabled. If not, then
            // redirect the request to the login page.
            if (LogicContext.Vault == null || !LogicContext.Vault.LoggedIn)
            {
                bool autoLogin = false;

                // Check for authentication cookies.
                if (Request.Cookies["gartano-username"] != null
                    && Request.Cookies["gartano-password"] != null
                    && Request.Cookies["gartano-vault"] != null)
                {
                    try
                    {
                        // Log in with the cookies.
                        LogicContext.LogIn(
                            new CyviRel.Web.Service.Structs.Input.Authentication
                            {
                                Username = HttpUtility.UrlDecode(Request.Cookies["gartano-username"].Value),
                                Password = HttpUtility.UrlDecode(Request.Cookies["gartano-password"].Value),
                                Domain = null,
                                AuthenticationType = "automatic" // legacy, normal, automatic, general
                            }
                            );
                        LogicContext.LogInToVault(HttpUtility.UrlDecode(Request.Cookies["gartano-vault"].Value));
                        autoLogin = true;
                    } 
                    catch {}
                }

                // Check for auto-login at the system level.
                if (LogicContext.Options.IsAutoLoginEnabled)
                {
                    // Try and log in to the default vault.
                    if (String.IsNullOrEmpty(LogicContext.Options.AutoLoginVault))
                    {
                        PRIVITOR.RestFilters.AutoLoginFilter.TryPerformAutoLogin(
                            PRIVITOR.RestFilters.MethodSecurity.None, LogicContext);
                    }
                    else
                    {
                        // Try and log in only to the vault(s) that are specified in configuration.
                        autoLogin = PRIVITOR.RestFilters.AutoLoginFilter.TryPerformAutoLogin(
                            PRIVITOR.RestFilters.MethodSecurity.Vault, LogicContext);
                    }

                    // The auto-login leaves this request holding the session's read lock; release it,
                    // or the session's next writer waits for it for ever.
                    if (LogicContext.SessionLock.IsReadLockHeld)
                        LogicContext.SessionLock.ExitReadLock();
                }

                // If auto-login failed, throw them back to the login page.
                if (!autoLogin)
                {
                    int segments = Request.Url.Segments.Length;

                    if (Request.QueryString.Count > 0)
                    {
                        string query = "";
                        foreach (string key in Request.QueryString)
                        {
                            string qValue = "";
                            string qKey = key.ToLower();

                            qValue = Request.QueryString[qKey];
                            query = query + "&" + qKey + "=" + qValue;
                         }
                        Server.Transfer("RedirectLogin.aspx?url=" + Request.Url.Segments[segments - 1] + query);
                    }
                    else
                    {
                        Server.Transfer("RedirectLogin.aspx?url=" + Request.Url.Segments[segments - 1]);
                    }

                    
                  
                }
            }

            SetConfigurationItems();
            Response.AppendHeader("X-UA-Compatible", "IE=9,requiresActiveX=true");
        }

        private void SetConfigurationItems()
        {

            this.LayOut = ReadSettings("LayOut", LogicContext.Settings.VaultLevel.LayOut);
            this.TopMenu = ReadSettings("Topmenu", LogicContext.Settings.VaultLevel.ShowTopMenu);
            this.ShowBreadCrumb = ReadSettings("Breadcrumb", LogicContext.Settings.VaultLevel.ShowBreadCrumb);
            this.PropertiesDialog = ReadSettings("Propertiesdialog", LogicContext.Settings.controls.ShowDocumentCard);

            this.LayOut = ReadSettings("LayOut", this.LayOut);
            this.TopMenu = ReadSettings("Topmenu", this.TopMenu);
            this.ShowBreadCrumb = ReadSettings("Breadcrumb", this.ShowBreadCrumb);
            this.PropertiesDialog = ReadSettings("Propertiesdialog", this.PropertiesDialog);

            this.ShowApplet = ReadSettings("Applet", this.ShowApplet);
            this.ShowProperties = ReadSettings("Propertiespane", this.ShowProperties);
            this.ShowTaskPane = ReadSettings("Taskpane", this.ShowTaskPane);
            this.SearchPane = ReadSettings("Searchpane", this.SearchPane);

        }


    }
}
