/*
 * Integer indices 0 through 5 name the DRS extensions, and AvailableExtensionsCount, 6, is one
 * past the last index.
 */
namespace IDRSNET
{
	/// <summary>
	/// Summary description for Extensions.
	/// </summary>
	public class DRSExtensions
	{
		public const int Asian					= 0;
		public const int	Hebrew				= 1;
		public const int BankingFonts			= 2;
		public const int ICR					= 3;
		public const int Arabic				= 4;
		public const int DRS11					= 5;
		public const int AvailableExtensionsCount = 6;	

		public DRSExtensions()
		{
		}

	}

}
