/*
 * Each attribute is its own single bit, so attributes are combined with bitwise OR and tested with
 * AND. For example, Bold | Italic is 0x6.
 */
namespace IDRSNET
{
	/// <summary>
	/// Summary description for TextAttributeMasks.
	/// </summary>
	public class TextAttributeMasks
	{
		public const int Underlined		= 0x00000001;		
		public const int Bold				= 0x00000002;			
		public const int Italic			= 0x00000004;					
		public const int FixedFont			= 0x00000008;			
		public const int DropCapital		= 0x00000010;					
		public const int Superscript		= 0x00000020;				
		public const int Subscript			= 0x00000040;				
		public const int StartUnderlined	= 0x00000080;			
		public const int EndUnderlined		= 0x00000100;			

		public TextAttributeMasks()
		{
		}
	}

}
