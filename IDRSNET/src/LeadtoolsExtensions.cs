namespace IDRSNET
{
	/// <summary>
	/// Summary description for LeadtoolsExtensions.
	/// </summary>
	public class LeadtoolsExtensions
	{
		/// <summary>
		/// Indexes into the Leadtools extension arrays.
		/// </summary>
		public const int JPEG2000 = 0;
		public const int AvailableExtensionsCount = 1;

		public LeadtoolsExtensions()
		{
		}

	}

}
