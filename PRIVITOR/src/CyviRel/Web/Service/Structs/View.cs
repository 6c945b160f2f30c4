using System;
using System.Collections.Generic;
using System.Linq;
using CyviRelAPI;
using PRIVITOR;
using PRIVITOR.Utils;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// A wrapper for <see cref="CyviRelAPI.View"/>.
	/// </summary>
	[Serializable]
	public class View : IName
	{
        /// <summary>
        /// Name of the registry subkey holding per-user view state.
        /// </summary>
        public const string VIEWINFO = "_ViewInfo";

		private string name;
		public int ID;
		public bool Common;
		public int Parent;
		[System.ComponentModel.DefaultValue(false)]
		public bool ViewCollection;
		public int Depth;
		public ViewLocation ViewLocation;
		public string SearchIn;
		

		/// <summary>
		/// Creates an instance.
		/// </summary>
		/// <param name="view">An instance of the original object (required).</param>
		public View(CyviRelAPI.View view)
		{
			this.ID = view.ID;
			this.Name = view.Name;
			this.Common = view.Common;
			// Parent and ViewLocation are set only for views that have a parent; otherwise they
			// stay at their defaults.
			if (view.HasParent)
			{
				this.Parent = view.Parent;
				this.ViewLocation = new ViewLocation(view.ViewLocation);
			}
			this.ViewCollection = view.ViewType == MFViewType.MFViewTypeSearchCollection;
			// Depth counts the view's grouping levels.
			this.Depth = view.Levels.Count;
		}
        public View() { }
        
        /// <summary>
		/// Parses a <see cref="CyviRelAPI.Views"/> collection to an array.
		/// </summary>
		/// <param name="views">An instance of the <see cref="CyviRelAPI.Views"/> collection.</param>
		/// <returns>An array containing wrappers of the original items.</returns>
		public static View[] ParseCollection(CyviRelAPI.Views views)
		{
			var viewsA = new List<View>();

			foreach (CyviRelAPI.View v in views)
			{
				viewsA.Add(new View(v));
			}
			return viewsA.ToArray();
		}

		/// <summary>
		/// Parses a <see cref="IEnumerable"/> of type
		/// <see cref="CyviRelAPI.View"/> to an array.
		/// </summary>
		/// <param name="views">An instance of the <see cref="IEnumerable"/> collection.</param>
		/// <returns>An array containing wrappers of the original items.</returns>
		public static View[] ParseCollection(IEnumerable<CyviRelAPI.View> views)
		{
			var viewsA = new List<View>();

			foreach (CyviRelAPI.View v in views)
			{
				viewsA.Add(new View(v));
			}
			return viewsA.ToArray();
		}

		#region IName Members

		/// <summary>
		/// Gets the display name of the object.
		/// </summary>
		/// <remarks>This is the human-readable version of <see cref="ID"/>.</remarks>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		#endregion

        /// <summary>
		/// Method to find regkey for view info
		/// </summary>
		private static PRIVITOR.Utils.RegKey FindViewInfoRegKey(MivaLia.LogicContext context)
		{
			var v = context.Vault;
			var guid = v.GetGUID();
			var userID = context.Vault.CurrentLoggedInUserID;
			// Path depends on the vault GUID and current user, so each user has separate view
			// state per vault.
			var regPath = @"SOFTWARE\Motive\CyviRel\" + (string)context.Application["Version"] + @"\Server\GARTANO\Data\" + guid + @"\ViewSettings\" + userID.ToString() + @"\" + VIEWINFO;
			var key = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, regPath, RegistryHelper.RegSAM.Read);
			return key;
		}

        /// <summary>
		/// Method to create regkey for view info
		/// </summary>
		public static PRIVITOR.Utils.RegKey CreateViewInfoRegKey(MivaLia.LogicContext context)
		{
			var v = context.Vault;
			var guid = v.GetGUID();
			var userID = context.Vault.CurrentLoggedInUserID;
			var regPath = @"SOFTWARE\Motive\CyviRel\" + (string)context.Application["Version"] + @"\Server\GARTANO\Data\" + guid + @"\ViewSettings\" + userID.ToString() + @"\" + VIEWINFO;
			var key = RegistryHelper.CreateKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, regPath, RegistryHelper.RegSAM.AllAccess);
			return key;
		}

		
		/// <summary>
		/// Reads the serialized view info
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public static View UnserializeViewInfo(MivaLia.LogicContext context)
		{
			View view = new View();
			PRIVITOR.Utils.RegKey key = null;
			try
			{
				key = FindViewInfoRegKey(context);
				if (key != null)
				{
                    // Each value falls back to its default on its own when absent from an existing
                    // key.
                    if (key.GetValue("ActiveView") != null)
                    {
                        view.ActiveView = key.GetValue("ActiveView").ToString();
                    }
                    else
                    {
                        view.ActiveView = "/";
                    }
                    if (key.GetValue("IsSearch") != null)
                    {
                        view.IsSearch = key.GetValue("IsSearch").ToString();
                    }
                    else
                    {
                        view.IsSearch = "false";
                    }
				}
				else
				{
                    view.ActiveView = "/";
                    view.IsSearch = "false";
                    SerializeViewInfo(context, view);
				}
			}
			finally
			{
				if (key != null)
				{
					key.Close();
				}
				key = null;
			}
			return view;
		}

        /// <summary>
		/// Serializes the view info
		/// </summary>
		/// <param name="context"></param>
		/// <param name="viewInfo"></param>
		public static void SerializeViewInfo(MivaLia.LogicContext context, View viewInfo)
		{
			PRIVITOR.Utils.RegKey key = null;
			try
			{
				// Creates the key if needed; both values are stored as strings.
				key = CreateViewInfoRegKey(context);
                key.SetValue("ActiveView", viewInfo.ActiveView, Microsoft.Win32.RegistryValueKind.String);
                key.SetValue("IsSearch", viewInfo.IsSearch, Microsoft.Win32.RegistryValueKind.String);
			}
			finally
			{
				if (key != null)
				{
					key.Close();
				}
				key = null;
			}
		}

        string activeView;
        string isSearch;
        public string ActiveView
        {
            get
            {
                return activeView;
            }
            set
            {
                activeView = value;
            }
        }

        public string IsSearch
        {
            get
            {
                return isSearch;
            }
            set
            {
                isSearch = value;
            }
        }
	}
}
