/*
 * Handler delegate for a failure found before dispatch: asking for its object rethrows the stored
 * exception inside WrappedException, and it exposes no REST method.
 */
using System;
using PRIVITOR.Utils;

namespace PRIVITOR.HttpHandlers
{
	/// <summary>
	/// Delegate handler which reports an error.
	/// </summary>
	public class ErrorReportDelegate
		: IHandlerDelegate
	{
		private Exception exception;

		public ErrorReportDelegate(Exception exception)
		{
			this.exception = exception;
		}

		public object GetObject(System.Web.HttpContext context)
		{
			throw new WrappedException(exception);
		}

		public RestMethodInfo Method { get { return null; } }
	}
}
