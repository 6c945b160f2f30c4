/*
 * Turns HTTP query-string parameters into vault search conditions and serves them through REST
 * endpoints for plain object searches, object-type-restricted searches, counts and view-folder
 * listings. Every search endpoint calls ParseSearchConditions. It strips any prefix up to an
 * underscore from each key, runs the key through operatorParser to get a condition type, a
 * negation count, a parameter kind and optional extras, and then fills a SearchCondition for that
 * kind. The static constructor must fill the parser dictionaries from Mappings and Helper, and
 * build the symmetric negation table, before any key is parsed. SearchInPath either runs a direct
 * search (first page of "_tempsearch") or appends the conditions as a search-definition folder to
 * the view's folder definitions and lists the folder contents. The endpoints also read and store
 * the saved search state.
 */
using CyviRel.Web.Service.Structs;
using CyviRelAPI;
using PRIVITOR.Utils;
using Newtonsoft.Json;
using ParserTree;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using FolderContentItems = CyviRel.Web.Service.Structs.FolderContentItems;
using ObjectVersion = CyviRel.Web.Service.Structs.ObjectVersion;

namespace PRIVITOR.RestHandlers
{
    /// <summary>
    /// Handler for searching
    /// </summary>
    public class SearchHandler : RestHandler
    {
        #region Parsers
        #region Reverse parsers
        /// <summary>
        /// Search from parameter dictionary.
        /// </summary>
        private static Dictionary<char, object> searchFrom = new Dictionary<char, object>();

        /// <summary>
        /// Match words parameter dictionary.
        /// </summary>
        private static Dictionary<char, object> matchWords = new Dictionary<char, object>();

        /// <summary>
        /// Property types dictionary.
        /// </summary>
        private static Dictionary<char, object> propertyTypes = new Dictionary<char, object>();

        /// <summary>
        /// Status searches parameter dictionary.
        /// </summary>
        private static Dictionary<char, object> statusSearches = new Dictionary<char, object>();

        /// <summary>
        /// Data functions parameter dictionary.
        /// </summary>
        private static Dictionary<char, object> dataFunctions = new Dictionary<char, object>();

        /// <summary>
        /// Quick search parameter string parameters
        /// </summary>
        enum ParamType
        {
            /// <summary>
            /// Each value is produced as the "search" terminal of operatorParser. 'q' gives
            /// QuickSearch, "exported" gives ExportedSearch, 'p' gives Property and "vl" gives
            /// TypedValue, while the status letters 'o', 'd' and 'i' come from the statusSearches
            /// dictionary.
            /// </summary>
            QuickSearch,
            Property,
            TypedValue,
            ExportedSearch,
            ObjectType,
            Deleted,
            ObjectID
        };

