// Stands in for the vault server's API (in production a COM library that talks to the server).
// Properties of object versions: get (also for display and of many objects), set, remove,
// version comments, workflow state, assignments, metadata for document sync.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class VaultObjectPropertyOperations : VaultOperationsBase
    {
        internal VaultObjectPropertyOperations(Vault vault) : base(vault) { }

        /// <summary>
        /// UpdateFromServer is never read in this stub, which has no cache and always reads the
        /// in-memory store; the server API fetches a fresh copy from the server when it is true.
        /// </summary>
        public PropertyValues GetProperties(ObjVer ObjVer, bool UpdateFromServer = false)
        {
            lock (Store.Lock) { var (o, v) = V.Find(ObjVer); return V.Properties(o, v); }
        }

        public PropertyValue GetProperty(ObjVer ObjVer, int Property)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                if (!v.Values.TryGetValue(Property, out var t)) throw new COMException("The object " + o.Key + " has no property " + Property + ".");
                return new PropertyValueClass { PropertyDef = Property, TypedValue = V.Resolve(Property, t) };
            }
        }

        public PropertyValuesForDisplay GetPropertiesForDisplay(ObjVer ObjVer, bool UpdateFromServer = false)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                var res = new PropertyValuesForDisplay();
                foreach (var pv in V.Properties(o, v))
                {
                    var def = D.PropertyDefs.FirstOrDefault(p => p.ID == pv.PropertyDef);
                    res.Add(-1, new PropertyValueForDisplay
                    {
                        PropertyDef = pv.PropertyDef, PropertyDefName = def?.Name ?? "", Value = pv.TypedValue,
                        ReadOnly = Props.Automatic(pv.PropertyDef), Editable = !Props.Automatic(pv.PropertyDef),
                        Hidden = pv.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefSingleFileObject || pv.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment && pv.TypedValue.IsEmpty(),
                        IsRequired = pv.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass || pv.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefNameOrTitle
                    });
                }
                return res;
            }
        }

        public PropertyValuesOfMultipleObjects GetPropertiesOfMultipleObjects(ObjVers ObjectVersions)
        {
            var res = new PropertyValuesOfMultipleObjects();
            foreach (var ov in ObjectVersions) res.Add(-1, GetProperties(ov));
            return res;
        }

        public ObjectVersionAndProperties SetProperty(ObjVer ObjVer, PropertyValue PropertyValue)
            => Edit(ObjVer, (o, v) => Props.Put(D, v, PropertyValue));

        /// <summary>Sets the given properties, leaving the others as they are.</summary>
        public ObjectVersionAndProperties SetProperties(ObjVer ObjVer, PropertyValues PropertyValues)
            => Edit(ObjVer, (o, v) => { foreach (var pv in PropertyValues) Props.Put(D, v, pv); });

        /// <summary>Replaces all the properties that are not automatic with the given ones.</summary>
        public ObjectVersionAndProperties SetAllProperties(ObjVer ObjVer, bool AllowModifyingCheckedInObject, PropertyValues PropertyValues)
            => Edit(ObjVer, (o, v) =>
            {
                if (PropertyValues.IndexOf((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass) < 0) throw new COMException("The class property (100) is required.");
                foreach (var k in v.Values.Keys.Where(k => !Props.Automatic(k)).ToList()) v.Values.Remove(k);
                foreach (var pv in PropertyValues) Props.Put(D, v, pv);
            });

        public ObjectVersionAndProperties RemoveProperty(ObjVer ObjVer, int Property)
            => Edit(ObjVer, (o, v) =>
            {
                if (Property == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass || Property == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefNameOrTitle || Props.Automatic(Property)) throw new COMException("The property " + Property + " can't be removed.");
                if (!v.Values.Remove(Property)) throw new COMException("The object " + o.Key + " has no property " + Property + ".");
            });

        public ObjectVersionAndProperties SetVersionComment(ObjVer ObjVer, PropertyValue VersionComment)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                Allow(o, MFObjectAccess.MFObjectAccessEdit);
                if (o.CheckedOutTo != 0 && o.CheckedOutTo != V.UserID) throw new COMException("The object " + o.Key + " is checked out to another user.");
                v.Comment = Convert.ToString(VersionComment?.TypedValue?.Value) ?? "";
                v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment] = Store.Tv(MFDataType.MFDatatypeMultiLineText, v.Comment);
                return V.OVAP(o, v);
            }
        }

        public VersionComments GetVersionCommentHistory(ObjVer ObjVer)
        {
            lock (Store.Lock)
            {
                var (o, _) = V.Find(ObjVer);
                var res = new VersionComments();
                foreach (var v in o.Versions.Where(x => !string.IsNullOrEmpty(x.Comment)).Reverse())
                    res.Add(-1, new VersionCommentClass
                    {
                        ObjVer = new ObjVerClass { Type = o.Type, ID = o.ID, Version = v.Version },
                        LastModifiedBy = new PropertyValueClass { PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModifiedBy, TypedValue = V.Resolve((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModifiedBy, v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModifiedBy]) },
                        StatusChanged = Store.NewPv((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefStatusChanged, MFDataType.MFDatatypeTimestamp, v.Modified),
                        VersionComment = Store.NewPv((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment, MFDataType.MFDatatypeMultiLineText, v.Comment)
                    });
                return res;
            }
        }

        // ---- workflow ----

        public ObjectVersionWorkflowState GetWorkflowState(ObjVer ObjVer, bool UpdateFromServer = false)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                var s = new ObjectVersionWorkflowStateClass { ObjVer = new ObjVerClass { Type = o.Type, ID = o.ID, Version = v.Version } };
                if (v.Values.TryGetValue((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow, out var wf)) s.Workflow.TypedValue = V.Resolve((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow, wf);
                if (v.Values.TryGetValue((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefState, out var st)) s.State.TypedValue = V.Resolve((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefState, st);
                s.VersionComment.TypedValue = Store.Tv(MFDataType.MFDatatypeMultiLineText, v.Comment ?? "");
                return s;
            }
        }

        /// <summary>Sets workflow and state; moving to another state of the same workflow needs a transition between them.</summary>
        public ObjectVersionAndProperties SetWorkflowState(ObjVer ObjVer, ObjectVersionWorkflowState ObjectVersionWorkflowState)
            => SetWorkflowState(ObjVer, ObjectVersionWorkflowState, false);

        private ObjectVersionAndProperties SetWorkflowState(ObjVer ObjVer, ObjectVersionWorkflowState ObjectVersionWorkflowState, bool signed)
            => Edit(ObjVer, (o, v) =>
            {
                var s = ObjectVersionWorkflowState;
                int wf = s.Workflow.TypedValue.IsNULL() ? 0 : s.Workflow.TypedValue.GetLookupID();
                int state = s.State.TypedValue.IsNULL() ? 0 : s.State.TypedValue.GetLookupID();
                if (wf == 0) { v.Values.Remove((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow); v.Values.Remove((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefState); }
                else
                {
                    var w = D.Workflow(wf);
                    if (state == 0 || state == -102) state = w.States.FirstOrDefault()?.ID ?? 0; // -102: the pseudo-value for the first state
                    else if (!w.States.Any(x => x.ID == state)) throw new COMException("The state " + state + " is not in the workflow " + w.Name + ".");
                    int oldWf = v.Values.TryGetValue((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow, out var ow) && !ow.IsNULL() ? ow.GetLookupID() : 0;
                    int oldState = v.Values.TryGetValue((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefState, out var os) && !os.IsNULL() ? os.GetLookupID() : 0;
                    if (oldWf == wf && oldState != 0 && oldState != state && !w.Transitions.Any(t => t.From == oldState && t.To == state))
                        throw new COMException("The workflow " + w.Name + " has no transition from state " + oldState + " to state " + state + ".");
                    if (!signed && w.Transitions.FirstOrDefault(t => t.From == oldState && t.To == state && t.Signature) is TransitionData tr)
                        throw new COMException("The state transition " + tr.Name + " needs an electronic signature.");
                    v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow] = Store.Tv(MFDataType.MFDatatypeLookup, wf);
                    if (state != 0) v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefState] = Store.Tv(MFDataType.MFDatatypeLookup, state);
                }
                if (!s.VersionComment.TypedValue.IsNULL())
                {
                    v.Comment = Convert.ToString(s.VersionComment.TypedValue.Value);
                    v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment] = Store.Tv(MFDataType.MFDatatypeMultiLineText, v.Comment);
                }
            });

        /// <summary>The signing session only proves the signer's credentials; the change is made as in SetWorkflowState.</summary>
        public ObjectVersionAndProperties SetWorkflowStateEx(ObjVer ObjVer, ObjectVersionWorkflowState ObjectVersionWorkflowState, Vault ElectronicSignatureVault)
        {
            ElectronicSignatureVault?.Check();
            return SetWorkflowState(ObjVer, ObjectVersionWorkflowState, ElectronicSignatureVault != null);
        }

        /// <summary>Removes the current user from the assignees (property 44) of an assignment.</summary>
        public ObjectVersionAndProperties MarkAssignmentComplete(ObjVer ObjVer)
            => Edit(ObjVer, (o, v) =>
            {
                if (!v.Values.TryGetValue((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefAssignedTo, out var a) || !(a.Raw is Lookups ls) || ls.GetLookupIndexByItem(V.UserID) < 0)
                    throw new COMException("The assignment " + o.Key + " is not assigned to the current user.");
                var rest = new LookupsClass();
                foreach (var l in ls) if (l.Item != V.UserID) rest.Add(-1, l.Clone());
                a.SetValueToMultiSelectLookup(rest);
                var done = v.Values.TryGetValue(45, out var m) && m.Raw is Lookups ml ? Store.CloneLookups(ml) : new LookupsClass();
                done.Add(-1, new LookupClass { Item = V.UserID });
                v.Values[45] = Store.Tv(MFDataType.MFDatatypeMultiSelectLookup, done);
            });

        /// <summary>The properties of a version by name, with numbers as decimals, for filling document fields.</summary>
        public NamedValues GetPropertiesForMetadataSync(ObjVer ObjVer, MFMetadataSyncFormat Format)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                var res = new NamedValuesClass();
                foreach (var pv in V.Properties(o, v))
                {
                    var def = D.PropertyDefs.FirstOrDefault(p => p.ID == pv.PropertyDef);
                    if (def == null) continue;
                    var t = pv.TypedValue;
                    object val = t.IsNULL() ? "" : t.Raw is int i ? (decimal)i : t.Raw is long l ? (decimal)l : t.Raw is double d ? (decimal)d : t.Raw is DateTime dt ? (object)dt : t.DisplayValue;
                    res["CyviRel_" + def.Name.Replace(" ", "")] = val;
                }
                return res;
            }
        }

        /// <summary>Runs a change on the version that may be edited, and answers the result. An object checked out to
        /// this user is changed in its checked-out version; one not checked out gets a new version. A refused change leaves both as they were.</summary>
        internal ObjectVersionAndProperties Edit(ObjVer ov, Action<ObjectData, VersionData> change)
        {
            lock (Store.Lock)
            {
                var (o, v) = Editable(ov);
                change(o, v);
                if (v.Version == o.Latest.Version) o.Versions[o.Versions.Count - 1] = v; else o.Versions.Add(v);
                v.Modified = DateTime.UtcNow;
                v.ModifiedBy = V.UserID;
                Store.SetBuiltIns(v, o.Versions[0].Modified, VaultObjectOperations.Created(o));
                return V.OVAP(o, v);
            }
        }

        internal (ObjectData, VersionData) Editable(ObjVer ov)
        {
            var o = D.Object(ov.Type, ov.ID);
            V.Check();
            if (o.Deleted) throw new COMException("The object " + o.Key + " is deleted.");
            Allow(o, MFObjectAccess.MFObjectAccessEdit);
            if (o.CheckedOutTo == V.UserID)
            {
                if (ov.Version != -1 && ov.Version != o.Latest.Version) throw new COMException("The version " + ov.Version + " of " + o.Key + " is not the checked-out version.");
                return (o, o.Latest.Copy(o.Latest.Version));
            }
            if (o.CheckedOutTo != 0) throw new COMException("The object " + o.Key + " is checked out to " + V.UserName(o.CheckedOutTo) + ".");
            if (ov.Version != -1 && ov.Version != o.Latest.Version) throw new COMException("Only the latest version of " + o.Key + " can be changed.");
            var nv = o.Latest.Copy(o.Latest.Version + 1);
            nv.Comment = "";
            return (o, nv);
        }
    }

    /// <summary>Puts property values on stored versions.</summary>
    internal static class Props
    {
        /// <summary>Properties the server keeps itself.</summary>
        internal static bool Automatic(int id) => id == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefCreated || id == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModified || id == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModifiedBy || id == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefCreatedBy || id == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefSingleFileObject || id == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment || id == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefObjectChanged;

        internal static void Put(VaultData d, VersionData v, PropertyValue pv)
        {
            if (pv == null) return;
            if (pv.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefSingleFileObject)
            {
                v.SingleFile = !pv.TypedValue.IsNULL() && Convert.ToBoolean(pv.TypedValue.Value);
                return;
            }
            if (pv.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment) { v.Comment = Convert.ToString(pv.TypedValue.Value) ?? ""; return; }
            if (Automatic(pv.PropertyDef)) return;
            var def = d.PropDef(pv.PropertyDef);
            var t = new TypedValueClass();
            if (pv.TypedValue.IsNULL()) t.SetValueToNULL(def.DataType);
            else
            {
                bool lookupDef = def.DataType == MFDataType.MFDatatypeLookup || def.DataType == MFDataType.MFDatatypeMultiSelectLookup;
                bool lookupVal = pv.TypedValue.Raw is Lookups;
                if (lookupDef != lookupVal && pv.TypedValue.DataType != def.DataType)
                    throw new COMException("The value for " + def.Name + " (" + def.ID + ") has the data type " + pv.TypedValue.DataType + "; " + def.DataType + " is expected.");
                try { t.SetValue(def.DataType, pv.TypedValue.Raw); }
                catch (Exception e) when (!(e is COMException)) { throw new COMException("The value for " + def.Name + " (" + def.ID + ") is not a valid " + def.DataType + ": " + e.Message); }
                if (def.DataType == MFDataType.MFDatatypeLookup && t.Raw is Lookups ls && ls.Count > 1)
                    throw new COMException("The property " + def.Name + " takes one value only.");
            }
            if (pv.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass && !t.IsNULL()) d.Class(t.GetLookupID());
            v.Values[pv.PropertyDef] = t;
        }
    }
}
