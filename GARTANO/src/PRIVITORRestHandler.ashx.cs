/*
 * Routes each request to a REST handler chosen from the "restPath" request value and the HTTP
 * method, then lets that handler process it. Session state is requested, and the instance is not
 * reused.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CyviRel.Web.Resources.Extensions;
using PRIVITOR.HttpHandlers;

namespace GARTANO
{
  /// <summary>
  /// This generic IHttpHandler implementation handles requests using the PRIVITOR library.
  /// </summary>
  public class PRIVITORRestHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
  {
    #region IHttpHandler Members

    public void ProcessRequest(HttpContext context)
    {
      string restPath = "/" + context.Request["restPath"];

      // A trailing ".aspx" is cut off, so "/views.aspx" and "/views" find the same handler.
      if (restPath.EndsWith(".aspx"))
        restPath = restPath.Substring(0, restPath.LastIndexOf('.'));

      HttpHandler handler = PRIVITOR.RestHandlerFactory.GetRestHandlerInfo(restPath, context.Request.HttpMethod, context);
      handler.ProcessRequest(context);
    }

    public bool IsReusable
    {
      get
      {
        return false;
      }
    }

    #endregion

  }
}