        /// <summary>
        /// Parser for operators, reversed to the end
        /// </summary>
        /// <example>
        /// Here is a depth-1 parser for the search patterns 'a','ge','<','>':
        /// <code>new Tree(
        /// new MatchNode("condition",MFConditionType.MFConditionTypeEqual,
        ///     new CharNode('a',
        ///         new CharNode('g',
        ///             new CharNode('e', MFConditionType.MFConditionTypeGreaterThanOrEqual, endNodes))),
        ///     new CharNode('<', MFConditionType.MFConditionTypeLessThan, endNodes),
        ///     new CharNode('>', MFConditionType.MFConditionTypeGreaterThan, endNodes)));
        /// </code>
        /// </example>
        public static Tree operatorParser = new Tree(new SequentialNode(
                    new ReverseNode(new SequentialNode(
                        new MatchNode(
                            new CharNode('<', new CharNode('<', "condition", MFConditionType.MFConditionTypeLessThan), new ValueNode("condition", MFConditionType.MFConditionTypeLessThanOrEqual)),
                            new CharNode('>', new CharNode('>', "condition", MFConditionType.MFConditionTypeGreaterThan), new ValueNode("condition", MFConditionType.MFConditionTypeGreaterThanOrEqual)),
                            new CharNode('*', new CharNode('*', "condition", MFConditionType.MFConditionTypeMatchesWildcardPattern), new ValueNode("condition", MFConditionType.MFConditionTypeContains)),
                            new CharNode('^', "condition", MFConditionType.MFConditionTypeStartsWith),
                            new ValueNode("condition", MFConditionType.MFConditionTypeEqual)),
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

        /// <summary>
        /// Maps each condition type to its negated condition type.
        /// </summary>
        private static Dictionary<MFConditionType, MFConditionType> negatedOperators = new Dictionary<MFConditionType, MFConditionType>();

        /// <summary>
        /// Value parser.
        /// </summary>
        /// <example>
        /// Here is a depth-1 parser for the patterns with only 1 character:
        /// <code>new Tree(new SequentialNode(new StringBuilderNode("value", ""), new WhileNode(new StringBuilderNode("value", 1))))</code>
        /// </example>
        static Tree valueParser =
            new Tree(
                new CharNode("$0", "null", true, new Leaf()),
                new SequentialNode(
                    new StringBuilderNode("value", ""),
                    new WhileNode(
                        new StringBuilderNode("value", 1))));
        #endregion
        #endregion

        /// <summary>
        /// Runs once, before any static parser is used, and fills the dictionaries that
        /// operatorParser's DictionaryNodes read. If any of them were empty, keys using those
        /// letters could not be parsed.
        /// </summary>
        static SearchHandler()
        {
            // These three letters form the last alternative of the parameter-kind match, so a key
            // such as "o" or "d" selects a status search with no id or type part.
            statusSearches['o'] = ParamType.ObjectType;
            statusSearches['d'] = ParamType.Deleted;
            statusSearches['i'] = ParamType.ObjectID;

            // The parser dictionaries hold object values, so each typed Mappings entry is copied
            // in one by one. The quick-search and data-function letters come from the shared
            // Mappings tables rather than being defined here.
            foreach (KeyValuePair<char, MFFullTextSearchFlags> kvp in Mappings.searchFrom)
            {
                searchFrom.Add(kvp.Key, kvp.Value);
            }
            foreach (KeyValuePair<char, MFFullTextSearchFlags> kvp in Mappings.matchWords)
            {
                matchWords.Add(kvp.Key, kvp.Value);
            }
            foreach (KeyValuePair<char, MFDataFunction> kvp in Mappings.dataFunctions)
            {
                dataFunctions.Add(kvp.Key, kvp.Value);
            }
            // The lowercased first letter of each data type's view prefix becomes that type's
            // letter in "p" keys. Types with an empty prefix are skipped. If two prefixes share a
            // first letter, the later type in enum order overwrites the earlier one, because the
            // indexer is used instead of Add.
            foreach (MFDataType key in Enum.GetValues(typeof(MFDataType)))
            {
                string dataType = PRIVITOR.Utils.Helper.getViewPrefix(key);
                if (dataType.Length == 0)
                    continue;
                propertyTypes[char.ToLower(dataType[0])] = key;
            }

            // Only six pairs are written by hand. The loop below adds the reverse direction, so
            // that every condition operatorParser can produce, including LessThanOrEqual and
            // GreaterThanOrEqual, has an entry.
            negatedOperators[MFConditionType.MFConditionTypeContains] = MFConditionType.MFConditionTypeDoesNotContain;
            negatedOperators[MFConditionType.MFConditionTypeEqual] = MFConditionType.MFConditionTypeNotEqual;
            negatedOperators[MFConditionType.MFConditionTypeGreaterThan] = MFConditionType.MFConditionTypeLessThanOrEqual;
            negatedOperators[MFConditionType.MFConditionTypeLessThan] = MFConditionType.MFConditionTypeGreaterThanOrEqual;
            negatedOperators[MFConditionType.MFConditionTypeMatchesWildcardPattern] = MFConditionType.MFConditionTypeDoesNotMatchWildcardPattern;
            negatedOperators[MFConditionType.MFConditionTypeStartsWith] = MFConditionType.MFConditionTypeDoesNotStartWith;
            // The keys are copied to a list first, because adding entries to a Dictionary while
            // enumerating its Keys would throw. After the loop, Equal maps to NotEqual and
            // NotEqual back to Equal, so negating twice restores the original operator.
            foreach (MFConditionType key in new List<MFConditionType>(negatedOperators.Keys))
            {
                negatedOperators[negatedOperators[key]] = key;
            }
        }

        /// <summary>
        /// Performs a search using the given search conditions.
        /// </summary>
        /// <returns>The result of the search</returns>
        [RestMethod("/objects")]
        public Results<ObjectVersion> Search()
        {
            // The limit defaults to 500 here, while SearchInPath defaults to 200.
            int limit = Parser.ParseInteger(GetParameter("limit", "500"), "limit");
            SearchConditions searchConditions = ParseSearchConditions();
            ObjectSearchResults objectSearchResults = LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(searchConditions, MFSearchFlags.MFSearchFlagNone, false, limit, 60);
            // Wraps the found versions together with the result set's MoreResults flag, so callers
            // can tell the list was cut short.
            return new Results<ObjectVersion>(ObjectVersion.ParseVersions(objectSearchResults.Cast<CyviRelAPI.ObjectVersion>()), objectSearchResults.MoreResults);
        }

        /// <summary>
        /// Performs a search using the given search conditions, restricting to specified type.
        /// </summary>
        /// <param name="typeParam">The type restriction</param>
        /// <returns>The result of the search</returns>
        [RestMethod("/objects/(type)")]
        public Results<ObjectVersion> SearchWithinObjectType(string typeParam)
        {
            // The path segment must parse as an integer object type ID.
            int objectType = Parser.ParseInteger(typeParam, "objectType");
            int limit = Parser.ParseInteger(GetParameter("limit", "500"), "limit");

            SearchConditions searchConditions = ParseSearchConditions();
            // An extra object-type equality condition is appended after the query-string
            // conditions, so both sets apply to the search.
            SearchCondition objectTypeCondition = new SearchConditionClass()
            {
                ConditionType = MFConditionType.MFConditionTypeEqual
            };
            objectTypeCondition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID);
            objectTypeCondition.TypedValue.SetValue(MFDataType.MFDatatypeLookup, objectType);
            // Index -1 is used here, as everywhere in this file, when a condition is added to a
            // collection.
            searchConditions.Add(-1, objectTypeCondition);

            ObjectSearchResults objectSearchResults = LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(searchConditions, MFSearchFlags.MFSearchFlagNone, false, limit, 60);
            return new Results<ObjectVersion>(ObjectVersion.ParseVersions(objectSearchResults.Cast<CyviRelAPI.ObjectVersion>()), objectSearchResults.MoreResults);
        }

        /// <summary>
        /// Returns the number of objects from search.
        /// </summary>
        /// <returns>The number of objects returned from the search</returns>
        [RestMethod("/objects/count")]
        public PrimitiveType<int> SearchCount()
        {
            // Counts the Items array of a full Search call, so the count is subject to the same
            // limit parameter (default 500), and the MoreResults flag is dropped.
            return Search().Items.Length;
        }

        /// <summary>
        /// Returns the number of objects from search restricted to given type.
        /// </summary>
        /// <param name="typeParam">The type restriction</param>
        /// <returns>The number of objects returned from the search</returns>
        [RestMethod("/objects/(type)/count")]
        public PrimitiveType<int> SearchWithinObjectTypeCount(string typeParam)
        {
            // Runs the whole type-restricted search and counts the returned items, with the same
            // limit and the same loss of MoreResults as SearchCount.
            return SearchWithinObjectType(typeParam).Items.Length;
        }

        /// <summary>
        /// Performs a search using the current search criteria defined in the client web application.
        /// </summary>
        /// <param name="path">The path, specified in the request url's path part.</param>
        /// <returns>The result of the search</returns>
        [RestMethod("/views/(path)/objects", CaseSensitiveParameters = true)]
        public Results<ObjectVersion> SearchObjects(string path)
        {
            var results = SearchInPath(path);

            // Folder contents can hold other item types. Only object-version items are kept and
            // unwrapped, while the MoreResults flag is passed through.
            return new Results<ObjectVersion>(results.Items.Where(i => i.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeObjectVersion).Select(i => i.ObjectVersion), results.MoreResults);
        }

        /// <summary>
        /// Performs a search using the current search criteria defined in the client web application.
        /// </summary>
        /// <param name="path">The path, specified in the request url's path part.</param>
        /// <returns>The result of the search</returns>
        [RestMethod("/views/(path)/searchws", CaseSensitiveParameters = true)]
        public FolderContentItems SearchInPath(string path)
        {
            // An empty path yields no folder definitions, which is what isViewSearchAppended tests
            // below.
            FolderDefs folderDefinitions = FolderDefConverter.ToFolderDefs(path);
            int limit = Parser.ParseInteger(GetParameter("limit", "200"), "limit");
            int pageNumber = Parser.ParseInteger(GetParameter("currentPageNumber", "0"), "currentPageNumber");
            // The page number and rows per page both default to 0. A page number of 0 is also one
            // of the conditions for the direct "_tempsearch" search.
            int rowsPerPage = Parser.ParseInteger(GetParameter("maximumRows", "0"), "maximumRows");

            // When the path resolves to view folders, the search runs in view context. The flag is
            // passed to ParseSearchConditions, where it makes the deleted filter unset by default.
            bool isViewSearchAppended = folderDefinitions.Count > 0;

            SearchConditions addedConditions = ParseSearchConditions(isViewSearchAppended);

            // True when no parsed condition is an object-type equality on the object-type status
            // value. Only then can the direct search below disable relevancy ranking.
            bool isExpressionAnyStatus = !addedConditions.Cast<SearchCondition>().Any(sc => sc.ConditionType == MFConditionType.MFConditionTypeEqual
                && sc.Expression.Type == MFExpressionType.MFExpressionTypeStatusValue
                && sc.Expression.DataStatusValueType == MFStatusType.MFStatusTypeObjectTypeID);

            // This search definition is used only on the folder-listing path. In view context it
            // looks in all versions instead of returning the latest visible version.
            SearchDef searchDefinition = new SearchDefClass();
            searchDefinition.Conditions = addedConditions;
            if (isViewSearchAppended)
            {
                searchDefinition.LookInAllVersions = true;
                searchDefinition.ReturnLatestVisibleVersion = false;
            }

            string viewPath;
            ExpressionEx groupExpressionEx;
            string groupExpression;
            // Splits the folder definitions into the view path and the grouping expression. These
            // select the stored column and view-mode settings and are passed to the result
            // wrapper.
            FolderDefConverter.ExtractViewParametersFromFolderPath(this.LogicContext, folderDefinitions, out viewPath, out groupExpressionEx, out groupExpression);

            // The vault root has no view settings of its own, so its columns and view mode are
            // read from "_searchfolder".
            if (viewPath == "_vaultroot")
                viewPath = "_searchfolder";

            // Column layout and view mode are restored for this view path and grouping before the
            // search, because both result constructors need them.
            ColumnInfo[] columns = ColumnInfo.UnserializeColumnInfos(LogicContext, viewPath, groupExpression);
            ViewModeInfo viewMode = ViewModeInfo.UnserializeViewMode(this.LogicContext, viewPath);

            //If the search is performed for _tempsearch view, perform the search directly because of _tempsearch view not containing related search criteria.
            if (pageNumber == 0 && path.CompareTo("_tempsearch") == 0)
            {
                // Only the first page of "_tempsearch" takes this direct-search branch; every
                // other request goes through folder contents at the end.
                ObjectSearchResults results = null;
                // Both branches use LookInAllVersions when folder definitions exist. The only
                // difference is the flag without them: DisableRelevancyRanking when no object-type
                // condition exists and the view groups by object type (or has no view mode),
                // otherwise no flags.
                if (isExpressionAnyStatus && (viewMode == null || (viewMode.DisplayMode & GroupingInfo.GroupingInfoGroupObjectsByObjectType) == GroupingInfo.GroupingInfoGroupObjectsByObjectType))
                {
                    if (folderDefinitions.Count > 0)
                        results = this.LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(addedConditions, MFSearchFlags.MFSearchFlagLookInAllVersions, false, limit, 60);
                    else
                        results = this.LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(addedConditions, MFSearchFlags.MFSearchFlagDisableRelevancyRanking, false, limit, 60);
                }
                else
                {
                    if (folderDefinitions.Count > 0)
                        results = this.LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(addedConditions, MFSearchFlags.MFSearchFlagLookInAllVersions, false, limit, 60);
                    else
                        results = this.LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(addedConditions, MFSearchFlags.MFSearchFlagNone, false, limit, 60);
                }

                // All column sorting is cleared, and only a column whose PropertyID is -9999 is
                // marked descending before the results are sorted by score.
                foreach (ColumnInfo column in columns)
                {
                    column.Sorting = ColumnInfo.SortingType.None;
                    if (column.PropertyID == -9999)
                        column.Sorting = ColumnInfo.SortingType.Descending;
                }
                results.SortByScore(false);

                // This constructor takes the raw search results and the limit but no page number
                // or row count, so no paging is applied on this branch.
                return new FolderContentItems(results, groupExpressionEx, "/" + path, viewPath, columns, viewMode, limit, groupExpression);
            }

            // The query conditions are wrapped as a search-definition folder and appended after
            // the view's folder definitions, so they form the last level of the listed path.
            FolderDef folderDefinition = new FolderDefClass();
            folderDefinition.SetSearchDef(searchDefinition);
            folderDefinitions.Add(-1, folderDefinition);

            CyviRelAPI.FolderContentItems folderContents = this.LogicContext.Vault.ViewOperations.GetFolderContents(folderDefinitions);
            // Paging uses pageNumber and rowsPerPage from the query string, both of which default
            // to 0.
            return new FolderContentItems(LogicContext, folderContents, groupExpressionEx, "/" + path, viewPath, columns, groupExpression, pageNumber, rowsPerPage, viewMode, false);
        }

        /// <summary>
        /// Parses the search conditions.
        /// </summary>
        /// <param name="viewSearch">Whether the request was performed in view context.</param>
        /// <returns></returns>
        private SearchConditions ParseSearchConditions(bool viewSearch = false)
        {
            // One condition object and one collection are created before the loop. The same
            // condition object is filled for each parameter and again for the deleted filter at
            // the end.
            SearchCondition searchCondition = new SearchConditionClass();
            SearchConditions conditions = new SearchConditionsClass();


            // Outside a view, deleted defaults to false, so a Deleted == false condition is
            // appended unless a 'd' parameter changes it. In view context, no deleted condition is
            // added by default.
            bool? deleted = false;
            if (viewSearch)
                deleted = null;

            foreach (string theKeyInURL in this.HttpContext.Request.QueryString)
            {
                // Keys are lowercased, so operator and type letters are case-insensitive. The
                // limit, restpath and paging keys are not conditions and are skipped.
                string key = theKeyInURL.ToLower();
                if (key == "limit" || key == "restpath" 
                    || key == "currentpagenumber" || key == "maximumrows") continue; // Skip parameters

                // The value is read through Request.Params using the original, non-lowercased key.
                string value = this.HttpContext.Request.Params[theKeyInURL];

                if (PRIVITOR.Utils.Helper.GARTANOCompatibility)
                {
                    // In compatibility mode the raw value goes through valueParser. If no "value"
                    // terminal results (the "$0" branch sets only "null"), the value becomes an
                    // empty string rather than null.
                    IDictionary<string, object> terminalNodes = valueParser.Parse(value);

                    value = "";
                    if (terminalNodes.ContainsKey("value"))
                    {
                        value = terminalNodes["value"].ToString();
                    }
                }
                else
                {
                    if (value == ((char)0).ToString()) //== "\0", indicating NULL in GARTANO interface. '\0' is the padding character appended to the end of value by JavaScript encoding function.
                    {
                        value = null;
                    }
                }

                // Everything up to and including the first underscore is dropped, so "1_p100" and
                // "2_p100" both become "p100". This lets the same condition kind appear under
                // distinct query keys.
                int index = key.IndexOf('_');
                if (index != -1)
                {
                    key = key.Substring(index + 1);
                }

                // The terminals are seeded with negated = 0 and func = NoOp so that keys without
                // '!' or an 'f' part still carry these entries. Any text the parser does not
                // consume is returned and rejected with an ArgumentException.
                Dictionary<string, object> terminals = new Dictionary<string, object>();
                terminals["negated"] = 0;
                terminals["func"] = MFDataFunction.MFDataFunctionNoOp;
                string output = operatorParser.Parse(key, terminals);
                if (output.Length > 0)
                    throw new ArgumentException(string.Format("Could not parse '{0}'. Unexpected '{1}'.", key, output));


                searchCondition.ConditionType = (MFConditionType)terminals["condition"];
                // Each '!' in the key flips the operator once through negatedOperators. For
                // example, "p100!" turns Equal into NotEqual, while "p100!!" flips it twice and
                // gives Equal again.
                for (int i = (int)terminals["negated"]; i > 0; i--)
                {
                    searchCondition.ConditionType = negatedOperators[searchCondition.ConditionType];
                }

                ParamType paramType = (ParamType)terminals["search"];
                // Set by the cases that add their own conditions straight to the collection, so
                // the shared condition object is not appended for them.
                bool hasComplexHandling = false;

                switch (paramType)
                {
                    case ParamType.QuickSearch:
                        {
                            // Plain '=' is promoted to Contains. Any other operator, including a
                            // negated one, is rejected, since the check runs after negation.
                            if (searchCondition.ConditionType == MFConditionType.MFConditionTypeEqual)
                                searchCondition.ConditionType = MFConditionType.MFConditionTypeContains;
                            if (searchCondition.ConditionType != MFConditionType.MFConditionTypeContains)
                                throw new ArgumentException("Quick search can only be performed with '*=' or '=' operators. These are handled the same.");

                            // Target and word-matching letters are optional parts of the "q" key.
                            // When absent, the search looks in both metadata and file data and
                            // matches any words.
                            object searchTarget = null;
                            terminals.TryGetValue("target", out searchTarget);
                            if (searchTarget == null)
                                searchTarget = MFFullTextSearchFlags.MFFullTextSearchFlagsLookInMetaData | MFFullTextSearchFlags.MFFullTextSearchFlagsLookInFileData; //default

                            object matchWordsValue = null;
                            terminals.TryGetValue("words", out matchWordsValue);
                            if (matchWordsValue == null)
                                matchWordsValue = MFFullTextSearchFlags.MFFullTextSearchFlagsTypeAnyWords; //default

                            // Wildcards are always allowed and are combined with the chosen target
                            // and word-matching flags into one any-field expression.
                            searchCondition.Expression.SetAnyFieldExpression(MFFullTextSearchFlags.MFFullTextSearchFlagsAllowWildcards | (MFFullTextSearchFlags)searchTarget | (MFFullTextSearchFlags)matchWordsValue);
                            if (PRIVITOR.Utils.Helper.GARTANOCompatibility)
                            {
                                // Only in compatibility mode is the quick-search value URI-decoded
                                // here; the Property case decodes non-empty values in either mode.
                                value = TypedValueConverter.DecodeURIPart(value);
                            }

                            // A null value, which outside compatibility mode comes from a "\0"
                            // parameter, becomes a NULL text value.
                            if (value != null)
                            {
                                searchCondition.TypedValue.SetValue(MFDataType.MFDatatypeText, value);
                            }
                            else
                            {
                                searchCondition.TypedValue.SetValueToNULL(MFDataType.MFDatatypeText);
                            }

                            break;
                        }
                    case ParamType.TypedValue:
                        {
                            // The "vl" key carries the value list ID, and the condition is built
                            // as a multi-select lookup on that list.
                            int valueListId = (int)terminals["id"];
                            searchCondition.Expression.SetTypedValueExpression(MFDataType.MFDatatypeMultiSelectLookup, valueListId, MFParentChildBehavior.MFParentChildBehaviorNone);

                            if (string.IsNullOrEmpty(value))
                            {
                                searchCondition.TypedValue.SetValueToNULL(MFDataType.MFDatatypeMultiSelectLookup);
                            }
                            else
                            {
                                // The value is a comma-separated ID list, and empty pieces are
                                // dropped. An "e" prefix is resolved by external ID, while other
                                // pieces go through int.Parse, which throws on non-numeric text.
                                // For example, "3,e42,,7" gives 3, the internal ID of external ID
                                // "42", and 7.
                                string[] pieces = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                List<int> lookupIds = new List<int>();
                                foreach (string idString in pieces)
                                {
                                    if (idString.StartsWith("e"))
                                        lookupIds.Add(ExternalIdToInternal(idString.Substring(1), valueListId));
                                    else
                                        lookupIds.Add(int.Parse(idString));
                                }
                                searchCondition.TypedValue.SetValue(MFDataType.MFDatatypeMultiSelectLookup, lookupIds.ToArray());
                            }
                            break;
                        }
                    case ParamType.Property:
                        {

                            // The ID comes from the digits of the "p" key. Without a type letter,
                            // the data type is looked up from the vault's property definition,
                            // which costs an extra vault call.
                            int propertyId = (int)terminals["id"];
                            MFDataType dataType;
                            if (terminals.ContainsKey("type"))
                                dataType = (MFDataType)terminals["type"];
                            else
                                dataType = LogicContext.Vault.PropertyDefOperations.GetPropertyDef(propertyId).DataType;
                            searchCondition.Expression.SetPropertyValueExpression(propertyId, MFParentChildBehavior.MFParentChildBehaviorNone);
                            // Comes from the 'f' part of the key, or from the NoOp value seeded
                            // before parsing.
                            searchCondition.Expression.DataPropertyValueDataFunction = (MFDataFunction)terminals["func"];
                            // A non-empty value is URI-decoded and converted to the property's
                            // data type, and the TypedValue object is replaced. An empty or null
                            // value becomes a NULL of that type.
                            if (!string.IsNullOrEmpty(value))
                            {
                                value = TypedValueConverter.DecodeURIPart(value);
                                searchCondition.TypedValue = TypedValueConverter.ToValue(value, dataType);
                            }
                            else
                            {
                                searchCondition.TypedValue.SetValueToNULL(dataType);
                            }
                            break;
                        }
                    case ParamType.ObjectType:
                        {
                            // A value containing "v" is treated as a predefined filter name after
                            // its first character. The name is parsed case-insensitively, and an
                            // unknown name makes Enum.Parse throw. The parsed operator is not used
                            // on this branch.
                            if (value.Contains("v"))
                            {
                                hasComplexHandling = true;
                                String view = value.Substring(1);
                                SearchCriteria criteria = new SearchCriteriaClass();

                                MFPredefinedSearchFilterType folderType = (MFPredefinedSearchFilterType)Enum.Parse(typeof(MFPredefinedSearchFilterType), view, true);

                                criteria.PredefinedSearchFilter = folderType;
                                SearchConditions extendedConditions = criteria.GetAsSearchConditions(false, false, false);

                                //Copy search conditions from criteria object to conditions
                                foreach (SearchCondition condition in extendedConditions)
                                {
                                    // The filter's own conditions are appended directly, which is
                                    // why hasComplexHandling is set above.
                                    conditions.Add(-1, condition);
                                }
                            }
                            else
                            {
                                // The value "0" is sent as lookup -102, and any other value must
                                // parse as an integer object type ID.
                                if (value == "0")
                                {
                                    searchCondition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID);
                                    searchCondition.TypedValue.SetValue(MFDataType.MFDatatypeLookup, -102);
                                }
                                else
                                {
                                    searchCondition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID);
                                    searchCondition.TypedValue.SetValue(MFDataType.MFDatatypeLookup, int.Parse(value));
                                }
                            }
                            break;
                        }
                    case ParamType.ObjectID:
                        {
                            searchCondition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectID);
                            // The value must parse as an integer, or int.Parse throws.
                            searchCondition.TypedValue.SetValue(MFDataType.MFDatatypeInteger, int.Parse(value));
                            break;
                        }
                    case ParamType.ExportedSearch:
                        {
                            // The exported search string adds its own conditions to the
                            // collection, and the parsed operator is not used.
                            hasComplexHandling = true;
                            conditions.AppendFromExportedSearchString(value);
                            break;
                        }
                }

                // Deleted has no case in the switch. It only updates the deleted flag, which is
                // applied after the loop, so the last 'd' parameter wins.
                if (paramType == ParamType.Deleted)
                {
                    if (searchCondition.ConditionType != MFConditionType.MFConditionTypeEqual)
                        throw new ArgumentException("The deleted condition must use equality operator");
                    // "include" clears the filter so both deleted and non-deleted objects match.
                    // Any other value must be accepted by bool.Parse ("true" or "false" in any
                    // case), or it throws.
                    if (value == "include")
                    {
                        deleted = null;
                    }
                    else
                    {
                        deleted = bool.Parse(value);
                    }
                }
                else if (!hasComplexHandling)
                {
                    // Property, typed-value, quick-search, object-ID and plain object-type
                    // parameters reach this line and append the shared condition object.
                    conditions.Add(-1, searchCondition);
                }
            }

            // The deleted status condition is added last. It is skipped when deleted is null,
            // which happens in view context or after "include".
            if (deleted.HasValue)
            {
                searchCondition.ConditionType = MFConditionType.MFConditionTypeEqual;
                searchCondition.TypedValue.SetValue(MFDataType.MFDatatypeBoolean, deleted.Value);
                searchCondition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeDeleted);
                conditions.Add(-1, searchCondition);
            }

