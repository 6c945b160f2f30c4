// Stands in for the report viewer control of the report server (Microsoft.Reporting.WebForms in
// Microsoft.ReportViewer.WebForms), which can't be had here, nor can its report server. Instead of
// the report, it renders which report it was asked for, from which server, with which credentials.
using System;
using System.Net;
using System.Security.Principal;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>The credentials the viewer uses with the report server.</summary>
    public interface IReportServerCredentials
    {
        WindowsIdentity ImpersonationUser { get; }
        ICredentials NetworkCredentials { get; }
        bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority);
    }

    /// <summary>A report on a report server.</summary>
    public class ServerReport
    {
        public Uri ReportServerUrl { get; set; }
        public string ReportPath { get; set; } = "";
        public IReportServerCredentials ReportServerCredentials { get; set; }
    }

    public class ReportViewer : WebControl
    {
        public ServerReport ServerReport { get; } = new ServerReport();

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

        /// <summary>Renders the report asked for, its server and the credentials kind, in the order
        /// the viewer tries them: forms credentials, network credentials, impersonation, none.</summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ServerReport.ReportServerUrl == null)
                return;
            writer.WriteEncodedText("Report " + ServerReport.ReportPath + " from " + ServerReport.ReportServerUrl + ", credentials: " + CredentialsKind(ServerReport.ReportServerCredentials));
        }

        private static string CredentialsKind(IReportServerCredentials credentials)
        {
            if (credentials == null)
                return "none";
            if (credentials.GetFormsCredentials(out Cookie cookie, out string userName, out string password, out string authority))
                return "forms, " + (string.IsNullOrEmpty(authority) ? "" : authority + "\\") + userName;
            var network = credentials.NetworkCredentials as NetworkCredential;
            if (network != null)
                return "network, " + (string.IsNullOrEmpty(network.Domain) ? "" : network.Domain + "\\") + network.UserName;
            WindowsIdentity user = credentials.ImpersonationUser;
            return user != null ? "impersonation, " + user.Name : "none";
        }
    }
}
