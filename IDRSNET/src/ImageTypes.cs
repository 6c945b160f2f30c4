namespace IDRSNET
{
	/// <summary>
	/// Summary description for ImageTypes.
	/// </summary>
	public class ImageTypes
	{
		/// <summary>
		/// Image colour depth codes passed to and from the engine.
		/// </summary>
		public const int Unknown = 0;
		public const int BlackAndWhite = 1;
		public const int Greyscale = 2;
		public const int Color = 3;

		public ImageTypes()
		{
		}

	}

}
