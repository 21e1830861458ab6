/*
 * Declares the contract for a data-access service and the enum that tells its backing stores
 * apart. Every method returns a PtResult. Most reads take a list that the caller creates and
 * passes in, rather than returning a new collection. Connect and Disconnect sit alongside
 * IsConnected and ConnectionString, which expose the connection state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Net.Http.Json;
using Microsoft.Identity.Client;
using System.Net.NetworkInformation;

namespace DravoVia.Database
{
    /// <summary>
    /// Selects which backing store an ICyteRelService implementation talks to; read through
    /// CyteRelType rather than by testing the concrete class.
    /// </summary>
    public enum eCyteRelType 
    {
        Cloud,
        Legacy,
        Fake,
    }

    public interface ICyteRelService
    {
        string ConnectionString { get; }
        bool IsConnected { get; }
        long? DefaultDataStore { get; }
        eCyteRelType CyteRelType { get; }

        /// <summary>
        /// Connection settings arrive as a plain string array, so each implementation decides how
        /// to read them.
        /// </summary>
        PtResult Connect(string[] args);
        PtResult Disconnect();
        PtResult ReadLoadList(string jobNumber, List<PtLoadListItem> loadList);
        PtResult ReadSchedule(string jobNumber, List<PtScheduleItem> schedule);
        PtResult ReadJobProducts(PtJob job, List<PtJobProduct> products);
        PtResult ReadUsers(List<PtUser> users);
        PtResult ReadJobs(List<PtJob> jobs);
        PtResult ReadJobData(PtJob job, List<PtUser> users, List<PtMarkItem> markItems, List<PtDrawingItem> drawingItems);
        PtResult WriteBOMData(PtJob job, List<PtBOMItem> bomItems, bool append);
        PtResult DeleteBOMData(PtJob job, List<PtBOMItem> itemsToDelete);
        PtResult ReadBOMData(PtJob job, string parentName, List<PtBOMItem> bomItems);
        PtResult ReadPours(PtJob job, List<PtPour> pours);
        /// <summary>
        /// This overload of ReadPours selects pours by day and also takes a list of beds, while the
        /// other overload selects by job.
        /// </summary>
        PtResult ReadPours(DateTime day, List<PtPour> pours, List<PtBed> beds);
        PtResult ReadFabricators(List<PtFabricator> fabs);
        PtResult ReadBeds(List<PtBed> beds);
        /// <summary>
        /// includeDeleted defaults to false, so a call with two arguments uses false. The overload
        /// further down selects marks by mark number instead.
        /// </summary>
        PtResult ReadMarks(PtJob job, List<PtMark> marks, bool includeDeleted = false);
        PtResult ReadDrawingRevisions(PtJob job, List<PtDrawingRevision> drawingRevisions);
        PtResult WriteDrawingRevision(int drawingId, string sheetNum, string revisionNum, int revisionSeqNum, string description);
        PtResult WriteDrawing(PtDrawing drawing);
        PtResult ReadStaticDataValues(List<PtStaticDataValue> staticDataValues);
        PtResult ReadStaticDataTypes(List<PtStaticDataType> staticDataTypes);
        PtResult ExportMarks(List<PtMark> marks);
        PtResult ExportMark(PtMark mark);
        PtResult ReadMarks(string markNumber, List<PtMark> marks);
        PtResult WriteFile(FileInfo file, string ptUserName, long jobId, long markId);
        /// <summary>
        /// Because items is passed by ref, the caller must pass an assigned variable. The
        /// implementation may then replace the list object itself, not only its contents.
        /// </summary>
        PtResult ReadInventoryMaster(long id, string name, ref List<PTGetInventoryMasterDto> items);
        PtResult WriteCreateInventoryMaster(PTCreateOrEditInventoryMasterDto item);
        /// <summary>
        /// foundObjects is an out parameter, so every implementation must assign it before
        /// returning, unlike the ref list in ReadInventoryMaster.
        /// </summary>
        PtResult ReadDocumentObjects(long? id, long? objectId, long? administrationId, bool? isDeleted, List<long> objectTypes, List<long> fileObjectTypes, List<long> jobIds, List<long> productIds, out List<PTDocumentObjectDto> foundObjects);
        PtResult DeleteDocumentObject(long objectId);
        PtResult ReadDrawings(PtJob job, List<PtDrawing> drawings);
        PtResult ReadEngineeringConfirmations(List<PtEngineeringConfirmation> ecs, PtJob job);
    }
}
