/*
 * Error node holding name, message, parsed stack frames and an error code, linked to its inner
 * error.
 */
using System.Collections.Generic;

namespace PRIVITOR
{
	public class RESTException
	{
		public string Name { get; set; }
		public string Message { get; set; }
		public List<StackTraceElement> Stack { get; set; }
		public RESTException InnerException { get; set; }
		public string ErrorCode { get; set; }

		public RESTException()
		{
		}
	}
}
