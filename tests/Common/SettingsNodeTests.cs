/*
 * The tests check ImmutableNode over a small JSON tree: reads that keep the stored type or fall
 * back to a default, dotted paths, lookups in arrays by key or by index, the empty nodes returned
 * for missing paths, and survival of binary serialization.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CyviRel.Common.Settings;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Common
{
    public class SettingsNodeTests
    {
        static ImmutableNode Root()
        {
            var root = JObject.Parse(@"{ ""Word"": { ""Fields"": { ""Update"": true, ""Count"": 300, ""Name"": ""x"" } },
                ""List"": [ { ""id"": 1, ""name"": ""One"" }, { ""id"": 2, ""name"": ""Two"" } ] }");
            // The same JObject is passed as both the tree and its root, which makes this node the
            // root; nodes reached through GetNode are not root.
            return new ImmutableNode(root, root);
        }

        [Fact]
        public void ValuesAreReadWithTheirTypeOrTheDefault()
        {
            var fields = Root().GetNode("Word.Fields");
            Assert.True(fields.GetValue("Update", false));
            Assert.Equal("x", fields.GetValue("Name", "d"));
            // Count holds the number 300, so asking for it as a string returns the default rather
            // than converting the number.
            Assert.Equal("d", fields.GetValue("Count", "d"));          // not a string
            // 300 is over the byte maximum of 255, so the default 7 comes back instead of a
            // wrapped 44.
            Assert.Equal((byte)7, fields.GetValue("Count", (byte)7));  // overflow
            Assert.Equal(5, fields.GetValue("Missing", 5));
            Assert.False(fields.HasValue("Missing"));
            // Word holds an object, and HasValue is true only for values, not for child nodes.
            Assert.False(Root().HasValue("Word"));                     // a child node is no value
        }

        [Fact]
        public void PathsAndArrayLookupsFindNodes()
        {
            var root = Root();
            bool exists;
            Assert.True(root.IsRoot());
            Assert.False(root.GetNode("Word").IsRoot());
            // The search text "two" finds the element named "Two", so this string match ignores
            // case.
            Assert.Equal("Two", root.GetArrayNode("List", "name", "two", out exists).GetValue("name", ""));
            Assert.True(exists);
            // An int key matches the numeric id, so an id of 1 finds the first element.
            Assert.Equal("One", root.GetArrayNode("List", "id", 1, out exists).GetValue("name", ""));
            Assert.Equal(2, root.GetNode("List").ArrayLength());
            Assert.Equal(2, root.GetNode("List").GetArrayNode(1, out exists).GetValue("id", 0));
        }

        [Fact]
        public void MissingPathsGiveEmptyNodes()
        {
            bool exists;
            var root = Root();
            // The path ends on a scalar, so the lookup reports exists false and returns an empty
            // node.
            var missing = root.GetNode("Word.Fields.Update", out exists);   // a scalar is not a node
            Assert.False(exists);
            Assert.False(missing.HasContent());
            Assert.False(root.GetArrayNode("List", "name", "Three", out exists).HasContent());
            Assert.False(root.GetNode("List").GetArrayNode(5, out exists).HasContent());
            // Lookups on an empty node give further empty nodes without throwing, and their
            // ArrayLength is 0.
            Assert.Equal(0, missing.GetNode("x").ArrayLength());
        }

        [Fact]
        public void NodeSurvivesSerialization()
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                // Two nodes go into one stream and are read back in the same order; the empty node
                // built by the parameterless constructor stays empty after the round trip.
                formatter.Serialize(stream, Root().GetNode("Word.Fields"));
                formatter.Serialize(stream, new ImmutableNode());
                stream.Position = 0;
                var node = (ImmutableNode)formatter.Deserialize(stream);
                Assert.Equal("x", node.GetValue("Name", ""));
                Assert.False(((ImmutableNode)formatter.Deserialize(stream)).HasContent());
            }
        }
    }
}
