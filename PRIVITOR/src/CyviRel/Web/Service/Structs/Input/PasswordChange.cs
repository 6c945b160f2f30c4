namespace CyviRel.Web.Service.Structs.Input
{
    /// <summary>
    /// Struct to encapsulate the credentials to change the passwordlism.
    /// </summary>
    public class PasswordChange
    {
        /// <summary>
        /// Carries the current and new password together in one request body.
        /// </summary>
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
}
