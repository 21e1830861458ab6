/*
 * Shows analysis geometry for the selected concrete piece. UpdateAll runs when the tool starts,
 * when the selection changes while the tool is active, and when any of the three option properties
 * is set. Each run builds a ConcreteInfo for the selected entity from the user's blockout size
 * settings, clears this tool's layer and the HUD text, and draws the category picked by
 * SelectedAnalysisType. Each Update method adds one geometry group mapped by
 * concreteInfo.Transform and appends its counts to the HUD text. OnClose removes all of it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia;

/// <summary>
/// Piece analysis tool
/// </summary>
public class PieceAnalysisTool : ToolBase
{
    /// <summary>
    /// Creates the tool and its options bar
    /// </summary>
    public PieceAnalysisTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Standard, eDocType.Standard, eTreeStyle.Simple, "", eCommandLocation.Primary, eCyteRelRequirements.None)
    {
        // The options bar is created only when OptionsBar is still null after the base constructor
        // has run, so a bar that already exists is kept.
        if (OptionsBar is null)
        {
            OptionsBar = new PieceAnalysisOptionsBar(this);
        }
    }

    /// <summary>
    /// Gets or sets the selected analysis type
    /// </summary>
    public string SelectedAnalysisType
    {
        get
        {
            return _selectedAnalysisType;
        }
        set
        {
            _selectedAnalysisType = value;
            // The binding is notified first, then the scene is redrawn. UpdateAll passes this
            // string to Enum.Parse, so it must be one of the names in AnalysisTypes, or the parse
            // throws.
            FirePropertyChanged(nameof(SelectedAnalysisType));
            UpdateAll();
        }
    }
    /// <summary>
    /// The default is the None name, which makes UpdateAll draw faces, sides and ends together.
    /// </summary>
    private string _selectedAnalysisType = eConcreteInfoAnalysisType.None.ToString();

    /// <summary>
    /// Gets or sets whether to use insertion directions or not
    /// </summary>
    public bool UseInsertionDirections
    {
        get
        {
            return _useInsertionDirections;
        }
        set
        {
            // When true, the face methods draw and count the MS collections; when false they use
            // the numbered Faces1 and Faces2 collections.
            _useInsertionDirections = value;
            FirePropertyChanged(nameof(UseInsertionDirections));
            UpdateAll();
        }
    }
    private bool _useInsertionDirections = true;


    /// <summary>
    /// Gets or sets whether to override the insertion directions
    /// </summary>
    public bool OverrideInsertionDirections
    {
        get
        {
            return _overrideInsertionDirections;
        }
        set
        {
            // UpdateAll passes this flag to concreteInfo.OverrideInsertionDirections each time it
            // rebuilds the info.
            _overrideInsertionDirections = value;
            FirePropertyChanged(nameof(OverrideInsertionDirections));
            UpdateAll();
        }
    }
    private bool _overrideInsertionDirections;

    /// <summary>
    /// Gets all the analysis type names
    /// </summary>
    public string[] AnalysisTypes
    {
        get
        {
            // The names follow the enum's declaration order, and each one parses back in
            // UpdateAll.
            return Enum.GetNames(typeof(eConcreteInfoAnalysisType));
        }
    }

    /// <summary>
    /// Tool started
    /// </summary>
    protected override void OnStart()
    {
        // Draws at once, so the current selection shows without waiting for it to change.
        UpdateAll();
    }

    /// <summary>
    /// Tool closed
    /// </summary>
    protected override void OnClose()
    {
        // The HUD text and the layer are both cleared, so nothing from this tool stays on screen;
        // Refresh then redraws the scene.
        _mainVM.Scene.HUDText = "";
        GetLayer().Clear();
        _mainVM.Refresh();
    }

    /// <summary>
    /// Active document property changed
    /// </summary>
    protected override void OnActiveDocPropertyChanged(string propertyName)
    {
        // Changes are ignored while the tool is inactive, and only the "Selection" property
        // triggers a redraw.
        if(!IsActive)
        {
            return;
        }

        if(propertyName == "Selection")
        {
            UpdateAll();
        }
    }

    /// <summary>
    /// Updates the highlights with currently selected tree item
    /// </summary>
    public void UpdateAll()
    {
        XcDoc doc = _mainVM.ActiveDoc;

        // It returns here and at the concrete check below without clearing the layer, so the
        // highlights drawn last stay visible.
        if (doc is null)
        {
            return;
        }

        XcEntity selectedEntity = doc.SelectedEntity;

        if(selectedEntity is null || !XcUtils.IsConcreteEntity(selectedEntity))
        {
            return;
        }

        // The preferences are rebuilt from user settings on every call, so a changed minimum
        // blockout size takes effect on the next update.
        ConcreteInfoPrefs prefs = new();
        prefs.MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet;
        prefs.MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet;

        ConcreteInfo concreteInfo = ConcreteInfoManager.GetConcreteInfo(selectedEntity, prefs, null);
        concreteInfo.OverrideInsertionDirections(OverrideInsertionDirections);

        // clear highlighted entity
        selectedEntity.IsHighlighted = false;

        // clear current highlights
        GetLayer().Clear();
        // The HUD text is reset before the Update methods append to it with +=, so it holds only
        // the current analysis.
        _mainVM.Scene.HUDText = "";

        // add the appropriate geometry
        eConcreteInfoAnalysisType analysisType = (eConcreteInfoAnalysisType)Enum.Parse(typeof(eConcreteInfoAnalysisType), SelectedAnalysisType);

        // An enum value without a case draws nothing, but the layer and HUD have already been
        // cleared and Refresh still runs.
        switch (analysisType)
        {
            // None stacks three groups and six HUD lines: TOP and BTM from faces, TOP and BTM from
            // sides, then START and FINISH.
            case eConcreteInfoAnalysisType.None:
                UpdateFaces(concreteInfo);
                UpdateSides(concreteInfo);
                UpdateEnds(concreteInfo);
                break;
            case eConcreteInfoAnalysisType.Blockouts:
                UpdateBlockouts(concreteInfo);
                break;
            case eConcreteInfoAnalysisType.Reveals:
                UpdateReveals(concreteInfo);
                break;
            case eConcreteInfoAnalysisType.Insertions:
                UpdateInsertions(concreteInfo);
                break;
        }

        // Refresh follows all layer and HUD changes so the scene shows them together.
        _mainVM.Refresh();
    }

    /// <summary>
    /// Updates the faces
    /// </summary>
    private void UpdateFaces(ConcreteInfo concreteInfo)
    {
        // Top faces are drawn bright green (0,255,0) and bottom faces dark green (0,128,0). Both
        // loops use the collection pair chosen by UseInsertionDirections.
        XcGeometryGroup faceGroup = new();

        // geometry for faces is strictly for drawing, it doesn't need to be all that accurate other than color

        foreach (XcFace face in (UseInsertionDirections) ? concreteInfo.TopFormFacesMS : concreteInfo.TopFaces1)
        {
            // Each face is cloned, mapped by concreteInfo.Transform and colored before it is added
            // to the group.
            XcFace drawFace = face.Clone();
            drawFace.TransformBy(concreteInfo.Transform);
            drawFace.DrawColor = new XcColor(0, 255, 0);
            faceGroup.Geometry.Add(drawFace);
        }

        foreach (XcFace face in (UseInsertionDirections) ? concreteInfo.BotFormFacesMS : concreteInfo.TopFaces2)
        {
            XcFace drawFace = face.Clone();
            drawFace.TransformBy(concreteInfo.Transform);
            drawFace.DrawColor = new XcColor(0, 128, 0);
            faceGroup.Geometry.Add(drawFace);
        }

        GetLayer().Geometry.Add(faceGroup);

        // The counts read the same collections that were drawn, so with 3 top and 2 bottom faces
        // the HUD gains "TOP = 3" and "BTM = 2".
        _mainVM.Scene.HUDText += "TOP = " + ((UseInsertionDirections) ? concreteInfo.TopFormFacesMS.Count.ToString() : concreteInfo.TopFaces1.Count.ToString()) + Environment.NewLine;
        _mainVM.Scene.HUDText += "BTM = " + ((UseInsertionDirections) ? concreteInfo.BotFormFacesMS.Count.ToString() : concreteInfo.TopFaces2.Count.ToString()) + Environment.NewLine;
    }

    /// <summary>
    /// Updates the sides
    /// </summary>
    private void UpdateSides(ConcreteInfo concreteInfo)
    {
        // Sides are drawn yellow (255,255,0) and olive (128,128,0). With insertion directions the
        // source is TopFacesMS and BottomFacesMS; otherwise SideFaces1 and SideFaces2.
        XcGeometryGroup faceGroup = new();

        // geometry for faces is strictly for drawing, it doesn't need to be all that accurate other than color
        foreach (XcFace face in (UseInsertionDirections) ? concreteInfo.TopFacesMS : concreteInfo.SideFaces1)
        {
            XcFace drawFace = face.Clone();
            drawFace.TransformBy(concreteInfo.Transform);
            drawFace.DrawColor = new XcColor(255, 255, 0);
            faceGroup.Geometry.Add(drawFace);
        }

        foreach (XcFace face in (UseInsertionDirections) ? concreteInfo.BottomFacesMS : concreteInfo.SideFaces2)
        {
            XcFace drawFace = face.Clone();
            drawFace.TransformBy(concreteInfo.Transform);
            drawFace.DrawColor = new XcColor(128, 128, 0);
            faceGroup.Geometry.Add(drawFace);
        }

        GetLayer().Geometry.Add(faceGroup);

        // These lines reuse the TOP and BTM labels, so in None mode the second TOP/BTM pair in the
        // HUD belongs to the sides.
        _mainVM.Scene.HUDText += "TOP = " + ((UseInsertionDirections) ? concreteInfo.TopFacesMS.Count.ToString() : concreteInfo.SideFaces1.Count.ToString()) + Environment.NewLine;
        _mainVM.Scene.HUDText += "BTM = " + ((UseInsertionDirections) ? concreteInfo.BottomFacesMS.Count.ToString() : concreteInfo.SideFaces2.Count.ToString()) + Environment.NewLine;
    }

    /// <summary>
    /// Updates the ends
    /// </summary>
    private void UpdateEnds(ConcreteInfo concreteInfo)
    {
        // Ends are drawn red (255,0,0) and dark red (128,0,0), from StartFacesMS and FinishFacesMS
        // or from EndFaces1 and EndFaces2.
        XcGeometryGroup faceGroup = new();

        // geometry for faces is strictly for drawing, it doesn't need to be all that accurate other than color
        foreach (XcFace face in (UseInsertionDirections) ? concreteInfo.StartFacesMS : concreteInfo.EndFaces1)
        {
            XcFace drawFace = face.Clone();
            drawFace.TransformBy(concreteInfo.Transform);
            drawFace.DrawColor = new XcColor(255, 0, 0);
            faceGroup.Geometry.Add(drawFace);
        }

        foreach (XcFace face in (UseInsertionDirections) ? concreteInfo.FinishFacesMS : concreteInfo.EndFaces2)
        {
            XcFace drawFace = face.Clone();
            drawFace.TransformBy(concreteInfo.Transform);
            drawFace.DrawColor = new XcColor(128, 0, 0);
            faceGroup.Geometry.Add(drawFace);
        }

        GetLayer().Geometry.Add(faceGroup);

        _mainVM.Scene.HUDText += "START = " + ((UseInsertionDirections) ? concreteInfo.StartFacesMS.Count.ToString() : concreteInfo.EndFaces1.Count.ToString()) + Environment.NewLine;
        _mainVM.Scene.HUDText += "FINISH = " + ((UseInsertionDirections) ? concreteInfo.FinishFacesMS.Count.ToString() : concreteInfo.EndFaces2.Count.ToString()) + Environment.NewLine;
    }

    /// <summary>
    /// Updates the blockouts
    /// </summary>
    private void UpdateBlockouts(ConcreteInfo concreteInfo)
    {
        // Blockout outlines are drawn as thick DodgerBlue lines (width multiplier 6). They don't
        // depend on UseInsertionDirections.
        XcGeometryGroup blockouts = new();

        foreach (XcBlockout bo in concreteInfo.Blockouts)
        {
            XcLines drawBo = bo.Lines.Clone();
            drawBo.TransformBy(concreteInfo.Transform);
            drawBo.DrawColor = XcColor.DodgerBlue;
            drawBo.LineWidthMultiplier = 6f;
            blockouts.Geometry.Add(drawBo);
        }

        GetLayer().Geometry.Add(blockouts);
        _mainVM.Scene.HUDText += "Blockouts: " + concreteInfo.Blockouts.Count.ToString() + Environment.NewLine;
    }

    /// <summary>
    /// Updates the reveals
    /// </summary>
    private void UpdateReveals(ConcreteInfo concreteInfo)
    {
        XcGeometryGroup reveals = new();

        // revealCount counts dictionary entries, not single reveals. Two keys holding 3 and 1
        // reveals give "Reveals: 2", while all four reveals' lines are drawn.
        int revealCount = 0;

        foreach (List<XcReveal> revealList in concreteInfo.GetRevealDictionary().Values)
        {
            revealCount++;

            foreach (XcReveal reveal in revealList)
            {
                foreach (XcLine line in reveal.Lines)
                {
                    XcLine drawLine = line.Clone();
                    drawLine.TransformBy(concreteInfo.Transform);
                    drawLine.DrawColor = XcColor.HotPink;
                    drawLine.LineWidthMultiplier = 6f;
                    reveals.Geometry.Add(drawLine);
                }
            }
        }

        GetLayer().Geometry.Add(reveals);
        _mainVM.Scene.HUDText += "Reveals: " + revealCount.ToString() + Environment.NewLine;
    }

    /// <summary>
    /// Updates the insertions
    /// </summary>
    private void UpdateInsertions(ConcreteInfo concreteInfo)
    {
        // With no insertion directions, only a message goes to the HUD and no geometry is added.
        if(!concreteInfo.HasInsertionDirections)
        {
            _mainVM.Scene.HUDText += "NO INSERTIONS FOUND";
            return;
        }

        XcGeometryGroup insertions = new();

        // The origin is taken straight from the model and is not mapped by concreteInfo.Transform,
        // while the three direction vectors below are.
        XcPoint origin = new();
        origin.DrawColor = XcColor.Black;
        origin.Position = concreteInfo.Model.GetOrigin();
        origin.ScreenRadius = 4f;
        insertions.Geometry.Add(origin);

        // Each arrow runs from the origin to the origin plus the transformed direction, so its
        // length equals that vector's length. X is red, Y green and Z blue.
        XcLine dirX = new() { StartPoint = origin.Position, EndPoint = origin.Position + XcVector3.TransformVector(concreteInfo.Model.InsertionXDir.Value, concreteInfo.Transform) };
        dirX.DrawColor = XcColor.Red;
        dirX.IsArrow = true;
        dirX.LineWidthMultiplier = 4f;
        insertions.Geometry.Add(dirX);

        XcLine dirY = new() { StartPoint = origin.Position, EndPoint = origin.Position + XcVector3.TransformVector(concreteInfo.Model.InsertionYDir.Value, concreteInfo.Transform) };
        dirY.DrawColor = XcColor.Green;
        dirY.IsArrow = true;
        dirY.LineWidthMultiplier = 4f;
        insertions.Geometry.Add(dirY);

        XcLine dirZ = new() { StartPoint = origin.Position, EndPoint = origin.Position + XcVector3.TransformVector(concreteInfo.Model.InsertionZDir.Value, concreteInfo.Transform) };
        dirZ.DrawColor = XcColor.Blue;
        dirZ.IsArrow = true;
        dirZ.LineWidthMultiplier = 4f;
        insertions.Geometry.Add(dirZ);

        GetLayer().Geometry.Add(insertions);
        // Each arrow's Direction goes on its own HUD line, in X, Y, Z order.
        _mainVM.Scene.HUDText += $"X = {dirX.Direction}\nY = {dirY.Direction}\nZ = {dirZ.Direction}\n";
    }
}
