using System;
using System.Collections;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for DocZoneCollection.
	/// </summary>
	public class DocZoneCollection : CollectionBase
	{
		////////////////////////////////////////////////
		///	Constructors
		/// <summary>
		/// Creates a DocZoneCollection wrapper from an IDRS array.
		/// </summary>
		/// <param name="pZoneFirst">An IDRS document zone array.</param>
		/// <param name="pZoneLast">An IDRS document zone array.</param>
		/// <param name="iItemCount">Number of zones. </param>
		internal unsafe DocZoneCollection
		(
				IDRS.IDRS_DOC_ZONE* pZoneFirst, // in : an IDRS document zone array
				IDRS.IDRS_DOC_ZONE* pZoneLast, // in : an IDRS document zone array
				int iItemCount // in : number of zones
		)
		{
			// Walks a linked list, not an array, so zones follow the engine's display order.
			IDRS.IDRS_DOC_ZONE* pZoneContinuity;
			pZoneContinuity = pZoneFirst;
			if(0<iItemCount){
				// The count, not the link, ends the loop, so a shorter list is never walked past
				// its last node by this loop.
				for(uint iIndex=(uint)iItemCount ; 0<iIndex ; iIndex--){
					Add(new DocZone(pZoneContinuity));
					// Once the last zone is reached the pointer stops moving; extra iterations
					// would add the last zone again.
					if(pZoneContinuity!=pZoneLast){
						pZoneContinuity = pZoneContinuity->pNextZone;
					}
				}
			}
		}

		/// <summary>
		/// Creates an empty DocZoneCollection collection for a new DocPage object.
		/// </summary>
		public DocZoneCollection()
		{
		}

		/// <summary>
		/// Array form used for zones inside a section; elements sit contiguously, so a plain
		/// increment walks them.
		/// </summary>
		internal unsafe DocZoneCollection
		(
			IDRS.IDRS_DOC_ZONE* pArray, // in : an IDRS document zone array
			int iItemCount // in : number of zones
		)
		{
			// A zero or negative count gives an empty collection.
			if(0<iItemCount){
				IDRS.IDRS_DOC_ZONE* pZone = pArray;
				for(uint iIndex=(uint)iItemCount ; 0<iIndex ; iIndex--){
					Add(new DocZone(pZone));
					++pZone;
				}
			}
		}

		///	Constructors
		////////////////////////////////////////////////

		////////////////////////////////////////////////
		///	Public methods
		/// <summary>
		/// Returns or replaces the element in the array that has the specified index.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public DocZone this[int index] 
		{
			get
			{
				return (DocZone)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns the index the zone was stored at.
		/// </summary>
		public int Add(DocZone value)	
		{
			return List.Add(value);
		}
		public int IndexOf(DocZone value)	
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, DocZone value) 
		{
			List.Insert(index, value);
		}
		public void Remove(DocZone value)	
		{		
			List.Remove(value);
		}
		public bool Contains(DocZone value)	
		{
			return List.Contains(value);
		}

		///	Public methods
		////////////////////////////////////////////////
	}
}
