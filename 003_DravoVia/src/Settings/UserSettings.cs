/*
 * Keeps one user's application preferences as bindable properties and stores them in
 * UserSettings.xml through XmlSerializer. Most setters store the value, set the inherited
 * IsModified flag and raise PropertyChanged, and Write serializes the whole object only while that
 * flag is set. Read deserializes the file into a throwaway instance, copies its values back
 * through the public setters, and then clears IsModified, so a fresh load counts as unchanged. The
 * cloud password reaches the XML only as AES cipher text made by EncryptString and reversed by
 * DecryptString. Private dialog handlers, wrapped as commands in the constructor, fill path
 * properties, and ApplyQuickAccessSizeSetting pushes the quick-access size flag onto the main
 * window's ribbon.
 */
using Fluent;
using Microsoft.Win32;
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using DravoVia.Core;
using DravoVia.Geometry;
using System.Security.Cryptography;
using System.Text;

namespace DravoVia.Settings
{
    /// <summary>
    /// Every public read/write property without XmlIgnore becomes an XML element named after the
    /// property, not the field, so renaming a property changes the file format and stops older
    /// files from loading that value. XmlSerializer needs the public parameterless constructor
    /// below, which also runs for the temporary instance Read deserializes into. IsModified,
    /// FirePropertyChanged, Version and SetUserAndDate come from SettingsBase.
    /// </summary>
    public class UserSettings : SettingsBase
    {
        /// <summary>
        /// Read and Write log caught exceptions here and return false instead of throwing, and
        /// SaveObjFilePath logs an info line before saving.
        /// </summary>
        private NLog.Logger logger = LogManager.GetCurrentClassLogger();

        #region General

        /// <summary>
        /// Backs the get-only RecentFilesCollection, which XmlSerializer still round-trips because
        /// it fills get-only collections through Add. The instance is never replaced, so the
        /// CollectionChanged subscription made in the constructor stays attached, and Read clears
        /// and refills it in place.
        /// </summary>
        private ObservableCollection<string> recentFilesCollection = new ObservableCollection<string>();
        /// <summary>
        /// Choices for the unit picker, filled in the constructor and kept out of the XML by
        /// XmlIgnore, so every instance starts with the same four entries.
        /// </summary>
        private ObservableCollection<string> measureUnits = new ObservableCollection<string>();
        /// <summary>
        /// Choices for the rounding picker, filled the same way as measureUnits and likewise not
        /// serialized.
        /// </summary>
        private ObservableCollection<string> measureRoundings = new ObservableCollection<string>();

        /// <summary>
        /// Initializer values are what a new install gets, and also what any property falls back to
        /// when a saved file lacks its element, because XmlSerializer leaves unmentioned properties
        /// at the values the constructor and initializers gave them.
        /// </summary>
        private bool doNotShowWindowForCyteRel;
        private string tenantPTCloud;
        private string usernamePTCloud;
        private string passwordPTCloud;
        private bool isPTCloud;
        private bool ptCUseMicrosoftLogin;
        private string ptCloudURL = "https://ptcloud.example/";
        private bool pdfPageNumbers = true;
        private string companySettingsPath;
        private string customObjFilePath;
        /// <summary>
        /// Default unit; it should be one of the entries the constructor adds to MeasurementUnits,
        /// but the setter accepts any string.
        /// </summary>
        private string selectedMeasurementUnits = "MM";
        /// <summary>
        /// Default rounding format, the third of the four MeasurementRoundings entries.
        /// </summary>
        private string selectedMeasurementRounding = "0.000";
        /// <summary>
        /// Default 0.0001; its setter compares with != so only a different value marks the settings
        /// modified.
        /// </summary>
        private float paralellTolerance = 0.0001f;
        private float baseLineWidth = 1f;
        private float textHeight = 8f;
        private float dimensionOverlap = 5f;
        private float dimensionExtension = 30f;
        private float dimensionGap = 5f;
        private float selectionNodeDiameter = 16f;
        private bool useLargeTreeViews;
        private bool middleButtonRotate;
        private bool reverseZoom;
        private bool flythoughTurnAD;
        private bool readOnlyIFC;
        private bool preventMarkupDeletes = true;
        private bool autoOpenBOM;
        private bool showLaborHours;
        private bool showCraneHours;
        private bool showSetPieces;
        private bool faceCulling;
        private bool darkMode;
        private bool virtualizedTree = true;
        private bool showAllGridLevels = true;
        private bool showGridBubblesAtEdge;

        /// <summary>
        /// Setters in this unguarded style assign, set IsModified and raise PropertyChanged every
        /// time, so assigning the value already held still marks the settings as needing a save.
        /// </summary>
        public bool DoNotShowWindowForCyteRel
        {
            get
            {
                return doNotShowWindowForCyteRel;
            }
            set
            {
                doNotShowWindowForCyteRel = value;
                IsModified = true;
                FirePropertyChanged("DoNotShowWindowForCyteRel");
            }
        }

        /// <summary>
        /// Command for changing the company settings path
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Command ChangeCompanySettingsPathCommand { get; set; }

        /// <summary>
        /// Command for changing the default obj file path
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Command ChangeDefaultObjFilePathCommand { get; set; }

        /// <summary>
        /// Command for choosing laser calibration file
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Command ChooseCalibrationFileCommand { get; set; }

        /// <summary>
        /// Command for choosing projector location
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Command ChooseProjektorLocationCommand { get; set; }

        /// <summary>
        /// Command for choosing  location of Forms
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Command FormsLocationCommand { get; set; }

        /// <summary>
        /// Command for choosing  location of ZLicense
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Command BrowseZLicenseCommand { get; set; }

        /// <summary>
        /// Command for browsing tenant logo file
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Command CompanyLogoBrowseCommand { get; set; }

        /// <summary>
        /// Command for choosing  location of exporter Host
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Command BrowseExporterCommand { get; set; }


        /// <summary>
        /// Stored in the XML as plain text, unlike the password, which only reaches the file in
        /// encrypted form.
        /// </summary>
        public string TenantPTCloud
        {
            get
            {
                return tenantPTCloud;
            }

            set
            {
                tenantPTCloud = value;
                IsModified = true;
                FirePropertyChanged("TenantPTCloud");
            }
        }

        public string UsernamePTCloud
        {
            get
            {
                return usernamePTCloud;
            }

            set
            {
                usernamePTCloud = value;
                IsModified = true;
                FirePropertyChanged("UsernamePTCloud");
            }
        }
        /// <summary>
        /// The plaintext lives in memory only: XmlIgnore keeps it out of the file, and every set
        /// re-encrypts it into EncryptedPassword, the serialized form. Assigning null reaches
        /// EncryptString, where Encoding.UTF8.GetBytes throws ArgumentNullException before anything
        /// is stored.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PasswordPTCloud
        {
            get
            {
                return passwordPTCloud;
            }

            set
            {
                passwordPTCloud = value;
                // Keeps EncryptedPassword in step with the plaintext on every assignment,
                // including the one Read makes with the decrypted value, so the cipher text
                // written by Write always comes from the current password.
                EncryptedPassword = EncryptString(passwordPTCloud);
                IsModified = true;
                FirePropertyChanged("PasswordPTCloud");
            }
        }

        /// <summary>
        /// Base64 text of the AES cipher bytes for the cloud password; this is the value that
        /// appears in UserSettings.xml.
        /// </summary>
        private string encryptedPassword;

        /// <summary>
        /// The setter neither sets IsModified nor raises PropertyChanged; assigning through
        /// PasswordPTCloud is what does both.
        /// </summary>
        public string EncryptedPassword
        {
            get
            {
                return encryptedPassword;
            }
            set
            {
                encryptedPassword = value;
            }
        }

        public bool IsPTCloud
        {
            get
            {
                return isPTCloud;
            }

            set
            {
                isPTCloud = value;
                IsModified = true;
                FirePropertyChanged("IsPTCloud");
            }
        }

        public bool PTCUseMicrosoftLogin
        {
            get
            {
                return ptCUseMicrosoftLogin;
            }

            set
            {
                ptCUseMicrosoftLogin = value;
                IsModified = true;
                FirePropertyChanged("PTCUseMicrosoftLogin");
            }
        }

        public string PTCloudURL
        {
            get
            {
                return ptCloudURL;
            }

            set
            {
                ptCloudURL = value;
                IsModified = true;
                FirePropertyChanged("PTCloudURL");
            }
        }

        public bool PDFPageNumbers
        {
            get
            {
                return pdfPageNumbers;
            }

            set
            {
                pdfPageNumbers = value;
                IsModified = true;
                FirePropertyChanged("PDFPageNumbers");
            }
        }


        /// <summary>
        /// Adds, removes and clears change IsModified through
        /// recentFilesCollection_CollectionChanged, since there is no setter to do it.
        /// </summary>
        public ObservableCollection<string> RecentFilesCollection
        {
            get
            {
                return recentFilesCollection;
            }
        }

        /// <summary>
        /// Equality-guarded setter: only a different value marks the settings modified and
        /// notifies, so Read copying a value equal to the current one raises nothing.
        /// </summary>
        public string CompanySettingsPath
        {
            get { return companySettingsPath; }
            set
            {
                if (companySettingsPath != value)
                {
                    companySettingsPath = value;
                    IsModified = true;
                    FirePropertyChanged("CompanySettingsPath");
                }
            }
        }

        /// <summary>
        /// Read always gives this a value, falling back to an Objects folder beside the executing
        /// assembly when there is no file or no saved path; ChooseObjFilePath sets it from a folder
        /// dialog.
        /// </summary>
        public string CustomObjFilePath
        {
            get { return customObjFilePath; }
            set
            {
                if (customObjFilePath != value)
                {
                    customObjFilePath = value;
                    IsModified = true;
                    FirePropertyChanged("CustomObjFilePath");
                }
            }
        }
        /// <summary>
        /// All the possible measurement units
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ObservableCollection<string> MeasurementUnits { get { return measureUnits; } }

