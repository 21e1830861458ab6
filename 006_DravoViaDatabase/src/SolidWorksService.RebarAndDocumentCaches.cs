/*
 * Fills in-memory caches on the service from SQL Server views and tables in the SolidWorks schema:
 * job library configuration details, rebar cages, the rebars under those cages or library entries,
 * and job documents. The configuration and rebar loaders build a SELECT whose IN list comes from
 * the distinct, non-empty GUIDs of the supplied JobLibraryGUIDItem values or from the cached cage
 * GUIDs. Each loader runs its query on the shared m_conn connection and copies every row into a
 * model object added to a member collection. CacheRebarCageAndTable loads cages first and then
 * calls the two rebar loaders in turn, because the cage-based rebar query needs m_cageList filled.
 * getResult takes code, mark, description and configuration from m_libraryConfigList when a
 * matching detail exists, so CacheJLConfigurationDetailTable has to run before it for those values
 * to apply. Most of these methods return early with Success when their cache already holds
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DravoVia.Common;

namespace DravoVia.Database
{
    public partial class SolidWorksService : ISolidWorksService
    {
        /// <summary>
        /// Loads configuration details for the given job library GUIDs into m_libraryConfigList,
        /// which getResult later searches to replace a rebar's code, mark, description and
        /// configuration.
        /// </summary>
        public SWResult CacheJLConfigurationDetailTable(Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
        {
            SWResult swdbResult = new SWResult();

            // The list is filled only once: a later call with different GUIDs returns Success
            // without querying, so the cache keeps the rows from the first call.
            if (m_libraryConfigList.Count > 0)
            {
                swdbResult.Success = true;
                return swdbResult;
            }

            SqlCommand rebarKVPCommand = m_conn.CreateCommand();

            rebarKVPCommand.CommandText = "SELECT * FROM [SolidWorks].[vRebarJLConfigurationDetail]" + " Where JobLibraryDetailGUID in (";

            // Each GUID enters the IN list once, and Guid.Empty is skipped; for example, items
            // with GUIDs A, A and Empty produce the list ('A').
            List<Guid> addedGUIDs = new List<Guid>();
            foreach (JobLibraryGUIDItem item in jobLibGUIDs.Values)
            {
                if (!addedGUIDs.Contains(item.GUID) && !(item.GUID == Guid.Empty))
                {
                    rebarKVPCommand.CommandText += $"'{item.GUID}',";

                    addedGUIDs.Add(item.GUID);
                }
            }

            // Drops the trailing comma left after the last appended GUID before the list is
            // closed.
            rebarKVPCommand.CommandText = rebarKVPCommand.CommandText.Remove(rebarKVPCommand.CommandText.Length - 1, 1);

            // A null HighPriority sorts as 0, so rows without a priority come first. Because
            // getResult takes the first match, two details for the same GUID and configuration
            // with HighPriority null and 1 resolve to the null one.
            rebarKVPCommand.CommandText += ") order by isnull(HighPriority,0) asc";

            using (SqlDataReader reader = rebarKVPCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    SWJobLibraryConfigurationDetail jlConfigDetail = new SWJobLibraryConfigurationDetail();
                                                  
                    // These casts have no DBNull check, so each of these columns must be non-null
                    // in every row; a null value makes the cast throw InvalidCastException.
                    jlConfigDetail.JobLibraryGUID = (Guid)reader["JobLibraryDetailGUID"];
                    jlConfigDetail.ConfigurationName = (string)reader["ConfigurationName"];
                    jlConfigDetail.SWConfigurationName = (string)reader["SWConfigurationName"];
                    jlConfigDetail.Code = (string)reader["Code"];
                    jlConfigDetail.Description = (string)reader["Description"];
                    // LastChanged takes the raw reader value with no cast, so it can hold
                    // DBNull.Value.
                    jlConfigDetail.LastChanged = reader["LastChanged"];

                    m_libraryConfigList.Add(jlConfigDetail);
                }
                reader.Close();
            }

            return swdbResult;
        }

        /// <summary>
        /// Loads rebars reached from the library GUIDs through the vDeepRebarGuid view, joined to
        /// tHDRebar for the physical properties, and adds them to m_rebarList. Unlike the other
        /// loaders it has no check for an already filled cache.
        /// </summary>
        private SWResult getResult(Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
        {
            SWResult swdbResult = new SWResult();

            StringBuilder builder = new StringBuilder();

            builder.Append("SELECT deepRebarGuid.*,hdrebar.HDEntityTypeGuid,hdrebar.ParentEntityGuid,hdrebar.HDLibraryGuid,hdrebar.CustomMark,hdrebar.SWBodyName,hdrebar.BarSizeCode,hdrebar.CenterLineLength,hdrebar.CutLength,hdrebar.SegmentLength,hdrebar.ShapeCodeGuid,hdrebar.RebarSignature,hdrebar.Diameter,hdrebar.Weight ");
            builder.Append("FROM [SolidWorks].[vDeepRebarGuid] as deepRebarGuid Left JOIN [SolidWorks].[tHDRebar] as hdrebar ");
            // The view's HDRebarGuid is cast to uniqueidentifier to compare with the tHDRebar key.
            // The left join keeps view rows that have no matching rebar; their joined columns read
            // as DBNull and are skipped below.
            builder.Append("ON Cast(deepRebarGuid.HDRebarGuid as uniqueidentifier) = hdrebar.HDRebarGUID Where HDLibraryRebarGUID in (");

            List<Guid> addedGUIDs = new List<Guid>();
            foreach (JobLibraryGUIDItem item in jobLibGUIDs.Values)
            {
                if (!addedGUIDs.Contains(item.GUID) && !(item.GUID == Guid.Empty))
                {
                    builder.Append($"'{item.GUID}',");

                    addedGUIDs.Add(item.GUID);
                }
            }

            builder.Remove(builder.Length - 1, 1);

            // Depth and SubOrder are cast to int so they sort numerically; values '9' and '10'
            // come out as 9 then 10 rather than in text order.
            builder.Append(") order by  CAST(depth as int), CAST(SubOrder as int)");

            SqlCommand rebarKVPCommand = m_conn.CreateCommand();

            rebarKVPCommand.CommandText = builder.ToString();

            using (SqlDataReader reader = rebarKVPCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Columns are read by ordinal. Positions after the view's own columns depend
                    // on how many columns deepRebarGuid.* returns, so changing the view or the
                    // select list shifts every index below. Each guarded read leaves the property
                    // untouched when the value is DBNull.
                    SWRebar rebar = new SWRebar();
                                    
                    if (!(reader[34] is DBNull))
                    {
                        rebar.EntityTypeGuid = (Guid)reader[34];
                    }

                    if (!(reader[35] is DBNull))
                    {
                        rebar.ParentGuid = (Guid)reader[35];
                    }

                    if (!(reader[37] is DBNull))
                    {
                        rebar.JobLibraryGuid = (Guid)reader[37];
                    }

                    if (!(reader[38] is DBNull))
                    {
                        rebar.CustomMark = (string)reader[38];
                    }

                    if (!(reader[40] is DBNull))
                    {
                        rebar.SWBodyName = (string)reader[40];
                    }

                    if (!(reader[41] is DBNull))
                    {
                        rebar.BarSizeCode = (string)reader[41];
                    }

                    if (!(reader[42] is DBNull))
                    {
                        rebar.CenterLineLength = (double)reader[42];
                    }

                    if (!(reader[43] is DBNull))
                    {
                        rebar.CutLength = (double)reader[43];
                    }

                    if (!(reader[44] is DBNull))
                    {
                        rebar.SegmentLength = (double)reader[44];
                    }

                    if (!(reader[45] is DBNull))
                    {
                        rebar.ShapeCodeGuid = (Guid)reader[45]; ;
                    }

                    if (!(reader[46] is DBNull))
                    {
                        rebar.RebarSignature = (string)reader[46];
                    }

                    if (!(reader[47] is DBNull))
                    {
                        rebar.Diameter = (double)reader[47];
                    }

                    if (!(reader[48] is DBNull))
                    {
                        rebar.Weight = (double)reader[48];
                    }

                    // A null configuration column leaves the name empty, so the lookup below then
                    // matches only details whose SWConfigurationName is also empty.
                    var configName = "";

                    if (!(reader[39] is DBNull))
                    {
                        configName = (string)reader[39];
                    }

                    // A match needs both the library GUID and the configuration name. With
                    // m_libraryConfigList empty, every row falls back to its own columns.
                    SWJobLibraryConfigurationDetail config = m_libraryConfigList.FirstOrDefault(j => j.JobLibraryGUID == rebar.JobLibraryGuid && j.SWConfigurationName == configName);


                    if (config == null)
                    {
                        // Column 6 feeds both Code and RebarMark, so the two are equal in this
                        // branch, just as they are in the branch that uses the configuration
                        // detail.
                        if (!(reader[6] is DBNull))
                        {
                            rebar.Code = (string)reader[6];
                        }

                        if (!(reader[6] is DBNull))
                        {
                            rebar.RebarMark = (string)reader[6];
                        }

                        if (!(reader[7] is DBNull))
                        {
                            rebar.Description = (string)reader[7];
                        }

                        if (!(reader[39] is DBNull))
                        {
                            rebar.Configuration = (string)reader[39];
                        }
                    }
                    else
                    {
                        // The configuration detail replaces all four values together; its Code
                        // also becomes RebarMark.
                        rebar.Code = config.Code;
                        rebar.RebarMark = config.Code;
                        rebar.Description = config.Description;
                        rebar.Configuration = config.SWConfigurationName;
                    }

                    if (!(reader[5] is DBNull))
                    {
                        rebar.JobLibraryName = (string)reader[5];
                    }

                    // The key is the Guid in column 33, cast without a DBNull check, so that
                    // column must be non-null in every row. When called from
                    // CacheRebarCageAndTable, these rows are added after the ones from
                    // cacheRebarToCageTable.
                    this.m_rebarList.Add((Guid)reader[33], rebar);
                }
                reader.Close();
            }

            swdbResult.Success = true;

            return swdbResult;
        }

        /// <summary>
        /// Loads rebars that belong to the cached cages through the vDeepRebarCageGuids view. It
        /// filters by the GUIDs in m_cageList, not by jobLibGUIDs.
        /// </summary>
        private SWResult cacheRebarToCageTable(Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
        {
            SWResult swdbResult = new SWResult();

            // With rebars already cached it returns Success without querying; getResult has no
            // such check and still appends afterward.
            if (m_rebarList.Count > 0)
            {
                swdbResult.Success = true;
                return swdbResult;
            }

            // Depends on CacheRebarCageAndTable having filled the cage cache first; with no cages
            // it fails with a message and runs no query.
            if (m_cageList.Count == 0)
            {
                swdbResult.Success = false;
                swdbResult.Message = "dictionary for rebarcage, did not preceded creation of dictionary rebarlist";
                return swdbResult;
            }

            var guids = "";

            foreach (var cageguid in m_cageList.Values)
            {
                guids += "'" + cageguid.Guid.ToString() + "',";
            }

            // The range slice drops the trailing comma, so "'a','b'," becomes "'a','b'".
            guids = guids[..^1];

            var sql = "SELECT deepRebarGuid.*,hdrebar.HDEntityTypeGuid,hdrebar.ParentEntityGuid,hdrebar.HDLibraryGuid,hdrebar.CustomMark,hdrebar.SWBodyName,hdrebar.BarSizeCode,hdrebar.CenterLineLength,hdrebar.CutLength,hdrebar.SegmentLength,hdrebar.ShapeCodeGuid ";
            sql += "FROM [SolidWorks].[vDeepRebarCageGuids] as deepRebarGuid Left JOIN [SolidWorks].[tHDRebar] as hdrebar ";
            sql += "ON Cast(deepRebarGuid.HDRebarGuid as uniqueidentifier) = hdrebar.HDRebarGUID ";
            // HDRebarCageGUID is cast to uniqueidentifier so that the quoted GUID literals compare
            // as GUIDs.
            sql += "Where CAST(HDRebarCageGUID as uniqueidentifier) in (" + guids + ") ";

            SqlCommand rebarKVPCommand = m_conn.CreateCommand();

            rebarKVPCommand.CommandText = sql;

            using (SqlDataReader reader = rebarKVPCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Uses the same ordinals as getResult for the joined rebar columns. Here
                    // Configuration comes from column 9 instead of 39, and there is no
                    // configuration-detail lookup; column 6 again supplies both RebarMark and
                    // Code.
                    SWRebar rebar = new SWRebar();


                    if (!(reader[41] is DBNull))
                    {
                        rebar.BarSizeCode = (string)reader[41];
                    }

                    if (!(reader[42] is DBNull))
                    {
                        rebar.CenterLineLength = (double)reader[42];
                    }

                    if (!(reader[9] is DBNull))
                    {
                        rebar.Configuration = (string)reader[9];
                    }

                    if (!(reader[38] is DBNull))
                    {
                        rebar.CustomMark = (string)reader[38];
                    }

                    if (!(reader[43] is DBNull))
                    {
                        rebar.CutLength = (double)reader[43];
                    }

                    if (!(reader[7] is DBNull))
                    {
                        rebar.Description = (string)reader[7];
                    }

                    if (!(reader[47] is DBNull))
                    {
                        rebar.Diameter = (double)reader[47];
                    }

                    if (!(reader[34] is DBNull))
                    {
                        rebar.EntityTypeGuid = (Guid)reader[34];
                    }

                    if (!(reader[37] is DBNull))
                    {
                        rebar.JobLibraryGuid = (Guid)reader[37];
                    }

                    if (!(reader[6] is DBNull))
                    {
                        rebar.RebarMark = (string)reader[6];
                    }

                    if (!(reader[46] is DBNull))
                    {
                        rebar.RebarSignature = (string)reader[46];
                    }

                    if (!(reader[44] is DBNull))
                    {
                        rebar.SegmentLength = (double)reader[44];
                    }

                    if (!(reader[45] is DBNull))
                    {
                        rebar.ShapeCodeGuid = (Guid)reader[45];
                    }

                    if (!(reader[40] is DBNull))
                    {
                        rebar.SWBodyName = (string)reader[40];
                    }

                    if (!(reader[48] is DBNull))
                    {
                        rebar.Weight = (double)reader[48];
                    }

                    if (!(reader[35] is DBNull))
                    {
                        rebar.ParentGuid = (Guid)reader[35];
                    }

                    if (!(reader[5] is DBNull))
                    {
                        rebar.JobLibraryName = (string)reader[5];
                    }

                    if (!(reader[6] is DBNull))
                    {
                        rebar.Code = (string)reader[6];
                    }

                    // The same key rule applies: column 33 must hold a non-null Guid.
                    this.m_rebarList.Add((Guid)reader[33], rebar);
                }
                reader.Close();
            }

            return swdbResult;
        }

        /// <summary>
        /// Entry point for the cage and rebar caches. It loads the cages that match both the
        /// library GUIDs and the configuration names, then calls cacheRebarToCageTable and
        /// getResult in that order.
        /// </summary>
        public SWResult CacheRebarCageAndTable(Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
        {
            SWResult swdbResult = new SWResult();

            if (m_cageList.Count > 0)
            {
                swdbResult.Success = true;
                return swdbResult;
            }

            // GUIDs are written into the SQL text, while configuration names are bound as
            // parameters @config0, @config1 and so on.
            string rebarSQL = "SELECT * FROM [SolidWorks].[vRebarCage] Where HDLibraryRebarCageGUID in (";

            List<Guid> addedGUIDs = new List<Guid>();

            foreach (JobLibraryGUIDItem item in jobLibGUIDs.Values.Where(j => j.GUID != Guid.Empty))
            {
                if (!addedGUIDs.Contains(item.GUID))
                {
                    rebarSQL += $"'{item.GUID}',";
                    addedGUIDs.Add(item.GUID);
                }
            }

            rebarSQL = rebarSQL.Substring(0, rebarSQL.Length - 1);

            rebarSQL += ") AND HDConfigurationName in ( ";

            // Names are gathered across all items with a non-empty GUID and deduplicated. Items
            // with names {A,B} and {B,C} give @config0=A, @config1=B and @config2=C. Each
            // parameter's index equals its position in addedNames, which the binding loop below
            // relies on.
            List<string> addedNames = new List<string>();

            foreach (JobLibraryGUIDItem item in jobLibGUIDs.Values.Where(j => j.GUID != Guid.Empty))
            {
                foreach (SWIdentifier names in item.Names)
                {
                    if (!addedNames.Contains(names.Config))
                    {
                        rebarSQL += $"@config{addedNames.Count},";
                        addedNames.Add(names.Config);
                    }
                }
            }

            rebarSQL = rebarSQL.Substring(0, rebarSQL.Length - 1);

            rebarSQL += ") ";

            if (rebarSQL.Length < 100)
            {
                return swdbResult;
            }

            SqlCommand rebarKVPCommand = m_conn.CreateCommand();

            rebarKVPCommand.CommandText = rebarSQL;

            for (int i = 0; i < addedNames.Count; i++)
            {
                // A null configuration name is bound as an empty string rather than as null.
                rebarKVPCommand.Parameters.AddWithValue($"@config{i}", addedNames[i] ?? string.Empty);
            }

            using (SqlDataReader reader = rebarKVPCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    SWRebarCage cage = new SWRebarCage();

                    if (!(reader["HDRebarCageGUID"] is DBNull))
                    {
                        cage.Guid = (Guid)reader["HDRebarCageGUID"];
                    }

                    if (!(reader["ParentEntityGuid"] is DBNull))
                    {
                        cage.ParentEntityGuid = (Guid)reader["ParentEntityGuid"];
                    }

                    if (!(reader["HDConfigurationName"] is DBNull))
                    {
                        cage.SWConfigurationName = (string)reader["HDConfigurationName"];
                    }

                    if (!(reader["HDLibraryRebarCageGUID"] is DBNull))
                    {
                        cage.JobLibraryGuid = (Guid)reader["HDLibraryRebarCageGUID"];
                    }

                    // Each cage is keyed by its own Guid, which cacheRebarToCageTable reads back
                    // to build its filter.
                    m_cageList.Add(cage.Guid, cage);
                }
                reader.Close();
            }

            // This call must come after the cage load, because cacheRebarToCageTable fails on an
            // empty m_cageList. getResult then adds the library rebars to the same m_rebarList.
            cacheRebarToCageTable(jobLibGUIDs);

            getResult(jobLibGUIDs);

            return swdbResult;
        }

        /// <summary>
        /// Loads the documents linked to rebar cages of the current job code into m_documentList.
        /// </summary>
        public SWResult CacheJobDocumentTable()
        {
            SWResult swdbResult = new SWResult();

            // Only an empty string is rejected here. A null m_jobCode passes this check and is
            // bound as an empty string below.
            if (m_jobCode == string.Empty)
            {
                swdbResult.Success = false;
                swdbResult.InfoFlag = true;
                swdbResult.Message = "Must pass job code to identify unique job!";
                return swdbResult;
            }


            SqlCommand command = m_conn.CreateCommand();

            string sql = "SELECT distinct jobDocm.HDJobDocumentGUID, jobDocm.HDJobGUID, jobDocm.ReferenceGUID, jobDocm.FileLocation FROM SolidWorks.tHDJobDocument jobDocm ";
            // DISTINCT collapses the repeated rows the join produces when more than one cage row
            // shares a document's ReferenceGUID. Results are ordered by file location.
            sql += "INNER JOIN SolidWorks.tHDRebarCage rebarCage on jobDocm.ReferenceGUID = rebarCage.HDRebarCageGUID WHERE rebarCage.HDJobCode = @jobCode order by FileLocation asc";

            command.CommandText = sql;
            command.Parameters.AddWithValue("@jobCode", m_jobCode ?? string.Empty);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    SWJobDocument jobDocument = new SWJobDocument();

                    if (!(reader["HDJobDocumentGUID"] is DBNull))
                    {
                        jobDocument.Guid = (Guid)reader["HDJobDocumentGUID"];
                    }

                    if (!(reader["HDJobGUID"] is DBNull))
                    {
                        jobDocument.JobGuid = (Guid)reader["HDJobGUID"];
                    }

                    if (!(reader["ReferenceGUID"] is DBNull))
                    {
                        jobDocument.ReferenceGuid = (Guid)reader["ReferenceGUID"];
                    }

                    if (!(reader["FileLocation"] is DBNull))
                    {
                        jobDocument.FileLocation = (string)reader["FileLocation"];
                    }

                    // Documents are keyed by their Guid. This method has no already-filled check,
                    // unlike the cage and rebar caches.
                    m_documentList.Add(jobDocument.Guid, jobDocument);
                }

                reader.Close();
            }

            // Success is set only after every row has been read.
            swdbResult.Success = true;
            return swdbResult;
        }
    }
}
