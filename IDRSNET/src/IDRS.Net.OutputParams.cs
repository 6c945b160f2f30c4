using System;
using System.Collections;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace IDRSNET
{
	namespace DefaultParams
	{
		/// <summary>
		/// <para>
		/// <strong>Output</strong> class contains the default values when using static Output member variables.
		/// <note><strong>Note</strong> All the fields are read only (const)</note>
		/// </para>
		/// </summary>
		public class BarCode
		{
			/// <summary>
			/// The bool and CheckSomeMode defaults are static readonly, so they are read at run
			/// time. The const defaults are copied into each calling assembly at compile time, so
			/// changing a const value takes effect only after callers are rebuilt.
			/// </summary>
			public static readonly bool GlobalProcessing		= false;
			public static readonly byte CheckSomeMode			= BarCodeCheckSumModes.Disable;
			public const byte WorkDepth							= 60;
			public const int MinHeight							= 0;
			public const int MaxHeight							= 0;
			public const int MinLength							= 0;
			public const int MaxLength							= 1000000;
			public const byte Direction							= BarCodeDirections.Any;
			public static readonly bool PartialDetection		= false;
			public static readonly bool SlantedDetection		= false;
		};
	}

	/// <summary>
	/// <para>
	/// <strong>BCodeContext</strong> specifies the barcode context that is used in Barcode operations like <see cref="IDRSNET.IDRSBarCode.Scan"/> operation.
	/// Please note that this class implements the IDispose interface.
	/// </para>
	/// </summary>
	/// <seealso cref="IDRSNET.DefaultParams.BarCode"/>
	public partial class BCodeContext : IDisposable
	{
		/* FIELDS: */
		private unsafe IDRS.CBCodeContext* m_pBCodeContext	= null;
		private bool m_bIsDisposed;

		#region IDisposable Members

		/// <summary>
		/// Implements the IDisposable interface.
		/// </summary>
		public virtual void Dispose()
		{
			Dispose(true);
		} // Dispose
		#endregion

		/// <summary>
		/// Gets the pointer to this object.
		/// </summary>
		/// <returns>System.IntPtr</returns>
		internal unsafe IntPtr GetPtr()
		{
			// This runs before the pointer is read, so a disposed context raises instead of
			// handing out its native address.
			CheckDisposed(); // raises exception if disposed
			// The IntPtr is only an address and does not keep this context reachable. A caller
			// must hold a reference to the context for as long as it uses the pointer.
			return new IntPtr(m_pBCodeContext);
		} // GetPtr
	} // BCodeContext

	namespace DefaultParams
	{
		/// <summary>
		/// <para>
		/// <strong>Formatting</strong> class contains the default values when using static Formatting member variables.
		/// <note><strong>Note</strong> All the fields are read only (const)</note>
		/// </para>
		/// </summary>
		public class Formatting
		{
			/* FIELDS: */
			public const byte OutputFileFormat				= 23;
			public const int FormatOptions					= 4278270;
			public const byte ColorOptions					= 0;
			public const byte OutputImageJpegQuality		= 122							;
			public const int OutputImageResolution			= 0								;
			/// <summary>
			/// This uses the same const/readonly split as the barcode defaults: the bools are read
			/// at run time, and the numbers are compiled into callers.
			/// </summary>
			public static readonly bool PDFColumnBreak		= false							;
			public static readonly bool PDFEmbeddedFont		= false							;
			public const int OutputImageType				= 0;
			public static readonly bool PDFUseJ2K			= false							;
		}
	}

	/// <summary>
	/// Contains region used by some methods.
	/// </summary>
	public class IDRSRect
	{
		/* FIELDS: */
		public int Top		;
		public int Left		;
		public int Bottom	;
		public int Right	;

		/// <summary>
		/// Reads four consecutive 32-bit ints in the order Top, Left, Bottom, Right, so the native
		/// rectangle must use that order: the int at byte offset 4 is Left, not Top. The values are
		/// copied, so later native changes are not seen.
		/// </summary>
		internal unsafe IDRSRect(IDRS.IDRS_RECT* pUnmanaged)
		{
			Top		= *(int*)pUnmanaged;
			Left	= *((int*)pUnmanaged + 1);
			Bottom	= *((int*)pUnmanaged + 2);
			Right	= *((int*)pUnmanaged + 3);
		} // (IDRS_RECT* pUnmanaged)

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="iTop">Specifies the top location (in pixels), related to the whole page.</param>
		/// <param name="iLeft">Specifies the left location (in pixels), related to the whole page.</param>
		/// <param name="iBottom">Specifies the bottom location (in pixels), related to the whole page.</param>
		/// <param name="iRight">Specifies the right location (in pixels), related to the whole page.</param>
		public IDRSRect(int iTop, int iLeft, int iBottom, int iRight)
		{
			Top		= iTop	;
			Left	= iLeft	;
			Bottom	= iBottom;
			Right	= iRight;
		} // (int iTop, int iLeft, int iBottom, int iRight)
	} // IDRSRect

	/// <summary>
	/// Contains the <see cref="IDRSRect"/> used by some methods
	/// </summary>
	public class IDRSRectCollection : CollectionBase
	{
		/// <summary>
		/// Names the indexer Items instead of the default Item, which is the name that languages
		/// without C# indexer syntax see.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public IDRSRect this[int index]
		{
			get
			{
				// CollectionBase also accepts any object through its IList interface. This cast
				// therefore throws InvalidCastException if something other than an IDRSRect was
				// added that way.
				return (IDRSRect)List[index];
			}
			set
			{
				List[index] = value;
			}
		} // Item
		
		public IDRSRectCollection()
			: base()
		{
		} // ()

		/// <summary>
		/// Copies iItemCount structs from the native array into new IDRSRect objects. A count of
		/// zero or less yields an empty collection, and pArray is then never read. The copies do
		/// not track the native memory afterwards.
		/// </summary>
		internal unsafe IDRSRectCollection(IDRS.IDRS_RECT* pArray, int iItemCount)
		{
			if(0 < iItemCount)
			{
				IDRS.IDRS_RECT* pElt				= pArray;
				// The uint cast happens only after the positive check, so it cannot wrap. The loop
				// counts down while pElt advances one native struct per pass.
				for(uint iIndex=(uint)iItemCount; 0 < iIndex; --iIndex, pElt++)
				{
					Add(new IDRSRect(pElt));
				} // for
			} // if
		} // (IDRS_RECT* pArray, int iItemCount)

		/// <summary>
		/// Add an other <see cref="IDRSRect"/> in the Collection.
		/// </summary>
		/// <param name="value">
		///	<para>
		///	<strong>Type</strong> <see cref="IDRSRect"/>
		///	</para>
		///	<para>
		///	The <see cref="IDRSRect"/> to add.
		///	</para>
		/// </param>
		/// <returns>
		/// <para>
		/// <strong>Type</strong> integer
		/// </para>
		/// <para>
		/// Index of the added element.
		/// </para>
		/// </returns>
		public int Add(IDRSRect value)
		{
			return List.Add(value);
		} // Add

		/// <summary>
		/// Returns the index of a specific IDRSRect.
		/// </summary>
		/// <param name="value">
		///	<para>
		///	<strong>Type</strong> <see cref="IDRSRect"/>
		///	</para>
		///	<para>
		///	The <see cref="IDRSRect"/> to find in the Collection.
		///	</para>
		/// </param>
		/// <returns>
		/// <para>
		/// <strong>Type</strong> integer
		/// </para>
		/// <para>
		/// Index of the index element, or -1 if the item was not found.
		/// </para>
		/// </returns>
		public int IndexOf(IDRSRect value)
		{
			// IDRSRect does not override Equals, so IndexOf, Remove and Contains all match by
			// reference. A new IDRSRect with the same four coordinates is not found.
			return List.IndexOf(value);
		} // IndexOf

		/// <summary>
		/// Insert an IDRSRect in the Collection.
		/// </summary>
		/// <param name="index">The index where the IDRSRect is inserted.</param>
		/// <param name="value">
		///	<para>
		///	<strong>Type</strong> <see cref="IDRSRect"/>
		///	</para>
		///	<para>
		///	The <see cref="IDRSRect"/> to insert.
		///	</para>
		/// </param>
		public void Insert(int index, IDRSRect value)
		{
			List.Insert(index, value);
		} // Insert

		/// <summary>
		/// Remove an IDRSRect in the Collection.
		/// </summary>
		/// <param name="value">
		///	<para>
		///	<strong>Type</strong> <see cref="IDRSRect"/>
		///	</para>
		///	<para>
		///	The <see cref="IDRSRect"/> to remove.
		///	</para>
		/// </param>
		public void Remove(IDRSRect value)
		{
			List.Remove(value);
		} // Remove

		/// <summary>
		/// Whether an <see cref="IDRSRect"/> is a member of this Collection.
		/// </summary>
		/// <param name="value">
		///	<para>
		///	<strong>Type</strong> <see cref="IDRSRect"/>
		///	</para>
		///	<para>
		///	The <see cref="IDRSRect"/> to test for membership.
		///	</para>
		/// </param>
		/// <returns>
		///	<para>
		///	<strong>Type</strong> boolean
		///	</para>
		///	<para>
		///	<strong>true</strong> if the collection contains the value, <strong>false</strong> otherwise.
		///	</para>
		/// </returns>
		[return:MarshalAs(UnmanagedType.U1)]
		public bool Contains(IDRSRect value)
		{
			// If value is not found in the List, Contains returns False (otherwise True).
			return List.Contains(value);
		} // Collection Items
	} // IDRSRectCollection

	/// <summary>
	/// Contains region used by some methods
	/// </summary>
	public class IDRSVector
	{
		/* FIELDS: */
		public int X0	;
		public int X1	;
		public int Y	;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="iX0">Specifies the X0 position (in pixels), related to the whole page.</param>
		/// <param name="iX1">Specifies the X1 position (in pixels), related to the whole page.</param>
		/// <param name="iY">Specifies the Y position (in pixels), related to the whole page.</param>
		public IDRSVector(int iX0, int iX1, int iY)
		{
			X0	= iX0	;
			X1	= iX1	;
			Y	= iY	;
		} // (int iX0, int iX1, int iY)
	} // IDRSVector

	/// <summary>
	/// Contains the <see cref="IDRSVector"/> used by some methods
	/// </summary>
	public class IDRSVectorCollection : CollectionBase
	{
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public IDRSVector this[int index]
		{
			get
			{
				return (IDRSVector)List[index];
			}
			set
			{
				List[index] = value;
			}
		} // Item
		
		public int Add(IDRSVector value)
		{
			return List.Add(value);
		} // Add

		public int IndexOf(IDRSVector value)
		{
			// if value is not found, it returns -1
			return List.IndexOf(value);
		} // IndexOf

		public void Insert(int index, IDRSVector value)
		{
			List.Insert(index, value);
		} // Insert

		public void Remove(IDRSVector value)
		{
			List.Remove(value);
		} // Remove

		/// <summary>
		/// U1 marshals the result through interop as a one-byte boolean rather than the default
		/// four-byte one.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public bool Contains(IDRSVector value)
		{
			// If value is not found in the List, Contains returns False (otherwise True).
			return List.Contains(value);
		} // Collection Items
	} // IDRSVectorCollection

	/// <summary>
	/// Contains region used by some methods
	/// </summary>
	public class IDRSPoint
	{
		/* FIELDS: */
		public int X;
		public int Y;

		internal unsafe IDRSPoint(IDRS.IDRS_POINT* pVal)
		{
			X = *(int*)pVal;
			// Y is the int at byte offset 4, right after X, so the native point must use that
			// layout.
			Y = *(int*)((byte*)pVal + 4);
		} // (IDRS_POINT* pVal)

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="iX">Specifies the X location (in pixels), related to the upper left the whole page.</param>
		/// <param name="iY">Specifies the Y location (in pixels), related to the upper left of the whole page.</param>
		public IDRSPoint(int iX, int iY)
		{
			X = iX;
			Y = iY;
		} // ()
	} // IDRSPoint

	/// <summary>
	/// Contains the <see cref="IDRSPoint"/> used by some methods
	/// </summary>
	public class IDRSPointCollection : CollectionBase
	{
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public IDRSPoint this[int index]
		{
			get
			{
				return (IDRSPoint)List[index];
			}
			set
			{
				List[index] = value;
			}
		} // Item
		
		public IDRSPointCollection()
			: base()
		{
		} // ()

		/// <summary>
		/// Same copying rule as IDRSRectCollection: a count of zero or less gives an empty
		/// collection, and the points are copied out of native memory.
		/// </summary>
		internal unsafe IDRSPointCollection(IDRS.IDRS_POINT* pArray, int iItemCount)
		{
			if(0 < iItemCount)
			{
				IDRS.IDRS_POINT* pElt			= pArray;
				for(uint iIndex=(uint)iItemCount; 0 < iIndex; --iIndex, pElt++)
				{
					Add(new IDRSPoint(pElt));
				} // for
			} // if
		} // (IDRS_POINT* pArray, int iItemCount)

		public int Add(IDRSPoint value)
		{
			return List.Add(value);
		} // Add

		public int IndexOf(IDRSPoint value)
		{
			// if value is not found, it returns -1
			return List.IndexOf(value);
		} // IndexOf

		public void Insert(int index, IDRSPoint value)
		{
			List.Insert(index, value);
		} // Insert

		public void Remove(IDRSPoint value)
		{
			List.Remove(value);
		} // Remove

		[return:MarshalAs(UnmanagedType.U1)]
		public bool Contains(IDRSPoint value)
		{
			// If value is not found in the List, Contains returns False (otherwise True).
			return List.Contains(value);
		} // Collection Items
	} // IDRSPointCollection

	/// <summary>
	/// Contains RGB components used by some methods
	/// </summary>
	public class IDRSColor
	{
		/* FIELDS: */
		public byte Blue ;
		public byte Green;
		public byte Red  ;

		/// <summary>
		/// The native colour stores blue, green and red at byte offsets 0, 1 and 2, the reverse of
		/// the public constructor's argument order.
		/// </summary>
		internal unsafe IDRSColor(IDRS.IDRS_COLOR* pUnmanaged)
		{
			Blue	= *(byte*)pUnmanaged;
			Green	= *((byte*)pUnmanaged + 1);
			Red		= *((byte*)pUnmanaged + 2);
		} // (IDRS_COLOR* pUnmanaged)

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ucRed">Specifies the red component of the RGB color.</param>
		/// <param name="ucGreen">Specifies the green component of the RGB color.</param>
		/// <param name="ucBlue">Specifies the blue component of the RGB color.</param>
		public IDRSColor(byte ucRed, byte ucGreen, byte ucBlue)
		{
			Blue	= ucBlue;
			Green	= ucGreen;
			Red		= ucRed;
		} // ()
	} // IDRSColor
	/// <summary>
	/// Specify advanced barcode recognition parameter for the <see cref="IDRSNET.IDRSBarCode.Scan"/> operation.
	/// </summary>
	public class BarcodeAdvancedParameters
	{
		/* FIELDS: */
		public byte ChecksumMode;
		public int MinLength;
		public int MaxLength;
		public byte DetectionDirections;
		public bool DetectPartialBarcodes;

		/// <summary>
		/// Constructor.
		/// </summary>
		public BarcodeAdvancedParameters(byte ucChecksumMode, int iMinLength, int iMaxLength, byte ucDetectionDirections, [MarshalAs(UnmanagedType.U1)] bool bDetectPartialBarcodes)
		{
			ChecksumMode			= ucChecksumMode;
			MinLength				= iMinLength;
			MaxLength				= iMaxLength;
			DetectionDirections		= ucDetectionDirections;
			DetectPartialBarcodes	= bDetectPartialBarcodes;
		} // ()
	}

	/// <summary>
	/// <para>
	/// <strong>ArabicFonts</strong> The returned recognition result is the most reliable font in this list. If the returned font of current scan is different from the previous scan, the recognition engine must be created again.
	/// </para>
	/// </summary>
	/// <seealso cref="ArabicMultiFontRecognitionEnv"/>
	public class ArabicFonts
	{
		public const int Times				= 0x00;
		public const int Naskh				= 0x01;
		public const int Kofi				= 0x02;
		public const int TradArabic			= 0x03;
		public const int ArabicTr			= 0x04;
		public const int MsSerif			= 0x05;
		public const int Tahoma				= 0x06;
		public const int Courrier			= 0x07;
		public const int TphArabic			= 0x08;
		public const int AlArabya			= 0x09;
		public const int AlMohanad			= 0x0a;
		/// <summary>
		/// Equals the number of standard ids above: 0x00 through 0x0a is eleven fonts, so 0x0b is
		/// also the first id past them.
		/// </summary>
		public const int StdFontCount		= 0x0b;
		public const int UserFontCount		= 0x04;
	} // ArabicFonts
	/// <summary>
	/// Create an instance of the Arabic Multi font Recognition Environment to be recognized together. 
	/// <para>
	/// This is an environment for multi-fonts recognition.
	/// The max number of fonts is 16, including 11 internal fonts and 5 user´s fonts.
	/// The internal fonts and the user´s fonts are distinguished in ID and the file path.
	/// The internal fonts are saved in .mlc files in the same directory as the multi-fonts recognition environment is saved, the user fonts are saved in the user specified directory.
	/// When the environment is saved, only the paths of the user fonts are saved.
	/// </para>
	/// </summary>
	/// <seealso cref="ArabicFonts"/>
	public class ArabicMultiFontRecognitionEnv
	{
		public ArabicMultiFontRecognitionEnv()
		{
		} // ()
	} // ArabicMultiFontRecognitionEnv

	/// <summary>
	/// Contains the list of Int32 (signed) used by some methods
	/// </summary>
	public class Int32Collection : CollectionBase
	{
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public int this[int index]
		{
			set
			{
				List[index] = value;
			}
		} // Item
		
		public Int32Collection()
			: base()
		{
		} // ()

		/// <summary>
		/// Each unsigned value is reinterpreted as signed in the default unchecked context, so
		/// 0xFFFFFFFF becomes -1. A count of zero or less adds nothing.
		/// </summary>
		internal unsafe Int32Collection(uint* uiArray, int iItemCount)
			: base()
		{
			for (int iIndex = 0; iIndex < iItemCount; ++iIndex)
			{
				Add((int)*(uiArray + iIndex));
			} // for
		} // ()

		/// <summary>
		/// Adds an Integer value to the Int32 collection.
		/// </summary>
		/// <param name="value">
		///	<para>
		///	<strong>Type</strong> integer
		///	</para>
		///	<para>
		///	The integer element to add.
		///	</para>
		/// </param>
		/// <returns>
		///	<para>
		///	<strong>Type</strong> integer
		///	</para>
		///	<para>
		///	The index of the added item.
		///	</para>
		/// </returns>
		public int Add(int value)
		{
			return List.Add(value);
		} // Add

		/// <summary>
		/// Finds the index of an Int32 entry in the Int32 collection.
		/// </summary>
		/// <param name="value">
		///	<para>
		///	<strong>Type</strong> integer
		///	</para>
		///	<para>
		///	The integer value for which to find.
		///	</para>
		/// </param>
		/// <returns>
		///	<para>
		///	<strong>Type</strong> integer
		///	</para>
		///	<para>
		///	The index of the element.
		///	</para>
		/// </returns>
		public int IndexOf(int value)
		{
			return List.IndexOf(value);
		} // IndexOf

		/// <summary>
		/// Inserts an Int32 entry in a specified position of the Int32 collection.
		/// </summary>
		/// <param name="index">
		///	<para>
		///	<strong>Type</strong> integer
		///	</para>
		///	<para>
		///	The position in which the integer value is to be inserted.
		///	</para>
		/// </param>
		/// <param name="value">
		///	<para>
		///	<strong>Type</strong> integer
		///	</para>
		///	<para>
		///	The integer value to insert.
		///	</para>
		/// </param>
		public void Insert(int index, int value)
		{
			List.Insert(index, value);
		} // Insert

		public void Remove(int value)
		{
			List.Remove(value);
		} // Remove

		[return:MarshalAs(UnmanagedType.U1)]
		public bool Contains(int value)
		{
			// If value is not found in the List, Contains returns False (otherwise True).
			return List.Contains(value);
		} // Collection Items

		internal uint[] ToUInt32Array()
		{
			uint[] arrRet = new uint[Count];
			arrRet.Initialize();
			for (int iIndex = 0; iIndex < Count; ++iIndex)
			{
				// Unboxes to int first, because unboxing a boxed int straight to uint throws
				// InvalidCastException. The cast to uint then reverses the constructor's
				// conversion, so -1 becomes 4294967295.
				arrRet[iIndex] = (uint)(int)List[iIndex];
			} // for

			return arrRet;		
		} // ToUInt32Array
	} // Int32Collection

	namespace DefaultParams
	{
		/// <summary>
		/// <para>
		/// <strong>OCR</strong> class contains the default values when using static OCR member variables.
		/// <note><strong>Note</strong> All the fields are read only (const)</note>
		/// </para>
		/// </summary>
		public class OCR
		{
			public const byte TextType			= TextTypes.Normal;
			public const byte TextDirection		= TextDirections.Unknown;
			public const byte HandprintedTextType
												= HandprintedTextTypes.Contiguous;
			/// <summary>
			/// Neither const nor readonly, so it is null until assigned at run time. An assignment
			/// changes it for every reader in the process.
			/// </summary>
			public static string RecongnitionEnv;
			public static string ICRRecognitionEnv;
			public const byte TextSpacing		= TextSpacings.Unknown;
			public const int CharactersPerInch	= 0;
			public const int FinePitch			= 0;
			public const int BoxMaxHeight		= 0;
			public const int LineMaxHeight		= 0;
			public static readonly bool GRFilter= false;
			public const int RawSegMode			= 0;
			public const int WorkDepth			= 100;
			public const byte ArabicReliability	= 50;

		} //OCR
	}

}
