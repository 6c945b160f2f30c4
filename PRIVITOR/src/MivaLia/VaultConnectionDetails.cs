/*
 * Bundles a vault on a server with its authentication; the constructor sets both, and both stay
 * settable afterwards.
 */
using CyviRel.Web.Service.Structs.Input;
using CyviRelAPI;

namespace MivaLia
{
	public class VaultConnectionDetails
	{
		public VaultConnectionDetails(VaultOnServer vault, Authentication auth)
		{
			Vault = vault;
			Authentication = auth;
		}

		public VaultOnServer Vault { get; set; }
		public Authentication Authentication { get; set; }
	}
}
