/*
 * Default binarization settings, as compile-time constants plus one read-only static flag.
 */
namespace IDRSNET
{
	namespace DefaultParams
	{
		public class Binarization
		{
			/// <summary>
			/// Const values are copied into calling assemblies, so changing them requires
			/// recompiling those callers.
			/// </summary>
			public const byte Treshold			= 128;
			public static readonly bool SmoothColor		= false;
			public const byte Contrast			= 40;
			public const byte Brightness		= 0;
		};
	}
}
