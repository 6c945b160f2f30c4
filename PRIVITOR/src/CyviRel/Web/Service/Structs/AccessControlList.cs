/*
 * Serializable copies of the vault's access control list, its custom component and its entries,
 * with conversion both ways. Reading builds top-down: the list copies its component, and the
 * component copies each entry through ParseCollection. Writing goes the other way: ToMFType builds
 * a new vault list from the entries alone, then copies the authoritative flag and the named link
 * onto it. NamedACLName is never sent back to the vault.
 */
using System;
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// An access control list: its custom component, which may link to a named ACL.
    /// </summary>
    [Serializable]
    public class AccessControlList
    {
        public bool IsFullyAuthoritative;
        public AccessControlListComponent CustomComponent;

        public AccessControlList()
        {
        }

        public AccessControlList(CyviRelAPI.AccessControlList acl)
        {
            IsFullyAuthoritative = acl.IsFullyAuthoritative;
            // The component is copied in full, entries included, so this object does not depend on
            // the vault object after construction.
            CustomComponent = new AccessControlListComponent(acl.CustomComponent);
        }

        public CyviRelAPI.AccessControlList ToMFType()
        {
            // CustomComponent must be set before this call, because the parameterless constructor
            // leaves it null.
            var acl = AccessControlEntry.ParseCollection(CustomComponent.AccessControlEntries);
            acl.IsFullyAuthoritative = IsFullyAuthoritative;
            // The link is copied after the entries because ParseCollection(List) builds a list
            // with no named link.
            acl.CustomComponent.HasNamedACLLink = CustomComponent.HasNamedACLLink;
            acl.CustomComponent.NamedACLLink = CustomComponent.NamedACLLink;
            return acl;
        }
    }

    /// <summary>
    /// The custom component of an access control list; NamedACLName is filled by the caller when it looks the link up.
    /// </summary>
    [Serializable]
    public class AccessControlListComponent
    {
        public bool HasNamedACLLink;
        public int NamedACLLink;
        public string NamedACLName;
        /// <summary>
        /// Starts as an empty list, so a component built with the parameterless constructor
        /// converts to a list with no entries. The copying constructor replaces this list.
        /// </summary>
        public List<AccessControlEntry> AccessControlEntries = new List<AccessControlEntry>();

        public AccessControlListComponent()
        {
        }

        public AccessControlListComponent(CyviRelAPI.AccessControlListComponent component)
        {
            HasNamedACLLink = component.HasNamedACLLink;
            NamedACLLink = component.NamedACLLink;
            // Entries keep the vault's order.
            AccessControlEntries = AccessControlEntry.ParseCollection(component.AccessControlEntries);
        }
    }

    /// <summary>
    /// The permissions of one user or group.
    /// </summary>
    [Serializable]
    public class AccessControlEntry
    {
        public int UserOrGroupID;
        public bool IsGroup;
        public int ReadPermission;
        public int EditPermission;
        public int DeletePermission;
        public int ChangePermissionsPermission;

        public AccessControlEntry()
        {
        }

        public AccessControlEntry(CyviRelAPI.AccessControlEntry entry)
        {
            UserOrGroupID = entry.UserOrGroupID;
            IsGroup = entry.IsGroup;
            ReadPermission = entry.ReadPermission;
            EditPermission = entry.EditPermission;
            DeletePermission = entry.DeletePermission;
            ChangePermissionsPermission = entry.ChangePermissionsPermission;
        }

        public CyviRelAPI.AccessControlEntry ToMFType()
        {
            var entry = new CyviRelAPI.AccessControlEntry();
            entry.UserOrGroupID = UserOrGroupID;
            entry.IsGroup = IsGroup;
            entry.ReadPermission = ReadPermission;
            entry.EditPermission = EditPermission;
            entry.DeletePermission = DeletePermission;
            entry.ChangePermissionsPermission = ChangePermissionsPermission;
            return entry;
        }

        /// <summary>
        /// Keeps the order of the vault collection. An empty collection gives an empty list, not
        /// null.
        /// </summary>
        public static List<AccessControlEntry> ParseCollection(CyviRelAPI.AccessControlEntries entries)
        {
            var result = new List<AccessControlEntry>();
            foreach (CyviRelAPI.AccessControlEntry entry in entries)
                result.Add(new AccessControlEntry(entry));
            return result;
        }

        /// <summary>
        /// An access control list made of the entries alone, with no named ACL link.
        /// </summary>
        public static CyviRelAPI.AccessControlList ParseCollection(List<AccessControlEntry> entries)
        {
            // Only the entries are filled in here. ToMFType sets IsFullyAuthoritative and the link
            // afterwards.
            var acl = new CyviRelAPI.AccessControlListClass();
            foreach (AccessControlEntry entry in entries)
                acl.CustomComponent.AccessControlEntries.Add(-1, entry.ToMFType());
            return acl;
        }
    }
}
