/*
 * Holds the IFC import settings: a list of PropertyTranslator entries, one per property type, plus
 * four merge-rule strings, and stores them as universalIfcSettings.xml in a given folder. Read
 * loads the file, or starts empty when it is absent, and in both successful cases
 * EstablishDefaultPropertyTranslators adds a translator for each of Global, Layer, Color and Task
 * that is still missing. Edits to translators already in the list, and every merge setter, set
 * IsModified, which Write checks before saving. SelectedPropertyTranslator drives
 * MetadataVisibility and MetadataEnabled, which are on only for translators reading an IFC entity
 * attribute. GetMergePropertyString packs the merge rule into one separator-joined string.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Xml.Serialization;
using System.Windows;

using DravoVia.Geometry;
using DravoVia.UI;
using DravoVia.Core;
using NLog;

namespace DravoVia.Settings
{
	public class UniversalIfcSettings : SettingsBase
	{
        private PropertyTranslator? selectedTranslator = null;

        #region Constructors

        public UniversalIfcSettings()
        {
            this.PropertyTranslators.CollectionChanged += PropertyTranslators_CollectionChanged;

        }

        /// <summary>
        /// Only added translators are subscribed; unlike SurfaceInfoSettings, adding or removing
        /// items does not itself set IsModified.
        /// </summary>
        private void PropertyTranslators_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if(e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (PropertyTranslator propertyTranslator in e.NewItems)
                {
                    propertyTranslator.PropertyChanged += PropertyTranslator_PropertyChanged;
                }
            }
        }

        private void PropertyTranslator_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Raises a change for the whole collection, so views bound to it refresh when any one
            // translator's field changes.
            FirePropertyChanged("PropertyTranslators");
            this.IsModified = true;
        }

        /// <summary>
        /// Each of the four types gets a default only if none of that type exists, so calling this
        /// again, or after loading a file, never duplicates or overwrites a translator.
        /// </summary>
        private void EstablishDefaultPropertyTranslators()
        {
            if(!this.PropertyTranslators.Any(x=>x.PropertyType == ePropertyType.Global))
            {
                PropertyTranslator layerGlobalPropertyTranslator = new PropertyTranslator();
                // Fields are set before the Add, while the translator is not yet subscribed, so
                // building defaults does not mark the settings modified.
                layerGlobalPropertyTranslator.PropertyType = ePropertyType.Global;
                // TranslatedFrom holds the enum member's name as a string; MetadataVisibility and
                // MetadataEnabled compare against the same ToString() value.
                layerGlobalPropertyTranslator.TranslatedFrom = ePropertyTranslationOption.IFCEntityAttribute.ToString();
                layerGlobalPropertyTranslator.MetadataSet = null;
                layerGlobalPropertyTranslator.MetadataProperty = "Name";
                this.PropertyTranslators.Add(layerGlobalPropertyTranslator);
            }

            if(!this.PropertyTranslators.Any(x => x.PropertyType == ePropertyType.Layer))
            {
                PropertyTranslator layerPropertyTranslator = new PropertyTranslator();
                layerPropertyTranslator.PropertyType = ePropertyType.Layer;
                // Layer defaults to the entity type and therefore needs no metadata set or
                // property.
                layerPropertyTranslator.TranslatedFrom = ePropertyTranslationOption.EntityType.ToString();
                layerPropertyTranslator.MetadataSet = null;
                layerPropertyTranslator.MetadataProperty = null;
                this.PropertyTranslators.Add(layerPropertyTranslator);
            }

            if(!this.PropertyTranslators.Any(x => x.PropertyType == ePropertyType.Color))
            {
                PropertyTranslator colorPropertyTranslator = new PropertyTranslator();
                colorPropertyTranslator.PropertyType = ePropertyType.Color;
                colorPropertyTranslator.TranslatedFrom = ePropertyTranslationOption.IFCEntityAttribute.ToString();
                colorPropertyTranslator.MetadataSet = null;
                colorPropertyTranslator.MetadataProperty = "ObjectType";
                this.PropertyTranslators.Add(colorPropertyTranslator);
            }

            if(!this.PropertyTranslators.Any(x => x.PropertyType == ePropertyType.Task))
            {
                PropertyTranslator taskPropertyTranslator = new PropertyTranslator();
                taskPropertyTranslator.PropertyType = ePropertyType.Task;
                taskPropertyTranslator.TranslatedFrom = ePropertyTranslationOption.IFCEntityAttribute.ToString();
                taskPropertyTranslator.MetadataSet = null;
                taskPropertyTranslator.MetadataProperty = "PredefinedType";
                this.PropertyTranslators.Add(taskPropertyTranslator);
            }
        }
        #endregion

        #region Member Variables-----------------------------------------------

        /// <summary>
        /// Created once and filled in place, so the constructor's subscription stays attached and
        /// XmlSerializer can add to it.
        /// </summary>
        private ObservableCollection<PropertyTranslator> propertyTranslators = new ObservableCollection<PropertyTranslator>();
        private string mergePropertySet;
        private string mergeProperty;
        private string mergePropertyParentValue;
        private string mergePropertyChildValue;

        #endregion
        
        #region Logger---------------------------------------------------------
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion

        #region Properties-----------------------------------------------------
        public ObservableCollection<PropertyTranslator> PropertyTranslators { get { return this.propertyTranslators; } }

        [XmlIgnore]
        public PropertyTranslator? SelectedPropertyTranslator 
        { 
            get { return this.selectedTranslator; }
            set 
            { 
                // MetadataVisibility depends on the selection, so it is announced together with
                // it.
                this.selectedTranslator = value;
                FirePropertyChanged("SelectedPropertyTranslator");
                FirePropertyChanged("MetadataVisibility");
            }
        }

        public Visibility MetadataVisibility
        {
            get
            {
                // Collapsed when nothing is selected or the selected translator reads from
                // anything other than an IFC entity attribute.
                if (this.SelectedPropertyTranslator != null)
                {
                    if (this.SelectedPropertyTranslator.TranslatedFrom == ePropertyTranslationOption.IFCEntityAttribute.ToString())
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        public bool MetadataEnabled
        {
            get
            {
                // Follows the same rule as MetadataVisibility, returning true/false instead of
                // Visible/Collapsed.
                if (this.SelectedPropertyTranslator != null)
                {
                    if (this.SelectedPropertyTranslator.TranslatedFrom == ePropertyTranslationOption.IFCEntityAttribute.ToString())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public string MergePropertySet
        {
            get { return this.mergePropertySet; }
            set
            {
                this.mergePropertySet = value;
                // Each merge setter marks the settings modified even when the value is unchanged,
                // including the assignments made by Read.
                this.IsModified = true;
                FirePropertyChanged("MergePropertySet");
            }
        }

        public string MergeProperty 
        { 
            get { return this.mergeProperty; }
            set 
            { 
                this.mergeProperty = value;
                this.IsModified = true;
                FirePropertyChanged("MergeProperty");
            }
        }

        public string MergePropertyParentValue
        {
            get { return this.mergePropertyParentValue; }
            set
            {
                this.mergePropertyParentValue = value;
                this.IsModified = true;
                FirePropertyChanged("MergePropertyParentValue");
            }
        }

        public string MergePropertyChildValue 
        { 
            get { return this.mergePropertyChildValue; }
            set 
            { 
                this.mergePropertyChildValue = value;
                this.IsModified = true;
                FirePropertyChanged("MergePropertyChildValue");
            }
        }

		#endregion
		
		#region Methods--------------------------------------------

        public bool Read(string path)
        {
            // Cleared first, so a failed read leaves no translators; the merge values are kept
            // from before and are not reset when the file is missing.
            this.propertyTranslators.Clear();

            string filePath = path + "\\universalIfcSettings.xml";
            if (!File.Exists(filePath))
            {
                this.EstablishDefaultPropertyTranslators();
                this.IsModified = false;
                return true;
            }

            FileStream? fileStream;
            try
            {
                // Opening gets its own try so a locked or unreadable file is logged and reported
                // as false before any parsing starts.
                fileStream = new FileStream(filePath,
                                            FileMode.Open,
                                            FileAccess.Read, FileShare.ReadWrite);
            }
            catch(Exception ex)
            {
                logger.Error(ex);
                return false;
            }
            
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UniversalIfcSettings));
                
                // Deserializing builds a separate instance; its merge values are copied through
                // the setters and its translators moved into this list so they get this instance's
                // handlers.
                UniversalIfcSettings settings = (UniversalIfcSettings)serializer.Deserialize(fileStream);
                fileStream.Close();
                fileStream.Dispose();

                this.MergePropertySet = settings.MergePropertySet;
                this.MergeProperty = settings.MergeProperty;
                this.MergePropertyParentValue = settings.MergePropertyParentValue;
                this.MergePropertyChildValue = settings.MergePropertyChildValue;

                foreach(var translator in settings.PropertyTranslators)
                {
                    this.propertyTranslators.Add(translator);
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
                return false;
            }

            // A file lacking any of the four types still gains that type's default, which is then
            // added unmodified.
            this.EstablishDefaultPropertyTranslators();
            // The merge setters above set IsModified, so it is cleared to mark the loaded state as
            // saved.
            this.IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            // Unchanged settings return true without writing; a successful write leaves IsModified
            // as it was.
            if(!this.IsModified)
            {
                return true;
            }

            this.SetUserAndDate();

            string filePath = path + "\\universalIfcSettings.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UniversalIfcSettings));
                // StreamWriter replaces any existing file; the selection and derived visibility
                // values are excluded or recomputed.
                TextWriter TextWriter = new StreamWriter(filePath);
                serializer.Serialize(TextWriter, this);
                TextWriter.Close();

            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return false;
            }
            return true;
        }

        public string GetMergePropertyString()
        {
            // MergeProperty, MergePropertyParentValue and MergePropertyChildValue are all
            // required; if any is null or empty the result is "".
            if(string.IsNullOrEmpty(this.mergeProperty) || string.IsNullOrEmpty(this.mergePropertyParentValue) || string.IsNullOrEmpty(this.mergePropertyChildValue))
            {
                return "";
            }

            // Only the set name may be empty, and then it is written as "n/a"; e.g. set "",
            // property "Kind", parent "A", child "B" gives n/a, Kind, A, B joined by
            // SEPARATOR_COLL.
            string ps = string.IsNullOrEmpty(this.mergePropertySet) ? "n/a" : this.mergePropertySet;
            return string.Join(GeomConstants.SEPARATOR_COLL, ps, this.mergeProperty, this.mergePropertyParentValue, this.mergePropertyChildValue);

        }
		#endregion
	}
}
