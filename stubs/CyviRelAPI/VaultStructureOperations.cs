// Stands in for the vault server's API (in production a COM library that talks to the server).
// The structure of the vault: classes, object types, property definitions and named access control lists.
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class VaultClassOperations : VaultOperationsBase
    {
        internal VaultClassOperations(Vault vault) : base(vault) { }

        public ObjectClass GetObjectClass(int ObjectClass)
        {
            lock (Store.Lock) { V.Check(); return ToClass(D.Class(ObjectClass)); }
        }

        public ObjectClasses GetObjectClasses(int ObjectType = -1)
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new ObjectClasses();
                foreach (var c in D.Classes.Where(c => ObjectType == -1 || c.ObjectType == ObjectType)) res.Add(-1, ToClass(c));
                return res;
            }
        }

        public ObjectClasses GetAllObjectClasses() => GetObjectClasses();

        /// <summary>One group per group name of the data file, with the ids of its classes.</summary>
        public ClassGroups GetClassGroups(int ObjectType)
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new ClassGroups();
                int id = 1;
                foreach (var g in D.Classes.Where(c => c.ObjectType == ObjectType && c.Group != null).GroupBy(c => c.Group))
                {
                    // Group ids here are 1, 2, 3 and so on, in the order each group name first
                    // appears among the matching classes, so an id moves when the data file is
                    // reordered; on a server each class group keeps an id of its own.
                    var grp = new ClassGroup { ID = id++, Name = g.Key };
                    foreach (var c in g) grp.Members.Add(-1, c.ID);
                    res.Add(-1, grp);
                }
                return res;
            }
        }

        internal static ObjectClass ToClass(ClassData c)
        {
            var oc = new ObjectClass { ID = c.ID, Name = c.Name, ObjectType = c.ObjectType, NamePropertyDef = c.NamePropertyDef, Workflow = c.Workflow, ACLForObjects = Store.AclFor(c.Acl) };
            foreach (var p in c.Properties.Union(new[] { c.NamePropertyDef, (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass }).Distinct())
                oc.AssociatedPropertyDefs.Add(-1, new AssociatedPropertyDef { PropertyDef = p, Required = c.Required.Contains(p) || p == c.NamePropertyDef || p == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass });
            return oc;
        }
    }

    public partial class VaultObjectTypeOperations : VaultOperationsBase
    {
        internal VaultObjectTypeOperations(Vault vault) : base(vault) { }

        public ObjType GetObjectType(int ObjectType)
        {
            lock (Store.Lock) { V.Check(); return ToObjType(D.ObjType(ObjectType)); }
        }

        public ObjTypes GetObjectTypes()
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new ObjTypes();
                foreach (var t in D.ObjectTypes.Where(t => t.Real)) res.Add(-1, ToObjType(t));
                return res;
            }
        }

        internal static ObjType ToObjType(ObjTypeData t) => new ObjType
        {
            ID = t.ID, NameSingular = t.Name, NamePlural = t.Plural ?? t.Name, RealObjectType = t.Real, Hierarchical = t.Hierarchical,
            HasOwnerType = t.OwnerType != 0, OwnerType = t.OwnerType, OwnerPropertyDef = t.OwnerPropertyDef, CanHaveFiles = t.CanHaveFiles,
            AccessControlList = Store.AclFor(0), DefaultAccessControlList = Store.AclFor(t.DefaultAcl)
        };
    }

    public partial class VaultPropertyDefOperations : VaultOperationsBase
    {
        internal VaultPropertyDefOperations(Vault vault) : base(vault) { }

        public PropertyDef GetPropertyDef(int PropertyDef)
        {
            lock (Store.Lock) { V.Check(); return ToDef(D.PropDef(PropertyDef)); }
        }

        public PropertyDefs GetPropertyDefs()
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new PropertyDefs();
                foreach (var p in D.PropertyDefs) res.Add(-1, ToDef(p));
                return res;
            }
        }

        /// <summary>
        /// The GUID here comes from the id alone: the id fills its first field and every other part
        /// is zero. On a server each property definition has a GUID of its own.
        /// </summary>
        internal static PropertyDef ToDef(PropDefData p) => new PropertyDef
        {
            ID = p.ID, Name = p.Name, DataType = p.DataType, ValueList = p.ValueList, Predefined = p.Predefined || p.ID < 1000,
            BasedOnValueList = p.DataType == MFDataType.MFDatatypeLookup || p.DataType == MFDataType.MFDatatypeMultiSelectLookup,
            GUID = "{" + new System.Guid(p.ID, 0, 0, new byte[8]).ToString().ToUpperInvariant() + "}",
            OwnerPropertyDef = new OwnerPropertyDef { ID = p.OwnerPropertyDef }
        };
    }

    public partial class VaultNamedACLOperations : VaultOperationsBase
    {
        internal VaultNamedACLOperations(Vault vault) : base(vault) { }

        public NamedACL GetNamedACL(int NamedACL)
        {
            lock (Store.Lock)
            {
                V.Check();
                var a = D.Acl(NamedACL);
                return new NamedACL { ID = a.ID, Name = a.Name, AccessControlList = Store.AclFor(a.ID) };
            }
        }

        public NamedACLs GetNamedACLs()
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new NamedACLs();
                foreach (var a in D.NamedACLs) res.Add(-1, new NamedACL { ID = a.ID, Name = a.Name, AccessControlList = Store.AclFor(a.ID) });
                return res;
            }
        }
    }

    public partial class VaultNamedValueStorageOperations : VaultOperationsBase
    {
        internal VaultNamedValueStorageOperations(Vault vault) : base(vault) { }

        /// <summary>The values kept under "type/namespace" in the data file's NamedValues, e.g. "8/CyviRel.Settings".</summary>
        public NamedValues GetNamedValues(MFNamedValueType NamedValueType, string Namespace)
        {
            lock (Store.Lock)
            {
                V.Check();
                var res = new NamedValuesClass();
                if (D.NamedValues.TryGetValue((int)NamedValueType + "/" + Namespace, out var vals))
                    foreach (var kv in vals) res[kv.Key] = kv.Value;
                return res;
            }
        }

        public void SetNamedValues(MFNamedValueType NamedValueType, string Namespace, NamedValues NamedValues)
        {
            lock (Store.Lock)
            {
                V.Check();
                string key = (int)NamedValueType + "/" + Namespace;
                if (!D.NamedValues.TryGetValue(key, out var vals)) D.NamedValues[key] = vals = new System.Collections.Generic.Dictionary<string, string>();
                foreach (var n in NamedValues.Names) vals[n] = System.Convert.ToString(NamedValues[n]);
            }
        }
    }

    public partial class VaultDataSetOperations : VaultOperationsBase
    {
        internal VaultDataSetOperations(Vault vault) : base(vault) { }

        /// <summary>The report server account of the data file; empty (no account of its own) by default.</summary>
        public ReportAccessCredentials GetReportAccessCredentials()
        {
            lock (Store.Lock)
            {
                V.Check();
                var c = D.ReportCredentials ?? new ReportAccessCredentials();
                return new ReportAccessCredentials { ExtAccount = c.ExtAccount, UserName = c.UserName ?? "", Password = c.Password ?? "", Domain = c.Domain ?? "" };
            }
        }
    }
}
