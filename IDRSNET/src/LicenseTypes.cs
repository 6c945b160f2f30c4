namespace IDRSNET
{
	/// <summary>
	/// Summary description for LicenseTypes.
	/// </summary>
	public class LicenseTypes
	{
		/// <summary>
		/// Numbering starts at 1, so zero is not a valid licence type.
		/// </summary>
		public const int Trial = 1;
		public const int CustomSoftware = 2;
		public const int FullHardwareWibu = 3;
		public const int Software = 4;
		public LicenseTypes()
		{
		}

	}

}
