using System;
using PRIVITOR.Utils;
using Microsoft.Win32;
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// Structure containing list view mode settings
	/// </summary>
	[Serializable]
	public class ViewModeInfo
	{
		public int ViewMode;
		public GroupingInfo DisplayMode;

		/// <summary>
		/// Serializes the view mode
		/// </summary>
		/// <param name="context"></param>
		/// <param name="viewSettingsID"></param>
		/// <param name="viewMode"></param>
		public static void SerializeViewMode(MivaLia.LogicContext context, string viewSettingsID, int viewMode)
		{
			// Both values share the per-view column info key, so they are stored side by side.
			using (var key = ColumnInfo.CreateColumnInfoRegKey(context, viewSettingsID))
			{
				key.SetValue("ViewMode", viewMode, RegistryValueKind.DWord);
			}
		}

		/// <summary>
		/// Serializes the grouping info
		/// </summary>
		/// <param name="context"></param>
		/// <param name="viewSettingsID"></param>
		/// <param name="groupValue"></param>
		public static void SerializeGroupInfo(MivaLia.LogicContext context, string viewSettingsID, GroupingInfo groupValue)
		{
			using (var key = ColumnInfo.CreateColumnInfoRegKey(context, viewSettingsID))
			{
				key.SetValue("GroupingInfo", (int)groupValue, RegistryValueKind.DWord);
			}
		}

		/// <summary>
		/// Reads the serialized view mode
		/// </summary>
		/// <param name="context"></param>
		/// <param name="viewSettingsID"></param>
		/// <returns></returns>
		public static ViewModeInfo UnserializeViewMode(MivaLia.LogicContext context, string viewSettingsID)
		{
			ViewModeInfo viewModeInfo = null;
			using (var key = ColumnInfo.FindColumnInfoRegKey(context, viewSettingsID))
			{
				if (key != null)
				{
					viewModeInfo = new ViewModeInfo();

					// Values go through ToString and int.Parse, so a non-numeric stored value
					// throws FormatException.
					viewModeInfo.ViewMode = int.Parse(key.GetValue("ViewMode", 1).ToString());

					viewModeInfo.DisplayMode = (GroupingInfo)int.Parse(key.GetValue("GroupingInfo", 0).ToString());
				}
			}
			return viewModeInfo;
		}
	}
}
