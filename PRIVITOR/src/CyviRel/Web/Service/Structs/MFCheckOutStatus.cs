/*
 * Three checkout states, separating checkouts by the current user from checkouts by others.
 */
namespace CyviRel.Web.Service.Structs
{
	public enum MFCheckOutStatus
	{
		CheckedIn,
		CheckedOut,
		CheckedOutToCurrentUser
	}
}
