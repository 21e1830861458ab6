/*
 * A geometry-menu tool that drives a single jig, created in its constructor and stored under the
 * key "MapViewJig". Starting the tool starts the jig, and closing the tool ends it. When the jig
 * raises its end event on its own, the tool sets itself inactive.
 */
using netDxf;
using System;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class MapViewTool : ToolBase
    {
        NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public MapViewTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Advanced, eDocType.Drawing, eTreeStyle.XceleCharts, "Calibration Map Viewer", eCommandLocation.Geometry, eCyteRelRequirements.None)
        {
            var j1 = new MapViewJig(mainVM);
            AddJig("MapViewJig", j1);
            // Hooking the end event lets the jig finishing by itself switch the tool off.
            j1.OnJigEnd += J1_OnJigEnd;
        }

        private void J1_OnJigEnd(object sender, EventArgs e)
        {
            IsActive = false;
        }

        protected override void OnStart()
        {
            // This key must match the one passed to AddJig in the constructor.
            GetJig("MapViewJig").Start();
        }

        protected override void OnClose()
        {
            GetJig("MapViewJig").End();
        }
    }
}
