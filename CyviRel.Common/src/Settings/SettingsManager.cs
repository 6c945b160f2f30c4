using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace CyviRel.Common.Settings
{
    /// <summary>
    /// Keeps the raw settings text of each group, as its loaders put it into the cache, and gives it
    /// back as a read-only settings tree.
    /// </summary>
    /// <typeparam name="T">The type that names the settings groups.</typeparam>
    public abstract class SettingsManager<T>
    {
        private readonly Dictionary<T, string> cache = new Dictionary<T, string>();

        /// <summary>
        /// Puts the raw settings text of a group into the cache, replacing what was there.
        /// </summary>
        /// <param name="group">The settings group.</param>
        /// <param name="rawSettings">The settings as JSON text.</param>
        protected void SetSettingsIntoCache(T group, string rawSettings)
        {
            lock (cache)
                cache[group] = rawSettings;
        }

        /// <summary>
        /// Gets the cached settings of a group; an empty node when nothing is cached for it.
        /// </summary>
        /// <param name="group">The settings group.</param>
        /// <returns>The root node of the group's settings tree.</returns>
        public ImmutableNode GetSettings(T group)
        {
            string rawSettings;
            lock (cache)
                if (!cache.TryGetValue(group, out rawSettings))
                    return new ImmutableNode();
            JObject root = JObject.Parse(rawSettings);
            return new ImmutableNode(root, root);
        }
    }
}
