using System;

namespace IDRSNET
{
	/// <summary>
	/// Carries a source file, a line and a numeric code. The Message text is the same for every
	/// instance, so handlers must branch on IDRSErrorCode rather than on the message.
	/// </summary>
	public class IDRSException : Exception
	{
		/// <summary>
		/// This is static and shared by all instances. It is passed to the base constructor, so it
		/// is fixed before any per-instance field is set.
		/// </summary>
		private static string m_strMessage = "An exception has occured in the IDRS.NET API.";
		private string m_strSrcFile;
		private int m_iSrcLine;
		private int m_iCode;

		public IDRSException(string sSrcFile, int iSrcLine, int iCode) : base(m_strMessage)
		{
			// String.Copy returns a distinct string instance with the same text. A null sSrcFile
			// makes it throw ArgumentNullException, so this exception cannot be built without a
			// file name.
			m_strSrcFile	= String.Copy( sSrcFile );
			m_iSrcLine		= iSrcLine;
			m_iCode			= iCode;
		}
		/// <summary>
		/// Source file and line are stored exactly as the thrower passed them. Nothing here checks
		/// that they name a real file or line.
		/// </summary>
		public string IDRSSourceFile
		{
			get
			{
				return m_strSrcFile;
			}
		}
		public int IDRSSourceLine
		{
			get
			{
				return m_iSrcLine;
			}
		}
		/// <summary>
		/// This is the raw code from the constructor and is not validated. It may lie inside one of
		/// the ranges in IDRSErrorCodes rather than equal a named constant, so compare with the
		/// range bounds as well as the constants.
		/// </summary>
		public int IDRSErrorCode
		{
			get
			{
				return m_iCode;
			}
		}
	}
	/// <summary> 
	/// <para>
	/// <strong>IDRSErrorCodes</strong> contains the error codes that can be returned by a method from the IDRS API.
	/// </para>
	/// <para>
	/// <strong>Note:</strong> For more information about each error code and what type of error it indicates, 
	/// please see the topic Error Codes and "Troubleshooting" in the chapter "Fixing Common Integration Problems" 
	/// in the documentation supplied with the product. 
	/// </para>
	/// </summary> 
	public class IDRSErrorCodes
	{
		// Generic error codes
		/*!< The corresponding method has been processed without error. */ 
		public const int Success									= 0;
		/*!< An error has occurred in the IDRSProject, please have a look to the logfile or set IDRSCORE_PRINT_ERROR define to 1 (_DEBUG only) to get precisions. */
		public const int Failure									= 1;
		/*!< An error occured in the memory allocation in the DRS Kernel. */
		public const int MemoryAllocation							= 2;
		/*!< This method is not yet implemented. */
		public const int TodoMethod									= 3;
		/*!< An error occured while calling an external dll*/
		public const int DllMissing									= 4;
		/*!< This method is not yet implemented for Unix implementation. */
		public const int ToDoMethodLinux							= 5;
		/*!< This method is not yet implemented for Mac implementation. */
		public const int ToDoMethodMacintosh						= 6;
		/*!< This method is not yet implemented for Win32 implementation. */
		public const int ToDoMethodWin32							= 7;
		/*!< The version of the operating system is not compatible. */
		public const int OSVersion									= 8;

		// File IO error codes
		/*!< Unable to set the file pointer. */
		public const int FileSeek									= 1001;
		/*!< Unable to open the input file, please check if the file exists and if it is not read-only. */
		public const int FileOpen									= 1002;
		/*!< The file is corrupted or in an invalid format. */
		public const int FileFormat									= 1003;
		/*!< Unable to read the input file, please check that the file is not corrupted */
		public const int ReadFailure								= 1004;
		/*!< Unable to write to the input file, please check if the file is correctly opened and if it is not read-only. */
		public const int WriteFailure								= 1005;

		// Method/call error codes
		/*!< Invalid arguments, please have a look at the method parameter rules and restrictions. */
		public const int InvalidArguments							= 1101;
		/*!< The method called cannot be called. */
		public const int InvalidCall								= 1102;
		/*!<An invalid index was passed as a parameter in a method*/
		public const int InvalidIndex								= 1103;
		/*!<An invalid resolution was passed as a parameter in a method*/
		public const int InvalidResolution							= 1104;

		// IDRSCore-specific error codes
		/*!< DRS Standard recognition engines have been successfully loaded. */
		public const int DRSIsReady									= 1201;
		/*!< DRS Standard recognition engines have not been loaded, please call <see cref="IDRS.IDRSCore.Init"/> before. */
		public const int DRSNotReady								= 1202;
		/*!< The valid DRS solution key is not found. Please contact your Reseller. */
		public const int DRSInvalidKey								= 1203;
		/*!< The character recognition engine environment has failed to load, check that .mlc file is correctly installed in the IDRS directory. */
		public const int DRSLoadRecognitionEnv						= 1204;
		/*!< The character recognition engine decision has failed to load, check that .db file is correctly installed in the IDRS directory. */
		public const int DRSLoadDecisionEnv							= 1205;
		/*!< An error occurred during the character recognition process. */
		public const int DRSFailure									= 1206;
		/*!< DRS Asian recognition engines have not been loaded and are required for performing this function. */
		public const int DRSAsianNotReady							= 1207;
		/*!< DRS Hebrew recognition engines have not been loaded and are required for performing this function. */
		public const int DRSHebrewNotReady							= 1208;
		/*!< DRS ICR recognition engines have not been loaded and are required for performing this function. */
		public const int DRSICRNotReady								= 1209;
		/*!< DRS Banking fonts recognition engines have not been loaded and are required for performing this function. */
		public const int DRSBankingFontsNotReady					= 1210;
		/*!< DRS Arabic recognition engines have not been loaded and are required for performing this function. */
		public const int DRSArabicNotReady							= 1211;
		/*!< DRS 1.1 recognition engines have not been loaded and are required for performing this function. */
		public const int DRSDRS11NotReady							= 1212;

