/*
 * Runs one REST handler method for an HTTP request. GetObject checks session and token limits and
 * takes the session read lock. It passes the request stream through every filter, appends the
 * deserialized body to the argument list and runs pre-actions. It then invokes the method,
 * upgrading to a write lock if the method demands it, runs post-actions and releases the lock.
 * Actions share the argument list and may replace its last entry with their return value.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using PRIVITOR;
using PRIVITOR.Utils;
using Newtonsoft.Json;

namespace PRIVITOR.HttpHandlers
{
	/// <summary>
	/// An implementation of <see cref="IHandlerDelegate"/> for a REST handler method.
	/// </summary>
	public class RestHandlerDelegate : IHandlerDelegate
	{
		public RestHandlerDelegate(object handler, RestMethodInfo method, List<object> parameters, IEnumerable<IRestFilter> filters, SerializedType inputType)
		{
			Handler = handler;
			Method = method;
			this.Parameters = parameters;
			Filters = filters;
			InputType = inputType;
		}

		public object GetObject(System.Web.HttpContext context)
		{
			var ctx = MivaLia.LogicContext.Acquire(context);
			var inputStream = context.Request.InputStream;

			// A read-only session may not call methods that need the write lock, and a read-only
			// context may only use GET.
			if (ctx.ReadOnlySession && Method.Attribute.RequiresWriteLock)
			{
				throw new System.UnauthorizedAccessException("Current session is not allowed to modify its state.");
			}

			if (ctx.ReadOnly && Method.Attribute.Method != "GET")
			{
				throw new System.UnauthorizedAccessException("Current session is not allowed to modify data.");
			}

			if (ctx.AuthenticationToken != null)
			{
				// Expiration is compared in UTC; a token with no expiration set passes this check.
				if (ctx.AuthenticationToken.Expiration.HasValue &&
					System.DateTime.UtcNow > ctx.AuthenticationToken.Expiration)
				{
					throw new System.UnauthorizedAccessException("Authentication token has expired.");
				}
				if (!string.IsNullOrEmpty(ctx.AuthenticationToken.URL))
				{
					// The token URL is compared with the request URL after its auth query
					// parameter is removed, so the token itself appearing in the query does not
					// break the match.
					var tokenlessUrl = GetTokenlessUrl(context.Request.Url.ToString());

					if (ctx.AuthenticationToken.URL != tokenlessUrl)
					{
						throw new System.UnauthorizedAccessException("Authentication token does not allow request to this URI.");
					}
				}
				// Only the request method is upper-cased, so the token's method must already be
				// stored in upper case to match.
				if (!string.IsNullOrEmpty(ctx.AuthenticationToken.Method) &&
					ctx.AuthenticationToken.Method != context.Request.HttpMethod.ToUpper())
				{
					throw new System.UnauthorizedAccessException("Authentication token does not allow request using this method.");
				}
			}

			object ret = null;

			// The read lock is taken only if this thread does not hold it yet; the outer finally
			// releases it.
			if (!ctx.SessionLock.IsReadLockHeld)
				ctx.SessionLock.EnterReadLock();
			try
			{
				foreach (var filter in Filters)
				{
					// Filters may swap inputStream by reference; only the Stream-body branch uses
					// the swapped stream, while JSON and XML read the request stream directly.
					filter.Filter(Method, context, ctx, ref inputStream);
				}

				try
				{
					if (typeof(Stream).IsAssignableFrom(Method.Body))
					{
						Parameters.Add(inputStream);
					}

					else if (Method.Body != null && InputType == SerializedType.JSON)
					{
						var serializer = RestHandlerFactory.GetJsonSerializer();
						// Rewinds so deserialization starts at the first byte even if a filter
						// already read from the stream.
						context.Request.InputStream.Position = 0;
						var reader = new JsonTextReader(new StreamReader(context.Request.InputStream));
						Parameters.Add(serializer.Deserialize(reader, Method.Body));
					}
					else if (Method.Body != null && InputType == SerializedType.XML)
					{
						var serializer = new XmlSerializer(Method.Body);
						Parameters.Add(serializer.Deserialize(context.Request.InputStream));
					}
				}
				catch (SerializationException e)
				{
					// A SerializationException becomes an ArgumentException, which RESTError maps
					// to status 400.
					throw new System.ArgumentException("Malformed body", e);
				}

				foreach (var action in Method.PreActions)
				{
					ExecuteAction(action, Parameters, context, ctx);
				}


				if (Handler is RestHandler)
				{
					var handler = (RestHandler) Handler;
					handler.HttpContext = context;
					handler.LogicContext = ctx;
				}

				// The write lock covers only the invocation; the finally downgrades again even
				// when the method throws.
				if (Method.Attribute.RequiresWriteLock)
				{
					ctx.UpgradeToWriter();
				}
				try
				{
					ret = Method.Method.Invoke(Handler, Parameters.ToArray());
				}
				finally
				{
					if (Method.Attribute.RequiresWriteLock)
					{
						ctx.DowngradeToReader();
					}
				}

				foreach (var action in Method.PostActions)
				{
					ExecuteAction(action, Parameters, context, ctx);
				}
			}
			finally
			{
				// If read-lock still held (it should be) -> release it.
				if (ctx.SessionLock.IsReadLockHeld)
					ctx.SessionLock.ExitReadLock();
			}
			return ret;
		}

		[SuppressMessage("ReSharper", "StringLiteralTypo")]
		private static string GetTokenlessUrl(string url)
		{
			// Strips the auth parameter: "?auth=abc&x=1" keeps its delimiter and becomes "?x=1",
			// while a trailing "&auth=abc" is removed whole because delim is then empty.
			return Regex.Replace(url, @"(?:(?<delim>[?&])auth=[\w-_]+&|[?&]auth=[\w-_]+$)", "${delim}");
		}

		private void ExecuteAction(CyviRel.Web.Service.RestActionInfo restAction, List<object> parameters,
			System.Web.HttpContext context, CyviRel.Web.Service.Extension.ILogicContext logicContext)
		{
			// A new action instance is made on every call through its parameterless constructor.
			var action = restAction.TypeConstructor.Invoke (null);
			if(action is CyviRel.Web.Service.Extension.IRestHandler) 
			{
				var handlerAction = (CyviRel.Web.Service.Extension.IRestHandler)action;
				handlerAction.HttpContext = context;
				handlerAction.LogicContext = logicContext;
			}
			var ret = restAction.Method.Invoke (action, parameters.ToArray ());
			if (restAction.Method.ReturnType != typeof(void))
			{
				// A non-void result replaces the last argument (the body when one was added), so
				// later actions and the handler see the changed value.
				parameters [parameters.Count - 1] = ret;
			}
		}

		public object Handler { get; private set; }
		public RestMethodInfo Method { get; private set; }
		public List<object> Parameters { get; private set; }
		public IEnumerable<IRestFilter> Filters { get; private set; }
		public SerializedType InputType { get; private set; }
	}
}
