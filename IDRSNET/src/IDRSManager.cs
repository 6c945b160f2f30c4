namespace IDRSNET
{
	/// <summary>
	/// Holds no state; it can be created freely without touching the engine.
	/// </summary>
	public class IDRSManager
	{
		////////////////////////////////////////////////
		///	Constructors
		/// <summary>
		/// Initialize an IDRSManager object
		/// </summary>
		public IDRSManager()
		{
		}

		///	Constructors
		////////////////////////////////////////////////
	}
}
