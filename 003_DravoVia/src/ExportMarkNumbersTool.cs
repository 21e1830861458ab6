/*
 * Compares the mark numbers of concrete entities in the active Revit project's project tree with
 * the marks stored on CyteRel for the matching job, shows the result in a grid window, and uploads
 * the marks the user selects. ExportMarksToPTCloud runs the whole flow. It reads static data,
 * jobs, existing marks and job products through the CyteRel service on background tasks. It then
 * gathers model entities per mark number into parallel dictionaries and fills markData with one
 * row per model mark plus one row per server-only mark. After the window closes, the selected
 * marks are exported in three passes so master marks get their server ids before child marks refer
 * to them, and ExportExcel can then copy the rows of the exported marks from that same markData
 * into a new Excel worksheet. The mainWindowActive flag and the ribbon and progress state on the
 * main view model are set at the start and are restored on each exit path.
 */
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Settings;
using DravoVia.UI;
using Excel = Microsoft.Office.Interop.Excel;

namespace DravoVia
{
    public class ExportMarkNumbersTool : ToolBase
    {
        /// <summary>
        /// Blocks a second run while one is in progress; set once the document checks pass, and
        /// cleared on each early return and at the end of ExportMarksToPTCloud.
        /// </summary>
        bool mainWindowActive = false;

        /// <summary>
        /// Comparison table built fresh by each run of ExportMarksToPTCloud and read again by
        /// ExportExcel, so ExportExcel works on whatever the last run produced.
        /// </summary>
        DataTable markData;
        DataView myView;
        /// <summary>
        /// The setter raises the change notification even when the same view is assigned again, so
        /// assigning it after the rows are added notifies the bindings a second time.
        /// </summary>
        public DataView DataView
        {
            get { return myView; }
            set { myView = value; FirePropertyChanged("DataView"); }
        }
        /// <summary>
        /// The getter returns the same collection instance each time and there is no setter.
        /// </summary>
        ObservableCollection<DataRowView> selectedRows = [];
        public ObservableCollection<DataRowView> SelectedRows
        {
            get { return selectedRows; }
        }

        /// <summary>
        /// Placeholder stored when the parent names of repeated marks disagree; stored names are
        /// compared against it ignoring case.
        /// </summary>
        private const string EMPTY_TEXT = "";

        // the tool's large (32 px) icon
        private string Icon32 => IsActiveCommand.IconLarge;

        /// <summary>
        /// Ribbon command created in the constructor; it calls the same method as OnStart, so both
        /// entry points share the mainWindowActive guard.
        /// </summary>
        Command _exportMarksCommand;
        public Command ExportMarksCommand
        {
            get { return _exportMarksCommand; }
            set { _exportMarksCommand = value; }
        }


        /// <summary>
        /// Registers the tool for Revit documents with the project tree style, under the Export and
        /// CyteRel license flags and the static data read requirement.
        /// </summary>
        public ExportMarkNumbersTool(MainWindowViewModel mainVM) : base(
            mainVM,
            eLicenseTypes.Export | eLicenseTypes.CyteRel,
            eDocType.RevitDocument,
            eTreeStyle.Project,
            "Export Mark Numbers",
            eCommandLocation.Home,
            eCyteRelRequirements.StaticDataRead
            )
        {
            _mainVM = mainVM;
            // The command reuses the tool's large icon and has no key modifiers.
            ExportMarksCommand = Command.CreateNew(ExportMarksToPTCloud, "Export Marks", "", "Export to CyteRel\nfrom active model", Icon32, eCommandLocation.HomeLicense, eLicenseTypes.None, eKeyModifiers.None, eKeyModifiers.None, "");
        }

        /// <summary>
        /// Starting the tool runs the export flow directly; because that method is async void,
        /// OnStart returns when the first incomplete await is reached.
        /// </summary>
        protected override void OnStart()
        {
            ExportMarksToPTCloud();
        }

        /// <summary>
        /// Validates the document, loads server data, builds the per-mark aggregates, fills
        /// markData, shows the mark window and exports the chosen marks. Callers cannot await an
        /// async void method, so each expected failure is handled here by showing a message and
        /// restoring the UI state.
        /// </summary>
        public async void ExportMarksToPTCloud()
        {
            // Returns silently if an earlier run still has its window open or is still exporting.
            if (mainWindowActive)
            {
                return;
            }
            // Only a Revit document can be compared, because the job is found from its project
            // number.
            if (_mainVM.ActiveDoc == null || _mainVM.ActiveDoc.GetDocType() != eDocType.RevitDocument)
            {
                _mainVM.DisplayMessage("No Active Revit Project Found");
                return;
            }

            //setup window, vars and windows
            MarkExportWindow markWindow = new(this)
            {
                DataContext = this
            };
            // From here on, every exit must clear mainWindowActive and re-enable the ribbon, and
            // each early return below does so.
            mainWindowActive = true;
            _mainVM.IsRibbonEnabled = false;
            _mainVM.ProgressIsIndeterminate = true;
            _mainVM.ProgressVisibility = Visibility.Visible;
            _mainVM.SetStatusMessage("Connecting to CyteRel");
            List<PtMark> ptmarks = [];
            List<PtJob> ptjobs = [];
            List<PtStaticDataValue> values = [];

            // Static data values are read synchronously, before the try block; they supply the
            // drawing type ids used later when child marks are exported.
            _mainVM.CyteRelManager.CyteRelService.ReadStaticDataValues(values);
            // Reading jobs is the first network call, so any exception from it is reported as a
            // connection failure.
            try
            {
                //Read jobs from the server
                await System.Threading.Tasks.Task.Factory.StartNew(() => _mainVM.CyteRelManager.CyteRelService.ReadJobs(ptjobs));
            }
            catch
            {
                _mainVM.DisplayMessage("Failed to connect to CyteRel \n Please make sure you are connected to the internet");
                _mainVM.ClearStatusMessage();
                _mainVM.ProgressVisibility = Visibility.Collapsed;
                mainWindowActive = false;
                _mainVM.IsRibbonEnabled = true;
                return;
            }

#pragma warning restore CS8602
            // Takes the first job whose number ends with the project number; for example, project
            // number 1234 matches job J-1234, and if several jobs end that way the first in server
            // order wins.
            PtJob job = (from j in ptjobs where j.Number.EndsWith(_mainVM.ActiveDoc.GetProjectNumber()) select j).FirstOrDefault();

            // Without a matching job nothing can be compared, so the UI state is restored and the
            // run ends.
            if (job == null)
            {
                _mainVM.DisplayMessage("No Job assigned to this project `" + _mainVM.ActiveDoc.GetProjectNumber() + "`");
                _mainVM.ClearStatusMessage();
                _mainVM.ProgressVisibility = Visibility.Collapsed;
                mainWindowActive = false;
                _mainVM.IsRibbonEnabled = true;
                return;
            }

            _mainVM.ProgressIsIndeterminate = true;
            _mainVM.ProgressVisibility = Visibility.Visible;
            _mainVM.SetStatusMessage("Getting existing marks from CyteRel");

            // The mark read and its failure cleanup both run inside the background task, which
            // returns false so the awaiting code can stop without touching the UI again.
            bool marksRead = await System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                PtResult readMarksResult = _mainVM.CyteRelManager.CyteRelService.ReadMarks(job, ptmarks, true);
                if (!readMarksResult.Success)
                {
                    _mainVM.DisplayMessage("Failed to retrieve existing marks");
                    _mainVM.ClearStatusMessage();
                    _mainVM.ProgressVisibility = Visibility.Collapsed;
                    mainWindowActive = false;
                    _mainVM.IsRibbonEnabled = true;
                    return false;
                }
                return true;
            });
            if (!marksRead)
            {
                return;
            }

