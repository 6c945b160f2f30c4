using System;

namespace CyviRel.Web.Service.Extension
{
	/// <summary>
	/// Attribute used by REST service to get names for custom methods when defining the REST service.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class RestPostActionAttribute : Attribute
	{
		/// <summary>
		/// Constructor, defines URL for RestPostAction.
		/// </summary>
		/// <param name="url">To be mapped against RestPostAction</param>
		public RestPostActionAttribute(string url)
		{
			// Url can only be set through the constructor or a subclass, unlike the pre-action
			// attribute where it has a public setter.
			Url = url;
		}

		/// <summary> URL to map against RestPostAction </summary>
		public string Url { get; protected set; }
		/// <summary> All methods are accepted (GET, POST, PUT, DELETE, HEAD) </summary>
		public string Method { get; set; }
	}

}
