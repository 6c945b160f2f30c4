using MivaLia;
using CyviRel.Web.Service.Extension;
using PRIVITOR.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Describes the layout and behavior of a single column.
    /// </summary>
    [Serializable]
    public class ColumnInfo
    {
        /// <summary>
        /// Predefined id for the column that displays the object name.
        /// </summary>
        public const long MPID_NAME = -1L;

        /// <summary>
        /// Predefined id for the column that displays the object type.
        /// </summary>
        public const long MPID_TYPE = -2L;

        /// <summary>
        /// Predefined id for the column that displays the object size.
        /// </summary>
        public const long MPID_SIZE = -3L;

        /// <summary>
        /// Predefined id for the column that displays the object's workflow state.
        /// </summary>
        public const long MPID_STATUS = -4L;

        /// <summary>
        /// Predefined id for the column that displays the user the object is checked out to.
        /// </summary>
        public const long MPID_CHECKOUTTO = -5L;

        /// <summary>
        /// Predefined id for the column that displays when the object was last checked out.
        /// </summary>
        public const long MPID_CHECKOUTAT = -6L;

        /// <summary>
        /// Predefined id for the column that displays the id (object id and object type id).
        /// </summary>
        public const long MPID_OBJDISPID = -7L;

        /// <summary>
        /// Predefined id for the column that displays the version number of the object.
        /// </summary>
        public const long MPID_OBJVERSION = -8L;

        /// <summary>
        /// Predefined id for the column that displays when the objects state last changed.
        /// </summary>
        public const long MPID_SH_STATUSCHANGED = -9L;

        /// <summary>
        /// Predefined id for the column that displays who last modified the object.
        /// </summary>
        public const long MPID_SH_LASTMODIFIEDBY = -10L;

        /// <summary>
        /// Predefined id for the column that displays the full location of the object in the window information.
        /// </summary>
        public const long MPID_LOCATION = -11L;

        /// <summary>
        /// Predefined id for the column that displays the relative location given by spacing in the window information.
        /// </summary>
        public const long MPID_REL_LOCATION = -12L;

        /// <summary>
        /// Predefined id for the column that displays when the object was created.
        /// </summary>
        public const long MPID_DATECREATED = -13L;

        /// <summary>
        /// Predefined id for the column that displays when the object was last modified.
        /// </summary>
        public const long MPID_DATEMODIFIED = -14L;

        /// <summary>
        /// Predefined id for the column that displays the search hit score.
        /// </summary>
        public const long MPID_SCORE = -15L;

        /// <summary>
        /// Predefined id for the column that displays the relationship between objects.
        /// </summary>
        public const long MPID_RELATIONSHIPDESC = -16L;

        /// <summary>
        /// Predefined id for the column that displays whether or not the object has relationships of any type.
        /// </summary>
        public const long MPID_HASRELATIONSHIPS = -17L;

        /// <summary>
        /// Predefined id for the column that displays the relationship target version.
        /// </summary>
        public const long MPID_RELATIONSHIPTARGETVER = -18L;

        /// <summary>
        /// Predefined id for the column that displays the object type.
        /// </summary>
        public const long MPID_OBJTYPE = -19L;

        /// <summary>
        /// Predefined id for the column that displays the object permissions.
        /// </summary>
        public const long MPID_OBJPERMISSIONS = -20L;

        /// <summary>
        /// Predefined id for the column that displays the object type.
        /// </summary>
        public const long MPID_TYPEEX = -21L;
        /// <summary>
        /// Gets or sets the id of the property instance for which the column displays the value.
        /// </summary>
        public long PropertyID;

        /// <summary>
        /// Gets or sets the hierarchy level definition.
        /// </summary>
        public string LevelDefinition;

        /// <summary>
        /// Gets or sets the minimum width (in pixels) of the column.
        /// </summary>
        public long MinColumnWidth;

        /// <summary>
        /// Gets or sets the current width (in pixels) of the column.
        /// </summary>
        public long CurrentColumnWidth;

        /// <summary>
        /// Gets or sets the maximum width (in pixels) of the column.
        /// </summary>
        public long MaxColumnWidth;

        /// <summary>
        /// Gets or sets the sorting state of the column.
        /// </summary>
        public SortingType Sorting = SortingType.None;

        /// <summary>
        /// Helper class to handle the view specific settings.
        /// This is used when the service is launched off the repository.
        /// </summary>
        private class ColumnCollection
        {
            /// <summary>
            /// Logic context.
            /// </summary>
            public LogicContext logicContext;

            /// <summary>
            /// Holds viewsettings 
            /// </summary>
            public Dictionary<string, List<ColumnInfo>> ViewInfo;

            /// <summary>
            /// Id of the view.
            /// </summary>
            public string ViewId;

            /// <summary>
            /// Gets the columns of the given view.
            /// </summary>
            public List<ColumnInfo> Columns
            {
                get
                {
                    // For an unknown view a new empty list is returned but not stored, so
                    // additions to it are not kept.
                    if (this.ViewInfo.ContainsKey(this.ViewId))
                    {
                        return this.ViewInfo[this.ViewId];
                    }
                    else
                    {
                        return new List<ColumnInfo>();
                    }
                }
            }

            /// <summary>
            /// Initializes a new instance of <see cref="ColumnCollection"/>, and sets columns of a given view.
            /// </summary>
            /// <param name="context">Logic context to get columns from.</param>
            /// <param name="viewSettingsId">Id of the view.</param>
            public ColumnCollection(LogicContext context, string viewSettingsId)
            {
                this.ViewId = viewSettingsId;
                this.logicContext = context;
                // The first use in a session loads all of the user's view settings from the
                // registry. Later uses work on the session copy only and do not re-read the
                // registry.
                if (logicContext.Session["ViewSettings"] == null)
                {
                    logicContext.Session["ViewSettings"] = ColumnInfo.GetViewKeysFromRegistry(context);
                    this.ViewInfo = (Dictionary<string, List<ColumnInfo>>)logicContext.Session["ViewSettings"];
                }
                else
                {
                    this.ViewInfo = (Dictionary<string, List<ColumnInfo>>)logicContext.Session["ViewSettings"];
                }
                // Ensures an entry exists so that AddColumns can index it by this ID.
                if (!this.ViewInfo.ContainsKey(viewSettingsId))
                {
                    this.ViewInfo.Add(viewSettingsId, new List<ColumnInfo>());
                }
            }

            /// <summary>
            /// Adds columns to a specific ViewId and adds it to the session variable.
            /// </summary>
            /// <param name="viewSettingsId">Id of the view.</param>
            /// <param name="columninfos">Columns to add to the view.</param>
            public void AddColumns(string viewSettingsId, ColumnInfo[] columninfos)
            {
                // Existing columns of the view are replaced, not merged.
                if (this.ViewInfo[viewSettingsId].Count > 0)
                {
                    this.ViewInfo[viewSettingsId].Clear();
                }
                Dictionary<string, List<ColumnInfo>> temp = (Dictionary<string, List<ColumnInfo>>)logicContext.Session["ViewSettings"];
                foreach (ColumnInfo columnInfo in columninfos)
                {
                    temp[viewSettingsId].Add(columnInfo);
                }
                // The dictionary is written back under the same session key.
                logicContext.Session["ViewSettings"] = temp;
            }
        }

        /// <summary>
        /// Saves the given columnInfos.
        /// If the registry settings change is disabled the settings are saved in the session.
        /// </summary>
        /// <param name="context">Context of the vault.</param>
        /// <param name="viewSettingsID">Id of the view.</param>
        /// <param name="columninfos">ColumnInfos to save.</param>
        public static void SerializeColumnInfos(LogicContext context, string viewSettingsID, ColumnInfo[] columninfos)
        {
            // The same flag selects the source in UnserializeColumnInfos, so reads come from the
            // store that writes went to.
            if (context.Settings.Controls.CanSaveColumnSettings)
            {
                SaveColumnsInRegistry(context, viewSettingsID, columninfos);
            }
            else
            {
                SaveColumnsInSession(context, viewSettingsID, columninfos);
            }
        }

        /// <summary>
        /// Saves the given columnInfos in registry.
        /// </summary>
        /// <param name="context">Context of the vault.</param>
        /// <param name="viewSettingsID">Id of the view which the columns will be saved in.</param>
        /// <param name="columninfos">ColumnInfos to save in registry.</param>
        private static void SaveColumnsInRegistry(LogicContext context, string viewSettingsID, ColumnInfo[] columninfos)
        {
            RegKey regKeyColumnInfo = null;
            RegKey column = null;

            try
            {
                // This always targets the per-user key, never the default key. Old Column_NN
                // subkeys are deleted first so a shorter column list leaves none behind.
                regKeyColumnInfo = ColumnInfo.CreateColumnInfoRegKey(context, viewSettingsID);
                regKeyColumnInfo.DeleteSubKeys();
                int subIndex = 0;
                foreach (ColumnInfo columninfo in columninfos)
                {
                    // The previous column key is closed before the next is opened. The last one is
                    // closed in the finally block.
                    if (column != null)
                    {
                        column.Close();
                    }

                    column = null;
                    // The "00" format gives Column_00 to Column_99. Index 100 gives Column_100.
                    string aSubKeyName = "Column_" + subIndex.ToString("00");
                    ++subIndex;

                    column = RegistryHelper.CreateKey(regKeyColumnInfo.Handle, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, aSubKeyName, RegistryHelper.RegSAM.AllAccess);  

                    if (column != null)
                    {
                        column.SetValue("PropertyID", columninfo.PropertyID, RegistryValueKind.DWord);
                        // LevelDefinition is stored only for the name column (MPID_NAME, -1) when
                        // it is non-empty.
                        if (columninfo.PropertyID == MPID_NAME && !string.IsNullOrEmpty(columninfo.LevelDefinition))
                        {
                            column.SetValue("LevelDefinition", columninfo.LevelDefinition, RegistryValueKind.String);
                        }
                        column.SetValue("MinColumnWidth", columninfo.MinColumnWidth, RegistryValueKind.DWord);
                        column.SetValue("CurrentColumnWidth", columninfo.CurrentColumnWidth, RegistryValueKind.DWord);
                        column.SetValue("MaxColumnWidth", columninfo.MaxColumnWidth, RegistryValueKind.DWord);
                        // The sorting enum is stored as its numeric value: 0 none, 1 ascending, 2
                        // descending.
                        column.SetValue("Sorting", columninfo.Sorting, RegistryValueKind.DWord);
                    }
                }
            }
            finally
            {
                // Both keys are closed even when a write throws.
                if (regKeyColumnInfo != null)
                {
                    regKeyColumnInfo.Close();
                }
                regKeyColumnInfo = null;
                if (column != null)
                {
                    column.Close();
                }
                column = null;
            }
        }

        /// <summary>
        /// Saves the given columnInfos in the Session.
        /// </summary>
        /// <param name="context">Context of the vault.</param>
        /// <param name="viewSettingsID">Id of the view which the columns are part of.</param>
        /// <param name="columninfos">ColumnInfos to save.</param>
        private static void SaveColumnsInSession(LogicContext context, string viewSettingsID, ColumnInfo[] columninfos)
        {
            ColumnCollection columnCollection = new ColumnCollection(context, viewSettingsID);
            columnCollection.AddColumns(viewSettingsID, columninfos);
        }

        /// <summary>
        /// Gets the ColumnInfos from the given ViewId based on the registry OptionsForColumns setting.
        /// </summary>
        /// <param name="context">Context of the vault.</param>
        /// <param name="viewSettingsID">Id of the view.</param>
        /// <param name="levelDefinition">LevelDefinition of the view.</param>
        /// <returns>ColumnInfos which are part of the view.</returns>
        public static ColumnInfo[] UnserializeColumnInfos(LogicContext context, string viewSettingsID, string levelDefinition)
        {
            if (context.Settings.Controls.CanSaveColumnSettings)
            {
                return GetColumnsFromRegistry(context, viewSettingsID, levelDefinition);
            }
            else
            {
                return GetColumnsFromSession(context, viewSettingsID, levelDefinition);
            }
        }

        /// <summary>
        /// Gets the ColumnInfos of all views of the current user from the registry.
        /// </summary>
        /// <param name="context">Context of the vault.</param> 
        /// <returns>A dictionary containing a list of ColumnInfos, which are paired with their ViewId.</returns>
        private static Dictionary<string, List<ColumnInfo>> GetViewKeysFromRegistry(LogicContext context)
        {
            CyviRelAPI.Vault vault = context.Vault;
            string vaultGuid = vault.GetGUID();
            int userId = context.Vault.CurrentLoggedInUserID;
            var viewSettingsList = new Dictionary<string, List<ColumnInfo>>();
            // The key is HKLM\SOFTWARE\Motive\CyviRel\<Version>\Server\GARTANO\Data\<vault
            // GUID>\ViewSettings\<user ID>. Version is read from application state.
            string aSubKeyName = "SOFTWARE\\Motive\\CyviRel\\" + (string)context.Application["Version"] + "\\Server\\GARTANO\\Data\\" + vaultGuid + "\\ViewSettings\\" + userId.ToString();
            RegKey userKey = null;
            RegKey column = null;

            try
            {
                // The key is opened read-only. If the user has no saved settings, the key is null
                // and an empty dictionary is returned.
                userKey = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, aSubKeyName, RegistryHelper.RegSAM.Read);

                //user cache exists
                if (userKey != null)
                {
                    foreach (string viewSetting in userKey.GetSubKeyNames())
                    {
                        // Each subkey name is a view settings ID. The lookup may fall back to the
                        // default key for that view.
                        RegKey viewKey = FindColumnInfoRegKey(context, viewSetting);
                        var columns = new List<ColumnInfo>();

                        foreach (string aColumn in viewKey.GetSubKeyNames())
                        {
                            if (column != null)
                            {
                                column.Close();
                            }
                            column = null;
                            ColumnInfo columnInfo = new ColumnInfo();
                            column = viewKey.OpenSubKey(aColumn, RegistryHelper.RegSAM.Read);
                            // PropertyID has no default and must be present and numeric. The
                            // widths default to 16, 120 and 1000, and Sorting defaults to 0.
                            columnInfo.PropertyID = int.Parse(column.GetValue("PropertyID").ToString());
                            columnInfo.MinColumnWidth = int.Parse(column.GetValue("MinColumnWidth", 16).ToString());
                            columnInfo.CurrentColumnWidth = int.Parse(column.GetValue("CurrentColumnWidth", 120).ToString());
                            columnInfo.MaxColumnWidth = int.Parse(column.GetValue("MaxColumnWidth", 1000).ToString());
                            columnInfo.Sorting = (ColumnInfo.SortingType)int.Parse(column.GetValue("Sorting", 0).ToString());
                            // Order matters: the maximum is first raised to the minimum, then the
                            // current width is clamped into [min, max]. With min 200, max 100 and
                            // current 50, both max and current become 200. With current 1200 and
                            // max 1000, current becomes 1000.
                            if (columnInfo.MinColumnWidth > columnInfo.MaxColumnWidth)
                            {
                                columnInfo.MaxColumnWidth = columnInfo.MinColumnWidth;
                            }
                            if (columnInfo.CurrentColumnWidth < columnInfo.MinColumnWidth)
                            {
                                columnInfo.CurrentColumnWidth = columnInfo.MinColumnWidth;
                            }
                            if (columnInfo.CurrentColumnWidth > columnInfo.MaxColumnWidth)
                            {
                                columnInfo.CurrentColumnWidth = columnInfo.MaxColumnWidth;
                            }
                            columns.Add(columnInfo);
                        }

                        viewSettingsList.Add(viewSetting, columns);
                    }
                }
            }
            finally
            {
                if (userKey != null)
                {
                    userKey.Close();
                }
                userKey = null;
                if (column != null)
                {
                    column.Close();
                }
                column = null;
            }

            return viewSettingsList;
        }

        /// <summary>
        /// Gets the ColumnInfos from the registry.
        /// </summary>
        /// <param name="context">Context of the vault.</param>
        /// <param name="viewSettingsID">Id of the view which the columns are part of.</param>
        /// <param name="levelDefinition">Levels definition to add to ColumnInfo in case of a levelcolumn.</param>
        /// <returns>ColumnInfos for the given view.</returns>
        private static ColumnInfo[] GetColumnsFromRegistry(LogicContext context, string viewSettingsID, string levelDefinition)
        {
            List<ColumnInfo> ret = new List<ColumnInfo>();
            RegKey columnInfoEntry = null;
            RegKey column = null;
            try
            {
                // Falls back to the default key when the user has none. If neither key exists, an
                // empty array is returned.
                columnInfoEntry = FindColumnInfoRegKey(context, viewSettingsID);

                if (columnInfoEntry != null)
                {
                    foreach (string aColumn in columnInfoEntry.GetSubKeyNames())
                    {
                        if (column != null)
                        {
                            column.Close();
                        }
                        column = null;
                        ColumnInfo columnInfo = new ColumnInfo();
                        column = columnInfoEntry.OpenSubKey(aColumn, RegistryHelper.RegSAM.Read);
                        columnInfo.PropertyID = int.Parse(column.GetValue("PropertyID").ToString());
                        // The stored LevelDefinition value is not read. The caller's
                        // levelDefinition is applied to the name column instead, unless it is
                        // empty.
                        if (columnInfo.PropertyID == MPID_NAME && levelDefinition != string.Empty)
                        {
                            columnInfo.LevelDefinition = levelDefinition;
                        }
                        columnInfo.MinColumnWidth = int.Parse(column.GetValue("MinColumnWidth", 16).ToString());
                        columnInfo.CurrentColumnWidth = int.Parse(column.GetValue("CurrentColumnWidth", 120).ToString());
                        columnInfo.MaxColumnWidth = int.Parse(column.GetValue("MaxColumnWidth", 1000).ToString());
                        columnInfo.Sorting = (ColumnInfo.SortingType)int.Parse(column.GetValue("Sorting", 0).ToString());
                        // Uses the same width clamping and order as GetViewKeysFromRegistry.
                        if (columnInfo.MinColumnWidth > columnInfo.MaxColumnWidth)
                        {
                            columnInfo.MaxColumnWidth = columnInfo.MinColumnWidth;
                        }
                        if (columnInfo.CurrentColumnWidth < columnInfo.MinColumnWidth)
                        {
                            columnInfo.CurrentColumnWidth = columnInfo.MinColumnWidth;
                        }
                        if (columnInfo.CurrentColumnWidth > columnInfo.MaxColumnWidth)
                        {
                            columnInfo.CurrentColumnWidth = columnInfo.MaxColumnWidth;
                        }
                        ret.Add(columnInfo);
                    }
                }
            }
            finally
            {
                if (columnInfoEntry != null)
                {
                    columnInfoEntry.Close();
                }
                columnInfoEntry = null;
                if (column != null)
                {
                    column.Close();
                }
                column = null;
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Gets the ColumnInfos from the session.
        /// </summary>
        /// <param name="context">Context of the vault.</param>
        /// <param name="viewSettingsID">Id of the view which the columns are part of.</param>
        /// <param name="levelDefinition">Levels definition to add to ColumnInfo in case of a levelcolumn.</param>
        /// <returns>ColumnInfos for the given view.</returns>
        private static ColumnInfo[] GetColumnsFromSession(LogicContext context, string viewSettingsID, string levelDefinition)
        {
            // Constructing the collection loads the registry settings into the session on the
            // first call.
            ColumnCollection columnCollection = new ColumnCollection(context, viewSettingsID);

            List<ColumnInfo> ret = new List<ColumnInfo>();

            // These are the ColumnInfo objects held in the session. The level definition and
            // clamped widths set here stay in the session copy.
            foreach (ColumnInfo cinfo in columnCollection.Columns)
            {
                if (cinfo.PropertyID == MPID_NAME && levelDefinition != string.Empty)
                {
                    cinfo.LevelDefinition = levelDefinition;
                }

                if (cinfo.MinColumnWidth > cinfo.MaxColumnWidth)
                {
                    cinfo.MaxColumnWidth = cinfo.MinColumnWidth;
                }
                if (cinfo.CurrentColumnWidth < cinfo.MinColumnWidth)
                {
                    cinfo.CurrentColumnWidth = cinfo.MinColumnWidth;
                }
                if (cinfo.CurrentColumnWidth > cinfo.MaxColumnWidth)
                {
                    cinfo.CurrentColumnWidth = cinfo.MaxColumnWidth;
                }
                ret.Add(cinfo);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Tries to find RegKey of where to store ColumnInfos for a certain ViewId.
        /// If it can't be found it tries to find RegKey of &lt;ViewID/Default&gt; for that specific User Id.
        /// </summary>
        /// <param name="context">Context of the vault.</param>
        /// <param name="viewSettingsID">Id of the view.</param>
        /// <returns>Registry Key to store the ColumnInfos.</returns>
        public static RegKey FindColumnInfoRegKey(LogicContext context, string viewSettingsID)
        {
            CyviRelAPI.Vault vault = context.Vault;
            string vaultGuid = vault.GetGUID();
            int userId = context.Vault.CurrentLoggedInUserID;
            string version = (string)context.Application["Version"];
            // The per-user key is tried first. The caller owns the returned key and must close it.
            string aSubKeyName = "SOFTWARE\\Motive\\CyviRel\\" + version + "\\Server\\GARTANO\\Data\\" + vaultGuid + "\\ViewSettings\\" + userId.ToString() + "\\" + viewSettingsID;
            RegKey columnInfoEntry = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, aSubKeyName, RegistryHelper.RegSAM.Read);
            if (columnInfoEntry == null) //If the column settings don't exist for the specific user then use the default ones.
            {
                // Shared defaults live under "default" in place of the user ID. The result is null
                // if neither key exists.
                aSubKeyName = "SOFTWARE\\Motive\\CyviRel\\" + version + "\\Server\\GARTANO\\Data\\" + vaultGuid + "\\ViewSettings\\default\\" + viewSettingsID;
                columnInfoEntry = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, aSubKeyName, RegistryHelper.RegSAM.Read);
            }
            return columnInfoEntry;
        }

        /// <summary>
        /// Creates a Registry Key where to store the ColumnInfos.
        /// </summary>
        /// <param name="context">Context of the vault.</param>
        /// <param name="viewSettingsID">Id of the view.</param>
        /// <returns>Registry Key to store the ColumnInfos.</returns>
        public static RegKey CreateColumnInfoRegKey(LogicContext context, string viewSettingsID)
        {
            CyviRelAPI.Vault vault = context.Vault;
            string vaultGuid = vault.GetGUID();
            int userId = context.Vault.CurrentLoggedInUserID;
            string version = (string)context.Application["Version"];
            string aSubKeyName = "SOFTWARE\\Motive\\CyviRel\\" + version + "\\Server\\GARTANO\\Data\\" + vaultGuid + "\\ViewSettings\\" + userId.ToString() + "\\" + viewSettingsID;
            // The key is created or opened with full access under the per-user path only. The
            // caller must close it.
            RegKey columnInfoEntry = RegistryHelper.CreateKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, aSubKeyName, RegistryHelper.RegSAM.AllAccess);
            return columnInfoEntry;
        }

        /// <summary>
        /// Represents the current sorting state of a column.
        /// </summary>
        public enum SortingType
        {
            /// <summary>
            /// No sorting.
            /// </summary>
            None = 0,

            /// <summary>
            /// Ascending sorting.
            /// </summary>
            Ascending = 1,

            /// <summary>
            /// Descending sorting.
            /// </summary>
            Descending = 2
        }
    }
}
