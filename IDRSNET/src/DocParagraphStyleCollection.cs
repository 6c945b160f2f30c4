using IDRS;
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
	/// <summary>
	/// Document paragraph style items.
    /// Cannot be created externally.
	/// </summary>
	public class DocParagraphStyleCollection : CollectionBase
	{
		/// <summary>
		/// Create document paragraph style collection object.
		/// Not supported. This object can only be accessed through
		/// the 'ParagraphStyleCollection'-array of the 'DocObject',
		/// if the 'DocumentOutputType'-property contains 'INSPECTOR_DOCUMENT_OUTPUT_TYPE_PARAGRAPH_STYLES'.
		/// </summary>
		internal unsafe DocParagraphStyleCollection(IDRS_DOC_PARAGRAPH_STYLE* pArray, int iItemCount)
		{
			// A zero or negative count yields an empty collection; the pointer is never read in
			// that case, so it may be null when the count is not positive.
			if(0 < iItemCount)
			{
				// Counts down only to bound the loop; items are still added in native array order
				// because the pointer advances one element per pass, so index i here matches
				// element i of the native array.
				for(uint iElement = (uint)iItemCount; 0 < iElement; --iElement)
					Add(new DocParagraphStyle(pArray++));
			}
		}

		/// <summary>
		/// Create an empty document paragraph collection.
		/// Primarily used for internal objects.
		/// </summary>
		public DocParagraphStyleCollection() : base()
		{
		}

		/// <summary>
		/// Document paragraph styles. 
		/// </summary>
		[IndexerName("Items")]
		public DocParagraphStyle this[int index]
		{
			// The cast throws if a non-paragraph-style object was stored through the untyped IList
			// view of the base class.
			get { return((DocParagraphStyle) base.List[index]); }
			set { base.List[index] = value; }
		}

		/// <summary>
		/// Add a new document paragraph style collection object to the collection.
		/// </summary>
		/// <param name="value">Document paragraphstyle collection object</param>
		/// <returns>Index number of the new document paragraph style collection object</returns>
		public int Add(DocParagraphStyle value)
		{
			// Returns the zero-based position the item took, which is the previous Count.
			return(base.List.Add(value));
		}

		/// <summary>
		/// Search the collection for a given
		/// document paragraph style collection object.
		/// </summary>
		/// <param name="value">Document paragraph style collection object</param>
		/// <returns>Index number of the document paragraph style collection object</returns>
		public int IndexOf(DocParagraphStyle value)
		{
			// Equality is reference equality unless the item type overrides Equals, so a copy with
			// equal values returns -1.
			return(base.List.IndexOf(value));
		}

		/// <summary>
		/// Insert a document paragraph style collection object into the collection
		/// </summary>
		/// <param name="index">Index number for inserting the preceding document paragraph style collection object</param>
		/// <param name="value">Document paragraph style collection object to be inserted</param>
		public void Insert(int index, DocParagraphStyle value)
		{
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove a document paragraph style collection object from the collection
		/// </summary>
		/// <param name="value">Document paragraph style collection object to be removed</param>
		public void Remove(DocParagraphStyle value)
		{
			// Removes only the first match; removing an absent item leaves the list unchanged.
			base.List.Remove(value);
		}

		/// <summary>
		/// Test for collection membership.
		/// </summary>
		/// <param name="value">Document paragraph style collection object to be tested</param>
		/// <returns>'true' if the object is mem of the collection, 'false' otherwise</returns>
		public bool Contains(DocParagraphStyle value)
		{
			return(base.List.Contains(value));
		}
	}
}
