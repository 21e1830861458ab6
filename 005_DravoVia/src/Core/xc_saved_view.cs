/*
 * Snapshots a document's viewing state so it can be restored later. The full constructor copies
 * the camera settings, the shading mode and the active tree's style, then walks the active tree's
 * entities (spaces excepted) and the reference documents into three keyed dictionaries. The other
 * properties (section cube, tool state, crane ids, title-block text, broken-view flag) are plain
 * storage that callers fill, as is ShowToggleDictionary. Each instance gets a fresh Guid unless
 * one is assigned.
 */
namespace DravoVia.Core
{
    using System.Collections.Generic;
    using global::DravoVia.Geometry;

    public class
    XcSavedView
    {
        /// <summary>
        /// The key is the entity ID as text, or its Guid text when the ID is -1; the value packs
        /// bit 1 = visible and bit 2 = transparent.
        /// </summary>
        private readonly Dictionary<string, byte>               _entityVisibilityDictionary = new Dictionary<string, byte>();

        /// <summary>
        /// Holds transforms only for entities whose ImgSource is objects.png, keyed by entity Guid.
        /// </summary>
        private readonly Dictionary<System.Guid, XcMatrix>              _objTransformDictionary = new Dictionary<System.Guid, XcMatrix>();

        /// <summary>
        /// Keyed by reference document file path; the tuple holds its transform and its visibility.
        /// </summary>
        private readonly Dictionary<string, System.Tuple<XcMatrix, bool>>       _refDocTransformDictionary = new Dictionary<string, System.Tuple<XcMatrix, bool>>();

        private XcMatrix                                _cameraProjection;

        private XcMatrix                                _cameraMatrix;

        private float                                   _cameraZoom;

        private bool                                    _cameraPerspectiveEnabled;

        private XcExtents                               _sectionCubeExtents;

        /// <summary>
        /// Shaded is only the default for the parameterless constructor; the other constructor
        /// overwrites it.
        /// </summary>
        private eShadingMode                            _shadingMode = eShadingMode.Shaded;

        private eTreeStyle                              _treeStyle;

        /// <summary>
        /// A new Guid per instance; the setter lets a stored id replace it.
        /// </summary>
        private System.Guid                             _guid = System.Guid.NewGuid();

        private string                                  _toolState;

        private readonly List<string>                           _craneGuids = new List<string>();

        private string                                  _name = "";

        private bool                                    _viewBroken;

        private string                                  _brokenMessage;

        /// <summary>
        /// A public field that neither constructor touches; it starts empty.
        /// </summary>
        public Dictionary<string, bool>                 ShowToggleDictionary = new Dictionary<string, bool>();

        /// <summary>
        /// Starts at identity, unlike SectionCubeExtents, which neither constructor assigns.
        /// </summary>
        private XcMatrix                        _sectionCubeTransform = XcMatrix.Identity;

        private string                                  _drawnBy;

        private string                                  _checkBy;

        private string                                  _sheetNum;

        private string                                  _city;

        private string                                  _state;

        /// <summary>
        /// doc and doc.ActiveTree are dereferenced, so neither may be null.
        /// </summary>
        public
        XcSavedView(XcDoc doc, XcMatrix cameraMatrix, XcMatrix cameraProjection, bool cameraPerspectiveEnabled, float cameraZoom, eShadingMode shadingMode)
        {
            CameraPerspectiveEnabled	= cameraPerspectiveEnabled;

            CameraZoom                      = cameraZoom;

            CameraMatrix                    = cameraMatrix;

            CameraProjection                = cameraProjection;

            ShadingMode                     = shadingMode;

            TreeStyle                       = doc.ActiveTree.Style;

            // Passing true includes entities hidden in the tree, so their state is saved as well;
            // the flattened list is depth-first, parents before children.
            foreach (XcEntity ent in doc.ActiveTree.GetFlatTreeItems(true))
            {
                // Don't process spaces - there's no easy way to store/retrieve their transformations in the tree
                if (ent.ImgSource == @"spaces.png")
                    continue;

                // Object entities still fall through to the visibility step below, so they end up
                // in both dictionaries.
                if (ent.ImgSource == @"objects.png")
                {
                    // special case to bind the unique object guid to its required transform
                    ObjTransformDictionary.Add(ent.Guid, ent.Transform);
                }

                // visibility and transparency are combined into one byte
                byte    isVisible = 0;

                // For example, a visible, transparent entity gives 1 | 2 = 3, a hidden but
                // transparent one gives 2, and a hidden, opaque one stays 0.
                if (ent.IsVisible)
                    isVisible |= 1;
                if (ent.IsTransparent)
                    isVisible |= 2;

                // Dictionary.Add throws ArgumentException if two entities yield the same key, such
                // as two with the same ID, and that aborts the constructor.
                EntityVisibilityDictionary.Add(ent.ID == -1 ? ent.Guid.ToString() : ent.ID.ToString(), isVisible);
            }

            foreach (XcRefDoc refdoc in doc.RefDocs)
            {
                // Add throws if two reference documents share a file path; the visibility is
                // stored with the transform in the tuple.
                RefDocTransformDictionary.Add(refdoc.Filepath, new System.Tuple<XcMatrix, bool>(refdoc.Transform, refdoc.Visibility));
            }
        }

        /// <summary>
        /// Leaves all three dictionaries empty, the camera values at their defaults and the shading
        /// at Shaded.
        /// </summary>
        public
        XcSavedView()
        {
        }

        /// <summary>
        /// Only a getter: the dictionary object is fixed, but callers can add or remove entries in
        /// it.
        /// </summary>
        public Dictionary<string, byte>
        EntityVisibilityDictionary
        {
            get { return _entityVisibilityDictionary; }
        }

        public Dictionary<System.Guid, XcMatrix>
        ObjTransformDictionary
        {
            get { return _objTransformDictionary; }
        }

        public Dictionary<string, System.Tuple<XcMatrix, bool>>
        RefDocTransformDictionary
        {
            get { return _refDocTransformDictionary; }
        }

        public XcMatrix
        CameraMatrix
        {
            get { return _cameraMatrix; }

            set { _cameraMatrix = value; }
        }

        public XcMatrix
        CameraProjection
        {
            get { return _cameraProjection; }

            set { _cameraProjection = value; }
        }

        public float
        CameraZoom
        {
            get { return _cameraZoom; }

            set { _cameraZoom = value; }
        }

        public bool
        CameraPerspectiveEnabled
        {
            get { return _cameraPerspectiveEnabled; }

            set { _cameraPerspectiveEnabled = value; }
        }

        public XcExtents
        SectionCubeExtents
        {
            get { return _sectionCubeExtents; }

            set { _sectionCubeExtents = value; }
        }

        public eShadingMode
        ShadingMode
        {
            get { return _shadingMode; }

            set { _shadingMode = value; }
        }

        public eTreeStyle
        TreeStyle
        {
            get { return _treeStyle; }

            set { _treeStyle = value; }
        }

        public System.Guid
        Guid
        {
            get { return _guid; }

            set { _guid = value; }
        }

        public string
        ToolState
        {
            get { return _toolState; }

            set { _toolState = value; }
        }

        /// <summary>
        /// Getter only: the list object is fixed and callers fill it, since neither constructor
        /// adds entries.
        /// </summary>
        public List<string>
        CraneGuids
        {
            get { return _craneGuids; }
        }

        public string
        Name
        {
            get { return _name; }

            set { _name = value; }
        }

        /// <summary>
        /// Set by callers; nothing in this class reads it or BrokenMessage.
        /// </summary>
        public bool
        ViewBroken
        {
            get { return _viewBroken; }

            set { _viewBroken = value; }
        }

        public string
        BrokenMessage
        {
            get { return _brokenMessage; }

            set { _brokenMessage = value; }
        }

        public XcMatrix
        SectionCubeTransform
        {
            get { return _sectionCubeTransform; }

            set { _sectionCubeTransform = value; }
        }

        public string
        DrawnBy
        {
            get { return _drawnBy; }

            set { _drawnBy = value; }
        }

        public string
        CheckBy
        {
            get { return _checkBy; }

            set { _checkBy = value; }
        }

        public string
        SheetNum
        {
            get { return _sheetNum; }

            set { _sheetNum = value; }
        }

        public string
        City
        {
            get { return _city; }

            set { _city = value; }
        }

        public string
        State
        {
            get { return _state; }

            set { _state = value; }
        }
    }
}
