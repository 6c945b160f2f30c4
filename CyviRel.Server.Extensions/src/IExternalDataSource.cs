using System;
using System.Collections.Generic;

namespace CyviRel.Server.Extensions
{
    /// <summary>
    /// Provides the interface that implements all capabilities of an external data source.
    /// </summary>
    public interface IExternalDataSource
    {
        /// <summary>
        /// Opens an external connection.
        /// </summary>
        /// <param name="guidDSType">String of the external data source provider id.</param>
        /// <param name="connectionString">External connection string.</param>
        void OpenExternalConnection(Guid guidDSType, string connectionString);

        /// <summary>
        /// Closes the external connection.
        /// </summary>
        void CloseExternalConnection();

        /// <summary>
        /// Prepares for data retrieval.
        /// </summary>
        /// <param name="selectStatement">Select SQL statement.</param>
        void PrepareForDataRetrieval(string selectStatement);

        /// <summary>
        /// Returns the columns available in the query.
        /// </summary>
        /// <returns>Columns available.</returns>
        ICollection<ColumnDefinition> GetAvailableColumns();

        /// <summary>
        /// Sets the columns to retrieve.
        /// </summary>
        /// <param name="columnOrdinals">Ordinals of the columns to retrieve.</param>
        void SetColumnsToRetrieve(int[] columnOrdinals);

        /// <summary>
        /// Sets the item to retrieve.
        /// </summary>
        /// <param name="columnOrdinalExtID">Ordinal of column holding the external ID.</param>
        /// <param name="externalID">String value of the external ID of item to retrieve.</param>
        void SetItemToRetrieve(int columnOrdinalExtID, string externalID);

        /// <summary>
        /// Set the maximum number of items to retrieve. -1 is the default that tells to retrieve all.
        /// </summary>
        void SetMaxItemsToRetrieve(int maxItemsToRetrieve);

        /// <summary>
        /// Sets the timestamp range to retrieve.
        /// </summary>
        /// <param name="rangeMinSpecified">True if the minimum timestamp of the range is specified.</param>
        /// <param name="rangeMinUTC">Minimum timestamp of range in UTC.</param>
        /// <param name="rangeMaxSpecified">True if the maximum timestamp of the range is specified.</param>
        /// <param name="rangeMaxUTC">Maximum timestamp of range in UTC.</param>
        void SetTimestampRangeToRetrieve(bool rangeMinSpecified, DateTime rangeMinUTC, bool rangeMaxSpecified, DateTime rangeMaxUTC);

        /// <summary>
        /// Moves to first item.
        /// </summary>
        /// <returns>True if at least one item found.</returns>
        bool MoveFirst();

        /// <summary>
        /// Moves to next item. 
        /// If last item returned exactly same number of items that was set in SetMaxItemsToRetrieve(), 
        /// existence of subsequent items is signalled to the caller so that it can call SetTimestampRangeToRetrieve() and MoveFirst() again.
        /// </summary>
        /// <returns>True if there are more items to return.</returns>
        bool MoveNext();
        
        /// <summary>
        /// Returns the external ID and name of the item currently being pointed at.
        /// </summary>
        /// <param name="columnOrdinalExtID">Ordinal of column holding the external ID.</param>
        /// <param name="columnOrdinalName">Ordinal of column holding the name.</param>
        /// <returns>External ID and name.</returns>
        ItemInfo GetCurrentItemExtIDAndName(int columnOrdinalExtID, int columnOrdinalName);

        /// <summary>
        /// Returns the column values of the item currently being pointed at.
        /// </summary>
        /// <param name="columnOrdinals">Ordinals of the columns to retrieve.</param>
        /// <returns>Column values.</returns>
        object[] GetCurrentItemValues(int[] columnOrdinals);

        /// <summary>
        /// Returns true if the column values and/or deleted items returned were only a partial set.
        /// If the number of items was limited by SetMaxItemsToRetrieve(), 
        /// even if all requested columns were returned, this method may return true.
        /// </summary>
        /// <returns>True if partial set.</returns>
        bool IsPartialResultSet();

        /// <summary>
        /// Returns the deleted items if any.
        /// If the number of deletions was limited by SetMaxItemsToRetrieve(), this method may return only the external IDs of the limited number of deleted items.
        /// In that case, <paramref name="moreAvailable"/> is set to <c>true</c> and the caller may call this method again.
        /// Otherwise, <paramref name="moreAvailable"/> is set to <c>false</c>.
        /// </summary>
        /// <param name="moreAvailable"><c>True</c> if more deleted items available to be reported.</param>
        /// <returns>External IDs of deleted items.</returns>
        ICollection<string> GetDeletedItems(out bool moreAvailable);

        /// <summary>
        /// Completes the data retrieval.
        /// </summary>
        void CompletedDataRetrieval();

        /// <summary>
        /// Interrupts data retrieval.
        /// </summary>
        void Interrupt();

        /// <summary>
        /// Update an item.
        /// </summary>
        /// <param name="updateStatement">Update SQL Statement.</param>
        /// <param name="extid">External id of the item.</param>
        /// <param name="updatedColumns">Ordinal numbers of updated columns.</param>
        /// <param name="values">Column name=value pairs.</param>
        /// <param name="previousValues">Previous column name=value pairs.</param>
        /// <param name="test">Test / attempt, don't actually modify.</param>
        void UpdateItem(string updateStatement, string extid, IList<ColumnDefinition> updatedColumns, IList<ColumnValue> values, IList<ColumnValue> previousValues, bool test);

        /// <summary>
        /// Test/attempt ID return in insert statement functionality.
        /// </summary>
        /// <returns>True if the external data source supports returning the ID when inserting.</returns>
        bool CanReturnIdOnInsert();

        /// <summary>
        /// Insert an item.
        /// </summary>
        /// <param name="insertStatement">Insert SQL Statement.</param>
        /// <param name="insertedColumns">Ordinal numbers of inserted columns.</param>
        /// <param name="values">Column name=value pairs.</param>
        /// <param name="test">Test / attempt, don't actually modify.</param>
        /// <returns>String value of the external ID if equal to external ID of existing or obsolete item.</returns>
        string InsertItem(string insertStatement, IList<ColumnDefinition> insertedColumns, IList<ColumnValue> values, bool test);
       
        /// <summary>
        /// Delete item.
        /// </summary>
        /// <param name="deleteStatement">Delete SQL statement.</param>
        /// <param name="extid">External id of the item to delete.</param>
        /// <param name="testOnly">Test / attempt, don't actually modify.</param>
        void DeleteItem(string deleteStatement, ColumnValue extid, bool testOnly);
    }
}
