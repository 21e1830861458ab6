/*
 * Runs spot elevation placement through one annotation jig registered under the name "Annotation
 * Placement", which the constructor creates and the start and close overrides look up again by
 * that same name. Starting the tool hooks the jig's end event and starts the jig. When the jig
 * finishes, the tool deactivates itself. Closing ends the jig and unhooks the handler.
 */
using System;
using System.Linq;
using System.Windows.Threading;
using Fluent;
using System.Windows.Media.Media3D;
using NLog;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.UI;
using System.Drawing;
using Microsoft.Win32;
using Newtonsoft.Json;
/*
* XceleRAYtor spot elevation tool.
*/
namespace DravoVia
{
    public class SpotElevationTool : ToolBase
    {
        public SpotElevationTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.SteelSE, eDocType.Any, eTreeStyle.All, "Spot Elevation Tool", eCommandLocation.All)
        {
            AnnotationJig jig = new AnnotationJig(mainVM, true);
            AddJig("Annotation Placement", jig);
            jig.KeepMeasureCoordinate = true;
            // Creates an options bar only when the base constructor has not already supplied one.
            if (OptionsBar == null)
            {
                OptionsBar = new SpotElevationOptionsBar();
            }
        }

        /************** ToolBase Overrides ************/
        #region ToolBase Overrides
        protected override void OnStart()
        {
            this.GetJig("Annotation Placement").OnJigEnd += SpotElevationTool_OnJigEnd;
            this.GetJig("Annotation Placement").Start();
        }

        private void SpotElevationTool_OnJigEnd(object sender, EventArgs e)
        {
            // Ends the tool as soon as the jig reports it is done.
            this.IsActive = false;
        }

        protected override void OnClose()
        {
            this.GetJig("Annotation Placement").End();
            // Unsubscribing here stops a later start from adding a second handler to the same jig.
            this.GetJig("Annotation Placement").OnJigEnd -= SpotElevationTool_OnJigEnd;
        }
        #endregion
    }
}
