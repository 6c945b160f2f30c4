/*
 * Packages one page or batch of folder contents for the web service: items parsed from folder
 * listings, search results or object versions, plus the path, view settings ID, columns, view
 * mode, grouping settings and a flag for further results. The constructors taking a LogicContext
 * also fill viewPathInfos by walking the path one segment at a time and asking the vault for each
 * segment's display name, which costs one vault call per segment. Path must be assigned before
 * SetViewPathInfo runs, because that method reads this.Path to skip the root.
 */
using CyviRel.Web.Service.Structs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace CyviRel.Web.Service.Structs
{
    [Serializable]
    public class FolderContentItems
    {
        public string Path;
        /// <summary>
        /// Indicates whether the results set exceeds the defined item count
        /// </summary>
        [DefaultValue(false)]
        public bool MoreResults;

        public FolderContentItem[] Items;
        public string ViewSettingsID;
        public ColumnInfo[] ColumnInfos;
        [System.ComponentModel.DefaultValue(false)]
        public bool IsMFDContents;
        [DefaultValue(false)]
        public bool IsGroupingEnabled;
        // if grouping is enabled, then this will specify the level definition
        public string LevelDefinition;

        /// <summary>
        /// Indicates the total number of items (no paging)
        /// </summary>
        public int TotalCount;
        public ViewModeInfo ViewModeInfo;
        //List of paths and viewIDs to be used to enable click on specific path to navigate to corresponding folder location
        public List<ViewPathInfo> viewPathInfos;
        #region Paging methods
        /// <summary>
        /// Second Constructor for Paging.
        /// </summary>
        /// <param name="items">The items to parse.</param>
        /// <param name="viewLevelExpression">The expression of the view's levels.</param>
        /// <param name="path">The serialized path to the contents.</param>
        /// <param name="viewSettingsID">The ID for the persisted settings.</param>
        /// <param name="columnInfos">Information about items.</param>
        /// <param name="pageNumber">The current page number.</param>
        /// <param name="maximumRows">Maximum rows displayed per page.</param>
        public FolderContentItems(MivaLia.LogicContext logicContext, CyviRelAPI.FolderContentItems items, CyviRelAPI.ExpressionEx viewLevelExpression, string path, string viewSettingsID, ColumnInfo[] columnInfos, 
            string levelDefinition, int pageNumber, int maximumRows, ViewModeInfo viewModeInfo, bool fromCache)
        {
            // Turns a one-based page number into a one-based start index: page 3 with 10 rows
            // gives 30 - 9 = 21, and page 1 always gives 1.
            int startIndex = ((pageNumber * maximumRows) - (maximumRows - 1));
            this.Items = FolderContentItem.ParseCollection(logicContext, items, viewLevelExpression, startIndex, maximumRows,path, fromCache);
            // MoreResults stays false here regardless of TotalCount.
            this.MoreResults = false;

            this.Path = path;
            this.ViewSettingsID = viewSettingsID;
            this.ColumnInfos = columnInfos;
            this.IsMFDContents = false;
            // A null or empty levelDefinition turns grouping off and stores an empty string, so
            // LevelDefinition is never null after this.
            this.IsGroupingEnabled = (levelDefinition != null && levelDefinition.Length > 0);
            this.LevelDefinition = (this.IsGroupingEnabled ? levelDefinition : string.Empty);
            if (items != null)
                this.TotalCount = items.Count;
            else
            {
                // Without items, the count comes from the session cache entry keyed by the path.
                // The path "/v14", compared case-insensitively, holds a List of FolderContentItem,
                // while other paths hold the API collection.
                if (string.Compare(path, "/v14", true) == 0)
                    this.TotalCount = ((List<FolderContentItem>)logicContext.SessionMaintainer[path]).Count;
                else
                    this.TotalCount = ((CyviRelAPI.FolderContentItems)logicContext.SessionMaintainer[path]).Count;
            }
            this.SetViewPathInfo(path, logicContext);
            this.ViewModeInfo = viewModeInfo;
        }
        #endregion

        /// <summary>
        /// First Constructor.
        /// </summary>
        /// <param name="items">The items to parse.</param>
        /// <param name="viewLevelExpression">The expression of the view's levels.</param>
        /// <param name="path">The serialized path to the contents.</param>
        /// <param name="viewSettingsID">The ID for the persisted settings.</param>
        /// <param name="columnInfos">Information about items.</param>
        public FolderContentItems(MivaLia.LogicContext logicContext, CyviRelAPI.FolderContentItems items, CyviRelAPI.ExpressionEx viewLevelExpression, string path, string viewSettingsID, ColumnInfo[] columnInfos, 
            ViewModeInfo viewModeInfo, int limit, string levelDefinition)
        {
            // Parses at most limit items; items must be non-null, because its Count and
            // MoreResults are read below.
            this.Items = FolderContentItem.ParseCollection(items, viewLevelExpression, limit);

            // && binds tighter than ||, so this reads as (a full page and the source holds more)
            // or the source's own flag. For example, limit 50 with 80 items parses 50 and sets the
            // flag to true.
            if (this.Items.Length == limit && items.Count > this.Items.Length || items.MoreResults)
                this.MoreResults = true;
            this.ViewModeInfo = viewModeInfo;
            this.Path = path;
            // Outside compatibility mode a literal percent sign is escaped, so "/a%b" is stored as
            // "/a%25b"; SetViewPathInfo still receives the unescaped path.
            if (!PRIVITOR.Utils.Helper.GARTANOCompatibility)
                this.Path = this.Path.Replace("%", "%25");
            this.ViewSettingsID = viewSettingsID;
            this.SetViewPathInfo(path, logicContext);            
            this.ColumnInfos = columnInfos;
            this.ViewModeInfo = viewModeInfo;
            this.IsMFDContents = false;
            this.IsGroupingEnabled = (levelDefinition != null && levelDefinition.Length > 0);
            this.LevelDefinition = (this.IsGroupingEnabled ? levelDefinition : string.Empty);
        }
      
        private void SetViewPathInfo(string path, MivaLia.LogicContext logicContext)
        {
            // For the root path, viewPathInfos stays null rather than becoming an empty list.
            if (this.Path != "/")
            {
                this.viewPathInfos = new List<ViewPathInfo>();
                CyviRelAPI.View view = null;
                string deSerializedPath = string.Empty;
                string serializedPath = string.Empty;
                string folderDef = string.Empty;
                int viewId;
                string viewIDValue = string.Empty;
                bool parsed;
                string viewName = string.Empty;
                string propertyPath = string.Empty;
                string propertyValue = string.Empty;
                // Leading and doubled slashes yield empty segments, which are skipped below.
                string[] paths = path.Split(new char[] { '/' });
                for (int i = 0; i < paths.Length; i++)
                {
                    folderDef = paths[i].Trim();
                    if (folderDef.Length == 0)
                        
                        continue;
                    // serializedPath is the path up to and including this segment, and
                    // deSerializedPath is the part before it. For "/v3/x", segment x gets
                    // serializedPath "/v3/x" and is looked up among the contents of "/v3".
                    serializedPath = deSerializedPath + "/" + paths[i];

                    string viewPattern = @"v[0-9]+";
                    // The pattern is not anchored and ignores case, so any segment containing a v
                    // followed by digits takes this branch. After every v is stripped, TryParse
                    // rejects segments with other characters, and those get no entry and no folder
                    // lookup.
                    Match mViewId = Regex.Match(folderDef, viewPattern, RegexOptions.IgnoreCase);
                    if (mViewId.Success)
                    {
                        viewId = 0;
                        viewIDValue = folderDef;
                        viewIDValue = folderDef.ToLower().Replace("v", "");

                        parsed = int.TryParse(viewIDValue, out viewId);
                        if (parsed)
                        {
                            view = logicContext.Vault.ViewOperations.GetView(viewId);
                            viewName = view.Name;
                            // When the view has no name of its own, the display value of the
                            // folder it overlaps is used instead.
                            if (string.IsNullOrEmpty(viewName) && view.ViewLocation != null && view.ViewLocation.OverlappedFolder != null)
                            {
                                viewName = view.ViewLocation.OverlappedFolder.DisplayValue;
                            }
                            this.AddViewPath(serializedPath, viewName);                           
                        }

                    }
                    else
                    {
                        // Lists the parent folder's contents and matches this segment against each
                        // property folder or traditional folder, comparing the item's view prefix
                        // plus its serialized value or item text with the trimmed segment.
                        CyviRelAPI.FolderDefs currentFolderDef = PRIVITOR.FolderDefConverter.ToFolderDefs(deSerializedPath);
                        CyviRelAPI.FolderContentItems folderContentItems = logicContext.Vault.ViewOperations.GetFolderContents(currentFolderDef);
                        FolderContentItem contentItem;
                        foreach (CyviRelAPI.FolderContentItem item in folderContentItems)
                        {
                            contentItem = new FolderContentItem(item, null);
                            if (contentItem.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypePropertyFolder)
                            {
                                propertyPath = PRIVITOR.Utils.Helper.getViewPrefix(item);
                                propertyValue = contentItem.PropertyFolder.SerializedValue;
                                // The first match wins. If nothing matches, the segment gets no
                                // entry, so viewPathInfos can hold fewer entries than the path has
                                // segments.
                                if ((propertyPath + propertyValue).Equals(folderDef))
                                {
                                    this.AddViewPath(serializedPath, contentItem.PropertyFolder.DisplayValue);
                                    break;
                                }
                            }
                            else if (contentItem.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeTraditionalFolder)
                            {
                                propertyPath = PRIVITOR.Utils.Helper.getViewPrefix(item);
                                propertyValue = contentItem.TraditionalFolder.Item.ToString();
                                if ((propertyPath + propertyValue).Equals(folderDef))
                                {
                                    this.AddViewPath(serializedPath, contentItem.TraditionalFolder.DisplayValue);
                                    break;
                                }
                            }
                        }
                    }
                    // Appended only after the lookup, so the next segment searches inside the
                    // folder just processed.
                    deSerializedPath = deSerializedPath + "/" + paths[i];
                }
            }
        }

        //Adds the path viewId and name to the viewPathInfos
        private void AddViewPath(string viewId, string viewName)
        {
            // ViewID receives the cumulative serialized path, such as "/v3/x", not a bare view
            // number.
            ViewPathInfo viewPathInfo = new ViewPathInfo();
            viewPathInfo.ViewID = viewId;
            viewPathInfo.ViewName = viewName;
            viewPathInfos.Add(viewPathInfo);
        }
        /// <summary>
        /// Search-result variant: all results are parsed because no limit is passed, limit only
        /// feeds the MoreResults test, and viewPathInfos and TotalCount keep their defaults.
        /// </summary>
        public FolderContentItems(CyviRelAPI.ObjectSearchResults results, CyviRelAPI.ExpressionEx viewLevelExpression, string path, string viewSettingsID, 
            ColumnInfo[] columnInfos, ViewModeInfo viewModeInfo, int limit, string levelDefinition)
        {
            this.Items = FolderContentItem.ParseCollection(results);

            if (this.Items.Length == limit && results.Count > this.Items.Length || results.MoreResults == true)
                this.MoreResults = true;
            this.ViewModeInfo = viewModeInfo;
            this.Path = path;
            this.ViewSettingsID = viewSettingsID;
            this.ColumnInfos = columnInfos;
            this.ViewModeInfo = viewModeInfo;
            this.IsMFDContents = false;
            this.IsGroupingEnabled = (levelDefinition != null && levelDefinition.Length > 0);
            this.LevelDefinition = (this.IsGroupingEnabled ? levelDefinition : string.Empty);
        }

        /// <summary>
        /// Wraps object versions that are already loaded; grouping stays off, MoreResults is false
        /// and viewPathInfos is null.
        /// </summary>
        public FolderContentItems(List<ObjectVersion> objectVersions,
           string path, bool isMFDContents, string viewSettingsID, ColumnInfo[] columnInfos, ViewModeInfo viewModeInfo)
        {
            this.Path = path;
            this.MoreResults = false;
            this.Items = FolderContentItem.ParseCollection(objectVersions);
            this.ViewSettingsID = viewSettingsID;
            this.ColumnInfos = columnInfos;
            this.ViewModeInfo = viewModeInfo;
            this.IsMFDContents = isMFDContents;
        }

        public FolderContentItems()
        {
        }
    }
}
