namespace PRIVITOR.HttpHandlers
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Reflection;
    using System.IO;
    using System.Web;
    using System.Web.SessionState;

    using Newtonsoft.Json;

    using MivaLia;
    using PRIVITOR.Utils;

    /// <summary>
    /// Creates a new handler per request (IsReusable is false) and takes read-only session state.
    /// </summary>
    public class HttpHandler : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
    {
        public HttpHandler(IHandlerDelegate handlerDelegate, string path)
        {
            this.handlerDelegate = handlerDelegate;
            Path = path;
        }

        /// <summary>
        /// The output type is taken from the Accept header before the call, so errors are
        /// serialized in the same format as a successful result.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Resolve the output type from HTTP headers.
            SerializedType output = ResolveOutputType(context);

            object outputObject;
            try
            {
                // Handle all requests so that our session state is always set
                // if needed.
                outputObject = handlerDelegate.GetObject(context);

                // Method may be null, and then raw output and caching attributes do not apply.
                if (handlerDelegate.Method != null)
                {
                    // Check whether we have a raw output, then overload the output type.
                    if (handlerDelegate.Method.Attribute.RawOutput)
                        output = SerializedType.RAW;

                    if (!handlerDelegate.Method.Attribute.Cache)
                    {
                        // An expiry date a year in the past plus max-age 0 keeps browsers and
                        // proxies from reusing uncached responses.
                        TimeSpan ts = TimeSpan.FromDays(366);
                        DateTime expDate = DateTime.Now.Subtract(ts);
                        context.Response.Cache.SetExpires(expDate);

                        context.Response.Cache.SetMaxAge(TimeSpan.FromSeconds(0));
                        context.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
                    }
                } 
            }
            catch (Exception ex)
            {
                // If we have an instance of a REST error we are through here.
                // Unwrap inner exceptions until we get either RESTError or CyviRel
                // exception.
                if (ex is System.Reflection.TargetInvocationException || ex is WrappedException)
                    ex = ex.InnerException;

                // Use the RestError object.
                RESTError error = new RESTError(this.Path, context.Request.HttpMethod, ex);

                // Error code "(0190)" means the session ID is no longer known, so the local
                // session is also logged out to match.
                LogicContext logicContext = LogicContext.Acquire(context);
                error.InitFromContext(logicContext);

                // Handle error SME Logged out (SessionExpired)
                if (error.Exception.InnerException != null && error.Exception.InnerException.ErrorCode == "(0190)")  // ErrorSessionIDnotFound
                    logicContext.LogOut(true);
                
                outputObject = error;
                context.Response.StatusCode = error.Status;

                //Enables this functionality only with IIS7 integreated mode.
                System.Reflection.PropertyInfo info = context.Response.GetType().GetProperty("TrySkipIisCustomErrors");
                if (info != null)
                    info.SetValue(context.Response, true, null);
            }

            StreamResponse(context, output, outputObject);
        }

        /// <summary>
        /// Stream the response in the requested format.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="output">Output type.</param>
        /// <param name="outputObject">Output object.</param>
        private void StreamResponse(HttpContext context, SerializedType output, object outputObject)
        {
            // A Union is serialized as its inner value so the client does not see the wrapper.
            if (outputObject is CyviRel.Web.Service.Structs.Union)
                outputObject = ((CyviRel.Web.Service.Structs.Union)outputObject).Value;

            // An HttpStatus result only sets the status code and produces an empty body.
            if (outputObject is CyviRel.Web.Service.Structs.HttpStatus)
            {
                CyviRel.Web.Service.Structs.HttpStatus s = (CyviRel.Web.Service.Structs.HttpStatus)outputObject;
                context.Response.StatusCode = s.Status;

                outputObject = null;
            }

            // No output for null objects.
            if (outputObject != null)
            {
                // Serialize the object.
                if (output == SerializedType.XML)
                {
                    context.Response.ContentType = "application/xml";

                    // Raw output writes nothing here, so a raw method must write to the response
                    // itself.
                    XmlSerializer serializer = new XmlSerializer(outputObject.GetType());
                    serializer.Serialize(context.Response.Output, outputObject);
                }
                  
                else if (output == SerializedType.JSON)
                {
                    context.Response.ContentType = "application/json";
                    JsonSerializer serializer = RestHandlerFactory.GetJsonSerializer();
                    // Nulls and default values are always written so clients see every field.
                    serializer.NullValueHandling = NullValueHandling.Include;
                    serializer.DefaultValueHandling = DefaultValueHandling.Include;
                    JsonWriter w = new JsonTextWriter(context.Response.Output);
                    
                    // Output is indented unless the "Minified" setting parses as true; a missing
                    // setting counts as false, and a value that is not a boolean throws.
                    if (!Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["Minified"]))
                    {
                        // INDENTED JSON  
                        w.Formatting = Newtonsoft.Json.Formatting.Indented;
                    }
                    serializer.Serialize(w, outputObject);
                    
                }
            } 
        }

        /// <summary>
        /// JSON wins whenever any Accept type mentions "/json", even if XML is listed first; with
        /// no Accept header at all the result is JSON.
        /// </summary>
        private static SerializedType ResolveOutputType(HttpContext context)
        {
            SerializedType output;

            // Resolve the accepted types.
            string[] types = context.Request.AcceptTypes;
            
            // There are a variety of formats which can be accepted but we accept
            // only xml and json.
            bool acceptedJSON = false;
            bool acceptedXML = false;

            // If the client has declared the format excepted, use the declared format.
            if (types != null)
            {
                foreach (string type in types)
                {
                    if (type.Contains("/json"))
                        acceptedJSON = true;
                    else if (type.Contains("/xml"))
                        acceptedXML = true;
                }
            }

            // Resolve the output type.
            if (acceptedJSON)
                output = SerializedType.JSON;
            else if (acceptedXML)
                output = SerializedType.XML;
            else
                output = SerializedType.JSON;
            return output;
        }

        #region Public properties

        /// <summary>
        /// The path of this restful service where it acts. The URI-format is from 
        /// the RFC3986 in the form "/path/to/service?match_group_1".
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// The delegate for generating the object.
        /// </summary>
        public IHandlerDelegate handlerDelegate { get; private set; }

        /// <summary>
        /// Enables processing of another request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                // REST-requests are processed in multi-thread environment and should not
                // be made static members in a concrete class, to ensure thread-safety.
                return false;
            }
        } 

        #endregion
    }
}
