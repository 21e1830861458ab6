/*
 * Runs a quality-control session on an open view document: assigning a control number builds a
 * tree of step entities and their child groups, and a stopwatch times the session. When a strand
 * group is selected and tension mode is switched on, each strand gets a clickable marker, and
 * clicking one records a tension keyed by the strand entity's guid. Changing the active document
 * or the control number stops timing and resets the session. SelectedItem must be set, and the
 * tree built, before AssigningTension is turned on, because that setter looks up the document
 * entities through the selected item and its Parent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class QCManager : ManagerBase
    {
        private QCEntity _selectedItem;

        /// <summary>
        /// Empty means no control number; ControlAssigned and StatusMessage test exactly this.
        /// </summary>
        private string _activeControlNumber = "";

        private bool _stopwatchRunning;
        /// <summary>
        /// Elapsed time is kept across stop and start; only a change of active document resets it.
        /// </summary>
        private System.Diagnostics.Stopwatch _timer;

        private XcLayer _strandLayer = new XcLayer();

        /// <summary>
        /// Maps a strand entity's guid string to its tension. Entries survive leaving and
        /// re-entering tension mode, so strands entered earlier are drawn green again.
        /// </summary>
        private Dictionary<string, float> _tensionResults = new Dictionary<string, float>();

        private ObservableCollection<QCEntity> _items = new ObservableCollection<QCEntity>();

        private bool _assigningTension;
        public Command StartStopwatchCommand { get; set; }
        public Command StopStopwatchCommand { get; set;}

        public Command AssignControlCommand { get; set; }
        public QCManager(MainWindowViewModel mainVM) :base(mainVM) 
        {
            // Listening to the main view model lets a document switch end and reset the session.
            _mainVM.PropertyChanged += _mainVM_PropertyChanged;

            _timer = new System.Diagnostics.Stopwatch();

            StartStopwatchCommand = Command.CreateNew(StartAnalysis, "Start Stopwatch");
            StopStopwatchCommand = Command.CreateNew(StopAnalysis, "Stop Stopwatch");

            AssignControlCommand = Command.CreateNew(AssignControl, nameof(AssignControlCommand));
            _strandLayer.HitTestEnabled = true;
        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // Clicks do nothing unless tension mode is on.
            if (!AssigningTension)
            {
                return;
            }   
            // Only a hit on a marker point counts; markers carry the strand guid in Tag, so
            // untagged points are ignored.
            var pt = _mainVM.ViewManager.MouseOverHit?.Geometry as XcPoint;
            if (pt != null)
            {
                if (string.IsNullOrEmpty(pt.Tag))
                {
                    return;
                }
                // A strand with no stored value leaves tension at 0, which is what the dialog
                // receives.
                _tensionResults.TryGetValue(pt.Tag, out float tension);
                FloatInput num = new FloatInput("Tension", new double?(0.0), null, tension, true);
                _mainVM.SnapWindowLocation(num);
                num.ShowDialog();
                bool? dialogResult = num.DialogResult;
                bool flag = true;
                // True only when the dialog returned true; a null or false result (cancel) keeps
                // the old value and colour.
                if (dialogResult.GetValueOrDefault() == flag & dialogResult.HasValue)
                {
                    _tensionResults[pt.Tag] = num.Result;
                    pt.DrawColor = XcColor.Green;
                }
            }
        }

        private void AssignControl()
        {
            // Control numbers only apply to view documents, since PopulateTree builds nothing for
            // other types.
            if(_mainVM.ActiveDoc == null || _mainVM.ActiveDoc.GetDocType() != eDocType.View)
            {
                _mainVM.DisplayMessage("Please open a view doc first");
                return;
            }

            var sInput = new StringInput("Control Number", "", true);
            sInput.ShowDialog();

            // A cancelled or empty entry keeps the current number; re-entering the same number is
            // a no-op in the setter.
            if(string.IsNullOrEmpty(sInput.Result))
            {
                return;
            }

            ActiveControlNumber = sInput.Result;
        }

        private void _mainVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveDoc")
            {
                FirePropertyChanged(nameof(StatusVisibility));
                FirePropertyChanged(nameof(StatusMessage));


                // Results are written only if a session existed and the timer actually ran.
                if (ControlAssigned && _timer.ElapsedMilliseconds > 0)
                {
                    WriteToFile();
                }

                // Clearing the number also stops analysis and clears Items when one was assigned;
                // the timer is then reset so the next document starts at zero.
                ActiveControlNumber = "";
                StopAnalysis();
                _timer.Reset();
                SelectedItem = null;
            }
        }

        private void StopAnalysis()
        {
            AssigningTension = false;
            StopwatchRunning = false;

            _timer.Stop();

            // Both stopwatch-related bindings are refreshed because neither has a setter that
            // raises its own notification.
            FirePropertyChanged("StopwatchVisible");
            FirePropertyChanged(nameof(StopwatchStopped));
        }

        private void StartAnalysis()
        {
            StopwatchRunning = true;
            // Start does not reset, so stopping and starting again resumes the same elapsed time.
            _timer.Start();

            FirePropertyChanged(nameof(StopwatchStopped));
            FirePropertyChanged("StopwatchVisible");
        }

        public bool AssigningTension
        {
            get
            {
                return _assigningTension;
            }
            set
            {
                if (value == _assigningTension)
                {
                    return;
                }
                // The field is set before the work so the recursive AssigningTension = false below
                // sees a real change and runs the restore branch.
                _assigningTension = value;
                if (_assigningTension)
                {
                    // Needs ActiveDoc and SelectedItem with a Parent; the lookups dereference
                    // both.
                    XcEntity concreteEntity = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.GetTree(eTreeStyle.Model).Items);
                    XcEntity concrete = _mainVM.ActiveDoc.GetTree(eTreeStyle.Model).Items.FirstOrDefault((XcEntity a) => a.TreeName == SelectedItem.Parent.TreeName);
                    // The strand group is found by matching the selected item's name against the
                    // group display names of the concrete found by its parent's name.
                    XcEntityGroup strands = concrete?.GetChildGroups().FirstOrDefault((XcEntityGroup a) => a.DisplayName == SelectedItem.TreeName);
                    if (concreteEntity == null || concrete == null || strands == null)
                    {
                        // If any lookup fails, mode is switched back off; that nested call
                        // restores the layers and raises the change, so this call returns without
                        // raising it again.
                        AssigningTension = false;
                        return;
                    }
                    // Selection is turned off and the usual geometry hidden so clicks reach only
                    // the markers and strands.
                    _mainVM.ViewManager.SelectionEnabled = false;
                    _mainVM.Scene.AddLayer("Assigning Tension", _strandLayer);
                    _mainVM.GetGeometryLayer().IsVisible = false;
                    _mainVM.Scene.GetLayer("RendererSel").IsVisible = false;
                    _mainVM.Scene.GetLayer("CADRender - Building Model").IsVisible = true;
                    _strandLayer.Geometry.Add(concreteEntity.Geometry);
                    foreach (XcEntity ent in strands.Entities)
                    {
                        // The marker sits at the first cylinder end point, so each strand geometry
                        // must yield at least one.
                        List<XcVector3> points = GeomUtils.GetCylinderEndPoints(ent.Geometry as XcModel);
                        XcPoint pt = new XcPoint();
                        pt.Position = points[0];
                        // Red marks a strand with no tension yet, green one already entered;
                        // OnMouseClick turns red to green after a value is set.
                        if (!_tensionResults.ContainsKey(ent.Guid.ToString()))
                        {
                            pt.DrawColor = XcColor.Red;
                        }
                        else
                        {
                            pt.DrawColor = XcColor.Green;
                        }
                        pt.ScreenRadius = 10f;
                        pt.Tag = ent.Guid.ToString();
                        _strandLayer.Geometry.Add(ent.Geometry);
                        _mainVM.Scene.GetLayer("CADRender - Building Model").Geometry.Add(pt);
                    }
                    _mainVM.ViewManager.ViewLeft();
                    _mainVM.Refresh();
                }
                else
                {
                    _mainVM.ViewManager.SelectionEnabled = true;
                    _mainVM.Scene.RemoveLayer("Assigning Tension");
                    _mainVM.GetGeometryLayer().IsVisible = true;
                    _mainVM.Scene.GetLayer("RendererSel").IsVisible = true;
                    // Both layers are cleared whole, which removes every marker added above.
                    _strandLayer.Clear();
                    _mainVM.Scene.GetLayer("CADRender - Building Model").Clear();
                    _mainVM.Scene.GetLayer("CADRender - Building Model").IsVisible = false;
                    _mainVM.Refresh();
                }
                FirePropertyChanged("AssigningTension");
            }
        }

        public string StatusMessage
        {
            get
            {
                string message;
                // Checks run in order, so only the first missing step is shown: e.g. a doc open
                // with number "A1" but the stopwatch stopped gives "Please press start to begin
                // the timer".
                if (_mainVM.ActiveDoc == null)
                {
                    message = "";
                }
                else if (!ControlAssigned)
                {
                    message = "Please assign a Control number";
                }
                else if (!StopwatchRunning)
                {
                    message = "Please press start to begin the timer";
                }
                else
                {
                    message = "";
                }
                return message;
            }
        }

        public bool StatusVisibility
        {
            get
            {
                // Visible exactly when StatusMessage has text, so a running session or no document
                // hides it.
                return !string.IsNullOrEmpty(StatusMessage);
            }
        }
        public QCEntity SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                if (object.Equals(value, _selectedItem))
                {
                    return;
                }
                _selectedItem = value;
                // Any change of selection leaves tension mode, so markers always belong to the
                // currently selected strand group.
                AssigningTension = false;
                FirePropertyChanged("SelectedItem");
                FirePropertyChanged("StrandSelected");
            }
        }

        public bool StrandSelected
        {
            get
            {
                QCEntity selectedItem = SelectedItem;
                // A node counts as a strand group only by its image path, which PopulateTree
                // copies from the entity group.
                return ((selectedItem != null) ? selectedItem.ImgSource : null) == "/Resources/Strand.png";
            }
        }

        public string ActiveControlNumber
        {
            get
            {
                return _activeControlNumber;
            }
            set
            {
                if (value == _activeControlNumber)
                {
                    return;
                }
                // When replacing an existing number, e.g. "A1" to "B2", the old session is stopped
                // and written before the switch; the timer is not reset.
                bool num = ControlAssigned;
                if (num)
                {
                    StopAnalysis();
                    WriteToFile();
                    // Items is cleared only when the number is being removed; a new non-empty
                    // number rebuilds the tree through PopulateTree below.
                    if(string.IsNullOrEmpty(value))
                    {
                        Items.Clear();
                        FirePropertyChanged(nameof(Items));
                    }
                }
                _activeControlNumber = value;
                FirePropertyChanged("ActiveControlNumber");
                FirePropertyChanged("ControlAssigned");
                FirePropertyChanged("StopAnalysisEnabled");
                FirePropertyChanged("StatusVisibility");
                if (ControlAssigned)
                {
                    PopulateTree();
                    SetValues();
                }
            }
        }

        public bool ControlAssigned
        {
            get
            {
                return !string.IsNullOrEmpty(_activeControlNumber);
            }
        }

        public bool StopwatchRunning
        {
            get
            {
                return _stopwatchRunning;
            }
            set
            {
                if (value == _stopwatchRunning)
                {
                    return;
                }
                _stopwatchRunning = value;
                FirePropertyChanged("StopwatchRunning");
                FirePropertyChanged("StartStopwatchEnabled");
            }
        }

        public bool StopwatchStopped
        {
            get
            {
                return !StopwatchRunning;
            }
        }

        public ObservableCollection<QCEntity> Items
        {
            get
            {
                return _items;
            }
            set
            {
                // Assigning does not raise a change; PopulateTree raises "Items" itself after
                // filling the new collection.
                _items = value;
            }
        }

        private void WriteToFile()
        {
        }

        /// <summary>
        /// Imports the QC definitions once the program has loaded (the view model calls it at start). Like WriteToFile and
        /// SetValues beside it, this version holds no QC definitions to import: the QC tree comes from the document (PopulateTree).
        /// </summary>
        public void ImportQCDefs()
        {
        }

        private void SetValues()
        {
        }

        private void PopulateTree()
        {
            // A fresh collection is created first, so with no document the tree ends up empty.
            Items = new ObservableCollection<QCEntity>();
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }
            if (_mainVM.ActiveDoc.GetDocType() == eDocType.View)
            {
                foreach (XcEntity e in _mainVM.ActiveDoc.GetTree(eTreeStyle.Model).Items)
                {
                    // Only step entities that have children become root nodes.
                    if (e.IsStep && e.Children.Count > 0)
                    {
                        QCEntity item = new QCEntity(e.TreeName);
                        item.ImgSource = "/Resources/Concrete.png";
                        foreach (XcEntityGroup entityGroup in e.GetChildGroups())
                        {
                            QCEntity qcGr = new QCEntity(entityGroup.DisplayName);
                            qcGr.ImgSource = entityGroup.ImgSource;
                            item.Children.Add(qcGr);
                            // The Parent back-link is what AssigningTension uses to find the
                            // concrete entity for a selected group.
                            qcGr.Parent = item;
                        }
                        Items.Add(item);
                    }
                }
            }
            FirePropertyChanged("Items");
        }
    }
}
