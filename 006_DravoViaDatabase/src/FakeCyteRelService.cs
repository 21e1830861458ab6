/*
 * Implements ICyteRelService without any database. Every method that returns normally reports
 * success through a new PtResult(true), and only ReadSchedule, ReadUsers and ReadDrawings put
 * anything in the caller's list, always the same fixed entries. Connect only records its first
 * argument, and no other method reads that value or checks IsConnected, so the calls need no
 * particular order. Nothing a write method receives is kept, so later reads never return it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DravoVia.Database
{
    public class FakeCyteRelService : ICyteRelService
    {
        /// <summary>
        /// Set only by Connect, so it stays null until Connect runs.
        /// </summary>
        private string _connectionString;
        public string ConnectionString => _connectionString;

        /// <summary>
        /// Starts true and no method of this class changes it, so callers see a connected service
        /// even before Connect.
        /// </summary>
        private bool _isConnected = true;
        public bool IsConnected {
            get { return _isConnected; }
            set { _isConnected = value; }
        }
        /// <summary>
        /// Readonly and never assigned anywhere in the class, so DefaultDataStore is always null.
        /// </summary>
        private readonly Int64? _defaultDataStore;
        public Int64? DefaultDataStore => _defaultDataStore;
        /// <summary>
        /// Defaults to Fake, but the setter lets a caller make this object report another type.
        /// </summary>
        private eCyteRelType _cyteRelType = eCyteRelType.Fake;
        public eCyteRelType CyteRelType { get => _cyteRelType; set => _cyteRelType = value; }

        /// <summary>
        /// Takes args[0] as the connection string and ignores any further arguments. An empty array
        /// throws IndexOutOfRangeException and a null array throws NullReferenceException.
        /// </summary>
        public PtResult Connect(string[] args)
        {
            _connectionString = args[0];
            return new PtResult(true);
        }

        /// <summary>
        /// Leaves loadList exactly as passed, so callers get whatever the list already held,
        /// usually nothing.
        /// </summary>
        public PtResult ReadLoadList(string jobNumber, List<PtLoadListItem> loadList)
        {
            return new PtResult(true);
        }

        /// <summary>
        /// Appends seven fixed items whose third argument is 1 or 2, with J1 appearing under both
        /// numbers. Existing entries are not cleared, so a second call gives fourteen items. A null
        /// argument is replaced by a local list, and then the caller's reference receives none of
        /// the items.
        /// </summary>
        public PtResult ReadSchedule(string jobNumber, List<PtScheduleItem> schedule)
        {
            if (schedule == null)
                schedule = new List<PtScheduleItem>();

            schedule.Add(new PtScheduleItem(null, null, 1, "A1"));
            schedule.Add(new PtScheduleItem(null, null, 1, "A4"));
            schedule.Add(new PtScheduleItem(null, null, 2, "A2"));
            schedule.Add(new PtScheduleItem(null, null, 1, "J1"));
            schedule.Add(new PtScheduleItem(null, null, 2, "J1"));
            schedule.Add(new PtScheduleItem(null, null, 1, "F2"));
            schedule.Add(new PtScheduleItem(null, null, 2, "A3"));
            return new PtResult(true);
        }

        public PtResult ReadJobProducts(PtJob job, List<PtJobProduct> products)
        {
            return new PtResult(true);
        }

        /// <summary>
        /// Appends the same four user names on every call without clearing the list, so two calls
        /// give eight entries. A null list throws NullReferenceException.
        /// </summary>
        public PtResult ReadUsers(List<PtUser> users)
        {
            users.Add(new PtUser("testuser1"));
            users.Add(new PtUser("testuser2"));
            users.Add(new PtUser("testuser3"));
            users.Add(new PtUser("testuser4"));

            return new PtResult(true);
        }

        /// <summary>
        /// Like most reads here, this one reports success and leaves its list untouched, so callers
        /// see an empty result rather than an error.
        /// </summary>
        public PtResult ReadJobs(List<PtJob> jobs)
        {
            return new PtResult(true);
        }

        public PtResult ReadJobData(PtJob job, List<PtUser> users, List<PtMarkItem> markItems, List<PtDrawingItem> drawingItems)
        {
            return new PtResult(true);
        }

        public PtResult Disconnect()
        {
            return new PtResult(true);
        }

        /// <summary>
        /// The append flag has no effect and nothing is stored, so a later ReadBOMData still leaves
        /// its list unchanged.
        /// </summary>
        public PtResult WriteBOMData(PtJob job, List<PtBOMItem> bom, bool append)
        {
            return new PtResult(true);
        }

        public PtResult DeleteBOMData(PtJob job, List<PtBOMItem> itemsToDelete)
        {
            return new PtResult(true);
        }

        public PtResult ReadBOMData(PtJob job, string parentName, List<PtBOMItem> bom)
        {
            return new PtResult(true);
        }

        public PtResult ReadPours(PtJob job, List<PtPour> pours)
        {
            return new PtResult(true);
        }

        /// <summary>
        /// Overload keyed by day; like the job overload, it leaves pours and beds as passed.
        /// </summary>
        public PtResult ReadPours(DateTime day, List<PtPour> pours, List<PtBed> beds)
        {
            return new PtResult(true);
        }

        public PtResult ReadFabricators(List<PtFabricator> fabs)
        {
            return new PtResult(true);
        }

        public PtResult ReadBeds(List<PtBed> beds)
        {
            return new PtResult(true);
        }

        /// <summary>
        /// includeDeleted changes nothing here.
        /// </summary>
        public PtResult ReadMarks(PtJob job, List<PtMark> marks, bool includeDeleted = false)
        {
            return new PtResult(true);
        }

        /// <summary>
        /// Nothing is stored, so a later ReadDrawingRevisions does not return this revision.
        /// </summary>
        public PtResult WriteDrawingRevision(int drawingId, string sheetNum, string revisionNum, int revisionSeqNum, string description)
        {
            return new PtResult(true);
        }

        public PtResult ReadDrawingRevisions(PtJob job, List<PtDrawingRevision> drawingRevisions)
        {
            return new PtResult(true);
        }

        /// <summary>
        /// Overwrites Number and PieceDrawingPath on the job passed in, so the caller's object
        /// changes as a side effect. All three drawings point at that same job and carry sheet
        /// number 42, so code that looks up job plus sheet finds three matches.
        /// </summary>
        public PtResult ReadDrawings(PtJob job, List<PtDrawing> drawings)
        {
            var dwg1 = new PtDrawing();
            var dwg2 = new PtDrawing();
            var dwg3 = new PtDrawing();

            job.Number = "2001";
            job.PieceDrawingPath = @"\\fileserver.example\fs\Installations\Projects\P110-22-003 - Sample Project\Shop Backup\x-testdrg";

            dwg1.Job = job;
            dwg1.SheetNum = "42";

            dwg2.Job = job;
            dwg2.SheetNum = "42";

            dwg3.Job = job;
            dwg3.SheetNum = "42";

            drawings.Add(dwg1);
            drawings.Add(dwg2);
            drawings.Add(dwg3);

            return new PtResult(true);
        }

        public PtResult WriteDrawing(PtDrawing drawing)
        {
            throw new NotImplementedException();
        }

        public PtResult ReadStaticDataValues(List<PtStaticDataValue> staticDataValues)
        {
            return new PtResult(true);
        }

        public PtResult ReadStaticDataTypes(List<PtStaticDataType> staticDataTypes)
        {
            return new PtResult(true);
        }
        public PtResult ReadMarks(string markNumber, List<PtMark> marks)
        {
            return new PtResult(true);
        }

        public PtResult ReadEngineeringConfirmations(List<PtEngineeringConfirmation> ecs, PtJob job)
        {
            throw new NotImplementedException();
        }

        public PtResult ExportMarks(List<PtMark> marks)
        {
            throw new NotImplementedException();
        }

        public PtResult ExportMark(PtMark mark)
        {
            throw new NotImplementedException();
        }

        public PtResult WriteFile(FileInfo file, string ptUserName, long jobId, long markId)
        {
            throw new NotImplementedException();
        }

        PtResult ICyteRelService.ReadInventoryMaster(long v, string v1, ref List<PTGetInventoryMasterDto> gimdto)
        {
            throw new NotImplementedException();
        }

        public PtResult WriteCreateInventoryMaster(PTCreateOrEditInventoryMasterDto item)
        {
            throw new NotImplementedException();
        }

        public PtResult ReadDocumentObjects(long? id, long? objectId, long? administrationId, bool? isDeleted, List<long> objectTypes, List<long> fileObjectTypes,
                                            List<long> jobIds, List<long> productIds, out List<PTDocumentObjectDto> foundObjects)
        {
            throw new NotImplementedException();
        }

        public PtResult DeleteDocumentObject(long objectId)
        {
            throw new NotImplementedException();
        }
    }
}
