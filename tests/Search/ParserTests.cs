/*
 * Checks the query-string key and value grammar by calling SearchHandler's own parsers.
 * operatorParser is public, but valueParser is private and static, so it is read through
 * reflection. Parse fills a dictionary of terminals such as search, condition, negated, id, type
 * and func, and returns the part of the key it did not consume. An empty return means the whole
 * key was understood. The negation tests go through GetOperator instead, which applies
 * SearchHandler's table of opposites to the parsed condition.
 */
using System.Collections.Generic;
using System.Reflection;
using CyviRelAPI;
using ParserTree;
using PRIVITOR.RestHandlers;
using Xunit;

namespace Tests.Search
{
    // The rules of the search query-string parsers, run on SearchHandler's own parsers (PRIVITOR).
    public class ParserTests
    {
        static Tree operatorParser = SearchHandler.operatorParser;
        /// <summary>
        /// Reflection is needed because the field is not public. If the field is renamed, GetField
        /// returns null and GetValue fails during static initialisation, so every test in the class
        /// fails.
        /// </summary>
        static Tree valueParser = (Tree)typeof(SearchHandler).GetField("valueParser", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        // As ParseSearchConditions does: defaults first, then the whole key must be consumed.
        static Dictionary<string, object> ParseKey(string key)
        {
            // Seeded with negated 0 and func NoOp, so keys without '!' or a function letter read
            // as those defaults. Without seeding, these entries stay unset, as
            // WithoutBangNegatedIsNotRecorded shows.
            var terminals = new Dictionary<string, object> { { "negated", 0 }, { "func", MFDataFunction.MFDataFunctionNoOp } };
            // Any leftover text fails the test here, rather than later on a missing dictionary
            // entry.
            Assert.Equal("", operatorParser.Parse(key, terminals));
            return terminals;
        }

        /// <summary>
        /// The longer symbol wins. A doubled sign is strict and a single one is inclusive:
        /// "p1&lt;&lt;" is LessThan and "p1&lt;" is LessThanOrEqual. Likewise "**" is a wildcard
        /// match and "*" is contains.
        /// </summary>
        [Theory]
        [InlineData("p1", MFConditionType.MFConditionTypeEqual)]
        [InlineData("p1<<", MFConditionType.MFConditionTypeLessThan)]
        [InlineData("p1<", MFConditionType.MFConditionTypeLessThanOrEqual)]
        [InlineData("p1>>", MFConditionType.MFConditionTypeGreaterThan)]
        [InlineData("p1>", MFConditionType.MFConditionTypeGreaterThanOrEqual)]
        [InlineData("p1**", MFConditionType.MFConditionTypeMatchesWildcardPattern)]
        [InlineData("p1*", MFConditionType.MFConditionTypeContains)]
        [InlineData("p1^", MFConditionType.MFConditionTypeStartsWith)]
        [InlineData("q*", MFConditionType.MFConditionTypeContains)]
        public void OperatorSuffixSetsTheCondition(string key, MFConditionType condition)
        {
            Assert.Equal(condition, ParseKey(key)["condition"]);
        }

        /// <summary>
        /// Each '!' before the operator adds 1, so "p1!!&lt;&lt;" gives negated 2 with LessThan. At
        /// this level the parser only counts negations and does not flip the condition.
        /// </summary>
        [Theory]
        [InlineData("p1", 0, MFConditionType.MFConditionTypeEqual)]
        [InlineData("p1!", 1, MFConditionType.MFConditionTypeEqual)]
        [InlineData("p1!>", 1, MFConditionType.MFConditionTypeGreaterThanOrEqual)]
        [InlineData("p1!!<<", 2, MFConditionType.MFConditionTypeLessThan)]
        public void EachBangBeforeTheOperatorCountsOneNegation(string key, int negated, MFConditionType condition)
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
            // "o>" is a complete key with no '!', parsed into a fresh dictionary.
            Assert.Equal("", operatorParser.Parse("o>", terminals));
            Assert.False(terminals.ContainsKey("negated"));
        }

