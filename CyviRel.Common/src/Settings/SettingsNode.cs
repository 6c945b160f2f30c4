using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;

namespace CyviRel.Common.Settings
{
    /// <summary>
    /// Represent node in our settings data tree.
    /// </summary>
    [Serializable]
    public class SettingsNode : ISerializable
    {
        #region Constructors

 
        /// <summary>
        /// Construct empty settings node.
        /// </summary>
        public SettingsNode()
        {

        }
        #endregion

        #region Node manipulation

        /// <summary>
        /// Find out, whether this node is root node.
        /// </summary>
        /// <returns>Returns true if node is root node.</returns>
        public virtual bool IsRoot()
        {
            // A node is the root only when its value token is the very same instance as the root
            // object; an empty node has both null, so it also counts as root.
            return this.rootObject == this.AccessValueConst();
        }

        /// <summary>
        /// Find out, whether this node has content.
        /// </summary>
        /// <returns>Returns true if node has content assigned.</returns>
        public virtual bool HasContent()
        {
            return this.AccessValueConst() != null;
        }

        /// <summary>
        /// Find out if value exists.
        /// </summary>
        /// <param name="valueName">Value name.</param>
        /// <returns>True if value exists.</returns>
        public virtual bool HasValue(string valueName)
        {
            // Only object nodes can hold named values; arrays, scalars and empty nodes always
            // report false.
            if (this.HasContent() && this.AccessValueConst().Type == JTokenType.Object) {
                JToken result = (this.valueObject as JObject).GetValue(valueName);
                // A nested object is a child node, not a value, so it is excluded here; arrays and
                // nulls still count as values.
                return result != null && !(result.Type == JTokenType.Object);
            }

            return false;
        }

        /// <summary>
        /// Reads a value.
        /// </summary>
        /// <typeparam name="T">Type of value us to read.</typeparam>
        /// <param name="valueName">The value name.</param>
        /// <param name="defaultValue">Default value used, if no such value exists.</param>
        /// <returns>The value found.</returns>
        public T GetValue<T>(string valueName, T defaultValue)
        {
            JToken jValue;
            // Missing keys, and nodes whose content is not an object, fall back to a copy of the
            // default so the caller never shares the default instance.
            if ((this.valueObject is JObject) && (this.valueObject as JObject).TryGetValue(valueName, out jValue)) {
                // JToken.ToObject(typeof(bool)) can convert numbers to bool type, handle it here manually
                if (typeof(T) == typeof(bool) && jValue.Type == JTokenType.Float)
                    return defaultValue;
                else if (typeof(T) == typeof(string) && jValue.Type != JTokenType.String) // other way here..
                    return defaultValue;
                // JToken.ToObject(typeof(List<object>) can produce list of any types, handle it here manually
                else if (typeof(T).Name == typeof(List<object>).Name && jValue.Type != JTokenType.Array)
                    return Copy(defaultValue);
                else {
                    try {
                        // Conversion errors other than overflow are not caught and reach the
                        // caller. An integer that is too large for T, such as 300 read as byte,
                        // falls back to the default.
                        return jValue.ToObject<T>();
                    }
                    catch (OverflowException)
                    {
                        return Copy(defaultValue);
                    }
                }
            }
            else
                return Copy(defaultValue);
        }

        /// <summary>
        /// Reads a value.
        /// </summary>
        /// <typeparam name="T">Type of value us to read.</typeparam>
        /// <param name="valueName">The value name.</param>
        /// <param name="defaultValue">Default value used, if no such value exists.</param>
        /// <param name="returnValue">The value found.</param>
        public void ReadValue<T>(string valueName, T defaultValue, out T returnValue)
        {
            // Same rules as GetValue; the out form lets callers fill existing variables.
            returnValue = GetValue<T>(valueName, defaultValue);
        }

        /// <summary>
        /// Gets <see cref="SettingsNode"/> from the node asked for
        /// </summary>
        /// <param name="key">The key name to be asked for. Key names correspond to that returned by GetValueNames</param>
        /// <returns>Child node corresponding to the key given</returns>
        public virtual ImmutableNode GetNode(string key)
        {
            bool exists;
            // The existence flag is dropped; callers can tell a miss only by the returned node
            // having no content.
            return GetNode(key, out exists);
        }

