/*
 * Finds every public instance method in this assembly that carries a RestMethodAttribute, turns
 * each attribute pattern into an anchored regular expression, and builds the route table once, on
 * first use. For each request, CreateDelegate walks that table in priority order, takes the first
 * route whose regex and verb both match, and passes its URL-decoded captures, the pre- and
 * post-actions for the same path and verb, and a copy of the filter list to a RestHandlerDelegate.
 * The filter list is static and shared by all requests, so every access to it is locked.
 */
namespace PRIVITOR
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Web;
    using Newtonsoft.Json;
    using CyviRel.Web.Service;
    using CyviRel.Web.Service.Extension;
    using PRIVITOR.HttpHandlers;
    using PRIVITOR.RestFilters;

    /// <summary>
    /// Routes a REST path and verb to the handler method declared by a [RestMethod] attribute.
    /// </summary>
    public class RestHandlerFactory
    {
        /// <summary>
        /// One entry of the route table: the compiled pattern, and method info whose pre- and
        /// post-action lists are still empty.
        /// </summary>
        private class Route
        {
            public Regex Regex;
            public RestMethodInfo Info;
        }

        /// <summary>
        /// Filters run in list order, and SecurityFilter starts as the only one; PrependFilter puts
        /// new ones ahead of it.
        /// </summary>
        private static readonly List<IRestFilter> filters = new List<IRestFilter> { new SecurityFilter() };
        /// <summary>
        /// Lazy, so the assembly scan runs once, on the first request; FindRoutes returns the list
        /// already sorted by priority.
        /// </summary>
        private static readonly Lazy<List<Route>> routes = new Lazy<List<Route>>(FindRoutes);
        private static readonly Lazy<List<Tuple<Regex, string, RestActionInfo>>> preActions = new Lazy<List<Tuple<Regex, string, RestActionInfo>>>(() => FindActions(typeof(RestPreActionAttribute)));
        private static readonly Lazy<List<Tuple<Regex, string, RestActionInfo>>> postActions = new Lazy<List<Tuple<Regex, string, RestActionInfo>>>(() => FindActions(typeof(RestPostActionAttribute)));

        /// <summary>
        /// Adds a filter that runs before the others.
        /// </summary>
        public static void PrependFilter(IRestFilter filter)
        {
            lock (filters)
                filters.Insert(0, filter);
        }

        /// <summary>
        /// The serializer for JSON bodies and results.
        /// </summary>
        public static JsonSerializer GetJsonSerializer()
        {
            // Each call creates a new serializer with default settings.
            return JsonSerializer.Create(new JsonSerializerSettings());
        }

        /// <summary>
        /// Returns the handler for the path and verb; an unknown route or verb reports an error.
        /// </summary>
        public static HttpHandler GetRestHandlerInfo(string path, string verb, HttpContext context)
        {
            IHandlerDelegate handlerDelegate;
            try
            {
                // Any exception here, including NotFoundException and NotSupportedException,
                // becomes an ErrorReportDelegate, so a handler is still returned.
                handlerDelegate = CreateDelegate(path, verb, context, ResolveInputType(context));
            }
            catch (Exception e)
            {
                handlerDelegate = new ErrorReportDelegate(e);
            }
            return new HttpHandler(handlerDelegate, path);
        }

        /// <summary>
        /// Calls the handler method of the path and verb and returns what it returns.
        /// </summary>
        public object GetObject(string path, string verb, HttpContext context, SerializedType inputType)
        {
            // Unlike GetRestHandlerInfo, this lets routing errors reach the caller.
            return CreateDelegate(path, verb, context, inputType).GetObject(context);
        }

        private static SerializedType ResolveInputType(HttpContext context)
        {
            string contentType = context.Request.ContentType ?? "";
            // Any content type that contains "xml", such as "text/xml", is read as XML; a missing
            // content type falls back to JSON.
            return contentType.Contains("xml") ? SerializedType.XML : SerializedType.JSON;
        }

        private static RestHandlerDelegate CreateDelegate(string path, string verb, HttpContext context, SerializedType inputType)
        {
            bool pathFound = false;
            // The first route that matches both path and verb wins, so the priority order set in
            // FindRoutes decides any overlap.
            foreach (Route route in routes.Value)
            {
                Match match = route.Regex.Match(path);
                if (!match.Success)
                    continue;
                pathFound = true;
                // The path matched, so a verb mismatch is remembered and leads to
                // NotSupportedException instead of NotFoundException.
                if (!string.Equals(route.Info.Attribute.Method, verb, StringComparison.OrdinalIgnoreCase))
                    continue;
                var parameters = new List<object>();
                // Group 0 is the whole match, so the parameters are the captures in pattern order,
                // each URL-decoded; "a%20b" becomes "a b".
                for (int i = 1; i < match.Groups.Count; i++)
                    parameters.Add(HttpUtility.UrlDecode(match.Groups[i].Value));
                var info = new RestMethodInfo(route.Info.Attribute, route.Info.Method, route.Info.Body,
                    MatchingActions(preActions.Value, path, verb), MatchingActions(postActions.Value, path, verb));
                List<IRestFilter> currentFilters;
                // A copy is taken under the lock, so a filter added later does not change a
                // request already in progress.
                lock (filters)
                    currentFilters = filters.ToList();
                // A Stream body is handed over as it is, not parsed.
                if (info.Body != null && typeof(Stream).IsAssignableFrom(info.Body))
                    inputType = SerializedType.RAW;
                // Each request gets a new instance of the handler's declaring class, built through
                // its parameterless constructor.
                return new RestHandlerDelegate(Activator.CreateInstance(info.Type), info, parameters, currentFilters, inputType);
            }
            if (pathFound)
                throw new NotSupportedException(string.Format("Method {0} is not supported by {1}.", verb, path));
            throw new NotFoundException(string.Format("No REST method found for {0}.", path));
        }

        private static List<RestActionInfo> MatchingActions(List<Tuple<Regex, string, RestActionInfo>> actions, string path, string verb)
        {
            // An action without a method runs for every verb.
            return actions.Where(a => a.Item1.IsMatch(path) && (a.Item2 == null || string.Equals(a.Item2, verb, StringComparison.OrdinalIgnoreCase)))
                .Select(a => a.Item3).ToList();
        }

        private static IEnumerable<Type> HandlerTypes()
        {
            // Only concrete classes with a public parameterless constructor are searched, because
            // both routes and actions create instances this way.
            return typeof(RestHandlerFactory).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
        }

        private static List<Route> FindRoutes()
        {
            var result = new List<Route>();
            foreach (Type type in HandlerTypes())
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
                    foreach (RestMethodAttribute attribute in method.GetCustomAttributes(typeof(RestMethodAttribute), false))
                    {
                        ParameterInfo[] parameters = method.GetParameters();
                        var regex = ToRegex(attribute.Pattern, !attribute.CaseSensitiveParameters);
                        // GetGroupNumbers counts group 0 too, so the one is subtracted.
                        int groups = regex.GetGroupNumbers().Length - 1;
                        // Any parameter beyond the captures is taken as the body, and only the
                        // last one counts; "/objects/(int:type)/(int:id)" has two groups, so a
                        // third parameter is the body type.
                        Type body = parameters.Length > groups ? parameters[parameters.Length - 1].ParameterType : null;
                        result.Add(new Route { Regex = regex, Info = new RestMethodInfo(attribute, method, body, null, null) });
                    }
            // Where several patterns match a path, the one with more fixed segments wins ("/objects/(type)/(id)/deleted" before "/objects/(type)/(id)/(version)").
            return result.OrderByDescending(r => r.Info.Attribute.Pattern.Split('/').Count(s => s.Length > 0 && !s.Contains("("))).ToList();
        }

        private static List<Tuple<Regex, string, RestActionInfo>> FindActions(Type attributeType)
        {
            var result = new List<Tuple<Regex, string, RestActionInfo>>();
            foreach (Type type in HandlerTypes())
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
                    foreach (Attribute attribute in method.GetCustomAttributes(attributeType, false))
                    {
                        // The attribute is one of these two types; FindActions asks only for
                        // attributeType.
                        var pre = attribute as RestPreActionAttribute;
                        var post = attribute as RestPostActionAttribute;
                        // Action URLs always ignore case; a null Method makes the action run for
                        // any verb in MatchingActions.
                        result.Add(Tuple.Create(ToRegex(pre?.Url ?? post.Url, true), pre?.Method ?? post?.Method,
                            new RestActionInfo(type.GetConstructor(Type.EmptyTypes), method)));
                    }
            return result;
        }

        /// <summary>
        /// Turns a route pattern into a regular expression: "(int:x)" is a number, "(bool:x)" true
        /// or false, "(path)" and "(*x)" the rest of the path, "(x)" and "(type:x)" one segment;
        /// other groups are regular expressions of their own.
        /// </summary>
        internal static Regex ToRegex(string pattern, bool ignoreCase)
        {
            // Group 1 is an optional "*", group 2 an optional "type:" prefix and group 3 the name;
            // a group holding anything other than word characters, such as "(a|b)", is left as
            // written.
            string expression = Regex.Replace(pattern, @"\((\*?)(?:(\w*):)?(\w+)\)", m =>
            {
                // "(*x)" and a bare "(path)" become "(.+)", which can span slashes; "(type:path)"
                // falls through to the switch and matches one segment.
                if (m.Groups[1].Value == "*" || (m.Groups[3].Value == "path" && !m.Groups[2].Success))
                    return "(.+)";
                switch (m.Groups[2].Value.ToLowerInvariant())
                {
                    case "int": return @"(-?\d+)";
                    case "bool": return "(true|false)";
                    default: return "([^/]+)";
                }
            });
            // Anchored on both ends, with one trailing slash allowed: "/objects/(int:id)" becomes
            // "^/objects/(-?\d+)/?$", which matches "/objects/7/" but not "/objects/7/x".
            return new Regex("^" + expression + "/?$", ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }
    }

    /// <summary>
    /// A REST method: its attribute, the method and its class, the body type and its actions.
    /// </summary>
    public class RestMethodInfo
    {
        public RestMethodInfo(RestMethodAttribute attribute, MethodInfo method, Type body,
            IEnumerable<RestActionInfo> preActions, IEnumerable<RestActionInfo> postActions)
        {
            Attribute = attribute;
            Method = method;
            Type = method.DeclaringType;
            Body = body;
            // Null lists become empty arrays, so the routes built in FindRoutes carry no actions,
            // and CreateDelegate builds a new info with the matching actions for each request.
            PreActions = preActions ?? new RestActionInfo[0];
            PostActions = postActions ?? new RestActionInfo[0];
        }

        public RestMethodAttribute Attribute { get; private set; }
        public Type Body { get; private set; }
        public MethodInfo Method { get; private set; }
        public Type Type { get; private set; }
        public IEnumerable<RestActionInfo> PreActions { get; private set; }
        public IEnumerable<RestActionInfo> PostActions { get; private set; }
    }
}

namespace CyviRel.Web.Service
{
    using System.Reflection;

    /// <summary>
    /// A pre- or post-action: the constructor of its class and the method to call.
    /// </summary>
    public class RestActionInfo
    {
        public RestActionInfo(ConstructorInfo typeConstructor, MethodInfo method)
        {
            TypeConstructor = typeConstructor;
            Method = method;
        }

        public ConstructorInfo TypeConstructor { get; private set; }
        public MethodInfo Method { get; private set; }
    }
}
