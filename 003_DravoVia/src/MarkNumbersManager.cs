/*
 * Builds, updates and shows one 3D text label for each concrete piece in the active drawing, and
 * two labels for joist-type pieces. When the main view model reports a new ActiveDoc, the piece
 * tree is walked once to place the labels and to record them under their entity IDs. Later setting
 * changes or toggles only rewrite the label strings through UpdateTexts and SetText, without
 * placing them again. Label content comes from the piece-text settings and, when the labor, crane
 * or set options are on, from job products that RefreshAll fetches. The m_hide flag and the shared
 * layer decide whether any label is drawn.
 */
using netDxf;
using netDxf.Entities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.UI;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Reflection;
using DravoVia.Database;


namespace DravoVia
{
    public class MarkNumbersManager : ViewModelBase
    {
        /// <summary>
        /// Main view model that supplies the active document, scene, settings, view manager and job
        /// service; its events drive every rebuild.
        /// </summary>
        private MainWindowViewModel m_mainVM;
        /// <summary>
        /// Container added to the layer for the current drawing; it stays null until a drawing
        /// yields at least one label.
        /// </summary>
        private XcTexts m_texts;
        /// <summary>
        /// When true the whole layer is hidden. SetText sets it when every piece-text setting is
        /// invisible and clears it when any job option is on.
        /// </summary>
        private bool m_hide;

        /// <summary>
        /// Single layer that holds all labels; the constructor registers it with the scene once,
        /// and later code clears and refills its geometry.
        /// </summary>
        private XcLayer m_markNumbersLayer = new XcLayer();

        /// <summary>
        /// While true, UpdateMarkNumbersLayer only raises MarkNumbersNeedUpdate, so a caller can
        /// batch changes and apply them once later.
        /// </summary>
        private bool m_suspendUpdate = false;

        private XcPieceText m_pieceText;

        private List<PtJobProduct> m_jobProducts = new List<PtJobProduct>();

        /// <summary>
        /// True until RefreshAll completes. It makes the first enabling of a labor, crane or set
        /// option fetch job products, while later toggles only rewrite the labels.
        /// </summary>
        private bool m_firstTime = true;

        private bool m_markNumbersNeedUpdate;

        /// <summary>
        /// Maps an entity ID to its labels: one for most pieces, two for joist types. UpdateTexts
        /// uses it to rewrite labels in place, and the visibility and lookup methods search it.
        /// </summary>
        private Dictionary<int, List<XcText3d>> m_guidAndTextsDict = new Dictionary<int, List<XcText3d>>();

        /// <summary>
        /// Set by callers around bulk changes. Clearing it does not trigger an update, so the
        /// caller must check MarkNumbersNeedUpdate and call UpdateMarkNumbersLayer itself.
        /// </summary>
        public bool SuspendMarkNumberUpdate
        {
            get { return m_suspendUpdate; }
            set { m_suspendUpdate = value; }
        }

        public bool MarkNumbersNeedUpdate
        {
            get { return m_markNumbersNeedUpdate; }
            set { m_markNumbersNeedUpdate = value; }
        }

        public Command ShowMarkNumbersCommand { get; set; }
        public Command ShowPieceLengthsCommand { get; set; }
        public Command ShowPieceWeightCommand { get; set; }
        public Command ShowLaborHoursCommand { get; set; }
        public Command ShowCraneHoursCommand { get; set; }
        public Command ShowSetPiecesCommand { get; set; }
        public Command ExportMarksCommand { get; set; }
        public Command ShowCustomPieceTextCommand { get; set; }

        public XcTexts Texts
        {
            get { return m_texts; }
        }

        /// <summary>
        /// Setting it rewrites every label before raising the change, so bindings see text that is
        /// already updated.
        /// </summary>
        public XcPieceText PieceText
        {
            get { return m_pieceText; }
            set
            {
                m_pieceText = value;
                UpdateMarkNumbersLayer();
                FirePropertyChanged("PieceText");
            }
        }

        /// <summary>
        /// Stored in the user settings, not in this class. Turning it on before any fetch has run
        /// queries job products; every other change only rewrites the labels from the products
        /// already held.
        /// </summary>
        public bool ShowLaborHours
        {
            get
            {
                return m_mainVM.Settings.UserSettings.ShowLaborHours;
            }
            set
            {
                m_mainVM.Settings.UserSettings.ShowLaborHours = value;
                // RefreshAll ends with UpdateMarkNumbersLayer, so this branch also rewrites the
                // labels, after the fetch.
                if (value == true && m_firstTime)
                {
                    RefreshAll(true);
                }
                else
                {
                    UpdateMarkNumbersLayer();
                }
                FirePropertyChanged("ShowLaborHours");
            }
        }

