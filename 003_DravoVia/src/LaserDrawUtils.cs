/*
 * Helpers for drawing lasers on the laser tree. They resolve the selected step, fill the node
 * layer with pick points taken from that step's entities, and add a laser tree item with line
 * geometry under a step. GetSelectedStep is the shared gate, and when it gives null,
 * CreateLaserNodes closes the tools.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Commands;
using DravoVia.Geometry;

namespace DravoVia
{
    public static class LaserDrawUtils
    {
        public static void CreateLaserNodes(MainWindowViewModel mainVM)
        {
            var selectedEnt = GetSelectedStep(mainVM);
            if (selectedEnt == null)
            {
                // With no usable step, the active tools are closed instead of showing nodes.
                mainVM.CloseTools();
                return;
            }

            // Children of linked entities are included so that their points can also be picked.
            var ents = selectedEnt.Children.ToList();
            foreach (var ent in selectedEnt.LinkedEntities)
                ents.AddRange(ent.Children);
            mainVM.ViewManager.SelectionEnabled = false;


            // Each measure setting turns one kind of node on or off.
            List<XcPoints> nodes = SelectionNodeBuilder.CreateSelectionNodes(ents,
                mainVM.Settings.UserSettings.MeasureEmbeds,
                mainVM.Settings.UserSettings.MeasureOrigins,
                mainVM.Settings.UserSettings.MeasureMidpoints,
                mainVM.Settings.UserSettings.MeasureApparentIntersections,
                mainVM.Settings.UserSettings.MeasurePlatePoints,
                mainVM.Settings.UserSettings.MeasureFaceCenters,
                mainVM.Settings.UserSettings.MeasureConcrete);
            
            // Any nodes from an earlier call are replaced, not added to.
            mainVM.ViewManager.NodeLayer.Clear();
            foreach (var node in nodes)
                mainVM.ViewManager.NodeLayer.Geometry.Add(node);
        }

        public static XcEntity GetSelectedStep(MainWindowViewModel mainVM)
        {
            XcEntity step = null;
            // Gives null with a message unless a document is open and its active tree is the laser
            // tree.
            if (mainVM.ActiveDoc == null || mainVM.ActiveDoc.ActiveTree.Style != eTreeStyle.eLaser)
            {
                mainVM.DisplayMessage("Must be on the Lasers tree.");
                return null;
            }

            XcEntity selEnt = mainVM.ActiveDoc.GetSelectedEntities().FirstOrDefault();

            // Only the first selected entity is used. An empty selection gives null with no
            // message.
            if (selEnt == null)
                return null;

            // A selected step is used as it is, and a direct child of a step resolves to that
            // step. Anything else is refused with a message.
            if (selEnt.IsStep)
            {
                step = selEnt;
                return step;
            }
            else if (selEnt.Parent != null && selEnt.Parent.IsStep)
                step = selEnt.Parent;
            else
            {
                mainVM.DisplayMessage("Must select a step.");
                return step;
            }
            return step;
        }

        public static XcEntity NewLaserEntity(string name, XcGeometry geomEnt, XcEntity step, XcDoc doc, MainWindowViewModel mainVM, int faceIndex)
        {
            if (step == null)
                return null;

            // Create the new tree item...
            NewTreeItemCommand cmd = new NewTreeItemCommand(step, doc);
            // The command runs first and is then pushed onto the undo stack, so the new item can
            // be undone.
            cmd.Execute();
            doc.InsertUndoCommand(cmd);
            var newItem = cmd.TreeItem;
            newItem.TreeName = name;
            newItem.IsTreeNameReadOnly = false;
            // LaserCheckTool uses this icon to recognize existing lasers.
            newItem.ImgSource = IconService.left_brace16;

            // Create the geometry...
            XcLines newGeom = new XcLines();
            newGeom.DrawColor = mainVM.Settings.UserSettings.LaserColor;
            newGeom.LineWidthMultiplier = (float)mainVM.Settings.UserSettings.LaserThickness;

            // A line becomes a two-point laser. Any geometry that is neither a line nor a face
            // leaves the points empty.
            if (geomEnt is XcLine)
            {
                var geom = geomEnt as XcLine;
                newGeom.Points.Add(geom.StartPoint);
                newGeom.Points.Add(geom.EndPoint);
            }

            else if (geomEnt is XcFace)
            {
                var geom = geomEnt as XcFace;
                var line = geom.Polygons[faceIndex];

                // Holding Shift on face index 0 of a face with several polygons gives each polygon
                // its own laser. Polygon 0 goes into this entity, and each later index i calls
                // this method again with i. For example, three polygons give this laser plus two
                // "Blown Final" lasers. Those calls have an index above 0, so they don't recurse
                // further.
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    if (faceIndex == 0 && geom.Polygons.Count > 1)  // is Flange
                    {
                        for (int i = 0; i < geom.Polygons.Count; i++)
                        {
                            if (i <= 0)
                                newGeom.Points.AddRange(line.Points);    // add the first one
                            else                                        // create another laser and add
                                NewLaserEntity("Blown Final", geomEnt, step, mainVM.ActiveDoc, mainVM, i);
                        }
                    }
                    else
                        newGeom.Points.AddRange(line.Points);
                }
                else
                    newGeom.Points.AddRange(line.Points);
            }

            newItem.Geometry = newGeom;
            // The geometry is attached to the tree item and also shown on the laser layer.
            mainVM.LaserManager.LaserLayer.Geometry.Add(newGeom);
            return newItem;
        }
    }
}
