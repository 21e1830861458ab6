/*
 * Builds SWPropertySet objects of job library detail values for a detail GUID, and fills ep with
 * JobLibraryRelSW rows. GetJobLibraryDetails takes values from the in-memory lookups eu and ez
 * when ez holds the GUID, and otherwise from a four-table SQL join through ek. It files each new
 * set in the list ff keeps under the caller's name, so a later call with that name can return a
 * stored set directly. GetJobLibGUIDs writes the GUID on each JobLibraryGUIDItem that
 * CacheEmbedTable later filters on, so running it first supplies those GUIDs. CacheEmbedTable
 * queries and loads rows only while ep is empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DravoVia.Database
{
    public partial class SolidWorksService : ISolidWorksService
    {
        /// <summary>
        /// Returns a property set of detail values for guid, filed under name in ff. Success is set
        /// true on every path that returns, including when the query finds no rows, in which case
        /// ReturnData is an empty set. ff must already hold the key name, because its indexer is
        /// read below and a Dictionary indexer throws KeyNotFoundException for a missing key.
        /// </summary>
        public SWResult GetJobLibraryDetails(Guid guid, string name, string configuration)
        {
            SWResult result = new SWResult();
            // Opening ek here means the query branch further down can create and run its command
            // without checking again.
            if (!IsConnected)
            {
                ek.Open();
            }
            // Looked up before any branch so that both the ez branch and the SQL branch can
            // override Code, Description and SWConfigurationName with this entry. A match needs
            // both the detail GUID and the exact configuration name.
            var matchingJobLibConfigItem = eu.FirstOrDefault(c => c.JobLibraryConfigurationDetailGuid == guid && c.SWConfigurationName == configuration);
            // Any set under name whose SWConfigurationName value is null is returned as it is,
            // without comparing its other values to guid or configuration.
            var currentPropertySet = ff[name].FirstOrDefault(c => c.Values["SWConfigurationName"] == null);
            if (currentPropertySet != null)
            {
                result.Success = true;
                result.ReturnData = currentPropertySet;
                return result;
            }
            // The new set is added to the list before it is filled, so the object that is returned
            // is the same one that stays in ff for later calls.
            currentPropertySet = new SWPropertySet("Descriptions");
            ff[name].Add(currentPropertySet);
            // Example: ez holds guid and eu has an entry with that GUID and configuration
            // "Default". Code, Description and SWConfigurationName then come from the eu entry and
            // the other eight values from the ez item. With no eu match, all eleven values come
            // from the ez item.
            if (ez.Count > 0 && ez.ContainsKey(guid))
            {
                var jobLibItem = ez[guid];
                if (matchingJobLibConfigItem != null)
                {
                    currentPropertySet.Values.Add("Code", matchingJobLibConfigItem.Code);
                    currentPropertySet.Values.Add("Description", matchingJobLibConfigItem.Description);
                    currentPropertySet.Values.Add("SWConfigurationName", matchingJobLibConfigItem.SWConfigurationName);
                }
                else
                {
                    currentPropertySet.Values.Add("Code", jobLibItem.Code);
                    currentPropertySet.Values.Add("Description", jobLibItem.Description);
                    currentPropertySet.Values.Add("SWConfigurationName", jobLibItem.SWConfiguration);
                }
                currentPropertySet.Values.Add("EntityTypeGUID", jobLibItem.EntityTypeGuid);
                currentPropertySet.Values.Add("Guid", jobLibItem.Guid);
                currentPropertySet.Values.Add("IsStandard", jobLibItem.IsStandard);
                currentPropertySet.Values.Add("JobGUID", jobLibItem.JobGuid);
                currentPropertySet.Values.Add("JobLibraryGUID", jobLibItem.LibraryGuid);
                currentPropertySet.Values.Add("Name", jobLibItem.Name);
                currentPropertySet.Values.Add("RefJobLibraryGUID", jobLibItem.RefJobLibraryGuid);
                currentPropertySet.Values.Add("NonBOM", jobLibItem.NonBOM);
                result.Success = true;
                result.ReturnData = currentPropertySet;
                return result;
            }

            // Used when ez lacks guid. The query joins the detail row to its library, that
            // library's configuration and its entity type, filters on the detail GUID, and selects
            // the same eleven columns the ez branch fills. The GUID is formatted into the command
            // text rather than passed as a parameter.
            string queryString = string.Format("Select T1.Code, T1.Description, T3.SWConfigurationName, T4.EntityTypeGUID, T1.GUID, T1.IsStandard, T1.JobGUID, T1.JobLibraryGUID, T1.Name, T1.RefJobLibraryGUID, T2.NonBOM FROM JobLibraryConfigurationDetail as T1 Inner Join JobLibrary as T2 on T1.JobLibraryGUID = T2.GUID Inner join JobLibraryConfiguration as T3 On T2.JobLibraryConfigurationGUID = T3.GUID Inner join EntityType as T4 On T4.GUID = T2.EntityTypeGUID Where T1.GUID = '{0}'", guid);

            SqlCommand command = ek.CreateCommand();
            command.CommandText = queryString;
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // name is already a key in ff at this point, since the indexer above read
                        // it, so this call adds nothing.
                        CheckAddItemToDictionary(ff, name);
                        // Same override rule as the ez branch: an eu match supplies Code,
                        // Description and SWConfigurationName, and the reader supplies the rest.
                        if (matchingJobLibConfigItem != null)
                        {
                            currentPropertySet.Values.Add("Code", matchingJobLibConfigItem.Code);
                            currentPropertySet.Values.Add("Description", matchingJobLibConfigItem.Description);
                            currentPropertySet.Values.Add("SWConfigurationName", matchingJobLibConfigItem.SWConfigurationName);
                        }
                        else
                        {
                            currentPropertySet.Values.Add("Code", reader["Code"]);
                            currentPropertySet.Values.Add("Description", reader["Description"]);
                            currentPropertySet.Values.Add("SWConfigurationName", reader["SWConfigurationName"]);
                        }
                        // Reader values are stored as returned, so a NULL column lands in the set
                        // as DBNull.Value rather than null.
                        currentPropertySet.Values.Add("EntityTypeGUID", reader["EntityTypeGUID"]);
                        currentPropertySet.Values.Add("Guid", reader["Guid"]);
                        currentPropertySet.Values.Add("IsStandard", reader["IsStandard"]);
                        currentPropertySet.Values.Add("JobGUID", reader["JobGUID"]);
                        currentPropertySet.Values.Add("JobLibraryGUID", reader["JobLibraryGUID"]);
                        currentPropertySet.Values.Add("Name", reader["Name"]);
                        currentPropertySet.Values.Add("RefJobLibraryGUID", reader["RefJobLibraryGUID"]);
                        currentPropertySet.Values.Add("NonBOM", reader["NonBOM"]);
                    }
                }
                reader.Close();
            }
            // Reached whether or not the reader had rows, and the message is set in both cases, so
            // neither Success nor Message tells a caller whether the set was filled.
            result.ReturnData = currentPropertySet;
            result.Success = true;
            result.Message = "No matching job lib items found in cache for config: " + name;
            return result;
        }

        /// <summary>
        /// Ensures dict has an entry for key by adding an empty list only when the key is absent;
        /// an existing list is left untouched.
        /// </summary>
        public void CheckAddItemToDictionary(Dictionary<string, List<SWPropertySet>> dict, string key)
        {
            if (!dict.ContainsKey(key))
            {
                dict.Add(key, new List<SWPropertySet>());
            }
        }

        /// <summary>
        /// Sets the GUID of each JobLibraryGUIDItem in pathDict from GetJobLibraryGuid, called with
        /// that item's path key. The returned SWResult is new and has nothing set on it.
        /// </summary>
        public SWResult GetJobLibGUIDs(Dictionary<string, JobLibraryGUIDItem> pathDict)
        {
            SWResult result = new SWResult();
            foreach (string path in pathDict.Keys)
            {
                var res = GetJobLibraryGuid(path);
                // The unboxing cast throws when ReturnData is not a boxed Guid. Writing a property
                // of the stored item leaves the dictionary's keys unchanged, so the foreach over
                // Keys is not disturbed.
                pathDict[path].GUID = (Guid)res.ReturnData;
            }
            return result;
        }

        /// <summary>
        /// Loads JobLibraryRelSW rows into ep as SWEmbed objects, filtered on the item GUIDs,
        /// component names and configuration names found in jobLibGUIDs. The method runs its query
        /// only while ep is empty, so later calls leave ep as it is and ignore their argument.
        /// </summary>
        public SWResult CacheEmbedTable(Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
        {
            SWResult result = new SWResult();
            if (ep.Count == 0)
            {
                var sb = new StringBuilder();
                sb.Append(@"SELECT T1.[GUID]
      ,T1.[EntityTypeGUID]
      ,T1.[ParentEntityGUID]
      ,T1.[ParentEntityTypeGUID]
      ,T1.[JobLibraryGUID]
      ,T1.[SWFileLocation]
      ,T1.[SWConfigurationName]
      ,T1.[SWComponentName]
      ,T1.[JobLibraryErectionItemGUID]
      ,T1.[UserName]
      ,T1.[WorkStationName]
      ,T1.[LastChanged]
      ,T1.[LastCreateUpdateDateTime]
      ,T1.[LastCreateUpdateUserGUID]
      ,T1.[IsCheckedIn]
      ,T1.[LastCheckoutReadWriteUserGUID]
      ,T1.[LastCheckinCheckoutDateTime]
      ,T1.[LastCheckinCheckoutUserGUID] FROM JobLibraryRelSW T1 WHERE 
");
                // Each distinct GUID other than Guid.Empty adds one EntityTypeGUID equality test,
                // so items whose GUID was never set are left out of the filter.
                var EntityGuids = new List<Guid>();
                foreach (var item in jobLibGUIDs.Values)
                {
                    if (!EntityGuids.Contains(item.GUID) && item.GUID != Guid.Empty)
                    {
                        sb.Append(string.Format("T1.[EntityTypeGUID] = '{0}' OR ", item.GUID));
                        EntityGuids.Add(item.GUID);
                    }
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(@"
AND T1.SWComponentName IN (");

                // Example: components "A", "B", "A" across Names give "@component0,@component1,"
                // and the list ["A","B"]. The placeholder number is the list count before the add,
                // so it equals the value's index, which the parameter loops below rely on. The
                // Remove after the loop drops the trailing comma.
                var components = new List<string>();
                foreach (var item in jobLibGUIDs.Values)
                {
                    foreach (var name in item.Names)
                    {
                        if (!components.Contains(name.Component))
                        {
                            sb.Append("@component" + components.Count + ",");
                            components.Add(name.Component);
                        }
                    }
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(@")
AND T1.SWConfigurationName IN (");
                // Configurations are deduplicated and numbered the same way but independently of
                // the components, so a name's component and config need not share an index.
                var configs = new List<string>();
                foreach (var item in jobLibGUIDs.Values)
                {
                    foreach (var name in item.Names)
                    {
                        if (!configs.Contains(name.Config))
                        {
                            sb.Append("@config" + configs.Count + ",");
                            configs.Add(name.Config);
                        }
                    }
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(@")
Order By T1.ParentEntityGUID");

                SqlCommand command = ek.CreateCommand();
                command.CommandText = sb.ToString();
                // A null name is bound as the empty string so that every placeholder gets a value.
                // Such a parameter then matches only columns holding an empty string, not NULL
                // columns.
                for (int i = 0; i < components.Count; i++)
                {
                    command.Parameters.AddWithValue("@component" + i, components[i] ?? string.Empty);
                }
                for (int i = 0; i < configs.Count; i++)
                {
                    command.Parameters.AddWithValue("@config" + i, configs[i] ?? string.Empty);
                }

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Each column is tested for DBNull before its cast, because casting
                    // DBNull.Value to Guid, string, DateTime or bool throws InvalidCastException.
                    // A NULL column leaves the SWEmbed property at the value it starts with.
                    while (reader.Read())
                    {
                        var embed = new SWEmbed();
                        if (reader["GUID"] is not DBNull)
                        {
                            embed.Guid = (Guid)reader["GUID"];
                        }
                        if (reader["EntityTypeGUID"] is not DBNull)
                        {
                            embed.EntityTypeGUID = (Guid)reader["EntityTypeGUID"];
                        }
                        if (reader["ParentEntityGUID"] is not DBNull)
                        {
                            embed.ParentEntityGUID = (Guid)reader["ParentEntityGUID"];
                        }
                        if (reader["ParentEntityTypeGUID"] is not DBNull)
                        {
                            embed.ParentEntityTypeGUID = (Guid)reader["ParentEntityTypeGUID"];
                        }
                        if (reader["JobLibraryGUID"] is not DBNull)
                        {
                            embed.JobLibraryGUID = (Guid)reader["JobLibraryGUID"];
                        }
                        if (reader["SWFileLocation"] is not DBNull)
                        {
                            embed.SwFileLocation = (string)reader["SWFileLocation"];
                        }
                        if (reader["SWConfigurationName"] is not DBNull)
                        {
                            embed.SwConfigurationName = (string)reader["SWConfigurationName"];
                        }
                        if (reader["SWComponentName"] is not DBNull)
                        {
                            embed.SwComponentName = (string)reader["SWComponentName"];
                        }
                        if (reader["JobLibraryErectionItemGUID"] is not DBNull)
                        {
                            embed.JobLibraryErectionItemGUID = (Guid)reader["JobLibraryErectionItemGUID"];
                        }
                        if (reader["UserName"] is not DBNull)
                        {
                            embed.UserName = (string)reader["UserName"];
                        }
                        if (reader["WorkStationName"] is not DBNull)
                        {
                            embed.WorkStationName = (string)reader["WorkStationName"];
                        }
                        if (reader["LastChanged"] is not DBNull)
                        {
                            // Stored as the raw object with no cast, unlike every other column
                            // read here.
                            embed.LastChanged = reader["LastChanged"];
                        }
                        if (reader["LastCreateUpdateDateTime"] is not DBNull)
                        {
                            embed.LastCreateUpdateDateTime = (DateTime)reader["LastCreateUpdateDateTime"];
                        }
                        if (reader["LastCreateUpdateUserGUID"] is not DBNull)
                        {
                            embed.LastCreateUpdateUserGUID = (Guid)reader["LastCreateUpdateUserGUID"];
                        }
                        if (reader["IsCheckedIn"] is not DBNull)
                        {
                            embed.IsCheckedIn = (bool)reader["IsCheckedIn"];
                        }
                        if (reader["LastCheckoutReadWriteUserGUID"] is not DBNull)
                        {
                            embed.LastCheckoutReadWriteUserGUID = (Guid)reader["LastCheckoutReadWriteUserGUID"];
                        }
                        if (reader["LastCheckinCheckoutDateTime"] is not DBNull)
                        {
                            embed.LastCheckinCheckoutDateTime = (DateTime)reader["LastCheckinCheckoutDateTime"];
                        }
                        if (reader["LastCheckinCheckoutUserGUID"] is not DBNull)
                        {
                            embed.LastCheckinCheckoutUserGUID = (Guid)reader["LastCheckinCheckoutUserGUID"];
                        }

                        // Rows are appended in the ParentEntityGUID order set by the query's Order
                        // By clause, so rows sharing a parent sit next to each other in ep.
                        ep.Add(embed);
                    }
                    reader.Close();
                }
            }
            // The returned SWResult is new and has nothing set on it, whether or not rows were
            // loaded.
            return result;
        }
    }
}
