/*
 * Exposes REST endpoints for vault views, per-user view settings, the task pane go-to list,
 * favorites, recently accessed objects and view or path existence checks, delegating the work to
 * LogicContext.Vault and its operation objects. A view listing turns the URL path into folder
 * definitions, fetches the folder contents, extracts the view settings ID, search expression and
 * level definition, reads column and view-mode settings, and wraps everything in a
 * FolderContentItems. The favorites and recently-accessed listings reuse that same pipeline
 * through getFolderContentItems with fixed view paths. Settings writes are serialized under either
 * the session's RegistryLock or a per-user Application lock keyed by the logged-in user ID.
 */
using CyviRel.Web.Service.Structs;
using System;
using System.Collections.Generic;

namespace PRIVITOR.RestHandlers
{
	public class ViewHandler : RestHandler
	{

		[RestMethod("/views/baseroot", CaseSensitiveParameters = true)]
		public object GetBaseRootItem()
		{
			// Returns the vault name and GUID held by LogicContext as the root item of the view
			// tree.
			return new Vault { Name = LogicContext.VaultName, GUID = LogicContext.GUID };
		}

        [RestMethod("/views/(*viewID)/getviewhierarchy", CaseSensitiveParameters = true)]
        public PrimitiveType<string> GetViewHierarchy(string viewID)
        {
            System.Text.StringBuilder ret = new System.Text.StringBuilder();
            // Convert.ToInt32 throws on a non-numeric viewID, so this route only accepts numeric
            // view IDs.
            CyviRelAPI.View view = LogicContext.Vault.ViewOperations.GetView(Convert.ToInt32(viewID));
            ret.Append("/V" + view.ID);
            // Walks from the requested view up to the top-level view, appending each ID. For
            // example, view 5 whose parent is view 2, which has no parent, yields "/V5/V2".
            while (view.HasParent)
            {
                view = LogicContext.Vault.ViewOperations.GetView(view.Parent);
                ret.Append("/V" + view.ID);
            }
            // Drops the leading slash, so that example returns "V5/V2", ordered from the child up
            // to the root.
            return ret.ToString().Remove(0, 1);
        }

        [RestMethod("/views/(path)/items", CaseSensitiveParameters = true)]
        [RestMethod("/views/(path)/folders", CaseSensitiveParameters = true, Deprecated = true)]
        public FolderContentItems GetViewItems(string path)
        {
            int userID = LogicContext.Vault.CurrentLoggedInUserID;
            // The folder definitions are built from the path as received, before the leading slash
            // is added below.
            var folder = FolderDefConverter.ToFolderDefs(path);
            // The slash-prefixed path serves as the SessionMaintainer key and is compared against
            // "/V14" when choosing the FolderContentItems constructor.
            path = "/" + path;

            bool usingMobileApp = false;
            CyviRelAPI.FolderContentItems content = null;
            if (LogicContext.Options.IsMobileApp == false)
            {
                content = LogicContext.Vault.ViewOperations.GetFolderContents(folder);
            }
            else
            {
                // In mobile-app mode, an existing session entry for this path means the vault is
                // not queried. Content stays null and the paging constructor is used with
                // usingMobileApp set.
                object SessionItem = LogicContext.SessionMaintainer[path];
                if (SessionItem == null)
                {
                    content = LogicContext.Vault.ViewOperations.GetFolderContents(folder);
                    usingMobileApp = false;
                }
                else
                {
                    content = null;
                    usingMobileApp = true;
                }
            }

            string viewSettingsID, levelDefinition = string.Empty;
            CyviRelAPI.ExpressionEx expression;
            // Derives the view settings ID, search expression and level definition from the folder
            // definitions. These key the column and view-mode settings read below.
            FolderDefConverter.ExtractViewParametersFromFolderPath(LogicContext, folder, out viewSettingsID, out expression, out levelDefinition);
            CyviRel.Web.Service.Structs.ColumnInfo[] columnInfos;
            ViewModeInfo viewMode;
            
            // Reads the settings under the same per-user Application lock that PutViewMode and
            // PutGroupInfo take when writing.
            lock (LogicContext.Application[userID.ToString()])
            {
                columnInfos = CyviRel.Web.Service.Structs.ColumnInfo.UnserializeColumnInfos(LogicContext, viewSettingsID, levelDefinition);
                viewMode = ViewModeInfo.UnserializeViewMode(LogicContext, viewSettingsID);
            }

            // The defaults are limit 200, page 0 and maximumRows 0. Parser.ParseInteger receives
            // the parameter name alongside each value.
            int limit = Parser.ParseInteger(GetParameter("limit", "200"), "limit");
            int currentPageNumber = Parser.ParseInteger(GetParameter("currentPageNumber", "0"), "currentPageNumber");
            int maximumRows = Parser.ParseInteger(GetParameter("maximumRows", "0"), "maximumRows");

            // "/V14" and session-backed mobile requests get the page-based constructor, using
            // currentPageNumber and maximumRows. Every other path gets the limit-based one.
            if (path == "/V14" || usingMobileApp == true)
            {
                return new FolderContentItems(LogicContext, content, expression, path, viewSettingsID, columnInfos, levelDefinition, currentPageNumber, maximumRows, viewMode, usingMobileApp);
            }
            else
            {
                return new FolderContentItems(LogicContext, content, expression, path, viewSettingsID, columnInfos, viewMode, limit, levelDefinition);
            }
        }

