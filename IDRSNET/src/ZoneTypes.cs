namespace IDRSNET
{
	/// <summary>
	/// Summary description for ZoneTypes.
	/// </summary>
	public class ZoneTypes
	{
		/// <summary>
		/// Byte codes stored in DocZone.ZoneType; zero is also what an empty DocZone reports.
		/// </summary>
		public const byte Text			= 0;					//text zone
		public const byte Graphic		= 1;					//graphic zone
		public const byte Table				= 2;					//table zone
		public const byte BarCode		= 3;					//bar code zone
		public const byte HandPrinted	= 4;					//hand printed zone

		public ZoneTypes()
		{
		}
	}

}
