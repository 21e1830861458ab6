/*
 * Builds a list of named property sets describing one cached piece, looked up by its guid,
 * component name and parent guid, and returns the list in an SWResult. The Design Mark, Piece
 * Detail and Piece Mark sets are kept in the ff entry for name and are reused on later calls with
 * that name. General and Piece Concrete sets are rebuilt on each call. The job library set comes
 * from GetJobLibraryDetails and is added last, so callers receive the sets in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace DravoVia.Database
{
    public partial class SolidWorksService : ISolidWorksService
    {
        // #############################################################################################
        /// <summary>
        /// Get detailed SW information for given guid from cached data.
        /// </summary>
        public SWResult GetCachedConcreteData(Guid guid, string name, string configuration, Guid parentGuid, string compName, bool isCompositeProduct)
        {
            // The result object is created before the guid check, but an empty guid returns null
            // rather than this result, so callers must handle both null and Success = false.
            SWResult swr = new SWResult();
            if (guid == Guid.Empty) return null;

            List<SWPropertySet> ret = new List<SWPropertySet>();

            //find piece
            KeyValuePair<Guid, SWPiece> piecesByGuid = er.FirstOrDefault(p => p.Value.PGuid == guid && p.Value.PSWComponentName == compName && p.Value.PParentEntity == parentGuid);

            // FirstOrDefault on the dictionary yields a default KeyValuePair when no entry matches
            // all three criteria, and its Key is then Guid.Empty, which is what this check tests.
            if (piecesByGuid.Key == Guid.Empty) { swr.Success = false; swr.Message = $"Unable to find cached info for: {name}"; return swr; }

            // A set found here was filled on an earlier call for the same name, so it is returned
            // as is and none of the design mark lookups below run again.
            SWPropertySet sps = ff[name].FirstOrDefault(ss => ss.Name == "DesignMark and Shipper Packages");
            if (sps == null)
            {
                sps = new SWPropertySet("DesignMark and Shipper Packages");
                // The new set is stored before it is filled, so it stays cached even when no
                // values are added to it.
                ff[name].Add(sps);

                // A piece with no design mark keeps an empty "DesignMark and Shipper Packages" set
                // in the cache and in the result.
                if (piecesByGuid.Value.PDesignMark != Guid.Empty)
                {
                    // The indexer lookup assumes the design mark guid is present in eq. No
                    // presence check is made first.
                    SWJobDesignMark jdm = eq[piecesByGuid.Value.PDesignMark];
                    sps.Values.Add("Jdm28DayStrength", jdm.Jdm28DayStrength);
                    sps.Values.Add("Jdm28DayName", jdm.Jdm28DayName);
                    sps.Values.Add("JdmAirEntrainment", jdm.JdmAirEntrainment);
                    sps.Values.Add("JdmAirEntrainmentName", jdm.JdmAirEntrainmentName);
                    sps.Values.Add("JdmBlockingLocation", jdm.JdmBlockingLocation);
                    sps.Values.Add("JdmBlockingLocationName", jdm.JdmBlockingLocationName);
                    sps.Values.Add("JdmConcreteMixCode", jdm.JdmConcreteMixCode);
                    sps.Values.Add("JdmConcreteMixCodeName", jdm.JdmConcreteMixCodeName);
                    sps.Values.Add("JdmConcreteStrength", jdm.JdmConcreteStrength);
                    sps.Values.Add("JdmConcreteStrengthName", jdm.JdmConcreteStrengthName);
                    sps.Values.Add("JdmConcreteType", jdm.JdmConcreteType);
                    sps.Values.Add("JdmConcreteTypeName", jdm.JdmConcreteTypeName);
                    sps.Values.Add("JdmDebondStrand", jdm.JdmDebondStrand);
                    sps.Values.Add("JdmDesignMark", jdm.JdmDesignMark);
                    sps.Values.Add("JdmEndFinish1", jdm.JdmEndFinish1);
                    sps.Values.Add("JdmEndFinish1Name", jdm.JdmEndFinish1Name);
                    sps.Values.Add("JdmEndFinish2", jdm.JdmEndFinish2);
                    sps.Values.Add("JdmEndFinish2Name", jdm.JdmEndFinish2Name);
                    sps.Values.Add("JdmFinalCamber", jdm.JdmFinalCamber);
                    sps.Values.Add("JdmInitialCamber", jdm.JdmInitialCamber);
                    sps.Values.Add("JdmMold", jdm.JdmMold);
                    sps.Values.Add("JdmStrandDescription", jdm.JdmStrandDescription);
                    sps.Values.Add("JdmStrandDescriptionName", jdm.JdmStrandDescriptionName);
                    sps.Values.Add("JdmStrandEndProfile", jdm.JdmStrandEndProfile);
                    sps.Values.Add("JdmStrandMidProfile", jdm.JdmStrandMidProfile);
                    sps.Values.Add("JdmStrandPull", jdm.JdmStrandPull);
                    sps.Values.Add("JdmStrandPullName", jdm.JdmStrandPullName);
                    sps.Values.Add("JdmStrandType", jdm.JdmStrandType);
                    sps.Values.Add("JdmStrandTypeName", jdm.JdmStrandTypeName);
                    sps.Values.Add("JdmTIFFinish", jdm.JdmTIFFinish);
                    sps.Values.Add("JdmTIFFinishName", jdm.JdmTIFFinishName);
                    sps.Values.Add("JdmUserField1", jdm.JdmUserField1);
                    sps.Values.Add("JdmUserField2", jdm.JdmUserField2);
                    sps.Values.Add("JdmUserField3", jdm.JdmUserField3);

                    //jdm files
                    List<SWJobDocument> swJobDocumentsByDesignMark = fa.Values.Where(d => d.JobLibrary == piecesByGuid.Value.PJobLibrary).ToList();
                    // Documents are selected by the piece's job library, and each file location
                    // gets a one-based key, so three matching documents give Jdm_File_1,
                    // Jdm_File_2 and Jdm_File_3.
                    for (int i = 0; i < swJobDocumentsByDesignMark.Count; i++)
                    {
                        sps.Values.Add($"Jdm_File_{(i + 1)}", swJobDocumentsByDesignMark[i].FileLocation);
                    }
                }
            }

            // The set is added whether it was just built or reused, and it is always the first
            // entry in the list.
            ret.Add(sps);

            //general
            SWPropertySet sg = new SWPropertySet("General");

            // The set is added before it is filled. The list holds the same object, so the values
            // added below still appear in the result. This set is not stored in ff, so it reflects
            // the current piece on every call.
            ret.Add(sg);
            SWPiece tempPr = piecesByGuid.Value;

            // Values are copied straight from the matched piece under keys that repeat the
            // property names.
            sg.Values.Add("PCGX", tempPr.PCGX);
            sg.Values.Add("PCGY", tempPr.PCGY);
            sg.Values.Add("PCGZ", tempPr.PCGZ);
            sg.Values.Add("PControlNumber", tempPr.PControlNumber);
            sg.Values.Add("PDesignMark", tempPr.PDesignMark);
            sg.Values.Add("PDisplayMark", tempPr.PDisplayMark);
            sg.Values.Add("PEntityType", tempPr.PEntityType);
            sg.Values.Add("PFloorLevel", tempPr.PFloorLevel);
            sg.Values.Add("PGuid", tempPr.PGuid);
            sg.Values.Add("PIsMaster", tempPr.PIsMaster);
            sg.Values.Add("PIX", tempPr.PIX);
            sg.Values.Add("PIY", tempPr.PIY);
            sg.Values.Add("PIZ", tempPr.PIZ);
            sg.Values.Add("PJobLibrary", tempPr.PJobLibrary);
            sg.Values.Add("PJobLibraryMold", tempPr.PJobLibraryMold);
            sg.Values.Add("PLength", tempPr.PLength);
            sg.Values.Add("PParentEntity", tempPr.PParentEntity);
            sg.Values.Add("PParentEntityType", tempPr.PParentEntityType);
            sg.Values.Add("PPieceMark", tempPr.PPieceMark);
            sg.Values.Add("PPreviousPieceMark", tempPr.PPreviousPieceMark);
            sg.Values.Add("PSequenceNumber", tempPr.PSequenceNumber);
            sg.Values.Add("PSWComponentName", tempPr.PSWComponentName);
            sg.Values.Add("PSWConfigurationName", tempPr.PSWConfigurationName);
            sg.Values.Add("PSWModelDocTimeStamp", tempPr.PSWModelDocTimeStamp);
            sg.Values.Add("PThickness", tempPr.PThickness);
            sg.Values.Add("PVolume", tempPr.PVolume);
            sg.Values.Add("PWeight", tempPr.PWeight);
            sg.Values.Add("PWidth", tempPr.PWidth);

            //piece concrete
            if (fb.ContainsKey($"{tempPr.PJobLibrary}-{tempPr.PGuid}"))
            {
                // The key "{PJobLibrary}-{PGuid}" is mapped through fb to the key of the concrete
                // list in fc. The entry in fc is read with no presence check.
                List<SWConcrete> tempCl = fc[fb[$"{tempPr.PJobLibrary}-{tempPr.PGuid}"]];

                // An empty concrete list adds no "Piece Concrete" set, so the result may be one
                // set shorter.
                if (tempCl.Count > 0)
                {
                    SWPropertySet sc = new SWPropertySet("Piece Concrete");
                    int i = 1;
                    foreach (SWConcrete scItem in tempCl)
                    {
                        // Each concrete item adds four keys that share a one-based suffix. With
                        // two items, the keys run from SWComponentName1, MixCode1, Weight1 and
                        // Volume1 to Volume2.
                        sc.Values.Add($"SWComponentName{i}", scItem.SWComponentName);
                        sc.Values.Add($"MixCode{i}", scItem.MixCode);
                        sc.Values.Add($"Weight{i}", scItem.Weight);
                        sc.Values.Add($"Volume{i}", scItem.Volume);
                        i++;
                    }

                    ret.Add(sc);
                }
            }

            //piece detail
            SWPropertySet sd = ff[name].FirstOrDefault(ss => ss.Name == "Piece Detail");
            // As with the design mark set, a "Piece Detail" set already stored for this name is
            // reused without reading es again.
            if (sd == null)
            {
                sd = new SWPropertySet("Piece Detail");
                ff[name].Add(sd);
                // The detail record is read by the piece guid with no presence check, so the piece
                // guid is expected to be a key of es.
                SWPieceDetail spd = es[piecesByGuid.Value.PGuid];

                sd.Values.Add("PdBed", spd.PdBed);
                sd.Values.Add("PdBedPostion", spd.PdBedPostion);
                sd.Values.Add("PdBulkHead", spd.PdBulkHead);
                sd.Values.Add("PdErectDate", spd.PdErectDate);
                sd.Values.Add("PdErectionLoad", spd.PdErectionLoad);
                sd.Values.Add("PdErectionZone", spd.PdErectionZone);
                sd.Values.Add("PdFirstPassYield", spd.PdFirstPassYield);
                sd.Values.Add("PdLoadDate", spd.PdLoadDate);
                sd.Values.Add("PdManufacturingSequenceNumber", spd.PdManufacturingSequenceNumber);
                sd.Values.Add("PdManufacturingWO", spd.PdManufacturingWO);
                sd.Values.Add("PdPlanDate", spd.PdPlanDate);
                sd.Values.Add("PdPostInspector", spd.PdPostInspector);
                sd.Values.Add("PdPour", spd.PdPour);
                sd.Values.Add("PdPourDate", spd.PdPourDate);
                sd.Values.Add("PdPreInspector", spd.PdPreInspector);
                sd.Values.Add("PdQCStatus", spd.PdQCStatus);
                sd.Values.Add("PdShipDate", spd.PdShipDate);
                sd.Values.Add("PdStatus", spd.PdStatus);
                sd.Values.Add("PdSupervisor", spd.PdSupervisor);
                sd.Values.Add("PdTrailer", spd.PdTrailer);
            }
            // The detail set goes in after the General set and the optional concrete set, whether
            // it was reused or newly built.
            ret.Add(sd);


            //piece mark
            SWPropertySet pm = ff[name].FirstOrDefault(ss => ss.Name == "Piece Mark");
            // A "Piece Mark" set already stored for this name is returned unchanged, and et is not
            // read again.
            if (pm == null)
            {
                pm = new SWPropertySet("Piece Mark");
                ff[name].Add(pm);

                // An empty piece mark guid leaves the cached "Piece Mark" set without values.
                if (piecesByGuid.Value.PPieceMark != Guid.Empty)
                {
                    SWPieceMark pieceMark = et[piecesByGuid.Value.PPieceMark];
                    pm.Values.Add("PmCustomMarkDefined", pieceMark.PmCustomMarkDefined);
                    // The mark's PmGuid is stored under the key "PGuid". This set is separate from
                    // the General set, so the key does not clash with the piece's own PGuid.
                    pm.Values.Add("PGuid", pieceMark.PmGuid);
                    pm.Values.Add("PmMarkNumber", pieceMark.PmMarkNumber);
                    pm.Values.Add("PmProductParameters", pieceMark.PmProductParameters);
                    pm.Values.Add("PmUserDefined", pieceMark.PmUserDefined);
                }
            }
            ret.Add(pm);

            // Of the parameters, only guid, name and configuration are passed on. The job library
            // details are fetched fresh on each call and are not cached in ff.
            SWResult jl = GetJobLibraryDetails(guid, name, configuration);
            // The as cast yields null when ReturnData is not an SWPropertySet, and that value is
            // added to the list as it is.
            SWPropertySet jlPr = jl.ReturnData as SWPropertySet;
            ret.Add(jlPr);

            // The list holds the sets in this order: design mark, General, optional Piece
            // Concrete, Piece Detail, Piece Mark, then the job library set. Success is not
            // assigned on this path.
            swr.ReturnData = ret;
            return swr;
        }
    }
}
