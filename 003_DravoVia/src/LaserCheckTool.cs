/*
 * Compares the lasers already stored under each step of the laser tree with lasers rebuilt from
 * that step's model children. Each difference is kept as a LaserCheckFailure tied to the step or
 * old laser it concerns. OnStart runs Check and opens the window only when failures exist, and
 * turns critical notes off until OnClose restores the saved setting. The window lists
 * FailureCases, and picking an entry through SelectedItem selects its entity in the active
 * document.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class LaserCheckTool : ToolBase
    {
        public ObservableCollection<LaserCheckFailure> FailureCases { get { return mFailureCases; } }
        private ObservableCollection<LaserCheckFailure> mFailureCases = new ObservableCollection<LaserCheckFailure>();

        public LaserCheckFailure SelectedItem
        {
            get { return mSelectedItem; }
            set
            {
                // While the tool is inactive, selection changes are ignored, so neither the stored
                // item nor the document selection changes.
                if (!IsActive)
                    return;

                mSelectedItem = value;
                FirePropertyChanged("SelectedItem");

                if (value != null)
                    _mainVM.ActiveDoc.SelectEntity(value.FailedOn, false);                
            }
        }
        private LaserCheckFailure mSelectedItem;

        private bool mOldCriticalNotesEnabled;

        public LaserCheckTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.eDraw, eDocType.ePanelized, eTreeStyle.eLaser, "Laser Check", eCommandLocation.eLaser)
        {
            
        }
        
        protected override void OnStart()
        {
            // Failures are gathered first because an empty result ends the tool here with a
            // message and no window.
            Check();
            if (!mFailureCases.Any())
            {
                _mainVM.DisplayMessage("No errors found!");
                IsActive = false;
                return;
            }

            // The current setting is kept so OnClose can put it back.
            mOldCriticalNotesEnabled = _mainVM.ViewManager.CriticalNotesEnabled;
            _mainVM.ViewManager.CriticalNotesEnabled = false;           

            Window = new LaserCheckWindow(this);
        }

        protected override void OnClose()
        {
            _mainVM.ViewManager.CriticalNotesEnabled = mOldCriticalNotesEnabled;
        }

        public void Check()
        {
            if (_mainVM.ActiveDoc == null)
                return;

            // Rebuilding lasers may mark the document modified, so this flag is saved here and
            // written back at the end.
            bool DocWasChanged = _mainVM.ActiveDoc.IsModified;
            XcDoc thisDoc = _mainVM.ActiveDoc;
            // The tree is switched first so that ActiveTree.Items yields the laser steps.
            thisDoc.SetTree(eTreeStyle.eLaser);
            mFailureCases.Clear();

            foreach (XcEntity step in thisDoc.ActiveTree.Items)
            {
                var newLasers = new List<XcEntity>();
                foreach (var child in
                    step.Children)
                {
                    if (child.Geometry != null && (child.Geometry is XcModel))
                    {
                        // If a child's lasers fail to build, the exception text is recorded as a
                        // failure on the step and the other children are still processed. None of
                        // that child's lasers are counted.
                        try
                        {
                            newLasers.AddRange(LaserBuilder.CreateLaserEntities(child, thisDoc));
                        }
                        catch (Exception ex)
                        {
                            mFailureCases.Add(new LaserCheckFailure("Exception: " + ex.Message, step));
                        }
                    }                      
                }

                    

                // Existing lasers are found by the brace icon and a name containing "Blown Final".
                var OldLasers = step.Children.Where(p => p.ImgSource == IconService.left_brace16 && p.TreeName.Contains("Blown Final")).ToList();

                // When the counts differ, only the difference is reported and points are not
                // compared. For example, 5 old and 3 new gives "2 lasers missing!".
                if (OldLasers.Count != newLasers.Count)
                {
                    if (OldLasers.Count > newLasers.Count)
                    {
                        var missingCount = OldLasers.Count - newLasers.Count;

                        LaserCheckFailure failure = new LaserCheckFailure(missingCount.ToString() + " lasers missing!", step);
                        mFailureCases.Add(failure);
                    }
                    else if (OldLasers.Count < newLasers.Count)
                    {
                        var extraCount = newLasers.Count - OldLasers.Count;

                        LaserCheckFailure failure = new LaserCheckFailure(extraCount.ToString() + " lasers from old project!", step);
                        mFailureCases.Add(failure);
                    }
                }
                else
                {
                    // When the counts are equal, old and new lasers are paired by index. A set
                    // flag marks an old laser already reported as mismatched.
                    var FoundOld = new List<bool>();
                    for (int u = 0; u < OldLasers.Count; u++)
                        FoundOld.Add(false);    // Set each to false

                    // Matched pairs are removed from both lists along with their flag, which keeps
                    // all three lists the same length. The loop runs until every remaining flag is
                    // set.
                    while (!CheckPairs(FoundOld))
                    {
                        // Every pair matched and was removed; CheckPairs also treats an empty flag
                        // list as done.
                        if (OldLasers.Count == 0)
                            break;

                        for (int i = 0; i < OldLasers.Count; i++)
                        {
                            if (FoundOld[i] == false)
                            {
                                var oldEntity = OldLasers[i];
                                var newEntity = newLasers[i];
                                // On a mismatch, the old entity is reported once, and its flag
                                // keeps it from being compared again.
                                if (!PointsMatch(((XcLines)oldEntity.Geometry).Points, ((XcLines)newEntity.Geometry).Points))
                                {
                                    FoundOld[i] = true;
                                    mFailureCases.Add(new LaserCheckFailure("Old Lasers don't match", oldEntity));
                                }
                                else
                                {
                                    OldLasers.Remove(oldEntity);
                                    newLasers.Remove(newEntity);
                                    FoundOld.RemoveAt(i);
                                }
                            }
                        }
                    }
                }
            }
            _mainVM.ActiveDoc.IsModified = DocWasChanged;
        }

        /// <summary>
        /// Returns true when every point in the first list lies within 0.001 of some point in the
        /// second list. Extra points in the second list don't matter, and an empty first list
        /// always matches.
        /// </summary>
        public bool PointsMatch(List<XcVector3> points, List<XcVector3> newPoints)
        {
            var matched = true;

            foreach (var point in points)
            {
                if (!GeomUtils.ContainsPoint(point, newPoints, 0.001f))
                    matched = false;
            }

            return matched;
        }

        private bool CheckPairs(List<bool> pairs)
        {
            foreach (var pair in pairs)
            {
                if (!pair)
                    return false;
            }
            return true;
        }

    }

    /// <summary>
    /// Pairs a message with its entity: a step for count and exception failures, and an old laser
    /// for point mismatches.
    /// </summary>
    public class LaserCheckFailure
    {
        public string FailureType
        {
            get { return mFailureType; }
            set { mFailureType = value; }
        }
        private string mFailureType = string.Empty;
        public XcEntity FailedOn
        {
            get { return mFailedOn; }
            set { mFailedOn = value; }
        }
        private XcEntity mFailedOn;

        public LaserCheckFailure(string failureType, XcEntity failedOn)
        {
            mFailureType = failureType;
            mFailedOn = failedOn;
        }
    }
}
