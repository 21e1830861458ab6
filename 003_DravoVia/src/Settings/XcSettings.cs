/*
 * Holds one instance of each settings group the application uses and exposes them as read-only
 * properties for data binding, along with a command for picking the company settings folder.
 * Settings are split between a per-user folder and a company folder. The per-user folder is a
 * fixed subfolder of the roaming application-data folder, or CustomPath when that directory
 * exists, and holds UserSettings and keyboard shortcuts. The company folder comes from
 * UserSettings.CompanySettingsPath and holds every other group. Load must run before the company
 * groups are usable, because it reads UserSettings, which supplies the company path that
 * LoadCompanySettings then reads from. Save writes the per-user folder first, then the company
 * groups in a fixed order, and skips the remaining company writes after the first failure.
 */
using Microsoft.Win32;
using NLog;
using System;
using System.IO;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Each settings object is created once, together with this view model, and its field is never
    /// reassigned. Load and Save change these objects in place, so bindings to the properties below
    /// keep pointing at the same instances.
    /// </summary>
    public class XcSettings : ViewModelBase
    {
        #region properties
        /// <summary>
        /// Created in the constructor and wired to the folder picker. The folder chosen there
        /// becomes the company settings path.
        /// </summary>
        public Command ChooseCompanySettingsPathCommand { get; set; }

        private string message = string.Empty;
        public string Message
        {
            get { return message; }
            set
            {
                message = value;
                FirePropertyChanged("Message");
            }
        }

        /// <summary>
        /// Null by default. Every load and save path checks it with Directory.Exists, which is
        /// false for null, empty or missing folders. The override therefore applies only when the
        /// directory already exists, and this class never creates it.
        /// </summary>
        private string customPath = null;
        public string CustomPath
        {
            get { return customPath; }
            set
            {
                customPath = value;
                FirePropertyChanged("CustomPath");
            }
        }

        /// <summary>
        /// Read from the per-user folder in Load. Its CompanySettingsPath decides where the company
        /// groups below are read and written, so it must be loaded before LoadCompanySettings is
        /// useful.
        /// </summary>
        private UserSettings userSettings = new UserSettings();
        public UserSettings UserSettings { get { return userSettings; } }

        /// <summary>
        /// Stored in the per-user folder beside UserSettings, not in the company folder. It is
        /// loaded separately by LoadKeyboardShortcutSettings rather than by Load.
        /// </summary>
        private KeyboardShortcutSettings keyboardShortcutSettings = new KeyboardShortcutSettings();
        public KeyboardShortcutSettings KeyboardShortcutSettings { get { return keyboardShortcutSettings; } }

        /// <summary>
        /// This group and the following ones, down to BorderSettings, are company settings:
        /// LoadCompanySettings reads them and Save writes them.
        /// </summary>
        private IfcColorSettings ifcColorSettings = new IfcColorSettings();
        public IfcColorSettings IfcColorSettings { get { return ifcColorSettings; } }

        /// <summary>
        /// Exposed as ActivitySettings, and the load messages call it the activity settings.
        /// </summary>
        private ErectionSettings activitySettings = new ErectionSettings();
        public ErectionSettings ActivitySettings { get { return activitySettings; } }

        private ViewSettings viewSettings = new ViewSettings();
        public ViewSettings ViewSettings { get { return viewSettings; } }

        private ProjectorSettings projectorSettings = new ProjectorSettings();
        public ProjectorSettings ProjectorSettings { get { return projectorSettings; } }

        private SurfaceInfoSettings surfaceInfoSettings = new SurfaceInfoSettings();
        public SurfaceInfoSettings SurfaceInfoSettings { get { return surfaceInfoSettings; } }

        private AutoStepsSettings autoStepsSettings = new AutoStepsSettings();
        public AutoStepsSettings AutoStepsSettings { get { return autoStepsSettings; } }

        private MeshSettings meshSettings = new MeshSettings();
        public MeshSettings MeshSettings { get { return meshSettings; } }

        private CyteRelSettings cyteRelSettings = new CyteRelSettings();
        public CyteRelSettings CyteRelSettings { get { return cyteRelSettings; } }

        /// <summary>
        /// The field name differs from its property. Save raises its change notice under the
        /// property name HandlingSettings.
        /// </summary>
        private HandlingSettings HandingSettings = new HandlingSettings();
        public HandlingSettings HandlingSettings { get { return HandingSettings; } }

        private LaborMinutesSettings laborMinutesSettings = new LaborMinutesSettings();
        public LaborMinutesSettings LaborMinutesSettings { get { return laborMinutesSettings; } }

        private AccountabilitySettings accountabilitySettings = new AccountabilitySettings();
        public AccountabilitySettings AccountabilitySettings { get { return accountabilitySettings; } }

        private MarkDataSettings markDataSettings = new MarkDataSettings();
        public MarkDataSettings MarkDataSettings { get { return markDataSettings; } }

        private ErectionDimensionSettings erectionDimensionSettings = new ErectionDimensionSettings();
        public ErectionDimensionSettings ErectionDimensionSettings { get { return erectionDimensionSettings; } }

        private FormSettings formSettings = new FormSettings();
        public FormSettings FormSettings { get { return formSettings; } }

        private UniversalIfcSettings universalIfcSettings = new UniversalIfcSettings();
        public UniversalIfcSettings UniversalIfcSettings { get { return universalIfcSettings; } }

        private EBOMSettings eBOMSettings = new EBOMSettings();
        public EBOMSettings EBOMSettings { get { return eBOMSettings; } }

        private GeneralCompanySettings generalCompanySettings = new GeneralCompanySettings();
        public GeneralCompanySettings GeneralCompanySettings { get { return generalCompanySettings; } }

        /// <summary>
        /// Always returns Collapsed and never raises a change notice, so any element bound to it
        /// stays hidden.
        /// </summary>
        public System.Windows.Visibility IsDebug
        {
            get
            {
                return System.Windows.Visibility.Collapsed;
            }
        }

        private ConversionSettings conversionSettings = new ConversionSettings();
        public ConversionSettings ConversionSettings { get { return conversionSettings; } }

        private PieceTextSettings pieceTextSettings = new PieceTextSettings();
        public PieceTextSettings PieceTextSettings { get { return pieceTextSettings; } }

        private ReleaseSettings releaseSettings = new ReleaseSettings();
        public ReleaseSettings ReleaseSettings { get { return releaseSettings; } }

        private BorderSettings borderSettings = new BorderSettings();
        public BorderSettings BorderSettings { get { return borderSettings; } }
        #endregion

        /// <summary>
        /// Instance logger named after this class. Read and folder-creation failures below are
        /// logged here instead of being thrown.
        /// </summary>
        Logger Logger = LogManager.GetCurrentClassLogger();

        public XcSettings()
        {
            ChooseCompanySettingsPathCommand = Command.CreateNew(ChooseCompanySettingsPathChanged, "ChangeCustomSettingsPath");
        }

        /// <summary>
        /// Acts only when the dialog returns true. ShowDialog yields a nullable bool, so both a
        /// cancel (false) and null leave the path unchanged and trigger no reload.
        /// </summary>
        private void ChooseCompanySettingsPathChanged()
        {
            OpenFolderDialog openFolderDialog = new OpenFolderDialog();
            if (openFolderDialog.ShowDialog() == true)
            {
                // LoadCompanySettings runs even if ChangeCompanySettingsPath could not create the
                // folder and kept the old path; in that case the old company folder is read again.
                // If CustomPath names an existing directory, that directory is read instead of the
                // chosen one.
                ChangeCompanySettingsPath(openFolderDialog.FolderName);
                LoadCompanySettings();
            }
        }

        /// <summary>
        /// Creates the folder when it is missing, and only then records it in UserSettings. If
        /// Directory.CreateDirectory throws, for example on an invalid path or denied access, the
        /// error is logged and the method returns with CompanySettingsPath unchanged.
        /// </summary>
        public void ChangeCompanySettingsPath(string compSettingsPath)
        {
            if (!System.IO.Directory.Exists(compSettingsPath))
            {
                Logger.Info("Creating Company Settings Path: " + compSettingsPath);

                try
                {
                    Directory.CreateDirectory(compSettingsPath);
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Unable to create Company Settings Path: " + compSettingsPath);
                    return;
                }
                    
            }
            // Reached both when the folder already existed and when it was just created.
            UserSettings.CompanySettingsPath = compSettingsPath;
        }

        /// <summary>
        /// Reads UserSettings from the per-user folder, then the company groups. Example: with
        /// CustomPath null, UserSettings come from the application-data subfolder and the company
        /// groups from UserSettings.CompanySettingsPath. With CustomPath set to an existing folder,
        /// both come from that folder. A failed user read is only logged, so LoadCompanySettings
        /// still runs with whatever CompanySettingsPath UserSettings then holds.
        /// </summary>
        public void Load()
        {
            // Built by string concatenation with a backslash rather than Path.Combine. The same
            // expression is repeated in LoadKeyboardShortcutSettings and Save, so all three must
            // stay in step.
            string defaultSettingsPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\XceleRAYtor";
            if(System.IO.Directory.Exists(customPath))
            {
                defaultSettingsPath = customPath;
            }
            if (!userSettings.Read(defaultSettingsPath))
            {
                Logger.Error("Unable to read the user settings from user computer...");
            }

            LoadCompanySettings();
        }
        /// <summary>
        /// Resolves the same per-user folder as Load and Save. Register is called before Read, so
        /// it runs whether or not reading succeeds. A failed read is logged and the method returns
        /// without raising an error.
        /// </summary>
        public void LoadKeyboardShortcutSettings()
        {
            string defaultSettingsPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\XceleRAYtor";
            if (System.IO.Directory.Exists(customPath))
            {
                defaultSettingsPath = customPath;
            }
            keyboardShortcutSettings.Register();
            if (!keyboardShortcutSettings.Read(defaultSettingsPath))
            {
                Logger.Error("Unable to read the keyboard shortcut settings from user computer...");
                return;
            }
        }

        /// <summary>
        /// Each group is read independently: a failed Read is logged and the next group is still
        /// read, so one unreadable group does not stop the rest. The path from UserSettings is
        /// replaced by CustomPath when that directory exists. The company path itself is not
        /// checked for existence here, so what happens with a missing or null folder depends on
        /// each group's Read.
        /// </summary>
        private void LoadCompanySettings()
        {
            string compSettingsPath = userSettings.CompanySettingsPath;
            if (System.IO.Directory.Exists(customPath))
            {
                compSettingsPath = customPath;
            }

            if (!ifcColorSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the ifc color settings from user computer...");
            }
            // After a list-backed group is read, its first entry is selected when the list is
            // non-empty. With an empty list, the previous selection is left as it was.
            if (ifcColorSettings.IfcColors.Count > 0) ifcColorSettings.SelectedIfcColor = ifcColorSettings.IfcColors[0];

            if (!activitySettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the activity settings from user computer...");
            }
            if (activitySettings.Activities.Count > 0) activitySettings.SelectedActivity = activitySettings.Activities[0];

            if (!viewSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the view settings from user computer...");
            }

            if (!projectorSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the projector settings from user computer...");
            }

            if (!surfaceInfoSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the surface info settings from user computer...");
            }
            // Same first-entry selection as for the colors and activities, applied only after a
            // read, whether or not that read succeeded.
            if (surfaceInfoSettings.SurfaceInfos.Count > 0) surfaceInfoSettings.SelectedSurfaceInfo = surfaceInfoSettings.SurfaceInfos[0];

            if (!autoStepsSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the auto steps settings from user computer...");
            }

            if (!meshSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the mesh settings from user computer...");
            }

            if (!cyteRelSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the cyterel settings from user computer...");
            }
            if (!HandingSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the handing settings from user computer...");
            }
            if(!laborMinutesSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the BOM column settings from user computer...");
            }
            if(!accountabilitySettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the BOM column settings from user computer...");
            }
            if(!markDataSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the BOM column settings from user computer...");
            }
            if(!erectionDimensionSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the BOM column settings from user computer...");
            }
            if(!formSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the Form settings from user computer...");
            }
            if(!universalIfcSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the Universal Ifc settings from user computer...");
            }
            if(!eBOMSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the eBOM settings from user computer...");
            }
            if(!GeneralCompanySettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the general company settings from user computer...");
            }
            // The translator selection is made after the eBOM and general company reads rather
            // than right after its own read. It looks only at the universal IFC list, so the reads
            // in between do not affect it.
            if (universalIfcSettings.PropertyTranslators.Count > 0) universalIfcSettings.SelectedPropertyTranslator = universalIfcSettings.PropertyTranslators[0];


            if (!conversionSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the conversion settings from user computer...");
            }
            if (!pieceTextSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the conversion settings from user computer...");
            }
            if (!conversionSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the conversion settings from user computer...");
            }
            if(!releaseSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the release settings from user computer...");
            }
            if(!borderSettings.Read(compSettingsPath))
            {
                Logger.Error("Unable to read the border settings from user computer...");
            }
        }

        /// <summary>
        /// Writes UserSettings and keyboard shortcuts to the per-user folder, then each company
        /// group to UserSettings.CompanySettingsPath, whatever CustomPath holds. The return values
        /// of the two per-user writes are not checked, so a failure there shows no message.
        /// </summary>
        public void Save()
        {
            Logger.Info("Saving XC settings...");

            string defaultSettingsPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\XceleRAYtor";
            if (System.IO.Directory.Exists(customPath))
            {
                defaultSettingsPath = customPath;
            }
            userSettings.Write(defaultSettingsPath);
            FirePropertyChanged("UserSettings");
            keyboardShortcutSettings.Write(defaultSettingsPath);
            FirePropertyChanged("KeyboardShortcutSettings");

            // Runs before the company-folder check, so it happens even when the company folder is
            // missing.
            userSettings.SaveObjFilePath();

            // If no company folder exists, Save ends here silently: no company group is written
            // and no message is shown, although the per-user settings above are already saved.
            if (System.IO.Directory.Exists(userSettings.CompanySettingsPath) == false) return;
            // Once any Write returns false, isSaveable stays false and the && skips every later
            // Write, so the groups after the failing one keep their previous files. Example: if
            // ViewSettings fails, ProjectorSettings through BorderSettings are not written. The
            // change notice after each group is raised either way.
            bool isSaveable = true;
            if(isSaveable == true && ifcColorSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("IfcColorSettings");
            if (isSaveable == true && activitySettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("ActivitySettings");
            if (isSaveable == true && viewSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("ViewSettings");
            if (isSaveable == true && projectorSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("ProjectorSettings");
            if (isSaveable == true && surfaceInfoSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("SurfaceInfoSettings");
            if (isSaveable == true && autoStepsSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("AutoStepsSettings");
            if (isSaveable == true && cyteRelSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("CyteRelSettings");
            if (isSaveable == true && meshSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("MeshSettings");
            if (isSaveable == true && accountabilitySettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("AccountabilitySettings");
            if (isSaveable == true && HandingSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("HandlingSettings");
            if (isSaveable == true && laborMinutesSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("LaborMinutesSettings");

            if (isSaveable == true && markDataSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("MarkDataSettings");

            if (isSaveable == true && erectionDimensionSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("ErectionDimensionSettings");
            if (isSaveable == true && formSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("FormSettings");
            if (isSaveable == true && universalIfcSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("UniversalIfcSettings");
            if (isSaveable == true && eBOMSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("EBOMSettings");
            if (isSaveable == true && GeneralCompanySettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("GeneralCompanySettings");
            if (isSaveable == true && conversionSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("ConversionSettings");
            if (isSaveable == true && pieceTextSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("PieceTextSettings");
            if(isSaveable == true && releaseSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable = false;
            }
            FirePropertyChanged("ReleaseSettings");
            if(isSaveable == true && borderSettings.Write(userSettings.CompanySettingsPath) == false)
            {
                isSaveable=false;
            }
            FirePropertyChanged("BorderSettings");


            // A single message covers whichever group failed, without naming it.
            if (isSaveable == false)
            {
                MainWindowViewModel.Instance.DisplayMessage("Unable to save the company settings.");
                return;
            }
        }

        /// <summary>
        /// Only asks the question: nothing is saved or reverted here. The caller decides what to do
        /// based on the returned result.
        /// </summary>
        public System.Windows.MessageBoxResult PromptForSettingsCancelChanges()
        {
            return MainWindowViewModel.Instance.DisplayMessageYesNo("There are unsaved changes to Settings. Would you like to save them?");
        }
    }
}
