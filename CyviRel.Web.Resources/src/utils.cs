/*
 * Builds a per-culture JSON tree of UI texts from the assembly's embedded resources and serves
 * single entries from it by dotted path. I18n.CreateTranslations describes the tree's shape as a
 * nested anonymous object. FillTranslations walks that object by reflection: empty string members
 * are filled from resources named by joining the nesting path with underscores, preset strings are
 * kept, and bool members may be overridden. The resulting JObject, the culture and a flag saying
 * whether resources exist for that culture go into a LocalizedResources instance. Its GetString
 * resolves paths against the tree and memoises each hit in a dictionary guarded by a reader/writer
 * lock, so concurrent callers can share one instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.Configuration;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Threading;


namespace CyviRel.Web.Resources
{
	/// <summary>
	/// Read-only view of one culture's translation tree. The constructor sets all state, and
	/// afterwards only StringCache changes, gaining one entry for each distinct path that GetString
	/// resolves. Entries are never removed or refreshed, so picking up a changed tree needs a new
	/// instance.
	/// </summary>
	public class LocalizedResources
	{
		// This cache will only grow as lines are fetched from
		// the resource file. Each language has its own cache.
		private ReaderWriterLockSlim m_cacheLock = new ReaderWriterLockSlim();
		/// <summary>
		/// The culture the tree was built for, as created by I18n.CreateTranslations.
		/// </summary>
		public CultureInfo Culture { get; private set; }
		/// <summary>
		/// Maps a dotted lookup path to the string found for it. It is read only under the read
		/// lock of m_cacheLock and written only under its write lock.
		/// </summary>
		private Dictionary<string, string> StringCache { get; set; }
		/// <summary>
		/// Nested JObject whose leaf values are the texts; GetString descends one property name per
		/// dot-separated path segment.
		/// </summary>
		public Newtonsoft.Json.Linq.JObject TranslatedResources { get; private set; }
		/// <summary>
		/// True when the assembly has a resource set for the culture or its parent, or when the
		/// language is English, as decided by I18n.IsTranslatedUICulture.
		/// </summary>
		public bool Translated { get; private set; }

		/// <summary>
		/// Stores the three values as given and starts with an empty cache. Nothing is validated
		/// here: a null tree only shows up as an ArgumentException on the first GetString miss.
		/// </summary>
		public LocalizedResources(CultureInfo culture, Newtonsoft.Json.Linq.JObject translatedResources, bool translatedUICulture)
		{
			this.StringCache = new Dictionary<string, string>();
			this.Culture = culture;
			this.TranslatedResources = translatedResources;
			this.Translated = translatedUICulture;
		}

		/// <summary>
		/// Resolves a dot-separated path such as "ListingTranslations.ColumnTranslations.Title" to
		/// its text. The separator here is '.', while the resource keys behind the same entries use
		/// '_'. A cache hit costs only a shared read lock. A miss takes the exclusive write lock,
		/// walks the tree and stores the result, so later calls for that path are served from the
		/// cache. A path that does not end on a value leaf is reported as an ArgumentException
		/// naming the path.
		/// </summary>
		public string GetString(string path)
		{
			// null doubles as the "not cached" signal for the fast path below.
			string result = null;
			try
			{
				// Shared lock: many readers can probe the cache at once while no writer is
				// inserting.
				m_cacheLock.EnterReadLock();
				this.StringCache.TryGetValue(path, out result);
			}
			finally
			{
				// The read lock is released before the write lock is requested. In its default
				// no-recursion mode, ReaderWriterLockSlim throws when a thread holding a read lock
				// asks for the write lock.
				m_cacheLock.ExitReadLock();
			}

			// If the result wasn't found in the cache, look it up

			if (result == null)
			{
				try
				{
					// Exclusive lock: it waits until all readers and any other writer have left,
					// so the tree walk and the Add below run one thread at a time.
					m_cacheLock.EnterWriteLock();

					// Since a Write Lock is an exclusive operation, another prior write request may have completed while we were 
					// waiting for this current lock request to be granted, so let's check again into the cache before we try and 
					// parse and check again for a potential race condition

					if (!StringCache.TryGetValue(path, out result))
					{
						try
						{
							// Example: "CommonTranslations.Add" gives two segments. An empty path
							// gives a single empty segment, which no property matches.
							string[] lookupPath = path.Split('.');
							// Starts at the root and descends one property per segment; after the
							// loop, temp holds the last segment's token or null.
							JToken temp = this.TranslatedResources;
							foreach (string elem in lookupPath)
							{
								// Each token being descended into must be an object. A missing
								// name leaves temp null, so on the next pass container is null and
								// TryGetValue throws NullReferenceException. A plain value in the
								// middle of the path makes this cast throw InvalidCastException.
								// Both become ArgumentException below.
								JObject container = (JObject)temp;
								container.TryGetValue(elem, out temp);
							};
							// The final token must be a leaf value. A subtree makes this cast
							// throw InvalidCastException, and a missing last segment leaves temp
							// null, so reading Value throws NullReferenceException.
							JValue strContainer = (JValue)temp;
							// The leaf's underlying object is cast to string. A non-string leaf,
							// such as DateTimeTranslations.Is24HourClock, whose value is a bool,
							// therefore fails with InvalidCastException.
							result = (string)(strContainer.Value);
							// Add cannot meet a duplicate key here, because the re-check above ran
							// under this same write lock and found none.
							this.StringCache.Add(path, result);
						}
						catch (NullReferenceException ex)
						{
							// All four catch blocks turn a failed walk into the same
							// ArgumentException and keep the caught exception as InnerException.
							// Nothing is cached for a failed path, so each retry walks the tree
							// again.
							throw new ArgumentException(String.Format("Bad path: {0}", path), "path", ex);
						}
						catch (FieldAccessException ex)
						{
							throw new ArgumentException(String.Format("Bad path: {0}", path), "path", ex);
						}
						catch (MemberAccessException ex)
						{
							throw new ArgumentException(String.Format("Bad path: {0}", path), "path", ex);
						}
						catch (InvalidCastException ex)
						{
							throw new ArgumentException(String.Format("Bad path: {0}", path), "path", ex);
						}

					}
				}
				finally
				{
					// Released in finally, so an exception from the walk does not leave other
					// threads waiting on the lock.
					m_cacheLock.ExitWriteLock();
				}
			}
			// Returns the cached or freshly resolved text. A leaf holding a JSON null yields null,
			// and that null is what gets cached.
			return result;
		}
	}

	public partial class I18n
	{
		/// <summary>
		/// Marker that StaticTranslation puts in place of an empty runtime value.
		/// ProcessTranslationStructLevel then emits "" for the member instead of treating it as a
		/// resource key to load.
		/// </summary>
		private const string EMPTY_STRING_IDENTIFIER = "317DAB95-487E-4B67-906F-A6A85F4F1C67";

		/// <summary>
		/// Builds a complete LocalizedResources for a culture name; a neutral name such as "de"
		/// becomes a specific culture through CreateSpecificCulture. Every empty member of the
		/// template needs a resource, or FillTranslations throws, so this returns a fully populated
		/// tree or fails.
		/// </summary>
		public static LocalizedResources CreateTranslations(string currentCultureName)
		{
			CultureInfo currentCulture = CultureInfo.CreateSpecificCulture(currentCultureName);

			// The template's values are computed now. The date, day-name and separator entries
			// read the calling thread's CurrentCulture or CurrentUICulture, not currentCulture.
			object subStructure = CreateTranslationStruct(currentCulture);
			// Fills every empty string of the template from the resources for currentCulture, with
			// the usual fallback to parent and neutral resources.
			Newtonsoft.Json.Linq.JObject translatedResources = FillTranslations(currentCulture, subStructure);
			// Computed independently of the tree; it only records whether a resource set exists
			// for this culture.
			bool translatedUICulture = IsTranslatedUICulture(currentCulture);

			LocalizedResources translation = new LocalizedResources(currentCulture, translatedResources, translatedUICulture);
			return translation;
		}

		/// <summary>
		/// Build a data structure where all the primitive string, int and bool members are empty values.
		/// </summary>
		/// <returns>The data structure with only primitives being default values</returns>
		private static object CreateTranslationStruct(System.Globalization.CultureInfo currentCulture)
		{
			// Template for the translation tree: property names become JSON property names, and
			// each string value tells ProcessTranslationStructLevel what to do. "" means load the
			// resource named by the underscore-joined nesting path, so CommonTranslations.Add
			// reads CommonTranslations_Add and ListingTranslations.ColumnTranslations.Color reads
			// ListingTranslations_ColumnTranslations_Color. Any other text is kept as is: "---",
			// "{0}", a format pattern or a value already fetched with Res. The StaticTranslation
			// marker becomes "". Only string, bool and nested anonymous members are accepted; an
			// int member makes the walk throw.
			return new
			{
				// basic conf values
				ConfigMFVersion = WebConfigurationManager.AppSettings["MFVersion"],
				ConfigSearchBoxDefaultValue = "",
				DateFormatSeparator = "",
				FileSizeUnit = "",
				FileSizeUnitPlural = "",
				FolderUnit = "",
				FolderUnitPlural = "",
				ImageFormatDefaultText = "",
				MessageUnit = "",
				MessageUnitPlural = "",
				ProductDSName = "",
				ProductName = "",
				WorkspaceTitle = "",
				ApplicationTitle = "",
				LoadingText = "",
				OkButton = "",
				CancelButton = "",

				// number formatting symbols
				NumberDecimalSeparator = StaticTranslation(GetNumberFormatInfo().NumberDecimalSeparator),

				CloseButton = "",
				YesButton = "",
				NoButton = "",
				SaveButton = "",
				DeleteButton = "",
				RetryButton = "",
				HelpButton = "",
				LogoutButton = "",

				// date and time formatting
				DateTimeTranslations = new
				{
					ShortestDayNames = new
					{
						Monday = HttpUtility.HtmlEncode(GetShortestWeekdayName(DayOfWeek.Monday)),
						Tuesday = HttpUtility.HtmlEncode(GetShortestWeekdayName(DayOfWeek.Tuesday)),
						Wednesday = HttpUtility.HtmlEncode(GetShortestWeekdayName(DayOfWeek.Wednesday)),
						Thursday = HttpUtility.HtmlEncode(GetShortestWeekdayName(DayOfWeek.Thursday)),
						Friday = HttpUtility.HtmlEncode(GetShortestWeekdayName(DayOfWeek.Friday)),
						Saturday = HttpUtility.HtmlEncode(GetShortestWeekdayName(DayOfWeek.Saturday)),
						Sunday = HttpUtility.HtmlEncode(GetShortestWeekdayName(DayOfWeek.Sunday))
					},
					AbbreviatedDayNames = new
					{
						Monday = HttpUtility.HtmlEncode(GetAbrvWeekdayName(DayOfWeek.Monday)),
						Tuesday = HttpUtility.HtmlEncode(GetAbrvWeekdayName(DayOfWeek.Tuesday)),
						Wednesday = HttpUtility.HtmlEncode(GetAbrvWeekdayName(DayOfWeek.Wednesday)),
						Thursday = HttpUtility.HtmlEncode(GetAbrvWeekdayName(DayOfWeek.Thursday)),
						Friday = HttpUtility.HtmlEncode(GetAbrvWeekdayName(DayOfWeek.Friday)),
						Saturday = HttpUtility.HtmlEncode(GetAbrvWeekdayName(DayOfWeek.Saturday)),
						Sunday = HttpUtility.HtmlEncode(GetAbrvWeekdayName(DayOfWeek.Sunday))
					},
					DayNames = new
					{
						Monday = HttpUtility.HtmlEncode(GetWeekdayName(DayOfWeek.Monday)),
						Tuesday = HttpUtility.HtmlEncode(GetWeekdayName(DayOfWeek.Tuesday)),
						Wednesday = HttpUtility.HtmlEncode(GetWeekdayName(DayOfWeek.Wednesday)),
						Thursday = HttpUtility.HtmlEncode(GetWeekdayName(DayOfWeek.Thursday)),
						Friday = HttpUtility.HtmlEncode(GetWeekdayName(DayOfWeek.Friday)),
						Saturday = HttpUtility.HtmlEncode(GetWeekdayName(DayOfWeek.Saturday)),
						Sunday = HttpUtility.HtmlEncode(GetWeekdayName(DayOfWeek.Sunday))
					},
					ShortDateFormat = GetShortDateFormat(),
					ShortDateTimeFormat = GetShortDateFormat() + " " + GetShortTimeFormat(),
					ShortTimeFormat = GetShortTimeFormat(),
					AMDesignator = StaticTranslation(CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator),
					PMDesignator = StaticTranslation(CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator),
					TimeSeparator = StaticTranslation(CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator),
					Is24HourClock = CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator == ""
				},

				// Translations from localization resources
				CommonTranslations = new
				{
					Add = "",
					Apply = "",
					Back = "",
					Browse = "",
					Clear = "",
					Close = "",
					Copy = "",
					Create = "",
					Cut = "",
					Edit = "",
					Error = "",
					Forward = "",
					Info = "",
					Loading = "",
					Next = "",
					Open = "",
					Paste = "",
					Previous = "",
					Remove = "",
					Warning = ""
				},
				DocumentCardTranslations = new
				{
					AutomaticClass = "",
					AutoContent = "",
					Separator = "",
					StatusText = "",
					StatusClassAutomatic = "",
					StatusClassManual = "",
					AddProperty = "",
					RemoveProperty = "",
					Properties = "",
					Comments = "",
					Workflow = "",
					State = "",
					Class = "",
					ObjectType = "",
					Created = "",
					CreatedBy = "",
					Modified = "",
					ModifiedBy = "",
					Version = "",
					CheckedOutTo = "",
					AutomaticValue = Res(currentCulture, "DocumentCard_AutomaticValue"),
					Save = "",
					Discard = "",
					Edit = "",
					ShowAll = "",
					ShowLess = "",
					Permissions = "",
					Description = ""
				},
				DocumentFilters = new
				{
					AssignmentRequest = "",
					Reminder = ""
				},
				DocumentTranslations = new
				{
					ClipboardUnavailable = "",
					ClipboardMessage = ""
				},
				FileVersionTranslations = new
				{
					FileVersionMessage = "",
					FileVersionsAvailableMessage = "",
					CurrentVersion = "",
					PreviousVersion = "",
					Restore = "",
					Compare = "",
					VersionComment = ""
				},
				ObjectTranslations = new
				{
					New = "",
					NewDocument = "",
					NewFolder = "",
					NewObject = "",
					Rename = "",
					Delete = "",
					Undelete = "",
					Destroy = "",
					CheckIn = "",
					CheckOut = "",
					UndoCheckOut = "",
					Download = "",
					Upload = "",
					Properties = "",
					Permissions = "",
					History = "",
					Relationships = "",
					Subobjects = ""
				},
				ClipboardTranslations = new
				{
					Copied = "",
					CopyFailed = ""
				},
				NavigationTranslations = new
				{
					Home = "",
					Back = "",
					Forward = "",
					Up = "",
					Refresh = ""
				},
				ViewTranslations = new
				{
					Views = "",
					CommonViews = "",
					OtherViews = "",
					ViewName = "",
					ViewEmpty = ""
				},
				FavoritesTranslations = new
				{
					Favorites = "",
					AddToFavorites = "",
					RemoveFromFavorites = ""
				},
				NotificationTranslations = new
				{
					Notifications = "",
					MarkAsRead = "",
					MarkAllAsRead = "",
					NoNotifications = ""
				},
				WorkflowTranslations = new
				{
					Workflow = "",
					State = "",
					StateTransition = "",
					Comment = ""
				},
				AboutTranslations = new
				{
					Version = ""
				},
				ListingTranslations = new
				{
					DisplaySearchResultsAs = "",
					GroupingAscending = "",
					GroupingDescending = "",
					Grouping = Res(currentCulture, "Listing_CollectionMemberCaption"),
					ListViewDisplayModeCaption = "",
					Separator = "",
					SortAscending = "",
					SortDescending = "",
					OutlookMessage = "",
					RenameErrorMessage = "",
					RenameErrorMessageRemoveForbiddenChars = "",
					RenameErrorTooLongMessage = "",
					CollectionMemberCaption = "",
					EmptyListing = "",
					ItemCount = "",
					ColumnTranslations = new
					{
						Color = "",
						Type = "",
						Thumb = "",
						Name = "",
						OwnerDate = "",
						AssignedTo = "",
						OwnerType = "",
						VersionLabel = "",
						SingleFile = "",
						Size = "",
						CreatedDate = "",
						CheckedOut = "",
						LastModified = "",
						Icon = "",
						CreatedBy = "",
						Title = Res(currentCulture, "Listing_Columns_Score")
					},
					DiagramColumnTranslations = new
					{
						Color = "",
						Type = "",
						Thumb = "",
						Name = ""
					}
				},
				SettingsTranslations = new
				{
					Account = "",
					AllVaults = Res(currentCulture, "Settings_AllVaults"),
					AlwaysExpanded = "",
					AutomaticValueWithNoValueText = "",
					AutomaticValueWithValueText = "",
					AutomaticValueText = "",
					AutoSwitchPropertyEditorMessage = "",
					ConnectionTimeout = "",
					DiagramSettings = "",
					DiagramSettingsMenu = "",
					DefaultCreateUI = "",
					DiagramUse3D = "",
					DiagramUse = "",
					DiagramViewByDefault = "",
					EnableFileVersioningAutomatically = "",
					GenericEditorUse = "",
					Generic = "",
					GenericEditor = "",
					HarvestUse = "",
					HarvestAllFilesDueForCheckInMsg = "",
					Language = "",
					MoveSelectedFunction = "",
					Profile = "",
					QuickSearch = "",
					Refresh = "",
					ResetToDefaultSettings = "",
					ShowOnListingRowHover = "",
					ShowOnSelectionRowHover = "",
					ShowStatusIconInTaskbar = "",
					SwitchingPriorityMessage = "",
					TheseSettingsAppliesToAllVaultsAndDocumentsMessage = "",
					ThumbnailsBehaviour = "",
					TimeFormatMessage = "",
					WhatToDisplay = "",
					Settings = Res(currentCulture, "Settings_VaultSettings"),
					General = Res(currentCulture, "Settings_General"),
					Apply = "",
					Cancel = "",
					Close = "",
					SaveChanges = "",
					DiscardChanges = "",
					RestartRequiredMessage = "",
					SettingsSavedMessage = "",
					OptionsTranslations = new
					{
						OptionGroups = new
						{
							General = Res(currentCulture, "Settings_Options_Text_General"),
							Navigation = Res(currentCulture, "Settings_Options_Text_Navigation"),
							Taskpane = Res(currentCulture, "Settings_Options_Text_TaskPane"),
							Controls = Res(currentCulture, "Settings_Options_Text_Controls"),
							Other = Res(currentCulture, "Settings_Options_Text_Other")
						}
					},
					NavigationOptions = new
					{
						AlwaysExpanded = "",
						NavtreeMinWidthMessage = "",
						NavtreeUseWithFolderGrouping = "",
						ShowPinned = "",
						ShowRecentlySearchedMessage = "",
						ShowRecentlyViewed = "",
						ShowSecondaryNavigation = "",
						ShowTabsMessage = ""
					},
					TaskpaneOptions = new
					{
						ShowTaskpaneStart = "",
						ShowTaskpaneTitlebar = "",
						UseAutoPreview = "",
						UseFileStatusIcons = "",
						UseFolderCount = "",
						UseMouseWheel = "",
						UseProjectHelp = "",
						UseTextRendering = "",
						ShowTaskpaneIcons = ""
					},
					LanguageOptions = new
					{
						Language = "",
						DateFormat = "",
						TimeFormat = ""
					},
					ProfileOptions = new
					{
						Profile = "",
						CreateProfile = "",
						DeleteProfile = "",
						RenameProfile = ""
					}
				},
				MobileTranslations = new
				{
					Login = new
					{
						Username = "",
						Password = "",
						Vault = "",
						LoginButton = ""
					},
					Metadata = new
					{
						TimeZone = "",
						Location = "",
						Department = "",
						Name = ""
					},
					Search = new
					{
						Noaccess = "",
						Nopermission = "",
						Noregional = "",
						Regional = "",
						AllObjectTypes =
							HttpUtility.HtmlAttributeEncode(Res(
								currentCulture,
								"Mobile_Search_AllObjectTypes"))
					},
					Logout = new
					{
						LogoutButton = ""
					},
					Navigation = new
					{
						Home = "",
						Back = "",
						Menu = ""
					},
					General = new
					{
						Ok = "",
						Cancel = "",
						Yes = "",
						No = "",
						Close = "",
						Save = "",
						Edit = "",
						Delete = "",
						Open = "",
						Download = "",
						Share = "",
						Search = "",
						Refresh = "",
						Loading = "",
						More = "",
						Less = "",
						Properties = "",
						Comments = "",
						History = "",
						Workflow = "",
						State = "",
						CheckIn = "",
						CheckOut = "",
						UndoCheckOut = "",
						Favorites = "",
						AddToFavorites = "",
						RemoveFromFavorites = "",
						RecentlyAccessed = "",
						AssignedToMe = "",
						CheckedOutToMe = "",
						Views = "",
						Documents = "",
						Objects = "",
						Files = "",
						NoFiles = "",
						NoItems = "",
						Version = "",
						Created = "",
						Modified = ""
					},
					ErrorTranslations = new
					{
						EmptyRecordSet =
							HttpUtility.HtmlAttributeEncode(Res(currentCulture,
								"Mobile_Alert_EmptyRecordSet")),
						Fatal = "",
						InvalidCredentials = "",
						LoginFailedBadCredentials = "",
						Recoverable = "",
						SessionTimeout =
							HttpUtility.HtmlAttributeEncode(Res(currentCulture,
								"Mobile_Alert_SessionTimeOut"))
					}
				},
				SearchMenuTranslations = new
				{
					MenuButton = "",
					ClearSearchControlButton = "",
					PrimarySearchControlButton = "",
					SearchCancelButton = "",
					SearchDocumentArchivesButton = HttpUtility.HtmlAttributeEncode(Res(currentCulture, "Search_SearchInBoth")),
					SearchMetadataButton = HttpUtility.HtmlAttributeEncode(Res(currentCulture, "Search_SearchInMetadata")),
					SearchFileContentsButton = HttpUtility.HtmlAttributeEncode(Res(currentCulture, "Search_SearchInFileContents")),
					NeedClearQueryMessage = "",
					Documents = "",
					Projects = "",
					Folders = "",
					Metadata = "",
					VersionHistory = "",
					ManageVersions = "",
					ManageMetadata = "",
					MultiSelectMenuSearchCriteria = "",
					ManageAttachments = "---",
					SearchInProgress = "",
					NoResults = "",
					SearchMenu = new
					{
						Quick = "",
						Standard = "",
						Multi = "",
						Classes = "",
						FilterLabel = "",
						Language = "",
						SearchOptions = "",
						SearchIcon = "",
						Location = "",
						MoreFilters = "",
						OtherVaults = "",
						Recent = "",
						Context = "",
						Basic = "",
						Advanced = "",
						History = "",
						Filter = "",
						Reset = ""
					},
					SearchConditions = new
					{
						Property = "",
						Operator = "",
						Value = "",
						Equals = "",
						NotEquals = "",
						Contains = "",
						DoesNotContain = "",
						StartsWith = "",
						LessThan = "",
						GreaterThan = "",
						IsEmpty = "",
						IsNotEmpty = "",
						AddCondition = "",
						RemoveCondition = "",
						ClearConditions = ""
					},
					SearchResults = new
					{
						Results = "",
						NoResults = "",
						ShowMore = "",
						SortBy = "",
						Relevance = "",
						ResultCount = "",
						SearchAgain = "",
						SaveSearch = ""
					}
				},
				ValidatorTranslations = new
				{
					NoEmail = "",
					TooShortQuery = "",
					TooShortQueryMultiSelect = "",
					MinPasswordLength = "",
					AccountRegistrationFailureMessage = "",
					AccountRegistrationMessage = ""
				},
				CommentTranslations = new
				{
					Comments = "",
					AddComment = "",
					NoComments = "",
					CommentPlaceholder = "",
					PostComment = "",
					CancelComment = "",
					CommentBy = "",
					CommentDate = ""
				},
				PermissionTranslations = new
				{
					Permissions = "",
					Read = "",
					Edit = "",
					Delete = "",
					ChangePermissions = "",
					FullControl = ""
				},
				SharingTranslations = new
				{
					Share = "",
					ShareLink = "",
					CopyLink = "",
					LinkExpires = ""
				},
				AlertSummaryTranslations = new
				{
					SelectedCheckedOut = "",
					ActionWillDelete = "{0}",
					ActionWillFail = "{0}",
					SelectedObsolete = "",
					SelectedObsoleteorCheckedOut = "",
					LinksIncoming = "",
					SelectedNoPermission = "",
					SelectedMultipleCollectionMembers = "",
					SelectedSingleCollectionMember = "",
					SelectedSingleCollectionMemberDelete = "",
					SelectedNoCollectionMembersDelete = "",
					SelectedCheckedOutToOthers = "",
					SelectedDeleted = "",
					SelectedDestroyed = "",
					SelectedReadOnly = "",
					SelectedTemplates = "",
					SelectedAssignments = "",
					SelectedExternal = "",
					SelectedLatestVersion = "",
					SelectedOldVersion = "",
					SelectedMultipleObjects = "",
					SelectedSingleObject = "",
					SelectedMultipleFiles = "",
					SelectedSingleFile = "",
					SelectedNoFiles = "",
					SelectedFolders = "",
					SelectedShortcuts = "",
					LinksOutgoing = "",
					LinksBoth = "",
					ActionWillCheckIn = "",
					ActionWillCheckOut = "",
					ActionWillUndoCheckOut = "",
					ActionWillRename = "",
					ActionWillMove = "",
					ActionWillCopy = "",
					ActionWillConvert = "",
					ActionWillRemove = "",
					ActionWillDestroy = ""
				},
				AlertTranslations = new
				{
					InvalidCredentials = "",
					InvalidCredentialsOrLoginFailed = "",
					VaultNotReachable = "",
					VaultConnectionTimedOut = "",
					SessionExpired = ""
				},
				ConfirmTranslations = new
				{
					ConfirmDelete = "",
					ConfirmDestroy = "",
					ConfirmUndoCheckOut = "",
					ConfirmDiscardChanges = ""
				},
				PropertyEditorTranslations = new
				{
					AddValue = "",
					RemoveValue = "",
					AddProperty = "",
					RemoveProperty = "",
					RequiredField = "",
					InvalidValue = "",
					InvalidDate = "",
					InvalidTime = "",
					InvalidNumber = "",
					InvalidInteger = "",
					InvalidTimestamp = "",
					ValueTooLong = "",
					ValueTooLarge = "",
					ValueTooSmall = "",
					SelectValue = "",
					SelectValues = "",
					NoValue = "",
					NoValues = "",
					Filter = "",
					ShowAll = "",
					ShowMore = "",
					ShowLess = "",
					Loading = "",
					Empty = "",
					Yes = "",
					No = "",
					True = "",
					False = "",
					Today = "",
					Yesterday = "",
					Tomorrow = "",
					Now = "",
					Clear = "",
					Browse = "",
					Search = "",
					NewValue = "",
					EditValue = "",
					DeleteValue = ""
				},
				DiagramTranslations = new
				{
					AlertDependentsDownstreamError = "",
					AlertDependentsErrorMessage = "",
					AlertDependentsUpstreamError = "",
					CycleAlertMessage = "",
					DiagramKeyName = "",
					NameErrorMessage = "",
					Unknown = ""
				},
				TooltipTranslations = new
				{
					CheckedOutToYou = "",
					CheckedOutToOther = ""
				},
				UploadTranslations = new
				{
					UploadFiles = "",
					UploadInProgress = "",
					UploadFailed = ""
				},
				DownloadTranslations = new
				{
					DownloadFile = "",
					DownloadAll = "",
					DownloadInProgress = "",
					DownloadFailed = ""
				},
				KeyboardShortcutTranslations = new
				{
					Title = "",
					Copy = "",
					Paste = "",
					Cut = "",
					Delete = "",
					Rename = "",
					Refresh = "",
					Search = "",
					SelectAll = "",
					Help = ""
				},
				MonthTranslations = new
				{
					January = "",
					February = "",
					March = "",
					April = "",
					May = "",
					June = "",
					July = "",
					August = "",
					September = "",
					October = "",
					November = "",
					December = ""
				},
				SettingsDialogTranslations = new
				{
					Application = "",
					DiagramSettings = "",
					DisplaySettings = "",
					General = "",
					GenericUse = "",
					Profiles = "",
					ProfilesButton = "",
					Settings = "",
					SettingsMenu = "",
					SettingsProfile = "",
					Tagging = ""
				},
				PreviewTranslations = new
				{
					Preview = "",
					NoPreview = "",
					PreviewLoading = "",
					PreviewFailed = "",
					Page = "",
					PageOf = "",
					ZoomIn = "",
					ZoomOut = "",
					FitToWidth = ""
				},
				HelpTranslations = new
				{
					Help = "",
					About = "",
					UserGuide = "",
					Support = "",
					Version = "",
					Copyright = ""
				},

				// The server-side pages' texts
				Login = new
				{
					ErrorCurrentWindowsUserAuthenticationNotEnabled = "",
					NoVaultsForCurrentUser = "",
					NoLoginAccount = ""
				},
				Alerts = new
				{
					InternalServerError = "",
					CannotBeEmpty = ""
				},
				ChangePasswordDialog = new
				{
					NewPasswordsNotEqualError = ""
				},
				PasswordReset = new
				{
					Title = "",
					Instructions = "",
					Username = "",
					Or = "",
					EmailAddress = "",
					ResetPassword = "",
					RequestSent = "",
					RequestSent2 = ""
				},
				NewPassword = new
				{
					Title = "",
					Instructions = "",
					NewPassword = "",
					ConfirmPassword = "",
					ChangePassword = "",
					NewPasswordSet = ""
				}
			};
		}

		/// <summary>
		/// Attempts to load resource named identifier from the resource file for specified language translation. If the value is found, converts it
		/// to a proper string, otherwise returns null.
		/// </summary>
		private static string LoadResourceString(CultureInfo currentCulture, string identifier)
		{
			// A new ResourceManager over the "CyviRel.Web.Resources.Resource" base name in this
			// assembly is created on every call. GetString applies the usual culture fallback,
			// first the parent culture and then the neutral resources, and returns null when no
			// level has the key.
			Assembly resAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			var resManager = new ResourceManager("CyviRel.Web.Resources.Resource", resAssembly);
			string result = resManager.GetString(identifier, currentCulture);
			// Empty and missing texts skip the debug substitution and are returned unchanged, as
			// "" or null.
			if (!string.IsNullOrEmpty(result))
			{
				// This key/value pair is for debugging purposes. So that when it's present, every single 
				// visible text that would normally be hardcoded and is also part of the language file 
				// will be replaced with value of this constant.

				string replacementString = ConfigurationManager.AppSettings["debugStringReplacement"];
				// When the setting is absent or empty, resources pass through untouched.
				if (!string.IsNullOrEmpty(replacementString))
				{
					// Replaces each run of characters other than '{', CR and LF that starts at the
					// beginning of the text or right after a CR, LF or '}'. Placeholders therefore
					// survive: with replacement "X", "Delete {0} items" becomes "X{0}X", because
					// the "0}" after '{' is not preceded by one of those characters.
					result =
					   Regex.Replace(result, "(^|(?<=[\\r\\n}]))[^{\\n\\r]+", replacementString);
				}
			}
			return result;
		}

		/// <summary>
		/// Reports whether the assembly ships resources for the culture itself. GetResourceSet is
		/// called with tryParents false, so the neutral fallback resources do not count. A specific
		/// culture without its own set gets one more try with its parent; for example, "de-AT"
		/// checks "de". English is accepted even when no set is found.
		/// </summary>
		private static bool IsTranslatedUICulture(CultureInfo uiCulture)
		{
			Assembly resAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			var resManager = new ResourceManager("CyviRel.Web.Resources.Resource", resAssembly);

			ResourceSet uiResources = resManager.GetResourceSet(uiCulture, true, false);
			// Only one parent level is tried, so a culture whose nearest translated ancestor is
			// two levels up still fails this check.
			if (uiResources == null && uiCulture.CultureTypes.HasFlag(CultureTypes.SpecificCultures))
			{
				// Let's try load the parent culture's resourceset in case we couldn't find the specific culture's set
				uiResources = resManager.GetResourceSet(uiCulture.Parent, true, false);
			}

			// Finding any set, specific or parent, is enough; its contents are not inspected.
			if (uiResources != null)
				return true;

			// In case we can't find the UI culture from the resources, we'll just check if we have the culture available

			if (uiCulture.TwoLetterISOLanguageName == "en")
				return true;

			// Any other language without a resource set is reported as untranslated.
			return false;
		}

		/// <summary>
		/// Convenience magic string to avoid having to set variable, then get variable etc and then
		/// to actually process the string with language built in properties
		/// </summary>
		protected static string Res(CultureInfo currentCulture, string resourcePath)
		{
			// Loads and cleans one resource while the template is being built. The text is not
			// HTML-encoded here. The template wraps some of these calls in HtmlAttributeEncode
			// itself, and ProcessTranslationStructLevel keeps non-empty preset values unchanged,
			// so the rest reach the JSON unencoded. A resource that exists but cleans down to ""
			// leaves the member empty, so it is looked up again under its path name.
			string res = LoadResourceString(currentCulture, resourcePath);
			return ProcessResourceText(res);
		}

		/// <summary>
		/// Convenience magic string to avoid having to set variable, then get variable etc and then
		/// to actually process the string with language built in properties
		/// </summary>
		protected static string StaticTranslation(string translation)
		{
			// Brings runtime values from the culture APIs into the template. An empty or null
			// value, such as the AM designator of a 24-hour culture, is swapped for
			// EMPTY_STRING_IDENTIFIER. Left as "", it would make ProcessTranslationStructLevel
			// look for a resource named after the member and throw if none exists.
			if (string.IsNullOrEmpty(translation))
			{
				return EMPTY_STRING_IDENTIFIER;
			}

			// Non-empty values get the same cleaning as resource texts, so any '&' is dropped and
			// anything from a tab onward is cut.
			return ProcessResourceText(translation);
		}

		/// <summary>
		/// Reads translations from the resource file into a data structure
		/// </summary>
		private static Newtonsoft.Json.Linq.JObject FillTranslations(CultureInfo currentCulture, object translations)
		{
			// Reflection all the way here. The structure of the translation JSON
			// was designed for the JavaScript application in mind, so it needed some special handling.
			// 
			// Gathered the translation properties from the translation JSON structure
			// then load each one from the resource file with reflection with a helper 
			// method and assign the obtained values via reflection.

			Newtonsoft.Json.Linq.JObject rootElem = new Newtonsoft.Json.Linq.JObject();
			// The walk starts with an empty prefix, so top-level members are looked up under their
			// bare names, such as ProductName; their children get the member name as prefix.
			var propList = ProcessTranslationStructLevel(currentCulture, "", translations);
			foreach (var currProp in propList)
			{
				// Each returned JProperty becomes a direct child of the root; names at one level
				// are unique because anonymous type property names are.
				rootElem.Add(currProp);
			}

			return rootElem;
		}

		/// <summary>
		/// Utility method to parse one level of the translation structure
		/// </summary>
		/// <returns>
		/// Returns list of JProperties for each translation field in the current structure level
		/// </returns>
		private static List<Newtonsoft.Json.Linq.JProperty> ProcessTranslationStructLevel(
			CultureInfo currentCulture,
			string prefix,
			object root)
		{
			// Recursive: each nested anonymous object is handled one call deeper with an extended
			// prefix, and its properties come back as a list that the caller wraps in a JObject.
			// Any member that cannot be resolved aborts the whole build, so one missing resource
			// makes CreateTranslations fail for that culture.
			List<Newtonsoft.Json.Linq.JProperty> result = new List<Newtonsoft.Json.Linq.JProperty>();

			foreach (var property in root.GetType().GetProperties())
			{
				var resourcePath = property.Name;

				if (!String.IsNullOrEmpty(prefix))
				{
					// Example: prefix "SettingsTranslations_NavigationOptions" and member
					// ShowPinned give "SettingsTranslations_NavigationOptions_ShowPinned"; the
					// JSON property keeps only the short name.
					resourcePath = String.Format("{0}_{1}", prefix, property.Name);
				}

				if (property.PropertyType == typeof(string))
				{
					// Process string properties

					var value = (string)property.GetValue(root, null);

					// A null value also counts as empty. A template value read from configuration
					// that is missing, such as ConfigMFVersion, is therefore looked up as a
					// resource instead.
					if (String.IsNullOrEmpty(value))
					{
						// The language doesn't provide a nice "translation" structure.
						// translation source is formed by creating
						// a pseudo 'path' path from the previous nesting level + current objects path.
						// This pseudo path is then translated to the legacy resource naming structure 
						// where nesting levels for single named resources are separated with underscores.
						// (DocumentCard_Highlights_BuiltInTooltipText for anonymous structure
						// DocumentCard: "highlights": { "BuiltInTootipText": "..." }
						var transSrc = LoadResourceString(currentCulture, resourcePath);
						// Only a missing resource (null) is rejected; a resource that exists but
						// is empty is accepted as "".
						if (transSrc != null)
						{
							value = ProcessResourceText(transSrc);
						}
						else
						{
							// Thrown without a message or key name. Neither FillTranslations nor
							// CreateTranslations catches it, so the whole build fails.
							throw new ArgumentException();
						}

						// Only texts loaded from resources are HTML-encoded here, after cleaning.
						// Encoding first would turn the '&' access-key marker into "&amp;" and
						// keep it.
						value = HttpUtility.HtmlEncode(value);
					}
					else if (value.Equals(EMPTY_STRING_IDENTIFIER))
					{
						// Sentinel from StaticTranslation: emitted as a true empty string, without
						// HTML encoding.
						value = "";
					}

					// The JSON property uses the member's short name; the prefix only selects the
					// resource key.
					var element = new Newtonsoft.Json.Linq.JProperty(property.Name, value);
					result.Add(element);
				}
				else if (property.PropertyType == typeof(bool))
				{
					// Process bool properties
					var value = (bool)property.GetValue(root, null);
					// The template value is a default, which a non-empty resource under the path
					// name overrides; for Is24HourClock the key is
					// DateTimeTranslations_Is24HourClock.
					var transValue = LoadResourceString(currentCulture, resourcePath);
					if (!String.IsNullOrEmpty(transValue))
					{
						// After cleaning, the text must satisfy bool.Parse, which accepts "True"
						// or "False" in any letter case, with surrounding whitespace allowed.
						// Anything else throws FormatException.
						value = bool.Parse(ProcessResourceText(transValue));
					}

					var element = new Newtonsoft.Json.Linq.JProperty(property.Name, value);
					result.Add(element);
				}
				else if (property.PropertyType.IsDefined(typeof(CompilerGeneratedAttribute), false))
				{
					// Process member object recursively

					object subStructure = property.GetValue(root, null);
					// Reached for anonymous types, which carry CompilerGeneratedAttribute; that
					// attribute is what separates nested template objects from unsupported member
					// types.
					Newtonsoft.Json.Linq.JObject subJson = new Newtonsoft.Json.Linq.JObject();
					// The extended prefix, such as "ListingTranslations_ColumnTranslations", is
					// passed down so the children's resource names include every level above them.
					var subStructProperties = ProcessTranslationStructLevel(currentCulture, resourcePath, subStructure);

					foreach (Newtonsoft.Json.Linq.JToken currToken in subStructProperties)
					{
						subJson.Add(currToken);
					}

					var element = new Newtonsoft.Json.Linq.JProperty(property.Name, subJson);
					result.Add(element);
				}
				else
				{
					// Any other member type, such as int or a named class, is rejected with
					// ArgumentException.
					throw new ArgumentException();
				}
			}
			return result;
		}

		/// <summary>
		/// Cleans resource text uses language for i.e. used control character
		/// </summary>
		private static string ProcessResourceText(string resourceText)
		{
			// Every '&' is removed, not only an access-key marker, and everything from the first
			// tab onward is cut. For example, "&Save\tCtrl+S" becomes "Save", and "A & B" becomes
			// "A  B". A null argument throws NullReferenceException from Replace.
			string result = resourceText.Replace("&", "");

			int tabIndex = result.IndexOf("\t");
			// A text without a tab is returned whole; a tab at position 0 leaves an empty string.
			if (tabIndex >= 0)
			{
				// translations can contain specifier on how to be used.
				result = result.Substring(0, tabIndex);
			}

			return result;
		}

		/// <summary>
		/// Converts the thread's CurrentCulture short date pattern, not the requested culture's,
		/// into the token style the client side uses. Traced through the replacements below:
		/// "M/d/yyyy" becomes "M/d/yy", and "dd.MM.yyyy" becomes "dd.mm.yy". Single-letter tokens
		/// and an existing "yy" are left alone.
		/// </summary>
		private static string GetShortDateFormat()
		{
			var cIn = CultureInfo.CurrentCulture;
			string dateFormat = cIn.DateTimeFormat.ShortDatePattern;
			// Replace year with format readily parsable by JavaScript apps
			//  d example: 3		dd example 03.
			//	M example: 8		MM example: 08
			//	y example: 99		yyyy example: 1999 
			//
			dateFormat = dateFormat.Replace("yyyy", "yy");
			// In .NET patterns mm means minutes, so the converted string no longer formats dates
			// as intended when passed to DateTime.ToString.
			dateFormat = dateFormat.Replace("MM", "mm");
			dateFormat = dateFormat.Replace("dd", "dd");

			// Routed through StaticTranslation, so an empty pattern becomes the sentinel rather
			// than a resource lookup.
			return StaticTranslation(dateFormat);
		}

		/// <summary>
		/// Fixed, whatever the culture. The template's ShortDateTimeFormat is the date pattern, a
		/// space and this value, for example "dd.mm.yy HH:ii:ss".
		/// </summary>
		private static string GetShortTimeFormat()
		{
			// Format must be something that is directly compatible with the def.js
			return "HH:ii:ss";
		}

		/// <summary>
		/// The full day name comes from the thread's CurrentCulture, not from the culture passed to
		/// CreateTranslations; the template HTML-encodes the result.
		/// </summary>
		private static string GetWeekdayName(DayOfWeek dow)
		{
			CultureInfo cIn = System.Globalization.CultureInfo.CurrentCulture;
			DateTimeFormatInfo dtfi = cIn.DateTimeFormat;
			string fullName = dtfi.GetDayName(dow);
			return StaticTranslation(fullName);
		}

		/// <summary>
		/// The abbreviated name also comes from CurrentCulture, and an empty name turns into the
		/// sentinel through StaticTranslation.
		/// </summary>
		private static string GetAbrvWeekdayName(DayOfWeek dow)
		{
			CultureInfo cIn = System.Globalization.CultureInfo.CurrentCulture;
			DateTimeFormatInfo dtfi = cIn.DateTimeFormat;
			string abrvDay = dtfi.GetAbbreviatedDayName(dow);
			return StaticTranslation(abrvDay);
		}

		/// <summary>
		/// The shortest name also comes from CurrentCulture and goes through the same
		/// StaticTranslation cleaning.
		/// </summary>
		private static string GetShortestWeekdayName(DayOfWeek dow)
		{
			CultureInfo cIn = System.Globalization.CultureInfo.CurrentCulture;
			DateTimeFormatInfo dtfi = cIn.DateTimeFormat;
			string shortDay = dtfi.GetShortestDayName(dow);
			return StaticTranslation(shortDay);
		}

		/// <summary>
		/// Uses CurrentUICulture, unlike the date helpers, which use CurrentCulture; the template
		/// takes only NumberDecimalSeparator from it.
		/// </summary>
		private static NumberFormatInfo GetNumberFormatInfo()
		{
			CultureInfo cIn = System.Globalization.CultureInfo.CurrentUICulture;
			return cIn.NumberFormat;
		}
	}


}
