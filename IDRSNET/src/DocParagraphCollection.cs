using IDRS;
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
	/// <summary>
	/// Document paragraph items.
	/// Cannot be created externally.
	/// </summary>
	public class DocParagraphCollection : CollectionBase
	{
		/// <summary>
		/// Create document paragraph collection object.
		/// Not supported. This object can only be accessed through
		/// the 'ParagraphCollection'-array of the 'DocFlowingParagraph',
		/// if the value of the 'DocumentOutputType'-property contains 'INSPECTOR_DOCUMENT_OUTPUT_TYPE_PARAGRAPHS'.
		/// </summary>
		internal unsafe DocParagraphCollection(IDRS_DOC_PARAGRAPH* pArray, int iItemCount)
		{
			// A zero or negative count yields an empty collection without reading the pointer.
			if(0 < iItemCount)
			{
				// Keeps native order; the pointer advances one paragraph structure per pass.
				for(uint iElement = (uint) iItemCount; 0 < iElement; --iElement)
					Add(new DocParagraph(pArray++));
			}
		}

		/// <summary>
		/// Create an empty document paragraph collection.
		/// Primarily used for internal objects.
		/// </summary>
		public DocParagraphCollection() : base()
		{
		}

		/// <summary>
		/// Document paragraph items
		/// </summary>
		[IndexerName("Items")]
		public DocParagraph this[int index]
		{
			// The cast throws if a non-paragraph object was stored through the untyped IList view.
			get { return((DocParagraph) base.List[index]); }
			set { base.List[index] = value; }
		}
		
		/// <summary>
		/// Add a new document paragraph collection object to the collection.
		/// </summary>
		/// <param name="value">Document paragraph collection object</param>
		/// <returns>Index number of the new document paragraph collection object</returns>
		public int Add(DocParagraph value)
		{
			// Returns the zero-based index of the added paragraph.
			return(base.List.Add(value));
		}

		/// <summary>
		/// Search the collection for a given
		/// document paragraph collection object.
		/// </summary>
		/// <param name="value">Document paragraph collection object</param>
		/// <returns>Index number of the document paragraph collection object</returns>
		public int IndexOf(DocParagraph value)
		{
			// Matches by Equals, reference identity unless overridden.
			return(base.List.IndexOf(value));
		}

		/// <summary>
		/// Insert a document paragraph collection object into the collection
		/// </summary>
		/// <param name="index">Index number for inserting the preceding document paragraph collection object</param>
		/// <param name="value">Document paragraph collection object to be inserted</param>
		public void Insert(int index, DocParagraph value)
		{
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove a document paragraph collection object from the collection
		/// </summary>
		/// <param name="value">Document paragraph collection object to be removed</param>
		public void Remove(DocParagraph value)
		{
			// Removes the first match only; an absent paragraph is ignored.
			base.List.Remove(value);
		}

		/// <summary>
		/// Test for collection membership.
		/// </summary>
		/// <param name="value">Document paragraph collectino object to be tested</param>
		/// <returns>'true' if the object is mem of the collection, 'false' otherwise</returns>
		public bool Contains(DocParagraph value)
		{
			return(base.List.Contains(value));
		}
	}
}
