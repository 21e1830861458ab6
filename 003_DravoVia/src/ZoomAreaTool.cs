/*
 * Zooms the active camera to a rectangle the user drags. One shape jig, stored under the empty
 * key, draws a dashed DodgerBlue rectangle, and OnStart starts it. When the jig ends, the
 * rectangle's start and end points form the extents the camera fits, and the tool then deactivates
 * itself.
 */
using System;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class ZoomAreaTool : ToolBase
    {
        public ZoomAreaTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.None, eDocType.Model, eTreeStyle.ApplicationMenu, "", eCommandLocation.AppMenu, eCyteRelRequirements.Disabled)
        {
            ShapeJig jig = new ShapeJig(_mainVM);
            jig.Shape = new XcRectangle() { DrawColor = XcColor.DodgerBlue, LineWidthMultiplier = 2.0f, IsDashed = true };
            AddJig("", jig);
        }

        protected override void OnStart()
        {
            JigBase mainJig = GetJig("");
            // Unsubscribing first keeps a restarted tool from attaching the end handler twice and
            // zooming more than once.
            mainJig.OnJigEnd -= MainJig_OnJigEnd;
            mainJig.OnJigEnd += MainJig_OnJigEnd;
            mainJig.Start();
        }

        private void MainJig_OnJigEnd(object? sender, EventArgs e)
        {
            XcShapeBase shape = (GetJig("") as ShapeJig).Shape;
            if (shape != null)
            {
                //Create extents box
                XcExtents extents = new XcExtents();
                extents.AddPoint(shape.StartPoint);
                extents.AddPoint(shape.EndPoint);
                _mainVM.Scene.ActiveCamera.ZoomToFit(extents);
            }
            // The tool deactivates even when no shape was drawn.
            IsActive = false;
        }

        protected override void OnClose()
        {
        }
    }
}