        /// <summary>
        /// Same pattern as ShowLaborHours: the first enabling fetches job products, and other
        /// changes only rewrite the labels.
        /// </summary>
        public bool ShowCraneHours
        {
            get
            {
                return m_mainVM.Settings.UserSettings.ShowCraneHours;
            }
            set
            {
                m_mainVM.Settings.UserSettings.ShowCraneHours = value;
                if (value == true && m_firstTime)
                {
                    RefreshAll(true);
                }
                else
                {
                    UpdateMarkNumbersLayer();
                }
                FirePropertyChanged("ShowCraneHours");
            }
        }

        /// <summary>
        /// Same pattern as ShowLaborHours. When on, SetText also shows or hides each piece based on
        /// its set date.
        /// </summary>
        public bool ShowSetPieces
        {
            get
            {
                return m_mainVM.Settings.UserSettings.ShowSetPieces;
            }
            set
            {
                m_mainVM.Settings.UserSettings.ShowSetPieces = value;
                if (value == true && m_firstTime)
                {
                    RefreshAll(true);
                }
                else
                {
                    UpdateMarkNumbersLayer();
                }
                FirePropertyChanged("ShowSetPieces");
            }
        }

        /// <summary>
        /// Copies m_hide onto the layer's visibility; it must run after any change to m_hide for
        /// the change to be seen.
        /// </summary>
        private void UpdateHideLayer()
        {
            if (m_hide == true)
            {
                m_markNumbersLayer.IsVisible = false;
            }
            else
            {
                m_markNumbersLayer.IsVisible = true;
            }
        }

        public XcLayer Layer
        {
            get { return m_markNumbersLayer; }
        }

        /// <summary>
        /// The layer is registered with the scene here, once; later document changes reuse it by
        /// clearing its geometry.
        /// </summary>
        public MarkNumbersManager(MainWindowViewModel mainVM)
        {
            m_mainVM = mainVM;
            AddEventHandlers();
            m_mainVM.Scene.AddLayer("Mark_Numbers", m_markNumbersLayer);

            // Only these four commands are created here. Three toggle a job option, and the
            // custom-text command takes the piece-text item as its parameter.
            ShowLaborHoursCommand = Command.CreateNew(new Action(ShowLaborHoursToggle), "Show_Labor_Hours", "", "", "", eCommandLocation.MarkNumbers, eLicenseTypes.None, eKeyModifiers.None, eKeyModifiers.None, "");
            ShowCraneHoursCommand = Command.CreateNew(new Action(ShowCraneHoursToggle), "Show_Crane_Hours", "", "", "", eCommandLocation.MarkNumbers, eLicenseTypes.None, eKeyModifiers.None, eKeyModifiers.None, "");
            ShowSetPiecesCommand = Command.CreateNew(new Action(ShowSetPiecesToggle), "Show_Set_Pieces", "", "", "", eCommandLocation.MarkNumbers, eLicenseTypes.None, eKeyModifiers.None, eKeyModifiers.None, "");
            ShowCustomPieceTextCommand = Command.CreateNew(new Action<object>(ShowCustomPieceTextToggle), "Show_Itm_Text", "", "", "", eCommandLocation.MarkNumbers, eLicenseTypes.None, eKeyModifiers.None, eKeyModifiers.None, "");
        }

        private void AddEventHandlers()
        {
            m_mainVM.PropertyChanged += m_mainVM_PropertyChanged;
            m_mainVM.SettingsChanged += m_mainVM_SettingsChanged;
        }

