/*
 * Integer codes for the modules, where 2 and 5 are skipped, so these codes cannot index a dense
 * array.
 */
namespace IDRSNET
{
	/// <summary>
	/// Summary description for ModuleTypes.
	/// </summary>
	public class ModuleTypes
	{
		public const int DRS				= 0;
		public const int BarCode			= 1;
		public const int Preprocessing	= 3;
		public const int Formatting		= 4;
		public const int ImageCompression	= 6;
		public const int RAMDrive			= 7;
		public const int Leadtools			= 8;

		public ModuleTypes()
		{
		}

	}

}