        /// <summary>
        /// All the possible measurement rounding values
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ObservableCollection<string> MeasurementRoundings { get { return measureRoundings; } }

        /// <summary>
        /// The selected measurement units value, one of the MeasurementUnits values
        /// </summary>
        public string SelectedMeasurementUnits
        {
            get { return selectedMeasurementUnits; }
            set
            {
                if (selectedMeasurementUnits != value)
                {
                    selectedMeasurementUnits = value;
                    IsModified = true;
                    FirePropertyChanged("SelectedMeasurementUnits");
                }
            }
        }

        /// <summary>
        /// The selected measurement rounding value, one of the MeasurementRoundings values
        /// </summary>
        public string SelectedMeasurementRounding
        {
            get { return selectedMeasurementRounding; }
            set
            {
                if (selectedMeasurementRounding != value)
                {
                    selectedMeasurementRounding = value;
                    IsModified = true;
                    FirePropertyChanged("SelectedMeasurementRounding");
                }
            }
        }

        /// <summary>
        /// Within this tolerance, lines and planes are considered to be parallel
        /// </summary>
        public float ParalellTolerance
        {
            get { return paralellTolerance; }
            set
            {
                if (paralellTolerance != value)
                {
                    paralellTolerance = value;
                    IsModified = true;
                    FirePropertyChanged("ParalellTolerance");
                }
            }
        }

        /// <summary>
        /// Base width for all lines
        /// </summary>
        public float BaseLineWidth
        {
            // No range check is made, so zero or negative widths are stored as given.
            get
            {
                return baseLineWidth;
            }
            set
            {
                baseLineWidth = value;
                IsModified = true;
                FirePropertyChanged("BaseLineWidth");
            }
        }

        /// <summary>
        /// Base height for all text
        /// </summary>
        public float TextHeight
        {
            // Default 8; unguarded and unchecked like BaseLineWidth.
            get
            {
                return textHeight;
            }
            set
            {
                textHeight = value;
                IsModified = true;
                FirePropertyChanged("TextHeight");
            }
        }

        /// <summary>
        /// The amount the two dimension lines should overlap by
        /// </summary>
        public float DimensionOverlap
        {
            get
            {
                return dimensionOverlap;
            }
            set
            {
                dimensionOverlap = value;
                IsModified = true;
                FirePropertyChanged("DimensionOverlap");
            }
        }

        /// <summary>
        /// Default 30, while DimensionOverlap and DimensionGap default to 5; all three are stored
        /// as given with no conversion or range check.
        /// </summary>
        public float DimensionExtension
        {
            get
            {
                return dimensionExtension;
            }
            set
            {
                dimensionExtension = value;
                IsModified = true;
                FirePropertyChanged("DimensionExtension");
            }
        }

        public float DimensionGap
        {
            get
            {
                return dimensionGap;
            }
            set
            {
                dimensionGap = value;
                IsModified = true;
                FirePropertyChanged("DimensionGap");
            }
        }

        /// <summary>
        /// Default 16; unguarded, so repeated assignments of 16 still mark the settings modified.
        /// </summary>
        public float SelectionNodeDiameter
        {
            get
            {
                return selectionNodeDiameter;
            }
            set
            {
                selectionNodeDiameter = value;
                IsModified = true;
                FirePropertyChanged("SelectionNodeDiameter");
            }
        }

        /// <summary>
        /// Guarded setter: a repeat of the current value returns without marking the settings
        /// modified.
        /// </summary>
        public bool UseLargeTreeViews
        {
            get { return useLargeTreeViews; }
            set
            {
                if (useLargeTreeViews != value)
                {
                    useLargeTreeViews = value;
                    IsModified = true;
                    FirePropertyChanged("UseLargeTreeViews");
                }
            }
        }

        /// <summary>
        /// Default 0.02; its setter is equality-guarded.
        /// </summary>
        private float rotationSpeed = 0.02f;

        public float RotationSpeed
        {
            get { return rotationSpeed; }
            set
            {
                if (rotationSpeed != value)
                {
                    rotationSpeed = value;
                    IsModified = true;
                    FirePropertyChanged("RotationSpeed");
                }
            }
        }

        /// <summary>
        /// Guarded flag, false by default.
        /// </summary>
        public bool MiddleButtonRotate
        {
            get { return middleButtonRotate; }
            set
            {
                if (middleButtonRotate != value)
                {
                    middleButtonRotate = value;
                    IsModified = true;
                    FirePropertyChanged("MiddleButtonRotate");
                }
            }
        }

        /// <summary>
        /// Guarded flag, false by default.
        /// </summary>
        public bool ReverseZoom
        {
            get { return reverseZoom; }
            set
            {
                if (reverseZoom != value)
                {
                    reverseZoom = value;
                    IsModified = true;
                    FirePropertyChanged("ReverseZoom");
                }
            }
        }

        /// <summary>
        /// Guarded flag, false by default; the name is used as it stands for the XML element.
        /// </summary>
        public bool FlythoughTurnAD
        {
            get { return flythoughTurnAD; }
            set
            {
                if (flythoughTurnAD != value)
                {
                    flythoughTurnAD = value;
                    IsModified = true;
                    FirePropertyChanged("FlythoughTurnAD");
                }
            }
        }

        /// <summary>
        /// Sets whether the IFC model should be opened in a read-only format
        /// </summary>
        public bool ReadOnlyIFC
        {
            get { return readOnlyIFC; }
            set
            {
                if (readOnlyIFC != value)
                {
                    readOnlyIFC = value;
                    IsModified = true;
                    FirePropertyChanged("ReadOnlyIFC");
                }
            }
        }

        /// <summary>
        /// Prevents markups from deleting
        /// </summary>
        public bool PreventMarkupDeletes
        {
            get { return preventMarkupDeletes; }
            set
            {
                if (preventMarkupDeletes != value)
                {
                    preventMarkupDeletes = value;
                    IsModified = true;
                    FirePropertyChanged("PreventMarkupDeletes");
                }
            }
        }

        /// <summary>
        /// Automatically open the stat window
        /// </summary>
        public bool AutoOpenBOM
        {
            // Unguarded, unlike the neighbouring ReadOnlyIFC and PreventMarkupDeletes setters, so
            // every assignment marks the settings modified.
            get { return autoOpenBOM; }
            set
            {
                autoOpenBOM = value;
                IsModified = true;
                FirePropertyChanged("AutoOpenBOM");
            }
        }



        /// <summary>
        /// Held as the enum itself, which XmlSerializer writes by member name; AntialiasingMode and
        /// GraphicsBackend are instead held as strings.
        /// </summary>
        private eShadingMode shadingMode = eShadingMode.Gradient;

        public eShadingMode ShadingMode
        {
            get { return shadingMode; }
            set
            {
                if (shadingMode != value)
                {
                    shadingMode = value;
                    IsModified = true;
                    FirePropertyChanged("ShadingMode");
                }
            }
        }

        /// <summary>
        /// Early-return form of the equality guard; behaves the same as the if-block setters above.
        /// </summary>
        public bool ShowLaborHours
        {
            get { return showLaborHours; }
            set
            {
                if (showLaborHours == value) return;
                showLaborHours = value;
                IsModified = true;
                FirePropertyChanged("ShowLaborHours");
            }
        }
        public bool ShowCraneHours
        {
            get { return showCraneHours; }
            set
            {
                if (showCraneHours == value) return;
                showCraneHours = value;
                IsModified = true;
                FirePropertyChanged("ShowCraneHours");
            }
        }
        public bool ShowSetPieces
        {
            get { return showSetPieces; }
            set
            {
                if (showSetPieces == value) return;
                showSetPieces = value;
                IsModified = true;
                FirePropertyChanged("ShowSetPieces");
            }
        }

        /// <summary>
        /// Guarded flag, false by default.
        /// </summary>
        public bool FaceCulling
        {
            get { return faceCulling; }
            set
            {
                if (faceCulling != value)
                {
                    faceCulling = value;
                    IsModified = true;
                    FirePropertyChanged("FaceCulling");
                }
            }
        }

        /// <summary>
        /// Whether to use dark mode on the GUI
        /// </summary>
        public bool DarkMode
        {
            // Only stores the flag and notifies; nothing in this class applies a theme from it.
            get { return darkMode; }
            set
            {
                darkMode = value;
                IsModified = true;
                FirePropertyChanged("DarkMode");
            }
        }

        /// <summary>
        /// Default true; unguarded setter.
        /// </summary>
        public bool VirtualizedTree
        {
            get { return virtualizedTree; }
            set
            {
                virtualizedTree = value;
                IsModified = true;
                FirePropertyChanged("VirtualizedTree");
            }
        }

        /// <summary>
        /// Default true; unguarded setter.
        /// </summary>
        public bool ShowAllGridLevels
        {
            get { return showAllGridLevels; }
            set
            {
                showAllGridLevels = value;
                IsModified = true;
                FirePropertyChanged("ShowAllGridLevels");
            }
        }


        /// <summary>
        /// Default false; unguarded setter.
        /// </summary>
        public bool ShowGridBubblesAtEdge
        {
            get { return showGridBubblesAtEdge; }
            set
            {
                showGridBubblesAtEdge = value;
                IsModified = true;
                FirePropertyChanged("ShowGridBubblesAtEdge");
            }
        }

        /// <summary>
        /// Builds a new four-element array of mode names on every read, in the order Off, End,
        /// Major, Full, whatever other members the enum may have; XmlIgnore keeps the list out of
        /// the file.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] AntialiasingModes
        {
            get { return new string[] { eAntialiasingMode.Off.ToString(), eAntialiasingMode.End.ToString(), eAntialiasingMode.Major.ToString(), eAntialiasingMode.Full.ToString() }; }
        }

