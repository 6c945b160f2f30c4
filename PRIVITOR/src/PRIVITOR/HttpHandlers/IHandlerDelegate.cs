using System.Web;
namespace PRIVITOR.HttpHandlers
{
	/// <summary>
	/// Interface for accessing a hadler originating from HttpGet hash.
	/// </summary>
	public interface IHandlerDelegate
	{
		/// <summary>
		/// Called to get an object.
		/// </summary>
		/// <param name="context">HttpContext instance.</param>
		object GetObject(HttpContext context);

		/// <summary> Information about method. </summary> 
		RestMethodInfo Method { get; }
	}


}
