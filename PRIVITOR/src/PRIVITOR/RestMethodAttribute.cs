namespace PRIVITOR
{
    using System;
    using System.Linq;

    /// <summary>
    /// Attribute class for declaring a REST method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class RestMethodAttribute : Attribute
    {
        #region Constructors and initialization

        /// <summary>
        /// Constructs a new attribute from pattern and method name.
        /// </summary>
        /// <param name="pattern">URI pattern.</param>
        public RestMethodAttribute(string pattern)
        {
            // Defaults: GET, case-insensitive parameters, serialized output, no caching and a read
            // lock; Deprecated is false and Extension is null unless set.
            Pattern = pattern;
            Method = "GET";
            CaseSensitiveParameters = false;
            RawOutput = false;
            Cache = false;
            RequiresWriteLock = false;
        }

        #endregion
        
        #region Public properties

        /// <summary>
        /// Gets the regex-pattern of the URI-path of the method. This pattern does not include the
        /// host path part, DLL path part or query string.
        /// </summary>
        public string Pattern
        {
            get;
            // Pattern is fixed by the constructor and has a protected setter, so a route cannot be
            // changed once the attribute is declared.
            protected set;
        }

        /// <summary>
        /// Gets the method supported by the service. The method name is the exact case of the method name
        /// in the HTTP specification. I.e. use "GET" instead of "get".
        /// </summary>
        public string Method
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the parameters should be case sensitive or not. Normal here means that
        /// for example regex-match-group names used in the pattern must be specified exactly the same way.
        /// </summary>
        public bool CaseSensitiveParameters
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether the service returns the service parameter encoded or not.
        /// </summary>
        public bool RawOutput
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether a method should be cached or not.
        /// </summary>
        public bool Cache
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether this REST-method requires opening of CyviRel in
        /// write mode.
        /// </summary>
        public bool RequiresWriteLock
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether this method is deprecated or not.
        /// </summary>
        public bool Deprecated
        { get; set; }

        /// <summary>
        /// Gets or sets the extension - defaults to .aspx
        /// </summary>
        public string Extension
        { get; set; }

        #endregion
    }
}
