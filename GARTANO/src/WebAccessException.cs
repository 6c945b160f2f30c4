using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Web;

namespace GARTANO
{
	/// <summary>
	/// An exception emitted by the CyviRel Web Access. This exception has the format
	/// of the HTML error message.
	/// <remarks>This is not normally a serializable type; but HTTP exceptions will
	/// rarely be serialized.</remarks>
	/// </summary>
	public class WebAccessException
		: HttpException
	{
		#region Constructors

		/// <summary>
		/// Constructs a new instance of the exception.
		/// </summary>
		public WebAccessException()
		{
		}

		/// <summary>
		/// Constructs a new instance of the exception with the specified message text.
		/// </summary>
		/// <param name="message">The message text of the exception.</param>
		public WebAccessException(
			string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructs a new instance of the exception with the specified message text and
		/// inner exception.
		/// </summary>
		/// <param name="message">The message text of the exception.</param>
		/// <param name="innerException">The exception that caused this one. This exception will be linked
		/// into the end of the <see cref="Exception.InnerException"/> chain.</param>
		public WebAccessException(
			string message, 
			Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Constructor called on deserialization.
		/// </summary>
		/// <param name="sInfo">The serialization info.</param>
		/// <param name="sContext">The streaming context.</param>
		public WebAccessException(
			SerializationInfo sInfo, 
			StreamingContext sContext)
			: base(sInfo, sContext)
		{}

		#endregion Constructors

		#region Static utility methods

		/// <summary>
		/// Regex to match a COM error code.
		/// </summary>
		private static Regex comRegex = new Regex(
			@"\((\d*)\)$",
			RegexOptions.Compiled
			);

		/// <summary>
		/// Throws an appropriate exception for the specified COM exception.
		/// </summary>
		/// <param name="lastException">Exception thrown by a COM component.</param>
		/// <exception cref="WebAccessException">
		/// Always thrown. The specific exception thrown represents the application
		/// level error that was thrown.</exception>
		public static void ThrowFromCOMException(
			COMException lastException)
		{
			// The pattern needs a parenthesised run of digits at the very end of the message; "()"
			// also matches, because the digit run may be empty.
			Match m = comRegex.Match(lastException.Message);

			if(m.Success)
			{
				// The match starts at the opening parenthesis, so the prefix is the message
				// without its code. For example, "Access denied (5)" becomes "Access denied ",
				// keeping the trailing space.
				int len = m.Index;
				String msg = lastException.Message.Substring(0, len);

				throw new WebAccessException(
					msg,
					lastException
					);
			}

			// A message with no trailing code becomes a SystemException, not a WebAccessException.
			// Both branches throw, so this method never returns normally.
			throw new SystemException(
				lastException.Message,
				lastException
				);
		}

		#endregion
	}
}