        /// <summary>
        /// The leading letters choose the search kind, which is stored under "search" and compared
        /// as text. "i!&gt;" shows that a kind followed by '!' and an operator still selects
        /// ObjectID.
        /// </summary>
        [Theory]
        [InlineData("q", "QuickSearch")]
        [InlineData("exported", "ExportedSearch")]
        [InlineData("p100", "Property")]
        [InlineData("vl7", "TypedValue")]
        [InlineData("o", "ObjectType")]
        [InlineData("d", "Deleted")]
        [InlineData("i!>", "ObjectID")]
        public void KeyBeforeTheOperatorSelectsTheSearch(string key, string search)
        {
            Assert.Equal(search, ParseKey(key)["search"].ToString());
        }

        /// <summary>
        /// Letters and digits after the kind fill further terminals. For "pt25fm&gt;" these are a
        /// type of Text and an id of 25, followed by the operator. "qmn" records both a target and
        /// a words flag, while "qa" records AllWords.
        /// </summary>
        [Theory]
        [InlineData("qmn", "target", MFFullTextSearchFlags.MFFullTextSearchFlagsLookInMetaData)]
        [InlineData("qmn", "words", MFFullTextSearchFlags.MFFullTextSearchFlagsTypeAnyWords)]
        [InlineData("qa", "words", MFFullTextSearchFlags.MFFullTextSearchFlagsTypeAllWords)]
        [InlineData("p100", "id", 100)]
        [InlineData("pt25fm>", "type", MFDataType.MFDatatypeText)]
        [InlineData("pt25fm>", "id", 25)]
        [InlineData("pl25fd", "func", MFDataFunction.MFDataFunctionDate)]
        [InlineData("p25", "func", MFDataFunction.MFDataFunctionNoOp)]
        [InlineData("vl12<", "id", 12)]
        public void LettersAndNumbersAfterTheKindAreRecorded(string key, string token, object value)
        {
            // Equal on object compares boxed values, so the expected enum or int must have the
            // same type that the parser stores.
            Assert.Equal(value, ParseKey(key)[token]);
        }

        [Fact]
        public void OptionalLettersLeaveNoToken()
        {
            // A bare "q" or "p5" has no option letters, so those keys are absent rather than
            // stored with defaults.
            var terminals = ParseKey("q");
            Assert.False(terminals.ContainsKey("target"));
            Assert.False(terminals.ContainsKey("words"));
            Assert.False(ParseKey("p5").ContainsKey("type"));
        }

        /// <summary>
        /// The return is the unconsumed tail. If a kind cannot be completed ("vl" with no number,
        /// "o1"), the whole key comes back, so the parse backtracks to the start. A complete kind
        /// followed by junk, such as "p1x", leaves only "x".
        /// </summary>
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
        [InlineData("p1!>>", MFConditionType.MFConditionTypeLessThanOrEqual)]
        [InlineData("p1!>", MFConditionType.MFConditionTypeLessThan)]
        [InlineData("p1!**", MFConditionType.MFConditionTypeDoesNotMatchWildcardPattern)]
        [InlineData("p1!^", MFConditionType.MFConditionTypeDoesNotStartWith)]
        [InlineData("p1!!*", MFConditionType.MFConditionTypeContains)]
        public void SearchHandlerNegatesTheOperator(string key, MFConditionType condition)
        {
            // GetOperator flips the condition once for each '!'. "p1!>" turns GreaterThanOrEqual
            // into LessThan, and "p1!!*" flips twice, back to Contains. The key is passed by ref,
            // but its value after the call is not checked.
            Assert.Equal(condition, new SearchHandler().GetOperator(ref key));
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
            // Only the exact string "$0" yields the null token. "$0" with anything before or after
            // it is an ordinary value, and an empty string yields neither token.
            var tokens = valueParser.Parse(input);
            Assert.Equal(isNull, tokens.ContainsKey("null"));
            // A missing "value" is mapped to null, so both cases fit one expected column.
            Assert.Equal(value, tokens.ContainsKey("value") ? tokens["value"].ToString() : null);
        }
    }
}
