/*
 * Serves a script that calls MFNamespace with 'GARTANO.Nulls' and the JSON serialization of
 * GetStruct. The response body is built as a prefix, then the JSON, then ");". A new handler
 * instance is used for each request.
 */
using System;
using System.Web;
using System.Web.Script.Serialization;
using System.Configuration;
using CyviRel.Web.Resources.Extensions;
using Newtonsoft.Json;

namespace GARTANO.js
{
    // This is a handler that serves the null value definitions as a script namespace
    public class NullsJs : IHttpHandler
    {
        public object GetStruct()
        {
            return new Nulls<int>(-3);
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/javascript";
            context.Response.Output.Write("MFNamespace('GARTANO.Nulls', ");
            var serializer = new JsonSerializer();
            JsonWriter jsonWriter = new JsonTextWriter(context.Response.Output);

            // If "Minified" is false or absent, Convert.ToBoolean gives false for a null value, so
            // the JSON is indented.
            if (!Convert.ToBoolean(ConfigurationManager.AppSettings["Minified"]))
                jsonWriter.Formatting = Formatting.Indented;
            
            serializer.Serialize(jsonWriter, GetStruct());
                    
            context.Response.Output.Write(");");
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
