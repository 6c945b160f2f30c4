// Stands in for the native IDRS OCR engine: its C++ classes, which IDRSNET only holds
// through pointers and hands to the engine's entry points (Module.cs). No engine code is here.
namespace IDRS
{
	public struct CPage { }
	public struct CImage { }
	public struct CZone { }
	public struct COCRContext { }
	public struct CImgPart { }
	public struct CICRContext { }
	public struct CZoneMeaning { }
	public struct CMeaningElt { }
	public struct CMeaningEltTxt { }
	public struct CMeaningEltFmtNfo { }
	public struct CMeaningEltBCode { }
	public struct CMeaningEltCell { }
	public struct CImgProcessor { }
	public struct CBCodeContext { }
	public struct CReader { }
	public struct CGrid { }
	public struct CStopwatch { }
	public struct CDoc { }
	public struct CUnicodeString { }
	public struct CObjPtr { }
	public struct BARCODE_ADVANCED_PARAMETERS { }
}

// Namespaces of the engine that IDRSNET imports without taking anything from them; a
// namespace exists in an assembly only through a type, hence one placeholder in each.
namespace IDRS.DOC { internal struct Namespace { } }
namespace IDRS.FRM { internal struct Namespace { } }
namespace IDRS.IMA { internal struct Namespace { } }
namespace IDRS.LAY { internal struct Namespace { } }
namespace IDRS.LNG { internal struct Namespace { } }
namespace IDRS.OCR { internal struct Namespace { } }
namespace IDRS.PAG { internal struct Namespace { } }
namespace IDRS.PRT { internal struct Namespace { } }
namespace IDRS.TIM { internal struct Namespace { } }
namespace IDRS.TYP { internal struct Namespace { } }
