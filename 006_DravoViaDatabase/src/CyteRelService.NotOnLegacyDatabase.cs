using System.Collections.Generic;
using System.IO;

namespace DravoVia.Database
{
    // The ICyteRelService members that only the cloud backend serves: the legacy database has no tables for document
    // objects, the inventory master, static data types or the writes below, so these report a failed PtResult.
    public partial class CyteRelService
    {
        private const string STR_NOT_CONNECTED_TO_DB = "Not connected to a CyteRel database.";
        private const string STR_JOB_NUMBER_DNE_COLON = "The job number does not exist: ";
        private const string STR_EXCEPTION_COLON = "Exception: ";

        private static PtResult NotOnLegacyDatabase(string operation)
        {
            return new PtResult(false, operation + " is not available on a legacy CyteRel database.", IFieldDefaults.IError);
        }

        public PtResult DeleteBOMData(PtJob job, List<PtBOMItem> itemsToDelete)
        {
            return NotOnLegacyDatabase(nameof(DeleteBOMData));
        }

        public PtResult WriteDrawingRevision(int drawingId, string sheetNum, string revisionNum, int revisionSeqNum, string description)
        {
            return NotOnLegacyDatabase(nameof(WriteDrawingRevision));
        }

        public PtResult WriteDrawing(PtDrawing drawing)
        {
            return NotOnLegacyDatabase(nameof(WriteDrawing));
        }

        public PtResult ReadStaticDataTypes(List<PtStaticDataType> staticDataTypes)
        {
            return NotOnLegacyDatabase(nameof(ReadStaticDataTypes));
        }

        public PtResult ExportMarks(List<PtMark> marks)
        {
            PtResult errorList = new PtResult(true);
            errorList.Message = "";
            foreach (var mark in marks)
            {
                var result = ExportMark(mark);
                if (!result.Success)
                {
                    errorList.Success = false;
                    if (result.Message.Length > 0)
                    {
                        errorList.Message = errorList.Message + result.Message + System.Environment.NewLine;
                    }
                }
            }

            return errorList;
        }

        public PtResult ExportMark(PtMark mark)
        {
            return NotOnLegacyDatabase(nameof(ExportMark));
        }

        public PtResult WriteFile(FileInfo file, string ptUserName, long jobId, long markId)
        {
            return NotOnLegacyDatabase(nameof(WriteFile));
        }

        public PtResult ReadInventoryMaster(long id, string name, ref List<PTGetInventoryMasterDto> items)
        {
            return NotOnLegacyDatabase(nameof(ReadInventoryMaster));
        }

        public PtResult WriteCreateInventoryMaster(PTCreateOrEditInventoryMasterDto item)
        {
            return NotOnLegacyDatabase(nameof(WriteCreateInventoryMaster));
        }

        public PtResult ReadDocumentObjects(long? id, long? objectId, long? administrationId, bool? isDeleted, List<long> objectTypes, List<long> fileObjectTypes, List<long> jobIds, List<long> productIds, out List<PTDocumentObjectDto> foundObjects)
        {
            foundObjects = new List<PTDocumentObjectDto>();
            return NotOnLegacyDatabase(nameof(ReadDocumentObjects));
        }

        public PtResult DeleteDocumentObject(long objectId)
        {
            return NotOnLegacyDatabase(nameof(DeleteDocumentObject));
        }
    }
}
