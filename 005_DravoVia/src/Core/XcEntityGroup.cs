using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using DravoVia.Geometry;
using System.Xml.Serialization;
using static DravoVia.Core.XcTree;
using static DravoVia.Core.XcEntity;
using System.Linq;

namespace DravoVia.Core
{
    /// <summary>
    /// Object that models a collection of multiple IFC <see cref="XcEntity"/>
    /// into one object.
    /// </summary>
    public class XcEntityGroup : INotifyPropertyChanged
    {
        /// <summary>
        /// A source for the ImageSource with visual details.
        /// </summary>
        public string ImgSource
        {
            get => imgSource;
            set
            {
                if (imgSource != value)
                {
                    imgSource = value;
                    FirePropertyChanged(nameof(ImgSource));
                }
            }
        }

        /// <summary>
        /// Name displayed for the group.
        /// </summary>
        public string DisplayName
        {
            get => displayName;
            set
            {
                if (displayName != value)
                {
                    displayName = value;
                    FirePropertyChanged(nameof(DisplayName));
                }
            }
        }

        /// <summary>
        /// See <see cref="XcEntity"/>.
        /// </summary>
        public List<XcEntity> Entities => entities;

        /// <summary>
        /// Fires when a value is changed.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        private string imgSource = "Resources/" + "IFCSlab.png";
        private string displayName = "default.something";
        
        // Models themeselves
        private List<XcEntity> entities = new List<XcEntity>();
        /// <summary>
        /// Constructor.
        /// </summary>
        public XcEntityGroup()
        {
        }

        /// <summary>
        /// Updates the variables to suit information about group.
        /// </summary>
        public void Update()
        {
            if (entities.Count < 1)
            {
                ImgSource = "Resources/" + "IFCAnimatedClear3.png";
                DisplayName = "blank";
                return;
            }

            ImgSource = entities[0].ImgSource;

            int count = entities.Count();
            
            string IfcObjCode = entities[0].GetCode();
            if (IfcObjCode.Length == 0)
            {
                IfcObjCode = entities[0].TreeName;
            }    
            
            string stwDesc = entities[0].StWDescription;
            if (!string.IsNullOrEmpty(stwDesc))
            {
                DisplayName = "# " + count.ToString() + ", " + IfcObjCode + ", " + stwDesc + ".";
            }
            else
            {
                DisplayName = "# " + count.ToString() + ", " + IfcObjCode;
            }

        }

        private void FirePropertyChanged(string prop)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }

    }
}
