/*
 * Gathers one engineering-confirmation record. It holds job, product, piece-list, mark and pour
 * identifiers as Guids, descriptive text such as job number, location and bed position, and an
 * attached PTEngineeringConfirmationDto. Every property maps one-to-one to a field with no checks.
 * PourDate alone has an internal setter, so code outside this assembly can read it but not assign
 * it.
 */
namespace DravoVia.Database
{
    /// <summary>
    /// Engineering Confirmation from the Plant Track database
    /// </summary>
    public class PtEngineeringConfirmation
    {
        private Guid _jobProductGUID;
        private Guid _productGUID;
        /// <summary>
        /// Exposed as ManufacturingPieceListGUID; the field and property names differ, so check
        /// both when renaming.
        /// </summary>
        private Guid _MfgPieceListGUID;
        private Guid _MarkGUID;
        private Guid _PourGUID;
        /// <summary>
        /// Stays DateTime.MinValue unless code inside this assembly assigns it.
        /// </summary>
        private DateTime _PourDate;
        private string _Name;
        private string _Description;
        private string _JobNumber;
        private string _JobName;
        private string _ProductCode;
        private string _Location;
        private string _MarkNumber;
        private string _BedPosition;
        /// <summary>
        /// PourNo is a string kept apart from PourGUID and PourDate; nothing checks that the three
        /// describe the same pour.
        /// </summary>
        private string _PourNo;
        /// <summary>
        /// Held by reference and null until set.
        /// </summary>
        private PTEngineeringConfirmationDto _ptCloudEngineeringConfirmationDto;

        public Guid JobProductGUID { get => _jobProductGUID; set => _jobProductGUID = value; }
        public Guid ProductGUID { get => _productGUID; set => _productGUID = value; }
        public Guid ManufacturingPieceListGUID { get => _MfgPieceListGUID; set => _MfgPieceListGUID = value; }
        public Guid MarkGUID { get => _MarkGUID; set => _MarkGUID = value; }
        public Guid PourGUID { get => _PourGUID; set => _PourGUID = value; }
        public DateTime PourDate { get => _PourDate; internal set => _PourDate = value; }
        public string Name { get => _Name; set => _Name = value; }
        public string Description { get => _Description; set => _Description = value; }
        public string JobNumber { get => _JobNumber; set => _JobNumber = value; }
        public string JobName { get => _JobName; set => _JobName = value; }
        public string ProductCode { get => _ProductCode; set => _ProductCode = value; }
        public string Location { get => _Location; set => _Location = value; }
        public string MarkNumber { get => _MarkNumber; set => _MarkNumber = value; }
        public string BedPosition { get => _BedPosition; set => _BedPosition = value; }
        public string PourNo { get => _PourNo; set => _PourNo = value; }
        public PTEngineeringConfirmationDto PtCloudEngineeringConfirmationDto { get => _ptCloudEngineeringConfirmationDto; set => _ptCloudEngineeringConfirmationDto = value; }
    }
}
