using IDRS;
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
	/// <summary>
	/// Collection of document word items
	/// </summary>
	public class DocWordCollection : CollectionBase
	{
		/// <summary>
		/// Create document word collection object.
		/// Not supported. This object can only be accessed through
		/// the 'WordCollection'-array of the 'DocLine',
		/// if 'DocumentOutputType'-property of the 'DocObject' contains 'INSPECTOR_DOCUMENT_OUTPUT_TYPE_WORDS'.
		/// </summary>
		internal unsafe DocWordCollection(IDRS_DOC_WORD* pArray, int iItemCount)
		{
			// A zero or negative count yields an empty collection without reading the pointer.
			if(0 < iItemCount)
			{
				// Keeps native order; the pointer advances one word structure per pass.
				for(uint iElement = (uint) iItemCount; 0 < iElement; --iElement)
					Add(new DocWord(pArray++));
			}
		}

		/// <summary>
		/// Create an empty document word collection.
		/// Primarily used for internal objects.
		/// </summary>
		public DocWordCollection() : base()
		{
		}

		/// <summary>
		/// Document word items
		/// </summary>
		[IndexerName("Items")]
		public DocWord this[int index]
		{
			// The cast throws if a non-word object was stored through the untyped IList view.
			get { return((DocWord) base.List[index]); }
			set { base.List[index] = value; }
		}
		
		/// <summary>
		/// Add a new document word collection object to the collection.
		/// </summary>
		/// <param name="value">Document word collection object</param>
		/// <returns>Index number of the new document word collection object</returns>
		public int Add(DocWord value)
		{
			// Returns the zero-based index of the added word.
			return(base.List.Add(value));
		}

		/// <summary>
		/// Search the collection for a given
		/// document word collection object.
		/// </summary>
		/// <param name="value">Document word collection object</param>
		/// <returns>Index number of the document word collection object</returns>
		public int IndexOf(DocWord value)
		{
			// Matches by Equals, reference identity unless overridden.
			return(base.List.IndexOf(value));
		}

		/// <summary>
		/// Insert a document word collection object into the collection
		/// </summary>
		/// <param name="index">Index number for inserting the preceding document word collection object</param>
		/// <param name="value">Document word collection object to be inserted</param>
		public void Insert(int index, DocWord value)
		{
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove a document word collection object from the collection
		/// </summary>
		/// <param name="value">Document word collection object to be removed</param>
		public void Remove(DocWord value)
		{
			// Removes the first match only; an absent word is ignored.
			base.List.Remove(value);
		}

		/// <summary>
		/// Test for collection membership.
		/// </summary>
		/// <param name="value">Document word collection object to be tested</param>
		/// <returns>'true' if the object is mem of the collection, 'false' otherwise</returns>
		public bool Contains(DocWord value)
		{
			return(base.List.Contains(value));
		}
	}
}
