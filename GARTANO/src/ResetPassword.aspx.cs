/*
 * Lets a visitor ask the CyviRel server for a password reset by username or email address, sending
 * this page's address along with the request. Page_Load forwards any request whose query already
 * carries a username to NewPassword.aspx; otherwise it localizes the form. ResetPassword_Click
 * uses the LogicContext set in Page_Load, connects as the logged-on Windows user and sends the
 * request. On success it swaps the form for a confirmation that shows back only one of the entered
 * values.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PRIVITOR;
using CyviRelAPI;
using System.Reflection;
using MivaLia;
using CyviRel.Web.Resources;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARTANO
{
    public partial class ResetPassword : System.Web.UI.Page
    {
        public LogicContext LogicContext;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["username"] != null)
            {
                // The whole query string is passed on unchanged, so NewPassword.aspx sees the same
                // username and other parameters. The one-argument Redirect ends the response, so
                // the rest of Page_Load does not run on this path.
                Response.Redirect("NewPassword.aspx?" + Request.QueryString.ToString());
            }

            // This must be set here because Page_Load runs before postback event handlers, and
            // ResetPassword_Click reads its Options.
            LogicContext = LogicContext.Acquire(this.Context);

            // Set the field titles and instructions to the correct language
            litTitle.Text = I18n.GetString("PasswordReset.Title");
            litInstructions.Text = I18n.GetString("PasswordReset.Instructions");
            // The confirmation row stays hidden until a request succeeds.
            rowRequestSent.Visible = false;
            lblUsername.Text = I18n.GetString("PasswordReset.Username");
            litOr.Text = I18n.GetString("PasswordReset.Or");
            lblEmailAddress.Text = I18n.GetString("PasswordReset.EmailAddress");
            btnResetPassword.Text = I18n.GetString("PasswordReset.ResetPassword");
        }

        protected void ResetPassword_Click(object sender, EventArgs e)
        {
            // Clears the error and confirmation left by an earlier postback, so only this
            // attempt's outcome is shown.
            litError.Visible = false;
            rowRequestSent.Visible = false;

            // Get the url of this page, on the address that the administrator set for the application
            string url = new Uri(new Uri(LogicContext.Options.WebAddress), Request.Url.PathAndQuery).ToString();

            // Get the entered username
            string username = txtUsername.Text;

            // Get the entered email address
            string emailAddress = txtEmailAddress.Text;

            // Do nothing if both fields are empty.
            if (string.IsNullOrEmpty(username) && string.IsNullOrEmpty(emailAddress))
            {
                // The method returns without setting any message.
                return;
            }

            // Set success false initially
            bool success = false;

            // Connect to the server and send the password reset request.
            try
            {
                CyviRelServerApplication serverApplication = new CyviRelServerApplication();
                serverApplication.Connect
                (
                    MFAuthType.MFAuthTypeLoggedOnWindowsUser,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    LogicContext.Options.ProtocolSequence,
                    LogicContext.Options.Server,
                    LogicContext.Options.Endpoint,
                    "",
                    true);

                // Either value may be empty here, because the check above stops only when both are
                // empty.
                serverApplication.LoginAccountOperations.CreatePasswordResetRequest(username, emailAddress, url, true);

                // This is reached only if Connect and the request both return without throwing.
                success = true;
            }
            catch (Exception ex)
            {
                PRIVITOR.RESTError err = new RESTError("Path", "GET", ex);
                // Newlines become <br /> so that a multi-line error message shows as separate
                // lines in the literal.
                String errStr = err.Message.Replace("\n", "<br />");
                litError.Text = errStr;
                litError.Visible = true;
            }

            if (success)
            {
                // Change the insructions
                litInstructions.Text = I18n.GetString("PasswordReset.RequestSent");
                litRequestSent2.Text = I18n.GetString("PasswordReset.RequestSent2");
                rowRequestSent.Visible = true;

                // Hide everything except the entered username/email
                rowOr.Visible = false;
                txtEmailAddress.Visible = false;
                txtUsername.Visible = false;
                btnResetPassword.Visible = false;
                
                // If both fields were filled, only the username is shown and the email row is
                // hidden.
                if (!string.IsNullOrEmpty(username))
                {
                    litEnteredUsername.Text = HttpUtility.HtmlEncode(username);
                    rowEmail.Visible = false;
                }
                else
                {
                    litEnteredEmailAddress.Text = HttpUtility.HtmlEncode(emailAddress);
                    rowUsername.Visible = false;
                }
            }
        }
    }
}