        /// <summary>
        /// Reacts only to ActiveDoc changes. It clears every label and ID mapping, because each
        /// stored label refers to an entity of the previous document.
        /// </summary>
        private void m_mainVM_PropertyChanged(object a, PropertyChangedEventArgs b)
        {
            if (b.PropertyName == "ActiveDoc")
            {
                m_markNumbersLayer.Clear();
                m_guidAndTextsDict.Clear();
                if (m_mainVM.ActiveDoc != null && m_mainVM.ActiveDoc.GetDocType() == eDocType.Drawing)
                {
                    // Labels are built from the flat tree's top items; GetTextsFromEntities
                    // recurses into their children itself.
                    List<XcText3d> texts = GetTextsFromEntities(m_mainVM.ActiveDoc.GetTree(eTreeStyle.Flat).Items);

                    // With no labels the handler returns here, so m_texts keeps its old value and
                    // the layer update, the job refresh and the m_firstTime reset below are
                    // skipped.
                    if (texts.Count == 0)
                    {
                        return;
                    }

                    m_texts = new XcTexts();
                    // The whole container takes the draw color of the first label, on the
                    // assumption that all labels share it.
                    m_texts.DrawColor = texts[0].DrawColor;

                    eDocApplication type;

                    foreach (XcText3d text in texts)
                    {
                        m_texts.Texts.Add(text);
                    }

                    m_markNumbersLayer.Geometry.Add(m_texts);

                    // Removing before adding keeps exactly one subscription even when the same
                    // document becomes active again.
                    m_mainVM.ActiveDoc.PropertyChanged -= ActiveDoc_PropertyChanged;
                    m_mainVM.ActiveDoc.PropertyChanged += ActiveDoc_PropertyChanged;

                    type = m_mainVM.ActiveDoc.GetApplcationType();
                    // Stored mark-number items are read from the document XML only for application
                    // types other than these three. The read runs before the layer update below.
                    if (type != DravoVia.Core.eDocApplication.RstabV10 && type != DravoVia.Core.eDocApplication.In2D3D && type != DravoVia.Core.eDocApplication.Rhino)
                    {
                        if (   m_mainVM.ActiveDoc.XmlDoc != null
                            && m_mainVM.ActiveDoc.XmlDoc.Root != null)
                        {
                            var markNumberItemsElem = m_mainVM.ActiveDoc.XmlDoc.Root.Element("MarkNumberItems");

                            if (markNumberItemsElem != null && markNumberItemsElem.HasElements)
                            {
                                DataReader.ReadMarkNumberItems(markNumberItemsElem, m_mainVM.ActiveDoc);
                            }
                        }
                    }
                }
                UpdateMarkNumbersLayer();

                // Any job option already on means the job products of the previous document no
                // longer apply, so they are fetched again for this one.
                if (ShowLaborHours || ShowCraneHours || ShowSetPieces)
                {
                    RefreshAll(true);
                }
                // When RefreshAll reaches its background query it returns at that await, so its
                // own m_firstTime = false runs after this reset and marks the fetch as done.
                m_firstTime = true;
            }
        }


        /// <summary>
        /// Updates the Mark Number Visibility based on whether the Part is something that needs a Mark Number.
        /// 
        /// (i.e. If a Concrete Part, and Visible, then render it.)
        /// 
        /// </summary>
        private void ActiveDoc_PropertyChanged(object a, PropertyChangedEventArgs b)
        {
            // The sender must be an entity; its visibility is copied onto its labels and its
            // descendants' labels before the scene redraws.
            if (b.PropertyName == "IsInUse")
            {
                XcEntity entity = a as XcEntity;

                if (entity != null)
                {
                    UpdateMarkNumberVisibility(entity);
                    m_mainVM.Refresh();
                    return;
                }
            }

            // Any visibility change on the document turns the layer back on through HideAll, even
            // if the labels had been hidden before.
            if (b.PropertyName == "IsVisible")
            {
                HideAll = false;
            }

        }

        /// <summary>
        /// Any settings change rewrites every label, because SetText reads the piece-text settings
        /// each time it runs.
        /// </summary>
        private void m_mainVM_SettingsChanged(object a, EventArgs b)
        {
            UpdateMarkNumbersLayer();
        }

        /// <summary>
        /// Runs recursively over the whole subtree. Pieces with no recorded labels simply yield an
        /// empty list, so no check is needed here.
        /// </summary>
        private void UpdateMarkNumberVisibility(XcEntity entity)
        {
            // Joists are included even without geometry of their own; their extents come from
            // child meshes.
            if (entity.Geometry != null || entity.ObjectType == "Joist")
            {
                var texts = GetTextGeometry(entity);

                if (texts.Count > 0)
                {
                    foreach (XcText3d text in texts)
                    {
                        if (text != null)
                        {
                            text.IsVisible = entity.IsVisible;
                            // The Tag holds the visibility as the string "True" or "False".
                            text.Tag = entity.IsVisible.ToString();
                        }
                    }
                }
            }
            foreach (XcEntity child in entity.Children)
            {
                UpdateMarkNumberVisibility(child);
            }
        }

        /// <summary>
        /// Returns the product code of a piece, taken from its 'Erection Number' property.
        /// </summary>
        public string GetProductCode(XcEntity piece)
        {
            PropertyItem foundProp = piece.Properties.FirstOrDefault(a => a.Name == "Erection Number");
            string erectionNumber = string.Empty;

            if (foundProp != null)
            {
                // Single quotes are removed so the value matches PtJobProduct.Code in SetText; a
                // missing property gives an empty string.
                erectionNumber = XcUtils.RemoveSingleQuotes(foundProp.Value);
            }
            return erectionNumber;
        }

        /// <summary>
        /// Rewrites the label strings of the active drawing and reapplies the hide flag, or only
        /// records that an update is pending while updates are suspended.
        /// </summary>
        public void UpdateMarkNumbersLayer()
        {
            if (SuspendMarkNumberUpdate == true)
            {
                MarkNumbersNeedUpdate = true;
                return;
            }

            XcDoc activeDoc = m_mainVM.ActiveDoc;
            // Documents that are not drawings skip the text rewrite but still get the hide state
            // and a redraw.
            if (activeDoc != null && activeDoc.GetDocType() == eDocType.Drawing)
            {
                UpdateTexts();
                m_mainVM.ViewManager.SetTextOrientation();
            }

            // SetText may change m_hide during UpdateTexts, so the layer visibility is applied
            // only after all labels are rewritten.
            UpdateHideLayer();
            MarkNumbersNeedUpdate = false;
            m_mainVM.Refresh();
        }

