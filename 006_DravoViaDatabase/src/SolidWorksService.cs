/*
 * Wraps one non-pooled SQL Server connection and reads job-library and component data for
 * SolidWorks parts and assemblies, which are located by their file paths. Connect opens the
 * connection and records the schema prefix used in the JOB_LIBRARY queries, and Disconnect
 * releases it. The current job is held in the shared fields _jobNumber and _jobGUID.
 * PopulateJobNumber, GetJobNumber and GetJobName set them, ClearJobGuid empties them, and
 * ReadExportEntity looks the job up itself only while _jobGUID is empty. ReadExportEntity maps a
 * path to a code library GUID through the caching GetJobLibraryGuid, strips any revision suffix
 * from the configuration, then dispatches on the component type number to a type-specific reader
 * such as GetRebarCageData, which stores property sets per component name in the dictionary
 * exposed by Results.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DravoVia.Database
{
    public partial class SolidWorksService : ISolidWorksService
    {
        /// <summary>
        /// Null until Connect succeeds, and set back to null by Disconnect or by a failed Connect;
        /// every query method calls CreateCommand on it directly.
        /// </summary>
        SqlConnection _connection;

        /// <summary>
        /// Set by each ReadExportEntity call when the configuration contains "REV", and read later
        /// by GetRebarCageData to decide whether to put the stripped suffix back.
        /// </summary>
        bool _eleMarkPresent;

        #region Properties
        /// <summary>
        /// Reads straight from the connection object, so it can only be used after a successful
        /// Connect.
        /// </summary>
        public string ConnectionString { get { return _connection.ConnectionString; } }

        /// <summary>
        /// Get the current connection state
        /// </summary>
        public bool IsConnected
        {
            // Returns true only when a connection object exists and is in the Open state; a broken
            // or closed connection counts as not connected.
            get
            {
                if (_connection == null)
                    return false;
                else if (_connection.State != System.Data.ConnectionState.Open)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Clear the current job guid
        /// </summary>
        public void ClearJobGuid()
        {
            // Emptying _jobGUID makes the next ReadExportEntity call resolve the job again from
            // the file it is given.
            _jobGUID = string.Empty;
            _jobNumber = string.Empty;
        }

        /// <summary>
        /// Exposes the shared per-name cache that the type-specific readers fill, so entries build
        /// up across calls until the dictionary itself is reset.
        /// </summary>
        public Dictionary<string, List<SWPropertySet>> Results
        {
            get { return resultsDict; }
        }
        #endregion

        /// <summary>
        /// Connect to the database
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public SWResult Connect(string connectionString)
        {
            // Any previous connection is closed and disposed first, so reconnecting never leaves
            // an old connection open.
            Disconnect();

            // Pooling is turned off, so Close in Disconnect really ends the physical connection
            // instead of returning it to a pool.
            _connection = new SqlConnection(connectionString + ";Pooling=false;");

            try
            {
                _connection.Open();
            }
            catch (Exception ex)
            {
                // The failed connection is disposed and cleared so that IsConnected reports false;
                // the exception text is returned in the message rather than thrown.
                _connection.Dispose();
                _connection = null;

                return new SWResult(false, "Failed to connect to database. Error: " + ex);
            }

            // _jobSchema is only changed when the string names a catalog, otherwise the previous
            // value stays and is still used as the database prefix in the JOB_LIBRARY queries.
            if (connectionString.Contains("Initial Catalog=")) {
                _jobSchema = connectionString.Substring(connectionString.IndexOf("Initial Catalog=") + 8);
                _jobSchema = _jobSchema.Substring(0, _jobSchema.IndexOf(';'));
            }

            return new SWResult(true, "Connected Successfully");
        }

        /// <summary>
        /// Disconnect from the database
        /// </summary>
        /// <returns></returns>
        public SWResult Disconnect()
        {
            // Does nothing when no connection exists, and always reports success.
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }

            return new SWResult(true);
        }

        /// <summary>
        /// Set the job number and guid. This is an optional step, if this is performed the job guid will not have to be looked up within each method.
        /// Once set, the PopulateJobNumber(jobNumber) AND ClearJobGuid() methods will have to be called to allow another job to connect.
        /// </summary>
        /// <returns></returns>
        public SWResult PopulateJobNumber(string jobNumber)
        {
            SWResult theResult = new SWResult();
            _jobNumber = jobNumber;
            // The GUID is cleared before the lookup, so a job number that is not found leaves no
            // GUID from an earlier job behind.
            _jobGUID = string.Empty;

            string sql = "SELECT Code_Library_GUID" +
                " FROM " + _jobSchema + ".dbo.JOB_LIBRARY" +
               " WHERE Job_No = @JobNo AND " +
                           "Is_Job = 'Y'";

            // Looks up the Code_Library_GUID of the job row (Is_Job = 'Y') for this job number,
            // and only the first matching row is read.
            SqlCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddWithValue("@JobNo", (object)_jobNumber ?? DBNull.Value);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    reader.Read();
                    _jobGUID = reader[0].ToString();
                }
                else
                {
                    // A missing job is reported as a failure with InfoFlag set, and _jobNumber
                    // keeps the value that was not found.
                    theResult.Success = false;
                    theResult.InfoFlag = true;
                    theResult.Message = "Couldn't Find Job No " + _jobNumber;
                    return theResult;
                }

                reader.Close();
            }

            theResult.Success = true;
            return theResult;
        }

        public SWResult GetJobNumber(string fullFilePath, string name)
        {
            SWResult res = new SWResult();
            
            // clear the current job number and guid
            _jobNumber = string.Empty;
            // Both job fields are cleared first, so on any early return the service holds no job.
            _jobGUID = string.Empty;

            // GetJobLibraryGuid returns Guid.Empty for paths outside a "parts and assemblies"
            // folder, and the check below turns that into a skip, not an error.
            Guid jobGuid = (Guid)GetJobLibraryGuid(fullFilePath).ReturnData;
            if (jobGuid == Guid.Empty)
            {
                // The skip counts as success with InfoFlag set, so callers can pass over the file
                // without treating it as an error.
                res.Success = true;
                res.InfoFlag = true;
                res.Message = "Couldn't find Job Guid, skipping " + name;
                return res;
            }

            // First step: the non-job row (Is_Job = 'N') whose GUID is the file's library GUID
            // gives a Job_No, which is kept in _jobGUID and used as the Code_Library_GUID key in
            // the next query.
            string sqlGUID = string.Format("SELECT Job_No FROM {0}.dbo.JOB_LIBRARY WHERE GUID = '{1}' AND Is_Job = 'N'", _jobSchema, jobGuid);

            SqlCommand guidCommand = _connection.CreateCommand();
            guidCommand.CommandText = sqlGUID;
            
            using (SqlDataReader reader = guidCommand.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    reader.Read();
                    _jobGUID = reader[0].ToString();
                }

                reader.Close();
            }

            // Second step: the job row whose Code_Library_GUID matches the value found above gives
            // the job number and its map data directory.
            string sql = "SELECT Job_No, Map_Data_Dir" +
                " FROM " + _jobSchema + ".dbo.JOB_LIBRARY " +
               " WHERE Code_Library_GUID = @CodeLibraryGuid AND " +
                           "Is_Job = 'Y'";
            SqlCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddWithValue("@CodeLibraryGuid", (object)_jobGUID ?? DBNull.Value);

            string mapdata = "";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    reader.Read();
                    _jobNumber = reader[0].ToString();
                    mapdata = reader[1].ToString();
                }
                reader.Close();
            }

            // Returns (job number, map data directory); either part is an empty string when its
            // lookup found no row, and the result is still marked successful.
            res.ReturnData = new Tuple<string, string>(_jobNumber, mapdata);
            res.Success = true;

            return res;
        }

        public SWResult GetJobName(string jobNumber)
        {
            SWResult res = new SWResult();
            // The given value is stored as the job number and is also passed as the
            // @CodeLibraryGuid parameter of the query below.
            _jobNumber = jobNumber;
            // clear the current job guid
            _jobGUID = string.Empty;

            string sql = "SELECT Job_No, Map_Data_Dir" +
                " FROM " + _jobSchema + ".dbo.JOB_LIBRARY" +
               " WHERE Code_Library_GUID = @CodeLibraryGuid AND " +
                           "Is_Job = 'Y'";

            SqlCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddWithValue("@CodeLibraryGuid", (object)_jobNumber ?? DBNull.Value);
            string mapdir = "";
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    reader.Read();
                    // The Job_No column of the matching job row goes into _jobGUID; with no match
                    // _jobGUID stays empty and mapdir stays "".
                    _jobGUID = reader[0].ToString();
                    mapdir = reader[1].ToString();
                }
                reader.Close();
            }

            // The tuple holds the job number that was passed in, not the value read from the
            // database, and the result is successful even when no row matched.
            res.ReturnData = new Tuple<string, string>(_jobNumber, mapdir);
            res.Success = true;

            return res;
        }

        /// <summary>
        /// Method for reading component properties and adding them to the dictionary if necessary.
        /// This method is intended to read an extra entity in a solid worksm file to set the asssembly of an assembly.
        /// </summary>
        /// <returns></returns>
        public SWResult ReadExportEntity(string fullFilePath, int swType, string name, string configuration, string componentName, Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs, Guid parentGuid, string compName) {
            SWResult results = new SWResult();
            try {
                // Resolves the file's code library GUID first; a file outside "parts and
                // assemblies" gives Guid.Empty and is skipped with InfoFlag set.
                Guid jobGUID = (Guid)GetJobLibraryGuid(fullFilePath).ReturnData;
                if (jobGUID == Guid.Empty) {
                    results.Success = true;
                    results.InfoFlag = true;
                    results.Message = "Couldn't find Job Library GUID, skipping " + name;
                    return results;
                }
                // The job's Code_Library_GUID is looked up only when no job is held yet, so once
                // found it is reused by every later call until ClearJobGuid or another job method
                // resets it.
                if (_jobGUID == string.Empty) {
                    string sqlGUID = string.Format("SELECT Code_Library_GUID FROM {0}.dbo.JOB_LIBRARY WHERE GUID = '{1}' AND Is_Job = 'Y'", _jobSchema, jobGUID);
                    SqlCommand guidCommand = _connection.CreateCommand();
                    guidCommand.CommandText = sqlGUID;
                    using (SqlDataReader reader = guidCommand.ExecuteReader()) {
                        if (reader.HasRows) {
                            reader.Read();
                            _jobGUID = reader[0].ToString();
                        }
                        reader.Close();
                    }
                }

                // Splits a revision suffix off the configuration, starting one character before
                // "REV". Example: "PANEL-REV2" has "REV" at index 6, so _repSFX becomes "-REV2"
                // and configuration becomes "PANEL".
                if (configuration.ToUpper().Contains("REV")) {
                    _repSFX = configuration.Substring(configuration.ToUpper().IndexOf("REV") - 1);
                    configuration = configuration.Substring(0, configuration.ToUpper().IndexOf("REV") - 1);
                    // Records that a suffix was stripped so GetRebarCageData can rebuild the full
                    // configuration name.
                    _eleMarkPresent = true;
                }
                else {
                    _eleMarkPresent = false;
                }

                // Dispatches on the numeric component type; each handled case returns the
                // type-specific reader's result directly.
                switch (swType) {
                    //Rebar Coupler
                    case 65:
                        // Type 65 is the only case that passes true as the fourth GetConcreteData
                        // argument; the plate and rebar types listed below pass false.
                        return GetConcreteData(jobGUID, name, configuration, true, parentGuid, compName);
                    //Circular Plate
                    case 11:
                    //Elemented Plate
                    case 12:
                    //L-Shape Plate
                    case 13:
                    //Plate
                    case 14:
                    //Rebar Assembly
                    case 15:
                    //Rebar Single
                    case 16:
                    //Trapezoid Plate
                    case 17:
                    //Triangular Plate
                    case 18:
                    //Triangular Plate Right
                    case 19:
                    //Trim Plate
                    case 21:
                        return GetConcreteData(jobGUID, name, configuration, false, parentGuid, compName);
                    //Block Out Assembly
                    case 63:
                    //Production Assembly
                    case 66:
                        return GetProductionAssemData(jobGUID, name, configuration, false);
                    // Rebar From Ply
                    case 26:
                        return GetSingleRebarData(jobGUID, name, configuration, compName);
                    // Rebar Straight
                    case 27:
                        // The name gets an entry in the shared results dictionary, but the list
                        // built here is only returned and is not stored in it.
                        CheckAddItemToDictionary(resultsDict, name);
                        List<SWPropertySet> rebarProps = new List<SWPropertySet>();
                        SWResult tempResult = GetJobLibraryDetails(jobGUID, name, configuration);
                        // The pattern match also fails when ReturnData is null or not an
                        // SWPropertySet. In either case this branch returns null instead of an
                        // SWResult, so callers must check for null.
                        if (!tempResult.Success || !(tempResult.ReturnData is SWPropertySet jobLibDetails))
                            return null;
                        rebarProps.Add(jobLibDetails);

                        return new SWResult(true) { ReturnData = rebarProps };
                    //Assembly
                    case 28:
                        return GetEmbedAssemData(jobGUID, name, configuration);
                    //Baseplate
                    case 29:
                    //Base Plate Assembly
                    case 30:
                        return GetPlateData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 36:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 37:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 38:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 39:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 7:
                    case 40:
                    case 68:
                        return GetEmbedAssemData(jobGUID, name, configuration);
                    case 41:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 42:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 43:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 44:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 47:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 48:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    case 49:
                        return GetErectionDeviceData(jobGUID, name, configuration, componentName, jobLibGUIDs);
                    //Rebar Cage
                    case 23:
                        return GetRebarCageData(jobGUID, name, configuration);
                    //Mesh
                    case 24:
                        return GetMeshData(jobGUID, name, configuration);
                    //Strand Base
                    case 25:
                        return GetStrandData(jobGUID, name, configuration);
                    //Shared Assembly
                    case 67:
                        return GetSharedConcreteData(jobGUID, name, configuration, componentName);
                    // Unlisted type numbers fail with a message, unlike the recognised but
                    // unhandled types below, which break out of the switch and reach the "Not
                    // Implemented" result.
                    default:
                        results.Success = false;
                        results.Message = "Don't Know How To Deal With " + name + " Yet.";
                        return results;
                    //All Other Cases Not Yet Implemented
                    case 1:
                    //Buildingelement
                    case 2:
                    //Custom Plate
                    case 3:
                    //Cut
                    case 4:
                    //Pattern
                    case 5:
                    //Pattern Rebar
                    case 6:
                    //Profile
                    case 9:
                    //Loadbar
                    case 22:
                    //New Assembly
                    case 32:
                    //Strand Straight
                    case 64:
                    //Dependent File
                    case 69:
                    //Strand Mid Anchor
                    case 70:
                    //Multi Part Assembly
                    case 71:
                        //No Errors, Just Not Implemented
                        break;
                }
            }
            catch (Exception ex) {
                // Any exception from the lookups or readers, including database errors, becomes a
                // failed result carrying the exception text.
                results.Success = false;
                results.Message = "Error in ReadExportEntity for " + name + ": " + ex;
                return results;
            }

            // Only the recognised but unhandled type numbers reach this point.
            results.Success = false;
            results.Message = "Not Implemented To Save Yet";
            return results;
        }

        /// <summary>
        /// Gets the jobs library guid using the name and path.
        /// </summary>
        /// <param name="path">Fill path of the file.</param>
        /// <returns></returns>
        public SWResult GetJobLibraryGuid(string path)
        {
            SWResult res = new SWResult();
            // The folder name is matched without regard to case. Paths outside it count as a
            // successful lookup that returns Guid.Empty, which callers treat as "skip".
            if (!path.ToLower().Contains("parts and assemblies"))
            {
                res.ReturnData = Guid.Empty;
                res.Message = "Part/Assembly Not In Parts And Assemblies.";
                res.Success = true;
                return res;
            }
            int PPIndex = path.ToLower().IndexOf("parts and assemblies");
            // The data directory sits beside the "parts and assemblies" folder. Example:
            // "C:\Jobs\J1\Parts and Assemblies\a.sldprt" gives "C:\Jobs\J1\MAXPLAN DATA\". It is
            // set on every matching call, cached or not, and GetRebarCageData later uses it to
            // build MaxFolder.
            _maxplanDataDir = path.Substring(0, PPIndex) + "MAXPLAN DATA\\";
            // Drops everything up to and including the first character of the folder name, so the
            // example path becomes "arts and Assemblies\a.sldprt". That remainder is both the
            // cache key and the @PartialPath argument.
            path = path.Remove(0, PPIndex + 1);
            // A cache hit skips the stored procedure. Only successful lookups are cached, so a
            // path that was not found is queried again on the next call.
            if (_guidCache.ContainsKey(path)) {
                res.Success = true;
                res.ReturnData = _guidCache[path];
                return res;
            }

            Guid tempGuid = Guid.Empty;
            SqlCommand command = _connection.CreateCommand();
            command.CommandText = "GetCodeLibraryGUID";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.AddWithValue("@SchemaName", _maxplanDataDir);
            command.Parameters.AddWithValue("@PartialPath", path);
            command.Parameters.AddWithValue("@PathCode", "myfolderentries");
            using (SqlDataReader reader = command.ExecuteReader()) {
                // No rows is a failure, and ReturnData is left unset in that case.
                if (!reader.HasRows) {
                    reader.Close();
                    res.Success = false;
                    res.Message = "Couldn't Find Path.";
                    return res;
                }
                // Every row is read and each one overwrites tempGuid, so when the procedure
                // returns several rows the last one wins. The column may come back as text or as a
                // uniqueidentifier.
                while (reader.Read()) {
                    if (reader[0] is string)
                        tempGuid = new Guid(reader[0] as string);
                    else
                        tempGuid = (Guid)reader[0];
                }
                reader.Close();
            }
            _guidCache.Add(path, tempGuid);
            res.ReturnData = tempGuid;
            res.Message = "Job Guid = " + tempGuid;
            res.Success = true;
            return res;
        }

        /// <summary>
        /// Read data for a rebar cage.
        /// </summary>
        /// <param name="guid">Job library guid.</param>
        /// <param name="name">Name in SolidWorks.</param>
        /// <param name="configuration">Configuration in SolidWorks.</param>
        /// <returns></returns>
        public SWResult GetRebarCageData(Guid guid, string name, string configuration)
        {
            SWResult theResult = new SWResult();

            // Makes sure the name has a list in the shared results dictionary before it is
            // searched and extended.
            CheckAddItemToDictionary(resultsDict, name);
            List<SWPropertySet> returnItems = new List<SWPropertySet>();

            // When a cage set already exists for this name, the name's whole cached list is
            // returned, not the details-plus-cage pair built on a first read.
            SWPropertySet returnProps = resultsDict[name].FirstOrDefault(x => x.Type == SWPropertySet.PropType.RebarCage);
            if (returnProps != null) {
                theResult.Success = true;
                theResult.ReturnData = resultsDict[name];
                return theResult;
            }

            // The new set goes into the dictionary before it is filled, so later calls find it; it
            // is filled in place through the same reference below.
            returnProps = new SWPropertySet(SWPropertySet.PropType.RebarCage);
            resultsDict[name].Add(returnProps);

            // The returned list holds the job library details first (null when that lookup gave no
            // SWPropertySet) and the cage properties second.
            returnItems.Add(GetJobLibraryDetails(guid, name, configuration).ReturnData as SWPropertySet);
            returnItems.Add(returnProps);

            // Rebuilds the full configuration from the suffix stripped by the last
            // ReadExportEntity call, for example "PANEL" + "-REV2" gives "PANEL-REV2". This relies
            // on ReadExportEntity having run for the same component.
            if (_eleMarkPresent)
                configuration = configuration + _repSFX;

            string sql = string.Format("SELECT Code_Library_GUID, Configuration, Drawing_No, GUID, Author, Description, Assembly_Mark, PROD_ASSEM_ELE_CODE_GUID" +
                " FROM dbo.REINFORCEMENT_ASSEMBLY_MARK" +
               " WHERE PROD_ASSEM_ELE_CODE_GUID = '{0}' AND " +
                 "Configuration = @Configuration", guid);

            SqlCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddWithValue("@Configuration", (object)configuration ?? DBNull.Value);

            // The query selects eight columns, and GetValues copies only as many values as the row
            // has, so indices 0 to 7 are filled in SELECT order and the rest stay null.
            object[] cagedata = new object[18];

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Each row overwrites the buffer, so after the loop it holds the row at the
                    // break or, with no match, the last row; with no rows at all every value stays
                    // null.
                    reader.GetValues(cagedata);

                    // Running this query while the outer reader is still open needs
                    // MultipleActiveResultSets=True in the connection string given to Connect.
                    SqlCommand marknamecommand = _connection.CreateCommand();
                    marknamecommand.CommandText = "SELECT Name FROM dbo.PRODUCTION_ASSEMBLY_ELE_CODE WHERE GUID = @Guid";
                    marknamecommand.Parameters.AddWithValue("@Guid", reader[3]);
                    string marktype = string.Empty;
                    using (SqlDataReader marknamereader = marknamecommand.ExecuteReader())
                    {
                        marknamereader.Read();
                        marktype = (string)marknamereader[0];
                        marknamereader.Close();
                    }

                    // Only "Rebar Bundle Layout" marks are checked by part name; a row of any
                    // other mark type never stops the loop early.
                    if (marktype == "Rebar Bundle Layout")
                    {
                        string NewPartNameSql = "SELECT Part_Name FROM dbo.PRODUCTION_ASSEMBLY_RBC WHERE GUID = @Guid";
                        SqlCommand PartNameCmd = _connection.CreateCommand();
                        PartNameCmd.CommandText = NewPartNameSql;
                        PartNameCmd.Parameters.AddWithValue("@Guid", reader[2]);
                        using (SqlDataReader PartNameReader = PartNameCmd.ExecuteReader())
                        {
                            PartNameReader.Read();
                            // Stops at the first bundle layout whose part name equals the full
                            // configuration, suffix included, leaving that row's values in
                            // cagedata.
                            if (PartNameReader[0].ToString() == configuration)
                            {
                                PartNameReader.Close();
                                break;
                            }
                            else
                                PartNameReader.Close();
                        }
                    }
                }

                reader.Close();
            }

            // The properties are copied from the buffer by fixed index, so changing the SELECT
            // column order changes what each key receives.
            returnProps.Values.Add("Drawing_Number", cagedata[1]);
            returnProps.Values.Add("Code_Library_GUID", cagedata[0]);
            returnProps.Values.Add("Reinforcement_Assembly_Mark_GUID", cagedata[4]);
            returnProps.Values.Add("Revision", cagedata[2]);
            returnProps.Values.Add("Assembly_Mark", cagedata[3]);
            returnProps.Values.Add("Grade", cagedata[7]);
            returnProps.Values.Add("Author", cagedata[6]);
            // When the column is null, ?. yields null and concatenation treats it as empty, so
            // MaxFolder is just the data directory.
            returnProps.Values.Add("MaxFolder", _maxplanDataDir + cagedata[5]?.ToString());

            theResult.ReturnData = returnItems;
            theResult.Success = true;
            theResult.Message = "Read Data for Cage:" + name;
            return theResult;
        }
    }
}
