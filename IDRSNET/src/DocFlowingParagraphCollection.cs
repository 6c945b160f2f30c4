using IDRS;
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
	/// <summary>
	/// Collection of document paragraph group items
	/// </summary>
	public class DocFlowingParagraphCollection : CollectionBase
	{
		/// <summary>
		/// Create document paragraph group collection object.
		/// This object can only be accessed through
		/// the 'FlowingParagraphCollection'-array of the 'DocObject'.
		/// </summary>
		internal unsafe DocFlowingParagraphCollection(IDRS_DOC_FLOWING_PARAGRAPH* pArray, int iItemCount)
		{
			// A zero or negative count yields an empty collection without reading the pointer.
			if(0 < iItemCount)
			{
				// Keeps native order; the pointer advances one paragraph group structure per pass.
				for(uint iElement = (uint) iItemCount; 0 < iElement; --iElement)
					Add(new DocFlowingParagraph(pArray++));
			}
		}

		/// <summary>
		/// Create an empty document paragraph group collection.
		/// Primarily used for internal objects.
		/// </summary>
		public DocFlowingParagraphCollection() : base()
		{
		}

		/// <summary>
		/// Document paragraph group items
		/// </summary>
		[IndexerName("Items")]
		public DocFlowingParagraph this[int index]
		{
			// The cast throws if a different type was stored through the untyped IList view.
			get { return((DocFlowingParagraph) base.List[index]); }
			set { base.List[index] = value; }
		}
		
		/// <summary>
		/// Add a new document paragraph group collection object to the collection.
		/// </summary>
		/// <param name="value">Document paragraph group collection object</param>
		/// <returns>Index number of the new document paragraph group collection object</returns>
		public int Add(DocFlowingParagraph value)
		{
			// Returns the zero-based index of the added paragraph group.
			return(base.List.Add(value));
		}

		/// <summary>
		/// Search the collection for a given
		/// document paragraph group collection object.
		/// </summary>
		/// <param name="value">Document paragraph group collection object</param>
		/// <returns>Index number of the document paragraph group collection object</returns>
		public int IndexOf(DocFlowingParagraph value)
		{
			// Matches by Equals, reference identity unless overridden.
			return(base.List.IndexOf(value));
		}

		/// <summary>
		/// Insert a document paragraph group collection object into the collection
		/// </summary>
		/// <param name="index">Index number for inserting the preceding document paragraph group collection object</param>
		/// <param name="value">Document paragraph group collection object to be inserted</param>
		public void Insert(int index, DocFlowingParagraph value)
		{
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove a document paragraph group collection object from the collection
		/// </summary>
		/// <param name="value">Document paragraph group collection object to be removed</param>
		public void Remove(DocFlowingParagraph value)
		{
			// Removes the first match only; an absent group is ignored.
			base.List.Remove(value);
		}

		/// <summary>
		/// Test for collection membership.
		/// </summary>
		/// <param name="value">Document paragraph group collection object to be tested</param>
		/// <returns>'true' if the object is mem of the collection, 'false' otherwise</returns>
		public bool Contains(DocFlowingParagraph value)
		{
			return(base.List.Contains(value));
		}
	}
}
