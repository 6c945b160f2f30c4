using System;

namespace PRIVITOR.RestFilters
{
    /// <summary>
    /// Declares the login that a REST method, or every method of a class, requires.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class MethodSecurityAttribute : Attribute
    {
        public MethodSecurityAttribute(MethodSecurity methodSecurity)
        {
            MethodSecurity = methodSecurity;
        }

        public MethodSecurity MethodSecurity { get; private set; }
    }
}
