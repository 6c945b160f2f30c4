using System.Collections.Generic;
using ParserTree;
using Xunit;

namespace Tests.Search
{
    // The rules of the search query-string parsers. The fixture copies the parser construction of
    // SearchHandler (009), with local stand-ins for the vault API's enums
    // and for its letter tables.
    public class ParserTests
    {
        public enum Cond { Equal, LessThan, LessThanOrEqual, GreaterThan, GreaterThanOrEqual, Wildcard, Contains, StartsWith }
        public enum ParamType { QuickSearch, Property, TypedValue, ExportedSearch, ObjectType, Deleted, ObjectID }

        static Dictionary<char, object> searchFrom = new Dictionary<char, object> { { 'm', "meta" }, { 'b', "both" } };
        static Dictionary<char, object> matchWords = new Dictionary<char, object> { { 'a', "all" }, { 'n', "near" } };
        static Dictionary<char, object> propertyTypes = new Dictionary<char, object> { { 't', "text" }, { 'l', "lookup" } };
        static Dictionary<char, object> dataFunctions = new Dictionary<char, object> { { 'd', "date" }, { 'm', "month" } };
        static Dictionary<char, object> statusSearches = new Dictionary<char, object> { { 'o', ParamType.ObjectType }, { 'd', ParamType.Deleted }, { 'i', ParamType.ObjectID } };

        static Tree operatorParser = new Tree(new SequentialNode(
                    new ReverseNode(new SequentialNode(
                        new MatchNode(
                            new CharNode('<', new CharNode('<', "condition", Cond.LessThan), new ValueNode("condition", Cond.LessThanOrEqual)),
                            new CharNode('>', new CharNode('>', "condition", Cond.GreaterThan), new ValueNode("condition", Cond.GreaterThanOrEqual)),
                            new CharNode('*', new CharNode('*', "condition", Cond.Wildcard), new ValueNode("condition", Cond.Contains)),
                            new CharNode('^', "condition", Cond.StartsWith),
                            new ValueNode("condition", Cond.Equal)),
                        new WhileNode("negated", new CharNode('!'))))),
                new MatchNode(
                    new CharNode('q', "search", ParamType.QuickSearch, new SequentialNode(
                        new DictionaryNode(searchFrom, "target", true),
                        new DictionaryNode(matchWords, "words", true),
                        new Leaf())),
                    new CharNode("exported", "search", ParamType.ExportedSearch),
                    new CharNode('p', "search", ParamType.Property, new SequentialNode(
                        new DictionaryNode(propertyTypes, "type", true, false),
                        new IntegerNode("id"),
                        new CharNode('f', new DictionaryNode(dataFunctions, "func", true, true)),
                        new Leaf())),
                    new CharNode("vl", "search", ParamType.TypedValue, new SequentialNode(
                        new IntegerNode("id"),
                        new Leaf())),
                    new DictionaryNode(statusSearches, "search", new Leaf())));

        static Tree valueParser =
            new Tree(
                new CharNode("$0", "null", true, new Leaf()),
                new SequentialNode(
                    new StringBuilderNode("value", ""),
                    new WhileNode(
                        new StringBuilderNode("value", 1))));

        // As ParseSearchConditions does: defaults first, then the whole key must be consumed.
        static Dictionary<string, object> ParseKey(string key)
        {
            var terminals = new Dictionary<string, object> { { "negated", 0 }, { "func", "noop" } };
            Assert.Equal("", operatorParser.Parse(key, terminals));
            return terminals;
        }

        [Theory]
        [InlineData("p1", Cond.Equal)]
        [InlineData("p1<<", Cond.LessThan)]
        [InlineData("p1<", Cond.LessThanOrEqual)]
        [InlineData("p1>>", Cond.GreaterThan)]
        [InlineData("p1>", Cond.GreaterThanOrEqual)]
        [InlineData("p1**", Cond.Wildcard)]
        [InlineData("p1*", Cond.Contains)]
        [InlineData("p1^", Cond.StartsWith)]
        [InlineData("q*", Cond.Contains)]
        public void OperatorSuffixSetsTheCondition(string key, Cond condition)
        {
            Assert.Equal(condition, ParseKey(key)["condition"]);
        }

