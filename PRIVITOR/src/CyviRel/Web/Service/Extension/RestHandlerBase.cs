using System;
using System.Linq;
using MivaLia;
using System.Web;
using Microsoft.JScript;

namespace CyviRel.Web.Service.Extension
{
    /// <summary>
    /// Base class for all rest services.
    /// </summary>
    public class RestHandlerBase : IRestHandler
    {
        private ILogicContext logicContext;

        // rest query helpers
        /// <summary>
        /// Gets a string parameter from rest query.
        /// Query parameters can be %26 or & separated.
        /// If <paramref name="queryParameter"/> is empty, <paramref name="defaultValue"/> is returned.
        /// </summary>
        /// <param name="queryParameter">Parameter key. If key is not found, data returned is the <paramref name="defaultValue"/> parameter</param>
        /// <param name="defaultValue">The default value if the given parameter doesn't exist.</param>
        /// <returns>String value of the given parameter.</returns>
        public string GetParameter(string queryParameter, string defaultValue)
        {
            // The HttpRequest indexer searches the query string, form, cookies and server
            // variables in that order. An empty value is treated the same as a missing one.
            string s = this.HttpContext.Request[queryParameter];

            if (string.IsNullOrEmpty(s))
            {
                s = defaultValue;
            }

            return s;
        }

        /// <summary>
        /// Gets a boolean parameter from rest query.
        /// Query parameters can be %26 or & separated.
        /// If <paramref name="queryParameter"/> is empty, <paramref name="defaultValue"/> is returned.
        /// </summary>
        /// <param name="queryParameter">Parameter key. If key is not found, data returned is the <paramref name="defaultValue"/> parameter</param>
        /// <param name="defaultValue">The default value if the given parameter doesn't exist.</param>
        /// <returns>Boolean value of the given parameter.</returns>
        public bool GetBooleanParameter(string queryParameter, bool defaultValue)
        {
            // The default goes through the same parser as a supplied value, so false is parsed
            // from "False". The parameter name is passed along with the value.
            var value = this.GetParameter(queryParameter, defaultValue.ToString());
            return Parser.ParseBoolean(value, queryParameter);
        }

        /// <summary>
        /// Gets an integer parameter from rest query.
        /// Query parameters can be %26 or & separated.
        /// If <paramref name="queryParameter"/> is empty, <paramref name="defaultValue"/> is returned.
        /// </summary>
        /// <param name="queryParameter">Parameter key. If key is not found, data returned is the <paramref name="defaultValue"/> parameter</param>
        /// <param name="defaultValue">The default value if the given parameter doesn't exist.</param>
        /// <returns>Integer value of the given parameter.</returns>
        public int GetIntegerParameter(string queryParameter, int defaultValue)
        {
            // The default is formatted with ToString and parsed back like any supplied value.
            var value = this.GetParameter(queryParameter, defaultValue.ToString());
            return Parser.ParseInteger(value, queryParameter);
        }

        /// <summary>
        /// Gets or sets the logicContext to be used while handling the request.
        /// </summary>
        public ILogicContext LogicContext
        {
            get { return this.logicContext; }
            set
            {
                // Parser is rebuilt for every new context and is null until LogicContext has been
                // set.
                this.logicContext = value;
                this.Parser = new PRIVITOR.Utils.IDParser(value);
            }
        }

        /// <summary>
        /// Helper class to parse rest parameters.
        /// </summary>
        public PRIVITOR.Utils.IDParser Parser
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets or sets the current http context.
        /// </summary>
        public HttpContext HttpContext
        {
            get;
            set;
        }
    }
}