        /// <summary>
        /// Creates the label for each concrete entity in the subtree, places and orients it from
        /// the mesh extents, records it by entity ID, and applies any stored manual move. Children
        /// are walked recursively, except below connections.
        /// </summary>
        private List<XcText3d> GetTextsFromEntities(IEnumerable<XcEntity> entities)
        {
            List<XcText3d> textList = new List<XcText3d>();

            // For Visibility
            XcVector3 ext = m_mainVM.Scene.GetExtents().GetCenterPoint();

            // Move Tool Stored Dictionary
            Dictionary<string, XcVector3> markMoveDict = null;
            // Offsets saved by the move tool are keyed by each entity's full hierarchy string and
            // are applied after a label is placed.
            if (m_mainVM.ActiveDoc.CustomData.ContainsKey("MarkMove"))
            {
                markMoveDict = MarkMoveTool.DeserializeDictionary(m_mainVM.ActiveDoc.CustomData["MarkMove"]);
            }

            foreach (XcEntity ent in entities)
            {
                // Only concrete entities get labels, but the recursion below still visits the
                // children of any entity.
                if (XcUtils.IsConcreteEntity(ent))
                {
                    // Both the untransformed and the transformed extents are needed: the joist
                    // offset uses the first and the label position uses the second. A piece with
                    // either missing gets no label.
                    XcExtents entExt = GetEntityXcExtents(ent, false);
                    XcExtents meshExt = GetEntityXcExtents(ent, true);
                    bool isTop = false;

                    if (entExt != null && meshExt != null)
                    {
                        XcMatrix meshMat = new XcMatrix();

                        XcVector3 center = meshExt.GetCenterPoint();
                        XcText3d text = new XcText3d("");
                        XcText3d topText = new XcText3d("");
                        text.IsEssential = false;
                        topText.IsEssential = false;

                        XcVector3 xDir = XcVector3.UnitX;
                        XcVector3 yDir = XcVector3.UnitY;
                        XcVector3 zDir = XcVector3.UnitZ;

                        XcModel model = ent.Geometry as XcModel;

                        XcDoc activeDoc = m_mainVM.ActiveDoc;
                        // A missing document ends the whole walk and returns the labels collected
                        // so far.
                        if (activeDoc == null)
                        {
                            return textList;
                        }

                        if (model != null && model.Meshes != null && model.Meshes.Count > 0)
                        {
                            // The first mesh's transform is used for the whole piece. The branch
                            // below takes the label axes from it for one model source that has a
                            // file name, and otherwise picks axes from the world-space extents.
                            meshMat = model.Meshes[0].Transform;

                            // IFC WILL USE THIS!
                            if (activeDoc.IfcDoc.IfcApplication.StartsWith("Tekla Structures") && !string.IsNullOrEmpty(activeDoc.Filename))
                            {
                                // For a dual deck the label is centered on its first pour instead
                                // of on the whole piece.
                                if (XcUtils.IsDualDeck(ent))
                                {
                                    XcEntity pour1 = XcUtils.GetDualDeckPour1(ent);

                                    if (pour1 != null)
                                    {
                                        XcModel pourModel = pour1.Geometry as XcModel;
                                        if (pourModel != null && pourModel.Meshes != null && pourModel.Meshes.Count > 0)
                                        {
                                            center = pourModel.GetExtents(true).GetCenterPoint();
                                        }
                                    }
                                }

                                // The mesh's local X becomes the label's right direction and its
                                // negated local Z becomes the up-down axis yDir, following the
                                // axes of that source.
                                XcVector3 transformedXDir = XcVector3.TransformVector(xDir, meshMat).Normalized();
                                XcVector3 transformedYDir = XcVector3.TransformVector(yDir, meshMat).Normalized();
                                XcVector3 transformedZDir = XcVector3.TransformVector(zDir, meshMat).Normalized();

                                xDir = transformedXDir;
                                yDir = -transformedZDir;
                            }
                            else
                            {
                                
                                // The label runs along the longer horizontal side. Example:
                                // LengthX 2 and LengthY 10 give xDir = UnitY and yDir = -UnitX.
                                if (meshExt.LengthY > meshExt.LengthX)
                                {
                                    xDir = XcVector3.UnitY;
                                    yDir = -XcVector3.UnitX;
                                }
                            }

                        }


                        // The list holds one entry per label, so a joist ends up with two entries
                        // under its ID.
                        if (!m_guidAndTextsDict.ContainsKey(ent.ID))
                        {
                            m_guidAndTextsDict.Add(ent.ID, new List<XcText3d>());
                        }
                        m_guidAndTextsDict[ent.ID].Add(text);

                        // Both labels get the same graphics options and a text height of twice the
                        // base, although the second label is only used for joist types.
                        GraphicsOptionsManager.SetGraphicsOptions(m_mainVM.ActiveDoc, text, m_mainVM.Settings, false);
                        GraphicsOptionsManager.SetGraphicsOptions(m_mainVM.ActiveDoc, topText, m_mainVM.Settings, false);
                        text.TextHeightMultiplier = 2.0f;
                        topText.TextHeightMultiplier = 2.0f;

                        text.EntityId = ent.ID;
                        topText.EntityId = ent.ID;

                        string objType = ent.ObjectType;

                        // Joist types get one label on each side, lying across yDir, with face
                        // culling so that only the side facing the viewer is drawn.
                        if (objType == "Joist" || objType == "GirderJoist" || objType == "ConcreteJoist")
                        {
                            text.DirectionDown = -zDir;
                            topText.DirectionDown = -zDir;

                            text.FaceCulling = true;
                            topText.FaceCulling = true;
                            isTop = true;

                            m_guidAndTextsDict[ent.ID].Add(topText);

                            // The two side points are half the smaller untransformed dimension
                            // away from the center. Example: MinLength 2 puts bot and top one unit
                            // either side along yDir.
                            XcVector3 bot = center - (yDir * (entExt.MinLength / 2));
                            XcVector3 top = center + (yDir * (entExt.MinLength / 2));

                            // Each normal points from the center toward the side point; topVector
                            // points toward bot and botVector toward top.
                            XcVector3 topVector = (bot - center).Normalized();
                            XcVector3 botVector = (top - center).Normalized();

                            if (objType == "Joist")
                            {
                                // For plain joists both points are lowered to a fixed 0.8 below
                                // the mesh's top face.
                                bot.Z = center.Z + (meshExt.LengthZ / 2) - 0.8f;
                                top.Z = center.Z + (meshExt.LengthZ / 2) - 0.8f;
                            }

                            // Distances are taken to the scene center, so the side farther from
                            // the middle of the model gets the primary label and the nearer side
                            // gets the second one.
                            float botDist = (bot - ext).Length;
                            float topDist = (top - ext).Length;

                            // Each label is pushed another 0.33 outward from its side, and the two
                            // labels face opposite ways so that each reads correctly from its own
                            // side.
                            if (botDist > topDist)
                            {
                                bot = bot + (-yDir * 0.33f);

                                text.Position = bot;
                                text.DirectionRight = xDir;
                                text.Normal = topVector;

                                top = top + (yDir * 0.33f);
                                topText.Position = top;
                                topText.DirectionRight = -xDir;
                                topText.Normal = botVector;
                            }
                            else
                            {
                                top = top + (yDir * 0.33f);

                                text.Position = top;
                                text.DirectionRight = -xDir;
                                text.Normal = botVector;

                                bot = bot + (-yDir * 0.33f);
                                topText.Position = bot;
                                topText.DirectionRight = xDir;
                                topText.Normal = topVector;
                            }
                        }
                        else
                        {
                            // Other pieces get one label, 0.33 above the top of the transformed
                            // extents along the world Z axis.
                            XcVector3 top = center + (zDir * (meshExt.MinLength / 2));
                            top = top + (zDir * 0.33f);

                            // Set the Text Position
                            if (activeDoc.SurfaceInfoDataItems.ContainsKey(ent.MarkNumber) == true)
                            {
                                // When surface data marks a top face, the label moves toward it.
                                // The face center is taken into world space, set to the label's
                                // height, and then shifted one unit toward the default position.
                                PieceSurfaceData pieceSurfaceData = activeDoc.SurfaceInfoDataItems[ent.MarkNumber];
                                if (pieceSurfaceData.SurfaceItems.Count > 0)
                                {
                                    SurfaceItem topItem = pieceSurfaceData.SurfaceItems.FirstOrDefault(a => a.Type.ToUpper() == "TOP");

                                    if (topItem != null)
                                    {
                                        XcVector3 flSpaceTop = XcVector3.TransformPosition(topItem.CenterModelSpace, meshMat);
                                        flSpaceTop.Z = top.Z;

                                        XcVector3 yVec = (top - flSpaceTop);

                                        // If the face center coincides with the default position,
                                        // normalizing is skipped and the default position is kept.
                                        if (yVec != XcVector3.Zero)
                                        {
                                            yVec.Normalize();
                                            top = flSpaceTop + yVec;
                                        }
                                    }
                                }
                            }

                            text.Position = top;
                            text.DirectionRight = xDir;
                            text.DirectionDown = -yDir;

                            // Walls swap the axes so the label runs along yDir instead of xDir.
                            if (objType == "Wall")
                            {
                                text.DirectionRight = -yDir;
                                text.DirectionDown = xDir;
                            }
                        }

                        // When the reading direction matches the label normal, the right direction
                        // is flipped on both labels so the text is not mirrored.
                        XcVector3 cross = XcVector3.Cross(text.DirectionRight, text.DirectionDown).Normalized();
                        XcVector3 norm = text.Normal.Normalized();

                        if (GeomUtils.VectorEquals(cross, norm))
                        {
                            text.DirectionRight = -text.DirectionRight;
                            topText.DirectionRight = -topText.DirectionRight;
                        }

                        // Text is set before centering, and the move-tool offset is applied after
                        // centering, so a stored offset is measured from the centered label.
                        SetText(text, ent);
                        text.Center();

                        textList.Add(text);

                        if (isTop)
                        {
                            topText.Text = text.Text;
                            topText.Center();
                            textList.Add(topText);
                        }

                        if (markMoveDict != null)
                        {
                            string fullHierarchy = XcUtils.GetFullHierarchy(ent.IfcObj);

                            if (markMoveDict.ContainsKey(fullHierarchy))
                            {
                                XcMatrix transMat = XcMatrix.CreateTranslation(markMoveDict[fullHierarchy]);
                                text.Transform *= transMat;
                                topText.Transform *= transMat;
                            }
                        }
                    }
                }

                // Connection children get no labels.
                if (ent.ObjectType != "Connection")
                {
                    textList.AddRange(GetTextsFromEntities(ent.Children));
                }
            }
            return textList;
        }