            _mainVM.ProgressIsIndeterminate = true;
            _mainVM.ProgressVisibility = Visibility.Visible;
            _mainVM.SetStatusMessage("Getting job products from CyteRel");
            List<PtJobProduct> jobProducts = [];
            // Job products map codes to products; an entity whose code has no product is reported
            // and its mark is not exported.
            await System.Threading.Tasks.Task.Factory.StartNew(() => _mainVM.CyteRelManager.CyteRelService.ReadJobProducts(job, jobProducts));

            _mainVM.ClearStatusMessage();
            _mainVM.ProgressVisibility = Visibility.Collapsed;

            // Takes the first tree with the Project style and flattens it, so each occurrence of a
            // mark anywhere in the hierarchy is visited once.
            List<XcEntity> entities = (from t in _mainVM.ActiveDoc.Trees where (t.Style == eTreeStyle.Project) select t).FirstOrDefault().GetFlatTreeItems();

            // Per-mark aggregates keyed by the bare mark number. Every dictionary except pasets
            // and mastermarks gets one entry the first time a mark is seen, so later lookups by
            // mark always find a key.
            List<string> processedMarks = [];
            Dictionary<string, int> pieceCount = [];
            Dictionary<string, string> mlengths = [];
            Dictionary<string, string> mwidths = [];
            Dictionary<string, double> mvolumes = [];
            Dictionary<string, double> mweights = [];
            Dictionary<string, long> jobproductids = [];
            Dictionary<string, string> markCode = [];
            Dictionary<string, string> parents = [];
            Dictionary<string, string> parentparents = [];
            Dictionary<string, string> pasets = [];

            // Names of entities skipped for missing data; productNotFound holds each unknown code
            // once.
            List<string> codesWarnings = [];
            List<string> namesWarnings = [];
            List<string> productNotFound = [];
            // Maps a child's job-prefixed mark number to its master's job-prefixed number, for
            // example J1-A10 to J1-M5.
            Dictionary<string, string> mastermarks = [];

            //create the datatable
            markData = new DataTable();
            // PT columns hold the server's values, and EX and Req columns hold the values taken
            // from the model.
            markData.Columns.Add("In CyteRel");
            markData.Columns.Add("Mark");
            markData.Columns.Add("Product");
            markData.Columns.Add("Parent");
            markData.Columns.Add("Parent Parent");
            markData.Columns.Add("PT Pieces");
            markData.Columns.Add("EX Pieces");
            markData.Columns.Add("PT Length");
            markData.Columns.Add("Req Length");
            markData.Columns.Add("PT Width");
            markData.Columns.Add("Req Width");
            // Weight and volume columns are typed float, so the formatted strings assigned later
            // are converted to numbers when they are stored.
            markData.Columns.Add("PT Weight", typeof(float));
            markData.Columns.Add("Req Weight", typeof(float));
            markData.Columns.Add("PT Volume", typeof(float));
            markData.Columns.Add("Req Volume", typeof(float));
            markData.Columns.Add("Warning/Errors");

