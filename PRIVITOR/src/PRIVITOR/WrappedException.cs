/*
 * HttpException subtype whose constructors forward to the base. The overload taking only an
 * exception reuses that exception's message as its own, so wrapping an error keeps its text.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace PRIVITOR
{
	public class WrappedException : HttpException
	{
		public WrappedException() : base()
		{
		}

		public WrappedException(string message) : base(message)
		{
		}

		public WrappedException(Exception innerException)
			: base(innerException.Message, innerException)
		{
		}

		public WrappedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public WrappedException(SerializationInfo sInfo, StreamingContext sContext)
			: base(sInfo, sContext)
		{
		}
	}
}
