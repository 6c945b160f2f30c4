/*
 * On the first load only, points the page's report viewer at the server and report path named by
 * the "server" and "path" query values, and shows any failure as text in the error element. It
 * acquires the session's logic context, calls the vault's report access credential operation, and
 * attaches a fresh MFReportServerCredentials object to the viewer before choosing the report.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using System.Security.Principal;
using GARTANO.ReportAuthentication;
using CyviRelAPI;

namespace GARTANO
{
    public class Report : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;
        protected HtmlGenericControl error;
        protected ReportViewer ReportViewer1;

        /// <summary>
        /// Holds information about the current CyviRel session and
        /// provides common operations that we may want to use.
        /// </summary>
        public MivaLia.LogicContext LogicContext;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip all setup, so the viewer keeps whatever it was given on the first
            // load.
            if (!this.Page.IsPostBack)
            {
                try
                {


                    // Clears any earlier message so that only this load's outcome is shown.
                    error.InnerHtml = "";
                    string reportServerURL = Request.QueryString["server"];
                    string reportServerPath = Request.QueryString["path"];
                    ServerReport serverReport = ReportViewer1.ServerReport;


                    MivaLia.LogicContext lc = null;
                    lc = MivaLia.LogicContext.Acquire(HttpContext.Current);
                    lc.Vault.DataSetOperations.GetReportAccessCredentials();

                    MFReportServerCredentials reportServerCredentials = new MFReportServerCredentials();
                    ReportViewer1.ServerReport.ReportServerCredentials = reportServerCredentials;
                    
                    // Only the report server that the administrator set gets the vault's credentials.
                    if (string.IsNullOrEmpty(reportServerPath) || string.IsNullOrEmpty(reportServerURL)
                        || !string.Equals(reportServerURL.TrimEnd('/'), lc.Options.ReportServerURL.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
                    {
                        // A missing value, or a server that differs from the configured one beyond
                        // letter case and trailing slashes, leaves the viewer without a URL or
                        // path.
                        error.InnerHtml = "Invalid Server or ReportURL";
                    }
                    else
                    {
                        serverReport.ReportServerUrl = new Uri(reportServerURL);
                        serverReport.ReportPath = reportServerPath;
                    }
                    
                }
                catch (Exception ex)
                {
                    // Any exception, such as a null Vault or an invalid URL, is caught here and
                    // its message shown instead of the report.
                    error.InnerHtml = ex.Message;
                }
            }

        }
    }
}