        /// <summary>
        /// Kept as the enum member name so a picker can bind it against AntialiasingModes; the
        /// setter accepts any string, including one not in that list.
        /// </summary>
        string antialiasingMode = eAntialiasingMode.Major.ToString();

        public string AntialiasingMode
        {
            get { return antialiasingMode; }
            set
            {
                antialiasingMode = value;
                IsModified = true;
                FirePropertyChanged("AntialiasingMode");
            }
        }

        /// <summary>
        /// Enum.GetNames returns every member name of eGraphicsBackend, so a new enum member shows
        /// up here without changes to this class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] GraphicsBackends
        {
            get { return Enum.GetNames(typeof(eGraphicsBackend)); }
        }

        /// <summary>
        /// Default is the OpenGL member name; like AntialiasingMode, any string is accepted without
        /// checking it against GraphicsBackends.
        /// </summary>
        string graphicsBackend = eGraphicsBackend.OpenGL.ToString();

        public string GraphicsBackend
        {
            get { return graphicsBackend; }
            set
            {
                graphicsBackend = value;
                IsModified = true;
                FirePropertyChanged("GraphicsBackend");
            }
        }



        #endregion

        #region Laser

        /// <summary>
        /// ChooseCalibrationFile only assigns a path that exists at the time of the dialog; Read
        /// and direct assignments store any string.
        /// </summary>
        string laserCalibrationFile;

        public string LaserCalibrationFile
        {
            get { return laserCalibrationFile; }
            set
            {
                if (laserCalibrationFile != value)
                {
                    laserCalibrationFile = value;
                    IsModified = true;
                    FirePropertyChanged("LaserCalibrationFile");
                }
            }
        }

        /// <summary>
        /// Default 7500; stored as any int, with no check against the valid port range.
        /// </summary>
        int laserPort = 7500;

        public int LaserPort
        {
            get { return laserPort; }
            set
            {
                if (laserPort != value)
                {
                    laserPort = value;
                    IsModified = true;
                    FirePropertyChanged("LaserPort");
                }
            }
        }

        /// <summary>
        /// Default 4; guarded setter with no range check.
        /// </summary>
        int laserThickness = 4;

        public int LaserThickness
        {
            get { return laserThickness; }
            set
            {
                if (laserThickness != value)
                {
                    laserThickness = value;
                    IsModified = true;
                    FirePropertyChanged("LaserThickness");
                }
            }
        }

        /// <summary>
        /// Stored as float but exposed as double; default 2 × 0.0254 = 0.0508. The guard compares
        /// the incoming double with the float widened to double, so a value such as 0.1, which
        /// float can't hold exactly, never equals the stored 0.1f and marks the settings modified
        /// on every assignment before being narrowed by the cast.
        /// </summary>
        float laserCrossSize = 2 * 0.0254f;

        public double LaserCrossSize
        {
            get { return laserCrossSize; }
            set
            {
                if (laserCrossSize != value)
                {
                    laserCrossSize = (float)value;
                    IsModified = true;
                    FirePropertyChanged("LaserCrossSize");
                }
            }
        }

        /// <summary>
        /// Same float-behind-double arrangement and comparison as laserCrossSize; default 1 ×
        /// 0.0254 = 0.0254.
        /// </summary>
        float plateLineLength = 1f * 0.0254f;

        public double PlateLineLength
        {
            get { return plateLineLength; }
            set
            {
                if (plateLineLength != value)
                {
                    plateLineLength = (float)value;
                    IsModified = true;
                    FirePropertyChanged("PlateLineLength");
                }
            }
        }

        /// <summary>
        /// Default 1000; guarded setter, no lower bound.
        /// </summary>
        int busScanTimeout = 1000;
        public int BusScanTimeout
        {
            get { return busScanTimeout; }
            set
            {
                if (busScanTimeout != value)
                {
                    busScanTimeout = value;
                    IsModified = true;
                    FirePropertyChanged("BusScanTimeout");
                }
            }
        }

        /// <summary>
        /// Default 1; zero or negative counts are stored as given.
        /// </summary>
        int numberOfAttempts = 1;
        public int NumberOfAttempts
        {
            get { return numberOfAttempts; }
            set
            {
                if (numberOfAttempts != value)
                {
                    numberOfAttempts = value;
                    IsModified = true;
                    FirePropertyChanged("NumberOfAttempts");
                }
            }
        }


        /// <summary>
        /// Default 3; unguarded setter.
        /// </summary>
        float maxDeviation = 3f;

        /// <summary>
        /// Tolerance to lose focus of sensor at in plane max
        /// </summary>
        public float MaxDeviation
        {
            get
            {
                return maxDeviation;
            }
            set
            {
                maxDeviation = value;
                IsModified = true;
                FirePropertyChanged("MaxDeviation");
            }
        }

        /// <summary>
        /// The height of the projector for the corresponding projektor settings
        /// </summary>
        int selectedProjectorHeightIndex = 12;
        /// <summary>
        /// Index into projectorHeights, default 12, which is the last of its 13 entries. The setter
        /// accepts any int; GetProjectorHeight is where an index outside 0 to 12 fails.
        /// </summary>
        public int SelectedProjectorHeightIndex
        {
            get
            {
                return selectedProjectorHeightIndex;
            }
            set
            {
                selectedProjectorHeightIndex = value;
                IsModified = true;
                FirePropertyChanged("SelectedProjectorHeightIndex");
            }
        }

        /// <summary>
        /// Thirteen labels from "1" to "13" that GetProjectorHeight parses to floats; exposed
        /// read-only through ProjectorHeights, which XmlIgnore keeps out of the file.
        /// </summary>
        string[] projectorHeights = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13" };

        [System.Xml.Serialization.XmlIgnore]
        public string[] ProjectorHeights
        {
            get
            {
                return projectorHeights;
            }
        }

        #endregion

        #region ExternalAppTracking

        ///// <summary>
        ///// Full Path for the Projektor file
        ///// </summary>
        string projektorPath;
        /// <summary>
        /// ChooseProjectorLocation only assigns an existing file that matches its single-name
        /// filter; Read copies the saved text without checks.
        /// </summary>
        public string ProjektorPath
        {
            get { return projektorPath; }
            set
            {
                if (projektorPath != value)
                {
                    projektorPath = value;
                    IsModified = true;
                    FirePropertyChanged("ProjektorPath");
                }
            }
        }

        ///// <summary>
        ///// The folder containing the Forms data files
        ///// </summary>
        string formsPath;
        /// <summary>
        /// FormsLocation assigns whatever folder the dialog returns, with no existence check.
        /// </summary>
        public string FormsPath
        {
            get { return formsPath; }
            set
            {
                if (formsPath != value)
                {
                    formsPath = value;
                    IsModified = true;
                    FirePropertyChanged("FormsPath");
                }
            }
        }

        /// <summary>
        /// Hash that represents the last time the ticket folder was checked - deprecated
        /// </summary>
        string lastTicketHash = "";
        /// <summary>
        /// Read and Write still carry this value across loads and saves; its setter is unguarded.
        /// </summary>
        public string LastTicketHash
        {
            get { return lastTicketHash; }
            set
            {
                lastTicketHash = value;
                IsModified = true;
                FirePropertyChanged("LastTicketHash");
            }
        }

        #endregion

        #region Colors

        /// <summary>
        /// Each color setter in this region is unguarded, so any assignment marks the settings
        /// modified, and Read copies most of them one by one.
        /// </summary>
        XcColor annotationColor = XcColor.Green;
        public XcColor AnnotationColor
        {
            get { return annotationColor; }
            set
            {
                annotationColor = value;
                IsModified = true;
                FirePropertyChanged("AnnotationColor");
            }
        }

        XcColor annotation2Color = XcColor.Crimson;
        public XcColor Annotation2Color
        {
            get { return annotation2Color; }
            set
            {
                annotation2Color = value;
                IsModified = true;
                FirePropertyChanged("Annotation2Color");
            }
        }

        XcColor apparentIntersectionNodeColor = XcColor.MediumPurple;
        public XcColor ApparentIntersectionNodeColor
        {
            get { return apparentIntersectionNodeColor; }
            set
            {
                apparentIntersectionNodeColor = value;
                IsModified = true;
                FirePropertyChanged("ApparentIntersectionNodeColor");
            }
        }

        /// <summary>
        /// Built from three integer components rather than taken from a named XcColor.
        /// </summary>
        XcColor backgroundBottomColor = new XcColor(210, 230, 255);
        public XcColor BackgroundBottomColor
        {
            get { return backgroundBottomColor; }
            set
            {
                backgroundBottomColor = value;
                IsModified = true;
                FirePropertyChanged("BackgroundBottomColor");
            }
        }

        XcColor backgroundTopColor = XcColor.White;
        public XcColor BackgroundTopColor
        {
            get { return backgroundTopColor; }
            set
            {
                backgroundTopColor = value;
                IsModified = true;
                FirePropertyChanged("BackgroundTopColor");
            }
        }

        XcColor basePlaneColor = XcColor.White;
        public XcColor BasePlaneColor
        {
            get { return basePlaneColor; }
            set
            {
                basePlaneColor = value;
                IsModified = true;
                FirePropertyChanged("BasePlaneColor");
            }
        }

        XcColor concreteNodeColor = XcColor.Lime;
        public XcColor ConcreteNodeColor
        {
            get { return concreteNodeColor; }
            set
            {
                concreteNodeColor = value;
                IsModified = true;
                FirePropertyChanged("ConcreteNodeColor");
            }
        }

        XcColor concreteWireframeColor = XcColor.Black;
        public XcColor ConcreteWireframeColor
        {
            get { return concreteWireframeColor; }
            set
            {
                concreteWireframeColor = value;
                IsModified = true;
                FirePropertyChanged("ConcreteWireframeColor");
            }
        }

