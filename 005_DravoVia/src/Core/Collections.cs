/*
 * Defines tolerance-based equality comparers for double and float, plus plain data holders and
 * change-notifying view models for erection dimension settings, surface and property data,
 * property translation and a QC tree. The notifying classes store the new value and then raise
 * PropertyChanged with the property's name, so a bound view rereads it; only QCEntity skips values
 * that are unchanged. PieceSurfaceData gathers SurfaceItem entries and piece GUIDs. QCEntity nodes
 * form a tree through Parent and Children, which are set separately.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DravoVia.Geometry;

namespace DravoVia.Core
{
    /// <summary>
    /// Treats two doubles as equal when their difference is below XcConstants.TOLERANCE, so it can
    /// be passed wherever an IEqualityComparer&lt;double&gt; is expected.
    /// </summary>
    public class DoubleComparison : EqualityComparer<double>
    {
        public override bool Equals(double x, double y)
        {
            return Math.Abs(x - y) < XcConstants.TOLERANCE;
        }

        /// <summary>
        /// Hashes the value truncated toward zero at four decimal places: 1.23456 becomes 12345.6
        /// and then 12345, and -1.23456 becomes -12345, so values that share those first four
        /// decimals land in the same bucket.
        /// </summary>
        public override int GetHashCode(double obj)
        {
            return Math.Truncate(obj * 10000).GetHashCode();
        }
    }
    /// <summary>
    /// Bindable settings for one plate in erection dimensioning; each setter stores the value and
    /// always raises PropertyChanged, even when the value is the same.
    /// </summary>
    public class ErectionDimensionPlate : INotifyPropertyChanged
    {
        private string _plateCode;
        public string PlateCode
        {
            get { return _plateCode; }
            set { _plateCode = value; FirePropertyChanged("PlateCode"); }
        }

        private eErectionDimensionDimType _dimType;

        public eErectionDimensionDimType DimType
        {
            get { return _dimType; }
            set { _dimType = value; FirePropertyChanged("DimType"); }
        }

        /// <summary>
        /// Held as a StringWrapper, so replacing the whole wrapper raises Description here, while
        /// editing the wrapper's Name raises the change on the wrapper instead.
        /// </summary>
        private StringWrapper _description;

        public StringWrapper Description
        {
            get { return _description; }
            set { _description = value; FirePropertyChanged("Description"); }
        }

        /// <summary>
        /// Starts as "IFC" until set.
        /// </summary>
        private string _type = "IFC";

        public string Type
        {
            get { return _type; }
            set { _type = value; FirePropertyChanged("Type"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; the name passed must match the
        /// property for bindings to refresh.
        /// </summary>
        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }



    /// <summary>
    /// Bindable per-product switches for which dimension kinds appear; ShowOveralls and ShowCustom
    /// start true, the other switches start false and Name starts empty.
    /// </summary>
    public class ErectionDimensionProduct : INotifyPropertyChanged
    {
        private string _name = "";
        public string Name
        {
            get { return _name; }
            set { _name = value; FirePropertyChanged("Name"); }
        }

        private bool _showOveralls = true;
        public bool ShowOveralls
        {
            get { return _showOveralls; }
            set { _showOveralls = value; FirePropertyChanged("ShowOveralls"); }
        }

        private bool _showBlockouts;
        public bool ShowBlockouts
        {
            get { return _showBlockouts; }
            set { _showBlockouts = value; FirePropertyChanged("ShowBlockouts"); }
        }

        private bool _showReveals;
        public bool ShowReveals
        {
            get { return _showReveals; }
            set { _showReveals = value; FirePropertyChanged("ShowReveals"); }
        }

        private bool _showElevations;
        public bool ShowElevations
        {
            get { return _showElevations; }
            set { _showElevations = value; FirePropertyChanged("ShowElevations"); }
        }

        private bool _showJoints;
        public bool ShowJoints
        {
            get { return _showJoints; }
            set { _showJoints = value; FirePropertyChanged("ShowJoints"); }
        }

        private bool _showPlateElevations;
        public bool ShowPlateElevations
        {
            get { return _showPlateElevations; }
            set { _showPlateElevations = value; FirePropertyChanged("ShowPlateElevations"); }
        }

        private bool _showGrids;

        public bool ShowGrids
        {
            get { return _showGrids; }
            set { _showGrids = value; FirePropertyChanged("ShowGrids"); }
        }


        private bool _showConnections;

        public bool ShowConnections
        {
            get { return _showConnections; }
            set { _showConnections = value; FirePropertyChanged("ShowConnections"); }
        }

        private bool _showShims;
        public bool ShowShims
        {
            get { return _showShims; }
            set { _showShims = value; FirePropertyChanged("ShowShims"); }
        }

        private bool _showCustom = true;
        public bool ShowCustom
        {
            get { return _showCustom; }
            set { _showCustom = value; FirePropertyChanged("ShowCustom"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }

    /// <summary>
    /// Float counterpart of DoubleComparison with the same tolerance test and four-decimal
    /// truncated hash, using MathF so the hash is computed in single precision.
    /// </summary>
    public class FloatComparison : EqualityComparer<float>
    {
        public override bool Equals(float x, float y)
        {
            return Math.Abs(x - y) < XcConstants.TOLERANCE;
        }

        public override int GetHashCode(float obj)
        {
            return MathF.Truncate(obj * 10000).GetHashCode();
        }
    }

    /// <summary>
    /// Plain surface data for one piece mark, with no change notification.
    /// </summary>
    public class PieceSurfaceData
    {
        private string _mark;
        public string Mark
        {
            get { return _mark; }
            set { _mark = value; }
        }
        private string _code;
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _objType;
        public string ObjectType
        {
            get { return _objType; }
            set { _objType = value; }
        }




        /// <summary>
        /// Computed on each read from SurfaceItems, so it always matches the list's current count
        /// and cannot be set.
        /// </summary>
        public int SurfaceInfos
        {
            get { return SurfaceItems.Count; }
        }
        public List<SurfaceItem> SurfaceItems = new List<SurfaceItem>();
        /// <summary>
        /// A HashSet, so adding the same piece GUID twice keeps one entry.
        /// </summary>
        public HashSet<string> PieceGuids = new HashSet<string>();
        /// <summary>
        /// Stored on its own and not computed from SurfaceItems, so Faces and SurfaceInfos can
        /// differ.
        /// </summary>
        private int _faces;
        public int Faces
        {
            get { return _faces; }
            set { _faces = value; }
        }
    }


    public class SurfaceItem
    {
        private string _type;
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _finish;
        public string Finish
        {
            get { return _finish; }
            set { _finish = value; }
        }
        private string _drawColor;
        public string DrawColor
        {
            get { return _drawColor; }
            set { _drawColor = value; }
        }
        private XcVector3 _centerModelSpace;

        public XcVector3 CenterModelSpace
        {
            get { return _centerModelSpace; }
            set { _centerModelSpace = value; }
        }
        private float _area;

        public float Area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// Fills DrawColor with the text form of XcColor.Gray, so an item whose colour is never set
        /// still has a value to draw with.
        /// </summary>
        public SurfaceItem()
        {
            DrawColor = XcColor.Gray.ToString();
        }
    }

    public class PropertyItem
    {
        private string _propertySetName;
        public string PropertySetName
        {
            get { return _propertySetName; }
            set { _propertySetName = value; }
        }
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Formats all three fields on one line, for example "PropertySetName: Pset Name: Width
        /// Value: 10".
        /// </summary>
        public override string ToString()
        {
            return $"PropertySetName: {_propertySetName} Name: {_name} Value: {_value}";
        }

        /// <summary>
        /// Returns a new item holding the same three strings; because strings are immutable, later
        /// changes to either item do not affect the other.
        /// </summary>
        public PropertyItem Clone()
        {
            return new PropertyItem()
            {
                _propertySetName = this._propertySetName,
                _name = this._name,
                _value = this._value
            };
        }
    }

    /// <summary>
    /// Describes where a property's value comes from; TranslatedFrom, MetadataSet and
    /// MetadataProperty notify bindings, while PropertyType does not.
    /// </summary>
    public class PropertyTranslator : INotifyPropertyChanged
    {
        private ePropertyType _propertyType;
        public ePropertyType PropertyType
        {
            get { return _propertyType; }
            set { _propertyType = value; }
        }

        /// <summary>
        /// Begins as the name of the Metadata option, so TranslatedFrom matches one of the
        /// TranslationOptions entries from the start.
        /// </summary>
        private string _translatedFrom = ePropertyTranslationOption.Metadata.ToString();

        /// <summary>
        /// Returns every ePropertyTranslationOption name, ordered by underlying value, as the
        /// plain-string choices for TranslatedFrom.
        /// </summary>
        public string[] TranslationOptions
        {
            get { return Enum.GetNames(typeof(ePropertyTranslationOption)); }
        }

        public string TranslatedFrom
        {
            get { return _translatedFrom; }
            set { _translatedFrom = value; SendPropChanged("TranslatedFrom"); }
        }

        private string _metadataSet;
        public string MetadataSet
        {
            get { return _metadataSet; }
            set { _metadataSet = value; SendPropChanged("MetadataSet"); }
        }

        private string _metadataProperty;
        public string MetadataProperty
        {
            get { return _metadataProperty; }
            set { _metadataProperty = value; SendPropChanged("MetadataProperty"); }
        }



        public event PropertyChangedEventHandler PropertyChanged;

        private void SendPropChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }

    /// <summary>
    /// Tree node for QC checks, holding a parent link, observable children, completion flags, a
    /// note, an image source and the selection and expansion state a tree view binds to.
    /// </summary>
    public class QCEntity : INotifyPropertyChanged
    {
        public QCEntity(string treeName)
        {
            TreeName = treeName;
        }

        /// <summary>
        /// Setting Parent neither adds this node to the new parent's Children nor removes it from
        /// the old one, so the caller must keep both links in step.
        /// </summary>
        private QCEntity _parent;
        public QCEntity Parent
        {
            get { return _parent; }
            set
            {
                // The static object.Equals handles null on either side, so clearing an already
                // null parent raises nothing.
                if (Equals(value, _parent)) return;
                _parent = value;
                FirePropertyChanged();
            }
        }

        /// <summary>
        /// Adding or removing children notifies through the collection itself; replacing the whole
        /// collection through the setter raises no PropertyChanged.
        /// </summary>
        private ObservableCollection<QCEntity> _children = new ObservableCollection<QCEntity>();
        public ObservableCollection<QCEntity> Children
        {
            get { return _children; }
            set { _children = value; }
        }

        private string _treeName;
        public string TreeName
        {
            get { return _treeName; }
            set
            {
                // Returning early on an equal value keeps an unchanged assignment from raising
                // PropertyChanged; each setter below does the same.
                if (value == _treeName) return;
                _treeName = value;
                FirePropertyChanged();
            }
        }

        private bool _bottomCheckComplete;
        public bool BottomCheckComplete
        {
            get { return _bottomCheckComplete; }
            set
            {
                if (value == _bottomCheckComplete) return;
                _bottomCheckComplete = value;
                FirePropertyChanged();
            }
        }

        private bool _prepourComplete;
        public bool PrepourComplete
        {
            get { return _prepourComplete; }
            set
            {
                if (value == _prepourComplete) return;
                _prepourComplete = value;
                FirePropertyChanged();
            }
        }

        private string _note;
        public string Note
        {
            get { return _note; }
            set
            {
                if (value == _note) return;
                _note = value;
                FirePropertyChanged();
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value == _isSelected) return;
                _isSelected = value;
                FirePropertyChanged();
            }
        }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value == _isExpanded) return;
                _isExpanded = value;
                FirePropertyChanged();
            }
        }

        private string _imgSource;
        public string ImgSource
        {
            get { return _imgSource; }
            set
            {
                if (value == _imgSource) return;
                _imgSource = value;
                FirePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter can call this with
        /// no argument.
        /// </summary>
        protected virtual void FirePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
