// Stands in for the vault server's API (in production a COM library that talks to the server).
// Objects and versions: read, check out / check in / undo, delete / undelete / destroy, create,
// history, relationships, favourites, recent access and permissions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class VaultObjectOperations : VaultOperationsBase
    {
        internal VaultObjectOperations(Vault vault) : base(vault) { }

        /// <summary>
        /// UpdateFromServer is ignored here and in the other reads that take it. Every call reads
        /// the one in-process store, whereas the real library can refresh its cached data from the
        /// server when the flag is true.
        /// </summary>
        public ObjectVersion GetObjectInfo(ObjVer ObjVer, bool LatestVersion, bool UpdateFromServer = false)
        {
            lock (Store.Lock)
            {
                var (o, v) = LatestVersion ? V.Find(ObjVer.ObjID) : V.Find(ObjVer);
                return V.Snapshot(o, v);
            }
        }

        public ObjVer GetLatestObjVer(ObjID ObjID, bool AllowCheckedOut, bool UpdateFromServer = false)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjID);
                if (!AllowCheckedOut && v.CheckedOut) v = o.LatestCheckedIn ?? v;
                return new ObjVerClass { Type = o.Type, ID = o.ID, Version = v.Version };
            }
        }

        public ObjectVersionAndProperties GetLatestObjectVersionAndProperties(ObjID ObjID, bool AllowCheckedOut, bool UpdateFromServer = false)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjID);
                if (!AllowCheckedOut && v.CheckedOut) v = o.LatestCheckedIn ?? v;
                return V.OVAP(o, v);
            }
        }

        public ObjectVersionAndProperties GetObjectVersionAndProperties(ObjVer ObjVer, bool UpdateFromServer = false)
        {
            lock (Store.Lock) { var (o, v) = V.Find(ObjVer); return V.OVAP(o, v); }
        }

        public ObjectVersions GetHistory(ObjID ObjID)
        {
            lock (Store.Lock)
            {
                var (o, _) = V.Find(ObjID);
                var res = new ObjectVersions();
                foreach (var v in o.Versions.Where(x => !x.CheckedOut || o.CheckedOutTo == V.UserID).Reverse()) res.Add(-1, V.Snapshot(o, v));
                return res;
            }
        }

        // ---- check out / in ----

        public ObjectVersion CheckOut(ObjID ObjID)
        {
            lock (Store.Lock)
            {
                var o = D.Object(ObjID.Type, ObjID.ID);
                V.Check();
                if (o.Deleted) throw new COMException("The object " + o.Key + " is deleted.");
                Allow(o, MFObjectAccess.MFObjectAccessEdit);
                if (o.CheckedOutTo != 0)
                {
                    if (o.CheckedOutTo == V.UserID) return V.Snapshot(o, o.Latest);
                    throw new COMException("The object " + o.Key + " is checked out to " + V.UserName(o.CheckedOutTo) + ".");
                }
                var nv = o.Latest.Copy(o.Latest.Version + 1);
                nv.CheckedOut = true;
                nv.Comment = "";
                nv.Modified = DateTime.UtcNow;
                nv.ModifiedBy = V.UserID;
                o.Versions.Add(nv);
                o.CheckedOutTo = V.UserID;
                o.CheckedOutAt = DateTime.UtcNow;
                Store.SetBuiltIns(nv, o.Versions[0].Modified, Created(o));
                return V.Snapshot(o, nv);
            }
        }

        public ObjectVersion CheckIn(ObjVer ObjVer)
        {
            lock (Store.Lock)
            {
                var o = CheckedOutToMe(ObjVer);
                var v = o.Latest;
                v.CheckedOut = false;
                v.Modified = DateTime.UtcNow;
                o.CheckedOutTo = 0;
                o.CheckedOutAt = default(DateTime);
                Store.SetBuiltIns(v, o.Versions[0].Modified, Created(o));
                return V.Snapshot(o, v);
            }
        }

        public ObjectVersion UndoCheckout(ObjVer ObjVer)
        {
            lock (Store.Lock) return Undo(CheckedOutToMe(ObjVer));
        }

        public ObjectVersion ForceUndoCheckout(ObjVer ObjVer)
        {
            lock (Store.Lock)
            {
                var o = D.Object(ObjVer.Type, ObjVer.ID);
                V.Check();
                if (o.CheckedOutTo == 0) throw new COMException("The object " + o.Key + " is not checked out.");
                if (o.CheckedOutTo != V.UserID && !V.Account.Admin) throw new COMException("Access denied: only an administrator may undo another user's check-out.");
                return Undo(o);
            }
        }

        private ObjectVersion Undo(ObjectData o)
        {
            if (o.Versions.Count > 1 || o.Latest.Version > 1) o.Versions.RemoveAt(o.Versions.Count - 1);
            else o.Latest.CheckedOut = false; // a new object never checked in keeps its first version
            o.CheckedOutTo = 0;
            o.CheckedOutAt = default(DateTime);
            return V.Snapshot(o, o.Latest);
        }

        /// <summary>The object, checked out to this user; else throws.</summary>
        internal ObjectData CheckedOutToMe(ObjVer ov)
        {
            var o = D.Object(ov.Type, ov.ID);
            V.Check();
            if (o.CheckedOutTo != V.UserID) throw new COMException("The object " + o.Key + " is not checked out to the current user.");
            if (ov.Version != -1 && ov.Version != o.Latest.Version) throw new COMException("The version " + ov.Version + " of " + o.Key + " is not the checked-out version.");
            return o;
        }

        internal static int Created(ObjectData o) => o.Versions[0].Values.TryGetValue((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefCreatedBy, out var t) && !t.IsNULL() ? t.GetLookupID() : o.Versions[0].ModifiedBy;

        // ---- delete, undelete, destroy ----

        public ObjectVersion RemoveObject(ObjID ObjID)
        {
            lock (Store.Lock)
            {
                var o = D.Object(ObjID.Type, ObjID.ID);
                V.Check();
                Allow(o, MFObjectAccess.MFObjectAccessDelete);
                if (o.CheckedOutTo != 0 && o.CheckedOutTo != V.UserID) throw new COMException("The object " + o.Key + " is checked out to another user.");
                if (o.CheckedOutTo == V.UserID) Undo(o);
                o.Deleted = true;
                var ov = V.Snapshot(o, o.Latest);
                ov.VisibleAfterOperation = V.Account.Admin;
                return ov;
            }
        }

        public ObjectVersion UndeleteObject(ObjID ObjID)
        {
            lock (Store.Lock)
            {
                var o = D.Object(ObjID.Type, ObjID.ID);
                V.Check();
                Allow(o, MFObjectAccess.MFObjectAccessDelete);
                if (!o.Deleted) throw new COMException("The object " + o.Key + " is not deleted.");
                o.Deleted = false;
                return V.Snapshot(o, o.Latest);
            }
        }

        /// <summary>Destroys the whole object, or one version of it.</summary>
        public void DestroyObject(ObjID ObjID, bool DestroyAllVersions, int ObjectVersion)
        {
            lock (Store.Lock)
            {
                var o = D.Object(ObjID.Type, ObjID.ID);
                V.Check();
                Allow(o, MFObjectAccess.MFObjectAccessDelete);
                if (DestroyAllVersions || o.Versions.Count == 1)
                {
                    D.Objects.Remove(o);
                    foreach (var f in D.Favorites.Values) f.Remove(o.Key);
                    foreach (var r in D.Recent.Values) r.Remove(o.Key);
                    return;
                }
                var v = o.GetVersion(ObjectVersion);
                if (ReferenceEquals(v, o.Latest)) throw new COMException("The latest version of an object can't be destroyed alone.");
                o.Versions.Remove(v);
            }
        }

        // ---- create ----

        public ObjectVersionAndProperties CreateNewObjectEx(int ObjectType, PropertyValues PropertyValues, SourceObjectFiles SourceObjectFiles = null,
            bool SFD = false, bool CheckIn = true, AccessControlList AccessControlList = null)
        {
            lock (Store.Lock)
            {
                V.Check();
                var type = D.ObjType(ObjectType);
                if (!type.Real) throw new COMException("The type " + ObjectType + " is a value list, not an object type.");
                if (PropertyValues == null || PropertyValues.IndexOf((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass) < 0) throw new COMException("The class property (100) is required to create an object.");
                var cls = D.Class(PropertyValues.SearchForProperty((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass).TypedValue.GetLookupID());
                if (cls.ObjectType != ObjectType) throw new COMException("The class " + cls.ID + " is not of the object type " + ObjectType + ".");
                int files = SourceObjectFiles?.Count ?? 0;
                if (SFD && files != 1) throw new COMException("A single-file document must have exactly one file.");
                var o = new ObjectData { Type = ObjectType, ID = D.NextObjectID(ObjectType), Acl = AccessControlList != null && AccessControlList.CustomComponent.HasNamedACLLink ? AccessControlList.CustomComponent.NamedACLLink : cls.Acl };
                var v = new VersionData { Version = 1, ModifiedBy = V.UserID, Modified = DateTime.UtcNow, SingleFile = SFD, CheckedOut = !CheckIn, Props = null };
                foreach (var pv in PropertyValues) Props.Put(D, v, pv);
                foreach (int req in cls.Required.Concat(new[] { cls.NamePropertyDef }).Distinct())
                    if (!v.Values.TryGetValue(req, out var rv) || rv.IsEmpty())
                        throw new COMException("The property " + D.PropDef(req).Name + " (" + req + ") must have a value.");
                if (!v.Values.ContainsKey((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow) && cls.Workflow != 0)
                {
                    v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow] = Store.Tv(MFDataType.MFDatatypeLookup, cls.Workflow);
                    var first = D.Workflow(cls.Workflow).States.FirstOrDefault();
                    if (first != null) v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefState] = Store.Tv(MFDataType.MFDatatypeLookup, first.ID);
                }
                int fileId = D.NextFileID();
                if (SourceObjectFiles != null)
                    foreach (var sf in SourceObjectFiles)
                    {
                        var content = !string.IsNullOrEmpty(sf.SourceFilePath) && System.IO.File.Exists(sf.SourceFilePath) ? System.IO.File.ReadAllBytes(sf.SourceFilePath) : new byte[0];
                        v.Files.Add(new FileData { ID = fileId++, Version = 1, Title = sf.Title ?? "", Extension = sf.Extension ?? "", Content = content, Changed = DateTime.UtcNow });
                    }
                Store.SetBuiltIns(v, v.Modified, V.UserID);
                o.Versions.Add(v);
                if (!CheckIn) { o.CheckedOutTo = V.UserID; o.CheckedOutAt = DateTime.UtcNow; }
                D.Objects.Add(o);
                return V.OVAP(o, v);
            }
        }

        public ObjectVersionAndProperties CreateNewObject(int ObjectType, PropertyValues PropertyValues, SourceObjectFiles SourceObjectFiles = null, AccessControlList AccessControlList = null)
            => CreateNewObjectEx(ObjectType, PropertyValues, SourceObjectFiles, SourceObjectFiles != null && SourceObjectFiles.Count == 1 && ObjectType == (int)MFBuiltInObjectType.MFBuiltInObjectTypeDocument, false, AccessControlList);

        public ObjectVersionAndProperties SetSingleFileObject(ObjVer ObjVer, bool SingleFile)
        {
            lock (Store.Lock)
            {
                var o = CheckedOutToMe(ObjVer);
                var v = o.Latest;
                if (SingleFile && v.Files.Count != 1) throw new COMException("Only an object with exactly one file can be a single-file document.");
                v.SingleFile = SingleFile;
                v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefSingleFileObject] = Store.Tv(MFDataType.MFDatatypeBoolean, SingleFile);
                return V.OVAP(o, v);
            }
        }

        // ---- relationships ----

        /// <summary>From: objects that this version's lookups point to. To: objects whose latest version points to this one.
        /// A collection's lookups are its members (GetCollectionMembers), not relationships.</summary>
        public ObjectVersions GetRelationships(ObjVer ObjVer, MFRelationshipsMode Mode = MFRelationshipsMode.MFRelationshipsModeBoth)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                var res = new ObjectVersions();
                var seen = new HashSet<string>();
                bool collection(ObjectData x) => x.Type == (int)MFBuiltInObjectType.MFBuiltInObjectTypeDocumentCollection;
                if (Mode != MFRelationshipsMode.MFRelationshipsModeTo && !collection(o))
                    foreach (var target in Targets(v))
                        if (seen.Add(target.Key)) res.Add(-1, V.Snapshot(target, V.LatestFor(target)));
                if (Mode != MFRelationshipsMode.MFRelationshipsModeFrom)
                    foreach (var other in D.Objects.ToList())
                        if (other != o && !collection(other) && Targets(V.LatestFor(other)).Contains(o) && seen.Add(other.Key)) res.Add(-1, V.Snapshot(other, V.LatestFor(other)));
                return res;
            }
        }

        /// <summary>The objects that the lookups of a version point to (lookup properties whose list is a real object type; not class, users or states).</summary>
        internal IEnumerable<ObjectData> Targets(VersionData v)
        {
            foreach (var kv in v.Values)
            {
                var def = D.PropertyDefs.FirstOrDefault(p => p.ID == kv.Key);
                if (def == null || !(kv.Value.Raw is Lookups ls)) continue;
                var t = D.ObjectTypes.FirstOrDefault(x => x.ID == def.ValueList);
                if (t == null || !t.Real) continue;
                foreach (var l in ls)
                {
                    var target = D.FindObject(t.ID, l.Item);
                    if (target != null) yield return target;
                }
            }
        }

        /// <summary>The members of a document collection: the objects its lookups point to.</summary>
        public ObjectVersions GetCollectionMembers(ObjVer ObjVer)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                var res = new ObjectVersions();
                foreach (var t in Targets(v).Distinct()) res.Add(-1, V.Snapshot(t, V.LatestFor(t)));
                return res;
            }
        }

        // ---- favourites and recent access ----

        public ObjectVersionAndProperties AddFavorite(ObjID ObjID)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjID);
                if (!D.Favorites.TryGetValue(V.UserID, out var f)) D.Favorites[V.UserID] = f = new HashSet<string>();
                f.Add(o.Key);
                return V.OVAP(o, v);
            }
        }

        public ObjectVersionAndProperties RemoveFavorite(ObjID ObjID)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjID);
                if (!D.Favorites.TryGetValue(V.UserID, out var f) || !f.Remove(o.Key)) throw new COMException("The object " + o.Key + " is not among the favorites.");
                return V.OVAP(o, v);
            }
        }

        public ObjectVersionAndProperties NotifyObjectAccess(ObjID ObjID)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjID);
                if (!D.Recent.TryGetValue(V.UserID, out var r)) D.Recent[V.UserID] = r = new Dictionary<string, DateTime>();
                r[o.Key] = DateTime.UtcNow;
                return V.OVAP(o, v);
            }
        }

        // ---- permissions ----

        public ObjectVersionPermissions GetObjectPermissions(ObjVer ObjVer)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                var acl = o.Acl != 0 ? D.NamedACLs.FirstOrDefault(a => a.ID == o.Acl) : null;
                return new ObjectVersionPermissions
                {
                    ObjVer = new ObjVerClass { Type = o.Type, ID = o.ID, Version = v.Version },
                    CustomACL = acl == null,
                    NamedACL = acl != null ? new NamedACL { ID = acl.ID, Name = acl.Name, AccessControlList = Store.AclFor(acl.ID) } : new NamedACL(),
                    AccessControlList = Store.AclFor(acl?.ID ?? 0)
                };
            }
        }

        /// <summary>
        /// AllVersions is ignored. The stub keeps one ACL per object, so the change reaches every
        /// version whatever the flag, whereas the real library changes only the given version when
        /// it is false.
        /// </summary>
        public ObjectVersion ChangePermissionsToNamedACL(ObjVer ObjVer, int NamedACL, bool AllVersions)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                Allow(o, MFObjectAccess.MFObjectAccessChangePermissions);
                if (NamedACL != 0) D.Acl(NamedACL);
                o.Acl = NamedACL;
                return V.Snapshot(o, v);
            }
        }

        public ObjectVersion ChangePermissionsToACL(ObjVer ObjVer, AccessControlList AccessControlList, bool AllVersions)
            => ChangePermissionsToNamedACL(ObjVer, AccessControlList != null && AccessControlList.CustomComponent.HasNamedACLLink ? AccessControlList.CustomComponent.NamedACLLink : 0, AllVersions);

        /// <summary>A PNG of the size asked for: the picture itself, scaled, for an image file; a blank white page for any other file.</summary>
        public object GetThumbnailAsBytes(ObjVer ObjVer, FileVer FileVer, int Width, int Height, bool GetFileIconThumbnailIfRealThumbnailNotAvailable)
        {
            // GetFileIconThumbnailIfRealThumbnailNotAvailable is ignored. A file that is not a
            // picture always gets a blank white page, whereas the real library returns the file
            // type's icon when that flag is true.
            byte[] content;
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                content = (v.Files.FirstOrDefault(f => f.ID == FileVer.ID) ?? throw Store.NotFound("The file " + FileVer.ID + " is not in " + o.Key + ".")).Content;
            }
            Bitmap page;
            try { using (var picture = Image.FromStream(new MemoryStream(content))) page = new Bitmap(picture, Width, Height); }
            catch (ArgumentException) { page = new Bitmap(Width, Height); using (var g = Graphics.FromImage(page)) g.Clear(Color.White); } // not a picture
            using (page)
            using (var png = new MemoryStream())
            {
                page.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
