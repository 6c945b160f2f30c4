/*
 * HttpException subtype with the standard exception constructors, including the serialization one;
 * each passes its arguments unchanged to the base class.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace PRIVITOR
{
	public class WebAccessException : HttpException
	{
		public WebAccessException() : base()
		{
		}

		public WebAccessException(string message) : base(message)
		{
		}

		public WebAccessException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public WebAccessException(SerializationInfo sInfo, StreamingContext sContext)
			: base(sInfo, sContext)
		{
		}
	}
}
