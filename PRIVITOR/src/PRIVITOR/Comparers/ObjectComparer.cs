using System;
using CyviRelAPI;

namespace PRIVITOR.Comparers
{
	/// <summary>
	/// Comparer for comparing two Objects identities.
	/// </summary>
	public class ObjectComparer : IObjectComparer
	{
		#region IObjectComparer Members

		/// <summary>
		/// Compare two objects.
		/// </summary>
		/// <param name="first">First object version.</param>
		/// <param name="second">Second object version.</param>
		/// <returns>
		/// <para> -1: version1 precedes version2 in the sort order </para>
		/// <para>  0: version1 is at the same position in the sort order as version2 </para>
		/// <para>  1: version1 follows version2 in the sort order </para>
		/// </returns>
		public int Compare(ObjectVersion first, ObjectVersion second)
		{
			// A null first argument gives -1 even when second is also null, so the both-null check
			// below can never be reached.
			if (first == null)
				return -1; // null is first
			if (second == null)
				return 1; // not null is first.
			if (first == null && second == null)
				return 0; // two instances of null are equal
			// Objects are compared by type first, then by ID within the same type.
			if (first.ObjVer.Type == second.ObjVer.Type)
			{
				if (first.ObjVer.ID == second.ObjVer.ID)
					return 0; // both are same
				return first.ObjVer.ID < second.ObjVer.ID ? -1 : 1;
			}

			// if we are all that's left
			if (first.ObjVer.Type < second.ObjVer.Type)
				return -1;
			return 1;
		}

		#endregion
	}
}