        [Theory]
        [InlineData("p1", 0, Cond.Equal)]
        [InlineData("p1!", 1, Cond.Equal)]
        [InlineData("p1!>", 1, Cond.GreaterThanOrEqual)]
        [InlineData("p1!!<<", 2, Cond.LessThan)]
        public void EachBangBeforeTheOperatorCountsOneNegation(string key, int negated, Cond condition)
        {
            var terminals = ParseKey(key);
            Assert.Equal(negated, terminals["negated"]);
            Assert.Equal(condition, terminals["condition"]);
        }

        [Fact]
        public void WithoutBangNegatedIsNotRecorded()
        {
            // GetOperator starts from an empty dictionary and relies on this.
            var terminals = new Dictionary<string, object>();
            Assert.Equal("", operatorParser.Parse("o>", terminals));
            Assert.False(terminals.ContainsKey("negated"));
        }

        [Theory]
        [InlineData("q", ParamType.QuickSearch)]
        [InlineData("exported", ParamType.ExportedSearch)]
        [InlineData("p100", ParamType.Property)]
        [InlineData("vl7", ParamType.TypedValue)]
        [InlineData("o", ParamType.ObjectType)]
        [InlineData("d", ParamType.Deleted)]
        [InlineData("i!>", ParamType.ObjectID)]
        public void KeyBeforeTheOperatorSelectsTheSearch(string key, ParamType search)
        {
            Assert.Equal(search, ParseKey(key)["search"]);
        }

        [Theory]
        [InlineData("qmn", "target", "meta")]
        [InlineData("qmn", "words", "near")]
        [InlineData("qa", "words", "all")]
        [InlineData("p100", "id", 100)]
        [InlineData("pt25fm>", "type", "text")]
        [InlineData("pt25fm>", "id", 25)]
        [InlineData("pl25fd", "func", "date")]
        [InlineData("p25", "func", "noop")]
        [InlineData("vl12<", "id", 12)]
        public void LettersAndNumbersAfterTheKindAreRecorded(string key, string token, object value)
        {
            Assert.Equal(value, ParseKey(key)[token]);
        }

        [Fact]
        public void OptionalLettersLeaveNoToken()
        {
            var terminals = ParseKey("q");
            Assert.False(terminals.ContainsKey("target"));
            Assert.False(terminals.ContainsKey("words"));
            Assert.False(ParseKey("p5").ContainsKey("type"));
        }

        [Theory]
        [InlineData("x", "x")]
        [InlineData("x>", "x")]
        [InlineData("!p1", "!p1")]
        [InlineData("p1x", "x")]
        [InlineData("qz", "z")]
        [InlineData("vl", "vl")]
        [InlineData("o1", "o1")]
        [InlineData("exportedx", "x")]
        public void UnknownKeysAreLeftUnconsumed(string key, string rest)
        {
            Assert.Equal(rest, operatorParser.Parse(key, new Dictionary<string, object>()));
        }

        // SearchHandler's own table: each '!' turns the parsed operator into its opposite.
        [Theory]
        [InlineData("p1!>>", CyviRelAPI.MFConditionType.MFConditionTypeLessThanOrEqual)]
        [InlineData("p1!>", CyviRelAPI.MFConditionType.MFConditionTypeLessThan)]
        [InlineData("p1!**", CyviRelAPI.MFConditionType.MFConditionTypeDoesNotMatchWildcardPattern)]
        [InlineData("p1!^", CyviRelAPI.MFConditionType.MFConditionTypeDoesNotStartWith)]
        [InlineData("p1!!*", CyviRelAPI.MFConditionType.MFConditionTypeContains)]
        public void SearchHandlerNegatesTheOperator(string key, CyviRelAPI.MFConditionType condition)
        {
            Assert.Equal(condition, new PRIVITOR.RestHandlers.SearchHandler().GetOperator(ref key));
        }

        // The caller reads a missing "value" as an empty string.
        [Theory]
        [InlineData("$0", true, null)]
        [InlineData("", false, null)]
        [InlineData("abc", false, "abc")]
        [InlineData("$0x", false, "$0x")]
        [InlineData("a$0", false, "a$0")]
        public void DollarZeroAloneIsNullElseTheValue(string input, bool isNull, string value)
        {
            var tokens = valueParser.Parse(input);
            Assert.Equal(isNull, tokens.ContainsKey("null"));
            Assert.Equal(value, tokens.ContainsKey("value") ? tokens["value"].ToString() : null);
        }
    }
}