        /// <summary>
        /// Gets <see cref="SettingsNode"/> from the node asked for
        /// </summary>
        /// <param name="key">The key name to be asked for. Key names correspond to that returned by GetValueNames</param>
        /// <param name="exists">true if key is found</param>
        /// <returns>Child node corresponding to the key given</returns>
        public virtual ImmutableNode GetNode(string key, out bool exists)
        {
            // The key is evaluated as a JSON path, so dotted keys such as "a.b" reach nested
            // nodes. Only arrays and objects produce a node; a scalar at the key counts as not
            // found.
            JToken keyToken = (this.valueObject is JObject) ? (this.valueObject as JObject).SelectToken(key) : null;
            if (keyToken != null && (keyToken.Type == JTokenType.Array || keyToken.Type == JTokenType.Object))
            {
                exists = true;
                // The child keeps the same root, so ToString and serialization still cover the
                // whole tree.
                return new ImmutableNode(this.rootObject, keyToken);
            }
            else {
                exists = false;
                // A miss returns an empty node rather than null, so chained calls like
                // GetNode(x).GetArrayNode(...) do not throw.
                return new ImmutableNode();
            }
        }

        /// <summary>
        /// Returns array length if node has array content. Otherwise, returns zero.
        /// </summary>
        /// <returns>The array length.</returns>
        /// <remarks>
        /// Use this method if this node is array (you can retrieve it via <see cref="GetNode(string)"/>). It
        /// is not necessary to call this method if you won't need the number of items in the array.
        /// </remarks>
        public virtual int ArrayLength()
        {
            // Non-array content, including objects, reports zero rather than its property count.
            if (this.valueObject != null && this.valueObject.Type == JTokenType.Array)
                return this.valueObject.Count();
            return 0;
        }

        /// <summary>
        /// Gets node from array by index. Use <see cref="ArrayLength"/> to find out array bounds.
        /// </summary>
        /// <param name="index">The index to access.</param>
        /// <param name="exists">true if a corresponding record is found</param>
        /// <returns>Node corresponding to given index. May have null content.</returns>
        public virtual ImmutableNode GetArrayNode(int index, out bool exists)
        {
            // The bounds check also rejects negative indexes and non-array nodes, because
            // ArrayLength is zero for them.
            if (index >= 0 && index < this.ArrayLength())
            {
                exists = true;
                // The element may be a scalar or JSON null, which is why the returned node may
                // have null content.
                return new ImmutableNode(this.rootObject, this.valueObject[index]);
            }
            else
            {
                exists = false;
                return new ImmutableNode();
            }
        }

        /// <summary>
        /// Gets node from array based on one of its properties. 
        /// Use <see cref="ArrayLength"/> to find out array bounds.
        /// </summary>
        /// <param name="identifierName">The name of the property to lookup.</param>
        /// <param name="identifierValue">The value of the property to lookup.</param>
        /// <param name="exists">true if a corresponding record is found</param>
        /// <param name="caseSensitive">A switch to control the case sensitivity when comparing ids</param>
        /// <returns>Node corresponding to given id and value.</returns>
        public virtual ImmutableNode GetArrayNode(string identifierName, string identifierValue, out bool exists, bool caseSensitive = false)
        {
            var comparemode = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // The first matching element wins when several share the identifier. A null
            // identifierValue throws here. The lookup assumes each element is an object with that
            // property.
            JToken match = this.valueObject?.Where(a => identifierValue.Equals(a.Value<string>(identifierName), comparemode)).FirstOrDefault();
            if (match != null)
            {
                exists = true;
                return new ImmutableNode(this.rootObject, match);
            }
            else
            {
                exists = false;
                return new ImmutableNode();
            }
        }

        /// <summary>
        /// Gets node from array based on one of its properties.
        /// Use <see cref="ArrayLength"/> to find out array bounds.
        /// </summary>
        /// <param name="identifierName">The name of the property to lookup.</param>
        /// <param name="identifierValue">The value of the property to lookup.</param>
        /// <param name="exists">true if a corresponding record is found</param>
        /// <param name="caseSensitive">A switch to control the case sensitivity when comparing ids. Ignored, as this is not relevant in Integers.</param>
        /// <returns>Node corresponding to given id and value.</returns>
        public virtual ImmutableNode GetArrayNode(string identifierName, int identifierValue, out bool exists, bool caseSensitive = false)
        {
            // The identifier name and value are inserted into a JSON path filter. Only a matching
            // object is accepted; the cast turns other tokens into a miss. The caseSensitive flag
            // has no effect for integers.
            JToken match = this.valueObject?.SelectToken($"$[?(@.{identifierName}=={identifierValue})]") as JObject;
            if (match != null)
            {
                exists = true;
                return new ImmutableNode(this.rootObject, match);
            }
            else
            {
                exists = false;
                return new ImmutableNode();
            }
        }