            return conditions;
        }

        /// <summary>
        /// Convert an external id to an internal id
        /// </summary>
        /// <param name="externalId">The external id</param>
        /// <param name="valueListId">The value list that the external id references</param>
        /// <returns>The internal id</returns>
        /// <remarks>A search is performed to find the external id</remarks>
        private int ExternalIdToInternal(string externalId, int valueListId)
        {
            // Looks up value list items whose external ID property equals the given text exactly.
            SearchCondition condition = new SearchConditionClass();
            SearchConditions conditions = new SearchConditionsClass();
            condition.TypedValue.SetValue(MFDataType.MFDatatypeText, externalId);
            condition.ConditionType = MFConditionType.MFConditionTypeEqual;
            condition.Expression.SetValueListItemExpression(MFValueListItemPropertyDef.MFValueListItemPropertyDefExtID);
            conditions.Add(-1, condition);
            ValueListItemSearchResults results = LogicContext.Vault.ValueListItemOperations.SearchForValueListItems(valueListId, conditions, false, MFExternalDBRefreshType.MFExternalDBRefreshTypeNone);

            // No match raises NotFoundException, which stops parsing of the whole request.
            if (results.Count == 0)
                throw new NotFoundException(String.Format("Item with external ID '{0}' not found.", externalId));
            // CyviRel collections are one-based, so this takes the first match. Any further items
            // with the same external ID are ignored.
            return results[1].ID;
        }

