/*
 * Builds a per-request context that ties an HTTP request to a session holding CyviRel server and
 * vault connections. Acquire reads credentials from an encoded token or from plain request
 * parameters and normalizes them. It then looks up a cached session keyed by a string of all
 * credential fields; on a miss it logs in to the server, optionally to a vault, and caches the
 * session. Nearly all state lives in the PRIVITORSession dictionary, so contexts built over the
 * same session share its vault, application, tokens and lock. Session writes go through
 * AcquireWriterLock, and InitSession loads defaults once per session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using PRIVITOR;
using PRIVITOR.Utils;
using CyviRelAPI;
using PRIVITOR.RestHandlers;
using System.Security.Cryptography;
using System.Threading;

namespace MivaLia
{
	/// <summary>
	/// Each instance wraps one session, and its properties read and write session keys, so a new
	/// context over an existing session sees the same login state.
	/// </summary>
	public class LogicContext : IDisposable, CyviRel.Web.Service.Extension.ILogicContext
	{

		/*
		 * Variables 
		 */
	
		private HttpApplicationState m_Application;
		/// <summary>
		/// Store behind almost every property; if no session is passed in, the constructor falls
		/// back to the default session.
		/// </summary>
		private PRIVITORSession m_Session;

		/// <summary>
		/// Created on first Options access and disposed in Dispose.
		/// </summary>
		private Options m_optionsCache;
		/// <summary>
		/// Created on first Settings access; which kind is built depends on whether a vault was
		/// logged in at that moment, and it is not rebuilt afterwards.
		/// </summary>
		private Settings m_settingsCache;
		private SessionMaintainer m_sessionMaintainer;

		private static string[] persistedPropertyKeys = new string[] { "timezoneOffset" };

		/// <summary>
		/// Win32 call that copies a token handle at a chosen impersonation level; SetLastError lets
		/// callers read the Win32 error after a false return.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("advapi32.dll", SetLastError = true)]
		public extern static bool DuplicateToken(IntPtr existingTokenHandle, int securityImpersonationLevel, out IntPtr duplicateTokenHandle);

		/// <summary>
		/// Acquires a logic context for the request.
		/// </summary>
		public static LogicContext Acquire(HttpContext context)
		{
			// Get authentication.
			CyviRel.Web.Service.Structs.Input.Authentication authentication = null;

			// A token parameter takes precedence; plain username and password parameters are read
			// only when no token is present.
			authentication = GetAuthenticationFromToken(context);
			if (authentication == null)
				authentication = GetAuthenticationFromRequest(context);

			// Without credentials the context falls back to the per-HTTP-session default session.
			if (authentication == null)
				return new LogicContext(context);

			// Vault GUID should be formulated as "{guid}".
			if (!string.IsNullOrEmpty(authentication.VaultGuid))
			{
				// Each brace is added on its own, so "abc" becomes "{abc}" and "{abc" also becomes
				// "{abc}", which keeps cache keys and vault lookups consistent.
				if (authentication.VaultGuid[0] != '{')
					authentication.VaultGuid = "{" + authentication.VaultGuid;
				if (authentication.VaultGuid[authentication.VaultGuid.Length - 1] != '}')
					authentication.VaultGuid = authentication.VaultGuid + "}";
			}

			// Check out security.
			if (authentication.authenticationType == CyviRel.Web.Service.Structs.Input.Authentication.AuthType.SSO)
			{
				// For SSO the supplied username is replaced by the Windows SID string of the
				// request's user, so the cache key below identifies the Windows account.
				WindowsIdentity identity = HttpContext.Current.User.Identity as WindowsIdentity;
				if (identity == null || identity.User == null)
					throw new PRIVITOR.AuthenticationFailedException();

				authentication.Username = identity.User.Value;
				
			}

			// Form hash.
			string sHash = string.Format(
				"u={0}&p={1}&d={2}&t={3}&v={4}&c={5}&url={6}&e={7}&m={8}&id={9}",
				authentication.Username,
				authentication.Password,
				authentication.Domain,
				authentication.AuthenticationType,
				authentication.VaultGuid,
				authentication.ComputerName,
				authentication.URL,
				authentication.Expiration,
				authentication.Method,
				authentication.SessionID
				);

			// Check cache for existing entry or create a new log in.
			LogicContext cp;
			// The cache key combines every credential field, e.g. "u=user&p=pw&d=&t=...&id=", so a
			// difference in any field, including the session ID, yields a separate cached session.
			// Holding the global lock across lookup and login means concurrent Acquire calls with
			// the same key cannot both log in.
			lock (PRIVITORSession.GlobalSessionLock) {
				PRIVITORSession session = context.Cache.Get(sHash) as PRIVITORSession;
				if (session != null)
				{
					cp = new LogicContext(context, session);
				}
				else
				{
					PRIVITORSession newSession = new PRIVITORSession();
					cp = new LogicContext(context, newSession);
					// Server login must come first, because GetVault uses the application and
					// authentication token that LogIn stores in the session.
					cp.LogIn(authentication);
					cp.AuthenticationToken = authentication;

					try
					{
						if (!string.IsNullOrEmpty(authentication.VaultGuid))
							cp.LogInToVault(authentication.VaultGuid);
					}
					catch {
						// When the vault login fails, the context keeps its server login, but the
						// session is not cached and the read-only flags below are not set.
						return cp;
					}
					// Only sessions whose server login and any requested vault login succeeded
					// reach the cache; a failed server login throws out of Acquire.
					context.Cache[sHash] = newSession;
				}
			}

			// Requests without a session ID get a read-only session.
			cp.ReadOnlySession = authentication.SessionID == null;
			cp.ReadOnly = authentication.ReadOnly;
			return cp;
		}

		/// <summary>
		/// Gets authentication from request.
		/// </summary>
		private static CyviRel.Web.Service.Structs.Input.Authentication GetAuthenticationFromRequest(HttpContext context)
		{
			// Fetch mandatory parameters.
			string username = Helper.GetRequestParameter(context, "X-Username", "username");
			string password = Helper.GetRequestParameter(context, "X-Password", "password");

			// Username must be non-empty, while an empty password is accepted; only a missing
			// password rejects the request.
			if (string.IsNullOrEmpty(username) || password == null)
				return null;
			
			// Now let's create the authentication object.
			CyviRel.Web.Service.Structs.Input.Authentication authentication = new CyviRel.Web.Service.Structs.Input.Authentication();
			authentication.Username = username;
			authentication.Password = password;

			// Optional parameters.
			// Verified: optional parameteres are optional to pass and even empty strings are valid.
			bool windowsUser = false;
			// When windowsUser parses as a boolean, it decides the login kind and authType is not
			// read; the domain is taken only for Windows users.
			if (bool.TryParse(Helper.GetRequestParameter(context, "X-WindowsUser", "windowsUser"), out windowsUser))
			{
				authentication.WindowsUser = windowsUser;
				if (authentication.WindowsUser.Value)
					authentication.Domain = Helper.GetRequestParameter(context, "X-Domain", "domain");
			}
			else
			{
				string authType = Helper.GetRequestParameter(context, "X-AuthType", "authType");
				// A missing or unknown authType is ignored and the default authentication type is
				// left in place.
				if (authType != null && new string[] { "cyvirel", "windows", "sso", "automatic" }.Contains(authType.ToLower()))
					authentication.AuthenticationType = authType.ToLower();
			}

			// Vault, computer name and session ID may be null; Acquire treats a null session ID as
			// a read-only request.
			authentication.VaultGuid = Helper.GetRequestParameter(context, "X-Vault", "vault");
			authentication.ComputerName = Helper.GetRequestParameter(context, "X-ComputerName", "computername");

			authentication.SessionID = Helper.GetRequestParameter(context, "X-SessionID", "sessionID");

			return authentication;
		}

		/// <summary>
		/// Gets authentication from token.
		/// </summary>
		private static CyviRel.Web.Service.Structs.Input.Authentication GetAuthenticationFromToken(HttpContext context)
		{
			// An absent or empty token returns null, so Acquire falls back to plain parameters.
			string authToken = Helper.GetRequestParameter(context, "X-Authentication", "auth");
			if (string.IsNullOrEmpty(authToken))
				return null;
			CyviRel.Web.Service.Structs.Input.Authentication authentication = CyviRel.Web.Service.Structs.Input.Authentication.Decode(authToken);

			// Vault can be overridden.
			if (string.IsNullOrEmpty(authentication.VaultGuid))
				authentication.VaultGuid = Helper.GetRequestParameter(context, "X-Vault", "vault");
			// Non-empty computer name and session ID parameters replace the token's values,
			// whereas the vault parameter is used only when the token has none.
			string computerName = Helper.GetRequestParameter(context, "X-ComputerName", "computername");
			if (!string.IsNullOrEmpty(computerName))
				authentication.ComputerName = computerName;

			string sessionID = Helper.GetRequestParameter(context, "X-SessionID", "sessionID");
			if (!string.IsNullOrEmpty(sessionID))
				authentication.SessionID = sessionID;

			return authentication;
		}

		/// <summary>
		/// Used when the request carries no credentials.
		/// </summary>
		private LogicContext(HttpContext context)
			: this(context, null)
		{ }

		private LogicContext(HttpContext context, PRIVITORSession session)
		{
			m_Application = context.Application;
			m_Session = session;

			// With no session given, the per-HTTP-session default session is reused, created once
			// and flagged IsDefaultContext.
			if (this.m_Session == null)
			{
				// We need to sync our access to HttpContext.Current.Session, otherwise it can cause
				// weird problems (m_Session being null etc).
				lock (PRIVITORSession.GlobalSessionLock)
				{
					m_Session = (PRIVITORSession)HttpContext.Current.Session["defaultSession"];
					if (m_Session == null)
					{
						m_Session = new PRIVITORSession();
						m_Session["IsDefaultContext"] = true;
						HttpContext.Current.Session["defaultSession"] = m_Session;
					}
				}
			}

			// Runs for cached, new and default sessions alike, and returns early once the session
			// is initialized.
			InitSession();
		}

		/// <summary>
		/// Initializes the current session for the authenticated user.
		/// </summary>
		public void InitSession() {
			// Fast path without a lock; GetOrAdd stores false for a new session.
			bool sessionIsInitialized = (bool)Session.GetOrAdd("isInitialized", s => false);
			if(sessionIsInitialized)
				return;

			// The check is repeated under the writer lock because another request may have
			// initialized the session between the first check and acquiring the lock.
			Action releaseAction = AcquireWriterLock();
			sessionIsInitialized = (bool)Session.GetOrAdd("isInitialized", s => false);

			// Since an asynchronous thread might catch the mutex before us,
			// we double-check the <isInitialized> variable.
			if (sessionIsInitialized)
			{
				releaseAction();
				return;
			}

			bool wasReadOnlySession = ReadOnlySession;
			// Read-only is lifted while defaults load and restored only after loading succeeds; if
			// loading throws, the session stays writable and uninitialized, and the next call
			// retries.
			ReadOnlySession = false;

			var regLock = new object();
			// A fresh lock object is published in the session and held while defaults load.
			Session["RegistryLock"] = regLock;

			lock (regLock)
			{
				try
				{
					LoadDefaultSessionSettings();

					Session["isInitialized"] = true;
					ReadOnlySession = wasReadOnlySession;
				}
				finally
				{
					// The writer lock is released whether or not loading threw.
					releaseAction();
				}
			}
		}

		/// <summary>
		/// Adds each online vault not yet in the map, with a copy of the credentials pointing at
		/// that vault; when several connections list the same vault, the first entry added stays.
		/// </summary>
		private void FillVaults(
			Dictionary<string, VaultConnectionDetails> vaults,
			CyviRelServerApplication app,
			CyviRel.Web.Service.Structs.Input.Authentication auth)
		{
			var availVaults = app.GetOnlineVaults();
			foreach (VaultOnServer vault in availVaults)
				if (!vaults.ContainsKey(vault.GUID))
				{
					var vaultAuth = auth.Clone();
					vaultAuth.VaultGuid = vault.GUID;
					vaults[vault.GUID] = new VaultConnectionDetails(vault, vaultAuth);
				}
		}

		/// <summary>
		/// Performs authentication using SSO.
		/// </summary>
		/// <param name="auth">Authentication credentials.</param>
		private MFServerConnection LogInSSO(CyviRel.Web.Service.Structs.Input.Authentication auth)
		{
			// Compute the computer name; if not given, set to CYVIREL WWW..
			string computername = auth.ComputerName;
			// Server-side the client shows as "CYVIREL WWW", or "CYVIREL WWW (name)" when a
			// computer name is given.
			if (string.IsNullOrEmpty(computername))
				computername = "CYVIREL WWW";
			else
				computername = "CYVIREL WWW (" + computername + ")";

			// The token starts as the stored session token and is then chosen by impersonation
			// level. Delegation uses the request identity's token. Impersonation uses it only for
			// an unset or local server; a remote server needs a token stored by an earlier login.
			CyviRelServerApplication app = new CyviRelServerApplicationClass();
			WindowsIdentity identity = (WindowsIdentity)HttpContext.Current.User.Identity;
			IntPtr token = Token;

			if (identity.ImpersonationLevel == TokenImpersonationLevel.Delegation)
			{
				token = identity.Token;
			}
			else if (identity.ImpersonationLevel == TokenImpersonationLevel.Impersonation)
			{
				if (!string.IsNullOrEmpty(this.Options.Server) && this.Options.Server.ToLowerInvariant() != "localhost")
				{
					if (Token == IntPtr.Zero)
					{
						throw new InvalidOperationException("Authentication failed. Remote CyviRel server requires delegation priviledge");
					}
				}
				else
				{
					token = identity.Token;
				}
			}

			// Reaching here with no token, for example at identification level with nothing
			// stored, fails the login.
			if (token == IntPtr.Zero)
				throw new InvalidOperationException("Authentication failed. Single sign-on requires impersonation context.");

			WindowsImpersonationContext ctx = null;
			try
			{
				ctx = WindowsIdentity.Impersonate(token);
				// Connects as the impersonated Windows user, so username, password and domain are
				// null.
				MFServerConnection conn = app.Connect(
					MFAuthType.MFAuthTypeLoggedOnWindowsUser,
					null, null, null,
					this.Options.ProtocolSequence,
					this.Options.Server,
					this.Options.Endpoint,
					computername,
					true);

				ApplicationConnectionDetails acd = new ApplicationConnectionDetails(app, conn, auth);

				var vaults = new Dictionary<string, VaultConnectionDetails>();
				FillVaults(vaults, app, auth);

				// SetApplication logs the session out first, so any earlier connection is
				// replaced.
				SetApplication(auth, acd, vaults);

				// Duplicate the token so that it's not disposed at the server.
				if (Token != token)
				{
					IntPtr duplicatedToken;
					DuplicateToken(identity.Token, 2, out duplicatedToken);
					Token = duplicatedToken;
				}

				return conn;
			}
			finally
			{
				// Impersonation is undone whether the connection succeeded or threw.
				ctx.Undo();
			}
		}


		/// <summary>
		/// Gives the order in which authentication types are tried; automatic tries CyviRel then
		/// Windows users, reversed when the login mode setting is on or the username looks like a
		/// Windows name.
		/// </summary>
		public List<MFAuthType> GetAuthTypePriority(CyviRel.Web.Service.Structs.Input.Authentication auth)
		{
			// Example: automatic authentication with login mode off and a plain name yields
			// [CyviRel user, Windows user], while login mode on or a Windows-style name yields
			// [Windows user, CyviRel user]. Any other type gives one entry: Windows for Windows,
			// otherwise CyviRel.
			List<MFAuthType> attempts = new List<MFAuthType>();

			if (auth.authenticationType == CyviRel.Web.Service.Structs.Input.Authentication.AuthType.Automatic)
			{
				attempts.Add(MFAuthType.MFAuthTypeSpecificCyviRelUser);
				attempts.Add(MFAuthType.MFAuthTypeSpecificWindowsUser);

				if (Settings.SystemLevel.LoginMode || auth.IsWindowsUsername)
					attempts.Reverse();
			}
			else
			{
				attempts.Add(auth.authenticationType == CyviRel.Web.Service.Structs.Input.Authentication.AuthType.Windows ?
					MFAuthType.MFAuthTypeSpecificWindowsUser : MFAuthType.MFAuthTypeSpecificCyviRelUser);
			}

			return attempts;
		}

		/// <summary>
		/// Logs the given session to the CyviRel server.
		/// </summary>
		/// <param name="auth">Authentication token.</param>
		/// <returns>Connection type used.</returns>
		public MFServerConnection LogIn(CyviRel.Web.Service.Structs.Input.Authentication auth)
		{
			// SSO bypasses the priority list and the forced CyviRel login setting.
			if (auth.authenticationType == CyviRel.Web.Service.Structs.Input.Authentication.AuthType.SSO)
			{
				return LogInSSO(auth);
			}

			// Forcing CyviRel login rewrites the caller's own token object, which Acquire then
			// stores on the context.
			if (Settings.SystemLevel.ForceCyviRelUserLogin)
				auth.authenticationType = CyviRel.Web.Service.Structs.Input.Authentication.AuthType.CyviRel;

			var computername = auth.ComputerName;
			if (string.IsNullOrEmpty(computername))
				computername = "CYVIREL WWW";
			else
				computername = "CYVIREL WWW (" + computername + ")";

			Func<CyviRelServerApplication, MFAuthType, MFServerConnection> conn
				= (app, authType) => app.Connect(
					authType,
					auth.GetUsername(authType),
					auth.Password,
					auth.GetDomain(),
					this.Options.ProtocolSequence,
					this.Options.Server,
					this.Options.Endpoint,
					computername,
					true
					);

			var attempts = GetAuthTypePriority(auth);

			List<ApplicationConnectionDetails> appDetails = new List<ApplicationConnectionDetails>();
			var vaults = new Dictionary<string, VaultConnectionDetails>();

			// Every type in the list is tried, each on its own application object, and a COM
			// failure only skips that type, so several connections can be open at once.
			foreach (var authType in attempts)
			{
				try
				{
					CyviRelServerApplication app = new CyviRelServerApplicationClass();
					var conType = conn(app, authType);

					var authTokenActual = auth.CloneFor(authType);
					appDetails.Add(new ApplicationConnectionDetails(app, conType, authTokenActual));
				
					// Vaults are attached with the original credentials, not the per-type clone.
					FillVaults(vaults, app, auth);
				}
				catch (COMException)
				{
					continue;
				}
			}

			// Prefers the first fully authenticated connection, else the first that connected at
			// all; every other connection is disconnected.
			var priorityApp = appDetails.FirstOrDefault(acd => (acd.ConnectionType == MFServerConnection.MFServerConnectionAuthenticated))
				?? appDetails.FirstOrDefault();
			foreach (ApplicationConnectionDetails acd in appDetails.Where(acd => acd != priorityApp))
				acd.Application.Disconnect();

			// Fails only when no attempt connected.
			if (priorityApp == null)
				throw new PRIVITOR.AuthenticationFailedException();

			SetApplication(auth, priorityApp, vaults);

			// Multiple connections not yet supported. Just return the connection type used.
			return priorityApp.ConnectionType;
		}

		/// <summary>
		/// Logs out the current vault and application, then stores the new token, vault list and
		/// application in the session.
		/// </summary>
		public void SetApplication(
			CyviRel.Web.Service.Structs.Input.Authentication auth,
			ApplicationConnectionDetails app,
			Dictionary<string, VaultConnectionDetails> vaults)
		{
			LogOut(false);

			AuthenticationToken = auth;
			AvailableVaults = vaults.Values;
			CyviRelApplication = app.Application;
			ApplicationAuthenticationToken = app.Authentication;
		}

		protected string ComputerName { get; set; }

		public Tuple<Vault, CyviRel.Web.Service.Structs.Input.Authentication> GetVault(string guid)
		{
			// SSO sessions impersonate the stored token and log in as the Windows user; other
			// sessions try each authentication type in priority order.
			if (AuthenticationToken.authenticationType == CyviRel.Web.Service.Structs.Input.Authentication.AuthType.SSO)
			{
				// Perform impersonation as previously.
				WindowsImpersonationContext ctx = null;
				try
				{
					ctx = WindowsIdentity.Impersonate(Token);

					Vault vault = CyviRelApplication.LogInAsUserToVault(
						guid, null,
						MFAuthType.MFAuthTypeLoggedOnWindowsUser, null, null, null);

					var vaultToken = AuthenticationToken.CloneFor(MFAuthType.MFAuthTypeLoggedOnWindowsUser);
					vaultToken.VaultGuid = vault.GetGUID();

					return new Tuple<Vault, CyviRel.Web.Service.Structs.Input.Authentication>(vault, vaultToken);
				}
				finally
				{
					// Undone after the vault login succeeds or throws.
					ctx.Undo();
				}
			}
			else
			{
				var attempt = 0;
				var attempts = GetAuthTypePriority(AuthenticationToken);

				foreach (var authType in attempts)
				{
					attempt++;
					try
					{
						var vault = CyviRelApplication.LogInAsUserToVault(
							guid, null,
							authType,
							AuthenticationToken.GetUsername(authType),
							AuthenticationToken.Password,
							AuthenticationToken.GetDomain()
						);
						// The returned token records which type actually worked and the vault's
						// GUID.
						var vaultToken = AuthenticationToken.CloneFor(authType);
						vaultToken.VaultGuid = vault.GetGUID();
						return new Tuple<Vault, CyviRel.Web.Service.Structs.Input.Authentication>(vault, vaultToken);
					}
					catch (COMException ex)
					{
						// Failures are swallowed until the last type, whose COM exception
						// propagates; with two types, a failed first try falls through to the
						// second.
						if (attempt == attempts.Count)
							throw ex;
					}
				}
			}

			throw new NotImplementedException("Attempts overflown");
		}

		/// <summary>
		/// Performs logging into a single vault with current connection credentials.
		/// </summary>
		public void LogInToVault(string guid)
		{
			var vaultAndToken = GetVault(guid);

			Vault = vaultAndToken.Item1;
			VaultAuthenticationToken = vaultAndToken.Item2;

			var lockObject = new object();
			// Each logged-in user ID gets one lock object in application state, shared across that
			// user's sessions; an existing one is kept.
			var loggedUserId = Vault.CurrentLoggedInUserID;
			if (Vault != null && Application[loggedUserId.ToString()] == null)
				Application[loggedUserId.ToString()] = lockObject;

			GUID = Vault.GetGUID();
			VaultName = Vault.Name;
		}

		/// <summary>
		/// Logout.
		/// </summary>
		/// <param name="resetSession">Should the session be reseted.</param>
		public void LogOut(bool resetSession)
		{
			// The vault is logged out before the application is disconnected.
			if (IsLoggedOnToVault && Vault.LoggedIn)
			{
				Vault.LogOutSilent();
			}
			// Items kept by the session maintainer are cleared on every logout, even without a
			// session reset.
			this.SessionMaintainer.ClearItems();
			if (resetSession)
			{
				this.Options.SetSessionValueNull("IsPasswordChangeAllowed");
				this.Session.Clear();
			}

			if (IsLoggedOnToApplication)
			{
				CyviRelApplication.Disconnect();
			}

			// Only the GUID, vault and application are cleared here; tokens and the vault name
			// stay in the session.
			GUID = null;
			Vault = null;
			CyviRelApplication = null;
		}

		/// <summary>
		/// Sets the MAC key which is used to protect file transfers.
		/// </summary>
		public void SetFileTransferMACKey(byte[] key)
		{
			// Stored in the session, so all contexts of the session share the key that
			// GetFileTransferMACCipher reads.
			Session["FileTransferMACKey"] = key;
		}

		/// <summary>
		/// Gets the MAC cipher which is used to protect file transfers.
		/// </summary>
		public HMAC GetFileTransferMACCipher()
		{
			// A MAC is produced only for vault-logged-in sessions with a non-empty key; otherwise
			// SystemException is thrown.
			if (!IsLoggedOnToVault)
				throw new SystemException();

			var key = (byte[])Session["FileTransferMACKey"];
			if (key == null || key.Length == 0)
				throw new SystemException("Invalid file transfer key.");

			// Each call returns a new HMAC-SHA256 instance that the caller owns.
			return new HMACSHA256(key);
		}

		/// <summary>
		/// Loads default settings to session variables.
		/// </summary>
		public void LoadDefaultSessionSettings()
		{
			// Resets the vault and all three tokens; it runs from InitSession, which the
			// constructor calls before Acquire logs in.
			PRIVITORSession s = Session;

			// as default vault: not logged to any vault
			Vault = null;
			VaultName = "";

			AuthenticationToken = null;
			ApplicationAuthenticationToken = null;
			VaultAuthenticationToken = null;

			// A non-positive timeout leaves the ASP.NET session timeout unchanged.
			if (Options.SessionTimeout > 0)
				HttpContext.Current.Session.Timeout = Options.SessionTimeout;

			var dummy1 = Options.ApplicationTitle;
			var dummy2 = Options.AutoLoginDomain;
			var dummy3 = Options.AutoLoginPassword;
			var dummy4 = Options.AutoLoginUsername;
			var dummy5 = Options.AutoLoginVault;
			var dummy6 = Options.Endpoint;
			var dummy7 = Options.ProtocolSequence;
			var dummy8 = Options.Server;
			var dummy9 = Options.Version;
			var dummy10 = Options.LoginText;
			var dummy11 = Options.AutoLoginWindowsUser;
			var dummy12 = Options.IsChangingViewModeAllowed;
			var dummy13 = Options.IsWindowsLoginAllowed;

			Options.AssociateVaultIDsAndGUIDs();

			// Title text.
			s["szTitle"] = Helper.LoadResourceString(0, 30000, false)
				+ " " + Application["Version"];
			s["bConfirmBeforeOpenFileIfCheckedOutToOtherUser"] = false;
		}

		/// <summary>
		/// The context can't be both reader and writer.
		/// Therefore reader must be upgraded to writer before any changes can be made.
		/// </summary>
		public void UpgradeToWriter()
		{
			// ReaderWriterLockSlim cannot upgrade a read lock in place, so the read lock is
			// dropped first, and another writer can run in the gap.
			if (Session.Lock.IsReadLockHeld)
			{
				Session.Lock.ExitReadLock();
			}
			if (!Session.Lock.IsWriteLockHeld)
			{
				Session.Lock.EnterWriteLock();
			}
		}

		/// <summary>
		/// Reverse of UpgradeToWriter; also enters a read lock when neither lock was held.
		/// </summary>
		public void DowngradeToReader()
		{
			if (Session.Lock.IsWriteLockHeld)
			{
				Session.Lock.ExitWriteLock();
			}
			if (!Session.Lock.IsReadLockHeld)
			{
				Session.Lock.EnterReadLock();
			}
		}

		/// <summary>
		/// The context can't be both reader and writer. Vault.GetManager() fails unless in writer context, for example.
		/// </summary>
		public Action AcquireWriterLock()
		{
			// Returns an action that undoes exactly what was taken: nothing if a write lock was
			// already held, a downgrade to reading if a read lock was held, otherwise an exit of
			// the fresh write lock. Callers must invoke it once, in finally as InitSession does.
			Action releaseAction = null;

			// If we are already in a writer lock, no lock release is needed.
			if (Session.Lock.IsWriteLockHeld)
				return () => { };

			// If we are a reader, we need to release the lock before and acquire after the operation.
			if (Session.Lock.IsReadLockHeld)
			{
				UpgradeToWriter();

				if (releaseAction == null)
					releaseAction = () =>
						{
							DowngradeToReader();
						};

				return releaseAction;
			}

			// If no session lock is present, acquire and release accordingly
			Session.Lock.EnterWriteLock();
			return () =>
				{
					Session.Lock.ExitWriteLock();
				};
		}

		/// <summary>
		/// Runs the action directly when the thread already impersonates; only with anonymous or no
		/// impersonation does it switch to the stored session token for the call.
		/// </summary>
		public void WithImpersonation(Action action)
		{
			var currentIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
			bool noImpersonation = currentIdentity.ImpersonationLevel == TokenImpersonationLevel.Anonymous
								|| currentIdentity.ImpersonationLevel == TokenImpersonationLevel.None;
			if (!noImpersonation)
			{
				action();
				return;
			}

			WindowsImpersonationContext ctx = null;
			try
			{
				ctx = WindowsIdentity.Impersonate(Token);
				action();
			}
			finally
			{
				ctx.Undo();
			}
		}

		/// <summary>
		/// A new maintainer object is built around this context on every access.
		/// </summary>
		public SessionMaintainer SessionMaintainer
		{
			get { return new SessionMaintainer(this); }
		}

		// ReadOnly
		public bool IsLoggedOnToVault { get { return Vault != null; } }
		/// <summary>
		/// Queries the server on each access, so it needs an application connection.
		/// </summary>
		public List<CyviRel.Web.Service.Structs.Vault> OnlineVaultList { get { return CyviRel.Web.Service.Structs.Vault.parseCollection(CyviRelApplication.GetOnlineVaults()); } }
		// ReadOnly
		public bool IsLoggedOnToApplication { get { return CyviRelApplication != null; } }
		// ReadOnly
		public Vault Vault
		{
			// Vault, application, GUID and similar properties are views over session keys; private
			// setters mean only login and logout code changes them.
			get { return (Vault)Session["Vault"]; }
			private set { Session["Vault"] = value; }
		}
		// ReadOnly
		public CyviRelServerApplication CyviRelApplication
		{
			get { return (CyviRelServerApplication)Session["Application"]; }
			private set { Session["Application"] = value; }
		}

		public IEnumerable<VaultConnectionDetails> AvailableVaults
		{
			get { return (IEnumerable<VaultConnectionDetails>)Session["AvailableVaults"]; }
			set { Session["AvailableVaults"] = value; }
		}

		// ReadOnly
		// If you dont log in to a vault you cant access a vault. Once you have logged in to a vault, the vault GUID is set and cant be overridden
		public string GUID
		{
			get { return (string)Session["guid"]; }
			private set { Session["guid"] = value; }
		}

		public bool? CanUseMobileSite
		{
			get { return (bool?)Session["canUseMobileSite"]; }
			set { Session["canUseMobileSite"] = value; }
		}

		// ReadOnly
		public string VaultName
		{
			get { return (string)Session["VaultName"]; }
			private set { Session["VaultName"] = value; }
		}

		/// <summary>
		/// Current login token.
		/// </summary>
		public IntPtr Token
		{
			get
			{
				// A missing token reads as IntPtr.Zero, which LogInSSO treats as having no stored
				// token.
				var rawToken = Session["token"];
				if (rawToken == null)
					return IntPtr.Zero;

				return (IntPtr)rawToken;
			}
			set
			{
				Session["token"] = value;
			}
		}

		// ReadOnly
		public HttpApplicationState Application
		{
			get { return m_Application; }
		}

		// ReadOnly
		public PRIVITORSession Session
		{
			get { return m_Session; }
		}

		public CyviRel.Web.Service.Structs.Input.Authentication AuthenticationToken
		{
			get { return (CyviRel.Web.Service.Structs.Input.Authentication)Session["AuthenticationToken"]; }
			protected set { Session["AuthenticationToken"] = value; }
		}
		public CyviRel.Web.Service.Structs.Input.Authentication ApplicationAuthenticationToken
		{
			get { return (CyviRel.Web.Service.Structs.Input.Authentication)Session["ApplicationAuthenticationToken"]; }
			protected set { Session["ApplicationAuthenticationToken"] = value; }
		}
		public CyviRel.Web.Service.Structs.Input.Authentication VaultAuthenticationToken
		{
			get { return (CyviRel.Web.Service.Structs.Input.Authentication)Session["VaultAuthenticationToken"]; }
			protected set { Session["VaultAuthenticationToken"] = value; }
		}

		public bool IsDefaultContext
		{
			get
			{
				// A missing flag counts as false; only the default session sets it to true.
				bool? isDefaultContext = (bool?)Session["IsDefaultContext"];
				return isDefaultContext.GetValueOrDefault() && isDefaultContext.HasValue;
			}
		}

		public bool ReadOnlySession
		{
			get { return Session.IsReadOnly; }
			set { Session.IsReadOnly = value; }
		}
		public bool ReadOnly { get; set; }
		public ReaderWriterLockSlim SessionLock { get { return Session.Lock; } }
		public Options Options
		{
			get
			{
				// Options is built once per context instance, not once per session.
				return m_optionsCache ?? (m_optionsCache = new Options(this));
			}
		}
		public Settings Settings
		{
			get
			{
				// Vault-specific settings if a vault is logged in when first read, else
				// parameterless Settings; the choice is kept for this context's lifetime.
				return m_settingsCache
					?? (m_settingsCache = Vault != null && Vault.LoggedIn
						? new Settings(this, Vault.GetGUID())
						: new Settings());
			}
		}

		private void SetSecureStringToSession(string str, string key)
		{
			// A previously stored secure string is disposed before being replaced; a null input
			// stores null.
			if (Session[key] is System.Security.SecureString)
				((System.Security.SecureString)Session[key]).Dispose();

			System.Security.SecureString secureStr = null;
			if (str != null)
			{
				secureStr = new System.Security.SecureString();
				var chars = str.ToCharArray();
				foreach (var c in chars)
				{
					secureStr.AppendChar(c);
				}
				secureStr.MakeReadOnly();
			}
			Session[key] = secureStr;
		}

		private string GetSecureStringFromSession(string key)
		{
			if (!(Session[key] is System.Security.SecureString))
				return null;

			// The secret is copied into an unmanaged BSTR, converted to a managed string, and the
			// BSTR is freed even if conversion fails.
			IntPtr ptr = Marshal.SecureStringToBSTR(
					(System.Security.SecureString)Session[key]
				);

			try
			{
				return Marshal.PtrToStringBSTR(ptr);
			}
			finally
			{
				Marshal.FreeBSTR(ptr);
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			// Only the cached options are disposed; session contents, connections and tokens
			// outlive the context.
			if (m_optionsCache != null)
				m_optionsCache.Dispose();
		}

		#endregion
	}

	/// <summary>
	/// Pairs a server application object with the connection result of its login and the
	/// credentials used; LogIn ranks these by ConnectionType.
	/// </summary>
	public class ApplicationConnectionDetails
	{
		public ApplicationConnectionDetails(
			CyviRelServerApplication app,
			MFServerConnection connectionType,
			CyviRel.Web.Service.Structs.Input.Authentication auth)
		{
			this.Application = app;
			this.ConnectionType = connectionType;
			this.Authentication = auth;
		}

		public CyviRelServerApplication Application { get; set; }

		public MFServerConnection ConnectionType { get; set; }

		public CyviRel.Web.Service.Structs.Input.Authentication Authentication { get; set; }
	}

}