		// IDRSBarcode-specific error codes
		/*!< Barcode recognition engines have been successfully loaded. */
		public const int BarCodeIsReady								= 1301;
		/*!< Barcode recognition engines have not been loaded, please call <see cref="IDRS.IDRSBarCode.Init"/> before. */
		public const int BarCodeNotReady							= 1302;
		/*!< The valid Barcode solution key is not found. Please contact your Reseller. */
		public const int BarCodeInvalidKey							= 1303;
		/*!< PDF417 recognition engine has not been loaded and are required for performing this function. */
		public const int BarCodePDF417NotReady						= 1304;
		/*!< QRCODE recognition engine has not been loaded and are required for performing this function. */
		public const int BarCodeQRCODENotReady						= 1305;
		/*!< An error occurred while scanning the image for Barcodes. */
		public const int BarCodeFailure								= 1306;

		// IDRSPreprocessing-specific error codes
		/*!< Preprocessing module has been successfully loaded. */
		public const int PreproIsReady								= 1401;
		/*!< Preprocessing module has not been loaded, please call <see cref="IDRS.IDRSPreprocessing.Init"/> before. */
		public const int PreproNotReady								= 1402;
		/*!< The valid Preprocessing solution key is not found. Please contact your Reseller. */
		public const int PreproInvalidKey							= 1403;
		/*!< The Advanced Preprocessing resource is not ready. Please call <see cref="IDRS.IDRSPreprocessing.InitAdvancedPreprocessing"/> prior to this call. */
		public const int PreproAdvancedPreproNotReady				= 1404;
		/*!< The Advanced Preprocessing is not licensed, please contact your Reseller. */
		public const int PreproAdvancedPreproInvalidKey				= 1405;
		/*!< An error occurred in Preprocessing module. */
		public const int PreproFailure								= 1406;
		/*!< An error occurred during Despeckling using Advanced Preprocessing DLL. */
		public const int PreproDespeckleFailure						= 1407;

		
		// IDRSFormatting-specific error codes
		/*!< Formatting module has been successfully loaded. */
		public const int FormattingIsReady							= 1501;
		/*!< Formatting module has not been loaded, please call <see cref="IDRS.IDRSFormatting.Init"/> before. */
		public const int FormattingNotReady							= 1502;
		/*!< An error occurred in Formatting module. */
		public const int FormattingFailure							= 1503;
		/*!< The valid Formatting solution key is not found. Please contact your Reseller. */
		public const int FormattingInvalidKey						= 1504;

		// IDRSImageCompression-specific error codes
		/*!< Image Compression module has been successfully loaded. */
		public const int ImageCompressionIsReady					= 1601;
		/*!< Image Compression module has not been loaded, please call <see cref="IDRS.IDRSImageCompression.Init"/> before. */
		public const int ImageCompressionNotReady					= 1602;
		/*!< An error occurred in Image Compression module. */
		public const int ImageCompressionFailure					= 1603;
		/*!< The valid Image Compression solution key is not found. Please contact your Reseller. */
		public const int ImageCompressionInvalidKey					= 1604;
		/*!< An error occured during the rencognition of the compressed PDF files */
		public const int ImageCompressionFailureRenc				= 1605;

		// IDRSLeadtools-specific error codes
		/*!< Leadtools module has been successfully loaded */
		public const int LeadtoolsIsReady							= 1701;
		/*!< Leadtools module has not been loaded, please call <see cref="IDRS.IDRSLeadtools.Init"/> before */
		public const int LeadtoolsNotReady							= 1702;
		/*!< An error occured in Leadtools module */
		public const int LeadtoolsFailure							= 1703;

		// IDRSJ2K-specific error codes
		public const int J2KMinerror								= 1800;
		/// <summary>
		/// The bounds are inclusive: any code from 1800 up to 1999 belongs to the J2K group. That
		/// group is defined only as a range, with no individual constants. Test with J2KMinerror
		/// &lt;= code &amp;&amp; code &lt;= J2KMaxError.
		/// </summary>
		public const int J2KMaxError								= 1999;

		// Format Kernel-specific error codes
		public const int FormatKernelMinError						= 2000;
		/// <summary>
		/// Format kernel codes use the inclusive range 2000 to 5000. It starts right after
		/// J2KMaxError, so the two ranges touch without overlapping. Every named constant above
		/// lies below 1800.
		/// </summary>
		public const int FormatKernelMaxError						= 5000;
	}
}
