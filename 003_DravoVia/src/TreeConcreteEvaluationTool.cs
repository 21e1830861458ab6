/*
 * Checks each concrete entity of the active tree against the user's minimum blockout length and
 * width, hides those that pass, and draws red copies of those that fail. OnStart runs the check
 * once when a document is open, and OnClose clears the HUD text and the tool's layer so nothing
 * from the run stays on screen.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using System.Linq;
using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace DravoVia
{
    /// <summary>
    /// Holds a planar x/y pair with a one-byte separator tag and carries no behaviour.
    /// </summary>
    public class LaserPointTemp
    {
        public double x, y;
        public byte separator;
    }

    public class TreeConcreteEvaluationTool(MainWindowViewModel mainVM) : ToolBase(mainVM, eLicenseTypes.Tier1, eDocType.None3dg, eTreeStyle.Standard, "", eCommandLocation._unknown, eCyteRelRequirements.None)
    {
        protected override void OnStart()
        {
            if (_mainVM.ActiveDoc == null)
                return;

            DoTool();
        }

        protected override void OnClose()
        {
            _mainVM.Scene.HUDText = "";
            GetLayer().Clear();
            _mainVM.Refresh();
        }

        private void DoTool()
        {
            XcDoc doc = _mainVM.ActiveDoc;

            if (doc == null)
                return;

            List<XcEntity> ents = doc.ActiveTree.GetFlatTreeItems();
            List<XcEntity> incorrectEnts = new List<XcEntity>();

            int totalEnts = 0;
            Stopwatch sw = new Stopwatch();
            sw.Start();

            ConcreteInfoPrefs infoPrefs = new ConcreteInfoPrefs
            {
                MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet,
                MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet
            };

            // Only concrete entities with geometry are evaluated, so entities without geometry
            // keep their current visibility.
            var infos = ConcreteInfoManager.GetConcreteInfos(ents.Where(a => XcUtils.IsConcreteEntity(a) && a.Geometry != null).ToList(), infoPrefs);
            foreach (ConcreteInfo info in infos)
            {
                // Entities whose tree name contains either marker are hidden and skipped, so they
                // are neither counted nor drawn.
                if (info.Entity.TreeName.Contains("C1QBC") || info.Entity.TreeName.Contains("C1ETQ"))
                {
                    info.Entity.IsVisible = false;
                    continue;
                }

                if (_mainVM.GetGeometryLayer().GetEntity(info.Entity.ID) is not XcModel)
                    return;


                totalEnts++;

                // One failed check out of top, end and side is enough to flag the entity; for
                // example, TopPass and SidePass true with EndPass false still counts as incorrect.
                if (!info.TopPass || !info.EndPass || !info.SidePass)
                {
                    info.Entity.IsVisible = true;
                    incorrectEnts.Add(info.Entity);
                }
                else
                    info.Entity.IsVisible = false;
            }

            sw.Stop();
            // The layer is cleared before drawing so results from an earlier run do not pile up.
            GetLayer().Clear();

            foreach (XcEntity ent in incorrectEnts)
            {
                // A clone is recoloured so the entity's own model keeps its colour.
                XcModel mdl = (ent.Geometry as XcModel).Clone();
                mdl.DrawColor = XcColor.Red;
                GetLayer().Geometry.Add(mdl);
            }

            _mainVM.Scene.HUDText = "Bad Entities: " + incorrectEnts.Count().ToString() + " Stopwatch: " + sw.ElapsedMilliseconds.ToString();
            _mainVM.Scene.HUDText = "TotalBad: " + totalEnts.ToString() + " Bad Entities: " + incorrectEnts.Count().ToString() + " Stopwatch: " + sw.ElapsedMilliseconds.ToString();
            _mainVM.Refresh();
        }
    }
}
