/*
 * Declares the COM-visible PDF converter contract and the PDFPermissions flags, each with a fixed
 * GUID. ConvertFileToPDFWithOptions carries a PDFOptions object, a locale name and the original
 * file name; the simpler overload takes only a PDF/A-1b switch. A PdfPermissions value for
 * encryption is built from the PDFPermissions flags.
 */
using System;
using System.Runtime.InteropServices;
using CyviRelAPI;

namespace CyviRel.PDFConverter
{
  [Guid( "41F6449F-6669-5875-9D48-0AEADFA8D21F" )]
  [ComVisible( true )]
  public interface IPDFConverter
  {
    bool ConvertFileToPDF(string srcFilePath, string destFilePath, bool pdfAOneB, bool bypassMaxSize, int timeoutInSeconds, Vault vaultOptional, ObjVer objverOptional, bool updateProperties);
    bool IsConversionToPDFSupported(string srcExtension);
    bool ConvertFileToPDFWithOptions(string srcFilePath, string destFilePath, PDFOptions pdfOptions, bool bypassMaxSize, int timeoutInSeconds, Vault vaultOptional, ObjVer objverOptional, bool updateProperties, string localeName, string originalFileName);
    PDFOptions GetDefaultPDFOptions();
    bool ConvertPdfPageToPng(string srcFilePath, string destFilePath, int pageNumber, int maxPageWidth, int maxPageHeight);
  }

  /// <summary>
  /// Each permission is one bit, so values combine with bitwise OR. Deny is zero and AllowAll sets
  /// all 32 bits; WordConverter's map has entries only for the eight single-bit values.
  /// </summary>
  [Guid( "C2AB9E5A-C75E-5EBE-A2DA-7E134931A8A9" ), ComVisible( true ) ]
  [Flags]
  public enum PDFPermissions : uint
  {
    Deny = 0x00,
    AssembleDocument = 0x01,
    ExtractContentWithDisabilities = 0x02,
    ExtractContent = 0x04,
    PrintDocument = 0x08,
    PrintHighQuality = 0x10,
    FillForm = 0x20,
    ModifyContent = 0x40,
    ModifyTextAnnotations = 0x80,
    AllowAll = 0xFFFFFFFF
  }
}
