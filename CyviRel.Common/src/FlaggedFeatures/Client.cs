namespace CyviRel.Common.FlaggedFeatures {
	/// <summary>
	/// Defines what kind of flagged features are existing in the <c>\Client\FeatureFlags</c> module.
	/// </summary>
	public class Client
		: CyviRel.Common.FlaggedFeatures.FlaggedFeatureModule
	{
		/// <summary>
		/// Settings path that every switch in this class passes to AckMode. Changing it moves all
		/// of the switches below to a different location at once. It also means a value stored
		/// under the old path is no longer the one that gets read.
		/// </summary>
		private const string ModulePath = "\\Client\\FeatureFlags";

		/// <summary>
		/// Find out whether we should make user cancelling self-action errors for the User Action Log grids with the same values they have in the new UI
		/// <para>
		/// Flag name: <c>ADI140_UserActionLogValueParityWithVNext</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI140_UserActionLogValueParityWithVNext => AckMode(nameof(ADI140_UserActionLogValueParityWithVNext), Maturity.Prod, ModulePath);
		/// <summary>
		/// Don't stop external location refresh task when some of the MSM queries fail.
		/// <para>
		/// Flag name: <c>ADI377_MakeExternalLocationRefreshMSMSafe</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI377_MakeExternalLocationRefreshMSMSafe => AckMode(nameof(ADI377_MakeExternalLocationRefreshMSMSafe), Maturity.Prod, ModulePath);
		/// <summary>
		/// Broadcast events when MSM query fails instead of notifying MFEvent.
		/// <para>
		/// Flag name: <c>ADI377_MakeExternalLocationRefreshMSMSafeBroadcastMessages</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI377_MakeExternalLocationRefreshMSMSafeBroadcastMessages => AckMode(nameof(ADI377_MakeExternalLocationRefreshMSMSafeBroadcastMessages), Maturity.Prod, ModulePath);
		/// <summary>
		/// Show a right-aligned banner in CyviRel Admin for reminding users that that the vault will work with Classic CyviRel for some time
		/// <para>
		/// Flag name: <c>ADI435_ClassicMFAdminBanner</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI435_ClassicMFAdminBanner => AckMode(nameof(ADI435_ClassicMFAdminBanner), Maturity.Dev, ModulePath);
		/// <summary>
		/// Automatically close the <c>window.frames.fileBrowser</c> if the idle time reaches <c>Connection.iFilesLogoutTimeout</c>
		/// <para>
		/// Flag name: <c>ADI526_AutomaticLogoutForWeb</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI526_AutomaticLogoutForWeb => AckMode(nameof(ADI526_AutomaticLogoutForWeb), Maturity.Prod, ModulePath);
		/// <summary>
		/// Apply replication to internal external repo object
		/// <para>
		/// Flag name: <c>ADI532_ReplicationForSharePointEmbedded</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI532_ReplicationForSharePointEmbedded => AckMode(nameof(ADI532_ReplicationForSharePointEmbedded), Maturity.Prod, ModulePath);
		/// <summary>
		/// Decides whether the web client supports resolving checkin conflicts or not
		/// <para>
		/// Flag name: <c>ADI605_ConflictResolutionInWebClients</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI605_ConflictResolutionInWebClients => AckMode(nameof(ADI605_ConflictResolutionInWebClients), Maturity.Prod, ModulePath);
		/// <summary>
		/// Decides if the history dialog opens automatically when autoconflict resolution keeps the newest version
		/// <para>
		/// Flag name: <c>ADI680_AutoConflictResolutionHistoryDialog</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI680_AutoConflictResolutionHistoryDialog => AckMode(nameof(ADI680_AutoConflictResolutionHistoryDialog), Maturity.Prod, ModulePath);
		/// <summary>
		/// Extract the previous day's events from <c>MF_EventLog_Extended</c> on demand (for local days when the DB <c>CURRENT_DATE</c> doesn't align with the OS local date) in admin log API, detailed error tracing, user action log, and the event browser
		/// <para>
		/// Flag name: <c>ADI702_ExtractLogsFromVaultDatabase</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI702_ExtractLogsFromVaultDatabase => AckMode(nameof(ADI702_ExtractLogsFromVaultDatabase), Maturity.Prod, ModulePath);
		/// <summary>
		/// When a user is unable to log in through the CyviRel web client, their username will be added to the DbUserList even if they don't have access to the vault. Note that this flag is in the Off state, enable it only if you are sure it is necessary.
		/// <para>
		/// Flag name: <c>ADI729_EnableImportingUsersWithoutShowing</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool ADI729_EnableImportingUsersWithoutShowing => AckMode(nameof(ADI729_EnableImportingUsersWithoutShowing), Maturity.Off, ModulePath);
		/// <summary>
		/// Saves the context-aware AI conversations locally in the browser.
		/// <para>
		/// Flag name: <c>AI173_ConversationHistoryRetention</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AI173_ConversationHistoryRetention => AckMode(nameof(AI173_ConversationHistoryRetention), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Enables preconfigured suggested question buttons above the Ask Prompt field.
		/// <para>
		/// Flag name: <c>AI187_AinoPreconfiguredQuestions</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AI187_AinoPreconfiguredQuestions => AckMode(nameof(AI187_AinoPreconfiguredQuestions), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables a new <c>CyviRel AI</c> user in the database. This user can be used as the originator of a change.
		/// <para>
		/// Flag name: <c>AI270_BuiltinCyviRelAIUser</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AI270_BuiltinCyviRelAIUser => AckMode(nameof(AI270_BuiltinCyviRelAIUser), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables CMS API operations.
		/// <para>
		/// Flag name: <c>AI276_CloudManagementApiOperations</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AI276_CloudManagementApiOperations => AckMode(nameof(AI276_CloudManagementApiOperations), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables Aino Metadata Agent installation and management for vault applications at-scale.
		/// <para>
		/// Flag name: <c>AI290_AinoMetadataAgentAtScaleInstall</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AI290_AinoMetadataAgentAtScaleInstall => AckMode(nameof(AI290_AinoMetadataAgentAtScaleInstall), Maturity.Prod, ModulePath);
		/// <summary>
		/// <para>
		/// Flag name: <c>AI380_OVPV_META</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AI380_OVPV_META => AckMode(nameof(AI380_OVPV_META), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables Aino Metadata Agent installation and management.
		/// <para>
		/// Flag name: <c>AI91_AinoMetadataInstall</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AI91_AinoMetadataInstall => AckMode(nameof(AI91_AinoMetadataInstall), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls whether the answers should be grouped under the node names
		/// <para>
		/// Flag name: <c>AINO122_SuggestedResults</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AINO122_SuggestedResults => AckMode(nameof(AINO122_SuggestedResults), Maturity.Off, ModulePath);
		/// <summary>
		/// If enabled, value list items will be indexed for use by Aino Agent.
		/// <para>
		/// Flag name: <c>AINO242_IndexValueListItemsForAgent</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AINO242_IndexValueListItemsForAgent => AckMode(nameof(AINO242_IndexValueListItemsForAgent), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Index the history of all editors instead of just the last activated one
		/// <para>
		/// Flag name: <c>AINO246_IndexAllEditorsHistory</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AINO246_IndexAllEditorsHistory => AckMode(nameof(AINO246_IndexAllEditorsHistory), Maturity.Alpha, ModulePath);
		/// <summary>
		/// When MDBACL changes, do the OV refreshing asynchronously instead of synchronously
		/// <para>
		/// Flag name: <c>AsyncRefreshBoundOVsForMDBACL</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AsyncRefreshBoundOVsForMDBACL => AckMode(nameof(AsyncRefreshBoundOVsForMDBACL), Maturity.Alpha, ModulePath);
		/// <summary>
		/// If enabled, allows the index configurations to be set as 'Reindex only this' or 'Reindex old version' which allows indexing automatically to re-index partially or all objects.
		/// <para>
		/// Flag name: <c>AutomaticReindexing</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool AutomaticReindexing => AckMode(nameof(AutomaticReindexing), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Phase 2 of basic tier objects. If enabled, extended objects in registry are fetched without DB queries. Related configuration tables are fetched in a single query.
		/// <para>
		/// Flag name: <c>BasicTierObjectsPhase2</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool BasicTierObjectsPhase2 => AckMode(nameof(BasicTierObjectsPhase2), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Blocks <c>CYVIREL</c> user login to CyviRel web and CyviRel Admin Web.
		/// <para>
		/// Flag name: <c>BlockCyvirelLogin</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool BlockCyvirelLogin => AckMode(nameof(BlockCyvirelLogin), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the Visual Workflow development on the Web Client.
		/// <para>
		/// Flag name: <c>CAT128_VisualWorkflow</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT128_VisualWorkflow => AckMode(nameof(CAT128_VisualWorkflow), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows OCRing documents from the web client.
		/// <para>
		/// Flag name: <c>CAT136_WebClientSideOCR</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT136_WebClientSideOCR => AckMode(nameof(CAT136_WebClientSideOCR), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows document comparison on Web.
		/// <para>
		/// Flag name: <c>CAT137_DocumentComparisonWeb</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT137_DocumentComparisonWeb => AckMode(nameof(CAT137_DocumentComparisonWeb), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the StateChange commands in all default states to the Root Named ACL.
		/// <para>
		/// Flag name: <c>CAT168_StateChangeAdmin</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT168_StateChangeAdmin => AckMode(nameof(CAT168_StateChangeAdmin), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows hierarchy definition and relationship management in Object Types.
		/// <para>
		/// Flag name: <c>CAT191_RealObjectTypesHierarchyWeb</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT191_RealObjectTypesHierarchyWeb => AckMode(nameof(CAT191_RealObjectTypesHierarchyWeb), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allow database to store descriptions for visual workflows
		/// <para>
		/// Flag name: <c>CAT194_DBForVisualWorkflowDescriptions</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT194_DBForVisualWorkflowDescriptions => AckMode(nameof(CAT194_DBForVisualWorkflowDescriptions), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows to define descriptions for states and transitions, used both on the web and desktop.
		/// <para>
		/// Flag name: <c>CAT195_VisualWorkflowDescriptions</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT195_VisualWorkflowDescriptions => AckMode(nameof(CAT195_VisualWorkflowDescriptions), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows configuring basic tier object based workspaces using built-in tabs.
		/// <para>
		/// Flag name: <c>CAT362_WorkspacesBuiltInTabs</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT362_WorkspacesBuiltInTabs => AckMode(nameof(CAT362_WorkspacesBuiltInTabs), Maturity.Prod, ModulePath);
		/// <summary>
		/// Support the web of basic objects
		/// <para>
		/// Flag name: <c>CAT436_BasicObjectsSupportWeb</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT436_BasicObjectsSupportWeb => AckMode(nameof(CAT436_BasicObjectsSupportWeb), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enable primary object view
		/// <para>
		/// Flag name: <c>CAT449_PrimaryObjectViews</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT449_PrimaryObjectViews => AckMode(nameof(CAT449_PrimaryObjectViews), Maturity.Prod, ModulePath);
		/// <summary>
		/// Prevents empty translation string by overriding with the untranslated string
		/// <para>
		/// Flag name: <c>CAT452_DontAllowEmptyTranslationString</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT452_DontAllowEmptyTranslationString => AckMode(nameof(CAT452_DontAllowEmptyTranslationString), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Allow DB queries for extended object views and their relations during a transaction
		/// <para>
		/// Flag name: <c>CAT500_DBForOTViewAndSubviews</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT500_DBForOTViewAndSubviews => AckMode(nameof(CAT500_DBForOTViewAndSubviews), Maturity.Prod, ModulePath);
		/// <summary>
		/// Client side implementation for flattened sub-views
		/// <para>
		/// Flag name: <c>CAT502_ClientSideFlattenedSubViews</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT502_ClientSideFlattenedSubViews => AckMode(nameof(CAT502_ClientSideFlattenedSubViews), Maturity.Prod, ModulePath);
		/// <summary>
		/// Show metadata panel in the Classic CyviRel Admin dialog
		/// <para>
		/// Flag name: <c>CAT608_MetadataPanel</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CAT608_MetadataPanel => AckMode(nameof(CAT608_MetadataPanel), Maturity.Off, ModulePath);
		/// <summary>
		/// Put long-running tasks in web workers so that the web server can serve other requests while the task is running.
		/// <para>
		/// Flag name: <c>CE1105_WebWorkersForBackgroundTasks</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE1105_WebWorkersForBackgroundTasks => AckMode(nameof(CE1105_WebWorkersForBackgroundTasks), Maturity.Prod, ModulePath);
		/// <summary>
		/// Adds version label properties and for some object types
		/// <para>
		/// Flag name: <c>CE1208_VersionLabels</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE1208_VersionLabels => AckMode(nameof(CE1208_VersionLabels), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables the destruction of a single object version from the document history.
		/// <para>
		/// Flag name: <c>CE1213_DestroyHistoryVersion</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE1213_DestroyHistoryVersion => AckMode(nameof(CE1213_DestroyHistoryVersion), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the use of MESP (MultiRequest Execution Service Protocol) and its proprietary channels
		/// <para>
		/// Flag name: <c>CE1385_EnableMespGRPCHelpers</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE1385_EnableMespGRPCHelpers => AckMode(nameof(CE1385_EnableMespGRPCHelpers), Maturity.Off, ModulePath);
		/// <summary>
		/// Enables the client-side MESP generation to verify the validity of the request
		/// <para>
		/// Flag name: <c>CE1386_EnableMespValidation</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE1386_EnableMespValidation => AckMode(nameof(CE1386_EnableMespValidation), Maturity.Off, ModulePath);
		/// <summary>
		/// Enables the client-side MESP Version 2
		/// <para>
		/// Flag name: <c>CE1387_EnableMespVersion2</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE1387_EnableMespVersion2 => AckMode(nameof(CE1387_EnableMespVersion2), Maturity.Off, ModulePath);
		/// <summary>
		/// Enables various exceptions to be thrown by the UIX commands in the communication layer, error dialog changes line breaks
		/// <para>
		/// Flag name: <c>CE1664_UIXCommandsThrowExceptions</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE1664_UIXCommandsThrowExceptions => AckMode(nameof(CE1664_UIXCommandsThrowExceptions), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the guiding of the users with Appcues for web clients. With the change of this flag web server must be restarted, Appcues API key must be set via registry key.
		/// <para>
		/// Flag name: <c>CE1901_Appcues</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE1901_Appcues => AckMode(nameof(CE1901_Appcues), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables some optimizations for history queries.
		/// <para>
		/// Flag name: <c>CE2005_HistoryQueryOptimization</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2005_HistoryQueryOptimization => AckMode(nameof(CE2005_HistoryQueryOptimization), Maturity.Prod, ModulePath);
		/// <summary>
		/// Changes the behavior of pin and new-tab buttons in listing toolbar and context menus to apply on the tab / view level rather than, as previously, the search criteria level.
		/// <para>
		/// Flag name: <c>CE2148_PinTabNewListing</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2148_PinTabNewListing => AckMode(nameof(CE2148_PinTabNewListing), Maturity.Prod, ModulePath);
		/// <summary>
		/// <para>
		/// Flag name: <c>CE2163_MFDesktopCSP</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2163_MFDesktopCSP => AckMode(nameof(CE2163_MFDesktopCSP), Maturity.Alpha, ModulePath);
		/// <summary>
		/// If flag is on, object preview control will not be rendered on History dialog for Editing Labels action.
		/// <para>
		/// Flag name: <c>CE2230_CommandForEditingLabels</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2230_CommandForEditingLabels => AckMode(nameof(CE2230_CommandForEditingLabels), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables changing the current user's password, if the authentication supports it (e.g. Windows).
		/// <para>
		/// Flag name: <c>CE2240_ChangingPassword</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2240_ChangingPassword => AckMode(nameof(CE2240_ChangingPassword), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the usage of UIX components (commands, properties and events) in an UI extension on vault-level (using the new builder APIs).
		/// <para>
		/// Flag name: <c>CE2252_UIExtVaultUI</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2252_UIExtVaultUI => AckMode(nameof(CE2252_UIExtVaultUI), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables providers to serve CAD files (SVG, DXF, DWG, and STEP) for preview without requiring the file content to be sent to the browser
		/// <para>
		/// Flag name: <c>CE2293_CadFilePreviewSupport</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2293_CadFilePreviewSupport => AckMode(nameof(CE2293_CadFilePreviewSupport), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Enables the AVC and Managed tabs on the web.
		/// <para>
		/// Flag name: <c>CE2384_RelationshipManagement</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2384_RelationshipManagement => AckMode(nameof(CE2384_RelationshipManagement), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables displaying Notifications in the CyviRel web clients.
		/// <para>
		/// Flag name: <c>CE2481_Notifications</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2481_Notifications => AckMode(nameof(CE2481_Notifications), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allow document viewer while creating new document.
		/// <para>
		/// Flag name: <c>CE2623_PreviewDuringDocumentCreation</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2623_PreviewDuringDocumentCreation => AckMode(nameof(CE2623_PreviewDuringDocumentCreation), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables calling SERVER_Online explicitly by client in order to receive persistent offline and online notifications that are stored in a master at the time.
		/// <para>
		/// Flag name: <c>CE2636_VaultConnectionMonitoring</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2636_VaultConnectionMonitoring => AckMode(nameof(CE2636_VaultConnectionMonitoring), Maturity.Off, ModulePath);
		/// <summary>
		/// Controls whether the PDFTron viewer is using original or modular UI.
		/// <para>
		/// Flag name: <c>CE2643_PDFTronModularUI</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2643_PDFTronModularUI => AckMode(nameof(CE2643_PDFTronModularUI), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls the visibility of sharing centre configurations in Admin UI.
		/// <para>
		/// Flag name: <c>CE2719_SharingCentreConfigurations</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE2719_SharingCentreConfigurations => AckMode(nameof(CE2719_SharingCentreConfigurations), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the hierarchical display of related object views on a Relationship Management tab.
		/// <para>
		/// Flag name: <c>CE3042_RelatedObjectHierarchy</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE3042_RelatedObjectHierarchy => AckMode(nameof(CE3042_RelatedObjectHierarchy), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enable/disable use of dynamic featureFlag related methods in the client
		/// <para>
		/// Flag name: <c>CE3204_DynamicFeaturecFlagClient</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE3204_DynamicFeaturecFlagClient => AckMode(nameof(CE3204_DynamicFeaturecFlagClient), Maturity.Dev, ModulePath);
		/// <summary>
		/// Allows the use of D&amp;D for moving objects from the root folder (vault name) to the inbox and moving objects between folders and subfolders.
		/// <para>
		/// Flag name: <c>CE3217_FolderManagementDnD</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE3217_FolderManagementDnD => AckMode(nameof(CE3217_FolderManagementDnD), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the API call <c>CreateObjectTypeAndProperties</c> to control view creation for listing UIXs. You need to enable flag <c>CE3204_DynamicFeaturecFlagClient</c> for this flag to work properly.
		/// <para>
		/// Flag name: <c>CE3224_SimplifiedCoreAPISupportUIX2</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE3224_SimplifiedCoreAPISupportUIX2 => AckMode(nameof(CE3224_SimplifiedCoreAPISupportUIX2), Maturity.Dev, ModulePath);
		/// <summary>
		/// Hides folders from AVS.
		/// <para>
		/// Flag name: <c>CE3278_HideFoldersAVS</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE3278_HideFoldersAVS => AckMode(nameof(CE3278_HideFoldersAVS), Maturity.Prod, ModulePath);
		/// <summary>
		/// <para>
		/// Flag name: <c>CE3393_UndoCheckoutCrossMachine</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE3393_UndoCheckoutCrossMachine => AckMode(nameof(CE3393_UndoCheckoutCrossMachine), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the use of temporal file when streaming upload large files from MFClient on SPE vaults
		/// <para>
		/// Flag name: <c>CE3403_VNextStreamUploadTempFile</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE3403_VNextStreamUploadTempFile => AckMode(nameof(CE3403_VNextStreamUploadTempFile), Maturity.Dev, ModulePath);
		/// <summary>
		/// <para>
		/// Flag name: <c>CE448_ModifyDocumentCollections</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE448_ModifyDocumentCollections => AckMode(nameof(CE448_ModifyDocumentCollections), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables CSV export functionality on vNext.
		/// <para>
		/// Flag name: <c>CE453_CSVExport</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE453_CSVExport => AckMode(nameof(CE453_CSVExport), Maturity.Prod, ModulePath);
		/// <summary>
		/// Decides whether to use <c>AngularJS</c> or <c>React</c> to List Documents and Workspaces in a CyviRel Web client.
		/// <para>
		/// Flag name: <c>CE610_ListingReactMigration</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE610_ListingReactMigration => AckMode(nameof(CE610_ListingReactMigration), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables use of the work related tools on the taskbar
		/// <para>
		/// Flag name: <c>CE759_TaskBar</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE759_TaskBar => AckMode(nameof(CE759_TaskBar), Maturity.Prod, ModulePath);
		/// <summary>
		/// Forces all CyviRel Desktop file types to be supported, on top of the defaults.
		/// <para>
		/// Flag name: <c>CE827_PrimaryFileTypeForMFD</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE827_PrimaryFileTypeForMFD => AckMode(nameof(CE827_PrimaryFileTypeForMFD), Maturity.Prod, ModulePath);
		/// <summary>
		/// Makes the <c>PKG</c> separation possible to the host server
		/// <para>
		/// Flag name: <c>CE876_PKGRemovalOnGRPCWebServerPackage</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CE876_PKGRemovalOnGRPCWebServerPackage => AckMode(nameof(CE876_PKGRemovalOnGRPCWebServerPackage), Maturity.Prod, ModulePath);
		/// <summary>
		/// <para>
		/// Flag name: <c>CFO207_iPaaS</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO207_iPaaS => AckMode(nameof(CFO207_iPaaS), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables the SPEContentMigration tool
		/// <para>
		/// Flag name: <c>CFO247_SPEContentMigration</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO247_SPEContentMigration => AckMode(nameof(CFO247_SPEContentMigration), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows more gapless implementation for the SPE Content Migration tool.
		/// <para>
		/// Flag name: <c>CFO247_SPEContentMigration_Gapless</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO247_SPEContentMigration_Gapless => AckMode(nameof(CFO247_SPEContentMigration_Gapless), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the use of a single update method in client / vault application / server connections.
		/// <para>
		/// Flag name: <c>CFO339_SingleUpdateMethod</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO339_SingleUpdateMethod => AckMode(nameof(CFO339_SingleUpdateMethod), Maturity.Dev, ModulePath);
		/// <summary>
		/// When Upgrade and Start DB Execution mode are both selected, allows connections to the DB while the DB upgrade is ongoing, but only for Operations created by the upgrade.
		/// <para>
		/// Flag name: <c>CFO344_AllowDBConnectionsDuringDBUpgrade</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO344_AllowDBConnectionsDuringDBUpgrade => AckMode(nameof(CFO344_AllowDBConnectionsDuringDBUpgrade), Maturity.Prod, ModulePath);
		/// <summary>
		/// Client option for using the new MDS deployment algorithm. (server and client options are split to enable testing in phases)
		/// <para>
		/// Flag name: <c>CFO347_DeclarativeMDSDeploy</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO347_DeclarativeMDSDeploy => AckMode(nameof(CFO347_DeclarativeMDSDeploy), Maturity.Off, ModulePath);
		/// <summary>
		/// Client option for forcing always a new revision when albeit only a local metadata copy is changed.
		/// <para>
		/// Flag name: <c>CFO347_DeclarativeMDSNewRevisionOnLocalChange</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO347_DeclarativeMDSNewRevisionOnLocalChange => AckMode(nameof(CFO347_DeclarativeMDSNewRevisionOnLocalChange), Maturity.Off, ModulePath);
		/// <summary>
		/// Client option for starting to use join tables instead of the 'VALUELIST'-magic.
		/// <para>
		/// Flag name: <c>CFO347_DeclarativeMDSUseJoinTables</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO347_DeclarativeMDSUseJoinTables => AckMode(nameof(CFO347_DeclarativeMDSUseJoinTables), Maturity.Off, ModulePath);
		/// <summary>
		/// Client option for using JOIN-tables and SMART DeclarativeMDS, two client-dependent changes combined.
		/// <para>
		/// Flag name: <c>CFO347_DeclarativeMDSWithoutLegacyTables</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO347_DeclarativeMDSWithoutLegacyTables => AckMode(nameof(CFO347_DeclarativeMDSWithoutLegacyTables), Maturity.Off, ModulePath);
		/// <summary>
		/// Client option for MDS yield mode.
		/// <para>
		/// Flag name: <c>CFO347_DeclarativeMDSYield</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO347_DeclarativeMDSYield => AckMode(nameof(CFO347_DeclarativeMDSYield), Maturity.Off, ModulePath);
		/// <summary>
		/// Client option for upgrading to declarative MDS.
		/// <para>
		/// Flag name: <c>CFO347_DeclarativeMDS_DBUPG</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO347_DeclarativeMDS_DBUPG => AckMode(nameof(CFO347_DeclarativeMDS_DBUPG), Maturity.Off, ModulePath);
		/// <summary>
		/// Adds Sync option for MACL, will enable Run and Start options in web client.
		/// <para>
		/// Flag name: <c>CFO377_MACLSync</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO377_MACLSync => AckMode(nameof(CFO377_MACLSync), Maturity.Prod, ModulePath);
		/// <summary>
		/// Migration tool specific MACL Sync flag.
		/// <para>
		/// Flag name: <c>CFO377_MACLSync_Migration</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO377_MACLSync_Migration => AckMode(nameof(CFO377_MACLSync_Migration), Maturity.Off, ModulePath);
		/// <summary>
		/// Drops the deprecated master storage synchronization runner.
		/// <para>
		/// Flag name: <c>CFO377_MasterStorageSyncRunner</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO377_MasterStorageSyncRunner => AckMode(nameof(CFO377_MasterStorageSyncRunner), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables bind to listing configuration with the metadata structure item ACL.
		/// <para>
		/// Flag name: <c>CFO382_MetadataBoundACL</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO382_MetadataBoundACL => AckMode(nameof(CFO382_MetadataBoundACL), Maturity.Prod, ModulePath);
		/// <summary>
		/// Vault Binding uses port 7780 by default
		/// <para>
		/// Flag name: <c>CFO431_Binding7780ByDefault</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO431_Binding7780ByDefault => AckMode(nameof(CFO431_Binding7780ByDefault), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables use of Entra ID instead of GUID - Database schema
		/// <para>
		/// Flag name: <c>CFO447_EntraOID_DB</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO447_EntraOID_DB => AckMode(nameof(CFO447_EntraOID_DB), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables use of Entra ID instead of GUID - Logic
		/// <para>
		/// Flag name: <c>CFO447_EntraOID_Logic</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO447_EntraOID_Logic => AckMode(nameof(CFO447_EntraOID_Logic), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables use of Entra ID instead of GUID - Logic
		/// <para>
		/// Flag name: <c>CFO447_EntraOID_Logic2</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO447_EntraOID_Logic2 => AckMode(nameof(CFO447_EntraOID_Logic2), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables marker file for reverse sync &amp; subgroup reverse sync
		/// <para>
		/// Flag name: <c>CFO448_UserAndGroupChanges_DB</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO448_UserAndGroupChanges_DB => AckMode(nameof(CFO448_UserAndGroupChanges_DB), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables marker file for reverse sync
		/// <para>
		/// Flag name: <c>CFO448_UserAndGroupChanges_Logic</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO448_UserAndGroupChanges_Logic => AckMode(nameof(CFO448_UserAndGroupChanges_Logic), Maturity.Prod, ModulePath);
		/// <summary>
		/// Makes <see cref="CyviRel.Server.Api.VaultEventType.ObjectACLUpdated"/> immediate in cases not covered originally by the <c>CFO51_ImmediateUserVisibleACLUpdate</c>.
		/// <para>
		/// Flag name: <c>CFO51_ImmediateUserVisibleACLUpdateExtended</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO51_ImmediateUserVisibleACLUpdateExtended => AckMode(nameof(CFO51_ImmediateUserVisibleACLUpdateExtended), Maturity.Prod, ModulePath);
		/// <summary>
		/// Defines whether ACL updates are made always as the pseudo user they're intended for.
		/// <para>
		/// Flag name: <c>CFO52_SeparateUserVisibleACLForACLUpdate</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO52_SeparateUserVisibleACLForACLUpdate => AckMode(nameof(CFO52_SeparateUserVisibleACLForACLUpdate), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables multiple manualUpgradeSteps elements under InstalledModules
		/// <para>
		/// Flag name: <c>CFO536_DBEngineSpecificManualUpgradeSteps</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO536_DBEngineSpecificManualUpgradeSteps => AckMode(nameof(CFO536_DBEngineSpecificManualUpgradeSteps), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables `@cyvirel-ai` user in database.
		/// <para>
		/// Flag name: <c>CFO542_BuiltinCyviRelCoAuthoringUser</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO542_BuiltinCyviRelCoAuthoringUser => AckMode(nameof(CFO542_BuiltinCyviRelCoAuthoringUser), Maturity.Prod, ModulePath);
		/// <summary>
		/// Flag which controls whether registry config key `CheckedOutFiles` is encrypted or not.
		/// <para>
		/// Flag name: <c>CFO630_EncryptJobHandlesCheckedOutFiles</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO630_EncryptJobHandlesCheckedOutFiles => AckMode(nameof(CFO630_EncryptJobHandlesCheckedOutFiles), Maturity.Off, ModulePath);
		/// <summary>
		/// Allow VaultAdmin web client to edit the connection string for the Data Export.
		/// <para>
		/// Flag name: <c>CFO706_VaultAdminEditDataExportConnectionString</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO706_VaultAdminEditDataExportConnectionString => AckMode(nameof(CFO706_VaultAdminEditDataExportConnectionString), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allow syncing object type properties to SQL tables as needed.
		/// <para>
		/// Flag name: <c>CFO715_MetadataPropertiesSync</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO715_MetadataPropertiesSync => AckMode(nameof(CFO715_MetadataPropertiesSync), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables IPaaS automation setup for notification runner.
		/// <para>
		/// Flag name: <c>CFO724_IPaaSNotificationRunner</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO724_IPaaSNotificationRunner => AckMode(nameof(CFO724_IPaaSNotificationRunner), Maturity.Dev, ModulePath);
		/// <summary>
		/// Allows db changes for notifications to be used for future .
		/// <para>
		/// Flag name: <c>CFO724_IPaaSNotification_DB</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO724_IPaaSNotification_DB => AckMode(nameof(CFO724_IPaaSNotification_DB), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables the multi-step deactivation of the legacy master storage.
		/// <para>
		/// Flag name: <c>CFO750_MasterStorageMigration2</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO750_MasterStorageMigration2 => AckMode(nameof(CFO750_MasterStorageMigration2), Maturity.Prod, ModulePath);
		/// <summary>
		/// Automatically disable inactive user accounts after a certain period of time.
		/// <para>
		/// Flag name: <c>CFO768_AutoDisableUserAccounts</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO768_AutoDisableUserAccounts => AckMode(nameof(CFO768_AutoDisableUserAccounts), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Enables synchronous client call invocation for user registration steps on the client.
		/// <para>
		/// Flag name: <c>CFO846_SynchronousRequestsForUserReg</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO846_SynchronousRequestsForUserReg => AckMode(nameof(CFO846_SynchronousRequestsForUserReg), Maturity.Prod, ModulePath);
		/// <summary>
		/// If flagged, the drop of the AKS master will be materialized once the client knows the swap.
		/// <para>
		/// Flag name: <c>CFO985_MasterStorageMigrationWithAksDetection</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO985_MasterStorageMigrationWithAksDetection => AckMode(nameof(CFO985_MasterStorageMigrationWithAksDetection), Maturity.Off, ModulePath);
		/// <summary>
		/// If flag is on, client switches back to legacy single file transfer method if initiate block call fails
		/// <para>
		/// Flag name: <c>CFO986_MsConcurrentFileUploadBlocks</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO986_MsConcurrentFileUploadBlocks => AckMode(nameof(CFO986_MsConcurrentFileUploadBlocks), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the SPE enablement process that makes the SPE storage primary for the vault.
		/// <para>
		/// Flag name: <c>CFO996_MasterStorageMigrationEnablerSwitch</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CFO996_MasterStorageMigrationEnablerSwitch => AckMode(nameof(CFO996_MasterStorageMigrationEnablerSwitch), Maturity.Prod, ModulePath);
		/// <summary>
		/// Automatically expand the whole subtree when a folder with subfolders is selected
		/// <para>
		/// Flag name: <c>CLOSS1002_Subfolders</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CLOSS1002_Subfolders => AckMode(nameof(CLOSS1002_Subfolders), Maturity.Prod, ModulePath);
		/// <summary>
		/// Gives the vault owner the possibility to be authenticate themselves (via AAD) as a real user (which they are internally).
		/// <para>
		/// Flag name: <c>CLOSS419_PrivilegedControlOfVault</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool CLOSS419_PrivilegedControlOfVault => AckMode(nameof(CLOSS419_PrivilegedControlOfVault), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables WOPI discovery active via UI and on DblClick.
		/// <para>
		/// Flag name: <c>COLAB103_WOPIDiscovery</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB103_WOPIDiscovery => AckMode(nameof(COLAB103_WOPIDiscovery), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allow the tracking of MultiUserSession / CollaborativeInProgress editor/user data.
		/// <para>
		/// Flag name: <c>COLAB283_AllEditorsProperty</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB283_AllEditorsProperty => AckMode(nameof(COLAB283_AllEditorsProperty), Maturity.Prod, ModulePath);
		/// <summary>
		/// Replicate the all editors metadata property
		/// <para>
		/// Flag name: <c>COLAB283_ReplicateAllEditors</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Off" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB283_ReplicateAllEditors => AckMode(nameof(COLAB283_ReplicateAllEditors), Maturity.Off, ModulePath);
		/// <summary>
		/// Allow the injection of editor/user to listings &amp; properties.
		/// <para>
		/// Flag name: <c>COLAB632_CoAuthPropertyInjection</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB632_CoAuthPropertyInjection => AckMode(nameof(COLAB632_CoAuthPropertyInjection), Maturity.Prod, ModulePath);
		/// <summary>
		/// Call check in external changes if quick check in is not available
		/// <para>
		/// Flag name: <c>COLAB705_CallCheckInExternalChanges</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB705_CallCheckInExternalChanges => AckMode(nameof(COLAB705_CallCheckInExternalChanges), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allow work with Sharing center 1.0
		/// <para>
		/// Flag name: <c>COLAB720_SharingCenter1</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB720_SharingCenter1 => AckMode(nameof(COLAB720_SharingCenter1), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables consuming tenant related administration in manage section of CyviRel cloud.
		/// <para>
		/// Flag name: <c>COLAB779_ConsumingTenantFromManage</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB779_ConsumingTenantFromManage => AckMode(nameof(COLAB779_ConsumingTenantFromManage), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Uses a separate l/l property definition for saving and reading the editor data.
		/// <para>
		/// Flag name: <c>COLAB817_CoAuthSeparation</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB817_CoAuthSeparation => AckMode(nameof(COLAB817_CoAuthSeparation), Maturity.Prod, ModulePath);
		/// <summary>
		/// Disable the canSend-flag used to implement CyviRel internal link sharing.
		/// <para>
		/// Flag name: <c>COLAB828_DisableCopyInternalLink</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Dev" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB828_DisableCopyInternalLink => AckMode(nameof(COLAB828_DisableCopyInternalLink), Maturity.Dev, ModulePath);
		/// <summary>
		/// <para>
		/// Flag name: <c>COLAB879_SpeCoauthWeb</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Alpha" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool COLAB879_SpeCoauthWeb => AckMode(nameof(COLAB879_SpeCoauthWeb), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Prevent DB schema from failing if Active Directory DB is not found.
		/// <para>
		/// Flag name: <c>DBSchemaAutomatedTests</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool DBSchemaAutomatedTests => AckMode(nameof(DBSchemaAutomatedTests), Maturity.Prod, ModulePath);
		/// <summary>
		/// Phase 1 changes to the DB schema to improve the schema creation performance in Azure SQL databases.
		/// <para>
		/// Flag name: <c>DBSchemaUniversalPhase1</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool DBSchemaUniversalPhase1 => AckMode(nameof(DBSchemaUniversalPhase1), Maturity.Prod, ModulePath);
		/// <summary>
		/// Prevents the use of already-stored obsolete SAML authentication records
		/// <para>
		/// Flag name: <c>DisableSAMLAuthentication</c>
		/// </para>
		/// <para>
		/// Maturity: <see cref="CyviRel.Common.FlaggedFeatures.Maturity.Prod" />, <c>acknowledged</c>
		/// </para>
		/// </summary>
		public static bool DisableSAMLAuthentication => AckMode(nameof(DisableSAMLAuthentication), Maturity.Prod, ModulePath);
		/// <summary>
		/// This feature flag allows disabling of WOPIService from
		/// registering in the set of runners
		///
		/// Important notes:
		/// 1 - We only want to set this feature flag to true when no WOPI
		/// functionalities are needed.
		///
		/// 2 - It's a development feature flag that is
		/// considered as experimental
		/// </summary>
		public static bool DisableWOPIService => AckMode(nameof(DisableWOPIService), Maturity.Off, ModulePath);
		/// <summary>
		/// This feature flag disables WOPIService usage registration if WOPI is not enabled in the
		/// VaultFeatures for any vault
		/// </summary>
		public static bool DisableWOPIServiceIfWOPINotEnabledForVault => AckMode(nameof(DisableWOPIServiceIfWOPINotEnabledForVault), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Gets whether UI version info is enabled or not. This defines the vault/RevisionSerial and client version where UIXPath.VersionInfo is changed from "Calcs/ObjVer" to "/Identity/UI.Version.ToString."
		/// </summary>
		public static bool DXE501_UIVersionInfo => AckMode(nameof(DXE501_UIVersionInfo), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the use of the embedded scripting engine and the functions exposed by the embedded scripting engine.
		/// </summary>
		public static bool DXR126_EmbeddedScriptEngine => AckMode(nameof(DXR126_EmbeddedScriptEngine), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables the VBScript embedded scripting engine warning managed by OE.
		/// </summary>
		public static bool DXR53_VBScriptWarning => AckMode(nameof(DXR53_VBScriptWarning), Maturity.Dev, ModulePath);
		/// <summary>
		/// If set, uses gRPC for everything public (no longer some of it).
		/// This flag controls whether new clients that support it are guaranteed to use encryption - and it's
		/// separate from the usage of gRPC itself.
		///
		/// Ensuring that all clients use gRPC and the server does not use MsRpc is a multi-step process.
		///
		/// Initial state: `E60351_AcceptEncryptionForAllPublicGrpc == false &amp;&amp; E60351_EncryptAllPublicGrpc == false &amp;&amp; E60351_DropMsRpcEndpointsPhase1 == false &amp;&amp; E60351_DropMsRpcEndpointsPhase2 == false`
		/// All servers and clients (except WMS) on CyviRel Online are in this state by default.
		///
		/// Stage 1: `E60351_AcceptEncryptionForAllPublicGrpc = true`
		/// Effect:
		/// - Servers are free to encrypt all public:
		///     - MsRpc connections (but still just do so if clients require it)
		///     - gRPC connections (still just do so if clients require it - may be the case pending stage 2)
		/// - All clients (except WMS) are free to encrypt all public
		///     - MsRpc connections (but server could still require them not to since it decides this)
		///     - gRPC connections (but server could still require them not to since it decides this)
		///
		/// Stage 2: `E60351_EncryptAllPublicGrpc = true`
		/// Effect:
		/// - Servers are free to encrypt all public:
		///     - MsRpc connections (but still just do so if clients require it)
		///     - gRPC connections (still just do so if clients require it - may be the case pending this stage)
		/// - All clients (except WMS) are guaranteed to encrypt all public
		///     - MsRpc connections (server will require them to do so)
		///     - gRPC connections (server will require them to do so)
		///
		/// Stage 3: `E60351_DropMsRpcEndpointsPhase1 = true`
		/// Effect:
		/// - Servers:
		///     - Will only serve public MsRpc endpoints to clients / subservers that explicitly request these endpoints and still require encryption
		///     - Will only use public MsRpc endpoints when encryption is required (and continues with other setting combinations)
		/// - Clients (except WMS)
		///     - Will always explicitly request encrypted MsRpc (so may or may not end up as such depending on if encryption is only supported by gRPC or even lower level)
		///
		/// At this point MsRpc is still enabled in many parts of server but the application level MsRpc is protected (`(Remote|VaultServer|Vault)OperationsV{i} [1..25]` + `SendEncryptedRequestV{i} [26..]`).
		///
		/// Stage 4: Are we on CyviRel Online or not?
		/// 4.1: No quite on CyviRel Online yet / ("Other model"):
		/// - Phase 1
		///     - `E60351_DropMsRpcEndpointsPhase1 = true`
		///     - Effect:
		///         - Servers:
		///             - No longer register the application endpoints for public MsRpc
		///
		///         At this point, any older .NET servers still service protobuf to endpoint connections to support old .NET clients that require MsRpc and do not support encryption, but unencrypted MsRpc protobuf is not accepted (as they will turn the connections to encrypted endpoints anyways).
		///
		///         At this point, any .NET servers will still service protobuf for binary payload endpoints to support older client/.NET GARTANO.
		/// - Phase 2
		///     - `E60351_DropMsRpcEndpointsPhase1 = true`
		///     - `E60351_DropMsRpcEndpointsPhase2 = true`
		///     - Effect:
		///         - Servers:
		///             - No longer serve protobuf via binary payload services.
		///
		///         At this point, other than the BinaryPayloadService + CoreServiceJson on .NET, all clients and servers only require, use, or serve gRPC endpoints. All remaining MsRpc uses are now behind encrypted connections. To test this, use `mfclient.exe -eppublic`. All substantial blockers for this have been overcome prior to doing this. Downgrades are no longer possible due to the use of new communication protocols in the public product route.
		/// 4.2: We are already on CyviRel Online / ("Cloud model"):
		/// - `E60351_MigrateMsRpcToGrpcPhase1 = true`
		/// - `E60351_MigrateMsRpcToGrpcPhase2 = true`
		/// - `E60351_AcceptEncryptionForAllPublicGrpc = true`
		/// - `E60351_EncryptAllPublicGrpc = true`
		/// - `E60351_DropMsRpcEndpointsPhase1 = true`
		/// - `E60351_DropMsRpcEndpointsPhase2 = true`
		///
		/// Effect:
		/// - Servers:
		///     - Will only servers/accept gRPC endpoints
		///     - Will only use gRPC endpoints when sending messages to other servers
		/// - Clients (except WMS)
		///     - Will only use gRPC endpoints
		///
		/// </summary>
		public static bool E60351_AcceptEncryptionForAllPublicGrpc => AckMode(nameof(E60351_AcceptEncryptionForAllPublicGrpc), Maturity.Prod, ModulePath);
		/// <summary>
		/// Drops additional MsRpc servers maintained for downgrading
		/// </summary>
		public static bool E60351_DropMsRpcEndpointsPhase1 => AckMode(nameof(E60351_DropMsRpcEndpointsPhase1), Maturity.Off, ModulePath);
		/// <summary>
		/// Drops additional MsRpc servers maintained for downgrading
		/// </summary>
		public static bool E60351_DropMsRpcEndpointsPhase2 => AckMode(nameof(E60351_DropMsRpcEndpointsPhase2), Maturity.Off, ModulePath);
		/// <summary>
		/// If set, makes clients require encryption, forcing all public grpc endpoint connections to be encrypted.
		/// </summary>
		public static bool E60351_EncryptAllPublicGrpc => AckMode(nameof(E60351_EncryptAllPublicGrpc), Maturity.Off, ModulePath);
		/// <summary>
		/// If set, installations that upgrade past the end of MssqlEOT channel can still service EOT changes from clients if the encryption is was at some -1..-3 level
		/// </summary>
		public static bool E60351_FallbackMigrationForEncryptOnly => AckMode(nameof(E60351_FallbackMigrationForEncryptOnly), Maturity.Prod, ModulePath);
		/// <summary>
		/// If set, makes clients require MsRpc endpoint connections to be encrypted, forcing specified MsRpc endpoint connections to be encrypted.
		/// </summary>
		public static bool E60351_MigrateMsRpcToGrpcPhase1 => AckMode(nameof(E60351_MigrateMsRpcToGrpcPhase1), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The flag name comes from nameof, so renaming this property
		/// changes the key it is read under. The staged notes on
		/// E60351_AcceptEncryptionForAllPublicGrpc list this flag together with
		/// E60351_MigrateMsRpcToGrpcPhase1 as set to true in the cloud model.
		/// </summary>
		public static bool E60351_MigrateMsRpcToGrpcPhase2 => AckMode(nameof(E60351_MigrateMsRpcToGrpcPhase2), Maturity.Prod, ModulePath);
		/// <summary>
		/// Set locks immediately inObject Creation with MSSQL if doOperationRunner are used &amp; the vault has the trigger installed
		/// </summary>
		public static bool EarlyObjectLockWithMSSQL => AckMode(nameof(EarlyObjectLockWithMSSQL), Maturity.Prod, ModulePath);
		/// <summary>
		/// EOT Refresh Improvements - Phase 1: adds additional overload with unsigned lockValues. DO NOT use unsigned locks before the server version that supports these flags and unsigned locks has been installed.
		/// </summary>
		public static bool EOTRefreshImprovementsPart1 => AckMode(nameof(EOTRefreshImprovementsPart1), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables recently used values list -API.
		/// </summary>
		public static bool F101193_RecentlyUsedValues => AckMode(nameof(F101193_RecentlyUsedValues), Maturity.Prod, ModulePath);
		/// <summary>
		/// use new logic to decide whether a value was recently used or not
		/// </summary>
		public static bool F101193_RecentValueLogic => AckMode(nameof(F101193_RecentValueLogic), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables realtime repository crawler on AdminWeb.
		/// </summary>
		public static bool F101409_AdminWeb => AckMode(nameof(F101409_AdminWeb), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Uploading files through web client is handled via Download-and-Upload functionality.
		/// </summary>
		public static bool F101589_DatabaseChangesForDownloadAndUpload => AckMode(nameof(F101589_DatabaseChangesForDownloadAndUpload), Maturity.Dev, ModulePath);
		/// <summary>
		/// Removes sticky sessions from UploadStreamedFileChunk and DownloadStreamedFileChunk. Any client should not use this feature if flag is on.
		/// </summary>
		public static bool F101589_RemoveStickySessionsFromDownloadAndUpload => AckMode(nameof(F101589_RemoveStickySessionsFromDownloadAndUpload), Maturity.Dev, ModulePath);
		/// <summary>
		/// If flag is on then adds ReferencingVersionType to DeleteLinks and the items will be sorted by name and ID
		/// </summary>
		public static bool F102247_LinksValueParityItems => AckMode(nameof(F102247_LinksValueParityItems), Maturity.Prod, ModulePath);
		/// <summary>
		/// Extends Phase 1 to View Definitions
		/// </summary>
		public static bool F103939_ViewWizard_Phase2 => AckMode(nameof(F103939_ViewWizard_Phase2), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The flag name is taken from the property name through nameof,
		/// so a rename also renames the stored flag. The getter is expression-bodied, so AckMode
		/// runs on every read and nothing is cached in this class.
		/// </summary>
		public static bool F105103_AutomaticallySetSuggestions => AckMode(nameof(F105103_AutomaticallySetSuggestions), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables the API call <c>BrowseRelatedObjects</c>
		/// </summary>
		public static bool F105166_BrowseRelatedObjects => AckMode(nameof(F105166_BrowseRelatedObjects), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables sharepoint embedded support for mfdesktop.exe through configuration in VaultSettings.xml
		/// </summary>
		public static bool F106570_EnableSPEforMFD => AckMode(nameof(F106570_EnableSPEforMFD), Maturity.Prod, ModulePath);
		/// <summary>
		/// Make GroundLink compatible with Service Fabric and MultiServer setups
		/// </summary>
		public static bool F25539_GroundLinkForServiceFabricAndMultiServer => AckMode(nameof(F25539_GroundLinkForServiceFabricAndMultiServer), Maturity.Prod, ModulePath);
		/// <summary>
		/// Find out whether web support for tracing in the debugging logs should be used.
		/// </summary>
		public static bool F41149_DebuggingLogSupport_Web => AckMode(nameof(F41149_DebuggingLogSupport_Web), Maturity.Dev, ModulePath);
		/// <summary>
		/// Adds new fields to vaultsettings.xml to override GraphAPI authentication to use oauth access token instead of client secret
		/// </summary>
		public static bool F4215_ExternalRepo_OauthAuthentication => AckMode(nameof(F4215_ExternalRepo_OauthAuthentication), Maturity.Dev, ModulePath);
		/// <summary>
		/// Changes the keys used to track URLs in the activity log table in the Vault DB to not use MAX/MIN indexed as they cause blocking in concurrent executions.
		/// </summary>
		public static bool F49056_ActivityFeed_PrimaryKeys => AckMode(nameof(F49056_ActivityFeed_PrimaryKeys), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls skipping of indexing objects that haven't changed
		/// </summary>
		public static bool F57453_SkippedIndexing => AckMode(nameof(F57453_SkippedIndexing), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables saving an advanced search as one or several views in the search results workspace to allow ad-hoc management
		/// </summary>
		public static bool F62241_SaveSearchAsView => AckMode(nameof(F62241_SaveSearchAsView), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Alpha. The key is the property name through nameof, so keep the
		/// spelling unchanged or any stored value for this flag will no longer be found.
		/// </summary>
		public static bool F71796_RestrictExternalObjectTypeRefresh => AckMode(nameof(F71796_RestrictExternalObjectTypeRefresh), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Enables objects update by applying changes in objvers or by restoring ACL and restore full inheritance
		/// </summary>
		public static bool F77396_AdvancedPermissionsDialogPhase3 => AckMode(nameof(F77396_AdvancedPermissionsDialogPhase3), Maturity.Prod, ModulePath);
		/// <summary>
		/// Avoids downloading (with swap step) of files that have been modified and sent for replication
		/// </summary>
		public static bool F77997_ReplicationWithoutNonmodifiedFiles => AckMode(nameof(F77997_ReplicationWithoutNonmodifiedFiles), Maturity.Dev, ModulePath);
		/// <summary>
		/// Controls updating of the add-in version in the Microsoft Office registry setting
		/// </summary>
		public static bool F78409_Outlook1_2Release => AckMode(nameof(F78409_Outlook1_2Release), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Off. The two F84289 flags that follow warn against turning them on
		/// through additionalFlags. Check that warning before changing this flag's default, because
		/// all three share the F84289 prefix.
		/// </summary>
		public static bool F84289_AutomaticAadAuthConfMigration => AckMode(nameof(F84289_AutomaticAadAuthConfMigration), Maturity.Off, ModulePath);
		/// <summary>
		/// Enables new account tables (MFAzureLogins, MFAADIntregatedLogins) to be filled on server install and upgrade from an AD auth config. Do not turn on via additionalFlags as this will corrupt the vault.
		/// </summary>
		public static bool F84289_GenerateLoginServiceAuthConf => AckMode(nameof(F84289_GenerateLoginServiceAuthConf), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Enables new account tables (MFAzureLogins, MFAADIntregatedLogins) to hold Azure/AADIntegrated accounts once a vault upgrade has converted the existing AD auth config. Do not turn on via additionalFlags as this will corrupt the vault.
		/// </summary>
		public static bool F84289_ManualAadAuthConfMigration => AckMode(nameof(F84289_ManualAadAuthConfMigration), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Controls the visibility of the duplicate detection button in the web UI
		/// </summary>
		public static bool F92928_DuplicateDetectionWeb => AckMode(nameof(F92928_DuplicateDetectionWeb), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof, so a rename
		/// changes which stored value is read.
		/// </summary>
		public static bool F94075_PreviewHistoryVersionPreviewAndMetadata => AckMode(nameof(F94075_PreviewHistoryVersionPreviewAndMetadata), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows managing views via a dialog with guidance.
		/// </summary>
		public static bool F95151_ViewWizard => AckMode(nameof(F95151_ViewWizard), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls automatic setting of properties based on rules configured in the metadata card/structure
		/// </summary>
		public static bool F97777_AutomaticFillingOfProperties => AckMode(nameof(F97777_AutomaticFillingOfProperties), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows external applications to distinguish reverse referencing ACEs from other permission entries (using a new flag stored in reserved1).
		/// </summary>
		public static bool F98139_ReverseReferencesInPseudoUserACEs => AckMode(nameof(F98139_ReverseReferencesInPseudoUserACEs), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Allow multiple vaults on a single server
		/// </summary>
		public static bool FOUND88_OneServerOneVault => AckMode(nameof(FOUND88_OneServerOneVault), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The flag name equals the property name through nameof, so
		/// renaming this property also renames the flag.
		/// </summary>
		public static bool GetIndirectPropertiesNoSpool => AckMode(nameof(GetIndirectPropertiesNoSpool), Maturity.Prod, ModulePath);
		/// <summary>
		/// Limit maximum size of uploaded UI Extension Apps to 500 (per app)
		/// </summary>
		public static bool LimitUIExtAppSize => AckMode(nameof(LimitUIExtAppSize), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls search from MasterStorage.
		/// </summary>
		public static bool MAS113_SearchMasterStorage => AckMode(nameof(MAS113_SearchMasterStorage), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod, the same as MAS113_SearchMasterStorage above. Changing one of
		/// the pair's defaults leaves the other unchanged, because each is read separately under
		/// its own name.
		/// </summary>
		public static bool MAS113_SearchMasterStorageDbUpgrade => AckMode(nameof(MAS113_SearchMasterStorageDbUpgrade), Maturity.Prod, ModulePath);
		/// <summary>
		/// Instead of standard SS+LL properties use LL property to determine whether to trigger a new revision
		/// </summary>
		public static bool MasterStorageAutomaticVersioning => AckMode(nameof(MasterStorageAutomaticVersioning), Maturity.Prod, ModulePath);
		/// <summary>
		/// Skips the mdcc content overflow file check from the client
		/// </summary>
		public static bool MdccDomainOnServer => AckMode(nameof(MdccDomainOnServer), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables MDS caching schema lookup SP serialization / deserialization
		/// </summary>
		public static bool MDSCacheSerialization => AckMode(nameof(MDSCacheSerialization), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls the new export server telemetry functionality
		/// </summary>
		public static bool MFServerTelemetryPOC => AckMode(nameof(MFServerTelemetryPOC), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Dev. The key comes from nameof, so keep the name stable.
		/// </summary>
		public static bool MSEXP11_CopilotColumnMapping => AckMode(nameof(MSEXP11_CopilotColumnMapping), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables Microsoft Defender for Endpoint (MDE) file download protection.
		/// </summary>
		public static bool MSEXP157_DownloadDefenderCheck => AckMode(nameof(MSEXP157_DownloadDefenderCheck), Maturity.Dev, ModulePath);
		/// <summary>
		/// Controls the reading, display and writing of Purview labels on files
		/// </summary>
		public static bool MSEXP202_PurviewLabels => AckMode(nameof(MSEXP202_PurviewLabels), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool MSLookupOrderInsensitiveComparison => AckMode(nameof(MSLookupOrderInsensitiveComparison), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Dev. The key is the property name through nameof.
		/// </summary>
		public static bool MsmFeatureConsistencyCheck => AckMode(nameof(MsmFeatureConsistencyCheck), Maturity.Dev, ModulePath);
		/// <summary>
		/// Pull model with MSSQL using Table Valued Parameters. Schema updates are done with upgrade step instead of SP.
		/// </summary>
		public static bool MSSQLTableValuedParametersPullModelPhase1 => AckMode(nameof(MSSQLTableValuedParametersPullModelPhase1), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof, so a rename
		/// changes which stored value is read.
		/// </summary>
		public static bool NotificationGeneratorResolveNotificationRulesCache => AckMode(nameof(NotificationGeneratorResolveNotificationRulesCache), Maturity.Prod, ModulePath);
		/// <summary>
		/// Updates ObjectACLDependencySet when ObjectACLMDBDependencyRefresher runs
		/// </summary>
		public static bool ObjectACLDependencySet => AckMode(nameof(ObjectACLDependencySet), Maturity.Dev, ModulePath);
		/// <summary>
		/// Persist reasoning metadata.
		/// </summary>
		public static bool PA493_PersistentReasoningMetadata => AckMode(nameof(PA493_PersistentReasoningMetadata), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool PA609_RelationshipDirectionIndependentTabs => AckMode(nameof(PA609_RelationshipDirectionIndependentTabs), Maturity.Prod, ModulePath);
		/// <summary>
		/// Find out whether we should replicate the OTViewVersion with ExtOVRepl.
		/// </summary>
		public static bool PA620_OTViewReplication => AckMode(nameof(PA620_OTViewReplication), Maturity.Off, ModulePath);
		/// <summary>
		/// Adds direct url links to @cyvirel-workspace resources
		/// </summary>
		public static bool PA640_DirectWorkspaceLink => AckMode(nameof(PA640_DirectWorkspaceLink), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables Aino Custom Agents page and installation.
		/// </summary>
		public static bool PA686_AinoCustomAgentsInstall => AckMode(nameof(PA686_AinoCustomAgentsInstall), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Prod. It is read independently of PA686_AinoCustomAgentsInstall
		/// above, which defaults to Dev, so the two can differ.
		/// </summary>
		public static bool PA686_WorkflowStateDbUpgrade => AckMode(nameof(PA686_WorkflowStateDbUpgrade), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool PA731_RefreshViewsFromServerIfNotFound => AckMode(nameof(PA731_RefreshViewsFromServerIfNotFound), Maturity.Prod, ModulePath);
		/// <summary>
		/// Removes most logging from the licensing process. The logging was initially added for troubleshooting and is no longer required.
		/// </summary>
		public static bool PCS578_RemoveExtraLicensingLogging => AckMode(nameof(PCS578_RemoveExtraLicensingLogging), Maturity.Off, ModulePath);
		/// <summary>
		/// Controls whether Task should be performed why RefreshObjectsACL is run
		/// </summary>
		public static bool RefreshObjectsACLTaskIssue169036 => AckMode(nameof(RefreshObjectsACLTaskIssue169036), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls whether Task should be performed why RefreshObjectsACL is run
		/// </summary>
		public static bool RefreshObjectsACLTaskIssueCFO892 => AckMode(nameof(RefreshObjectsACLTaskIssueCFO892), Maturity.Prod, ModulePath);
		/// <summary>
		/// Replace a temp table in the queryRefreshObjectsACLTask with actual database tables
		/// </summary>
		public static bool RefreshObjectsACLTaskTables => AckMode(nameof(RefreshObjectsACLTaskTables), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool RepositoryCrawlerMSMSupport => AckMode(nameof(RepositoryCrawlerMSMSupport), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allow CheckInExternalChanges to return the checked in item's visibility. May slow down the call if enabled.
		/// </summary>
		public static bool SCOUT_CheckInExternalChangesReturnsVisibility => AckMode(nameof(SCOUT_CheckInExternalChangesReturnsVisibility), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Controls diagnostic changes after recursive script breaker
		/// </summary>
		public static bool ScriptRecursionDiagnostics => AckMode(nameof(ScriptRecursionDiagnostics), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Allow autocompletion for the search query, including adding property+value pairs, toggle and valuelist properties.
		/// </summary>
		public static bool SearchOptions => AckMode(nameof(SearchOptions), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Default maturity is Prod, the same as SELF3_UserGroupSyncStatusDbUpgrade below. Each of
		/// the two is read under its own name.
		/// </summary>
		public static bool SELF3_UserGroupSyncStatus => AckMode(nameof(SELF3_UserGroupSyncStatus), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables db changes for userGroupSyncStatuses
		/// </summary>
		public static bool SELF3_UserGroupSyncStatusDbUpgrade => AckMode(nameof(SELF3_UserGroupSyncStatusDbUpgrade), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls whether clamping is used in email tables migration.
		/// </summary>
		public static bool SELF55_ClampOversizedEmailTables => AckMode(nameof(SELF55_ClampOversizedEmailTables), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Off. The key is the property name through nameof.
		/// </summary>
		public static bool SensitiveLogMessages => AckMode(nameof(SensitiveLogMessages), Maturity.Off, ModulePath);
		/// <summary>
		/// Default maturity is Dev. This is one of four SkipOld/SkipStoring flags that each default
		/// to Dev and are read separately. Changing one default does not change the others.
		/// </summary>
		public static bool SkipOldObjectVersionsWithACLPseudoUserPropagation => AckMode(nameof(SkipOldObjectVersionsWithACLPseudoUserPropagation), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Dev. It is read separately from the other Skip flags in this group.
		/// </summary>
		public static bool SkipOldObjectVersionsWithAutomaticACLPropagation => AckMode(nameof(SkipOldObjectVersionsWithAutomaticACLPropagation), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Dev. It is read separately from the other Skip flags in this group.
		/// </summary>
		public static bool SkipOldObjectVersionsWithNamedACLPropagation => AckMode(nameof(SkipOldObjectVersionsWithNamedACLPropagation), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Dev. It is read separately from the other Skip flags in this group.
		/// </summary>
		public static bool SkipStoringObjectACLDependenciesForOldVersions => AckMode(nameof(SkipStoringObjectACLDependenciesForOldVersions), Maturity.Dev, ModulePath);
		/// <summary>
		/// Skips vault App schema validation on vault start to speed it up.
		/// 
		/// Important notes:
		/// 1 - This should only be enabled if you are sure you got 100%
		/// control on which Apps gets installed on the Vault. And that you do not
		/// install App XML files manually any more. App XML install will get
		/// suborinated and replaced with a new install method that only installs
		/// partial differences based on the current state.
		/// 
		/// These States - where you affect the App Schema - are:
		///     1 - Vault Connection
		///     2 - MvDbWatcher
		///     3 - MDSCacheKicker
		///     4 - MFClientAppExecutionRunner
		///     5 - PoolableClientPool
		///     6 - PoolablePriorityClientPool
		/// 
		/// 2 - If you are using vault.apps and consume API which installs Apps
		/// outside of Vault, and leave this Feature flag on, you will not
		/// receive NEW Vault App schema updates in effective manner.
		/// Sinnce activation of the vault will not validate the SCHEMA
		/// is up-to-date or outdated. MFClientAppExecutionRunner while
		/// running the vault.apps will be able to update a app schema IF if
		/// the vault.app files are different. Or if the enabliedApps setting
		/// has been set to ensure given App to be installed. If a App is installed
		/// the App schema will be going to be validated.
		///
		/// 3 - If you override SCOUT mechanism with a registry or installer.properties
		/// installer this flag will have no effect. It is safe to install Apps
		/// based on Vault.apps.xml in first place so MASS mechanism isn't needed.
		/// </summary>
		public static bool SkipVaultAppSchemaValidation => AckMode(nameof(SkipVaultAppSchemaValidation), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls how SearchType.Smart search results are given to the client, true to give in native search results simpleobjecttype, else internalobjecttype
		/// </summary>
		public static bool SmartSearchNativeSearchResultsPaging => AckMode(nameof(SmartSearchNativeSearchResultsPaging), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls whether item from sources should be treated as managed value list items. Should be enabled with the other flag OperationsService: TreatItemAsManagedOnManagedSource
		/// </summary>
		public static bool SourcesValueListAsManaged => AckMode(nameof(SourcesValueListAsManaged), Maturity.Off, ModulePath);
		/// <summary>
		/// Controls whether server and indexer will determine optimal DTSearch index location on server start.
		/// </summary>
		public static bool SPY128_IndexerLocationDetermination => AckMode(nameof(SPY128_IndexerLocationDetermination), Maturity.Prod, ModulePath);
		/// <summary>
		/// Implements the fourth phase of the Web View Wizard.
		/// </summary>
		public static bool SPY149_ViewWizardPhase4 => AckMode(nameof(SPY149_ViewWizardPhase4), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls whether the use of the database time for remote tasks is allowed in the MSM or not
		/// </summary>
		public static bool SPY17_MSMUseDatabaseTimeForRemoteTasks => AckMode(nameof(SPY17_MSMUseDatabaseTimeForRemoteTasks), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. It is read separately from SPY258_AdvancedSearch_MLP below,
		/// which shares the same prefix.
		/// </summary>
		public static bool SPY258_AdvancedSearch => AckMode(nameof(SPY258_AdvancedSearch), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof, including the
		/// _MLP suffix.
		/// </summary>
		public static bool SPY258_AdvancedSearch_MLP => AckMode(nameof(SPY258_AdvancedSearch_MLP), Maturity.Prod, ModulePath);
		/// <summary>
		/// Decides whether to enable the indexing on individual aino objects.
		/// </summary>
		public static bool SPY260_AinoObjectIndexingFilters => AckMode(nameof(SPY260_AinoObjectIndexingFilters), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls the visibility on the top indicators in view tabs.
		/// </summary>
		public static bool SPY316_ViewTopAreaIcons => AckMode(nameof(SPY316_ViewTopAreaIcons), Maturity.Prod, ModulePath);
		/// <summary>
		/// Disables checked out records from being indexed on a USER_CHECKED_OUT indexer
		/// </summary>
		public static bool SPY327_AinoRemoveHasCheckedOutRecordsCapability => AckMode(nameof(SPY327_AinoRemoveHasCheckedOutRecordsCapability), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. It is read separately from SPY423_GlobalSearch_MLP.
		/// </summary>
		public static bool SPY351_GlobalSearch => AckMode(nameof(SPY351_GlobalSearch), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls whether the user can re-order the smart search filters in the smart search bar.
		/// </summary>
		public static bool SPY354_AdvancedSearchPhase3 => AckMode(nameof(SPY354_AdvancedSearchPhase3), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool SPY361_AinoSerialNumberServerGUID => AckMode(nameof(SPY361_AinoSerialNumberServerGUID), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof, including the
		/// _MLP suffix.
		/// </summary>
		public static bool SPY423_GlobalSearch_MLP => AckMode(nameof(SPY423_GlobalSearch_MLP), Maturity.Prod, ModulePath);
		/// <summary>
		/// Implements creating Workspace from the object and workspace context menu.
		/// </summary>
		public static bool SPY448_WorkspacesPhase2 => AckMode(nameof(SPY448_WorkspacesPhase2), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Alpha. The key is the property name through nameof.
		/// </summary>
		public static bool SPY468_GuidedAiSearch => AckMode(nameof(SPY468_GuidedAiSearch), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Allows admins to configure custom tabs via vaultsettings.xml.
		/// </summary>
		public static bool SPY538_Workspaces_CustomTab => AckMode(nameof(SPY538_Workspaces_CustomTab), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables custom searches via the new search bar in the Vault views
		/// </summary>
		public static bool SPY589_AISearchPhase1 => AckMode(nameof(SPY589_AISearchPhase1), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Off, while SPY589_AISearchPhase1 above defaults to Prod. The two are
		/// read separately.
		/// </summary>
		public static bool SPY589_SearchAgentV2 => AckMode(nameof(SPY589_SearchAgentV2), Maturity.Off, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool SPY647_PreventPrepareIndicesOffline => AckMode(nameof(SPY647_PreventPrepareIndicesOffline), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool SPY786_WorkspaceAnalytics => AckMode(nameof(SPY786_WorkspaceAnalytics), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls whether to CompressTable after the search index update
		/// </summary>
		public static bool SPY851_DTSearchCompressIndex => AckMode(nameof(SPY851_DTSearchCompressIndex), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool SPY899_WriteRegistryWhenOnline => AckMode(nameof(SPY899_WriteRegistryWhenOnline), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls the visibility of search analytics tabs in the workspaces page of the settings dialog.
		/// </summary>
		public static bool SPY96_SearchAnalytics => AckMode(nameof(SPY96_SearchAnalytics), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Off. The key is the property name through nameof.
		/// </summary>
		public static bool T150592_MFShellViewDataCacherFreezeFix => AckMode(nameof(T150592_MFShellViewDataCacherFreezeFix), Maturity.Off, ModulePath);
		/// <summary>
		/// Default maturity is Dev. It is read separately from T152247_ClientWaitFromUIThread,
		/// which shares the same prefix.
		/// </summary>
		public static bool T152247_ClientNoParentWindow => AckMode(nameof(T152247_ClientNoParentWindow), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Dev. The key is the property name through nameof.
		/// </summary>
		public static bool T152247_ClientWaitFromUIThread => AckMode(nameof(T152247_ClientWaitFromUIThread), Maturity.Dev, ModulePath);
		/// <summary>
		/// Updated MessageFilter implementation, check that messages are sent to controls or forms that are Disposed (destroyed) and prevents Windows messages from processing during the PreFilterMessage.
		/// </summary>
		public static bool T153371_DoNotDispatchWMPaintInsideMessageFilter => AckMode(nameof(T153371_DoNotDispatchWMPaintInsideMessageFilter), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Controls broadcast notification event filtering for objects indexed when using MSSQL CHANGETABLE triggers
		/// </summary>
		public static bool T163409_MSSQLChangeTrackingReEnabledRewindIndexing => AckMode(nameof(T163409_MSSQLChangeTrackingReEnabledRewindIndexing), Maturity.Off, ModulePath);
		/// <summary>
		/// Default maturity is Alpha. The key is the property name through nameof.
		/// </summary>
		public static bool T164964_BlobReplicationNewEncrypting => AckMode(nameof(T164964_BlobReplicationNewEncrypting), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name with its lowercase first letter
		/// kept exactly as written, because nameof copies it.
		/// </summary>
		public static bool t165560_VaultDBLoginsFiltering => AckMode(nameof(t165560_VaultDBLoginsFiltering), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls the order of metadata and schema in VaultStructure returned from the server.
		/// </summary>
		public static bool T166471_GetMetadataStructure => AckMode(nameof(T166471_GetMetadataStructure), Maturity.Off, ModulePath);
		/// <summary>
		/// Default maturity is Dev. The key is the property name through nameof.
		/// </summary>
		public static bool T166917_SessionBasedTokens => AckMode(nameof(T166917_SessionBasedTokens), Maturity.Dev, ModulePath);
		/// <summary>
		/// If flag is on then UserGroupMembership table entries will no longer be deleted
		/// </summary>
		public static bool T168033_RepoCrawlerStability => AckMode(nameof(T168033_RepoCrawlerStability), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Default maturity is Alpha. The key is the property name through nameof.
		/// </summary>
		public static bool T168255_BlockParallelEnlistingOperations => AckMode(nameof(T168255_BlockParallelEnlistingOperations), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Temporary fix to mark ObjectType as == 0 in ADV search for Realtype hierarchies
		/// </summary>
		public static bool T168387_RealObjectTypeHierarchiesADVSearchTempFix => AckMode(nameof(T168387_RealObjectTypeHierarchiesADVSearchTempFix), Maturity.Off, ModulePath);
		/// <summary>
		/// Control the OLEDB Driver version of server installer
		/// </summary>
		public static bool T168403_OleDbDriverV19 => AckMode(nameof(T168403_OleDbDriverV19), Maturity.Off, ModulePath);
		/// <summary>
		/// Allow gaps or rewinds on both daylight saving time shift days.
		/// </summary>
		public static bool T169170_DayLightSavingVnext => AckMode(nameof(T169170_DayLightSavingVnext), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls if a log rotate is performed every time a new log feature is registered in the reporter
		/// </summary>
		public static bool T170809_ExecuteLogRotateInStartup => AckMode(nameof(T170809_ExecuteLogRotateInStartup), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Include all new features in a single value object as grouped objects
		/// </summary>
		public static bool TelemetryNewValuesAsGrouped_2024_10 => AckMode(nameof(TelemetryNewValuesAsGrouped_2024_10), Maturity.Off, ModulePath);
		/// <summary>
		/// Include the new values as individual value objects
		/// </summary>
		public static bool TelemetryNewValuesAsIndividually_2024_10 => AckMode(nameof(TelemetryNewValuesAsIndividually_2024_10), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls reporting of new telemetry metrics on clients behind another flag; enabling is required but not sufficient for telemetry to be sent. This reporting flag enables this series of flags.
		/// </summary>
		public static bool TelemetryNewValues_2024_10 => AckMode(nameof(TelemetryNewValues_2024_10), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls reporting of new telemetry metrics on server and web clients behind another flag; enabling is required but not sufficient for telemetry to be sent. This reporting flag enables this series of flags.
		/// </summary>
		public static bool TelemetryNewValues_2025_01 => AckMode(nameof(TelemetryNewValues_2025_01), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. This is one of the dated TelemetryNewValues flags. Each one is
		/// read under its own name, so enabling one does not enable the others here.
		/// </summary>
		public static bool TelemetryNewValues_2025_06 => AckMode(nameof(TelemetryNewValues_2025_06), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. It is read separately from the earlier TelemetryNewValues
		/// flags.
		/// </summary>
		public static bool TelemetryNewValues_2025_10 => AckMode(nameof(TelemetryNewValues_2025_10), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables SPE Explorer to update embedded properties for office files during automatic check-in
		/// </summary>
		public static bool UpdateEmbeddedPropertiesInAutoCheckin => AckMode(nameof(UpdateEmbeddedPropertiesInAutoCheckin), Maturity.Prod, ModulePath);
		/// <summary>
		/// Adds version checking support for view definition &amp; value list item entity synchronization
		/// </summary>
		public static bool US103845_EntityVersionChecking => AckMode(nameof(US103845_EntityVersionChecking), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key keeps the lowercase prefix exactly as written, because
		/// nameof copies the property name.
		/// </summary>
		public static bool us104799_IndexingDataSourceAccessRequirementChange => AckMode(nameof(us104799_IndexingDataSourceAccessRequirementChange), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key keeps the lowercase prefix exactly as written.
		/// </summary>
		public static bool us108604_UserGroupRemovalOptimization => AckMode(nameof(us108604_UserGroupRemovalOptimization), Maturity.Prod, ModulePath);
		/// <summary>
		/// Defines if SUMMARY data is stored separately from the index and db.
		/// </summary>
		public static bool us18597_SharedIndexConfiguration => AckMode(nameof(us18597_SharedIndexConfiguration), Maturity.Off, ModulePath);
		/// <summary>
		/// Enables the use of the new Azure blob library (v12.4)
		/// </summary>
		public static bool us19720_AzureBlobStorageV12 => AckMode(nameof(us19720_AzureBlobStorageV12), Maturity.Off, ModulePath);
		/// <summary>
		/// Adds support for Metis as index agent for Vault contents and queries
		/// </summary>
		public static bool us47520_SmartSearchWithMetis => AckMode(nameof(us47520_SmartSearchWithMetis), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Off. The key is the property name through nameof.
		/// </summary>
		public static bool us51661_ConfigureGlobalSortingForSmartSearch => AckMode(nameof(us51661_ConfigureGlobalSortingForSmartSearch), Maturity.Off, ModulePath);
		/// <summary>
		/// Enables MAXDOP hint to be added to CTE query in DeletedObjectHandler
		/// </summary>
		public static bool us52628_MAXDOPToOne => AckMode(nameof(us52628_MAXDOPToOne), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables email duplicate check for email attachments when importing from local or other connectors.
		/// </summary>
		public static bool us61312_EmailDuplicateCheckFromAnySource => AckMode(nameof(us61312_EmailDuplicateCheckFromAnySource), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables data analytics link page
		/// </summary>
		public static bool US67229_ShareableLink_DataAnalyticsLinkPage => AckMode(nameof(US67229_ShareableLink_DataAnalyticsLinkPage), Maturity.Prod, ModulePath);
		/// <summary>
		/// Inserts the email body and filename options to the drag-and-drop menu when email messages are dragged from Outlook to CyviRel Desktop window or Windows file explorer
		/// </summary>
		public static bool us81266_DragAndDropEmails => AckMode(nameof(us81266_DragAndDropEmails), Maturity.Dev, ModulePath);
		/// <summary>
		/// Send information with ViewEnter and ViewShow events to analytics database
		/// </summary>
		public static bool V100209_AddViewEventsToAnalytics => AckMode(nameof(V100209_AddViewEventsToAnalytics), Maturity.Prod, ModulePath);
		/// <summary>
		/// Post-processes an AQS-based search query. If the search query contains an AnyProperty filter (<c>:</c>), the filter will be stripped from the query and instead the filter will be applied to individual properties of all objects returned by the AQS query, the search results from which are used as a basis for further filtering. This allows using the intuitive AnyProperty filter (<c>:</c>) to search across all objects.
		/// </summary>
		public static bool V101164_AQSAnyPropertyFilters => AckMode(nameof(V101164_AQSAnyPropertyFilters), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool V101449_RenameCheckedOutObjectFromWeb => AckMode(nameof(V101449_RenameCheckedOutObjectFromWeb), Maturity.Prod, ModulePath);
		/// <summary>
		/// Changes to have the data push request inside Vault database for internal usages, enabling following changes too: need for changing notification runner to database queue, sending updated current state of object in notification, and add possibility for updating synchronised changes
		/// </summary>
		public static bool V104678_DataPushRequestInDB => AckMode(nameof(V104678_DataPushRequestInDB), Maturity.Off, ModulePath);
		/// <summary>
		/// Migrate remaining Desktop-only steps to web client.
		/// </summary>
		public static bool V105005_EnforceNewWebAsDefaultClient => AckMode(nameof(V105005_EnforceNewWebAsDefaultClient), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Skips creating a new output file if user drops the source document into the same directory as original and sets the dropped file as a new version of the original for supported file formats
		/// </summary>
		public static bool V105167_ZeroClickForDragAndDrop => AckMode(nameof(V105167_ZeroClickForDragAndDrop), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls whether external object type writes may use fallback to SERIALIZEABLE isolation level in DB transactions after deadlock fixes and queue reduction
		/// </summary>
		public static bool V21818_ExtOTFallbackMode => AckMode(nameof(V21818_ExtOTFallbackMode), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Enables the addition of custom comments when transitioning between workflow states.
		/// </summary>
		public static bool V33919_CommentingOnWorkflowStateTransitions => AckMode(nameof(V33919_CommentingOnWorkflowStateTransitions), Maturity.Prod, ModulePath);
		/// <summary>
		/// Once enabled, taskpane history tab will include version history in Word and Excel.
		/// </summary>
		public static bool V65887_ShowVersionHistoryWeb => AckMode(nameof(V65887_ShowVersionHistoryWeb), Maturity.Dev, ModulePath);
		/// <summary>
		/// Controls reading views using Item Group instead of Related Object Type
		/// </summary>
		public static bool V66381_UseItemGroupsInExport => AckMode(nameof(V66381_UseItemGroupsInExport), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Causes <c>MFAzureLogins</c> and <c>MFAADIntegratedLogins</c> to be created from account tables rather than the identity file. This is a prerequisite to AAD ID Host Identity work.
		/// </summary>
		public static bool V67637_GenerateV2AzureAuthConf => AckMode(nameof(V67637_GenerateV2AzureAuthConf), Maturity.Off, ModulePath);
		/// <summary>
		/// Prepare to add authentication towards CyviRelAnalytics endpoint
		/// </summary>
		public static bool V69291_MFAnalyticsLoginAccountAuthentication => AckMode(nameof(V69291_MFAnalyticsLoginAccountAuthentication), Maturity.Alpha, ModulePath);
		/// <summary>
		/// If a user is sucessfully validated against their AD account DbUserList entry will be inserted with NULL password if syncing with AD is enabled for the vault and differing identity DB is used.
		/// </summary>
		public static bool V75062_HandleMissingPasswordInOneDbUserSync => AckMode(nameof(V75062_HandleMissingPasswordInOneDbUserSync), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Alpha. The key is the property name through nameof.
		/// </summary>
		public static bool V77067_EncryptedPayloadForPDFConversion => AckMode(nameof(V77067_EncryptedPayloadForPDFConversion), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Adds a check to prevent download/print in the file preview browse view
		/// </summary>
		public static bool V79856_WebPrintAndDownloadPreventionPreventsPreview => AckMode(nameof(V79856_WebPrintAndDownloadPreventionPreventsPreview), Maturity.Prod, ModulePath);
		/// <summary>
		/// Allows CyviRel internal mentions to be used in Desktop
		/// </summary>
		public static bool V81494_CyviRel_Add_Mentions_Desktop => AckMode(nameof(V81494_CyviRel_Add_Mentions_Desktop), Maturity.Alpha, ModulePath);
		/// <summary>
		/// Controls whether scope can be changed in the search bar.
		/// </summary>
		public static bool V82873_SearchScopeSelection => AckMode(nameof(V82873_SearchScopeSelection), Maturity.Prod, ModulePath);
		/// <summary>
		/// Introduces LogOn and LogOff methods on LoginService and uses them to login the user keeping the session alive while the session is still valid.
		/// </summary>
		public static bool V83625_SingleLogInMethod => AckMode(nameof(V83625_SingleLogInMethod), Maturity.Alpha, ModulePath);
		/// <summary>
		/// If enabled, getting metadata card from history &amp; version history views highlights object version that is open in taskpane tab
		/// </summary>
		public static bool V93985_HighlightObjectVersionForObjectHistoryVersion => AckMode(nameof(V93985_HighlightObjectVersionForObjectHistoryVersion), Maturity.Dev, ModulePath);
		/// <summary>
		/// Enables greenlights notification if on-premise CyviRel server has been unable to connect to CyviRel hub for over a day.
		/// </summary>
		public static bool V95271NotifyOnpremGreeenlightsConnProblems => AckMode(nameof(V95271NotifyOnpremGreeenlightsConnProblems), Maturity.Alpha, ModulePath);
		/// <summary>
		/// CSAT collection dialog rendering
		/// </summary>
		public static bool V96455_CSATCollectionDialog => AckMode(nameof(V96455_CSATCollectionDialog), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables shortcut keys for web browser (Chrome) back (alt + left-key) and forward (alt + right-key) navigation
		/// </summary>
		public static bool V97079_NavigationShortcuts => AckMode(nameof(V97079_NavigationShortcuts), Maturity.Prod, ModulePath);
		/// <summary>
		/// Enables toString-method for protobuf messages.
		/// </summary>
		public static bool V97335_ProtobufDebugRoutines => AckMode(nameof(V97335_ProtobufDebugRoutines), Maturity.Dev, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool VAFAppVBScriptBypass => AckMode(nameof(VAFAppVBScriptBypass), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Off. The key is the property name through nameof.
		/// </summary>
		public static bool VaultAppDependenciesInDB => AckMode(nameof(VaultAppDependenciesInDB), Maturity.Off, ModulePath);
		/// <summary>
		/// Controls whether external object type refreshes may use fallback to SERIALIZEABLE isolation level in DB transactions after a failure on initial refresh
		/// </summary>
		public static bool VaultAppExtObjectFallbackToSerializableTransaction => AckMode(nameof(VaultAppExtObjectFallbackToSerializableTransaction), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. It is read separately from VaultAppExtObjectV2Logic below.
		/// </summary>
		public static bool VaultAppExtObjectV2DB => AckMode(nameof(VaultAppExtObjectV2DB), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. It is read separately from VaultAppExtObjectV2DB above.
		/// </summary>
		public static bool VaultAppExtObjectV2Logic => AckMode(nameof(VaultAppExtObjectV2Logic), Maturity.Prod, ModulePath);
		/// <summary>
		/// Init a vault related apps in parallel without triggering vault start and waiting for the vault start to complete. This makes that every connection that requires vault addins to wait for the init to make sure that the addins are running.
		/// </summary>
		public static bool VaultAppInitWithoutWaitForStart => AckMode(nameof(VaultAppInitWithoutWaitForStart), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Prod. The key is the property name through nameof.
		/// </summary>
		public static bool VaultAppSpecSimplification => AckMode(nameof(VaultAppSpecSimplification), Maturity.Prod, ModulePath);
		/// <summary>
		/// Locate managed CyviRel apps in ProgramFiles
		/// </summary>
		public static bool VaultApp_LocalAppsInProgramFiles => AckMode(nameof(VaultApp_LocalAppsInProgramFiles), Maturity.Off, ModulePath);
		/// <summary>
		/// When installing new managed apps - ignore if installation is not needed
		/// </summary>
		public static bool VaultApp_QuickRejectIfAlreadyExists => AckMode(nameof(VaultApp_QuickRejectIfAlreadyExists), Maturity.Prod, ModulePath);
		/// <summary>
		/// Controls detecting new ui extension vbs scripts and adding them to the deny list
		/// </summary>
		public static bool VBScriptChangeDetection => AckMode(nameof(VBScriptChangeDetection), Maturity.Prod, ModulePath);
		/// <summary>
		/// Default maturity is Off, while VBScriptChangeDetection above defaults to Prod. The two
		/// are read separately.
		/// </summary>
		public static bool VBScriptDeprecation => AckMode(nameof(VBScriptDeprecation), Maturity.Off, ModulePath);
		/// <summary>
		/// Enables the phase 3 of the web view wizard. Which adds the sub-view creation and updating to the wizard too.
		/// </summary>
		public static bool ViewWizardPhase3 => AckMode(nameof(ViewWizardPhase3), Maturity.Prod, ModulePath);
	}
}
