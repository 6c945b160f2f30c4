/*
 * Plain data holder pairing a view ID string with a view name.
 */
namespace CyviRel.Web.Service.Structs
{
	public class ViewPathInfo
	{
		public string ViewID;
		public string ViewName;

		public ViewPathInfo() { }
	}
}
