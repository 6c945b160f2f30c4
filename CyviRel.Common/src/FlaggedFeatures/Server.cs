/*
 * Exposes a flat set of read-only boolean switches. Each is a static property whose getter passes
 * three arguments to the inherited static AckMode helper and returns its answer unchanged: a
 * string key written out as a literal, a Maturity level, and the verbatim path
 * \Server\FeatureFlags, which is the same in every getter. The class declares no fields, and no
 * getter calls another, so the only state they share is whatever AckMode keeps, and flags can be
 * read in any order. The getter body runs on every access, so two reads of one flag are two
 * separate AckMode calls.
 */
namespace CyviRel.Common.FlaggedFeatures
{
    /// <summary>
    /// AckMode is not declared in this class and there are no using-static imports. The unqualified
    /// calls inside the static getters therefore resolve to a static member reached through
    /// FlaggedFeatureModule or its bases. Callers read flags as Server.Name without creating an
    /// instance.
    /// </summary>
    public class Server : FlaggedFeatureModule
    {
        /// <summary>
        /// Every property follows one pattern. The literal key, the level and the path go straight
        /// to AckMode, and its bool result is returned with no caching, negation or fallback value.
        /// The key is a separate literal from the property name. Renaming the property with a
        /// refactoring tool leaves the key untouched, while editing the literal changes which entry
        /// AckMode is asked about.
        /// </summary>
        public static bool ADI140_UserActionLogValueParityWithVNext
        {
            // The @ prefix makes the path a verbatim literal, so each backslash is an ordinary
            // character and the string begins with one. Without the prefix, the compiler would
            // read \S and \F as escape sequences, and neither is a valid C# escape, so the file
            // would fail to compile.
            get { return AckMode("ADI140_UserActionLogValueParityWithVNext", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key and the one in the next property share a stem but are distinct literals.
        /// Neither getter reads the other, so a caller whose behaviour needs both conditions has to
        /// read both properties itself.
        /// </summary>
        public static bool ADI377_MakeExternalLocationRefreshMSMSafe
        {
            get { return AckMode("ADI377_MakeExternalLocationRefreshMSMSafe", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Nothing here ties this value to the shorter sibling above. If AckMode answers the two
        /// keys differently, this property can return true while the other returns false, or the
        /// reverse.
        /// </summary>
        public static bool ADI377_MakeExternalLocationRefreshMSMSafeBroadcastMessages
        {
            get { return AckMode("ADI377_MakeExternalLocationRefreshMSMSafeBroadcastMessages", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Its neighbours pass Maturity.Prod, but this getter passes Maturity.Dev. Apart from the
        /// key, the level is the only argument that varies between getters in this class, so moving
        /// a flag to another level means editing only this second argument.
        /// </summary>
        public static bool ADI435_ClassicMFAdminBanner
        {
            get { return AckMode("ADI435_ClassicMFAdminBanner", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The key repeats the property name letter for letter, so a text search for either finds
        /// both the declaration and the literal.
        /// </summary>
        public static bool ADI526_AutomaticLogoutForWeb
        {
            get { return AckMode("ADI526_AutomaticLogoutForWeb", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool ADI532_ReplicationForSharePointEmbedded
        {
            get { return AckMode("ADI532_ReplicationForSharePointEmbedded", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool ADI605_ConflictResolutionInWebClients
        {
            get { return AckMode("ADI605_ConflictResolutionInWebClients", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool ADI680_AutoConflictResolutionHistoryDialog
        {
            get { return AckMode("ADI680_AutoConflictResolutionHistoryDialog", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool ADI702_ExtractLogsFromVaultDatabase
        {
            get { return AckMode("ADI702_ExtractLogsFromVaultDatabase", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter passes Maturity.Off, yet it still calls AckMode and returns that result
        /// rather than returning false directly. Whatever an Off level yields is decided entirely
        /// inside AckMode.
        /// </summary>
        public static bool ADI729_EnableImportingUsersWithoutShowing
        {
            get { return AckMode("ADI729_EnableImportingUsersWithoutShowing", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Getters whose keys share a prefix are grouped together only because the list is sorted
        /// by name. The grouping has no effect in code, since each getter builds its own call from
        /// its own literals.
        /// </summary>
        public static bool AI173_ConversationHistoryRetention
        {
            get { return AckMode("AI173_ConversationHistoryRetention", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool AI187_AinoPreconfiguredQuestions
        {
            get { return AckMode("AI187_AinoPreconfiguredQuestions", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool AI270_BuiltinCyviRelAIUser
        {
            get { return AckMode("AI270_BuiltinCyviRelAIUser", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool AI276_CloudManagementApiOperations
        {
            get { return AckMode("AI276_CloudManagementApiOperations", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool AI290_AinoMetadataAgentAtScaleInstall
        {
            get { return AckMode("AI290_AinoMetadataAgentAtScaleInstall", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool AI380_OVPV_META
        {
            get { return AckMode("AI380_OVPV_META", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The list is sorted as text, not by the number inside the name. That is why this
        /// two-digit entry comes after the three-digit ones above it: 9 sorts after 2 and 3.
        /// </summary>
        public static bool AI91_AinoMetadataInstall
        {
            get { return AckMode("AI91_AinoMetadataInstall", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Across the whole class, properties are ordered by name ignoring case, comparing
        /// characters by code. Digits come before letters, and underscore comes after the uppercase
        /// letters. A new flag placed by that rule keeps the list easy to scan. No getter refers to
        /// another, so moving a property changes no other getter's result.
        /// </summary>
        public static bool AINO122_SuggestedResults
        {
            get { return AckMode("AINO122_SuggestedResults", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and the next both pass Maturity.Alpha. The level is written separately in
        /// each call, so changing one of them leaves the other as it is.
        /// </summary>
        public static bool AINO242_IndexValueListItemsForAgent
        {
            get { return AckMode("AINO242_IndexValueListItemsForAgent", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool AINO246_IndexAllEditorsHistory
        {
            get { return AckMode("AINO246_IndexAllEditorsHistory", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// A key without a letters-and-number prefix goes through exactly the same call. AckMode
        /// receives only the literal string, so this file gives prefixes no special handling.
        /// </summary>
        public static bool AsyncRefreshBoundOVsForMDBACL
        {
            get { return AckMode("AsyncRefreshBoundOVsForMDBACL", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Maturity.Alpha appears here as a plain argument. Any difference in what Alpha produces
        /// compared with Prod, Dev or Off lives in AckMode, not in this class.
        /// </summary>
        public static bool AutomaticReindexing
        {
            get { return AckMode("AutomaticReindexing", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool BasicTierObjectsPhase2
        {
            get { return AckMode("BasicTierObjectsPhase2", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The key's letter casing is not the same as the namespace's spelling of the same word.
        /// The literal is passed exactly as written, so changing a letter's case here changes the
        /// string that AckMode receives.
        /// </summary>
        public static bool BlockCyvirelLogin
        {
            get { return AckMode("BlockCyvirelLogin", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Most getters in this prefix group pass Maturity.Prod, and two pass other levels: one
        /// Alpha and one Off. Each level is set only by its own getter's second argument, so the
        /// group does not share a default.
        /// </summary>
        public static bool CAT128_VisualWorkflow
        {
            get { return AckMode("CAT128_VisualWorkflow", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT136_WebClientSideOCR
        {
            get { return AckMode("CAT136_WebClientSideOCR", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT137_DocumentComparisonWeb
        {
            get { return AckMode("CAT137_DocumentComparisonWeb", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT168_StateChangeAdmin
        {
            get { return AckMode("CAT168_StateChangeAdmin", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT191_RealObjectTypesHierarchyWeb
        {
            get { return AckMode("CAT191_RealObjectTypesHierarchyWeb", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key names a database part and the next key does not. Each is queried separately, so
        /// nothing in this file makes one depend on the other or checks that the two agree.
        /// </summary>
        public static bool CAT194_DBForVisualWorkflowDescriptions
        {
            get { return AckMode("CAT194_DBForVisualWorkflowDescriptions", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT195_VisualWorkflowDescriptions
        {
            get { return AckMode("CAT195_VisualWorkflowDescriptions", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT362_WorkspacesBuiltInTabs
        {
            get { return AckMode("CAT362_WorkspacesBuiltInTabs", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT436_BasicObjectsSupportWeb
        {
            get { return AckMode("CAT436_BasicObjectsSupportWeb", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT449_PrimaryObjectViews
        {
            get { return AckMode("CAT449_PrimaryObjectViews", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// One of the two non-Prod levels in this prefix group. The neighbouring flags pass Prod,
        /// but this getter's Alpha argument is independent of theirs.
        /// </summary>
        public static bool CAT452_DontAllowEmptyTranslationString
        {
            get { return AckMode("CAT452_DontAllowEmptyTranslationString", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool CAT500_DBForOTViewAndSubviews
        {
            get { return AckMode("CAT500_DBForOTViewAndSubviews", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CAT502_ClientSideFlattenedSubViews
        {
            get { return AckMode("CAT502_ClientSideFlattenedSubViews", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter passes Maturity.Off and is the last entry of its prefix group. The next
        /// prefix begins immediately after it because C sorts before E.
        /// </summary>
        public static bool CAT608_MetadataPanel
        {
            get { return AckMode("CAT608_MetadataPanel", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// A new prefix group starts here and follows the same call shape. The numbers in these
        /// names are compared as text, which is why the four-digit entries come before the
        /// three-digit ones that appear further down the group.
        /// </summary>
        public static bool CE1105_WebWorkersForBackgroundTasks
        {
            get { return AckMode("CE1105_WebWorkersForBackgroundTasks", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE1208_VersionLabels
        {
            get { return AckMode("CE1208_VersionLabels", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool CE1213_DestroyHistoryVersion
        {
            get { return AckMode("CE1213_DestroyHistoryVersion", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and the two after it share a stem and all pass Maturity.Off. Each one still
        /// makes its own AckMode call with its own key, so reading one tells the caller nothing
        /// about the others.
        /// </summary>
        public static bool CE1385_EnableMespGRPCHelpers
        {
            get { return AckMode("CE1385_EnableMespGRPCHelpers", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CE1386_EnableMespValidation
        {
            get { return AckMode("CE1386_EnableMespValidation", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CE1387_EnableMespVersion2
        {
            get { return AckMode("CE1387_EnableMespVersion2", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CE1664_UIXCommandsThrowExceptions
        {
            get { return AckMode("CE1664_UIXCommandsThrowExceptions", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE1901_Appcues
        {
            get { return AckMode("CE1901_Appcues", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE2005_HistoryQueryOptimization
        {
            get { return AckMode("CE2005_HistoryQueryOptimization", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE2148_PinTabNewListing
        {
            get { return AckMode("CE2148_PinTabNewListing", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Among mostly Prod neighbours, this getter passes Alpha. Changing the level of any single
        /// flag is a one-argument edit here that leaves the surrounding getters untouched.
        /// </summary>
        public static bool CE2163_MFDesktopCSP
        {
            get { return AckMode("CE2163_MFDesktopCSP", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool CE2230_CommandForEditingLabels
        {
            get { return AckMode("CE2230_CommandForEditingLabels", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool CE2240_ChangingPassword
        {
            get { return AckMode("CE2240_ChangingPassword", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE2252_UIExtVaultUI
        {
            get { return AckMode("CE2252_UIExtVaultUI", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE2293_CadFilePreviewSupport
        {
            get { return AckMode("CE2293_CadFilePreviewSupport", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool CE2384_RelationshipManagement
        {
            get { return AckMode("CE2384_RelationshipManagement", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE2481_Notifications
        {
            get { return AckMode("CE2481_Notifications", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE2623_PreviewDuringDocumentCreation
        {
            get { return AckMode("CE2623_PreviewDuringDocumentCreation", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE2636_VaultConnectionMonitoring
        {
            get { return AckMode("CE2636_VaultConnectionMonitoring", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CE2643_PDFTronModularUI
        {
            get { return AckMode("CE2643_PDFTronModularUI", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE2719_SharingCentreConfigurations
        {
            get { return AckMode("CE2719_SharingCentreConfigurations", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE3042_RelatedObjectHierarchy
        {
            get { return AckMode("CE3042_RelatedObjectHierarchy", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The literal copies the property name exactly as spelled. Correcting the spelling in only
        /// one of the two places would leave the name and the key out of step, and callers and
        /// AckMode would then refer to the flag by different strings.
        /// </summary>
        public static bool CE3204_DynamicFeaturecFlagClient
        {
            get { return AckMode("CE3204_DynamicFeaturecFlagClient", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool CE3217_FolderManagementDnD
        {
            get { return AckMode("CE3217_FolderManagementDnD", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE3224_SimplifiedCoreAPISupportUIX2
        {
            get { return AckMode("CE3224_SimplifiedCoreAPISupportUIX2", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool CE3278_HideFoldersAVS
        {
            get { return AckMode("CE3278_HideFoldersAVS", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE3393_UndoCheckoutCrossMachine
        {
            get { return AckMode("CE3393_UndoCheckoutCrossMachine", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE3403_VNextStreamUploadTempFile
        {
            get { return AckMode("CE3403_VNextStreamUploadTempFile", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Ordering is by character, so entries with lower numbers but fewer digits appear here
        /// after the four-digit ones. 4 sorts after 3 regardless of how many digits follow.
        /// </summary>
        public static bool CE448_ModifyDocumentCollections
        {
            get { return AckMode("CE448_ModifyDocumentCollections", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE453_CSVExport
        {
            get { return AckMode("CE453_CSVExport", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE610_ListingReactMigration
        {
            get { return AckMode("CE610_ListingReactMigration", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE759_TaskBar
        {
            get { return AckMode("CE759_TaskBar", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE827_PrimaryFileTypeForMFD
        {
            get { return AckMode("CE827_PrimaryFileTypeForMFD", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CE876_PKGRemovalOnGRPCWebServerPackage
        {
            get { return AckMode("CE876_PKGRemovalOnGRPCWebServerPackage", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// A new prefix group begins with a Dev-level getter. Levels inside this group vary from
        /// flag to flag, so the level has to be read from each call rather than assumed from the
        /// group.
        /// </summary>
        public static bool CFO207_iPaaS
        {
            get { return AckMode("CFO207_iPaaS", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool CFO247_SPEContentMigration
        {
            get { return AckMode("CFO247_SPEContentMigration", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key is the sibling above with a suffix appended. The two strings differ, so AckMode
        /// is asked about each one separately, and the longer key is not derived from the shorter
        /// one.
        /// </summary>
        public static bool CFO247_SPEContentMigration_Gapless
        {
            get { return AckMode("CFO247_SPEContentMigration_Gapless", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO339_SingleUpdateMethod
        {
            get { return AckMode("CFO339_SingleUpdateMethod", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool CFO344_AllowDBConnectionsDuringDBUpgrade
        {
            get { return AckMode("CFO344_AllowDBConnectionsDuringDBUpgrade", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and the five after it share a stem, and all six pass Maturity.Off. They
        /// remain six independent lookups: none of these getters reads another, so a caller needing
        /// a combination must read each flag.
        /// </summary>
        public static bool CFO347_DeclarativeMDSDeploy
        {
            get { return AckMode("CFO347_DeclarativeMDSDeploy", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CFO347_DeclarativeMDSNewRevisionOnLocalChange
        {
            get { return AckMode("CFO347_DeclarativeMDSNewRevisionOnLocalChange", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CFO347_DeclarativeMDSUseJoinTables
        {
            get { return AckMode("CFO347_DeclarativeMDSUseJoinTables", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CFO347_DeclarativeMDSWithoutLegacyTables
        {
            get { return AckMode("CFO347_DeclarativeMDSWithoutLegacyTables", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CFO347_DeclarativeMDSYield
        {
            get { return AckMode("CFO347_DeclarativeMDSYield", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The last entry of the stem group sorts after Yield because the sort compares uppercase
        /// codes, and underscore has a higher code than Y. A lowercase comparison would reverse
        /// that, so the rule used for the whole list is uppercase-folded.
        /// </summary>
        public static bool CFO347_DeclarativeMDS_DBUPG
        {
            get { return AckMode("CFO347_DeclarativeMDS_DBUPG", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The siblings here differ in level. The base key passes Prod, the key with the Migration
        /// suffix passes Off, and the third passes Prod. Nothing in this file keeps the Migration
        /// level in line with the base key.
        /// </summary>
        public static bool CFO377_MACLSync
        {
            get { return AckMode("CFO377_MACLSync", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO377_MACLSync_Migration
        {
            get { return AckMode("CFO377_MACLSync_Migration", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The sort compares the name in uppercase, so this entry's second letter, S, places it
        /// after the two keys whose second letter is C.
        /// </summary>
        public static bool CFO377_MasterStorageSyncRunner
        {
            get { return AckMode("CFO377_MasterStorageSyncRunner", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO382_MetadataBoundACL
        {
            get { return AckMode("CFO382_MetadataBoundACL", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO431_Binding7780ByDefault
        {
            get { return AckMode("CFO431_Binding7780ByDefault", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key and the two after it share a stem, two of them with the same word and a
        /// trailing 2. AckMode receives three distinct strings, so each can be answered on its own
        /// and the numbered one does not inherit the value of the other.
        /// </summary>
        public static bool CFO447_EntraOID_DB
        {
            get { return AckMode("CFO447_EntraOID_DB", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO447_EntraOID_Logic
        {
            get { return AckMode("CFO447_EntraOID_Logic", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO447_EntraOID_Logic2
        {
            get { return AckMode("CFO447_EntraOID_Logic2", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and the next form a database-and-logic pair, both passing Prod. Because they
        /// are separate lookups, code that needs the database part before the logic part has to
        /// check both flags itself.
        /// </summary>
        public static bool CFO448_UserAndGroupChanges_DB
        {
            get { return AckMode("CFO448_UserAndGroupChanges_DB", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO448_UserAndGroupChanges_Logic
        {
            get { return AckMode("CFO448_UserAndGroupChanges_Logic", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// These two-digit entries follow the three-digit 4xx ones because 5 sorts after 4 as a
        /// character. The next entry sorts before the one after it because 2 comes before 3.
        /// </summary>
        public static bool CFO51_ImmediateUserVisibleACLUpdateExtended
        {
            get { return AckMode("CFO51_ImmediateUserVisibleACLUpdateExtended", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO52_SeparateUserVisibleACLForACLUpdate
        {
            get { return AckMode("CFO52_SeparateUserVisibleACLForACLUpdate", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO536_DBEngineSpecificManualUpgradeSteps
        {
            get { return AckMode("CFO536_DBEngineSpecificManualUpgradeSteps", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO542_BuiltinCyviRelCoAuthoringUser
        {
            get { return AckMode("CFO542_BuiltinCyviRelCoAuthoringUser", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO630_EncryptJobHandlesCheckedOutFiles
        {
            get { return AckMode("CFO630_EncryptJobHandlesCheckedOutFiles", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CFO706_VaultAdminEditDataExportConnectionString
        {
            get { return AckMode("CFO706_VaultAdminEditDataExportConnectionString", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO715_MetadataPropertiesSync
        {
            get { return AckMode("CFO715_MetadataPropertiesSync", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and the next both pass Dev. The Runner key sorts before the key ending in
        /// _DB because R has a lower code than underscore.
        /// </summary>
        public static bool CFO724_IPaaSNotificationRunner
        {
            get { return AckMode("CFO724_IPaaSNotificationRunner", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool CFO724_IPaaSNotification_DB
        {
            get { return AckMode("CFO724_IPaaSNotification_DB", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool CFO750_MasterStorageMigration2
        {
            get { return AckMode("CFO750_MasterStorageMigration2", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO768_AutoDisableUserAccounts
        {
            get { return AckMode("CFO768_AutoDisableUserAccounts", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool CFO846_SynchronousRequestsForUserReg
        {
            get { return AckMode("CFO846_SynchronousRequestsForUserReg", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Off-level entries are scattered through this group rather than collected together. Each
        /// getter's second argument has to be read individually to know its level.
        /// </summary>
        public static bool CFO985_MasterStorageMigrationWithAksDetection
        {
            get { return AckMode("CFO985_MasterStorageMigrationWithAksDetection", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool CFO986_MsConcurrentFileUploadBlocks
        {
            get { return AckMode("CFO986_MsConcurrentFileUploadBlocks", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CFO996_MasterStorageMigrationEnablerSwitch
        {
            get { return AckMode("CFO996_MasterStorageMigrationEnablerSwitch", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CLOSS1002_Subfolders
        {
            get { return AckMode("CLOSS1002_Subfolders", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool CLOSS419_PrivilegedControlOfVault
        {
            get { return AckMode("CLOSS419_PrivilegedControlOfVault", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Another prefix group starts here. The calls have the same shape as before, with the
        /// level varying per flag.
        /// </summary>
        public static bool COLAB103_WOPIDiscovery
        {
            get { return AckMode("COLAB103_WOPIDiscovery", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key and the next share a number and differ in the word that follows. They pass
        /// different levels, Prod here and Off in the next, so AckMode can answer them differently.
        /// </summary>
        public static bool COLAB283_AllEditorsProperty
        {
            get { return AckMode("COLAB283_AllEditorsProperty", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool COLAB283_ReplicateAllEditors
        {
            get { return AckMode("COLAB283_ReplicateAllEditors", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool COLAB632_CoAuthPropertyInjection
        {
            get { return AckMode("COLAB632_CoAuthPropertyInjection", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool COLAB705_CallCheckInExternalChanges
        {
            get { return AckMode("COLAB705_CallCheckInExternalChanges", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool COLAB720_SharingCenter1
        {
            get { return AckMode("COLAB720_SharingCenter1", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool COLAB779_ConsumingTenantFromManage
        {
            get { return AckMode("COLAB779_ConsumingTenantFromManage", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool COLAB817_CoAuthSeparation
        {
            get { return AckMode("COLAB817_CoAuthSeparation", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool COLAB828_DisableCopyInternalLink
        {
            get { return AckMode("COLAB828_DisableCopyInternalLink", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool COLAB879_SpeCoauthWeb
        {
            get { return AckMode("COLAB879_SpeCoauthWeb", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Flags without a prefix sit among the prefixed ones purely by alphabetical position. The
        /// call they make is the same as every other getter's.
        /// </summary>
        public static bool DBSchemaAutomatedTests
        {
            get { return AckMode("DBSchemaAutomatedTests", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool DBSchemaUniversalPhase1
        {
            get { return AckMode("DBSchemaUniversalPhase1", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool DisableSAMLAuthentication
        {
            get { return AckMode("DisableSAMLAuthentication", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key is a leading part of the next key's string but is a separate entry. Reading
        /// this property does not consult the longer key, and the two pass different levels, Off
        /// here and Alpha there.
        /// </summary>
        public static bool DisableWOPIService
        {
            get { return AckMode("DisableWOPIService", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool DisableWOPIServiceIfWOPINotEnabledForVault
        {
            get { return AckMode("DisableWOPIServiceIfWOPINotEnabledForVault", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool DXE501_UIVersionInfo
        {
            get { return AckMode("DXE501_UIVersionInfo", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool DXR126_EmbeddedScriptEngine
        {
            get { return AckMode("DXR126_EmbeddedScriptEngine", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool DXR53_VBScriptWarning
        {
            get { return AckMode("DXR53_VBScriptWarning", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This group's keys mention numbered phases. Each phase is an independent lookup with its
        /// own level, two Off and the rest as written, and nothing here requires phase 1 to be on
        /// before phase 2 can return true.
        /// </summary>
        public static bool E60351_AcceptEncryptionForAllPublicGrpc
        {
            get { return AckMode("E60351_AcceptEncryptionForAllPublicGrpc", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool E60351_DropMsRpcEndpointsPhase1
        {
            get { return AckMode("E60351_DropMsRpcEndpointsPhase1", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool E60351_DropMsRpcEndpointsPhase2
        {
            get { return AckMode("E60351_DropMsRpcEndpointsPhase2", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool E60351_EncryptAllPublicGrpc
        {
            get { return AckMode("E60351_EncryptAllPublicGrpc", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool E60351_FallbackMigrationForEncryptOnly
        {
            get { return AckMode("E60351_FallbackMigrationForEncryptOnly", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool E60351_MigrateMsRpcToGrpcPhase1
        {
            get { return AckMode("E60351_MigrateMsRpcToGrpcPhase1", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool E60351_MigrateMsRpcToGrpcPhase2
        {
            get { return AckMode("E60351_MigrateMsRpcToGrpcPhase2", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This name has no numeric prefix. It sorts after the numbered group above because A has a
        /// higher code than 6.
        /// </summary>
        public static bool EarlyObjectLockWithMSSQL
        {
            get { return AckMode("EarlyObjectLockWithMSSQL", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool EOTRefreshImprovementsPart1
        {
            get { return AckMode("EOTRefreshImprovementsPart1", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Both keys in this pair share a number and pass Prod. RecentlyUsedValues sorts before
        /// RecentValueLogic because L comes before V at the first differing character.
        /// </summary>
        public static bool F101193_RecentlyUsedValues
        {
            get { return AckMode("F101193_RecentlyUsedValues", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F101193_RecentValueLogic
        {
            get { return AckMode("F101193_RecentValueLogic", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F101409_AdminWeb
        {
            get { return AckMode("F101409_AdminWeb", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and the next both pass Dev. As separate literals, they can still return
        /// different results if AckMode treats the keys differently.
        /// </summary>
        public static bool F101589_DatabaseChangesForDownloadAndUpload
        {
            get { return AckMode("F101589_DatabaseChangesForDownloadAndUpload", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool F101589_RemoveStickySessionsFromDownloadAndUpload
        {
            get { return AckMode("F101589_RemoveStickySessionsFromDownloadAndUpload", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool F102247_LinksValueParityItems
        {
            get { return AckMode("F102247_LinksValueParityItems", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F103939_ViewWizard_Phase2
        {
            get { return AckMode("F103939_ViewWizard_Phase2", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F105103_AutomaticallySetSuggestions
        {
            get { return AckMode("F105103_AutomaticallySetSuggestions", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F105166_BrowseRelatedObjects
        {
            get { return AckMode("F105166_BrowseRelatedObjects", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F106570_EnableSPEforMFD
        {
            get { return AckMode("F106570_EnableSPEforMFD", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The five-digit numbers in this group begin with 2, 4, 5 and so on. They follow the
        /// six-digit ones above because sorting is by leading character, not by numeric value.
        /// </summary>
        public static bool F25539_GroundLinkForServiceFabricAndMultiServer
        {
            get { return AckMode("F25539_GroundLinkForServiceFabricAndMultiServer", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F41149_DebuggingLogSupport_Web
        {
            get { return AckMode("F41149_DebuggingLogSupport_Web", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool F4215_ExternalRepo_OauthAuthentication
        {
            get { return AckMode("F4215_ExternalRepo_OauthAuthentication", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool F49056_ActivityFeed_PrimaryKeys
        {
            get { return AckMode("F49056_ActivityFeed_PrimaryKeys", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F57453_SkippedIndexing
        {
            get { return AckMode("F57453_SkippedIndexing", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool F62241_SaveSearchAsView
        {
            get { return AckMode("F62241_SaveSearchAsView", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool F71796_RestrictExternalObjectTypeRefresh
        {
            get { return AckMode("F71796_RestrictExternalObjectTypeRefresh", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool F77396_AdvancedPermissionsDialogPhase3
        {
            get { return AckMode("F77396_AdvancedPermissionsDialogPhase3", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F77997_ReplicationWithoutNonmodifiedFiles
        {
            get { return AckMode("F77997_ReplicationWithoutNonmodifiedFiles", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool F78409_Outlook1_2Release
        {
            get { return AckMode("F78409_Outlook1_2Release", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key and the next two share a stem with three different suffixes. The first passes
        /// Off and the other two pass Alpha, so the suffixes are separate flags with their own
        /// levels.
        /// </summary>
        public static bool F84289_AutomaticAadAuthConfMigration
        {
            get { return AckMode("F84289_AutomaticAadAuthConfMigration", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool F84289_GenerateLoginServiceAuthConf
        {
            get { return AckMode("F84289_GenerateLoginServiceAuthConf", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool F84289_ManualAadAuthConfMigration
        {
            get { return AckMode("F84289_ManualAadAuthConfMigration", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool F92928_DuplicateDetectionWeb
        {
            get { return AckMode("F92928_DuplicateDetectionWeb", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F94075_PreviewHistoryVersionPreviewAndMetadata
        {
            get { return AckMode("F94075_PreviewHistoryVersionPreviewAndMetadata", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F95151_ViewWizard
        {
            get { return AckMode("F95151_ViewWizard", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F97777_AutomaticFillingOfProperties
        {
            get { return AckMode("F97777_AutomaticFillingOfProperties", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool F98139_ReverseReferencesInPseudoUserACEs
        {
            get { return AckMode("F98139_ReverseReferencesInPseudoUserACEs", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// A prefix starting with O sorts after the F-and-digit entries because letters have higher
        /// codes than digits.
        /// </summary>
        public static bool FOUND88_OneServerOneVault
        {
            get { return AckMode("FOUND88_OneServerOneVault", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Unprefixed keys continue the sort order unchanged. This one begins with G and so follows
        /// the F entries.
        /// </summary>
        public static bool GetIndirectPropertiesNoSpool
        {
            get { return AckMode("GetIndirectPropertiesNoSpool", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool LimitUIExtAppSize
        {
            get { return AckMode("LimitUIExtAppSize", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The base key and its DbUpgrade sibling are queried separately. Callers that gate a
        /// database step on one and runtime code on the other depend on reading the correct
        /// property for each.
        /// </summary>
        public static bool MAS113_SearchMasterStorage
        {
            get { return AckMode("MAS113_SearchMasterStorage", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool MAS113_SearchMasterStorageDbUpgrade
        {
            get { return AckMode("MAS113_SearchMasterStorageDbUpgrade", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool MasterStorageAutomaticVersioning
        {
            get { return AckMode("MasterStorageAutomaticVersioning", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool MdccDomainOnServer
        {
            get { return AckMode("MdccDomainOnServer", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool MDSCacheSerialization
        {
            get { return AckMode("MDSCacheSerialization", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool MFServerTelemetryPOC
        {
            get { return AckMode("MFServerTelemetryPOC", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and the two after it all pass Dev. Their numbers sort as text, so 11
        /// precedes 157, which precedes 202.
        /// </summary>
        public static bool MSEXP11_CopilotColumnMapping
        {
            get { return AckMode("MSEXP11_CopilotColumnMapping", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool MSEXP157_DownloadDefenderCheck
        {
            get { return AckMode("MSEXP157_DownloadDefenderCheck", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool MSEXP202_PurviewLabels
        {
            get { return AckMode("MSEXP202_PurviewLabels", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The next two keys begin with the same letters but in different case. Sorting ignores
        /// case, and the literals keep their original casing when passed to AckMode.
        /// </summary>
        public static bool MSLookupOrderInsensitiveComparison
        {
            get { return AckMode("MSLookupOrderInsensitiveComparison", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool MsmFeatureConsistencyCheck
        {
            get { return AckMode("MsmFeatureConsistencyCheck", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool MSSQLTableValuedParametersPullModelPhase1
        {
            get { return AckMode("MSSQLTableValuedParametersPullModelPhase1", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool NotificationGeneratorResolveNotificationRulesCache
        {
            get { return AckMode("NotificationGeneratorResolveNotificationRulesCache", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool ObjectACLDependencySet
        {
            get { return AckMode("ObjectACLDependencySet", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool PA493_PersistentReasoningMetadata
        {
            get { return AckMode("PA493_PersistentReasoningMetadata", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool PA609_RelationshipDirectionIndependentTabs
        {
            get { return AckMode("PA609_RelationshipDirectionIndependentTabs", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool PA620_OTViewReplication
        {
            get { return AckMode("PA620_OTViewReplication", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool PA640_DirectWorkspaceLink
        {
            get { return AckMode("PA640_DirectWorkspaceLink", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool PA686_AinoCustomAgentsInstall
        {
            get { return AckMode("PA686_AinoCustomAgentsInstall", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool PA686_WorkflowStateDbUpgrade
        {
            get { return AckMode("PA686_WorkflowStateDbUpgrade", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool PA731_RefreshViewsFromServerIfNotFound
        {
            get { return AckMode("PA731_RefreshViewsFromServerIfNotFound", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// An Off-level getter follows the same pattern. This class returns whatever AckMode gives
        /// for Off and does not replace it with a constant.
        /// </summary>
        public static bool PCS578_RemoveExtraLicensingLogging
        {
            get { return AckMode("PCS578_RemoveExtraLicensingLogging", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key and the next two share a stem with different endings, one of them numeric. All
        /// three pass Prod and are three separate lookups.
        /// </summary>
        public static bool RefreshObjectsACLTaskIssue169036
        {
            get { return AckMode("RefreshObjectsACLTaskIssue169036", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool RefreshObjectsACLTaskIssueCFO892
        {
            get { return AckMode("RefreshObjectsACLTaskIssueCFO892", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool RefreshObjectsACLTaskTables
        {
            get { return AckMode("RefreshObjectsACLTaskTables", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool RepositoryCrawlerMSMSupport
        {
            get { return AckMode("RepositoryCrawlerMSMSupport", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SCOUT_CheckInExternalChangesReturnsVisibility
        {
            get { return AckMode("SCOUT_CheckInExternalChangesReturnsVisibility", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool ScriptRecursionDiagnostics
        {
            get { return AckMode("ScriptRecursionDiagnostics", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool SearchOptions
        {
            get { return AckMode("SearchOptions", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// A base key and its DbUpgrade sibling, both at Prod. The underscore-free base key sorts
        /// first because it is a leading part of the longer string.
        /// </summary>
        public static bool SELF3_UserGroupSyncStatus
        {
            get { return AckMode("SELF3_UserGroupSyncStatus", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SELF3_UserGroupSyncStatusDbUpgrade
        {
            get { return AckMode("SELF3_UserGroupSyncStatusDbUpgrade", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SELF55_ClampOversizedEmailTables
        {
            get { return AckMode("SELF55_ClampOversizedEmailTables", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Passes Off. The getter body is no different from the Prod ones; only the level argument
        /// marks the difference.
        /// </summary>
        public static bool SensitiveLogMessages
        {
            get { return AckMode("SensitiveLogMessages", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and the three after it share the Skip wording and all pass Dev. Because they
        /// are listed by name, the four are adjacent, but they do not read one another.
        /// </summary>
        public static bool SkipOldObjectVersionsWithACLPseudoUserPropagation
        {
            get { return AckMode("SkipOldObjectVersionsWithACLPseudoUserPropagation", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool SkipOldObjectVersionsWithAutomaticACLPropagation
        {
            get { return AckMode("SkipOldObjectVersionsWithAutomaticACLPropagation", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool SkipOldObjectVersionsWithNamedACLPropagation
        {
            get { return AckMode("SkipOldObjectVersionsWithNamedACLPropagation", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool SkipStoringObjectACLDependenciesForOldVersions
        {
            get { return AckMode("SkipStoringObjectACLDependenciesForOldVersions", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool SkipVaultAppSchemaValidation
        {
            get { return AckMode("SkipVaultAppSchemaValidation", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SmartSearchNativeSearchResultsPaging
        {
            get { return AckMode("SmartSearchNativeSearchResultsPaging", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SourcesValueListAsManaged
        {
            get { return AckMode("SourcesValueListAsManaged", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// In this prefix group all getters pass Prod except two: one at Alpha and one at Off. When
        /// looking for exceptions, the level argument is the only thing to check.
        /// </summary>
        public static bool SPY128_IndexerLocationDetermination
        {
            get { return AckMode("SPY128_IndexerLocationDetermination", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY149_ViewWizardPhase4
        {
            get { return AckMode("SPY149_ViewWizardPhase4", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The number here has two digits and still sorts after 149, because at the first differing
        /// character 7 is higher than 4.
        /// </summary>
        public static bool SPY17_MSMUseDatabaseTimeForRemoteTasks
        {
            get { return AckMode("SPY17_MSMUseDatabaseTimeForRemoteTasks", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY258_AdvancedSearch
        {
            get { return AckMode("SPY258_AdvancedSearch", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY258_AdvancedSearch_MLP
        {
            get { return AckMode("SPY258_AdvancedSearch_MLP", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY260_AinoObjectIndexingFilters
        {
            get { return AckMode("SPY260_AinoObjectIndexingFilters", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY316_ViewTopAreaIcons
        {
            get { return AckMode("SPY316_ViewTopAreaIcons", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY327_AinoRemoveHasCheckedOutRecordsCapability
        {
            get { return AckMode("SPY327_AinoRemoveHasCheckedOutRecordsCapability", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY351_GlobalSearch
        {
            get { return AckMode("SPY351_GlobalSearch", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY354_AdvancedSearchPhase3
        {
            get { return AckMode("SPY354_AdvancedSearchPhase3", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY361_AinoSerialNumberServerGUID
        {
            get { return AckMode("SPY361_AinoSerialNumberServerGUID", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY423_GlobalSearch_MLP
        {
            get { return AckMode("SPY423_GlobalSearch_MLP", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY448_WorkspacesPhase2
        {
            get { return AckMode("SPY448_WorkspacesPhase2", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY468_GuidedAiSearch
        {
            get { return AckMode("SPY468_GuidedAiSearch", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool SPY538_Workspaces_CustomTab
        {
            get { return AckMode("SPY538_Workspaces_CustomTab", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key and the next share a number and pass different levels, Prod here and Off in the
        /// next, so the shared number does not give them a shared answer.
        /// </summary>
        public static bool SPY589_AISearchPhase1
        {
            get { return AckMode("SPY589_AISearchPhase1", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY589_SearchAgentV2
        {
            get { return AckMode("SPY589_SearchAgentV2", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool SPY647_PreventPrepareIndicesOffline
        {
            get { return AckMode("SPY647_PreventPrepareIndicesOffline", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY786_WorkspaceAnalytics
        {
            get { return AckMode("SPY786_WorkspaceAnalytics", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY851_DTSearchCompressIndex
        {
            get { return AckMode("SPY851_DTSearchCompressIndex", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool SPY899_WriteRegistryWhenOnline
        {
            get { return AckMode("SPY899_WriteRegistryWhenOnline", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The two-digit number comes last in this group because 9 is the highest leading digit
        /// here.
        /// </summary>
        public static bool SPY96_SearchAnalytics
        {
            get { return AckMode("SPY96_SearchAnalytics", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Another lettered prefix group. Each getter passes its own level, so the group mixes Off,
        /// Dev, Alpha and Prod.
        /// </summary>
        public static bool T150592_MFShellViewDataCacherFreezeFix
        {
            get { return AckMode("T150592_MFShellViewDataCacherFreezeFix", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool T152247_ClientNoParentWindow
        {
            get { return AckMode("T152247_ClientNoParentWindow", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool T152247_ClientWaitFromUIThread
        {
            get { return AckMode("T152247_ClientWaitFromUIThread", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool T153371_DoNotDispatchWMPaintInsideMessageFilter
        {
            get { return AckMode("T153371_DoNotDispatchWMPaintInsideMessageFilter", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool T163409_MSSQLChangeTrackingReEnabledRewindIndexing
        {
            get { return AckMode("T163409_MSSQLChangeTrackingReEnabledRewindIndexing", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool T164964_BlobReplicationNewEncrypting
        {
            get { return AckMode("T164964_BlobReplicationNewEncrypting", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The lowercase first letter is part of the literal sent to AckMode. The entry sits among
        /// the uppercase entries only because the sort ignores case.
        /// </summary>
        public static bool t165560_VaultDBLoginsFiltering
        {
            get { return AckMode("t165560_VaultDBLoginsFiltering", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool T166471_GetMetadataStructure
        {
            get { return AckMode("T166471_GetMetadataStructure", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool T166917_SessionBasedTokens
        {
            get { return AckMode("T166917_SessionBasedTokens", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool T168033_RepoCrawlerStability
        {
            get { return AckMode("T168033_RepoCrawlerStability", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool T168255_BlockParallelEnlistingOperations
        {
            get { return AckMode("T168255_BlockParallelEnlistingOperations", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool T168387_RealObjectTypeHierarchiesADVSearchTempFix
        {
            get { return AckMode("T168387_RealObjectTypeHierarchiesADVSearchTempFix", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool T168403_OleDbDriverV19
        {
            get { return AckMode("T168403_OleDbDriverV19", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool T169170_DayLightSavingVnext
        {
            get { return AckMode("T169170_DayLightSavingVnext", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool T170809_ExecuteLogRotateInStartup
        {
            get { return AckMode("T170809_ExecuteLogRotateInStartup", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// These keys differ only in their suffixes, and each has its own level. For example, the
        /// Grouped key passes Off while the Individually key passes Prod, so callers reading one
        /// learn nothing about the other.
        /// </summary>
        public static bool TelemetryNewValuesAsGrouped_2024_10
        {
            get { return AckMode("TelemetryNewValuesAsGrouped_2024_10", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool TelemetryNewValuesAsIndividually_2024_10
        {
            get { return AckMode("TelemetryNewValuesAsIndividually_2024_10", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool TelemetryNewValues_2024_10
        {
            get { return AckMode("TelemetryNewValues_2024_10", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool TelemetryNewValues_2025_01
        {
            get { return AckMode("TelemetryNewValues_2025_01", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool TelemetryNewValues_2025_06
        {
            get { return AckMode("TelemetryNewValues_2025_06", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool TelemetryNewValues_2025_10
        {
            get { return AckMode("TelemetryNewValues_2025_10", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// An unprefixed key placed by the same case-insensitive ordering, between the T and U
        /// groups.
        /// </summary>
        public static bool UpdateEmbeddedPropertiesInAutoCheckin
        {
            get { return AckMode("UpdateEmbeddedPropertiesInAutoCheckin", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This prefix appears in both upper and lower case in the entries that follow. Sorting
        /// ignores case, so they interleave by number, and each literal keeps its own casing.
        /// </summary>
        public static bool US103845_EntityVersionChecking
        {
            get { return AckMode("US103845_EntityVersionChecking", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool us104799_IndexingDataSourceAccessRequirementChange
        {
            get { return AckMode("us104799_IndexingDataSourceAccessRequirementChange", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool us108604_UserGroupRemovalOptimization
        {
            get { return AckMode("us108604_UserGroupRemovalOptimization", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool us18597_SharedIndexConfiguration
        {
            get { return AckMode("us18597_SharedIndexConfiguration", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool us19720_AzureBlobStorageV12
        {
            get { return AckMode("us19720_AzureBlobStorageV12", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool us47520_SmartSearchWithMetis
        {
            get { return AckMode("us47520_SmartSearchWithMetis", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool us51661_ConfigureGlobalSortingForSmartSearch
        {
            get { return AckMode("us51661_ConfigureGlobalSortingForSmartSearch", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool us52628_MAXDOPToOne
        {
            get { return AckMode("us52628_MAXDOPToOne", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool us61312_EmailDuplicateCheckFromAnySource
        {
            get { return AckMode("us61312_EmailDuplicateCheckFromAnySource", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This uppercase entry falls between two lowercase ones because the sort ignores case and
        /// compares the digits that follow.
        /// </summary>
        public static bool US67229_ShareableLink_DataAnalyticsLinkPage
        {
            get { return AckMode("US67229_ShareableLink_DataAnalyticsLinkPage", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool us81266_DragAndDropEmails
        {
            get { return AckMode("us81266_DragAndDropEmails", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// A new prefix group at mixed levels. The numbers sort as text, which is why the six-digit
        /// entries come before the five-digit ones that begin with 2 or higher.
        /// </summary>
        public static bool V100209_AddViewEventsToAnalytics
        {
            get { return AckMode("V100209_AddViewEventsToAnalytics", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool V101164_AQSAnyPropertyFilters
        {
            get { return AckMode("V101164_AQSAnyPropertyFilters", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V101449_RenameCheckedOutObjectFromWeb
        {
            get { return AckMode("V101449_RenameCheckedOutObjectFromWeb", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool V104678_DataPushRequestInDB
        {
            get { return AckMode("V104678_DataPushRequestInDB", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool V105005_EnforceNewWebAsDefaultClient
        {
            get { return AckMode("V105005_EnforceNewWebAsDefaultClient", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V105167_ZeroClickForDragAndDrop
        {
            get { return AckMode("V105167_ZeroClickForDragAndDrop", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool V21818_ExtOTFallbackMode
        {
            get { return AckMode("V21818_ExtOTFallbackMode", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V33919_CommentingOnWorkflowStateTransitions
        {
            get { return AckMode("V33919_CommentingOnWorkflowStateTransitions", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool V65887_ShowVersionHistoryWeb
        {
            get { return AckMode("V65887_ShowVersionHistoryWeb", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool V66381_UseItemGroupsInExport
        {
            get { return AckMode("V66381_UseItemGroupsInExport", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V67637_GenerateV2AzureAuthConf
        {
            get { return AckMode("V67637_GenerateV2AzureAuthConf", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool V69291_MFAnalyticsLoginAccountAuthentication
        {
            get { return AckMode("V69291_MFAnalyticsLoginAccountAuthentication", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V75062_HandleMissingPasswordInOneDbUserSync
        {
            get { return AckMode("V75062_HandleMissingPasswordInOneDbUserSync", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        public static bool V77067_EncryptedPayloadForPDFConversion
        {
            get { return AckMode("V77067_EncryptedPayloadForPDFConversion", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V79856_WebPrintAndDownloadPreventionPreventsPreview
        {
            get { return AckMode("V79856_WebPrintAndDownloadPreventionPreventsPreview", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool V81494_CyviRel_Add_Mentions_Desktop
        {
            get { return AckMode("V81494_CyviRel_Add_Mentions_Desktop", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V82873_SearchScopeSelection
        {
            get { return AckMode("V82873_SearchScopeSelection", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool V83625_SingleLogInMethod
        {
            get { return AckMode("V83625_SingleLogInMethod", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V93985_HighlightObjectVersionForObjectHistoryVersion
        {
            get { return AckMode("V93985_HighlightObjectVersionForObjectHistoryVersion", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The key is passed exactly as it is written, including its spelling. Any change to the
        /// literal changes the entry AckMode is asked about, and the property name would no longer
        /// match it.
        /// </summary>
        public static bool V95271NotifyOnpremGreeenlightsConnProblems
        {
            get { return AckMode("V95271NotifyOnpremGreeenlightsConnProblems", Maturity.Alpha, @"\Server\FeatureFlags"); }
        }
        public static bool V96455_CSATCollectionDialog
        {
            get { return AckMode("V96455_CSATCollectionDialog", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool V97079_NavigationShortcuts
        {
            get { return AckMode("V97079_NavigationShortcuts", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool V97335_ProtobufDebugRoutines
        {
            get { return AckMode("V97335_ProtobufDebugRoutines", Maturity.Dev, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Names beginning with a letter after V sort after all the numbered V entries, since
        /// letters have higher codes than digits.
        /// </summary>
        public static bool VAFAppVBScriptBypass
        {
            get { return AckMode("VAFAppVBScriptBypass", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This getter and those after it share a stem with different endings. Two of them pass Off
        /// and the rest pass Prod, so the shared stem implies no shared value.
        /// </summary>
        public static bool VaultAppDependenciesInDB
        {
            get { return AckMode("VaultAppDependenciesInDB", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool VaultAppExtObjectFallbackToSerializableTransaction
        {
            get { return AckMode("VaultAppExtObjectFallbackToSerializableTransaction", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// A database-and-logic pair at Prod. As with the other pairs in this class, the two are
        /// looked up separately and nothing here keeps them consistent.
        /// </summary>
        public static bool VaultAppExtObjectV2DB
        {
            get { return AckMode("VaultAppExtObjectV2DB", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool VaultAppExtObjectV2Logic
        {
            get { return AckMode("VaultAppExtObjectV2Logic", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool VaultAppInitWithoutWaitForStart
        {
            get { return AckMode("VaultAppInitWithoutWaitForStart", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool VaultAppSpecSimplification
        {
            get { return AckMode("VaultAppSpecSimplification", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// The underscore places this entry after the others in its stem, since it has a higher
        /// code than any uppercase letter it is compared with.
        /// </summary>
        public static bool VaultApp_LocalAppsInProgramFiles
        {
            get { return AckMode("VaultApp_LocalAppsInProgramFiles", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        public static bool VaultApp_QuickRejectIfAlreadyExists
        {
            get { return AckMode("VaultApp_QuickRejectIfAlreadyExists", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// This key and the next share a stem but pass different levels, Prod here and Off in the
        /// next, so the two flags can return different results.
        /// </summary>
        public static bool VBScriptChangeDetection
        {
            get { return AckMode("VBScriptChangeDetection", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
        public static bool VBScriptDeprecation
        {
            get { return AckMode("VBScriptDeprecation", Maturity.Off, @"\Server\FeatureFlags"); }
        }
        /// <summary>
        /// Keys containing the same wording appear elsewhere under other prefixes, each sorted
        /// under its own prefix. Searching for the shared word rather than relying on position
        /// finds all of them.
        /// </summary>
        public static bool ViewWizardPhase3
        {
            get { return AckMode("ViewWizardPhase3", Maturity.Prod, @"\Server\FeatureFlags"); }
        }
    }
}
