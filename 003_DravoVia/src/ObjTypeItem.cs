/*
 * Groups entities, surface faces and nested items of the same kind under one object type label and
 * image source, acting as a node in a bindable tree. Visibility is the only property with
 * behaviour: setting it pushes the value through all three collections, then raises a change
 * notification and asks the main view model to redraw.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using System.Collections.ObjectModel;


namespace DravoVia
{
    public class ObjTypeItem : ViewModelBase
    {
        private readonly ObservableCollection<XcEntity> _entities = new ObservableCollection<XcEntity>();

        private readonly ObservableCollection<XcFace> _surfaceFaces = new ObservableCollection<XcFace>();

        private readonly ObservableCollection<ObjTypeItem> _objTypes = new ObservableCollection<ObjTypeItem>();

        /// <summary>
        /// Starts true; the getter returns this stored flag rather than a value derived from the
        /// children, so it can differ from them if they are changed directly.
        /// </summary>
        private bool _setVisibility = true;

        private string _objectType;

        private string _imgSource;

        /// <summary>
        /// Held only so the visibility setter can trigger a redraw.
        /// </summary>
        private MainWindowViewModel _mainVM;

        public ObjTypeItem(MainWindowViewModel mainVM)
        {
            _mainVM = mainVM;
        }

        public string ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }

        public string ImgSource
        {
            get { return _imgSource; }
            set { _imgSource = value; }
        }

        public ObservableCollection<XcEntity> Entities
        {
            get
            {
                return _entities;
            }
        }

        public ObservableCollection<XcFace> SurfaceFaces
        {
            get
            {
                return _surfaceFaces;
            }
        }

        public ObservableCollection<ObjTypeItem> ObjTypes
        {
            get 
            {
                return _objTypes;
            }
        }

        public bool IsVisible
        {
            get { return _setVisibility; }
            set
            {
                foreach (var entity in Entities)
                {
                    entity.IsVisible = value;
                }
                foreach (var surface in SurfaceFaces)
                {
                    surface.IsVisible = value;
                }
                // Nested items run this same setter, so the value cascades through every level,
                // with each item raising its own notification and redraw.
                foreach (var objType in ObjTypes)
                {
                    objType.IsVisible = value;
                }
                _setVisibility = value;
                FirePropertyChanged("IsVisible");
                _mainVM.Refresh();
            }
        }
    }
}
