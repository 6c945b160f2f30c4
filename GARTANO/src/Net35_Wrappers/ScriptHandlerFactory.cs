/*
 * Hands the assembly-qualified name of the System.Web.Extensions 3.5 script handler factory to its
 * base wrapper class.
 */
using System;

namespace GARTANO.Net35_Wrappers
{
    public class ScriptHandlerFactory : HttpHandlerWrapperBase
    {
        public ScriptHandlerFactory()
            : base("System.Web.Script.Services.ScriptHandlerFactory, System.Web.Extensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31BF3856AD364E35")
        {
        }
    }

}
