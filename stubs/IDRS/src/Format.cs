// Stands in for the native IDRS OCR engine: its output formats' parameter classes, which
// IDRSNET only holds through pointers. No engine code is here.
namespace IDRS.FORMAT
{
	public struct CFormat2 { }
	public struct COutputParameters { }
	public struct CWordProcessorOutputParameters { }
	public struct CCSVOutputParameters { }
	public struct CHTMLOutputParameters { }
	public struct COpenDocumentTextOutputParameters { }
	public struct CPDFOutputParameters { }
	public struct CRTFOutputParameters { }
	public struct CSpreadsheetMLOutputParameters { }
	public struct CTextOutputParameters { }
	public struct CWordMLOutputParameters { }
	public struct CXPSOutputParameters { }
}

namespace IDRS.FORMAT.PDF
{
	public struct CEncryptionParameters { }
	public struct CIHQCParameters { }
	public struct CImageCompressionParameters { }
}

namespace IDRS.FORMAT.XPS
{
	public struct CIHQCParameters { }
	public struct CImageCompressionParameters { }
}
