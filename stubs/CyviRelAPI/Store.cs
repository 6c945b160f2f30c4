// Stands in for the vault server's API (in production a COM library that talks to the server).
// The in-memory state of the stand-in server, process-wide: login accounts, vaults with their
// structure and objects. Loaded once from SampleVault.json (an embedded resource beside this
// file); every change lives in memory until the process ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyviRelAPI
{
    internal class AccountData
    {
        public string AccountName = "";
        public string Password = "";
        public string FullName = "";
        public string Email = "";
        public bool Admin;
        public bool Internal = true;
        public string Domain = "";
    }

    internal class ItemData
    {
        public int ID;
        public string Name = "";
        public int Parent;
        public int Owner;
        public bool Deleted;
        public string ExtID;
    }

    internal class ObjTypeData
    {
        public int ID;
        public string Name = "";
        public string Plural;
        public bool Real;
        public bool Hierarchical;
        public int OwnerType;
        public int OwnerPropertyDef;
        public bool CanHaveFiles;
        public int DefaultAcl;
        public List<ItemData> Items = new List<ItemData>();
    }

    internal class ClassData
    {
        public int ID;
        public string Name = "";
        public int ObjectType;
        public int NamePropertyDef;
        public int Workflow;
        public int Acl;
        public List<int> Properties = new List<int>();
        public List<int> Required = new List<int>();
        public string Group;
    }

    internal class PropDefData
    {
        public int ID;
        public string Name = "";
        public MFDataType DataType = MFDataType.MFDatatypeText;
        public int ValueList;
        public bool Predefined;
        public int OwnerPropertyDef;
    }

    internal class TransitionData { public int ID; public string Name = ""; public int From; public int To; public bool Signature; public string Meaning = ""; public string Reason = ""; }

    internal class WorkflowData
    {
        public int ID;
        public string Name = "";
        public List<ItemData> States = new List<ItemData>();
        public List<TransitionData> Transitions = new List<TransitionData>();
    }

    internal class AclData { public int ID; public string Name = ""; public List<int> ReadOnlyFor = new List<int>(); }

    /// <summary>A search condition as the data file writes it: "prop" (property id) or "status"
    /// (ObjectTypeID, ObjectID, Deleted, CheckedOut), "op" (a MFConditionType name without its
    /// prefix, default Equal), "value", and for a property "type" only where it differs from the property definition's.</summary>
    internal class CondData
    {
        public int? Prop;
        public string Status;
        public string Op = "Equal";
        public JToken Value;
        public string User; // "me": the logged-in user's id
    }

    internal class LevelData { public int Prop; public string NullName = ""; public bool ShowObjects; }

    internal class ViewData
    {
        public int ID;
        public string Name = "";
        public int Parent;
        public bool Common = true;
        public bool Visible = true;
        public string Special; // "favorites", "recent": filled from the user's lists
        public List<CondData> Conditions = new List<CondData>();
        public List<LevelData> Levels = new List<LevelData>();
        public bool AllVersions;
    }

    internal class FileData
    {
        public int ID;
        public int Version = 1;
        public string Title = "";
        public string Extension = "";
        public string Text; // content as the data file gives it
        [JsonIgnore] public byte[] Content = new byte[0];
        public DateTime Changed = DateTime.UtcNow;
        public FileData Copy() => (FileData)MemberwiseClone();
    }

    internal class VersionData
    {
        public int Version = 1;
        public DateTime Modified = DateTime.UtcNow;
        public int ModifiedBy;
        public string Comment = "";
        public bool SingleFile;
        public JObject Props = new JObject(); // as the data file gives them
        [JsonIgnore] public Dictionary<int, TypedValue> Values = new Dictionary<int, TypedValue>();
        public List<FileData> Files = new List<FileData>();
        [JsonIgnore] public bool CheckedOut;

        public VersionData Copy(int newVersion)
        {
            var v = (VersionData)MemberwiseClone();
            v.Version = newVersion;
            v.Values = Values.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            v.Files = Files.Select(f => f.Copy()).ToList();
            return v;
        }
    }

    internal class ObjectData
    {
        public int Type;
        public int ID;
        public int Acl;
        public bool Deleted;
        public List<VersionData> Versions = new List<VersionData>();
        [JsonIgnore] public int CheckedOutTo;
        [JsonIgnore] public DateTime CheckedOutAt;
        public string Key => Type + "-" + ID;
        public VersionData Latest => Versions[Versions.Count - 1];
        public VersionData LatestCheckedIn => Versions.LastOrDefault(v => !v.CheckedOut);
        public VersionData GetVersion(int version)
        {
            if (version == -1) return Latest;
            var v = Versions.FirstOrDefault(x => x.Version == version);
            if (v == null) throw Store.NotFound("Version " + version + " of object " + Key + " was not found.");
            return v;
        }
    }

    internal class VaultData
    {
        public string Guid = "";
        public string Name = "";
        public List<ObjTypeData> ObjectTypes = new List<ObjTypeData>();
        public List<ClassData> Classes = new List<ClassData>();
        public List<PropDefData> PropertyDefs = new List<PropDefData>();
        public List<WorkflowData> Workflows = new List<WorkflowData>();
        public List<AclData> NamedACLs = new List<AclData>();
        public List<ViewData> Views = new List<ViewData>();
        public List<ObjectData> Objects = new List<ObjectData>();
        public Dictionary<string, Dictionary<string, string>> NamedValues = new Dictionary<string, Dictionary<string, string>>();
        public ReportAccessCredentials ReportCredentials = new ReportAccessCredentials();
        [JsonIgnore] public Dictionary<int, HashSet<string>> Favorites = new Dictionary<int, HashSet<string>>();
        [JsonIgnore] public Dictionary<int, Dictionary<string, DateTime>> Recent = new Dictionary<int, Dictionary<string, DateTime>>();

        public ObjTypeData ObjType(int id) => ObjectTypes.FirstOrDefault(t => t.ID == id) ?? throw new COMException("Object type or value list " + id + " was not found.");
        public ClassData Class(int id) => Classes.FirstOrDefault(c => c.ID == id) ?? throw new COMException("Class " + id + " was not found.");
        public PropDefData PropDef(int id) => PropertyDefs.FirstOrDefault(p => p.ID == id) ?? throw new COMException("Property definition " + id + " was not found.");
        public ViewData View(int id) => Views.FirstOrDefault(v => v.ID == id) ?? throw new COMException("View " + id + " was not found.");
        public AclData Acl(int id) => NamedACLs.FirstOrDefault(a => a.ID == id) ?? throw new COMException("Named access control list " + id + " was not found.");
        public WorkflowData Workflow(int id) => Workflows.FirstOrDefault(w => w.ID == id) ?? throw new COMException("Workflow " + id + " was not found.");
        public ObjectData FindObject(int type, int id) => Objects.FirstOrDefault(o => o.Type == type && o.ID == id);
        public ObjectData Object(int type, int id) => FindObject(type, id) ?? throw Store.NotFound("Object " + type + "-" + id + " was not found.");
        public int NextObjectID(int type) => Objects.Where(o => o.Type == type).Select(o => o.ID).DefaultIfEmpty(0).Max() + 1;
        public int NextFileID() => Objects.SelectMany(o => o.Versions).SelectMany(v => v.Files).Select(f => f.ID).DefaultIfEmpty(0).Max() + 1;
    }

    internal class StoreData
    {
        public List<AccountData> Accounts = new List<AccountData>();
        public List<VaultData> Vaults = new List<VaultData>();
        public string ServerVersion = "1.0.0.0";
    }

    /// <summary>The one process-wide store. Take <see cref="Lock"/> around every read or change.</summary>
    internal static partial class Store
    {
        internal static readonly object Lock = new object();
        private static StoreData data;

        internal static StoreData Data
        {
            get
            {
                lock (Lock)
                {
                    if (data == null) data = Load();
                    return data;
                }
            }
        }

        /// <summary>Drops all changes: the next use loads the sample vault again (for tests).</summary>
        internal static void Reset() { lock (Lock) data = null; }

        private static StoreData Load()
        {
            using (var s = typeof(Store).Assembly.GetManifestResourceStream("CyviRelAPI.SampleVault.json"))
            using (var r = new StreamReader(s))
            {
                var d = JsonConvert.DeserializeObject<StoreData>(r.ReadToEnd(), new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc });
                foreach (var v in d.Vaults) Prepare(d, v);
                return d;
            }
        }

        private static void Prepare(StoreData d, VaultData v)
        {
            foreach (var o in v.Objects)
            {
                foreach (var ver in o.Versions)
                {
                    foreach (var p in ver.Props.Properties())
                    {
                        int id = int.Parse(p.Name);
                        var def = v.PropDef(id);
                        var tv = new TypedValueClass();
                        object raw = p.Value.Type == JTokenType.Null ? null : p.Value.Type == JTokenType.Array ? p.Value.ToObject<int[]>() : ((JValue)p.Value).Value;
                        tv.SetValue(def.DataType, raw);
                        ver.Values[id] = tv;
                    }
                    ver.Props = null;
                    foreach (var f in ver.Files) f.Content = System.Text.Encoding.UTF8.GetBytes(f.Text ?? "");
                    var first = o.Versions[0];
                    SetBuiltIns(ver, first.Modified, first.ModifiedBy);
                }
            }
        }

        /// <summary>Keeps the built-in properties of a version in step with its own fields.</summary>
        internal static void SetBuiltIns(VersionData ver, DateTime created, int createdBy)
        {
            ver.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefCreated] = Tv(MFDataType.MFDatatypeTimestamp, created);
            ver.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModified] = Tv(MFDataType.MFDatatypeTimestamp, ver.Modified);
            ver.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefCreatedBy] = Tv(MFDataType.MFDatatypeLookup, createdBy);
            ver.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModifiedBy] = Tv(MFDataType.MFDatatypeLookup, ver.ModifiedBy);
            ver.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefSingleFileObject] = Tv(MFDataType.MFDatatypeBoolean, ver.SingleFile);
            ver.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment] = Tv(MFDataType.MFDatatypeMultiLineText, ver.Comment ?? "");
        }

        /// <summary>A "not found" error as the server reports it: the message ends with the place in the
        /// server's source and the error code (0x8004010B: not found), which callers read from the text.</summary>
        internal static COMException NotFound(string message) => new COMException(message + " (Store.cpp, 1 (0x8004010B))", unchecked((int)0x8004010B));

        internal static TypedValue Tv(MFDataType dt, object value)
        {
            var t = new TypedValueClass();
            if (value == null) t.SetValueToNULL(dt); else t.SetValue(dt, value);
            return t;
        }

        internal static PropertyValue NewPv(int def, MFDataType dt, object value) => new PropertyValueClass { PropertyDef = def, TypedValue = Tv(dt, value) };

        internal static Lookups CloneLookups(Lookups ls)
        {
            var r = new LookupsClass();
            foreach (var l in ls) r.Add(-1, l.Clone());
            return r;
        }

        internal static AccessControlList AclFor(int namedAcl)
        {
            var a = new AccessControlListClass();
            a.CustomComponent.HasNamedACLLink = namedAcl != 0;
            a.CustomComponent.NamedACLLink = namedAcl;
            return a;
        }

        internal static void StableSort<T>(List<T> list, Comparison<T> cmp)
        {
            var sorted = list.Select((x, i) => (x, i)).OrderBy(p => p, Comparer<(T x, int i)>.Create((a, b) => { int c = cmp(a.x, b.x); return c != 0 ? c : a.i.CompareTo(b.i); })).Select(p => p.x).ToList();
            list.Clear(); list.AddRange(sorted);
        }

        internal static AccountData Account(string name)
            => Data.Accounts.FirstOrDefault(a => string.Equals(a.AccountName, name, StringComparison.OrdinalIgnoreCase));

        internal static VaultData VaultByGuid(string guid)
        {
            string norm(string g) => (g ?? "").Trim('{', '}').ToUpperInvariant();
            return Data.Vaults.FirstOrDefault(v => norm(v.Guid) == norm(guid));
        }
    }
}
