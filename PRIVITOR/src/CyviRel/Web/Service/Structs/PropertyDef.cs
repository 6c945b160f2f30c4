/*
 * Copies a CyviRelAPI property definition into a serializable object of plain public fields, with
 * its permissions resolved against a vault session. One constructor takes the session directly.
 * The other takes a logic context, also records whether that session may create objects of a
 * looked-up object type, and otherwise copies the same fields. The parameterless constructor
 * leaves every field at its type default. Instances order by name and then by ID through the
 * non-generic IComparable interface.
 */
using System;
using System.Linq;
using System.ComponentModel;
using CyviRelAPI;
using PRIVITOR.RestHandlers;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// CyviRelAPI.PropertyDef
	/// </summary>
	[Serializable]
	public class PropertyDef : IComparable
	{
		/// <summary>
		/// Is create permission allowed
		/// </summary>
		[DefaultValue(false)]
		public bool IsCreatePermissionAllowed;
		/// <summary>
		/// Permissions for property def
		/// </summary>
		public Permissions Permissions;
		/// <summary>
		/// CyviRelAPI.PropertyDef.AllObjectTypes
		/// </summary>
		[DefaultValue(false)]
		public bool AllObjectTypes;
		/// <summary>
		/// CyviRelAPI.PropertyDef.AutomaticValue
		/// </summary>
		public string AutomaticValue;
		/// <summary>
		/// CyviRelAPI.PropertyDef.AutomaticValueType
		/// </summary>
		public MFAutomaticValueType AutomaticValueType;
		/// <summary>
		/// CyviRelAPI.PropertyDef.BasedOnValueList
		/// </summary>
		[DefaultValue(false)]
		public bool BasedOnValueList;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ContentType
		/// </summary>
		public MFContentType ContentType;
		/// <summary>
		/// CyviRelAPI.PropertyDef.DataType
		/// </summary>
		public MFDataType DataType;
		/// <summary>
		/// CyviRelAPI.PropertyDef.DependencyPD
		/// </summary>
		public int DependencyPD;
		/// <summary>
		/// CyviRelAPI.PropertyDef.DependencyRelation
		/// </summary>
		public MFDependencyRelation DependencyRelation;
		/// <summary>
		/// CyviRelAPI.PropertyDef.GUID
		/// </summary>
		public string GUID;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ID
		/// </summary>
		public int ID;
		/// <summary>
		/// CyviRelAPI.PropertyDef.Name
		/// </summary>
		public string Name;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ObjectType
		/// </summary>
		public int ObjectType;
		/// <summary>
		/// CyviRelAPI.PropertyDef.OwnerPropertyDef
		/// </summary>
		public OwnerProperty OwnerPropertyDef;
		/// <summary>
		/// CyviRelAPI.PropertyDef.Predefined
		/// </summary>
		[DefaultValue(false)]
		public bool Predefined;
		/// <summary>
		/// CyviRelAPI.PropertyDef.SortAscending
		/// </summary>
		public bool SortAscending;
		/// <summary>
		/// CyviRelAPI.PropertyDef.StaticFilter != null && CyviRelAPI.PropertyDef.StaticFilter.Count > 0
		/// </summary>
		[DefaultValue(false)]
		public bool HasStaticFilter;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ThisIsConflictPD
		/// </summary>
		[DefaultValue(false)]
		public bool ThisIsConflictPD;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ThisIsDefaultPD
		/// </summary>
		[DefaultValue(false)]
		public bool ThisIsDefaultPD;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ThisIsOwnerPD
		/// </summary>
		[DefaultValue(false)]
		public bool ThisIsOwnerPD;
		/// <summary>
		/// CyviRelAPI.PropertyDef.UpdateType
		/// </summary>
		public MFUpdateType UpdateType;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ValueList
		/// </summary>
		public int ValueList;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ValueListSortingType
		/// </summary>
		public MFValueListSortingType ValueListSortingType;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ThisIsOwnerPD
		/// </summary>
		public bool IsOwnerPropertyDef;
		/// <summary>
		/// CyviRelAPI.PropertyDef.ValueListSortingType
		/// </summary>
		public MFValueListSortingType SortingType;

		/// <summary>
		/// Constructor filling fields from CyviRelAPI.PropertyDef object
		/// </summary>
		/// <param name="propertyDef">CyviRelAPI.PropertyDef object</param>
		/// <param name="session">Session info from vault</param>
		public PropertyDef(CyviRelAPI.PropertyDef propertyDef, CyviRelAPI.SessionInfo session)
		{
			// Permissions is built from both the definition and the session, so the same
			// definition can give different permissions for different users.
			this.Permissions = new Permissions(propertyDef, session);
			this.AllObjectTypes = propertyDef.AllObjectTypes;
			this.AutomaticValueType = propertyDef.AutomaticValueType;
			this.BasedOnValueList = propertyDef.BasedOnValueList;
			this.ContentType = propertyDef.ContentType;
			this.DataType = propertyDef.DataType;
			this.DependencyPD = propertyDef.DependencyPD;
			this.DependencyRelation = propertyDef.DependencyRelation;
			this.GUID = propertyDef.GUID;
			this.ID = propertyDef.ID;
			this.Name = propertyDef.Name;
			this.ObjectType = propertyDef.ObjectType;
			// A new OwnerProperty wrapper is made from the source's owner definition on every
			// construction, so this object does not share that field with the source.
			this.OwnerPropertyDef = new OwnerProperty(propertyDef.OwnerPropertyDef);
			this.Predefined = propertyDef.Predefined;
			this.SortAscending = propertyDef.SortAscending;
			// The null check runs first, so Count is never read on a missing filter; a filter
			// present with zero entries also gives false.
			this.HasStaticFilter = (propertyDef.StaticFilter != null) && (propertyDef.StaticFilter.Count > 0);
			this.ThisIsConflictPD = propertyDef.ThisIsConflictPD;
			this.ThisIsDefaultPD = propertyDef.ThisIsDefaultPD;
			this.ThisIsOwnerPD = propertyDef.ThisIsOwnerPD;
			this.UpdateType = propertyDef.UpdateType;
			this.ValueList = propertyDef.ValueList;
			this.ValueListSortingType = propertyDef.ValueListSortingType;
			this.AutomaticValue = propertyDef.AutomaticValue;
			// IsOwnerPropertyDef and SortingType repeat ThisIsOwnerPD and ValueListSortingType
			// from the same source values, so each pair always holds equal values after
			// construction.
			this.IsOwnerPropertyDef = propertyDef.ThisIsOwnerPD;
			this.SortingType = propertyDef.ValueListSortingType;
		}

		/// <summary>
		/// Constructor filling fields from CyviRelAPI.PropertyDef object and saving object create permission
		/// </summary>
		/// <param name="propertyDef">CyviRelAPI.PropertyDef object</param>
		/// <param name="logicContext">Logic context</param>
		public PropertyDef(CyviRelAPI.PropertyDef propertyDef, MivaLia.LogicContext logicContext)
		{
			CyviRelAPI.ObjType ot = logicContext.Vault.ObjectTypeOperations.GetObjectType(this.ValueList);
			// IsCreatePermissionAllowed is set only in this constructor, after the object type's
			// access control list is checked for create access in the vault's session; the other
			// two constructors leave it false.
			this.IsCreatePermissionAllowed = logicContext.Vault.SessionInfo.CheckObjectTypeAccess(ot.AccessControlList, MFObjectTypeAccess.MFObjectTypeAccessCreate);
			// The session comes from the logic context's vault, so permissions here match what the
			// first constructor gives when passed that same SessionInfo.
			this.Permissions = new Permissions(propertyDef, logicContext.Vault.SessionInfo);
			// From here the copying matches the first constructor field for field; a field added
			// to or changed in one needs the same change in the other.
			this.AllObjectTypes = propertyDef.AllObjectTypes;
			this.AutomaticValueType = propertyDef.AutomaticValueType;
			this.BasedOnValueList = propertyDef.BasedOnValueList;
			this.ContentType = propertyDef.ContentType;
			this.DataType = propertyDef.DataType;
			this.DependencyPD = propertyDef.DependencyPD;
			this.DependencyRelation = propertyDef.DependencyRelation;
			this.GUID = propertyDef.GUID;
			this.ID = propertyDef.ID;
			this.Name = propertyDef.Name;
			this.ObjectType = propertyDef.ObjectType;
			this.OwnerPropertyDef = new OwnerProperty(propertyDef.OwnerPropertyDef);
			this.Predefined = propertyDef.Predefined;
			this.SortAscending = propertyDef.SortAscending;
			this.HasStaticFilter = (propertyDef.StaticFilter != null) && (propertyDef.StaticFilter.Count > 0);
			this.ThisIsConflictPD = propertyDef.ThisIsConflictPD;
			this.ThisIsDefaultPD = propertyDef.ThisIsDefaultPD;
			this.ThisIsOwnerPD = propertyDef.ThisIsOwnerPD;
			this.UpdateType = propertyDef.UpdateType;
			this.ValueList = propertyDef.ValueList;
			this.ValueListSortingType = propertyDef.ValueListSortingType;
			this.AutomaticValue = propertyDef.AutomaticValue;
			this.IsOwnerPropertyDef = propertyDef.ThisIsOwnerPD;
			this.SortingType = propertyDef.ValueListSortingType;
		}

		/// <summary>
		/// Empty constructor
		/// </summary>
		public PropertyDef()
		{
		}

		/// <summary>
		/// Implemented explicitly, so the method is only reached through an IComparable reference,
		/// as non-generic sorting such as Array.Sort uses.
		/// </summary>
		int IComparable.CompareTo(object obj)
		{
			// The as cast gives null for null input or for any object that is not a PropertyDef,
			// which sends those cases to the final return.
			PropertyDef other = obj as PropertyDef;
			if (other != null)
			{
				// string.Compare uses the current culture and is case-sensitive, and a null name
				// sorts before any non-null name. For example, "Author" against "Title" gives a
				// negative value, so the IDs are never checked.
				int r = string.Compare(this.Name, other.Name);
				if (r != 0)
					return r;
				// Ties on name are broken by ID, ascending. For example, two entries named
				// "Author" with IDs 5 and 9 give -1 for 5 compared with 9.
				if (this.ID < other.ID)
					return -1;
				if (this.ID > other.ID)
					return 1;
				return 0;
			}
			// Anything that is not a PropertyDef, null included, compares as equal to this
			// instance.
			return 0;
		}
	}
}
