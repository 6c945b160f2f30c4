/*
 * HTTP handler that returns JavaScript calling MFNamespace('GARTANO.I18n', …) with the current
 * translated resources serialized as JSON.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Newtonsoft.Json;
using System.Configuration;
using CyviRel.Web.Resources;

namespace GARTANO.js
{
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "http://webaccess.example/")]
    public class I18nJs : IHttpHandler
    {
        #region IHttpHandler Members

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/javascript";

            context.Response.Output.Write("MFNamespace('GARTANO.I18n', ");

            JsonSerializer serializer = new JsonSerializer();
            JsonWriter writer = new JsonTextWriter(context.Response.Output);

            // A missing Minified setting converts to false, which gives indented output. Any value
            // other than true or false makes Convert.ToBoolean throw.
            if (!Convert.ToBoolean(ConfigurationManager.AppSettings["Minified"])) {
                writer.Formatting = Formatting.Indented;
            }

            serializer.Serialize(writer, I18n.GetTranslations().TranslatedResources);

            context.Response.Output.Write(");");
        }

        public bool IsReusable
        {
            get { return false; }
        }

        #endregion
    }
}
