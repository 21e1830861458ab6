/*
 * Keeps the list of conversion rules, each tying a property value, property set and property to a
 * conversion type name, and loads or saves that list as XML in a fixed file under a given folder.
 * The constructor wires change tracking so that adding, removing or editing any rule sets
 * IsModified. Read replaces the whole list, either with seven built-in defaults or with the file's
 * rules sorted by PropertyValue, and then clears IsModified. Write serializes this instance only
 * while IsModified is set, so a Read must come first for the folder's state to be reflected.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using NLog;
using DravoVia.Core;

namespace DravoVia.Settings;

public class ConversionSettings : SettingsBase
{
    /// <summary>
    /// The instance is created once and never replaced, because the change handlers attached in the
    /// constructor live on this collection.
    /// </summary>
    private ObservableCollection<XcConversionRule> conversionRules = new ObservableCollection<XcConversionRule>();

    private XcConversionRule selectedConvertionRule;

    private Logger Logger = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Get-only, yet XmlSerializer still fills it on deserialize by adding items to the existing
    /// collection.
    /// </summary>
    public ObservableCollection<XcConversionRule> ConversionRules => conversionRules;

    /// <summary>
    /// Selection is UI state only and is kept out of the XML.
    /// </summary>
    [XmlIgnore]
    public XcConversionRule SelectedConversionRule
    {
        get
        {
            return selectedConvertionRule;
        }
        set
        {
            selectedConvertionRule = value;
            FirePropertyChanged("SelectedConversionRule");
        }
    }

    /// <summary>
    /// Names of every eConversionNameType member; rules store their ConversionType as one of these
    /// names, as InitializeDefaults does with ToString.
    /// </summary>
    [XmlIgnore]
    public string[] ConversionTypes => Enum.GetNames(typeof(eConversionNameType));

    public ConversionSettings()
    {
        // Any collection action, including Remove and the Reset from Clear, marks the settings
        // modified; for Add, each new rule is also hooked so that later edits to its properties
        // mark them modified too.
        conversionRules.CollectionChanged += delegate(object _, NotifyCollectionChangedEventArgs a)
        {
            if (a.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object newItem in a.NewItems)
                {
                    ((XcConversionRule)newItem).PropertyChanged += delegate(object _, PropertyChangedEventArgs _)
                    {
                        base.IsModified = true;
                    };
                }
            }
            base.IsModified = true;
        };
    }

    /// <summary>
    /// Adds seven rules: COG, CORE, DIE and RODS match property IfcLabel, and DETAIL, BOSS and JIG
    /// match ObjectType, all in property set Data.
    /// </summary>
    protected override void InitializeDefaults()
    {
        XcConversionRule xcConversionRule = new XcConversionRule();
        xcConversionRule.PropertyValue = "COG";
        xcConversionRule.PropertySet = "Data";
        xcConversionRule.Property = "IfcLabel";
        xcConversionRule.ConversionType = eConversionNameType.ConversionTypeCOG.ToString();
        conversionRules.Add(xcConversionRule);
        XcConversionRule xcConversionRule2 = new XcConversionRule();
        xcConversionRule2.PropertyValue = "CORE";
        xcConversionRule2.PropertySet = "Data";
        xcConversionRule2.Property = "IfcLabel";
        xcConversionRule2.ConversionType = eConversionNameType.ConversionTypeCORE.ToString();
        conversionRules.Add(xcConversionRule2);
        XcConversionRule xcConversionRule3 = new XcConversionRule();
        xcConversionRule3.PropertyValue = "DIE";
        xcConversionRule3.PropertySet = "Data";
        xcConversionRule3.Property = "IfcLabel";
        xcConversionRule3.ConversionType = eConversionNameType.ConversionTypeDIE.ToString();
        conversionRules.Add(xcConversionRule3);
        XcConversionRule xcConversionRule4 = new XcConversionRule();
        xcConversionRule4.PropertyValue = "RODS";
        xcConversionRule4.PropertySet = "Data";
        xcConversionRule4.Property = "IfcLabel";
        xcConversionRule4.ConversionType = eConversionNameType.ConversionTypeRODS.ToString();
        conversionRules.Add(xcConversionRule4);
        XcConversionRule xcConversionRule5 = new XcConversionRule();
        xcConversionRule5.PropertyValue = "DETAIL";
        xcConversionRule5.PropertySet = "Data";
        xcConversionRule5.Property = "ObjectType";
        xcConversionRule5.ConversionType = eConversionNameType.ConversionTypeDETAIL.ToString();
        conversionRules.Add(xcConversionRule5);
        XcConversionRule xcConversionRule6 = new XcConversionRule();
        xcConversionRule6.PropertyValue = "BOSS";
        xcConversionRule6.PropertySet = "Data";
        xcConversionRule6.Property = "ObjectType";
        xcConversionRule6.ConversionType = eConversionNameType.ConversionTypeBOSS.ToString();
        conversionRules.Add(xcConversionRule6);
        XcConversionRule xcConversionRule7 = new XcConversionRule();
        xcConversionRule7.PropertyValue = "JIG";
        xcConversionRule7.PropertySet = "Data";
        xcConversionRule7.Property = "ObjectType";
        xcConversionRule7.ConversionType = eConversionNameType.ConversionTypeJIG.ToString();
        conversionRules.Add(xcConversionRule7);
    }

    /// <summary>
    /// Returns true when defaults were applied or the file was loaded, false after logging any read
    /// or deserialize error.
    /// </summary>
    public bool Read(string? path)
    {
        // Clearing first means the defaults or the file contents replace the current rules rather
        // than being appended to them.
        conversionRules.Clear();
        // A null path concatenates as empty, giving a name that starts with a backslash.
        string filename = path + "\\XceleRAYtor.Convert.xml";
        if (!File.Exists(filename))
        {
            InitializeDefaults();
            // The defaults count as unmodified, so a following Write does nothing and they stay
            // unsaved until the user changes something.
            base.IsModified = false;
            return true;
        }
        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ConversionSettings));
            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Deserializing builds a separate ConversionSettings whose rules are then copied into
            // this instance's collection.
            ConversionSettings conversionSettings = (ConversionSettings)serializer.Deserialize(fileStream);
            fileStream.Close();
            fileStream.Dispose();
            // The file's rules are sorted by PropertyValue, so the defaults saved in the order
            // COG, CORE, DIE, RODS, DETAIL, BOSS, JIG come back as BOSS, COG, CORE, DETAIL, DIE,
            // JIG, RODS.
            foreach (XcConversionRule item in conversionSettings.ConversionRules.OrderBy((XcConversionRule s) => s.PropertyValue))
            {
                conversionRules.Add(item);
            }
        }
        catch (Exception error)
        {
            Logger.Error(error);
            return false;
        }
        // The Adds above set IsModified through the collection handler, so it is cleared after
        // loading.
        base.IsModified = false;
        return true;
    }

    public bool Write(string? path)
    {
        // Unchanged settings skip the file entirely and still report success.
        if (!base.IsModified)
        {
            return true;
        }
        SetUserAndDate();
        string filename = path + "\\XceleRAYtor.Convert.xml";
        try
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConversionSettings));
            // StreamWriter replaces any existing file of that name.
            TextWriter textWriter = new StreamWriter(filename);
            xmlSerializer.Serialize(textWriter, this);
            textWriter.Close();
        }
        catch (Exception error)
        {
            Logger.Error(error);
            return false;
        }
        // IsModified is cleared only after a successful write, so a failed write is attempted
        // again on the next call.
        base.IsModified = false;
        return true;
    }
}
