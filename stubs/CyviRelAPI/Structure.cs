// Stands in for the vault server's API (in production a COM library that talks to the server).
// The vault's structure as callers see it: object types, classes, property definitions,
// value list items, workflows and states, access control lists, views, search conditions
// and folder contents.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    // ---- object types, classes, property definitions ----
    public partial class ObjType
    {
        public int ID { get; set; }
        public string NameSingular { get; set; } = "";
        public string NamePlural { get; set; } = "";
        public bool RealObjectType { get; set; }
        public bool Hierarchical { get; set; }
        public bool HasOwnerType { get; set; }
        public int OwnerType { get; set; }
        public int OwnerPropertyDef { get; set; }
        public int DefaultPropertyDef { get; set; }
        public bool External { get; set; }
        public bool CanHaveFiles { get; set; }
        public bool AllowAdding { get; set; } = true;
        public bool ShowCreationCommandInTaskPane { get; set; }
        public AccessControlList AccessControlList { get; set; } = new AccessControlListClass();
        public AccessControlList DefaultAccessControlList { get; set; } = new AccessControlListClass();
        public object Icon { get; set; }
    }
    public partial class ObjTypes : ComCollection<ObjType> { }

    public partial class ObjectClass
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public int ObjectType { get; set; }
        public int NamePropertyDef { get; set; }
        public int Workflow { get; set; }
        public bool ForceWorkflow { get; set; }
        public AssociatedPropertyDefs AssociatedPropertyDefs { get; set; } = new AssociatedPropertyDefs();
        public AccessControlList ACLForObjects { get; set; } = new AccessControlListClass();
        public AutomaticPermissions AutomaticPermissionsForObjects { get; set; }
    }
    public partial class ObjectClasses : ComCollection<ObjectClass> { }
    public partial class AssociatedPropertyDef
    {
        public int PropertyDef { get; set; }
        public bool Required { get; set; }
    }
    public partial class AssociatedPropertyDefs : ComCollection<AssociatedPropertyDef> { }
    public partial class ClassGroup
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public IDs Members { get; set; } = new IDs();
    }
    public partial class ClassGroups : ComCollection<ClassGroup> { }
    public partial class IDs : ComCollection<int> { }

    public partial class OwnerPropertyDef
    {
        public int ID { get; set; }
        public MFDependencyRelation DependencyRelation { get; set; }
        public bool IsRelationFiltering { get; set; }
    }

    public partial class PropertyDef
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public string GUID { get; set; } = "";
        public MFDataType DataType { get; set; }
        public MFContentType ContentType { get; set; }
        public int ObjectType { get; set; }
        public bool AllObjectTypes { get; set; } = true;
        public bool BasedOnValueList { get; set; }
        public int ValueList { get; set; }
        public MFAutomaticValueType AutomaticValueType { get; set; }
        public string AutomaticValue { get; set; } = "";
        public int DependencyPD { get; set; }
        public MFDependencyRelation DependencyRelation { get; set; }
        public OwnerPropertyDef OwnerPropertyDef { get; set; } = new OwnerPropertyDef();
        public bool Predefined { get; set; }
        public bool SortAscending { get; set; } = true;
        public SearchConditions StaticFilter { get; set; } = new SearchConditions();
        public bool ThisIsConflictPD { get; set; }
        public bool ThisIsDefaultPD { get; set; }
        public bool ThisIsOwnerPD { get; set; }
        public MFUpdateType UpdateType { get; set; }
        public MFValueListSortingType ValueListSortingType { get; set; }
        public AccessControlList AccessControlList { get; set; } = new AccessControlListClass();
    }
    public partial class PropertyDefs : ComCollection<PropertyDef> { }

    // ---- value list items ----
    public partial class ValueListItem
    {
        public int ValueListID { get; set; }
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public string DisplayID { get; set; } = "";
        public int ParentID { get; set; }
        public int OwnerID { get; set; }
        public bool HasParent { get; set; }
        public bool HasOwner { get; set; }
        public bool Deleted { get; set; }
        public Array Icon { get; set; }
        public AccessControlList ACLForObjects { get; set; }
        public AutomaticPermissions AutomaticPermissionsForObjects { get; set; }
        internal ValueListItem Clone() => (ValueListItem)MemberwiseClone();
    }
    public class ValueListItemClass : ValueListItem { }
    public partial class ValueListItems : ComCollection<ValueListItem> { }
    public partial class ValueListItemSearchResults : ComCollection<ValueListItem>
    {
        public bool MoreResults { get; set; }
    }

    // ---- workflows ----
    public partial class State
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public bool Selectable { get; set; } = true;
        public string SelectableFlagAffectedByPseudoUsers { get; set; }
    }
    public partial class States : ComCollection<State> { }
    public partial class StateTransitionSignatureSettings
    {
        public bool Required { get; set; }
        public string Meaning { get; set; } = "";
        public string Reason { get; set; } = "";
    }
    public partial class ObjectVersionWorkflowState
    {
        public ObjVer ObjVer { get; set; }
        public PropertyValue Workflow { get; set; } = Store.NewPv((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefWorkflow, MFDataType.MFDatatypeLookup, null);
        public PropertyValue State { get; set; } = Store.NewPv((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefState, MFDataType.MFDatatypeLookup, null);
        public PropertyValue StateTransition { get; set; } = Store.NewPv(0, MFDataType.MFDatatypeLookup, null);
        public PropertyValue VersionComment { get; set; } = Store.NewPv((int)MFBuiltInPropertyDef.MFBuiltInPropertyDefVersionComment, MFDataType.MFDatatypeMultiLineText, null);
    }
    public class ObjectVersionWorkflowStateClass : ObjectVersionWorkflowState { }

    // ---- permissions ----
    public partial class AccessControlListComponent
    {
        public bool HasNamedACLLink { get; set; }
        public int NamedACLLink { get; set; }
        public AccessControlEntries AccessControlEntries { get; set; } = new AccessControlEntries();
        public int CurrentUserBinding { get; set; }
    }
    public partial class AccessControlEntry
    {
        public int UserOrGroupID { get; set; }
        public bool IsGroup { get; set; }
        public int ReadPermission { get; set; }
        public int EditPermission { get; set; }
        public int DeletePermission { get; set; }
        public int ChangePermissionsPermission { get; set; }
    }
    public partial class AccessControlEntries : ComCollection<AccessControlEntry> { }
    public partial class AccessControlList
    {
        public bool IsFullyAuthoritative { get; set; } = true;
        public AccessControlListComponent CustomComponent { get; set; } = new AccessControlListComponent();
        public bool EqualTo(AccessControlList AccessControlList)
            => AccessControlList != null && CustomComponent.HasNamedACLLink == AccessControlList.CustomComponent.HasNamedACLLink
               && CustomComponent.NamedACLLink == AccessControlList.CustomComponent.NamedACLLink;
        internal AccessControlList Clone() => Store.AclFor(CustomComponent.HasNamedACLLink ? CustomComponent.NamedACLLink : 0);
    }
    public class AccessControlListClass : AccessControlList { }
    public partial class NamedACL
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public AccessControlList AccessControlList { get; set; } = new AccessControlListClass();
    }
    public partial class NamedACLs : ComCollection<NamedACL> { }
    public partial class AutomaticPermissions
    {
        public bool CanDeactivate { get; set; }
        public bool IsBasedOnObjectACL { get; set; }
        public bool IsDefault { get; set; }
        public NamedACL NamedACL { get; set; } = new NamedACL();
    }
    public partial class ObjectVersionPermissions
    {
        public ObjVer ObjVer { get; set; }
        public bool CustomACL { get; set; }
        public NamedACL NamedACL { get; set; } = new NamedACL();
        public AccessControlList AccessControlList { get; set; } = new AccessControlListClass();
    }

    // ---- search ----
    public partial class Expression
    {
        public MFExpressionType Type { get; set; }
        public int DataPropertyValuePropertyDef { get; set; }
        public MFDataFunction DataPropertyValueDataFunction { get; set; } = MFDataFunction.MFDataFunctionNoOp;
        public MFParentChildBehavior DataPropertyValueParentChildBehavior { get; set; }
        public MFStatusType DataStatusValueType { get; set; }
        public MFDataFunction DataStatusValueDataFunction { get; set; } = MFDataFunction.MFDataFunctionNoOp;
        public MFFullTextSearchFlags DataAnyFieldFTSFlags { get; set; }
        public MFDataType DataTypedValueDataType { get; set; }
        public MFValueListItemPropertyDef DataValueListItemProperty { get; set; }
        internal PropertyDefOrObjectTypes IndirectionLevels;

        public void SetPropertyValueExpression(int PropertyDef, MFParentChildBehavior PCBehavior, PropertyDefOrObjectTypes DataFunctionCallOrIndirection = null)
        { Type = MFExpressionType.MFExpressionTypePropertyValue; DataPropertyValuePropertyDef = PropertyDef; DataPropertyValueParentChildBehavior = PCBehavior; IndirectionLevels = DataFunctionCallOrIndirection; }
        public void SetPropertyValueExpression(int PropertyDef, MFParentChildBehavior PCBehavior, MFDataFunction DataFunction)
        { Type = MFExpressionType.MFExpressionTypePropertyValue; DataPropertyValuePropertyDef = PropertyDef; DataPropertyValueParentChildBehavior = PCBehavior; DataPropertyValueDataFunction = DataFunction; }
        public void SetStatusValueExpression(MFStatusType StatusType, DataFunctionCall DataFunctionCall = null)
        { Type = MFExpressionType.MFExpressionTypeStatusValue; DataStatusValueType = StatusType; if (DataFunctionCall != null) DataStatusValueDataFunction = DataFunctionCall.DataFunction; }
        public void SetAnyFieldExpression(MFFullTextSearchFlags FullTextSearchFlags)
        { Type = MFExpressionType.MFExpressionTypeAnyField; DataAnyFieldFTSFlags = FullTextSearchFlags; }
        public void SetTypedValueExpression(MFDataType DataType, int ValueList, MFParentChildBehavior PCBehavior, DataFunctionCall DataFunctionCall = null)
        { Type = MFExpressionType.MFExpressionTypeTypedValue; DataTypedValueDataType = DataType; DataPropertyValuePropertyDef = ValueList; DataPropertyValueParentChildBehavior = PCBehavior; }
        public void SetValueListItemExpression(MFValueListItemPropertyDef Property, MFParentChildBehavior PCBehavior = MFParentChildBehavior.MFParentChildBehaviorNone, DataFunctionCall DataFunctionCall = null)
        { Type = MFExpressionType.MFExpressionTypeValueListItem; DataValueListItemProperty = Property; DataPropertyValueParentChildBehavior = PCBehavior; }
        internal Expression Copy() => (Expression)MemberwiseClone();
    }
    public class ExpressionClass : Expression { }
    public partial class DataFunctionCall
    {
        public MFDataFunction DataFunction { get; set; } = MFDataFunction.MFDataFunctionNoOp;
        public void SetDataDate() => DataFunction = MFDataFunction.MFDataFunctionDate;
        public void SetDataMonth() => DataFunction = MFDataFunction.MFDataFunctionMonth;
        public void SetDataYear() => DataFunction = MFDataFunction.MFDataFunctionYear;
        public void SetDataYearAndMonth() => DataFunction = MFDataFunction.MFDataFunctionYearAndMonth;
        public void SetDataFirstLetter() => DataFunction = MFDataFunction.MFDataFunctionFirstLetter;
    }
    public class DataFunctionCallClass : DataFunctionCall { }
    public partial class PropertyDefOrObjectType { public bool PropertyDef { get; set; } public int ID { get; set; } }
    public partial class PropertyDefOrObjectTypes : ComCollection<PropertyDefOrObjectType> { }

    public partial class ExpressionEx
    {
        public Expression Expression { get; set; } = new ExpressionClass();
        public string NULLFolderName { get; set; } = "";
        public bool ShowMatchingObjectsOnThisLevel { get; set; }
        public bool ShowContentsAsJITFolders { get; set; } = true;
    }
    public class ExpressionExClass : ExpressionEx { }
    public partial class ExpressionExs : ComCollection<ExpressionEx> { }

    public partial class SearchCondition
    {
        public MFConditionType ConditionType { get; set; } = MFConditionType.MFConditionTypeEqual;
        public Expression Expression { get; set; } = new ExpressionClass();
        public TypedValue TypedValue { get; set; } = new TypedValueClass();
        public void Set(Expression Expression, MFConditionType ConditionType, TypedValue TypedValue)
        { this.Expression = Expression; this.ConditionType = ConditionType; this.TypedValue = TypedValue; }
        public SearchCondition Clone() => new SearchConditionClass { ConditionType = ConditionType, Expression = Expression.Copy(), TypedValue = TypedValue.Clone() };
    }
    public class SearchConditionClass : SearchCondition { }
    public partial class SearchConditions : ComCollection<SearchCondition>
    {
        /// <summary>Adds a copy, as the COM collection does: callers reuse one condition for several.</summary>
        public new int Add(int index, SearchCondition item) => base.Add(index, item.Clone());
        public void AppendFromExportedSearchString(string SearchString) => Store.AppendExportedConditions(this, SearchString);
    }
    public class SearchConditionsClass : SearchConditions { }

    public partial class SearchDef
    {
        public SearchConditions Conditions { get; set; } = new SearchConditionsClass();
        public bool LookInAllVersions { get; set; }
        public bool ReturnLatestVisibleVersion { get; set; } = true;
        public string FullTextSearchString { get; set; } = "";
        public MFFullTextSearchFlags FullTextSearchFlags { get; set; }
    }
    public class SearchDefClass : SearchDef { }

    public partial class SearchCriteria
    {
        public MFPredefinedSearchFilterType PredefinedSearchFilter { get; set; }
        public string FullTextSearchString { get; set; } = "";
        public SearchConditions AdditionalConditions { get; set; } = new SearchConditionsClass();
        public SearchConditions GetAsSearchConditions(bool IgnoreFullTextSearch, bool ExcludeDeletedObjectsCondition, bool ExcludeSearchFilter)
        {
            var res = new SearchConditionsClass();
            if (!ExcludeSearchFilter && PredefinedSearchFilter != MFPredefinedSearchFilterType.MFPredefinedSearchFilterTypeNone)
            {
                var c = new SearchConditionClass();
                c.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeDeleted);
                c.TypedValue.SetValue(MFDataType.MFDatatypeBoolean, PredefinedSearchFilter == MFPredefinedSearchFilterType.MFPredefinedSearchFilterTypeDeleted);
                res.Add(-1, c);
            }
            foreach (var c in AdditionalConditions) res.Add(-1, c);
            return res;
        }
    }
    public class SearchCriteriaClass : SearchCriteria { }

    // ---- views and folders ----
    public partial class ViewLocation
    {
        public bool Overlapping { get; set; }
        public TypedValue OverlappedFolder { get; set; } = new TypedValueClass();
    }
    public partial class View
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public bool Common { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool HasParent => Parent != 0;
        public int Parent { get; set; }
        public MFViewType ViewType { get; set; }
        public ViewLocation ViewLocation { get; set; } = new ViewLocation();
        public ExpressionExs Levels { get; set; } = new ExpressionExs();
        public SearchConditions SearchConditions { get; set; } = new SearchConditionsClass();
        public bool ReturnLatestVisibleVersion { get; set; } = true;
        public bool LookInAllVersions { get; set; }
    }
    public partial class Views : ComCollection<View> { }

    public enum MFFolderDefType { MFFolderDefTypeViewFolder = 1, MFFolderDefTypePropertyFolder = 2, MFFolderDefTypeTraditionalFolder = 3, MFFolderDefTypeSearchFolder = 4 }
    public partial class FolderDef
    {
        public MFFolderDefType FolderDefType { get; set; }
        public int View { get; set; }
        public TypedValue PropertyFolder { get; set; }
        public int TraditionalFolder { get; set; }
        public SearchDef SearchDef { get; set; }
        public void SetView(int View) { FolderDefType = MFFolderDefType.MFFolderDefTypeViewFolder; this.View = View; }
        public void SetPropertyFolder(TypedValue PropertyFolder) { FolderDefType = MFFolderDefType.MFFolderDefTypePropertyFolder; this.PropertyFolder = PropertyFolder; }
        public void SetTraditionalFolder(int TraditionalFolder) { FolderDefType = MFFolderDefType.MFFolderDefTypeTraditionalFolder; this.TraditionalFolder = TraditionalFolder; }
        public void SetSearchDef(SearchDef SearchDef) { FolderDefType = MFFolderDefType.MFFolderDefTypeSearchFolder; this.SearchDef = SearchDef; }
    }
    public class FolderDefClass : FolderDef { }
    public partial class FolderDefs : ComCollection<FolderDef> { }
    public class FolderDefsClass : FolderDefs { }

    public partial class FolderContentItem
    {
        public MFFolderContentItemType FolderContentItemType { get; set; }
        public ObjectVersion ObjectVersion { get; set; }
        public TypedValue PropertyFolder { get; set; }
        public Lookup TraditionalFolder { get; set; }
        public View View { get; set; }
    }
    public partial class FolderContentItems : ComCollection<FolderContentItem>
    {
        public bool MoreResults { get; set; }
    }

    public partial class ObjectTypeTargetForBrowsing
    {
        public int TargetObjectType { get; set; }
        public int ViewCollection { get; set; }
    }
    public class ObjectTypeTargetForBrowsingClass : ObjectTypeTargetForBrowsing { }

    /// <summary>The server's own texts (English) by id: those the web application asks for; other ids give empty texts.</summary>
    public partial class MFResourceManager
    {
        private static readonly Dictionary<int, string> Texts = new Dictionary<int, string>
        {
            { 20026, "The user name or password is incorrect." },
            { 26388, "Changing the password is not allowed." },
            { 30000, "Vault Web Access" }
        };
        public string LoadResourceString(int Language, int ID) => Texts.TryGetValue(ID, out var s) ? s : "";
        public string GetLocaleSpecificDateFormat() => System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
    }
}