        [RestMethod("/views/(path)/items/count", CaseSensitiveParameters = true)]
        public PrimitiveType<int> GetViewItemsCount(string path)
        {           
            // Builds the full item listing and counts its items. It therefore does the same vault
            // work as the items route, and the limit parameter affects the count on non-paged
            // paths.
            return GetViewItems(path).Items.Length;
        }

		[RestMethod("/views/(path)/levelDefinition")]
		public PrimitiveType<string> GetLevelDefinition(string path)
		{
			// Only the level definition is returned. The settings ID and expression are discarded.
			lock(LogicContext.Session["RegistryLock"])
			{
				var folder = FolderDefConverter.ToFolderDefs(path);
				string viewSettingsID;
				CyviRelAPI.ExpressionEx expression;
				string levelDefinition = string.Empty;
				FolderDefConverter.ExtractViewParametersFromFolderPath(LogicContext, folder, out viewSettingsID, out expression, out levelDefinition);

				return levelDefinition;
			}
		}
        /// <summary>
        /// Column settings are written under the session RegistryLock, not under the per-user lock
        /// that GetViewItems takes when reading them.
        /// </summary>
        [RestMethod("/viewsettings/(path)/columns", CaseSensitiveParameters = true, Method = "PUT")]
        public void PutColumnInfos(string viewSettingsID, ColumnInfo[] columninfos)
        {
            lock (LogicContext.Session["RegistryLock"])
            {
                ColumnInfo.SerializeColumnInfos(LogicContext, viewSettingsID, columninfos);
            }
        }

		[RestMethod("/viewsettings/(path)/viewmode", CaseSensitiveParameters = true, Method = "PUT")]
		public void PutViewMode(string viewSettingsID, int viewMode)
		{
            int userID = LogicContext.Vault.CurrentLoggedInUserID;
			// Uses the Application lock keyed by the current user's ID, which GetViewItems also
			// takes while reading view modes.
			lock (LogicContext.Application[userID.ToString()])
			{
				ViewModeInfo.SerializeViewMode(LogicContext, viewSettingsID, viewMode);
			}
		}

		[RestMethod("/viewsettings/(*viewSettingsID)/groupinfo", CaseSensitiveParameters = true, Method = "PUT")]
		public void PutGroupInfo(string groupInfoSettingsID, GroupingInfo groupInfo)
		{
            int userID = LogicContext.Vault.CurrentLoggedInUserID;
			lock (LogicContext.Application[userID.ToString()])
			{ 
				ViewModeInfo.SerializeGroupInfo(LogicContext, groupInfoSettingsID, groupInfo);
			}
		}

		[RestMethod("/views/taskpanegotoitems", CaseSensitiveParameters = true)]
		public TaskPaneGoToItem[] GetTaskPaneGoToItems()
		{
			lock (LogicContext.Session["RegistryLock"])
			{
				TaskPaneGoToItem[] goToItems = TaskPaneGoToItem.UnserializeItems(LogicContext);
				return goToItems;
			}
		}

