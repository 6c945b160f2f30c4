namespace GARTANO
{
    /// <summary>
    /// The layouts of the master page (its LayOut, also the vault-level setting "LayOut"; 0 is the
    /// default layout) that the listing pages set.
    /// </summary>
    public static class LayOutTyp
    {
        public const int CustomNavigator = 1;
        public const int SearchListing = 2;
    }
}
