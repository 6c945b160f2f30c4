using PRIVITOR.Utils;

namespace PRIVITOR
{
	/// <summary>
	/// Error thrown when authentication fails due to invalid credentials.
	/// </summary>
	public class AuthenticationFailedException : WebAccessException
	{
		/// <summary> Description of the error. </summary>  
		public override string Message
        {
            // The message is always loaded from a resource string, never taken from the
            // constructor.
            get { return Helper.LoadResourceString(0, 20026, false); } 
        }
	}
}