        XcColor embedsNodeColor = XcColor.Orange;
        public XcColor EmbedsNodeColor
        {
            get { return embedsNodeColor; }
            set
            {
                embedsNodeColor = value;
                IsModified = true;
                FirePropertyChanged("EmbedsNodeColor");
            }
        }

        XcColor erectionBomAreaColor = XcColor.MediumPurple;
        /// <summary>
        /// The property lacks the Color suffix its field has; the XML element takes the property
        /// name, ErectionBomArea.
        /// </summary>
        public XcColor ErectionBomArea
        {
            get { return erectionBomAreaColor; }
            set
            {
                erectionBomAreaColor = value;
                IsModified = true;
                FirePropertyChanged("ErectionBomArea");
            }
        }

        XcColor erectionDrawConnection = XcColor.Black;
        public XcColor ErectionDrawConnection
        {
            get { return erectionDrawConnection; }
            set
            {
                erectionDrawConnection = value;
                IsModified = true;
                FirePropertyChanged("ErectionDrawConnection");
            }
        }

        XcColor erectionDrawDim = XcColor.DarkGreen;
        public XcColor ErectionDrawDim
        {
            get { return erectionDrawDim; }
            set
            {
                erectionDrawDim = value;
                IsModified = true;
                FirePropertyChanged("ErectionDrawDim");
            }
        }

        XcColor erectionDrawElevation = XcColor.DarkGreen;
        public XcColor ErectionDrawElevation
        {
            get { return erectionDrawElevation; }
            set
            {
                erectionDrawElevation = value;
                IsModified = true;
                FirePropertyChanged("ErectionDrawElevation");
            }
        }

        XcColor erectionDrawJoint = XcColor.DarkGreen;
        public XcColor ErectionDrawJoint
        {
            get { return erectionDrawJoint; }
            set
            {
                erectionDrawJoint = value;
                IsModified = true;
                FirePropertyChanged("ErectionDrawJoint");
            }
        }

        XcColor faceCenterNodeColor = XcColor.Pink;
        public XcColor FaceCenterNodeColor
        {
            get { return faceCenterNodeColor; }
            set
            {
                faceCenterNodeColor = value;
                IsModified = true;
                FirePropertyChanged("FaceCenterNodeColor");
            }
        }

        XcColor laserColor = XcColor.LimeGreen;
        public XcColor LaserColor
        {
            get { return laserColor; }
            set
            {
                laserColor = value;
                IsModified = true;
                FirePropertyChanged("LaserColor");
            }
        }

        /// <summary>
        /// Built from four fractional components, unlike the three-integer form used for
        /// BackgroundBottomColor.
        /// </summary>
        XcColor markEndColor = new XcColor(0.49804, 0.57647, 0.43922, 0.85882);
        public XcColor MarkEndColor
        {
            get { return markEndColor; }
            set
            {
                markEndColor = value;
                IsModified = true;
                FirePropertyChanged("MarkEndColor");
            }
        }

        XcColor markupCompleteColor = XcColor.Pink;
        public XcColor MarkupCompleteColor
        {
            get { return markupCompleteColor; }
            set
            {
                markupCompleteColor = value;
                IsModified = true;
                FirePropertyChanged("MarkupCompleteColor");
            }
        }

        XcColor markupDrafterCheckColor = XcColor.Khaki;
        public XcColor MarkupDrafterCheckColor
        {
            get { return markupDrafterCheckColor; }
            set
            {
                markupDrafterCheckColor = value;
                IsModified = true;
                FirePropertyChanged("MarkupDrafterCheckColor");
            }
        }

        XcColor markupEngineerCheckColor = XcColor.PaleGreen;
        public XcColor MarkupEngineerCheckColor
        {
            get { return markupEngineerCheckColor; }
            set
            {
                markupEngineerCheckColor = value;
                IsModified = true;
                FirePropertyChanged("MarkupEngineerCheckColor");
            }
        }

        XcColor midpointNodeColor = XcColor.LightSeaGreen;
        public XcColor MidpointNodeColor
        {
            get { return midpointNodeColor; }
            set
            {
                midpointNodeColor = value;
                IsModified = true;
                FirePropertyChanged("MidpointNodeColor");
            }
        }

        XcColor mouseOverHighlightColor = XcColor.Orange;
        public XcColor MouseOverHighlightColor
        {
            get { return mouseOverHighlightColor; }
            set
            {
                mouseOverHighlightColor = value;
                IsModified = true;
                FirePropertyChanged("MouseOverHighlightColor");
            }
        }

        XcColor planeColor = XcColor.Purple;
        public XcColor PlaneColor
        {
            get { return planeColor; }
            set
            {
                planeColor = value;
                IsModified = true;
                FirePropertyChanged("PlaneColor");
            }
        }

        XcColor plateNodeColor = XcColor.Crimson;
        public XcColor PlateNodeColor
        {
            get { return plateNodeColor; }
            set
            {
                plateNodeColor = value;
                IsModified = true;
                FirePropertyChanged("PlateNodeColor");
            }
        }

        XcColor selectedItemColor = XcColor.DeepSkyBlue;
        public XcColor SelectedItemColor
        {
            get { return selectedItemColor; }
            set
            {
                selectedItemColor = value;
                IsModified = true;
                FirePropertyChanged("SelectedItemColor");
            }
        }

        XcColor selectionNodeColor = XcColor.Yellow;
        public XcColor SelectionNodeColor
        {
            get { return selectionNodeColor; }
            set
            {
                selectionNodeColor = value;
                IsModified = true;
                FirePropertyChanged("SelectionNodeColor");
            }
        }

        XcColor dimensionExtensionNodeColor = XcColor.White;
        public XcColor DimensionExtensionNodeColor
        {
            get { return dimensionExtensionNodeColor; }
            set
            {
                dimensionExtensionNodeColor = value;
                IsModified = true;
                FirePropertyChanged("DimensionExtensionNodeColor");
            }
        }

        XcColor surfaceColor = XcColor.Tomato;
        public XcColor SurfaceColor
        {
            get { return surfaceColor; }
            set
            {
                surfaceColor = value;
                IsModified = true;
                FirePropertyChanged("SurfaceColor");
            }
        }

        XcColor wireframeColor = XcColor.Black;
        /// <summary>
        /// The property spells WireFrame while the field spells wireframe; the XML element follows
        /// the property.
        /// </summary>
        public XcColor WireFrameColor
        {
            get { return wireframeColor; }
            set
            {
                wireframeColor = value;
                IsModified = true;
                FirePropertyChanged("WireFrameColor");
            }
        }



        #endregion

        #region Layout

        /// <summary>
        /// Default 250; unguarded setter with no minimum.
        /// </summary>
        float treeWidth = 250f;
        public float TreeWidth
        {
            get => treeWidth;
            set
            {
                treeWidth = value;
                IsModified = true;
                FirePropertyChanged("TreeWidth");
            }
        }


        /// <summary>
        /// Pane visibility flags: markups shown by default, the QC pane hidden.
        /// </summary>
        bool showMarkups = true;
        bool showQCPane;

        /// <summary>
        /// Whether or not a Task Pane is visible
        /// </summary>
        public bool ShowMarkups
        {
            // Unlike almost every other setter, this one raises PropertyChanged without setting
            // IsModified, so toggling only this flag leaves Write with nothing to save; the value
            // is still written whenever another change triggers a save.
            get { return showMarkups; }
            set
            {
                if (value == showMarkups) return;
                showMarkups = value;

                FirePropertyChanged("ShowMarkups");
            }
        }
        /// <summary>
        /// Same as ShowMarkups: notifies on a real change but never sets IsModified itself.
        /// </summary>
        public bool ShowQCPane
        {
            get { return showQCPane; }
            set
            {
                if (value == showQCPane) return;
                showQCPane = value;

                FirePropertyChanged("ShowQCPane");
            }
        }

        /// <summary>
        /// The width in pixels of the widget in the right pane of the window
        /// </summary>
        float rightPaneWidth = 250f;
        /// <summary>
        /// Default 250; unguarded setter.
        /// </summary>
        public float RightPaneWidth
        {
            get => rightPaneWidth;
            set
            {
                rightPaneWidth = value;
                IsModified = true;
                FirePropertyChanged("RightPaneWidth");
            }
        }

        /// <summary>
        /// The starting height in pixels of the property pane widget in the window
        /// </summary>
        float propertiesHeight = 1.0f;
        /// <summary>
        /// Default 1.0; TreeHeight's setter forces it back to 1.0 whenever TreeHeight becomes
        /// exactly 2.0.
        /// </summary>
        public float PropertiesHeight
        {
            get => propertiesHeight;
            set
            {
                propertiesHeight = value;
                IsModified = true;
                FirePropertyChanged("PropertiesHeight");
            }
        }

        /// <summary>
        /// The starting height in pixels of the tree pane widget in the window
        /// </summary>
        float treeHeight = 2.0f;
        public float TreeHeight
        {
            get => treeHeight;
            set
            {
                treeHeight = value;
                IsModified = true;
                FirePropertyChanged("TreeHeight");
                // Returning TreeHeight to its default 2.0 also resets PropertiesHeight to its
                // default 1.0. Because Read copies PropertiesHeight before TreeHeight, a file
                // holding 1.5 and 2.0 loads as 1.0 and 2.0. The float comparison is exact, so
                // 2.0000002 does not trigger the reset.
                if (treeHeight == 2.0f) PropertiesHeight = 1.0f; //reset
            }
        }
        #endregion

        #region Feature Flags

