namespace PRIVITOR.RestHandlers
{
    /// <summary>
    /// Reads the configuration of the vaults.
    /// </summary>
    public class StructureHandler
    {
        /// <summary>
        /// The site's settings for the vault.
        /// </summary>
        public MivaLia.Settings GetConfiguration(string guid)
        {
            return new MivaLia.Settings(null, guid);
        }
    }
}
