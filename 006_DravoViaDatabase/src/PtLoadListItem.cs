/*
 * Models one load-list row. Identifiers such as ManufacturingPieceGUID, MiscActivityGUID and
 * PourGUID are stored as strings, not Guid values, so nothing here parses or checks their format.
 * Most strings start as string.Empty, STW_Control starts null, and AssociatedDates starts as an
 * empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Database
{
    /// <summary>
    /// Load list item from the Plant Track database
    /// </summary>
    public class PtLoadListItem
    {
        /// <summary>
        /// PieceNumber is a float, so it can hold fractional values such as 12.5, but whole numbers
        /// above 16,777,216 may not be stored exactly.
        /// </summary>
        private float _pieceNumber;
        private string _zoneNumber = string.Empty;
        private string _manufacturingPieceGUID = string.Empty;
        private long _manufacturingPieceID;
        private string _position = string.Empty;
        private string _MiscActivityGUID = string.Empty;
        private long _MiscActivityId;
        private string _activityName = string.Empty;
        private string? _pourGUID = string.Empty;
        private string? _manHours = string.Empty;
        private string? _STWComponent = string.Empty;
        private string? _STWParentComponent = string.Empty;
        private string? _STW_Control;
        private Dictionary<string, DateTime> _AssociatedDates = new Dictionary<string, DateTime>();

        /// <summary>
        /// Adds no logic beyond the field initializers.
        /// </summary>
        public PtLoadListItem()
        {
        }

        public float PieceNumber { get => _pieceNumber; set => _pieceNumber = value; }
        public string ZoneNumber { get => _zoneNumber; set => _zoneNumber = value; }
        public string ManufacturingPieceGUID { get => _manufacturingPieceGUID; set => _manufacturingPieceGUID = value; }
        public long ManufacturingPieceId { get => _manufacturingPieceID; set => _manufacturingPieceID = value; }
        public string Position { get => _position; set => _position = value; }
        public string MiscActivityGUID { get => _MiscActivityGUID; set => _MiscActivityGUID = value; }
        public long MiscActivityId { get => _MiscActivityId; set => _MiscActivityId = value; }
        public string ActName { get => _activityName; set => _activityName = value; }

        public string? PourGUID
        {
            get { return _pourGUID; }
            set { _pourGUID = value; }
        }

        public string? ManHours
        {
            get { return _manHours; }
            set { _manHours = value; }
        }

        public string? STWComponent
        {
            get { return _STWComponent; }
            set { _STWComponent = value; }
        }

        public string? STWParentComponent
        {
            get { return _STWParentComponent; }
            set { _STWParentComponent = value; }
        }

        public string? STW_Control
        {
            get { return _STW_Control; }
            set { _STW_Control = value; }
        }

        /// <summary>
        /// The property is typed nullable and its setter accepts null, so although it starts empty,
        /// readers should check for null once any caller may have replaced it. Keys use the default
        /// string comparison, which is case-sensitive, so "Ship" and "ship" are two entries.
        /// </summary>
        public Dictionary<string, DateTime>? AssociatedDates { get => _AssociatedDates; set => _AssociatedDates = value; }
    }
}
