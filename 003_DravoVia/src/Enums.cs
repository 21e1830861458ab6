using System;
using System.ComponentModel;
using System.Reflection;

namespace DravoVia
{
    /// <summary>
    /// How a piece of the library stands against the piece in the document
    /// </summary>
    public enum eSyncState
    {
        NotSynced,
        OutOfDate,
        Synced
    }

    /// <summary>
    /// Custom data a brace keeps (the key is its Text()); the face keys are those BracingManager finds a brace's face by
    /// </summary>
    public enum eBraceProperty
    {
        [Description("FaceCenter_1")]
        CENTER,
        [Description("FaceNormal_1")]
        NORMAL,
        [Description("OffsetX")]
        OFFSET_X,
        [Description("OffsetY")]
        OFFSET_Y,
        [Description("HeightMin")]
        HEIGHT_MIN,
        [Description("HeightMax")]
        HEIGHT_MAX
    }

    /// <summary>
    /// Faces of a wall a brace is measured from (custom data keys of the brace, BraceTool)
    /// </summary>
    public enum eWallFaceEnum
    {
        POSITIVE_X_EXTERNAL,
        POSITIVE_X_INTERNAL,
        POSITIVE_X_TOP,
        NEGATIVE_X_INTERNAL,
        NEGATIVE_Z_EXTERNAL
    }

    /// <summary>
    /// Faces of a brace (custom data keys of the brace, BraceTool)
    /// </summary>
    public enum eBraceFaceEnum
    {
        NONE
    }

    /// <summary>
    /// The state of a tool's context button (its command's CustomData holds the name)
    /// </summary>
    public enum eContextButtonTypes
    {
        Initial,
        Active
    }

    /// <summary>
    /// The axles under a trailer (the shipping calculator adds weight for a tridem)
    /// </summary>
    public enum eAxleTypes
    {
        TANDEM,
        TRIDEM
    }

    /// <summary>
    /// Properties of a document whose change a tool follows (the name is the property's)
    /// </summary>
    public enum eDocProp
    {
        SelectedEntity
    }

    /// <summary>
    /// What a change of pieces asks of the view
    /// </summary>
    public enum eDocState
    {
        Show
    }

    /// <summary>
    /// IFC object types of an assembly's entities (DocTranslator.GetObjectType)
    /// </summary>
    public static class eObjectType
    {
        public const string Assembly = "Assembly";
        public const string MasterMark = "MasterMark";
        public const string TopLevelAssembly = "TopLevelAssembly";
    }

    /// <summary>
    /// Names and descriptions of the CyteRel drawing property values a drawing is filed under
    /// </summary>
    public static class eDrawingProperties
    {
        public const string TypeName = "TypeName";
        public const string TypeDescription = "TypeDescription";
        public const string TypeWName = "TypeWName";
        public const string TypeWDescription = "TypeWDescription";
    }

    /// <summary>
    /// Unit kinds handed to UnitConverter
    /// </summary>
    public static class eUnitTypes
    {
        public const string UT_LENGTH = "UT_LENGTH";
        public const string UT_METRICLENGTH = "UT_METRICLENGTH";
    }

    public static class EnumTextExtensions
    {
        /// <summary>
        /// The text an enum value stands for: its Description, else its name
        /// </summary>
        public static string Text(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute description = field?.GetCustomAttribute<DescriptionAttribute>();
            return description != null ? description.Description : value.ToString();
        }

        public static string ToStr(this Enum value)
        {
            return value.ToString();
        }
    }
}
