using IDRS;
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
	/// <summary>
	/// Document cell items.
	/// Cannot be created externally.
	/// </summary>
	public class DocCellStyleCollection : CollectionBase
	{
		/// <summary>
		/// Create document cell collection object.
		/// Not supported. This object can only be accessed through
		/// the 'CellStyleCollection'-array of the 'DocObject',
		/// if the 'DocumentOutputType'-property contains 'INSPECTOR_DOCUMENT_OUTPUT_TYPE_CELL_STYLES'.
		/// </summary>
		internal unsafe DocCellStyleCollection(IDRS_DOC_CELL_STYLE* pArray, int iItemCount)
		{
			// A zero or negative count yields an empty collection without touching the pointer.
			if(0 < iItemCount)
			{
				// Items are added in native array order; the pointer steps one cell style
				// structure per pass.
				for(uint iElement = (uint)iItemCount; 0 < iElement; --iElement)
					Add(new DocCellStyle(pArray++));
			}
		}

		/// <summary>
		/// Create an empty document cell collection.
		/// Primarily used for internal objects.
		/// </summary>
		public DocCellStyleCollection() : base()
		{
		}

		/// <summary>
		/// Document cell styles. 
		/// </summary>
		[IndexerName("Items")]
		public DocCellStyle this[int index]
		{
			// The cast throws if a different type was stored through the untyped IList view.
			get { return((DocCellStyle) base.List[index]); }
			set { base.List[index] = value; }
		}
		
		/// <summary>
		/// Add a new document cell style collection object to the collection.
		/// </summary>
		/// <param name="value">Document cell style collection object</param>
		/// <returns>Index number of the new document cell style collection object</returns>
		public int Add(DocCellStyle value)
		{
			// Returns the zero-based index of the new item.
			return(base.List.Add(value));
		}

		/// <summary>
		/// Search the collection for a given
		/// document cell style collection object.
		/// </summary>
		/// <param name="value">Document cell style collection object</param>
		/// <returns>Index number of the document cell style collection object</returns>
		public int IndexOf(DocCellStyle value)
		{
			// Matches by Equals, which is reference identity unless the item type overrides it.
			return(base.List.IndexOf(value));
		}

		/// <summary>
		/// Insert a document cell style collection object into the collection
		/// </summary>
		/// <param name="index">Index number for inserting the preceding document cell style collection object</param>
		/// <param name="value">Document cell style collection object to be inserted</param>
		public void Insert(int index, DocCellStyle value)
		{
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove a document cell style collection object from the collection
		/// </summary>
		/// <param name="value">Document cell style collection object to be removed</param>
		public void Remove(DocCellStyle value)
		{
			// Removes the first match only; an absent item is ignored.
			base.List.Remove(value);
		}

		/// <summary>
		/// Test for collection membership.
		/// </summary>
		/// <param name="value">Document cell style collection object to be tested</param>
		/// <returns>'true' if the object is mem of the collection, 'false' otherwise</returns>
		public bool Contains(DocCellStyle value)
		{
			return(base.List.Contains(value));
		}
	}
}
