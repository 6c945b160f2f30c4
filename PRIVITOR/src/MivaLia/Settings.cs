/*
 * Reads and writes web access configuration stored as string values under HKEY_LOCAL_MACHINE. A
 * system layer sits at the site key, and per-vault layers sit below
 * "\Vaults\<guid>\Configurations". The Settings constructor builds those key paths from the
 * current HTTP request and puts them in each nested struct's KeyPath. It then calls each struct's
 * Load, which parses existing values or, when the key is absent, creates it and writes defaults.
 * Booleans are stored as "True"/"False" strings and read back with bool.Parse, and a missing or
 * empty value mostly means true. Each Save writes the struct back through GetRegKeyForSave and
 * stamps the time under "DateModifed".
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using CyviRelAPI;
using PRIVITOR.Utils;
using System.Web.Configuration;

namespace MivaLia
{
    /// <summary>
    /// Contains classes that represent setting layers
    /// The layers are Control, Vault and System
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// The layer structs are value-type fields, so the constructor can assign KeyPath and call
        /// Load on them in place. The matching properties return copies: a Load called through a
        /// property fills a copy that is then thrown away, and assigning a member through a
        /// property does not compile.
        /// </summary>
        private NavigationSettings navigation;
        private TaskPaneSettings taskPane;
        public ControlSettings controls;
        public NavigationSettings Navigation
        {
            get { return navigation; }
            set { navigation = value; }
        }

        public TaskPaneSettings TaskPane
        {
            get { return taskPane; }
            set { taskPane = value; }
        }

        /// <summary>
        /// Returns the struct stored in the public field controls; the field and this property name
        /// one storage location.
        /// </summary>
        public ControlSettings Controls
        {
            get { return controls; }
            set { controls = value; }
        }

        /// <summary>
        /// Backs only the private guid field. Neither constructor assigns it; the constructor's
        /// guid parameter is used only to build key paths.
        /// </summary>
        public string Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        public string SaveValue
        {
            get { return saveValue; }
            set { saveValue = value; }
        }

        /// <summary>
        /// The only layer loaded by both constructors. Its key path is the site key itself, with no
        /// suffix.
        /// </summary>
        public SystemLevelSettings SystemLevel
        {
            get { return systemLevel; }
            set { systemLevel = value; }
        }

        /// <summary>
        /// Reads and writes the Configurations key directly, while the other vault layers append
        /// their own subkey. The parameterless constructor leaves it at default struct values.
        /// </summary>
        public VaultLevelSettings VaultLevel
        {
            get { return vaultLevel; }
            set { vaultLevel = value; }
        }

        private string guid;
        private string saveValue;
        private SystemLevelSettings systemLevel;
        private VaultLevelSettings vaultLevel;
        private string[] generalOptionKeys =
             new string[] { "HostName", "Port", "Protocol", "IPAddressRange", "EnableAutoLogon", "AutoLogonUserName", "AutoLogonPassword", "AutoLogonDomain", 
                         "AutoLogonVault","AutoLogonUserType","DisableWindowsAccountAccess"};

        private string[] controlOptionsKeys =
            new string[] { "SaveColumnSettings","ShowDocumentCard", "ShowWorkFlowLinkInPropPane",
                         "ShowContextMenu","ShowCheckoutDialog","ShowAdvancedSearch","ShowHiddenProperties"
                        };

        private string[] layoutOptionsKeys =
            new string[] { "BreadCrumb",  "Mode", "TopMenu" };

        private string[] allVaultsKeys =
            new string[]{"AutoLoginEnabled","AuthenticationMode","Username","Password","Domain","Vault"
                    };
        /// <summary>
        /// Settings constructor
        /// Takes in Logic context and guid as parameters
        /// Calls the Load function of each of the classes to setup the properties
        /// </summary>
        /// <param name="context"></param>
        /// <param name="guid"></param>
        public Settings(LogicContext context, string guid)
        {
          
            // HttpContext.Current is dereferenced without a check, so this constructor works only
            // while an ASP.NET request is in progress.
            HttpContext curContext = HttpContext.Current;
            // Vault-scoped settings live below the site key. For guid "G" the path becomes
            // "<site>\Vaults\G\Configurations", and the Controls, Navigation and TaskPane loads
            // each append their own suffix to it.
            string vaultsettingpath = Helper.GetSiteSpecificKey(curContext.Application, curContext.Request) + "\\Vaults\\" + guid + CONFIGURATIONPATH;
            // System settings sit directly at the site key returned for this application and
            // request.
            string systemsettingpath = Helper.GetSiteSpecificKey(curContext.Application, curContext.Request);
            // Every KeyPath must be set before its Load runs, because each Load opens the key
            // named by KeyPath and three of them extend it in place.
            navigation.KeyPath = vaultsettingpath;
            taskPane.KeyPath = vaultsettingpath;
            controls.KeyPath = vaultsettingpath;
            systemLevel.KeyPath = systemsettingpath;
            vaultLevel.KeyPath = vaultsettingpath;
            // Each Load runs once here. A second Load on controls, navigation or taskPane would
            // append its suffix again, giving a path such as "...\Controls\Controls".
            controls.Load();
            navigation.Load();
            // Without a LogicContext the task pane is not loaded at all. Its KeyPath keeps the
            // bare Configurations path and its option dictionaries stay null, so reading ShowGoTo
            // or ShowViewAndModify would then throw.
            if (context != null)
            {
                taskPane.Load(context, guid);
            }
            // The system and vault layers read their paths unchanged, so their order relative to
            // the other loads does not matter.
            systemLevel.Load();
            vaultLevel.Load();
        }

        /// <summary>
        /// Settings overload constructor
        /// Loads the system level settings and sets the other settings to their defaults
        /// </summary>
        public Settings()
        {
            // Builds only the system path. The other layers get in-memory defaults and their
            // KeyPath stays null, so none of them reads or writes the registry here.
            HttpContext curContext = HttpContext.Current;
            string systemsettingpath = Helper.GetSiteSpecificKey(curContext.Application, curContext.Request); 
            systemLevel.KeyPath = systemsettingpath;
            systemLevel.Load();
            // LoadDefault writes nothing to the registry. vaultLevel is not initialized in this
            // constructor and keeps false, zero and null members.
            controls.LoadDefault();
            navigation.LoadDefault();
            taskPane.LoadDefault();
        }
        private static string VaultPath = string.Empty;
        /// <summary>
        /// These suffixes are appended to KeyPath. Each starts with a backslash, so plain string
        /// concatenation gives a registry subkey path.
        /// </summary>
        private static string CONFIGURATIONPATH = @"\Configurations";
        private static string CONTROLPATH = @"\Controls";
        private static string NAVIGATIONPATH = @"\Navigation";
        private static string TASKPANEPATH = @"\TaskPane";
        /// <summary>
        /// Value name under which every layer's Save stamps the local time in "yyyy-MM-dd HH:mm:ss"
        /// form, and which each Load reads into ModifiedDate. Its spelling must stay as written to
        /// match values already stored.
        /// </summary>
        private static string MODIFIEDDATE = "DateModifed";
        /// <summary>
        /// Control settings struct that contains properties of the controls
        /// which have to fetched from the registry
        /// </summary>
        public struct ControlSettings
        {
            /// <summary>
            /// Flags for optional list and property-pane features. Each maps to a registry value of
            /// the same name under "...\Configurations\Controls".
            /// </summary>
            string modifiedDate;
            string keyPath;

            bool canSaveColumnSettings;
            bool showDocumentCard;
            bool showWorkFlowLinkInPropPane;
            bool showContextMenu;
            bool showCheckoutDialog;
            bool showAdvancedSearch;
            bool showHiddenProperties;
            /// <summary>
            /// Filled only by Load when the key exists. Save writes a fresh time to the registry
            /// without updating this field.
            /// </summary>
            public string ModifiedDate
            {
                get
                {
                    return modifiedDate;
                }
                set
                {
                    modifiedDate = value;
                }
            }
            /// <summary>
            /// Holds the Configurations path before Load and the full Controls path after it,
            /// because Load appends CONTROLPATH. Save writes to whatever path it holds at that
            /// moment.
            /// </summary>
            [DefaultValue(false)]
            public string KeyPath
            {
                get
                {
                    return keyPath;
                 } 
                set
                {
                    keyPath = value;
                }
            }
            /// <summary>
            /// Stored under the value name "CanSaveColumnSettings". It reads as true when that
            /// value is missing or empty.
            /// </summary>
            [DefaultValue(false)]
            public bool CanSaveColumnSettings
            {
                get
                {
                    return canSaveColumnSettings;
                  
                }
                set
                {
                    canSaveColumnSettings = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowDocumentCard
            {
                get
                {
                    return showDocumentCard;
                  
                }
                set
                {
                    showDocumentCard = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowWorkFlowLinkInPropPane
            {
                get
                {
                    return showWorkFlowLinkInPropPane;
                }
                set
                {
                    showWorkFlowLinkInPropPane = value;
                }
            }

            [DefaultValue(false)]
            public bool ShowContextMenu
            {
                get
                {
                    return showContextMenu;
                }
                set
                {
                    showContextMenu = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowCheckoutDialog
            {
                get
                {
                    return showCheckoutDialog;

                }
                set
                {
                    showCheckoutDialog = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowAdvancedSearch
            {
                get
                {
                    return showAdvancedSearch;
                }
                set
                {
                    showAdvancedSearch = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowHiddenProperties
            {
                get
                {
                    return showHiddenProperties;
                }
                set
                {
                    showHiddenProperties = value;
                }
            }

            /// <summary>
            /// Function that Sets the property values in the registry
            /// </summary>    
            public void Save()
            {
                // GetRegKeyForSave creates the key if absent, so Save needs only a valid KeyPath,
                // not an existing key. Each flag is written as bool.ToString(), that is "True" or
                // "False", which Load parses back with bool.Parse.
                RegKey registrySave = Settings.GetRegKeyForSave(KeyPath);
                registrySave.SetValue("ShowAdvancedSearch", ShowAdvancedSearch.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ShowCheckoutDialog", ShowCheckoutDialog.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ShowContextMenu", ShowContextMenu.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ShowDocumentCard", ShowDocumentCard.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ShowHiddenProperties", ShowHiddenProperties.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ShowWorkFlowLinkInPropPane", ShowWorkFlowLinkInPropPane.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("CanSaveColumnSettings", CanSaveColumnSettings.ToString(), Microsoft.Win32.RegistryValueKind.String);
                // The stamp uses DateTime.Now in local time at save time; this struct's
                // ModifiedDate is not changed.
                registrySave.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Microsoft.Win32.RegistryValueKind.String);
            }
            public void LoadDefault()
            {
                // Resets every flag to true in memory only. KeyPath and ModifiedDate stay as they
                // were, and nothing is written.
                bool bValue = true;
                ShowAdvancedSearch = bValue;
                ShowCheckoutDialog = bValue;
                ShowContextMenu = bValue;
                ShowDocumentCard = bValue;
                ShowHiddenProperties = bValue;
                ShowHiddenProperties = bValue;
                ShowWorkFlowLinkInPropPane = bValue;
                CanSaveColumnSettings = bValue;
            }
            /// <summary>
            /// Function which fetches the property values from the registry.
            /// If no value found then the control sets the property to a default value
            /// and saves the property to the registry.
            /// </summary>
            public void Load()
            {
                // Appends "\Controls" to the path set by the Settings constructor, so KeyPath
                // afterwards names the Controls subkey that Save also uses.
                KeyPath = KeyPath + CONTROLPATH;
                // A null key means the subkey does not exist yet. It is then created, every flag
                // defaults to true, and the defaults are written back so later loads take the
                // parsing branch below.
                RegKey registry = Settings.GetRegKey(KeyPath);
                if (registry == null)
                {
                    registry = Settings.GetRegKeyForSave(KeyPath);
                    bool bValue = true;
                    ShowAdvancedSearch = bValue;
                    ShowCheckoutDialog = bValue;
                    ShowContextMenu = bValue;
                    ShowDocumentCard = bValue;
                    ShowHiddenProperties = bValue;
                    ShowHiddenProperties = bValue;
                    ShowWorkFlowLinkInPropPane = bValue;
                    CanSaveColumnSettings = bValue;
                    registry.SetValue("ShowAdvancedSearch", bValue.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowCheckoutDialog", bValue.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowContextMenu", bValue.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowDocumentCard", bValue.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowHiddenProperties", bValue.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowWorkFlowLinkInPropPane", bValue.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("CanSaveColumnSettings", bValue.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Microsoft.Win32.RegistryValueKind.String);
                    // Returns without assigning ModifiedDate, which keeps its previous value (null
                    // on a fresh struct).
                    return;
                }

                // All values are fetched first and converted afterwards. A null or an empty result
                // counts as absent for each flag.
                object showAdvancedSearchValue = registry.GetValue("ShowAdvancedSearch");

                object showCheckoutDialogValue = registry.GetValue("ShowCheckoutDialog");

                object showContextMenuValue =registry.GetValue("ShowContextMenu");     

                object showDocumentCardValue = registry.GetValue("ShowDocumentCard");

                object showHiddenPropertiesValue = registry.GetValue("ShowHiddenProperties");

                object showWorkFlowLinkInPropPaneValue = registry.GetValue("ShowWorkFlowLinkInPropPane");

                object canSaveColumnSettingsValue = registry.GetValue("CanSaveColumnSettings");

                object textValue = registry.GetValue(MODIFIEDDATE);
                // A missing stamp is replaced by the current time, so in that case ModifiedDate
                // shows the load time rather than a save time.
                ModifiedDate = textValue == null ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : textValue.ToString();
                // Null or empty gives true. Otherwise bool.Parse accepts "True" or "false" in any
                // letter case, with surrounding whitespace, so a stored "False" gives false. A
                // value such as "1" or "yes" throws FormatException and stops the rest of the
                // load.
                ShowAdvancedSearch = showAdvancedSearchValue == null || (string.IsNullOrEmpty(showAdvancedSearchValue.ToString())) ? true : bool.Parse(showAdvancedSearchValue.ToString());

                ShowCheckoutDialog = showCheckoutDialogValue == null || (string.IsNullOrEmpty(showCheckoutDialogValue.ToString())) ? true : bool.Parse(showCheckoutDialogValue.ToString());

                ShowContextMenu = showContextMenuValue == null || (string.IsNullOrEmpty(showContextMenuValue.ToString())) ? true : bool.Parse(showContextMenuValue.ToString());

                ShowDocumentCard = showDocumentCardValue == null || (string.IsNullOrEmpty(showDocumentCardValue.ToString())) ? true : bool.Parse(showDocumentCardValue.ToString());

                ShowHiddenProperties = showHiddenPropertiesValue == null || (string.IsNullOrEmpty(showHiddenPropertiesValue.ToString())) ? true : bool.Parse(showHiddenPropertiesValue.ToString());

                ShowWorkFlowLinkInPropPane = showWorkFlowLinkInPropPaneValue == null || (string.IsNullOrEmpty(showWorkFlowLinkInPropPaneValue.ToString())) ? true : bool.Parse(showWorkFlowLinkInPropPaneValue.ToString());

                CanSaveColumnSettings = canSaveColumnSettingsValue == null || (string.IsNullOrEmpty(canSaveColumnSettingsValue.ToString())) ? true : bool.Parse(canSaveColumnSettingsValue.ToString());
          

                
            }

        }

        /// <summary>
        /// Naviagtion settings struct that contains properties of the Navigation controls
        /// which have to fetched from the registry
        /// </summary>
        public struct NavigationSettings
        {
            /// <summary>
            /// Breadcrumb and top-menu flags stored under "...\Configurations\Navigation".
            /// VaultLevelSettings keeps flags with the same value names at the Configurations key
            /// itself, and the two pairs are read and written independently.
            /// </summary>
            string keyPath;
            bool showBreadbCrumb;
            bool showTopMenu;
            string modifiedDate;
            public string KeyPath
            {
                get
                {
                    return keyPath;
                }
                set
                {
                    keyPath = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowBreadCrumb
            {
                get
                {
                    return showBreadbCrumb;
                }
                set
                {
                    showBreadbCrumb = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowTopMenu
            {
                get
                {
                    return showTopMenu;
                }
                set
                {
                    showTopMenu = value;
                }
            }
            public string ModifiedDate
            {
                get
                {
                    return modifiedDate;
                }
                set
                {
                    modifiedDate = value;
                }
            }
            /// <summary>
            /// Function which sets the property values in the registry
            /// </summary>
            public void Save()
            {
				// Writes both flags and a fresh stamp, creating the key if needed. KeyPath must
				// already include the "\Navigation" suffix that Load adds.
				RegKey registrySave = Settings.GetRegKeyForSave(KeyPath);
                registrySave.SetValue("ShowTopMenu", ShowTopMenu.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ShowBreadCrumb", ShowBreadCrumb.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Microsoft.Win32.RegistryValueKind.String);
            }
            public void LoadDefault()
            {
                // Memory-only defaults: nothing is written and KeyPath is untouched.
                ShowBreadCrumb = true;
                ShowTopMenu = true;
            }
            /// <summary>
            /// Function which fetches the property values from the registry.
            /// If no value found then the control sets the property to a default value
            /// and saves the property to the registry.
            /// </summary>
            public void Load()
            {
                // Extends the vault path once per call. For guid "G" the result is
                // "<site>\Vaults\G\Configurations\Navigation".
                KeyPath += NAVIGATIONPATH;
                RegKey registry = Settings.GetRegKey(KeyPath);
                // Missing key: create it and store both flags as "True" so the next load finds
                // them.
                if (registry == null)
                {
					registry = Settings.GetRegKeyForSave(KeyPath);
                    ShowBreadCrumb = true;
                    ShowTopMenu = true;

                    registry.SetValue("ShowTopMenu", ShowTopMenu.ToString(),Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowBreadCrumb", ShowBreadCrumb.ToString(),Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Microsoft.Win32.RegistryValueKind.String);
                    return;
                }

                object showBreadCrumbValue = registry.GetValue("ShowBreadCrumb");

                object showTopMenuValue = registry.GetValue("ShowTopMenu");
                object textValue = registry.GetValue(MODIFIEDDATE);
                ModifiedDate = textValue == null ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : textValue.ToString();
                // Null or empty means true. Anything else goes through bool.Parse and throws
                // FormatException unless it is a boolean literal.
                ShowBreadCrumb = showBreadCrumbValue == null || (string.IsNullOrEmpty(showBreadCrumbValue.ToString())) ? true : bool.Parse(showBreadCrumbValue.ToString());

                ShowTopMenu = showTopMenuValue == null || (string.IsNullOrEmpty(showTopMenuValue.ToString())) ? true : bool.Parse(showTopMenuValue.ToString());
            }
        }
        /// <summary>
        /// System settings struct that contains properties of the controls
        /// which have to fetched from the registry
        /// </summary>
        public struct SystemLevelSettings
        {
            /// <summary>
            /// Site-wide login and page options, stored at the site key itself; Load appends no
            /// suffix.
            /// </summary>
            bool autoLogin;
            /// <summary>
            /// Persisted under the value name "WindowsUser", not "LoginMode".
            /// </summary>
            bool loginMode;
            string userName;
            string password;
            string domain;
            string vaultGUID;
            bool forceCyviRelUserLogin;
            string pageTitle;
            string language;
            string keyPath;
            string ipRange;
            string modifiedDate;
            /// <summary>
            /// Holds the stored cipher text as read. Password holds the decrypted or plain form
            /// used in memory.
            /// </summary>
            string encryptedPassword;
            /// <summary>
            /// Free-form string that becomes "DefaultLogin" when the registry has no value.
            /// </summary>
            string windowsSSO;
            public string ModifiedDate
            {
                get
                {
                    return modifiedDate;
                }
                set
                {
                    modifiedDate = value;
                }
            }
            public string KeyPath
            {
                get
                {
                    return keyPath;
                }
                set
                {
                    keyPath = value;
                }
            }
            [DefaultValue(false)]
            public bool AutoLogin
            {
                get
                {
                    return autoLogin;
                }
                set
                {
                    autoLogin = value;
                }
            }
            [DefaultValue(false)]
            public bool LoginMode
            {
                get
                {
                    return loginMode;
                }
                set
                {
                    loginMode = value;
                }
            }
            public string UserName
            {
                get
                {
                    return userName;
                }
                set
                {
                    userName = value;
                }
            }
            public string Password
            {
                get
                {
                    return password;
                }
                set
                {
                    password = value;
                }
            }
            public string EncryptedPassword
            {
                get
                {
                    return encryptedPassword;
                }
                set
                {
                    encryptedPassword = value;
                }
            }
            public string Domain
            {
                get
                {
                    return domain;
                }
                set
                {
                    domain = value;
                }
            }
            public string VaultGUID
            {
                get
                {
                    return vaultGUID;
                }
                set
                {
                    vaultGUID = value;
                }
            }
            [DefaultValue(false)]
            public bool ForceCyviRelUserLogin
            {
                get
                {
                    return forceCyviRelUserLogin;
                }
                set
                {
                    forceCyviRelUserLogin = value;
                }
            }
            public string PageTitle
            {
                get
                {
                    return pageTitle;
                }
                set
                {
                    pageTitle = value;
                }
            }
            public string Language
            {
                get
                {
                    return language;
                }
                set
                {
                    language = value;
                }
            }
            /// <summary>
            /// Never null after Load or Save, because both replace null with an empty string.
            /// </summary>
            public string IpRange
            {
                get
                {
                    return ipRange;
                }
                set
                {
                    ipRange = value;
                }
            }
            public string WindowsSSO
            {
                get { return windowsSSO; }
                set { windowsSSO = value; }
            }
            /// <summary>
            /// Function which Sets the property values in the registry
            /// </summary>      
            public void Save()
            {
				// The "Password" value is always blanked, and the secret goes to
				// "EncryptedPassword" through Security.Encrypt. After one Save, a plain value that
				// Load had fallen back on is gone from the registry.
				RegKey registrySave = Settings.GetRegKeyForSave(KeyPath);

                registrySave.SetValue("AutoLoginEnabled", AutoLogin.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("WindowsUser", LoginMode.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("Username", UserName, Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("Password", string.Empty, Microsoft.Win32.RegistryValueKind.String);
                // A null or empty Password stores an empty EncryptedPassword. Load treats that as
                // no encrypted password and falls back on the now-empty plain value.
                if (string.IsNullOrEmpty(Password))
                {
                    registrySave.SetValue("EncryptedPassword", string.Empty, Microsoft.Win32.RegistryValueKind.String);
                }
                else
                {
                    registrySave.SetValue("EncryptedPassword", Security.Encrypt(Password), Microsoft.Win32.RegistryValueKind.String);
                }
                registrySave.SetValue("Domain", Domain, Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("Vault", VaultGUID, Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ForceCyviRelUserLogin", ForceCyviRelUserLogin.ToString(), Microsoft.Win32.RegistryValueKind.String);
                // PageTitle is converted with ToString, so it must not be null here. Otherwise a
                // NullReferenceException stops the save partway, after the earlier values are
                // already written.
                registrySave.SetValue("PageTitle", PageTitle.ToString(), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("Language", Language, Microsoft.Win32.RegistryValueKind.String);
                // IpRange is turned into an empty string before writing, and the struct keeps that
                // value.
                if (IpRange == null) IpRange = string.Empty;
                registrySave.SetValue("IpRange", IpRange, Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("WindowsSSO", WindowsSSO, Microsoft.Win32.RegistryValueKind.String);


            }
            /// <summary>
            /// Function which fetches the property values from the registry.
            /// If no value found then the control sets the property to a default value
            /// and saves the property to the registry.
            /// </summary>
            public void Load()
            {
                // No suffix is appended, so repeated Load calls reuse the same site key.
                RegKey registry = Settings.GetRegKey(KeyPath);
                if (registry == null)
                {
					// Missing key: set in-memory defaults and write registry defaults. PageTitle
					// starts as "CyviRel Web Access", Language as "auto" and WindowsSSO as
					// "DefaultLogin".
					registry = Settings.GetRegKeyForSave(KeyPath);
                    AutoLogin = true;
                    LoginMode = false;
                    UserName = "";
                    Password = "";
                    EncryptedPassword = "";
                    Domain = "";
                    VaultGUID = "";
                    ForceCyviRelUserLogin = false;
                    PageTitle = "CyviRel Web Access";
                    Language = "auto";
                    ModifiedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    WindowsSSO = "DefaultLogin";
                    registry.SetValue("AutoLoginEnabled", bool.TrueString, Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("WindowsUser", bool.TrueString, Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("Username", "", Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("Password", "", Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("Domain", "", Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("PageTitle", PageTitle, Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("Language", Language, Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("Vault", "", Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ForceCyviRelUserLogin", bool.FalseString, Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("IpRange", "", Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("WindowsSSO", WindowsSSO, Microsoft.Win32.RegistryValueKind.String);

                    return;
                }
                // Every value is read before any is converted. A FormatException from bool.Parse
                // below leaves the earlier members already assigned and the registry untouched.
                object autoLoginValue = registry.GetValue("AutoLoginEnabled");

                object loginModeValue = registry.GetValue("WindowsUser");

                object userNameValue = registry.GetValue("Username");

                object passwordValue = registry.GetValue("Password");

                object encryptedPasswordVal = registry.GetValue("EncryptedPassword");

                object domainValue = registry.GetValue("Domain");

                object vaultValue = registry.GetValue("Vault");

                object forceCyviRelUserValue = registry.GetValue("ForceCyviRelUserLogin");
                object pageTitleValue = registry.GetValue("PageTitle");

                object langValue = registry.GetValue("Language");

                object ipValue = registry.GetValue("IpRange");

                object textValue = registry.GetValue(MODIFIEDDATE);

                object windowsSSOValue = registry.GetValue("WindowsSSO");

                // AutoLogin and LoginMode default to true when their values are missing or empty;
                // ForceCyviRelUserLogin below defaults to false instead.
                AutoLogin = autoLoginValue == null || (string.IsNullOrEmpty(autoLoginValue.ToString())) ? true : bool.Parse(autoLoginValue.ToString());

                LoginMode = (loginModeValue == null || (string.IsNullOrEmpty(loginModeValue.ToString())) ? true : bool.Parse(loginModeValue.ToString()));

                // String settings fall back to empty when null; an empty stored string stays
                // empty.
                UserName = userNameValue == null ? "" : userNameValue.ToString();

                // Convert.ToString turns null into an empty string, so a missing or empty
                // EncryptedPassword selects the plain "Password" value. For example, with
                // EncryptedPassword absent and Password "abc", Password becomes "abc" and
                // EncryptedPassword empty.
                if (string.IsNullOrEmpty(Convert.ToString(encryptedPasswordVal))){
                    Password =string.IsNullOrEmpty(Convert.ToString(passwordValue)) ? "" : passwordValue.ToString();
                    EncryptedPassword = string.Empty;
                }
                else
                {
                    // A non-empty EncryptedPassword is decrypted with Security.Decrypt, and its
                    // cipher text is kept in EncryptedPassword. Any plain "Password" value is then
                    // ignored.
                    Password = PRIVITOR.Utils.Security.Decrypt(encryptedPasswordVal.ToString());
                    EncryptedPassword = encryptedPasswordVal.ToString();
                }
                Domain = domainValue == null ? "" : domainValue.ToString();

                // A missing PageTitle becomes empty here, not the "CyviRel Web Access" default
                // used by the missing-key branch.
                PageTitle = pageTitleValue == null ? "" : pageTitleValue.ToString();

                // Falls back to "auto" only when the value is null; an empty stored string is kept
                // as empty.
                Language = langValue == null ? "auto" : langValue.ToString();

                VaultGUID = vaultValue == null ? "" : vaultValue.ToString();

                // True only when the value exists, is non-empty and parses as true. Missing or
                // empty gives false, and a non-boolean string still throws from bool.Parse.
                ForceCyviRelUserLogin = ((forceCyviRelUserValue != null) && (!string.IsNullOrEmpty(forceCyviRelUserValue.ToString())) && bool.Parse(forceCyviRelUserValue.ToString())) ? true : false;

                IpRange = ipValue == null ? "" : ipValue.ToString();

                ModifiedDate = textValue == null ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : textValue.ToString();

                // Same null-only fallback as Language: "DefaultLogin" when absent, while an empty
                // stored string is kept.
                WindowsSSO = windowsSSOValue == null ? "DefaultLogin" : windowsSSOValue.ToString();


            }
        }

        /// <summary>
        /// The fifteen value names for view-and-modify commands. TaskPaneSettings.Save writes one
        /// value per name and reads each from ViewAndModifyOptions, so that dictionary must hold
        /// every one of these keys before Save.
        /// </summary>
        private static string[] viewKeys = new string[]{
                                                  "CheckOut",
                                                  "CheckIn",
                                                  "UndoCheckout",
                                                  "Properties",
                                                  "History",
                                                  "Relationships",
                                                  "CollectionMembers",
                                                  "Subobjects",
                                                  "Workflow",
                                                  "MarkComplete",
                                                  "MakeCopy",
                                                  "OpenFile",                                                 
                                                  "DownloadFile",
                                                  "AddFile",
                                                  "ReplaceFile"
        };

        /// <summary>
        /// TaskPane settings struct that contains properties of the TaskPane controls
        /// which have to fetched from the registry
        /// </summary>
        public struct TaskPaneSettings
        {
            /// <summary>
            /// Task-pane options stored under "...\Configurations\TaskPane". The two dictionaries
            /// hold one flag per command or target path, and their keys share the value-name space
            /// of that registry key with ShowNew, ShowWorkFlow and ShowLogout.
            /// </summary>
            string modifiedDate;
            string keyPath;

            bool showGoto;
            bool showViewAndModify;
            bool showNew;           
            Dictionary<string, bool> viewAndModifyOptions;

            bool showWorkFlow;
            bool showLogout;

            Dictionary<string, bool> gotoOptions;
            public string ModifiedDate
            {
                get
                {
                    return modifiedDate;
                }
                set
                {
                    modifiedDate = value;
                }
            }
            public string KeyPath
            {
                get
                {
                    return keyPath;
                }
                set
                {
                    keyPath = value;
                }
            }       

            /// <summary>
            /// Stored and returned as assigned, unlike ShowGoTo and ShowViewAndModify, whose
            /// getters compute their result.
            /// </summary>
            [DefaultValue(false)]
            public bool ShowNew
            {
                get
                {
                    return showNew;
                }
                set
                {
                    showNew = value;
                }
            }
            
            /// <summary>
            /// The getter ignores the value last assigned and returns true when at least one
            /// ViewAndModifyOptions entry is true. For {CheckOut: false, CheckIn: true} it returns
            /// true; for an empty or all-false dictionary it returns false. ViewAndModifyOptions
            /// must be non-null, or the loop throws.
            /// </summary>
            [DefaultValue(false)]
            public bool ShowViewAndModify
            {
                get
                {
                    bool chk = false;
                    foreach (var opt in ViewAndModifyOptions.Keys)
                    {
                        if (ViewAndModifyOptions[opt])
                        {
                            chk = true;
                            break;
                        }
                    }
                    return chk;

                }
                set
                {
                    showViewAndModify = value;
                }
            }
            /// <summary>
            /// Computed the same way from GotoOptions: true if any target is enabled. After
            /// LoadDefault, which leaves GotoOptions empty, it returns false.
            /// </summary>
            [DefaultValue(false)]
            public bool ShowGoTo
            {
                get
                {
                    bool chk = false;
                    foreach (var opt in GotoOptions.Keys)
                    {
                        if (GotoOptions[opt])
                        {
                            chk = true;
                            break;
                        }
                    }
                    return chk;

                }
                set
                {
                    showGoto = value;
                }
            } 
         
            
            /// <summary>
            /// The struct holds only a reference here, so copies of the struct share the same
            /// dictionary. Changing an entry through one copy changes it for all of them.
            /// </summary>
            public Dictionary<string, bool> ViewAndModifyOptions
            {
                get
                {
                    return viewAndModifyOptions;
                }
                set
                {
                    viewAndModifyOptions = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowWorkFlow
            {
                get
                {
                    return showWorkFlow;
                }
                set
                {
                    showWorkFlow = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowLogout
            {
                get
                {
                    return showLogout;
                }
                set
                {
                    showLogout = value;
                }
            }
            /// <summary>
            /// Keys are TargetPath strings from TaskPaneGoToItem, and Save writes each one as a
            /// registry value name.
            /// </summary>
            public Dictionary<string, bool> GotoOptions
            {
                get
                {
                    return gotoOptions;
                }
                set
                {
                    gotoOptions = value;
                }
            }
            /// <summary>
            /// Function which Sets the property values in the registry
            /// </summary>
            public void Save()
            {
                // Only ShowNew, ShowWorkFlow, ShowLogout and the two dictionaries are persisted.
                // ShowGoTo and ShowViewAndModify are computed, not written.
                RegKey registrySave = Settings.GetRegKeyForSave(KeyPath);
                registrySave.SetValue("ShowNew", ShowNew.ToString(),Microsoft.Win32.RegistryValueKind.String);              
                registrySave.SetValue("ShowWorkFlow", ShowWorkFlow.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),Microsoft.Win32.RegistryValueKind.String);               
                registrySave.SetValue("ShowLogout", ShowLogout.ToString(),Microsoft.Win32.RegistryValueKind.String);
                // Indexes the dictionary by every viewKeys name, so a missing entry throws
                // KeyNotFoundException. Entries whose names are not in viewKeys are not saved.
                foreach (var options in viewKeys)
                {
                    registrySave.SetValue(options, ViewAndModifyOptions[options].ToString(), Microsoft.Win32.RegistryValueKind.String);
                }
                // Every GotoOptions entry is written under its own key as the value name,
                // alongside the fixed values above.
                foreach (var itemKey in GotoOptions)
                {
                    registrySave.SetValue(itemKey.Key, itemKey.Value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                }
            }
            public void LoadDefault()
            {
                // Creates fresh dictionaries, so earlier entries are dropped. GotoOptions stays
                // empty, while all fifteen view options become true.
                GotoOptions = new Dictionary<string, bool>();
                ViewAndModifyOptions = new Dictionary<string, bool>();
                ShowNew=true ;         
                ShowWorkFlow=true;
                ShowLogout=true;
                foreach (var opt in viewKeys)
                {
                    ViewAndModifyOptions.Add(opt, true);
                }
            }

            /// <summary>
            /// Function which fetches the property values from the registry.
            /// If no value found then the control sets the property to a default value
            /// and saves the property to the registry.
            /// </summary>
            public void Load(LogicContext context, string guid)
            {
                // Fresh dictionaries on every call keep the Add calls below from failing on keys
                // left by an earlier load. KeyPath is still extended again on each call.
                GotoOptions = new Dictionary<string, bool>();
                ViewAndModifyOptions = new Dictionary<string, bool>();
                // For guid "G" the path becomes "<site>\Vaults\G\Configurations\TaskPane".
                KeyPath += TASKPANEPATH;
                RegKey registry = Settings.GetRegKey(KeyPath);
                if (registry == null)
                {
					registry = Settings.GetRegKeyForSave(KeyPath);
                    ShowNew = true;
                    ShowWorkFlow = true;
                    ShowLogout = true;
                    registry.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowNew", ShowNew.ToString(),Microsoft.Win32.RegistryValueKind.String);                    
                    registry.SetValue("ShowWorkFlow", ShowWorkFlow.ToString(),Microsoft.Win32.RegistryValueKind.String);                    
                    registry.SetValue("ShowLogout", ShowLogout.ToString(),Microsoft.Win32.RegistryValueKind.String);


                    // Go-to items are fetched with the same context and guid that were passed to
                    // the Settings constructor. Each item's TargetPath becomes both a registry
                    // value name and a GotoOptions key.
                    CyviRel.Web.Service.Structs.TaskPaneGoToItem[] items = CyviRel.Web.Service.Structs.TaskPaneGoToItem.GetGoToItems(context, guid);

                    bool bValue = true;
                    // Go-to defaults are written only when a context is present; the view options
                    // below are written either way.
                    if (context != null)
                    {
                        foreach (CyviRel.Web.Service.Structs.TaskPaneGoToItem item in items)
                        {
                            registry.SetValue(item.TargetPath, bValue.ToString(),Microsoft.Win32.RegistryValueKind.String);
                            // Dictionary.Add throws ArgumentException if two items share a
                            // TargetPath.
                            GotoOptions.Add(item.TargetPath, true);
                        }
                    }
                    // All fifteen view options default to "True" in the registry and in memory, so
                    // Save can later index every viewKeys name.
                    foreach (var options in viewKeys)
                    {
                        registry.SetValue(options, bValue.ToString(),Microsoft.Win32.RegistryValueKind.String);
                        ViewAndModifyOptions.Add(options, true);
                    }
                    return;
                }

                object showNewValue = registry.GetValue("ShowNew");

                object showWorkFlowValue = registry.GetValue("ShowWorkFlow");

                object showLogoutValue = registry.GetValue("ShowLogout");

                object textValue = registry.GetValue(MODIFIEDDATE);

                ModifiedDate = ((textValue == null) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : textValue.ToString());

                ShowNew = (((showNewValue == null || (string.IsNullOrEmpty(showNewValue.ToString())) ? true : bool.Parse(showNewValue.ToString()))));

                ShowWorkFlow = (showWorkFlowValue == null || (string.IsNullOrEmpty(showWorkFlowValue.ToString())) ? true : bool.Parse(showWorkFlowValue.ToString()));

                ShowLogout = (showLogoutValue == null || (string.IsNullOrEmpty(showLogoutValue.ToString())) ? true : bool.Parse(showLogoutValue.ToString()));



                // The set of go-to targets comes from GetGoToItems, not from the registry. A
                // target stored earlier but no longer returned is ignored, and a newly returned
                // one defaults to true.
                CyviRel.Web.Service.Structs.TaskPaneGoToItem[] items1 = CyviRel.Web.Service.Structs.TaskPaneGoToItem.GetGoToItems(context, guid);
                if (items1 != null)
                {
                    foreach (CyviRel.Web.Service.Structs.TaskPaneGoToItem item in items1)
                    {
                        object val = registry.GetValue(item.TargetPath);
                        // Null or empty means shown and a stored "False" hides the target, while a
                        // non-boolean string throws FormatException. A duplicate TargetPath makes
                        // Add throw.
                        bool bValue = val == null || (string.IsNullOrEmpty(val.ToString())) ? true : bool.Parse(val.ToString());
                        GotoOptions.Add(item.TargetPath, bValue);
                    }


                }

                // Every viewKeys name is added, so after a successful load ViewAndModifyOptions
                // has exactly the fifteen entries that Save requires.
                foreach (var options in viewKeys)
                {
                    if (!string.IsNullOrEmpty(options))
                    {
                        object val = registry.GetValue(options);
                        bool bValue = val == null || (string.IsNullOrEmpty(val.ToString())) ? true : bool.Parse(val.ToString());
                        ViewAndModifyOptions.Add(options, bValue);
                    }
                }
            }
        }
        /// <summary>
        /// VaultLevel settings struct that contains properties of the controls
        /// which have to fetched from the registry
        /// </summary>
        public struct VaultLevelSettings
        {
            /// <summary>
            /// Per-vault access, layout and default-view options stored at the Configurations key
            /// itself; Load appends nothing to KeyPath.
            /// </summary>
            bool enableVaultAccess;
            bool preventDefaultView;
            string defaultView;
            string keyPath;
            /// <summary>
            /// Stored as the decimal text of the integer and parsed back with int.Parse.
            /// </summary>
            int layOut;
            bool showBreadbCrumb;
            bool showTopMenu;
            string modifiedDate;
            string defaultObjectCriteria;
            string defaultSearchSetting;
            /// <summary>
            /// True when the value is missing or empty. It is read from the Configurations key,
            /// separately from NavigationSettings.ShowBreadCrumb under the Navigation subkey.
            /// </summary>
            [DefaultValue(false)]
            public bool ShowBreadCrumb
            {
                get
                {
                    return showBreadbCrumb;
                }
                set
                {
                    showBreadbCrumb = value;
                }
            }
            [DefaultValue(false)]
            public bool ShowTopMenu
            {
                get
                {
                    return showTopMenu;
                }
                set
                {
                    showTopMenu = value;
                }
            }
            public string ModifiedDate
            {
                get
                {
                    return modifiedDate;
                }
                set
                {
                    modifiedDate = value;
                }
            }
            public string KeyPath
            {
                get
                {
                    return keyPath;
                }
                set
                {
                    keyPath = value;
                }
            }
            /// <summary>
            /// True when the value is missing or empty, and true in the missing-key defaults.
            /// </summary>
            [DefaultValue(false)]
            public bool EnableVaultAccess
            {
                get
                {
                    return enableVaultAccess;
                }
                set
                {
                    enableVaultAccess = value;
                }
            }
            [DefaultValue(false)]
            public bool PreventDefaultView
            {
                get
                {
                    return preventDefaultView;
                }
                set
                {
                    preventDefaultView = value;
                }
            }
            public string DefaultView
            {
                get
                {
                    return defaultView;
                }
                set
                {
                    defaultView = value;
                }
            }
            public int LayOut
            {
                get
                {
                    return layOut;
                }
                set
                {
                    layOut = value;
                }
            }
            public string DefaultObjectCriteria
            {
                get
                {
                    return defaultObjectCriteria;
                }
                set
                {
                    defaultObjectCriteria = value;
                }
            }
            public string DefaultSearchSetting
            {
                get
                {
                    return defaultSearchSetting;
                }
                set
                {
                    defaultSearchSetting = value;
                }
            }
            /// <summary>
            /// Function which Sets the property values in the registry
            /// </summary>
            public void Save()
            {
				// DefaultObjectCriteria and DefaultSearchSetting are converted with ToString, so
				// both must be non-null before Save. Load assigns non-null strings to both on
				// every path.
				RegKey registrySave = Settings.GetRegKeyForSave(KeyPath);
                registrySave.SetValue("EnableVaultAccess", EnableVaultAccess.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("PreventDefaultView", PreventDefaultView.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("DefaultView", DefaultView,Microsoft.Win32.RegistryValueKind.String);
                // The layout is written as text; for example, 2 becomes "2", which Load turns back
                // into 2.
                registrySave.SetValue("LayOut", LayOut.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ShowTopMenu", ShowTopMenu.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("ShowBreadCrumb", ShowBreadCrumb.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("DefaultObjectCriteria", DefaultObjectCriteria.ToString(),Microsoft.Win32.RegistryValueKind.String);
                registrySave.SetValue("DefaultSearchSetting", DefaultSearchSetting.ToString(),Microsoft.Win32.RegistryValueKind.String);

                
            }
            /// <summary>
            /// Function which fetches the property values from the registry.
            /// If no value found then the control sets the property to a default value
            /// and saves the property to the registry.
            /// </summary>
            public void Load()
            {
                // No suffix is appended, so vault-level values sit beside the Controls, Navigation
                // and TaskPane subkeys at the Configurations key.
                RegKey registry = Settings.GetRegKey(KeyPath);
                if (registry == null)
                {
					// Missing key: defaults are access enabled, DefaultView "/", layout 0, empty
					// criteria and search setting, and both menus shown. They are written back so
					// later loads take the parsing branch.
					registry = Settings.GetRegKeyForSave(KeyPath);
                    bool bValue = true;
                    EnableVaultAccess = bValue;
                    DefaultView = "/";
                    LayOut = 0;
                    DefaultObjectCriteria = string.Empty;
                    DefaultSearchSetting = string.Empty;
                    ShowBreadCrumb = true;
                    ShowTopMenu = true;
                    registry.SetValue("EnableVaultAccess", bValue.ToString(),Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("PreventDefaultView", bValue.ToString(),Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("DefaultView", "/",Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("LayOut", 0,Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("DefaultObjectCriteria", string.Empty,Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("DefaultSearchSetting", string.Empty, Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowTopMenu", ShowTopMenu.ToString(),Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue("ShowBreadCrumb", ShowBreadCrumb.ToString(),Microsoft.Win32.RegistryValueKind.String);
                    registry.SetValue(MODIFIEDDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Microsoft.Win32.RegistryValueKind.String);
                    return;
                }
                object enableVaultAccessValue = registry.GetValue("EnableVaultAccess");

                object preventDefaultValue = registry.GetValue("PreventDefaultView");

                object defaultViewValue = registry.GetValue("DefaultView");

                object textValue = registry.GetValue(MODIFIEDDATE);

                object layOutValue = registry.GetValue("LayOut");

                object showBreadCrumbValue = registry.GetValue("ShowBreadCrumb");

                object showTopMenuValue = registry.GetValue("ShowTopMenu");

                object defaultObjectCriteriaValue = registry.GetValue("DefaultObjectCriteria");
                object SearchSettingValue = registry.GetValue("DefaultSearchSetting");

                // An absent or empty LayOut gives 0. Otherwise int.Parse needs a whole decimal
                // number: "2" gives 2, while "2.5" or "wide" throws FormatException.
                LayOut = (layOutValue == null || (string.IsNullOrEmpty(layOutValue.ToString())) ? 0 : int.Parse(layOutValue.ToString()));

                ModifiedDate = textValue == null ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : textValue.ToString();

                EnableVaultAccess = enableVaultAccessValue == null || (string.IsNullOrEmpty(enableVaultAccessValue.ToString())) ? true : bool.Parse(enableVaultAccessValue.ToString());

                // Unlike most flags, PreventDefaultView falls back to false when missing or empty.
                PreventDefaultView = preventDefaultValue == null || (string.IsNullOrEmpty(preventDefaultValue.ToString())) ? false : bool.Parse(preventDefaultValue.ToString());

                // A missing DefaultView becomes empty here, rather than the "/" used when the
                // whole key is missing.
                DefaultView = defaultViewValue == null ? string.Empty : defaultViewValue.ToString();               

                ModifiedDate =textValue == null ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : textValue.ToString();              

                ShowBreadCrumb = showBreadCrumbValue == null || (string.IsNullOrEmpty(showBreadCrumbValue.ToString())) ? true : bool.Parse(showBreadCrumbValue.ToString());

                ShowTopMenu = showTopMenuValue == null || (string.IsNullOrEmpty(showTopMenuValue.ToString())) ? true : bool.Parse(showTopMenuValue.ToString());

                // Both strings end up non-null on every path, which Save relies on when it calls
                // ToString.
                DefaultObjectCriteria = defaultObjectCriteriaValue == null || string.IsNullOrEmpty(defaultObjectCriteriaValue.ToString())  ? string.Empty : defaultObjectCriteriaValue.ToString();

                DefaultSearchSetting = SearchSettingValue == null || string.IsNullOrEmpty(SearchSettingValue.ToString()) ? string.Empty : SearchSettingValue.ToString();
            }
        }


        /// <summary>
        /// Helper function which fetches the registry key based on the path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static RegKey GetRegKey(string path)
        {
			// Opens the key under HKEY_LOCAL_MACHINE with read access and returns RegistryHelper's
			// result unchanged. Every Load treats a null result as a key that must be created with
			// defaults.
			return RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE,RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, path, RegistryHelper.RegSAM.Read);        
        }

        /// <summary>
        /// Helper function which fetches the registry key based on the path specifically for the save function
        /// If there is no key, it creates the key.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static RegKey GetRegKeyForSave(string path)
        {
			// First tries an open with full access so an existing key is reused, and creates the
			// key only when the open returns null. Callers call SetValue on the result with no
			// null check of their own.
			RegKey registry =RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE,RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, path, RegistryHelper.RegSAM.AllAccess);
            if (registry == null)
            {
				registry =RegistryHelper.CreateKey( RegistryHelper.HKEY_LOCAL_MACHINE,RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, path, RegistryHelper.RegSAM.AllAccess);
            }            
            return registry;
        }      
       
    }
}
