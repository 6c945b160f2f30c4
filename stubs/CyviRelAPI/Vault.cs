// Stands in for the vault server's API (in production a COM library that talks to the server).
// A logged-in vault session: the operations properties, session info, log out, password change,
// and the helpers that turn stored objects into the snapshots that callers get.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class Vault : MarshalByRefObject
    {
        internal readonly VaultData Data;
        internal readonly AccountData Account;
        internal readonly int UserID;
        private readonly MFAuthType authType;
        private readonly string computerName;
        private bool loggedIn = true;

        internal Vault(VaultData data, AccountData account, int userId, MFAuthType authType, string computerName)
        {
            Data = data; Account = account; UserID = userId; this.authType = authType; this.computerName = computerName ?? "";
        }

        public bool LoggedIn => loggedIn;
        public string Name => Data.Name;
        public string GetGUID() => Data.Guid;
        public int CurrentLoggedInUserID => UserID;

        public void LogOutSilent() { loggedIn = false; }
        public void LogOut() { loggedIn = false; }

        /// <summary>Changes the login account's password; the old one must match.</summary>
        public void ChangePassword(string OldPassword, string NewPassword)
        {
            Check();
            lock (Store.Lock)
            {
                if (Account.Password != (OldPassword ?? "")) throw new COMException("The old password is incorrect.");
                if (!string.IsNullOrEmpty(Account.Domain)) throw new COMException("The password of a Windows account can't be changed here.");
                Account.Password = NewPassword ?? "";
            }
        }

        public SessionInfo SessionInfo
        {
            get
            {
                Check();
                return new SessionInfo
                {
                    UserID = UserID, AccountName = Account.AccountName, UserName = Account.AccountName, FullName = Account.FullName,
                    AuthenticationType = authType, VaultGUID = Data.Guid, LocalComputerName = computerName, InternalUser = Account.Internal,
                    IsAdmin = Account.Admin, Vault = this
                };
            }
        }

        /// <summary>Throws unless the session is still logged in.</summary>
        internal void Check()
        {
            if (!loggedIn) throw new COMException("The vault session has been logged out.");
        }

        // ---- snapshots of stored objects ----

        /// <summary>Finds the object and version that an ObjVer names; version -1 is the latest the user sees.</summary>
        internal (ObjectData o, VersionData v) Find(ObjVer ov)
        {
            Check();
            if (ov == null) throw new COMException("No object version was given.");
            var o = Data.Object(ov.Type, ov.ID);
            var v = ov.Version == -1 ? LatestFor(o) : o.GetVersion(ov.Version);
            return (o, v);
        }

        internal (ObjectData o, VersionData v) Find(ObjID id) => Find(new ObjVerClass { Type = id.Type, ID = id.ID, Version = -1 });

        /// <summary>The latest version that this user sees: a version checked out to someone else is not.</summary>
        internal VersionData LatestFor(ObjectData o)
        {
            if (o.CheckedOutTo != 0 && o.CheckedOutTo != UserID) return o.LatestCheckedIn ?? o.Latest;
            return o.Latest;
        }

        internal ObjectVersion Snapshot(ObjectData o, VersionData v)
        {
            var latest = LatestFor(o);
            var ov = new ObjectVersion
            {
                ObjVer = new ObjVerClass { Type = o.Type, ID = o.ID, Version = v.Version },
                Title = Title(o, v),
                Class = v.Values.TryGetValue((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass, out var c) && !c.IsNULL() ? c.GetLookupID() : 0,
                SingleFile = v.SingleFile,
                Deleted = o.Deleted,
                ObjectCheckedOut = o.CheckedOutTo != 0,
                ObjectCheckedOutToThisUser = o.CheckedOutTo != 0 && o.CheckedOutTo == UserID,
                ThisVersionCheckedOut = v.CheckedOut,
                ThisVersionLatestToThisUser = ReferenceEquals(v, latest),
                CheckedOutTo = o.CheckedOutTo,
                CheckedOutToUserName = o.CheckedOutTo != 0 ? UserName(o.CheckedOutTo) : "",
                CheckedOutAtUtc = o.CheckedOutAt,
                LatestCheckedInVersion = o.LatestCheckedIn?.Version ?? 0,
                CreatedUtc = o.Versions[0].Modified,
                LastModifiedUtc = v.Modified,
                VersionComment = v.Comment ?? "",
                AccessedByMeUtc = Data.Recent.TryGetValue(UserID, out var r) && r.TryGetValue(o.Key, out var at) ? at : default(DateTime)
            };
            foreach (var f in v.Files) ov.Files.Add(-1, ToObjectFile(f));
            return ov;
        }

        internal static ObjectFile ToObjectFile(FileData f) => new ObjectFile
        {
            ID = f.ID, Version = f.Version, Title = f.Title, Extension = f.Extension, LogicalSize = f.Content.LongLength,
            ChangeTimeUtc = f.Changed, CreationTimeUtc = f.Changed
        };

        internal string Title(ObjectData o, VersionData v)
        {
            int nameProp = 0;
            if (v.Values.TryGetValue((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass, out var c) && !c.IsNULL())
            {
                var cls = Data.Classes.FirstOrDefault(x => x.ID == c.GetLookupID());
                if (cls != null) nameProp = cls.NamePropertyDef;
            }
            return v.Values.TryGetValue(nameProp, out var t) && !t.IsNULL() ? Convert.ToString(t.Value) : "";
        }

        /// <summary>The properties of a version with lookup display values filled in.</summary>
        internal PropertyValues Properties(ObjectData o, VersionData v)
        {
            var res = new PropertyValuesClass();
            var keys = v.Values.Keys.OrderBy(k => k == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefNameOrTitle ? -2 : k == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass ? -1 : k).ToList();
            foreach (var k in keys) res.Add(-1, new PropertyValueClass { PropertyDef = k, TypedValue = Resolve(k, v.Values[k]) });
            return res;
        }

        /// <summary>A copy of the value with the names of its lookups filled in from their value lists.</summary>
        internal TypedValue Resolve(int propDef, TypedValue value)
        {
            var t = value.Clone();
            if (t.Raw is Lookups ls)
            {
                var def = Data.PropertyDefs.FirstOrDefault(p => p.ID == propDef);
                int list = def?.ValueList ?? 0;
                foreach (var l in ls)
                {
                    l.ObjectType = list;
                    var item = FindItem(list, l.Item);
                    l.DisplayValue = item?.Name ?? ("(" + l.Item + ")");
                    l.Deleted = item == null || item.Deleted;
                }
            }
            return t;
        }

        internal ObjectVersionAndProperties OVAP(ObjectData o, VersionData v)
            => new ObjectVersionAndProperties { VersionData = Snapshot(o, v), Properties = Properties(o, v), Vault = this };

        internal string UserName(int userId) => FindItem((int)MFBuiltInValueList.MFBuiltInValueListUsers, userId)?.Name ?? "";

        // ---- the operations ----
        public VaultObjectOperations ObjectOperations => new VaultObjectOperations(this);
        public VaultObjectPropertyOperations ObjectPropertyOperations => new VaultObjectPropertyOperations(this);
        public VaultObjectFileOperations ObjectFileOperations => new VaultObjectFileOperations(this);
        public VaultObjectSearchOperations ObjectSearchOperations => new VaultObjectSearchOperations(this);
        public VaultViewOperations ViewOperations => new VaultViewOperations(this);
        public VaultValueListOperations ValueListOperations => new VaultValueListOperations(this);
        public VaultValueListItemOperations ValueListItemOperations => new VaultValueListItemOperations(this);
        public VaultWorkflowOperations WorkflowOperations => new VaultWorkflowOperations(this);
        public VaultClassOperations ClassOperations => new VaultClassOperations(this);
        public VaultObjectTypeOperations ObjectTypeOperations => new VaultObjectTypeOperations(this);
        public VaultPropertyDefOperations PropertyDefOperations => new VaultPropertyDefOperations(this);
        public VaultNamedACLOperations NamedACLOperations => new VaultNamedACLOperations(this);
        public VaultNamedValueStorageOperations NamedValueStorageOperations => new VaultNamedValueStorageOperations(this);
        public VaultDataSetOperations DataSetOperations => new VaultDataSetOperations(this);
    }

    /// <summary>Base of the operations classes: the session they act in.</summary>
    public abstract class VaultOperationsBase
    {
        internal readonly Vault V;
        internal VaultOperationsBase(Vault vault) { V = vault; }
        internal VaultData D => V.Data;

        /// <summary>Refuses the access unless the user's rights on the object allow it, by the rule of SessionInfo.CheckObjectAccess.</summary>
        internal void Allow(ObjectData o, MFObjectAccess access)
        {
            if (!V.SessionInfo.CheckObjectAccess(Store.AclFor(o.Acl), access))
                throw new COMException("Access denied: " + V.Account.AccountName + " has no " + access + " right on the object " + o.Key + ".");
        }
    }

    public partial class SessionInfo
    {
        internal Vault Vault;
        internal bool IsAdmin;
        public int UserID { get; set; }
        public string AccountName { get; set; } = "";
        public string UserName { get; set; } = "";
        public string FullName { get; set; } = "";
        public string VaultGUID { get; set; } = "";
        public string LocalComputerName { get; set; } = "";
        public MFAuthType AuthenticationType { get; set; }
        public MFACLMode ACLMode { get; set; } = MFACLMode.MFACLModeSimple;
        public bool InternalUser { get; set; } = true;
        public bool LicenseAllowsModifications { get; set; } = true;
        public bool CanCreateObjects => true;
        public bool CanForceUndoCheckout => IsAdmin;
        public bool CanManageCommonUISettings => IsAdmin;
        public bool CanManageCommonViews => IsAdmin;
        public bool CanManageTraditionalFolders => IsAdmin;
        public bool CanMaterializeViews => IsAdmin;
        public bool CanSeeAllObjects => IsAdmin;
        public bool CanSeeDeletedObjects => IsAdmin;
        public bool CanAdministrateVault => IsAdmin;

        /// <summary>Named ACLs may list users for whom they are read-only; an admin may do anything.</summary>
        public bool CheckObjectAccess(AccessControlList AccessControlList, MFObjectAccess ObjectAccess)
        {
            if (IsAdmin || ObjectAccess == MFObjectAccess.MFObjectAccessRead || AccessControlList == null || !AccessControlList.CustomComponent.HasNamedACLLink) return true;
            lock (Store.Lock)
            {
                var acl = Vault.Data.NamedACLs.FirstOrDefault(a => a.ID == AccessControlList.CustomComponent.NamedACLLink);
                return acl == null || !acl.ReadOnlyFor.Contains(UserID);
            }
        }
        public bool CheckObjectTypeAccess(AccessControlList AccessControlList, MFObjectTypeAccess ObjectTypeAccess) => true;
        public bool CheckPropertyDefAccess(AccessControlList AccessControlList, MFPropertyDefAccess PropertyDefAccess) => true;
        public bool IsLoggedOnUserSubstituteOfUser(int UserID) => UserID == this.UserID;
    }
}
