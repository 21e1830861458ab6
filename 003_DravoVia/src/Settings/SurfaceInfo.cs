/*
 * Holds one named surface entry (a name, a color and a finish string) and raises change
 * notification through FirePropertyChanged whenever any of them is set. TrowelFace is not stored
 * on its own but read from and written to Finish, so the checkbox and the string always agree. A
 * click reaches subscribers by a fixed route: SurfaceInfoCommand, built in the constructor, calls
 * OnSurfaceInfoClick, which raises SurfaceInfoClicked.
 */
using System;
using System.Xml.Serialization;
using SColor = System.Windows.Media.Color;

using Color = DravoVia.Geometry.XcColor;

namespace DravoVia.Settings
{
    public class SurfaceInfo : DravoVia.UI.ViewModelBase 
    {
        #region Members--------------------------------------------------------
        private string name = "";
        /// <summary>
        /// Entries created without an explicit Color keep this value; the "Red" default in
        /// SurfaceInfoSettings sets no Color and so ends up with it.
        /// </summary>
        private Color color = Color.Tomato;
        private string finish = string.Empty;

        #endregion -------------------------------------------------------------

        #region Commands-------------------------------------------------------
        /// <summary>
        /// Kept out of the XML so only the data properties are saved and loaded.
        /// </summary>
        [XmlIgnore]
        public Command SurfaceInfoCommand { get; set; }
        #endregion -------------------------------------------------------------

        #region Events
        public event EventHandler SurfaceInfoClicked;
        #endregion -------------------------------------------------------------

        #region Properties-----------------------------------------------------
        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                FirePropertyChanged("Name");
            }
        }

        public Color Color
        {
            get { return this.color; }
            set
            {
                this.color = value;
                FirePropertyChanged("Color");
            }
        }

        public string Finish
        {
            get { return this.finish; }
            set
            {
                this.finish = value;
                FirePropertyChanged("Finish");
            }
        }
        #endregion -------------------------------------------------------------

        #region Constructor----------------------------------------------------

        public SurfaceInfo()
        {
            // Each new instance gets its own command bound to OnSurfaceInfoClick, paired with a
            // string key.
            this.SurfaceInfoCommand = Command.CreateNew(OnSurfaceInfoClick, "UniRay_Lines_SurfaceInfo");
        }
        #endregion -------------------------------------------------------------

        #region Checkboxes-----------------------------------------------------

        public bool TrowelFace 
        {
            // True only when Finish holds exactly "TrowelFace"; any other finish, including empty,
            // reads as unchecked.
            get { return this.Finish == "TrowelFace"; }
            set
            {
                // Clearing the box empties Finish whatever it held; Finish's own setter raises
                // only "Finish", so this property is announced only from here.
                if (value)
                    this.Finish = "TrowelFace";
                else
                    this.Finish = string.Empty;
                FirePropertyChanged("TrowelFace");
            }
        }

        #endregion -------------------------------------------------------------


        #region Methods--------------------------------------------------------
        private void OnSurfaceInfoClick()
        {
            // With no subscribers the click does nothing; the event is raised with this entry as
            // sender and null arguments.
            if (SurfaceInfoClicked != null)
            {
                SurfaceInfoClicked(this, null);
            }
        }
        #endregion -------------------------------------------------------------
    }
}