        /// <summary>
        /// Rewrites the string of every recorded label from its entity's current data, keeping the
        /// positions set when the labels were built.
        /// </summary>
        private void UpdateTexts()
        {
            // Entity IDs in the flat tree must be unique, because Dictionary.Add throws on a
            // duplicate key.
            List<XcEntity> entities = m_mainVM.ActiveDoc.GetTree(eTreeStyle.Flat).GetFlatTreeItems();

            Dictionary<int, XcEntity> pairs = new Dictionary<int, XcEntity>();
            foreach (XcEntity xcEntity in entities)
            {
                pairs.Add(xcEntity.ID, xcEntity);
            }

            // Every recorded ID must still be in the current tree, because the indexer throws on a
            // missing key.
            foreach (var (key, values) in m_guidAndTextsDict)
            {
                var ent = pairs[key];

                foreach (var text in values)
                {
                    // Each rewrite undoes the previous centering, sets the new string and centers
                    // it again, as was done after the first SetText call.
                    text.Decenter();
                    SetText(text, ent);
                    text.Center();
                }
            }

            // Flags the container so that label visibility is worked out again on its next pass.
            if (m_texts != null)
            {
                m_texts.NeedsVisibilityUpdate = true;
            }
        }

        /// <summary>
        /// Builds a label string from the visible piece-text settings and then from labor hours,
        /// crane hours and set date when those options are on. Each part ends with a space.
        /// </summary>
        private void SetText(XcText3d text, XcEntity entity)
        {
            string result = entity.MarkNumber;

            var pieceDims = XcUtils.GetStWPieceDimensions(entity);
            var pieceWeight = XcUtils.GetStWWeight(entity);

            string laborHours = string.Empty;
            string craneHours = string.Empty;
            string setDate = string.Empty;
            string extraTexts = string.Empty;
            List<string> customTexts = new List<string>();

            // Piece-text settings are applied in list order, and only the visible ones contribute.
            if(m_mainVM.Settings.PieceTextSettings != null)
            {


                foreach (XcPieceText item in m_mainVM.Settings.PieceTextSettings.PieceTexts)
                {
                    if (item.IsVisible == true)
                    {
                        string valueConv = string.Empty;
                        // The value is looked up by property name and property set in the entity's
                        // metadata.
                        string value = XcUtils.SearchMetaDataForValue(entity.Properties, item.PropertyValue, item.PropertySet);

                        if (!string.IsNullOrEmpty(value))
                        {
                            double valueDouble;
                            // Numeric values follow two flags. IsChecked alone multiplies by
                            // MultiplyBy; ImperialIsChecked alone converts from millimetres with
                            // the document rounding; both or neither keep the raw value. Example:
                            // "2.5" with MultiplyBy 2 becomes "5.0000" plus the suffix.
                            if (Double.TryParse(value, out valueDouble))
                            {
                                if (item.IsChecked == true && item.ImperialIsChecked == false)
                                {
                                    valueDouble *= item.MultiplyBy;
                                    valueConv = valueDouble.ToString();
                                    string convertedValue = FormatInput(valueConv);
                                    customTexts.Add(convertedValue + item.Suffix + " ");
                                }
                                else if (item.ImperialIsChecked == true && item.IsChecked == false)
                                {
                                    valueConv = UnitConverter.Convert(valueDouble, "mm", m_mainVM.ActiveDoc.MeasurementRounding).ToString();
                                    string convertedValue = FormatInput(valueConv);
                                    customTexts.Add(convertedValue + item.Suffix + " ");
                                }
                                else
                                {
                                    customTexts.Add(value + item.Suffix + " ");
                                }
                            }
                            else
                            {
                                // The suffix is added before formatting, so FormatInput sees a
                                // non-number and returns the text unchanged.
                                valueConv = value;
                                string convertedValue = FormatInput(valueConv + item.Suffix);
                                customTexts.Add(convertedValue + " ");
                            }
                        }
                    }
                }

                // When every setting is hidden, the whole layer is hidden. This also holds for an
                // empty list, because All returns true on no items.
                if (m_mainVM.Settings.PieceTextSettings.PieceTexts.All(item => item.IsVisible == false))
                {
                    m_hide = true;
                    UpdateHideLayer();
                }
                else
                {
                    m_hide = false;
                    UpdateHideLayer();
                }
            }


            // The product is matched by the quote-free erection number. With no match, none of the
            // three job parts is added.
            string erectionNumber = GetProductCode(entity);

            PtJobProduct jobProduct = m_jobProducts.FirstOrDefault(a => a.Code == erectionNumber);

            string setNumCheck = XcUtils.SearchMetaDataForValue(entity.Properties, "Set Sequence", "");
            if (ShowLaborHours && jobProduct != null)
            {
                laborHours = jobProduct.LaborHours.ToString() + " ";
            }

            if (ShowCraneHours && jobProduct != null)
            {
                // Example: 3.14159 crane hours gives "3.14 ".
                craneHours = Math.Round(jobProduct.CraneHours, 2).ToString() + " ";
            }

            // With the set option on, the piece itself is hidden when its set date is empty and
            // shown otherwise, and this changes the entity's own visibility.
            if (ShowSetPieces && setNumCheck != null && jobProduct != null)
            {
                setDate = jobProduct.ActualErectionSetDate.ToString() + " ";

                if (string.IsNullOrEmpty(setDate.Trim()))
                {
                    entity.IsVisible = false;
                }
                else
                {
                    entity.IsVisible = true;
                }
            }

            // The mark number read at the start is replaced here. Example: custom texts "A1 " and
            // "5.0000mm " plus labor "12 " give "A1 5.0000mm 12 ".
            result = string.Join("", customTexts) + laborHours + craneHours + setDate;

            if (result == " ")
            {
                result = string.Empty;
            }

            text.Text = result;

            // Any job option forces the layer visible, overriding the all-hidden case above.
            if (ShowCraneHours || ShowSetPieces || ShowLaborHours)
            {
                m_hide = false;
                UpdateHideLayer();
            }
        }

