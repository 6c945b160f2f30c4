/*
 * Serves the REST routes under /objects that read and change vault objects: versions, properties,
 * relationships, subobjects, history, files, permissions, workflow state, previews and thumbnails,
 * plus object creation, renaming, check-in and check-out, and deletion. Nearly every handler turns
 * its route strings into an ObjVer or ObjID through Parser, calls one or more operations on
 * LogicContext.Vault, and wraps the result in a web struct such as ObjectVersion,
 * FolderContentItems or ExtendedObjectVersion. Query parameters read through GetParameter choose
 * between variants, for example include, direction, objtype, force, width and height. File
 * renaming and object creation undo their own checkout when a later step fails, while object
 * renaming and assignment completion run inside a CheckOutScope. The folder-style endpoints share
 * one pattern: a fixed view path such as "_history" loads the column and view-mode settings before
 * the items are wrapped.
 */
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service;
using CyviRel.Web.Service.Structs.Input;
using CyviRelAPI;
using PRIVITOR.Comparers;
using PRIVITOR.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using Structs = CyviRel.Web.Service.Structs;
using AccessControlEntry = CyviRel.Web.Service.Structs.AccessControlEntry;
using AccessControlList = CyviRel.Web.Service.Structs.AccessControlList;
using ColumnInfo = CyviRel.Web.Service.Structs.ColumnInfo;
using FolderContentItems = CyviRel.Web.Service.Structs.FolderContentItems;
using Lookup = CyviRel.Web.Service.Structs.Lookup;
using MFCheckOutStatus = CyviRel.Web.Service.Structs.MFCheckOutStatus;
using NamedACL = CyviRel.Web.Service.Structs.NamedACL;
using ObjectVersion = CyviRel.Web.Service.Structs.ObjectVersion;
using ObjectVersionAndProperties = CyviRel.Web.Service.Structs.ObjectVersionAndProperties;
using PropertyValue = CyviRel.Web.Service.Structs.PropertyValue;
using VersionComment = CyviRel.Web.Service.Structs.VersionComment;
using WorkflowState = CyviRel.Web.Service.Structs.WorkflowState;
using FileVer = CyviRelAPI.FileVer;
using ObjID = CyviRelAPI.ObjID;
using ObjVer = CyviRelAPI.ObjVer;
using PropertyDef = CyviRelAPI.PropertyDef;
using TypedValue = CyviRelAPI.TypedValue;


namespace PRIVITOR.RestHandlers
{
  /// <summary>
  /// Route handler for object-level endpoints; each public method is bound to one or more URL
  /// patterns by RestMethod attributes and uses Parser, LogicContext and GetParameter from the
  /// RestHandler base.
  /// </summary>
  public class ObjectHandler : RestHandler
  {
    /// <summary>
    /// CreateObject writes this into the state lookup after creating an object that has a workflow;
    /// the name marks it as a pseudo value that stands for the workflow's first state, not a real
    /// state ID.
    /// </summary>
    private const long PSEUDOVALUE_FIRSTSTATE = -102;

    /// <summary>
    /// Fetches one object version, optionally with its properties. The include query parameter is
    /// split on commas, empty entries are dropped and each entry is trimmed, so include="
    /// properties ,x" becomes ["properties","x"] and turns on the combined version-and-properties
    /// fetch.
    /// </summary>
    [RestMethod(@"/objects/(type)/(objectid)/(version)")]
    public ExtendedObjectVersion GetObject(string typeID, string objectID, string version)
    {
      // The trailing true lets the parser accept a latest marker, which it reports as version -1.
      ObjVer objVerFull = Parser.GetObjVer(typeID, objectID, version, true);
      // A version of -1 means latest, and this flag picks the latest-version calls below instead
      // of the fixed-version calls.
      bool isLatest = objVerFull.Version == -1;
      var include = GetParameter("include", "")
        .Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
      var ins = include.Select(s => s.Trim()).ToArray();

      CyviRelAPI.ObjectVersion oVer = null;
      PropertyValues propVals = null;

      // Only this branch fills propVals; without "properties" in include it stays null and is
      // passed on as null.
      if(ins.Contains("properties"))
      {
        // Both calls return version data and properties together, which saves a second round trip
        // when properties are asked for.
        var objectVersionAndProperties = isLatest
          ? LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objVerFull.ObjID, true, false)
          : LogicContext.Vault.ObjectOperations.GetObjectVersionAndProperties(objVerFull, false);
        oVer = objectVersionAndProperties.VersionData;
        propVals = objectVersionAndProperties.Properties;
      }
      // The fallback runs whenever the properties branch was skipped, so oVer is never null when
      // it reaches the factory.
      if(oVer == null)
      {
        oVer = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVerFull, isLatest, false);
      }

