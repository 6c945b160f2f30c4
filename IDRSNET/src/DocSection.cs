/*
 * Wraps one native document section as a bounding rectangle plus column and zone collections built
 * from the native arrays and their counts. A null pointer, like the public constructor, gives a
 * zero rectangle and empty collections, so no getter returns null.
 */
namespace IDRSNET
{
	/// <summary>
	/// Summary description for DocSection.
	/// </summary>
	public class DocSection
	{
		private IDRSRect _rcCoordinates = null;
		private DocColumnCollection _colColumns = null;
		private DocZoneCollection _colZones = null;

		internal unsafe DocSection
		(
				IDRS.IDRS_DOC_SECTION* pUnmanaged
		)
		{
			if(pUnmanaged!=null){
				// The section pointer is read as a rectangle, so the section's leading fields must
				// match IDRS_RECT's layout.
				IDRS.IDRS_RECT*	pTemp = (IDRS.IDRS_RECT*)pUnmanaged;
				_rcCoordinates = new IDRSRect(pTemp);
				_colColumns = new DocColumnCollection(pUnmanaged->pColumns, pUnmanaged->iColumnNb);
				_colZones = new DocZoneCollection(pUnmanaged->pZones, pUnmanaged->iZoneNb);
			}else{
				Initilize();
			}
		}
		public DocSection()
		{
			Initilize();
		}
		////////////////////////////////////////////////
		///	Public methods
		public IDRSRect Coordinates {
			get { return _rcCoordinates; }
		}
		public DocColumnCollection Columns {
			get { return _colColumns; }
		}
		public DocZoneCollection Zones {
			get { return _colZones; }
		}
		///	Public methods
		////////////////////////////////////////////////

		private void Initilize()
		{
			_rcCoordinates = new IDRSRect(0, 0, 0, 0);
			_colColumns = new DocColumnCollection();
			_colZones = new DocZoneCollection();
		}
	}
}
