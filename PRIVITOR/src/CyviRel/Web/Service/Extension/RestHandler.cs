/*
 * Contracts a REST handler implements: the current HTTP context plus a logic context exposing
 * authentication tokens, the application server and the current vault.
 */
using System.Web;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Structs.Input;
using CyviRelAPI;

namespace CyviRel.Web.Service.Extension
{
    public interface IRestHandler
    {
        /// <summary>
        /// Both properties have setters, so callers can assign the contexts after the handler is
        /// constructed.
        /// </summary>
        HttpContext HttpContext { get; set; }

        ILogicContext LogicContext { get; set; }
    }

    public interface ILogicContext
    {
        Authentication ApplicationAuthenticationToken { get; }
        Authentication VaultAuthenticationToken { get; }

        // Application server.
        CyviRelServerApplication CyviRelApplication { get; }

        Authentication AuthenticationToken { get; }

        // Current vault
        CyviRelAPI.Vault Vault { get; }
    }
}
