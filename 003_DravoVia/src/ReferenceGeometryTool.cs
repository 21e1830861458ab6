/*
 * On a left click over a line, builds a dashed, transparent, dark reference line that extends the
 * clicked line past both ends. The line is wrapped in a new entity and added to the geometry
 * layer. That entity is then attached as a move child of the selected entity.
 */
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class ReferenceGeometryTool : ToolBase
    {
        public ReferenceGeometryTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.PD_ID_Production, eDocType.Project, eTreeStyle.PD_ID_Style_Element, "", eCommandLocation.PD_ID_Option_Element, eCyteRelRequirements.None)
        {

        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (changedButton == MouseButton.Left && _mainVM.ViewManager.MouseOverHit != null)
            {
                HitInfo hit = _mainVM.ViewManager.MouseOverHit;
                // Descend to the innermost nested hit so the line test uses the deepest geometry
                // under the cursor.
                while (hit.InnerHitInfo != null)
                {
                    hit = hit.InnerHitInfo;
                }
                if (hit.Geometry is XcLine line)
                {
                    XcEntity current = new(_mainVM.ActiveDoc)
                    {
                        TreeName = "Reference_Element",
                        ImgSource = "btn_reference_line"
                    };
                    XcVector3 direction = (line.EndPoint - line.StartPoint).Normalized();
                    // The unit direction moves each end two units outward, so a line from (0,0,0)
                    // to (10,0,0) becomes (-2,0,0) to (12,0,0).
                    XcLine refLine = new(line.StartPoint - direction * 2f, line.EndPoint + direction * 2f)
                    {
                        IsDashed = true,
                        DashSize = 12,
                        IsTransparent = true,
                        DrawColor = new XcColor(26, 26, 26)
                    };
                    current.Geometry = refLine;
                    _mainVM.GetGeometryLayer().Geometry.Add(refLine);
                    _mainVM.ActiveDoc.SelectedEntity.AddMoveChild(current);
                }
                // This runs for any left-click hit, even when the hit geometry is not a line.
                _mainVM.Refresh();
            }
        }
    }
}
