using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for DocZone.
	/// </summary>
	public class DocZone
	{
		/// <summary>
		/// Holds one of the ZoneTypes byte values.
		/// </summary>
		private byte										_ucZoneType;						//see ZoneTypes definition
		private byte										_ucTextDirection;					//see TextDirectionTypes definition
		private DocFlowingParagraphCollection	_colFlowingParagraphs;
		private CellCollection							_colCells;
		private DocLineCollection				_colLines;
		private DocColumn								_pColumn;
		private IDRSPointCollection					_colPoints;							//polygonal points
		private IDRSRect									_rcCoordinates;						//bounding rectangle of the zone
		private int											_iReadingOrderIndex;				//Index of a zone in reading order

		////////////////////////////////////////////////
		///	Constructors
		/// <summary>
		/// Creates a DocZone wrapper from an IDRS object.
		/// </summary>
		/// <param name="pUnmanaged"></param> input IDRS document zone reference
		internal unsafe DocZone
		(
			IDRS.IDRS_DOC_ZONE* pUnmanaged // in
		)
		{
			// A null zone pointer yields an empty zone instead of a dereference.
			if(pUnmanaged!=null){
				_ucZoneType = pUnmanaged->bZoneType;
				_ucTextDirection = pUnmanaged->bTextDirection;
				// Each child collection is built from its own pointer and count pair, so a zero
				// count leaves that collection empty.
				_colFlowingParagraphs = new DocFlowingParagraphCollection(pUnmanaged->pFlowingParagraphs, pUnmanaged->iFlowingParagraphNb);
				_colCells = new CellCollection(pUnmanaged->pCells, pUnmanaged->iCellNb);
				_colLines = new DocLineCollection(pUnmanaged->pLines, pUnmanaged->iLineNb);
				// The zone carries its own copy of its column, built from the zone's column
				// pointer.
				_pColumn = new DocColumn(pUnmanaged->pColumn);
				_colPoints = new IDRSPointCollection(pUnmanaged->pPoints, pUnmanaged->iPointNb);
				// The rectangle is read from the address of the embedded structure, not from a
				// separate pointer.
				_rcCoordinates = new IDRSRect(&pUnmanaged->rcCoordinates);
				_iReadingOrderIndex = pUnmanaged->iReadingOrderIndex;
			}else{		
				// Leaves every collection non-null so readers of a null-built zone need no null
				// checks.
				Initilize();
			}
		}

		/// <summary>
		/// Creates an empty DocZone for a new DocZoneCollection object.
		/// </summary>
		public DocZone()
		{
			Initilize();
		}

		///	Constructors
		////////////////////////////////////////////////

		////////////////////////////////////////////////
		///	Public methods
		public byte ZoneType {
			get {return _ucZoneType;}
		}
		public byte TextDirection {
			get {return _ucTextDirection;}
		}
		public DocFlowingParagraphCollection FlowingParagraphs {
			get {return _colFlowingParagraphs;}
		}
		public CellCollection Cells {
			get {return _colCells;}
		}
		public DocLineCollection Lines {
			get {return _colLines;}
		}
		public DocColumn Column {
			get { return _pColumn; }
		}
		public IDRSPointCollection Points {
			get {return _colPoints;}
		}
		public IDRSRect Coordinates {
			get {return _rcCoordinates;}
		}
		public int ReadingOrderIndex {
			get {return _iReadingOrderIndex;}
		}
		///	Public methods
		////////////////////////////////////////////////
		
		////////////////////////////////////////////////
		///	Private methods
		private void Initilize()
		{
			// Zero here matches ZoneTypes.Text, so an empty zone reads as a text zone.
			_ucZoneType = 0;
			_ucTextDirection = 0;
			_colFlowingParagraphs = new DocFlowingParagraphCollection();
			_colCells = new CellCollection();
			_colLines = new DocLineCollection();
			_pColumn = new DocColumn();
			_colPoints = new IDRSPointCollection();
			// An all-zero rectangle stands for an empty zone with no area.
			_rcCoordinates = new IDRSRect(0,0,0,0);
			_iReadingOrderIndex = 0;
		}
		///	Private methods
		////////////////////////////////////////////////
	}
}
