namespace CyviRel.Common.Settings
{
	/// <summary>Defines connection-wide settings that may be updated by clients.</summary>
	public enum SettingsGroup
	{
		/// <summary>
		/// For client only, no setting group specified.
		/// </summary>
		None,
		/// <summary>
		/// Vault area.
		/// </summary>
		Vault,
		/// <summary>
		/// Clients area.
		/// </summary>
		Client,

		/// <summary>
		/// Indices area.
		/// </summary>
		Indices,
		/// <summary>
		/// Registry is the last member, so its implicit value is 4, one more than Indices.
		/// </summary>
		Registry,

		/// <summary>
		/// Server configuration area.
		/// </summary>
		ServerConfiguration,
	}
}
