/*
 * Lays out the pieces of the active pour side by side behind the active form's model and draws
 * them in a private layer, hiding the rest of the document while the tool is active. Per-piece X
 * and Z rotation, Y offset and spacing are stored as strings in each entity's custom data. The
 * property setters write these values to the selected entities and redraw, and ReadCustomData
 * loads them back when the document raises the watched property change. UpdateView overwrites the
 * pieces' mesh transforms, so OnStart saves transforms and OnClose restores them. Block grids can
 * be drawn from .lac files, written back to a .lac file, or captured with the view into a PDF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using DravoVia.Geometry;
using DravoVia.Core;
using DravoVia.UI;
using DravoVia.Settings;
using System.Runtime;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Diagnostics;
using System.Windows.Threading;

namespace DravoVia
{
    /// <summary>
    /// The tool's fields mirror the custom data of the first target entity and are the values
    /// UpdateView falls back on when a piece has no custom data of its own.
    /// </summary>
    public class FormLayoutTool : ToolBase
    {

        #region Private variables
        /// <summary>
        /// X rotation in degrees, applied after the piece is centred on the origin.
        /// </summary>
        private double m_DoubleAngleX;
        /// <summary>
        /// Z rotation in degrees, applied after the X rotation.
        /// </summary>
        private double m_DoubleAngleZ;
        /// <summary>
        /// Y offset in feet; UpdateView converts it to meters.
        /// </summary>
        private double m_DoubleOffsetY;
        /// <summary>
        /// Gap in feet placed before a piece; ReadCustomData seeds it from the form's Spacing.
        /// </summary>
        private double m_DoubleSpacing;
        /// <summary>
        /// Only ExportLacBlocks reads this; when true, exported row offsets are measured from the
        /// concrete's minimum X instead of from zero.
        /// </summary>
        private bool m_StartAtPiece = true;
        private bool m_ShowDimensions = false;
        private bool m_ShowLacBlocks = false;
        private NLog.Logger m_Logger = NLog.LogManager.GetCurrentClassLogger();
        private Command m_ExportLacBlocksCommand;
        private Command m_ExportLacBlocksPDFCommand;
        #endregion

        #region Public members
        public Command ExportLacBlocksCommand { get => m_ExportLacBlocksCommand; set => m_ExportLacBlocksCommand = value; }
        public Command ExportLacBlocksPDFCommand { get => m_ExportLacBlocksPDFCommand; set => m_ExportLacBlocksPDFCommand = value; }
        public double AngleX
        {
            get
            {
                return m_DoubleAngleX;
            }
            // Every numeric setter follows the same order: store the value, notify bindings, write
            // it to the target entities' custom data, then redraw. UpdateView reads the custom
            // data, not the field, for pieces that carry a key, so writing before redrawing is
            // what makes the change visible.
            set
            {
                m_DoubleAngleX = value;
                FirePropertyChanged(ale.jnh("", 62852));
                SetCustomData(global::ale.jnh("", 60951), m_DoubleAngleX);
                UpdateView(false);
            }
        }

        public double AngleZ
        {
            get
            {
                return m_DoubleAngleZ;
            }
            set
            {
                m_DoubleAngleZ = value;
                FirePropertyChanged(ale.jnh("", 61501));
                SetCustomData(global::ale.jnh("", 61692), m_DoubleAngleZ);
                UpdateView(false);
            }
        }

        public double OffsetY
        {
            get
            {
                return m_DoubleOffsetY;
            }
            set
            {
                m_DoubleOffsetY = value;
                FirePropertyChanged(ale.jnh("", 58938));
                SetCustomData(global::ale.jnh("", 60942), m_DoubleOffsetY);
                UpdateView(false);
            }
        }

        public double Spacing
        {
            get
            {
                return m_DoubleSpacing;
            }
            set
            {
                m_DoubleSpacing = value;
                FirePropertyChanged(ale.jnh("", 60094));
                SetCustomData(global::ale.jnh("", 60419), m_DoubleSpacing);
                UpdateView(false);
            }
        }

        public bool ShowDimensions
        {
            get
            {
                return m_ShowDimensions;
            }
            // Not written to custom data, so it is a per-session view setting only.
            set
            {
                m_ShowDimensions = value;
                FirePropertyChanged(ale.jnh("", 60883));
                UpdateView(false);
            }
        }

        public bool ShowLacBlocks
        {
            get
            {
                return m_ShowLacBlocks;
            }
            // Raises two change notifications, and UpdateView reads this flag to decide on block
            // drawing and on text placement.
            set
            {
                m_ShowLacBlocks = value;
                FirePropertyChanged(ale.jnh("", 58969));
                FirePropertyChanged(ale.jnh("", 61041));
                UpdateView(false);
            }
        }

        public bool StartAtPiece
        {
            get
            {
                return m_StartAtPiece;
            }
            // Does not redraw, because only ExportLacBlocks reads it.
            set
            {
                m_StartAtPiece = value;
                FirePropertyChanged(ale.jnh("", 63095));
            }
        }

        /// <summary>
        /// Tracks ShowLacBlocks, so export controls appear only while block grids are drawn.
        /// </summary>
        public Visibility ExportLacBlocksVisibility
        {
            get
            {
                if (m_ShowLacBlocks)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The base constructor may already supply an options bar, so one is created only when none
        /// exists.
        /// </summary>
        public FormLayoutTool(MainWindowViewModel mainVM) : base(mainVM, Core.eLicenseTypes.DrawingSetOut, Core.eDocType.All, Core.eTreeStyle.LayoutSetOut, ale.jnh("", 60561), Core.eCommandLocation.ManagementAction, eCyteRelRequirements.None)
        {
            if (OptionsBar == null)
            {
                OptionsBar = new FormLayoutOptionsBar(this);
            }
            ExportLacBlocksCommand = Command.CreateNew(ExportLacBlocks, ale.jnh("", 60424));
            ExportLacBlocksPDFCommand = Command.CreateNew(ExportLacBlocksPDF, global::ale.jnh("", 61490));
        }

        /// <summary>
        /// Without an active document the tool deactivates itself before touching transforms.
        /// Transforms are saved before the first UpdateView because UpdateView overwrites mesh
        /// transforms that OnClose must put back.
        /// </summary>
        protected override void OnStart()
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage(ale.jnh("", 62395));
                IsActive = false;
                return;
            }

            _mainVM.StateManager.SaveTransforms();

            UpdateView(false);
        }

        /// <summary>
        /// RestoreTransforms runs even with no active document. ShowAll is guarded because HideAll
        /// in UpdateView only applies to a document.
        /// </summary>
        protected override void OnClose()
        {
            _mainVM.StateManager.RestoreTransforms();
            if (_mainVM.ActiveDoc != null)
            {
                _mainVM.ActiveDoc.ShowAll();
            }
        }

        /// <summary>
        /// Ignored while inactive. For the one watched property, transforms are restored first so
        /// UpdateView captures each piece's original mesh transform rather than a previous
        /// layout's. A zoom happens only when the selected entity has one particular image source.
        /// </summary>
        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (IsActive == false)
            {
                return;
            }
            if (propertyName == ale.jnh("", 63401))
            {
                bool zoomToObject = false;
                if (_mainVM.ActiveDoc != null)
                {
                    if (_mainVM.ActiveDoc.SelectedEntity != null)
                    {
                        if (_mainVM.ActiveDoc.SelectedEntity.ImgSource == global::ale.jnh("", 58836))
                        {
                            zoomToObject = true;
                        }
                    }
                }
                _mainVM.StateManager.RestoreTransforms();
                ReadCustomData();
                UpdateView(zoomToObject);
            }
        }

        /// <summary>
        /// Writes the value as a string into every target entity that is concrete or has the given
        /// image source, creating the key first if it is missing. With no active document or
        /// selection, GetTargetEntities is empty and nothing is written.
        /// </summary>
        private void SetCustomData(string name, double value)
        {
            foreach (XcEntity l_Entity in GetTargetEntities())
            {
                if (l_Entity.IsConcreteEntity() == true || l_Entity.ImgSource == global::ale.jnh("", 59995))
                {
                    if (l_Entity.CustomData.ContainsKey(name) == false)
                    {
                        l_Entity.CustomData.Add(name, null);
                    }
                    // Stored with the default ToString, which ReadCustomData and UpdateView read
                    // back with double.Parse and float.Parse.
                    l_Entity.CustomData[name] = value.ToString();
                }
            }
        }

        /// <summary>
        /// Assigns the fields directly instead of going through the setters, so loading does not
        /// write back to custom data or trigger a redraw. Change notifications are raised once at
        /// the end.
        /// </summary>
        private void ReadCustomData()
        {
            // Start from zero so values from a previous selection never leak into one that lacks
            // the keys.
            m_DoubleAngleX = 0;
            m_DoubleAngleZ = 0;
            m_DoubleOffsetY = 0;
            m_DoubleSpacing = 0;

            XcEntity l_FormEntity = _mainVM.SchedulingManager.ActiveForm;
            XcForm l_Form = null;
            if (l_FormEntity != null)
            {
                l_Form = _mainVM.Settings.FormSettings.GetForm(l_FormEntity.TreeName);
                if (l_Form != null)
                {
                    // The form's spacing is the default, overridden further down if the first
                    // target entity has its own value.
                    m_DoubleSpacing = l_Form.Spacing;
                }
            }

            // Only the first target entity is read, so with several selected the panel shows that
            // one's values while setters write to all of them.
            XcEntity l_Entity = GetTargetEntities().FirstOrDefault();
            if (l_Entity != null)
            {
                if (l_Entity.CustomData.ContainsKey(ale.jnh("", 61875)))
                {
                    m_DoubleAngleX = double.Parse(l_Entity.CustomData[ale.jnh("", 61875)]);
                }
                if (l_Entity.CustomData.ContainsKey(ale.jnh("", 61311)))
                {
                    m_DoubleAngleZ = double.Parse(l_Entity.CustomData[ale.jnh("", 61311)]);
                }

                if (l_Entity.CustomData.ContainsKey(ale.jnh("", 58352)))
                {
                    m_DoubleOffsetY = double.Parse(l_Entity.CustomData[ale.jnh("", 58352)]);
                }
                else
                {
                    // With no offset key on the entity, the form's StartYOffset becomes the
                    // displayed default; with no form the offset stays 0.
                    if (l_Form != null)
                    {
                        m_DoubleOffsetY = l_Form.StartYOffset;
                    }
                }
                if (l_Entity.CustomData.ContainsKey(global::ale.jnh("", 61579)))
                {
                    m_DoubleSpacing = double.Parse(l_Entity.CustomData[ale.jnh("", 61579)]);
                }
            }
            FirePropertyChanged(ale.jnh("", 63640));
            FirePropertyChanged(ale.jnh("", 61499));
            FirePropertyChanged(ale.jnh("", 59406));
            FirePropertyChanged(ale.jnh("", 57813));
        }

        /// <summary>
        /// Returns an empty list when there is no document or selection. When the selected entity
        /// has a specific image source, its children are the candidates; otherwise all selected
        /// entities are. Either way only concrete entities, or those with another specific image
        /// source, are kept.
        /// </summary>
        private List<XcEntity> GetTargetEntities()
        {
            List<XcEntity> l_Entities = new List<XcEntity>();
            if (_mainVM.ActiveDoc == null)
            {
                return l_Entities;
            }

            XcEntity l_Selected = _mainVM.ActiveDoc.SelectedEntity;
            if (l_Selected == null)
            {
                return l_Entities;
            }

            if (l_Selected.ImgSource == global::ale.jnh("", 59975))
            {
                foreach (XcEntity l_Entity in l_Selected.Children)
                {
                    if (l_Entity.IsConcreteEntity() == true || l_Entity.ImgSource == global::ale.jnh("", 59641))
                    {
                        l_Entities.Add(l_Entity);
                    }
                }
            }
            else
            {
                foreach (XcEntity l_Entity in _mainVM.ActiveDoc.SelectedEntities)
                {
                    if (l_Entity.IsConcreteEntity() == true || l_Entity.ImgSource == global::ale.jnh("", 59641))
                    {
                        l_Entities.Add(l_Entity);
                    }
                }
            }

            return l_Entities;
        }

        /// <summary>
        /// Rebuilds the whole layout from scratch. The layer is cleared before any early return, so
        /// a missing form, pour or model leaves an empty layer rather than a stale layout. The form
        /// model is loaded on demand, and if loading still yields no model, nothing is drawn.
        /// </summary>
        private void UpdateView(bool zoomToObject)
        {
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }

            XcLayer l_Layer = GetLayer();
            l_Layer.Clear();

            XcEntity l_FormEntity = _mainVM.SchedulingManager.ActiveForm;
            XcEntity l_PourEntity = _mainVM.SchedulingManager.ActivePour;
            if (l_FormEntity == null || l_PourEntity == null)
            {
                return;
            }

            XcForm l_Form = _mainVM.Settings.FormSettings.GetForm(l_FormEntity.TreeName);
            if (l_Form == null)
            {
                return;
            }

            if (l_Form.Model == null)
            {
                l_Form.LoadModel();
                if (l_Form.Model == null)
                {
                    return;
                }
            }

            // Everything in the document is hidden; only the layer's content and the pieces made
            // visible below remain shown.
            _mainVM.ActiveDoc.HideAll();

            l_Layer.Geometry.Add(l_Form.Model);
           
            XcVector3 l_PlacementPoint = XcVector3.Zero;
            // Form extents anchor both overall chain dimensions and the zoom target.
            XcExtents l_FormExtents = l_Form.Model.GetExtents(true);

            // Runs along the form's top edge at MaxY, with text three times the configured height.
            XcChainDimension l_YDim = new XcChainDimension();
            l_YDim.DimensionDirection = XcVector3.UnitX;
            l_YDim.ExtensionDirection = XcVector3.UnitY;
            l_YDim.AddPoint(new XcVector3(0.0f, l_FormExtents.MaxY, 0.0f));
            l_YDim.IsTextFlippedVertically = true;
            GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, l_YDim, _mainVM.Settings, false);
            GraphicsOptionsManager.SetDimensionExtentionSettings(l_YDim, _mainVM.Settings);
            l_YDim.TextHeight *= 3;

            // Runs along Y = 0 with double-ended ticks. Both chains get the form's right edge here
            // and then one pair of points per piece.
            XcChainDimension l_XDim = new XcChainDimension();
            l_XDim.DimensionDirection = XcVector3.UnitX;
            l_XDim.ExtensionDirection = -XcVector3.UnitY;
            l_XDim.AddPoint(XcVector3.Zero);
            GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, l_XDim, _mainVM.Settings, false);
            GraphicsOptionsManager.SetDimensionExtentionSettings(l_XDim, _mainVM.Settings);
            l_XDim.TextHeight *= 3;
            l_XDim.Style = eDimensionStyle.DoubleEnded;
            l_XDim.IsTextFlippedVertically = true;

            l_YDim.AddPoint(new XcVector3(l_FormExtents.MaxX, l_FormExtents.MaxY, 0.0f));
            l_XDim.AddPoint(new XcVector3(l_FormExtents.MaxX, 0.0f, 0.0f));

            // Half an inch in meters, used as the Z height of each piece's offset dimension.
            float l_Height = GeomUtils.InchesToMeters(0.5f);

            // Marks whether any piece has been placed yet. It picks StartXOffset for the first gap
            // and, after the loop, decides whether to close the chains.
            bool first = true;
            List<XcText3d> l_MarkTexts = new List<XcText3d>();
            // Tracks the highest text Y so mark labels can be lined up; -1 is the starting low
            // value.
            float l_TextY = -1;
            foreach (XcEntity l_PourChild in l_PourEntity.Children)
            {
                if (l_PourChild.IsConcreteEntity() == true || l_PourChild.ImgSource == global::ale.jnh("", 61485))
                {
                    XcModel l_Model = l_PourChild.Geometry as XcModel;

                    if (l_Model != null)
                    {
                        float l_AngleX = 0;
                        float l_AngleZ = 0;
                        float l_OffsetY = GeomUtils.FeetToMeters((float)OffsetY);
                        float l_Spacing = 0;
                        // The first piece is preceded by the form's StartXOffset and later ones by
                        // the form's Spacing. Either is replaced by the piece's own spacing key.
                        // For example, StartXOffset 2 ft gives a first gap of 0.6096 m.
                        if (first == true)
                        {
                            l_Spacing = GeomUtils.FeetToMeters((float)l_Form.StartXOffset);
                            first = false;
                        }
                        else
                        {
                            l_Spacing = GeomUtils.FeetToMeters((float)l_Form.Spacing);
                        }

                        if (l_PourChild.CustomData.ContainsKey(ale.jnh("", 63261)))
                        {
                            l_AngleX = float.Parse(l_PourChild.CustomData[ale.jnh("", 63261)]);
                        }
                        if (l_PourChild.CustomData.ContainsKey(ale.jnh("", 62511)))
                        {
                            l_AngleZ = float.Parse(l_PourChild.CustomData[ale.jnh("", 62511)]);
                        }
                        if (l_PourChild.CustomData.ContainsKey(ale.jnh("", 60002)))
                        {
                            l_OffsetY = GeomUtils.FeetToMeters(float.Parse(l_PourChild.CustomData[ale.jnh("", 60002)]));
                        }
                        if (l_PourChild.CustomData.ContainsKey(global::ale.jnh("", 63741)))
                        {
                            l_Spacing = GeomUtils.FeetToMeters(float.Parse(l_PourChild.CustomData[ale.jnh("", 63741)]));
                        }

                        // Untransformed extents give the centre, so the rotations spin the piece
                        // about its own middle.
                        XcExtents l_Extents = l_Model.GetExtents(false);
                        XcVector3 l_Center = l_Extents.GetCenterPoint();
                        XcMatrix l_Translate = XcMatrix.CreateTranslation(
                            -l_Center.X,
                            -l_Center.Y,
                            -l_Center.Z);

                        float l_DegreeToRadiansX = GeomUtils.DegToRad(l_AngleX);
                        float l_DegreeToRadiansZ = GeomUtils.DegToRad(l_AngleZ);

                        // The product is built in the order centre, rotate about X, rotate about
                        // Z, with the placement translation appended later.
                        l_Translate *= XcMatrix.CreateRotationX(l_DegreeToRadiansX);
                        l_Translate *= XcMatrix.CreateRotationZ(l_DegreeToRadiansZ);

                        // Captured before the meshes are overwritten below. TransformEntity passes
                        // it to TransformEmbed so child geometry is first taken back out of the
                        // piece's old placement.
                        XcMatrix l_ModelMatrix = XcMatrix.Identity;
                        if (l_Model.Meshes.Count > 0)
                        {
                            l_ModelMatrix = l_Model.Meshes[0].Transform;
                        }

                        foreach (XcMesh l_Mesh in l_Model.Meshes)
                        {
                            l_Mesh.Transform = l_Translate;
                        }

                        // Re-measured after the centring and rotations, so the minimum point below
                        // reflects the rotated piece.
                        l_Extents = l_Model.GetExtents(true);

                        // Each piece adds the start and end of its gap to both chains, so the
                        // chains show alternating gap and piece lengths.
                        l_YDim.AddPoint(new XcVector3(l_PlacementPoint.X, l_FormExtents.MaxY, 0.0f));
                        l_XDim.AddPoint(l_PlacementPoint);

                        // The gap is added before the piece, so the piece's minimum corner lands
                        // at the end of the gap.
                        l_PlacementPoint += new XcVector3(l_Spacing, 0.0f, 0.0f);

                        l_YDim.AddPoint(new XcVector3(l_PlacementPoint.X, l_FormExtents.MaxY, 0.0f));
                        l_XDim.AddPoint(l_PlacementPoint);

                        // Vertical dimension at the piece's start from Y = 0 up to the piece's Y
                        // offset, raised to l_Height in Z.
                        XcChainDimension l_OffDim = new();
                        l_OffDim.DimensionDirection = XcVector3.UnitY;
                        l_OffDim.ExtensionDirection = -XcVector3.UnitX;
                        l_OffDim.AddPoint(new XcVector3(l_PlacementPoint.X, 0, l_Height));
                        l_OffDim.AddPoint(new XcVector3(l_PlacementPoint.X, (l_OffsetY), l_Height));
                        l_OffDim.IsTextFlippedHorizontally = true;
                        GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, l_OffDim, _mainVM.Settings, false);
                        GraphicsOptionsManager.SetDimensionExtentionSettings(l_OffDim, _mainVM.Settings);
                        l_Layer.Geometry.Add(l_OffDim);

                        // Moves the rotated piece's minimum corner to the placement point, then
                        // lifts it by the Y offset. For example, a placement X of 0.61 and an
                        // offset of 0.3 m put the piece's min corner at (0.61, 0.3, 0).
                        XcVector3 l_NewPlacementPt = -l_Extents.GetMinPoint() + l_PlacementPoint;
                        l_NewPlacementPt += new XcVector3(0.0f, l_OffsetY, 0);
                        XcMatrix l_TranslateMatrix = XcMatrix.CreateTranslation(l_NewPlacementPt);

                        l_Translate *= l_TranslateMatrix;

                        // The full matrix replaces the mesh transforms; the saved original matrix
                        // lets embedded children follow the piece.
                        TransformEntity(l_PourChild, l_Translate, l_ModelMatrix);
                        l_Model.IsVisible = true;

                        // The mark-end face is a clone, so its colour and transform are changed
                        // without touching the piece's own face.
                        XcFace l_MarkEnd = GetMarkEndFace(l_PourChild, _mainVM.ActiveDoc);
                        if (l_MarkEnd != null)
                        {
                            l_MarkEnd.DrawColor = _mainVM.Settings.UserSettings.MarkEndColor;
                            l_MarkEnd.Transform = l_Translate;
                            l_Layer.Geometry.Add(l_MarkEnd);
                        }

                        XcText3d l_TextPosition = new XcText3d(ale.jnh("", 60219));
                        GraphicsOptionsManager.SetGraphicsOptions(_mainVM.ActiveDoc, l_TextPosition, _mainVM.Settings, false);
                        l_TextPosition.TextHeightMultiplier = 8;
                        l_TextPosition.DirectionRight = XcVector3.UnitX;
                        l_TextPosition.DirectionDown = -XcVector3.UnitY;
                        string text;
                        // The label comes from a custom-data key when present and otherwise from
                        // the mark number. The same text also names the piece's .lac file.
                        if (l_PourChild.CustomData.ContainsKey(global::ale.jnh("", 57511)))
                        {
                            text = l_PourChild.CustomData[global::ale.jnh("", 57511)];
                        }
                        else
                        {
                            text = l_PourChild.MarkNumber;
                        }
                        l_TextPosition.Text = text;

                        // Re-measured after TransformEntity, so the label sits at the placed
                        // piece's centre, 0.1 above its top in Z.
                        l_Extents = l_Model.GetExtents(true);
                        l_Center = l_Extents.GetCenterPoint();
                        float l_TextOffsetY = l_Center.Y;
                        // With block grids shown, the label moves up past the piece's Y length
                        // plus half the text height, and further by twice the extension length
                        // when dimensions are on, to clear the blocks.
                        if (ShowLacBlocks == true)
                        {
                            l_TextOffsetY += l_Extents.LengthY + (l_TextPosition.TextHeight / 2);
                            if (ShowDimensions == true)
                                l_TextOffsetY += l_OffDim.ExtensionLength * 2;
                        }
                        XcVector3 l_TextPlacement = new XcVector3(l_Center.X, l_TextOffsetY, l_Extents.MaxZ + ((float)1 / 10));
                        l_TextPosition.Position = l_TextPlacement;
                        l_TextPosition.Center();

                        l_Layer.Geometry.Add(l_TextPosition);

                        l_MarkTexts.Add(l_TextPosition);

                        if (l_TextOffsetY > l_TextY)
                        {
                            l_TextY = l_TextOffsetY;
                        }

                        if (ShowLacBlocks == true)
                        {
                            // The block file is looked up in an Output folder beside the document,
                            // named after the label. A missing or unreadable file means no blocks
                            // for that piece.
                            string filename = Path.GetDirectoryName(_mainVM.ActiveDoc.Filename) + "\\Output\\" + text + ".lac";
                            if (File.Exists(filename) == true)
                            {
                                LacDoc l_Blocks = new LacDoc();
                                if (l_Blocks.Read(filename) == true)
                                {
                                    DrawLacBlocks(l_Model, l_Blocks, l_Layer);
                                }
                            }
                        }

                        // Advances past the placed piece's X length, so the next gap starts at its
                        // right edge. For example, a gap end of 0.61 and a length of 3 give 3.61.
                        l_PlacementPoint += new XcVector3(l_Extents.LengthX, 0.0f, 0.0f);
                    }
                }
            }

            // With block grids shown, all labels are lifted to the highest label Y so they read as
            // one row.
            if (ShowLacBlocks == true)
            {
                foreach (XcText3d l_Text in l_MarkTexts)
                {
                    l_Text.Position = new XcVector3(l_Text.Position.X, l_TextY, l_Text.Position.Z);
                }
            }

            // The chains are closed at the end of the last piece only when at least one piece was
            // placed.
            if (first != true)
            {
                l_YDim.AddPoint(l_PlacementPoint);
                l_XDim.AddPoint(l_PlacementPoint);
            }

            if (ShowDimensions == true)
            {
                l_Layer.Geometry.Add(l_YDim);
                l_Layer.Geometry.Add(l_XDim);
            }

            // The zoom fits the form extents, not the pieces, looking through a rotation of about
            // 60 degrees about X followed by -45 degrees about Z.
            if (zoomToObject == true)
            {
                XcMatrix l_OrientationMatrix = XcMatrix.CreateRotationX(1.0471976f);
                l_OrientationMatrix *= XcMatrix.CreateRotationZ(-0.7853982f);
                XcQuaternion l_OrientationQuaternion = l_OrientationMatrix.ExtractRotation(true);

                _mainVM.ViewManager.ZoomToFit(l_FormExtents, l_OrientationQuaternion, true, 0.75f, 16);
            }
            else
            {
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// Draws one rectangle per block value: green for 1, and red with lines between opposite
        /// corners otherwise. Rows are spaced along l_Right by Offset / 1000, and blocks step along
        /// l_Up by l_Height, with an extra l_BigWidth before every third block. The orientation
        /// comes from the first mesh's facing direction.
        /// </summary>
        private void DrawLacBlocks(XcModel model, LacDoc blocks, XcLayer layer)
        {
            float l_SmallWidth = 0.6f;
            float l_Height = 0.3519932f;
            float l_BigWidth = 0.1560068f;
            float l_HorzOffset = 0.0875284f;
            float l_VertOffset = 0.4064f;
            XcVector3 l_WallFacingDirection = GetPieceFace(model.Meshes[0]);
            XcVector3 l_Right = XcVector3.UnitX;
            XcVector3 l_Up = new XcVector3(0, -1, 0);
            XcExtents l_Extents = model.GetExtents(true);
            XcVector3 l_Min = l_Extents.GetMinPoint();
            XcVector3 l_Max = l_Extents.GetMaxPoint();
            // 0.3519932*9 + 0.1560068*2 + 0.0875284*2 = 3.6550092, the Y where the grid starts
            // when l_Up points down -Y.
            float l_YOffset = l_Height * 9 + l_BigWidth * 2 + l_HorzOffset * 2;
            XcVector3 l_Location = new XcVector3(l_Min.X, l_YOffset, l_VertOffset);
            // A piece facing -X mirrors the grid: it starts at the model's max X and Y 0 and runs
            // up +Y.
            if (GeomUtils.VectorEquals(l_WallFacingDirection, new XcVector3(-1, 0, 0)) == true)
            {
                l_Right = new XcVector3(-1, 0, 0);
                l_Up = new XcVector3(0, 1, 0);
                l_Location = new XcVector3(l_Max.X, 0, l_VertOffset);
            }
            for (int i = 0; i < blocks.Rows.Count; i++)
            {
                LacBlockRow l_Row = blocks.Rows[i];

                float l_IterHorzOffset = l_HorzOffset;

                for (int j = 0; j < l_Row.Blocks.Count; j++)
                {
                    XcPolyLine l_Poly = new XcPolyLine();

                    // Adds the gap before blocks 3, 6, 9 and so on. For example, j = 3 gives
                    // 0.3519932*3 + 0.0875284 + 0.1560068 = 1.2995148.
                    if (j != 0 && j % 3 == 0)
                        l_IterHorzOffset += l_BigWidth;
                    // l_AbsPoint is the corner on the row line. The rectangle extends l_SmallWidth
                    // back against l_Right, so with l_Right = +X each rectangle's max X is the row
                    // line that ExportLacBlocks groups on.
                    XcVector3 l_AbsPoint = l_Location + l_Up * (l_Height * j + l_IterHorzOffset) + l_Right * ((float)l_Row.Offset / 1000);
                    XcVector3 l_AbsRight = l_AbsPoint - l_Right * l_SmallWidth;
                    XcVector3 l_AbsUp = l_AbsPoint + l_Up * l_Height;
                    XcVector3 l_RightUp = l_AbsRight + l_Up * l_Height;
                    l_Poly.Points.Add(l_AbsRight);
                    l_Poly.Points.Add(l_AbsPoint);
                    l_Poly.Points.Add(l_AbsUp);
                    l_Poly.Points.Add(l_RightUp);
                    l_Poly.Points.Add(l_AbsRight);
                    if (l_Row.Blocks[j] == 1)
                    {
                        l_Poly.DrawColor = XcColor.Green;
                    }
                    else
                    {
                        l_Poly.DrawColor = XcColor.Red;
                        XcLines l_Lines = new XcLines();
                        l_Lines.DrawColor = XcColor.Red;
                        l_Lines.Points.Add(l_RightUp);
                        l_Lines.Points.Add(l_AbsPoint);
                        l_Lines.Points.Add(l_AbsUp);
                        l_Lines.Points.Add(l_AbsRight);
                        layer.Geometry.Add(l_Lines);
                    }
                    layer.Geometry.Add(l_Poly);
                }
            }
        }

        /// <summary>
        /// Takes the mesh's local Z axis and origin in world space. It returns that axis when the
        /// mesh's extents centre gives a positive value from the plane-distance helper, and the
        /// reversed axis otherwise.
        /// </summary>
        private XcVector3 GetPieceFace(XcMesh mesh)
        {
            XcVector3 l_Direction = XcVector3.TransformVector(XcVector3.UnitZ, mesh.Transform);
            XcVector3 l_Point = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
            if (GeomUtils.dist_to_plane_normalized_v3(mesh.GetExtents(true).GetCenterPoint(), l_Point, l_Direction) > 0)
            {
                return l_Direction;
            }
            return -l_Direction;
        }

        /// <summary>
        /// Replaces the transform of every mesh, or of the single geometry, with the given matrix.
        /// Children and grandchildren are moved by TransformEmbed relative to the original matrix;
        /// deeper descendants are not visited.
        /// </summary>
        private void TransformEntity(XcEntity entity, XcMatrix transform, XcMatrix originalTransform)
        {
            if (entity.Geometry == null)
            {
                return;
            }
            if (entity.Geometry is XcModel)
            {
                foreach (XcMesh l_Mesh in (entity.Geometry as XcModel).Meshes)
                {
                    l_Mesh.Transform = transform;
                }
            }
            else
            {
                entity.Geometry.Transform = transform;
            }

            foreach (XcEntity l_Child in entity.Children)
            {
                TransformEmbed(l_Child.Geometry, transform, originalTransform);

                foreach (XcEntity l_Grandchild in l_Child.Children)
                {
                    TransformEmbed(l_Grandchild.Geometry, transform, originalTransform);
                }
            }
        }

        /// <summary>
        /// Multiplies into the embed's existing transform by the inverse of the piece's original
        /// matrix and then by the new one. The result therefore depends on the embed's current
        /// transform, which is why transforms are restored before each relayout.
        /// </summary>
        private void TransformEmbed(XcGeometry geom, XcMatrix translate, XcMatrix inverse)
        {
            if (geom == null)
            {
                return;
            }

            XcMatrix l_InverseMatrix = inverse.Inverted();

            if (geom is XcModel)
            {
                foreach (XcMesh l_Mesh in (geom as XcModel).Meshes)
                {
                    l_Mesh.Transform *= l_InverseMatrix;
                    l_Mesh.Transform *= translate;
                }
            }
            else
            {
                geom.Transform *= l_InverseMatrix;
                geom.Transform *= translate;
            }
        }

        /// <summary>
        /// Returns null when the mark number has no surface info, no surface item matches the
        /// upper-cased type key, the entity has no model, or no simple face has a centre equal to
        /// the item's model-space centre. A match is cloned so the caller can recolour it.
        /// </summary>
        private XcFace GetMarkEndFace(XcEntity entity, XcDoc doc)
        {
            if (doc.SurfaceInfoDataItems.ContainsKey(entity.MarkNumber) == false)
            {
                return null;
            }

            SurfaceItem l_BreakBack = doc.SurfaceInfoDataItems[entity.MarkNumber].SurfaceItems.FirstOrDefault(x => x.Type.ToUpper() == ale.jnh("", 61719));
            if (l_BreakBack == null)
            {
                return null;
            }

            XcModel l_Model = entity.Geometry as XcModel;
            if (l_Model == null)
            {
                return null;
            }

            foreach (XcFace l_Face in l_Model.GetSimpleFaces(false))
            {
                if (GeomUtils.VectorEquals(l_Face.GetCenterPoint(false), l_BreakBack.CenterModelSpace) == true)
                {
                    return l_Face.Clone();
                }
            }

            return null;
        }

        /// <summary>
        /// Rebuilds a block file from the red and green rectangles in the layer, so it needs block
        /// grids drawn by UpdateView. Only polylines are taken, so the red corner lines are
        /// ignored. Offsets are scaled by 1000 to match DrawLacBlocks.
        /// </summary>
        public void ExportLacBlocks()
        {
            var form = _mainVM.SchedulingManager.ActiveForm;
            var pour = _mainVM.SchedulingManager.ActivePour;
            if (form == null || pour == null)
            {
                string l_Message = "No form or pour selected not exporting Lac Blocks";
                _mainVM.DisplayMessage(l_Message);
                m_Logger.Info(l_Message);
                return;
            }

            XcEntity l_Concrete = null;
            // The first concrete child of the pour supplies the reference minimum X.
            foreach (XcEntity l_Child in pour.Children)
            {
                if (l_Child.IsConcreteEntity() == true)
                {
                    l_Concrete = l_Child;
                    break;
                }
            }

            if (l_Concrete == null)
            {
                string l_Message = "No concrete found not exporting Lac Blocks";
                _mainVM.DisplayMessage(l_Message);
                m_Logger.Info(l_Message);
                return;
            }

            var l_Min = l_Concrete.Geometry.GetExtents(true).GetMinPoint();
            float l_MinX = 0;
            if (m_StartAtPiece == true)
            {
                l_MinX = l_Min.X * 1000;
            }

            List<XcPolyLine> l_Polys = GetLayer().Geometry.OfType<XcPolyLine>().ToList();
            if (l_Polys.Count == 0)
            {
                string l_Message = "No polys to export aborting";
                _mainVM.DisplayMessage(l_Message);
                m_Logger.Info(l_Message);
                return;
            }

            SaveFileDialog l_SDiag = new SaveFileDialog();
            l_SDiag.Filter = ale.jnh("", 57474);
            l_SDiag.FileName = _mainVM.SchedulingManager.ActiveForm.TreeName + "_" + _mainVM.SchedulingManager.ActivePour.TreeName;

            if (l_SDiag.ShowDialog() == true)
            {
                // OrderBy is stable, so the result is ordered by X with ties kept in descending Y
                // order from the first sort.
                l_Polys = l_Polys.OrderByDescending(x => x.Points[0].Y).ToList();
                l_Polys = l_Polys.OrderBy(x => x.Points[0].X).ToList();
                LacDoc l_Blocks = new LacDoc();
                LacBlockRow l_Row = new LacBlockRow();
                // Blocks are grouped into rows by equal max X. For example, max X values 2.1, 2.1
                // and 2.7 with the concrete at min X 1.5 and StartAtPiece set give rows with
                // offsets 600 and 1200.
                float l_X = GetMaxX(l_Polys[0].Points);
                l_Row.Offset = l_X * 1000;
                l_Row.Offset -= l_MinX;
                foreach (XcPolyLine l_Poly in l_Polys)
                {
                    float l_PolyX = GetMaxX(l_Poly.Points);
                    if (GeomUtils.FloatEquals(l_PolyX, l_X) == false)
                    {
                        l_X = l_PolyX;
                        l_Blocks.Rows.Add(l_Row);
                        l_Row = new LacBlockRow();
                        l_Row.Offset = l_X * 1000;
                        l_Row.Offset -= l_MinX;
                    }
                    // Red rectangles are written as 0 and any other colour as 1, the inverse of
                    // DrawLacBlocks' colouring.
                    if (l_Poly.DrawColor == XcColor.Red)
                    {
                        l_Row.Blocks.Add(0);
                    }
                    else
                    {
                        l_Row.Blocks.Add(1);
                    }
                }
                // The last row is added after the loop because rows are only flushed when X
                // changes.
                l_Blocks.Rows.Add(l_Row);
                l_Blocks.Write(l_SDiag.FileName);
            }
        }

        /// <summary>
        /// Returns Single.MinValue for an empty list.
        /// </summary>
        public float GetMaxX(List<XcVector3> pts)
        {
            float l_Max = Single.MinValue;
            foreach (XcVector3 l_Pt in pts)
            {
                if (l_Pt.X > l_Max)
                {
                    l_Max = l_Pt.X;
                }
            }
            return l_Max;
        }

        /// <summary>
        /// Asks for a pour date, where cancelling leaves SelectedDate null and stops the export. It
        /// then writes a single 17 by 11 page with a top-view render and a details table, and opens
        /// the file with the shell. Dimensions are forced on for the capture and switched back off
        /// afterwards if they were off before.
        /// </summary>
        public void ExportLacBlocksPDF()
        {
            XcEntity pour = _mainVM.SchedulingManager.ActivePour;
            if (pour == null || _mainVM.SchedulingManager.ActiveForm == null)
            {
                _mainVM.DisplayMessage(ale.jnh("", 59502));
                return;
            }

            DatePickerWindow window = new DatePickerWindow("Enter Date for Pour " + _mainVM.SchedulingManager.ActivePour.TreeName);
            _mainVM.SnapWindowLocation(window);
            window.ShowDialog();
            if (window.SelectedDate == null)
            {
                return;
            }

            SaveFileDialog l_SaveDiag = new SaveFileDialog();
            l_SaveDiag.Filter = ale.jnh("", 61774);
            l_SaveDiag.FileName = _mainVM.SchedulingManager.ActiveForm.TreeName + ale.jnh("", 61838) + _mainVM.SchedulingManager.ActivePour.TreeName;

            if (l_SaveDiag.ShowDialog() == true)
            {
                try
                {
                    // An existing file is removed first. If removal throws, for example because
                    // the file is open elsewhere, a message is shown and nothing is written.
                    File.Delete(l_SaveDiag.FileName);
                }
                catch { _mainVM.DisplayMessage(ale.jnh("", 61196)); return; }
                ScreenshotUtils.SetupUtility(_mainVM, true);

                PdfDocument l_PDF = new PdfDocument();

                int l_PageNumber = 0;
                _mainVM.ViewManager.ViewTop();
                bool initDim = ShowDimensions;
                // Goes through the setter, which redraws the layout with dimensions before the
                // capture.
                ShowDimensions = true;
                _mainVM.Refresh();
                l_PDF.AddPage();
                l_PDF.Pages[l_PageNumber].Width = (XUnit)(PDFUtils.GetPixelsForInches(17)); // 17 inches
                l_PDF.Pages[l_PageNumber].Height = (XUnit)(PDFUtils.GetPixelsForInches(11)); // 11 inches

                XGraphics l_Graphics = XGraphics.FromPdfPage(l_PDF.Pages[l_PageNumber]);

                // The render size is the page size scaled by 4/3.
                int l_BitmapWidth = (int)Math.Round(((double)l_PDF.Pages[l_PageNumber].Width * (4.0f / 3.0f)), 0);
                int l_BitmapHeight = (int)Math.Round(((double)l_PDF.Pages[l_PageNumber].Height * (4.0f / 3.0f)), 0);

                float l_ViewportRatio = (float)_mainVM.GraphicsControl.ActualWidth / (float)_mainVM.GraphicsControl.ActualHeight;

                // Fits the viewport's aspect into the page. A wide viewport takes the full width
                // and is centred vertically, a tall one takes the full height and is centred
                // horizontally. For example, width 1600 and ratio 16:9 give height 900, offset by
                // (1000 - 900) / 2 = 50 on a 1000-high bitmap.
                if (_mainVM.GraphicsControl.ActualWidth > _mainVM.GraphicsControl.ActualHeight)
                {
                    int l_Height = (int)Math.Round(l_BitmapWidth / l_ViewportRatio, 0);
                    Image l_Screenshot = ScreenshotUtils.RenderView(l_BitmapWidth, l_Height, _mainVM, true, false);
                    l_Graphics.DrawImage(PDFUtils.ImageToXImage(l_Screenshot), 0, (l_BitmapHeight - l_Height) / 2f);
                }
                else
                {
                    int l_Width = (int)Math.Round(l_BitmapHeight * l_ViewportRatio, 0);
                    Image l_Screenshot = ScreenshotUtils.RenderView(l_Width, l_BitmapHeight, _mainVM, true, false);
                    l_Graphics.DrawImage(PDFUtils.ImageToXImage(l_Screenshot), (l_BitmapWidth - l_Width) / 2f, 0);
                }
                l_Graphics.Dispose();

                PDFUtils.PrintBorder(l_PDF.Pages[l_PageNumber], 20);

                // Label and value pairs for project number, project name, form, pour, chosen date,
                // today's date and current user, each followed by the same separator.
                PDFUtils.PrintTable(""
                    + global::ale.jnh("", 61188) + _mainVM.ActiveDoc.GetProjectNumber() + global::ale.jnh("", 62749)
                    + global::ale.jnh("", 62678) + _mainVM.ActiveDoc.GetProjectName() + global::ale.jnh("", 62749)
                    + global::ale.jnh("", 57875) + _mainVM.SchedulingManager.ActiveForm.TreeName + global::ale.jnh("", 62749)
                    + global::ale.jnh("", 63027) + _mainVM.SchedulingManager.ActivePour.TreeName + global::ale.jnh("", 62749)
                    + global::ale.jnh("", 60630) + window.SelectedDate.Value.ToShortDateString() + global::ale.jnh("", 62749)
                    + global::ale.jnh("", 61185) + DateTime.Now.ToShortDateString() + global::ale.jnh("", 62749)
                    + global::ale.jnh("", 58431) + Environment.UserName + global::ale.jnh("", 62749),
                    PDFUtils.PDFPosition.BottomRight, 60, l_PDF.Pages[l_PageNumber], false, 0, 0);

                l_PDF.Save(l_SaveDiag.FileName);
                l_PDF.Close();

                System.Diagnostics.Process l_PDFProcess = new System.Diagnostics.Process
                {
                    StartInfo = new System.Diagnostics.ProcessStartInfo(l_SaveDiag.FileName)
                    {
                        UseShellExecute = true
                    }
                };
                l_PDFProcess.Start();

                // Teardown runs after the file is opened; ShowDimensions is reset only if the user
                // had it off.
                ScreenshotUtils.TeardownUtility(_mainVM);
                if (initDim == false)
                {
                    ShowDimensions = false;
                }
            }
        }
        #endregion
    }
}
