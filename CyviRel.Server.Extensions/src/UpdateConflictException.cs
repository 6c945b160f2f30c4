/*
 * An exception whose fixed default message says the object changed externally since the last
 * update and asks callers to refresh and retry.
 */
using System;
using System.Runtime.Serialization;

namespace CyviRel.Server.Extensions
{
	[Serializable]
	public class UpdateConflictException: Exception
	{
		public UpdateConflictException()
			: base("The object has changed in the external location since the last update. Refresh the data source and try again.")
		{
		}

		/// <summary>
		/// Rebuilds the exception from serialized data by passing it to the base Exception.
		/// </summary>
		protected UpdateConflictException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
