using System;

namespace CyviRel.Web.Service.Extension
{
	/// <summary>
	/// Attribute used by REST service to get names for custom methods when defining the REST service.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class RestPreActionAttribute : Attribute
	{
		/// <summary>
		/// Constructor, defines URL for RestPreAction.
		/// </summary>
		/// <param name="url">To be mapped against RestPreAction</param>
		public RestPreActionAttribute(string url)
		{
			// Method is left unset, so it stays null unless it is given as a named argument on the
			// attribute.
			Url = url;
		}

		/// <summary> URL to map against RestPreAction </summary>
		public string Url { get; set; }
		/// <summary> All methods are accepted (GET, POST, PUT, DELETE, HEAD) </summary>
		public string Method { get; set; }
	}

}