        /// <summary>
        /// Rewrites any value that parses as a decimal with exactly four decimal places, for
        /// example "3.1" becomes "3.1000"; parsing follows the current culture.
        /// </summary>
        private string FormatInput(string input)
        {
            decimal decimalValue;
            if (decimal.TryParse(input, out decimalValue))
            {
                // If conversion is successful, format the value with the desired number of decimal places
                return decimalValue.ToString("F4");
            }
            else
            {
                // If conversion to decimal fails, return the original string
                return input;
            }
        }

        /// <summary>
        /// Returns the extents of an entity's own model or, for a group, the union over children
        /// that carry models and over the children of child assemblies and groups. It returns null
        /// when neither applies or no model is found.
        /// </summary>
        public static XcExtents GetEntityXcExtents(XcEntity ent, bool useTransform)
        {
            if (ent.Geometry != null && ent.Geometry is XcModel)
            {
                // the item being evaluated
                XcModel model = ent.Geometry as XcModel;
                return model.GetExtents(useTransform);
            }
            else if (ent.ObjectType == "Group")
            {
                // for concrete joists
                XcExtents meshExt = null;

                // Only two levels below the group are searched; deeper descendants do not add to
                // the extents.
                foreach (XcEntity child in ent.Children)
                {
                    if (child.Geometry != null && child.Geometry is XcModel)
                    {
                        // the item being evaluated
                        if (meshExt == null)
                        {
                            meshExt = new XcExtents();
                        }

                        XcModel model = child.Geometry as XcModel;
                        meshExt.AddExtents(model.GetExtents(useTransform));
                    }

                    if (child.ObjectType == "Assembly" || child.ObjectType == "Group")
                    {
                        foreach (XcEntity nestedChild in child.Children)
                        {
                            if (nestedChild.Geometry != null && nestedChild.Geometry is XcModel)
                            {
                                if (meshExt == null)
                                {
                                    meshExt = new XcExtents();
                                }
                                XcModel model = nestedChild.Geometry as XcModel;
                                meshExt.AddExtents(model.GetExtents(useTransform));
                            }
                        }
                    }
                }

                // Null here means the group had no model within those two levels.
                return meshExt;
            }
            return null;
        }

