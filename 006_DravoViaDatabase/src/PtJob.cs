/*
 * Holds a job's Guid, numeric Id, number, display name, description, piece-drawing path and a
 * coordination flag as plain get/set values; PtDrawing refers to an instance through its Job
 * property.
 */
namespace DravoVia.Database
{
    /// <summary>
    /// Job from the Plant Track database
    /// </summary>
    public class PtJob
    {
        private Guid _guid;
        private long _id;
        private string _number;
        private string _displayName;
        /// <summary>
        /// A raw string; nothing here checks that the path exists or is well formed.
        /// </summary>
        private string _pieceDrawingPath;
        private bool _coordinationReq;
        private string _description;

        public Guid Guid { get => _guid; set => _guid = value; }
        public long Id { get => _id; set => _id = value; }
        public string Number { get => _number; set => _number = value; }
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string PieceDrawingPath { get => _pieceDrawingPath; set => _pieceDrawingPath = value; }
        public bool CoordinationReq { get => _coordinationReq; set => _coordinationReq = value; }
        public string Description { get => _description; set => _description = value; }
    }
}
