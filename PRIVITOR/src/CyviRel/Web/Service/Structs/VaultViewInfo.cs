/*
 * Plain data holder pairing a vault ID string with a view ID string.
 */
namespace CyviRel.Web.Service.Structs
{
    public class VaultViewInfo
    {
		public string VaultID;
        public string ViewID;

        public VaultViewInfo() { }
    }
}
