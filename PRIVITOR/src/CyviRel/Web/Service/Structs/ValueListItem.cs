using System;
using System.Collections.Generic;
using PRIVITOR;
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// A wrapper for a value list item.
	/// </summary>
	[Serializable]
	public class ValueListItem
	{
		public string Name;
		public int ID;
		public int ParentID;
		public int OwnerID;
		public bool HasParent;
		[System.ComponentModel.DefaultValue(false)]
		public bool HasOwner;
		public int ValueListID;
		public string DisplayID;
		public AccessControlList ACLForObjects;
		public Array Icon;
		public bool HasIcon;
		[System.ComponentModel.DefaultValue(false)]
		public bool HasAutomaticPermission;

		/// <summary>
		/// Creates an instance.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="currentVault"></param>
		public ValueListItem(CyviRelAPI.ValueListItem item, CyviRelAPI.Vault currentVault)
		{
			this.Name = item.Name;
			this.ID = item.ID;
			this.ParentID = item.ParentID;
			this.OwnerID = item.OwnerID;
			this.HasParent = item.HasParent;
			this.HasOwner = item.HasOwner;
			this.ValueListID = item.ValueListID;
			this.DisplayID = item.DisplayID;
			this.Icon = item.Icon;
			// HasIcon is derived from Icon so clients need not test the array.
			this.HasIcon = item.Icon != null;
			// Only whether automatic permissions exist is kept, not their contents.
			this.HasAutomaticPermission = item.AutomaticPermissionsForObjects == null ? false : true;
			if (item.ACLForObjects != null)
				this.ACLForObjects = new AccessControlList(item.ACLForObjects);
		}

		/// <summary>
		/// Creates an empty instance. Required for serialization.
		/// </summary>
		public ValueListItem()
		{
		}

		/// <summary>
		/// Casts this instance to an implementation of <see cref="CyviRelAPI.ValueListItem"/>.
		/// </summary>
		/// <returns>A <see cref="CyviRelAPI.ValueListItem"/> representation of the value list item.</returns>
		public CyviRelAPI.ValueListItem ToMFType()
		{
			var item = new CyviRelAPI.ValueListItemClass();
			item.Name = this.Name;
			item.ID = this.ID;
			item.ParentID = this.ParentID;
			item.OwnerID = this.OwnerID;
			item.HasParent = this.HasParent;
			item.HasOwner = this.HasOwner;
			item.ValueListID = this.ValueListID;
			if (this.ACLForObjects != null)
				item.ACLForObjects = AccessControlEntry.ParseCollection(this.ACLForObjects.CustomComponent.AccessControlEntries);
			else item.ACLForObjects = null;
			return item;
		}

		/// <summary>
		/// Parses an CyviRel <see cref="ValueListItems"/> collection to a ValueListItem array.
		/// </summary>
		/// <param name="values">An CyviRel <see cref="ValueListItems"/> collection.</param>
		/// <returns>An array of ValueListItems.</returns>
		public static ValueListItem[] ParseCollection(CyviRelAPI.ValueListItems values, CyviRelAPI.Vault currentVault)
		{
			var valuesA = new List<ValueListItem>();

			foreach (CyviRelAPI.ValueListItem vo in values)
			{
				valuesA.Add(new ValueListItem(vo, currentVault));
			}
			return valuesA.ToArray();
		}
	}
}
