using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;

namespace PRIVITOR.Applications
{
    using MivaLia;
    using CyviRel.Web.Service.Extension;
    using CyviRel.Web.Service;
    using CyviRel.Web.Service.Structs;

    using PRIVITOR.Configuration;
    using PRIVITOR.Utils;

    /// <summary>
    /// Handles the (re)loading of applications for the Vault.
    /// </summary>
    public class VaultApplications
    {
        /// <summary>
        /// Holds the appplication providers ordered by the application guids.
        /// </summary>
        public Dictionary<string, ApplicationProvider> Providers = new Dictionary<string, ApplicationProvider>();

        /// <summary>
        /// Loads the applications into the list of providers, analyzing all applications registered into the registry as well as any application defined for this vault in the web.config.
        /// </summary>
        /// <param name="context">logic context to be used in analyzing registry</param>
        public void Load(LogicContext context)
        {
            
            // Registry paths come first, then config paths. Union drops exact duplicate strings.
            // The list is materialized before Clear, so an exception while reading leaves the
            // previous providers in place.
            var applicationPaths = Helper.GetApplicationRegistryValues(context).Union(GetApplicationsFromConfigSection(context)).ToList();
            this.Providers.Clear();

            var providers = applicationPaths.Select(path => ApplicationProvider.GetProvider(path));

            foreach (var provider in providers)
            {
                // A later provider with the same Guid overwrites an earlier one. A config
                // application can therefore replace a registry application with the same Guid.
                this.Providers[provider.Guid] = provider;
            }
        }

        /// <summary>
        /// Gets applications specified in the configuration for the active vault.
        /// </summary>
        /// <param name="context">Context of the vault</param>
        /// <returns>List of application paths</returns>
        private static IEnumerable<string> GetApplicationsFromConfigSection(LogicContext context)
        {
            var section = (PRIVITORConfiguration)System.Configuration.ConfigurationManager.GetSection("cyvirel.privitor");
            // A missing cyvirel.privitor section yields no configured applications.
            if (section == null)
            {
                return Enumerable.Empty<string>();
            }

            // An empty VaultGuid applies the application to every vault. Guid.Parse compares GUID
            // values, not text, and throws on a malformed GUID.
            return section.Applications.Cast<CyviRelApplicationConfiguration>()
                .Where(
                    app =>
                        string.IsNullOrEmpty(app.VaultGuid) ||
                        Guid.Parse(app.VaultGuid) == Guid.Parse(context.GUID))
                .Select(app => app.ApplicationPath)
                .ToList();
        }
    }
}
