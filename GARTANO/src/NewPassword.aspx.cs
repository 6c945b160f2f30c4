using System;
using System.Linq;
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

namespace GARTANO
{
    public partial class NewPassword : System.Web.UI.Page
    {
        public LogicContext LogicContext;

        protected void Page_Load(object sender, EventArgs e)
        {
            LogicContext = LogicContext.Acquire(this.Context);
            
            // Get the username that still needs to be matched up with the password change request
            String username = Request.QueryString["username"];
            if (username == null)
            {
                username = "";
            }

            // Set the instructions, tab title and field titles to the correct language
            litInstructions.Text = string.Format(I18n.GetString("NewPassword.Instructions"), HttpUtility.HtmlEncode(username));
            litTitle.Text = I18n.GetString("NewPassword.Title");
            lblNewPassword.Text = I18n.GetString("NewPassword.NewPassword");
            lblConfirmPassword.Text = I18n.GetString("NewPassword.ConfirmPassword");
            btnNewPassword.Text = I18n.GetString("NewPassword.ChangePassword");
        }

        protected void NewPassword_Click(object sender, EventArgs e)
        {
            // Clear any possible old error message
            litError.Text = "";

            // Get the new password from the user input
            String newPassword = txtNewPassword.Text;

            // Get the confirmation password from the user input
            String confirmPassword = txtConfirmPassword.Text;

            // Fail if the passwords do not match
            if (!newPassword.Equals(confirmPassword))
            {
                litError.Text = I18n.GetString("ChangePasswordDialog.NewPasswordsNotEqualError");
            }

            // Get the username from the query string
            String username = Request.QueryString["username"];

            // Get the datetime of the password request's expiration from the query string
            String expiration = Request.QueryString["expiration"];

            // Get the hash that verifies that the password change request is genuine
            String hash = Request.QueryString["hash"];

            // Check that the necessary things aren't empty
            if (String.IsNullOrEmpty(username) || String.IsNullOrEmpty(expiration) || String.IsNullOrEmpty(hash))
            {
                litError.Text = I18n.GetString("Alerts.CannotBeEmpty");
            }

            // If there was an issue, stop execution
            if (!String.IsNullOrEmpty(litError.Text))
            {
                return;
            }

            // Now that possible issues have been prevented, connect to the CyviRel server to make the password change request.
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

                serverApplication.LoginAccountOperations.ResetPassword(username, expiration, hash, newPassword);
            }
            catch (Exception ex)
            {
                PRIVITOR.RESTError err = new RESTError("Path", "GET", ex);
                String errStr = err.Message.Replace("\n", "<br />");
                litError.Text = errStr;
            }

            if(string.IsNullOrEmpty(litError.Text))
			{
                // Hide the table rows for the textboxes and the submit button
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
                rowNewPassword.Visible = false;
                rowConfirmPassword.Visible = false;
                btnNewPassword.Visible = false;

                // remove the title since we don't need it any more
                litTitle.Text = "";
                
                // change the instructions
                litInstructions.Text = I18n.GetString("NewPassword.NewPasswordSet");
                rowInstructions.HorizontalAlign = HorizontalAlign.Center;

            }

        }
    }

}