        /// <summary>
        /// Gets node from array based on one of its properties. 
        /// Use <see cref="ArrayLength"/> to find out array bounds.
        /// </summary>
        /// <param name="key">The key name to be asked for. Key names correspond to that returned by GetValueNames</param>
        /// <param name="identifierName">The name of the property to lookup.</param>
        /// <param name="identifierValue">The value of the property to lookup.</param>
        /// <param name="exists">true if a corresponding record is found</param>
        /// <param name="caseSensitive">A switch to control the case sensitivity when comparing ids</param>
        /// <returns>Node corresponding to given id and value.</returns>
        public virtual ImmutableNode GetArrayNode(string key, string identifierName, string identifierValue, out bool exists, bool caseSensitive = false)
        {
            // An unknown key yields an empty node, so the lookup ends up as not found.
            return GetNode(key).GetArrayNode(identifierName, identifierValue, out exists, caseSensitive);
        }

        /// <summary>
        /// Gets node from array based on one of its properties. 
        /// Use <see cref="ArrayLength"/> to find out array bounds.
        /// </summary>
        /// <param name="key">The key name to be asked for. Key names correspond to that returned by GetValueNames</param>
        /// <param name="identifierName">The name of the property to lookup.</param>
        /// <param name="identifierValue">The value of the property to lookup.</param>
        /// <param name="exists">true if a corresponding record is found</param>
        /// <param name="caseSensitive">A switch to control the case sensitivity when comparing ids</param>
        /// <returns>Node corresponding to given id and value.</returns>
        public virtual ImmutableNode GetArrayNode(string key, string identifierName, int identifierValue, out bool exists, bool caseSensitive = false)
        {
            return GetNode(key).GetArrayNode(identifierName, identifierValue, out exists, caseSensitive);
        }

        #endregion

        #region String conversions & ISerializable
        /// <summary>
        /// Gives a string presentation of the whole data tree the node belongs to.
        /// </summary>
        /// <returns>String presentation</returns>
        public override string ToString()
        {
            // Always prints the whole tree, not just this node, and expects a root to be set.
            return this.rootObject.ToString();
        }       

        /// <summary>
        /// Gets the root object
        /// </summary>
        /// <returns></returns>
        protected virtual JObject GetRoot()
        {
            return this.rootObject;
        }

        protected virtual JToken AccessValueConst()
        {
            return this.valueObject;
        }

        /// <summary>
        /// Constructs a node from serialization info
        /// </summary>
        /// <param name="info">The info</param>
        /// <param name="context">Stream context</param>
        protected SettingsNode(SerializationInfo info, StreamingContext context)
        {
            var rootStr = info.GetString("root");

            // An empty node is serialized as an empty root string, and JObject.Parse cannot read
            // an empty string, so both fields are left null.
            if (!string.IsNullOrEmpty(rootStr)) // Handle inability to parse empty string
            {
                this.rootObject = JObject.Parse(rootStr);
                // The value is found again by its path inside the freshly parsed root, so the node
                // points into the new tree, not the old one.
                this.valueObject = this.rootObject.SelectToken(info.GetString("value"));
            }
        }

        /// <summary>
        /// Gets serialization info.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            if (HasContent())
            {
                // The tree is stored as JSON text and the node as its path, because the JToken
                // fields are NonSerialized.
                info.AddValue("root", this.rootObject.ToString());
                info.AddValue("value", this.valueObject.Path);
            }
            else 
            {   
                // No "value" entry is written here; the constructor reads it only when root is
                // non-empty.
                info.AddValue("root", "");
            }

        }


        #endregion



        #region Value manipulation helpers

        /// <summary>
        /// Copy orig in a generic manner
        /// </summary>
        /// <typeparam name="T">Type.</typeparam>
        /// <param name="orig">Value to copy.</param>
        /// <returns>Copy of value.</returns>
        protected T Copy<T>(T orig)
        {
            // A type with a copy constructor, such as List<T>, is cloned so the caller may change
            // the result without altering the default. Other types are returned as they are, so
            // they stay shared.
            if (typeof(T).GetConstructor(new Type[] { typeof(T) }) != null)
            {
                return (T)Activator.CreateInstance(typeof(T), orig);
            }
            else
            {
                return orig;
            }
        }

        #endregion
        #region Variables

        /// <summary>
        /// The actual data tree is defined a variable of this nonserializable type
        /// </summary>
        [NonSerialized]
        protected JObject rootObject;

        /// <summary>
        /// Our data is solely a node in a Json tree
        /// </summary>
        [NonSerialized]
        protected JToken valueObject;

        #endregion
    }
}
