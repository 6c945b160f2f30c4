/*
 * Builds the list of "go to" shortcuts shown in a task pane. A fixed set of built-in vault views
 * forms the base list. Registry entries, stored per user or as a shared default for the vault, are
 * then laid over it and matched by target path: they can rename an item, change its icon, add a
 * new item or remove one. GetGoToItems returns only the built-in views, opening another vault when
 * needed and logging out of it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using CyviRel.Web.Service.Structs;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// Object for settings - TaskPaneGoTo
	/// </summary>
	[Serializable]
	public class TaskPaneGoToItem
	{
		/// <summary>
		/// Visible title
		/// </summary>
		public string Title;
		/// <summary>
		/// path
		/// </summary>
		public string TargetPath;
		/// <summary>
		/// Icon for item
		/// </summary>
		public string Icon;
		/// <summary>
		/// View (folder) is visible
		/// </summary>
		[DefaultValue(false)]
		public bool Visible;

		/// <summary>
		/// Constructor for filling object
		/// </summary>
		/// <param name="title">Visible title</param>
		/// <param name="targetPath">Path</param>
		/// <param name="icon">Icon for item</param>
		/// <param name="visible">View (folder) is visible</param>
		public TaskPaneGoToItem( string title, string targetPath, string icon, bool visible)   
		{
			Title = title;
			TargetPath = targetPath;
			Icon = icon;
			Visible = visible;
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public TaskPaneGoToItem()
		{

		}

		/// <summary>
		/// Unserialize the value of TaskPaneGoToItems from the registry to an array of TaskPaneGoToItem.
		/// </summary>
		/// <returns>Array of items</returns>
		public static TaskPaneGoToItem[] UnserializeItems(MivaLia.LogicContext context)
		{
			// Both keys are declared outside the try so the finally block can close whichever
			// handle is still open, even when reading throws partway through.
			PRIVITOR.Utils.RegKey goToItemsKey = null;
			PRIVITOR.Utils.RegKey goToItemKey = null;
			List<TaskPaneGoToItem> itemsList = new List<TaskPaneGoToItem>();
			try
			{
				// A null context returns null rather than an empty array, so callers have to
				// handle both results.
				if (context == null)
					return null;
				CyviRelAPI.Vault vault = context.Vault;
				string guid = vault.GetGUID();
				int userid = context.Vault.CurrentLoggedInUserID;
				// The key path combines the application version, the vault GUID and the logged-in
				// user's ID, so each user of each vault has a separate item set.
				string key = @"SOFTWARE\Motive\CyviRel\" + (string)context.Application["Version"] + @"\Server\GARTANO\Data\" + guid + @"\TaskPaneGoToItems\" + userid.ToString();
				goToItemsKey = PRIVITOR.Utils.RegistryHelper.OpenKey(PRIVITOR.Utils.RegistryHelper.HKEY_LOCAL_MACHINE, PRIVITOR.Utils.RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, key, PRIVITOR.Utils.RegistryHelper.RegSAM.Read);
				// When the user has no key of their own, the vault's shared "default" subkey is
				// tried instead; if that is also missing, only the built-in views are returned.
				if (goToItemsKey == null)
				{
					key = @"SOFTWARE\Motive\CyviRel\" + (string)context.Application["Version"] + @"\Server\GARTANO\Data\" + guid + @"\TaskPaneGoToItems\default"; 
					goToItemsKey = PRIVITOR.Utils.RegistryHelper.OpenKey(PRIVITOR.Utils.RegistryHelper.HKEY_LOCAL_MACHINE, PRIVITOR.Utils.RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, key, PRIVITOR.Utils.RegistryHelper.RegSAM.Read);
				}

				// Built-in views come first, so registry entries applied afterwards can override
				// or remove them by matching TargetPath.
				itemsList = GetDefaultViews(vault);

				if (goToItemsKey != null)
				{
					foreach (string tiKeyName in goToItemsKey.GetSubKeyNames())
					{
						// The previous subkey is closed before the next one is opened, so at most
						// one subkey handle is held at a time; the finally block closes the last
						// one.
						if (goToItemKey != null) goToItemKey.Close();
						goToItemKey = null;
						goToItemKey = goToItemsKey.OpenSubKey(tiKeyName, PRIVITOR.Utils.RegistryHelper.RegSAM.Read);
						TaskPaneGoToItem gotoItem = null;
						string targetPath = goToItemKey.GetValue("TargetPath").ToString();
						// Matching uses the exact TargetPath string, and the first match wins.
						foreach (TaskPaneGoToItem x in itemsList)
						{
							if (x.TargetPath == targetPath)
							{
								gotoItem = x;
								break;
							}
						}
						// "Enabled" defaults to 1 when the value is absent, so an entry is active
						// unless it stores 0. For example, Enabled=0 with TargetPath "/V5" removes
						// the built-in item that has that path.
						if (int.Parse(goToItemKey.GetValue("Enabled", 1).ToString()) != 0)
						{
							if (gotoItem == null) 
							{
								gotoItem = new TaskPaneGoToItem();
								itemsList.Add(gotoItem);
							}
							gotoItem.Title = goToItemKey.GetValue("Title").ToString();
							gotoItem.Icon = goToItemKey.GetValue("Icon", "").ToString();
							gotoItem.TargetPath = targetPath;
							// An empty icon is derived from the first character of the path's last
							// segment.
							if (gotoItem.Icon == "")
							{
								if (gotoItem.TargetPath == "/")
								{
									gotoItem.Icon = "Listing/vault";
								}
								else
								{
									// The index just after the last slash: for "/V5/B12" it is 4,
									// which gives 'B' and the property folder icon. For a path
									// ending in "/", it equals Length and no icon is chosen.
									int lastSegmentStart = gotoItem.TargetPath.LastIndexOf("/") + 1;
									if (lastSegmentStart < gotoItem.TargetPath.Length)
									{
										char sym = gotoItem.TargetPath[lastSegmentStart];
										// Letters not listed here leave Icon as the empty string.
										switch (sym)
										{
											case 'V':
												gotoItem.Icon = "Listing/CommonViewFolder";
												break;
											case 'B':
											case 'C':
											case 'D':
											case 'E':
											case 'I':
											case 'L':
											case 'M':
											case 'O':
											case 'P':
											case 'R':
											case 'S':
											case 'T':
												gotoItem.Icon = "Listing/PropertyFolder";
												break;
											case 'Y':
												gotoItem.Icon = "Listing/standard_folder";
												break;
										}
									}
								}
							}
						}
						else 
						{
							// A disabled entry removes the matching item; a disabled entry with no
							// match has no effect.
							if (gotoItem != null) itemsList.Remove(gotoItem);
						}
					}
				}
			}
			finally 
			{
				if (goToItemsKey != null) goToItemsKey.Close();
				goToItemsKey = null;
				if (goToItemKey != null) goToItemKey.Close();
				goToItemKey = null;
			}
			// The result lists built-in views in their fixed order, then registry-only items in
			// subkey enumeration order.
			return itemsList.ToArray();
		}

		/// <summary>
		/// GetGoToItems
		/// </summary>
		public static TaskPaneGoToItem[] GetGoToItems(MivaLia.LogicContext context, string guid)
		{
			List<TaskPaneGoToItem> itemsList = new List<TaskPaneGoToItem>();
			CyviRelAPI.Vault vault;
			// "_root" yields an empty array without touching any vault.
			if(guid == "_root")
				return itemsList.ToArray();
			bool needLogout = false;
			// A separate vault is opened when the context has none, is logged out, or holds a
			// different GUID (a case-sensitive comparison).
			if (context.Vault == null || !context.Vault.LoggedIn || string.Compare(context.Vault.GetGUID(), guid) != 0)
			{
				vault = context.GetVault(guid).Item1;
				needLogout = true;
			}
			else
				vault = context.Vault;
			itemsList = GetDefaultViews(vault);
			// Only a vault opened here is logged out, so the context's own vault stays logged in.
			if (needLogout)
				vault.LogOutSilent();
			return itemsList.ToArray();
		}

		/// <summary>
		/// Each built-in view is fetched separately, so a COMException for one view only leaves
		/// that view out. The root entry "/" is always first.
		/// </summary>
		private static List<TaskPaneGoToItem> GetDefaultViews(CyviRelAPI.Vault vault)
		{
			List<TaskPaneGoToItem> itemsList = new List<TaskPaneGoToItem>();
			CyviRelAPI.View myviews = null;
			try
			{
				myviews = vault.ViewOperations.GetBuiltInView(CyviRelAPI.MFBuiltInView.MFBuiltInViewMyViews);
			}
			catch (System.Runtime.InteropServices.COMException) { myviews = null; }
			CyviRelAPI.View commonviews = null;
			try 
			{
				commonviews = vault.ViewOperations.GetBuiltInView(CyviRelAPI.MFBuiltInView.MFBuiltInViewCommonViews);
			}
			catch (System.Runtime.InteropServices.COMException) {commonviews = null; }
			CyviRelAPI.View assignedtomeviews = null;
			try
			{
				// The setting is compared ignoring case; a missing setting does not match, so the
				// assigned-to-me view is skipped.
				if (string.Compare(System.Configuration.ConfigurationManager.AppSettings["MobileApp"], "true", true) == 0)
					assignedtomeviews = vault.ViewOperations.GetBuiltInView(CyviRelAPI.MFBuiltInView.MFBuiltInViewAssignedToMe);
			}
			catch (System.Runtime.InteropServices.COMException){ assignedtomeviews = null; }
			CyviRelAPI.View favoriteviews = null;
			try
			{
				favoriteviews = vault.ViewOperations.GetBuiltInView(CyviRelAPI.MFBuiltInView.MFBuiltInViewFavorites);
			}
			catch (System.Runtime.InteropServices.COMException) { favoriteviews = null; }
			CyviRelAPI.View recentviews = null;
			try
			{
				recentviews = vault.ViewOperations.GetBuiltInView(CyviRelAPI.MFBuiltInView.MFBuiltInViewRecentlyAccessedByMe);
			}
			catch (System.Runtime.InteropServices.COMException) { recentviews = null; }

			itemsList.Add(new TaskPaneGoToItem("", "/", "Listing/vault", true));
			if(myviews != null)
				itemsList.Add(new TaskPaneGoToItem(myviews.Name, "/V9", "Listing/CommonViewFolder", myviews.Visible));
			if(commonviews != null)
				itemsList.Add(new TaskPaneGoToItem(commonviews.Name, "/V5", "Listing/CommonViewFolder", commonviews.Visible));
			if (assignedtomeviews != null)
				itemsList.Add(new TaskPaneGoToItem(assignedtomeviews.Name, "/V7", "Listing/CommonViewFolder", assignedtomeviews.Visible));
			if (favoriteviews != null)
				itemsList.Add(new TaskPaneGoToItem(favoriteviews.Name, "/V15", "Listing/favorites", favoriteviews.Visible));
			if (recentviews != null)
				itemsList.Add(new TaskPaneGoToItem(recentviews.Name, "/V14", "Listing/CommonViewFolder", recentviews.Visible));

			return itemsList;
			
		}
	}
}
