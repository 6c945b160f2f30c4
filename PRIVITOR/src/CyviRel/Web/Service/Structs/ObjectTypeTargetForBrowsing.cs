using System;
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// Informs what the view collection we want to open is.
	/// </summary>
	[Serializable]
	public class ObjectTypeTargetForBrowsing
	{
		/// <summary>
		/// Both values are copied as-is in each direction.
		/// </summary>
		public int TargetObjectType;
		public int ViewCollection;
		
		public ObjectTypeTargetForBrowsing(CyviRelAPI.ObjectTypeTargetForBrowsing objectTypeTargetForBrowsing)
		{
			this.TargetObjectType = objectTypeTargetForBrowsing.TargetObjectType;
			this.ViewCollection = objectTypeTargetForBrowsing.ViewCollection;
		}

		/// <summary>
		/// Creates an empty instance. Required for serialization.
		/// </summary>
		public ObjectTypeTargetForBrowsing()
		{
		}
				
		/// <summary>
		/// Casts to an implementation of <see cref="CyviRelAPI.ObjectTypeTargetForBrowsing"/>.
		/// </summary>
		/// <returns>A <see cref="CyviRelAPI.ObjectTypeTargetForBrowsing"/> representation of the value.</returns>
		public CyviRelAPI.ObjectTypeTargetForBrowsing toMFType()
		{
			var result = new CyviRelAPI.ObjectTypeTargetForBrowsingClass();
			result.TargetObjectType = this.TargetObjectType;
			result.ViewCollection = this.ViewCollection;
			return result;
		}
	}
}
