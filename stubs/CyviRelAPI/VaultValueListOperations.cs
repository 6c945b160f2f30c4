// Stands in for the vault server's API (in production a COM library that talks to the server).
// Value lists (object types are value lists too) and their items.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class VaultValueListOperations : VaultOperationsBase
    {
        internal VaultValueListOperations(Vault vault) : base(vault) { }

        public ObjTypes GetValueLists()
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new ObjTypes();
                foreach (var t in D.ObjectTypes) res.Add(-1, VaultObjectTypeOperations.ToObjType(t));
                return res;
            }
        }

        public ObjType GetValueList(int ValueList)
        {
            lock (Store.Lock) { V.Check(); return VaultObjectTypeOperations.ToObjType(D.ObjType(ValueList)); }
        }
    }

    public partial class VaultValueListItemOperations : VaultOperationsBase
    {
        internal VaultValueListItemOperations(Vault vault) : base(vault) { }

        public ValueListItems GetValueListItems(int ValueList, bool UpdateFromServer = false, MFExternalDBRefreshType RefreshTypeIfExternalValueList = MFExternalDBRefreshType.MFExternalDBRefreshTypeNone)
            => GetValueListItemsEx(ValueList, UpdateFromServer, RefreshTypeIfExternalValueList, false);

        /// <summary>
        /// UpdateFromServer, the refresh type and ReplaceCurrentUserWithCallersIdentity are ignored
        /// here, and the items always come from the in-memory data; the server API uses the first
        /// two to refresh a cached or external value list before answering.
        /// </summary>
        public ValueListItems GetValueListItemsEx(int ValueList, bool UpdateFromServer, MFExternalDBRefreshType RefreshTypeIfExternalValueList, bool ReplaceCurrentUserWithCallersIdentity)
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new ValueListItems();
                foreach (var i in V.Items(ValueList).Where(i => !i.Deleted)) res.Add(-1, ToItem(ValueList, i));
                return res;
            }
        }

        public ValueListItem GetValueListItemByID(int ValueList, int ValueListItemID)
        {
            lock (Store.Lock)
            {
                V.Check();
                var i = V.Items(ValueList).FirstOrDefault(x => x.ID == ValueListItemID) ?? throw new COMException("The item " + ValueListItemID + " is not in the value list " + ValueList + ".");
                return ToItem(ValueList, i);
            }
        }

        public ValueListItemSearchResults SearchForValueListItems(int ValueList, SearchConditions SearchConditions = null, bool UpdateFromServer = false,
            MFExternalDBRefreshType RefreshTypeIfExternalValueList = MFExternalDBRefreshType.MFExternalDBRefreshTypeNone)
            => SearchForValueListItemsEx2(ValueList, SearchConditions, UpdateFromServer, RefreshTypeIfExternalValueList, false, -1, 0);

        public ValueListItemSearchResults SearchForValueListItemsEx(int ValueList, SearchConditions SearchConditions, bool UpdateFromServer,
            MFExternalDBRefreshType RefreshTypeIfExternalValueList, bool ReplaceCurrentUserWithCallersIdentity)
            => SearchForValueListItemsEx2(ValueList, SearchConditions, UpdateFromServer, RefreshTypeIfExternalValueList, ReplaceCurrentUserWithCallersIdentity, -1, 0);

        /// <summary>The items that meet all conditions (on id, name, owner, deleted, external id), at most MaxResults of them.</summary>
        public ValueListItemSearchResults SearchForValueListItemsEx2(int ValueList, SearchConditions SearchConditions, bool UpdateFromServer,
            MFExternalDBRefreshType RefreshTypeIfExternalValueList, bool ReplaceCurrentUserWithCallersIdentity, int PropertyDef, int MaxResults)
        {
            lock (Store.Lock)
            {
                V.Check();
                var conds = SearchConditions?.ToList() ?? new List<SearchCondition>();
                bool deletedAsked = conds.Any(c => c.Expression.Type == MFExpressionType.MFExpressionTypeValueListItem && c.Expression.DataValueListItemProperty == MFValueListItemPropertyDef.MFValueListItemPropertyDefDeleted);
                var res = new ValueListItemSearchResults();
                foreach (var i in V.Items(ValueList))
                {
                    if (i.Deleted && !deletedAsked) continue;
                    if (!conds.All(c => Matches(c, i))) continue;
                    if (MaxResults > 0 && res.Count >= MaxResults) { res.MoreResults = true; break; }
                    res.Add(-1, ToItem(ValueList, i));
                }
                return res;
            }
        }

        private static bool Matches(SearchCondition c, ItemData i)
        {
            var e = c.Expression;
            object left;
            if (e.Type == MFExpressionType.MFExpressionTypeValueListItem)
                switch (e.DataValueListItemProperty)
                {
                    case MFValueListItemPropertyDef.MFValueListItemPropertyDefID: left = i.ID; break;
                    case MFValueListItemPropertyDef.MFValueListItemPropertyDefName: left = i.Name; break;
                    case MFValueListItemPropertyDef.MFValueListItemPropertyDefOwner: left = i.Owner; break;
                    case MFValueListItemPropertyDef.MFValueListItemPropertyDefParent: left = i.Parent; break;
                    case MFValueListItemPropertyDef.MFValueListItemPropertyDefDeleted: left = i.Deleted; break;
                    default: left = i.ExtID ?? i.ID.ToString(CultureInfo.InvariantCulture); break;
                }
            else if (e.Type == MFExpressionType.MFExpressionTypeTypedValue) left = i.ID;
            else throw new COMException("The expression type " + e.Type + " can't be used in a value list item search.");
            return Search.Compare(left, null, c.ConditionType, c.TypedValue);
        }

        /// <summary>Adds an item to a value list that keeps its own items.</summary>
        public ValueListItem AddValueListItem(int ValueList, ValueListItem ValueListItem, bool AdministrativeOperation = false)
        {
            lock (Store.Lock)
            {
                V.Check();
                var t = Own(ValueList);
                if (string.IsNullOrWhiteSpace(ValueListItem?.Name)) throw new COMException("A value list item must have a name.");
                var i = new ItemData { ID = t.Items.Select(x => x.ID).DefaultIfEmpty(0).Max() + 1, Name = ValueListItem.Name, Parent = ValueListItem.HasParent ? ValueListItem.ParentID : 0, Owner = ValueListItem.HasOwner ? ValueListItem.OwnerID : 0 };
                t.Items.Add(i);
                return ToItem(ValueList, i);
            }
        }

        public void RemoveValueListItem(int ValueList, int ValueListItemID)
        {
            lock (Store.Lock)
            {
                V.Check();
                var i = Own(ValueList).Items.FirstOrDefault(x => x.ID == ValueListItemID && !x.Deleted) ?? throw new COMException("The item " + ValueListItemID + " is not in the value list " + ValueList + ".");
                i.Deleted = true;
            }
        }

        public ValueListItem UndeleteValueListItem(int ValueList, int ValueListItemID)
        {
            lock (Store.Lock)
            {
                var i = Own(ValueList).Items.FirstOrDefault(x => x.ID == ValueListItemID) ?? throw new COMException("The item " + ValueListItemID + " is not in the value list " + ValueList + ".");
                i.Deleted = false;
                return ToItem(ValueList, i);
            }
        }

        public void UpdateValueListItem(ValueListItem ValueListItem)
        {
            lock (Store.Lock)
            {
                var i = Own(ValueListItem.ValueListID).Items.FirstOrDefault(x => x.ID == ValueListItem.ID) ?? throw new COMException("The item " + ValueListItem.ID + " is not in the value list " + ValueListItem.ValueListID + ".");
                i.Name = ValueListItem.Name;
            }
        }

        /// <summary>A value list that keeps its own items (not an object type, not a built-in list).</summary>
        private ObjTypeData Own(int list)
        {
            var t = D.ObjType(list);
            if (t.Real || list == (int)MFBuiltInValueList.MFBuiltInValueListObjectTypes || list == (int)MFBuiltInValueList.MFBuiltInValueListClasses || list == (int)MFBuiltInValueList.MFBuiltInValueListUsers || list == (int)MFBuiltInValueList.MFBuiltInValueListWorkflows || list == (int)MFBuiltInValueList.MFBuiltInValueListStates)
                throw new COMException("The items of " + t.Name + " can't be changed through its value list.");
            return t;
        }

        internal static ValueListItem ToItem(int list, ItemData i) => new ValueListItemClass
        {
            ValueListID = list, ID = i.ID, Name = i.Name, DisplayID = i.ExtID ?? i.ID.ToString(CultureInfo.InvariantCulture),
            ParentID = i.Parent, HasParent = i.Parent != 0, OwnerID = i.Owner, HasOwner = i.Owner != 0, Deleted = i.Deleted
        };
    }

    public partial class Vault
    {
        /// <summary>The items of a value list: kept ones, or for the built-in lists the classes, object types,
        /// workflows and states, and for a real object type its objects.</summary>
        internal List<ItemData> Items(int list)
        {
            var t = Data.ObjType(list);
            switch (list)
            {
                case (int)MFBuiltInValueList.MFBuiltInValueListObjectTypes:
                    return Data.ObjectTypes.Where(x => x.Real).Select(x => new ItemData { ID = x.ID, Name = x.Name }).ToList();
                case (int)MFBuiltInValueList.MFBuiltInValueListClasses:
                    return Data.Classes.Select(c => new ItemData { ID = c.ID, Name = c.Name, Owner = c.ObjectType }).ToList();
                case (int)MFBuiltInValueList.MFBuiltInValueListWorkflows:
                    return Data.Workflows.Select(w => new ItemData { ID = w.ID, Name = w.Name }).ToList();
                case (int)MFBuiltInValueList.MFBuiltInValueListStates:
                    return Data.Workflows.SelectMany(w => w.States.Select(s => new ItemData { ID = s.ID, Name = s.Name, Owner = w.ID })).ToList();
            }
            // The owner property is the owner type's own (the property that points at an owner object).
            var op = t.OwnerType != 0 ? Data.ObjType(t.OwnerType).OwnerPropertyDef : 0;
            if (t.Real)
                return Data.Objects.Where(o => o.Type == list).Select(o => new ItemData { ID = o.ID, Name = Title(o, LatestFor(o)), Deleted = o.Deleted,
                    Owner = op != 0 && LatestFor(o).Values.TryGetValue(op, out var ow) && !ow.IsNULL() ? ow.GetLookupID() : 0 }).ToList();
            return t.Items;
        }

        internal ItemData FindItem(int list, int id)
        {
            if (list == 0 || !Data.ObjectTypes.Any(t => t.ID == list)) return null;
            if (Data.ObjectTypes.First(t => t.ID == list).Real)
            {
                var o = Data.FindObject(list, id);
                return o == null ? null : new ItemData { ID = id, Name = Title(o, LatestFor(o)), Deleted = o.Deleted };
            }
            return Items(list).FirstOrDefault(i => i.ID == id);
        }
    }
}
