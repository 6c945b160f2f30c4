/*
 * Prepares the values the login page uses: script minification, redirect parameters with and
 * without the vault, the requested vault, the target after login and any error. The target is
 * openfile.aspx when a docid is present, else a same-server url parameter, else Default.aspx. With
 * error=true the page reads the LastError that Global.Application_Error stored in the session.
 * After load, automatic Windows sign-in sends the user on to WindowsLogin.aspx.
 */
using CyviRel.Web.Resources;
using PRIVITOR.Utils;
using PRIVITOR;
using System;
using System.Configuration;
using Newtonsoft.Json;
using MivaLia;
using System.Web.UI;
using System.Web;
using System.Collections.Generic;
using CyviRel.Web.Service.Structs.Input;
namespace GARTANO
{
    public partial class login : System.Web.UI.Page
    {
        public string redirectToOpenfile = "";
        public string paramsForRedirect = "";
        public string targetVault = "";
        public string targetSiteAfterLogin = "";
        public string paramsForRedirectWithoutVault = "";
        public string showError = "";
        public string errorMessage = "";
        public string errorStack = "";
        public bool minified;
        public LogicContext LogicContext;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A minifiedJs request value overrides the Minified setting, but only when it is
            // exactly true or false.
            minified = ConfigurationManager.AppSettings["Minified"] == "true";
            string reqMin = Request["minifiedJs"];
            if (reqMin == "true")
                minified = true;
            else if (reqMin == "false")
                minified = false;

            Response.AppendHeader("X-UA-Compatible", "IE=9,requiresActiveX=true");
            // Should the login page forward to the openfile.aspx page (have a docid defined)
            bool openFilePage = !string.IsNullOrEmpty(Request["docid"]);
            paramsForRedirect = Helper.GetRedirectableParamsForURL(Request, true );
            //Get all params without vault parameters 
            IList<String> specialParams = new List<String>();
            specialParams.Add("vault");
            specialParams.Add("vaultid");
            // This is the same parameter list as paramsForRedirect, with vault and vaultid left
            // out.
            paramsForRedirectWithoutVault = Helper.GetRedirectableParamsForURL(Request, specialParams, true );
            LogicContext = LogicContext.Acquire(this.Context);
            // Client wants to redirect different source with user name and password login form
            targetVault = Server.HtmlEncode(Helper.ParseVaultGUIDFromRequest(Request, LogicContext));

            if (openFilePage)
            {
                targetSiteAfterLogin = "openfile.aspx?" + paramsForRedirect;
                redirectToOpenfile = "true";
            }
            else
            {
                if (Request.QueryString["url"] != null && IsLocalUrl(Request.QueryString["url"]))
                {
                    // Everything after the first & in the raw query is kept and appended to url,
                    // whatever the first pair is. For example, url=a.aspx&x=1&y=2 gives
                    // a.aspx?x=1&y=2. With no & in the query, url is used alone.
                    String newQuery = Request.QueryString.ToString();
                    if (newQuery.Contains("&"))
                    {
                        String[] split = newQuery.Split('&');
                        String newQuery2 = "";
                        for (int i = 1; i <= split.Length - 1; i++)
                        {
                            newQuery2 = newQuery2 + split[i];
                            if (i != split.Length - 1)
                            {
                                newQuery2 = newQuery2 + "&";                            
                            }
                        }
                        targetSiteAfterLogin = Request.QueryString["url"] + "?" + newQuery2;
                    }
                    else
                    {
                        targetSiteAfterLogin = Request.QueryString["url"];                    
                    }
                }
                else
                {
                    targetSiteAfterLogin = "Default.aspx";
                }
                redirectToOpenfile = "false";
            }

            // Is this the error page (have error=true in query parameters)?
            if (Request["error"] == "true")
            {
                Exception errEx = LogicContext.Session["LastError"] as Exception;

                // Only a WebAccessException's own message is shown, HTML-encoded; any other error,
                // or none, gets the generic internal server error text.
                if (errEx != null && errEx is WebAccessException)
                {
                    WebAccessException masEx = (WebAccessException)errEx;
                    errorMessage = HttpUtility.HtmlEncode(masEx.Message);
                }
                else
                {
                    errorMessage = I18n.GetString("Alerts.InternalServerError");
                }

                // Use JSON serializer to make a JSON string of the server stack trace that
                // can be quickly put within a JavaScript string literal.
                if (errEx != null)
                {
                    // CRLF pairs are replaced first; JsonConvert.ToString then quotes and escapes
                    // the whole trace as one JSON string.
                    errorStack = JsonConvert.ToString(errEx.ToString().Replace("\r\n", "\\n"));
                }

                showError = "true";
                // The error view is kept out of server and browser caches, so a later visit does
                // not show it again.
                Response.Cache.SetNoServerCaching();
                Response.Cache.SetNoStore();
            }
            else
            {
                showError = "false";
            }
        }

        /// <summary>
        /// Same check as in WindowsLogin: the url must resolve to this request's scheme and server.
        /// </summary>
        private bool IsLocalUrl(string url)
        {
            Uri target;
            if (!Uri.TryCreate(Request.Url, url, out target))
            {
                return false;
            }
            return Uri.Compare(target, Request.Url, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        protected void Page_LoadComplete(object sender, EventArgs e)
        {
            // With WindowsSSO set to UseAutomatically, the user goes on to WindowsLogin.aspx with
            // the same query string. A redirectToLoginPage or target parameter keeps the user on
            // this page.
            string redirectToLoginPage = Request.QueryString["redirectToLoginPage"];
            // User might have clicked link for SSO Config dialog.
            // If this is not allowed, just redirect to current page.
            if (this.LogicContext.Settings.SystemLevel.WindowsSSO == "UseAutomatically" && redirectToLoginPage == null)
            {
                string querytarget = Request.QueryString["target"];
                if (querytarget == null)
                {
                    if (Request.QueryString.Count > 0)
                    {
                        Response.Redirect("WindowsLogin.aspx?" + Request.QueryString);
                    }
                    else
                    {
                        Response.Redirect("WindowsLogin.aspx");
                    }                   
                }
            }
        }
    }
}
