/*
 * Represents one piece record as mutable properties that mix Guid references, text, doubles, one
 * int and one flag, with no validation or computed values. The class holds no references to other
 * objects; links such as the design mark, piece mark, job library and parent entity are bare
 * Guids, so any lookup by them is up to callers. Numeric fields start at zero, the flag at false,
 * strings empty and Guids from a fixed literal.
 */
using System;

namespace DravoVia.Database
{   /// <summary>
    /// Represents a piece
    /// </summary>
    public class SWPiece
    {
        /// <summary>
        /// PCGX, PCGY and PCGZ are three independent doubles; the class does not group them into a
        /// point, so updating one leaves the others unchanged.
        /// </summary>
        public double PCGX
        {
            get => _PCGX;
            set => _PCGX = value;
        }
        private double _PCGX;

        public double PCGY
        {
            get => _PCGY;
            set => _PCGY = value;
        }
        private double _PCGY;
   
        public double PCGZ
        {
            get => _PCGZ;
            set => _PCGZ = value;
        }
        private double _PCGZ;

        public string PControlNumber
        {
            get => _PControlNumber;
            set => _PControlNumber = value;
        }
        private string _PControlNumber = string.Empty;

        public Guid PDesignMark
        {
            get => _PDesignMark;
            set => _PDesignMark = value;
        }
        /// <summary>
        /// Each Guid field here is initialized by parsing the same hard-coded literal rather than
        /// the shared default string that SWJobDesignMark uses, so changing that shared constant
        /// does not affect pieces.
        /// </summary>
        private Guid _PDesignMark = new("00000000-0000-0000-0000-000000000000");

        public string PDisplayMark
        {
            get => _PDisplayMark;
            set => _PDisplayMark = value;
        }
        private string _PDisplayMark = string.Empty;

        public Guid PEntityType
        {
            get => _PEntityType;
            set => _PEntityType = value;
        }
        private Guid _PEntityType = new("00000000-0000-0000-0000-000000000000");

        public Guid PFloorLevel
        {
            get => _PFloorLevel;
            set => _PFloorLevel = value;
        }
        private Guid _PFloorLevel = new("00000000-0000-0000-0000-000000000000");

        public Guid PGuid
        {
            get => _PGuid;
            set => _PGuid = value;
        }
        private Guid _PGuid = new("00000000-0000-0000-0000-000000000000");

        public bool PIsMaster
        {
            get => _PIsMaster;
            set => _PIsMaster = value;
        }
        private bool _PIsMaster = false;

        /// <summary>
        /// PIX, PIY and PIZ form a second independent triple of doubles that defaults to zero like
        /// the first.
        /// </summary>
        public double PIX
        {
            get => _PIX;
            set => _PIX = value;
        }
        private double _PIX;

        public double PIY
        {
            get => _PIY;
            set => _PIY = value;
        }
        private double _PIY;

        public double PIZ
        {
            get => _PIZ;
            set => _PIZ = value;
        }
        private double _PIZ;
        
        public Guid PJobLibrary
        {
            get => _PJobLibrary; 
            set => _PJobLibrary = value;
        }
        private Guid _PJobLibrary = new("00000000-0000-0000-0000-000000000000");

        public Guid PJobLibraryMold
        {
            get => _PJobLibraryMold; 
            set => _PJobLibraryMold = value;
        }
        private Guid _PJobLibraryMold = new("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// Length, thickness, width, volume and weight are plain doubles with no unit or range
        /// checks, so zero can mean either unset or a real zero, and negative values are accepted.
        /// </summary>
        public double PLength
        {
            get => _PLength; 
            set => _PLength = value;
        }
        private double _PLength;

        /// <summary>
        /// The parent entity and its type are two separate Guids that the class does not keep
        /// consistent with each other.
        /// </summary>
        public Guid PParentEntity
        {
            get => _PParentEntity; 
            set => _PParentEntity = value;
        }
        private Guid _PParentEntity = new("00000000-0000-0000-0000-000000000000");

        public Guid PParentEntityType
        {
            get => _PParentEntityType; 
            set => _PParentEntityType = value;
        }
        private Guid _PParentEntityType = new("00000000-0000-0000-0000-000000000000");

        public Guid PPieceMark
        {
            get => _PPieceMark; 
            set => _PPieceMark = value;
        }
        private Guid _PPieceMark = new("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// The previous piece mark sits alongside the current one; the class never copies
        /// PPieceMark into it when PPieceMark changes.
        /// </summary>
        public Guid PPreviousPieceMark
        {
            get => _PPreviousPieceMark; 
            set => _PPreviousPieceMark = value;
        }
        private Guid _PPreviousPieceMark = new("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// Unlike the numeric measures, the sequence number is a string, so any sorting or
        /// comparison on it works on text.
        /// </summary>
        public string PSequenceNumber
        {
            get => _PSequenceNumber; 
            set => _PSequenceNumber = value;
        }
        private string _PSequenceNumber = string.Empty;

        public string PSWComponentName
        {
            get => _PSWComponentName; 
            set => _PSWComponentName = value;
        }
        private string _PSWComponentName = string.Empty;

        public string PSWConfigurationName
        {
            get => _PSWConfigurationName; 
            set => _PSWConfigurationName = value;
        }
        private string _PSWConfigurationName = string.Empty;

        /// <summary>
        /// The model timestamp is a plain int with no epoch or unit defined here, so comparing it
        /// is only meaningful against values produced the same way.
        /// </summary>
        public int PSWModelDocTimeStamp
        {
            get => _PSWModelDocTimeStamp; 
            set => _PSWModelDocTimeStamp = value;
        }
        private int _PSWModelDocTimeStamp;

        public double PThickness
        {
            get => _PThickness; 
            set => _PThickness = value;
        }
        private double _PThickness;

        public double PVolume
        {
            get => _PVolume; 
            set => _PVolume = value;
        }
        private double _PVolume;

        public double PWeight
        {
            get => _PWeight; 
            set => _PWeight = value;
        }
        private double _PWeight;

        public double PWidth
        {
            get => _PWidth; 
            set => _PWidth = value;
        }
        private double _PWidth;
    }
}