        /// <summary>
        /// Defaults: test menu, pour and setup-day disabling, large buttons and dimension grouping
        /// off; OBJ edge export and low-detail animation on; opacity 100, axis size 80, grouping
        /// limit 4.
        /// </summary>
        bool isTestMenuVisible;
        bool disablePours;
        bool disableSetupDays;
        bool objExportEdges = true;
        bool lowDetailAnimation = true;
        bool largeQuickAccessButtons;
        int hiddenEdgeOpacity = 100;
        int axisSize = 80;
        bool groupDimensions;
        int groupDimensionLimit = 4;

        public bool IsTestMenuVisible
        {
            get => isTestMenuVisible;
            set
            {
                isTestMenuVisible = value;
                IsModified = true;
                FirePropertyChanged("IsTestMenuVisible");
            }
        }

        public bool DisablePours
        {
            get => disablePours;
            set
            {
                disablePours = value;
                IsModified = true;
                FirePropertyChanged("DisablePours");
            }
        }
        public bool DisableSetupDays
        {
            get => disableSetupDays;
            set
            {
                disableSetupDays = value;
                IsModified = true;
                FirePropertyChanged("DisableSetupDays");
            }
        }
        public bool ObjExportEdges
        {
            get => objExportEdges;
            set
            {
                objExportEdges = value;
                IsModified = true;
                FirePropertyChanged("ObjExportEdges");
            }
        }
        public bool LowDetailAnimation
        {
            get => lowDetailAnimation;
            set
            {
                lowDetailAnimation = value;
                IsModified = true;
                FirePropertyChanged("LowDetailAnimation");
            }
        }
        /// <summary>
        /// Guarded setter that only stores the flag; ApplyQuickAccessSizeSetting reads it to resize
        /// the ribbon toolbar.
        /// </summary>
        public bool LargeQuickAccessButtons
        {
            get => largeQuickAccessButtons;
            set
            {
                if (largeQuickAccessButtons == value) return;
                largeQuickAccessButtons = value;
                IsModified = true;
                FirePropertyChanged("LargeQuickAccessButtons");
            }
        }
        /// <summary>
        /// Default 100; any int is stored, with no clamping to a range.
        /// </summary>
        public int HiddenEdgeOpacity
        {
            get => hiddenEdgeOpacity;
            set
            {
                hiddenEdgeOpacity = value;
                IsModified = true;
                FirePropertyChanged("HiddenEdgeOpacity");
            }
        }
        /// <summary>
        /// Default 80; unguarded setter with no range check.
        /// </summary>
        public int AxisSize
        {
            get => axisSize;
            set
            {
                axisSize = value;
                IsModified = true;
                FirePropertyChanged("AxisSize");
            }
        }

        public bool GroupDimensions
        {
            get => groupDimensions;
            set
            {
                groupDimensions = value;
                IsModified = true;
                FirePropertyChanged("GroupDimensions");
            }
        }
        /// <summary>
        /// Default 4; zero or negative limits are stored as given.
        /// </summary>
        public int GroupDimensionLimit
        {
            get => groupDimensionLimit;
            set
            {
                groupDimensionLimit = value;
                IsModified = true;
                FirePropertyChanged("GroupDimensionLimit");
            }
        }
        #endregion

        #region Copied Custom UI Settings

        /// <summary>
        /// Path for the background image for the splash screen
        /// </summary>
        string companyLogoPath = "";
        /// <summary>
        /// Set by CompanyLogoBrowse only after the chosen file exists; default is an empty string.
        /// </summary>
        public string CompanyLogoPath
        {
            get { return companyLogoPath; }
            set
            {
                companyLogoPath = value;
                IsModified = true;
                FirePropertyChanged("CompanyLogoPath");
            }
        }
        #endregion

        List<string> checkedPieceTexts = new List<string>();
        /// <summary>
        /// Serialized as a list of strings. Adding to the list in place marks nothing modified,
        /// only assigning a new list does, and Read assigns the deserialized list, so references
        /// taken before a Read keep pointing at the old one.
        /// </summary>
        public List<string> CheckedPieceTexts
        {
            get { return checkedPieceTexts; }
            set
            {
                checkedPieceTexts = value;
                IsModified = true;
                FirePropertyChanged("CheckedPieceTexts");
            }
        }

        string exporterHostDirectory = "";
        /// <summary>
        /// The notification fires before IsModified is set here, so a PropertyChanged handler that
        /// inspects IsModified sees the earlier value.
        /// </summary>
        public string ExporterHostDirectory
        {
            get { return exporterHostDirectory; }
            set
            {
                exporterHostDirectory = value;
                FirePropertyChanged("ExporterHostDirectory");
                IsModified = true;
            }
        }

        ObservableCollection<StringWrapper> exportCoordinateSystems = new ObservableCollection<StringWrapper>();
        /// <summary>
        /// The constructor hooks CollectionChanged on the initial collection only; assigning a
        /// replacement here does not hook it and does not set IsModified, so adds to a replacement
        /// do not mark the settings modified.
        /// </summary>
        public ObservableCollection<StringWrapper> ExportCoordinateSystems
        {
            get { return exportCoordinateSystems; }
            set
            {
                exportCoordinateSystems = value;
                FirePropertyChanged("ExportCoordinateSystems");
            }
        }

        #region Laser Multiple Pick List

        /// <summary>
        /// Default "Minimize"; any string is accepted.
        /// </summary>
        string laserEntityDivideDirection = "Minimize";

        public string LaserEntityDivideDirection
        {
            get { return laserEntityDivideDirection; }
            set
            {
                laserEntityDivideDirection = value;
                IsModified = true;
                FirePropertyChanged("LaserEntityDivideDirection");
            }
        }

        /// <summary>
        /// Default 10; unguarded, no lower bound.
        /// </summary>
        int laserEntityDivideMaxGroup = 10;
        public int LaserEntityDivideMaxGroup
        {
            get { return laserEntityDivideMaxGroup; }
            set
            {
                laserEntityDivideMaxGroup = value;
                IsModified = true;
                FirePropertyChanged("LaserEntityDivideMaxGroup");
            }
        }


        /// <summary>
        /// Minimum blockout length
        /// </summary>
        private float minBlockoutLength = 2.0f;
        /// <summary>
        /// Default 2.0; the XML element is MinBlockoutLengthFeet after the property, not the field.
        /// </summary>
        public float MinBlockoutLengthFeet
        {
            get { return minBlockoutLength; }
            set
            {
                minBlockoutLength = value;
                IsModified = true;
                FirePropertyChanged("MinBlockoutLengthFeet");
            }
        }

        /// <summary>
        /// Minimum blockout width
        /// </summary>
        private float minBlockoutWidth = 2.0f;
        public float MinBlockoutWidthFeet
        {
            get { return minBlockoutWidth; }
            set
            {
                minBlockoutWidth = value;
                IsModified = true;
                FirePropertyChanged("MinBlockoutWidthFeet");
            }
        }

        /// <summary>
        ///  Whether to show blockout details in the 3D viewport
        /// </summary>
        bool showBlockoutText = false;
        /// <summary>
        /// Default false; unguarded setter.
        /// </summary>
        public bool ShowBlockoutText
        {
            get { return showBlockoutText; }
            set
            {
                showBlockoutText = value;
                IsModified = true;
                FirePropertyChanged("ShowBlockoutText");
            }
        }

        /// <summary>
        /// Whether to show the site elevations on the bottom
        /// </summary>
        bool elevationsOnBottom = false;
        /// <summary>
        /// Default false; unguarded setter.
        /// </summary>
        public bool ElevationsOnBottom
        {
            get { return elevationsOnBottom; }
            set
            {
                elevationsOnBottom = value;
                IsModified = true;
                FirePropertyChanged("ElevationsOnBottom");
            }
        }

        /// <summary>
        /// Default false; unguarded setter.
        /// </summary>
        bool keepConvertedDimColors = false;
        public bool KeepConvertedDimColors
        {
            get { return keepConvertedDimColors; }
            set
            {
                keepConvertedDimColors = value;
                IsModified = true;
                FirePropertyChanged("KeepConvertedDimColors");
            }
        }

        /// <summary>
        /// Sets whether the laser should measure embeds automatically
        /// </summary>
        bool measureEmbeds;
        /// <summary>
        /// Of the seven automatic-measurement flags, this one and MeasureFaceCenters default to
        /// false and the other five to true; Read copies all seven.
        /// </summary>
        public bool MeasureEmbeds
        {
            get { return measureEmbeds; }
            set
            {
                measureEmbeds = value;
                IsModified = true;
                FirePropertyChanged("MeasureEmbeds");
            }
        }

        /// <summary>
        /// Sets whether the laser should measure origins automatically
        /// </summary>
        bool measureOrigins = true;
        public bool MeasureOrigins
        {
            get { return measureOrigins; }
            set
            {
                measureOrigins = value;
                IsModified = true;
                FirePropertyChanged("MeasureOrigins");
            }
        }

        /// <summary>
        /// Sets whether the laser should measure midpoints automatically
        /// </summary>
        bool measureMidpoints = true;
        public bool MeasureMidpoints
        {
            get { return measureMidpoints; }
            set
            {
                measureMidpoints = value;
                IsModified = true;
                FirePropertyChanged("MeasureMidpoints");
            }
        }

        /// <summary>
        /// Sets whether the laser should measure apparent intersections automatically
        /// </summary>
        bool measureApparentIntersections = true;
        public bool MeasureApparentIntersections
        {
            get { return measureApparentIntersections; }
            set
            {
                measureApparentIntersections = value;
                IsModified = true;
                FirePropertyChanged("MeasureApparentIntersections");
            }
        }

        /// <summary>
        /// Sets whether the laser should measure plate points automatically
        /// </summary>
        bool measurePlatePoints = true;
        public bool MeasurePlatePoints
        {
            get { return measurePlatePoints; }
            set
            {
                measurePlatePoints = value;
                IsModified = true;
                FirePropertyChanged("MeasurePlatePoints");
            }
        }