        /// <summary>
        /// Setting it shows or hides the whole layer at once. SetText can change the same flag
        /// later, when the labels are next rewritten.
        /// </summary>
        public bool HideAll
        {
            get
            {
                return m_hide;
            }
            set
            {
                m_hide = value;
                UpdateHideLayer();
                FirePropertyChanged("HideAll");
            }
        }

        /// <summary>
        /// Fetches the job products for the active drawing's project and then rewrites the labels.
        /// When doQuery is true the product read runs on a pool thread and the method returns to
        /// its caller at that await.
        /// </summary>
        private async void RefreshAll(bool doQuery = false)
        {
            if (m_mainVM.ActiveDoc != null && m_mainVM.ActiveDoc.GetDocType() == eDocType.Drawing)
            {
                string projNum = m_mainVM.ActiveDoc.GetProjectNumber();

                m_mainVM.SetCursor(Cursors.Wait, true);

                m_mainVM.SetStatusMessage("Please follow the instructions on the popup window.");

                // The products are cleared first, so any rewrite that runs during the fetch shows
                // no job data.
                m_jobProducts.Clear();

                List<PtJob> jobs = new List<PtJob>();
                PtResult result = m_mainVM.CyteRelManager.CyteRelService.ReadJobs(jobs);

                if (result.Success == true)
                {
                    // The job is the first one whose number ends with the project number. When no
                    // job or the job read fails, no products are loaded, but the UI reset below
                    // still runs.
                    var job = jobs.Where(a => a.Number.EndsWith(projNum)).FirstOrDefault();

                    if (job != null)
                    {
                        if (doQuery == true)
                        {
                            // Create a task that runs ReadJobProducts on a separate thread
                            List<PtJobProduct> jobProducts = new List<PtJobProduct>();
                            // The read fills a local list that replaces m_jobProducts only after
                            // the await, so other code never sees the list half filled.
                            await Task.Factory.StartNew(() =>
                            {
                                result = m_mainVM.CyteRelManager.CyteRelService.ReadJobProducts(job, jobProducts);
                            });
                            m_jobProducts = jobProducts;
                        }
                        else
                        {
                            // Without a query the products are read on the calling thread,
                            // straight into the shared list.
                            result = m_mainVM.CyteRelManager.CyteRelService.ReadJobProducts(job, m_jobProducts);
                        }

                        // Only a failed product read with a message is reported; a failed job read
                        // stays silent.
                        if (result.Success == false && result.Message != null)
                        {
                            m_mainVM.DisplayMessage(result.Message);
                        }
                    }
                }

                // Clearing m_firstTime here means later toggles of any job option only rewrite the
                // labels, until the next document change resets it.
                m_mainVM.ClearStatusMessage();
                m_firstTime = false;
                m_mainVM.SetCursor(Cursors.Arrow, true);
                UpdateHideLayer();
                UpdateMarkNumbersLayer();
                m_mainVM.Refresh();

                await Task.Delay(100);
            }
        }
        /// <summary>
        /// The parameter must be an XcPieceText, because the cast throws otherwise. Assigning it
        /// rewrites the labels once, and the toggle then rewrites them again with the new
        /// visibility.
        /// </summary>
        public void ShowCustomPieceTextToggle(object item)
        {
            PieceText = (XcPieceText)item;
            PieceText.IsVisible = !PieceText.IsVisible;
            UpdateMarkNumbersLayer();
        }

