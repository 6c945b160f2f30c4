/*
 * Copies the three flags and the named ACL of an API AutomaticPermissions object into a
 * web-service structure of the same name, building its NamedACL through that type's own
 * constructor.
 */
using CyviRelAPI;
using MivaLia;
using CyviRel.Web.Service.Structs;
using PRIVITOR.Utils;
using ParserTree;

namespace CyviRel.Web.Service.Structs
{
    public class AutomaticPermissions
    {
        public bool CanDeactivate;
        public bool IsBasedOnObjectACL;
        public bool IsDefault;
        public NamedACL NamedACL;


        /// <summary>
        /// The argument must not be null, since each of its members is read directly.
        /// </summary>
        public AutomaticPermissions(CyviRelAPI.AutomaticPermissions mfAutomaticPermissions)
        {
            CanDeactivate = mfAutomaticPermissions.CanDeactivate;
            IsBasedOnObjectACL = mfAutomaticPermissions.IsBasedOnObjectACL;
            IsDefault = mfAutomaticPermissions.IsDefault;
            NamedACL = new NamedACL(mfAutomaticPermissions.NamedACL);
        }



    }
}
