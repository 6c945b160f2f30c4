/*
 * Builds the error payload for a failed REST request. The constructor flattens the exception chain
 * into a RESTException tree and a text stack. It replaces the message when the
 * debugStringReplacement app setting is set, and maps the exception type to an HTTP status.
 * InitFromContext adds login state afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using PRIVITOR.Utils;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Configuration;

namespace PRIVITOR
{
	public class RESTError
    {
        public RESTError()
        {
        }

		public RESTError(string url, string method, Exception e)
		{
			URL = url;
			Method = method;
			var stackBuilder = new StringBuilder();
			Exception = parseMessageAndStack(stackBuilder, e);
			// When the thrown exception is itself a COM error with no inner exceptions, this
			// top-level message has already been cut to the text before the CyviRel stack.
			Message = Exception.Message;
			Stack = stackBuilder.ToString();
			var debugMsgReplacement = ConfigurationManager.AppSettings["debugStringReplacement"];
			if (!String.IsNullOrEmpty(debugMsgReplacement))
			{
				Message = debugMsgReplacement;
			}

			// The checks run in order and the first matching type wins; subclasses of
			// ArgumentException also give 400, and COM errors take their status from ErrorHelper.
			if (e is NotSupportedException)
			{
				Status = (int)System.Net.HttpStatusCode.MethodNotAllowed;
			}
			else if (e is NotFoundException)
			{
				Status = (int)System.Net.HttpStatusCode.NotFound;
			}
			else if (e is UnauthorizedAccessException || e is ForbiddenException)
			{
				Status = (int)System.Net.HttpStatusCode.Forbidden;
			}
			else if (e is ArgumentException)
			{
				Status = (int)System.Net.HttpStatusCode.BadRequest;
			}
			else if (e is IllegalStateException)
			{
				Status = (int)System.Net.HttpStatusCode.Conflict;
			}
			else if (e is COMException)
			{
				Status = ErrorHelper.GetHttpStatusCode(e);
			}
			else
			{
				Status = (int)System.Net.HttpStatusCode.InternalServerError;
			}
		}

		public void InitFromContext(MivaLia.LogicContext context)
		{
			IsLoggedToApplication = context.IsLoggedOnToApplication;
			IsLoggedToVault = context.IsLoggedOnToVault;
		}

		public int Status { get; set; }
        public string URL { get; set; }
        public string Method { get; set; }
        public RESTException Exception { get; set; }
        public string Stack { get; set; }
        public string Message { get; set; }
        public bool IsLoggedToVault { get; set; }
        public bool IsLoggedToApplication { get; set; }

		/// <summary>
		/// Matches a parenthesized number at the very end of a message, such as "(8)".
		/// </summary>
		private static Regex comRegex = new Regex(@"\((\d*)\)$", RegexOptions.Compiled);
		protected static RESTException parseMessageAndStack(StringBuilder stackBuilder, Exception e)
		{
			var ret = new RESTException();
			ret.Name = e.GetType().Name; 
			ret.Message = e.Message;
			ret.Stack = StackTraceElement.Parse(e.StackTrace);
			stackBuilder.AppendLine (e.StackTrace);
			var ex = e;
			var innerE = ret;
			// Walks the inner chain, linking each entry as the InnerException of the previous one;
			// inner entries get no parsed Stack.
			while (ex.InnerException != null)
			{
				ex = ex.InnerException;
				stackBuilder.AppendLine ();
				stackBuilder.Append (ex.GetType().Name);
				stackBuilder.AppendLine (":");
				stackBuilder.AppendLine (ex.StackTrace);
				var curE = new RESTException();
				curE.Message = ex.Message;
				curE.Name = ex.GetType().Name;
				innerE.InnerException = curE;
				innerE = curE;
			}

			// Only the innermost exception is examined for a COM error.
			if (ex is COMException)
			{
				var match = comRegex.Match(ex.Message);
				if (match.Success)
				{
					// The number is a character offset: for "Failure.stack text(8)" the first 8
					// characters, "Failure.", become the message, and the text between them and
					// "(8)" becomes the CyviRel stack.
					var length = Int32.Parse(match.Groups[1].Value);
					var stack = ex.Message.Substring(length, ex.Message.Length - length - match.Length).Trim();
					stackBuilder.AppendLine ();
					stackBuilder.AppendLine ("CyviRel:");
					foreach (var s in stack.Split('\n'))
					{
						stackBuilder.Append ("   ");
						stackBuilder.AppendLine (s.Replace ("\r", ""));
					}
					var cyvirel = new RESTException();
					cyvirel.Stack = StackTraceElement.PraseCyviRel(stack);
					cyvirel.Name = "CyviRelException";
					cyvirel.Message = ex.Message.Substring(0, length);
					// A failed error-code extraction is ignored, leaving ErrorCode null.
					try 
					{
						cyvirel.ErrorCode = ErrorHelper.ExtractCyviRelErrorCode(ex.Message).ToString(System.Globalization.CultureInfo.InvariantCulture); 
					}
					catch (Exception e2) {}
					
					innerE.Message = ex.Message.Substring(0, length);
					innerE.InnerException = cyvirel;
				}
			}
			return ret;
		}
    }
}
