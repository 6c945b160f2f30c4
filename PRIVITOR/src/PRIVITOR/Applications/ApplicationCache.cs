/*
 * Keeps a single process-wide cache of each vault's loaded applications, keyed by the logic
 * context's GUID. GetApplications reloads when forced or when the vault is not cached.
 * GetApplication reads the cached entry and reloads the whole vault once if the requested
 * application GUID is absent.
 */
using System.Collections.Generic;

namespace PRIVITOR.Applications
{
	/// <summary>
	/// Process-wide cache of installed applications, keyed by vault GUID; the dictionary is
	/// locked around access.
	/// </summary>
	public class ApplicationCache
	{
		private readonly Dictionary<string, VaultApplications> applicationsByVault = new Dictionary<string, VaultApplications>();

		private ApplicationCache()
		{
		}

		private static readonly ApplicationCache instance = new ApplicationCache();

		public static ApplicationCache Default {
			get { return instance; }
		}

		public VaultApplications GetApplications(MivaLia.LogicContext logicContext, bool forceOsRead)
		{
			lock (applicationsByVault)
			{
				if (forceOsRead || !applicationsByVault.ContainsKey(logicContext.GUID))
				{
					var app = new VaultApplications();
					app.Load(logicContext);
					applicationsByVault[logicContext.GUID] = app;
					return app;
				}
				else
				{
					return applicationsByVault[logicContext.GUID];
				}
			}
		}

		public ApplicationProvider GetApplication(string appGUID, MivaLia.LogicContext logicContext)
		{
			VaultApplications apps;
			lock (applicationsByVault)
			{
				// GetApplications must have cached this vault first; otherwise the dictionary
				// indexer throws KeyNotFoundException.
				apps = applicationsByVault[logicContext.GUID];
			}
			if (!apps.Providers.ContainsKey(appGUID))
			{
				// The reload runs outside the lock, and the fresh result replaces the cached entry
				// for the whole vault.
				apps = new VaultApplications();
				apps.Load(logicContext);
				lock (applicationsByVault)
				{
					applicationsByVault[logicContext.GUID] = apps;
				}
			}

			ApplicationProvider app = null;
			// TryGetValue leaves app null when the application is still missing after the reload,
			// so callers must handle null.
			apps.Providers.TryGetValue(appGUID, out app);
			return app;
		}
		
	}
}
