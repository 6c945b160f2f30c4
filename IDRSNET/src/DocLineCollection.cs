using IDRS;
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
	/// <summary>
	/// Collection of document line items
	/// </summary>
	public class DocLineCollection : CollectionBase
	{
		/// <summary>
		/// Create document line collection object.
		/// Not supported. This object can only be accessed through
		/// the 'LineCollection'-array of the 'DocParagraph',
		/// if the value of the 'DocumentOutputType'-property contains 'INSPECTOR_DOCUMENT_OUTPUT_TYPE_LINES'.
		/// </summary>
		internal unsafe DocLineCollection(IDRS_DOC_LINE* pArray, int iItemCount)
		{
			// A zero or negative count yields an empty collection without reading the pointer.
			if(0 < iItemCount)
			{
				// Keeps native order; the pointer advances one line structure per pass.
				for(uint iElement = (uint) iItemCount; 0 < iElement; --iElement)
					Add(new DocLine(pArray++));
			}
		}

		/// <summary>
		/// Create an empty document line collection.
		/// Primarily used for internal objects.
		/// </summary>
		public DocLineCollection() : base()
		{
		}

		/// <summary>
		/// Document line items
		/// </summary>
		[IndexerName("Items")]
		public DocLine this[int index]
		{
			// The cast throws if a non-line object was stored through the untyped IList view.
			get { return((DocLine) base.List[index]); }
			set { base.List[index] = value; }
		}
		
		/// <summary>
		/// Add a new document line collection object to the collection.
		/// </summary>
		/// <param name="value">Document line collection object</param>
		/// <returns>Index number of the new document line collection object</returns>
		public int Add(DocLine value)
		{
			// Returns the zero-based index of the added line.
			return(base.List.Add(value));
		}

		/// <summary>
		/// Search the collection for a given
		/// document line collection object.
		/// </summary>
		/// <param name="value">Document line collection object</param>
		/// <returns>Index number of the document line collection object</returns>
		public int IndexOf(DocLine value)
		{
			// Matches by Equals, reference identity unless overridden.
			return(base.List.IndexOf(value));
		}

		/// <summary>
		/// Insert a document line collection object into the collection
		/// </summary>
		/// <param name="index">Index number for inserting the preceding document line collection object</param>
		/// <param name="value">Document line collection object to be inserted</param>
		public void Insert(int index, DocLine value)
		{
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove a document line collection object from the collection
		/// </summary>
		/// <param name="value">Document line collection object to be removed</param>
		public void Remove(DocLine value)
		{
			// Removes the first match only; an absent line is ignored.
			base.List.Remove(value);
		}

		/// <summary>
		/// Test for collection membership.
		/// </summary>
		/// <param name="value">Document line collection object to be tested</param>
		/// <returns>'true' if the object is mem of the collection, 'false' otherwise</returns>
		public bool Contains(DocLine value)
		{
			return(base.List.Contains(value));
		}
	}
}
