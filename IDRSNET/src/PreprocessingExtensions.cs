namespace IDRSNET
{
	/// <summary>
	/// Summary description for PreprocessingExtensions.
	/// </summary>
	public class PreprocessingExtensions
	{
		/// <summary>
		/// Indexes into the preprocessing extension arrays.
		/// </summary>
		public const int AdvancedPreprocessing = 0;
		public const int AvailableExtensionsCount = 1;

		public PreprocessingExtensions()
		{
		}

	}
}
