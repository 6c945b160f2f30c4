namespace GARTANO
{
    public partial class ResetPassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm formResetPassword;
        protected global::System.Web.UI.WebControls.Table tblResetPassword;
        protected global::System.Web.UI.WebControls.TableRow cyvirelLogo;
        protected global::System.Web.UI.WebControls.TableRow forgotPasswordTitle;
        protected global::System.Web.UI.WebControls.Literal litTitle;
        protected global::System.Web.UI.WebControls.Literal litInstructions;
        protected global::System.Web.UI.WebControls.TableRow rowUsername;
        protected global::System.Web.UI.WebControls.Label lblUsername;
        protected global::System.Web.UI.WebControls.TextBox txtUsername;
        protected global::System.Web.UI.WebControls.Literal litEnteredUsername;
        protected global::System.Web.UI.WebControls.TableRow rowOr;
        protected global::System.Web.UI.WebControls.Literal litOr;
        protected global::System.Web.UI.WebControls.TableRow rowEmail;
        protected global::System.Web.UI.WebControls.Label lblEmailAddress;
        protected global::System.Web.UI.WebControls.TextBox txtEmailAddress;
        protected global::System.Web.UI.WebControls.Literal litEnteredEmailAddress;
        protected global::System.Web.UI.WebControls.TableRow resetbutton;
        protected global::System.Web.UI.WebControls.Button btnResetPassword;
        protected global::System.Web.UI.WebControls.TableRow rowRequestSent;
        protected global::System.Web.UI.WebControls.Literal litRequestSent2;
        protected global::System.Web.UI.WebControls.Literal litError;
    }
}
