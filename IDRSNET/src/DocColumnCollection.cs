using System;
using System.Collections;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for DocColumnCollection.
	/// </summary>
	public class DocColumnCollection : CollectionBase
	{
		////////////////////////////////////////////////
		///	Constructors
		/// <summary>
		/// Creates a DocColumnCollection wrapper from an IDRS object.
		/// </summary>
		/// <param name="pArray">An IDRS document column array.</param>
		/// <param name="iItemCount">Number of columns in the array. </param>
		internal unsafe DocColumnCollection
		(
				IDRS.IDRS_DOC_COLUMN* pArray, // in
				int iItemCount // in : number of columns
		)
		{
			// A non-positive count leaves the collection empty and the pointer is never read; the
			// count is trusted as the array length.
			if(0<iItemCount){
				IDRS.IDRS_DOC_COLUMN* pColumn = pArray;
				// Counting down in an unsigned index avoids comparing against a signed count;
				// three columns give iterations 3, 2, 1.
				for(uint iIndex=(uint)iItemCount ; 0<iIndex ; iIndex--){
					// Each DocColumn copies its element before the pointer advances to the next
					// one.
					Add(new DocColumn(pColumn));
					++pColumn;
				}
			}
		}

		/// <summary>
		/// Creates an empty DocColumnCollection collection for a new DocPage object.
		/// </summary>
		public DocColumnCollection()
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
		public DocColumn this[int index] 
		{
			get
			{
				return (DocColumn)List[index];
			}
			set
			{
				List[index] = value;
			}
		}


		/// <summary>
		/// Returns the position the column was stored at in the list.
		/// </summary>
		public int Add(DocColumn value)	
		{
			return List.Add(value);
		}
		public int IndexOf(DocColumn value)	
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, DocColumn value) 
		{
			List.Insert(index, value);
		}
		public void Remove(DocColumn value)	
		{
			List.Remove(value);
		}
		public bool Contains(DocColumn value)	
		{
			return List.Contains(value);
		}

		///	Public methods
		////////////////////////////////////////////////
	}
}
