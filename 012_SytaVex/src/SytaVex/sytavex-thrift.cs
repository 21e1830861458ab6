#pragma warning disable 1573, 1591
namespace sytavex {
namespace thrift {

public enum ClipSetTypes {
  /**
          Set operation is an intersection of all given masks 
    */
  Intersection = 0,
  /**
          Set operation is an union of all the given masks 
    */
  Union = 1
};

public enum FpgaBoard {
  unknown = 0,
  smartFusion1 = 1,
  smartFusion2 = 2,
  zynq = 3
};

public enum FunctionModuleStates {
  UNITIALIZED = 0,
  IDLE = 1,
  RUNNING = 2,
  STOP_REQUESTED = 3,
  RECOVERABLE_ERROR = 4,
  CRITICAL_ERROR = 5
};

/**
 * Type of the tree change
 */
public enum GeoTreeChangeTypes {
  NO_CHANGE = 0,
  /// <summary>
  /// Each EL_* change code carries the 0x0010 bit, so masking a change value with EL_CHANGED_BIT
  /// tells an element change apart from a tree change.
  /// </summary>
  EL_CHANGED_BIT = 0x0010,
  EL_ATTRIBUTES_CHANGED = 0x0011,
  EL_DATA_CHANGED = 0x0012,
  EL_CREATED = 0x0013,
  EL_REMOVED = 0x0014,
  COLORMAP_CHANGED = 0x0020,
  COORDSYS_CHANGED = 0x0040,
  /// <summary>
  /// Each TREE_* change code carries the 0x0080 bit; for example TREE_CLEARED 0x0084 &amp; 0x0080
  /// is nonzero, while EL_REMOVED 0x0014 &amp; 0x0080 is zero.
  /// </summary>
  TREE_CHANGED_BIT = 0x0080,
  TREE_CREATED = 0x0081,
  TREE_REMOVED = 0x0082,
  TREE_RESTORED = 0x0083,
  TREE_CLEARED = 0x0084
};

/**
 * Geometry tree element types.
 * Each object in the tree has a value which correspends to a file value so that
 * these values must be kept constant and also the values must be changed synchronously to all of our applications.
 */
public enum GeoTreeElemTypes {
  UNSPECIFIED_BASE = 0x0000,
  /// <summary>
  /// The *_TYPE members set this 0x010000 bit above the 16-bit element codes, so they never equal a
  /// concrete element type.
  /// </summary>
  MASK_BIT = 0x010000,
  TYPE_MASK = 0xFF00,
  ALL_TYPE = MASK_BIT | 0xFF00,
  /// <summary>
  /// GROUP_TYPE 0x010100 is EL_GROUP 0x0100 with MASK_BIT added; the other *_TYPE members pair with
  /// their element codes the same way.
  /// </summary>
  GROUP_TYPE = MASK_BIT | 0x0100,
  /**
      A group of elements
  */
  EL_GROUP = 0x0100,
  EL_3D_TYPE = MASK_BIT | 0x0200,
  GROUP_3D = 0x0300,
  PROJECTION_EL_TYPE = MASK_BIT | 0x0400,
  /**
      Line or polyline: a sequence of points 
  */
  POLYLINE = 0x0400,
  /**
      Embedded circle segment or arc
  */
  CIRCLESEGMENT = 0x0401,
  /**
      Box around text and absolute 3D coordinate
  */
  TEXTELEMENT = 0x0402,
  /**
      Embedded oval segment or arc
  */
  OVALSEGMENT = 0x0403,
  CLIP_EL_TYPE = MASK_BIT | 0x0800,
  /**
      Clip plane
  */
  CLIPPLANE = 0x0800,
  CLIP_GROUP = 0x0900,
  /**
      Reference to an associated .trimesh or .step object
  */
  REFOBJECT = 0x1000,
  DRIFT_COMPENSATION = 0x2001,
  COORDINATE_SYSTEM = 0x3000,
  CLIP_RECT = 0x4000
};

public enum MarkerType {
  searchArea = 0,
  horizontalCross = 1,
  diagonalCross = 2,
  square = 3,
  circle = 4,
  // the names 010's SytaVexUtils and 003's ZCalibrationTool use for these markers
  DOT = square,
  CIRCLE = circle,
  RECTICLE = horizontalCross
};

public enum ProjectorType {
  unknown = 0,
  simulator = 1,
  zlp1 = 2,
  zlp2 = 3
};

public enum RcCommandCodes {
  KEY_FOCUS_IN = 0x01,
  KEY_ON_OFF = 0x03,
  /// <summary>
  /// Members without a value take the previous value plus one, so KEY_MODE is 0x04, KEY_PLUS 0x05
  /// and KEY_FOCUS_OUT 0x06; inserting a member here shifts every code after it.
  /// </summary>
  KEY_MODE,
  KEY_PLUS,
  KEY_FOCUS_OUT,
  KEY_MINUS = 0x0a,
  KEY_UP_LEFT = 0x11,
  KEY_UP,
  KEY_UP_RIGHT,
  KEY_LEFT = 0x16,
  KEY_HOME,
  KEY_RIGHT,
  KEY_DOWN_LEFT = 27,
  KEY_DOWN,
  KEY_DOWN_RIGHT,
  KEY_ROTATE_LEFT = 32,
  KEY_ROTATE_RIGHT = 34,
  KEY_SEARCH = 38,
  /// <summary>
  /// KEY_P1_P9 through KEY_2ND run one by one from 0x2e, which puts KEY_ALL at 0x32 and KEY_2ND at
  /// 0x37.
  /// </summary>
  KEY_P1_P9 = 0x2e,
  KEY_P2_P10,
  KEY_P3_P11,
  KEY_P4_P12,
  KEY_ALL,
  KEY_P5_P13,
  KEY_P6_P14,
  KEY_P7_P15,
  KEY_P8_P16,
  KEY_2ND
};

public enum ReferencePlane {
  PLANE_YZ = 0x0001,
  PLANE_XZ = 0x0002
};

public static class interfaceConstants {
  /// <summary>
  /// These values are fixed together with the interface definition and should change only when it
  /// does.
  /// </summary>
  public const string apiVersionHash = "cac150322d";
  public const int apiMajorVersion = 6;
  public const int apiMinorVersion = 0;
  public const int apiPatchVersion = 0;
  /**
          Default tcp port used for ZLcontrol connection 
    */
  public const int defaultPort = 9090;
};

}} // namespace
#pragma warning restore 1573, 1591
