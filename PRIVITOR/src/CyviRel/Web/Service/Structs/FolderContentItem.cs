using CyviRelAPI;
using MivaLia;
using Microsoft.JScript;
using System.Collections.Generic;
using System;
using System.Linq;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Represents an item in the content of a folder.
    /// </summary>
    [System.Serializable]
    public class FolderContentItem
    {
        /// <summary>
        /// Gets or sets the type of the content item.
        /// </summary>
        public MFFolderContentItemType FolderContentItemType;

        /// <summary>
        /// Gets or sets the object version of a content item.
        /// Present only when <see cref="FolderContentItemType"/> is <see cref="MFFolderContentItemType.MFFolderContentItemTypeObjectVersion"/>.
        /// </summary>
        public ObjectVersion ObjectVersion;

        /// <summary>
        /// Gets or sets the property folder of a content item.
        /// Present only when <see cref="FolderContentItemType"/> is <see cref="MFFolderContentItemType.MFFolderContentItemTypePropertyFolder"/>.
        /// </summary>
        public TypedValue PropertyFolder;

        /// <summary>
        /// Gets or sets the view of a content item.
        /// Present only when <see cref="FolderContentItemType"/> is <see cref="MFFolderContentItemType.MFFolderContentItemTypeView"/>.
        /// </summary>
        public View View;

        /// <summary>
        /// Gets or sets the traditional folder of a content item.
        /// Present only when <see cref="FolderContentItemType"/> is <see cref="MFFolderContentItemType.MFFolderContentItemTypeTraditionalFolder"/>.
        /// </summary>
        public Lookup TraditionalFolder;

        /// <summary>
        /// Gets or sets a flag that indicates weather the current sorting column is a number column
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsNumberSorting = false;

        /// <summary>
        /// Initializes a new instance of <see cref="FolderContentItem"/>.
        /// </summary>
        /// <param name="item">The underlying folder content item.</param>
        /// <param name="viewLevelExpression">Sort expression item</param>
        public FolderContentItem(CyviRelAPI.FolderContentItem item, ExpressionEx viewLevelExpression)
        {
            // Exactly one payload field is filled, chosen by this type; the other payload fields
            // stay null.
            this.FolderContentItemType = item.FolderContentItemType;
            switch (this.FolderContentItemType)
            {
                case MFFolderContentItemType.MFFolderContentItemTypeObjectVersion:
                    {
                        this.ObjectVersion = new ObjectVersion(item.ObjectVersion);
                    }
                    break;
                case MFFolderContentItemType.MFFolderContentItemTypePropertyFolder:
                    {
                        // With a grouping expression, its data function is passed to TypedValue.
                        // Only property value and status value expressions supply one; any other
                        // expression type uses MFDataFunctionNoFunction.
                        if (viewLevelExpression != null)
                        {
                            MFDataFunction sortDataFunction = MFDataFunction.MFDataFunctionNoFunction;

                            switch (viewLevelExpression.Expression.Type)
                            {
                                // could be property def
                                case MFExpressionType.MFExpressionTypePropertyValue:
                                    sortDataFunction = viewLevelExpression.Expression.DataPropertyValueDataFunction;
                                    break;
                                // could be status expression
                                case MFExpressionType.MFExpressionTypeStatusValue:
                                    sortDataFunction = viewLevelExpression.Expression.DataStatusValueDataFunction;
                                    break;
                            }
                            this.PropertyFolder = new TypedValue(item.PropertyFolder, sortDataFunction);
                        }
                        else
                        {
                            this.PropertyFolder = new TypedValue(item.PropertyFolder);
                        }

                        // A folder with no display value, value or lookup is the empty-value
                        // group. It gets a substitute name so it still shows and sorts.
                        if (this.PropertyFolder.DisplayValue == "" && this.PropertyFolder.Value == null && this.PropertyFolder.Lookup == null && this.PropertyFolder.Lookup == null)
                        {
                            // NULLFolderName is upper-cased for both the display value and the
                            // sorting key.
                            if (viewLevelExpression != null && viewLevelExpression.NULLFolderName != null)
                            {
                                // replace
                                this.PropertyFolder.DisplayValue = viewLevelExpression.NULLFolderName.ToUpper();
                                //check if NULL property is a special character then replace DisplayValue with '/' so that it gets listed at top
                                char nullValue = PropertyFolder.DisplayValue.Length > 0 ? PropertyFolder.DisplayValue[0] : '\0';
                                // A leading character in 32–47, 91–96 or above 122 sorts under "/"
                                // (47), which places the group ahead of digits and letters. For
                                // example, "(none)" starts with '(' (40), so its key is "/".
                                // "none" becomes "NONE", starts with 'N' (78), and keeps "NONE" as
                                // its key. An empty name gives '\0', which falls to the else
                                // branch.
                                if ((nullValue > 31 && nullValue < 48) || (nullValue > 90 && nullValue < 97) || (nullValue > 122) )
                                {
                                    PropertyFolder.SortingKey = "/";
                                }
                                else
                                {
                                    PropertyFolder.SortingKey = viewLevelExpression.NULLFolderName.ToUpper();
                                }
                            }
                            // This applies when no NULLFolderName is set or it is empty. Both the
                            // display value and the sorting key become "-".
                            if (this.PropertyFolder.DisplayValue == "")
                            {
                                this.PropertyFolder.DisplayValue = "-";
                                this.PropertyFolder.SortingKey = "-";
                            }
                        }
                        

                        break;
                    }
                case MFFolderContentItemType.MFFolderContentItemTypeTraditionalFolder:
                    TraditionalFolder = new Lookup(item.TraditionalFolder); 
                    break;
                case MFFolderContentItemType.MFFolderContentItemTypeView:
                    {
                        this.View = new View(item.View);
                        break;
                    }
            }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="FolderContentItem"/>.
        /// This constructor is used from rest service.
        /// </summary>
        /// <param name="item">The underlying object version.</param>
        public FolderContentItem(ObjectVersion item)
        {
            // Only ObjectVersion is set; the other payload fields stay null.
            this.FolderContentItemType = MFFolderContentItemType.MFFolderContentItemTypeObjectVersion;
            this.ObjectVersion = item;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="FolderContentItem"/>.
        /// </summary>
        public FolderContentItem()
        {
        }

        /// <summary>
        /// Parses the collection of folder content items.
        /// </summary>
        public static FolderContentItem[] ParseCollection(CyviRelAPI.FolderContentItems collection, ExpressionEx viewLevelExpression)
        {
            var result = new List<FolderContentItem>();
            foreach (CyviRelAPI.FolderContentItem item in collection)
            {
                result.Add(new FolderContentItem(item, viewLevelExpression));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Parses the collection of folder content items.
        /// This is only used in the REST service with start/end indices.
        /// </summary>
        public static FolderContentItem[] ParseCollection(MivaLia.LogicContext logicContext,
            CyviRelAPI.FolderContentItems collection, ExpressionEx viewLevelExpression, int startIndex, int maximumRows, string path, bool fromCache)
        {
            // Paging is 1-based, because the index is incremented before it is compared. With
            // startIndex 3 and maximumRows 2, the third and fourth items are returned. A
            // startIndex of 0 or 1 both start at the first item.
            var folders = new List<FolderContentItem>();
            var viewResult = new List<FolderContentItem>();
            int index = 0;
            bool readOnlySession = logicContext.ReadOnlySession;
            // The "/v14" path (case-insensitive) sorts by LastAccessedByMe and caches the
            // converted list. Every other path caches the raw COM collection. The session key is
            // always the path.
            bool isSortedByLastAccessed = string.Compare(path, "/v14", true) == 0;

            // A cached read ignores the passed collection and reads the session entry for this
            // path. The cast assumes the entry was stored by the matching branch below: a List for
            // "/v14", FolderContentItems otherwise. Read-only sessions never read the cache.
            if (fromCache && readOnlySession == false)
            {
                if (isSortedByLastAccessed)
                {
                    folders = (List<FolderContentItem>)logicContext.SessionMaintainer[path];

                    // Invisible views were filtered out before this list was cached, so no
                    // visibility check is needed here.
                    foreach (var item in folders)
                    {
                        index++;
                        if (index >= startIndex)
                        {
                            viewResult.Add(item);
                            if (viewResult.Count == maximumRows)
                                break;
                        }
                    }
                }

                else
                {
                    collection = (CyviRelAPI.FolderContentItems)logicContext.SessionMaintainer[path];
                    foreach (CyviRelAPI.FolderContentItem item in collection)
                    {
                        // The index counts every item, including hidden views, so startIndex
                        // refers to positions in the raw collection.
                        index++;
                        if (index >= startIndex) // if in the selected index range
                        {
                            if (item.FolderContentItemType != MFFolderContentItemType.MFFolderContentItemTypeView || item.View.Visible)
                            {
                                viewResult.Add(new FolderContentItem(item, viewLevelExpression));
                                if (viewResult.Count == maximumRows) break;
                            }
                        }
                    }
                }
            }
            else if (isSortedByLastAccessed)
            {
                foreach (CyviRelAPI.FolderContentItem item in collection)
                {
                    if (item.FolderContentItemType != MFFolderContentItemType.MFFolderContentItemTypeView || item.View.Visible)
                    {
                        FolderContentItem folderContentItem = new FolderContentItem(item, viewLevelExpression);
                        if (item.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeObjectVersion)
                            folderContentItem.ObjectVersion.LastAccessedByMe = item.ObjectVersion.AccessedByMeUtc;
                        folders.Add(folderContentItem);
                    }
                }

                // Sorts most recently accessed first, since the second item is compared to the
                // first.
                folders.Sort((first, second) =>
                {
                    var firstVer = first.ObjectVersion;
                    var secondVer = second.ObjectVersion;
                    if (firstVer == null || secondVer == null)
                        return (firstVer == null ? 1 : 0) - (secondVer == null ? 1 : 0);

                    // An exception from the comparison treats the two items as equal.
                    try
                    {
                        return secondVer.LastAccessedByMe.CompareTo(firstVer.LastAccessedByMe);
                    }
                    catch { }

                    return 0;
                });

                // In a read-only session nothing is cached, but the page is taken all the same.
                if (readOnlySession == false)
                    logicContext.SessionMaintainer[path] = folders;

                foreach (var item in folders)
                {
                    index++;
                    if (index >= startIndex)
                    {
                        viewResult.Add(item);
                        if (viewResult.Count == maximumRows)
                            break;
                    }
                }
            }
            else
            {
                // The unfiltered collection is cached, so later pages re-convert from it and apply
                // the same visibility filter.
                if (readOnlySession == false)
                    logicContext.SessionMaintainer[path] = collection;
                foreach (CyviRelAPI.FolderContentItem item in collection)
                {
                    index++;
                    if (index >= startIndex) // if in the selected index range
                    {
                        if (item.FolderContentItemType != MFFolderContentItemType.MFFolderContentItemTypeView || item.View.Visible)
                        {
                            viewResult.Add(new FolderContentItem(item, viewLevelExpression));
                            if (viewResult.Count == maximumRows) break;
                        }
                    }
                }
            }

            // This returns the whole list only when paging produced nothing from a start inside
            // the "/v14" list, which the paging above, now taken in every branch, no longer does;
            // a startIndex past its end gives an empty page. Other paths leave folders empty and
            // return an empty array.
            if (viewResult.Count == 0 && folders.Count > 0 && startIndex <= folders.Count)
                return folders.ToArray(); // fallback for break

            return viewResult.ToArray();
        }

        /// <summary>
        /// Parses the collection of folder content items.
        /// The parse stops after <paramref name="limit"/> is exceeded.
        /// </summary>
        public static FolderContentItem[] ParseCollection(CyviRelAPI.FolderContentItems collection, ExpressionEx viewLevelExpression, int limit)
        {
            var view_result = new List<FolderContentItem>();
            foreach (CyviRelAPI.FolderContentItem item in collection)
            {
                // Invisible views are skipped and do not count towards the limit.
                if (item.FolderContentItemType != MFFolderContentItemType.MFFolderContentItemTypeView || item.View.Visible)
                {
                    view_result.Add(new FolderContentItem(item, viewLevelExpression));
                    // The check follows the add, so a limit of 0 or below still returns one
                    // visible item if there is one.
                    if (view_result.Count >= limit)
                        break;
                }
            }
            return view_result.ToArray();
        }

        /// <summary>
        /// Parses the collection of folder content items.
        /// </summary>
        public static FolderContentItem[] ParseCollection(List<ObjectVersion> collection)
        {
            var result = new List<FolderContentItem>();
            foreach (ObjectVersion item in collection)
            {
                result.Add(new FolderContentItem(item));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Parses the collection of folder content items.
        /// </summary>
        public static FolderContentItem[] ParseCollection(CyviRelAPI.ObjectSearchResults collection)
        {
            var result = new List<FolderContentItem>();
            ObjectVersion destItem;
            foreach (CyviRelAPI.ObjectVersion item in collection.ObjectVersions)
            {
                destItem = new ObjectVersion(item);
                // The search score is looked up per ObjVer and attached to the converted version.
                destItem.Score = collection.GetScoreOfObject(item.ObjVer);
                result.Add(new FolderContentItem(destItem));
            }
            return result.ToArray();
        }
    }
}
