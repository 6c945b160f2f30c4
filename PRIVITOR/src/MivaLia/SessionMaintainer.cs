using System.Collections.Generic;

namespace MivaLia
{
    /// <summary>
    /// The session's cache of view listings, by path. It is kept in the session, so every
    /// instance made for the same session sees the same items.
    /// </summary>
    public class SessionMaintainer
    {
        private const string SessionKey = "SessionMaintainer";
        private readonly Dictionary<string, object> items;

        public SessionMaintainer(LogicContext context)
        {
            items = (Dictionary<string, object>)context.Session.GetOrAdd(SessionKey, key => new Dictionary<string, object>());
        }

        /// <summary>
        /// The cached listing of the path, or null.
        /// </summary>
        public object this[string path]
        {
            get
            {
                lock (items)
                {
                    object item;
                    return items.TryGetValue(path, out item) ? item : null;
                }
            }
            set
            {
                lock (items)
                    items[path] = value;
            }
        }

        public void ClearItems()
        {
            lock (items)
                items.Clear();
        }
    }
}
