namespace IDRSNET
{
	/// <summary>
	/// Summary description for CombinationFlags.
	/// </summary>
	public class CombinationFlags
	{
		/// <summary>Logical AND</summary>
		public const int And = 0x00000001;
		/// <summary>Logical OR</summary>
		public const int Or = 0x00000002;
		/// <summary>Logical XOR</summary>
		public const int Xor = 0x00000004;
		/// <summary>
		/// Single-bit values, so each operation has its own bit.
		/// </summary>
		public CombinationFlags()
		{			
		}
	}
}
