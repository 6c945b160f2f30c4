/*
 * Checks, before a REST method runs, that the caller's LogicContext has the login level that the
 * method or its class declares through MethodSecurityAttribute. RequiredSecurity picks the level
 * and TryFilter checks it against vault login, application login and an admin probe. Filter is the
 * IRestFilter entry point; it calls TryFilter and does not touch the input stream.
 */
using System;
using System.Web;
using CyviRelAPI;
using PRIVITOR.RestFilters;
using System.IO;
using MivaLia;
using System.Runtime.InteropServices;

namespace PRIVITOR.RestFilters
{
    public class SecurityFilter : IRestFilter
    {
        public void Filter(RestMethodInfo methodInfo, HttpContext httpContext, LogicContext logicContext, 
            ref Stream inputStream)
        {
            if (!TryFilter(methodInfo, httpContext, logicContext))
            {
                throw new UnauthorizedAccessException();
            }
        }

        /// <summary>
        /// A failed check throws rather than returning false. Vault needs only a vault login,
        /// Application needs only an application login, and ApplicationAdmin needs the application
        /// login plus the admin probe below. A level other than these three passes all checks.
        /// </summary>
        public bool TryFilter(RestMethodInfo methodInfo, HttpContext httpContext, LogicContext logicContext)
        {
            MethodSecurity sec = RequiredSecurity(methodInfo);

            if (sec == MethodSecurity.Vault)
            {
                // Vault login required.
                // Check if logged in.
                if (!logicContext.IsLoggedOnToVault)
                {
                    throw new UnauthorizedAccessException("Login to vault failed");
                }
            }

            if (sec == MethodSecurity.Application || sec == MethodSecurity.ApplicationAdmin)
            {
                if (!logicContext.IsLoggedOnToApplication)
                {
                    throw new UnauthorizedAccessException("Login to application failed");
                }
            }

            if (sec == MethodSecurity.ApplicationAdmin)
            {
                try
                {
                    IMFilesServerApplication application = (IMFilesServerApplication)logicContext.CyviRelApplication;
                    // Used as a permission probe: the result is discarded, and a COMException from
                    // this call is taken to mean the caller lacks admin rights.
                    application.LicenseManagementOperations.GetLicenseStatus();
                }
                catch (COMException)
                {
                    throw new ForbiddenException("Admin permissions required");
                }
            }

            return true;
        }

        public MethodSecurity RequiredSecurity(RestMethodInfo methodInfo)
        {
            // This is the level used when neither the method nor its declaring class carries the
            // attribute.
            MethodSecurity returnValue = MethodSecurity.Vault;

            // Does the method have a a security attribute?
            object[] attrs = methodInfo.Method.GetCustomAttributes(typeof(MethodSecurityAttribute), false);

            // If not, check the class this method belongs to.
            if (attrs.Length == 0)
            {
                attrs = methodInfo.Type.GetCustomAttributes(typeof(MethodSecurityAttribute), false);
            }

            // Found..
            if (attrs.Length > 0)
            {
                // Only the first attribute found is used, and a method-level attribute hides any
                // class-level one entirely.
                MethodSecurityAttribute securityAttr = (MethodSecurityAttribute)attrs[0];
                returnValue = securityAttr.MethodSecurity;
            }

            return returnValue;
        }
    }
}
