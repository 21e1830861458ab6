/*
 * Builds and caches SolidWorks property sets for plates, erection devices and strands, keyed by
 * object name in _solidWorksPropertySets. Each method makes sure a list exists for the name and
 * returns that whole cached list if it already holds a set with the method's revision tag.
 * Otherwise it caches a new empty set, pairs it with the job library set from
 * GetJobLibraryDetails, and fills it. Plate and erection-device sets are filled from the matching
 * in-memory _swEmbeds entry, and strand sets from the first row of a SQL query run on _connSW.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using static DravoVia.Constants.ConstRevisions;

namespace DravoVia.Database
{
    public partial class SolidWorksService : ISolidWorksService
    {
        /// <summary>
        /// SolidWorks DB
        /// </summary>
        private SqlConnection _connSW;
        /// <summary>
        /// SW DB Config data
        /// </summary>
        private bool _useSwVault;
        /// <summary>
        /// Joined directly in front of stored file locations with no separator added, so it must
        /// supply any separator those locations lack.
        /// </summary>
        private string _filePathPrefix;
        /// <summary>
        /// Embedded object records, matched on JobLibraryGUID; when this list is empty the plate
        /// and erection-device methods return null rather than an SWResult.
        /// </summary>
        private List<SWEmbed> _swEmbeds;
        /// <summary>
        /// Added to the end of the strand configuration name when _useSwVault is true.
        /// </summary>
        private string _vaultPrefix;
        /// <summary>
        /// Per-name cache; these methods add a set for a revision tag only when the list has none
        /// with that tag, so each kind is built once per name.
        /// </summary>
        private Dictionary<string, List<SWPropertySet>> _solidWorksPropertySets;


        /// <summary>
        /// Returns the job library set and a plate set filled from the embed whose JobLibraryGUID
        /// equals guid, or the whole cached list if a plate set already exists for name.
        /// </summary>
        public SWResult GetPlateData(Guid guid, string name, string configuration, string componentName, Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
        {
            var swRet = new SWResult();
            
            // The indexing below relies on this call leaving an entry for name; the dictionary
            // indexer would throw if the key were missing.
            CheckAddItemToDictionary(_solidWorksPropertySets, name);

            var returnList = new List<SWPropertySet>();
            var swPropertySet = _solidWorksPropertySets[name].FirstOrDefault(x => x.RevisionTag == PropertySetRevisionsPlate);

            // A cache hit returns every set stored for name, which can include sets of other
            // kinds, not the two-item list built below.
            if (swPropertySet != null)
            {
                swRet.Success = true;
                swRet.ReturnData = _solidWorksPropertySets[name];
                return swRet;
            }

            // The set is cached before it is filled, so a later call for the same name gets a
            // cache hit even if this call returned null or found no embed.
            swPropertySet = new SWPropertySet(PropertySetRevisionsPlate);
            _solidWorksPropertySets[name].Add(swPropertySet);
            // The as cast gives null when ReturnData is not an SWPropertySet, and that null still
            // takes index 0; the plate set is always index 1.
            returnList.Add(GetJobLibraryDetails(guid, name, configuration).ReturnData as SWPropertySet);
            returnList.Add(swPropertySet);

            if (_swEmbeds.Count == 0)
            {
                // Callers get null here, not a failed SWResult, and must check for it before
                // reading Success.
                return null;
            }

            var sWEmbed = _swEmbeds.FirstOrDefault(x => x.JobLibraryGUID == guid);
            // For plates a missing embed does not end the method; it falls through and reports
            // success with the plate set left empty.
            if (sWEmbed == null)
            {
                swRet.Message = "REC9016-SW-1010: No embedded data on SolidWorks Object: " + name;
            }
            else
            {
                swPropertySet.Values.Add("EntityTypeGUID", sWEmbed.EntityTypeGUID);
                swPropertySet.Values.Add("LiteObjectGUID", sWEmbed.Guid);
                swPropertySet.Values.Add("JobLibraryGUID", sWEmbed.JobLibraryGUID);
                swPropertySet.Values.Add("ParentEntityGUID", sWEmbed.ParentEntityGUID);
                swPropertySet.Values.Add("ParentEntityTypeGUID", sWEmbed.ParentEntityTypeGUID);
                swPropertySet.Values.Add("SwComponentName", sWEmbed.SwComponentName);
                swPropertySet.Values.Add("SwConfigurationName", sWEmbed.SwConfigurationName);
                // For example, a prefix of C:\Vault\ and a stored location of Parts\P1.sldprt give
                // C:\Vault\Parts\P1.sldprt.
                swPropertySet.Values.Add("SwFileLocation", _filePathPrefix + sWEmbed.SwFileLocation);
            }

            swRet.ReturnData = returnList;
            swRet.Success = true;
            swRet.Message = "REC9016-SW-1011:Read from DB Successful for " + name;
            return swRet;
        }

        /// <summary>
        /// Same flow as GetPlateData, using the erection-device revision tag, but a missing embed
        /// is reported as a failure.
        /// </summary>
        public SWResult GetErectionDeviceData(Guid guid, string name, string configuration, string componentName, Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
        {
            var swRet = new SWResult();
            
            CheckAddItemToDictionary(_solidWorksPropertySets, name);

            var returnList = new List<SWPropertySet>();
            var swPropertySet = _solidWorksPropertySets[name].FirstOrDefault(x => x.RevisionTag == PropertySetRevisionsErectionDevice);

            if (swPropertySet != null)
            {
                swRet.Success = true;
                swRet.ReturnData = _solidWorksPropertySets[name];
                return swRet;
            }

            swPropertySet = new SWPropertySet(PropertySetRevisionsErectionDevice);
            _solidWorksPropertySets[name].Add(swPropertySet);
            returnList.Add(GetJobLibraryDetails(guid, name, configuration).ReturnData as SWPropertySet);
            returnList.Add(swPropertySet);

            if (_swEmbeds.Count == 0)
            {
                return null;
            }

            var sWEmbed = _swEmbeds.FirstOrDefault(x => x.JobLibraryGUID == guid);
            if (sWEmbed == null)
            {
                swRet.Message = "REC9016-SW-1212: No embedded data on SolidWorks Object: " + name;
                swRet.Success = false;
                return swRet;
            }

            swPropertySet.Values.Add("EntityTypeGUID", sWEmbed.EntityTypeGUID);
            swPropertySet.Values.Add("LiteObjectGUID", sWEmbed.Guid);
            swPropertySet.Values.Add("JobLibraryGUID", sWEmbed.JobLibraryGUID);
            swPropertySet.Values.Add("ParentEntityGUID", sWEmbed.ParentEntityGUID);
            swPropertySet.Values.Add("ParentEntityTypeGUID", sWEmbed.ParentEntityTypeGUID);
            swPropertySet.Values.Add("SwComponentName", sWEmbed.SwComponentName);
            swPropertySet.Values.Add("SwConfigurationName", sWEmbed.SwConfigurationName);
            swPropertySet.Values.Add("SwFileLocation", _filePathPrefix + sWEmbed.SwFileLocation);

            swRet.ReturnData = returnList;
            swRet.Success = true;
            swRet.Message = "REC9016-SW-1213:Read from DB Successful for " + name;
            return swRet;
        }

        /// <summary>
        /// Caches a strand set and fills it from the first coil row the query returns for this guid
        /// and configuration.
        /// </summary>
        public SWResult GetStrandData(Guid guid, string name, string configuration)
        {
            var swRet = new SWResult();

            // Check to see if a solidworks dictionary exists for this name
            CheckAddItemToDictionary(_solidWorksPropertySets, name);

            var returnList = new List<SWPropertySet>();
            // Get the solidworks properyset for strand
            var swPropertySet = _solidWorksPropertySets[name].FirstOrDefault(x => x.RevisionTag == PropertySetRevisionsStrand);

            // If it already exists just return success
            if (swPropertySet != null)
            {
                swRet.Success = true;
                swRet.ReturnData = _solidWorksPropertySets[name];
                return swRet;
            }

            // Create along with the jobLib propertyset and write data
            swPropertySet = new SWPropertySet(PropertySetRevisionsStrand);
            _solidWorksPropertySets[name].Add(swPropertySet);
            returnList.Add(GetJobLibraryDetails(guid, name, configuration).ReturnData as SWPropertySet);
            returnList.Add(swPropertySet);


            // For example, configuration Default with a vault suffix of _V becomes Default_V
            // before it is bound to the query.
            if (_useSwVault)
            {
                configuration = configuration + _vaultPrefix;
            }
            // The outer query keeps only rows whose reference name is COIL, whose parent name
            // equals the guid text and whose parent configuration equals the configuration value.
            var queryString = @"SELECT COIL.WIDTH,COIL.[FILE_NAME],COIL.THICKNESS,COIL.ALLOWANCES,COIL.STOCK_WGT_WITH_ALLOWNCE,COIL.DEVELOP_LENGTH, COIL.VAULTNAME FROM (SELECT COALESCE(CHILDCATEGORY.DESCRIPTIONUSER, CHILDCATEGORY.DESCRIPTION) AS CAT,COALESCE(REFTABLE.PartNumber, CHILD.COMPONENTNAME) AS REF,COALESCE(CHILD.CONFIGURATIONNAME, 'DEFAULTCONFIGURATION') AS CONFIG,COALESCE(CAT.DESCRIPTIONUSER, CAT.DESCRIPTION) AS PARENTCAT,COALESCE(COALESCE(PARENTORIGITEM.PartNumber, PARENT.COMPONENTNAME), 'NONAME') AS PARNAME,COALESCE(PARENTCONFIG.CONFIGURATIONNAME, PARENTCONFIG.CONFIGURATIONNAME, 'DEFAULTCONFIGURATION') AS PARCONFIG FROM dbo.BEASSEMBLYPARTS(select cm.DOCUMENTID, cm.DOCUMENTVAULTID, cm.COMPONENTVAULTID, cm.COMPONENTCONFIGID from COMPONENT cm where cm.COMPONENTNAME = @plateName and cm.SELECTEDCONFIG = @plateConfig) AS CHILD JOIN COMPONENT AS REFTABLE ON CHILD.COMPONENTVAULTID = REFTABLE.COMPONENTVAULTID LEFT JOIN CATEGORY AS CHILDCATEGORY ON CHILD.CATEGORYVAULTID = CHILDCATEGORY.CATEGORYVAULTID JOIN ASSMCOMPONENTSINFO AS PARENTASSM WITH (INDEX (PARENTASSEMBLYCONFIGID)) ON CHILD.ASSEMBLYCONFIGID = PARENTASSM.ASSEMBLYCONFIGID JOIN COMPONENT AS PARENT WITH (INDEX (COMPONENTVAULTID)) ON PARENTASSM.COMPONENTVAULTID = PARENT.COMPONENTVAULTID JOIN COMPONENT AS PARENTORIGITEM WITH (INDEX (COMPONENTID)) ON PARENT.COMPONENTID = PARENTORIGITEM.COMPONENTID LEFT JOIN CATEGORY AS CAT WITH (INDEX (CATEGORYVAULTID)) ON PARENT.CATEGORYVAULTID = CAT.CATEGORYVAULTID JOIN COMPONENTCONFIG AS PARENTCONFIG WITH (INDEX (COMPONENTVAULTID)) ON PARENT.COMPONENTVAULTID = PARENTCONFIG.COMPONENTVAULTID AND PARENTCONFIG.COMPONENTCONFIGID = COALESCE(PARENTCONFIG.OVERRIDESCONFIG, PARENTASSM.CONFIGURATIONVAULTID)) AS COIL WHERE COIL.REF ='COIL' AND COIL.PARNAME= @guid AND COIL.PARCONFIG = @configuration";

            using var command = _connSW.CreateCommand();
            command.CommandText = queryString;
            // Guid.ToString() gives the hyphenated lowercase form, so the parent name in the
            // database has to match that text exactly.
            command.Parameters.AddWithValue("@guid", guid.ToString());
            // A null configuration is bound as DBNull.Value, because AddWithValue cannot take a
            // null value.
            command.Parameters.AddWithValue("@configuration", (object)configuration ?? DBNull.Value);
            // ExecuteReader needs _connSW to be open already; this method never opens it.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    swPropertySet.Values.Add("Width", reader["Width"]);
                    swPropertySet.Values.Add("File_Name", reader["File_Name"]);
                    swPropertySet.Values.Add("Thickness", reader["Thickness"]);
                    swPropertySet.Values.Add("Allowances", reader["Allowances"]);
                    swPropertySet.Values.Add("Stock_Wgt_With_Allownce", reader["Stock_Wgt_With_Allownce"]);
                    swPropertySet.Values.Add("Develop_Length", reader["Develop_Length"]);
                    swPropertySet.Values.Add("VaultName", reader["VaultName"]);
                    swPropertySet.Values.Add("Vault_Filepath", _filePathPrefix + reader["Vault_Filepath"]?.ToString());
                    // The break keeps only the first row. When the query returns no rows the
                    // strand set stays empty.
                    break;
                }
                reader.Close();
            }
            // Success is reported whether or not a row was read, so callers must check the set's
            // values to tell whether coil data was found.
            swRet.ReturnData = returnList;
            swRet.Success = true;
            swRet.Message = "REC9016-SW-0849:Read from DB Successful for " + name;
            return swRet;
        }
    }
}
