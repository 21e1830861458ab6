/*
 * Holds the automatic step rules, post-processing rules, additional steps and concrete option
 * product codes, edits them through bindable commands, picks matching step rules for a step, and
 * saves them to XML. The constructor wires commands and collection handlers, so every item later
 * added to a collection, including items copied in by Read, gets a property-changed hook that sets
 * IsModified. Read fills the collections from the file, edits change them and set IsModified, and
 * Write saves only when IsModified is true and then clears it. GetStepRules and findStepRule read
 * StepRules in collection order, so the order Read gives them affects which rule wins.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia.Settings
{

    public class AutoStepsSettings : SettingsBase
    {
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private StepRule _selectedsteprule;
        private PostProcessingRule _selectedpostprocessingrule;
        private PostProcessingAdditionalStep _selectedadditionalstep;
        /// <summary>
        /// Typed as object but read through an XcSettings cast by the storage and trailer index
        /// properties, so it must hold an XcSettings before either index is read or set to anything
        /// other than -1.
        /// </summary>
        private object _workersettings;
        /// <summary>
        /// 1 groups step rules by product code and 2 by name type; any other value leaves the
        /// grouped list empty.
        /// </summary>
        private int _settingsGroupbyIndex;
        private ConcreteOptionProductCode _selectedconcreteOptionProductCode;

        private ObservableCollection<StepRule> _steprules = new ObservableCollection<StepRule>();
        private ObservableCollection<PostProcessingRule> _postprocessingrules = new ObservableCollection<PostProcessingRule>();
        private ObservableCollection<PostProcessingAdditionalStep> _additionalsteps = new ObservableCollection<PostProcessingAdditionalStep>();
        /// <summary>
        /// Rebuilt by SettingsGroupByUpdate, which swaps in a new collection instance, so bindings
        /// must re-read GroupedStepRules after each rebuild.
        /// </summary>
        private ObservableCollection<AutoStepsGroupedItem> _groupedsteprules = new ObservableCollection<AutoStepsGroupedItem>();
        private ObservableCollection<ConcreteOptionProductCode> _concreteOptionProductCodes = new ObservableCollection<ConcreteOptionProductCode>();
        [XmlIgnore]
        public ObservableCollection<AutoStepsGroupedItem> GroupedStepRules { get { return _groupedsteprules; } }
        [XmlIgnore]
        public int SettingsGroupByIndex
        {
            get { return _settingsGroupbyIndex; }
            // The groups are rebuilt before the change notifications, so the view picks up the new
            // GroupedStepRules instance rather than the old, cleared one.
            set { _settingsGroupbyIndex = value; SettingsGroupByUpdate(); FirePropertyChanged("GroupedStepRules"); FirePropertyChanged("StepRules"); }
        }
        [XmlIgnore]
        public object WorkingSettings { get { return _workersettings; } set { _workersettings = value; FirePropertyChanged("WorkingSettings"); } }
        public ObservableCollection<ConcreteOptionProductCode> ConcreteOptionProductCodes { get { return _concreteOptionProductCodes; } }
        [XmlIgnore]
        public ConcreteOptionProductCode SelectedConcreteOptionProductCode { get { return _selectedconcreteOptionProductCode; } set { _selectedconcreteOptionProductCode = value; FirePropertyChanged("SelectedConcreteOptionProductCode"); } }
        public ObservableCollection<StepRule> StepRules { get { return _steprules; } }
        public ObservableCollection<PostProcessingRule> PostProcessingRules { get { return _postprocessingrules; } }
        public ObservableCollection<PostProcessingAdditionalStep> AdditionalSteps { get { return _additionalsteps; } }
        [XmlIgnore]
        public StepRule SelectedStepRule { get { return _selectedsteprule; } set { _selectedsteprule = value; FirePropertyChanged("SelectedStepRule"); } }
        [XmlIgnore]
        public PostProcessingRule SelectedPostProcessingRule { get { return _selectedpostprocessingrule; } set { _selectedpostprocessingrule = value; FirePropertyChanged("SelectedPostProcessingRule"); FirePropertyChanged("SelectedAdditionalStep"); FirePropertyChanged("SelectedStorageIndex"); FirePropertyChanged("SelectedTrailerIndex"); } }
        [XmlIgnore]
        public PostProcessingAdditionalStep SelectedAdditionalStep { get { return _selectedadditionalstep; } set { _selectedadditionalstep = value; FirePropertyChanged("SelectedAdditionalStep"); } }
        [XmlIgnore]
        public int SelectedStorageIndex
        {
            get
            {
                if (_selectedpostprocessingrule == null) return -1;
                if (_selectedpostprocessingrule.SelectedStorage == null) return -1;
                // The index is found by matching Name rather than by object identity, so a rule
                // holding a separate object with the same name still maps to the storage entry. If
                // no entry has that name, the lookup passes null to IndexOf.
                return (WorkingSettings as XcSettings).HandlingSettings.Storage.IndexOf((WorkingSettings as XcSettings).HandlingSettings.Storage.Where(p => p.Name == _selectedpostprocessingrule.SelectedStorage.Name).FirstOrDefault());
            }
            set
            {
                if (_selectedpostprocessingrule != null)
                {
                    // -1 is the "none" value shared with the getter: setting it clears the rule's
                    // storage, and any other value must be a valid index into the storage list.
                    if (value == -1)
                    {
                        _selectedpostprocessingrule.SelectedStorage = null;
                    }
                    else
                    {
                        _selectedpostprocessingrule.SelectedStorage = (WorkingSettings as XcSettings).HandlingSettings.Storage[value];
                    }
                }
                // Raised even when no rule is selected, so the view re-reads the getter, which
                // then returns -1.
                FirePropertyChanged("SelectedStorageIndex");
            }
        }
        [XmlIgnore]
        public int SelectedTrailerIndex
        {
            get
            {
                if (_selectedpostprocessingrule == null) return -1;
                if (_selectedpostprocessingrule.SelectedShippingPreset == null) return -1;
                // Same name-based lookup as SelectedStorageIndex, applied to the shipping presets.
                return (WorkingSettings as XcSettings).HandlingSettings.ShippingPresets.IndexOf((WorkingSettings as XcSettings).HandlingSettings.ShippingPresets.Where(p => p.Name == _selectedpostprocessingrule.SelectedShippingPreset.Name).FirstOrDefault());
            }
            set
            {
                if (_selectedpostprocessingrule != null)
                {
                    // Same -1 convention as storage: it clears the preset, and any other value
                    // indexes ShippingPresets directly.
                    if (value == -1)
                    {
                        _selectedpostprocessingrule.SelectedShippingPreset = null;
                    }
                    else
                    {
                        _selectedpostprocessingrule.SelectedShippingPreset = (WorkingSettings as XcSettings).HandlingSettings.ShippingPresets[value];
                    }
                }
                FirePropertyChanged("SelectedTrailerIndex");
            }
        }

        [XmlIgnore]
        public string[] Views { get { return Enum.GetNames(typeof(eView)); } }
        [XmlIgnore]
        public string[] DimensionTypes { get { return Enum.GetNames(typeof(eDimensionType)); } }
        [XmlIgnore]
        public string[] SuffixOptions { get { return new string[] { "", "_Assy" }; } }
        [XmlIgnore]
        public string[] NameTypes { get { return Enum.GetNames(typeof(eAutoStepsNameType)); } }
        [XmlIgnore]
        public string[] AutoNameOptions { get { return new string[] { "AutoDetection", "SplitPart", "AssemblyComponent", "WeldFitting", "AssemblyWithBOMnumbers", "PartNumber" }; } }
        [XmlIgnore]
        public Command AddStepRuleCommand { get; set; }
        [XmlIgnore]
        public Command DeleteStepRuleCommand { get; set; }
        [XmlIgnore]
        public Command LookupCodeCommand { get; set; }
        [XmlIgnore]
        public Command ChooseNoteLinkCommand { get; set; }
        [XmlIgnore]
        public Command DeleteNoteLinkCommand { get; set; }
        [XmlIgnore]
        public Command AddPostProcessingRuleCommand { get; set; }
        [XmlIgnore]
        public Command DeletePostProcessingRuleCommand { get; set; }
        [XmlIgnore]
        public Command DuplicatePostProcessingCommand { get; set; }
        [XmlIgnore]
        public Command MoveAdditionalStepUpCommand { get; set; }
        [XmlIgnore]
        public Command MoveAdditionalStepDownCommand { get; set; }
        [XmlIgnore]
        public Command AddAdditionalStepCommand { get; set; }
        [XmlIgnore]
        public Command RemoveAdditionalStepCommand { get; set; }
        [XmlIgnore]
        public Command AddConcreteOptionProductCodeCommand { get; set; }
        [XmlIgnore]
        public Command DeleteConcreteOptionProductCodeCommand { get; set; }
        /// <summary>
        /// The collection handlers are attached once here, before any Read, so items added later by
        /// Read or by the commands are hooked for change tracking.
        /// </summary>
        public AutoStepsSettings() : base()
        {
            this.AddStepRuleCommand = Command.CreateNew(this.AddStepRule, "Add Step Rule");
            this.DeleteStepRuleCommand = Command.CreateNew(this.DeleteStepRule, "Delete Selected Step Rule");
            this.LookupCodeCommand = Command.CreateNew(this.LookupCode, "Lookup Product Code");
            this.ChooseNoteLinkCommand = Command.CreateNew(ChooseNoteLink, "Set Note Links");
            this.DeleteNoteLinkCommand = Command.CreateNew(DeleteNoteLink, "Remove Note Links");
            this.AddPostProcessingRuleCommand = Command.CreateNew(this.AddPostProcessingRule, "Add Post Processing Rule");
            this.DeletePostProcessingRuleCommand = Command.CreateNew(this.DeletePostProcessingRule, "Delete Selected Post Processing Rule");
            this.DuplicatePostProcessingCommand = Command.CreateNew(this.DuplicateStep, "Duplicate Post Processing Rule");
            this._steprules.CollectionChanged += _steprules_CollectionChanged;
            this._postprocessingrules.CollectionChanged += _postprocessingrules_CollectionChanged;
            this._additionalsteps.CollectionChanged += _additionalsteps_CollectionChanged;
            this.ConcreteOptionProductCodes.CollectionChanged += ConcreteOptionProductCodes_CollectionChanged;
            this.MoveAdditionalStepUpCommand = Command.CreateNew(this.MoveAdditionalStepUp, "Move Up");
            this.MoveAdditionalStepDownCommand = Command.CreateNew(this.MoveAdditionalStepDown, "Move Down");
            this.AddAdditionalStepCommand = Command.CreateNew(this.AddAdditionalStep, "Add Step");
            this.RemoveAdditionalStepCommand = Command.CreateNew(this.RemoveAdditionalStep, "Delete Selected");
        }

        private void ConcreteOptionProductCodes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add subscribes to item changes, while every action, including Remove, Move and
            // the Reset raised by Clear, marks the settings modified.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    (item as ConcreteOptionProductCode).PropertyChanged += ConcreteOptionProductCode_PropertyChanged;
                }
            }
            IsModified = true;
        }

        private void ConcreteOptionProductCode_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        private void SettingsGroupByUpdate()
        {
            _groupedsteprules.Clear();
            // For example, rules with product codes "B2", "" and "B2" give groups "B2" (two rules)
            // and "NO-PRODUCT-CODE" (one rule), and a rule's first appearance creates its group.
            if (_settingsGroupbyIndex == 1)
            {
                foreach (var item in _steprules)
                {
                    string prdCode = item.ProductCode;
                    if (string.IsNullOrEmpty(prdCode))
                        prdCode = "NO-PRODUCT-CODE";
                    AutoStepsGroupedItem stgp = _groupedsteprules.Where(p => p.GroupName == prdCode).FirstOrDefault();
                    if (stgp != null)
                    {
                        stgp.GroupedEnts.Add(item);
                    }
                    else
                    {
                        _groupedsteprules.Add(new AutoStepsGroupedItem(this) { GroupName = prdCode });
                        _groupedsteprules[_groupedsteprules.Count - 1].GroupedEnts.Add(item);
                    }
                }
            }
            else if (_settingsGroupbyIndex == 2)
            {
                foreach (var item in _steprules)
                {
                    string prdCode = item.NameType;
                    AutoStepsGroupedItem stgp = _groupedsteprules.Where(p => p.GroupName == prdCode).FirstOrDefault();
                    if (stgp != null)
                    {
                        stgp.GroupedEnts.Add(item);
                    }
                    else
                    {
                        _groupedsteprules.Add(new AutoStepsGroupedItem(this) { GroupName = prdCode });
                        _groupedsteprules[_groupedsteprules.Count - 1].GroupedEnts.Add(item);
                    }
                }
            }

            // order groups by name
            List<AutoStepsGroupedItem> items = _groupedsteprules.ToList();
            // AlphanumComparator decides the final group order, replacing the order of first
            // appearance in _steprules.
            items.Sort((a, b) => new AlphanumComparator().Compare(a.GroupName, b.GroupName));
            // The collection is replaced, not reordered in place, so anything holding the previous
            // instance keeps the cleared, unsorted one.
            _groupedsteprules = new ObservableCollection<AutoStepsGroupedItem>(items);
        }

        private void _additionalsteps_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    (item as PostProcessingAdditionalStep).PropertyChanged += _additionalsteps_PropertyChanged;
                }
            }
            IsModified = true;
        }

        private void _postprocessingrules_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // Post-processing rules share the additional-step handler so that their
                // SelectedShippingPreset and SelectedStorage changes reach the index properties.
                foreach (var item in e.NewItems)
                {
                    (item as PostProcessingRule).PropertyChanged += _additionalsteps_PropertyChanged;
                }
            }
            IsModified = true;
        }

        private void _steprules_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    (item as StepRule).PropertyChanged += AutoStepsSettings_PropertyChanged;
                }
            }
            IsModified = true;
        }

        private void AutoStepsSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        private void _additionalsteps_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A change reported under this name is dropped without marking the settings modified.
            if (e.PropertyName == "IgnoredPropertyName")
            {
                return;
            }
            // Forwarded so the bound trailer index is recomputed from the rule's new preset.
            if (e.PropertyName == "SelectedShippingPreset")
            {
                FirePropertyChanged("SelectedTrailerIndex");
            }
            if (e.PropertyName == "SelectedStorage")
            {
                FirePropertyChanged("SelectedStorageIndex");
            }

            // Any other property change, including the two forwarded ones, marks the settings as
            // needing a write.
            IsModified = true;
        }

        private void AddAdditionalStep()
        {
            PostProcessingAdditionalStep ns = new PostProcessingAdditionalStep();
            // Adding raises CollectionChanged, which hooks the new step and sets IsModified before
            // it becomes the selection.
            _additionalsteps.Add(ns);
            SelectedAdditionalStep = ns;
        }
        private void RemoveAdditionalStep()
        {
            if (_selectedadditionalstep == null)
                return;
            _additionalsteps.Remove(_selectedadditionalstep);
        }
        private void MoveAdditionalStepDown()
        {
            if (_selectedadditionalstep == null)
                return;
            int index = _additionalsteps.IndexOf(_selectedadditionalstep);
            // The last item cannot move further down. For example, with three steps and the
            // selection at index 1, the item is removed and reinserted at index 2.
            if (index != _additionalsteps.Count - 1)
            {
                // The item is kept in a local because Remove and Insert can change the selection
                // while the list is briefly without it, and the field is then restored so the
                // moved item stays selected.
                PostProcessingAdditionalStep item = _selectedadditionalstep;
                _additionalsteps.Remove(item);
                _additionalsteps.Insert(index + 1, item);
                _selectedadditionalstep = item;
                FirePropertyChanged("SelectedAdditionalStep");
            }
        }
        private void MoveAdditionalStepUp()
        {
            if (_selectedadditionalstep == null)
                return;
            int index = _additionalsteps.IndexOf(_selectedadditionalstep);
            // The first item cannot move up. For example, at index 2 the item is removed and
            // reinserted at index 1.
            if (index != 0)
            {
                PostProcessingAdditionalStep item = _selectedadditionalstep;
                _additionalsteps.Remove(item);
                _additionalsteps.Insert(index - 1, item);
                _selectedadditionalstep = item;
                FirePropertyChanged("SelectedAdditionalStep");
            }
        }
        public void AddStepRule()
        {
            StepRule stp = new StepRule();
            _steprules.Add(stp);
            SelectedStepRule = stp;
        }
        public void DeleteStepRule()
        {
            if (_selectedsteprule == null)
                return;
            _steprules.Remove(_selectedsteprule);
        }
        private void DeletePostProcessingRule()
        {
            if (_selectedpostprocessingrule == null)
                return;
            _postprocessingrules.Remove(_selectedpostprocessingrule);
        }
        private void DuplicateStep()
        {
            if (_selectedpostprocessingrule == null)
                return;
            // The copy is made by the rule's own Clone, then appended at the end and selected, so
            // the new copy is the rule the editor shows.
            PostProcessingRule newitem = _selectedpostprocessingrule.Clone();
            _postprocessingrules.Add(newitem);
            SelectedPostProcessingRule = newitem;
        }
        private void AddPostProcessingRule()
        {
            PostProcessingRule stp = new PostProcessingRule();
            _postprocessingrules.Add(stp);
            SelectedPostProcessingRule = stp;
        }
        public void LookupCode()
        {

        }

        /// <summary>
        /// Tries the sources in a fixed order and moves on to the next only while nothing has been
        /// found: the step code as a PartNumber rule, each SW configuration as an
        /// AssemblyWithBOMnumbers rule, the part name as a SplitPart rule, then the
        /// AssemblyComponent fallbacks. Only the configuration stage can return more than one rule,
        /// and it adds each distinct rule once.
        /// </summary>
        public List<StepRule> GetStepRules(XcEntity step,string concreteCode)
        {
            var stepRulesAr = new List<StepRule>();
            string scode = XcUtils.GetStepCode(step);
            if (!string.IsNullOrEmpty(scode))
            {
                StepRule rfp = findStepRule(scode, eAutoStepsNameType.PartNumber, concreteCode);
                if (rfp != null)
                {
                    stepRulesAr.Add(rfp);
                }
            }
            if (stepRulesAr.Count == 0)
            {
                List<string> swconfigurations = XcUtils.GetStepSWConfigurations(step);
                if (swconfigurations.Count > 0)
                {
                    // Each configuration is looked up on its own, so a step with configurations
                    // "A" and "B" can return two different rules, while a rule found for both is
                    // added once.
                    foreach (var swconfiguration in swconfigurations)
                    {
                        StepRule rfp = findStepRule(swconfiguration, eAutoStepsNameType.AssemblyWithBOMnumbers, concreteCode);
                        if (rfp != null && !stepRulesAr.Contains(rfp))
                        {
                            stepRulesAr.Add(rfp);
                        }
                    }
                }
            }
            if (stepRulesAr.Count == 0)
            {
                string sname = XcUtils.GetStepPartName(step);
                if (!string.IsNullOrEmpty(sname))
                {
                    StepRule rfp = findStepRule(sname, eAutoStepsNameType.SplitPart, concreteCode);
                    if (rfp != null)
                    {
                        stepRulesAr.Add(rfp);
                    }
                }
            }

            if (stepRulesAr.Count == 0)
            {
                // This fallback compares the rule's Name, not its NameType, with the text
                // "AssemblyComponent", and it needs the concrete code to match the rule's product
                // code, with a missing product code compared as an empty string.
                StepRule rfp = StepRules.Where(p => p.Name == eAutoStepsNameType.AssemblyComponent.ToString() && XcUtils.TextMatches(concreteCode, string.IsNullOrEmpty(p.ProductCode) ? "" : p.ProductCode, true)).FirstOrDefault();
                if (rfp != null)
                {
                    stepRulesAr.Add(rfp);
                }
            }
            if (stepRulesAr.Count == 0)
            {
                // This last fallback ignores the product code and takes the first rule with that
                // name in StepRules order, so it returns a rule whenever one named
                // AssemblyComponent exists.
                StepRule rfp = StepRules.Where(p => p.Name == eAutoStepsNameType.AssemblyComponent.ToString()).FirstOrDefault();
                if (rfp != null)
                {
                    stepRulesAr.Add(rfp);
                }
            }

            return stepRulesAr;
        }

        /// <summary>
        /// Runs four passes over StepRules and returns the first hit. Rules whose product code
        /// matches concreteCode are tried before rules with no product code, and within each group
        /// the name is compared first with TextMatches' last argument false and then with it true.
        /// A rule whose product code does not match concreteCode is never returned.
        /// </summary>
        private StepRule findStepRule(string name, eAutoStepsNameType nameType, string concreteCode)
        {
            foreach (StepRule sr in StepRules)
            {
                if (sr.NameType == nameType.ToString() && !string.IsNullOrEmpty(sr.ProductCode) && XcUtils.TextMatches(concreteCode, sr.ProductCode, true))
                {
                    if ((XcUtils.TextMatches(name, sr.Name, false)))
                    {
                        return sr;
                    }
                }
            }

            // Second pass: the same product-code rules, now with TextMatches' last argument true,
            // reached only when no rule matched in the first pass.
            foreach (StepRule sr in StepRules)
            {
                if (sr.NameType == nameType.ToString() && !string.IsNullOrEmpty(sr.ProductCode) && XcUtils.TextMatches(concreteCode, sr.ProductCode, true))
                {
                    if ((XcUtils.TextMatches(name, sr.Name, true)))
                    {
                        return sr;
                    }
                }
            }

            // Rules with no product code are tried only after every rule with a product code has
            // failed for this concrete code.
            foreach (StepRule sr in StepRules)
            {
                if (sr.NameType == nameType.ToString() && string.IsNullOrEmpty(sr.ProductCode) && XcUtils.TextMatches(name, sr.Name, false))
                {
                    return sr;
                }
            }

            foreach (StepRule sr in StepRules)
            {
                if (sr.NameType == nameType.ToString() && string.IsNullOrEmpty(sr.ProductCode) && XcUtils.TextMatches(name, sr.Name, true))
                {
                    return sr;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true only when text matches ruleText and the step name passes the suffix test.
        /// stepName must not be null, since it is lowercased.
        /// </summary>
        public static bool TextMatches(string text, string ruleText, string stepName, string stepNameSuffix)
        {
            if (XcUtils.TextMatches(text, ruleText, true))
            {
                // "_NOT_ASSY" inverts the test: for example, "Frame_ASSY-P" lowercases to
                // "frame_assy-p", which ends with "_assy-p", so it fails, while "Frame" passes.
                if (stepNameSuffix == "_NOT_ASSY")
                {
                    string stepLower = stepName.ToLower();
                    if (!stepLower.EndsWith("_assy") && !stepLower.EndsWith("_assy-p") && !stepLower.EndsWith("_assy-ra") && !stepLower.EndsWith("_assy-ra-p"))
                    {
                        return true;
                    }
                }
                else if (stepName.ToLower().EndsWith(stepNameSuffix))
                {
                    return true;
                }
            }
            return false;
        }

        public void ChooseNoteLink()
        {
            if (_selectedsteprule == null)
                return;
            OpenFileDialog odialog = new OpenFileDialog();
            // A cancelled dialog leaves the existing link unchanged.
            if (odialog.ShowDialog() != true)
                return;
            _selectedsteprule.Link = odialog.FileName;
            // Set directly so the change is recorded whether or not the rule reports it through
            // PropertyChanged.
            IsModified = true;
        }

        public void DeleteNoteLink()
        {
            if (_selectedsteprule == null)
                return;
            _selectedsteprule.Link = null;
            IsModified = true;
        }

        public bool Read(string path)
        {
            // The collections are cleared first, so a missing file leaves empty settings, and the
            // Reset events set IsModified, which the success paths reset to false.
            _steprules.Clear();
            _postprocessingrules.Clear();
            _additionalsteps.Clear();
            ConcreteOptionProductCodes.Clear();

            // CustomAutoSteps.xml, the file Write produces, takes priority, and AutoSteps.xml is
            // read only when it is absent.
            string fullPath = path + "\\CustomAutoSteps.xml";
            if (!File.Exists(fullPath))
            {
                fullPath = path + "\\AutoSteps.xml";
                if (!File.Exists(fullPath))
                {
                    IsModified = false;
                    // Having neither file is not a failure, so the empty settings are reported as
                    // read and unmodified.
                    return true;
                }
            }

            try
            {
                // Deserializes into a separate instance and copies its items across, so the
                // handlers attached by this instance's constructor hook every loaded item.
                var serializer = new XmlSerializer(typeof(AutoStepsSettings));
                FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                var temp = (AutoStepsSettings)serializer.Deserialize(fs);
                fs.Close();
                fs.Dispose();

                // Step rules are loaded sorted by Name, which fixes the first-match order used by
                // findStepRule and GetStepRules.
                foreach (var item in temp.StepRules.OrderBy(p => p.Name))
                {
                    // A comma-separated CombineWith is expanded into CombineWithList entries typed
                    // PartNumber, skipping blank pieces, so " A, ,B" gives "A" and "B". The string
                    // is then nulled, so only the list is written back.
                    if (item.CombineWith != null)
                    {
                        item.CombineWithList.Clear();
                        var array = item.CombineWith.Split(new char[] { ',' });
                        foreach (var lt in array)
                        {
                            var str = lt.Trim();
                            if (!string.IsNullOrEmpty(str))
                            {
                                var cbi = new CombineWithItem();
                                cbi.Name = str;
                                cbi.NameType = eAutoStepsNameType.PartNumber.ToString();
                                item.CombineWithList.Add(cbi);
                            }
                        }
                        item.CombineWith = null;
                    }
                    _steprules.Add(item);
                    
                }

                foreach (var item in temp.PostProcessingRules.OrderBy(p => p.ProductCode))
                {
                    _postprocessingrules.Add(item);
                }

                // Additional steps keep their file order, which is the order set by the move
                // commands.
                foreach (var item in temp.AdditionalSteps)
                {
                    _additionalsteps.Add(item);
                }

                foreach (var item in temp.ConcreteOptionProductCodes)
                {
                    ConcreteOptionProductCodes.Add(item);
                }
            }
            catch (Exception ex)
            {
                // On failure the collections may be partly filled and IsModified stays true from
                // the clears, so the caller must check the return value.
                logger.Error(ex);
                return false;
            }

            IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            // Nothing is written while IsModified is false, so an unchanged load never creates the
            // custom file.
            if (!IsModified)
            {
                return true;
            }
            SetUserAndDate();

            // Saving always targets CustomAutoSteps.xml, so a later Read prefers it over
            // AutoSteps.xml in the same folder.
            string fullPath = path + "\\CustomAutoSteps.xml";
            try
            {
                var serializer = new XmlSerializer(typeof(AutoStepsSettings));
                TextWriter textWriter = new StreamWriter(fullPath);
                // Only members without XmlIgnore are written, so of this class's members only the
                // four rule and code collections are saved, not the selections, commands or
                // grouping.
                serializer.Serialize(textWriter, this);
                textWriter.Close();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // IsModified stays true after a failed write, so the next Write tries again.
                return false;
            }
            IsModified = false;
            return true;
        }
    }
}