        /// <summary>
        /// Goes through the property, so the first enabling also fetches job products.
        /// </summary>
        public void ShowLaborHoursToggle()
        {
            ShowLaborHours = !ShowLaborHours;
        }

        public void ShowCraneHoursToggle()
        {
            ShowCraneHours = !ShowCraneHours;
        }

        public void ShowSetPiecesToggle()
        {
            ShowSetPieces = !ShowSetPieces;
        }

        /// <summary>
        /// Returns the stored list itself, so a caller that changes it changes the recorded labels;
        /// an unknown ID gets a new empty list.
        /// </summary>
        public List<XcText3d> GetTextGeometry(XcEntity ent)
        {
            if (m_guidAndTextsDict.ContainsKey(ent.ID))
            {
                return m_guidAndTextsDict[ent.ID];
            }
            return new List<XcText3d>();
        }

        /// <summary>
        /// Finds which entity owns a label by a linear search of every list; an ID of -1 with a
        /// null list means no entity owns it.
        /// </summary>
        public KeyValuePair<int, List<XcText3d>> GetIDAndTexts(XcText3d text)
        {
            foreach (var pair in m_guidAndTextsDict)
            {
                if (pair.Value.Contains(text))
                {
                    return pair;
                }
            }
            return new KeyValuePair<int, List<XcText3d>>(-1, null);
        }
    }
}
