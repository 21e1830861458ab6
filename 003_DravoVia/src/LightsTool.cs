/*
 * Adds a lights tool with fixed licence, document, tree and command settings that opens a
 * LightsWindow when started. OnLightsChanged rebuilds the tool's layer with one yellow point at
 * the position of each enabled light in SceneRenderer.Lights.
 */
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.Graphics.OpenGL;
using DravoVia.Core;

namespace DravoVia
{
    public class LightsTool : ToolBase
    {
        /// <summary>
        /// constructor
        /// set tool properties
        /// </summary>
        /// <param name="mainVM"></param>
        public LightsTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.BASIC, eDocType.MATERIAL, eTreeStyle.LIGHTS, "Lights", eCommandLocation.EDIT_TOOLS, eCyteRelRequirements.NONE)
        {
        }
        protected override void OnStart()
        {
            Window = new LightsWindow(this);
        }

        /// <summary>
        /// add nodes to represent lights
        /// </summary>
        public void OnLightsChanged()
        {
            XcLayer layer = GetLayer();
            // The layer is cleared first so markers for lights that were removed or disabled do
            // not remain.
            layer.Clear();

            foreach (XcLight light in SceneRenderer.Lights)
            {
                if (light.enabled)
                {
                    XcPoint point = new XcPoint();
                    point.DrawColor = XcColor.Yellow;
                    // The marker radius is half the user's selection node diameter.
                    point.ScreenRadius = _mainVM.Settings.UserSettings.SelectionNodeDiameter / 2f;
                    point.Position = light.position;
                    layer.Geometry.Add(point);
                }
            }
        }
    }
}
