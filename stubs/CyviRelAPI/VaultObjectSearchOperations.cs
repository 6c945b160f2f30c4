// Stands in for the vault server's API (in production a COM library that talks to the server).
// Search: conditions evaluated on the stored objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace CyviRelAPI
{
    public partial class VaultObjectSearchOperations : VaultOperationsBase
    {
        internal VaultObjectSearchOperations(Vault vault) : base(vault) { }

        public ObjectSearchResults SearchForObjectsByCondition(SearchCondition SearchCondition, bool SortResults)
        {
            var cs = new SearchConditionsClass();
            cs.Add(-1, SearchCondition);
            return SearchForObjectsByConditionsEx(cs, MFSearchFlags.MFSearchFlagNone, SortResults);
        }

        public ObjectSearchResults SearchForObjectsByConditions(SearchConditions SearchConditions, MFSearchFlags SearchFlags, bool SortResults)
            => SearchForObjectsByConditionsEx(SearchConditions, SearchFlags, SortResults);

        /// <summary>
        /// SearchTimeoutInSeconds is never read in this stub, so a search always checks every
        /// stored object; the server API stops a search that runs longer than this many seconds.
        /// </summary>
        public ObjectSearchResults SearchForObjectsByConditionsEx(SearchConditions SearchConditions, MFSearchFlags SearchFlags, bool SortResults,
            int MaxResultCount = 0, int SearchTimeoutInSeconds = 60)
        {
            lock (Store.Lock)
            {
                V.Check();
                var hits = Search.Run(V, SearchConditions.ToList(), (SearchFlags & MFSearchFlags.MFSearchFlagLookInAllVersions) != 0, true);
                return Search.Results(V, hits, MaxResultCount, SortResults);
            }
        }
    }

    /// <summary>The condition evaluator that searches and views share.</summary>
    internal static class Search
    {
        internal class Hit { public ObjectData O; public VersionData V; public int Score; }

        /// <summary>The objects (the latest version the user sees, or with allVersions the latest version that matches)
        /// that meet all conditions. Deleted objects only where a condition asks about deletion, or in an object search
        /// (withDeleted), which finds them unless a condition leaves them out.</summary>
        internal static List<Hit> Run(Vault vault, List<SearchCondition> conds, bool allVersions, bool withDeleted = false)
        {
            bool deletedAsked = withDeleted || conds.Any(c => c.Expression.Type == MFExpressionType.MFExpressionTypeStatusValue && c.Expression.DataStatusValueType == MFStatusType.MFStatusTypeDeleted);
            var res = new List<Hit>();
            foreach (var o in vault.Data.Objects)
            {
                if (o.Deleted && !deletedAsked) continue;
                var latest = vault.LatestFor(o);
                var candidates = allVersions ? o.Versions.Where(x => !x.CheckedOut || o.CheckedOutTo == vault.UserID).Reverse() : new[] { latest };
                foreach (var v in candidates)
                {
                    int score = 1;
                    if (conds.All(c => Matches(vault, c, o, v, ref score))) { res.Add(new Hit { O = o, V = v, Score = score }); break; }
                }
            }
            return res;
        }

        internal static ObjectSearchResults Results(Vault vault, List<Hit> hits, int max, bool sort)
        {
            var r = new ObjectSearchResults();
            IEnumerable<Hit> ordered = sort ? hits.OrderBy(h => vault.Title(h.O, h.V), StringComparer.CurrentCultureIgnoreCase) : (IEnumerable<Hit>)hits;
            foreach (var h in ordered)
            {
                if (max > 0 && r.Count >= max) { r.MoreResults = true; break; }
                r.Add(-1, vault.Snapshot(h.O, h.V));
                r.Scores[h.O.Type + "-" + h.O.ID] = h.Score;
            }
            return r;
        }

        internal static bool Matches(Vault vault, SearchCondition c, ObjectData o, VersionData v, ref int score)
        {
            var e = c.Expression;
            switch (e.Type)
            {
                case MFExpressionType.MFExpressionTypeStatusValue:
                    object left;
                    switch (e.DataStatusValueType)
                    {
                        // -102 stands for documents and document collections together.
                        case MFStatusType.MFStatusTypeObjectTypeID: left = (o.Type == (int)MFBuiltInObjectType.MFBuiltInObjectTypeDocument || o.Type == (int)MFBuiltInObjectType.MFBuiltInObjectTypeDocumentCollection) && Convert.ToInt32(c.TypedValue.Value) == -102 ? -102 : o.Type; break;
                        case MFStatusType.MFStatusTypeObjectID: left = o.ID; break;
                        case MFStatusType.MFStatusTypeDeleted: left = o.Deleted; break;
                        case MFStatusType.MFStatusTypeCheckedOut: left = o.CheckedOutTo != 0; break;
                        case MFStatusType.MFStatusTypeCheckedOutTo: left = o.CheckedOutTo; break;
                        case MFStatusType.MFStatusTypeExtID: left = o.ID.ToString(CultureInfo.InvariantCulture); break;
                        case MFStatusType.MFStatusTypeObjectVersionID: left = v.Version; break;
                        default: throw new COMException("The status value " + e.DataStatusValueType + " can't be searched for.");
                    }
                    return Compare(left, null, c.ConditionType, c.TypedValue);
                case MFExpressionType.MFExpressionTypePropertyValue:
                    {
                        int pd = e.DataPropertyValuePropertyDef;
                        TypedValue t = null;
                        if (pd == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefNameOrTitle) t = Store.Tv(MFDataType.MFDatatypeText, vault.Title(o, v));
                        else v.Values.TryGetValue(pd, out t);
                        if (t != null) t = vault.Resolve(pd, t);
                        // The data function applies to the condition's value too (a month's text is compared with a month's text).
                        var right = c.TypedValue.Clone();
                        right.Raw = ApplyFunction(right.Raw, e.DataPropertyValueDataFunction);
                        return Compare(ApplyFunction(t?.Raw, e.DataPropertyValueDataFunction), t, c.ConditionType, right);
                    }
                case MFExpressionType.MFExpressionTypeAnyField:
                    return AnyField(vault, o, v, e.DataAnyFieldFTSFlags, c, ref score);
                case MFExpressionType.MFExpressionTypeTypedValue:
                    // Met when a value of any lookup property based on the value list (kept in DataPropertyValuePropertyDef) meets it.
                    return v.Values.Any(kv => vault.Data.PropertyDefs.Any(p => p.ID == kv.Key && p.ValueList == e.DataPropertyValuePropertyDef && kv.Value.Raw is Lookups)
                                              && Compare(kv.Value.Raw, kv.Value, c.ConditionType, c.TypedValue));
                default:
                    throw new COMException("The expression type " + e.Type + " can't be used in an object search.");
            }
        }

        private static bool AnyField(Vault vault, ObjectData o, VersionData v, MFFullTextSearchFlags flags, SearchCondition c, ref int score)
        {
            string query = c.TypedValue.IsNULL() ? "" : Convert.ToString(c.TypedValue.Value, CultureInfo.InvariantCulture).Trim();
            if (query.Length == 0) return true;
            bool meta = (flags & MFFullTextSearchFlags.MFFullTextSearchFlagsLookInMetaData) != 0;
            bool files = (flags & MFFullTextSearchFlags.MFFullTextSearchFlagsLookInFileData) != 0;
            if (!meta && !files) meta = files = true;
            var text = new StringBuilder();
            if (meta)
            {
                text.Append(vault.Title(o, v)).Append('\n');
                foreach (var kv in v.Values) text.Append(vault.Resolve(kv.Key, kv.Value).DisplayValue).Append('\n');
                foreach (var f in v.Files) text.Append(f.Title).Append('.').Append(f.Extension).Append('\n');
            }
            if (files) foreach (var f in v.Files) text.Append(Encoding.UTF8.GetString(f.Content)).Append('\n');
            string hay = text.ToString();
            var words = query.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            bool all = (flags & MFFullTextSearchFlags.MFFullTextSearchFlagsTypeAllWords) != 0;
            int found = 0;
            foreach (var w in words)
            {
                var rx = new Regex(Regex.Escape(w).Replace("\\*", "\\w*").Replace("\\?", "\\w"), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                int n = rx.Matches(hay).Count;
                if (n > 0) found++;
                score += n;
            }
            bool ok = all ? found == words.Length : found > 0;
            bool negate = c.ConditionType == MFConditionType.MFConditionTypeDoesNotContain || c.ConditionType == MFConditionType.MFConditionTypeNotEqual;
            return negate ? !ok : ok;
        }

        internal static object ApplyFunction(object raw, MFDataFunction f)
        {
            if (raw is DateTime d)
                switch (f)
                {
                    case MFDataFunction.MFDataFunctionDate: return d.Date;
                    case MFDataFunction.MFDataFunctionYear: return d.Year.ToString(CultureInfo.InvariantCulture);
                    case MFDataFunction.MFDataFunctionMonth: return d.Month.ToString(CultureInfo.InvariantCulture);
                    case MFDataFunction.MFDataFunctionYearAndMonth: return d.ToString("yyyy-MM", CultureInfo.InvariantCulture);
                    case MFDataFunction.MFDataFunctionDaysFrom: return (int)(DateTime.UtcNow.Date - d.Date).TotalDays;
                    case MFDataFunction.MFDataFunctionDaysTo: return (int)(d.Date - DateTime.UtcNow.Date).TotalDays;
                }
            if (raw is string s && s.Length > 0)
                switch (f)
                {
                    case MFDataFunction.MFDataFunctionFirstLetter: return s.Substring(0, 1).ToUpperInvariant();
                }
            return raw;
        }

        /// <summary>Compares a stored value with a condition's value. Lookups compare by item id: equal when any id is shared.</summary>
        internal static bool Compare(object left, TypedValue leftTv, MFConditionType op, TypedValue right)
        {
            bool rightNull = right == null || right.IsNULL();
            bool leftNull = left == null || (left is Lookups ll && ll.Count == 0) || (left is string ls0 && ls0.Length == 0);
            if (left is Lookups lefts)
            {
                // Text and text operators compare the names.
                if ((op != MFConditionType.MFConditionTypeEqual && op != MFConditionType.MFConditionTypeNotEqual) || (!rightNull && right.Raw is string))
                    return Text(string.Join("; ", lefts.Select(l => l.DisplayValue)), op, rightNull ? "" : right.DisplayValue);
                var ids = lefts.Select(l => l.Item).ToList();
                var want = rightNull ? new List<int>() : right.Raw is Lookups rl ? rl.Select(l => l.Item).ToList() : new List<int> { Convert.ToInt32(right.Raw, CultureInfo.InvariantCulture) };
                bool equal = rightNull ? leftNull : ids.Intersect(want).Any();
                return op == MFConditionType.MFConditionTypeEqual ? equal : !equal;
            }
            if (rightNull || leftNull)
            {
                switch (op)
                {
                    case MFConditionType.MFConditionTypeEqual: return leftNull == rightNull;
                    case MFConditionType.MFConditionTypeNotEqual: return leftNull != rightNull;
                    case MFConditionType.MFConditionTypeDoesNotContain:
                    case MFConditionType.MFConditionTypeDoesNotStartWith:
                    case MFConditionType.MFConditionTypeDoesNotMatchWildcardPattern: return rightNull || leftNull;
                    default: return rightNull && !leftNull && (op == MFConditionType.MFConditionTypeContains || op == MFConditionType.MFConditionTypeStartsWith);
                }
            }
            object r = right.Raw is Lookups rls ? (rls.Count > 0 ? rls[1].Item : 0) : right.Raw;
            int cmp;
            if (left is string || r is string)
            {
                string a = left is string s1 ? s1 : Convert.ToString(left, CultureInfo.InvariantCulture);
                string b = r is string s2 ? s2 : Convert.ToString(r, CultureInfo.InvariantCulture);
                if (IsTextOp(op)) return Text(a, op, b);
                cmp = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            }
            else if (left is DateTime ld)
            {
                var rd = r is DateTime d2 ? d2 : DateTime.Parse(Convert.ToString(r, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                if (right.DataType == MFDataType.MFDatatypeDate || leftTv?.DataType == MFDataType.MFDatatypeDate) { ld = ld.Date; rd = rd.Date; }
                cmp = ld.CompareTo(rd);
            }
            else if (left is bool lb) cmp = lb.CompareTo(Convert.ToBoolean(r, CultureInfo.InvariantCulture));
            else
            {
                if (IsTextOp(op)) return Text(Convert.ToString(left, CultureInfo.InvariantCulture), op, Convert.ToString(r, CultureInfo.InvariantCulture));
                cmp = Convert.ToDouble(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(r, CultureInfo.InvariantCulture));
            }
            switch (op)
            {
                case MFConditionType.MFConditionTypeEqual: return cmp == 0;
                case MFConditionType.MFConditionTypeNotEqual: return cmp != 0;
                case MFConditionType.MFConditionTypeGreaterThan: return cmp > 0;
                case MFConditionType.MFConditionTypeGreaterThanOrEqual: return cmp >= 0;
                case MFConditionType.MFConditionTypeLessThan: return cmp < 0;
                case MFConditionType.MFConditionTypeLessThanOrEqual: return cmp <= 0;
                default: throw new COMException("The condition " + op + " can't be used with this value.");
            }
        }

        private static bool IsTextOp(MFConditionType op) => op >= MFConditionType.MFConditionTypeContains;

        internal static bool Text(string a, MFConditionType op, string b)
        {
            a = a ?? ""; b = b ?? "";
            var ci = CultureInfo.CurrentCulture.CompareInfo;
            const CompareOptions o = CompareOptions.IgnoreCase;
            switch (op)
            {
                case MFConditionType.MFConditionTypeEqual: return string.Equals(a, b, StringComparison.CurrentCultureIgnoreCase);
                case MFConditionType.MFConditionTypeNotEqual: return !string.Equals(a, b, StringComparison.CurrentCultureIgnoreCase);
                case MFConditionType.MFConditionTypeContains: return ci.IndexOf(a, b, o) >= 0;
                case MFConditionType.MFConditionTypeDoesNotContain: return ci.IndexOf(a, b, o) < 0;
                case MFConditionType.MFConditionTypeStartsWith: return ci.IsPrefix(a, b, o);
                case MFConditionType.MFConditionTypeDoesNotStartWith: return !ci.IsPrefix(a, b, o);
                case MFConditionType.MFConditionTypeStartsWithAtWordBoundary:
                    return ci.IsPrefix(a, b, o) || Regex.Split(a, @"\W+").Any(w => ci.IsPrefix(w, b, o));
                case MFConditionType.MFConditionTypeMatchesWildcardPattern: return Wildcard(a, b);
                case MFConditionType.MFConditionTypeDoesNotMatchWildcardPattern: return !Wildcard(a, b);
                default:
                    int cmp = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
                    switch (op)
                    {
                        case MFConditionType.MFConditionTypeGreaterThan: return cmp > 0;
                        case MFConditionType.MFConditionTypeGreaterThanOrEqual: return cmp >= 0;
                        case MFConditionType.MFConditionTypeLessThan: return cmp < 0;
                        default: return cmp <= 0;
                    }
            }
        }

        private static bool Wildcard(string a, string pattern)
            => Regex.IsMatch(a, "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }

    internal static partial class Store
    {
        /// <summary>Saved searches are not kept by the stand-in; an empty string adds nothing.</summary>
        internal static void AppendExportedConditions(SearchConditions target, string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return;
            throw new NotImplementedException("Exported search strings are not supported by the stand-in vault.");
        }
    }
}
