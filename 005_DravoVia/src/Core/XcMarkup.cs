using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DravoVia.Geometry;
using System.Xml.Serialization;
using DravoVia.IFC;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;

namespace DravoVia.Core
{
    /// <summary>
    /// A markup object.
    /// </summary>
    public class XcMarkup : INotifyPropertyChanged
    {
        /// <summary>
        /// See <see cref="XcMarkup"/>.
        /// </summary>
        public bool ErectionDimToolRunning { get => _erectionDimToolRunning; set => _erectionDimToolRunning = value; }

        /// <summary>
        /// See <see cref="XcMarkup"/>.
        /// </summary>
        public bool ErectionWallLayoutToolRunning { get => _erectionWallLayoutToolRunning; set => _erectionWallLayoutToolRunning = value; }

        /// <summary>
        /// See <see cref="XcMarkup"/>.
        /// </summary>
        public bool ErectionEmbedPlanToolRunning { get => _erectionEmbedPlanToolRunning; set => _erectionEmbedPlanToolRunning = value; }
        /// <summary>
        /// Children (branches to this tree).
        /// </summary>
        public ObservableCollection<XcMarkup> Children => children;
        /// <summary>
        /// Markup root name.
        /// </summary>
        public string Name { get => name; set { name = value; FirePropertyChanged(nameof(Name)); FirePropertyChanged("TreeContextName"); } }
        /// <summary>
        /// Note display in the summary.
        /// </summary>
        public string Note { get => note; set { note = value; FirePropertyChanged(nameof(Note)); } }
        /// <summary>
        /// Status of the markup.
        /// </summary>
        public string Status { get => status; set { status = value; FirePropertyChanged(nameof(Status)); } }
        /// <summary>
        /// Author of the head-of-markup.
        /// </summary>
        public string Author { get => author; set { author = value; FirePropertyChanged(nameof(Author)); } }
        /// <summary>
        /// Date the markup was originally made.
        /// </summary>
        public string Date { get => date; set { date = value; FirePropertyChanged(nameof(Date)); } }
        /// <summary>
        /// Link that the markup was made.
        /// </summary>
        [JsonProperty]
        public string Link { get => link; set { link = value; FirePropertyChanged(nameof(Link)); } }
        /// <summary>
        /// Type of the markup.
        /// </summary>
        public string Type { get => type; set { type = value; FirePropertyChanged(nameof(Type)); } }
        /// <summary>
        /// Color string for the type.
        /// </summary>
        public string TypeColor { get => typeColor; set { typeColor = value; FirePropertyChanged(nameof(TypeColor)); } }
        /// <summary>
        /// Accountability1.
        /// </summary>
        public string Accountability1 { get => accountability1; set { accountability1 = value; FirePropertyChanged(nameof(Accountability1)); } }
        /// <summary>
        /// Accountability2.
        /// </summary>
        public string Accountability2 { get => accountability2; set { accountability2 = value; FirePropertyChanged(nameof(Accountability2)); } }
        /// <summary>
        /// Accountability3.
        /// </summary>
        public string Accountability3 { get => accountability3; set { accountability3 = value; FirePropertyChanged(nameof(Accountability3)); } }
        /// <summary>
        /// See <see cref="XcColor"/>.
        /// </summary>
        public XcColor DrawColor { get => _drawColor; set { _drawColor = value; foreach (var shape in shapes) shape.DrawColor = value; FirePropertyChanged(nameof(DrawColor)); } }
        /// <summary>
        /// Markup shape index.
        /// </summary>
        public int SelectedShapeIndex { get => _selectedShapeIndex; set { _selectedShapeIndex = value; FirePropertyChanged(nameof(SelectedShapeIndex)); } }
        /// <summary>
        /// Markup shape choices.
        /// </summary>
        public string[] MarkupShapes => Enum.GetNames(typeof(eShape3dType));
        /// <summary>
        /// See <see cref="XcShapeBase"/>.
        /// </summary>
        [JsonIgnore] public List<XcShapeBase> Shapes { get => shapes; set { shapes = value; FirePropertyChanged(nameof(Shapes)); } }
        /// <summary>
        /// For moving the camera around.
        /// </summary>
        public XcMatrix CameraTransform { get => _cameraTransform; set { _cameraTransform = value; } }
        /// <summary>
        /// Zoom of the camera.
        /// </summary>
        public float CameraZoom { get => _cameraZoom; set { _cameraZoom = value; } }
        /// <summary>
        /// Image source for the UI.
        /// </summary>
        public string ImgSource { get => imgSource; set => imgSource = value; }
        /// <summary>
        /// For linking names and objects.
        /// </summary>
        public List<Guid> LinkedEntityGuids => linkedEntityGuids;
        /// <summary>
        /// Used by the UI.
        /// </summary>
        [XmlIgnore]
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    FirePropertyChanged(nameof(IsSelected));
                }
            }
        }
        /// <summary>
        /// If expanded or not.
        /// </summary>
        [XmlIgnore]
        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                if (isExpanded != value)
                {
                    isExpanded = value;
                    FirePropertyChanged(nameof(IsExpanded));
                }
            }
        }
        /// <summary>
        /// If the markup is complete or not.
        /// </summary>
        public bool Complete
        {
            get => complete; set
            {
                if (complete != value)
                {
                    complete = value;
                    FirePropertyChanged(nameof(Complete));
                }
            }
        }
        /// <summary>
        /// If the markup is checked by the drafter or not.
        /// </summary>
        public bool DrafterCheck
        {
            get => drafterCheck; set
            {
                if (drafterCheck != value)
                {
                    drafterCheck = value;
                    FirePropertyChanged(nameof(DrafterCheck));
                }
            }
        }
        /// <summary>
        /// If the markup is checked by the engineer or not.
        /// </summary>
        public bool EngineerCheck
        {
            get => engineerCheck; set
            {
                if (engineerCheck != value)
                {
                    engineerCheck = value;
                    FirePropertyChanged(nameof(EngineerCheck));
                }
            }
        }
        
        /// <summary>
        /// If the note is critical or not.
        /// </summary>
        public bool IsNoteCritical { get => isCritical; set => isCritical = value; }

        public event PropertyChangedEventHandler? PropertyChanged;

        public void FirePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Get a flat list of all selected markup descendants.
        /// </summary>
        public void GetSelectedChildren(List<XcMarkup> selList)
        {
            foreach (XcMarkup markup in Children)
            {
                if (markup.IsSelected)
                {
                    selList.Add(markup);
                }
                markup.GetSelectedChildren(selList);
            }
        }

        #region Fields
        private bool _erectionDimToolRunning;
        private bool _erectionWallLayoutToolRunning;
        private bool _erectionEmbedPlanToolRunning;
        private bool isSelected;
        private bool isExpanded;
        private bool complete;
        private bool drafterCheck;
        private bool engineerCheck;
        private bool isCritical;
        private ObservableCollection<XcMarkup> children = new ObservableCollection<XcMarkup>();
        private string name = "New Markup";
        private string note = "";
        private string status = "";
        private string author = "";
        private string date = "";
        private string link = "";
        private string type = "";
        private string typeColor = XcColor.CommaJoinValues(XcColor.LimeGreen);
        private string accountability1 = "";
        private string accountability2 = "";
        private string accountability3 = "";
        private int _selectedShapeIndex = 0;
        private List<XcShapeBase> shapes = new List<XcShapeBase>();
        private XcColor _drawColor = XcColor.Red;
        private XcMatrix _cameraTransform = XcMatrix.Identity;
        private float _cameraZoom = 1;
        private string imgSource = "Resources/" + "IFCAnimatedCommentChat0000.png";

        private List<Guid> linkedEntityGuids = new List<Guid>();
        #endregion

        public XcMarkup()
        {
            children.CollectionChanged += ChildrenCollectionChanged;
        }

        private void ChildrenCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            FirePropertyChanged(nameof(Children));
        }
    }
}
