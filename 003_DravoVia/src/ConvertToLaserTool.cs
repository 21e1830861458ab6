/*
 * Lets the user add laser entities to a Step by clicking faces or lines in the view. OnStart turns
 * the current selection into a Step: either the Step itself or a child whose parent is a Step. It
 * then turns off view selection and highlights that Step's concrete model. StepChanged is the only
 * place the highlight is swapped and currentStep is set. Tree selection changes while the tool is
 * open go through OnActiveDocPropertyChanged and also end in StepChanged. OnClose passes null as
 * the new Step, which removes the highlight, and then turns view selection back on.
 */
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

public class ConvertToLaserTool : ToolBase
{
    public ConvertToLaserTool (MainWindowViewModel mainVM) : base(mainVM, 
        eLicenseTypes.General,
        eDocType.Scan, 
        eTreeStyle.StepWork, 
        "Convert to Laser", 
        eCommandLocation.CommandBar,
        eCyteRelRequirements.None){ }

    /// <summary>
    /// The Step whose concrete model is highlighted now and which receives new laser entities.
    /// StepChanged sets it; OnClose clears it.
    /// </summary>
    private XcEntity? currentStep = null;
    protected override void OnStart()
    {      
        // A Step or a direct child of a Step is accepted. Anything else shows a message and
        // deactivates the tool before any view state is changed.
        XcEntity? entity = _mainVM.ActiveDoc.SelectedEntity;
        if(entity == null)
        {
            _mainVM.DisplayMessage("Select a valid Step first.");
            this.IsActive = false;
            return;
        }
        // if a child of a step is selected
        if (!entity.IsStep)
        {
            // if the selected entity's parent is a step, use its parent
            if (entity.Parent != null && entity.Parent.IsStep)
            {
                entity = entity.Parent;
            }
            // otherwise, the tool should close
            else
            {
                _mainVM.DisplayMessage("Select a valid Step first.");
                this.IsActive = false;
                return;
            }
        }
        // Clicks in the view are used to pick geometry, so view selection stays off while the tool
        // runs. OnClose turns it back on.
        _mainVM.ViewManager.SelectionEnabled = false;
        _mainVM.ViewManager.DeselectionEnabled = false;
        StepChanged(null, entity);
    }

    protected override void OnClose()
    {
        StepChanged(this.currentStep, null);
        currentStep = null;
        _mainVM.ViewManager.SelectionEnabled = true;
        _mainVM.ViewManager.DeselectionEnabled = true;
    }

    /// <summary>
    /// Puts the old Step's concrete model back to material-colour shading with the user's wireframe
    /// colour. Then gives the new Step's concrete model default shading in light grey. Either side
    /// may be null: from is null on start and to is null on close. A Step whose children hold no
    /// concrete model that is an XcModel is left as it is.
    /// </summary>
    private void StepChanged(XcEntity? from, XcEntity? to)
    {
        if (from != null)
        {
            XcModel? oldConcrete = XcUtils.GetPAConcreteEntity(from.Children)?.Geometry as XcModel;
            if (oldConcrete != null)
            {
                oldConcrete.ShadingMode = eShadingMode.MaterialColor;
                oldConcrete.DrawColor = _mainVM.Settings.UserSettings.ConcreteWireframeColor;
            }
        }
        if (to != null)
        {
            XcEntity? newConcrete = XcUtils.GetPAConcreteEntity(to.Children);
            XcModel? newModel = newConcrete?.Geometry as XcModel;
            if (newModel != null)
            {
                newModel.ShadingMode = eShadingMode.Default;
                newConcrete.Geometry.DrawColor = XcColor.LightGray;
            }
        }
        this.currentStep = to;
        _mainVM.Refresh();
    }

    /// <summary>
    /// Runs only while the tool is active and the document's SelectedEntity changes to a non-null
    /// entity. A deselection leaves the current Step in place.
    /// </summary>
    protected override void OnActiveDocPropertyChanged(string propertyName)
    {
        if (!IsActive)
        {
            return;
        }
        if (propertyName != nameof(XcDoc.SelectedEntity))
        {
            return;
        }
        if (_mainVM.ActiveDoc.SelectedEntity == null)
        {
            return;
        }
        XcEntity? entity = _mainVM.ActiveDoc.SelectedEntity;
        if (!entity.IsStep)
        {
            if (entity.Parent != null && entity.Parent.IsStep)
            {
                entity = entity.Parent;
            }
            else
            {
                // A selection that is neither a Step nor a child of one resolves to null.
                // StepChanged then removes the highlight and clears currentStep.
                entity = null;
            }
        }

        // selection happened outside of tool, so update currentStep
        if (entity != currentStep)
        {
            StepChanged(currentStep, entity);
        }
    }

    /// <summary>
    /// Left clicks only. The geometry under the mouse becomes a laser entity on currentStep. Faces
    /// are added as "Face" and lines as "Line".
    /// </summary>
    public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
    {
        if (changedButton == MouseButton.Left)
        {
            HitInfo? hitInfo = _mainVM.ViewManager.MouseOverHit;
            if (hitInfo == null)
            {
                return;
            }
            XcGeometry? geometry = hitInfo.Geometry;
            // When the hit has two levels of inner hit info, the geometry from the second level is
            // used instead of the outer hit's geometry.
            if(hitInfo.InnerHitInfo != null && hitInfo.InnerHitInfo.InnerHitInfo != null)
            {
                geometry = hitInfo.InnerHitInfo.InnerHitInfo.Geometry;
            }
            if (geometry == null)
            {
                return;
            }
            if (geometry is XcFace face)
            {
                LaserDrawUtils.NewLaserEntity("Face", face, currentStep!, _mainVM.ActiveDoc, _mainVM, 0);
            }
            else if (geometry is XcLine line)
            {
                LaserDrawUtils.NewLaserEntity("Line", line, currentStep!, _mainVM.ActiveDoc, _mainVM, 0);
                _mainVM.Refresh();
                XcLines newGeom = new XcLines();
                newGeom.Points.Add(line.StartPoint);
                newGeom.Points.Add(line.EndPoint);
                newGeom.DrawColor = XcColor.LimeGreen;
                newGeom.LineWidthMultiplier = 3;
            }
            // Runs after either a face or a line is added, so the document's step items and the
            // view show the new entity.
            _mainVM.ActiveDoc.UpdateStepItems();
            _mainVM.Refresh();
        }
    }
}
