// Stands in for the vault server's API (in production a COM library that talks to the server).
// Views and folder contents: the views of the data file, their conditions and grouping levels,
// the built-in views (favorites, recently accessed, assigned to me) and the contents of a path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class VaultViewOperations : VaultOperationsBase
    {
        internal VaultViewOperations(Vault vault) : base(vault) { }

        public View GetView(int View)
        {
            lock (Store.Lock) { V.Check(); return ToView(D.View(View)); }
        }

        public View GetBuiltInView(MFBuiltInView BuiltInView) => GetView((int)BuiltInView);

        /// <summary>The views under a parent view (0: the top level).</summary>
        public Views GetViews(int ParentView = 0)
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new Views();
                foreach (var v in D.Views.Where(x => x.Parent == ParentView)) res.Add(-1, ToView(v));
                return res;
            }
        }

        internal View ToView(ViewData v)
        {
            var view = new View { ID = v.ID, Name = v.Name, Parent = v.Parent, Common = v.Common, Visible = v.Visible, LookInAllVersions = v.AllVersions };
            foreach (var c in v.Conditions) view.SearchConditions.Add(-1, ViewConditions.ToCondition(V, c));
            foreach (var l in v.Levels)
            {
                var ex = new ExpressionExClass { NULLFolderName = l.NullName ?? "", ShowMatchingObjectsOnThisLevel = l.ShowObjects };
                ex.Expression.SetPropertyValueExpression(l.Prop, MFParentChildBehavior.MFParentChildBehaviorNone, null);
                view.Levels.Add(-1, ex);
            }
            return view;
        }

        /// <summary>The contents of a path: view, property folder and search folder steps narrow the objects;
        /// at the end come the subviews, the next level's property folders, or the objects.</summary>
        public FolderContentItems GetFolderContents(FolderDefs FolderDefs)
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new FolderContentItems();
                var conds = new List<SearchCondition>();
                ViewData view = null;
                int level = 0;
                bool allVersions = false;
                foreach (var fd in FolderDefs)
                {
                    switch (fd.FolderDefType)
                    {
                        case MFFolderDefType.MFFolderDefTypeViewFolder:
                            view = D.View(fd.View);
                            level = 0;
                            conds.AddRange(view.Conditions.Select(c => ViewConditions.ToCondition(V, c)));
                            allVersions |= view.AllVersions;
                            break;
                        case MFFolderDefType.MFFolderDefTypePropertyFolder:
                            if (view == null || level >= view.Levels.Count) throw new COMException("The path has a property folder where the view has no grouping level.");
                            var c2 = new SearchConditionClass();
                            c2.Expression.SetPropertyValueExpression(view.Levels[level].Prop, MFParentChildBehavior.MFParentChildBehaviorNone, null);
                            c2.ConditionType = MFConditionType.MFConditionTypeEqual;
                            c2.TypedValue = fd.PropertyFolder ?? new TypedValueClass();
                            conds.Add(c2);
                            level++;
                            break;
                        case MFFolderDefType.MFFolderDefTypeSearchFolder:
                            conds.AddRange(fd.SearchDef.Conditions);
                            allVersions |= fd.SearchDef.LookInAllVersions;
                            view = null;
                            break;
                        default:
                            // Traditional folders, and any folder type not handled above, throw
                            // here. The server API can list the contents of a traditional folder
                            // path.
                            throw new COMException("Traditional folders are not kept in this vault.");
                    }
                }

                if (FolderDefs.Count == 0)
                {
                    foreach (var v in D.Views.Where(x => x.Parent == 0 && x.Visible))
                        res.Add(-1, new FolderContentItem { FolderContentItemType = MFFolderContentItemType.MFFolderContentItemTypeView, View = ToView(v) });
                    return res;
                }

                if (view != null)
                    foreach (var sub in D.Views.Where(x => x.Parent == view.ID && x.Visible))
                        res.Add(-1, new FolderContentItem { FolderContentItemType = MFFolderContentItemType.MFFolderContentItemTypeView, View = ToView(sub) });

                bool container = view != null && view.Conditions.Count == 0 && view.Levels.Count == 0 && view.Special == null && level == 0
                                 && D.Views.Any(x => x.Parent == view.ID);
                if (container) return res;

                var hits = Search.Run(V, conds, allVersions);
                if (view?.Special == "favorites")
                {
                    var fav = D.Favorites.TryGetValue(V.UserID, out var f) ? f : new HashSet<string>();
                    hits = hits.Where(h => fav.Contains(h.O.Key)).ToList();
                }
                else if (view?.Special == "recent")
                {
                    var rec = D.Recent.TryGetValue(V.UserID, out var r) ? r : new Dictionary<string, DateTime>();
                    hits = hits.Where(h => rec.ContainsKey(h.O.Key)).OrderByDescending(h => rec[h.O.Key]).ToList();
                }

                if (view != null && level < view.Levels.Count)
                {
                    var lv = view.Levels[level];
                    var groups = new Dictionary<string, TypedValue>();
                    foreach (var h in hits)
                    {
                        h.V.Values.TryGetValue(lv.Prop, out var t);
                        var rt = t == null ? null : V.Resolve(lv.Prop, t);
                        if (rt != null && rt.Raw is Lookups ls && ls.Count > 0)
                            foreach (var l in ls)
                            {
                                var one = new TypedValueClass();
                                one.SetValueToLookup(l);
                                var lt = V.Resolve(lv.Prop, one);
                                groups["L" + l.Item] = lt;
                            }
                        else if (rt == null || rt.IsEmpty())
                            groups[""] = Store.Tv(D.PropertyDefs.FirstOrDefault(p => p.ID == lv.Prop)?.DataType ?? MFDataType.MFDatatypeText, null);
                        else groups["V" + Convert.ToString(rt.Raw, CultureInfo.InvariantCulture)] = rt;
                    }
                    foreach (var g in groups.OrderBy(g => g.Value.DisplayValue, StringComparer.CurrentCultureIgnoreCase))
                        res.Add(-1, new FolderContentItem { FolderContentItemType = MFFolderContentItemType.MFFolderContentItemTypePropertyFolder, PropertyFolder = g.Value });
                    if (!lv.ShowObjects) return res;
                }

                foreach (var h in hits)
                    res.Add(-1, new FolderContentItem { FolderContentItemType = MFFolderContentItemType.MFFolderContentItemTypeObjectVersion, ObjectVersion = V.Snapshot(h.O, h.V) });
                return res;
            }
        }
    }

    internal static class ViewConditions
    {
        /// <summary>Turns a condition of the data file into a search condition.</summary>
        internal static SearchCondition ToCondition(Vault vault, CondData c)
        {
            var sc = new SearchConditionClass();
            sc.ConditionType = (MFConditionType)Enum.Parse(typeof(MFConditionType), "MFConditionType" + (c.Op ?? "Equal"));
            object value = c.User == "me" ? vault.UserID : c.Value?.Type == Newtonsoft.Json.Linq.JTokenType.Null ? null : (c.Value as Newtonsoft.Json.Linq.JValue)?.Value;
            if (c.Prop.HasValue)
            {
                sc.Expression.SetPropertyValueExpression(c.Prop.Value, MFParentChildBehavior.MFParentChildBehaviorNone, null);
                var def = vault.Data.PropDef(c.Prop.Value);
                sc.TypedValue = Store.Tv(def.DataType == MFDataType.MFDatatypeMultiSelectLookup ? MFDataType.MFDatatypeLookup : def.DataType, value);
            }
            else
            {
                var st = (MFStatusType)Enum.Parse(typeof(MFStatusType), "MFStatusType" + c.Status);
                sc.Expression.SetStatusValueExpression(st);
                var dt = st == MFStatusType.MFStatusTypeDeleted || st == MFStatusType.MFStatusTypeCheckedOut ? MFDataType.MFDatatypeBoolean
                    : st == MFStatusType.MFStatusTypeExtID ? MFDataType.MFDatatypeText : MFDataType.MFDatatypeInteger;
                sc.TypedValue = Store.Tv(dt, value);
            }
            return sc;
        }
    }
}