      // The raw include string is passed again, not the trimmed array, so the factory parses the
      // list itself to decide which extensions to fetch.
      return ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
        oVer,
        propVals,
        GetParameter("include", ""),
        this.LogicContext);
    }

    /// <summary>
    /// Returns the version and its properties together, fetched by the shared helper at the end of
    /// the class, which handles latest and fixed versions.
    /// </summary>
    [RestMethod(@"/objects/(type)/(objectid)/(version)/full", Extension = @"GARTANO")]
    public ObjectVersionAndProperties GetFullObject(string typeID, string objectID, string version)
    {
      return new ObjectVersionAndProperties(GetObjectVersionAndProperties(typeID, objectID, version), this.LogicContext);
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/references/(int:referencedTypeID)")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/references/(int:referencedTypeID)")]
    public Int32[] GetObjectReferences(string typeID, string objectID, string version, string referencedTypeID)
    {
      // Lists the IDs of objects of one type that this object version points to through its lookup
      // properties.
      Int32 referencedTypeIDInt = 0;
      // The referenced type must be an integer; otherwise an ArgumentException is thrown with no
      // message.
      if (!Int32.TryParse(referencedTypeID, out referencedTypeIDInt))
      {
        throw new ArgumentException();
      }
      // Properties come from the exact version in the route; the latest marker is not resolved
      // separately here.
      CyviRelAPI.PropertyValues props = LogicContext.Vault.ObjectPropertyOperations.GetProperties(Parser.GetObjVer(typeID, objectID, version), false);
            // All property definitions are loaded once so each property's data type and value list
            // can be checked without another server call.
            PropertyDefs propDefs = LogicContext.Vault.PropertyDefOperations.GetPropertyDefs();
      // Create a dictionary for the property defs
      Dictionary<int, PropertyDef> propDefDictionary = new Dictionary<int,PropertyDef>();
      // Indexing by ID makes each later check a dictionary lookup instead of a scan of the
      // definitions.
      foreach(PropertyDef propDef in propDefs)
      {
        propDefDictionary[propDef.ID] = propDef;
      }
      // Collect a list of references from the properties
      List<Int32> referenceList = new List<int>();
      foreach (CyviRelAPI.PropertyValue prop in props)
      {
        // A single-select lookup counts only when its value list equals the requested type; it
        // adds the one referenced item ID.
        if ((propDefDictionary[prop.PropertyDef].DataType == MFDataType.MFDatatypeLookup) &&
            (propDefDictionary[prop.PropertyDef].ValueList == referencedTypeIDInt))
        {
          // An empty lookup value yields null and is skipped, so no placeholder ID enters the
          // list.
          CyviRelAPI.Lookup lookupValue = prop.TypedValue.GetValueAsLookup();
          if (lookupValue != null)
            referenceList.Add(lookupValue.Item);
        }
        else if ((propDefDictionary[prop.PropertyDef].DataType == MFDataType.MFDatatypeMultiSelectLookup) &&
                (propDefDictionary[prop.PropertyDef].ValueList == referencedTypeIDInt))
        {
          // A multi-select lookup from the requested value list adds every selected item in order.
          Lookups lookupsValues = prop.TypedValue.GetValueAsLookups();
          if (lookupsValues != null)
          {
            // Duplicates are kept: if two properties both reference object 5, the array holds 5
            // twice.
            foreach (CyviRelAPI.Lookup value in lookupsValues)
            {
              referenceList.Add(value.Item);
            }
          }
        }
      }

      // Return the complete list
      return referenceList.ToArray();
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/references/(int:referencedTypeID)/count")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/references/(int:referencedTypeID)/count")]
    public PrimitiveType<Int32> GetObjectReferencesCount(string typeID, string objectID, string version, string referencedTypeID)
    {
      // The count is the length of the same array, so duplicate references are counted once for
      // each occurrence.
      return GetObjectReferences(typeID, objectID, version, referencedTypeID).Length;
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(int:version)/singleObject")]
    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(latest)/singleObject")]
    public FolderContentItems GetSingleObject(string typeID, string objectID, string version)
    {
      // parse objID
      ObjID objID = Parser.GetObjID(typeID, objectID);

      // then info
      CyviRelAPI.ObjectVersion objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(Parser.GetObjVer(typeID, objectID, version, true), version.ToLower() == "latest", false);

      
      // This fixed view path keys the saved column and view-mode settings for the single-object
      // listing.
      string viewPath = "_singleObject";

      // An empty string means the column settings are loaded without any sorting or grouping taken
      // from a path.
      string sortingsAndGroupings = string.Empty;

      // Column layout is read for the view path before the items are wrapped, so the client gets
      // data and layout together.
      ColumnInfo[] columns =
        Structs.ColumnInfo.UnserializeColumnInfos(this.LogicContext, viewPath, sortingsAndGroupings);

      ViewModeInfo viewModeInfo =
        ViewModeInfo.UnserializeViewMode(this.LogicContext, viewPath);

      // The listing always has exactly one item: the object version looked up above.
      var items = new List<ObjectVersion>() { new ObjectVersion(objectVersion) };

      // The second argument names the listing, matching the view path used for its settings.
      FolderContentItems folderContent = new FolderContentItems(items, "_singleObject", false, viewPath, columns, viewModeInfo);

      return folderContent;
    }

    [RestMethod(@"/objects/(int:typeID)/(id:objID)/historyws")]
    public FolderContentItems GetHistory(string typeID, string objectID)
    {
      // History covers every version of the object, so the route takes no version segment.
      var objID = Parser.GetObjID(typeID, objectID);
      // The returned collection is converted item by item by ObjectVersion.ParseVersions further
      // down.
      var v = LogicContext.Vault.ObjectOperations.GetHistory(objID);

      // Settings for this listing are stored under the "_history" view path.
      string viewPath = "_history";

      // No sorting or grouping overrides are taken from the path for history.
      string sortingsAndGroupings = string.Empty;

      // Columns and view mode are loaded the same way as in the other folder-style endpoints.
      ColumnInfo[] columns =
        Structs.ColumnInfo.UnserializeColumnInfos(this.LogicContext, viewPath, sortingsAndGroupings);

      ViewModeInfo viewModeInfo =
        ViewModeInfo.UnserializeViewMode(this.LogicContext, viewPath);

      // Each version becomes one folder item, in the order the vault returned them.
      var items = ObjectVersion.ParseVersions(v);
      var folderItems = new FolderContentItems(items, "_history", false, viewPath, columns, viewModeInfo);

      return folderItems;
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(latest)/collectionmembers")]
    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(int:version)/collectionmembers")]
    public FolderContentItems GetCollectionMembers(string typeID, string objectID, string version)
    {
      // Collection members are read for the version given in the route.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // The vault returns the member object versions of this collection object.
      var members = LogicContext.Vault.ObjectOperations.GetCollectionMembers(objVer);

      // Settings for the members listing live under "_members".
      string viewPath = "_members";
      string sortingsAndGroupings = string.Empty;

      ColumnInfo[] columns =
        Structs.ColumnInfo.UnserializeColumnInfos(this.LogicContext, viewPath, sortingsAndGroupings);

      ViewModeInfo viewModeInfo =
        ViewModeInfo.UnserializeViewMode(this.LogicContext, viewPath);

      // Each member version becomes one folder item.
      var items = ObjectVersion.ParseVersions(members);
      var folderItems = new FolderContentItems(items, "_members", false, viewPath, columns, viewModeInfo);

      return folderItems;
    }

    [RestMethod(@"/objects/(int:typeID)/(id:objID)/(ver:version)/relationshipsws")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/relationshipsws")]
    public FolderContentItems GetRelationshipsFolder(string typeID, string objectID, string version)
    {
      // The relationships folder always uses both directions; the direction parameter is not read
      // here.
      var objVer = Parser.GetObjVer(typeID, objectID, version);
      // Both incoming and outgoing relationships of this version are returned together.
      var o = LogicContext.Vault.ObjectOperations.GetRelationships(objVer, MFRelationshipsMode.MFRelationshipsModeBoth);

      // Column and view-mode settings come from the "_relationships" view path.
      string viewPath = "_relationships";

      string sortingsAndGroupings = string.Empty;

      ColumnInfo[] columns =
        Structs.ColumnInfo.UnserializeColumnInfos(this.LogicContext, viewPath, sortingsAndGroupings);

      ViewModeInfo viewModeInfo =
        ViewModeInfo.UnserializeViewMode(this.LogicContext, viewPath);

      // Every related version becomes one folder item, without type or deletion filtering.
      var items = ObjectVersion.ParseVersions(o);
      var folderItems = new FolderContentItems(items, "_relationships", false, viewPath, columns, viewModeInfo);

      return folderItems;
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/relationships")]
    public Union<ObjectVersion[], Lookup[]> GetRelationships(string typeID, string objectID, string version)
    {
      // Returns relationships either as full object versions or as lightweight lookups, filtered
      // by direction and object type.
      var objVer = Parser.GetObjVer(typeID, objectID, version);

      // The direction is lowercased, so "FROM" and "from" behave the same; any other value,
      // including the default, keeps both directions.
      string directionParam = GetParameter("direction", "both").ToLowerInvariant();

      // Both directions is the starting value that the two checks below may narrow.
      MFRelationshipsMode direction = MFRelationshipsMode.MFRelationshipsModeBoth;

      if (directionParam == "from")
      {
        direction = MFRelationshipsMode.MFRelationshipsModeFrom;
      }

      if (directionParam == "to")
      {
        direction = MFRelationshipsMode.MFRelationshipsModeTo;
      }

      // Casting to an enumerable allows the LINQ filter and projection below; nothing is copied
      // until ToArray runs.
      var relationships = LogicContext.Vault.ObjectOperations.
        GetRelationships(objVer, direction).
        Cast<CyviRelAPI.ObjectVersion>();

      // The "-" default means no type filter; any other value must parse as an integer or
      // ParseInteger throws.
      string objTypeParam = GetParameter("objtype", "-");
      if (objTypeParam != "-")
      {
        int objTypeRestriction = Parser.ParseInteger(objTypeParam, "objtype");
        // Only related versions whose object type equals the requested type remain, for example
        // objtype=0 keeps only type 0.
        relationships = relationships.Where((ov) =>
        {
          return ov.ObjVer.Type == objTypeRestriction;
        });
      }

      // Any type value other than "objectversion", compared case-insensitively, selects the lookup
      // form.
      string resultTypeParam = GetParameter("type", "objectversion").ToLower();
      if (resultTypeParam == "objectversion")
      {
        // Full form: each related version becomes an ObjectVersion struct.
        var returnValue =
          relationships.
          Select((ov) => new ObjectVersion(ov)).ToArray();
        return new Union<ObjectVersion[], Lookup[]>(returnValue);
      }
      else
      {
        // Lookup form: the item ID, version, title as display value and deleted flag are copied,
        // and Hidden is always false.
        var returnValue =
          relationships.
          Select((ov) => new Lookup()
      {
        Deleted = ov.Deleted,
        DisplayValue = ov.Title,
        Hidden = false,
        Item = ov.ObjVer.ID,
        Version = ov.ObjVer.Version
      }).ToArray();
        return new Union<ObjectVersion[], Lookup[]>(returnValue);
      }
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/relationships/count")]
    public PrimitiveType<Int32> GetRelationshipsCount(string typeID, string objectID, string version)
    {
      // The count runs the same query, so direction, objtype and type parameters apply to it too.
      var relationships = GetRelationships(typeID, objectID, version);
      // The union holds one of two array types; its recorded value type decides which cast gives
      // the length.
      if(relationships.ValueType == typeof(Lookup[]))
      {
        return ((Lookup[])relationships.Value).Length;
      }
      else
      {
        return ((ObjectVersion[])relationships.Value).Length;
      }
    }


    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/relationshipsForPropertiespane")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/relationshipsForPropertiespane")]
    public ObjectVersion[] GetRelationshipForPropertiespane(string typeID, string objectID, string version)
    {
      // Gathers the objects shown in the properties pane: visible relationships, collection
      // members for one object type, and results of a lookup search.
      var objVer = Parser.GetObjVer(typeID, objectID, version);
      var o = LogicContext.Vault.ObjectOperations.GetRelationships(objVer, MFRelationshipsMode.MFRelationshipsModeBoth);
      List<ObjectVersion> objectVersions = new List<ObjectVersion>();
      foreach (CyviRelAPI.ObjectVersion relationship in o)
      {
        // Relationships not latest to this user and not checked out to this user are skipped
        // without being tested.
        bool isSpecial = true;
        // Only versions the user sees as latest, or has checked out, are considered for the pane.
        if (relationship.ThisVersionLatestToThisUser || relationship.ObjectCheckedOutToThisUser)
        {
          // Stub versions are left out, so only full objects are listed.
          isSpecial = IsSpecialObject(relationship);
          if (!isSpecial)
            objectVersions.Add(new ObjectVersion(relationship));
        }
      }
      // Objects of type 9 also get their collection members appended, without filtering.
      if (objVer.Type == 9)
      {
        ObjectVersions collectionMembers = LogicContext.Vault.ObjectOperations.GetCollectionMembers(objVer);
        foreach (CyviRelAPI.ObjectVersion member in collectionMembers)
          objectVersions.Add(new ObjectVersion(member));
      }
      // Builds one equality condition: a multi-select lookup typed-value expression over the value
      // list whose ID is the route's type ID.
      SearchCondition condition = new SearchConditionClass();
      condition.ConditionType = MFConditionType.MFConditionTypeEqual;
      Expression expression = new ExpressionClass();
      // int.Parse throws FormatException if the type ID is not numeric, though the route pattern
      // already limits it to integers.
      expression.SetTypedValueExpression(MFDataType.MFDatatypeMultiSelectLookup, int.Parse(typeID), MFParentChildBehavior.MFParentChildBehaviorNone, (DataFunctionCall)null);
      Lookups lookups = new LookupsClass();
      CyviRelAPI.Lookup lookup = new LookupClass();
      // The compared value is a one-item lookup set holding item -1000.
      lookup.Item = -1000;
      // Index -1 appends to the lookup collection.
      lookups.Add(-1, lookup);
      TypedValue typedValue = new TypedValueClass();
      typedValue.SetValueToMultiSelectLookup(lookups);
      condition.Set(expression, MFConditionType.MFConditionTypeEqual, typedValue);
      // Search results are added only when latest to this user and not deleted.
      ObjectSearchResults objectSearchResults = LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByCondition(condition, false);
      foreach (CyviRelAPI.ObjectVersion searchResult in objectSearchResults)
      {
        if (searchResult.ThisVersionLatestToThisUser && !searchResult.Deleted)
          objectVersions.Add(new ObjectVersion(searchResult));
      }
      // The array is not deduplicated; its order is relationships first, then collection members,
      // then search results.
      return objectVersions.ToArray();
    }

    /// <summary>
    /// Decides which related versions the properties pane hides; right now that is stub versions.
    /// </summary>
    protected bool IsSpecialObject(CyviRelAPI.ObjectVersion objectVersion)
    {
      return objectVersion.IsStub;
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/relationshipsAsArray")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/relationshipsAsArray")]
    public ObjectVersion[] GetRelationshipAsArray(string typeID, string objectID, string version)
    {
      // Returns all relationships in both directions as a plain array, sorted.
      var objVer = Parser.GetObjVer(typeID, objectID, version);
      var o = LogicContext.Vault.ObjectOperations.GetRelationships(objVer, MFRelationshipsMode.MFRelationshipsModeBoth);
      List<ObjectVersion> versionList = new List<ObjectVersion>();
      // The vault collection is sorted in place with ObjectComparer before conversion, so output
      // order follows that comparer.
      o.Sort(new ObjectComparer());
      foreach (CyviRelAPI.ObjectVersion ov in o)
      {
        // Deleted objects and type filters are not applied in this variant.
        versionList.Add(new ObjectVersion(ov));
      }
      return versionList.ToArray();
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/relationships")]
    public ArrayList GetObjectRelationships(string typeID, string objectID, string version)
    {
      // Untyped list of ObjectVersion structs for the int-version relationships route, filtered by
      // type and deletion.
      ArrayList arrayList = new ArrayList();
      // An empty or non-numeric objtype leaves hasObjTypeRestriction false, so no filter is
      // applied and no error is raised.
      string objTypeParam = GetParameter("objtype", "");
      int objTypeRestriction = 0;
      bool hasObjTypeRestriction = false;
      if (int.TryParse(objTypeParam, out objTypeRestriction))
        hasObjTypeRestriction = true;
      // The direction match is case-sensitive; "From" or an unknown value keeps the Both default.
      string directionParam = GetParameter("direction", "both");
      MFRelationshipsMode referenceDirection = MFRelationshipsMode.MFRelationshipsModeBoth;
      switch (directionParam)
      {
        case "from":
          referenceDirection = MFRelationshipsMode.MFRelationshipsModeFrom;
          break;
        case "to":
          referenceDirection = MFRelationshipsMode.MFRelationshipsModeTo;
          break;
        case "both":
          referenceDirection = MFRelationshipsMode.MFRelationshipsModeBoth;
          break;
      }
      GetParameter("type", "ObjectVersion");
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // Relationships are fetched for the exact version in the route.
      ObjectVersions references = LogicContext.Vault.ObjectOperations.GetRelationships(objVer, referenceDirection);
      // Sorting happens before filtering, so the kept items stay in comparer order.
      references.Sort(new ObjectComparer());
      foreach (CyviRelAPI.ObjectVersion reference in references)
      {
        // With no restriction every type passes; otherwise the object type must equal the parsed
        // value.
        if (!hasObjTypeRestriction || objTypeRestriction == reference.ObjVer.Type)
        {
          // Deleted related objects are always left out here.
          if (!reference.Deleted)
            arrayList.Add(new ObjectVersion(reference));
        }
      }
      return arrayList;
    }

    [RestMethod(@"/objects/(int:objID)/(int:version)/canCompleteAssignment")]
    [RestMethod(@"/objects/(int:objID)/(latest)/canCompleteAssignment")]
    public PrimitiveType<bool> CanCompleteAssignment(string objectID, string version)
    {
      // The type is fixed to the built-in assignment type, so the route carries only object ID and
      // version.
      var assignmentTypeID = ((int)MFBuiltInObjectType.MFBuiltInObjectTypeAssignment).ToString();
      // All properties of that assignment version are scanned for the assigned-to property.
      CyviRelAPI.PropertyValues props = this.LogicContext.Vault.ObjectPropertyOperations.GetProperties(Parser.GetObjVer(assignmentTypeID, objectID, version), false);
      // Stays false unless the session user, or someone the user substitutes for, is among the
      // assignees.
      bool canComplete = false;
      foreach (CyviRelAPI.PropertyValue propertyValue in props)
      {
        bool assignedToUser = false;
        // Only the assigned-to property is examined; every other property is skipped.
        if (propertyValue.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefAssignedTo)
        {
          // The web TypedValue wrapper exposes the lookups as an array.
          Structs.TypedValue typedValue = new Structs.TypedValue(propertyValue.TypedValue);
          // An empty or missing assignee list breaks out at once, leaving the result false.
          if (typedValue.Lookups != null && typedValue.Lookups.Length > 0)
          {
            foreach (Lookup lookup in typedValue.Lookups)
            {
              // Either a direct match on the user ID or a substitute relation for that assignee is
              // enough.
              if (this.LogicContext.Vault.SessionInfo.UserID == lookup.Item ||
                this.LogicContext.Vault.SessionInfo.IsLoggedOnUserSubstituteOfUser(lookup.Item))
              {
                canComplete = true;
                assignedToUser = true;
                break;
              }
            }
            // A match stops the outer loop too; without one the loop moves past the remaining
            // properties, which never change the result.
            if (assignedToUser)
              break;
          }
          else
            break;
        }
      }
      return canComplete;
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/subobjects")]
    public ObjectVersion[] GetSubobjectVersions(string typeID, string objectID, string version)
    {
      // Subobjects are found by a search on the owner property, not by a direct relationship call.
      var subobjects = this.SearchSubObjects(typeID, objectID, version);

      var subobjectVersions = new List<ObjectVersion>();
      // The vault result is sorted in place with ObjectComparer before conversion.
      subobjects.Sort(new ObjectComparer());
      foreach (CyviRelAPI.ObjectVersion subobject in subobjects)
      {
        subobjectVersions.Add(new ObjectVersion(subobject));
      }

      return subobjectVersions.ToArray();
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/subobjectsws")]
    [RestMethod(@"/objects/(int:typeID)/(id:objID)/(ver:version)/subobjectsws")]
    public FolderContentItems GetSubobjects(string typeID, string objectID, string version)
    {
      // search subobjects
      var subobjects = SearchSubObjects(typeID, objectID, version);

      // Settings for subobject listings live under "_subobjects".
      string viewPath = "_subobjects";
      string sortingsAndGroupings = string.Empty;

      ColumnInfo[] columns =
        Structs.ColumnInfo.UnserializeColumnInfos(this.LogicContext, viewPath, sortingsAndGroupings);

      ViewModeInfo.UnserializeViewMode(this.LogicContext, viewPath);

      // Each subobject version becomes one folder item, in the order the search returned.
      var items = ObjectVersion.ParseVersions(subobjects);
      // The folder is built with a new, default ViewModeInfo, not with the one loaded for the view
      // path.
      var folderItems = new FolderContentItems(items, "_subobjects", false, viewPath, columns, new ViewModeInfo());

      return folderItems;
    }

    protected ObjectVersions SearchSubObjects(string typeID, string objectID, string version)
    {
      // Searches for the non-deleted subobjects of the object in the route.
      var o = Parser.GetObjVer(typeID, objectID, version);
      // The object's type tells which property on the subobjects points back to their owner.
      var otype = LogicContext.Vault.ObjectTypeOperations.GetObjectType(o.Type);

      var propertyOwnerDef = otype.OwnerPropertyDef;

      var sconditions = new SearchConditions();

      var condition = new SearchCondition();
      // First condition: the owner property of a candidate equals a lookup to this object's ID.
      condition.Expression.SetPropertyValueExpression(propertyOwnerDef, MFParentChildBehavior.MFParentChildBehaviorNone, null);
      condition.ConditionType = MFConditionType.MFConditionTypeEqual;
      condition.TypedValue.SetValue(MFDataType.MFDatatypeLookup, o.ID);
      // Index -1 appends the condition to the collection.
      sconditions.Add(-1, condition);

      condition = new SearchCondition();
      // Second condition: the deleted status must be false, so removed subobjects are not found.
      condition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeDeleted, null);
      condition.ConditionType = MFConditionType.MFConditionTypeEqual;
      condition.TypedValue.SetValue(MFDataType.MFDatatypeBoolean, false);
      sconditions.Add(-1, condition);

      // Both conditions go into one collection for a single search with no extra flags.
      var results = LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditions(sconditions, MFSearchFlags.MFSearchFlagNone, false);
      var subobjects = results.ObjectVersions;

      return subobjects;
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/subobjects/count")]
    public PrimitiveType<Int32> GetSubobjectsCount(string typeID, string objectID, string version)
    {
      // The count runs the full folder-building path and returns the number of items.
      return GetSubobjects(typeID, objectID, version).Items.Length;
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(int:version)/mfdcontents")]
    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(latest)/mfdcontents")]
    public FolderContentItems GetMFDContents(string typeID, string objectID, string version)
    {
      // Wraps one object version as a folder listing, with its view path taken from the parentView
      // parameter.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // The object is fetched for the exact version, not resolved to latest.
      var obj = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, false, true);

      // The view path is the parent view plus "O"; with no parameter it becomes "/O", and
      // parentView="/V5/" gives "/V5/O".
      string viewPath = this.GetParameter("parentView", "/") + "O";

      string sortingsAndGroupings = string.Empty;

      ColumnInfo[] columns =
        Structs.ColumnInfo.UnserializeColumnInfos(this.LogicContext, viewPath, sortingsAndGroupings);

      ViewModeInfo viewModeInfo =
        ViewModeInfo.UnserializeViewMode(this.LogicContext, viewPath);
      // Capacity one: the listing always holds just this object.
      var items = new List<ObjectVersion>(1)
      {
        new ObjectVersion(obj)
      };
      FolderContentItems folderContent = new FolderContentItems(items, "_mfdcontents", true, viewPath, columns, viewModeInfo);

      return folderContent;
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/properties")]
    public Union<PropertyValue[], PropertiesWithIconClues> GetProperties(string typeID, string objectID, string version)
    {
      // The iconClues match is exact and case-sensitive; it returns the properties with an empty
      // icon clue array.
      if (GetParameter("iconClues", "") == "true")
      {
        CyviRelAPI.PropertyValues mvals = this.LogicContext.Vault.ObjectPropertyOperations.GetProperties(Parser.GetObjVer(typeID, objectID, version), false);
        return new Union<PropertyValue[], PropertiesWithIconClues>(
          new PropertiesWithIconClues(PropertyValue.ParseProperties(mvals), new IconClue[0]));
      }
      else if (GetParameter("forDisplay", "") == "true")
      {
        // The forDisplay variant asks the vault for display-ready property values.
        CyviRelAPI.PropertyValuesForDisplay mvals = this.LogicContext.Vault.ObjectPropertyOperations.GetPropertiesForDisplay(Parser.GetObjVer(typeID, objectID, version), false);
        return new Union<PropertyValue[], PropertiesWithIconClues>(
          PropertyValue.ParseProperties(mvals));
      }
      else
      {
        // The default branch also passes LogicContext to the parser, unlike the two branches
        // above.
        CyviRelAPI.PropertyValues mvals = this.LogicContext.Vault.ObjectPropertyOperations.GetProperties(Parser.GetObjVer(typeID, objectID, version), false);
        return new Union<PropertyValue[], PropertiesWithIconClues>(PropertyValue.ParseProperties(mvals, LogicContext));
      }
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/properties/(id)")]
    public PropertyValue GetProperty(string typeID, string objectID, string version, string propertyID)
    {
      // A non-numeric property ID raises a parse error that names "Property ID".
      var prop = this.LogicContext.Vault.ObjectPropertyOperations.GetProperty(Parser.GetObjVer(typeID, objectID, version), Parser.ParseInteger(propertyID, "Property ID"));
      return new PropertyValue(prop);
    }

    #region START: ACL / Permissions

    [RestMethod(@"/objects/(int:typeID)/(id:objID)/(ver:version)/effectivePermissions")]
    public EffectivePermissions GetEffectivePermissions(string typeID, string objectID, string version)
    {
      // Reports what the session user may do with this object version.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // The object's permissions give its access control list, which is checked against the
      // current session.
      var permissions = this.LogicContext.Vault.ObjectOperations.GetObjectPermissions(objVer);
      CyviRelAPI.AccessControlList acl = permissions.AccessControlList;
      CyviRelAPI.SessionInfo sessionInfo = this.LogicContext.Vault.SessionInfo;
      EffectivePermissions ep = new EffectivePermissions();
      // Each flag is a separate access check of the same list for one access right.
      ep.Read = sessionInfo.CheckObjectAccess(acl, MFObjectAccess.MFObjectAccessRead);
      ep.Edit = sessionInfo.CheckObjectAccess(acl, MFObjectAccess.MFObjectAccessEdit);
      ep.Delete = sessionInfo.CheckObjectAccess(acl, MFObjectAccess.MFObjectAccessDelete);
      ep.ChangePermissions = sessionInfo.CheckObjectAccess(acl, MFObjectAccess.MFObjectAccessChangePermissions);
      return ep;
    }
    #endregion
    #region START: Set Properties

    [RestMethod(@"/objects/(type)/(objectid)/(version)/properties", Method = "PUT")]
    public ExtendedObjectVersion SetProperties(string typeID, string objectID, string version, List<PropertyValue> properties)
    {
      // Writes a full property set only when it differs from the latest stored one.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // Comparison always uses the latest version's properties, whatever version the route names.
      var objVersionAndProps = this.LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objVer.ObjID, true, false);

      // A PropertyDef of 0 in the request includes stored property 0 in the comparison; otherwise
      // it is skipped.
      bool replaceValueLists = false;
      foreach (var prop in properties)
      {
        if (prop.PropertyDef == 0)
        {
          replaceValueLists = true;
          break;
        }
      }

      // Becomes true on the first difference; changesFoundCount counts stored properties that had
      // a request match.
      bool changesFound = false;
      int changesFoundCount = 0;
      foreach (CyviRelAPI.PropertyValue propVal in objVersionAndProps.Properties)
      {
        // Without the flag, stored property 0 never counts as missing from the request.
        if (!replaceValueLists && propVal.PropertyDef == 0)
          continue;

        bool found = false;
        // For each stored property, the request list is searched for the same definition.
        foreach (var pvalue in properties)
        {
          if (propVal.PropertyDef == pvalue.PropertyDef)
          {
            CyviRelAPI.PropertyValue pvalueConverted = pvalue.toMFType();
            found = true;
            // Each match counts, even when the values are equal.
            ++changesFoundCount;

            // Timestamps are not compared by display value, so a timestamp alone never marks a
            // change.
            if (propVal.TypedValue.DataType != MFDataType.MFDatatypeTimestamp)
            {
              // The comparison is an ordinal-style string compare of display values, so "1" versus
              // "01" counts as a change.
              if (string.Compare(pvalueConverted.TypedValue.DisplayValue, propVal.TypedValue.DisplayValue) != 0)
              {
                changesFound = true;
                break;
              }
            }
          }
        }
        // A stored property absent from the request counts as a change, since the write replaces
        // all properties.
        if (!found)
        {
          changesFound = true;
        }
        // Scanning stops at the first change; the remaining counts no longer matter.
        if (changesFound)
        {
          break;
        }
      }

      // A count mismatch catches request properties that have no stored match, for example stored
      // {100,1020} with request {100,1020,1050} gives 2 matches for 3 values.
      if (changesFoundCount != properties.Count)
      {
        changesFound = true;
      }

      // With no change, no write happens and the latest stored data is returned as is.
      if (changesFound)
      {
        // The request values are converted into a vault property collection for the write.
        var pvs = Structs.PropertyValue.ParseProperties(properties);

        // We need to handle proper types when datatypes missing
        foreach (CyviRelAPI.PropertyValue propertyValue in pvs)
        {
          // Each timestamp value is given the stored value of the same definition before the
          // write.
          if (propertyValue.TypedValue.DataType == MFDataType.MFDatatypeTimestamp)
          {
            // Try to find previous property and fill missing type information
            // Throws exception if property for value was not defined previously in order to get the type information
            CyviRelAPI.TypedValue previousPropertyDataTypeTypedValue = null;
            // If the definition has no stored value, SearchForProperty throws, the catch swallows
            // it, and the value is set to null.
            try
            {
              CyviRelAPI.PropertyValue previousPropertyValue =
                objVersionAndProps.Properties.SearchForProperty(propertyValue.PropertyDef);
              previousPropertyDataTypeTypedValue = previousPropertyValue.TypedValue;
            }
            catch
            {
            }

            // This assignment runs whether or not the lookup succeeded.
            propertyValue.TypedValue = previousPropertyDataTypeTypedValue;
          }
        }

        // Set the properties
        objVersionAndProps = this.LogicContext.Vault.ObjectPropertyOperations.SetAllProperties(objVer, true, pvs);
      }
      // The result is either the unchanged latest data or the data returned by SetAllProperties.
      return ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(objVersionAndProps, GetParameter("include", ""), this.LogicContext);
    }

    /// <summary>
    /// Handles the rename request for an object.
    /// </summary>
    /// <param name="typeID">The type of the object.</param>
    /// <param name="objectID">The ID of the object.</param>
    /// <param name="version">The version of the object.</param>
    /// <param name="newObjectName">Name for the object.</param>
    /// <returns>New version of the object.</returns>
    /// <remarks>
    /// Since version 4.13.5687.?, this method is the preferred one because it returns the new version and can be used
    /// instead of <b>/objects/(int:typeID)/(id:objID)/(ver:version)/setsinglefile</b> (which has been deprecated).
    /// </remarks>
    [RestMethod(@"/objects/(type)/(objectid)/(version)/title", Method = "PUT")]
    [RestMethod(@"/objects/(int:typeID)/(id:objID)/(ver:version)/titlews", Method = "PUT", Deprecated = true)]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/titlews", Method = "PUT", Deprecated = true)]
    [RestMethod(@"/objects/(int:typeID)/(id:objID)/(:version)/rename", Method = "PUT", Deprecated = true)]
    public ObjectVersion RenameObject(string typeID, string objectID, string version, PrimitiveType<string> newObjectName)
    {
      // The new title comes from the request body.
      string newName = newObjectName.Value;
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // The version and its properties are read together so the class, and from it the name
      // property, can be found.
      var props = this.LogicContext.Vault.ObjectOperations.GetObjectVersionAndProperties(objVer, true);
      
      var objVersion = props.VersionData;

      // An unchanged title returns the current version without checking out.
      if (objVersion.Title == newName)
      {
        // No need to change, so return it right away (no updates).
        return new ObjectVersion(objVersion);
      }

      // The class lookup's item ID gives the class, whose NamePropertyDef holds the object title.
      var oclassID = props.Properties.SearchForProperty((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass).TypedValue.GetValueAsLookup().Item;
      var nameProp = this.LogicContext.Vault.ClassOperations.GetObjectClass(oclassID).NamePropertyDef;
            var nameDef = this.LogicContext.Vault.PropertyDefOperations.GetPropertyDef(nameProp);
      // Titles produced by an automatic value cannot be renamed; the request fails with HTTP 403.
      if (nameDef.AutomaticValueType != MFAutomaticValueType.MFAutomaticValueTypeNone)
      {
                throw new System.Web.HttpException(403, "The property '" + nameDef.Name + "' has an automatically generated value.");
      }

      // CheckOutScope owns the checkout for this block; leaving without Commit ends that checkout.
      using (CheckOutScope scope = new CheckOutScope(this.LogicContext, objVersion))
      {
        // The name is written as a text value on the checked-out version held by the scope.
        var nameValue = new PropertyValueClass();
        nameValue.PropertyDef = nameProp;
        nameValue.TypedValue.SetValue(MFDataType.MFDatatypeText, newName);
        objVersion = this.LogicContext.Vault.ObjectPropertyOperations.SetProperty(scope.ObjectVersion.ObjVer, nameValue).VersionData;

        // For single-file objects the file name is kept in step with the new title.
        if (objVersion.SingleFile)
        {
          // We need to rename single file objects or the file is not updated.

          var singleFile = objVersion.Files[1];
          // The file keeps its extension; only its name changes.
          this.LogicContext.Vault.ObjectFileOperations.RenameFile(objVersion.ObjVer, singleFile.FileVer, newName, singleFile.Extension, false);
        }

        // Commit runs before the returned version is chosen, so the scope's state reflects the
        // finished operation.
        scope.Commit();

        CyviRelAPI.ObjectVersion returnedVersion;
        // If the object is still checked out after commit, fresh info is read; otherwise the
        // scope's version is returned.
        if (scope.ObjectVersion.ObjectCheckedOut)
        {
          returnedVersion = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
        }
        else
        {
          returnedVersion = scope.ObjectVersion;
        }

        return new ObjectVersion(returnedVersion);
      }
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(latest)/singlefile", Method = "PUT")]
    public ObjectVersion SetSingleFileObject(string typeID, string objectID, string version, bool singleFile)
    {
      // Turns single-file mode on or off as the body says, then returns freshly read info for the
      // same version.
      var objVer = Parser.GetObjVer(typeID, objectID, version);
      this.LogicContext.Vault.ObjectOperations.SetSingleFileObject(objVer, singleFile);
      return new ObjectVersion(this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, false, false));
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(:version)/setsinglefile", Deprecated = true)]
    public ObjectVersion SetSingleFileObject(string typeIDParam, string objectIDParam, string versionParam)
    {
      // Deprecated route that always switches the object to single-file mode.
      var objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam);
      this.LogicContext.Vault.ObjectOperations.SetSingleFileObject(objVer, true);
      return new ObjectVersion(this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, false, false));
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(:version)/setmultifile", Deprecated = true)]
    public ObjectVersion SetMultiFileObject(string typeIDParam, string objectIDParam, string versionParam)
    {
      // Deprecated route that always switches the object to multi-file mode.
      var objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam);
      this.LogicContext.Vault.ObjectOperations.SetSingleFileObject(objVer, false);
      return new ObjectVersion(this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, false, false));
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/complete", Method = "PUT")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/complete", Method = "PUT")]
    public ObjectVersion MarkComplete(string typeIDParam, string objectIDParam, string versionParam, AssignmentState assignmentState)
    {
      // Only completion is supported; a false value is rejected with an error on parameter
      // "complete".
      if (assignmentState.Value == false)
      {
        throw new ArgumentException("Value must be 'true'", "complete");
      }
      // Marks an assignment complete inside a checkout scope and optionally stores a version
      // comment.
      var objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam);
      using (CheckOutScope scope = new CheckOutScope(this.LogicContext, objVer))
      {
        // Completion is applied to the scope's checked-out version, not to the route version.
        ObjectVersion version = new ObjectVersion(this.LogicContext.Vault.ObjectPropertyOperations.MarkAssignmentComplete(scope.ObjectVersion.ObjVer).VersionData);
        // An empty or null comment skips the comment write.
        if (!string.IsNullOrEmpty(assignmentState.Comment))
        {
          CyviRelAPI.PropertyValue commentProp = new PropertyValueClass();
          commentProp.PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment;
          commentProp.TypedValue.SetValue(MFDataType.MFDatatypeMultiLineText, assignmentState.Comment);
          // The comment is written onto the version that completion returned.
          this.LogicContext.Vault.ObjectPropertyOperations.SetVersionComment(version.ObjVer.toMFType(), commentProp);
        }
        // Commit comes after both writes, so both land in the same checked-out version.
        scope.Commit();

        CyviRelAPI.ObjectVersion returnedVersion;
        // As in renaming, fresh info is read if the object is still checked out after commit.
        if (scope.ObjectVersion.ObjectCheckedOut)
        {
          returnedVersion = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
        }
        else
        {
          returnedVersion = scope.ObjectVersion;
        }

        return new ObjectVersion(returnedVersion);
      }
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(:version)/markcomplete", Deprecated = true)]
    public ObjectVersion MarkComplete(string typeIDParam, string objectIDParam, string versionParam)
    {
      var objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam);
      // Deprecated path: completes directly on the route version, without a checkout scope or
      // comment.
      return new ObjectVersion(this.LogicContext.Vault.ObjectPropertyOperations.MarkAssignmentComplete(objVer).VersionData);
    }
    #endregion

    #region START: Object info

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/displayproperties")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/displayproperties")]
    public PropertyValue[] GetPropertiesForDisplay(string typeIDParam, string objectIDParam, string versionParam)
    {
            // Returns properties in display form as a plain array, one struct per property in
            // vault order.
            PropertyValuesForDisplay props = this.LogicContext.Vault.ObjectPropertyOperations.GetPropertiesForDisplay(Parser.GetObjVer(typeIDParam, objectIDParam, versionParam), false);
      var results = new List<PropertyValue>();
      foreach (PropertyValueForDisplay propertyValue in props)
      {
        PropertyValue val = new PropertyValue(propertyValue);
        results.Add(val);
      }
      return results.ToArray();
    }

    [RestMethod(@"/objects/propertycollection", Method = "POST")]
    [RestMethod(@"/objects/getpropsofmultipleobjects", Method = "POST", Deprecated = true)]
    [RestMethod(@"/objects/properties", Method = "POST")]    
    public PropertyValue[][] GetPropertiesOfMultipleObjects(Structs.ObjVer[] objVers)
    {
      // The request's ObjVer structs are converted and appended in request order, then handed to
      // the shared private overload.
      ObjVers objverContainer = new ObjVersClass();
      foreach (var objVer in objVers)
      {
        objverContainer.Add(-1, objVer.toMFType());
      }
            return GetPropertiesOfMultipleObjects(objverContainer);
    }

        private PropertyValue[][] GetPropertiesOfMultipleObjects(CyviRelAPI.ObjVers objverContainer)
        {
            // One server call returns a property collection for each requested object.
            PropertyValuesOfMultipleObjects objectProps = LogicContext.Vault.ObjectPropertyOperations.GetPropertiesOfMultipleObjects(objverContainer);
            List<PropertyValue[]> results = new List<PropertyValue[]>();
            // The outer array keeps the server's per-object order; each inner array holds that
            // object's properties.
            foreach (CyviRelAPI.PropertyValues onePropertyValues in objectProps)
            {
                var objectPropsResult = new List<PropertyValue>();
                foreach (CyviRelAPI.PropertyValue oneProperty in onePropertyValues)
                {
                    objectPropsResult.Add(new PropertyValue(oneProperty));
                }
                results.Add(objectPropsResult.ToArray());
            }
            return results.ToArray();
        }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/checkedout", Method = "GET")]
    public PrimitiveType<MFCheckOutStatus> GetCheckOutStatus(string typeParam, string objIdParam, string versionParam)
    {
      // The trailing true accepts the latest marker; status is read from latest info.
      ObjVer objVer = Parser.GetObjVer(typeParam, objIdParam, versionParam, true);

      var objInfo = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, true, false);

      // Checked out to this user takes precedence over the general checked-out flag.
      if (objInfo.ObjectCheckedOutToThisUser)
      {
        return CyviRel.Web.Service.Structs.MFCheckOutStatus.CheckedOutToCurrentUser;
      }
      else if (objInfo.ObjectCheckedOut)
      {
        return CyviRel.Web.Service.Structs.MFCheckOutStatus.CheckedOut;
      }
      else
      {
        return CyviRel.Web.Service.Structs.MFCheckOutStatus.CheckedIn;
      }
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/checkedout", Method = "PUT")]
    public ObjectVersion SetCheckOutStatus(string typeParam, string objIdParam, string versionParam, PrimitiveType<MFCheckOutStatus> checkOutStatus)
    {
      // Moves the object toward the requested check-out status and returns the resulting version.
      ObjVer objVer = Parser.GetObjVer(typeParam, objIdParam, versionParam, true);
      // Current state is read from latest info, so a route version does not affect the decision.
      var objInfo = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, true, false);

      // This is to be backwards compatible
      if ((MFCheckOutStatus)checkOutStatus == MFCheckOutStatus.CheckedOut)
      {
        // A request for CheckedOut is treated as CheckedOutToCurrentUser.
        checkOutStatus = MFCheckOutStatus.CheckedOutToCurrentUser;
      }

      // The actual state uses the same precedence as GetCheckOutStatus.
      MFCheckOutStatus actualStatus;
      if (objInfo.ObjectCheckedOutToThisUser)
      {
        actualStatus = MFCheckOutStatus.CheckedOutToCurrentUser;
      }
      else if (objInfo.ObjectCheckedOut)
      {
        actualStatus = MFCheckOutStatus.CheckedOut;
      }
      else
      {
        actualStatus = MFCheckOutStatus.CheckedIn;
      }

      // Requesting the state the object already has is a no-op that returns current info.
      if ((MFCheckOutStatus)checkOutStatus == actualStatus)
      {
        return new ObjectVersion(objInfo);
      }

      // Checked out by someone else plus a request for CheckedIn with force=true undoes that
      // checkout forcibly.
      if ((actualStatus == MFCheckOutStatus.CheckedOut) &&
          ((MFCheckOutStatus)checkOutStatus == MFCheckOutStatus.CheckedIn) &&
        GetBooleanParameter("force", false))
      {
        var retVal = this.LogicContext.Vault.ObjectOperations.ForceUndoCheckout(objInfo.ObjVer);
        return new ObjectVersion(retVal);
      }

      // Without force, a CheckedIn request becomes a plain check-in, and the vault decides whether
      // that is allowed.
      if ((MFCheckOutStatus)checkOutStatus == MFCheckOutStatus.CheckedIn)
      {
        var retVal = this.LogicContext.Vault.ObjectOperations.CheckIn(objInfo.ObjVer);
        return new ObjectVersion(retVal);
      }
      else  // CheckedOutTo
      {
        // Any other request checks the object out by ObjID, which takes the latest version.
        var retVal = this.LogicContext.Vault.ObjectOperations.CheckOut(objVer.ObjID);
        return new ObjectVersion(retVal);
      }
    }
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/checkedout", Method = "PUT")]
    public ObjectVersion SetCheckedOut(string typeID, string objID, bool state)
    {
      // The route without a version always uses "latest".
      return SetCheckedOut(
        typeID,
        objID,
        "latest",
        state);
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(:versionID)/checkedout", Method = "PUT")]
    public ObjectVersion SetCheckedOut(string typeID, string objectID, string version, bool state)
    {
      ObjectVersion objVersion;
      // Checking out needs only the ObjID; checking in uses the version in the route.
      if (state)
      {
        ObjID objID = Parser.GetObjID(typeID, objectID);
        var ov = this.LogicContext.Vault.ObjectOperations.CheckOut(objID);
        objVersion = new ObjectVersion(ov);
      }
      else
      {
        ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
        var ov = this.LogicContext.Vault.ObjectOperations.CheckIn(objVer);
        objVersion = new ObjectVersion(ov);
      }

      // Update cache header if the last-modified date is new enough
      if (objVersion.LastModifiedUtc.CompareTo(DateTime.Now.ToUniversalTime()) > 0)
      {
        objVersion.LastModifiedUtc = DateTime.Now.ToUniversalTime();
      }
      // Last-Modified is set in local time, and the ETag is "Version" plus the version number, for
      // example "Version7".
      HttpContext.Response.Cache.SetLastModified(objVersion.LastModifiedUtc.ToLocalTime());
      HttpContext.Response.Cache.SetETag("Version" + objVersion.ObjVer.Version.ToString());

      return objVersion;
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/checkout", Deprecated = true)]
    public ObjectVersion CheckOut(string typeIDParam, string objectIDParam)
    {
      // Deprecated checkout route; delegates to the latest-version SetCheckedOut.
      return SetCheckedOut(typeIDParam, objectIDParam, true);
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(:version)/checkin", Deprecated = true)]
    public ObjectVersion CheckIn(string typeIDParam, string objectIDParam, string versionParam)
    {
      // Deprecated check-in route; delegates with state false.
      return SetCheckedOut(typeIDParam, objectIDParam, versionParam, false);
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(:version)/forceundocheckout", Deprecated = true)]
    public ObjectVersion ForceUndoCheckOut(string typeIDParam, string objectIDParam, string versionParam)
    {
      var objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam);
      // Forcibly ends a checkout on the given version.
      var oV = this.LogicContext.Vault.ObjectOperations.ForceUndoCheckout(objVer);
      // A null result from the vault becomes a null response, not an error.
      if (oV != null)
      {
        return new ObjectVersion(oV);
      }
      return null;
    }

    [RestMethod(@"/objects/(int:typeID)/(id:objectID)", Method = "DELETE")]
    public ObjectVersion DeleteObject(string typeID, string objectID)
    {
      ObjID objID = Parser.GetObjID(typeID, objectID);
      // RemoveObject returns the object version as it stands after removal.
      CyviRelAPI.ObjectVersion ov = this.LogicContext.Vault.ObjectOperations.RemoveObject(objID);
      // Once the object is deleted or no longer visible, null is returned.
      if (ov.Deleted || !ov.VisibleAfterOperation)
        return null;
      return new ObjectVersion(ov);
    }
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/undelete", Deprecated = true)]
    public ObjectVersion UndeleteObject(string typeID, string objectID)
    {
      ObjID objID = Parser.GetObjID(typeID, objectID);
      // Deprecated route that restores a deleted object and returns its version.
      return new ObjectVersion(this.LogicContext.Vault.ObjectOperations.UndeleteObject(objID));
    }
    [RestMethod(@"/objects/(type)/(objectid)/deleted", Method = "PUT")]
    public ObjectVersion ChangeDeletedState(string typeID, string objectID, PrimitiveType<bool> deleteFlag)
    {
      // The deleted flag is always read from the latest version.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, "latest", true);
      CyviRelAPI.ObjectVersion oVersion = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, true, false);
      ObjectVersion deletionInfo = new ObjectVersion(oVersion);
      // The PrimitiveType flag is compared as a bool; a matching state returns the current info
      // unchanged.
      if ((deletionInfo.Deleted == deleteFlag))
      {
        return deletionInfo;
      }

      // Deleting delegates to DeleteObject, which may return null; undeleting returns the restored
      // version.
      if (deleteFlag)
      {        
        deletionInfo = this.DeleteObject(typeID, objectID);
      }
      else if (!deleteFlag)
      {
        deletionInfo = this.UndeleteObject(typeID, objectID);
      }
      return deletionInfo;
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/files/(int:fileID)/(int:fileVersion)", Method = "DELETE")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/files/(int:fileID)/(int:fileVersion)", Method = "DELETE")]
    public ObjectVersion DeleteFile(string typeID, string objectID, string version, string fileID, string fileVersion)
    {
      // Removes one exact file version from the given object version.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      CyviRelAPI.FileVer fileVer = Parser.GetFileVer(fileID, fileVersion);
      return new ObjectVersion(this.LogicContext.Vault.ObjectFileOperations.RemoveFile(objVer, fileVer));
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/files/(file)/title", Method = "PUT")]
    public ObjectVersion RenameFile(string typeID, string objectID, string version, string fileIDParam, PrimitiveType<string> fileNewName)
    {
      // Renames a file chosen by ID alone; the current file version is looked up.
      int fileID = Parser.ParseInteger(fileIDParam, "File ID");

      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);

      // The files of that object version are searched for the requested file ID.
      var objFiles = this.LogicContext.Vault.ObjectFileOperations.GetFiles(objVer).Cast<CyviRelAPI.ObjectFile>();
      // Single throws when no file, or more than one file, has this ID.
      var objFile = objFiles.Single((of) =>
      {
        return of.ID == fileID;
      });

      // Renaming goes through the shared helper, which handles checkout and the single-file title.
      return this.RenameFileVersion(objFile.FileVer, fileNewName, objVer);
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/files/(file)", Method = "DELETE")]
    public ObjectVersion DeleteFile(string typeID, string objectID, string version, string fileIDParam)
    {
      // Deletes a file chosen by ID alone on the given object version.
      int fileID = Parser.ParseInteger(fileIDParam, "File ID");

      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);

      // Single throws unless exactly one file has this ID.
      var objFiles = this.LogicContext.Vault.ObjectFileOperations.GetFiles(objVer).Cast<CyviRelAPI.ObjectFile>();
      var objFile = objFiles.Single((of) =>
      {
        return of.ID == fileID;
      });
      // RemoveFile gets the file version found on the object, not one from the route.
      return new ObjectVersion(this.LogicContext.Vault.ObjectFileOperations.RemoveFile(objVer, objFile.FileVer));
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/files/(int:fileID)/(int:fileVersion)/title", Method = "PUT")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/files/(int:fileID)/(int:fileVersion)/title", Method = "PUT")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(:version)/files/(int:fileID)/(int:fileVersion)/rename", Method = "PUT", Deprecated = true)]
    public ObjectVersion RenameFile(string typeID, string objectID, string version, string fileID, string fileVersion, PrimitiveType<string> fileNewName)
    {
      // The file version comes straight from the route instead of being looked up.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      CyviRelAPI.FileVer fileVer = Parser.GetFileVer(fileID, fileVersion);

      return this.RenameFileVersion(fileVer, fileNewName, objVer);
    }
    /// <summary>
    /// Shared file renaming: splits the new name, skips unchanged names, renames the object too for
    /// single-file objects, and checks out temporarily when needed.
    /// </summary>
    internal ObjectVersion RenameFileVersion(CyviRelAPI.FileVer fileVer, PrimitiveType<string> fileNewName, ObjVer objVer )
    {
      // Before the split, the base name is the full request value.
      string baseFileName = fileNewName.Value;

      string newName = fileNewName.Value;
      string fileExtension = "";

      // Parse the new file's name
      int fileExtSeparPos = newName.LastIndexOf('.');
      // The split uses the last dot: "report.final.pdf" gives base "report.final" and extension
      // "pdf"; with no dot the extension stays "".
      if (fileExtSeparPos != -1)
      {
        baseFileName = baseFileName.Substring(0, fileExtSeparPos);
        fileExtension = newName.Substring(fileExtSeparPos + 1);
      }

      // Object info is read for the route version before any checkout.
      var objVersion = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, true, true);

      // Find the file
      foreach (CyviRelAPI.ObjectFile objFile in objVersion.Files)
        // Compare current file to the target file
        if (objFile.FileVer.ID == fileVer.ID)
        {
          // Same title and extension means no change, and no checkout happens.
          if (objFile.Title == baseFileName && objFile.Extension == fileExtension)
          {
            // No need to change
            return new ObjectVersion(objVersion);
          }
          // The loop ends at the first file with the matching ID, whether or not the name differs.
          break;
        }

      // Stays null unless the object title must follow the new file name.
      int? nameProp = null;

      // Check if the current object is a single-file object
      //  and its file name and object name are different.
      if (objVersion.SingleFile && (baseFileName != objVersion.Title))
      {
        // This logic is copied from RenameObject and could actually by combined with it
        // This object is a single file temp object.
        // We also need to check permissions for changing
        // the object title, as we want to also rename the object.
        // The title is always based on a property so try to find the name property.
        var propVals = this.LogicContext.Vault.ObjectPropertyOperations.GetProperties(objVersion.ObjVer, false);
        // As in RenameObject, the class gives the name property that holds the title.
        var oclassID = propVals.SearchForProperty((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass).TypedValue.GetValueAsLookup().Item;
        var classNameProp = this.LogicContext.Vault.ClassOperations.GetObjectClass(oclassID).NamePropertyDef;
        var nameDef = this.LogicContext.Vault.PropertyDefOperations.GetPropertyDef(classNameProp);
        // An automatically generated title blocks the rename with a general Exception.
        if (nameDef.AutomaticValueType != MFAutomaticValueType.MFAutomaticValueTypeNone)
        {
          throw new Exception("The property '" + nameDef.Name + "' has an automatically generated value.");
        }
        // A name property of 0 leaves nameProp null, so the title is not written.
        if (classNameProp != 0)
        {
          nameProp = classNameProp;
        }
      }

      // Only a checkout made here is later checked in or undone; an existing checkout by this user
      // is left as it is.
      bool alreadyCheckedOut = objVersion.ObjectCheckedOutToThisUser;
      
      // Object info fetched above is replaced by the checked-out version.
      if (!alreadyCheckedOut)
      {
        // We need to temporarily check out the object for this to succeed        
        objVersion = this.LogicContext.Vault.ObjectOperations.CheckOut(objVer.ObjID);
      }

      try
      {
        // We need to re-aquire the fileVer within the checkO u t state, as the version number changes when we check out the object.
        foreach (CyviRelAPI.ObjectFile objFile in objVersion.Files)
        {
          // After checkout the file version number can differ, so fileVer is refreshed by matching
          // ID.
          if (objFile.FileVer.ID == fileVer.ID)
          {
            fileVer = objFile.FileVer;
            break;
          }
        }
        // The title is updated to the base name, without extension, before the file itself is
        // renamed.
        if (objVersion.SingleFile && nameProp.HasValue)
        {
          // Update the name property of the object
          var updatedValue = new PropertyValueClass();
          updatedValue.PropertyDef = nameProp.Value;
          updatedValue.TypedValue.SetValue(MFDataType.MFDatatypeText, baseFileName);
          this.LogicContext.Vault.ObjectPropertyOperations.SetProperty(objVersion.ObjVer, updatedValue);
        }
        // The rename result becomes the version that is checked in or returned.
        objVersion = this.LogicContext.Vault.ObjectFileOperations.RenameFile(objVersion.ObjVer, fileVer, baseFileName, fileExtension, true);

        // A checkout made here is ended by check-in, and the checked-in version is returned.
        if (!alreadyCheckedOut)
        {
          // Check the object back in
          return new ObjectVersion(this.LogicContext.Vault.ObjectOperations.CheckIn(objVersion.ObjVer));
        }
        else
        {
          return new ObjectVersion(objVersion);
        }
      }
      catch(Exception)
      {
        // On failure only a checkout made here is undone, then the original exception is rethrown.
        if (!alreadyCheckedOut)
        {
          // We need to cleanup the checkout that we did...
          this.LogicContext.Vault.ObjectOperations.UndoCheckout(objVersion.ObjVer);
        }
        throw;
      }
    }
    #endregion

    #region CREATE NEW OBJ
    [RestMethod(@"/objects/(type)", Method = "POST")]
    public ObjectVersion CreateObject(string typeID, ObjectCreationInfo creationInfo)
    {
      int typeIDInt;
      bool checkInFlag;
      try
      {
        // Parse failures of the type ID or the checkIn flag become an ArgumentException that
        // carries the original error.
        typeIDInt = int.Parse(typeID);
        // The checkIn parameter defaults to true, and bool.Parse accepts "True" and "false" in any
        // case.
        checkInFlag = bool.Parse(GetParameter("checkIn", "true"));
      }
      catch (FormatException e)
      {
        throw new ArgumentException("Could not parse arguments", e);
      }

      // A null file list becomes empty so the loops below need no null checks.
      if (creationInfo.Files == null)
      {
        creationInfo.Files = new List<UploadInfo>();
      }

      // An object that will be checked in needs every file uploaded, so each file needs a nonzero
      // upload ID.
      if (checkInFlag)
      {
        // If the object will be checked in, we need all the file files to be specified...
        foreach (UploadInfo uploadInfo in creationInfo.Files)
        {
          if (!uploadInfo.UploadID.HasValue || uploadInfo.UploadID.Value == 0)
          {
            throw new ArgumentException("All files must be present if the object is checked in");
          }
        }
      }

      // Empty file slots are added in a fixed order: request files first, then template files;
      // later steps depend on this order.
      CyviRelAPI.SourceObjectFiles sOfs = new SourceObjectFilesClass();

      foreach (UploadInfo uploadInfo in creationInfo.Files)
      {
        sOfs.AddEmptyFile(uploadInfo.Title, uploadInfo.Extension);
      }

      CyviRelAPI.ObjectVersion templateObject = null;

      // With a template, each of its files gets its own empty slot after the uploaded ones.
      if (creationInfo.TemplateForFiles != null)
      {
        templateObject = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(creationInfo.TemplateForFiles.toMFType(), false, false);
        foreach (CyviRelAPI.ObjectFile file in templateObject.Files)
        {
          sOfs.AddEmptyFile(file.Title, file.Extension);
        }
      }
      var propVals = new PropertyValuesClass();
      bool singleFile = false;

      // Exactly one file slot makes the object single-file by default.
      if (sOfs.Count == 1)
      {
        singleFile = true;
      }

      foreach (var propVal in creationInfo.PropertyValues)
      {
        // Values without a typed value are skipped entirely.
        if (propVal.TypedValue != null)
        {
          propVals.Add(-1, propVal.toMFType());
          if (propVal.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefSingleFileObject)
          {
            // An explicit single-file property overrides the default from the file count.
            singleFile = (bool)(propVal.TypedValue.Value);
          }
        }
      }

      // Update workflow
      if (creationInfo.Workflow != null)
      {
        // The workflow is added as a lookup property with version -1.
        CyviRelAPI.Lookup wLookup = new LookupClass();
        wLookup.Item = creationInfo.Workflow.Value;
        wLookup.Version = -1;

        TypedValue wTypValue = new TypedValueClass();
        wTypValue.SetValueToLookup(wLookup);

        CyviRelAPI.PropertyValue wPropValue = new PropertyValueClass();
        wPropValue.PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow;
        wPropValue.Value = wTypValue;
        propVals.Add(-1, wPropValue);
      }
      
      // A named ACL takes precedence over an explicit ACL in the request.
      CyviRelAPI.AccessControlList acl = null;
      if (creationInfo.NamedACL != null)
      {
        try
        {
          // The named ACL is fetched and its access control list is used.
          var nacl = this.LogicContext.Vault.NamedACLOperations.GetNamedACL(creationInfo.NamedACL.Value);
          acl = nacl.AccessControlList;
        }
        catch (Exception)
        {
          // Is allowed to fail if the compatibility mode is set
          if (!Utils.Helper.GARTANOCompatibility)
          {
            // When the named ACL fetch fails, the error is rethrown unless GARTANOCompatibility is
            // set; then acl stays null and the default applies.
            throw;
          }
        }
      }
      else if (creationInfo.ACL != null)
      {
        // Probably deprecated way of specifying the ACL
        acl = creationInfo.ACL.ToMFType();
      }

      CyviRelAPI.ObjectVersionAndProperties objVerAndVal;
      // With no ACL, the overload without an ACL argument is used.
      if (acl == null)
      {
        // The new object is created checked out, with empty file slots that are filled below.
        objVerAndVal = this.LogicContext.Vault.ObjectOperations.CreateNewObjectEx(typeIDInt, propVals, sOfs, singleFile, false);
      }
      else
      {
        objVerAndVal = this.LogicContext.Vault.ObjectOperations.CreateNewObjectEx(typeIDInt, propVals, sOfs, singleFile, false, acl);
      }
      // Every step after creation sits in a try, so a failure undoes the new object's checkout.
      try
      {
        // File indexes start at 1 and follow the order in which slots were added.
        int fileIndex = 1;
        // Update files:
        foreach (UploadInfo uploadInfo in creationInfo.Files)
        {
          // Files without an upload ID keep their empty slot, but the index still advances, so
          // later files stay aligned.
          if (uploadInfo.UploadID.HasValue && uploadInfo.UploadID.Value != 0)
          {
            // A committed upload needs its size; the error message names the file as title plus
            // extension.
            if (!uploadInfo.Size.HasValue)
            {
              string fileName = uploadInfo.Title;
              if (uploadInfo.Extension != "")
              {
                fileName = fileName + "." + uploadInfo.Extension;
              }
              throw new ArgumentException(string.Format("Size must be specified when committing uploads. File '{0}' does not have size specified.", fileName));
            }
            // The slot's file ID and version receive the uploaded content.
            FileVer uploadFileVer = objVerAndVal.VersionData.Files[fileIndex].FileVer;
            this.LogicContext.Vault.ObjectFileOperations.UploadFileCommit(uploadInfo.UploadID.Value, uploadFileVer.ID, uploadFileVer.Version, uploadInfo.Size.Value);
          }
          fileIndex++;
        }
        // Copy from the previous version...
        if(templateObject != null)
        {
          // Each template file is copied block by block into the next slot, continuing from the
          // same fileIndex.
          foreach (CyviRelAPI.ObjectFile file in templateObject.Files)
          {
            FileVer uploadFileVer = objVerAndVal.VersionData.Files[fileIndex].FileVer;
            // Blocks hold at most 8192 bytes; a 20000-byte file is copied as 8192, 8192 and 3616
            // bytes.
            int blockSize = 8192;
            long totalCopied = 0;

            // A new upload session receives the blocks read from the template file.
            int uploadID = this.LogicContext.Vault.ObjectFileOperations.UploadFileBlockBegin();
            CyviRelAPI.FileDownloadSession dsess = null;
            // A template checked out to this user with a file version above 1 is copied from the
            // previous file version.
            if (templateObject.ObjectCheckedOutToThisUser && file.Version > 1)
            {
              // Get previous version 
              // NOTE: A committed version can't be checked out by the same user who checked it in.
              dsess = this.LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_Begin(file.ID, file.Version - 1);
            }
            else
            {
              dsess = this.LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_Begin(file.ID, file.Version);
            }            
            // Copying stops once the running offset reaches the file size reported by the download
            // session.
            while (totalCopied < dsess.FileSize)
            {
              // The last block is shortened to what remains; the cast is safe because the value
              // never exceeds the block size.
              int currBlockSize = (int)Math.Min(blockSize, dsess.FileSize - totalCopied);
              this.LogicContext.Vault.ObjectFileOperations.UploadFileBlock(uploadID, currBlockSize, totalCopied, 
                this.LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(dsess.DownloadID, currBlockSize, totalCopied));
              totalCopied += currBlockSize;
            }
            // The full copied length is the size committed to the slot.
            this.LogicContext.Vault.ObjectFileOperations.UploadFileCommit(uploadID, uploadFileVer.ID, uploadFileVer.Version, totalCopied);
            fileIndex++;
          }
        }

        // Custom workflow state
        if (creationInfo.Workflow != null)
        {
          // After creation the state lookup is set to PSEUDOVALUE_FIRSTSTATE and written back.
          var objWfState = this.LogicContext.Vault.ObjectPropertyOperations.GetWorkflowState(objVerAndVal.ObjVer, false);
          objWfState.State.TypedValue.SetValue(MFDataType.MFDatatypeLookup, PSEUDOVALUE_FIRSTSTATE);
          objVerAndVal = this.LogicContext.Vault.ObjectPropertyOperations.SetWorkflowState(objVerAndVal.ObjVer, objWfState);
        }

        // With checkIn the checked-in version is returned; otherwise the object stays checked out.
        if (checkInFlag)
        {
          return new ObjectVersion(this.LogicContext.Vault.ObjectOperations.CheckIn(objVerAndVal.ObjVer));
        }
        else
        {
          return new ObjectVersion(objVerAndVal.VersionData);
        }
      }
      catch
      {
        // Undo of the creation checkout runs before the original exception is rethrown.
        this.LogicContext.Vault.ObjectOperations.UndoCheckout(objVerAndVal.ObjVer);
        throw;
      }
    }
    #endregion

    #region Version comments

    [RestMethod(@"/objects/(type)/(objectid)/(version)/comments")]
    public List<VersionComment> GetVersionCommentHistory(string typeID, string objectID, string version)
    {
      // Lists every version comment of the object as web structs, in the order the vault returned.
      VersionComments comments = this.LogicContext.Vault.ObjectPropertyOperations.GetVersionCommentHistory(Parser.GetObjVer(typeID, objectID, version));
      List<VersionComment> commentsList = new List<VersionComment>();
      foreach (CyviRelAPI.VersionComment comment in comments)
      {
        commentsList.Add(new VersionComment(comment));
      }
      return commentsList;
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/comments", Method = "PUT")]
    public ExtendedObjectVersion SetVersionComment(string typeID, string objectID, string version, PrimitiveType<string> comment)
    {
      var objVer = Parser.GetObjVer(typeID, objectID, version);
      // The comment is written as multi-line text into the built-in version comment property.
      CyviRelAPI.PropertyValue propVal = new PropertyValueClass();
      propVal.PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment;
      propVal.TypedValue.SetValue(MFDataType.MFDatatypeMultiLineText, comment.Value);
      // SetVersionComment returns the updated version and properties, used for the response.
      var objectVersionAndProperties = this.LogicContext.Vault.ObjectPropertyOperations.SetVersionComment(objVer, propVal);

      return ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
        objectVersionAndProperties,
        GetParameter("include", ""),
        this.LogicContext);
    }
    #endregion

    #region Workflow

    [RestMethod(@"/objects/(int:fromStateID)/(int:toStateID)/getstatetransitionsettings")]
    public StateTransitionSettings GetStateTransitionSignatureSettings(string fromStateID, string toStateID)
    {
      // The signing type reported is the current session's authentication type as text.
      string signType = this.LogicContext.VaultAuthenticationToken.GetMFAuthType().ToString();
      // Non-numeric state IDs throw FormatException from int.Parse.
      int stateFromID = int.Parse(fromStateID);
      int stateToID = int.Parse(toStateID);
      // Meaning and reason both come from the settings for the from-to state transition.
      string signMeaning = this.LogicContext.Vault.WorkflowOperations.GetStateTransitionSignatureSettings(stateFromID, stateToID).Meaning;
      string reason = this.LogicContext.Vault.WorkflowOperations.GetStateTransitionSignatureSettings(stateFromID, stateToID).Reason;
      return new StateTransitionSettings(signMeaning, reason, signType);
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/workflowstate")]
    public ObjectWorkflowState GetWorkflowState(string typeID, string objectID, string version)
    {
      // Reads the workflow and state of the given version.
      var wfState = LogicContext.Vault.ObjectPropertyOperations.GetWorkflowState(Parser.GetObjVer(typeID, objectID, version), false);

      return new ObjectWorkflowState(wfState);
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/workflowstate/transitions")]
    public WorkflowState[] GetWorkflowStateTransitions(string typeID, string objectID, string version)
    {
      // Lists the states reachable from the object's current state in its workflow.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      var wfState = LogicContext.Vault.ObjectPropertyOperations.GetWorkflowState(Parser.GetObjVer(typeID, objectID, version), false);

      // An object without a workflow has no transitions, so the request fails.
      if (wfState.Workflow.TypedValue.IsNULL())
        throw new InvalidOperationException("The object has no workflow");

      // The reachable states depend on the workflow, the current state value and the object
      // version.
      CyviRelAPI.States states = LogicContext.Vault.WorkflowOperations.GetWorkflowStatesEx(
        wfState.Workflow.Value.GetLookupID(),
        wfState.State.TypedValue,
        objVer);

      return WorkflowState.ParseCollection(states);
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/workflowstate", Method = "PUT")]
    [RestMethod(@"/objects/(type)/(objectid)/(version)/setworkflowstate", Method = "PUT", Deprecated = true)]
    public ExtendedObjectVersion SetWorkflowState(string typeId, string objectId, string version, ExtendedObjectWorkflowState workflowState)
    {
      // Sets workflow, state and version comment, and optionally signs the transition with
      // separate credentials.
      ObjVer objVer = Parser.GetObjVer(typeId, objectId, version);

      // A Workflow property in the request overrides WorkflowID; a property without a value clears
      // the workflow.
      int? actualWorkflowID = workflowState.WorkflowID;
      if(workflowState.Workflow != null)
      {
        actualWorkflowID = !workflowState.Workflow.TypedValue.HasValue ? null : (int?)workflowState.Workflow.TypedValue.Lookup.Item;
      }
      // State follows the same rule: the State property, when present, overrides StateID.
      int? actualStateID = workflowState.StateID;
      if (workflowState.State != null)
      {
        actualStateID = !workflowState.State.TypedValue.HasValue ? null : (int?)workflowState.State.TypedValue.Lookup.Item;
      }

      CyviRelAPI.ObjectVersionWorkflowState objectWorkflowState = new ObjectVersionWorkflowStateClass();

      int workflowPropID = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow;
      int statePropID = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefState;
      int commentPropID = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment;

      // A missing workflow ID is written as a null lookup, which clears the workflow.
      objectWorkflowState.Workflow.PropertyDef = workflowPropID;
      if (actualWorkflowID.HasValue)
      {
        objectWorkflowState.Workflow.TypedValue.SetValue(MFDataType.MFDatatypeLookup, actualWorkflowID.Value);
      } else
      {
        objectWorkflowState.Workflow.TypedValue.SetValueToNULL(MFDataType.MFDatatypeLookup);
      }
      // A missing state ID is likewise written as a null lookup.
      objectWorkflowState.State.PropertyDef = statePropID;
      if (actualStateID.HasValue)
      {
        objectWorkflowState.State.TypedValue.SetValue(MFDataType.MFDatatypeLookup, actualStateID.Value);
      } else
      {
        objectWorkflowState.State.TypedValue.SetValueToNULL(MFDataType.MFDatatypeLookup);
      }
      objectWorkflowState.VersionComment.PropertyDef = commentPropID;
      // The comment is always set on the state object, even when empty.
      objectWorkflowState.VersionComment.TypedValue.SetValue(MFDataType.MFDatatypeMultiLineText, workflowState.VersionComment);
      // The latest stored properties are the baseline for detecting a change.
      var ovAP = LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objVer.ObjID, true, false);
      bool changed = false;
      try
      {
        var wfExisting = ovAP.Properties.SearchForProperty(workflowPropID);
        int actualWorkflowIDCurr = wfExisting.TypedValue.GetValueAsLookup().Item;
        // A change is a different workflow ID or a request with no workflow; stored 3 and
        // requested 3 gives no change, requested null gives a change.
        changed = actualWorkflowID != actualWorkflowIDCurr || !actualWorkflowID.HasValue;
      }
      catch (Exception)
      {
        // When the stored workflow cannot be read, only a non-null request counts as a change.
        if(! objectWorkflowState.Workflow.Value.IsNULL())
        {
          changed = true;
        }
      }
      bool changedState = false;
      try
      {
        var wfExisting = ovAP.Properties.SearchForProperty(statePropID);
        int actualStateIDCurr = wfExisting.TypedValue.GetValueAsLookup().Item;
        // The state is compared the same way as the workflow.
        changedState = actualStateID != actualStateIDCurr || !actualStateID.HasValue;
      }
      catch (Exception)
      {
        if (!objectWorkflowState.State.Value.IsNULL())
        {
          changedState = true;
        }
      }
      // With no comment and no change, nothing is written and the latest stored data is returned.
      if (!string.IsNullOrEmpty(workflowState.VersionComment) || changed || changedState)
      {
        CyviRelAPI.CyviRelServerApplication serverApp = new CyviRelServerApplicationClass();
        CyviRelAPI.Vault signingVault = null;
        // Credentials in the request sign the transition with a second login.
        if (workflowState.Authentication != null)
        {
          // The state transition is signed with the given credentials
          MFAuthType authType = LogicContext.VaultAuthenticationToken.GetMFAuthType();
          // A session using the logged-on Windows user switches to specific Windows user, since
          // explicit credentials are given.
          if (authType == MFAuthType.MFAuthTypeLoggedOnWindowsUser)
          {
            authType = MFAuthType.MFAuthTypeSpecificWindowsUser;
          }
          // The connection uses the current server settings and the client computer name of this
          // session.
          MFServerConnection connection = serverApp.Connect(
            authType,
            workflowState.Authentication.Username,
            workflowState.Authentication.Password,
            workflowState.Authentication.Domain,
            LogicContext.Options.ProtocolSequence,
            LogicContext.Options.Server,
            LogicContext.Options.Endpoint,
            LogicContext.AuthenticationToken.ComputerName,
            true);
          // Only an authenticated connection continues; any other result fails the request.
          if (connection == MFServerConnection.MFServerConnectionAuthenticated)
          {
            // The signer logs in to the same vault, found by its GUID.
            signingVault = serverApp.LogInAsUserToVault(
              LogicContext.GUID,
              null,
              authType,
              workflowState.Authentication.Username,
              workflowState.Authentication.Password,
              workflowState.Authentication.Domain);
          }
          else
          {
            throw new AuthenticationFailedException();
          }
          // The transition is written through the current session and signed with the signer's
          // vault.
          ovAP = LogicContext.Vault.ObjectPropertyOperations.SetWorkflowStateEx(objVer, objectWorkflowState, signingVault);
        }
        else
        {
          ovAP = LogicContext.Vault.ObjectPropertyOperations.SetWorkflowState(objVer, objectWorkflowState);
        }
        // The signer's vault is logged out after the write.
        if (signingVault != null)
        {
          signingVault.LogOutSilent();
        }
      }
      return ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
        ovAP,
        GetParameter("include", ""),
        this.LogicContext);
    }
    #endregion

    #region Favorites^
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/addtofavorites", Method = "PUT")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/addtofavorites", Method = "PUT")]
    public ObjectVersionAndProperties AddToFavorites(string typeID, string objectID, string version)
    {
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // Favorites are kept per object, so only the ObjID of the route is used.
      return new ObjectVersionAndProperties(this.LogicContext.Vault.ObjectOperations.AddFavorite(objVer.ObjID));
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/removefromfavorites", Method = "PUT")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/removefromfavorites", Method = "PUT")]
    public ObjectVersionAndProperties RemoveFromFavorites(string typeID, string objectID, string version)
    {
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // Removing a favorite also uses the ObjID alone.
      return new ObjectVersionAndProperties(this.LogicContext.Vault.ObjectOperations.RemoveFavorite(objVer.ObjID));
    }
    #endregion
    #region Object access

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/notifyObjectAccess", Method = "PUT")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/notifyObjectAccess", Method = "PUT")]
    public ObjectVersionAndProperties NotifyObjectAccess(string typeID, string objectID, string version)
    {
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // The access notice is sent for the object as a whole, not for a version.
      return new ObjectVersionAndProperties(this.LogicContext.Vault.ObjectOperations.NotifyObjectAccess(objVer.ObjID));
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(int:version)/nacl")]
    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(latest)/nacl")]
    public NamedACL GetNACL(string typeID, string objectID, string version)
    {
      // Resolves the object's permissions into a named ACL, falling back to the custom ACL itself.
      var permissions = this.LogicContext.Vault.ObjectOperations.GetObjectPermissions(Parser.GetObjVer(typeID, objectID, version));

      CyviRelAPI.NamedACL namedACL = null;

      // Custom permissions may still link to a named ACL through their custom component.
      if (permissions.CustomACL)
      {
        if (permissions.AccessControlList.CustomComponent != null && permissions.AccessControlList.CustomComponent.HasNamedACLLink)
        {
          try
          {
            int id = permissions.AccessControlList.CustomComponent.NamedACLLink;
            // A failed fetch of the linked ACL is swallowed, and the custom ACL is returned
            // instead.
            namedACL = LogicContext.Vault.NamedACLOperations.GetNamedACL(id);
          }
          catch (Exception)
          {

          }
        }
        if (namedACL != null)
        {
          return new NamedACL(namedACL);
        }
        else
        {
          return new NamedACL(permissions.AccessControlList);
        }
      }
      // Without custom permissions, the object's own named ACL is returned.
      return new NamedACL(permissions.NamedACL);
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(latest)/aclist")]
    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(int:version)/aclist")]
    public AccessControlList GetAccessControlList(string typeID, string objectID, string version)
    {
      var permissions = this.LogicContext.Vault.ObjectOperations.GetObjectPermissions(Parser.GetObjVer(typeID, objectID, version));
      // Returns the object's access control list, adding the linked named ACL name when it can be
      // read.
      var aclist = new AccessControlList(permissions.AccessControlList);

      if (aclist.CustomComponent.HasNamedACLLink)
      {
        int id = permissions.AccessControlList.CustomComponent.NamedACLLink;
        
        try
        {
          CyviRelAPI.NamedACL namedACL = LogicContext.Vault.NamedACLOperations.GetNamedACL(id);
          // If the fetch fails, the name is left as the constructor set it.
          aclist.CustomComponent.NamedACLName = namedACL.Name;
        } catch (Exception)
        {
        }
      }

      return aclist;
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objectID)/(int:version)/acl")]
    public List<AccessControlEntry> GetACL(string typeID, string objectID, string version)
    {
      // Returns only the entries of the custom component of the ACL that GetNACL resolves.
      var nacl = this.GetNACL(typeID, objectID, version);
      return nacl.AccessControlList.CustomComponent.AccessControlEntries;
    }
    [RestMethod(@"/getvaluelistdefaultacl/(:id)")]
    public NamedACL GetValueListDefaultACL(string id)
    {
      int idInt = 0;
      CyviRelAPI.ObjType vl = null;
      // A non-numeric ID is rejected with an ArgumentException.
      if (int.TryParse(id, out idInt))
      {
        vl = this.LogicContext.Vault.ValueListOperations.GetValueList(idInt);
      }
      else
      {
        throw new ArgumentException();
      }


      NamedACL retval = null;
      CyviRelAPI.NamedACL dacl = null;
      int namedACLLink;

      CyviRelAPI.ObjectClass oClass = null;
      CyviRelAPI.AccessControlList acl = null;
      if (vl != null)
      {
        // IDs 10 and 15 first try the object ACL of a fixed class, -100 and 100 respectively.
        switch (idInt)
        {
          case 10:
            oClass = this.LogicContext.Vault.ClassOperations.GetObjectClass(-100);
            break;
          case 15:
            oClass = this.LogicContext.Vault.ClassOperations.GetObjectClass(100);
            break;
        }

        if (oClass != null)
        {
          acl = oClass.ACLForObjects;


          // A class ACL linked to a named ACL returns that named ACL.
          if (acl != null && acl.CustomComponent != null && acl.CustomComponent.HasNamedACLLink)
          {
            namedACLLink = acl.CustomComponent.NamedACLLink;

            dacl = this.LogicContext.Vault.NamedACLOperations.GetNamedACL(namedACLLink);
            retval = new NamedACL(dacl);
          }

        }

        // The ACL is reset so the second step starts from the value list alone.
        acl = null;
        if (idInt == 10 || idInt == 15)
        {
          // For IDs 10 and 15 the value list's default ACL is used only when the class step found
          // nothing.
          if (retval == null) // Fallback to value-list lever default ACL. This is not relevant if the class ACL was found.
          {
            acl = vl.DefaultAccessControlList;
          }
        } 
        else
        {
          // Any other value list uses its own access control list.
          acl = vl.AccessControlList;
        }

        // A named link is resolved to its named ACL; otherwise the plain ACL is wrapped.
        if (acl != null && acl.CustomComponent != null && acl.CustomComponent.HasNamedACLLink)
        {
          namedACLLink = acl.CustomComponent.NamedACLLink;

          dacl = this.LogicContext.Vault.NamedACLOperations.GetNamedACL(namedACLLink);
          retval = new NamedACL(dacl);
        }
        else if(acl != null)
        {
          retval = new NamedACL(acl);
        }
      }

      // Stays null when neither step found an ACL.
      return retval;
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/(bool:changeAllVersions)/nacl", Method = "PUT")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/(changeAllVersions)/nacl", Method = "PUT")]
    public ObjectVersion SetNACL(string typeID, string objectID, string version, string changeAllVersions, NamedACL nacl)
    {
      // Changes the object's permissions to a named ACL or an explicit ACL, and skips the write
      // when nothing would change.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      bool somethingChanged = true;
      CyviRelAPI.ObjectVersion oVersion = null;
      var objOperations = this.LogicContext.Vault.ObjectOperations;
      var perms = objOperations.GetObjectPermissions(objVer);
      CyviRelAPI.AccessControlList existingAcl = new CyviRelAPI.AccessControlListClass();
      // The request's ACL is converted for comparison with the current one.
      existingAcl = nacl.AccessControlList.ToMFType();

      // An automatic component, an empty name or an ACL equal to the current one returns current
      // info without a write.
      if (nacl.HasAutomaticComponent || string.IsNullOrEmpty(nacl.Name) || perms.AccessControlList.EqualTo(existingAcl))
      {
        somethingChanged = false;
        oVersion = objOperations.GetObjectInfo(objVer, false, false);
        // The item is completely the same already, so no work here.
      }
      if (somethingChanged)
      {
        // Any name other than "Custom" applies the named ACL by ID; "Custom" applies the explicit
        // list.
        if (nacl.Name != "Custom" && nacl.Name != null)
        {
          // changeAllVersions is parsed with Convert.ToBoolean, which accepts "true" or "false"
          // and throws on other text.
          oVersion = objOperations.ChangePermissionsToNamedACL(objVer, nacl.ID, Convert.ToBoolean(changeAllVersions));
        }
        else
        {
          oVersion = objOperations.ChangePermissionsToACL(objVer, nacl.AccessControlList.ToMFType(), Convert.ToBoolean(changeAllVersions));
        }
      }
      return new ObjectVersion(oVersion);
    }
    #endregion

    #region START: Preview and thumbnails
    [RestMethod(@"/objects/(type)/(objectid)/(version)/preview", RawOutput = true)]
    public void GetObjectPreview(string typeID, string objectID, string versionID)
    {
      // force=true or force=size turns every failure into an empty image instead of a not-found
      // error.
      string forceParameter = this.GetParameter("force", "false").ToLower();
      bool forceNoFail = forceParameter == "true" || forceParameter == "size";
      try
      {
        var objVer = Parser.GetObjVer(typeID, objectID, versionID, true);
        // Version -1 means latest, which picks the latest-info lookup.
        var objInfo = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, objVer.Version == -1, false);

        if (objInfo.SingleFile)
        {
          this.GetObjectFilePreview(objVer, objInfo.Files[1].FileVer); // Single file objects always have '1'
        }
        else if (forceNoFail)
        {
          this.GetEmptyPreview();
        }
        else
        {
          // A multi-file object without force raises not-found, which the catch below wraps again.
          throw new NotFoundException("Preview not found");
        }
      }
      catch(System.Exception e)
      {
        // Any exception, including the one above, ends in an empty preview or a wrapped not-found
        // error.
        if (forceNoFail)
        {
          this.GetEmptyPreview();
        }
        else
        {
          throw new NotFoundException("Preview not found", e);
        }
      }
           
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/files/(file)/preview", RawOutput = true)]
    [RestMethod(@"/objects/(int:TypeID)/(id:objectID)/(ver:version)/files/(int:fileID)/thumbnail", RawOutput = true, Deprecated = true)]
    public void GetFileThumbnail(string typeID, string objectID, string version, string fileID)
    {
      string forceParameter = this.GetParameter("force", "false").ToLower();
      // Only force=true avoids failure here; "size" is not accepted in this handler.
      bool forceNoFail = forceParameter == "true";
      try
      {
        // A fresh IDParser bound to this context parses the IDs for this request.
        var idParser = new IDParser(this.LogicContext);
        int fileIDInt = idParser.ParseInteger(fileID, "File ID");

        var objVer = idParser.GetObjVer(typeID, objectID, version, true);
        var objInfo = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, objVer.Version == -1, false);

        CyviRelAPI.FileVer fileVer = null;
        // The file is looked up by ID on the resolved version; if several match, the last one
        // wins.
        foreach (CyviRelAPI.ObjectFile objFile in objInfo.Files)
        {
          if (objFile.ID == fileIDInt)
          {
            fileVer = objFile.FileVer;
          }
        }

        // A missing file leaves fileVer null; the resulting exception goes to the catch below.
        var fVer = Parser.GetFileVer(fileID, fileVer.Version.ToString());
        
        GetObjectFilePreview(objVer, fVer);
      }
      catch(System.Exception e)
      {
        if (forceNoFail)
        {
          GetEmptyPreview();
        }
        else
        {
          throw new NotFoundException("Preview not found", e);
        }
      }
    }


    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(latest)/files/(int:fileID)/(int:fileVersion)/preview", RawOutput = true, Extension = @"GARTANO")]
    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(int:version)/files/(int:fileID)/(int:fileVersion)/preview", RawOutput = true, Extension = @"GARTANO")]
    public void GetObjectFileThumbnail(string typeID, string objectID, string version, string fileID, string fileVersion)
    {
      // As in GetObjectPreview, force=true or force=size returns an empty image on failure.
      string forceParameter = this.GetParameter("force", "false").ToLower();
      bool forceNoFail = forceParameter == "true" || forceParameter == "size";
      try
      {
        // The file version comes straight from the route, so no object info is read first.
        ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
        CyviRelAPI.FileVer fVer = Parser.GetFileVer(fileID, fileVersion);

        GetObjectFilePreview(objVer, fVer);
      }
      catch(System.Exception e)
      {
        if (forceNoFail)
        {
          GetEmptyPreview();
        }
        else
        {
          throw new NotFoundException("Preview not found", e);
        }
      }
    }

    [RestMethod(@"/objects/(int:typeID)/(int:objID)/(:version)/files/(int:fileID)/(int:fileVer)/thumbnail", RawOutput = true)]
    public void GetThumbnailForFile(string typeID, string objectID, string version, string fileId, string fileVersion)
    {
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      CyviRelAPI.FileVer fVer = Parser.GetFileVer(fileId, fileVersion);

      // Thumbnails from this route are always 96 by 96, with icons allowed.
      int fWidth = 96;
      int fHeight = 96;

      byte[] thumb = (byte[])this.LogicContext.Vault.ObjectOperations.GetThumbnailAsBytes(objVer, fVer, fWidth, fHeight, true);
      // A null result becomes a not-found error; otherwise the PNG bytes go to the response.
      if (thumb != null)
      {
        HttpContext.Response.OutputStream.Write(thumb, 0, thumb.Length);
        HttpContext.Response.ContentType = "image/png";
      }
      else
      {
        throw new NotFoundException("Thumbnail not found");
      }
    }
    #endregion
    #region START: View related (ex ViewsHandler)

    [RestMethod(@"/objects/getCheckedoutCount", CaseSensitiveParameters = true)]
    public PrimitiveType<Int32> GetCheckoutObjectsCount()
    {
      // Counts objects checked out to this user by running one status search as a folder listing.
      var conditions = new SearchConditions();
      var condition = new SearchCondition();
      condition.ConditionType = MFConditionType.MFConditionTypeEqual;
      condition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeCheckedOut, null);
      // The checked-out status is compared with the multi-select lookup value -100.
      condition.TypedValue.SetValue(MFDataType.MFDatatypeMultiSelectLookup, -100);
      conditions.Add(-1, condition);
      var searchDef = new SearchDef();
      searchDef.Conditions = conditions;
      var folderDef = new FolderDef();
      folderDef.SetSearchDef(searchDef);
      // The search folder is appended to the root folder definitions built from "/".
      var folderDefs = FolderDefConverter.ToFolderDefs("/");
      folderDefs.Add(-1, folderDef);
      // The folder contents are read once and then filtered on this server.
      var results = this.LogicContext.Vault.ViewOperations.GetFolderContents(folderDefs);

      // Get the total count by returning everything...
      string viewName;
      ExpressionEx filterExpression;
      string sortingsAndGroupings = string.Empty;

      // Extract the view parameters from the path
      FolderDefConverter.ExtractViewParametersFromFolderPath(this.LogicContext, folderDefs, out viewName, out filterExpression, out sortingsAndGroupings);


      // At most 2000 items are parsed, so the count never goes above 2000.
      int filterLimit = 2000;
      var convertedOvs = CyviRel.Web.Service.Structs.FolderContentItem.ParseCollection(results, filterExpression, filterLimit);
      int count = 0;
      for (int i = 0; i < convertedOvs.Length; i++)
      {
        // Only items checked out to this user are counted.
        if (convertedOvs[i].ObjectVersion.ObjectCheckedOutToThisUser)
        {
          count++;
        }
      }
      return count;
    }
    #endregion

    #region START : DeletedState
    [RestMethod(@"/objects/(type)/(objectid)/deleted", Method = "GET")]
    public PrimitiveType<bool> GetDeletedState(string typeID, string objectID)
    {
      // The deleted flag always comes from the latest version.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, "latest", true);
      CyviRelAPI.ObjectVersion ov = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, true, false);
      return ov.Deleted;
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/title", Method = "GET")]
    public string GetObjectName(string typeID, string objectID, string version)
    {
      // The trailing true accepts the latest marker; version -1 then selects the latest info.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version, true);
      var oVersion = this.LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, objVer.Version == -1, false);
      return oVersion.Title;
    }
    #endregion
    #region START : MergeProps
    [RestMethod(@"/objects/(type)/(objectid)/(version)/properties", Method = "POST")]
    public ExtendedObjectVersion MergeProperties(string typeID, string objectID, string version, PropertyValue[] propertyValues)
    {
      // Writes only the given property values on the version, leaving others as they are.
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      CyviRelAPI.PropertyValues props = CyviRel.Web.Service.Structs.PropertyValue.ParseProperties(propertyValues);
      // Unlike the PUT path, which calls SetAllProperties, this passes just the values in the
      // request to SetProperties.
      var objectVersionAndProperties = this.LogicContext.Vault.ObjectPropertyOperations.SetProperties(objVer, props);
      
      return ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
        objectVersionAndProperties,
        GetParameter("include", ""),
        this.LogicContext);

    }
    #endregion
    #region START : SinglePropHandler
    [RestMethod(@"/objects/(type)/(objectid)/(version)/properties/(id)", Method = "GET")]
    public PropertyValue GetSinglePropertyValue(string typeID, string objectID, string version, string propertyDef)
    {
      // A non-numeric property ID raises a parse error that names "Property ID".
      var val = this.LogicContext.Vault.ObjectPropertyOperations.GetProperty(Parser.GetObjVer(typeID, objectID, version), Parser.ParseInteger(propertyDef, "Property ID"));
      return new PropertyValue(val);
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/properties/(id)", Method = "PUT")]
    public ExtendedObjectVersion SetSinglePropertyValue(string typeID, string objectID, string version, string propertyDef, PropertyValue singlePropertyValue)
    {
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // One converted property value is written to the given version.
      var objectVersionAndProperties = this.LogicContext.Vault.ObjectPropertyOperations.SetProperty(objVer, singlePropertyValue.toMFType());

      // The response contains the value only, so we need to fill in the rest too.
      // Ensude that one can use the returned value instead of fetching again.

      return ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
        objectVersionAndProperties,
        GetParameter("include", ""),
        this.LogicContext);
    }

    [RestMethod(@"/objects/(type)/(objectid)/(version)/properties/(id)", Method = "DELETE")]
    public ExtendedObjectVersion DeletePropertyValue(string typeID, string objectID, string version, string propertyDef)
    {
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      // A non-numeric ID raises an error that names "propertyDef".
      int propDefInt = Parser.ParseInteger(propertyDef, "propertyDef");
      // The property is removed from the version, and the result feeds the response.
      var objectVersionAndProperties = this.LogicContext.Vault.ObjectPropertyOperations.RemoveProperty(objVer, propDefInt);
      
      return ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(
        objectVersionAndProperties,
        GetParameter("include", ""),
        this.LogicContext);
    }
    #endregion
    #region START: Inneriit

    [RestMethod(@"/objects/(int:typeID)/(id:objID)/checkedouttome", Method = "PUT")]
    public ObjectVersion CheckedInCheckedOut(string typeID, string objectID, PrimitiveType<bool> forceAction)
    {
      // The IDs are parsed first so malformed IDs fail before the try, without the "Operation
      // Failed" wrapper.
      Parser.GetObjID(typeID, objectID);
      try
      {
        CyviRelAPI.ObjectVersion ov = LogicContext.Vault.ObjectOperations.GetObjectInfo(Parser.GetObjVer(typeID, objectID, "latest", true), true, false);
        ObjectVersion obv = new ObjectVersion(ov);
        // With forceAction the state toggles: checked out to this user becomes checked in, and not
        // checked out becomes checked out.
        if (forceAction)
        {
          // An object checked out by another user is returned unchanged.
          if (obv.ObjectCheckedOut)
          {
            if (obv.ObjectCheckedOutToThisUser)
            {
              // Check in
              obv = this.CheckIn(typeID, objectID, "latest");
            }
          }
          else
          {
            // Check out
            obv = this.CheckOut(typeID, objectID);
          }
        }
        // Without forceAction the current latest version is returned with no change.
        return obv;
      }
      catch (Exception e)
      {
        // Any failure is wrapped in a general exception that keeps the original as its inner
        // exception.
        throw new Exception("Operation Failed", e);
      }
    }
    [RestMethod(@"/objects/(type)/(objectid)/(version)", Method = "DELETE")]
    [RestMethod(@"/objects/(type)/(objectid)/(version)/checkedout", Method = "DELETE", Deprecated = true, Extension= @"GARTANO")]
    public Union<ObjectVersion, HttpStatus> UndoCheckout(string typeID, string objectID, string version)
    {
      // allVersions=true destroys the whole object instead of undoing a checkout.
      var allVersions = Parser.ParseBoolean(GetParameter("allVersions", "false"), "allVersions");
      var force = Parser.ParseBoolean(GetParameter("force", "false"), "force");
      ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
      if (allVersions)
      {        
        // The object is destroyed by ObjID across all versions, and HTTP status 204 is returned.
        LogicContext.Vault.ObjectOperations.DestroyObject(objVer.ObjID, true, -1);
        return new Union<ObjectVersion, HttpStatus>(new HttpStatus(204));
      }
      // force=true forcibly undoes another user's checkout; otherwise a normal undo is done.
      CyviRelAPI.ObjectVersion oVersion = force ?
        this.LogicContext.Vault.ObjectOperations.ForceUndoCheckout(objVer) :
        this.LogicContext.Vault.ObjectOperations.UndoCheckout(objVer);
      // A null vault result becomes a null response.
      if (oVersion == null)
      {
        return null;
      }
      return new Union<ObjectVersion, HttpStatus>(new ObjectVersion(oVersion));
    }
    #endregion

    [RestMethod(@"/objects/properties;(*objects)", Method = "GET")]
    public PropertyValue[][] GetPropertiesOfMultipleObjects(string objects)
    {
      // Objects are separated by ';' and each is "type/id" or "type/id/version"; "0/12/3;0/15"
      // gives (0,12,3) and (0,15,"").
      var objectGroups = objects.Split(';');

      // The query is lazy, so parse errors surface while the loop below runs.
      var objvers =
        from objectGroup in objectGroups
        let objectParts = objectGroup.Split('/')
        select Parser.GetObjVer(objectParts[0], objectParts[1], objectParts.Length > 2 ? objectParts[2] : "");

      // The parsed versions are appended in order and passed to the shared private overload.
      ObjVers objverContainer = new ObjVersClass();
      foreach (var objVer in objvers)
      {
        objverContainer.Add(-1, objVer);
      }
      return GetPropertiesOfMultipleObjects(objverContainer);
    }

    [RestMethod(@"/objects/(type)/(objectid)/history")]
    public ObjectVersion[] GetHistoryVersions(string typeID, string objectID)
    {
      var objID = Parser.GetObjID(typeID, objectID);
      // All versions of the object come back as a plain array, with no folder wrapping.
      var oVersions = this.LogicContext.Vault.ObjectOperations.GetHistory(objID);
      var objVersions = Structs.ObjectVersion.ParseVersions(oVersions);
      return objVersions.ToArray();
    }
    #region OBJ FILES


    protected void GetObjectFilePreview(ObjVer objVer, CyviRelAPI.FileVer fileVer)
    {
      // An explicit width or height wins over size, which defaults to 32; size=64 with width=100
      // gives 100 by 64.
      string widthRequest = this.GetParameter("width", "");
      string heightRequest = this.GetParameter("height", "");
      string sizeRequest = this.GetParameter("size", "32");

      int width = Parser.ParseInteger((widthRequest != "") ? widthRequest : sizeRequest, "width");
      int height = Parser.ParseInteger((heightRequest != "") ? heightRequest : sizeRequest, "height");

      // Icons are allowed as previews only when allowIcon is exactly "true", in any case.
      string allowIconRequest = this.GetParameter("allowIcon", "false").ToLower();
      bool allowIcon = allowIconRequest == "true";

      // The thumbnail comes back as an object and is cast to a byte array.
      object previewObject = this.LogicContext.Vault.ObjectOperations.GetThumbnailAsBytes(objVer, fileVer, width, height, allowIcon);
      byte[] preview = (byte[])previewObject;

      // The bytes are written before the content type is set.
      this.HttpContext.Response.BinaryWrite(preview);
      this.HttpContext.Response.ContentType = "image/png";
    }

    protected void GetEmptyPreview()
    {
      // force=size produces an image of the requested size; any other value gives 1 by 1.
      string forceParameter = this.GetParameter("force", "false").ToLower();
      bool forceGenerate = forceParameter == "size";
      Int32 width;
      Int32 height;
      if (forceGenerate)
      {
        string widthRequest = this.GetParameter("width", "");
        string heightRequest = this.GetParameter("height", "");
        string sizeRequest = this.GetParameter("size", "32");

        // The size rules match GetObjectFilePreview, so forced empty previews have the same size
        // as real ones.
        width = Parser.ParseInteger((widthRequest != "") ? widthRequest : sizeRequest, "width");
        height = Parser.ParseInteger((heightRequest != "") ? heightRequest : sizeRequest, "height");
      }
      else
      {
        width = 1;
        height = 1;
      }

      // The bitmap is cleared to transparent so the placeholder shows nothing.
      Bitmap bmp = new Bitmap(width, height);
      using (Graphics g = Graphics.FromImage(bmp))
      {
        g.Clear(Color.Transparent);
      }

      byte[] bmpBytes;
      using (MemoryStream ms = new MemoryStream())
      {
        // The image is encoded as PNG in memory before it is written.
        bmp.Save(ms, ImageFormat.Png) ;
        bmpBytes = ms.GetBuffer();
      }
      this.HttpContext.Response.BinaryWrite(bmpBytes);
      this.HttpContext.Response.ContentType = "image/png";

    }

    protected CyviRelAPI.ObjectVersionAndProperties GetObjectVersionAndProperties(string typeIDParam, string objectIDParam, string versionParam)
    {
      // The trailing true accepts the latest marker, which becomes version -1.
      var objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam, true); ;

      CyviRelAPI.ObjectVersionAndProperties objVerAndVal = null;

      // Latest is read with the latest-version call; any other version is read exactly.
      if (objVer.Version == -1)
      {
        var objID = objVer.ObjID;
        objVerAndVal = this.LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objID, true, false);
      }
      else
      {
        objVerAndVal = this.LogicContext.Vault.ObjectOperations.GetObjectVersionAndProperties(objVer, false);
      }

      return objVerAndVal;
    }
    #endregion

  }
}
