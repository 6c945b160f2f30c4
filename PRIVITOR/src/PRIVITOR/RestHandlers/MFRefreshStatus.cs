namespace PRIVITOR.RestHandlers
{
	/// <summary>
	/// Possible statuses for notification refresh data through Rest
	/// </summary>
	public enum MFRefreshStatus
	{
		/// <summary> None. </summary>  
		None = 0,
		/// <summary> Quick refresh (only data object). </summary>   
		Quick = 1,
		/// <summary> Full reload of the page. </summary>   
		Full = 2
	}
}
