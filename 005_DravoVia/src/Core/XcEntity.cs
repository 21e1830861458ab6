using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.Core
{
    /// <summary>
    /// An item of a document's tree: an IFC object of the model (<see cref="IfcObj"/>) or an item of the program's own
    /// (a step, a folder, a note, a dimension ...), with its geometry, its children and the data the document saves.
    /// </summary>
    public class XcEntity : INotifyPropertyChanged
    {
        /// <summary>
        /// Separates the values that one custom data string holds.
        /// </summary>
        public const string CustomDataStringDelimiter = ";";

        /// <summary>
        /// Data format of a tree item that is dragged (the tree drags the item itself, which WPF keeps under its type's full name).
        /// </summary>
        public static readonly string TreeItemFormat = typeof(XcEntity).FullName;

        /// <summary>
        /// Custom data key that names what an item was imported from, and its value for surface info.
        /// </summary>
        public const string IMPORT_KEY = "ImportKey";
        public const string IMPORT_SURFINFO = "SurfaceInfo";

        // custom data keys of the view that a tree item keeps (SetView)
        private const string VIEW_ZOOM = "ViewZoom";
        private const string VIEW_IS3D = "ViewIs3d";
        private const string VIEW_MATRIX = "ViewMatrix";
        private const string VIEW_ROTATE = "ViewRotateAmount";

        /// <summary>
        /// Fires when a value is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private readonly XcDoc _doc;
        private readonly IfcObject _ifcObj;
        private XcGeometry _geometry;
        private XcMatrix _transform = XcMatrix.Identity;
        private XcEntity _parent;
        private readonly ObservableCollection<XcEntity> _children = new ObservableCollection<XcEntity>();
        private Guid _guid = Guid.NewGuid();
        private string _treeName;
        private string _imgSource;
        private string _badgeSource;
        private string _markNumber;
        private string _note;
        private string _link;
        private string _dimensionType;
        private string _objPath;
        private string _objType;
        private List<PropertyItem> _properties;
        private bool _isStep;
        private bool _isVisible = true;
        private bool _isVisibleInTree = true;
        private bool _isTransparent;
        private bool _isSelected;
        private bool _isMultiSelected;
        private bool _isHighlighted;
        private bool _isAccented;
        private bool _isExpanded;
        private bool _isChecked;
        private bool _isNoteCritical;
        private bool _isTreeNameReadOnly;
        private bool _isFirstStepItemSelected;
        private bool _isDimensionEnabled;

        /// <summary>
        /// An item of the program's own (no IFC object).
        /// </summary>
        public XcEntity(XcDoc doc)
        {
            _doc = doc;
            if (doc != null)
            {
                PropertyChanged += doc.EntityPropertyChanged;
            }
        }

        /// <summary>
        /// The item of an IFC object of the document's model.
        /// </summary>
        public XcEntity(XcDoc doc, IfcObject ifcObj) : this(doc)
        {
            _ifcObj = ifcObj;
        }

        #region IFC data

        /// <summary>
        /// The IFC object this item stands for (null for the program's own items).
        /// </summary>
        public IfcObject IfcObj => _ifcObj;

        /// <summary>
        /// The IFC instance id (the key of the model's geometry), -1 without an IFC object.
        /// </summary>
        public int ID => _ifcObj != null ? _ifcObj.id : -1;

        /// <summary>
        /// The IFC global id.
        /// </summary>
        public string IfcGuid => _ifcObj?.GlobalId?.Value;

        /// <summary>
        /// The piece's id kept in the surface data: its IFC global id.
        /// </summary>
        public string GetPieceGuid() => IfcGuid;

        /// <summary>
        /// The IFC class name.
        /// </summary>
        public string IfcClass => _ifcObj != null ? _ifcObj.GetType().Name : string.Empty;

        /// <summary>
        /// The IFC name.
        /// </summary>
        public string Name => _ifcObj?.Name?.Value;

        /// <summary>
        /// The IFC description (the configuration of a piece).
        /// </summary>
        public string Description => _ifcObj?.Description?.Value;

        /// <summary>
        /// The object type, as the application that wrote the model names it.
        /// </summary>
        public string ObjectType => DocTranslator.GetObjectType(this);

        /// <summary>
        /// The name of the IFC object this object's IFC object belongs to.
        /// </summary>
        public string IfcParentName => GetIfcAncestor(1)?.Name?.Value;

        /// <summary>
        /// The name of the IFC parent of this object's IFC parent.
        /// </summary>
        public string IfcGrandParentName => GetIfcAncestor(2)?.Name?.Value;

        /// <summary>
        /// The properties of the IFC object (read once).
        /// </summary>
        public List<PropertyItem> Properties
        {
            get
            {
                if (_properties == null)
                {
                    _properties = XcUtils.GetIfcProperties(_ifcObj).ToList();
                }
                return _properties;
            }
        }

        /// <summary>
        /// The application that wrote the document's model.
        /// </summary>
        public eDocApplication DocApplication => _doc != null ? _doc.GetApplcationType() : eDocApplication.Unknown;

        /// <summary>
        /// The object type of an item of a Tekla model (auto activities match it), null for other models.
        /// </summary>
        public string TeklaClass => DocApplication == eDocApplication.Tekla && !string.IsNullOrEmpty(ObjectType) ? ObjectType : null;

        /// <summary>
        /// The kind of entity, from the object type.
        /// </summary>
        public eStWpcEEntityType EntityType => DocTranslator.GetEntityType(this, _doc);

        /// <summary>
        /// The code of the piece.
        /// </summary>
        public string GetCode()
        {
            return DocTranslator.GetEntityCode(this);
        }

        /// <summary>
        /// The description of the piece.
        /// </summary>
        public string StWDescription => DocTranslator.GetEntityDescription(this);

        /// <summary>
        /// The mark number: the one given to the item, else the one the model holds.
        /// </summary>
        public string MarkNumber
        {
            get => _markNumber ?? DocTranslator.GetEntityMark(this);
            set
            {
                if (_markNumber != value)
                {
                    _markNumber = value;
                    FirePropertyChanged(nameof(MarkNumber));
                }
            }
        }

        /// <summary>
        /// Sorts the properties by property set and name.
        /// </summary>
        public void SortProperties()
        {
            _properties = Properties.OrderBy(p => p.PropertySetName).ThenBy(p => p.Name).ToList();
            FirePropertyChanged(nameof(Properties));
        }

        private IfcObject GetIfcAncestor(int generations)
        {
            IfcObject obj = _ifcObj;
            for (int i = 0; i < generations && obj != null; i++)
            {
                obj = IfcUtils.GetIfcParent(obj);
            }
            return obj;
        }

        #endregion

        #region tree

        /// <summary>
        /// The parent item.
        /// </summary>
        public XcEntity Parent
        {
            get => _parent;
            set
            {
                if (_parent != value)
                {
                    _parent = value;
                    FirePropertyChanged(nameof(Parent));
                }
            }
        }

        /// <summary>
        /// The child items.
        /// </summary>
        public ObservableCollection<XcEntity> Children => _children;

        /// <summary>
        /// Moves the child from its parent's children to this item's children.
        /// </summary>
        public void AddMoveChild(XcEntity child)
        {
            if (child == null)
            {
                return;
            }

            child.Parent?.Children.Remove(child);
            _children.Add(child);
            child.Parent = this;
        }

        /// <summary>
        /// All the items below this one.
        /// </summary>
        public List<XcEntity> GetAllChildren()
        {
            List<XcEntity> all = new List<XcEntity>();
            foreach (XcEntity child in _children)
            {
                all.Add(child);
                all.AddRange(child.GetAllChildren());
            }
            return all;
        }

        /// <summary>
        /// The children grouped by code and description.
        /// </summary>
        public List<XcEntityGroup> GetChildGroups()
        {
            List<XcEntityGroup> groups = new List<XcEntityGroup>();
            foreach (var group in _children.GroupBy(c => (c.GetCode() ?? string.Empty) + "&;" + (c.StWDescription ?? string.Empty)))
            {
                XcEntityGroup entityGroup = new XcEntityGroup();
                entityGroup.Entities.AddRange(group);
                entityGroup.Update();
                groups.Add(entityGroup);
            }
            return groups;
        }

        /// <summary>
        /// The text of the item in the tree (the IFC object's tree name until one is given).
        /// </summary>
        public string TreeName
        {
            get
            {
                if (_treeName == null && _ifcObj != null)
                {
                    _treeName = XcUtils.GetTreeName(_ifcObj);
                }
                return _treeName;
            }
            set
            {
                if (_treeName != value)
                {
                    _treeName = value;
                    FirePropertyChanged(nameof(TreeName));
                }
            }
        }

        /// <summary>
        /// The image of the item in the tree.
        /// </summary>
        public string ImgSource
        {
            get
            {
                if (_imgSource == null && _ifcObj != null)
                {
                    _imgSource = DocTranslator.GetImageFromConversionRule(this, _doc) ?? "ent.solid.png";
                }
                return _imgSource;
            }
            set
            {
                if (_imgSource != value)
                {
                    _imgSource = value;
                    FirePropertyChanged(nameof(ImgSource));
                }
            }
        }

        /// <summary>
        /// The badge drawn over the image.
        /// </summary>
        public string BadgeSource
        {
            get => _badgeSource;
            set
            {
                if (_badgeSource != value)
                {
                    _badgeSource = value;
                    FirePropertyChanged(nameof(BadgeSource));
                }
            }
        }

        public bool IsTreeNameReadOnly
        {
            get => _isTreeNameReadOnly;
            set { if (_isTreeNameReadOnly != value) { _isTreeNameReadOnly = value; FirePropertyChanged(nameof(IsTreeNameReadOnly)); } }
        }

        public bool IsVisibleInTree
        {
            get => _isVisibleInTree;
            set { if (_isVisibleInTree != value) { _isVisibleInTree = value; FirePropertyChanged(nameof(IsVisibleInTree)); } }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set { if (_isExpanded != value) { _isExpanded = value; FirePropertyChanged(nameof(IsExpanded)); } }
        }

        /// <summary>
        /// Whether the item is a step of the steps tree.
        /// </summary>
        public bool IsStep
        {
            get => _isStep;
            set { if (_isStep != value) { _isStep = value; FirePropertyChanged(nameof(IsStep)); } }
        }

        #endregion

        #region geometry and display

        /// <summary>
        /// The geometry drawn for the item.
        /// </summary>
        public XcGeometry Geometry
        {
            get => _geometry;
            set
            {
                if (_geometry != value)
                {
                    _geometry = value;
                    FirePropertyChanged(nameof(Geometry));
                }
            }
        }

        /// <summary>
        /// The item's own transform.
        /// </summary>
        public XcMatrix Transform
        {
            get => _transform;
            set
            {
                if (_transform != value)
                {
                    _transform = value;
                    FirePropertyChanged(nameof(Transform));
                }
            }
        }

        /// <summary>
        /// Where the item is: its model's origin, else the center of its geometry, else its transform's origin.
        /// </summary>
        public XcVector3 Origin
        {
            get
            {
                if (_geometry is XcModel model)
                {
                    return model.GetOrigin();
                }
                XcExtents extents = _geometry?.GetExtents(true);
                if (extents != null)
                {
                    return extents.GetCenterPoint();
                }
                return XcVector3.TransformPosition(XcVector3.Zero, _transform);
            }
        }

        /// <summary>
        /// Whether the item is shown; the document shows or hides the children with it.
        /// </summary>
        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                if (_isVisible != value)
                {
                    _isVisible = value;
                    if (_geometry != null)
                    {
                        _geometry.IsVisible = value;
                    }
                    FirePropertyChanged(nameof(IsVisible));
                    FirePropertyChanged("IsActive");
                }
            }
        }

        public bool IsTransparent
        {
            get => _isTransparent;
            set
            {
                if (_isTransparent != value)
                {
                    _isTransparent = value;
                    if (_geometry != null)
                    {
                        _geometry.IsTransparent = value;
                    }
                    FirePropertyChanged(nameof(IsTransparent));
                }
            }
        }

        public bool IsHighlighted
        {
            get => _isHighlighted;
            set
            {
                if (_isHighlighted != value)
                {
                    _isHighlighted = value;
                    if (_geometry != null)
                    {
                        _geometry.IsHighlighted = value;
                    }
                    FirePropertyChanged(nameof(IsHighlighted));
                }
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (_isSelected != value) { _isSelected = value; FirePropertyChanged(nameof(IsSelected)); } }
        }

        public bool IsMultiSelected
        {
            get => _isMultiSelected;
            set { if (_isMultiSelected != value) { _isMultiSelected = value; FirePropertyChanged(nameof(IsMultiSelected)); } }
        }

        public bool IsAccented
        {
            get => _isAccented;
            set { if (_isAccented != value) { _isAccented = value; FirePropertyChanged(nameof(IsAccented)); } }
        }

        /// <summary>
        /// The points of the item's own object (dimensioning).
        /// </summary>
        public List<XcVector3> ObjPoints { get; } = new List<XcVector3>();

        /// <summary>
        /// The points dimensioned for the item.
        /// </summary>
        public List<XcVector3> DimensionSet { get; } = new List<XcVector3>();

        /// <summary>
        /// Whether the item is an extruded polygon (the tree image FencingTool looks for).
        /// </summary>
        public bool IsExtruded => ImgSource == "ExtrudedPoly" || ImgSource == "ExtrudedPolygon";

        /// <summary>
        /// Whether the item is a component read from an object file (the tree image TreeManager gives it).
        /// </summary>
        public bool IsComponent => ImgSource == "/XceleRAYtorResources;component/Images/Component_Images.png";

        /// <summary>
        /// The program's own object the item stands for (a crane of the crane tree).
        /// </summary>
        public object XceleRAYtorObject { get; set; }

        public bool IsDimensionEnabled
        {
            get => _isDimensionEnabled;
            set { if (_isDimensionEnabled != value) { _isDimensionEnabled = value; FirePropertyChanged(nameof(IsDimensionEnabled)); } }
        }

        public string DimensionType
        {
            get => _dimensionType;
            set { if (_dimensionType != value) { _dimensionType = value; FirePropertyChanged(nameof(DimensionType)); } }
        }

        /// <summary>
        /// Keeps a camera view with the item (in its custom data).
        /// </summary>
        public void SetView(float zoom, bool is3d, XcMatrix cameraMatrix, float rotateAmount)
        {
            CustomData[VIEW_ZOOM] = zoom.ToString(System.Globalization.CultureInfo.InvariantCulture);
            CustomData[VIEW_IS3D] = is3d.ToString();
            CustomData[VIEW_MATRIX] = cameraMatrix.Hash;
            CustomData[VIEW_ROTATE] = rotateAmount.ToString(System.Globalization.CultureInfo.InvariantCulture);
            FirePropertyChanged(nameof(CustomData));
        }

        /// <summary>
        /// Drops the camera view the item keeps.
        /// </summary>
        public void ClearView()
        {
            CustomData.Remove(VIEW_ZOOM);
            CustomData.Remove(VIEW_IS3D);
            CustomData.Remove(VIEW_MATRIX);
            CustomData.Remove(VIEW_ROTATE);
            FirePropertyChanged(nameof(CustomData));
        }

        /// <summary>
        /// Whether the item keeps a camera view.
        /// </summary>
        public bool HasViewData()
        {
            return CustomData.ContainsKey(VIEW_MATRIX);
        }

        #endregion

        #region saved data

        /// <summary>
        /// The item's id in the data file.
        /// </summary>
        public Guid Guid
        {
            get => _guid;
            set { if (_guid != value) { _guid = value; FirePropertyChanged(nameof(Guid)); } }
        }

        /// <summary>
        /// Named values the program keeps with the item.
        /// </summary>
        public Dictionary<string, string> CustomData { get; } = new Dictionary<string, string>();

        public string Note
        {
            get => _note;
            set { if (_note != value) { _note = value; FirePropertyChanged(nameof(Note)); } }
        }

        public bool HasNote => !string.IsNullOrEmpty(Note);

        /// <summary>Whether an entity below this one is accented.</summary>
        public bool HasAccentedEntities => Children.Any(c => c.IsAccented || c.HasAccentedEntities);

        /// <summary>The name of the laser layer made for this entity (LaserBuilder.CreateLaserLayer).</summary>
        public string LaserLayer { get; set; }

        public bool IsNoteCritical
        {
            get => _isNoteCritical;
            set { if (_isNoteCritical != value) { _isNoteCritical = value; FirePropertyChanged(nameof(IsNoteCritical)); } }
        }

        /// <summary>
        /// A link (file or resource key) of the item.
        /// </summary>
        public string Link
        {
            get => _link;
            set { if (_link != value) { _link = value; FirePropertyChanged(nameof(Link)); } }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set { if (_isChecked != value) { _isChecked = value; FirePropertyChanged(nameof(IsChecked)); } }
        }

        public bool IsFirstStepItemSelected
        {
            get => _isFirstStepItemSelected;
            set { if (_isFirstStepItemSelected != value) { _isFirstStepItemSelected = value; FirePropertyChanged(nameof(IsFirstStepItemSelected)); } }
        }

        /// <summary>
        /// The path and type of the object file of an item of the program's own.
        /// </summary>
        public string ObjPath
        {
            get => _objPath;
            set { if (_objPath != value) { _objPath = value; FirePropertyChanged(nameof(ObjPath)); } }
        }

        public string ObjType
        {
            get => _objType;
            set { if (_objType != value) { _objType = value; FirePropertyChanged(nameof(ObjType)); } }
        }

        /// <summary>
        /// The items this item links to, their guids as read, and (steps) their indices.
        /// </summary>
        public List<XcEntity> LinkedEntities { get; } = new List<XcEntity>();
        public List<Guid> LinkedEntityGuids { get; } = new List<Guid>();
        public List<int> LinkedStepIndices { get; } = new List<int>();

        #endregion

        /// <summary>
        /// A copy of the item (same IFC object, a new guid) without its geometry and children.
        /// </summary>
        public XcEntity Clone(XcDoc doc)
        {
            XcEntity clone = new XcEntity(doc, _ifcObj);
            clone._transform = _transform;
            clone._treeName = _treeName;
            clone._imgSource = _imgSource;
            clone._badgeSource = _badgeSource;
            clone._markNumber = _markNumber;
            clone._note = _note;
            clone._link = _link;
            clone._dimensionType = _dimensionType;
            clone._objPath = _objPath;
            clone._objType = _objType;
            clone._isStep = _isStep;
            clone._isVisible = _isVisible;
            clone._isVisibleInTree = _isVisibleInTree;
            clone._isTransparent = _isTransparent;
            clone._isChecked = _isChecked;
            clone._isNoteCritical = _isNoteCritical;
            clone._isTreeNameReadOnly = _isTreeNameReadOnly;
            clone._isFirstStepItemSelected = _isFirstStepItemSelected;
            clone._isDimensionEnabled = _isDimensionEnabled;
            foreach (var pair in CustomData)
            {
                clone.CustomData[pair.Key] = pair.Value;
            }
            clone.ObjPoints.AddRange(ObjPoints);
            clone.DimensionSet.AddRange(DimensionSet);
            clone.LinkedEntities.AddRange(LinkedEntities);
            clone.LinkedEntityGuids.AddRange(LinkedEntityGuids);
            clone.LinkedStepIndices.AddRange(LinkedStepIndices);
            return clone;
        }

        public override string ToString()
        {
            return TreeName ?? base.ToString();
        }

        public void FirePropertyChanged(string prop)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }
    }
}
