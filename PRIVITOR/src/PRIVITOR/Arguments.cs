using PRIVITOR.Utils;

namespace PRIVITOR
{
	/// <summary>
	/// Provides re-use interface for an object with a name.
	/// </summary>
	public interface IName
	{
		/// <summary> Name. </summary> 
		string Name { get; }
	}

	/// <summary>
	/// Possible serialization types
	/// </summary>
	public enum SerializedType
	{
		/// <summary> JSON. </summary>  
		JSON = 0,
		/// <summary> XML. </summary>   
		XML = 1,
		/// <summary> RAW. </summary>   
		RAW = 2
	}
}