        #region SearchInfo array serialization

        /// <summary>
        /// Serializes the search state of the current view.
        /// </summary>
        /// <returns>Search state of the current view</returns>
        [RestMethod("/views/searchstate")]
        public object GetSearchState()
        {
            // Returns the stored search-state array for the current context unchanged.
            return SearchInfo.UnserializeSearchInfos(LogicContext);
        }

        /// <summary>
        /// Saves the search state of the current view.
        /// </summary>
        /// <param name="searchInfo">The serialized data</param>
        [RestMethod("/views/savesearchstate", CaseSensitiveParameters = true, Method = "PUT")]
        public void SaveSearchState(SearchInfo searchInfo)
        {         
            // Persists the posted search state for the current context through SearchInfo.
            SearchInfo.SerializeSearchInfos(LogicContext, searchInfo);
        }

        #endregion SearchInfo array serialization

        /// <summary>
        /// Gets the operator embedded into the parameter key
        /// </summary>
        /// <param name="key">The key, it is reduced to the part before the operator</param>
        /// <returns>The operator</returns>
        public MFConditionType GetOperator(ref string key)
        {
            Dictionary<string, object> terminalNodes = new Dictionary<string, object>();

            // Unlike ParseSearchConditions, any text the parser does not consume is not an error
            // here; it is written back into key for the caller.
            key = operatorParser.Parse(key, terminalNodes);

            MFConditionType conditionType = (MFConditionType)terminalNodes["condition"];
            // The terminals are not seeded here, so the negation count is only applied when the
            // parser set it. A key with no '!' keeps its parsed operator.
            if (terminalNodes.ContainsKey("negated"))
            {
                for (int i = (int)terminalNodes["negated"]; i > 0; i--)
                {
                    conditionType = negatedOperators[conditionType];
                }
            }
            return conditionType;
        }
    }
}
