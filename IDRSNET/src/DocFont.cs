using System;

namespace IDRSNET
{
	public partial class DocFont
	{
		/// <summary>
		/// Zero sizes and empty names, so a default font reads safely.
		/// </summary>
		private void Initilize	( )
		{
			_iSize			= 0					;
			_iStretch		= 0					;
			_sFamilyName	= String.Empty		;
			_sFontName		= String.Empty		;
			_iAttributes	= 0					;
			_ucFamilyType	= TypefaceFamilyTypes.Unknown;
		} // Initilize
	} // DocFont
}
