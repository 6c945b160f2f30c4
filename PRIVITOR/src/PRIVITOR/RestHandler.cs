using System.Web;
using MivaLia;
using PRIVITOR.Utils;

namespace PRIVITOR
{
    /// <summary>
    /// The base class all REST handlers must extend.
    /// </summary>
    public abstract class RestHandler
    {
        private LogicContext logicContext;

        /// <summary>
        /// Returns a query string parameter with some default value.
        /// </summary>
        /// <param name="queryParameter">Query parameter name</param>
        /// <param name="defaultValue">Value to return if the query parameter is not set and there is no default value set in a base class</param>
        /// <returns>A value for the requested query parameter or the default value if no value was defined in the query.</returns>
        public string GetParameter(string queryParameter, string defaultValue)
        {
            // HttpContext must be set before this is called; an empty value counts as missing.
            string parameter = HttpContext.Request[queryParameter];

            if (string.IsNullOrEmpty(parameter))
            {
                parameter = defaultValue;
            }

            return parameter;
        }

        /// <summary>
        /// Parses a query string into a boolean value.
        /// </summary>
        /// <param name="queryParameter">Query string field name</param>
        /// <param name="defaultValue">Value to use if the field was not set. The value may be overwritten by defaults defined by the base class.</param>
        /// <returns></returns>
        public bool GetBooleanParameter(string queryParameter, bool defaultValue)
        {
            // The default goes through the same parser as a request value, so both are validated
            // the same way.
            return Parser.ParseBoolean(GetParameter(queryParameter, defaultValue.ToString()), queryParameter);
        }

        /// <summary>
        /// Parses an integer query string parameter.
        /// </summary>
        /// <param name="queryParameter">Query string field name</param>
        /// <param name="defaultValue">Value to use if the field was not set. The value may be overwritten by defaults defined by the base class.</param>
        /// <returns></returns>
        public int GetIntegerParameter(string queryParameter, int defaultValue)
        {
            return Parser.ParseInteger(GetParameter(queryParameter, defaultValue.ToString()), queryParameter);
        }

        /// <summary>
        /// Logic context of the application.
        /// </summary>
        public LogicContext LogicContext {
            get
            {
                return this.logicContext;
            }
            set
            {
                // Setting the context always replaces the parser so it works against the same
                // context.
                this.logicContext = value;
                this.Parser = new IDParser(value);
            }
        }

        /// <summary>
        /// Parser which can convert from REST IDs to CyviRel IDs and back. Also handles request parameters.
        /// </summary>
        public IDParser Parser {
            get; protected set;
        }

        /// <summary>
        /// Current HTTP context.
        /// </summary>
        public HttpContext HttpContext
        {
            get; set;
        }
    }
}
