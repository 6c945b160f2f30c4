using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// Provides have more elements support.
	/// </summary>
	/// <typeparam name="TType">Type of the element.</typeparam>
	public class Results<TType>
	{
		/// <summary> Items. </summary>
		public TType[] Items;
		/// <summary> More results. </summary>
		public bool MoreResults;

		/// <summary>
		/// Creates the results object.
		/// </summary>
		/// <param name="items">Items.</param>
		/// <param name="moreResults">More items.</param>
		public Results(IEnumerable<TType> items, bool moreResults)
		{
			// The items are copied into an array at once, so a lazy sequence is run only a single
			// time and must not be null.
			Items = items.ToArray();
			MoreResults = moreResults;
		}
	}

	/// <summary>
	/// Additional information
	/// </summary>
	public class ExtendedSessionInfo : SessionInfo
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ExtendedSessionInfo(CyviRelAPI.SessionInfo sessionInfo)
			: this(sessionInfo, null)
		{ }

		/// <summary>
		/// Constructor
		/// </summary>
		public ExtendedSessionInfo(CyviRelAPI.SessionInfo sessionInfo, Vault[] vaults)
			: base(sessionInfo)
		{
			// Vaults stays null when the single-argument constructor is used.
			Vaults = vaults;
		}

		/// <summary>
		/// List of vaults.
		/// </summary>
		public Vault[] Vaults { get; protected set; }
	}
}
