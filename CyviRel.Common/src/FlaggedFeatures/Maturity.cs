namespace CyviRel.Common.FlaggedFeatures
{
	/// <summary>Describes the phase of development that an item (i.e., class, method, and/or flag) is in.</summary>
	/// <remarks>
	/// This type is internal. We do not want (or need) this type exposed to external clients.
	/// </remarks>
	internal enum Maturity {
		/// <summary>
		/// We don't know what phase the corresonding item is in, and we do not seek to document its phase.
		/// </summary>
		Unspecified = 0,
		/// <summary>
		/// It may be there for some development purposes. - It does not have to work. - It is not
		/// intended for consumption anywhere other than in-place, right now. - No one should turn
		/// it on by default.
		/// </summary>
		Off = 1,
		/// <summary>
		/// It could/should work. - We are close to putting this out into production. - The LTS
		/// team has enough information to accept/refer it into LTS. - May be configured-on at
		/// customer request.
		/// </summary>
		Alpha = 3,
		/// <summary>
		/// We're still heads-down. - It doesn't work. - It may not work at all, or not enough to
		/// resolve blockages for downstream consumers. - We don't think it's ready for partners
		/// to try-out in their test/development environments.
		/// </summary>
		Dev = 2,
		/// <summary>
		/// If for some reason it has to be "turned on" in order for everything to work in
		/// production, then we should have it configured-on in "head" and backport as needed. - is
		/// production-ready. - It should not hinge on configuration values - (that's what this
		/// enum is for in the first place!). - should already be considered to be inside LTS.
		/// </summary>
		Prod = 4,
	}
}