        /// <summary>
        /// Sets whether the laser should measure face centers automatically
        /// </summary>
        bool measureFaceCenters;
        public bool MeasureFaceCenters
        {
            get { return measureFaceCenters; }
            set
            {
                measureFaceCenters = value;
                IsModified = true;
                FirePropertyChanged("MeasureFaceCenters");
            }
        }

        /// <summary>
        /// Sets whether the laser should measure concrete surface automatically
        /// </summary>
        bool measureConcrete = true;
        public bool MeasureConcrete
        {
            get { return measureConcrete; }
            set
            {
                measureConcrete = value;
                IsModified = true;
                FirePropertyChanged("MeasureConcrete");
            }
        }

        /// <summary>
        /// Whether to persist where the camera was
        /// If true, whenever you open a select model window, the camera will 
        /// not reset its target
        /// </summary>
        bool persistantCraneViewState = true;
        /// <summary>
        /// Default true; unguarded setter, copied by Read.
        /// </summary>
        public bool PersistantCraneViewState
        {
            get { return persistantCraneViewState; }
            set
            {
                persistantCraneViewState = value;
                IsModified = true;
                FirePropertyChanged("PersistantCraneViewState");
            }
        }
        #endregion


        /// <summary>
        /// Whether to visibility debug
        /// </summary>
        public System.Windows.Visibility IsDebug
        {
            // Always returns Collapsed. Having no setter, it is skipped by XmlSerializer, which
            // writes only read/write properties apart from collections.
            get { return System.Windows.Visibility.Collapsed; }
        }

        int selectedProjectorTypeIndex = 0;
        /// <summary>
        /// Default 0; any index is stored without checking.
        /// </summary>
        public int SelectedProjectorTypeIndex
        {
            get { return selectedProjectorTypeIndex; }
            set
            {
                selectedProjectorTypeIndex = value;
                IsModified = true;
                FirePropertyChanged("SelectedProjectorTypeIndex");
            }
        }

        string zlicensePath = "";
        /// <summary>
        /// Set from BrowseZLicenseLocation with no existence check; default empty string.
        /// </summary>
        public string ZLicensePath
        {
            get { return zlicensePath; }
            set
            {
                zlicensePath = value;
                IsModified = true;
                FirePropertyChanged("ZLicensePath");
            }
        }


        /// <summary>
        /// Whether to ignore zero subnet requirement
        /// </summary>
        bool ignoreZeroSubnet = false;
        /// <summary>
        /// Default false; unguarded setter.
        /// </summary>
        public bool IgnoreZeroSubnet
        {
            get { return ignoreZeroSubnet; }
            set
            {
                ignoreZeroSubnet = value;
                IsModified = true;
                FirePropertyChanged("IgnoreZeroSubnet");
            }
        }

        /// <summary>
        /// Used to determine if single laser scanner connection is automatic or not
        /// </summary>
        private string lastConnectedLaser;
        /// <summary>
        /// Default null until assigned; unguarded setter, copied by Read.
        /// </summary>
        public string LastConnectedLaser
        {
            get { return lastConnectedLaser; }
            set
            {
                lastConnectedLaser = value;
                IsModified = true;
                FirePropertyChanged("LastConnectedLaser");
            }
        }
        /// <summary>
        /// Runs for every instance, including the temporary one XmlSerializer builds in Read, so
        /// both get the option lists, the commands and the two collection subscriptions.
        /// </summary>
        public UserSettings()
        {
            MeasurementUnits.Add("IN");
            MeasurementUnits.Add("FT");
            MeasurementUnits.Add("MM");
            MeasurementUnits.Add("CM");

            // Clearing first keeps the list at exactly these four formats.
            MeasurementRoundings.Clear();
            MeasurementRoundings.Add("0.00000");
            MeasurementRoundings.Add("0.0000");
            MeasurementRoundings.Add("0.000");
            MeasurementRoundings.Add("0.00");

            // Each command wraps one private or public handler; the handlers open a dialog and
            // write the result through the matching property setter.
            ChooseCalibrationFileCommand = Command.CreateNew(ChooseCalibrationFile, "ChooseCalibrationFile");
            ChooseProjektorLocationCommand = Command.CreateNew(ChooseProjectorLocation, "ChooseProjektorLocation");
            FormsLocationCommand = Command.CreateNew(FormsLocation, "FormsLocation");
            BrowseZLicenseCommand = Command.CreateNew(BrowseZLicenseLocation, "BrowseZLicense");
            CompanyLogoBrowseCommand = Command.CreateNew(CompanyLogoBrowse, "CompanyLogoBrowse");
            ChangeDefaultObjFilePathCommand = Command.CreateNew(ChooseObjFilePath, "ChangeDefaultObjFilePath");
            BrowseExporterCommand = Command.CreateNew(BrowseExporter, "BrowseExporter");
            // Hooked here so that Read's Clear and re-adds, and any later edits, set IsModified;
            // the coordinate-system handler also subscribes to each item's own changes.
            RecentFilesCollection.CollectionChanged += recentFilesCollection_CollectionChanged;
            ExportCoordinateSystems.CollectionChanged += ExportCoordinateSystems_CollectionChanged;
        }

        /// <summary>
        /// Appends two coordinate systems named Default and Structural. The adds pass through
        /// ExportCoordinateSystems_CollectionChanged, which sets IsModified and subscribes to each
        /// entry; on a collection that already holds entries this adds two more rather than
        /// replacing them.
        /// </summary>
        protected override void InitializeDefaults()
        {
            StringWrapper cs1 = new StringWrapper();
            StringWrapper cs2 = new StringWrapper();

            cs1.Name = "Default";
            cs2.Name = "Structural";

            ExportCoordinateSystems.Add(cs1);
            ExportCoordinateSystems.Add(cs2);
        }