            // The view is assigned before any rows exist so the window has something to bind to;
            // it is assigned again after the table is filled.
            DataView = markData?.DefaultView;
            foreach (XcEntity entity in entities)
            {
                if (XcUtils.IsConcreteEntity(entity))
                {
                    // An entity is skipped only when its name contains master mark in any case and
                    // its object type equals TopLevelAssembly; either condition alone still lets
                    // the entity through.
                    string objecttype = DocTranslator.GetObjectType(entity);
                    //The Master Mark cannot be a Top Level Assembly
                    if (!entity.Name.ToLower().Contains("master mark") || !objecttype.Equals(eObjectType.TopLevelAssembly))
                    {
                        string marknumber = entity.MarkNumber;
                        // An entity without a mark number is reported by name and contributes
                        // nothing.
                        if (marknumber.Length == 0)
                        {
                            namesWarnings.Add(entity.Name);
                        }
                        else
                        {
                            string code = entity.GetCode();
                            // An entity that has a mark but no code is reported by name; only an
                            // exact empty string counts as no code.
                            if (code == string.Empty)
                            {
                                codesWarnings.Add(entity.Name);
                            }
                            else
                            {
                                //There cannot be a mark number for something thats not in PT
                                PtJobProduct jobProduct = jobProducts.FirstOrDefault(jp => jp.Code.Equals(code, StringComparison.OrdinalIgnoreCase));

                                // Product codes are matched ignoring case and the first match is
                                // used; an unknown code is listed once, and every entity carrying
                                // it is dropped.
                                if (jobProduct == null)
                                {
                                    if (!productNotFound.Contains(code))
                                    {
                                        productNotFound.Add(code);
                                    }
                                }
                                else
                                {
                                    // For assemblies, the first descendant of type MasterMark
                                    // links this mark to that master if the master has a mark
                                    // number. The check runs for every occurrence, but the first
                                    // link recorded for a mark is kept.
                                    if (objecttype.Equals(eObjectType.Assembly, StringComparison.OrdinalIgnoreCase))
                                    {
                                        XcEntity masterMark = entity.GetAllChildren().Where(c => DocTranslator.GetObjectType(c) == eObjectType.MasterMark).FirstOrDefault();
                                        if (masterMark != null && masterMark.MarkNumber != string.Empty && !mastermarks.ContainsKey(job.Number + "-" + marknumber))
                                        {
                                            mastermarks.Add(job.Number + "-" + marknumber, job.Number + "-" + masterMark.MarkNumber);
                                        }
                                    }

                                    // Only the first occurrence of a mark supplies its dimensions,
                                    // weight, volume, product, code and PA set; later occurrences
                                    // only raise the piece count and may clear the parent names.
                                    if (!processedMarks.Contains(marknumber))
                                    {
                                        processedMarks.Add(marknumber);
                                        pieceCount.Add(marknumber, 1);

                                        double length = 0;
                                        double width = 0;
                                        double r_weight = 0;
                                        double r_volume = 0;
                                        // Length and width come from the General property set and
                                        // stay 0 when absent; double.Parse uses the current
                                        // culture and throws if the value is not a number.
                                        if (entity.Properties.FirstOrDefault(p => (p.PropertySetName == PredefinedPropertySets.General) && p.Name == PredefinedProperties.Generic.Length) != null)
                                        {
                                            length = double.Parse(entity.Properties.FirstOrDefault(p => (p.PropertySetName == PredefinedPropertySets.General) && p.Name == PredefinedProperties.Generic.Length).Value);
                                        }

                                        if (entity.Properties.FirstOrDefault(p => (p.PropertySetName == PredefinedPropertySets.General) && p.Name == PredefinedProperties.Generic.Width) != null)
                                        {
                                            width = double.Parse(entity.Properties.FirstOrDefault(p => (p.PropertySetName == PredefinedPropertySets.General) && p.Name == PredefinedProperties.Generic.Width).Value);
                                        }

                                        // Weight comes from the first one found of: the CyteRel
                                        // WeightReq property, the CyteRel Weight property, then a
                                        // Weight property in any set; it is 0 if none exist.
                                        if (entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PredefinedProperties.CyteRel.WeightReq) != null)
                                        {
                                            r_weight = double.Parse(entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PredefinedProperties.CyteRel.WeightReq).Value);
                                        }
                                        else if (entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PropertyNames.Weight) != null)
                                        {
                                            r_weight = double.Parse(entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PropertyNames.Weight).Value);
                                        }
                                        else if (entity.Properties.FirstOrDefault(p => p.Name == PropertyNames.Weight) != null)
                                        {
                                            r_weight = double.Parse(entity.Properties.FirstOrDefault(p => p.Name == PropertyNames.Weight).Value);
                                        }

                                        // Volume follows the same fallback: CyteRel VolumeReq,
                                        // then CyteRel Usage, then Volume from any set.
                                        if (entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PredefinedProperties.CyteRel.VolumeReq) != null)
                                        {
                                            r_volume = double.Parse(entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PredefinedProperties.CyteRel.VolumeReq).Value);
                                        }
                                        else if (entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PropertyNames.Usage) != null)
                                        {
                                            r_volume = double.Parse(entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PropertyNames.Usage).Value);
                                        }
                                        else if (entity.Properties.FirstOrDefault(p => p.Name == PropertyNames.Volume) != null)
                                        {
                                            r_volume = double.Parse(entity.Properties.FirstOrDefault(p => p.Name == PropertyNames.Volume).Value);
                                        }

                                        //get the values
                                        string length_str = UnitConverter.Convert(length, eUnitTypes.UT_LENGTH, eUnitTypes.UT_METRICLENGTH);
                                        // A converted length containing '<' is replaced by 0.0,
                                        // and the model value is then compared with the server as
                                        // 0.0; width below is treated the same way.
                                        if (length_str.Contains('<'))
                                        {
                                            length_str = "0.0";
                                        }

                                        string width_str = UnitConverter.Convert(width, eUnitTypes.UT_LENGTH, eUnitTypes.UT_METRICLENGTH);
                                        if (width_str.Contains('<'))
                                        {
                                            width_str = "0.0";
                                        }

                                        // Worked example: a raw weight of 1000 becomes 2.2046226;
                                        // the value is stored unrounded and is rounded only when
                                        // written to the table.
                                        double r_weight_str = (r_weight * 0.0022046226);//convert to lbs

                                        // Volume is scaled by 1.308, so for example 2 becomes
                                        // 2.616.
                                        double r_volume_str = r_volume * 1.308;

                                        mlengths.Add(marknumber, length_str);
                                        mwidths.Add(marknumber, width_str);
                                        mweights.Add(marknumber, r_weight_str);
                                        mvolumes.Add(marknumber, r_volume_str);
                                        jobproductids.Add(marknumber, jobProduct.Id);
                                        markCode.Add(marknumber, code);


                                        // Missing parent and grandparent names are stored as
                                        // empty, so the comparisons for repeat occurrences always
                                        // find a key.
                                        if (entity.Parent != null && entity.Parent.Name != null)
                                        {
                                            parents.Add(marknumber, entity.Parent.Name);
                                        }
                                        else
                                        {
                                            parents.Add(marknumber, "");
                                        }

                                        if (entity.Parent != null && entity.Parent.Parent != null && entity.Parent.Parent.Name != null)
                                        {
                                            parentparents.Add(marknumber, entity.Parent.Parent.Name);
                                        }
                                        else
                                        {
                                            parentparents.Add(marknumber, "");
                                        }

                                        // The PA set number is stored only when the CyteRel set
                                        // has that property, so pasets may have no entry for a
                                        // mark.
                                        if (entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PropertyNames.PAsetNumber) != null)
                                        {
                                            pasets.Add(marknumber, entity.Properties.FirstOrDefault(p => (p.PropertySetName == StaticPropertySets.CyteRel) && p.Name == PropertyNames.PAsetNumber).Value);
                                        }
                                    }
                                    else
                                    {
                                        // Repeat occurrence: one more piece. If this occurrence's
                                        // parent name differs from the stored one, ignoring case,
                                        // the stored name becomes empty and stays empty. For
                                        // example, A under L1 and then under L2 gives an empty
                                        // parent even if a third occurrence is under L1 again. An
                                        // occurrence without a parent leaves the stored name
                                        // unchanged.
                                        pieceCount[marknumber]++;
                                        if (entity.Parent != null && entity.Parent.Name != null)
                                        {
                                            if ((!parents[marknumber].Equals(EMPTY_TEXT, StringComparison.InvariantCultureIgnoreCase)) && (!entity.Parent.Name.Equals(parents[marknumber], StringComparison.InvariantCultureIgnoreCase)))
                                            {
                                                parents[marknumber] = EMPTY_TEXT;
                                            }
                                        }

                                        if ((entity.Parent != null && entity.Parent.Parent != null && entity.Parent.Parent.Name != null))
                                        {
                                            // Grandparent names collapse to empty by the same
                                            // rule.
                                            if ((!parentparents[marknumber].Equals(EMPTY_TEXT, StringComparison.InvariantCultureIgnoreCase)) && (!entity.Parent.Parent.Name.Equals(parentparents[marknumber], StringComparison.InvariantCultureIgnoreCase)))
                                            {
                                                parentparents[marknumber] = EMPTY_TEXT;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            //display warnings/errors for entities without mark numbers
            if (namesWarnings.Count > 0)
            {
                // Each warning list is sorted and shown in its own modal dialog, one after
                // another, before the comparison window opens.
                ListWindow window = new ListWindow();
                GraphicsOptionsManager.ApplyTheme(window);
                window.Header = "The following entities had no mark numbers and will not be exported to CyteRel:";
                namesWarnings.Sort();
                window.Items = namesWarnings;
                window.ShowDialog();
            }

            if (codesWarnings.Count > 0)
            {
                ListWindow window = new ListWindow();
                GraphicsOptionsManager.ApplyTheme(window);
                window.Header = "The following entities had no code and will not be exported to CyteRel:";
                codesWarnings.Sort();
                window.Items = codesWarnings;
                window.ShowDialog();
            }

            if (productNotFound.Count > 0)
            {
                ListWindow window = new ListWindow();
                GraphicsOptionsManager.ApplyTheme(window);
                // This dialog is set to report true when it is closed with nothing selected.
                window.returnTrueOnCloseIfNothingSelected = true;

                window.Header = "The following codes do not correspond to a product in CyteRel. Please visit the Filter screen/Add More on Job Products to add them.";
                productNotFound.Sort();
                window.Items = productNotFound;
                window.ShowDialog();
            }

            // The first two lists decide the export pass for each mark; masterMarksIds maps a
            // job-prefixed master number to its server id, and that id is replaced by the one
            // returned when the master is exported.
            List<string> masterMarkFoundInModel = [];
            List<string> childOfMasterMarkFoundInModel = [];
            Dictionary<string, long> masterMarksIds = [];

            // deletedMarked collects marks flagged as deleted on CyteRel; ptToExportPtMarks maps a
            // bare mark number to the object that would be sent.
            List<string> deletedMarked = [];
            Dictionary<string, PtMark> ptToExportPtMarks = [];
            //Add Processed Marks to the datatable
            foreach (string mark in processedMarks)
            {
                //First Gather information from CyteRel
                //Get PMark object from CyteRel if available

                string jobMarkNumber = job.Number + "-" + mark;
                // Server marks carry the job prefix, so the model mark is prefixed before the
                // exact, case-sensitive match.
                PtMark ptexMrk = ptmarks.Where(m => m.MarkNumber.Equals(jobMarkNumber)).FirstOrDefault();

                PtMark exptMrk;

                // An existing mark keeps its server Id and mark data, so its export targets that
                // mark; a new mark gets Id 0.
                if (ptexMrk != null)
                {
                    exptMrk = new PtMark
                    {
                        Id = ptexMrk.Id,
                        PtGetMarkData = ptexMrk.PtGetMarkData
                    };

                    //Check if the mark is deleted
                    if (ptexMrk.PtGetMarkData != null && ptexMrk.PtGetMarkData.IsDeleted == true)
                    {
                        //This process will ignore any marks that have been deleted on CyteRel
                        deletedMarked.Add(jobMarkNumber);
                    }
                    else
                    {
                        // A mark flagged as deleted on the server gets no export entry, but its
                        // row is still added to the table below.
                        ptToExportPtMarks.Add(mark, exptMrk);
                    }
                }
                else
                {
                    exptMrk = new PtMark
                    {
                        Id = 0
                    };
                    ptToExportPtMarks.Add(mark, exptMrk);
                }
                // The remaining fields are filled from the model aggregates whichever branch ran;
                // quote characters are stripped from the converted length and width.
                exptMrk.MarkNumber = jobMarkNumber;
                exptMrk.Code = markCode[mark];
                exptMrk.PieceCount = pieceCount[mark];
                exptMrk.LengthStr = mlengths[mark].Replace("\u0022", "");
                exptMrk.WidthStr = mwidths[mark].Replace("\u0022", "");
                exptMrk.Volume = mvolumes[mark];
                exptMrk.Weight = mweights[mark];
                exptMrk.JobProductId = jobproductids[mark];

                if (pasets.ContainsKey(mark))
                {
                    exptMrk.PASet = pasets[mark];
                }

                // When this mark is another mark's master, its job-prefixed number is added here,
                // and its bare number is also added below unless the mark is itself a child.
                if (mastermarks.ContainsValue(jobMarkNumber))
                {
                    masterMarkFoundInModel.Add(exptMrk.MarkNumber);
                }

                // A mark that is a child goes to the child pass even if it is also a master; a
                // master records its current server id, which is 0 when the mark is new.
                if (mastermarks.ContainsKey(jobMarkNumber))
                {
                    childOfMasterMarkFoundInModel.Add(mark);
                }
                else if (mastermarks.ContainsValue(jobMarkNumber))
                {
                    masterMarkFoundInModel.Add(mark);
                    masterMarksIds.Add(exptMrk.MarkNumber, exptMrk.Id);
                }


                //Add new DataRow to the datatable, inner join can occur
                DataRow dr = markData.Rows.Add();
                // Every model mark gets a row, including marks flagged as deleted on the server.
                dr["Mark"] = mark;
                // The product is found again by id; it exists because a mark is accepted only when
                // a product matched its code.
                PtJobProduct jobProduct = jobProducts.FirstOrDefault(jp => jp.Id.Equals(jobproductids[mark]));
                dr["Product"] = jobProduct.Name;
                dr["EX Pieces"] = exptMrk.PieceCount;
                dr["Parent"] = parents[mark];
                dr["Parent Parent"] = parentparents[mark];
                dr["Req Length"] = exptMrk.LengthStr;
                dr["Req Width"] = exptMrk.WidthStr;
                dr["Req Weight"] = exptMrk.Weight.ToString("0.#####");
                dr["Req Volume"] = exptMrk.Volume.ToString("0.#####");



                // Model-only marks leave the PT columns empty.
                if (ptexMrk == null)
                {
                    dr["In CyteRel"] = "No";
                    dr["Warning/Errors"] = "Mark does not exist in CyteRel";
                }
                else
                {
                    dr["In CyteRel"] = "Yes";
                    dr["PT Pieces"] = ptexMrk.PieceCount;
                    dr["PT Length"] = ptexMrk.LengthStr;
                    dr["PT Width"] = ptexMrk.WidthStr;
                    dr["PT Weight"] = ptexMrk.Weight.ToString("0.#####");
                    dr["PT Volume"] = ptexMrk.Volume.ToString("0.#####");

                    // Pieces are compared as numbers and length and width as strings ignoring
                    // case. Weight and volume are compared as the table's string forms after
                    // rounding to five decimals, so 2.204622 and 2.204619 both read 2.20462 and
                    // count as equal.
                    bool piecesIssue = !(ptexMrk.PieceCount == exptMrk.PieceCount);
                    bool lengthsIssue = !string.Equals(ptexMrk.LengthStr, exptMrk.LengthStr, StringComparison.InvariantCultureIgnoreCase) || !string.Equals(ptexMrk.WidthStr, exptMrk.WidthStr, StringComparison.InvariantCultureIgnoreCase);
                    bool weightIssue = !string.Equals(dr["PT Weight"].ToString(), dr["Req Weight"].ToString());
                    bool volumeIssue = !string.Equals(dr["PT Volume"].ToString(), dr["Req Volume"].ToString());

                    if (!piecesIssue && !lengthsIssue && !weightIssue && !volumeIssue)
                    {
                        dr["Warning/Errors"] = "No Issues";
                    }
                    else
                    {
                        // The names of the mismatched fields are joined with commas; for example,
                        // a pieces and weight mismatch gives Pieces, Weight Don't Match.
                        string errors = "";
                        if (piecesIssue)
                        {
                            errors += "Pieces";
                        }

                        if (lengthsIssue)
                        {
                            if (!errors.IsNullOrEmpty())
                            {
                                errors += ", ";
                            }

                            errors += "Lengths";
                        }

                        if (weightIssue)
                        {
                            if (!errors.IsNullOrEmpty())
                            {
                                errors += ", ";
                            }

                            errors += "Weight";
                        }

                        if (volumeIssue)
                        {
                            if (!errors.IsNullOrEmpty())
                            {
                                errors += ", ";
                            }

                            errors += "Volume";
                        }

                        dr["Warning/Errors"] = (errors + " Don't Match");
                    }
                }


            }

            //Cross Check to see if a mark was deleted on ProjectPro
            foreach (PtMark mark in ptmarks)
            {
                // Server marks with no counterpart among the model marks, except those ending in
                // -MM, are queued for export with zero pieces. deletedMark is the same object held
                // in ptmarks, so that list entry now also has PieceCount 0.
                if (processedMarks.Where(n => job.Number + "-" + n == mark.MarkNumber).FirstOrDefault() == null)
                {
                    if (mark.MarkNumber.EndsWith("-MM"))
                    {
                        continue;
                    }

                    PtMark deletedMark = mark;

                    // Replace removes every occurrence of the job prefix, giving the bare key used
                    // by the window and the export map.
                    string marknumberremoved = mark.MarkNumber.Replace(job.Number + "-", "");

                    deletedMark.PieceCount = 0;
                    ptToExportPtMarks.Add(marknumberremoved, deletedMark);

                    DataRow dr = markData.Rows.Add();
                    dr["Mark"] = marknumberremoved;
                    // The product is looked up by the server mark's job product id.
                    PtJobProduct jobProduct = jobProducts.FirstOrDefault(jp => jp.Id.Equals(mark.JobProductId));
                    dr["Product"] = jobProduct.Name;
                    dr["EX Pieces"] = deletedMark.PieceCount;
                    dr["Parent"] = EMPTY_TEXT;
                    dr["Parent Parent"] = EMPTY_TEXT;
                    dr["In CyteRel"] = "Yes";
                    // PT Pieces shows the server's required pieces here rather than PieceCount,
                    // which was just set to 0.
                    dr["PT Pieces"] = mark.PtGetMarkData.RequiredPieces;
                    dr["PT Length"] = mark.LengthStr;
                    dr["PT Width"] = mark.WidthStr;
                    dr["PT Weight"] = mark.Weight.ToString("0.#####");
                    dr["PT Volume"] = mark.Volume.ToString("0.#####");
                    dr["Warning/Errors"] = "Mark pieces '0' to delete";
                }
            }


            _mainVM.Refresh();

            // Reassigning the view sends the change notification with the filled table, and the
            // rows are shown sorted by product.
            DataView = markData?.DefaultView;
            DataView.Sort = "Product asc";
            markWindow.SetWindowSize();
            // Marks are exported only when the window closes with a true result, at least one mark
            // is selected, and the user confirms.
            if (markWindow.ShowDialog() == true)
            {
                List<string> selectedMarks = markWindow.GetMarksSelected();
                List<string> failedDrawings = [];
                PtResult exportMarksResult = new(true);
                List<string> exportedSucessfulMarks = [];
                if (selectedMarks.Count > 0)
                {
                    string info;
                    if (selectedMarks.Count == 1)
                    {
                        info = "Do you want to export " + selectedMarks.Count + " mark to the CyteRel cloud?";
                    }
                    else
                    {
                        info = "Do you want to export " + selectedMarks.Count + " marks to the CyteRel cloud?";
                    }

                    // Either Yes or OK counts as confirmation.
                    MessageBoxResult result = _mainVM.DisplayMessageYesNo(info);
                    if (result == MessageBoxResult.Yes || result == MessageBoxResult.OK)
                    {

                        // The progress bar becomes determinate; currentMarks counts across all
                        // three passes, so the bar reaches 100 after the last mark.
                        _mainVM.ProgressIsIndeterminate = false;
                        _mainVM.ProgressVisibility = Visibility.Visible;
                        _mainVM.Progress = 0;
                        int currentMarks = 0;

                        List<string> uploadSimple = [];
                        List<string> childExport = [];
                        List<string> needConfig = [];

                        // Selected marks are split so masters export first, then children, then
                        // all others; this order lets children use the ids returned by their
                        // masters' exports.
                        foreach (string export in selectedMarks)
                        {
                            if (masterMarkFoundInModel.Contains(export))
                            {
                                uploadSimple.Add(export);
                            }
                            else if (childOfMasterMarkFoundInModel.Contains(export))
                            {
                                childExport.Add(export);
                            }
                            else
                            {
                                needConfig.Add(export);
                            }
                        }

                        foreach (string mark in uploadSimple)
                        {
                            PtResult exportResult = null;
                            currentMarks++;
                            //single mark
                            _mainVM.SetStatusMessage("exporting " + currentMarks + "/" + selectedMarks.Count);
                            // Progress is a percentage; for example, 3 of 4 marks gives 75.
                            _mainVM.Progress = 100 * ((double)currentMarks / (double)selectedMarks.Count);
                            // The service call runs on a background task, and the lambda stores
                            // its result in exportResult, which is read after the await.
                            await System.Threading.Tasks.Task.Factory.StartNew(() => exportResult = _mainVM.CyteRelManager.CyteRelService.ExportMark(ptToExportPtMarks[mark]));

                            // A failure marks the whole run as failed and appends its message, if
                            // any, as one line of the later error list.
                            if (!exportResult.Success)
                            {
                                exportMarksResult.Success = false;
                                if (exportResult.Message.Length > 0)
                                {
                                    exportMarksResult.Message += exportResult.Message + "\n";
                                }
                            }
                            else
                            {
                                // On success the message is parsed as the master's server id, and
                                // long.Parse throws if it is not a number; the id replaces or adds
                                // the entry for the job-prefixed master number.
                                string joinedMark = job.Number + "-" + mark;

                                if (masterMarksIds.ContainsKey(joinedMark))
                                {
                                    masterMarksIds[joinedMark] = long.Parse(exportResult.Message);
                                }
                                else
                                {
                                    masterMarksIds.Add(joinedMark, long.Parse(exportResult.Message));
                                }

                                exportedSucessfulMarks.Add(mark);
                            }
                        }

                        foreach (string mark in childExport)
                        {
                            if (selectedMarks.Contains(mark))
                            {

                                PtResult exportResult = null;

                                // The child's job-prefixed number finds its master in mastermarks.
                                // The master id comes from this run or the earlier model pass, or
                                // else from the server marks, and ChildMarkId stays as it was if
                                // neither has it.
                                PtMark ptMark = ptToExportPtMarks[mark];
                                string joinedMark = mastermarks[ptMark.MarkNumber];

                                if (masterMarksIds.ContainsKey(joinedMark))
                                {
                                    ptMark.ChildMarkId = masterMarksIds[joinedMark];
                                }
                                else
                                {
                                    PtMark foundPtMark = ptmarks.Where(m => m.MarkNumber.Equals(joinedMark)).FirstOrDefault();

                                    if (foundPtMark != null)
                                    {
                                        ptMark.ChildMarkId = foundPtMark.Id;
                                    }
                                }

                                currentMarks++;
                                //single mark
                                _mainVM.SetStatusMessage("exporting " + currentMarks + "/" + selectedMarks.Count);
                                _mainVM.Progress = 100 * ((double)currentMarks / (double)selectedMarks.Count);
                                await System.Threading.Tasks.Task.Factory.StartNew(() => exportResult = _mainVM.CyteRelManager.CyteRelService.ExportMark(ptMark));

                                if (!exportResult.Success)
                                {
                                    exportMarksResult.Success = false;
                                    if (exportResult.Message.Length > 0)
                                    {
                                        exportMarksResult.Message += exportResult.Message + "\n";
                                    }
                                }
                                else
                                {
                                    exportedSucessfulMarks.Add(mark);
                                }

                                // Child marks whose job-prefixed number continues with M get two
                                // drawings, Found and Weight; for job J1 and mark J1-M12 the sheet
                                // numbers are -12--Found-- and -12--Weight--. This runs whether or
                                // not the mark export succeeded.
                                if (ptMark.MarkNumber.StartsWith(job.Number + "-M"))
                                {
                                    PtDrawing ptDrawingFound = new();
                                    PtDrawing ptDrawingWeight = new();
                                    string finalMark = ptMark.MarkNumber.Replace(job.Number + "-M", "");

                                    ptDrawingFound.SheetNum = "-" + finalMark + "--Found--";
                                    ptDrawingWeight.SheetNum = "-" + finalMark + "--Weight--";

                                    foreach (PtDrawing drawing in new PtDrawing[] { ptDrawingFound, ptDrawingWeight })
                                    {
                                        drawing.Job = job;
                                        // Both type ids come from the static data read at the
                                        // start, matched on name and description; each drawing is
                                        // written synchronously and the sheet numbers of failed
                                        // writes are collected.
                                        drawing.EntityTypeId = values.Where(v => v.ValueName == eDrawingProperties.TypeName && v.ValueDescription == eDrawingProperties.TypeDescription).FirstOrDefault().Id;
                                        drawing.DrawingTypeWeightId = values.Where(v => v.ValueName == eDrawingProperties.TypeWName && v.ValueDescription == eDrawingProperties.TypeWDescription).FirstOrDefault().Id;
                                        if (!_mainVM.CyteRelManager.CyteRelService.WriteDrawing(drawing).Success)
                                        {
                                            failedDrawings.Add(drawing.SheetNum);
                                        }
                                    }
                                }
                            }
                        }

                        // All other selected marks, including server-only marks queued with zero
                        // pieces, are exported as they are.
                        foreach (string mark in needConfig)
                        {
                            PtResult exportResult = null;
                            currentMarks++;
                            //single mark
                            _mainVM.SetStatusMessage("exporting " + currentMarks + "/" + selectedMarks.Count);
                            _mainVM.Progress = 100 * ((double)currentMarks / (double)selectedMarks.Count);
                            await System.Threading.Tasks.Task.Factory.StartNew(() => exportResult = _mainVM.CyteRelManager.CyteRelService.ExportMark(ptToExportPtMarks[mark]));

                            if (!exportResult.Success)
                            {
                                exportMarksResult.Success = false;
                                if (exportResult.Message.Length > 0)
                                {
                                    exportMarksResult.Message += exportResult.Message + "\n";
                                }
                            }
                            else
                            {
                                exportedSucessfulMarks.Add(mark);
                            }
                        }


                        _mainVM.ClearStatusMessage();
                        _mainVM.ProgressIsIndeterminate = false;
                        _mainVM.ProgressVisibility = Visibility.Collapsed;

                        // With no failures the user is offered an Excel copy of the exported
                        // marks; otherwise the collected error lines are listed first, and the
                        // same offer is then made for the marks that did succeed.
                        if (exportMarksResult != null && exportMarksResult.Success)
                        {
                            string info2;
                            if (exportedSucessfulMarks.Count == 1) { info2 = $"{exportedSucessfulMarks.Count} mark exported successfully. \n Should the app help you export this list to excel ?"; }
                            else { info2 = $"{exportedSucessfulMarks.Count} marks exported successfully. \n Should the app help you export this list to excel ?"; }
                            MessageBoxResult exportExcel = _mainVM.DisplayMessageYesNo(info2);
                            if (exportExcel == MessageBoxResult.Yes || exportExcel == MessageBoxResult.OK)
                            {
                                ExportExcel(exportedSucessfulMarks);
                            }
                        }
                        else if (exportMarksResult == null)
                        {
                            _mainVM.DisplayMessage("Failed to export marks");
                        }
                        else
                        {
                            ListWindow window = new ListWindow();
                            GraphicsOptionsManager.ApplyTheme(window);
                            window.Header = "Exported Marks with Errors";
                            // Each appended message ends with a newline, so splitting leaves an
                            // empty last item.
                            window.Items = exportMarksResult.Message.Split('\n');
                            window.ShowDialog();
                            string info2;
                            if (exportedSucessfulMarks.Count == 1) { info2 = $"{exportedSucessfulMarks.Count} mark exported. \n Should the app help you export this list to excel ?"; }
                            else { info2 = $"{exportedSucessfulMarks.Count} marks exported. \n Should the app help you export this list to excel ?"; }
                            MessageBoxResult exportExcel = _mainVM.DisplayMessageYesNo(info2);
                            if (exportExcel == MessageBoxResult.Yes || exportExcel == MessageBoxResult.OK)
                            {
                                ExportExcel(exportedSucessfulMarks);
                            }
                        }
                    }
                }

            }

            // Final cleanup runs whether or not the window was confirmed, and setting IsActive to
            // false marks the tool as finished.
            _mainVM.ClearStatusMessage();
            _mainVM.ProgressIsIndeterminate = false;
            _mainVM.ProgressVisibility = Visibility.Collapsed;
            mainWindowActive = false;
            _mainVM.IsRibbonEnabled = true;
            IsActive = false;
        }//outerMethod

        /// <summary>
        /// Starts a fresh Excel instance from its COM class id, adds a workbook, and writes one
        /// worksheet row for each markData row whose Mark is in selectedMarks. The list must hold
        /// bare mark numbers as used in the Mark column, and the workbook is left open and unsaved.
        /// </summary>
        public void ExportExcel(List<string> selectedMarks)
        {
            Excel.Application xlApp = (Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            xlApp.Workbooks.Add(Type.Missing);
            Excel.Worksheet workSheet = xlApp.ActiveSheet as Excel.Worksheet;

            // Without an active worksheet nothing is written, although the Excel instance has
            // already been started.
            if (workSheet is null)
            {
                return;
            }

            // i is the 1-based column index; there are 13 fixed header columns.
            int i = 1;
            int j = 0;
            //add header names
            foreach (string header in new string[] {
                "In CyteRel", "Mark", "Parent", "Parent Parent", "EX Length", "PT Length", "EX Width", "PT Width", "EX Weight", "PT Weight", "EX Volume", "PT Volume", "Warning/Errors"
            })
            {
                workSheet.Cells[1, i] = header;
                i++;
                j++;
            }

            //Formatting Styles
            (workSheet.Cells[1, 1] as Excel.Range).EntireRow.Font.Bold = true;

            // Data starts in row 2, below the bold header row, and rows are written in the table's
            // own order, not the view's product sort.
            int row = 2;
            foreach (DataRow dr in markData.Rows)
            {
                if (selectedMarks.Contains(dr["Mark"].ToString()))
                {
                    // Each handled column writes to a fixed position, so the order of markData's
                    // columns does not matter; Product, PT Pieces and EX Pieces are not written.
                    foreach (DataColumn column in markData.Columns)
                    {
                        if (column.ColumnName == "In CyteRel")
                        {
                            i = 1;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            i++;
                        }
                        else if (column.ColumnName == "Mark")
                        {
                            i = 2;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            i++;
                        }
                        else if (column.ColumnName == "Parent")
                        {
                            i = 3;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            i++;
                        }
                        else if (column.ColumnName == "Parent Parent")
                        {
                            i = 4;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            // The parent and grandparent cells are both tinted khaki when the two
                            // names differ; this comparison is exact, so names that differ only by
                            // case are tinted.
                            if (!object.Equals(dr["Parent Parent"], dr["Parent"]))
                            {
                                workSheet.Range[workSheet.Cells[row, i - 1], workSheet.Cells[row, i]].Interior.Color = Excel.XlRgbColor.rgbKhaki;
                            }
                            i++;
                        }
                        else if (column.ColumnName == "Req Length")
                        {
                            i = 5;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            i++;
                        }
                        else if (column.ColumnName == "PT Length")
                        {
                            i = 6;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            // A PT cell and its model cell are tinted only when the PT value is
                            // not empty, meaning the mark is on the server, and the two stored
                            // values differ. Length strings are compared exactly here, unlike the
                            // case-insensitive check behind the warning text.
                            if (!dr["PT Length"].ToString().IsNullOrEmpty() && !object.Equals(dr["PT Length"], dr["Req Length"]))
                            {
                                workSheet.Range[workSheet.Cells[row, i - 1], workSheet.Cells[row, i]].Interior.Color = Excel.XlRgbColor.rgbKhaki;
                            }
                            i++;
                        }
                        else if (column.ColumnName == "Req Width")
                        {
                            i = 7;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            i++;
                        }
                        else if (column.ColumnName == "PT Width")
                        {
                            i = 8;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            // Width uses the same tint rule as length.
                            if (!dr["PT Width"].ToString().IsNullOrEmpty() && !object.Equals(dr["PT Width"], dr["Req Width"]))
                            {
                                workSheet.Range[workSheet.Cells[row, i - 1], workSheet.Cells[row, i]].Interior.Color = Excel.XlRgbColor.rgbKhaki;
                            }
                            i++;
                        }
                        else if (column.ColumnName == "Req Weight")
                        {
                            i = 9;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            i++;
                        }
                        else if (column.ColumnName == "PT Weight")
                        {
                            i = 10;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            // For the float weight columns the boxed numbers are compared, so
                            // values that already matched after rounding are not tinted.
                            if (!dr["PT Weight"].ToString().IsNullOrEmpty() && !object.Equals(dr["PT Weight"], dr["Req Weight"]))
                            {
                                workSheet.Range[workSheet.Cells[row, i - 1], workSheet.Cells[row, i]].Interior.Color = Excel.XlRgbColor.rgbKhaki;
                            }
                            i++;
                        }
                        else if (column.ColumnName == "Req Volume")
                        {
                            i = 11;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            i++;
                        }
                        else if (column.ColumnName == "PT Volume")
                        {
                            i = 12;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            // Volume uses the same numeric comparison as weight.
                            if (!dr["PT Volume"].ToString().IsNullOrEmpty() && !object.Equals(dr["PT Volume"], dr["Req Volume"]))
                            {
                                workSheet.Range[workSheet.Cells[row, i - 1], workSheet.Cells[row, i]].Interior.Color = Excel.XlRgbColor.rgbKhaki;
                            }
                            i++;
                        }
                        else if (column.ColumnName == "Warning/Errors")
                        {
                            i = 13;
                            workSheet.Cells[row, i] = dr[column].ToString();
                            i++;
                        }
                    }
                    row++;
                }
            }

            //formatting
            workSheet.UsedRange.Columns.AutoFit();
            // Excel is made visible only after all cells are written and the columns are fitted.
            xlApp.Visible = true;
        }
    }
}
