using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;

namespace CyviRel.Common.Settings
{
    /// <summary>
    /// A settings node that is only read: a node of a JSON settings tree, or an empty node.
    /// </summary>
    [Serializable]
    public class ImmutableNode : SettingsNode
    {
        /// <summary>
        /// Construct an empty node.
        /// </summary>
        public ImmutableNode()
        {
        }

        /// <summary>
        /// Construct a node that points at a token of the given tree.
        /// </summary>
        /// <param name="root">The root of the tree.</param>
        /// <param name="value">The token of this node.</param>
        public ImmutableNode(JObject root, JToken value)
        {
            this.rootObject = root;
            this.valueObject = value;
        }

        /// <summary>
        /// Constructs a node from serialization info.
        /// </summary>
        protected ImmutableNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
