using System;
using System.Collections;
using System.Runtime.CompilerServices;
using IDRS;

namespace IDRSNET
{
	/// <summary>
	/// Collection of document cell objects
	/// </summary>
	public class CellCollection : CollectionBase
	{
		/// <summary>
		/// Create document cell collection object.
		/// Not supported. This object can only be accessed through
		/// the 'CellCollection'-array of the 'DocRow',
		/// if the 'DocumentOutputType'-property contains 'INSPECTOR_DOCUMENT_OUTPUT_TYPE_CELLS'.
		/// </summary>
		internal unsafe CellCollection(IDRS_DOC_CELL* pArray, int iItemCount)
		{
			// A zero or negative count yields an empty collection without reading the pointer.
			if(0 < iItemCount)
			{
				// Keeps native order; the pointer advances one cell structure per pass.
				for(uint iElement = (uint) iItemCount; 0 < iElement; --iElement)
					Add(new DocCell(pArray++));
			}
		}

		/// <summary>
		/// Create an empty document cell collection.
		/// Primarily used for internal objects.
		/// </summary>
		public CellCollection() : base()
		{
		}

		/// <summary>
		/// Document cell items
		/// </summary>
		[IndexerName("Items")]
		public DocCell this[int index]
		{
			// The cast throws if a non-cell object was stored through the untyped IList view.
			get { return((DocCell) base.List[index]); }
			set { base.List[index] = value; }
		}
		
		/// <summary>
		/// Add a new document cell collection object to the collection.
		/// </summary>
		/// <param name="value">Document cell collection object</param>
		/// <returns>Index number of the new document cell collection object</returns>
		public int Add(DocCell value)
		{
			// Returns the zero-based index of the added cell.
			return(base.List.Add(value));
		}

		/// <summary>
		/// Search the collection for a given
		/// document cell collection object.
		/// </summary>
		/// <param name="value">Document cell collection object</param>
		/// <returns>Index number of the document cell collection object</returns>
		public int IndexOf(DocCell value)
		{
			// Matches by Equals, reference identity unless overridden.
			return(base.List.IndexOf(value));
		}

		/// <summary>
		/// Insert a document cell collection object into the collection
		/// </summary>
		/// <param name="index">Index number for inserting the preceding document cell collection object</param>
		/// <param name="value">Document cell collection object to be inserted</param>
		public void Insert(int index, DocCell value)
		{
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove a document cell collection object from the collection
		/// </summary>
		/// <param name="value">Document cell collection object to be removed</param>
		public void Remove(DocCell value)
		{
			// Removes the first match only; an absent cell is ignored.
			base.List.Remove(value);
		}

		/// <summary>
		/// Test for collection membership.
		/// </summary>
		/// <param name="value">Document cell collection object to be tested</param>
		/// <returns>'true' if the object is mem of the collection, 'false' otherwise</returns>
		public bool Contains(DocCell value)
		{
			return(base.List.Contains(value));
		}
	}
}
