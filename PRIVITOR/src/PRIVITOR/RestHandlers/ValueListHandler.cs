/*
 * Exposes REST endpoints for reading value lists and their items, and for adding, renaming and
 * deleting items, all through the vault in LogicContext. Item listing turns request query values
 * (filter, filterItem) into search conditions. It then either searches value list items directly
 * or searches objects and converts each result into a value list item. Results are wrapped in the
 * service ValueListItem struct and passed through SortValueListItems, which orders flat lists by
 * name or display ID and, for hierarchical lists, moves children after their parents. The
 * property-based endpoint uses a property-aware search when the property has static filter
 * conditions and the list endpoint otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRIVITOR.RestHandlers;
using CyviRel.Web.Service.Structs;
using PRIVITOR;
using CyviRelAPI;
using PRIVITOR.RestFilters;
using System.Text.RegularExpressions;
using System.Web;
using ValueListItem = CyviRel.Web.Service.Structs.ValueListItem;

namespace PRIVITOR.RestHandlers
{
    public class ValueListHandler : RestHandler
    {
        /// <summary>
        /// Returns every value list in the vault, each API ObjType wrapped in the service struct,
        /// in the order the vault enumerates them.
        /// </summary>
        [RestMethod("/valuelists")]
        public List<CyviRel.Web.Service.Structs.ObjType> GetValueLists()
        {
            ObjTypes mfValueLists = LogicContext.Vault.ValueListOperations.GetValueLists();
            List<CyviRel.Web.Service.Structs.ObjType> valueLists = new List<CyviRel.Web.Service.Structs.ObjType>();
            foreach (CyviRelAPI.ObjType mfValueList in mfValueLists)
            {
                valueLists.Add(new CyviRel.Web.Service.Structs.ObjType(mfValueList));
            }
            return valueLists;
        }

        [RestMethod("/valuelists/(id)")]
        public object GetValueList(string id)
        {

            int idInt = 0;
            // A non-numeric id fails with a message-less ArgumentException before the vault is
            // queried.
            if (int.TryParse(id, out idInt))
            {
                return new CyviRel.Web.Service.Structs.ObjType(LogicContext.Vault.ValueListOperations.GetValueList(idInt));
            }
            throw new ArgumentException();
        }

        [RestMethod("/valuelistsbypropdefid/(id)/items", Deprecated = true)]
        [RestMethod("/structure/properties/(id)/valuelist/items")]
        public List<ValueListItem> GetValueListItemsByPropDefID(string idParam)
        {
            List<ValueListItem> items = new List<ValueListItem>();
            int id = 0;
            if (!int.TryParse(idParam, out id))
            {
                throw new ArgumentException();
            }

            CyviRelAPI.PropertyDef propDef = LogicContext.Vault.PropertyDefOperations.GetPropertyDef(id);
            if (!propDef.BasedOnValueList)
            {
                throw new NotFoundException();    
            }

            // When SortAscending is false, the sorted list is reversed afterwards. The external-ID
            // sorting type switches the sort key from Name to DisplayID.
            bool reverse = !propDef.SortAscending;
            bool sortByExtID = propDef.ValueListSortingType == MFValueListSortingType.MFValueListSortingTypeExternalID;

            if (propDef.StaticFilter != null && propDef.StaticFilter.Count > 0)
            {
                items = GetValueListItems(propDef).ToList();
            }
            else
            {
                // The list endpoint sorts by name ascending, but the sort below replaces that
                // order with this property's direction and key.
                items = GetValueListItems(propDef.ValueList.ToString()).Items.ToList();
            }
            items = SortValueListItems(items, propDef.ValueList, reverse, sortByExtID);

            return items;
        }

        /// <summary>
        /// Orders the items and returns the ordered list. The value list is fetched again only to
        /// learn whether it is hierarchical.
        /// </summary>
        private List<ValueListItem> SortValueListItems(List<ValueListItem> items, int valueListID, bool reverse,
                                                        bool sortByExtID)
        {
            // Retrieve the value list.
            bool hierarchical = LogicContext.Vault.ValueListOperations.GetValueList(valueListID).Hierarchical;

            // For hierarchical lists, we sort all of the parent items first, then insert the children after their parents.
            // For other lists, we sort all of the items.
            if (hierarchical)
            {
                // Top-level items (HasParent false) sort before child items, because false
                // compares less than true. Within each group the key is Name or DisplayID.
                // Example: A, B and a1 under A sort to A, B, a1.
                items.Sort((x, y) => x.HasParent == y.HasParent ?
                    (!sortByExtID ? x.Name.CompareTo(y.Name) : x.DisplayID.CompareTo(y.DisplayID)) :
                    x.HasParent.CompareTo(y.HasParent));
                // Reversing also moves child items ahead of top-level ones in descending key
                // order. The loop below then relocates each child whose parent is present in
                // output.
                if (reverse) items.Reverse();

                // items keeps the sorted visiting order while output is rearranged, so positions
                // in output are looked up again by ID at each step.
                List<ValueListItem> output = new List<ValueListItem>(items);
                for (int i = 0; i < items.Count; i++)
                {
                    ValueListItem item = items[i];

                    // If this item has a parent, then repeatedly insert it after its other siblings after its parent.
                    if (item.HasParent)
                    {
                        // If we don't find the value list item, then the parent may have been filtered out.
                        // Just put it at the end.
                        int parentIndex = output.FindIndex(vli => vli.ID == item.ParentID);
                        if (parentIndex != -1)
                        {
                            // The block to move is the item plus the run of entries right after it
                            // whose ParentID is this item's ID, so children already placed under
                            // it travel with it.
                            int itemIndex = output.FindIndex(vli => vli.ID == item.ID);
                            
                            // Compute the range of this Value List Item and its children.
                            int endChildren = itemIndex + 1;
                            while (endChildren < output.Count)
                            {
                                if (output[endChildren].ParentID != item.ID) break;
                                endChildren++;
                            }

                            int length = endChildren - itemIndex;
                            List<ValueListItem> childrenRange = output.GetRange(itemIndex, length);
                            output.RemoveRange(itemIndex, length);

                            if (i < parentIndex) parentIndex -= length;

                            // Compute the range of the parent and its children.
                            int endSiblings = parentIndex + 1;
                            // Walks past the parent's children that are already placed and whose
                            // Name sorts at or before this item's Name. The scan may run up to
                            // the end of the list.
                            while (endSiblings < output.Count)
                            {
                                if (output[endSiblings].ParentID != item.ParentID ||
                                   String.Compare(output[endSiblings].Name, item.Name) > 0)
                                    break;
                                endSiblings++;
                            }

                            // Example: with output A, B, a1 and a1 under A, a1 is removed, the
                            // scan stops at B because its ParentID differs, and a1 is inserted at
                            // index 1, giving A, a1, B.
                            output.InsertRange(endSiblings, childrenRange);
                        }
                    }
                }

                items = output;
            }
            else
            {
                // Sort all the value lists.
                if (sortByExtID)
                {
                    items.Sort((x, y) => x.DisplayID.CompareTo(y.DisplayID));
                }
                else
                {
                    items.Sort((x, y) => x.Name.CompareTo(y.Name));
                }

                // Flat lists are reversed after an ascending sort, which gives descending order by
                // the same key.
                if (reverse) items.Reverse();
            }
       
            return items;
        }

        /// <summary>
        /// Property-aware search used when a property has static filter conditions. Both search
        /// calls below cap results at 500, and the selected query value is not consulted here.
        /// </summary>
        private ValueListItem[] GetValueListItems(CyviRelAPI.PropertyDef propertyDef)
        {
            int valueListID = 0;
            // ValueList is read through its string form, so a value whose text is not an integer
            // raises ArgumentException.
            if (!int.TryParse(propertyDef.ValueList.ToString(), out valueListID))
            {
                throw new ArgumentException();
            }

            bool isObjectSearch = false;
            CyviRelAPI.SearchConditions conditions = GetSearchConditions(valueListID, propertyDef, out isObjectSearch);
            System.Collections.IEnumerator searchEnum = null;

            // With no filter and no filterItem, GetSearchConditions returns null and an empty
            // condition set is searched instead. The property's static filter is then not added,
            // because those conditions are appended only on the object-search branch.
            if (conditions == null)
                conditions = new CyviRelAPI.SearchConditions();

            if (isObjectSearch)
            {
                // We're doing search for objects. Let's do that search.
                CyviRelAPI.ObjectSearchResults results = 
                    LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(conditions, MFSearchFlags.MFSearchFlagNone, false, 500, 60);

                // ..and convert the search results to value list items.
                List<CyviRelAPI.ValueListItem> items = new List<CyviRelAPI.ValueListItem>();
                foreach (CyviRelAPI.ObjectVersion result in results)
                {
                    CyviRelAPI.ValueListItem item = new CyviRelAPI.ValueListItem();
                    item.ID = result.ObjVer.ID;
                    item.Name = result.Title;
                    item.ValueListID = valueListID;
                    items.Add(item);
                }

                searchEnum = items.GetEnumerator();
            }
            else
            { 
                // Use search if query is needed
                searchEnum = LogicContext.Vault.ValueListItemOperations.SearchForValueListItemsEx2(
                                                                                            valueListID,
                                                                                            conditions, true,
                                                                                            MFExternalDBRefreshType.MFExternalDBRefreshTypeNone,
                                                                                            true,
                                                                                            propertyDef.ID,
                                                                                            500 // Avoid freezing.
                                                                                            ).GetEnumerator();
            }

            // Each API item is wrapped together with the vault into the service struct.
            List<ValueListItem> itemses = new List<ValueListItem>();
            while (searchEnum.MoveNext())
            {
                CyviRelAPI.ValueListItem valueListItem = (CyviRelAPI.ValueListItem)searchEnum.Current;
                itemses.Add(new ValueListItem(valueListItem, LogicContext.Vault));
            }
            return itemses.ToArray();
            
        }

        /// <summary>
        /// Turns request query values into search conditions and reports through isObjectSearch
        /// whether they target objects rather than value list items. filter narrows by text, and
        /// filterItem restricts results to IDs given in type:id1,id2 form. Every non-null result
        /// also excludes deleted entries. Returns null when neither filter nor filterItem is given,
        /// which callers treat as no search.
        /// </summary>
        private CyviRelAPI.SearchConditions GetSearchConditions(int valueListID, CyviRelAPI.PropertyDef forProperty, out bool isObjectSearch)
        {
            string filter = HttpContext.Request["filter"];
            string filterItem = HttpContext.Request["filterItem"];
            string limit = HttpContext.Request["limit"];
            bool refresh = (HttpContext.Request["refresh"] == "true");

            int limitInt = 5000;
            if (!string.IsNullOrEmpty(limit))
            {
                if (!int.TryParse(limit, out limitInt))
                {
                    limitInt = 5000;
                }
            }

            CyviRelAPI.SearchConditions conditions = null;
            CyviRelAPI.SearchCondition condition = null;
            isObjectSearch = false;

            if (string.IsNullOrEmpty(filter) && string.IsNullOrEmpty(filterItem))
            {
                return conditions;
            }

            conditions = new CyviRelAPI.SearchConditions();
            condition = new CyviRelAPI.SearchCondition();

            // filterItem is a specific object ID (for search suggestions).
            if (!string.IsNullOrEmpty(filterItem))
            {
                // Parse out the component parts.
                string[] components = filterItem.Split(new char[] { ':' });
                int objectTypeID = 0;
                // Example: filterItem "101:5,7" gives objectTypeID 101 and ids 5 and 7, while
                // "101" alone or "a:5" fails this check.
                if (components.Length != 2 || !int.TryParse(components[0], out objectTypeID))
                {
                    throw new ArgumentException("When specifying filterItem the value must be of form \"type:id1,id2,..\".");
                }

                List<int> ids = new List<int>();
                foreach (string itemStr in components[1].Split(new char[] {','}))
                {
                    try 
                    { 
                        // A value too large for an int raises OverflowException, which is not
                        // converted. An empty piece, as in "101:5,", gives FormatException and so
                        // ArgumentException.
                        ids.Add(int.Parse(itemStr)); 
                    }
                    catch (FormatException)
                    {
                        throw new ArgumentException("Filter item ids must be numeric.");
                    }
                }

                // Build the condition.
                CyviRelAPI.ObjType type = LogicContext.Vault.ValueListOperations.GetValueList(valueListID);
                // When the requested type owns this value list, the IDs are matched against each
                // item's owner. Otherwise the search switches to objects and matches on the lookup
                // expression whose ID is the type ID.
                if (type.OwnerType > 0 && type.OwnerType == objectTypeID)
                {
                    condition.Expression.SetValueListItemExpression(
                        MFValueListItemPropertyDef.MFValueListItemPropertyDefOwner,
                        MFParentChildBehavior.MFParentChildBehaviorNone,
                        null);
                }
                else
                {
                    isObjectSearch = true;

                    // Property and value list ID are equal.
                    condition.Expression.SetTypedValueExpression(MFDataType.MFDatatypeLookup,
                        objectTypeID,
                        MFParentChildBehavior.MFParentChildBehaviorNone,
                        null);
                
                }  
            
                condition.ConditionType = MFConditionType.MFConditionTypeEqual;
                // All parsed IDs go into one multi-select lookup value compared with Equal.
                condition.TypedValue.SetValue(MFDataType.MFDatatypeMultiSelectLookup, ids.ToArray());
                conditions.Add(-1, condition);
            }

            if (!string.IsNullOrEmpty(filter))
            {
                if (isObjectSearch)
                {
                    // On the object branch the filter text is compared against the property
                    // expression set here; on the item branch it is compared against the item
                    // name.
                    condition.Expression.SetPropertyValueExpression(0, MFParentChildBehavior.MFParentChildBehaviorNone, null);
                }
                else
                {
                    condition.Expression.SetValueListItemExpression(
                        MFValueListItemPropertyDef.MFValueListItemPropertyDefName,
                        MFParentChildBehavior.MFParentChildBehaviorNone,
                        null);
                }

                MFConditionType conditionType;
                // GetFilteringType may rewrite the text, and it picks word-boundary prefix, plain
                // prefix or wildcard matching.
                filter = GetFilteringType(filter, valueListID, out conditionType);
                condition.ConditionType = conditionType;
                condition.TypedValue.SetValue(MFDataType.MFDatatypeText, filter);
                conditions.Add(-1, condition);
            }

            // Filter out deleted items
            if (isObjectSearch)
            {
                // Deleted entries are excluded from both kinds of search by requiring the deleted
                // flag to be false.
                condition.Expression.SetStatusValueExpression(
                    MFStatusType.MFStatusTypeDeleted,
                    null);
            }
            else
            {
                condition.Expression.SetValueListItemExpression(
                    MFValueListItemPropertyDef.MFValueListItemPropertyDefDeleted,
                    MFParentChildBehavior.MFParentChildBehaviorNone,
                    null);
            }
            condition.ConditionType = MFConditionType.MFConditionTypeEqual;
            condition.TypedValue.SetValue(MFDataType.MFDatatypeBoolean, false);
            conditions.Add(-1, condition);

            // Search value list items based on what value list this value list's property is based on,
            // since there's only one value list.
            if (isObjectSearch)
            {
                // Filter out objects included in the static-search-conditions.
                if (forProperty != null)
                {
                    // The property's static filter conditions are appended only on the object
                    // branch. A null forProperty, as passed by the list endpoint, skips them.
                    foreach (CyviRelAPI.SearchCondition staticCondition in forProperty.StaticFilter)
                    {
                        conditions.Add(-1, staticCondition);
                    }
                }

                condition = new CyviRelAPI.SearchCondition();
                condition.ConditionType = MFConditionType.MFConditionTypeEqual;
                condition.Expression.SetStatusValueExpression(
                    MFStatusType.MFStatusTypeObjectTypeID,
                    null);
                // This condition limits objects to the object type whose ID is the value list ID.
                condition.TypedValue.SetValue(MFDataType.MFDatatypeLookup, valueListID);
                conditions.Add(-1, condition);
            }

            return conditions;
        }

        [RestMethod("/valuelists/(id)/items")]
        [RestMethod("/valuelists/(id)/itemsws")]
        public Results<ValueListItem> GetValueListItems(string idParam)
        {
            int id = 0;
            if (!int.TryParse(idParam, out id))
            {
                throw new ArgumentException();
            }

            string limit = HttpContext.Request["limit"];
            bool refresh = (HttpContext.Request["refresh"] == "true");

            // An absent or non-numeric limit means 5000.
            int limitInt = 5000;
            if (!string.IsNullOrEmpty(limit))
            {
                if (!int.TryParse(limit, out limitInt))
                {
                    limitInt = 5000;
                }
            }

            bool moreResults = false;
            CyviRelAPI.SearchConditions conditions;
            CyviRelAPI.SearchCondition condition;

            System.Collections.IEnumerator searchEnum = null;
            bool isObjectSearch = false;
            conditions = GetSearchConditions(id, null, out isObjectSearch);
            if (conditions != null && conditions.Count > 0)
            {
                // Use search if query is needed
                if (isObjectSearch)
                {
                    CyviRelAPI.ObjectSearchResults results =
                        LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditions(conditions, MFSearchFlags.MFSearchFlagNone, false);

                    // ..and convert the search results to value list items.
                    List<CyviRelAPI.ValueListItem> itemList = new List<CyviRelAPI.ValueListItem>();
                    foreach (CyviRelAPI.ObjectVersion result in results)
                    {
                        CyviRelAPI.ValueListItem item = new CyviRelAPI.ValueListItem();
                        item.ID = result.ObjVer.ID;
                        item.Name = result.Title;
                        item.ValueListID = id;
                        itemList.Add(item);
                    }

                    // Only the search branches set moreResults. A plain list read leaves it false
                    // even when the limit cuts the list short.
                    moreResults = results.MoreResults;
                    searchEnum = itemList.GetEnumerator();
                }
                else
                {
                    CyviRelAPI.ValueListItemSearchResults results =
                        LogicContext.Vault.ValueListItemOperations.SearchForValueListItemsEx(
                                    id,
                                    conditions, refresh,
                                    refresh ? MFExternalDBRefreshType.MFExternalDBRefreshTypeFull : MFExternalDBRefreshType.MFExternalDBRefreshTypeNone,
                                    true);
                    moreResults = results.MoreResults;
                    searchEnum = results.GetEnumerator();
                }
            }
            else
            {
                searchEnum = LogicContext.Vault.ValueListItemOperations.GetValueListItemsEx(id, refresh, 
                                                                                            (refresh ? MFExternalDBRefreshType.MFExternalDBRefreshTypeFull : MFExternalDBRefreshType.MFExternalDBRefreshTypeNone),
                                                                                            true).GetEnumerator();
            }

            string selected = HttpContext.Request["selected"];
            int selectedId = -1;
            if (!string.IsNullOrEmpty(selected))
            {
                // On non-numeric input TryParse sets selectedId to 0, not -1, so item ID 0 is then
                // treated as the selected one.
                int.TryParse(selected, out selectedId);
            }

            List<ValueListItem> itemses = new List<ValueListItem>();
            while (searchEnum.MoveNext())
            {
                CyviRelAPI.ValueListItem valueListItem = (CyviRelAPI.ValueListItem)searchEnum.Current;
                if (valueListItem.ID == selectedId)
                {
                    // Clearing selectedId records that the selected item was already returned,
                    // which skips the extra lookup below. An item past the limit cut-off is never
                    // seen here, so it is fetched and appended.
                    selectedId = -1;
                }
                itemses.Add(new ValueListItem(valueListItem, LogicContext.Vault));
                limitInt--;
                // The count is checked only for reaching exactly 0, so a limit of 0 or below never
                // stops the loop and every item is returned.
                if (limitInt == 0)
                    break;
            }

            // Add the selected value if it was not among the results
            if (selectedId != -1)
            {
                conditions = new CyviRelAPI.SearchConditions();
                condition = new CyviRelAPI.SearchCondition();

                condition.ConditionType = MFConditionType.MFConditionTypeEqual;
                condition.Expression.SetValueListItemExpression(
                    MFValueListItemPropertyDef.MFValueListItemPropertyDefID,
                    MFParentChildBehavior.MFParentChildBehaviorNone,
                    null);
                condition.TypedValue.SetValue(MFDataType.MFDatatypeLookup, selectedId);
                conditions.Add(-1, condition);
                // The lookup is by ID alone, without the filter conditions, so the selected item
                // is added even if it does not match the current filter. Nothing is added when no
                // item has that ID.
                CyviRelAPI.ValueListItemSearchResults foundItem = LogicContext.Vault.ValueListItemOperations.SearchForValueListItems(id, conditions, false, MFExternalDBRefreshType.MFExternalDBRefreshTypeNone); 

                if (foundItem.Count > 0)
                {
                   // CyviRel collections are indexed from 1, so this is the first match.
                   itemses.Add(new ValueListItem(foundItem[1], LogicContext.Vault));
                }
            } 

            // Sort
            itemses = SortValueListItems(itemses, id, false, false);
            return new Results<ValueListItem>(itemses, moreResults); 
        }

        /// <summary>
        /// "ab*c" has a wildcard before the end, so it becomes the wildcard pattern "ab*c*". "abc?"
        /// has only a trailing ?, so it stays a word-boundary prefix search, unchanged. "--x"
        /// becomes "x". "?" alone is stripped to empty and falls back to a plain prefix search with
        /// empty text.
        /// </summary>
        private string GetFilteringType(string filterString, int valueListID, out MFConditionType conditionType)
        {
            // Is there any * or ? in the search string?
            conditionType = MFConditionType.MFConditionTypeStartsWithAtWordBoundary;
            if (filterString.Contains("*") || filterString.Contains("?"))
            {
                // Only the first through second-to-last characters are checked, so a single ? in
                // the last position does not switch to wildcard matching. The string is non-empty
                // here because it holds * or ?.
                if (filterString.Substring(0, filterString.Length - 1).Contains("*") ||
                    filterString.Substring(0, filterString.Length - 1).Contains("?") ||
                    !filterString.EndsWith("?"))
                {
                    conditionType = MFConditionType.MFConditionTypeMatchesWildcardPattern;
                    if (!filterString.EndsWith("*")) filterString = filterString + "*";
                }
            }

            // Trim characters that aren't word characters from the start of the string.
            if (conditionType == MFConditionType.MFConditionTypeStartsWithAtWordBoundary)
            {
                // Only leading non-word characters are removed, and \W includes spaces, so " ab"
                // becomes "ab".
                filterString = Regex.Replace(filterString, @"^\W*", "");
                if (string.IsNullOrEmpty(filterString))
                {
                    conditionType = MFConditionType.MFConditionTypeStartsWith;
                }
            }

            return filterString;
        }    

        [RestMethod("/valuelists/(id)/items", Method = "POST")]
        public ValueListItem AddValueListItem(string idParam, ValueListItem item)
        {
            // The route ID overrides any ValueListID sent in the request body.
            int valueListID = Parser.ParseInteger(idParam, "idParam");
            item.ValueListID = valueListID;

            // VLs don't need/allow commiting.
            bool commitImmediately = false;
            
            CyviRelAPI.ValueListItem vli = LogicContext.Vault.ValueListItemOperations.AddValueListItem(item.ValueListID, item.ToMFType(), commitImmediately);
           
            // The item returned by the vault call is what gets wrapped for the response, not the
            // posted one.
            return new ValueListItem(vli, LogicContext.Vault);
        }

        [RestMethod("/valuelists/(id)/items/(objectid)", Method = "GET")]
        public ValueListItem GetValueListItem(string listID, string itemID)
        {
            // Convert.ToInt32 throws FormatException for non-numeric route values and turns a null
            // string into 0.
            CyviRelAPI.ValueListItem vli = LogicContext.Vault.ValueListItemOperations.
                GetValueListItemByID(Convert.ToInt32(listID), Convert.ToInt32(itemID));
         
            return new ValueListItem(vli, LogicContext.Vault);
        }

        [RestMethod("/valuelists/(id)/items/(objectid)/title")]
        public PrimitiveType<string> GetValueListItemTitle(string listID, string itemID)
        {
            // Reads the full item and returns only its name.
            return GetValueListItem(listID, itemID).Name;
        }


        [RestMethod("/valuelists/(id)/items/(objectid)/title", Method = "PUT")]
        public ValueListItem RenameValueListItem(string listID, string itemID, string renameValue)
        {
            CyviRelAPI.ValueListItem vli = LogicContext.Vault.ValueListItemOperations.
                GetValueListItemByID(Convert.ToInt32(listID), Convert.ToInt32(itemID));

            // Only the name is changed on the fetched item, and the other fields are written back
            // as fetched.
            vli.Name = renameValue;
            LogicContext.Vault.ValueListItemOperations.UpdateValueListItem(vli);

            return new ValueListItem(vli, LogicContext.Vault);
        }

        [RestMethod("/valuelists/(id)/items/(objectid)", Method = "DELETE")]
        public string DeleteValueListItem(string listID, string itemID)
        {
            // The item is read before removal so that its name can still be returned afterwards.
            CyviRelAPI.ValueListItem vli = LogicContext.Vault.ValueListItemOperations.
                GetValueListItemByID(Convert.ToInt32(listID), Convert.ToInt32(itemID));

            LogicContext.Vault.ValueListItemOperations.RemoveValueListItem(Convert.ToInt32(listID), Convert.ToInt32(itemID));

            return vli.Name;
        }
    }
}
