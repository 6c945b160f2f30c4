using System;
using System.Collections;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for DocSectionCollection.
	/// </summary>
	public class DocSectionCollection : CollectionBase
	{
		////////////////////////////////////////////////
		///	Constructors
		/// <summary>
		/// Creates a DocSectionCollection wrapper from an IDRS array.
		/// </summary>
		/// <param name="pArray">An IDRS document section array.</param>
		/// <param name="iItemCount">Number of sections in the array. </param>
		internal unsafe DocSectionCollection
		(
				IDRS.IDRS_DOC_SECTION* pArray, // in : an idrs document section array
				int iItemCount // in : number of sections
		)
		{
			// A non-positive count skips the loop and leaves the collection empty.
			if(0<iItemCount){
				IDRS.IDRS_DOC_SECTION* pUnmanaged = pArray;
				// Unsigned countdown; two sections run the body twice, with the pointer moving one
				// section each time.
				for(uint iIndex=(uint)iItemCount ; 0<iIndex ; iIndex--){
					// Each DocSection copies its data before the pointer advances.
					Add(new DocSection(pUnmanaged));
					++pUnmanaged;
				}
			}
		}

		/// <summary>
		/// Creates an empty DocSectionCollection collection for a new DocPage object.
		/// </summary>
		public DocSectionCollection()
		{
		}

		///	Constructors
		////////////////////////////////////////////////

		////////////////////////////////////////////////
		///	Public methods
		/// <summary>
		/// Returns or replaces the element in the array that has the specified index.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public DocSection this[int index] 
		{
			get
			{
				return (DocSection)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

	
		/// <summary>
		/// Returns the index the section was stored at in the list.
		/// </summary>
		public int Add(DocSection value)	
		{
			return List.Add(value);
		}
		public int IndexOf(DocSection value)	
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, DocSection value) 
		{
			List.Insert(index, value);
		}
		public void Remove(DocSection value)	
		{
			List.Remove(value);
		}
		public bool Contains(DocSection value)	
		{
			return List.Contains(value);
		}

		///	Public methods
		////////////////////////////////////////////////
	}
}