		[RestMethod("/views/taskpanegotoitems", Method = "PUT", CaseSensitiveParameters = true)]
		public TaskPaneGoToItem[] GetTaskPaneGoToItems(PrimitiveType<string> guid)
		{
			return TaskPaneGoToItem.GetGoToItems(LogicContext, guid.Value);
		}

        [RestMethod("/views/getactiveview")]
        public Object GetActiveView()
        {
            return View.UnserializeViewInfo(LogicContext);
        }

        /// <summary>
        /// Mirrors GetViewItems for internal callers, but runs entirely under the session
        /// RegistryLock. It reads settings before fetching contents, and maximumRows defaults to
        /// the parsed limit instead of 0.
        /// </summary>
        protected FolderContentItems getFolderContentItems(string path)
        {
            lock (LogicContext.Session["RegistryLock"])
            {             
                var folder = FolderDefConverter.ToFolderDefs(path);

                int limit = Parser.ParseInteger(GetParameter("limit", "200"), "limit");
                int currentPageNumber = Parser.ParseInteger(GetParameter("currentPageNumber", "0"), "currentPageNumber");
                // With no parameters given, both limit and maximumRows are 200.
                int maximumRows = Parser.ParseInteger(GetParameter("maximumRows", limit.ToString()), "maximumRows");

                string viewSettingsID, levelDefinition = string.Empty;
                CyviRelAPI.ExpressionEx expression;
                FolderDefConverter.ExtractViewParametersFromFolderPath(LogicContext, folder, out viewSettingsID, out expression, out levelDefinition);
                ColumnInfo[] columnInfos = CyviRel.Web.Service.Structs.ColumnInfo.UnserializeColumnInfos(LogicContext, viewSettingsID, levelDefinition);
                ViewModeInfo viewMode = ViewModeInfo.UnserializeViewMode(LogicContext, viewSettingsID);

                path = "/" + path;

                bool usingMobileApp = false;
                CyviRelAPI.FolderContentItems content = null;
                if (LogicContext.Options.IsMobileApp == false)
                {
                    content = LogicContext.Vault.ViewOperations.GetFolderContents(folder);
                }
                else
                {
                    object SessionItem = LogicContext.SessionMaintainer[path];
                    if (SessionItem == null)
                    {
                        content = LogicContext.Vault.ViewOperations.GetFolderContents(folder);
                        usingMobileApp = false;
                    }
                    else
                    {
                        content = null;
                        usingMobileApp = true;
                    }
                }

                if (path == "/V14" || usingMobileApp == true)
                {
                    return new FolderContentItems(LogicContext, content, expression, path, viewSettingsID, columnInfos, levelDefinition, currentPageNumber, maximumRows, viewMode, usingMobileApp);
                }
                else
                {
                    return new FolderContentItems(LogicContext, content, expression, path, viewSettingsID, columnInfos, viewMode, limit, levelDefinition);
                }
            }
        }

        [RestMethod("/favorites", Method = "GET")]
        public CyviRel.Web.Service.Structs.ObjectVersion[] GetFavorites()
        {
            List<ObjectVersion> result = new List<ObjectVersion>();

            // Lists the items of view path "V15" and returns only their object versions, in the
            // listing's order.
            FolderContentItems items = getFolderContentItems("V15");

            int itemsCount = items.Items.Length;

            for (int i = 0; i < itemsCount; i++)
            {
                ObjectVersion item = items.Items[i].ObjectVersion;

                result.Add(item);
            }

            return result.ToArray();
        }

        [RestMethod("/favorites", Method = "POST")]
        public CyviRel.Web.Service.Structs.ExtendedObjectVersion AddToFavourites(CyviRel.Web.Service.Structs.ObjID objectID)
        {
            // The ObjID is turned into a latest-version ObjVer, then only its ObjID is passed to
            // AddFavorite.
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(objectID.Type.ToString(), objectID.ID.ToString(), "latest");

            // The "include" query parameter, empty by default, is passed to the extension filling
            // step for the returned object.
            return CyviRel.Web.Service.Structs.ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
                 LogicContext.Vault.ObjectOperations.AddFavorite(objVer.ObjID), GetParameter("include", ""), LogicContext);
        }

