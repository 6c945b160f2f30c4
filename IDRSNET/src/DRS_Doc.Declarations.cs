using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace IDRSNET
{
	#region IDRSHAlign class
	/// <summary>
	/// <para>
	/// <strong>IDRSHAlign</strong> contains the constants for all types of horizontal alignments.
	/// </para>
	/// </summary>
	public class HAlignTypes
	{
		/// <summary>
		/// Values start at 1, so a zero-initialised align field matches none of these constants.
		/// </summary>
		public const byte	Left	= 1;	//!< The alignment type is left alignment
		public const byte	Right	= 2;	//!< The alignment type is right alignment
		public const byte	Justify	= 3;	//!< The alignment type is justification around both left and right margins
		public const byte	Center	= 4;	//!< The alignment type is center alignment
		public const byte	Character
											= 5;	//!< The alignment type is character alignment
	} // HAlignTypes
	#endregion

	#region IDRSVAlign class
	/// <summary>
	/// <para>
	/// <strong>IDRSVAlign</strong> contains the constants for all types of vertical alignments.
	/// </para>
	/// </summary>
	public class VAlignTypes
	{
		public const byte	Top			= 1;	//!< Vertical align type top
		public const byte	Middle		= 2;	//!< Vertical align type middle alignment
		public const byte	Bottom		= 3;	//!< Vertical align type bottom alignment
		public const byte	Baseline	= 4;	//!< Vertical align type baseline alignment
	} // VAlignTypes
	#endregion

	#region IDRSTabLeader class
	/// <summary>
	/// <para>
	/// <strong>IDRSTabLeader</strong> contains the constants for all types of graphical tabulation leader.
	/// </para>
	/// </summary>
	public class TabLeaderTypes
	{
		public const byte	None		= 0;	//!< DOCUMENT_TAB_LEADER_NONE
		public const byte	Dotted		= 1;	//!< DOCUMENT_TAB_LEADER_DOTTED
		public const byte	Hyphen		= 2;	//!< DOCUMENT_TAB_LEADER_HYPHEN
		public const byte	Underscore	= 3;	//!< DOCUMENT_TAB_LEADER_UNDERSCORE
	} // TabLeaderTypes
	#endregion

	#region IDRSHyperlink class
	/// <summary>
	/// <para>
	/// <strong>IDRSHyperlink</strong> contains the constants for all types of hyperlink state.
	/// </para>
	/// </summary>
	public class HyperlinkStates
	{
		public const byte	None		= 0;	//!< DRS_LO_HS_NONE
		public const byte	Email		= 1;	//!< DRS_LO_HS_EMAIL
		public const byte	Url			= 2;	//!< DRS_LO_HS_URL
	} // HyperlinkStates
	#endregion

	#region IDRSParagraphTypes class
	/// <summary>
	/// <para>
	/// <strong>IDRSParagraphTypes</strong> contains the constants for all paragraph types matching the zone types.
	/// </para>
	/// </summary>
	public class ParagraphTypes
	{
		public const int	Normal	= 0;	//!< DRS_LO_PT_BODY
		public const int	Title	= 1;	//!< DRS_LO_PT_DOC_TITLE
		public const int	List	= 2;	//!< DRS_LO_PT_BULLET_LIST
	} // ParagraphTypes
	#endregion

	#region IDRSGeometricalShape class
	/// <summary>
	/// <para>
	/// <strong>IDRSGeometricalShape</strong> contains the constants for all types of geometrical shapes.
	/// </para>
	/// </summary>
	public class GeometricalShapeTypes
	{
		public const byte	Horizontal	= 1;	//!< SHAPE_TYPE_LINE_HORZ
		public const byte	Vertical	= 2;	//!< SHAPE_TYPE_LINE_VERT
	} // GeometricalShapeTypes
	#endregion

	#region IDRSFontFamily class
	/// <summary>
	/// <para>
	/// <strong>IDRSFontFamily</strong> contains the constants for all types of font families.
	/// </para>
	/// </summary>
	public class TypefaceFamilyTypes
	{
		public const byte	Unknown		= 0;	//!< DRS_RECO_FAMILY_UNKNOWN
		public const byte	Sansserif	= 1;	//!< DRS_RECO_FAMILY_SANSSERIF
		public const byte	Serif		= 2;	//!< DRS_RECO_FAMILY_SERIF
		public const byte	Monotype	= 3;	//!< DRS_RECO_FAMILY_MONOTYPE
	} // TypefaceFamilyTypes
	#endregion

	#region IDRSFormattingInfo class
	/// <summary>
	/// <para>
	/// <strong>IDRSFormattingInfo</strong> contains the constants for all types of formatting information values.
	/// </para>
	/// </summary>
	public class FmtNfoTypes
	{
		public const int	ZoneNewCoordinates
												= 1;	//!< DRS_LO_FNV_ZONE_NEWCOORDINATES
		public const int	ZoneTextDistance		= 2;	//!< DRS_LO_FNV_ZONE_TXT_DIST
		public const int	LineStart				= 3;	//!< DRS_LO_FNV_LINE_START
		public const int	LineYOrigin				= 4;	//!< DRS_LO_FNV_LINE_YORIGIN
		public const int	WordStart				= 5;	//!< DRS_LO_FNV_WORD_START
		public const int	WordNumberOfParaTabs	= 6;	//!< DRS_LO_FNV_WORD_NTAB
		public const int	WordFirstParaTab		= 7;	//!< DRS_LO_FNV_WORD_FTAB
		public const int	BlobYOrigin				= 8;	//!< DRS_LO_FNV_BLOB_YORIGIN
		public const int	BlobForegroundColor		= 9;	//!< DRS_LO_FNV_BLOB_FORE
		public const int	BlobBackgroundColor		= 10;	//!< DRS_LO_FNV_BLOB_BACK
		public const int	BlobNextBlobsFont		= 11;	//!< DRS_LO_FNV_BLOB_CONTINUEFONT
		public const int	HyperlinkState			= 12;	//!< DRS_LO_FNV_HYPERLINK
		public const int	FlowingParaStart		= 13;	//!< DRS_LO_FNV_FPARA_START
		public const int	FlowingParaStyle		= 14;	//!< DRS_LO_FNV_FPARA_STYLE
		public const int	FlowingParaType			= 15;	//!< DRS_LO_FNV_FPARA_TYPE
		public const int	ParagraphStart			= 16;	//!< DRS_LO_FNV_PARA_START
		public const int	ParagraphStyle			= 17;	//!< DRS_LO_FNV_PARA_STYLE
		public const int	ParagraphType			= 18;	//!< DRS_LO_FNV_PARA_TYPE
		public const int	FlowingParaListID		= 19;	//!< DRS_LO_FNV_FPARA_LIST_ID
		public const int	ParagraphListID			= 20;	//!< DRS_LO_FNV_PARA_LIST_ID
	} // FmtNfoTypes
	#endregion

	#region IDRSFmtNfoMultiValueTypes class
	/// <summary>
	/// <para>
	/// <strong>IDRSFmtNfoMultiValueTypes</strong> contains the constants for all types of multivalues.
	/// </para>
	/// </summary>
	public class ValueTypes
	{
		public const byte	Integer		= 1;	//!< DRS_LO_NFO_ITEM_INT
		public const byte	Rect		= 2;	//!< DRS_LO_NFO_ITEM_RECT
	} // ValueTypes
	#endregion

	#region IDRSDocParagraphTabulation class
	/// <summary>
	/// <para>
	/// <strong>IDRSDocParagraphTabulation</strong> structure defines a tabulation position in a paragraph.
	/// </para>
	/// <para>
	/// This structure is returned by a collection corresponding to a paragraph type. Changing this
	/// collection after calling <see cref="IDRS.IDRSDoc.GetParagraphStyle"/> has no effect on the 
	/// formatting.
	/// </para>
	/// </summary>
	public class DocParagraphTabulation
	{
		/* FIELDS */
		private int		_iStopValue			;	//!< Tabulation position relative to the left of the paragraph.
		private int		_iReserved			;	//!< Reserved
		private byte	_ucAlign			;	//!< Tabulation alignment option (refer to <see cref="HAlignTypes"/>).
		private byte	_ucTabLeader		;	//!< Tabulation leader type (refer to <see cref="TabLeaderTypes"/>).

		/// <summary>
		/// Native layout: stop value at byte 0, a reserved int at 4, align at 8 and tab leader at
		/// 9. A null pointer takes the same defaults as the parameterless constructor.
		/// </summary>
		internal unsafe DocParagraphTabulation(IDRS.IDRS_DOC_PARAGRAPH_TABULATION* pUnmanaged)
		{
			if(pUnmanaged != null)
			{
				_iStopValue		= *((int*)pUnmanaged);
				_iReserved		= *((int*)pUnmanaged + 1);
				_ucAlign		= *((byte*)pUnmanaged + 8);
				_ucTabLeader	= *((byte*)pUnmanaged + 9);
			} // if
			else
			{
				Initilize	( );
			} // else
		} // (IDRS_DOC_PARAGRAPH_TABULATION* pUnmanaged)

		/// <summary>
		/// Constructor.
		/// </summary>
		public DocParagraphTabulation()
		{
			Initilize	( );
		} // ()

		/// <summary>
		/// Getters only: the values are fixed once copied, so changing the native tabulation
		/// afterwards does not reach this object.
		/// </summary>
		public int	StopValue
		{
			get
			{
				return _iStopValue;
			}
		}

		public byte	AlignType
		{
			get
			{
				return _ucAlign;
			}
		}

		public byte	TabLeader
		{
			get
			{
				return _ucTabLeader;
			}
		}

		/// <summary>
		/// TabLeaderTypes.None is 0, matching the other zero defaults. An align of 0 matches no
		/// HAlignTypes constant.
		/// </summary>
		private void Initilize	( )
		{
			_iReserved		= 0							;
			_iStopValue		= 0							;
			_ucTabLeader	= TabLeaderTypes.None		;
			_ucAlign		= 0							;
		} // Initilize
	} // DocParagraphTabulation
	#endregion

	#region IDRSDocParagraphTabulationCollection class
	/// <summary>
	/// <para>
	/// <strong>IDRSDocParagraphTabulationCollection</strong>.
	/// </para>
	/// </summary>
	public class DocParagraphTabulationCollection : CollectionBase
	{
		/// <summary>
		/// Returns the <see cref="DocParagraphTabulation"/> at the specified index inside the collection
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public DocParagraphTabulation this[int index]
		{
			get
			{
				return (DocParagraphTabulation)List[index];
			}
			set
			{
				List[index] = value;
			}
		} // Item

		public DocParagraphTabulationCollection()
			: base()
		{
		} // ()

		/// <summary>
		/// pElt++ advances by the size of the native struct, not by the ten bytes read, so any
		/// padding in the struct is stepped over. A count of zero or less gives an empty collection
		/// without reading pArray.
		/// </summary>
		internal unsafe DocParagraphTabulationCollection(IDRS.IDRS_DOC_PARAGRAPH_TABULATION* pArray, int iItemCount)
		{
			if(0 < iItemCount)
			{
				IDRS.IDRS_DOC_PARAGRAPH_TABULATION* pElt	= pArray;
				for(uint iIndex=(uint)iItemCount; 0 < iIndex; --iIndex, pElt++)
				{
					Add(new DocParagraphTabulation(pElt));
				} // for
			} // if
		} // (IDRS_DOC_PARAGRAPH_TABULATION* pArray, int iItemCount)

		/// <summary>
		/// Add an other <see cref="DocParagraphTabulation"/> in the Collection.
		/// </summary>
		public int Add(DocParagraphTabulation value)
		{
			return List.Add(value);
		} // Add

		/// <summary>
		/// Returns the index of a specific DocParagraphTabulation
		/// </summary>
		public int IndexOf(DocParagraphTabulation value)
		{
			// if the value is not found, it returns -1
			return List.IndexOf(value);
		} // IndexOf

		/// <summary>
		/// Insert an DocParagraphTabulation
		/// </summary>
		public void Insert(int index, DocParagraphTabulation value)
		{
			List.Insert(index, value);
		} // Insert

		/// <summary>
		/// Remove an DocParagraphTabulation in the Collection
		/// </summary>
		public void Remove(DocParagraphTabulation value)
		{
			List.Remove(value);
		} // Remove

		/// <summary>
		/// <para>
		/// Whether a <see cref="DocParagraphTabulation"/> is a member of this Collection.
		/// </para>
		/// <para>
		///	<strong>Returns a boolean</strong>.
		/// true if the collection contains the value, false otherwise.
		/// </para>
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public bool Contains(DocParagraphTabulation value)
		{
			// If value is not found in the List, Contains returns False (otherwise True).
			return List.Contains(value);
		} // Collection Items
	} // DocParagraphTabulationCollection
	#endregion

	#region IDRSDocGeometricalShape class
	/// <summary>
	/// <para>
	/// <strong>IDRSDocGeometricalShape</strong>.
	/// </para>
	/// </summary>
	public class DocGeometricalShape
	{
		// FIELDS
		private IDRSRect		_rcCoordinates		;	//!< Coordinates of the bounding box of the geometrical shape relative to the page origin and expressed without reference to the orientation of the page
		private double			_dSkewAngle			;	//!< Skew angle of the geometrical shape (unused for this version)
		private int				_iWidth				;	//!< Width of the geometrical shape
		private int				_iHeight			;	//!< Height of the geometrical shape
		private IDRSPoint		_ptCenter	;	//!< Center coordinates of the geometrical shape relative to the page origin and expressed without reference to the orientation of the page
		private byte			_ucGeometricalShapeType	;	//!< Geometrical shape type (refer to <see cref="GeometricalShapeTypes"/>)
		private IDRSColor		_clrShape		;	//!< RGB color of the geometrical shape

		/// <summary>
		/// Native layout in bytes: rectangle ints at 0 to 15 (Top, Left, Bottom, Right), skew as a
		/// double at 16, height at 24, width at 28, centre X and Y at 32 and 36, shape type at 40,
		/// and colour at 41 to 43 with blue first.
		/// </summary>
		internal unsafe DocGeometricalShape(IDRS.IDRS_DOC_GEOMETRICAL_SHAPE* pUnmanaged)
		{
			if(pUnmanaged != null)
			{
				_rcCoordinates		= new IDRSRect( *((int*)pUnmanaged),
															*((int*)pUnmanaged + 1),
															*((int*)pUnmanaged + 2),
															*((int*)pUnmanaged + 3));
				_dSkewAngle			= *((double*)((byte*)pUnmanaged + 16))	;
				// Height comes before width in the native struct, the reverse of the field
				// declarations here. Keep the offsets, not the declaration order.
				_iHeight			= *((int*)pUnmanaged + 6)				;
				_iWidth				= *((int*)pUnmanaged + 7)				;
				_ptCenter	= new IDRSPoint(*((int*)pUnmanaged + 8),
														*((int*)pUnmanaged + 9))	;
				_ucGeometricalShapeType
									= *((byte*)pUnmanaged + 40)		;
				// Bytes 43, 42 and 41 are red, green and blue, passed in that order because
				// IDRSColor takes red first. A shape stored as blue 10, green 20, red 30 gives Red
				// = 30.
				_clrShape	= new IDRSColor(	*((byte*)pUnmanaged + 43),
														*((byte*)pUnmanaged + 42),
														*((byte*)pUnmanaged + 41))	;
			} // if
			else
			{
				Initilize	( );
			} // else
		} // (IDRS_DOC_GEOMETRICAL_SHAPE* pUnmanaged)

		/// <summary>
		/// Constructor.
		/// </summary>
		public DocGeometricalShape()
		{
			Initilize	( );
		} // ()

		/// <summary>
		/// Returns the stored IDRSRect itself. Its fields are public and writable, so a caller's
		/// edit changes this shape, and Center and Color behave the same way.
		/// </summary>
		public IDRSRect Coordinates
		{
			get
			{
				return _rcCoordinates;
			}
		}

		public double SkewAngle
		{
			get
			{
				return _dSkewAngle;
			}
		}

		public int Height
		{
			get
			{
				return _iHeight;
			}
		}

		public int Width
		{
			get
			{
				return _iWidth;
			}
		}

		public IDRSPoint Center
		{
			get
			{
				return _ptCenter;
			}
		}

		public byte ShapeType
		{
			get
			{
				return _ucGeometricalShapeType;
			}
		}

		public IDRSColor Color
		{
			get
			{
				return _clrShape;
			}
		}

		/// <summary>
		/// Creates new rectangle, point and colour objects, so no two shapes share them. A shape
		/// type of 0 matches no GeometricalShapeTypes constant.
		/// </summary>
		private void Initilize	( )
		{
			_rcCoordinates		= new IDRSRect(0, 0, 0, 0)				;
			_dSkewAngle			= 0.0									;
			_iWidth				= 0										;
			_iHeight			= 0										;
			_ptCenter			= new IDRSPoint(0, 0)					;
			_ucGeometricalShapeType
								= 0										;
			_clrShape			= new IDRSColor(0, 0, 0)				;
		} // Initilize
	} // DocGeometricalShape
	#endregion

	#region IDRSDocGeometricalShapeCollection class
	/// <summary>
	/// <para>
	/// <strong>IDRSDocGeometricalShapeCollection</strong>.
	/// </para>
	/// </summary>
	public class DocGeometricalShapeCollection : CollectionBase
	{
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public DocGeometricalShape this[int index]
		{
			get
			{
				return (DocGeometricalShape)List[index];
			}
			set
			{
				List[index] = value;
			}
		} // Item
		
		public DocGeometricalShapeCollection()
			: base()
		{
		} // ()

		/// <summary>
		/// Copies each native shape. A count of zero or less gives an empty collection.
		/// </summary>
		internal unsafe DocGeometricalShapeCollection(IDRS.IDRS_DOC_GEOMETRICAL_SHAPE* pArray, int iItemCount)
		{
			if(0 < iItemCount)
			{
				IDRS.IDRS_DOC_GEOMETRICAL_SHAPE* pElt	= pArray;
				for(uint iIndex=(uint)iItemCount; 0 < iIndex; --iIndex, pElt++)
				{
					Add(new DocGeometricalShape(pElt));
				} // for
			} // if
		} // (IDRS_DOC_GEOMETRICAL_SHAPE* pArray, int iItemCount)

		public int Add(DocGeometricalShape value)
		{
			return List.Add(value);
		} // Add

		public int IndexOf(DocGeometricalShape value)
		{
			// if the value is not found, it returns -1
			return List.IndexOf(value);
		} // IndexOf

		public void Insert(int index, DocGeometricalShape value)
		{
			List.Insert(index, value);
		} // Insert

		public void Remove(DocGeometricalShape value)
		{
			List.Remove(value);
		} // Remove

		/// <summary>
		/// <para>
		/// <strong>Returns a boolean</strong>.
		/// true if the collection contains the value, false otherwise.
		/// </para>
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public bool Contains(DocGeometricalShape value)
		{
			// If value is not found in the List, Contains returns False (otherwise True).
			return List.Contains(value);
		} // Collection Items
	} // DocGeometricalShapeCollection
	#endregion

	#region IDRSDocFont class
	/// <summary>
	/// <para>
	/// <strong>IDRSDocFont</strong>.
	/// </para>
	/// </summary>
	public partial class DocFont
	{
		// Fields
		private int		_iSize;				//!< Character height in pixels
		/// <summary>
		/// For example, characters 30 pixels wide and 40 pixels high give a stretch of 75.
		/// </summary>
		private int		_iStretch;			//!< Ratio in integer percent of the character width to the character height
		private string	_sFamilyName;		//!< Typeface family name
		private string	_sFontName;			//!< Typeface name
		private int		_iAttributes;		//!< Text style attributes combined with bitwise OR
		private byte	_ucFamilyType;		//!< Refer to <see cref="TypefaceFamilyTypes"/>

		/// <summary>
		/// Native layout: size at byte 0, stretch at 4, family name text at 8, font name text at
		/// 58, attributes at 108 and family type at 112. PtrToStringAnsi reads up to the first zero
		/// byte, so each name must end within its 50-byte slot or the read runs into the next
		/// field.
		/// </summary>
		internal unsafe DocFont(IDRS.IDRS_DOC_FONT* pUnmanaged)
		{
			if(pUnmanaged != null)
			{
				_iSize			= *((int*)pUnmanaged)					;
				_iStretch		= *((int*)pUnmanaged + 1)				;
				_sFamilyName	= Marshal.PtrToStringAnsi(new IntPtr((byte*)pUnmanaged + 8))	;
				_sFontName		= Marshal.PtrToStringAnsi(new IntPtr((byte*)pUnmanaged + 58))	;
				_iAttributes	= *((int*)((byte*)pUnmanaged + 108))	;
				_ucFamilyType	= *((byte*)pUnmanaged + 112)			;
			} // if
			else
			{
				Initilize();
			} // else
		} // (IDRS_DOC_FONT* pUnmanaged)

		/// <summary>
		/// Constructor.
		/// </summary>
		public DocFont()
		{
			Initilize	( );
		} // ()

		public int Size
		{
			get
			{
				return _iSize;
			}
		} // Size

		public int Stretch
		{
			get
			{
				return _iStretch;
			}
		} // Stretch

		public string FamilyName
		{
			get
			{
				return _sFamilyName;
			}
		} // FamilyName

		public string FontName
		{
			get
			{
				return _sFontName;
			}
		} // FontName

		public int Attributes
		{
			get
			{
				return _iAttributes;
			}
		} // Attributes

		public byte FamilyType
		{
			get
			{
				return _ucFamilyType;
			}
		} // FamilyType
	} // DocFont
	#endregion

	#region IDRSDocFontCollection class
	/// <summary>
	/// <para>
	/// <strong>IDRSDocFontCollection</strong>.
	/// </para>
	/// </summary>
	public class DocFontCollection : CollectionBase
	{
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public DocFont this[int index]
		{
			get
			{
				return (DocFont)List[index];
			}
			set
			{
				List[index] = value;
			}
		} // Item
		
		public DocFontCollection()
			: base()
		{
		} // ()

		/// <summary>
		/// Copies each native font, including both name strings. A count of zero or less gives an
		/// empty collection.
		/// </summary>
		internal unsafe DocFontCollection(IDRS.IDRS_DOC_FONT* pArray, int iItemCount)
		{
			if(0 < iItemCount)
			{
				IDRS.IDRS_DOC_FONT* pElt	= pArray;
				for(uint iIndex=(uint)iItemCount; 0 < iIndex; --iIndex, pElt++)
				{
					Add(new DocFont(pElt));
				} // for
			} // if
		} // (IDRS_DOC_FONT* pArray, int iItemCount)

		public int Add(DocFont value)
		{
			return List.Add(value);
		} // Add

		public int IndexOf(DocFont value)
		{
			// if the value is not found, it returns -1
			return List.IndexOf(value);
		} // IndexOf

		public void Insert(int index, DocFont value)
		{
			List.Insert(index, value);
		} // Insert

		public void Remove(DocFont value)
		{
			List.Remove(value);
		} // Remove

		[return:MarshalAs(UnmanagedType.U1)]
		public bool Contains(DocFont value)
		{
			// If value is not found in the List, Contains returns False (otherwise True).
			return List.Contains(value);
		} // Collection Items
	} // DocFontCollection
	#endregion

	#region IDRSDocParagraphStyle class
	/// <summary>
	/// <para>
	/// <strong>IDRSDocParagraphStyle</strong>
	/// </para>
	/// <para>
	/// Structure of the paragraph style definition. This structure is used by <see cref="IDRS.IDRSDoc.SetParagraphStyle"/> to define the paragraph styles and it is
	/// returned by <see cref="IDRS.IDRSDoc.GetParagraphStyle"/>.
	/// </para>
	/// </summary>
	public class DocParagraphStyle
	{
		/* FIELDS: */
		private byte					_ucAlign				;	//!< Paragraph align option on the page (refer to <see cref="HAlignTypes"/>).
		private int						_iTopMargin				;	//!< Top margin of the document zone in pixels.
		private int						_iLeftMargin			;	//!< Left margin of the document zone in pixels.
		private int						_iRightMargin			;	//!< Right margin of the document zone in pixels.
		private int						_iBottomMargin			;	//!< Bottom margin of the document zone in pixels.
		private int						_iLineHeight			;	//!< Height of the paragraph lines in pixels.
		private DocFont					_pFont					;	//!< Pointer to a <see cref="DocFont"/> object.
		private DocFont					_pFontDropCap			;	//!< Pointer to a <see cref="DocFont"/> object.
		private IDRSColor				_clrForeground			;	//!< Character foreground color.
		private IDRSColor				_clrBackground			;	//!< Character background color.
		private int						_iFirstLineIndent		;	//!< Indentation of the first line of the paragraph relative to the left margin in pixels.
		private DocParagraphTabulationCollection	
										_colParagraphTabulations;	//!< Paragraph tabulation definitions. This member must contain the valid number of <see cref="DocParagraphTabulation"/> objects.

		/// <summary>
		/// Native layout: align byte at 0; top, left, right and bottom margins at 4, 8, 12 and 16;
		/// line height at 20; font and drop-cap font pointers at 24 and 28; foreground colour at 32
		/// to 34 and background at 35 to 37; first-line indent at 40; tabulation array pointer at
		/// 44 and its count at 48. The pointers sit four bytes apart, so this layout matches 32-bit
		/// pointers.
		/// </summary>
		internal unsafe DocParagraphStyle(IDRS.IDRS_DOC_PARAGRAPH_STYLE* pUnmanaged)
		{
			if(pUnmanaged != null)
			{
				_ucAlign		= *(byte*)pUnmanaged						;
				_iTopMargin		= *((int*)((byte*)pUnmanaged + 4))			;
				_iLeftMargin	= *((int*)((byte*)pUnmanaged + 8))			;
				_iRightMargin	= *((int*)((byte*)pUnmanaged + 12))			;
				_iBottomMargin	= *((int*)((byte*)pUnmanaged + 16))			;
				_iLineHeight	= *((int*)((byte*)pUnmanaged + 20))			;
				// The struct holds a pointer to the font, not the font itself. A null pointer
				// takes DocFont's null branch instead of being dereferenced.
				_pFont			= new DocFont(*((IDRS.IDRS_DOC_FONT**)((byte*)pUnmanaged + 24)))	;
				_pFontDropCap	= new DocFont(*((IDRS.IDRS_DOC_FONT**)((byte*)pUnmanaged + 28)))	;
				// Each colour is three bytes with blue first, so the bytes are passed highest
				// offset first to match IDRSColor's red, green, blue order.
				_clrForeground	= new IDRSColor(*((byte*)pUnmanaged + 34),
												*((byte*)pUnmanaged + 33),
												*((byte*)pUnmanaged + 32))		;
				_clrBackground	= new IDRSColor(*((byte*)pUnmanaged + 37),
												*((byte*)pUnmanaged + 36),
												*((byte*)pUnmanaged + 35))		;
				_iFirstLineIndent
								= *((int*)((byte*)pUnmanaged + 40))			;
				// The tabulations are copied, so editing ParagraphTabulations later has no effect
				// on the native style. A count of zero or less gives an empty collection.
				_colParagraphTabulations
								= new DocParagraphTabulationCollection(
											*((IDRS.IDRS_DOC_PARAGRAPH_TABULATION**)((byte*)pUnmanaged + 44)),
											*((int*)((byte*)pUnmanaged + 48)))				;
			} // if
			else
			{
				Initilize	( );
			} // else
		} // (IDRS_DOC_PARAGRAPH_STYLE* pUnmanaged)

		/// <summary>
		/// Constructor.
		/// </summary>
		public DocParagraphStyle()
		{
			Initilize	( );
		} // ()

		public byte	Align
		{
			get
			{
				return _ucAlign;
			}
		} // Align

		public int TopMargin
		{
			get
			{
				return _iTopMargin;
			}
		} // TopMargin

		public int LeftMargin
		{
			get
			{
				return _iLeftMargin;
			}
		} // LeftMargin

		public int RightMargin
		{
			get
			{
				return _iRightMargin;
			}
		} // RightMargin

		public int BottomMargin
		{
			get
			{
				return _iBottomMargin;
			}
		} // BottomMargin

		public int DocLineHeight
		{
			get
			{
				return _iLineHeight;
			}
		} // DocLineHeight

		/// <summary>
		/// Returns the stored DocFont, not a copy. FontDropCap and the colour getters also return
		/// their stored objects.
		/// </summary>
		public DocFont Font
		{
			get
			{
				return _pFont;
			}
		} // Font

		public DocFont FontDropCap
		{
			get
			{
				return _pFontDropCap;
			}
		} // FontDropCap

		public IDRSColor ForegroundColor
		{
			get
			{
				return _clrForeground;
			}
		} // ForegroundColor

		public IDRSColor BackgroundColor
		{
			get
			{
				return _clrBackground;
			}
		} // BackgroundColor

		public int FirstDocLineIndent
		{
			get
			{
				return _iFirstLineIndent;
			}
		} // FirstDocLineIndent

		public DocParagraphTabulationCollection ParagraphTabulations
		{
			get
			{
				return _colParagraphTabulations;
			}
		} // ParagraphTabulations

		/// <summary>
		/// Each instance gets fresh font, colour and collection objects, so two default styles
		/// never share them.
		/// </summary>
		private void Initilize	( )
		{
			_ucAlign				= 0					;
			_iFirstLineIndent		= 0					;
			_iLineHeight			= 0					;
			_iBottomMargin			= 0					;
			_iRightMargin			= 0					;
			_iLeftMargin			= 0					;
			_iTopMargin				= 0					;
			_pFont					= new DocFont()		;
			_pFontDropCap			= new DocFont()		;
			_clrForeground			= new IDRSColor(0, 0, 0);
			_clrBackground			= new IDRSColor(0, 0, 0);
			_colParagraphTabulations= new DocParagraphTabulationCollection();
		} // Initilize
	} // DocParagraphStyle
	#endregion

} // IDRSNET
