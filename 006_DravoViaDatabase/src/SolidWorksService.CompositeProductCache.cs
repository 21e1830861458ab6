/*
 * Loads precast job design marks and their related piece records from SQL Server into shared
 * in-memory caches held by the service. Only job library items whose S1ALibGUID is 59 are used.
 * Their distinct GUIDs and configuration names drive four queries in a fixed order: design marks
 * (with names filled in from Library), then pieces, then piece details for those pieces, then
 * piece mark rows for the marks those pieces point to. Each step builds its IN list from what the
 * step before produced, so the order cannot change. Results go into JblJobDesignMarks, PieceMarks,
 * PieceDetails and PieceMarkDetails, which keep growing across calls.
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
        public SWResult CacheCompositeProducts(Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
        {
            var result = new SWResult();

            // The IN list is opened here and filled by the loop below. Each entry ends with a
            // comma, and the Remove after the loop takes the last comma off.
            var queryBuilderQ59 = new StringBuilder("SELECT JdmGuid, JdmAirEntrainment, JdmBlockingLocation, JdmConcreteMixCode, JdmConcreteStrength, JdmConcreteType, JdmConcrete28Day, JdmDebondStrand, JdmDesignMark, JdmEndFinish1, JdmEndFinish2, JdmFinalCamber, JdmInitialCamber, JdmMold, JdmStrandDescription, JdmStrandPull, JdmStrandType, JdmStrandEndProfile, JdmStrandMidProfile, JdmChamferDetail, JdmTemplateDefn, JdmTIFFinish, JdmUserField1, JdmUserField2, JdmUserField3 FROM JobDesignMarks WHERE JdmGuid IN (");
            var jblGUIDs59 = new List<Guid>();
            // Only items with library type 59 take part. The GUIDs and config names taken from
            // this filtered list are reused by the piece query further down.
            var jlList59 = jobLibGUIDs.Values.Where(j => j.S1ALibGUID == 59).ToList();
            foreach (var jl in jlList59)
            {
                // Skips repeated GUIDs and the empty GUID so each design mark appears once in the
                // list. A GUID formatted with {0} uses the standard hyphenated form, which SQL
                // Server converts to uniqueidentifier inside the quotes.
                if (!jblGUIDs59.Contains(jl.GUID) && jl.GUID != Guid.Empty)
                {
                    queryBuilderQ59.Append(string.Format("'{0}',", jl.GUID));
                    jblGUIDs59.Add(jl.GUID);
                }
            }
            // Drops the trailing comma. For items A and B the text now ends "IN ('A','B'".
            queryBuilderQ59.Remove(queryBuilderQ59.Length - 1, 1);
            queryBuilderQ59.Append(") AND JdmConfigName IN (");
            // Config names are collected from every Names entry of every filtered item, without
            // duplicates. A name's index in configList59 is its parameter number, so names
            // "Default", "Alt", "Default" give "@config0,@config1".
            var configList59 = new List<string>();
            foreach (var jl in jlList59)
            {
                foreach (var name in jl.Names)
                {
                    // The Contains check on a List is linear, which is fine for short name lists.
                    // It is also what keeps each parameter name unique in the command.
                    if (!configList59.Contains(name.Config))
                    {
                        queryBuilderQ59.Append("@config" + configList59.Count + ",");
                        configList59.Add(name.Config);
                    }
                }
            }
            queryBuilderQ59.Remove(queryBuilderQ59.Length - 1, 1);
            queryBuilderQ59.Append(")");

            // This check runs only after both lists are built. If either list is empty, the query
            // text is never sent, so its unbalanced form does not matter.
            if (jblGUIDs59.Count == 0 || configList59.Count == 0)
            {
                result.Success = false;
                result.Message = "No guids or config names to query.";
                return result;
            }

            var cliQ59 = ddStatusCommandLine.CreateCommand();
            cliQ59.CommandText = queryBuilderQ59.ToString();
            // The parameters are added in the same index order used when the placeholders were
            // written. Each @configN is bound to the same name that was counted when the
            // placeholder was added.
            for (var i = 0; i < configList59.Count; i++)
            {
                cliQ59.Parameters.AddWithValue("@config" + i, configList59[i]);
            }
            using (var Q59 = cliQ59.ExecuteReader())
            {
                // No rows only sets a message; the method goes on. The piece, detail and
                // piece-mark queries below still run with the same GUID and config lists.
                if (!Q59.HasRows)
                {
                    result.Message = "No job design marks.";
                }
                else
                {
                    // Holds only the design marks added to the cache by this call. The Library
                    // name lookup below then touches only new entries and leaves marks cached by
                    // earlier calls alone.
                    var jdmList59 = new Dictionary<Guid, SWJobDesignMark>();
                    while (Q59.Read())
                    {
                        var jdm = new SWJobDesignMark();
                        // The first twelve columns are GUIDs that point at Library rows; the later
                        // ones are plain text. A DBNull column leaves the property at its default,
                        // and the name lookup further down still uses that default value.
                        if (!(Q59["JdmConcrete28Day"] is DBNull))
                        {
                            jdm.Jdm28DayStrength = (Guid)Q59["JdmConcrete28Day"];
                        }
                        if (!(Q59["JdmAirEntrainment"] is DBNull))
                        {
                            jdm.JdmAirEntrainment = (Guid)Q59["JdmAirEntrainment"];
                        }
                        if (!(Q59["JdmBlockingLocation"] is DBNull))
                        {
                            jdm.JdmBlockingLocation = (Guid)Q59["JdmBlockingLocation"];
                        }
                        if (!(Q59["JdmConcreteMixCode"] is DBNull))
                        {
                            jdm.JdmConcreteMixCode = (Guid)Q59["JdmConcreteMixCode"];
                        }
                        if (!(Q59["JdmConcreteStrength"] is DBNull))
                        {
                            jdm.JdmConcreteStrength = (Guid)Q59["JdmConcreteStrength"];
                        }
                        if (!(Q59["JdmConcreteType"] is DBNull))
                        {
                            jdm.JdmConcreteType = (Guid)Q59["JdmConcreteType"];
                        }
                        if (!(Q59["JdmEndFinish1"] is DBNull))
                        {
                            jdm.JdmEndFinish1 = (Guid)Q59["JdmEndFinish1"];
                        }
                        if (!(Q59["JdmEndFinish2"] is DBNull))
                        {
                            jdm.JdmEndFinish2 = (Guid)Q59["JdmEndFinish2"];
                        }
                        if (!(Q59["JdmStrandDescription"] is DBNull))
                        {
                            jdm.JdmStrandDescription = (Guid)Q59["JdmStrandDescription"];
                        }
                        if (!(Q59["JdmStrandPull"] is DBNull))
                        {
                            jdm.JdmStrandPull = (Guid)Q59["JdmStrandPull"];
                        }
                        if (!(Q59["JdmStrandType"] is DBNull))
                        {
                            jdm.JdmStrandType = (Guid)Q59["JdmStrandType"];
                        }
                        if (!(Q59["JdmTIFFinish"] is DBNull))
                        {
                            jdm.JdmTIFFinish = (Guid)Q59["JdmTIFFinish"];
                        }
                        if (!(Q59["JdmDebondStrand"] is DBNull))
                        {
                            jdm.JdmDebondStrand = (string)Q59["JdmDebondStrand"];
                        }
                        if (!(Q59["JdmDesignMark"] is DBNull))
                        {
                            jdm.JdmDesignMark = (string)Q59["JdmDesignMark"];
                        }
                        if (!(Q59["JdmFinalCamber"] is DBNull))
                        {
                            jdm.JdmFinalCamber = (string)Q59["JdmFinalCamber"];
                        }
                        if (!(Q59["JdmInitialCamber"] is DBNull))
                        {
                            jdm.JdmInitialCamber = (string)Q59["JdmInitialCamber"];
                        }
                        if (!(Q59["JdmMold"] is DBNull))
                        {
                            jdm.JdmMold = (string)Q59["JdmMold"];
                        }
                        if (!(Q59["JdmStrandEndProfile"] is DBNull))
                        {
                            jdm.JdmStrandEndProfile = (string)Q59["JdmStrandEndProfile"];
                        }
                        if (!(Q59["JdmStrandMidProfile"] is DBNull))
                        {
                            jdm.JdmStrandMidProfile = (string)Q59["JdmStrandMidProfile"];
                        }
                        if (!(Q59["JdmUserField1"] is DBNull))
                        {
                            jdm.JdmUserField1 = (string)Q59["JdmUserField1"];
                        }
                        if (!(Q59["JdmUserField2"] is DBNull))
                        {
                            jdm.JdmUserField2 = (string)Q59["JdmUserField2"];
                        }
                        if (!(Q59["JdmUserField3"] is DBNull))
                        {
                            jdm.JdmUserField3 = (string)Q59["JdmUserField3"];
                        }

                        // The row's JdmGuid is read without a DBNull check, so every returned row
                        // must carry one.
                        var key = (Guid)Q59["JdmGuid"];
                        // A design mark already cached by an earlier call is not replaced. Its
                        // freshly read copy is thrown away and it is not added to jdmList59, so
                        // its names are not looked up again.
                        if (!JblJobDesignMarks.ContainsKey(key))
                        {
                            JblJobDesignMarks.Add((Guid)Q59["JdmGuid"], jdm);
                            jdmList59.Add((Guid)Q59["JdmGuid"], jdm);
                        }
                    }
                    // Closes the design-mark reader before another command runs on the same
                    // connection. A SqlClient connection normally allows only one open reader at a
                    // time.
                    Q59.Close();

                    var cli = ddStatusCommandLine.CreateCommand();
                    // Reads the whole Library table, with no filter, so any of the twelve GUID
                    // references can be turned into a name.
                    cli.CommandText = "SELECT LibGUID, [From], CompanyNamesMap, Name, Config FROM Library";
                    using (var dr = cli.ExecuteReader())
                    {
                        var libSet = new Dictionary<Guid, object[]>();
                        while (dr.Read())
                        {
                            // The array has room for eight values but the query returns five
                            // columns. GetValues fills only as many slots as there are fields, so
                            // indexes 0 to 4 hold LibGUID, From, CompanyNamesMap, Name and Config,
                            // and the rest stay null.
                            var values = new object[8];
                            dr.GetValues(values);
                            // Each Library row is keyed by LibGUID. Dictionary.Add throws if the
                            // table holds the same LibGUID twice.
                            libSet.Add((Guid)values[0], values);
                        }
                        // Reads the entry back through the shared cache, though it is the same
                        // object that was just added from this call's rows.
                        foreach (var jdmKey in jdmList59.Keys)
                        {
                            var jdm = JblJobDesignMarks[jdmKey];
                            // Index 3 is the Name column. Each of the twelve GUID fields must
                            // match a Library row, or the dictionary indexer throws
                            // KeyNotFoundException and the rest of the method does not run.
                            jdm.Jdm28DayName = (string)libSet[jdm.Jdm28DayStrength][3];
                            jdm.JdmAirEntrainmentName = (string)libSet[jdm.JdmAirEntrainment][3];
                            jdm.JdmBlockingLocationName = (string)libSet[jdm.JdmBlockingLocation][3];
                            jdm.JdmConcreteMixCodeName = (string)libSet[jdm.JdmConcreteMixCode][3];
                            jdm.JdmConcreteStrengthName = (string)libSet[jdm.JdmConcreteStrength][3];
                            jdm.JdmConcreteTypeName = (string)libSet[jdm.JdmConcreteType][3];
                            jdm.JdmEndFinish1Name = (string)libSet[jdm.JdmEndFinish1][3];
                            jdm.JdmEndFinish2Name = (string)libSet[jdm.JdmEndFinish2][3];
                            jdm.JdmStrandDescriptionName = (string)libSet[jdm.JdmStrandDescription][3];
                            jdm.JdmStrandPullName = (string)libSet[jdm.JdmStrandPull][3];
                            jdm.JdmStrandTypeName = (string)libSet[jdm.JdmStrandType][3];
                            jdm.JdmTIFFinishName = (string)libSet[jdm.JdmTIFFinish][3];
                        }
                        dr.Close();
                    }
                }
            }

            /*************************
             * Second
             *************************/

            var queryBuilderQ85 = new StringBuilder("SELECT PControlNumber, PDesignMark, PDisplayMark, PEntityType, PFloorLevel, PGUID, PIsMaster, PJobLibrary, PJobLibraryMold, PLength, PParentEntity, PParentEntityType, PPieceMark, PPreviousPieceMark, PSequenceNumber, PSWComponentName, PSWConfigurationName, PSWModelDocTimeStamp, PThickness, PVolume, PWeight, PWidth, PCGX, PCGY, PCGZ, PIX, PIY, PIZ FROM PieceMarks WHERE PJobLibrary IN (");
            // The piece query filters by every distinct type-59 job library GUID from the input,
            // not only the design marks newly cached above. Pieces for marks that were already
            // cached are read again.
            foreach (var jblGUID in jblGUIDs59)
            {
                queryBuilderQ85.Append(string.Format("'{0}',", jblGUID));
            }
            queryBuilderQ85.Remove(queryBuilderQ85.Length - 1, 1);
            queryBuilderQ85.Append(") AND PSWConfigurationName IN (");
            // Writes the placeholders @config0 to @configN again for this second command. They
            // must line up with the AddWithValue loop below, which binds configList59 in the same
            // order.
            for (var i = 0; i < configList59.Count; i++)
            {
                queryBuilderQ85.Append("@config" + i + ",");
            }
            queryBuilderQ85.Remove(queryBuilderQ85.Length - 1, 1);
            queryBuilderQ85.Append(")");

            // Parameters belong to a command, so a new command needs its own copies of the config
            // values even though the names match the first query.
            var cliQ85 = ddStatusCommandLine.CreateCommand();

            cliQ85.CommandText = queryBuilderQ85.ToString();
            for (var i = 0; i < configList59.Count; i++)
            {
                cliQ85.Parameters.AddWithValue("@config" + i, configList59[i]);
            }

            // Collects only the pieces returned by this query. The detail and piece-mark queries
            // below are built from these keys and values, not from the whole PieceMarks cache.
            var jobDesignMarksQuerySet = new Dictionary<Guid, SWPiece>();
            using (SqlDataReader Q85 = cliQ85.ExecuteReader())
            {
                while (Q85.Read())
                {
                    var piece = new SWPiece();
                    // Coordinate, inertia and size columns are cast straight to double, so the
                    // database columns must come back as float. A real column would come back as
                    // float and the unboxing cast would throw InvalidCastException.
                    if (!(Q85["PCGX"] is System.DBNull))
                    {
                        piece.PCGX = (double)Q85["PCGX"];
                    }
                    if (!(Q85["PCGY"] is System.DBNull))
                    {
                        piece.PCGY = (double)Q85["PCGY"];
                    }
                    if (!(Q85["PCGZ"] is System.DBNull))
                    {
                        piece.PCGZ = (double)Q85["PCGZ"];
                    }
                    if (!(Q85["PControlNumber"] is System.DBNull))
                    {
                        piece.PControlNumber = (string)Q85["PControlNumber"];
                    }
                    if (!(Q85["PDesignMark"] is System.DBNull))
                    {
                        piece.PDesignMark = (Guid)Q85["PDesignMark"];
                    }
                    if (!(Q85["PDisplayMark"] is System.DBNull))
                    {
                        piece.PDisplayMark = (string)Q85["PDisplayMark"];
                    }
                    if (!(Q85["PEntityType"] is System.DBNull))
                    {
                        piece.PEntityType = (Guid)Q85["PEntityType"];
                    }
                    if (!(Q85["PFloorLevel"] is System.DBNull))
                    {
                        piece.PFloorLevel = (Guid)Q85["PFloorLevel"];
                    }
                    if (!(Q85["PGUID"] is System.DBNull))
                    {
                        piece.PGuid = (Guid)Q85["PGUID"];
                    }
                    if (!(Q85["PIsMaster"] is System.DBNull))
                    {
                        piece.PIsMaster = (bool)Q85["PIsMaster"];
                    }
                    if (!(Q85["PIX"] is System.DBNull))
                    {
                        piece.PIX = (double)Q85["PIX"];
                    }
                    if (!(Q85["PIY"] is System.DBNull))
                    {
                        piece.PIY = (double)Q85["PIY"];
                    }
                    if (!(Q85["PIZ"] is System.DBNull))
                    {
                        piece.PIZ = (double)Q85["PIZ"];
                    }
                    if (!(Q85["PJobLibrary"] is System.DBNull))
                    {
                        piece.PJobLibrary = (Guid)Q85["PJobLibrary"];
                    }
                    if (!(Q85["PJobLibraryMold"] is System.DBNull))
                    {
                        piece.PJobLibraryMold = (Guid)Q85["PJobLibraryMold"];
                    }
                    if (!(Q85["PLength"] is System.DBNull))
                    {
                        piece.PLength = (double)Q85["PLength"];
                    }
                    if (!(Q85["PParentEntity"] is System.DBNull))
                    {
                        piece.PParentEntity = (Guid)Q85["PParentEntity"];
                    }
                    if (!(Q85["PParentEntityType"] is System.DBNull))
                    {
                        piece.PParentEntityType = (Guid)Q85["PParentEntityType"];
                    }
                    if (!(Q85["PPieceMark"] is System.DBNull))
                    {
                        piece.PPieceMark = (Guid)Q85["PPieceMark"];
                    }
                    if (!(Q85["PPreviousPieceMark"] is System.DBNull))
                    {
                        piece.PPreviousPieceMark = (Guid)Q85["PPreviousPieceMark"];
                    }
                    if (!(Q85["PSequenceNumber"] is System.DBNull))
                    {
                        piece.PSequenceNumber = (string)Q85["PSequenceNumber"];
                    }
                    if (!(Q85["PSWComponentName"] is System.DBNull))
                    {
                        piece.PSWComponentName = (string)Q85["PSWComponentName"];
                    }
                    if (!(Q85["PSWConfigurationName"] is System.DBNull))
                    {
                        piece.PSWConfigurationName = (string)Q85["PSWConfigurationName"];
                    }
                    // The timestamp is unboxed as int, so the column must be a 32-bit integer type
                    // for this cast to work.
                    if (!(Q85["PSWModelDocTimeStamp"] is System.DBNull))
                    {
                        piece.PSWModelDocTimeStamp = (int)Q85["PSWModelDocTimeStamp"];
                    }
                    if (!(Q85["PThickness"] is System.DBNull))
                    {
                        piece.PThickness = (double)Q85["PThickness"];
                    }
                    if (!(Q85["PVolume"] is System.DBNull))
                    {
                        piece.PVolume = (double)Q85["PVolume"];
                    }
                    if (!(Q85["PWeight"] is System.DBNull))
                    {
                        piece.PWeight = (double)Q85["PWeight"];
                    }
                    if (!(Q85["PWidth"] is System.DBNull))
                    {
                        piece.PWidth = (double)Q85["PWidth"];
                    }
                    // PGUID is used as the key without a null check. Unlike the design-mark step,
                    // there is no ContainsKey test before adding to PieceMarks, so a piece cached
                    // by an earlier call arrives here again.
                    PieceMarks.Add((Guid)Q85["PGUID"], piece);
                    jobDesignMarksQuerySet.Add((Guid)Q85["PGUID"], piece);
                }
                Q85.Close();
            }

            /*************************
             * Third
             *************************/

            var queryBuilderQ70 = new StringBuilder("SELECT PdGUID, PdBed, PdBedPostion, PdBulkHead, PdErectDate, PdErectionLoad, PdErectionZone, PdFirstPassYield, PdLoadDate, PdManufacturingSequenceNumber, PdManufacturingWO, PdPlanDate, PdPostInspector, PdPour, PdPourDate, PdPreInspector, PdQCStatus, PdShipDate, PdStatus, PdSupervisor, PdTrailer FROM PieceDetails WHERE PdGUID IN (");
            // PieceMarks[pieceGUID].PGuid is the same GUID as the key, since both came from the
            // PGUID column of one row. This builds the list of the pieces found by the previous
            // query.
            foreach (var pieceGUID in jobDesignMarksQuerySet.Keys)
            {
                queryBuilderQ70.Append(string.Format("'{0}',", PieceMarks[pieceGUID].PGuid));
            }
            // Removes the comma after the last piece GUID. This assumes the previous query
            // returned at least one piece.
            queryBuilderQ70.Remove(queryBuilderQ70.Length - 1, 1);
            queryBuilderQ70.Append(")");

            var cliQ70 = ddStatusCommandLine.CreateCommand();
            cliQ70.CommandText = queryBuilderQ70.ToString();

            // No Close call appears here; the using block disposes the reader before the next
            // command is created.
            using (var Q70 = cliQ70.ExecuteReader())
            {
                while (Q70.Read())
                {
                    var pieceDetail = new SWPieceDetail();

                    // PdGUID is copied into PieceGUID, which is the key used when the detail is
                    // cached below. Other columns are cast to string, DateTime, bool or int to
                    // match their properties.
                    if (!(Q70["PdGUID"] is System.DBNull))
                    {
                        pieceDetail.PieceGUID = (Guid)Q70["PdGUID"];
                    }
                    if (!(Q70["PdBed"] is System.DBNull))
                    {
                        pieceDetail.PdBed = (string)Q70["PdBed"];
                    }
                    if (!(Q70["PdBedPostion"] is System.DBNull))
                    {
                        pieceDetail.PdBedPostion = (string)Q70["PdBedPostion"];
                    }
                    if (!(Q70["PdBulkHead"] is System.DBNull))
                    {
                        pieceDetail.PdBulkHead = (string)Q70["PdBulkHead"];
                    }
                    if (!(Q70["PdErectDate"] is System.DBNull))
                    {
                        pieceDetail.PdErectDate = (DateTime)Q70["PdErectDate"];
                    }
                    if (!(Q70["PdErectionLoad"] is System.DBNull))
                    {
                        pieceDetail.PdErectionLoad = (string)Q70["PdErectionLoad"];
                    }
                    if (!(Q70["PdErectionZone"] is System.DBNull))
                    {
                        pieceDetail.PdErectionZone = (string)Q70["PdErectionZone"];
                    }
                    if (!(Q70["PdFirstPassYield"] is System.DBNull))
                    {
                        pieceDetail.PdFirstPassYield = (bool)Q70["PdFirstPassYield"];
                    }
                    if (!(Q70["PdLoadDate"] is System.DBNull))
                    {
                        pieceDetail.PdLoadDate = (DateTime)Q70["PdLoadDate"];
                    }
                    if (!(Q70["PdManufacturingSequenceNumber"] is System.DBNull))
                    {
                        pieceDetail.PdManufacturingSequenceNumber = (string)Q70["PdManufacturingSequenceNumber"];
                    }
                    if (!(Q70["PdManufacturingWO"] is System.DBNull))
                    {
                        pieceDetail.PdManufacturingWO = (string)Q70["PdManufacturingWO"];
                    }
                    if (!(Q70["PdPlanDate"] is System.DBNull))
                    {
                        pieceDetail.PdPlanDate = (DateTime)Q70["PdPlanDate"];
                    }
                    if (!(Q70["PdPostInspector"] is System.DBNull))
                    {
                        pieceDetail.PdPostInspector = (string)Q70["PdPostInspector"];
                    }
                    if (!(Q70["PdPour"] is System.DBNull))
                    {
                        pieceDetail.PdPour = (int)Q70["PdPour"];
                    }
                    if (!(Q70["PdPourDate"] is System.DBNull))
                    {
                        pieceDetail.PdPourDate = (DateTime)Q70["PdPourDate"];
                    }
                    if (!(Q70["PdPreInspector"] is System.DBNull))
                    {
                        pieceDetail.PdPreInspector = (string)Q70["PdPreInspector"];
                    }
                    if (!(Q70["PdQCStatus"] is System.DBNull))
                    {
                        pieceDetail.PdQCStatus = (string)Q70["PdQCStatus"];
                    }
                    if (!(Q70["PdShipDate"] is System.DBNull))
                    {
                        pieceDetail.PdShipDate = (DateTime)Q70["PdShipDate"];
                    }
                    if (!(Q70["PdStatus"] is System.DBNull))
                    {
                        pieceDetail.PdStatus = (string)Q70["PdStatus"];
                    }
                    if (!(Q70["PdSupervisor"] is System.DBNull))
                    {
                        pieceDetail.PdSupervisor = (string)Q70["PdSupervisor"];
                    }
                    if (!(Q70["PdTrailer"] is System.DBNull))
                    {
                        pieceDetail.PdTrailer = (string)Q70["PdTrailer"];
                    }
                    // No existence check is made before adding to PieceDetails, unlike the
                    // design-mark and piece-mark caches. Each detail is filed under the same GUID
                    // as its piece in PieceMarks.
                    PieceDetails.Add(pieceDetail.PieceGUID, pieceDetail);
                }
            }

            // This query reads Pm-prefixed columns from PieceMarks and filters them by PmGUID. The
            // GUIDs come from each piece's PPieceMark reference found by the piece query.
            var queryBuilderQ157 = new StringBuilder("SELECT PmCustomMarkDefined, PmGUID, PmMarkNumber, PmProductParameters, PmUserDefined FROM PieceMarks WHERE PmGUID IN (");
            // Several pieces can share one piece mark, so the IN list may repeat a GUID. SQL
            // matches each row once whatever the repeats, and the ContainsKey test below guards
            // the cache.
            foreach (var piece in jobDesignMarksQuerySet.Values)
            {
                queryBuilderQ157.Append(string.Format("'{0}',", piece.PPieceMark));
            }
            queryBuilderQ157.Remove(queryBuilderQ157.Length - 1, 1);
            queryBuilderQ157.Append(")");
            var cliQ157 = ddStatusCommandLine.CreateCommand();
            cliQ157.CommandText = queryBuilderQ157.ToString();
            using (var Q157 = cliQ157.ExecuteReader())
            {
                while (Q157.Read())
                {

                    var pieceMark = new SWPieceMark();
                    if (!(Q157["PmCustomMarkDefined"] is System.DBNull))
                    {
                        pieceMark.PmCustomMarkDefined = (bool)Q157["PmCustomMarkDefined"];
                    }
                    if (!(Q157["PmGUID"] is System.DBNull))
                    {
                        pieceMark.PmGuid = (Guid)Q157["PmGUID"];
                    }
                    if (!(Q157["PmMarkNumber"] is System.DBNull))
                    {
                        pieceMark.PmMarkNumber = (string)Q157["PmMarkNumber"];
                    }
                    // PmProductParameters is stored as the raw object from the reader with no
                    // cast, so its type follows the column's provider type.
                    if (!(Q157["PmProductParameters"] is System.DBNull))
                    {
                        pieceMark.PmProductParameters = Q157["PmProductParameters"];
                    }
                    if (!(Q157["PmUserDefined"] is System.DBNull))
                    {
                        pieceMark.PmUserDefined = (bool)Q157["PmUserDefined"];
                    }
                    // Marks already in PieceMarkDetails from earlier calls or earlier rows are
                    // kept as they are, and the new copy is dropped.
                    if (!PieceMarkDetails.ContainsKey(pieceMark.PmGuid))
                    {
                        PieceMarkDetails.Add(pieceMark.PmGuid, pieceMark);
                    }
                }
                Q157.Close();
            }

            // Message may hold "No job design marks." even though the piece queries have run and
            // filled their caches.
            return result;
        }
    }
}
