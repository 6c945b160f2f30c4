// Stands in for the vault server's API (in production a COM library that talks to the server).
// The value types that travel between the callers and the vault: ids, values, properties,
// object versions, files and their collections. They are snapshots: changing one changes
// nothing in the vault until it is passed to an operation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class ObjID
    {
        public int Type { get; set; }
        public int ID { get; set; }
        public void SetIDs(int ObjType, int ID) { Type = ObjType; this.ID = ID; }
        public ObjID Clone() => new ObjIDClass { Type = Type, ID = ID };
        public override string ToString() => "(" + Type + "-" + ID + ")";
    }
    public class ObjIDClass : ObjID { }

    public partial class ObjVer : MarshalByRefObject
    {
        public int Type { get; set; }
        public int ID { get; set; }
        /// <summary>-1 stands for the latest version.</summary>
        public int Version { get; set; } = -1;
        public ObjID ObjID
        {
            get => new ObjIDClass { Type = Type, ID = ID };
            set { Type = value.Type; ID = value.ID; }
        }
        public void SetIDs(int ObjType, int ID, int Version) { Type = ObjType; this.ID = ID; this.Version = Version; }
        public void SetObjIDAndVersion(ObjID ObjID, int Version) { this.ObjID = ObjID; this.Version = Version; }
        public ObjVer Clone() => new ObjVerClass { Type = Type, ID = ID, Version = Version };
        public override string ToString() => "(" + Type + "-" + ID + "-" + Version + ")";
    }
    public class ObjVerClass : ObjVer { }
    public partial class ObjVers : ComCollection<ObjVer> { }
    public class ObjVersClass : ObjVers { }

    public partial class FileVer
    {
        public int ID { get; set; }
        public int Version { get; set; } = -1;
    }
    public class FileVerClass : FileVer { }

    public partial class Lookup
    {
        public int ObjectType { get; set; }
        public int Item { get; set; }
        public int Version { get; set; } = -1;
        public string DisplayValue { get; set; } = "";
        public bool Deleted { get; set; }
        public bool Hidden { get; set; }
        public string GetFormattedDisplayValue(bool ShowDeletedMark = true, bool ShowHiddenMark = true, bool ShowVersion = true)
            => (ShowDeletedMark && Deleted ? "(deleted) " : "") + (ShowHiddenMark && Hidden ? "(hidden) " : "") + DisplayValue + (ShowVersion && Version != -1 ? " (v" + Version + ")" : "");
        internal Lookup Clone() => new LookupClass { ObjectType = ObjectType, Item = Item, Version = Version, DisplayValue = DisplayValue, Deleted = Deleted, Hidden = Hidden };
    }
    public class LookupClass : Lookup { }
    public partial class Lookups : ComCollection<Lookup>
    {
        public int GetLookupIndexByItem(int Item)
        {
            for (int i = 0; i < Inner.Count; i++) if (Inner[i].Item == Item) return i + 1;
            return -1;
        }
    }
    public class LookupsClass : Lookups { }

    /// <summary>A value with its data type. Lookups keep a Lookups collection; others keep the plain value.</summary>
    public partial class TypedValue
    {
        internal object Raw;
        internal bool Initialized;
        internal string Display;

        public MFDataType DataType { get; set; }

        public object Value
        {
            get
            {
                if (Raw is Lookups ls)
                    return DataType == MFDataType.MFDatatypeLookup ? (object)(ls.Count > 0 ? ls[1].Item : 0) : ls;
                return Raw;
            }
            set { SetValue(DataType, value); }
        }

        public string DisplayValue
        {
            get => Display ?? Format();
            set => Display = value;
        }

        public void SetValue(MFDataType DataType, object Value)
        {
            this.DataType = DataType;
            Initialized = true;
            Display = null;
            Raw = Normalize(DataType, Value);
        }

        public void SetValueToNULL(MFDataType DataType) { this.DataType = DataType; Initialized = true; Display = null; Raw = null; }

        public void SetValueToLookup(Lookup Lookup) => SetValue(MFDataType.MFDatatypeLookup, Lookup);

        public void SetValueToMultiSelectLookup(Lookups Lookups) => SetValue(MFDataType.MFDatatypeMultiSelectLookup, Lookups);

        public Lookup GetValueAsLookup()
        {
            var ls = Raw as Lookups;
            if (ls == null || ls.Count == 0) throw new COMException("The value is not a lookup value or it is empty.");
            return ls[1].Clone();
        }

        public Lookups GetValueAsLookups()
        {
            var res = new LookupsClass();
            if (Raw is Lookups ls) foreach (var l in ls) res.Add(-1, l.Clone());
            return res;
        }

        public int GetLookupID() => GetValueAsLookup().Item;

        public bool IsNULL() => Raw == null || (Raw is Lookups ls && ls.Count == 0);
        public bool IsEmpty() => IsNULL() || (Raw is string s && s.Length == 0);
        public bool IsUninitialized() => !Initialized;

        public string GetValueAsLocalizedText() => DisplayValue;
        public string GetValueAsUnlocalizedText() => Format();

        public TypedValue Clone()
        {
            var t = new TypedValueClass { DataType = DataType, Initialized = Initialized, Display = Display };
            t.Raw = Raw is Lookups ls ? Store.CloneLookups(ls) : Raw;
            return t;
        }

        /// <summary>Brings a value that callers or the data file give into the form kept here.</summary>
        internal static object Normalize(MFDataType dt, object v)
        {
            if (v == null || v is DBNull) return null;
            switch (dt)
            {
                case MFDataType.MFDatatypeLookup:
                case MFDataType.MFDatatypeMultiSelectLookup:
                    var res = new LookupsClass();
                    if (v is Lookups ls) { foreach (var l in ls) res.Add(-1, l.Clone()); }
                    else if (v is Lookup l1) res.Add(-1, l1.Clone());
                    else if (v is System.Collections.IEnumerable e && !(v is string))
                    { foreach (var o in e) res.Add(-1, new LookupClass { Item = Convert.ToInt32(o, CultureInfo.InvariantCulture) }); }
                    else res.Add(-1, new LookupClass { Item = Convert.ToInt32(v, CultureInfo.InvariantCulture) });
                    return res;
                case MFDataType.MFDatatypeText:
                case MFDataType.MFDatatypeMultiLineText:
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
                case MFDataType.MFDatatypeInteger: return Convert.ToInt32(v, CultureInfo.InvariantCulture);
                case MFDataType.MFDatatypeInteger64: return Convert.ToInt64(v, CultureInfo.InvariantCulture);
                case MFDataType.MFDatatypeFloating: return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case MFDataType.MFDatatypeBoolean:
                    if (v is string bs) return bs == "1" || bs.Equals("true", StringComparison.OrdinalIgnoreCase) || bs.Equals("yes", StringComparison.OrdinalIgnoreCase);
                    return Convert.ToBoolean(v, CultureInfo.InvariantCulture);
                case MFDataType.MFDatatypeDate:
                case MFDataType.MFDatatypeTime:
                case MFDataType.MFDatatypeTimestamp:
                    if (v is DateTime d) return d;
                    return DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                default: return v;
            }
        }

        private string Format()
        {
            if (Raw == null) return "";
            switch (Raw)
            {
                case Lookups ls: return string.Join("; ", ls.Select(l => l.DisplayValue));
                case bool b: return b ? "Yes" : "No";
                case DateTime d:
                    if (DataType == MFDataType.MFDatatypeDate) return d.ToString("d", CultureInfo.CurrentCulture);
                    if (DataType == MFDataType.MFDatatypeTime) return d.ToString("T", CultureInfo.CurrentCulture);
                    return d.ToString("g", CultureInfo.CurrentCulture);
                case double f: return f.ToString(CultureInfo.CurrentCulture);
                default: return Convert.ToString(Raw, CultureInfo.CurrentCulture);
            }
        }
    }
    public class TypedValueClass : TypedValue { }

    public partial class PropertyValue
    {
        public int PropertyDef { get; set; }
        public TypedValue TypedValue { get; set; } = new TypedValueClass();
        public TypedValue Value { get => TypedValue; set => TypedValue = value; }
        public string GetValueAsLocalizedText() => TypedValue.DisplayValue;
        public string GetValueAsUnlocalizedText() => TypedValue.GetValueAsUnlocalizedText();
        public PropertyValue Clone() => new PropertyValueClass { PropertyDef = PropertyDef, TypedValue = TypedValue.Clone() };
    }
    public class PropertyValueClass : PropertyValue { }

    public partial class PropertyValues : ComCollection<PropertyValue>
    {
        /// <summary>The 1-based index of the property, or -1.</summary>
        public int IndexOf(int PropertyDef)
        {
            for (int i = 0; i < Inner.Count; i++) if (Inner[i].PropertyDef == PropertyDef) return i + 1;
            return -1;
        }
        public PropertyValue SearchForProperty(int PropertyDef)
        {
            int i = IndexOf(PropertyDef);
            if (i < 0) throw new COMException("Property " + PropertyDef + " was not found in the property values.");
            return this[i];
        }
        public PropertyValue SearchForPropertyEx(int PropertyDef, bool ReturnNullIfNotFound)
        {
            int i = IndexOf(PropertyDef);
            if (i < 0) { if (ReturnNullIfNotFound) return null; throw new COMException("Property " + PropertyDef + " was not found in the property values."); }
            return this[i];
        }
        public PropertyValues Clone() { var p = new PropertyValuesClass(); foreach (var v in Inner) p.Add(-1, v.Clone()); return p; }
    }
    public class PropertyValuesClass : PropertyValues { }

    public partial class PropertyValueForDisplay
    {
        public int PropertyDef { get; set; }
        public string PropertyDefName { get; set; }
        public TypedValue Value { get; set; }
        public string DisplayValue => Value?.DisplayValue;
        public bool Editable { get; set; } = true;
        public bool Hidden { get; set; }
        public bool ReadOnly { get; set; }
        public bool IsRequired { get; set; }
        public MFDataType DataType => Value?.DataType ?? MFDataType.MFDatatypeUninitialized;
    }
    public partial class PropertyValuesForDisplay : ComCollection<PropertyValueForDisplay> { }
    public partial class PropertyValuesOfMultipleObjects : ComCollection<PropertyValues> { }

    public partial class ObjectFile
    {
        public int ID { get; set; }
        public int Version { get; set; }
        public string Title { get; set; } = "";
        public string Extension { get; set; } = "";
        public long LogicalSize { get; set; }
        public long Size => LogicalSize;
        public DateTime ChangeTimeUtc { get; set; }
        public DateTime LastWriteTimeUtc => ChangeTimeUtc;
        public DateTime CreationTimeUtc { get; set; }
        public FileVer FileVer => new FileVerClass { ID = ID, Version = Version };
        public string GetNameForFileSystem(bool IncludeID = false)
        {
            var name = Title;
            foreach (var c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            if (IncludeID) name += " (ID " + ID + ")";
            return string.IsNullOrEmpty(Extension) ? name : name + "." + Extension;
        }
    }
    public partial class ObjectFiles : ComCollection<ObjectFile>
    {
        public ObjectFile GetObjectFileByID(int ID)
        {
            var f = Inner.FirstOrDefault(x => x.ID == ID);
            if (f == null) throw new COMException("File " + ID + " was not found.");
            return f;
        }
    }

    public partial class SourceObjectFile
    {
        public string Title { get; set; } = "";
        public string Extension { get; set; } = "";
        public string SourceFilePath { get; set; } = "";
    }
    public class SourceObjectFileClass : SourceObjectFile { }
    public partial class SourceObjectFiles : ComCollection<SourceObjectFile>
    {
        public void AddEmptyFile(string Title, string Extension) => Add(-1, new SourceObjectFileClass { Title = Title, Extension = Extension });
        public void AddFile(string Title, string Extension, string SourcePath) => Add(-1, new SourceObjectFileClass { Title = Title, Extension = Extension, SourceFilePath = SourcePath });
    }
    public class SourceObjectFilesClass : SourceObjectFiles { }

    public partial class ObjectVersion
    {
        public ObjVer ObjVer { get; set; } = new ObjVerClass();
        public string Title { get; set; } = "";
        public int Class { get; set; }
        public ObjectFiles Files { get; set; } = new ObjectFiles();
        public int FilesCount => Files.Count;
        public bool SingleFile { get; set; }
        public bool Deleted { get; set; }
        public bool ObjectCheckedOut { get; set; }
        public bool ObjectCheckedOutToThisUser { get; set; }
        public bool ThisVersionCheckedOut { get; set; }
        public bool ThisVersionLatestToThisUser { get; set; }
        public int CheckedOutTo { get; set; }
        public string CheckedOutToUserName { get; set; } = "";
        public DateTime CheckedOutAtUtc { get; set; }
        public int LatestCheckedInVersion { get; set; }
        public ObjVer LatestCheckedInVersionOrCheckedOutVersion => ObjVer.Clone();
        public bool IsStub { get; set; }
        public bool VisibleAfterOperation { get; set; } = true;
        public DateTime AccessedByMeUtc { get; set; }
        public DateTime CreatedUtc { get; set; }
        public DateTime LastModifiedUtc { get; set; }
        public string VersionComment { get; set; } = "";
    }
    public partial class ObjectVersions : ComCollection<ObjectVersion>
    {
        public void Sort(IObjectComparer ObjectComparer) => Store.StableSort(Inner, ObjectComparer.Compare);
    }
    public interface IObjectComparer { int Compare(ObjectVersion first, ObjectVersion second); }

    public partial class ObjectVersionAndProperties
    {
        public ObjVer ObjVer => VersionData.ObjVer;
        public ObjectVersion VersionData { get; set; }
        public PropertyValues Properties { get; set; }
        public Vault Vault { get; set; }
    }
    public partial class ObjectVersionAndPropertiesOfMultipleObjects : ComCollection<ObjectVersionAndProperties> { }

    public partial class ObjectSearchResults : ComCollection<ObjectVersion>
    {
        internal readonly Dictionary<string, int> Scores = new Dictionary<string, int>();
        public bool MoreResults { get; set; }
        public ObjectVersions ObjectVersions { get { var v = new ObjectVersions(); v.AddAll(Inner); return v; } }
        public int GetScoreOfObject(ObjVer ObjVer) => Scores.TryGetValue(ObjVer.Type + "-" + ObjVer.ID, out var s) ? s : 0;
        public void SortByScore(bool Ascending)
        {
            Store.StableSort(Inner, (a, b) => (Ascending ? 1 : -1) * GetScoreOfObject(a.ObjVer).CompareTo(GetScoreOfObject(b.ObjVer)));
        }
        public ObjectSearchResults Clone() { var r = new ObjectSearchResults { MoreResults = MoreResults }; r.AddAll(Inner); foreach (var kv in Scores) r.Scores[kv.Key] = kv.Value; return r; }
    }

    /// <summary>An interface, as a class may not have a member named as itself.</summary>
    public interface VersionComment
    {
        ObjVer ObjVer { get; }
        PropertyValue LastModifiedBy { get; }
        PropertyValue StatusChanged { get; }
        PropertyValue VersionComment { get; }
    }
    public class VersionCommentClass : VersionComment
    {
        public ObjVer ObjVer { get; set; }
        public PropertyValue LastModifiedBy { get; set; }
        public PropertyValue StatusChanged { get; set; }
        public PropertyValue VersionComment { get; set; }
    }
    public partial class VersionComments : ComCollection<VersionComment> { }

    public partial class FileDownloadSession
    {
        public int DownloadID { get; set; }
        public long FileSize { get; set; }
        public int FileSize32 => (int)FileSize;
    }

    public partial class CyviRelVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }
        public int Patch { get; set; }
        public string Display => Major + "." + Minor + "." + Build + "." + Patch;
    }
    public class CyviRelVersionClass : CyviRelVersion { }

    public partial class NamedValues
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public object this[string Name] { get => get_Value(Name); set => Values[Name] = value; }
        public object get_Value(string Name) => Values.TryGetValue(Name, out var v) ? v : null;
        public void set_Value(string Name, object Value) => Values[Name] = Value;
        public bool Contains(string Name) => Values.ContainsKey(Name);
        public IEnumerable<string> Names => Values.Keys;
    }
    public class NamedValuesClass : NamedValues { }

    public partial class ReportAccessCredentials
    {
        public bool ExtAccount { get; set; }
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public string Domain { get; set; } = "";
    }
}
