/*
 * Publishes a long set of named on/off switches as static bool properties, each answered by the
 * inherited AckMode. Every getter is expression-bodied, so each read makes a fresh AckMode call
 * with three arguments: a string that repeats the property's own name, a Maturity member, and one
 * shared key path. Nothing in this class stores the result. AckMode is called unqualified from
 * static getters, and there is no using static directive, so it is a static method reached through
 * FlaggedFeatureModule. No property reads another, so flags can be read in any order and without
 * an instance, as ServerTools.Name.
 */
using System.Runtime.CompilerServices;

namespace CyviRel.Common.FlaggedFeatures
{
	/// <summary>
	/// Adds only static getters to FlaggedFeatureModule and is not marked partial, so every flag
	/// for this module is one line in the list below. How a flag's bool is worked out, including
	/// any caching, lives entirely in the inherited AckMode. Editing a line here only changes which
	/// name and Maturity member that call receives.
	/// </summary>
	public class ServerTools : FlaggedFeatureModule
	{
		/// <summary>
		/// Each flag follows this line's shape. The key path is a regular literal with doubled
		/// backslashes, so the value passed is \ServerTools\FeatureFlags with single backslashes,
		/// and it is the same on every line. Reading
		/// ServerTools.ADI140_UserActionLogValueParityWithVNext calls AckMode with that name,
		/// Maturity.Prod and that path, and returns its bool as is. Renaming a property without its
		/// string leaves AckMode receiving the old name. The compiler rejects two members with one
		/// name, so keeping each string equal to its property also keeps the names passed to
		/// AckMode distinct.
		/// </summary>
		public static bool ADI140_UserActionLogValueParityWithVNext => AckMode("ADI140_UserActionLogValueParityWithVNext", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// This flag and the BroadcastMessages one after it share a prefix but make separate
		/// AckMode calls. Neither getter consults the other, so code that needs both behaviours
		/// must read both, and either can be moved to another Maturity member on its own.
		/// </summary>
		public static bool ADI377_MakeExternalLocationRefreshMSMSafe => AckMode("ADI377_MakeExternalLocationRefreshMSMSafe", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool ADI377_MakeExternalLocationRefreshMSMSafeBroadcastMessages => AckMode("ADI377_MakeExternalLocationRefreshMSMSafeBroadcastMessages", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// First flag given Maturity.Dev. Across the whole list only four members are passed: Prod,
		/// Dev, Alpha and Off. This class never branches on them; what each member does to the
		/// returned bool is settled inside AckMode, so a flag's stage is changed by editing just
		/// this argument on its line.
		/// </summary>
		public static bool ADI435_ClassicMFAdminBanner => AckMode("ADI435_ClassicMFAdminBanner", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool ADI526_AutomaticLogoutForWeb => AckMode("ADI526_AutomaticLogoutForWeb", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool ADI532_ReplicationForSharePointEmbedded => AckMode("ADI532_ReplicationForSharePointEmbedded", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool ADI605_ConflictResolutionInWebClients => AckMode("ADI605_ConflictResolutionInWebClients", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool ADI680_AutoConflictResolutionHistoryDialog => AckMode("ADI680_AutoConflictResolutionHistoryDialog", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool ADI702_ExtractLogsFromVaultDatabase => AckMode("ADI702_ExtractLogsFromVaultDatabase", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// First flag given Maturity.Off. The getter still calls AckMode rather than returning
		/// false directly, so the result for Off flags is whatever AckMode returns for that member,
		/// not a constant fixed in this class.
		/// </summary>
		public static bool ADI729_EnableImportingUsersWithoutShowing => AckMode("ADI729_EnableImportingUsersWithoutShowing", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool AI173_ConversationHistoryRetention => AckMode("AI173_ConversationHistoryRetention", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool AI187_AinoPreconfiguredQuestions => AckMode("AI187_AinoPreconfiguredQuestions", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool AI270_BuiltinCyviRelAIUser => AckMode("AI270_BuiltinCyviRelAIUser", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool AI276_CloudManagementApiOperations => AckMode("AI276_CloudManagementApiOperations", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool AI290_AinoMetadataAgentAtScaleInstall => AckMode("AI290_AinoMetadataAgentAtScaleInstall", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool AI380_OVPV_META => AckMode("AI380_OVPV_META", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The list keeps an order consistent with folding letters to upper case and comparing
		/// character codes one by one. Here AI380 precedes AI91 because '3' comes before '9'.
		/// Digits inside names are compared as text, not as numbers, so a new flag numbered AI100
		/// would sort ahead of AI173 rather than after AI91.
		/// </summary>
		public static bool AI91_AinoMetadataInstall => AckMode("AI91_AinoMetadataInstall", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// AINO122 follows AI91 because the digit '9' has a lower character code than the letter
		/// 'N'.
		/// </summary>
		public static bool AINO122_SuggestedResults => AckMode("AINO122_SuggestedResults", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool AINO242_IndexValueListItemsForAgent => AckMode("AINO242_IndexValueListItemsForAgent", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool AINO246_IndexAllEditorsHistory => AckMode("AINO246_IndexAllEditorsHistory", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// Placed after the AINO flags because the order ignores case: the 's' here is compared as
		/// 'S', which comes after the 'I' of AINO.
		/// </summary>
		public static bool AsyncRefreshBoundOVsForMDBACL => AckMode("AsyncRefreshBoundOVsForMDBACL", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool AutomaticReindexing => AckMode("AutomaticReindexing", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool BasicTierObjectsPhase2 => AckMode("BasicTierObjectsPhase2", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The getter passes AckMode's bool through unchanged. Nothing here inverts it for names
		/// phrased as blocking or disabling, such as this one and the Disable flags further down,
		/// so callers get the same sense AckMode returns. The spelling Cyvirel is repeated letter
		/// for letter in the string.
		/// </summary>
		public static bool BlockCyvirelLogin => AckMode("BlockCyvirelLogin", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT128_VisualWorkflow => AckMode("CAT128_VisualWorkflow", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT136_WebClientSideOCR => AckMode("CAT136_WebClientSideOCR", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT137_DocumentComparisonWeb => AckMode("CAT137_DocumentComparisonWeb", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT168_StateChangeAdmin => AckMode("CAT168_StateChangeAdmin", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT191_RealObjectTypesHierarchyWeb => AckMode("CAT191_RealObjectTypesHierarchyWeb", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT194_DBForVisualWorkflowDescriptions => AckMode("CAT194_DBForVisualWorkflowDescriptions", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT195_VisualWorkflowDescriptions => AckMode("CAT195_VisualWorkflowDescriptions", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT362_WorkspacesBuiltInTabs => AckMode("CAT362_WorkspacesBuiltInTabs", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT436_BasicObjectsSupportWeb => AckMode("CAT436_BasicObjectsSupportWeb", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT449_PrimaryObjectViews => AckMode("CAT449_PrimaryObjectViews", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT452_DontAllowEmptyTranslationString => AckMode("CAT452_DontAllowEmptyTranslationString", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool CAT500_DBForOTViewAndSubviews => AckMode("CAT500_DBForOTViewAndSubviews", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT502_ClientSideFlattenedSubViews => AckMode("CAT502_ClientSideFlattenedSubViews", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CAT608_MetadataPanel => AckMode("CAT608_MetadataPanel", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CE1105_WebWorkersForBackgroundTasks => AckMode("CE1105_WebWorkersForBackgroundTasks", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE1208_VersionLabels => AckMode("CE1208_VersionLabels", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool CE1213_DestroyHistoryVersion => AckMode("CE1213_DestroyHistoryVersion", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// CE1385, CE1386 and CE1387 all pass Maturity.Off and are independent calls. This class
		/// does not tie them together, so moving one to another member leaves the other two
		/// unchanged.
		/// </summary>
		public static bool CE1385_EnableMespGRPCHelpers => AckMode("CE1385_EnableMespGRPCHelpers", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CE1386_EnableMespValidation => AckMode("CE1386_EnableMespValidation", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CE1387_EnableMespVersion2 => AckMode("CE1387_EnableMespVersion2", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CE1664_UIXCommandsThrowExceptions => AckMode("CE1664_UIXCommandsThrowExceptions", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE1901_Appcues => AckMode("CE1901_Appcues", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE2005_HistoryQueryOptimization => AckMode("CE2005_HistoryQueryOptimization", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE2148_PinTabNewListing => AckMode("CE2148_PinTabNewListing", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE2163_MFDesktopCSP => AckMode("CE2163_MFDesktopCSP", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool CE2230_CommandForEditingLabels => AckMode("CE2230_CommandForEditingLabels", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool CE2240_ChangingPassword => AckMode("CE2240_ChangingPassword", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE2252_UIExtVaultUI => AckMode("CE2252_UIExtVaultUI", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE2293_CadFilePreviewSupport => AckMode("CE2293_CadFilePreviewSupport", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool CE2384_RelationshipManagement => AckMode("CE2384_RelationshipManagement", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE2481_Notifications => AckMode("CE2481_Notifications", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE2623_PreviewDuringDocumentCreation => AckMode("CE2623_PreviewDuringDocumentCreation", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE2636_VaultConnectionMonitoring => AckMode("CE2636_VaultConnectionMonitoring", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CE2643_PDFTronModularUI => AckMode("CE2643_PDFTronModularUI", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// COLAB720_SharingCenter1 and this flag spell the word differently and sit far apart by
		/// prefix. Each is its own Prod call, and neither getter reads the other.
		/// </summary>
		public static bool CE2719_SharingCentreConfigurations => AckMode("CE2719_SharingCentreConfigurations", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE3042_RelatedObjectHierarchy => AckMode("CE3042_RelatedObjectHierarchy", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The spelling of this name, including Featurec, stands as written and is repeated letter
		/// for letter in the string. A change to one must be made to the other, or AckMode receives
		/// a name that no longer matches the property.
		/// </summary>
		public static bool CE3204_DynamicFeaturecFlagClient => AckMode("CE3204_DynamicFeaturecFlagClient", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool CE3217_FolderManagementDnD => AckMode("CE3217_FolderManagementDnD", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE3224_SimplifiedCoreAPISupportUIX2 => AckMode("CE3224_SimplifiedCoreAPISupportUIX2", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool CE3278_HideFoldersAVS => AckMode("CE3278_HideFoldersAVS", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE3393_UndoCheckoutCrossMachine => AckMode("CE3393_UndoCheckoutCrossMachine", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE3403_VNextStreamUploadTempFile => AckMode("CE3403_VNextStreamUploadTempFile", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// CE448 sorts after CE3403, not before CE1105, because '4' is compared against '3' as a
		/// character. The numbers after the prefix are not ordered by value.
		/// </summary>
		public static bool CE448_ModifyDocumentCollections => AckMode("CE448_ModifyDocumentCollections", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE453_CSVExport => AckMode("CE453_CSVExport", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE610_ListingReactMigration => AckMode("CE610_ListingReactMigration", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE759_TaskBar => AckMode("CE759_TaskBar", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE827_PrimaryFileTypeForMFD => AckMode("CE827_PrimaryFileTypeForMFD", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CE876_PKGRemovalOnGRPCWebServerPackage => AckMode("CE876_PKGRemovalOnGRPCWebServerPackage", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO207_iPaaS => AckMode("CFO207_iPaaS", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The Gapless flag's name extends this one's by a suffix, yet the two are separate calls
		/// with no link between them. Both pass Prod, and reading the base flag says nothing about
		/// the Gapless one.
		/// </summary>
		public static bool CFO247_SPEContentMigration => AckMode("CFO247_SPEContentMigration", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO247_SPEContentMigration_Gapless => AckMode("CFO247_SPEContentMigration_Gapless", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO339_SingleUpdateMethod => AckMode("CFO339_SingleUpdateMethod", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool CFO344_AllowDBConnectionsDuringDBUpgrade => AckMode("CFO344_AllowDBConnectionsDuringDBUpgrade", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The six CFO347 flags from here to the _DBUPG one all pass Maturity.Off. Each is its own
		/// AckMode call, so the group has no shared switch in this class. _DBUPG sorts last among
		/// them because the underscore, code 95, follows every upper-case letter once case is
		/// folded.
		/// </summary>
		public static bool CFO347_DeclarativeMDSDeploy => AckMode("CFO347_DeclarativeMDSDeploy", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CFO347_DeclarativeMDSNewRevisionOnLocalChange => AckMode("CFO347_DeclarativeMDSNewRevisionOnLocalChange", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CFO347_DeclarativeMDSUseJoinTables => AckMode("CFO347_DeclarativeMDSUseJoinTables", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CFO347_DeclarativeMDSWithoutLegacyTables => AckMode("CFO347_DeclarativeMDSWithoutLegacyTables", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CFO347_DeclarativeMDSYield => AckMode("CFO347_DeclarativeMDSYield", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CFO347_DeclarativeMDS_DBUPG => AckMode("CFO347_DeclarativeMDS_DBUPG", Maturity.Off, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// Of the three CFO377 flags, the Migration one passes Maturity.Off while the other two
		/// pass Prod, so the three can give different answers from AckMode. MasterStorageSyncRunner
		/// follows MACLSync_Migration because 'C' precedes 'S' when MACL is compared with MAST.
		/// </summary>
		public static bool CFO377_MACLSync => AckMode("CFO377_MACLSync", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO377_MACLSync_Migration => AckMode("CFO377_MACLSync_Migration", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CFO377_MasterStorageSyncRunner => AckMode("CFO377_MasterStorageSyncRunner", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO382_MetadataBoundACL => AckMode("CFO382_MetadataBoundACL", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO431_Binding7780ByDefault => AckMode("CFO431_Binding7780ByDefault", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// CFO447 is split into a DB flag and two Logic flags, all Prod. Logic2 sorts after Logic
		/// because the longer name contains the whole shorter one as its prefix. None of the three
		/// getters reads another, so no order between them is enforced here.
		/// </summary>
		public static bool CFO447_EntraOID_DB => AckMode("CFO447_EntraOID_DB", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO447_EntraOID_Logic => AckMode("CFO447_EntraOID_Logic", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO447_EntraOID_Logic2 => AckMode("CFO447_EntraOID_Logic2", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The CFO448 DB and Logic halves are separate calls, both Prod. As with CFO447 above, this
		/// class does not make one depend on the other.
		/// </summary>
		public static bool CFO448_UserAndGroupChanges_DB => AckMode("CFO448_UserAndGroupChanges_DB", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO448_UserAndGroupChanges_Logic => AckMode("CFO448_UserAndGroupChanges_Logic", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO51_ImmediateUserVisibleACLUpdateExtended => AckMode("CFO51_ImmediateUserVisibleACLUpdateExtended", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO52_SeparateUserVisibleACLForACLUpdate => AckMode("CFO52_SeparateUserVisibleACLForACLUpdate", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO536_DBEngineSpecificManualUpgradeSteps => AckMode("CFO536_DBEngineSpecificManualUpgradeSteps", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO542_BuiltinCyviRelCoAuthoringUser => AckMode("CFO542_BuiltinCyviRelCoAuthoringUser", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO630_EncryptJobHandlesCheckedOutFiles => AckMode("CFO630_EncryptJobHandlesCheckedOutFiles", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CFO706_VaultAdminEditDataExportConnectionString => AckMode("CFO706_VaultAdminEditDataExportConnectionString", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO715_MetadataPropertiesSync => AckMode("CFO715_MetadataPropertiesSync", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// CFO724_IPaaSNotificationRunner sits before CFO724_IPaaSNotification_DB because, with
		/// case folded, 'R' (82) has a lower code than '_' (95). Both pass Maturity.Dev and are
		/// read independently.
		/// </summary>
		public static bool CFO724_IPaaSNotificationRunner => AckMode("CFO724_IPaaSNotificationRunner", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool CFO724_IPaaSNotification_DB => AckMode("CFO724_IPaaSNotification_DB", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool CFO750_MasterStorageMigration2 => AckMode("CFO750_MasterStorageMigration2", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO768_AutoDisableUserAccounts => AckMode("CFO768_AutoDisableUserAccounts", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool CFO846_SynchronousRequestsForUserReg => AckMode("CFO846_SynchronousRequestsForUserReg", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// This flag passes Off, while CFO750 and CFO996, whose names also concern master storage
		/// migration, pass Prod. Each is read on its own, so they can give different answers.
		/// </summary>
		public static bool CFO985_MasterStorageMigrationWithAksDetection => AckMode("CFO985_MasterStorageMigrationWithAksDetection", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool CFO986_MsConcurrentFileUploadBlocks => AckMode("CFO986_MsConcurrentFileUploadBlocks", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CFO996_MasterStorageMigrationEnablerSwitch => AckMode("CFO996_MasterStorageMigrationEnablerSwitch", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CLOSS1002_Subfolders => AckMode("CLOSS1002_Subfolders", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool CLOSS419_PrivilegedControlOfVault => AckMode("CLOSS419_PrivilegedControlOfVault", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool COLAB103_WOPIDiscovery => AckMode("COLAB103_WOPIDiscovery", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// COLAB283_AllEditorsProperty passes Prod and the ReplicateAllEditors flag after it passes
		/// Off, so the two can differ. The replication flag is not gated on this one here.
		/// </summary>
		public static bool COLAB283_AllEditorsProperty => AckMode("COLAB283_AllEditorsProperty", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool COLAB283_ReplicateAllEditors => AckMode("COLAB283_ReplicateAllEditors", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool COLAB632_CoAuthPropertyInjection => AckMode("COLAB632_CoAuthPropertyInjection", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool COLAB705_CallCheckInExternalChanges => AckMode("COLAB705_CallCheckInExternalChanges", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool COLAB720_SharingCenter1 => AckMode("COLAB720_SharingCenter1", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool COLAB779_ConsumingTenantFromManage => AckMode("COLAB779_ConsumingTenantFromManage", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool COLAB817_CoAuthSeparation => AckMode("COLAB817_CoAuthSeparation", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool COLAB828_DisableCopyInternalLink => AckMode("COLAB828_DisableCopyInternalLink", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool COLAB879_SpeCoauthWeb => AckMode("COLAB879_SpeCoauthWeb", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool DBSchemaAutomatedTests => AckMode("DBSchemaAutomatedTests", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool DBSchemaUniversalPhase1 => AckMode("DBSchemaUniversalPhase1", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool DisableSAMLAuthentication => AckMode("DisableSAMLAuthentication", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// DisableSAMLAuthentication above passes Prod, while DisableWOPIService passes Off and its
		/// IfWOPINotEnabledForVault variant passes Alpha. The three are unrelated calls, and the
		/// condition in the variant's name is not checked anywhere in this class.
		/// </summary>
		public static bool DisableWOPIService => AckMode("DisableWOPIService", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool DisableWOPIServiceIfWOPINotEnabledForVault => AckMode("DisableWOPIServiceIfWOPINotEnabledForVault", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool DXE501_UIVersionInfo => AckMode("DXE501_UIVersionInfo", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool DXR126_EmbeddedScriptEngine => AckMode("DXR126_EmbeddedScriptEngine", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool DXR53_VBScriptWarning => AckMode("DXR53_VBScriptWarning", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The seven E60351 flags mix stages. AcceptEncryptionForAllPublicGrpc,
		/// FallbackMigrationForEncryptOnly and both MigrateMsRpcToGrpc phases pass Prod, while both
		/// DropMsRpcEndpoints phases and EncryptAllPublicGrpc pass Off. Phase1 and Phase2 are
		/// separate calls, so nothing here stops a Phase2 flag reading true while its Phase1 reads
		/// false.
		/// </summary>
		public static bool E60351_AcceptEncryptionForAllPublicGrpc => AckMode("E60351_AcceptEncryptionForAllPublicGrpc", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool E60351_DropMsRpcEndpointsPhase1 => AckMode("E60351_DropMsRpcEndpointsPhase1", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool E60351_DropMsRpcEndpointsPhase2 => AckMode("E60351_DropMsRpcEndpointsPhase2", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool E60351_EncryptAllPublicGrpc => AckMode("E60351_EncryptAllPublicGrpc", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool E60351_FallbackMigrationForEncryptOnly => AckMode("E60351_FallbackMigrationForEncryptOnly", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool E60351_MigrateMsRpcToGrpcPhase1 => AckMode("E60351_MigrateMsRpcToGrpcPhase1", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool E60351_MigrateMsRpcToGrpcPhase2 => AckMode("E60351_MigrateMsRpcToGrpcPhase2", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// EarlyObjectLockWithMSSQL comes after the E60351 flags because '6' precedes 'A'. It comes
		/// before EOTRefreshImprovementsPart1 because case is folded and 'A' precedes 'O'; a
		/// case-sensitive order would put EOT first.
		/// </summary>
		public static bool EarlyObjectLockWithMSSQL => AckMode("EarlyObjectLockWithMSSQL", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool EOTRefreshImprovementsPart1 => AckMode("EOTRefreshImprovementsPart1", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// F101193_RecentlyUsedValues and F101193_RecentValueLogic share a number and both pass
		/// Prod. Each reads its own AckMode result.
		/// </summary>
		public static bool F101193_RecentlyUsedValues => AckMode("F101193_RecentlyUsedValues", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F101193_RecentValueLogic => AckMode("F101193_RecentValueLogic", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F101409_AdminWeb => AckMode("F101409_AdminWeb", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// Both F101589 flags pass Dev and are independent of each other.
		/// DatabaseChangesForDownloadAndUpload precedes RemoveStickySessions only by name order.
		/// </summary>
		public static bool F101589_DatabaseChangesForDownloadAndUpload => AckMode("F101589_DatabaseChangesForDownloadAndUpload", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool F101589_RemoveStickySessionsFromDownloadAndUpload => AckMode("F101589_RemoveStickySessionsFromDownloadAndUpload", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool F102247_LinksValueParityItems => AckMode("F102247_LinksValueParityItems", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F103939_ViewWizard_Phase2 => AckMode("F103939_ViewWizard_Phase2", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F105103_AutomaticallySetSuggestions => AckMode("F105103_AutomaticallySetSuggestions", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F105166_BrowseRelatedObjects => AckMode("F105166_BrowseRelatedObjects", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F106570_EnableSPEforMFD => AckMode("F106570_EnableSPEforMFD", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F25539_GroundLinkForServiceFabricAndMultiServer => AckMode("F25539_GroundLinkForServiceFabricAndMultiServer", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F41149_DebuggingLogSupport_Web => AckMode("F41149_DebuggingLogSupport_Web", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool F4215_ExternalRepo_OauthAuthentication => AckMode("F4215_ExternalRepo_OauthAuthentication", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool F49056_ActivityFeed_PrimaryKeys => AckMode("F49056_ActivityFeed_PrimaryKeys", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F57453_SkippedIndexing => AckMode("F57453_SkippedIndexing", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool F62241_SaveSearchAsView => AckMode("F62241_SaveSearchAsView", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool F71796_RestrictExternalObjectTypeRefresh => AckMode("F71796_RestrictExternalObjectTypeRefresh", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool F77396_AdvancedPermissionsDialogPhase3 => AckMode("F77396_AdvancedPermissionsDialogPhase3", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F77997_ReplicationWithoutNonmodifiedFiles => AckMode("F77997_ReplicationWithoutNonmodifiedFiles", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool F78409_Outlook1_2Release => AckMode("F78409_Outlook1_2Release", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// Of the three F84289 flags, the Automatic one passes Off and the Generate and Manual ones
		/// pass Alpha. They are ordered by the word after the number, not by stage.
		/// </summary>
		public static bool F84289_AutomaticAadAuthConfMigration => AckMode("F84289_AutomaticAadAuthConfMigration", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool F84289_GenerateLoginServiceAuthConf => AckMode("F84289_GenerateLoginServiceAuthConf", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool F84289_ManualAadAuthConfMigration => AckMode("F84289_ManualAadAuthConfMigration", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool F92928_DuplicateDetectionWeb => AckMode("F92928_DuplicateDetectionWeb", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F94075_PreviewHistoryVersionPreviewAndMetadata => AckMode("F94075_PreviewHistoryVersionPreviewAndMetadata", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// F95151_ViewWizard is one of four wizard flags spread across the list by prefix;
		/// F103939_ViewWizard_Phase2, SPY149_ViewWizardPhase4 and ViewWizardPhase3 are elsewhere.
		/// All four pass Prod, and none reads another.
		/// </summary>
		public static bool F95151_ViewWizard => AckMode("F95151_ViewWizard", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F97777_AutomaticFillingOfProperties => AckMode("F97777_AutomaticFillingOfProperties", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool F98139_ReverseReferencesInPseudoUserACEs => AckMode("F98139_ReverseReferencesInPseudoUserACEs", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool FOUND88_OneServerOneVault => AckMode("FOUND88_OneServerOneVault", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool GetIndirectPropertiesNoSpool => AckMode("GetIndirectPropertiesNoSpool", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool LimitUIExtAppSize => AckMode("LimitUIExtAppSize", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// MAS113_SearchMasterStorage and its DbUpgrade flag both pass Prod.
		/// MasterStorageAutomaticVersioning comes after them because '1' precedes 'T' when MAS1 is
		/// compared with MAST.
		/// </summary>
		public static bool MAS113_SearchMasterStorage => AckMode("MAS113_SearchMasterStorage", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool MAS113_SearchMasterStorageDbUpgrade => AckMode("MAS113_SearchMasterStorageDbUpgrade", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool MasterStorageAutomaticVersioning => AckMode("MasterStorageAutomaticVersioning", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool MdccDomainOnServer => AckMode("MdccDomainOnServer", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool MDSCacheSerialization => AckMode("MDSCacheSerialization", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool MFServerTelemetryPOC => AckMode("MFServerTelemetryPOC", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool MSEXP11_CopilotColumnMapping => AckMode("MSEXP11_CopilotColumnMapping", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool MSEXP157_DownloadDefenderCheck => AckMode("MSEXP157_DownloadDefenderCheck", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool MSEXP202_PurviewLabels => AckMode("MSEXP202_PurviewLabels", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The MS, Ms and MSSQL names in this stretch sort by the letter after MS with case folded:
		/// E, then L, then M, then S.
		/// </summary>
		public static bool MSLookupOrderInsensitiveComparison => AckMode("MSLookupOrderInsensitiveComparison", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool MsmFeatureConsistencyCheck => AckMode("MsmFeatureConsistencyCheck", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool MSSQLTableValuedParametersPullModelPhase1 => AckMode("MSSQLTableValuedParametersPullModelPhase1", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool NotificationGeneratorResolveNotificationRulesCache => AckMode("NotificationGeneratorResolveNotificationRulesCache", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool ObjectACLDependencySet => AckMode("ObjectACLDependencySet", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool PA493_PersistentReasoningMetadata => AckMode("PA493_PersistentReasoningMetadata", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool PA609_RelationshipDirectionIndependentTabs => AckMode("PA609_RelationshipDirectionIndependentTabs", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool PA620_OTViewReplication => AckMode("PA620_OTViewReplication", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool PA640_DirectWorkspaceLink => AckMode("PA640_DirectWorkspaceLink", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool PA686_AinoCustomAgentsInstall => AckMode("PA686_AinoCustomAgentsInstall", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool PA686_WorkflowStateDbUpgrade => AckMode("PA686_WorkflowStateDbUpgrade", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool PA731_RefreshViewsFromServerIfNotFound => AckMode("PA731_RefreshViewsFromServerIfNotFound", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool PCS578_RemoveExtraLicensingLogging => AckMode("PCS578_RemoveExtraLicensingLogging", Maturity.Off, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The three RefreshObjectsACLTask flags all pass Prod. Issue169036 precedes IssueCFO892
		/// because the digit '1' has a lower code than 'C', and Tables comes last because 'T'
		/// follows 'I'.
		/// </summary>
		public static bool RefreshObjectsACLTaskIssue169036 => AckMode("RefreshObjectsACLTaskIssue169036", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool RefreshObjectsACLTaskIssueCFO892 => AckMode("RefreshObjectsACLTaskIssueCFO892", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool RefreshObjectsACLTaskTables => AckMode("RefreshObjectsACLTaskTables", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool RepositoryCrawlerMSMSupport => AckMode("RepositoryCrawlerMSMSupport", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SCOUT_CheckInExternalChangesReturnsVisibility => AckMode("SCOUT_CheckInExternalChangesReturnsVisibility", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool ScriptRecursionDiagnostics => AckMode("ScriptRecursionDiagnostics", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool SearchOptions => AckMode("SearchOptions", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// SELF3_UserGroupSyncStatus and its DbUpgrade flag are separate Prod calls. SELF55 follows
		/// them because '3' precedes '5'.
		/// </summary>
		public static bool SELF3_UserGroupSyncStatus => AckMode("SELF3_UserGroupSyncStatus", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SELF3_UserGroupSyncStatusDbUpgrade => AckMode("SELF3_UserGroupSyncStatusDbUpgrade", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SELF55_ClampOversizedEmailTables => AckMode("SELF55_ClampOversizedEmailTables", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SensitiveLogMessages => AckMode("SensitiveLogMessages", Maturity.Off, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The four Skip flags from here through SkipStoringObjectACLDependenciesForOldVersions all
		/// pass Dev. Each is its own AckMode call, so changing the member on one line does not
		/// alter the other three.
		/// </summary>
		public static bool SkipOldObjectVersionsWithACLPseudoUserPropagation => AckMode("SkipOldObjectVersionsWithACLPseudoUserPropagation", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool SkipOldObjectVersionsWithAutomaticACLPropagation => AckMode("SkipOldObjectVersionsWithAutomaticACLPropagation", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool SkipOldObjectVersionsWithNamedACLPropagation => AckMode("SkipOldObjectVersionsWithNamedACLPropagation", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool SkipStoringObjectACLDependenciesForOldVersions => AckMode("SkipStoringObjectACLDependenciesForOldVersions", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool SkipVaultAppSchemaValidation => AckMode("SkipVaultAppSchemaValidation", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SmartSearchNativeSearchResultsPaging => AckMode("SmartSearchNativeSearchResultsPaging", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SourcesValueListAsManaged => AckMode("SourcesValueListAsManaged", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool SPY128_IndexerLocationDetermination => AckMode("SPY128_IndexerLocationDetermination", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY149_ViewWizardPhase4 => AckMode("SPY149_ViewWizardPhase4", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// SPY17 sits after SPY149 because the second digit is compared as text, and '4' comes
		/// before '7'.
		/// </summary>
		public static bool SPY17_MSMUseDatabaseTimeForRemoteTasks => AckMode("SPY17_MSMUseDatabaseTimeForRemoteTasks", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// SPY258_AdvancedSearch_MLP extends this name with a suffix and so follows it directly. As
		/// with SPY423_GlobalSearch_MLP and SPY351_GlobalSearch, the _MLP flag is a separate Prod
		/// call and is not tied to its base flag here.
		/// </summary>
		public static bool SPY258_AdvancedSearch => AckMode("SPY258_AdvancedSearch", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY258_AdvancedSearch_MLP => AckMode("SPY258_AdvancedSearch_MLP", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY260_AinoObjectIndexingFilters => AckMode("SPY260_AinoObjectIndexingFilters", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY316_ViewTopAreaIcons => AckMode("SPY316_ViewTopAreaIcons", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY327_AinoRemoveHasCheckedOutRecordsCapability => AckMode("SPY327_AinoRemoveHasCheckedOutRecordsCapability", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY351_GlobalSearch => AckMode("SPY351_GlobalSearch", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY354_AdvancedSearchPhase3 => AckMode("SPY354_AdvancedSearchPhase3", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY361_AinoSerialNumberServerGUID => AckMode("SPY361_AinoSerialNumberServerGUID", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY423_GlobalSearch_MLP => AckMode("SPY423_GlobalSearch_MLP", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY448_WorkspacesPhase2 => AckMode("SPY448_WorkspacesPhase2", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY468_GuidedAiSearch => AckMode("SPY468_GuidedAiSearch", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool SPY538_Workspaces_CustomTab => AckMode("SPY538_Workspaces_CustomTab", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// SPY589_AISearchPhase1 passes Prod while SPY589_SearchAgentV2 passes Off, so the two can
		/// answer differently even though they share a number.
		/// </summary>
		public static bool SPY589_AISearchPhase1 => AckMode("SPY589_AISearchPhase1", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY589_SearchAgentV2 => AckMode("SPY589_SearchAgentV2", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool SPY647_PreventPrepareIndicesOffline => AckMode("SPY647_PreventPrepareIndicesOffline", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY786_WorkspaceAnalytics => AckMode("SPY786_WorkspaceAnalytics", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY851_DTSearchCompressIndex => AckMode("SPY851_DTSearchCompressIndex", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY899_WriteRegistryWhenOnline => AckMode("SPY899_WriteRegistryWhenOnline", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool SPY96_SearchAnalytics => AckMode("SPY96_SearchAnalytics", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool T150592_MFShellViewDataCacherFreezeFix => AckMode("T150592_MFShellViewDataCacherFreezeFix", Maturity.Off, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// Both T152247 flags pass Dev. ClientNoParentWindow precedes ClientWaitFromUIThread by
		/// name only, and neither call depends on the other.
		/// </summary>
		public static bool T152247_ClientNoParentWindow => AckMode("T152247_ClientNoParentWindow", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool T152247_ClientWaitFromUIThread => AckMode("T152247_ClientWaitFromUIThread", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool T153371_DoNotDispatchWMPaintInsideMessageFilter => AckMode("T153371_DoNotDispatchWMPaintInsideMessageFilter", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool T163409_MSSQLChangeTrackingReEnabledRewindIndexing => AckMode("T163409_MSSQLChangeTrackingReEnabledRewindIndexing", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool T164964_BlobReplicationNewEncrypting => AckMode("T164964_BlobReplicationNewEncrypting", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The lower-case leading t stands as written and is repeated in the string. This class
		/// cannot say whether AckMode matches names with or without regard to case, so the two must
		/// stay identical. The flag sorts between T164964 and T166471 because case is folded.
		/// </summary>
		public static bool t165560_VaultDBLoginsFiltering => AckMode("t165560_VaultDBLoginsFiltering", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool T166471_GetMetadataStructure => AckMode("T166471_GetMetadataStructure", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool T166917_SessionBasedTokens => AckMode("T166917_SessionBasedTokens", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool T168033_RepoCrawlerStability => AckMode("T168033_RepoCrawlerStability", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool T168255_BlockParallelEnlistingOperations => AckMode("T168255_BlockParallelEnlistingOperations", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool T168387_RealObjectTypeHierarchiesADVSearchTempFix => AckMode("T168387_RealObjectTypeHierarchiesADVSearchTempFix", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool T168403_OleDbDriverV19 => AckMode("T168403_OleDbDriverV19", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool T169170_DayLightSavingVnext => AckMode("T169170_DayLightSavingVnext", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool T170809_ExecuteLogRotateInStartup => AckMode("T170809_ExecuteLogRotateInStartup", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// Among the Telemetry flags, AsGrouped passes Off while AsIndividually and the rest pass
		/// Prod. The AsGrouped and AsIndividually names come before the plain TelemetryNewValues
		/// ones because 'A' (65) has a lower code than '_' (95); the suffixes after that are
		/// compared as text.
		/// </summary>
		public static bool TelemetryNewValuesAsGrouped_2024_10 => AckMode("TelemetryNewValuesAsGrouped_2024_10", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool TelemetryNewValuesAsIndividually_2024_10 => AckMode("TelemetryNewValuesAsIndividually_2024_10", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool TelemetryNewValues_2024_10 => AckMode("TelemetryNewValues_2024_10", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool TelemetryNewValues_2025_01 => AckMode("TelemetryNewValues_2025_01", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool TelemetryNewValues_2025_06 => AckMode("TelemetryNewValues_2025_06", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool TelemetryNewValues_2025_10 => AckMode("TelemetryNewValues_2025_10", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool UpdateEmbeddedPropertiesInAutoCheckin => AckMode("UpdateEmbeddedPropertiesInAutoCheckin", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// Several user-story flags here start with lower-case us and one with upper-case US. The
		/// names stand as written, and with case folded they sort together by the digits that
		/// follow.
		/// </summary>
		public static bool US103845_EntityVersionChecking => AckMode("US103845_EntityVersionChecking", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool us104799_IndexingDataSourceAccessRequirementChange => AckMode("us104799_IndexingDataSourceAccessRequirementChange", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool us108604_UserGroupRemovalOptimization => AckMode("us108604_UserGroupRemovalOptimization", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool us18597_SharedIndexConfiguration => AckMode("us18597_SharedIndexConfiguration", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool us19720_AzureBlobStorageV12 => AckMode("us19720_AzureBlobStorageV12", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool us47520_SmartSearchWithMetis => AckMode("us47520_SmartSearchWithMetis", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool us51661_ConfigureGlobalSortingForSmartSearch => AckMode("us51661_ConfigureGlobalSortingForSmartSearch", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool us52628_MAXDOPToOne => AckMode("us52628_MAXDOPToOne", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool us61312_EmailDuplicateCheckFromAnySource => AckMode("us61312_EmailDuplicateCheckFromAnySource", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool US67229_ShareableLink_DataAnalyticsLinkPage => AckMode("US67229_ShareableLink_DataAnalyticsLinkPage", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool us81266_DragAndDropEmails => AckMode("us81266_DragAndDropEmails", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool V100209_AddViewEventsToAnalytics => AckMode("V100209_AddViewEventsToAnalytics", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool V101164_AQSAnyPropertyFilters => AckMode("V101164_AQSAnyPropertyFilters", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V101449_RenameCheckedOutObjectFromWeb => AckMode("V101449_RenameCheckedOutObjectFromWeb", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool V104678_DataPushRequestInDB => AckMode("V104678_DataPushRequestInDB", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool V105005_EnforceNewWebAsDefaultClient => AckMode("V105005_EnforceNewWebAsDefaultClient", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V105167_ZeroClickForDragAndDrop => AckMode("V105167_ZeroClickForDragAndDrop", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// V21818 follows V105167 because '2' is compared with '1' as a character. The V flags are
		/// ordered by text, so V100209 through V105167 come first.
		/// </summary>
		public static bool V21818_ExtOTFallbackMode => AckMode("V21818_ExtOTFallbackMode", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V33919_CommentingOnWorkflowStateTransitions => AckMode("V33919_CommentingOnWorkflowStateTransitions", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool V65887_ShowVersionHistoryWeb => AckMode("V65887_ShowVersionHistoryWeb", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool V66381_UseItemGroupsInExport => AckMode("V66381_UseItemGroupsInExport", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V67637_GenerateV2AzureAuthConf => AckMode("V67637_GenerateV2AzureAuthConf", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool V69291_MFAnalyticsLoginAccountAuthentication => AckMode("V69291_MFAnalyticsLoginAccountAuthentication", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V75062_HandleMissingPasswordInOneDbUserSync => AckMode("V75062_HandleMissingPasswordInOneDbUserSync", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		public static bool V77067_EncryptedPayloadForPDFConversion => AckMode("V77067_EncryptedPayloadForPDFConversion", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V79856_WebPrintAndDownloadPreventionPreventsPreview => AckMode("V79856_WebPrintAndDownloadPreventionPreventsPreview", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool V81494_CyviRel_Add_Mentions_Desktop => AckMode("V81494_CyviRel_Add_Mentions_Desktop", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V82873_SearchScopeSelection => AckMode("V82873_SearchScopeSelection", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool V83625_SingleLogInMethod => AckMode("V83625_SingleLogInMethod", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V93985_HighlightObjectVersionForObjectHistoryVersion => AckMode("V93985_HighlightObjectVersionForObjectHistoryVersion", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The missing underscore after V95271 and the spelling Greeenlights stand as written and
		/// are repeated exactly in the string. The name passed to AckMode is this text, letter for
		/// letter.
		/// </summary>
		public static bool V95271NotifyOnpremGreeenlightsConnProblems => AckMode("V95271NotifyOnpremGreeenlightsConnProblems", Maturity.Alpha, "\\ServerTools\\FeatureFlags");
		public static bool V96455_CSATCollectionDialog => AckMode("V96455_CSATCollectionDialog", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool V97079_NavigationShortcuts => AckMode("V97079_NavigationShortcuts", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool V97335_ProtobufDebugRoutines => AckMode("V97335_ProtobufDebugRoutines", Maturity.Dev, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// VAFAppVBScriptBypass follows the V9 flags because letters come after digits. It precedes
		/// the VaultApp flags because 'F' precedes 'U'.
		/// </summary>
		public static bool VAFAppVBScriptBypass => AckMode("VAFAppVBScriptBypass", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool VaultAppDependenciesInDB => AckMode("VaultAppDependenciesInDB", Maturity.Off, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// The ExtObject flags all pass Prod. FallbackToSerializableTransaction, V2DB and V2Logic
		/// are three separate calls, so the fallback flag and the V2 pair can be staged apart, and
		/// nothing here requires V2DB to be on before V2Logic.
		/// </summary>
		public static bool VaultAppExtObjectFallbackToSerializableTransaction => AckMode("VaultAppExtObjectFallbackToSerializableTransaction", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool VaultAppExtObjectV2DB => AckMode("VaultAppExtObjectV2DB", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool VaultAppExtObjectV2Logic => AckMode("VaultAppExtObjectV2Logic", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool VaultAppInitWithoutWaitForStart => AckMode("VaultAppInitWithoutWaitForStart", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool VaultAppSpecSimplification => AckMode("VaultAppSpecSimplification", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// VaultApp_LocalAppsInProgramFiles comes after VaultAppSpecSimplification because, once
		/// case is folded, '_' (95) has a higher code than 'S' (83). Both VaultApp_ flags therefore
		/// trail the other VaultApp ones.
		/// </summary>
		public static bool VaultApp_LocalAppsInProgramFiles => AckMode("VaultApp_LocalAppsInProgramFiles", Maturity.Off, "\\ServerTools\\FeatureFlags");
		public static bool VaultApp_QuickRejectIfAlreadyExists => AckMode("VaultApp_QuickRejectIfAlreadyExists", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// VBScriptChangeDetection passes Prod and VBScriptDeprecation passes Off. The other
		/// VBScript-named flags, DXR53_VBScriptWarning and VAFAppVBScriptBypass, sit elsewhere by
		/// prefix, and none of these getters reads another.
		/// </summary>
		public static bool VBScriptChangeDetection => AckMode("VBScriptChangeDetection", Maturity.Prod, "\\ServerTools\\FeatureFlags");
		public static bool VBScriptDeprecation => AckMode("VBScriptDeprecation", Maturity.Off, "\\ServerTools\\FeatureFlags");
		/// <summary>
		/// This is the last flag, as the name order requires: the 'I' in ViewWizard follows the 'B'
		/// in VBScript and the 'A' in VaultApp. A new flag keeps that order only by being placed
		/// where its upper-cased name falls. That order is also why related flags, such as the
		/// ViewWizard ones, appear in four places.
		/// </summary>
		public static bool ViewWizardPhase3 => AckMode("ViewWizardPhase3", Maturity.Prod, "\\ServerTools\\FeatureFlags");
	}
}