        [RestMethod("/favorites/(type)/(objectid)", Method = "DELETE")]
        public void DeleteFavorites(string typeID, string objectID)
        {
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, "latest");

            LogicContext.Vault.ObjectOperations.RemoveFavorite(objVer.ObjID);
        }

        [RestMethod("/favorites/(type)/(objectid)", Method = "GET")]
        public CyviRel.Web.Service.Structs.ObjectVersion GetFromFavorites(string typeID, string objectID)
        {

            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, "latest");

            // Reads the object info of the latest version of the given type and object ID and
            // wraps it in the service struct.
            return new CyviRel.Web.Service.Structs.ObjectVersion(LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, true, false));
        }

        [RestMethod("/recentlyaccessedbyme", Method = "GET")]
        public CyviRel.Web.Service.Structs.ObjectVersion[] GetReecentlyAccessed()
        {
            List<ObjectVersion> result = new List<ObjectVersion>();

            // Same pipeline as GetFavorites, but over view path "V14". That path also selects the
            // page-based constructor in getFolderContentItems.
            FolderContentItems items = getFolderContentItems("V14");

            int itemsCount = items.Items.Length;

            for (int i = 0; i < itemsCount; i++)
            {
                ObjectVersion item = items.Items[i].ObjectVersion;

                result.Add(item);
            }

            return result.ToArray();
        }

        [RestMethod("/recentlyaccessedbyme", Method = "POST")]
        public CyviRel.Web.Service.Structs.ExtendedObjectVersion NotifyRecentaccess(CyviRel.Web.Service.Structs.ObjID objectID)
        {
            // The object ID is converted with toMFType before being reported to
            // NotifyObjectAccess. The returned version is then extended as requested by "include".
            return CyviRel.Web.Service.Structs.ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
                 LogicContext.Vault.ObjectOperations.NotifyObjectAccess(objectID.toMFType()), GetParameter("include", ""), LogicContext);
        }

		[RestMethod("/views/saveactiveview", CaseSensitiveParameters = true, Method = "PUT")]
		public void SaveSearchState(CyviRel.Web.Service.Structs.View viewInfo)
		{
            CyviRel.Web.Service.Structs.View.SerializeViewInfo(LogicContext, viewInfo);
		}

        [RestMethod("/views/(*path)/checkpathexistence", CaseSensitiveParameters = true, Deprecated = true)]
        public PrimitiveType<bool> CheckPathExistence(string path)
        {
            // "root" stands for the empty path, which ToFolderDefs receives as "".
            if (path == "root")
                path = "";
            var folder = FolderDefConverter.ToFolderDefs(path);

            bool returnBool = true;
            // Existence is judged only by whether listing the folder succeeds. Any exception,
            // whatever its cause, yields false.
            try
            {
                LogicContext.Vault.ViewOperations.GetFolderContents(folder);
            }
            catch (Exception)
            {
                returnBool = false;
            }
            return returnBool;
        }

		[RestMethod("/views/checkviewexistence", Method = "PUT", CaseSensitiveParameters = true)]
		public PrimitiveType<bool> CheckViewExistence(VaultViewInfo vaultViewInfo)
		{
			CyviRelAPI.View view = null;
			CyviRelAPI.Vault vault = null;
			string vaultID = vaultViewInfo.VaultID;
			string viewID = vaultViewInfo.ViewID;
			bool disposeVaultAtEnd = false;
			try
			{
				// "current" reuses the session's vault and replaces the ID with its GUID. Any
				// other ID opens a separate vault connection that must be logged out afterwards.
				if (vaultID == "current")
				{
					vaultID = LogicContext.Vault.GetGUID();
					vault = LogicContext.Vault;
				}
				else
				{
					vault = LogicContext.GetVault(vaultID).Item1;
					// The flag is set only after GetVault returns. If opening the vault throws,
					// the finally block does not touch the null vault.
					disposeVaultAtEnd = true;
				}

				view = vault.ViewOperations.GetView(Convert.ToInt32(viewID));
			}
			catch
			{
				view = null;
			}
			finally
			{
				// Logs out of a separately opened vault whether or not GetView succeeded.
				if (disposeVaultAtEnd) 
					vault.LogOutSilent();
			}

			if (view != null)
				return true;

			return false;
		}
	}
}
