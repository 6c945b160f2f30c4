using System;
using IDRS;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
	/// <summary>
	/// Collection of document blob items
	/// </summary>
	public class DocBlobCollection : CollectionBase
	{
		/// <summary>
		/// Create document blob collection object.
		/// Not supported. This object can only be accessed through
		/// the 'BlobCollection'-array of the 'DocWord',
		/// if 'DocumentOutputType'-property of the 'DocObject' contains 'INSPECTOR_DOCUMENT_OUTPUT_TYPE_BLOBS'.
		/// </summary>
		internal unsafe DocBlobCollection(IDRS_DOC_BLOB * pArray, int iItemCount)
		{
			// A zero or negative count yields an empty collection without reading the pointer.
			if(0 < iItemCount)
			{
				// Keeps native array order; the pointer advances one blob structure per pass.
				for(uint iElement = (uint) iItemCount; 0 < iElement; --iElement)
					Add(new DocBlob(pArray++));
			}
		}

		/// <summary>
		/// Create an empty document blob collection.
		/// Primarily used for internal objects.
		/// </summary>
		public DocBlobCollection() : base()
		{
		}

		/// <summary>
		/// Blob items
		/// </summary>
		[IndexerName("Items")]
		public DocBlob this[int index]
		{
			// The cast throws if a non-blob object was stored through the untyped IList view.
			get { return((DocBlob) base.List[index]); }
			set { base.List[index] = value; }
		}
		
		/// <summary>
		/// Add a new document blob collection object to the collection.
		/// </summary>
		/// <param name="value">Document blob collection object</param>
		/// <returns>Index number of the new document blob collection object</returns>
		public int Add(DocBlob value)
		{
			// Returns the zero-based index of the added blob.
			return(base.List.Add(value));
		}

		/// <summary>
		/// Search the collection for a given
		/// document blob collection object.
		/// </summary>
		/// <param name="value">Document blob collection object</param>
		/// <returns>Index number of the document blob collection object</returns>
		public int IndexOf(DocBlob value)
		{
			// Matches by Equals, reference identity unless overridden.
			return(base.List.IndexOf(value));
		}

		/// <summary>
		/// Insert a document blob collection object into the collection
		/// </summary>
		/// <param name="index">Index number for inserting the preceding document blob collection object</param>
		/// <param name="value">Document blob collection object to be inserted</param>
		public void Insert(int index, DocBlob value)
		{
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove a document blob collection object from the collection
		/// </summary>
		/// <param name="value">Document blob collection object to be removed</param>
		public void Remove(DocBlob value)
		{
			// Removes the first match only; an absent blob is ignored.
			base.List.Remove(value);
		}

		/// <summary>
		/// Test for collection membership.
		/// </summary>
		/// <param name="value">Document blob collection object to be tested</param>
		/// <returns>'true' if the object is mem of the collection, 'false' otherwise</returns>
		public bool Contains(DocBlob value)
		{
			return(base.List.Contains(value));
		}
	}
}
