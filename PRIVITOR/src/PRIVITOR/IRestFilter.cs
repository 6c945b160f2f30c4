using System.IO;
using Newtonsoft.Json;
using CyviRelAPI;
using PRIVITOR.Utils;

namespace PRIVITOR
{
	/// <summary>
	/// Interface base for Rest services.
	/// </summary>
	public interface IRestFilter
	{
		/// <summary>
		/// Called when Rest services are being used.
		/// </summary>
		/// <param name="methodInfo">Rest method called.</param>
		/// <param name="httpContext">HTTP context.</param>
		/// <param name="logicContext">Logic context.</param>
		/// <param name="inputStream">Input stream.</param>
		void Filter(RestMethodInfo methodInfo, System.Web.HttpContext httpContext,  MivaLia.LogicContext logicContext, ref Stream inputStream);
	}
}
