/*
 * Keeps an editable list of color rules that map an IFC predefined type or an IFC class name to a
 * WPF color, and saves them as XML in a folder. Read clears the list and loads IfcColors.xml from
 * the given folder. When that file is absent it falls back to built-in defaults, and it accepts
 * either a whole serialized settings object or a bare array of entries. Every entry added to the
 * list is subscribed to, so adding, removing or editing an entry sets IsModified, and Write saves
 * only when that flag is set. GetColor prefers a predefined-type match over a class match, and two
 * commands add a default entry or remove the selected one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DravoVia.Core;
using DravoVia.UI;
using DravoVia.Geometry;
using NLog;
using System.IO;
using System.Linq;

namespace DravoVia.Settings
{
    public class IfcColorSettings : SettingsBase
    {
        /// <summary>
        /// Backing field for the selection; DeleteIfcColor removes whatever entry this holds.
        /// </summary>
        private IfcColor _SelectedIfcColor = null;
        
        private Command _addIfcColorCommand;
        private Command _deleteIfcColorCommand;

        /// <summary>
        /// Commands are excluded from serialization, so the XML carries the color list rather than
        /// UI commands.
        /// </summary>
        [XmlIgnore]
        public Command AddIfcColorCommand
        {
            get { return _addIfcColorCommand; }
            set { _addIfcColorCommand = value; }
        }

        [XmlIgnore]
        public Command DeleteIfcColorCommand
        {
            get { return _deleteIfcColorCommand; }
            set { _deleteIfcColorCommand = value; }
        }

        /// <summary>
        /// The property has no setter, so XmlSerializer fills this existing collection by calling
        /// Add, which raises CollectionChanged on the deserialized instance too.
        /// </summary>
        private ObservableCollection<IfcColor> _ifcColors = new ObservableCollection<IfcColor>();
        public ObservableCollection<IfcColor> IfcColors { get { return _ifcColors; } }

        [XmlIgnore]
        public IfcColor SelectedIfcColor
        {
            get { return _SelectedIfcColor; }
            set
            {
                if (_SelectedIfcColor != value)
                {
                    _SelectedIfcColor = value;
                    this.FirePropertyChanged("SelectedIfcColor");
                }
            }
        }

        /// <summary>
        /// Offered choices for an entry's Property; GetColor compares against these exact strings,
        /// so entries spelled any other way never match.
        /// </summary>
        [XmlIgnore]
        public string[] IfcColorProperties { get { return new[] { "PredefinedType" , "IfcClass" }; } }

        private Logger _logger = LogManager.GetCurrentClassLogger();

        public IfcColorSettings()
        {
            this.AddIfcColorCommand = Command.CreateNew(new Action(AddIfcColor), "Add Ifc Color");
            this.DeleteIfcColorCommand = Command.CreateNew(new Action(DeleteIfcColor), "Delete");

            // Subscribing here means every entry added later, including those from
            // InitializeDefaults and Read, is tracked for edits.
            _ifcColors.CollectionChanged += _ifcColors_CollectionChanged;
        }

        /// <summary>
        /// Any collection change marks the settings modified, including Remove and the Reset raised
        /// by Clear; only added items get a property-change subscription.
        /// </summary>
        private void _ifcColors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (IfcColor ifcColor in e.NewItems)
                {
                    ifcColor.PropertyChanged += IfcColor_PropertyChanged; ;
                }
            }

            this.IsModified = true;    
        }

        /// <summary>
        /// An edit to Property, Value or MediaColor of any tracked entry marks the whole settings
        /// object modified.
        /// </summary>
        private void IfcColor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.IsModified = true;
        }


        /// <summary>
        /// Returns the first PredefinedType rule whose Value equals objectType; only if there is
        /// none, the first IfcClass rule equal to ifcClass; otherwise null. String comparison is
        /// ordinal and case-sensitive. Example: GetColor("ROOF", "IfcCableSegment") returns the
        /// ROOF entry even though a class rule also matches.
        /// </summary>
        public IfcColor GetColor(string objectType, string ifcClass)
        {
            IfcColor color = _ifcColors.Where(x => x.Property == "PredefinedType" && x.Value == objectType).FirstOrDefault();
            if (color == null)
            {
                color = _ifcColors.Where(x => x.Property == "IfcClass" && x.Value == ifcClass).FirstOrDefault();
            }
            return color;
        }

        /// <summary>
        /// Built-in rules; they are appended, so Read clears the list before calling this.
        /// </summary>
        protected override void InitializeDefaults()
        {
            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "ACCESSORY_PLACEMENT", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f, 0.6444797f, 0.45641103f, 0.26225066f) });
            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "PLAYING_FIELD", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f, 0.24228112f, 0.6172066f, 0.8307699f) });
            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "ROOF", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f, 0.2746773f, 0.5028865f, 0.2746773f) });
            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "INFILTRATIONBASIN", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f, 0.0f, 0.2158605f, 0.2158605f) });

            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "ENGINE", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f, 1.0f, 0.0f, 0.0f) });
            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "GENERATOR", MediaColor = System.Windows.Media.Color.FromArgb(255, 250, 220, 0) });
            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "TURBINE", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f, 1.0f, 0.0f, 1.0f) });
            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "SANITARYWASTEGAS", MediaColor = System.Windows.Media.Colors.MediumSeaGreen });
            
            _ifcColors.Add(new IfcColor() { Property = "PredefinedType", Value = "BREAKER", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f, 0.0129830325f, 0.27889428f, 1.0f) });
            _ifcColors.Add(new IfcColor() { Property = "IfcClass", Value = "IfcCableSegment", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f, 0.29177064f, 0.16202937f, 0.70837575f) });
            _ifcColors.Add(new IfcColor() { Property = "IfcClass", Value = "IfcCableCarrierSegment", MediaColor = System.Windows.Media.Color.FromScRgb(1.0f,  0.70837575f, 0.16202937f, 0.29177064f) });
            _ifcColors.Add(new IfcColor() { Property = "IfcClass", Value = "IfcFire", MediaColor = System.Windows.Media.Colors.DarkOrange });
        }

        public bool Read(String path)
        {
            // Clearing raises a Reset that sets IsModified; each successful path sets it back to
            // false.
            _ifcColors.Clear();

            String fullPath = path + @"\IfcColors.xml";
            if (!System.IO.File.Exists(fullPath))
            {
                // Defaults count as unmodified, so Write does not create the file until something
                // changes.
                this.InitializeDefaults();
                this.IsModified = false;
                return true;
            }

            FileStream file;
            try
            {
                // FileShare.ReadWrite allows opening the file while another handle has it open for
                // writing.
                file = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return false;
            }

            try
            {
                // First attempt reads the current format, a whole IfcColorSettings; that separate
                // instance's entries are then added to this one.
                XmlSerializer deserializer = new XmlSerializer(typeof(IfcColorSettings));
                IfcColorSettings result = (IfcColorSettings)deserializer.Deserialize(file);
                file.Close();
                file.Dispose();

                List<IfcColor> ifcColors = result.IfcColors.ToList<IfcColor>();
                // Entries in this format are ordered by Value using AlphanumComparator before
                // being added.
                ifcColors.Sort(delegate (IfcColor c1, IfcColor c2) { return new AlphanumComparator().Compare(c1.Value, c2.Value); });

                foreach (IfcColor ifcColor in ifcColors)
                {
                    _ifcColors.Add(ifcColor);
                }
            }
            catch
            {
                // Fallback for a file that holds only an IfcColor array; these entries are added
                // in file order, unsorted.
                try
                {
                    // Rewinds because the failed first attempt may have consumed part of the
                    // stream.
                    file.Seek(0, SeekOrigin.Begin);
                    XmlSerializer deserializer = new XmlSerializer(typeof(IfcColor[]));
                    IfcColor[] resultOris = (IfcColor[])deserializer.Deserialize(file);
                    file.Close();
                    file.Dispose();

                    foreach (IfcColor zLayerType in resultOris)
                    {
                        _ifcColors.Add(zLayerType);
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                    return false;
                }

            }

            // Loaded content counts as saved, undoing the flags set by Clear and each Add.
            this.IsModified = false;
            return true;
        }

        public bool Write(String path)
        {
            // An unchanged object writes nothing and still reports success.
            if (!IsModified) return true;
            this.SetUserAndDate();

            String fullPath = path + @"\IfcColors.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(IfcColorSettings));
                // StreamWriter overwrites any existing file at fullPath.
                TextWriter textWriter = new StreamWriter(fullPath);
                serializer.Serialize(textWriter, this);
                textWriter.Close();
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds an entry with IfcColor's field defaults; the Add raises CollectionChanged, which
        /// subscribes the entry and sets IsModified.
        /// </summary>
        private void AddIfcColor()
        {
            IfcColor obj = new IfcColor();

            _ifcColors.Add(obj);
        }

        /// <summary>
        /// Does nothing without a selection; Remove also leaves the list unchanged if the selected
        /// entry is no longer in it.
        /// </summary>
        private void DeleteIfcColor()
        {
            if (_SelectedIfcColor != null)
            {
                _ifcColors.Remove(_SelectedIfcColor);
            }
        }
    }

    /// <summary>
    /// One color rule: Property names which attribute to match, Value is the text it must equal,
    /// and MediaColor is the color. Each setter raises PropertyChanged even when the value is
    /// unchanged, which IfcColorSettings uses to detect edits.
    /// </summary>
    public class IfcColor : ViewModelBase
    {
        private string _property = "PREDEFINEDTYPE";
        public String Property
        {
            get { return _property; }
            set
            {
                _property = value;
                FirePropertyChanged("Property");
            }
        }

        private string _value = "ROOF";
        public String Value { 
            get 
            { 
                return _value; 
            } 
            set
            {
                _value = value;
                FirePropertyChanged("Value");
            }  
        }


        private System.Windows.Media.Color _mediaColor = System.Windows.Media.Colors.Wheat;
        public System.Windows.Media.Color MediaColor
        {
            get { return _mediaColor; }
            set
            {
                _mediaColor = value;
                FirePropertyChanged("MediaColor");
            }
        }

        

        /// <summary>
        /// Builds an XcColor from the alpha, red, green and blue bytes, passed in that order.
        /// </summary>
        public XcColor GetXcColor()
        {
            return new XcColor(_mediaColor.A, _mediaColor.R, _mediaColor.G, _mediaColor.B);
        }
    }
}
