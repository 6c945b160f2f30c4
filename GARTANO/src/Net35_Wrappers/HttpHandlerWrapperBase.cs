using System;
using System.Web;

namespace GARTANO.Net35_Wrappers
{
    /// <summary>
    /// A handler factory that hands each request to the handler factory of the given
    /// assembly-qualified type name, created once.
    /// </summary>
    public class HttpHandlerWrapperBase : IHttpHandlerFactory
    {
        private readonly IHttpHandlerFactory handler;

        public HttpHandlerWrapperBase(string typeName)
        {
            handler = (IHttpHandlerFactory)Activator.CreateInstance(Type.GetType(typeName, true));
        }

        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
        {
            return handler.GetHandler(context, requestType, url, pathTranslated);
        }

        public void ReleaseHandler(IHttpHandler handler)
        {
            this.handler.ReleaseHandler(handler);
        }
    }
}
