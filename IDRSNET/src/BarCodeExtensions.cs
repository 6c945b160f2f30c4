namespace IDRSNET
{
	/// <summary>
	/// Summary description for BarCodeExtensions.
	/// </summary>
	public class BarCodeExtensions
	{
		/// <summary>
		/// Indexes into the bar code extension arrays.
		/// </summary>
		public const int PDF417 = 0;
		public const int QRCODE = 1;
		public const int AvailableExtensionsCount = 2;

		public BarCodeExtensions()
		{
		}

	}
}