        /// <summary>
        /// Any change to the recent-files list, including Read's Clear, marks the settings
        /// modified.
        /// </summary>
        void recentFilesCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Unfiltered file dialog for the laser calibration file.
        /// </summary>
        private void ChooseCalibrationFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            bool? result = ofd.ShowDialog();
            // ShowDialog returns bool?, so comparing with true treats cancel and null alike; a
            // file deleted between choosing and this check is also rejected, leaving
            // LaserCalibrationFile unchanged.
            if (result == true && File.Exists(ofd.FileName))
            {
                LaserCalibrationFile = ofd.FileName;
            }
        }
        /// <summary>
        /// Same accept rule as ChooseCalibrationFile, with the dialog narrowed to one executable
        /// name.
        /// </summary>
        private void ChooseProjectorLocation()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter pattern is an exact file name, so only a file of that name can be picked.
            ofd.Filter = "projektorcentral.exe|projektorcentral.exe";
            bool? result = ofd.ShowDialog();
            if (result == true && File.Exists(ofd.FileName))
            {
                ProjektorPath = ofd.FileName;
            }
        }

        /// <summary>
        /// Same accept rule as the other file pickers; the result goes to CompanyLogoPath.
        /// </summary>
        private void CompanyLogoBrowse()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter label says PNG, but its pattern list also admits .jpg and .jpeg files.
            ofd.Filter = "PNG|*.png; *.jpg; *.jpeg";
            bool? result = ofd.ShowDialog();
            if (result == true && File.Exists(ofd.FileName))
            {
                CompanyLogoPath = ofd.FileName;
            }
        }


        /// <summary>
        /// Gets called as the default command attached to the change obj file path -  Gets a folder and updates it
        /// </summary>
        public void ChooseObjFilePath()
        {
            // Opens at the current OBJ folder so the user starts from the value being changed.
            OpenFolderDialog ofd = new OpenFolderDialog();
            ofd.InitialDirectory = customObjFilePath;
            bool? result = ofd.ShowDialog();

            // Only an existing folder replaces CustomObjFilePath; cancel leaves it unchanged.
            if (result == true && Directory.Exists(ofd.FolderName))
            {
                CustomObjFilePath = ofd.FolderName;
            }

        }

        /// <summary>
        /// Saves the settings to the application data folder after the obj file path has changed
        /// </summary>
        public void SaveObjFilePath()
        {
            // Saving goes through Write, so every setting is written, not only the OBJ path.
            logger.Info("Logo directory changed. Saving");

            // Roaming ApplicationData folder plus a fixed settings subfolder, ending in a
            // backslash because Write appends the file name directly.
            string appDataSettingsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\XceleRAYtor\\Settings\\";
            this.IsModified = true;
            // IsModified is forced true first because Write returns without touching the disk when
            // it is false; Write's result is discarded.
            Write(appDataSettingsFolder);

            // Raised with the command's name after the save attempt, whether or not Write
            // succeeded.
            FirePropertyChanged("ChangeDefaultObjFilePathCommand");
        }

        /// <summary>
        /// Unlike ChooseObjFilePath and BrowseExporter, this dialog gets no initial directory and
        /// its result is not checked with Directory.Exists.
        /// </summary>
        private void FormsLocation()
        {
            OpenFolderDialog ofd = new OpenFolderDialog();

            bool? result = ofd.ShowDialog();

            if (result == true)
            {
                FormsPath = ofd.FolderName;
            }
        }

        /// <summary>
        /// Same shape as FormsLocation: no initial directory, no existence check, and cancel leaves
        /// ZLicensePath unchanged.
        /// </summary>
        private void BrowseZLicenseLocation()
        {
            OpenFolderDialog ofd = new OpenFolderDialog();

            bool? result = ofd.ShowDialog();

            if (result == true)
            {
                ZLicensePath = ofd.FolderName;
            }
        }
        /// <summary>
        /// Parses the selected label: with the default index 12 this is projectorHeights[12] =
        /// "13", giving 13f. An index outside 0 to 12 throws IndexOutOfRangeException; float.Parse
        /// uses the current culture, which does not change these whole-number labels.
        /// </summary>
        public float GetProjectorHeight()
        {
            return float.Parse(projectorHeights[selectedProjectorHeightIndex]);
        }

        /// <summary>
        /// Reads a settings file into place, or creates new ones if the settings can't be found
        /// </summary>
        public bool Read(string path)
        {
            // Clearing first makes a Read replace the recent files instead of merging them; the
            // Clear also sets IsModified through the collection handler.
            recentFilesCollection.Clear();
            // The name is joined by plain concatenation, so path must end with a directory
            // separator, matching how Write builds it.
            string filePath = path + "UserSettings.xml";

            if (!File.Exists(filePath))
            {
                // With no file, only CustomObjFilePath gets a value, an Objects folder beside the
                // executing assembly, and every other property keeps its initializer default;
                // IsModified is reset so this first run saves nothing until something changes.
                string assemblySettings = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Objects\";

                CustomObjFilePath = assemblySettings;
                IsModified = false;
                return true;
            }
            else
            {
                // Inherited; called only when a settings file exists, before deserializing.
                SetUserAndDate();
            }

            try
            {
                // Deserializes into a separate instance, which runs the constructor; properties
                // absent from the XML keep their defaults on that instance and then flow through
                // the copies below.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UserSettings));

                // FileShare.ReadWrite lets the open succeed while other handles have the file open
                // for reading or writing.
                FileStream fs = new FileStream(filePath,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
               
                UserSettings us = (UserSettings)serializer.Deserialize(fs);
                fs.Close();
                fs.Dispose();
                // Version is copied straight from the loaded instance, ahead of the other values.
                Version = us.Version;
                foreach (string filename in us.RecentFilesCollection)
                {
                    recentFilesCollection.Add(filename);
                }
                // Appends the saved coordinate systems to whatever the collection already holds;
                // each add goes through ExportCoordinateSystems_CollectionChanged, which names
                // blank entries New System and subscribes to their changes.
                us.ExportCoordinateSystems.ForEach(exportCoordinateSystems.Add);

                CompanySettingsPath = us.CompanySettingsPath;
                // Assigned to the field, so no PropertyChanged is raised for ExporterHostDirectory
                // during a Read.
                exporterHostDirectory = us.ExporterHostDirectory;

                // An empty or missing saved path falls back to the same assembly-relative Objects
                // folder used when no file exists.
                if (string.IsNullOrEmpty(us.CustomObjFilePath))
                {
                    string assemblyObjFiles = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Objects\";
                    CustomObjFilePath = assemblyObjFiles;
                }
                else
                {
                    CustomObjFilePath = us.CustomObjFilePath;
                }

                // From here values are copied through the public setters, so bindings receive
                // PropertyChanged and IsModified turns true; the reset after the try block clears
                // it once every copy has completed.
                TenantPTCloud = us.TenantPTCloud;
                UsernamePTCloud = us.UsernamePTCloud;
                // The PasswordPTCloud assignment that follows overwrites this value with
                // EncryptString of the decrypted text. If the saved EncryptedPassword is empty or
                // not valid Base64, DecryptString returns "", so the password becomes empty and
                // its cipher is regenerated from "".
                EncryptedPassword = us.PasswordPTCloud;
                PasswordPTCloud = DecryptString(us.EncryptedPassword);
                PTCloudURL = us.PTCloudURL;
                IsPTCloud = us.IsPTCloud;
                PTCUseMicrosoftLogin = us.PTCUseMicrosoftLogin;

                BaseLineWidth = us.BaseLineWidth;
                TextHeight = us.TextHeight;
                DimensionOverlap = us.DimensionOverlap;
                DimensionExtension = us.DimensionExtension;
                DimensionGap = us.DimensionGap;
                SelectionNodeDiameter = us.SelectionNodeDiameter;
                UseLargeTreeViews = us.UseLargeTreeViews;
                RotationSpeed = us.RotationSpeed;
                MiddleButtonRotate = us.MiddleButtonRotate;
                ReverseZoom = us.ReverseZoom;
                FlythoughTurnAD = us.FlythoughTurnAD;
                ReadOnlyIFC = us.ReadOnlyIFC;
                PreventMarkupDeletes = us.PreventMarkupDeletes;
                AutoOpenBOM = us.AutoOpenBOM;

                ShadingMode = us.ShadingMode;
                FaceCulling = us.FaceCulling;
                ShowLaborHours = us.ShowLaborHours;
                ShowCraneHours = us.ShowCraneHours;
                ShowSetPieces = us.ShowSetPieces;
                ShowAllGridLevels = us.ShowAllGridLevels;
                ShowGridBubblesAtEdge = us.ShowGridBubblesAtEdge;

                // Strings are copied without checking them against AntialiasingModes or
                // GraphicsBackends.
                AntialiasingMode = us.AntialiasingMode;
                GraphicsBackend = us.GraphicsBackend;

                LaserCalibrationFile = us.LaserCalibrationFile;
                LaserPort = us.LaserPort;
                LaserThickness = us.LaserThickness;
                // These two pass through the double setters, which narrow the values back to
                // float.
                LaserCrossSize = us.LaserCrossSize;
                PlateLineLength = us.PlateLineLength;
                BusScanTimeout = us.BusScanTimeout;
                NumberOfAttempts = us.NumberOfAttempts;

                MaxDeviation = us.MaxDeviation;

                // The saved index is copied without a range check; GetProjectorHeight is where an
                // out-of-range value surfaces.
                SelectedProjectorHeightIndex = us.SelectedProjectorHeightIndex;
                SelectedProjectorTypeIndex = us.SelectedProjectorTypeIndex;
                LastConnectedLaser = us.LastConnectedLaser;
                ZLicensePath = us.ZLicensePath;
                IgnoreZeroSubnet = us.IgnoreZeroSubnet;

                ProjektorPath = us.ProjektorPath;
                FormsPath = us.FormsPath;
                LastTicketHash = us.LastTicketHash;

                SelectedMeasurementUnits = us.SelectedMeasurementUnits;
                SelectedMeasurementRounding = us.SelectedMeasurementRounding;
                ParalellTolerance = us.ParalellTolerance;

                AnnotationColor = us.AnnotationColor;
                Annotation2Color = us.Annotation2Color;
                ApparentIntersectionNodeColor = us.ApparentIntersectionNodeColor;
                BackgroundBottomColor = us.BackgroundBottomColor;
                BackgroundTopColor = us.BackgroundTopColor;
                BasePlaneColor = us.BasePlaneColor;
                ConcreteNodeColor = us.ConcreteNodeColor;
                ConcreteWireframeColor = us.ConcreteWireframeColor;
                ErectionDrawConnection = us.ErectionDrawConnection;
                ErectionDrawDim = us.ErectionDrawDim;
                ErectionDrawElevation = us.ErectionDrawElevation;
                ErectionDrawJoint = us.ErectionDrawJoint;
                FaceCenterNodeColor = us.FaceCenterNodeColor;
                LaserColor = us.LaserColor;
                MarkEndColor = us.MarkEndColor;
                MarkupCompleteColor = us.MarkupCompleteColor;
                MarkupDrafterCheckColor = us.MarkupDrafterCheckColor;
                MarkupEngineerCheckColor = us.MarkupEngineerCheckColor;
                MidpointNodeColor = us.MidpointNodeColor;
                MouseOverHighlightColor = us.MouseOverHighlightColor;
                PlaneColor = us.PlaneColor;
                PlateNodeColor = us.PlateNodeColor;
                SelectedItemColor = us.SelectedItemColor;
                SelectionNodeColor = us.SelectionNodeColor;
                DimensionExtensionNodeColor = us.DimensionExtensionNodeColor;
                SurfaceColor = us.SurfaceColor;
                WireFrameColor = us.WireFrameColor;

                DisablePours = us.DisablePours;
                DisableSetupDays = us.DisableSetupDays;
                ObjExportEdges = us.ObjExportEdges;

                MinBlockoutLengthFeet = us.MinBlockoutLengthFeet;
                MinBlockoutWidthFeet = us.MinBlockoutWidthFeet;
                ShowBlockoutText = us.ShowBlockoutText;

                TreeWidth = us.TreeWidth;
                RightPaneWidth = us.RightPaneWidth;
                // PropertiesHeight is copied before TreeHeight; a saved TreeHeight of exactly 2.0
                // then resets PropertiesHeight to 1.0 through TreeHeight's setter.
                PropertiesHeight = us.PropertiesHeight;
                TreeHeight = us.TreeHeight;
                // These two setters raise PropertyChanged on a change but do not set IsModified
                // themselves.
                ShowMarkups = us.ShowMarkups;
                ShowQCPane = us.ShowQCPane;
                IsTestMenuVisible = us.IsTestMenuVisible;
                LowDetailAnimation = us.LowDetailAnimation;
                LargeQuickAccessButtons = us.LargeQuickAccessButtons;
                HiddenEdgeOpacity = us.HiddenEdgeOpacity;
                AxisSize = us.AxisSize;
                GroupDimensions = us.GroupDimensions;
                GroupDimensionLimit = us.GroupDimensionLimit;

                CompanyLogoPath = us.CompanyLogoPath;
                PDFPageNumbers = us.PDFPageNumbers;

                DarkMode = us.DarkMode;
                VirtualizedTree = us.VirtualizedTree;

                LaserEntityDivideMaxGroup = us.LaserEntityDivideMaxGroup;
                LaserEntityDivideDirection = us.LaserEntityDivideDirection;
                ElevationsOnBottom = us.ElevationsOnBottom;
                KeepConvertedDimColors = us.KeepConvertedDimColors;

                MeasureEmbeds = us.MeasureEmbeds;
                MeasureOrigins = us.MeasureOrigins;
                MeasureMidpoints = us.MeasureMidpoints;
                MeasureApparentIntersections = us.MeasureApparentIntersections;
                MeasurePlatePoints = us.MeasurePlatePoints;
                MeasureFaceCenters = us.MeasureFaceCenters;
                MeasureConcrete = us.MeasureConcrete;

                PersistantCraneViewState = us.PersistantCraneViewState;
                DoNotShowWindowForCyteRel = us.DoNotShowWindowForCyteRel;
                // Takes the deserialized list by reference rather than copying its items.
                CheckedPieceTexts = us.CheckedPieceTexts;
            }
            catch (Exception ex)
            {
                // Any failure, from malformed XML to a cryptographic exception in DecryptString,
                // is logged and reported as false; properties copied before the failure keep their
                // new values and IsModified stays as those copies left it.
                logger.Error(ex);
                return false;
            }

            // Reached only after a full copy, so a successful load counts as unchanged.
            IsModified = false;

            return true;

        }

        /// <summary>
        /// Writes the current state of the settigns to a file if one has beena changed
        /// </summary>
        public bool Write(string path)
        {
            // Nothing is written while IsModified is false, and that case still reports success.
            if (!IsModified)
                return true;

            // Called before Serialize, so whatever it updates is part of the written XML.
            SetUserAndDate();
            // Same concatenation as Read, so path needs its trailing separator here too.
            string filePath = path + "UserSettings.xml";

            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UserSettings));
                // StreamWriter creates or overwrites the file as UTF-8 text; members marked
                // XmlIgnore, such as the plaintext password and the option lists, are not written.
                TextWriter writer = new StreamWriter(filePath);
                serializer.Serialize(writer, this);
                writer.Close();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // On failure IsModified stays true, so a later Write tries again.
                return false;
            }

            // Cleared only after a complete serialize, so a repeated Write with no further changes
            // returns early.
            IsModified = false;
            return true;
        }

        /// <summary>
        /// Decrypts the passed string
        /// </summary>
        private string DecryptString(string password)
        {

           // Null or empty input, and text that is not valid Base64, return an empty string before
           // any cryptography runs.
           byte[] cipherBytes;
            try
            {
                if (!String.IsNullOrEmpty(password))
                { cipherBytes = System.Convert.FromBase64String(password); }
                else {return ""; }
            }
            catch{ return ""; }
            // Must match EncryptString exactly: PBKDF2 with SHA-512 and 5000 iterations over a
            // fixed secret and ASCII salt, taking 32 bytes for an AES-256 key. Changing any part
            // means previously saved EncryptedPassword values no longer decrypt to the original
            // text.
            byte[] key = new Rfc2898DeriveBytes("PASSWORD_KEY_PLACEHOLDER", Encoding.ASCII.GetBytes("SALT_PLACEHOLDER")
                , 5000, HashAlgorithmName.SHA512).GetBytes(32);
            // A new Aes instance per call; its Mode and Padding must be set to the same values
            // EncryptString uses.
            Aes alg = Aes.Create();
            alg.Mode = CipherMode.CBC;
            // Zero padding stores no length in the cipher text, so the plaintext end is found by
            // trimming trailing NUL characters when decoding.
            alg.Padding = PaddingMode.Zeros;

            // The IV is the ASCII bytes of a fixed literal shared with EncryptString; AES requires
            // it to be exactly 16 bytes.
            ICryptoTransform decryptor = alg.CreateDecryptor(key, Encoding.ASCII.GetBytes("IV_PLACEHOLDER__"));

            MemoryStream cipherStream = new MemoryStream(cipherBytes);
            CryptoStream decryptionStream = new CryptoStream(cipherStream, decryptor, CryptoStreamMode.Read);

            // With zero padding the plaintext is never longer than the cipher text, so a buffer of
            // the same length holds it: a 5-byte password gives one 16-byte block and a 16-byte
            // buffer.
            byte[] plainBytes = new byte[(cipherBytes.Length)];

            // One Read call fills the buffer, and only decryptedCount bytes are decoded below.
            int decryptedCount = decryptionStream.Read(plainBytes, 0, plainBytes.Length);

            cipherStream.Close();
            decryptionStream.Close();


            // Strips the zero padding: the 5-byte example decrypts to those 5 bytes followed by 11
            // NULs, which TrimEnd removes. A plaintext that itself ended in NUL characters loses
            // them as well.
            return Encoding.UTF8.GetString(plainBytes, 0, decryptedCount).TrimEnd("\0".ToCharArray());

        }
        /// <summary>
        /// Encrypts the passed string
        /// </summary>
        public string EncryptString(string password)
        {
            // Public, and produces the same Base64 form that PasswordPTCloud stores; a null
            // argument throws from Encoding.UTF8.GetBytes.
            string src = password;
            // UTF-8 here pairs with the UTF-8 decode in DecryptString; the salt and IV use ASCII
            // on both sides.
            byte[] plainBytes = Encoding.UTF8.GetBytes(src);

            // derive a key from password and salt with PBKDF2:
            byte[] key = new Rfc2898DeriveBytes("PASSWORD_KEY_PLACEHOLDER", Encoding.ASCII.GetBytes("SALT_PLACEHOLDER")
                , 5000, HashAlgorithmName.SHA512).GetBytes(32);

            // create AES256 with CBC mode:
            Aes alg = Aes.Create();
            alg.Mode = CipherMode.CBC;
            // Zero padding rounds the data up to a multiple of 16 bytes: 5 bytes become one block,
            // 16 stay one block, 17 become two.
            alg.Padding = PaddingMode.Zeros;

            // Same key and IV as DecryptString; they must stay identical for saved passwords to
            // decrypt.
            ICryptoTransform encryptor = alg.CreateEncryptor(key, Encoding.ASCII.GetBytes("IV_PLACEHOLDER__"));

            byte[] cipherBytes;
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    cs.Write(plainBytes, 0, plainBytes.Length);
                    // FlushFinalBlock writes the last padded block into the MemoryStream, so
                    // ToArray must come after it to see the whole cipher text.
                    cs.FlushFinalBlock();
                    cipherBytes = ms.ToArray();

                    cs.Close();
                }
                ms.Close();
            }

            // Base64 makes the bytes fit in an XML element: one 16-byte block encodes to 24
            // characters.
            return Convert.ToBase64String(cipherBytes);
        }



        /// <summary>
        /// Gets called as the default command attached to the browse exporter -  Gets a folder and updates it
        /// </summary>
        private void BrowseExporter()
        {
            // The dialog starts in the current exporter folder, or in My Documents when none is
            // set.
            string defaultFolder = ExporterHostDirectory;
            if (string.IsNullOrEmpty(defaultFolder))
            {
                defaultFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }

            OpenFolderDialog ofd = new OpenFolderDialog();
            ofd.InitialDirectory = defaultFolder;
            bool? result = ofd.ShowDialog();

            // Only an existing folder replaces ExporterHostDirectory; cancel leaves it unchanged.
            if (result == true && Directory.Exists(ofd.FolderName))
            {
                ExporterHostDirectory = ofd.FolderName;
            }

        }

        void ExportCoordinateSystems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove, replace, move or reset of the collection marks the settings
            // modified.
            IsModified = true;
            if (e.NewItems != null)
            {
                foreach (StringWrapper sw in e.NewItems)
                {
                    // Blank names become New System, so an entry added with no name is stored with
                    // one.
                    if (string.IsNullOrEmpty(sw.Name))
                        sw.Name = "New System";
                    // Subscribing to each entry's PropertyChanged makes edits inside an entry,
                    // such as a rename, mark the settings modified.
                    sw.PropertyChanged += sw_PropertyChanged;
                }
            }

            // Removed or replaced entries are unsubscribed; a Clear raises a Reset whose OldItems
            // is null, so this loop does not run for cleared entries.
            if (e.OldItems != null)
            {
                foreach (StringWrapper sw in e.OldItems)
                {
                    sw.PropertyChanged -= sw_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Any property change on a subscribed coordinate-system entry marks the settings modified.
        /// </summary>
        void sw_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Applies the quick access toolbar size based on the LargeQuickAccessButtons setting
        /// </summary>
        public void ApplyQuickAccessSizeSetting()
        {
            try
            {
                // Returns quietly when there is no WPF Application, and below when the main window
                // is not a MainWindow or its ribbon or toolbar is missing.
                if (System.Windows.Application.Current == null) return;

                // The as cast yields null for any other window type, which the null-conditional
                // check then turns into an early return.
                var mainWindow = System.Windows.Application.Current.MainWindow as MainWindow;
                if (mainWindow?.Ribbon?.QuickAccessToolBar == null) return;

                // 44 or 22 device-independent units, chosen from the current flag value each time
                // this runs.
                double buttonSize = LargeQuickAccessButtons ? 44 : 22;
                
                // Update the QuickAccessToolBar container size
                var toolBar = mainWindow.Ribbon.QuickAccessToolBar;
                if (toolBar != null)
                {
                    // Update the container height to match button size
                    toolBar.MaxHeight = buttonSize;
                    
                    // Force update the Ribbon's QuickAccessToolBarHeight
                    mainWindow.Ribbon.QuickAccessToolBarHeight = buttonSize;
                    
                    // Show the toolbar below the ribbon when using large buttons
                    mainWindow.Ribbon.ShowQuickAccessToolBarAboveRibbon = !LargeQuickAccessButtons;

                    // Update each button's size and alignment
                    foreach (System.Windows.UIElement item in toolBar.Items)
                    {
                        // Only Fluent Button and ToggleButton items are resized; other item types
                        // in the toolbar keep their sizes.
                        if (item is Fluent.Button button)
                        {
                            button.Height = buttonSize;
                            button.Width = buttonSize;
                            button.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                            button.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                        }
                        else if (item is Fluent.ToggleButton toggleButton)
                        {
                            toggleButton.Height = buttonSize;
                            toggleButton.Width = buttonSize;
                            toggleButton.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                            toggleButton.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Silently fail if toolbar isn't ready yet
            }
        }
    }
}
