namespace PRIVITOR.RestFilters
{
	/// <summary>
	/// Different modes for method behaviour.
	/// </summary>
	public enum MethodSecurity
	{
		/// <summary> No logout in case of failure. </summary>
		None,
		/// <summary> Required application login. </summary>
		Application,
		/// <summary> Required vault connection. </summary>
		Vault,
		/// <summary> Required application admin token. </summary>
		ApplicationAdmin
	};
}
