namespace IDRSNET
{
	/// <summary>
	/// Summary description for MeaningElementTypes.
	/// </summary>
	public class MeaningElementTypes
	{
		/// <summary>
		/// Values returned by MeaningType to tell the derived element kinds apart.
		/// </summary>
		public const byte Text				= 0;				//Text Chunk
		public const byte FormatInfo		= 1;				//FormatInfo property indicating special text formatting
		public const byte BarCode			= 2;				//BarCode chunk
		public const byte Cell				= 3;				//Cell Chunk

		public MeaningElementTypes()
		{
		}

	}

}
