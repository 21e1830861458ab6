/*
 * Spreads an assembly's levels apart in the 3D view along X, Y and Z. Starting the tool does
 * several things: it switches the view to low detail, hides mark numbers and records each mesh's
 * current transform. Setting any ExplodeFactor then repositions every mesh found under the level
 * nodes of the ExplodeLevels tree. Each mesh gets its recorded transform plus an offset scaled by
 * its level's position. Closing puts back the detail and mark-number settings. Changing the active
 * document zeroes the factors, drops the recorded transforms and deactivates the tool.
 */
using System.Collections.Generic;
using System.Linq;
using static System.Math;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class ExplodeLevelsTool : ToolBase
    {
        public ExplodeLevelsTool(MainWindowViewModel mainVM) :
            base(mainVM,
                eLicenseTypes.All,
                eDocType.Assembly,
                eTreeStyle.ExplodeLevels,
                VariableText.Explode_Levels,
                toolLocation: eCommandLocation.Context)
        {
            OptionsBar = new ExplodeLevelsOptionsBar(this);
        }

        protected override void OnMainVMPropertyChanged(string propertyName)
        {
            // A new document has different geometry, so factors and recorded transforms from the
            // old one no longer apply and are reset before the UI is notified.
            if (propertyName == nameof(_mainVM.ActiveDoc))
            {
                _explodeX = 0;
                _explodeY = 0;
                _explodeZ = 0;

                FirePropertyChanged(nameof(ExplodeFactorZ));
                FirePropertyChanged(nameof(ExplodeFactorX));
                FirePropertyChanged(nameof(ExplodeFactorY));
                FirePropertyChanged(nameof(IsNotExploded));

                // Cleared so the next OnStart records transforms from the new document's meshes
                // instead of keeping entries for the old ones.
                _transformDictionary.Clear();

                IsActive = false;
            }
        }


        protected override void OnStart()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
                return;

            _mainVM.ViewManager.LevelOfDetailOverride = eLevelOfDetail.Low;
            _mainVM.ViewManager.UseLevelOfDetailOverride = true;

            // Remembered so OnClose can restore the user's own setting rather than forcing it off.
            _oldHideAll = _mainVM.MarkNumbersManager.HideAll;
            _mainVM.MarkNumbersManager.HideAll = true;
            FirePropertyChanged(nameof(IsActive));

            FirePropertyChanged(nameof(ExplodeFactorZ));

            // The DesignBlocks tree is preferred when it has items; otherwise the Auto tree is
            // used.
            var explodeLevelsTree = doc.Trees.FirstOrDefault(a => a.Style == eTreeStyle.DesignBlocks);
            if (explodeLevelsTree == null || explodeLevelsTree.Items.Count == 0)
            {
                explodeLevelsTree = _mainVM.ActiveDoc.Trees.FirstOrDefault(a => a.Style == eTreeStyle.Auto);
            }
            explodeLevelsTree.GetFlatTreeItems(true);

            var geometry = _mainVM.GetGeometryLayer();
            foreach (var model in geometry.Geometry)
            {
                if (model is XcModel)
                {
                    foreach (XcMesh mesh in ((XcModel)model).Meshes)
                    {
                        // Only the first recorded transform is kept, so restarting the tool while
                        // exploded does not capture an already shifted transform as the original.
                        if (!_transformDictionary.ContainsKey(mesh))
                        {
                            _transformDictionary[mesh] = mesh.Transform;
                        }
                    }
                }
                else
                {
                    if (!_transformDictionary.ContainsKey(model))
                    {
                        _transformDictionary[model] = model.Transform;
                    }
                }
            }

            XcTree tree = doc.GetTree(eTreeStyle.ExplodeLevels);
            if (tree == null)
            {
                _mainVM.DisplayMessage(VariableText.ExplodeLevelsErrorMsg2);
                IsActive = false;
                return;
            }

            // Level nodes are recognised by their icon source string; UpdateModel uses the same
            // filter.
            var levels = tree.Items.Where(a => a.ImgSource == "SISymbol.Level_16x").ToList();

            if (levels.Count == 0)
            {
                _mainVM.DisplayMessage(VariableText.ExplodeLevelsErrorMsg1);
                IsActive = false;
                return;
            }
        }

        /// <summary>
        /// Puts back the level-of-detail and mark-number settings changed in OnStart and rebuilds
        /// the mark-number layer.
        /// </summary>
        protected override void OnClose()
        {
            _mainVM.ViewManager.UseLevelOfDetailOverride = false;
            _mainVM.MarkNumbersManager.UpdateMarkNumbersLayer();
            _mainVM.MarkNumbersManager.HideAll = _oldHideAll;
        }

        float _explodeZ;
        float _explodeX;
        float _explodeY;
        bool _oldHideAll;

        /// <summary>
        /// True only when all three factors lie within 0.01 of zero, for example X=0.005, Y=0,
        /// Z=-0.009.
        /// </summary>
        public bool IsNotExploded => Abs(ExplodeFactorX) < 0.01f && Abs(ExplodeFactorY) < 0.01f && Abs(ExplodeFactorZ) < 0.01f;

        /// <summary>
        /// Each setter stores the value, moves the geometry at once through UpdateModel, then
        /// notifies; the X and Y setters follow the same order.
        /// </summary>
        public float ExplodeFactorZ
        {
            get { return _explodeZ; }
            set
            {
                _explodeZ = value;
                UpdateModel();
                FirePropertyChanged(nameof(ExplodeFactorZ));
                FirePropertyChanged(nameof(IsNotExploded));
            }
        }
        public float ExplodeFactorX
        {
            get { return _explodeX; }
            set
            {
                _explodeX = value;
                UpdateModel();
                FirePropertyChanged(nameof(ExplodeFactorX));
                FirePropertyChanged(nameof(IsNotExploded));
            }
        }
        public float ExplodeFactorY
        {
            get { return _explodeY; }
            set
            {
                _explodeY = value;
                UpdateModel();
                FirePropertyChanged(nameof(ExplodeFactorY));
                FirePropertyChanged(nameof(IsNotExploded));
            }
        }

        /// <summary>
        /// Twice the longest side of the scene's original extents, or 0 without extents; with
        /// NegativeExtents it gives a symmetric range, e.g. -40 to 40 for a scene whose longest
        /// side is 20.
        /// </summary>
        public float Extents
        {
            get
            {
                if (_mainVM.Scene.OriginalExtents != null)
                {
                    return _mainVM.Scene.OriginalExtents.MaxLength * 2;
                }
                return 0;
            }
        }

        public float NegativeExtents
        {
            get
            {
                if (_mainVM.Scene.OriginalExtents != null)
                {
                    return -_mainVM.Scene.OriginalExtents.MaxLength * 2;
                }
                return 0;
            }
        }

        /// <summary>
        /// Re-reads the level nodes on every change and does nothing when there is no document or
        /// ExplodeLevels tree.
        /// </summary>
        void UpdateModel()
        {
            var doc = _mainVM.ActiveDoc;
            if (doc == null)
                return;

            var tree = doc.GetTree(eTreeStyle.ExplodeLevels);
            if (tree == null)
                return;
            List<XcEntity> levels = tree.Items.Where(a => a.ImgSource == "SISymbol.Level_16x").ToList();

            DrawGeometry(levels);
        }

        #region Private Data Members

        List<XcEntity> _flatItems = new List<XcEntity>();
        Dictionary<XcGeometry, XcMatrix> _transformDictionary = new Dictionary<XcGeometry, XcMatrix>();

        #endregion

        #region Private Methods

        void DrawGeometry(List<XcEntity> levels)
        {
            if (_mainVM.ActiveDoc == null)
            {
                IsActive = false;
                return;
            }
            // Flagged because moving meshes changes the layer's bounds.
            _mainVM.GetGeometryLayer().NeedsExtentsUpdate = true;


            // Levels get descending indices: with 3 levels the first gets 2, the second 1 and the
            // last 0, so the last level stays in place and the first moves farthest.
            int count = levels.Count;
            foreach (var entity in levels)
            {
                count--;
                foreach (XcEntity entityChild in entity.Children)
                {
                    ProcessItem(entityChild, count);
                }
            }
            _mainVM.Refresh();
        }

        private void ProcessItem(XcEntity item, int level)
        {
            if (item.Geometry != null && item.Geometry is XcModel)
            {
                foreach (XcMesh mesh in ((XcModel)item.Geometry).Meshes)
                {
                    // Offset per axis is level * factor * 0.5; e.g. level 2 with ExplodeFactorZ 10
                    // shifts 10 units along Z.
                    var explodeVector = XcVector3.UnitZ * (level * ExplodeFactorZ * 0.5f) +
                        XcVector3.UnitX * (level * ExplodeFactorX * 0.5f) +
                        XcVector3.UnitY * (level * ExplodeFactorY * 0.5f);


                    // Built from the recorded original rather than the current transform, so each
                    // change replaces the offset instead of adding to it; a mesh not recorded in
                    // OnStart makes the dictionary indexer throw.
                    var originalTransform = _transformDictionary[mesh];
                    var newTransform = XcMatrix.CreateTranslation(explodeVector);
                    mesh.Transform = originalTransform * newTransform;
                }

                var markNumber = _mainVM.MarkNumbersManager.GetTextGeometry(item);

                if (markNumber.Count > 0)
                {
                    foreach (var text in markNumber)
                    {
                        if (text != null)
                        {
                            var explodeVector = new XcVector3();
                            explodeVector += XcVector3.UnitZ * (level * ExplodeFactorZ * 0.5f);
                            explodeVector += XcVector3.UnitX * (level * ExplodeFactorX * 0.5f);
                            explodeVector += XcVector3.UnitY * (level * ExplodeFactorY * 0.5f);

                            // Mark-number text gets the bare translation, replacing any transform
                            // it had before.
                            text.Transform = XcMatrix.CreateTranslation(explodeVector);
                        }
                    }
                }
            }
            // Descendants keep their level's index, so a whole level moves as one block.
            foreach (XcEntity child in item.Children)
            {
                ProcessItem(child, level);
            }
        }
        #endregion
    }
}
