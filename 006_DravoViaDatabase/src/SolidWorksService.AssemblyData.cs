/*
 * Reads mesh, embed, production assembly, single rebar and component details for one item, either
 * from SQL Server or from in-memory dictionaries of SolidWorks records, and returns them as
 * SWPropertySet objects wrapped in an SWResult. Each method first creates an empty set of its own
 * type in itemPropertySetsDictionary under the item name and then fills it, so a later call for
 * the same name and type returns the cached sets without querying again. Configuration names are
 * matched against stored comma-separated lists, and file locations are prefixed with
 * primaryFileSystemDirectory. The open sqlConnection and the lookup dictionaries must be ready
 * before any of these methods runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DravoVia.Database
{
    public partial class SolidWorksService : ISolidWorksService
    {
        /// <summary>
        /// Returns a list of two sets: the job library details from GetJobLibraryDetails, then a
        /// "MeshData" set filled from tblMeshData for the body GUID and configuration.
        /// </summary>
        public SWResult GetMeshData(Guid guid, string name, string configuration)
        {
            var swResult = new SWResult();
            // The indexer lookups on itemPropertySetsDictionary[name] that follow depend on this
            // call having created an entry for the name.
            CheckAddItemToDictionary(itemPropertySetsDictionary, name);
            var list = new List<SWPropertySet>();
            var propertySet = itemPropertySetsDictionary[name].FirstOrDefault(pSet => pSet.TypeOfPropertySet == "MeshData");
            if (propertySet != null)
            {
                swResult.Success = true;
                // On a cache hit, every set cached for the name is returned, including sets of
                // other types, and Message is left unset.
                swResult.ReturnData = itemPropertySetsDictionary[name];
                return swResult;
            }
            // The set is cached before the query runs, so a second call for this name finds it at
            // the check above and skips the database.
            propertySet = new SWPropertySet("MeshData");
            itemPropertySetsDictionary[name].Add(propertySet);
            // The "as" cast places null in the list if ReturnData is not an SWPropertySet.
            list.Add(GetJobLibraryDetails(guid, name, configuration).ReturnData as SWPropertySet);
            list.Add(propertySet);
            //if the value is true the string of characters for the variable "replacementConfiguration" should be added at the end of the "configuration" value
            if (replaceSolidWorksConfiguration)
            {
                configuration = configuration + swReplacementConfString;
            }
            // The three configuration tests match a value held alone or inside a comma-separated
            // list. For example, for the stored value "Cfg1, Cfg2", @configuration "Cfg1" matches
            // through the ",%" clause and "Cfg2" matches through the "%, " clause.
            string query = "Select JobBodyGUID, ParentBodyGUID, SWBodyName, Signature, Volume, DependentRebarVolume, XceleJobXceleBodyGUID, SWFileLocation from "
                        + "tblMeshData where JobBodyGUID = @guid "
                        + "AND (SWConfigurationName = @configuration OR SWConfigurationName LIKE @configuration + ',%' OR SWConfigurationName like '%, ' + @configuration + '%')";

            var sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandText = query;
            sqlCommand.Parameters.AddWithValue("@guid", guid.ToString());
            // A null configuration is sent as an empty string, because a null AddWithValue
            // parameter would fail when the command runs.
            sqlCommand.Parameters.AddWithValue("@configuration", configuration ?? string.Empty);
            // GetValues copies only as many columns as the row has, which is eight here, so the
            // later slots stay null. If no row matches, every slot is null.
            object[] dataValues = new object[18];
            using (SqlDataReader DataReader = sqlCommand.ExecuteReader())
            {
                // Each row overwrites the array, so the values of the last row read are the ones
                // kept.
                while (DataReader.Read())
                {
                    DataReader.GetValues(dataValues);
                }
                DataReader.Close();
            }
            // The values are copied to named keys by index position in the array. Values.Add
            // throws if a key is already present, but the set is new, so each key is added once.
            propertySet.Values.Add("JobBodyGUID", dataValues[1]);
            propertySet.Values.Add("ParentBodyGUID", dataValues[0]);
            propertySet.Values.Add("SWBodyName", dataValues[4]);
            propertySet.Values.Add("Signature", dataValues[2]);
            propertySet.Values.Add("Volume", dataValues[3]);
            propertySet.Values.Add("DependentRebarVolume", dataValues[7]);
            propertySet.Values.Add("XceleJobXceleBodyGUID", dataValues[6]);
            // When no row was found, dataValues[5] is null and the location becomes
            // primaryFileSystemDirectory alone.
            propertySet.Values.Add("SWFileLocation", primaryFileSystemDirectory + dataValues[5]?.ToString());

            // ReturnData holds the two-item list here, but on a cache hit it holds the whole
            // cached collection for the name.
            swResult.ReturnData = list;
            swResult.Success = true;
            swResult.Message = "SolidWorks Mesh Data found for " + name;
            return swResult;
        }

        /// <summary>
        /// Works the same way as GetMeshData but reads tblEmbedData and caches the set under the
        /// type "Embed".
        /// </summary>
        public SWResult GetEmbedAssemData(Guid guid, string name, string configuration)
        {
            SWResult swResult = new SWResult();
            CheckAddItemToDictionary(itemPropertySetsDictionary, name);
            var list = new List<SWPropertySet>();
            var propertySet = itemPropertySetsDictionary[name].FirstOrDefault(pSet => pSet.TypeOfPropertySet == "Embed");
            if (propertySet != null)
            {
                swResult.Success = true;
                swResult.ReturnData = itemPropertySetsDictionary[name];
                return swResult;
            }
            propertySet = new SWPropertySet("Embed");
            itemPropertySetsDictionary[name].Add(propertySet);
            list.Add(GetJobLibraryDetails(guid, name, configuration).ReturnData as SWPropertySet);
            list.Add(propertySet);

            //if the value is true the string of characters for the variable "replacementConfiguration" should be added at the end of the "configuration" value
            if (replaceSolidWorksConfiguration)
            {
                configuration = configuration + swReplacementConfString;
            }
            // The configuration test matches names held in a comma-separated list, in the same way
            // as the mesh query.
            string query = "Select JobBodyGUID, ParentBodyGUID, SWBodyName, Signature, Volume, DependentRebarVolume, XceleJobXceleBodyGUID, SWFileLocation from "
                        + "tblEmbedData where JobBodyGUID = @guid "
                        + "AND (SWConfigurationName = @configuration OR SWConfigurationName LIKE @configuration + ',%' OR SWConfigurationName like '%, ' + @configuration + '%')";

            var sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandText = query;
            sqlCommand.Parameters.AddWithValue("@guid", guid.ToString());
            sqlCommand.Parameters.AddWithValue("@configuration", configuration ?? string.Empty);
            object[] dataValues = new object[18];
            using (SqlDataReader DataReader = sqlCommand.ExecuteReader())
            {
                while (DataReader.Read())
                {
                    DataReader.GetValues(dataValues);
                }
                DataReader.Close();
            }
            propertySet.Values.Add("JobBodyGUID", dataValues[1]);
            propertySet.Values.Add("ParentBodyGUID", dataValues[0]);
            propertySet.Values.Add("SWBodyName", dataValues[4]);
            propertySet.Values.Add("Signature", dataValues[2]);
            propertySet.Values.Add("Volume", dataValues[3]);
            propertySet.Values.Add("DependentRebarVolume", dataValues[7]);
            propertySet.Values.Add("XceleJobXceleBodyGUID", dataValues[6]);
            propertySet.Values.Add("SWFileLocation", primaryFileSystemDirectory + dataValues[5]?.ToString());

            swResult.ReturnData = list;
            swResult.Success = true;
            swResult.Message = "SolidWorks Embed Data Found for " + name;
            return swResult;
        }

        /// <summary>
        /// Finds the production assembly for a configuration. It uses swProductionAssemDictionary
        /// whenever that dictionary holds any entries and queries tblSWAssemblyData only when the
        /// dictionary is empty.
        /// </summary>
        public SWResult GetProductionAssemData(Guid guid, string name, string configuration, bool isCompositePiece)
        {
            string configurationWithSuffix = configuration;
            SWResult swResult = new SWResult();
            CheckAddItemToDictionary(itemPropertySetsDictionary, name);
            var list = new List<SWPropertySet>();
            var propertySet = itemPropertySetsDictionary[name].FirstOrDefault(pSet => pSet.TypeOfPropertySet == "ProductionAssembly");
            if (propertySet != null)
            {
                swResult.Success = true;
                swResult.ReturnData = itemPropertySetsDictionary[name];
                return swResult;
            }
            propertySet = new SWPropertySet("ProductionAssembly");
            itemPropertySetsDictionary[name].Add(propertySet);

            // A non-empty dictionary is taken as the full source, so a configuration missing from
            // it never falls back to the database.
            if (swProductionAssemDictionary.Count > 0)
            {
                // This scans the pairs for an exact key equal to the configuration. A missing key
                // gives the default pair, whose Value is null.
                SWProductionAssem swProductionAssem = swProductionAssemDictionary.FirstOrDefault(kvp => kvp.Key == configurationWithSuffix).Value;
                if (swProductionAssem != null)
                {
                    propertySet.Values.Add("ProductionAssemblyConfigurationName", swProductionAssem.SWConfigurationName);
                    propertySet.Values.Add("ProductionAssemblyComponentName", swProductionAssem.SWComponentName);
                    propertySet.Values.Add("ProductionAssemblyFileLocation", primaryFileSystemDirectory + swProductionAssem.SWFileLocation);
                    swResult.Success = true;
                    list.Add(propertySet);
                    swResult.ReturnData = list;
                    return swResult;
                }
                // A piece with no production assembly is reported as a success with InfoFlag set.
                // ReturnData is left unset, and the empty set stays cached for the name.
                swResult.Success = true;
                swResult.Message = "This piecemark has no Production Assembly associated - " + name;
                swResult.InfoFlag = true;
                return swResult;
            }
            var sqlCommand = sqlConnection.CreateCommand();
            // Rows are sorted by TransmitDate from newest to oldest, so the first row read is the
            // most recent transmission.
            sqlCommand.CommandText = "Select * from tblSWAssemblyData where JobGUID = @guid and (ProductionAssemblyConfigurationName = @configuration or ProductionAssemblyConfigurationName Like @configuration + ',%' or ProductionAssemblyConfigurationName like '%, ' + @configuration + '%') order by TransmitDate Desc";
            sqlCommand.Parameters.AddWithValue("@guid", guid.ToString());
            sqlCommand.Parameters.AddWithValue("@configuration", configurationWithSuffix ?? string.Empty);
            using (SqlDataReader DataReader = sqlCommand.ExecuteReader())
            {
                // The break keeps only the first row, the newest one. If no row matches, the set
                // is returned empty.
                while (DataReader.Read())
                {
                    propertySet.Values.Add("ProductionAssemblyConfigurationName", DataReader["ProductionAssemblyConfigurationName"]);
                    propertySet.Values.Add("ProductionAssemblyComponentName", DataReader["ProductionAssemblyComponentName"]);
                    propertySet.Values.Add("ProductionAssemblyFileLocation", primaryFileSystemDirectory + DataReader["ProductionAssemblyFileLocation"]?.ToString());
                    break;
                }
            }
            list.Add(propertySet);
            swResult.ReturnData = list;
            swResult.Success = true;
            swResult.Message = "SolidWorks Production Assem Data Found for " + name;
            return swResult;
        }

        /// <summary>
        /// Looks up one rebar body in the in-memory rebar dictionaries by job GUID, configuration
        /// and body name. It first checks whether the configuration has any rebar cages, and
        /// returns a one-item list holding a "RebarDetailsRebars" set.
        /// </summary>
        public SWResult GetSingleRebarData(Guid guid, string name, string configuration, string bodyName)
        {
            Guid jobGuid = guid;
            string jobVariant = configuration;
            var swResult = new SWResult();
            // Unlike the other methods, the suffix is added before the cache check. Both the cage
            // match and the rebar match use jobVariant.
            if (replaceSolidWorksConfiguration)
            {
                jobVariant = jobVariant + swReplacementConfString;
            }
            CheckAddItemToDictionary(itemPropertySetsDictionary, name);
            var list = new List<SWPropertySet>();
            var propertySet = itemPropertySetsDictionary[name].FirstOrDefault(pSet => pSet.TypeOfPropertySet == "RebarDetailsRebars");
            if (propertySet != null)
            {
                swResult.Success = true;
                swResult.ReturnData = itemPropertySetsDictionary[name];
                return swResult;
            }
            propertySet = new SWPropertySet("RebarDetailsRebars");
            itemPropertySetsDictionary[name].Add(propertySet);
            list.Add(propertySet);
            SWRebar swRebar = null;
            // Substring tests let jobVariant match inside a comma-separated configuration list.
            // Only cages of this job GUID are kept.
            var rebarCages = swRebarCageDictionary.Where(kvp => (kvp.Value.SWConfigurationName == jobVariant || kvp.Value.SWConfigurationName.Contains(jobVariant + ",") || kvp.Value.SWConfigurationName.Contains(", " + jobVariant)) && kvp.Value.JobLibraryGuid == jobGuid).ToList();
            SWRebarCage swCage = null;
            // With no matching cage, the rebar is chosen by a list-aware configuration match and
            // the body name alone.
            if (rebarCages.Count == 0)
            {
                swRebar = swRebarDictionary.FirstOrDefault(kvp => (kvp.Value.SWConfigurationName == jobVariant || kvp.Value.SWConfigurationName.Contains(jobVariant + ",") || kvp.Value.SWConfigurationName.Contains(", " + jobVariant)) && kvp.Value.SWBodyName == bodyName && kvp.Value.JobLibraryGuid == jobGuid).Value;
            }
            else
            {
                // With cages present, the rebar must match the configuration exactly and have a
                // cage from this list as its ParentGuid. The first cage, in dictionary order, that
                // has such a rebar is the one used.
                foreach (var swCageKvp in rebarCages)
                {
                    swRebar = swRebarDictionary.FirstOrDefault(kvp => kvp.Value.JobLibraryGuid == jobGuid && kvp.Value.SWConfigurationName == jobVariant && kvp.Value.SWBodyName == bodyName && kvp.Value.ParentGuid == swCageKvp.Value.Guid).Value;
                    if (swRebar != null)
                    {
                        swCage = swCageKvp.Value;
                        break;
                    }
                }
            }
            // The empty set has already been cached at this point, even though the method reports
            // failure.
            if (swRebar == null)
            {
                swResult.Message = "No SW Rebar data available for " + name;
                swResult.Success = false;
                return swResult;
            }
            propertySet.Values.Add("BarSizeCode", swRebar.BarSizeCode);
            propertySet.Values.Add("CenterLineLength", swRebar.CenterLineLength);
            propertySet.Values.Add("Code", swRebar.Code);
            propertySet.Values.Add("CustomMark", swRebar.CustomMark);
            propertySet.Values.Add("CutLength", swRebar.CutLength);
            propertySet.Values.Add("Description", swRebar.Description);
            propertySet.Values.Add("Diameter", swRebar.Diameter);
            propertySet.Values.Add("EntityTypeGuid", swRebar.EntityTypeGuid);
            // JobLibraryGuid is the GUID that was passed in, and JobLibraryName comes from
            // providerName, not from the rebar record.
            propertySet.Values.Add("JobLibraryGuid", jobGuid);
            propertySet.Values.Add("JobLibraryName", providerName);
            propertySet.Values.Add("JobLibraryVariant", swRebar.JobLibraryGuid);
            propertySet.Values.Add("RebarJobLibraryName", swRebar.JobLibraryName);
            propertySet.Values.Add("ParentGuid", swRebar.ParentGuid);
            propertySet.Values.Add("RebarSignature", swRebar.RebarSignature);
            // RebarCageGuid is present only when the rebar was found through a cage, so readers of
            // this set must not assume the key exists.
            if (swCage != null)
            {
                propertySet.Values.Add("RebarCageGuid", swCage.Guid);
            }
            propertySet.Values.Add("SegmentLength", swRebar.SegmentLength);
            propertySet.Values.Add("ShapeCodeGuid", swRebar.ShapeCodeGuid);
            propertySet.Values.Add("SWBodyName", swRebar.SWBodyName);
            propertySet.Values.Add("Weight", swRebar.Weight);
            swResult.ReturnData = list;
            swResult.Success = true;
            swResult.Message = "SolidWorks Rebar found for " + name;
            return swResult;
        }

        /// <summary>
        /// Matches an embed component in swEmbedList by job GUID, exact configuration and component
        /// name. The result is stored in a "RebarProTrainingData" set placed after the job library
        /// details.
        /// </summary>
        private SWResult GetAssemblyComponentData(Guid guid, string name, string configuration, string compositePieceDescription)
        {
            SWResult swResult = new SWResult();
            CheckAddItemToDictionary(itemPropertySetsDictionary, name);
            var list = new List<SWPropertySet>();
            var propertySet = itemPropertySetsDictionary[name].FirstOrDefault(pSet => pSet.TypeOfPropertySet == "RebarProTrainingData");
            if (propertySet != null)
            {
                swResult.Success = true;
                swResult.ReturnData = itemPropertySetsDictionary[name];
                return swResult;
            }
            propertySet = new SWPropertySet("RebarProTrainingData");
            itemPropertySetsDictionary[name].Add(propertySet);
            list.Add(GetJobLibraryDetails(guid, name, configuration).ReturnData as SWPropertySet);
            list.Add(propertySet);
            // This returns null, not an SWResult, when swEmbedList is empty, so callers must check
            // for null. The empty set stays cached, and a later call returns a result from the
            // cache instead.
            if (swEmbedList.Count == 0)
            {
                return null;
            }
            // Unlike the other lookups, the configuration must match exactly here, and no
            // replacement suffix is added.
            var se = swEmbedList.FirstOrDefault(x => x.JobLibraryGUID == guid && x.SwConfigurationName == configuration && x.SwComponentName == compositePieceDescription);
            if (se == null)
            {
                swResult.Message = "No Component Candidate Found for " + name;
            }
            else
            {
                propertySet.Values.Add("EntityTypeGUID", se.EntityTypeGUID);
                propertySet.Values.Add("Guid", se.Guid);
                propertySet.Values.Add("JobLibraryGUID", se.JobLibraryGUID);
                propertySet.Values.Add("ParentEntityGUID", se.ParentEntityGUID);
                propertySet.Values.Add("ParentEntityTypeGUID", se.ParentEntityTypeGUID);
                propertySet.Values.Add("SwComponentName", se.SwComponentName);
                propertySet.Values.Add("SwConfigurationName", se.SwConfigurationName);
                // The same key names with different casing ("SwFileLocation", "JobLibraryGUID")
                // appear in other set types, so readers must use this exact spelling.
                propertySet.Values.Add("SwFileLocation", primaryFileSystemDirectory + se?.SwFileLocation);
            }

            // Success is true whether or not a component was found. The set is left empty when no
            // candidate matched.
            swResult.ReturnData = list;
            swResult.Success = true;
            swResult.Message = "SolidWorks Component Data Found for " + name;
            return swResult;
        }
    }
}
