/*
 * Loads a job's load list from a SQL Server database over one shared connection. Connect checks
 * the connection string, pings the server and opens the connection, and Disconnect closes and
 * drops it. ReadLoadList needs an open connection and runs three queries in order inside a lock:
 * pieces for the job, then component and sub-assembly data for those pieces, then miscellaneous
 * activities for the job. The second query adds to the piece items made by the first, and the
 * third appends items of its own to the same caller-supplied list. Failures come back as a
 * PtResult holding a message rather than as exceptions.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using DravoVia.API;

namespace DravoVia.Database
{
    public partial class CyteRelService : ICyteRelService
    {
        #region Variables

        /// <summary>
        /// The one connection all queries use. Connect creates it, and Disconnect or a failed open
        /// sets it back to null, so null means there is no connection.
        /// </summary>
        SqlConnection sqlConnection;
        /// <summary>
        /// Serializes the three queries in ReadLoadList so that concurrent calls don't interleave
        /// commands on the shared connection.
        /// </summary>
        private object lockObject = new object();
        readonly long? defaultDataStore;

        #endregion

        #region Properties
        
        /// <summary>
        /// The connection string.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                // This reads through to the live connection, so it is null both before Connect and
                // after Disconnect.
                if (sqlConnection != null)
                    return sqlConnection.ConnectionString;
                return null;
            }
        }

        /// <summary>
        /// Gets whether or not there is an open database connection.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // A connection object that exists but is closed or broken also counts as not
                // connected, so callers can't tell those cases apart from having no connection.
                if (sqlConnection == null || sqlConnection.State != ConnectionState.Open)
                    return false;
                    
                return true;
            }
        }
        public long? DefaultDataStore
        {
            get { return defaultDataStore; }
        }
        public eCyteRelType CyteRelType
        {
            // This is a constant. The value does not depend on the connection state.
            get { return eCyteRelType.Legacy; }
        }
        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CyteRelService()
            : base()
        {

        }

        #endregion

        #region Public Methods

        public PtResult Connect(string[] args)
        {
            // Any earlier connection is closed and disposed first, so calling Connect again
            // replaces the connection rather than leaking it.
            Disconnect();

            // Validate connction string
            if (args.Length < 1 || string.IsNullOrEmpty(args[0]))
                return new PtResult(false, "Supplied " + nameof(args) + " was empty");

            // Only the first element is used, as the full connection string. Any other elements
            // are ignored.
            var connectionString = args[0];

            // Validate access to the server
            var startIndex = connectionString.IndexOf('=') + 1;
            // The server name is the text between the first '=' and the first ';'. For
            // "Server=db01;Database=x" the start index is 7 and the first ';' is at 11, giving a
            // length of 4 and the name "db01". The string must have a ';' after its first '='.
            var serverName = connectionString.Substring(startIndex, connectionString.IndexOf(';') - startIndex);
            var pingStatus = PingServer(serverName);
            // Any ping result other than true stops the connect before a connection object is
            // created.
            if (pingStatus != true)
                return new PtResult(false, "Could not connect to the CyteRelService server: " + serverName);

            // Create connection and open it
            sqlConnection = new SqlConnection(connectionString);

            try
            {
                sqlConnection.Open();
            }
            catch (Exception ex)
            {
                // When opening fails, the object is disposed and the field reset to null, so
                // IsConnected stays false and a later Disconnect has nothing to close.
                sqlConnection.Dispose();
                sqlConnection = null;
                return new PtResult(false, "Could not open connection to Data Store: " + ex);
            }

            return new PtResult(true);
        }

        public PtResult Disconnect()
        {
            // This can be called any number of times, and it reports success whether or not a
            // connection existed.
            if (sqlConnection != null)
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
                sqlConnection = null;
            }
            return new PtResult(true);
        }

        public PtResult ReadLoadList(string jobNumber, List<PtLoadListItem> loadList)
        {
            // Each query below runs on the shared connection, so this check has to pass before any
            // query is made.
            if (!IsConnected)
                return new PtResult(false, "CyteRelService is not connected.");

            if (loadList == null)
                loadList = new List<PtLoadListItem>();

            // Get jobs and find the right job
            var jobs = new List<PtJob>();
            var jobsResult = ReadJobs(jobs);
            if (!jobsResult.Success)
                return jobsResult;

            // The job is the first one whose Number equals the supplied string exactly. Matching
            // is case-sensitive and happens in memory over every job that ReadJobs returns.
            var job = jobs.Where(j => j.Number == jobNumber).FirstOrDefault();
            if (job == null)
                return new PtResult(false, "The stored job number '" + jobNumber);

            try
            {
                // Everything from here to the end of the misc-activity query runs under the lock.
                // An early return or an exception releases it.
                lock (lockObject)
                {
                    // Retrieve pieces
                    var piecesDict = new Dictionary<string, PtLoadListItem>();

                    using (var cmd = new SqlCommand("SELECT Location, Zone_Number, Piece_Number, [GUID], STW_Control FROM Manufacturing_Piece WHERE Job_GUID = '" + job.Guid + "'", sqlConnection))
                    {
                        cmd.CommandType = CommandType.Text;

                        using (var dataReader = cmd.ExecuteReader())
                        {
                            // An empty result returns failure before any item is added to
                            // loadList. The using blocks dispose the reader and command on the way
                            // out.
                            if (!dataReader.HasRows) // No results
                                return new PtResult(false, "No Manufacturing Pieces exist for the supplied job number: " + jobNumber);

                            var garbagePiecesCount = 0;

                            while (dataReader.Read())
                            {
                                // A NULL GUID column comes back as DBNull, and its ToString is an
                                // empty string, so null and empty GUIDs are both skipped here.
                                var pieceGuid = dataReader["GUID"].ToString();

                                // If packing piece is missing a GUID, skip it as it's a garbage piece.
                                if (string.IsNullOrEmpty(pieceGuid))
                                {
                                    garbagePiecesCount++;
                                    continue;
                                }

                                var loadListItem = new PtLoadListItem();

                                loadListItem.ZoneNumber = dataReader["Zone_Number"].ToString();
                                // A Piece_Number that float.Parse can't read throws. The outer
                                // catch turns that into a failure result, leaving the items added
                                // so far in loadList.
                                loadListItem.PieceNumber = float.Parse(dataReader["Piece_Number"].ToString());
                                loadListItem.Position = dataReader["Location"].ToString();
                                loadListItem.ManufacturingPieceGUID = pieceGuid;
                                loadListItem.STW_Control = dataReader["STW_Control"].ToString();

                                // Add associate dates if they are not null
                                if (!(dataReader["Area_In"] is DBNull))
                                    loadListItem.AssociatedDates.Add(AssociateDateKeys.MiscActAreaIn, (DateTime)dataReader["Area_In"]);

                                if (!(dataReader["Area_Out"] is DBNull))
                                    loadListItem.AssociatedDates.Add(AssociateDateKeys.MiscActAreaOut, (DateTime)dataReader["Area_Out"]);

                                if (!(dataReader["Loaded"] is DBNull))
                                    loadListItem.AssociatedDates.Add(AssociateDateKeys.MiscActLoaded, (DateTime)dataReader["Loaded"]);

                                // Add to dict for later use, and to loadlist so that we'll actually return it
                                piecesDict[pieceGuid] = loadListItem;
                                // If two rows share a GUID, the dictionary keeps the later item,
                                // but both items go into loadList. Component data then reaches
                                // only the later one.
                                loadList.Add(loadListItem);
                            }
                            dataReader.Close();
                        }
                    }

                    // Retrieve components
                    var query = @"SELECT TOP (500000) Component_Part_2_SaleItem_2_ManufacturingPart.Manufacturing_Piece_GUID, Component_Part_2_SaleItem.Component_Part_2_SaleItem_GUID, Component_Part_2_SaleItem.Sale_Item_2_Sub_Assembly_GUID, Sale_Item_2_Sub_Assembly.Complete, Sale_Item_2_Sub_Assembly.AllAssembled, Sale_Item_2_Sub_Assembly.AllReadyToShip, Sale_Item_2_Sub_Assembly.AllWarehoused 
                                                    FROM Component_Part_2_SaleItem 
                                                    INNER JOIN Component_Part_2_SaleItem_2_ManufacturingPart ON Component_Part_2_SaleItem.Component_Part_2_SaleItem_GUID = Component_Part_2_SaleItem_2_ManufacturingPart.Component_Part_2_SaleItem_GUID 
                                                    INNER JOIN Sale_Item_2_Sub_Assembly ON Component_Part_2_SaleItem.Sale_Item_2_Sub_Assembly_GUID = Sale_Item_2_Sub_Assembly.Sale_Item_2_Sub_Assembly_GUID 
                                                    WHERE Component_Part_2_SaleItem_2_ManufacturingPart.Manufacturing_Piece_GUID IN (";

                    // Each item already in loadList adds a quoted GUID and a comma. For pieces "a"
                    // and "b" this gives "'a','b',", which becomes "('a','b')" once the trailing
                    // comma is removed and the closing parenthesis appended.
                    foreach (var loadListItem in loadList)
                        query += $"'{loadListItem.ManufacturingPieceGUID}',";

                    query = query.Remove(query.Length - 1); // Remove the final ','
                    // Ordering by sub-assembly GUID fixes the order in which rows for the same
                    // piece are applied below.
                    query += ") ORDER BY Sale_Item_2_Sub_Assembly.Sale_Item_2_Sub_Assembly_GUID";

                    using (var cmd = new SqlCommand(query, sqlConnection))
                    {
                        cmd.CommandType = CommandType.Text;

                        using (var dataReader = cmd.ExecuteReader())
                        {
                            var garbagePiecesCounter = new Dictionary<string, int>();

                            // Because our query includes the manufacturing piece guid, we may get multiple results.
                            // We want each entry in the ldst dialog to have a component.
                            while (dataReader.Read())
                            {
                                var pieceGuid = dataReader["Manufacturing_Piece_GUID"].ToString();
                                var saleItemGuid = dataReader["Sale_Item_GUID"].ToString();
                                var subAssemblyGuid = dataReader["Sale_Item_2_Sub_Assembly_GUID"].ToString();
                                var sawComponent = dataReader["Component_Part_2_SaleItem_GUID"].ToString();

                                // Rows whose piece GUID is not in the dictionary are ignored.
                                // These include rows for items that were already in loadList
                                // before this call.
                                if (piecesDict.ContainsKey(pieceGuid))
                                {
                                    if (string.IsNullOrEmpty(pieceGuid) 
                                        || string.IsNullOrEmpty(saleItemGuid)
                                        || string.IsNullOrEmpty(sawComponent)
                                        || string.IsNullOrEmpty(subAssemblyGuid))
                                    {
                                        // A row missing any of the four values is counted against
                                        // its piece and leaves that item unchanged.
                                        if (garbagePiecesCounter.ContainsKey(pieceGuid))
                                            garbagePiecesCounter[pieceGuid]++;
                                        else
                                            garbagePiecesCounter[pieceGuid] = 1;
                                    }
                                    else
                                    {
                                        var currentItem = piecesDict[pieceGuid];
                                        // A piece can match several rows. Each complete row
                                        // overwrites these two fields, so the last such row in
                                        // sub-assembly order decides the final values.
                                        currentItem.STWComponent = sawComponent;
                                        currentItem.STWParentComponent = subAssemblyGuid;

                                        // Add associate dates if they are not null
                                        if (!(dataReader["Complete"] is DBNull))
                                            currentItem.AssociatedDates.Add(AssociateDateKeys.SSAComplete, (DateTime)dataReader["Complete"]);

                                        if (!(dataReader["AllAssembled"] is DBNull))
                                            currentItem.AssociatedDates.Add(AssociateDateKeys.SSAAllAssembled, (DateTime)dataReader["AllAssembled"]);

                                        if (!(dataReader["AllReadyToShip"] is DBNull))
                                            currentItem.AssociatedDates.Add(AssociateDateKeys.SSAAllReadyToShip, (DateTime)dataReader["AllReadyToShip"]);

                                        if (!(dataReader["AllWarehoused"] is DBNull))
                                            currentItem.AssociatedDates.Add(AssociateDateKeys.SSAAllWarehoused, (DateTime)dataReader["AllWarehoused"]);
                                    }
                                }
                            }
                            dataReader.Close();
                        }
                    }

                    // Retrieve misc activities
                    using (var cmd = new SqlCommand("SELECT GUID, Location, Piece_Number, Zone_Number, ActName FROM Miscellaneous_Activity WHERE Job_GUID = '" + job.Guid + "'", sqlConnection))
                    {
                        cmd.CommandType = CommandType.Text;

                        using (var dataReader = cmd.ExecuteReader())
                        {
                            // Misc activities become separate items, set apart by
                            // MiscActivityGUID. They never enter piecesDict, so they get no
                            // component or sub-assembly data.
                            while (dataReader.Read())
                            {
                                var loadListItem = new PtLoadListItem();
                                loadListItem.MiscActivityGUID = dataReader["GUID"].ToString();
                                loadListItem.Position = dataReader["Location"].ToString();
                                loadListItem.PieceNumber = float.Parse(dataReader["Piece_Number"].ToString());
                                loadListItem.ZoneNumber = dataReader["Zone_Number"].ToString();
                                loadListItem.ActName = dataReader["ActName"].ToString();

                                loadList.Add(loadListItem);
                            }
                            dataReader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // SQL errors, parse errors and cast errors all end here. The message holds the
                // full exception text, and loadList keeps whatever items were added before the
                // failure.
                return new PtResult(false, "CyteRelService encountered an exception: " + ex);
            }

            // Success means all three queries finished. The pieces query returned rows, but the
            // other two queries may have added nothing.
            return new PtResult(true);
        }

        #endregion

    }
}
