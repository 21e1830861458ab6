/*
 * Declares three integer-valued enumerations nested in the partial SolidWorksService class, each
 * listing named positions in a fixed numeric order, and seven standalone data classes whose
 * properties are plain get/set wrappers over private fields. The classes hold values only and run
 * no validation. The one method with logic is SWEmbed's ToString. SWReferenceEntity's Parent and
 * Children links let instances be joined into a tree. Fields without an initializer hold their
 * type default until a caller assigns them through the setters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace DravoVia.Database
{
    public partial class SolidWorksService : ISolidWorksService
    {
        #region Enumerations

        /// <summary>
        /// Every member has an explicit value, and the values run from 0 to 46 in listed order with
        /// no gaps, so (int)eJobDesignMark.DesignMark is 2. C# accepts two members with the same
        /// number, so a duplicated value would not be caught at compile time. New members therefore
        /// need the next free number, 47, and renumbering an existing one changes what any int cast
        /// of it yields.
        /// </summary>
        public enum eJobDesignMark
        {
            GUID = 0,
            JobGUID = 1,
            DesignMark = 2,
            StrandEndProfile = 3,
            StrandMidProfile = 4,
            DebondStrand = 5,
            InitialCamber = 6,
            FinalCamber = 7,
            Mold = 8,
            ConcreteStrengthGUID = 9,
            TwentyEightDayStrengthGUID = 10,
            StrandTypeGUID = 11,
            StrandDescriptionGUID = 12,
            ConcreteTypeGUID = 13,
            ConcreteMixCodeGUID = 14,
            StrandPullGUID = 15,
            BlockingLocationGUID = 16,
            TIFFinishGUID = 17,
            End1FinishGUID = 18,
            End2FinishGUID = 19,
            AirEntrainmentGUID = 20,
            UserField1 = 21,
            UserField2 = 22,
            UserField3 = 23,
            FromJobDesignMarkGUID = 24,
            UserName = 25,
            WorkstationName = 26,
            LastChanged = 27,
            /// <summary>
            /// The numbering follows listed order, not the grouping of names. UserField4 is 28,
            /// which comes after UserName, WorkstationName and LastChanged at 25 to 27. A range
            /// such as 21 to 23 therefore covers only UserField1 to UserField3.
            /// </summary>
            UserField4 = 28,
            BIFFinishGUID = 29,
            SIFFinishLeftGUID = 30,
            SIFFinishRightGUID = 31,
            ErectionLifterGUID = 32,
            SideLifterGUID = 33,
            StrippingLifterGUID = 34,
            ErectionLifterQTY = 35,
            SideLifterQTY = 36,
            StrippingLifterQTY = 37,
            StrandQTY = 38,
            DesignNote1 = 39,
            DesignNote2 = 40,
            DesignNote3 = 41,
            DesignNote4 = 42,
            DesignNote5 = 43,
            PostTensioningNote1 = 44,
            PostTensioningNote2 = 45,
            PostTensioningNote3 = 46
        }

        /// <summary>
        /// Values run from 0 to 43 without gaps. Some members name Guid keys and others name
        /// numeric quantities such as Weight or CGX, but the enumeration carries only the position,
        /// not the type of the value at it.
        /// </summary>
        public enum ePiece
        {
            GUID = 0,
            EntityTypeGUID = 1,
            ParentEntityGUID = 2,
            ParentEntityTypeGUID = 3,
            JobLibraryGUID = 4,
            SWFileLocation = 5,
            SWConfigurationName = 6,
            SWComponentName = 7,
            RefPieceGUID = 8,
            PieceMarkGUID = 9,
            PreviousPieceMarkGUID = 10,
            DesignMarkGUID = 11,
            JobLibraryMoldGUID = 12,
            Weight = 13,
            Volume = 14,
            Length = 15,
            ConcreteLength = 16,
            Width = 17,
            ConcreteWidth = 18,
            Thickness = 19,
            DeckThickness = 20,
            LedgeHeight = 21,
            /// <summary>
            /// CGX, CGY and CGZ take 22 to 24, and IX, IY and IZ take 25 to 27, so each triple is
            /// contiguous: (int)ePiece.CGX + 2 equals (int)ePiece.CGZ.
            /// </summary>
            CGX = 22,
            CGY = 23,
            CGZ = 24,
            IX = 25,
            IY = 26,
            IZ = 27,
            SequenceNumber = 28,
            StemThickness = 29,
            ControlNumber = 30,
            DisplayMarkNumber = 31,
            SWModelDocTimeStamp = 32,
            IsMaster = 33,
            FloorLevelGUID = 34,
            FromPieceGUID = 35,
            UserName = 36,
            WorkStation = 37,
            LastChanged = 38,
            /// <summary>
            /// Enum.Parse and ToString use the exact member name, so text naming this member must
            /// match LastCreateUdateUserGUID character for character, while the corresponding
            /// SWEmbed property is spelled LastCreateUpdateUserGUID.
            /// </summary>
            LastCreateUdateUserGUID = 39,
            IsCheckedIn = 40,
            LastCheckoutReadWriteUserGUID = 41,
            LastCheckinCheckoutDateTime = 42,
            LastCheckinCheckoutUserGUID = 43
        }

        /// <summary>
        /// Values run from 0 to 50 without gaps, with PieceGUID at 0. UserCField1 (21) to
        /// UserDblField9 (47) form one contiguous block of 27 members: fifteen UserCField, three
        /// UserIField and nine UserDblField.
        /// </summary>
        public enum ePieceDetail
        {
            PieceGUID = 0,
            ManufacturingSequenceNumber = 1,
            Bed = 2,
            Pour = 3,
            BedPosition = 4,
            Status = 5,
            ManufacturingWO = 6,
            PlanDate = 7,
            PourDate = 8,
            LoadDate = 9,
            ShipDate = 10,
            ErectDate = 11,
            Trailer = 12,
            ErectionLoad = 13,
            ErectionZone = 14,
            QCStatus = 15,
            BulkHead = 16,
            Supervisor = 17,
            PreInspector = 18,
            PostInspector = 19,
            FirstPassYield = 20,
            UserCField1 = 21,
            UserCField2 = 22,
            UserCField3 = 23,
            UserCField4 = 24,
            UserCField5 = 25,
            UserCField6 = 26,
            UserCField7 = 27,
            UserCField8 = 28,
            UserCField9 = 29,
            UserCField10 = 30,
            UserCField11 = 31,
            UserCField12 = 32,
            UserCField13 = 33,
            UserCField14 = 34,
            UserCField15 = 35,
            UserIField1 = 36,
            UserIField2 = 37,
            UserIField3 = 38,
            UserDblField1 = 39,
            UserDblField2 = 40,
            UserDblField3 = 41,
            UserDblField4 = 42,
            UserDblField5 = 43,
            UserDblField6 = 44,
            UserDblField7 = 45,
            UserDblField8 = 46,
            UserDblField9 = 47,
            /// <summary>
            /// A member name does not imply the same number across the enumerations. LastChanged is
            /// 27 in eJobDesignMark, 38 in ePiece and 50 here, so positions must always be taken
            /// from the enumeration that matches the record.
            /// </summary>
            UserName = 48,
            WorkStationName = 49,
            LastChanged = 50
        }

        #endregion Enumerations
    }

    /// <summary>
    /// Each property reads and writes one private field with no checks or change notification, so
    /// whatever is assigned, null included, is stored and returned as given.
    /// </summary>
    public class SWEmbed
    {
        private System.Guid _Guid = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        private System.Guid _EntityTypeGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        private System.Guid _ParentEntityGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        private System.Guid _ParentEntityTypeGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        private System.Guid _JobLibraryGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        /// <summary>
        /// The string fields have initializers, so SwFileLocation, SwConfigurationName,
        /// SwComponentName, UserName and WorkStationName are non-null on a freshly constructed
        /// instance.
        /// </summary>
        private string _SwFileLocation = string.Empty;
        private string _SwConfigurationName = string.Empty;
        private string _SwComponentName = string.Empty;
        private System.Guid _JobLibraryErectionItemGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        private string _UserName = string.Empty;
        private string _WorkStationName = string.Empty;
        /// <summary>
        /// _LastChanged is the only field typed object, and it has no initializer. It is null until
        /// set, so readers must test for null and cast to whatever type was stored.
        /// </summary>
        private object _LastChanged;
        /// <summary>
        /// The two DateTime fields have no initializer and hold DateTime.MinValue until assigned,
        /// so a date that was never set cannot be told apart from one set to MinValue.
        /// </summary>
        private System.DateTime _LastCreateUpdateDateTime;
        private System.Guid _LastCreateUpdateUserGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        /// <summary>
        /// _IsCheckedIn has no initializer, so a new instance reads as false until a caller sets
        /// it.
        /// </summary>
        private bool _IsCheckedIn;
        private System.Guid _LastCheckoutReadWriteUserGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        private System.DateTime _LastCheckinCheckoutDateTime;
        private System.Guid _LastCheckinCheckoutUserGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");

        public SWEmbed() { } // default constructor

        public System.Guid Guid { get { return _Guid; } set { _Guid = value; } }
        public System.Guid EntityTypeGUID { get { return _EntityTypeGUID; } set { _EntityTypeGUID = value; } }
        public System.Guid ParentEntityGUID { get { return _ParentEntityGUID; } set { _ParentEntityGUID = value; } }
        public System.Guid ParentEntityTypeGUID { get { return _ParentEntityTypeGUID; } set { _ParentEntityTypeGUID = value; } }
        public System.Guid JobLibraryGUID { get { return _JobLibraryGUID; } set { _JobLibraryGUID = value; } }
        public string SwFileLocation { get { return _SwFileLocation; } set { _SwFileLocation = value; } }
        public string SwConfigurationName { get { return _SwConfigurationName; } set { _SwConfigurationName = value; } }
        public string SwComponentName { get { return _SwComponentName; } set { _SwComponentName = value; } }
        public System.Guid JobLibraryErectionItemGUID { get { return _JobLibraryErectionItemGUID; } set { _JobLibraryErectionItemGUID = value; } }
        public string UserName { get { return _UserName; } set { _UserName = value; } }
        public string WorkStationName { get { return _WorkStationName; } set { _WorkStationName = value; } }
        public object LastChanged { get { return _LastChanged; } set { _LastChanged = value; } }
        public System.DateTime LastCreateUpdateDateTime { get { return _LastCreateUpdateDateTime; } set { _LastCreateUpdateDateTime = value; } }
        public System.Guid LastCreateUpdateUserGUID { get { return _LastCreateUpdateUserGUID; } set { _LastCreateUpdateUserGUID = value; } }
        public bool IsCheckedIn { get { return _IsCheckedIn; } set { _IsCheckedIn = value; } }
        public System.Guid LastCheckoutReadWriteUserGUID { get { return _LastCheckoutReadWriteUserGUID; } set { _LastCheckoutReadWriteUserGUID = value; } }
        public System.DateTime LastCheckinCheckoutDateTime { get { return _LastCheckinCheckoutDateTime; } set { _LastCheckinCheckoutDateTime = value; } }
        public System.Guid LastCheckinCheckoutUserGUID { get { return _LastCheckinCheckoutUserGUID; } set { _LastCheckinCheckoutUserGUID = value; } }
        /// <summary>
        /// Joins the component and configuration names with a colon and a space: component "Beam"
        /// and configuration "Default" give "Beam: Default". String concatenation treats a null
        /// operand as empty, so the result is never null.
        /// </summary>
        public override string ToString() { return SwComponentName + ": " + SwConfigurationName; }
    }

    /// <summary>
    /// Unlike SWEmbed, none of these fields has an initializer, so FileLocation is null and the
    /// three Guid properties hold default(Guid) until they are set.
    /// </summary>
    public class SWJobDocument
    {
        private string _FileLocation;
        private System.Guid _Guid;
        private System.Guid _JobGuid;
        private System.Guid _ReferenceGuid;

        public SWJobDocument() { } // default constructor

        public string FileLocation { get { return _FileLocation; } set { _FileLocation = value; } }
        public System.Guid Guid { get { return _Guid; } set { _Guid = value; } }
        public System.Guid JobGuid { get { return _JobGuid; } set { _JobGuid = value; } }
        public System.Guid ReferenceGuid { get { return _ReferenceGuid; } set { _ReferenceGuid = value; } }
    }

    /// <summary>
    /// Holds eleven independently settable values with no initializers. The string properties start
    /// null, and the two bool properties, IsStandard and NonBOM, start false.
    /// </summary>
    public class SWJobLibraryDetail
    {
        private string _Code;
        private string _Description;
        private string _SWConfiguration;
        private System.Guid _EntityTypeGuid;
        private System.Guid _Guid;
        private bool _IsStandard;
        private System.Guid _JobGuid;
        private System.Guid _LibraryGuid;
        private string _Name;
        private System.Guid _RefJobLibraryGuid;
        private bool _NonBOM;

        public SWJobLibraryDetail() { } // default constructor

        public string Code { get { return _Code; } set { _Code = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }
        public string SWConfiguration { get { return _SWConfiguration; } set { _SWConfiguration = value; } }
        public System.Guid EntityTypeGuid { get { return _EntityTypeGuid; } set { _EntityTypeGuid = value; } }
        public System.Guid Guid { get { return _Guid; } set { _Guid = value; } }
        public bool IsStandard { get { return _IsStandard; } set { _IsStandard = value; } }
        public System.Guid JobGuid { get { return _JobGuid; } set { _JobGuid = value; } }
        public System.Guid LibraryGuid { get { return _LibraryGuid; } set { _LibraryGuid = value; } }
        public string Name { get { return _Name; } set { _Name = value; } }
        public System.Guid RefJobLibraryGuid { get { return _RefJobLibraryGuid; } set { _RefJobLibraryGuid = value; } }
        public bool NonBOM { get { return _NonBOM; } set { _NonBOM = value; } }
    }

    /// <summary>
    /// Carries a subset of the ePieceDetail positions as typed properties prefixed Pd. Positions
    /// UserCField1 to UserDblField9 and the trailing UserName, WorkStationName and LastChanged have
    /// no property here, so values at those positions are not kept by this class.
    /// </summary>
    public class SWPieceDetail
    {
        private System.Guid _PieceGUID = new System.Guid("{00000000-0000-0000-0000-000000000000}");
        private string _PdBed = string.Empty;
        private string _PdBedPostion = string.Empty;
        private string _PdBulkHead = string.Empty;
        /// <summary>
        /// The five date fields (_PdErectDate, _PdLoadDate, _PdPlanDate, _PdPourDate, _PdShipDate)
        /// have no initializer and start at DateTime.MinValue, which cannot be told apart from a
        /// date deliberately set to that value.
        /// </summary>
        private System.DateTime _PdErectDate;
        private string _PdErectionLoad = string.Empty;
        private string _PdErectionZone = string.Empty;
        private bool _PdFirstPassYield;
        private System.DateTime _PdLoadDate;
        private string _PdManufacturingSequenceNumber = string.Empty;
        private string _PdManufacturingWO = string.Empty;
        private System.DateTime _PdPlanDate;
        private string _PdPostInspector = string.Empty;
        /// <summary>
        /// _PdPour is the only int field here, while bed, bed position and manufacturing sequence
        /// values are strings. They therefore order differently: as text "10" sorts before "9", but
        /// as int 9 comes before 10.
        /// </summary>
        private int _PdPour;
        private System.DateTime _PdPourDate;
        private string _PdPreInspector = string.Empty;
        private string _PdQCStatus = string.Empty;
        private System.DateTime _PdShipDate;
        private string _PdStatus = string.Empty;
        private string _PdSupervisor = string.Empty;
        private string _PdTrailer = string.Empty;

        public SWPieceDetail() { } // default constructor

        public System.Guid PieceGUID { get { return _PieceGUID; } set { _PieceGUID = value; } }
        public string PdBed { get { return _PdBed; } set { _PdBed = value; } }
        public string PdBedPostion { get { return _PdBedPostion; } set { _PdBedPostion = value; } }
        public string PdBulkHead { get { return _PdBulkHead; } set { _PdBulkHead = value; } }
        public System.DateTime PdErectDate { get { return _PdErectDate; } set { _PdErectDate = value; } }
        public string PdErectionLoad { get { return _PdErectionLoad; } set { _PdErectionLoad = value; } }
        public string PdErectionZone { get { return _PdErectionZone; } set { _PdErectionZone = value; } }
        /// <summary>
        /// The bool property holds only true or false and starts false, so it cannot record that a
        /// first-pass result is still unknown.
        /// </summary>
        public bool PdFirstPassYield { get { return _PdFirstPassYield; } set { _PdFirstPassYield = value; } }
        public System.DateTime PdLoadDate { get { return _PdLoadDate; } set { _PdLoadDate = value; } }
        public string PdManufacturingSequenceNumber { get { return _PdManufacturingSequenceNumber; } set { _PdManufacturingSequenceNumber = value; } }
        public string PdManufacturingWO { get { return _PdManufacturingWO; } set { _PdManufacturingWO = value; } }
        public System.DateTime PdPlanDate { get { return _PdPlanDate; } set { _PdPlanDate = value; } }
        public string PdPostInspector { get { return _PdPostInspector; } set { _PdPostInspector = value; } }
        public int PdPour { get { return _PdPour; } set { _PdPour = value; } }
        public System.DateTime PdPourDate { get { return _PdPourDate; } set { _PdPourDate = value; } }
        public string PdPreInspector { get { return _PdPreInspector; } set { _PdPreInspector = value; } }
        public string PdQCStatus { get { return _PdQCStatus; } set { _PdQCStatus = value; } }
        public System.DateTime PdShipDate { get { return _PdShipDate; } set { _PdShipDate = value; } }
        public string PdStatus { get { return _PdStatus; } set { _PdStatus = value; } }
        public string PdSupervisor { get { return _PdSupervisor; } set { _PdSupervisor = value; } }
        public string PdTrailer { get { return _PdTrailer; } set { _PdTrailer = value; } }
    }

    /// <summary>
    /// Four settable values with no initializers, so the three strings start null and Guid starts
    /// at default(Guid).
    /// </summary>
    public class SWProductionAssem
    {
        private string _SWConfigurationName;
        private string _SWComponentName;
        private string _SWFileLocation;
        private System.Guid _Guid;

        public SWProductionAssem() { } // default constructor

        public string SWConfigurationName { get { return _SWConfigurationName; } set { _SWConfigurationName = value; } }
        public string SWComponentName { get { return _SWComponentName; } set { _SWComponentName = value; } }
        public string SWFileLocation { get { return _SWFileLocation; } set { _SWFileLocation = value; } }
        public System.Guid Guid { get { return _Guid; } set { _Guid = value; } }
    }

    /// <summary>
    /// The five double fields (CenterLineLength, CutLength, Diameter, SegmentLength, Weight) start
    /// at 0.0 and carry no unit. The class computes none of them from another, so each must be
    /// assigned on its own.
    /// </summary>
    public class SWRebar
    {
        private string _BarSizeCode;
        private double _CenterLineLength;
        private string _Configuration;
        private string _CustomMark;
        private double _CutLength;
        private string _Description;
        private double _Diameter;
        private System.Guid _EntityTypeGuid;
        private System.Guid _JobLibraryGuid;
        private string _RebarMark;
        private string _RebarSignature;
        private double _SegmentLength;
        private System.Guid _ShapeCodeGuid;
        private string _SWBodyName;
        private double _Weight;
        private System.Guid _ParentGuid;
        private string _JobLibraryName;
        private string _Code;

        public SWRebar() { } // default constructor

        public string BarSizeCode { get { return _BarSizeCode; } set { _BarSizeCode = value; } }
        public double CenterLineLength { get { return _CenterLineLength; } set { _CenterLineLength = value; } }
        public string Configuration { get { return _Configuration; } set { _Configuration = value; } }
        public string CustomMark { get { return _CustomMark; } set { _CustomMark = value; } }
        public double CutLength { get { return _CutLength; } set { _CutLength = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }
        public double Diameter { get { return _Diameter; } set { _Diameter = value; } }
        public System.Guid EntityTypeGuid { get { return _EntityTypeGuid; } set { _EntityTypeGuid = value; } }
        public System.Guid JobLibraryGuid { get { return _JobLibraryGuid; } set { _JobLibraryGuid = value; } }
        public string RebarMark { get { return _RebarMark; } set { _RebarMark = value; } }
        public string RebarSignature { get { return _RebarSignature; } set { _RebarSignature = value; } }
        public double SegmentLength { get { return _SegmentLength; } set { _SegmentLength = value; } }
        public System.Guid ShapeCodeGuid { get { return _ShapeCodeGuid; } set { _ShapeCodeGuid = value; } }
        public string SWBodyName { get { return _SWBodyName; } set { _SWBodyName = value; } }
        public double Weight { get { return _Weight; } set { _Weight = value; } }
        /// <summary>
        /// ParentGuid holds only an identifier and there is no object reference alongside it,
        /// unlike SWReferenceEntity, so reaching the parent means looking it up by this Guid.
        /// </summary>
        public System.Guid ParentGuid { get { return _ParentGuid; } set { _ParentGuid = value; } }
        public string JobLibraryName { get { return _JobLibraryName; } set { _JobLibraryName = value; } }
        public string Code { get { return _Code; } set { _Code = value; } }
    }

    /// <summary>
    /// Each node carries its own identifiers plus object links to its Parent and Children. The Guid
    /// link ParentEntityGuid and the object link Parent are stored separately, and nothing in this
    /// class keeps them consistent.
    /// </summary>
    public class SWReferenceEntity
    {
        private System.Guid _guid;
        private System.Guid _entityTypeGuid;
        private System.Guid _parentEntityGuid;
        private System.Guid _parentEntityTypeGuid;
        private System.Guid _RefEntityGuid;
        private string _SWFileLocation;
        private string _SWComponentName;
        private string _SWConfigurationName;

        /// <summary>
        /// The list is created with each instance, so Children is non-null on a new node and
        /// callers can Add to it straight away. Assigning null through the setter removes that
        /// guarantee.
        /// </summary>
        private List<SWReferenceEntity> _children = new List<SWReferenceEntity>();
        /// <summary>
        /// Starts null, so a node whose Parent is null has no object link upward, whatever
        /// ParentEntityGuid holds.
        /// </summary>
        private SWReferenceEntity _Parent;

        public SWReferenceEntity() { } // default constructor

        public System.Guid Guid { get { return _guid; } set { _guid = value; } }
        public System.Guid EntityTypeGuid { get { return _entityTypeGuid; } set { _entityTypeGuid = value; } }
        public System.Guid ParentEntityGuid { get { return _parentEntityGuid; } set { _parentEntityGuid = value; } }
        public System.Guid ParentEntityTypeGuid { get { return _parentEntityTypeGuid; } set { _parentEntityTypeGuid = value; } }
        public System.Guid RefEntityGuid { get { return _RefEntityGuid; } set { _RefEntityGuid = value; } }
        public string SWFileLocation { get { return _SWFileLocation; } set { _SWFileLocation = value; } }
        public string SWComponentName { get { return _SWComponentName; } set { _SWComponentName = value; } }
        public string SWConfigurationName { get { return _SWConfigurationName; } set { _SWConfigurationName = value; } }
        /// <summary>
        /// Setting Parent does not add this node to the parent's Children, and adding to Children
        /// does not set the child's Parent. A two-way tree needs both steps, for example
        /// child.Parent = node followed by node.Children.Add(child).
        /// </summary>
        public SWReferenceEntity Parent { get { return _Parent; } set { _Parent = value; } }
        /// <summary>
        /// The setter replaces the whole list object, so an earlier reference to the old list keeps
        /// the former children and no longer reflects this node.
        /// </summary>
        public List<SWReferenceEntity> Children { get { return _children; } set { _children = value; } }
    }
}
