/*
 * Builds and caches, per document name, the property sets that describe a SolidWorks component's
 * concrete data, reading them through a chain of SQL queries on the shared dbConnection.
 * GetConcreteData takes one of three paths. It hands off to GetCachedConcreteData when either
 * subassembly list has entries. It returns the sets already stored in htSolidWorksConcreteData
 * when a "ConcreteData" set exists for the name. Otherwise it runs its queries in a fixed order,
 * and later queries take their parameters from values that earlier ones stored. Each new set goes
 * both into the dictionary entry for the name and into the returned list, so a later call for the
 * same name can take the cached path.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DravoVia.Database
{
    /// <summary>
    /// Class containing methods related to SolidWorks
    /// </summary>
    public partial class SolidWorksService : ISolidWorksService
    {
        /// <summary>
        /// Gets flattened concrete data for a specified component (SW PhysLine).
        /// </summary>
        /// <param name="guid">SolidWorks GUID Property</param>
        /// <param name="name">SolidWorks Document Name</param>
        /// <param name="configuration">SolidWorks Configuration</param>
        /// <param name="isCompositeProduct">SolidWorks Document is a Sub Assembly</param>
        /// <param name="parentGuid">SolidWorks Document Parent GUID Property</param>
        /// <param name="compName">SolidWorks Component Name</param>
        /// <returns>Concrete Data</returns>
        public SWResult GetConcreteData(Guid guid, string name, string configuration, bool isCompositeProduct, Guid parentGuid, string compName)
        {
            // Collects the outcome; every return path below sets ReturnData and Success on this
            // object before returning it.
            SWResult swResult = new SWResult();

            // This call comes before every htSolidWorksConcreteData[name] lookup in the method,
            // and those lookups index the entry for name directly.
            CheckAddItemToDictionary(htSolidWorksConcreteData, name);

            // On the full query path this list ends up holding, in order: the job library set,
            // ConcreteData, SolidWorksData, ComponentData, MixDesignData and, when a composition
            // is found, COMPOSITION DETAILS.
            var lstReturn = new List<SWPropertySet>();

            // A "ConcreteData" set already stored for this name is what marks the name as loaded;
            // it is checked after the subassembly branch.
            SWPropertySet swProperties = htSolidWorksConcreteData[name].FirstOrDefault(s => s.Name == "ConcreteData");

            // This branch is tested before the per-name cache, so while either subassembly list is
            // non-empty the stored sets are never consulted here. The result carries the
            // delegate's Success and Message, and its data is wrapped in a fresh list.
            if (lstCPSubassembly.Count > 0 || lstCCSubassembly.Count > 0)
            {
                SWResult swCachedConcreteResult = GetCachedConcreteData(guid, name, configuration, parentGuid, compName, isCompositeProduct);

                // The delegate's ReturnData is only used when non-null; a non-null value that is
                // not a List<SWPropertySet> becomes null through the as cast.
                if(swCachedConcreteResult.ReturnData != null)
                {
                    lstReturn.AddRange(swCachedConcreteResult.ReturnData as List<SWPropertySet>);
                }
                swResult.Success = swCachedConcreteResult.Success;
                swResult.Message = swCachedConcreteResult.Message;
                swResult.ReturnData = lstReturn;
                return swResult;
            }

            // Cache hit: this returns the whole stored list for the name rather than lstReturn.
            // That list holds the sets added to the dictionary on an earlier call, but not the job
            // library set, which only ever went into that call's return list.
            if (swProperties != null)
            {
                swResult.Success = true;
                swResult.ReturnData = htSolidWorksConcreteData[name];
                return swResult;
            }

            // The set is stored before any query runs, so a second call for the same name takes
            // the cache path above even if this call fails partway through the queries.
            swProperties = new SWPropertySet("ConcreteData");
            htSolidWorksConcreteData[name].Add(swProperties);

            var swJobResult = GetJobLibraryDetails(guid, name, configuration);
            // The as cast yields null when the job library result is not an SWPropertySet, and in
            // that case a null entry is added to the list.
            lstReturn.Add(swJobResult.ReturnData as SWPropertySet);
            lstReturn.Add(swProperties);

            // The default query joins on MainItem by DataGUID and configuration. TOP(1) keeps at
            // most one row.
            string concreteDataSQL = "SELECT TOP(1) ConcreteData.MixDesignGUID AS 'MixDesignGUID', ConcreteData.Supplier AS 'Supplier', ConcreteData.Customer AS 'Customer', ConcreteData.WriteUpLocation AS 'WriteUpLocation', ConcreteData.SampleTaker AS 'SampleTaker', ConcreteData.SampleConfirmed AS 'SampleConfirmed', ConcreteData.SampleTakenStamp AS 'SampleTakenStamp', ConcreteData.DateStamp AS 'DateStamp', ConcreteData.CompositionStatus AS 'CompositionStatus', ConcreteData.CompositionConfirmedBy AS 'CompositionConfirmedBy', ConcreteData.CompositionConfirmedStamp AS 'CompositionConfirmedStamp', ConcreteData.TestConfirmedBy AS 'TestConfirmedBy', ConcreteData.TestConfirmedStamp AS 'TestConfirmedStamp', ConcreteData.RevisionStamp AS 'RevisionStamp', ConcreteData.SpecimenID FROM ConcreteData INNER JOIN MainItem ON MainItem.DataGUID = @guid AND MainItem.DMConfiguration = @configuration ";
            if (isCompositeProduct)
            {
                // Sub assemblies are matched through CompositeProducts on the mix design GUID
                // instead, and up to two rows are allowed.
                concreteDataSQL = "SELECT TOP(2) ConcreteData.MixDesignGUID AS 'MixDesignGUID', ConcreteData.Supplier AS 'Supplier', ConcreteData.Customer AS 'Customer', ConcreteData.WriteUpLocation AS 'WriteUpLocation', ConcreteData.SampleTaker AS 'SampleTaker', ConcreteData.SampleConfirmed AS 'SampleConfirmed', ConcreteData.SampleTakenStamp AS 'SampleTakenStamp', ConcreteData.DateStamp AS 'DateStamp', ConcreteData.CompositionStatus AS 'CompositionStatus', ConcreteData.CompositionConfirmedBy AS 'CompositionConfirmedBy', ConcreteData.CompositionConfirmedStamp AS 'CompositionConfirmedStamp', ConcreteData.TestConfirmedBy AS 'TestConfirmedBy', ConcreteData.TestConfirmedStamp AS 'TestConfirmedStamp', ConcreteData.RevisionStamp AS 'RevisionStamp', ConcreteData.SpecimenID FROM ConcreteData INNER JOIN CompositeProducts ON CompositeProducts.ConcreteDataMixGUID = ConcreteData.MixDesignGUID AND CompositeProducts.DataGUID = @guid AND CompositeProducts.DMConfiguration = @configuration ";
            }
            // One command object is reused for the queries that follow, each time with new
            // CommandText and a cleared parameter list; it is only replaced when the composition
            // lookup builds its IN query.
            SqlCommand command = dbConnection.CreateCommand();
            command.CommandText = concreteDataSQL;
            command.Parameters.AddWithValue("@guid", guid);
            // A null configuration is sent as an empty string, so it matches only rows whose
            // DMConfiguration is empty.
            command.Parameters.AddWithValue("@configuration", configuration ?? string.Empty);

            // GetValues copies only as many slots as the row has columns, here 15, and leaves the
            // rest of the 47 slots null. When two rows come back in the composite case, the second
            // overwrites the first, so the last row read wins.
            var concreteDataValues = new object[47];
            using (var concreteDataDataReader = command.ExecuteReader())
            {
                if (concreteDataDataReader.HasRows)
                {
                    while (concreteDataDataReader.Read())
                    {
                        concreteDataDataReader.GetValues(concreteDataValues);
                    }
                }
                concreteDataDataReader.Close();
            }

            // The loop ends with allNulls true only when every slot is null, which happens when no
            // row was read. A row whose columns are SQL NULL still fills its slots with
            // DBNull.Value, which counts as a value here.
            bool allNulls = false;
            foreach (var value in concreteDataValues)
            {
                if (value == null)
                {
                    allNulls = true;
                }
                else
                {
                    allNulls = false;
                    break;
                }
            }
            // Everything inside this block, including the flatten lookup and the write-up list,
            // runs only when a concrete data row was read.
            if (!allNulls)
            {
                // Create a new Dictionary
                var lstMixFlattenData = new Dictionary<Guid, object[]>();

                // This query has no filter, so every MixFlatten row joined to Production is
                // loaded. Each row is keyed by its ID column cast to Guid.
                command.CommandText = "SELECT ID, RefNo, Line, Rev, Version, PourTime, SampleGUID, DesignStrength, Composition FROM [" + concreteLibraryDatabase + "].dbo.MixFlatten INNER Join Production On Production.RecNo = MixFlatten.RefNo";
                using (var mixFlattenReader = command.ExecuteReader())
                {
                    while (mixFlattenReader.Read())
                    {
                        // The query selects nine columns, but only the first eight fit, so
                        // Composition is not kept. Slot 3 of each array holds Rev.
                        var values = new object[8];
                        mixFlattenReader.GetValues(values);
                        // Dictionary.Add throws when two rows share an ID.
                        lstMixFlattenData.Add((Guid)mixFlattenReader[0], values);
                    }
                    mixFlattenReader.Close();
                }

                var lstWriteUps = new List<SWJobDocument>();

                // Collects the write-up documents whose ReferenceGuid matches the MixDesignGUID in
                // slot 0 of the concrete data row.
                command.CommandText = "SELECT Guid, JobGuid, ReferenceGuid, FileLocation FROM [" + concreteLibraryDatabase + "].dbo.WriteUps WHERE ReferenceGuid = @referenceGuid";
                // Clearing the parameters drops @guid and @configuration from the first query
                // before the new one is added.
                command.Parameters.Clear();
                // A null slot is sent as DBNull, that is SQL NULL. Under the default ANSI_NULLS
                // setting, an equality test against NULL matches no rows, so no write-ups are
                // found.
                command.Parameters.AddWithValue("@referenceGuid", concreteDataValues[0] ?? DBNull.Value);
                using (var writeUpsReader = command.ExecuteReader())
                {
                    while (writeUpsReader.Read())
                    {
                        SWJobDocument job = new SWJobDocument();
                        // Each column is cast only when it is not DBNull; a NULL column leaves
                        // that SWJobDocument member at its default value.
                        if (!(writeUpsReader["Guid"] is DBNull))
                        {
                            job.Guid = (Guid)writeUpsReader["Guid"];
                        }
                        if (!(writeUpsReader["JobGuid"] is DBNull))
                        {
                            job.JobGuid = (Guid)writeUpsReader["JobGuid"];
                        }
                        if (!(writeUpsReader["ReferenceGuid"] is DBNull))
                        {
                            job.ReferenceGuid = (Guid)writeUpsReader["ReferenceGuid"];
                        }
                        if (!(writeUpsReader["FileLocation"] is DBNull))
                        {
                            job.FileLocation = (string)writeUpsReader["FileLocation"];
                        }

                        lstWriteUps.Add(job);
                    }

                    writeUpsReader.Close();
                }

                // Values are copied from concreteDataValues by slot position. Each paired name
                // entry looks up lstMixFlattenData by the Guid held in the same slot and takes
                // element 3 of that row.
                swProperties.Values.Add("Pour Time", concreteDataValues[10]);
                swProperties.Values.Add("Mix Design", lstMixFlattenData[(Guid)concreteDataValues[10]][3]);
                swProperties.Values.Add("Production Description", concreteDataValues[20]);
                swProperties.Values.Add("Production Line", lstMixFlattenData[(Guid)concreteDataValues[20]][3]);
                swProperties.Values.Add("Sample ID", concreteDataValues[16]);
                swProperties.Values.Add("Spec ID", lstMixFlattenData[(Guid)concreteDataValues[16]][3]);
                swProperties.Values.Add("Test Confirmed Stamp", concreteDataValues[14]);
                swProperties.Values.Add("Test Confirmed By", lstMixFlattenData[(Guid)concreteDataValues[14]][3]);
                swProperties.Values.Add("Sample Taken Stamp", concreteDataValues[9]);
                swProperties.Values.Add("Sample Taken By", lstMixFlattenData[(Guid)concreteDataValues[9]][3]);
                swProperties.Values.Add("Composition Confirmed Stamp", concreteDataValues[13]);
                swProperties.Values.Add("Composition Confirmed By", lstMixFlattenData[(Guid)concreteDataValues[13]][3]);
                swProperties.Values.Add("Stamp Date", concreteDataValues[5]);
                swProperties.Values.Add("Mix Design Date", concreteDataValues[2]);
                swProperties.Values.Add("Revision Stamp", concreteDataValues[18]);
                swProperties.Values.Add("Revision Stamp By", lstMixFlattenData[(Guid)concreteDataValues[18]][3]);
                swProperties.Values.Add("Composition Status", concreteDataValues[19]);
                swProperties.Values.Add("Composition Status By", lstMixFlattenData[(Guid)concreteDataValues[19]][3]);
                swProperties.Values.Add("Cust", concreteDataValues[7]);
                swProperties.Values.Add("Supplier", concreteDataValues[6]);
                swProperties.Values.Add("Sample Taken Confirmed", concreteDataValues[8]);
                swProperties.Values.Add("Test Confirmed Stamp Date", concreteDataValues[12]);
                swProperties.Values.Add("Test Confirmed Stamp By", lstMixFlattenData[(Guid)concreteDataValues[12]][3]);
                swProperties.Values.Add("Sample Taker", concreteDataValues[3]);
                swProperties.Values.Add("Sampler", concreteDataValues[4]);
                swProperties.Values.Add("Contract", concreteDataValues[15]);
                swProperties.Values.Add("Contract Name", lstMixFlattenData[(Guid)concreteDataValues[15]][3]);
                swProperties.Values.Add("Stamp By", concreteDataValues[11]);
                swProperties.Values.Add("Stamp By Name", lstMixFlattenData[(Guid)concreteDataValues[11]][3]);
                swProperties.Values.Add("Composition Confirm Stamp", concreteDataValues[17]);
                swProperties.Values.Add("Composition Confirm Stamp By", lstMixFlattenData[(Guid)concreteDataValues[17]][3]);
                swProperties.Values.Add("Composition Confirmed Stamp Date", concreteDataValues[21]);
                swProperties.Values.Add("Variable State", concreteDataValues[22]);
                swProperties.Values.Add("Contract Readonly", concreteDataValues[23]);

                // Write-ups are numbered from 1 in reader order; three rows give WriteUp1,
                // WriteUp2 and WriteUp3, each holding FileLocation.
                for (int i = 0; i < lstWriteUps.Count; i++)
                {
                    swProperties.Values.Add($"WriteUp{i + 1}", lstWriteUps[i].FileLocation);
                }
            }

            // The LEFT JOIN leaves SWDataFilename null when no communication row matches the
            // Replaces GUID. The inner joins drop data rows that lack a communication or owner
            // row. With TOP (1) and ORDER BY DataName, the row with the lowest DataName is kept.
            string solidWorksDataSQL = "SELECT TOP (1) SolidWorksData.[Name], SolidWorksData.MixName, SolidWorksData.UnitWeight," + " SolidWorksData.UnitVolume, SolidWorksData.[ComponentName], SolidWorksData.PourDescription, SolidWorksData.[Description], SolidWorksData." + "Quantity, SolidWorksData.MixCode, SolidWorksData.MixCodeGUID, SolidWorksData.Replaces, SolidWorksData.PourTime, SolidWorksData.Avaliable, SolidWorksData." + "Partner, SolidWorksData.SubCon, SolidWorksData.SubConOn, SolidWorksData.Alt, SolidWorksData.ShortMixDesign, SolidWorksData.SampleDescription, SolidWorksData.DataGUID, SolidWorksData." + "JobNumber, SolidWorksData.JobType, SolidWorksData.SampleActivityID, SolidWorksData.ChuteNo, SolidWorksData.LotNo, SolidWorksData.ConcretePaTag, SolidWorksData.LotQuantity, SolidWorksCommunication." + "Filename, SolidWorksData.FileDescription, SolidWorksOwner.DocumentBookmark, SolidWorksData.Configuration, SolidWorksData.SubPartner, " + "SWData.Filename AS 'SWDataFilename' " +
            " FROM  SolidWorksData INNER JOIN SolidWorksCommunication ON SolidWorksCommunication.DataGUID = SolidWorksData.DataGUID " +
            " LEFT JOIN SolidWorksCommunication SWData ON SWData.DataGUID = SolidWorksData.Replaces AND SWData.DMType = SolidWorksData.DMType AND SWData.DMName = SolidWorksData.DMName AND SWData.Discipline = SolidWorksData.Discipline " +
            " INNER JOIN SolidWorksOwner ON SolidWorksOwner.DataGUID = SolidWorksData.JobNumber WHERE SolidWorksCommunication.DataGUID = @guid AND SolidWorksData.Configuration = @configuration ORDER BY SolidWorksData.DataName";
            if (isCompositeProduct)
            {
                // The composite form selects the same columns but filters by ParentGUID instead of
                // the communication DataGUID.
                solidWorksDataSQL = "SELECT TOP(1) SolidWorksData.[Name], SolidWorksData.MixName, SolidWorksData.UnitWeight, SolidWorksData.UnitVolume, SolidWorksData.[ComponentName], SolidWorksData.PourDescription, SolidWorksData.[Description], SolidWorksData.Quantity," + " SolidWorksData.MixCode, SolidWorksData.MixCodeGUID, SolidWorksData.Replaces, SolidWorksData.PourTime, SolidWorksData.Avaliable, SolidWorksData.Partner, SolidWorksData.SubCon, " + "SolidWorksData.SubConOn, SolidWorksData.Alt, SolidWorksData.ShortMixDesign, SolidWorksData.SampleDescription, SolidWorksData.DataGUID, SolidWorksData.JobNumber, SolidWorksData.JobType, " + "SolidWorksData.SampleActivityID, SolidWorksData.ChuteNo, SolidWorksData.LotNo, SolidWorksData.ConcretePaTag, SolidWorksData.LotQuantity, SolidWorksCommunication.Filename, " + "SolidWorksData.FileDescription, SolidWorksOwner.DocumentBookmark, SolidWorksData.Configuration, SolidWorksData.SubPartner, SWData.Filename AS 'SWDataFilename' FROM  SolidWorksData INNER JOIN [SolidWorksCommunication] ON SolidWorksCommunication.DataGUID = SolidWorksData.DataGUID" +
" LEFT JOIN SolidWorksCommunication SWData ON SWData.DataGUID = SolidWorksData.Replaces AND SWData.DMType = SolidWorksData.DMType AND SWData.DMName = SolidWorksData.DMName AND SWData.Discipline = SolidWorksData.Discipline " +
" INNER JOIN [SolidWorksOwner] ON SolidWorksOwner.DataGUID = SolidWorksData.JobNumber WHERE SolidWorksData.ParentGUID = @guid AND SolidWorksData.Configuration = @configuration ORDER BY SolidWorksData.DataName";
            }

            command.CommandText = solidWorksDataSQL;
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@guid", guid);
            command.Parameters.AddWithValue("@configuration", configuration ?? string.Empty);
            // The select list has 33 columns, so slots 33 to 44 of this buffer stay null. The
            // while loop keeps the last row read; with TOP(1) that is the only one.
            var solidWorksDataValues = new object[45];
            using (var solidWorksDataReader = command.ExecuteReader())
            {
                while (solidWorksDataReader.Read())
                {
                    solidWorksDataReader.GetValues(solidWorksDataValues);
                }
                solidWorksDataReader.Close();
            }

            // The SolidWorksData set is reused if the name's entry already holds one; otherwise a
            // new one is created and stored.
            var swData = htSolidWorksConcreteData[name].FirstOrDefault(s => s.Name == "SolidWorksData");

            if (swData == null)
            {
                swData = new SWPropertySet("SolidWorksData");
                htSolidWorksConcreteData[name].Add(swData);
            }

            lstReturn.Add(swData);

            // Keys are filled by slot position in the select list. For example, "Guid" takes slot
            // 0 (SolidWorksData.[Name]), "JobNumber" takes slot 4 and "MixCodeGUID" takes slot 9.
            // These three keys feed the queries below, so reordering the select list changes those
            // lookups.
            swData.Values.Add("FileLocation", solidWorksDataValues[22]);
            swData.Values.Add("ChuteNumber", solidWorksDataValues[23]);
            swData.Values.Add("LotNo", solidWorksDataValues[24]);
            swData.Values.Add("Configuration", solidWorksDataValues[30]);
            swData.Values.Add("PourTime", solidWorksDataValues[11]);
            swData.Values.Add("SubPartner", solidWorksDataValues[31]);
            swData.Values.Add("MixName", solidWorksDataValues[1]);
            swData.Values.Add("SampleActivityID", solidWorksDataValues[34]);
            swData.Values.Add("Guid", solidWorksDataValues[0]);
            swData.Values.Add("JobType", solidWorksDataValues[33]);
            swData.Values.Add("PATag", solidWorksDataValues[25]);
            swData.Values.Add("LotQuantity", solidWorksDataValues[26]);
            swData.Values.Add("ABCJobNumber", solidWorksDataValues[27]);
            swData.Values.Add("JobNumber", solidWorksDataValues[4]);
            swData.Values.Add("Avaliable", solidWorksDataValues[12]);
            swData.Values.Add("AltMixCode", solidWorksDataValues[15]);
            swData.Values.Add("UnitWeight", solidWorksDataValues[2]);
            swData.Values.Add("UnitVolume", solidWorksDataValues[3]);
            swData.Values.Add("MixCodeGUID", solidWorksDataValues[9]);
            swData.Values.Add("[Replaces]", solidWorksDataValues[10]);
            swData.Values.Add("FileDescription", solidWorksDataValues[28]);
            swData.Values.Add("SWComponentName", solidWorksDataValues[7]);
            swData.Values.Add("Description", solidWorksDataValues[6]);
            swData.Values.Add("SWDataFilename", solidWorksDataValues[32]);
            swData.Values.Add("DataGUID", solidWorksDataValues[19]);
            swData.Values.Add("Volume", solidWorksDataValues[14]);
            swData.Values.Add("Weight", solidWorksDataValues[13]);
            swData.Values.Add("ShortMixDesign", solidWorksDataValues[17]);

            // SELECT * fills the slots in the Concrete table's column order, up to 51 slots. When
            // no row matches, every slot stays null.
            command.CommandText = "SELECT TOP (1) * FROM Concrete WHERE Concrete.DataGUID = @guid";
            command.Parameters.Clear();
            // The value stored under "Guid" from the SolidWorks data row becomes the DataGUID
            // filter, sent as SQL NULL when no row was read.
            command.Parameters.AddWithValue("@guid", swData.Values["Guid"] ?? DBNull.Value);
            var componentValues = new object[51];
            using (var componentReader = command.ExecuteReader())
            {
                while (componentReader.Read())
                {
                    componentReader.GetValues(componentValues);
                }
                componentReader.Close();
            }

            // Reused or created the same way as the SolidWorksData set. Each ComponentField key is
            // named after the slot it copies.
            SWPropertySet swComponentData = htSolidWorksConcreteData[name].FirstOrDefault(s => s.Name == "ComponentData");

            if (swComponentData == null)
            {
                swComponentData = new SWPropertySet("ComponentData");
                htSolidWorksConcreteData[name].Add(swComponentData);
            }

            lstReturn.Add(swComponentData);

            swComponentData.Values.Add("ReferenceGuid", componentValues[2]);
            swComponentData.Values.Add("ComponentField4", componentValues[4]);
            swComponentData.Values.Add("ComponentField16", componentValues[16]);
            swComponentData.Values.Add("ComponentField11", componentValues[11]);
            swComponentData.Values.Add("ComponentField13", componentValues[13]);
            swComponentData.Values.Add("ComponentField14", componentValues[14]);
            swComponentData.Values.Add("ComponentField20", componentValues[20]);
            swComponentData.Values.Add("ComponentField9", componentValues[9]);
            swComponentData.Values.Add("ComponentField1", componentValues[1]);
            swComponentData.Values.Add("ComponentField6", componentValues[6]);
            swComponentData.Values.Add("ComponentField7", componentValues[7]);
            swComponentData.Values.Add("ComponentField19", componentValues[19]);
            swComponentData.Values.Add("ComponentField3", componentValues[3]);
            swComponentData.Values.Add("ComponentField8", componentValues[8]);
            swComponentData.Values.Add("ComponentField18", componentValues[18]);
            swComponentData.Values.Add("ComponentField15", componentValues[15]);
            swComponentData.Values.Add("ComponentField10", componentValues[10]);
            swComponentData.Values.Add("ComponentField5", componentValues[5]);
            swComponentData.Values.Add("ComponentField17", componentValues[17]);
            swComponentData.Values.Add("ComponentField12", componentValues[12]);

            // Finds the ConcreteData row whose MixDesignGUID equals the "MixCodeGUID" stored
            // above, keeping the last row read.
            command.CommandText = "SELECT TOP (1) * FROM ConcreteData WHERE ConcreteData.MixDesignGUID = @mixCodeGuid";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@mixCodeGuid", swData.Values["MixCodeGUID"] ?? DBNull.Value);
            var mixDesignValues = new object[51];
            using (var mixReader = command.ExecuteReader())
            {
                while (mixReader.Read())
                {
                    mixReader.GetValues(mixDesignValues);
                }
                mixReader.Close();
            }

            // Reused or created as above. Only five of the row's slots are copied, each under the
            // key shown.
            SWPropertySet swMixDesignData = htSolidWorksConcreteData[name].FirstOrDefault(s => s.Name == "MixDesignData");

            if (swMixDesignData == null)
            {
                swMixDesignData = new SWPropertySet("MixDesignData");
                htSolidWorksConcreteData[name].Add(swMixDesignData);
            }

            lstReturn.Add(swMixDesignData);

            swMixDesignData.Values.Add("MixDesignField18", mixDesignValues[18]);
            swMixDesignData.Values.Add("Guid", mixDesignValues[0]);
            swMixDesignData.Values.Add("Contract Readonly", mixDesignValues[11]);
            swMixDesignData.Values.Add("MixDesignField13", mixDesignValues[13]);
            swMixDesignData.Values.Add("MixDesignField15", mixDesignValues[15]);

            // The first column of any matching Concrete row is cast to Guid. When no row matches,
            // mixCodeGUID stays Guid.Empty and the composition section below is skipped.
            command.CommandText = "SELECT TOP(1) Concrete.[Name] FROM Concrete WHERE Concrete.JobNumber = @jobNumber AND Concrete.DataGUID = @guid";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@jobNumber", swData.Values["JobNumber"] ?? DBNull.Value);
            command.Parameters.AddWithValue("@guid", swData.Values["Guid"] ?? DBNull.Value);
            var mixCodeGUID = Guid.Empty;
            using (var compReader = command.ExecuteReader())
            {
                while (compReader.Read())
                {
                    mixCodeGUID = (Guid)compReader[0];
                }
                compReader.Close();
            }

            // Only runs when the lookup above produced a non-empty GUID.
            if (mixCodeGUID != Guid.Empty)
            {
                // Loads every Concrete row whose Name equals that GUID; each row becomes one
                // composition entry.
                command.CommandText = "SELECT SWComponentName, MixCode, [Weight], Volume, MixCodeGUID FROM [Concrete] WHERE [Name] = @mixCodeGuid";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@mixCodeGuid", mixCodeGUID);
                var compProperties = new SWPropertySet("COMPOSITION DETAILS");
                var compList = new List<SWConcrete>();

                var guidGrouping = new Dictionary<Guid, List<SWConcrete>>();
                int count;
                using (var concreteReader = command.ExecuteReader())
                {
                    // The COMPOSITION DETAILS set is stored and returned before any row is read,
                    // so it is present even when the query returns no rows.
                    htSolidWorksConcreteData[name].Add(compProperties);
                    lstReturn.Add(compProperties);

                    while (concreteReader.Read())
                    {
                        SWConcrete concrete = new SWConcrete();
                        // Each column is converted only when it is not DBNull; NULL columns leave
                        // the SWConcrete member at its default value.
                        if (!(concreteReader["SWComponentName"] is DBNull))
                        {
                            concrete.SWComponentName = concreteReader["SWComponentName"].ToString();
                        }
                        if (!(concreteReader["MixCode"] is DBNull))
                        {
                            concrete.MixCode = concreteReader["MixCode"].ToString();
                        }
                        if (!(concreteReader["Weight"] is DBNull))
                        {
                            concrete.Weight = concreteReader["Weight"].ToString();
                        }
                        if (!(concreteReader["Volume"] is DBNull))
                        {
                            concrete.Volume = concreteReader["Volume"].ToString();
                        }
                        if (!(concreteReader["MixCodeGUID"] is DBNull))
                        {
                            concrete.MixCodeGUID = (Guid)concreteReader["MixCodeGUID"];
                        }

                        compList.Add(concrete);
                        // Rows with an empty MixCodeGUID stay in compList but are not grouped, so
                        // their MixCode keeps the value read from Concrete.
                        if (concrete.MixCodeGUID != Guid.Empty)
                        {
                            // Groups entries by mix code GUID so that one lookup per distinct GUID
                            // can update every entry sharing it.
                            if (!guidGrouping.ContainsKey(concrete.MixCodeGUID))
                            {
                                guidGrouping.Add(concrete.MixCodeGUID, new List<SWConcrete>());
                            }
                            guidGrouping[concrete.MixCodeGUID].Add(concrete);
                        }
                    }
                    concreteReader.Close();
                }
                if (guidGrouping.Count > 0)
                {
                    // Builds the IN list from the distinct keys, each formatted as a quoted Guid
                    // string. With two keys a and b, the loop produces "IN ('a','b'," and the
                    // Remove drops the trailing comma, giving "IN ('a','b')".
                    StringBuilder sqlStatement = new StringBuilder();
                    sqlStatement.Append("SELECT MixDesignGUID AS 'Guid', CompositionNo FROM ConcreteData WHERE ConcreteData.MixDesignGUID IN (");

                    foreach (var key in guidGrouping.Keys)
                    {
                        sqlStatement.Append($"'{key}',");
                    }
                    sqlStatement.Remove(sqlStatement.Length - 1, 1);
                    sqlStatement.Append(")");

                    // A fresh command carries no parameters, because the GUIDs are written into
                    // the SQL text itself.
                    command = dbConnection.CreateCommand();
                    command.CommandText = sqlStatement.ToString();
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows where either column is NULL are skipped, and those entries keep
                            // their earlier MixCode.
                            if (!(reader["Guid"] is DBNull) && !(reader["CompositionNo"] is DBNull))
                            {
                                Guid key = (Guid)reader["Guid"];
                                if (guidGrouping.ContainsKey(key))
                                {
                                    string mixCode = reader["CompositionNo"].ToString();
                                    foreach (var mixDesign in guidGrouping[key])
                                    {
                                        // CompositionNo replaces MixCode on every entry in the
                                        // matching group.
                                        mixDesign.MixCode = mixCode;
                                    }
                                }
                            }
                        }
                        reader.Close();
                    }
                }

                // Entries are numbered from 1 in reader order; two entries give SWComponentName1
                // to Volume1 and SWComponentName2 to Volume2.
                count = 1;
                foreach (var item in compList)
                {
                    compProperties.Values.Add($"SWComponentName{count}", item.SWComponentName);
                    compProperties.Values.Add($"CompMixCode{count}", item.MixCode);
                    compProperties.Values.Add($"Weight{count}", item.Weight);
                    compProperties.Values.Add($"Volume{count}", item.Volume);
                    count++;
                }
            }

            // The full query path always reports success, with a message naming the document.
            swResult.ReturnData = lstReturn;
            swResult.Success = true;
            swResult.Message = "GetConcreteData was called for " + name;
            return swResult;
        }
    }
}
