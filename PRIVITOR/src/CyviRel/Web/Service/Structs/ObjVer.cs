using System;
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// A structure containing an CyviRel object version.
	/// </summary>
	[Serializable]
	public class ObjVer : ObjID
	{
		/// <summary>
		/// Gets the object version - the ordered sequence number of the version.
		/// </summary>
		public int Version;

		/// <summary>
		/// Creates an instance from a <see cref="CyviRelAPI.ObjVer"/> instance.
		/// </summary>
		/// <param name="objVer">The <see cref="CyviRelAPI.ObjVer"/> instance to use as the basis.</param>
		public ObjVer(CyviRelAPI.ObjVer objVer) : base(objVer.ObjID)
		{
			// ID and Type come from the base ObjID built from objVer.ObjID.
			this.Version = objVer.Version;
		}
		
		/// <summary>
		/// Creates an empty instance. Required for serialization.
		/// </summary>
		public ObjVer()
		{
		}

		/// <summary>
		/// Creates a <see cref="CyviRelAPI.ObjVers"/> collection from an array.
		/// </summary>
		/// <param name="objVers">The array of <see cref="ObjVer"/> instances to create the collection from.</param>
		/// <returns>An <see cref="CyviRelAPI.ObjVers"/> collection.</returns>
  		public static CyviRelAPI.ObjVers ParseCollection(ObjVer[] objVers)
		{
			var baseCollection = new CyviRelAPI.ObjVersClass();
			foreach (ObjVer objVer in objVers)
			{
				// Index -1 appends, so the collection keeps the array's order; a null array
				// throws.
				baseCollection.Add(-1, objVer.toMFType());
			}
			return baseCollection; 
		}
		
		/// <summary>
		/// Casts to an implementation of <see cref="CyviRelAPI.ObjVer"/>.
		/// </summary>
		/// <returns>A <see cref="CyviRelAPI.ObjVer"/> representation of the value.</returns>
		public CyviRelAPI.ObjVer toMFType()
		{
			var objVer = new CyviRelAPI.ObjVerClass();
			objVer.ID = this.ID;
			objVer.Type = this.Type;
			objVer.Version = this.Version;
			return objVer;
		}
	}
}
