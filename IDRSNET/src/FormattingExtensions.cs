namespace IDRSNET
{
	/// <summary>
	/// Summary description for FormattingExtensions.
	/// </summary>
	public class FormattingExtensions
	{
		/// <summary>
		/// Indexes into the formatting extension arrays.
		/// </summary>
		public const int	IHQC					= 0;
		public const int AvailableExtensionsCount	= 1;

		public FormattingExtensions()
		{
		}

	}
}
