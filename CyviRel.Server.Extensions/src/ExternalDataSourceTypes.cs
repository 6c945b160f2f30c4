namespace CyviRel.Server.Extensions
{
    /// <summary>
    /// A column available in the query of an external data source.
    /// </summary>
    public class ColumnDefinition
    {
        /// <summary>Ordinal number of the column.</summary>
        public int Ordinal { get; set; }

        /// <summary>Name of the column.</summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// The external ID and the name of an item.
    /// </summary>
    public class ItemInfo
    {
        /// <summary>String value of the external ID.</summary>
        public string ExtID { get; set; }

        /// <summary>Name of the item.</summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// A column name=value pair.
    /// </summary>
    public class ColumnValue
    {
        /// <summary>Name of the column.</summary>
        public string Name { get; set; }

        /// <summary>Value of the column.</summary>
        public object Value { get; set; }
    }
}
