// Stands in for the vault server's API (in production a COM library that talks to the server).
// The enumerations that the callers name; numbers where callers cast numbers.
using System;

namespace CyviRelAPI
{
    public enum MFAuthType { MFAuthTypeUnknown = 0, MFAuthTypeLoggedOnWindowsUser = 1, MFAuthTypeSpecificWindowsUser = 2, MFAuthTypeSpecificCyviRelUser = 3, MFAuthTypeCyviRel = 3 }
    public enum MFServerConnection { MFServerConnectionAnonymous = 0, MFServerConnectionAuthenticated = 1 }
    [Flags] public enum MFServerRoles { MFServerRoleNone = 0, MFServerRoleLogIn = 1, MFServerRoleCreateVaults = 2, MFServerRoleSystemAdministrator = 0x7FFFFFFF }
    public enum MFACLMode { MFACLModeSimple = 0, MFACLModeAutomaticPermissionsWithComponents = 1 }
    public enum MFDataType
    {
        MFDatatypeUninitialized = 0, MFDatatypeText = 1, MFDatatypeInteger = 2, MFDatatypeFloating = 3, MFDatatypeDate = 5,
        MFDatatypeTime = 6, MFDatatypeTimestamp = 7, MFDatatypeBoolean = 8, MFDatatypeLookup = 9, MFDatatypeMultiSelectLookup = 10,
        MFDatatypeInteger64 = 11, MFDatatypeFILETIME = 12, MFDatatypeMultiLineText = 13, MFDatatypeACL = 14
    }
    public enum MFDataFunction
    {
        MFDataFunctionNoOp = 1, MFDataFunctionNoFunction = 1, MFDataFunctionYear = 3, MFDataFunctionDate = 4, MFDataFunctionYearAndMonth = 5,
        MFDataFunctionMonth = 6, MFDataFunctionFirstLetter = 8, MFDataFunctionFirstLetterRange = 9, MFDataFunctionDaysFrom = 10, MFDataFunctionDaysTo = 11
    }
    public enum MFConditionType
    {
        MFConditionTypeEqual = 1, MFConditionTypeEqualTo = 1, MFConditionTypeNotEqual = 2, MFConditionTypeGreaterThan = 3, MFConditionTypeLessThan = 4,
        MFConditionTypeGreaterThanOrEqual = 5, MFConditionTypeLessThanOrEqual = 6, MFConditionTypeContains = 7, MFConditionTypeDoesNotContain = 8,
        MFConditionTypeStartsWith = 9, MFConditionTypeDoesNotStartWith = 10, MFConditionTypeMatchesWildcardPattern = 11,
        MFConditionTypeDoesNotMatchWildcardPattern = 12, MFConditionTypeStartsWithAtWordBoundary = 13
    }
    public enum MFExpressionType { MFExpressionTypeUninitialized = 0, MFExpressionTypePropertyValue = 1, MFExpressionTypeStatusValue = 2, MFExpressionTypeAnyField = 3, MFExpressionTypeTypedValue = 4, MFExpressionTypeValueListItem = 5 }
    public enum MFStatusType
    {
        MFStatusTypeCheckedOut = 1, MFStatusTypeObjectTypeID = 2, MFStatusTypeObjectID = 3, MFStatusTypeDeleted = 4, MFStatusTypeExtID = 5,
        MFStatusTypeCheckedOutTo = 6, MFStatusTypeObjectVersionID = 7
    }
    [Flags] public enum MFFullTextSearchFlags
    {
        MFFullTextSearchFlagsNone = 0, MFFullTextSearchFlagsAllowWildcards = 0x00000100, MFFullTextSearchFlagsTypeAllWords = 0x00020000,
        MFFullTextSearchFlagsTypeAnyWords = 0x00040000, MFFullTextSearchFlagsLookInMetaData = 0x10000000, MFFullTextSearchFlagsLookInFileData = 0x20000000
    }
    [Flags] public enum MFSearchFlags { MFSearchFlagNone = 0, MFSearchFlagLookInAllVersions = 1, MFSearchFlagDisableRelevancyRanking = 2, MFSearchFlagReturnLatestVisibleVersion = 4 }
    public enum MFParentChildBehavior { MFParentChildBehaviorNone = 0, MFParentChildBehaviorIncludeChildValues = 1, MFParentChildBehaviorIncludeParentValues = 2 }
    public enum MFValueListItemPropertyDef
    {
        MFValueListItemPropertyDefID = 1, MFValueListItemPropertyDefName = 2, MFValueListItemPropertyDefOwner = 3, MFValueListItemPropertyDefParent = 4,
        MFValueListItemPropertyDefDeleted = 5, MFValueListItemPropertyDefExtID = 6
    }
    public enum MFExternalDBRefreshType { MFExternalDBRefreshTypeNone = 0, MFExternalDBRefreshTypeFull = 1, MFExternalDBRefreshTypeQuick = 2 }
    public enum MFFolderContentItemType
    {
        MFFolderContentItemTypeUnknown = 0, MFFolderContentItemTypeViewFolder = 1, MFFolderContentItemTypeView = 1, MFFolderContentItemTypePropertyFolder = 2,
        MFFolderContentItemTypeTraditionalFolder = 3, MFFolderContentItemTypeObjectVersion = 4
    }
    public enum MFBuiltInView { MFBuiltInViewMyViews = 9, MFBuiltInViewCommonViews = 5, MFBuiltInViewAssignedToMe = 7, MFBuiltInViewRecentlyAccessedByMe = 14, MFBuiltInViewFavorites = 15 }
    public enum MFViewType { MFViewTypeNormal = 0, MFViewTypeSearchCollection = 1 }
    public enum MFBuiltInObjectType { MFBuiltInObjectTypeDocument = 0, MFBuiltInObjectTypeDocumentCollection = 9, MFBuiltInObjectTypeAssignment = 10 }
    public enum MFBuiltInValueList
    {
        MFBuiltInValueListObjectTypes = 1, MFBuiltInValueListClasses = 2, MFBuiltInValueListUsers = 6, MFBuiltInValueListWorkflows = 7, MFBuiltInValueListStates = 8
    }
    public enum MFBuiltInPropertyDef
    {
        MFBuiltInPropertyDefNameOrTitle = 0, MFBuiltInPropertyDefCreated = 20, MFBuiltInPropertyDefLastModified = 21, MFBuiltInPropertyDefSingleFileObject = 22,
        MFBuiltInPropertyDefLastModifiedBy = 23, MFBuiltInPropertyDefStatusChanged = 24, MFBuiltInPropertyDefCreatedBy = 25, MFBuiltInPropertyDefKeywords = 26,
        MFBuiltInPropertyDefDeleted = 27, MFBuiltInPropertyDefDeletedBy = 28, MFBuiltInPropertyDefObjectChanged = 30, MFBuiltInPropertyDefVersionLabel = 33,
        MFBuiltInPropertyDefWorkflow = 38, MFBuiltInPropertyDefState = 39, MFBuiltInPropertyDefStateEntered = 40, MFBuiltInPropertyDefAssignedTo = 44,
        MFBuiltInPropertyDefVersionComment = 89, MFBuiltInPropertyDefClass = 100
    }
    public enum MFAutomaticValueType { MFAutomaticValueTypeNone = 0, MFAutomaticValueTypeCalculatedWithVBScript = 1, MFAutomaticValueTypeAutoNumberSimple = 2 }
    public enum MFObjectAccess { MFObjectAccessRead = 1, MFObjectAccessEdit = 2, MFObjectAccessDelete = 3, MFObjectAccessChangePermissions = 4 }
    public enum MFObjectTypeAccess { MFObjectTypeAccessCreate = 1, MFObjectTypeAccessSee = 2 }
    public enum MFPropertyDefAccess { MFPropertyDefAccessRead = 1, MFPropertyDefAccessModify = 2 }
    public enum MFRelationshipsMode { MFRelationshipsModeFrom = 1, MFRelationshipsModeTo = 2, MFRelationshipsModeBoth = 3 }
    public enum MFValueListSortingType { MFValueListSortingTypeByName = 0, MFValueListSortingTypeExternalID = 1, MFValueListSortingTypeByID = 2 }
    public enum MFDependencyRelation { MFDependencyRelationNone = 0, MFDependencyRelationOwner = 1, MFDependencyRelationFilter = 2 }
    public enum MFCheckOutStatus { MFCheckOutStatusCheckedIn = 0, MFCheckOutStatusCheckedOut = 1, MFCheckOutStatusCheckedOutToMe = 2 }
    public enum MFMetadataSyncFormat { MFMetadataSyncFormatWord = 1, MFMetadataSyncFormatExcel = 2 }
    public enum MFNamedValueType { MFUserDefinedValue = 0, MFSystemAdminConfiguration = 8 }
    public enum MFPredefinedSearchFilterType { MFPredefinedSearchFilterTypeNone = 0, MFPredefinedSearchFilterTypeNotDeleted = 1, MFPredefinedSearchFilterTypeDeleted = 2 }
    public enum MFContentType { MFContentTypeGeneric = 0, MFContentTypeEmail = 1, MFContentTypeAddress = 2, MFContentTypeURL = 3 }
    public enum MFUpdateType { MFUpdateTypeNormal = 0, MFUpdateTypeServerOnly = 1 }
    public enum MFLicenseStatus { MFLicenseStatusValid = 0 }
}
