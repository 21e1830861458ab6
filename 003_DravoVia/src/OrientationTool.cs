/*
 * Re-orients an IFC model so that a picked vertex becomes the origin and two further picked
 * vertices fix the x and y axes. Starting shows the nodes of the first concrete entity as pickable
 * spheres, optionally undoing an orientation stored earlier. Three left clicks then step through
 * origin, x point and y point, and closing turns the picks into one transform applied to all IFC
 * geometry. The hash of that transform is kept in the document's custom data so a later run can
 * invert it.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using System.Collections.Generic;
using System.Windows.Input;

namespace DravoVia
{
    public class OrientationTool : ToolBase
    {
        /// <summary>
        /// These three flags drive the click sequence: _picking waits for the origin, then _pickedX
        /// for the x point, then _pickedY for the y point, with at most one true at a time.
        /// </summary>
        private bool _picking;

        private bool _pickedX;

        private bool _pickedY;

        private XcVector3 _vertex;

        private XcVector3 _xaxis;

        private XcVector3 _yaxis;

        /// <summary>
        /// Each is set once its stage succeeds; OnClose applies a transform only when all three are
        /// true.
        /// </summary>
        private bool _verticesSelected;

        private bool _xAxisSelected;

        private bool _yAxisSelected;

        /// <summary>
        /// Kept so that a rejected y pick can rebuild the same entity's nodes.
        /// </summary>
        private XcEntity tempEntity;

        public OrientationTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Management,
            eDocType.IFC, eTreeStyle.Spatial, "Orient Model", eCommandLocation.Toolbar, eCyteRelRequirements.None)
		{
            // Hit testing on the tool's layer lets clicks land on the node spheres added to it.
            this.GetLayer().HitTestEnabled = true;
		}

        protected override void OnStart()
		{
            var doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }

            tempEntity = null;

            _picking = false;
            _pickedX = false;
            _pickedY = false;

            _verticesSelected = false;
            _xAxisSelected = false;
            _yAxisSelected = false;

            _vertex = new XcVector3();
            _xaxis = new XcVector3();
            _yaxis = new XcVector3();

            // Declining keeps the stored orientation and geometry as they are. Accepting applies
            // the inverse of the stored matrix to every IFC geometry and removes the key, but an
            // identity stored matrix ends start-up before either step.
            if (doc.CustomData.ContainsKey("SamOrientationIFC") &&
                _mainVM.DisplayMessageYesNo("This project already has an orientation transform.\r\n" +
                    "Remove the existing orentation transform and continue?") == System.Windows.MessageBoxResult.Yes)
            {
                var oldOrientation = XcMatrix.FromHash(doc.CustomData["SamOrientationIFC"]);
                if (oldOrientation == XcMatrix.Identity)
                {
                    return;
                }

                DravoVia.Core.XcUtils.TransformAll(doc.IfcDoc.Geometry.Values, oldOrientation.Inverted());
                doc.CustomData.Remove("SamOrientationIFC");
            }

            _mainVM.ViewManager.SelectionEnabled = false;

            _mainVM.SetInfoMessage("Select a concrete entity in the model view");
            _picking = true;

            // The first concrete entity with geometry in the active tree supplies the pickable
            // nodes; if there is none, the tool tells the user and deactivates.
            foreach (var entity in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
            {
                if (entity.IsConcreteEntity() && entity.Geometry != null)
                {
                    tempEntity = entity;
                    break;
                }
            }

            if (tempEntity == null)
            {
                _mainVM.DisplayMessage("No concrete entity found in geometry.");
                IsActive = false;
                return;
            }
            else
            {
                CreateNodes(tempEntity);
            }
		}

        private void CreateNodes(XcEntity concrete)
        {
            // Both callers pass tempEntity, so the two checks test the same entity.
            if ((concrete.Geometry != null) && (tempEntity.Geometry is XcModel))
            {
                var list = new List<XcEntity>();
                list.Add(concrete);
                var nodes = SelectionNodeBuilder.CreateSelectionNodes(list, false, false, false, true, true, false, true, true);
                var spheres = new List<XcPoint>();
                foreach (var ns in nodes)
                {
                    foreach (var p in ns.Points)
                    {
                        XcPoint s = new XcPoint();
                        s.Position = p;
                        s.DrawColor = ns.DrawColor;
                        // The setting is a diameter, so halving it gives the radius; for example,
                        // 10 becomes 5.
                        s.ScreenRadius = (float)(_mainVM.Settings.UserSettings.SelectionNodeDiameter/2.0f);
                        spheres.Add(s);
                    }
                }
                foreach (var s in spheres)
                {
                    // Clicks are accepted only when the hit geometry is an XcPoint, such as these
                    // spheres.
                    s.IsHitPriority = true;
                    this.GetLayer().Geometry.Add(s);
                }
                _picking = true;
                _mainVM.Refresh();
            }
        }


        protected override void OnClose()
		{
            _mainVM.ViewManager.SelectionEnabled = true;
            _mainVM.ClearInfoMessage();
            var doc = _mainVM.ActiveDoc;
            this._mainVM.Refresh();
            if (doc == null)
            {
                return;
            }

            // An incomplete sequence, such as closing before the y point is picked, leaves the
            // geometry untouched.
            if ((!_verticesSelected) || (!_xAxisSelected) || (!_yAxisSelected))
            {
                return; // not an error
            }

            // With x and y as unit vectors already checked as perpendicular, their cross product
            // completes the frame as the z axis.
            var zaxis = XcVector3.Cross(_xaxis, _yaxis);

            var xarr = new[] { _xaxis.X, _xaxis.Y, _xaxis.Z, 0f };
            var yarr = new[] { _yaxis.X, _yaxis.Y, _yaxis.Z, 0f };
            var zarr = new[] { zaxis.X, zaxis.Y, zaxis.Z, 0f };
            var warr = new[] { 0f, 0f, 0f, 1f };
            var mat = new XcMatrix(xarr, yarr, zarr, warr);
            // Inverting the matrix built from the picked axes maps that frame onto the world axes.
            // The origin vertex goes through the same inverse so the translation below moves it to
            // the world origin. For example, if the picked axes already match the world axes and
            // the vertex is (2, 3, 0), the inverse is identity and the combined transform is a
            // pure shift by (-2, -3, 0).
            mat = mat.Inverted();
            _vertex = XcVector3.TransformPosition(_vertex, mat);

            var translate = XcMatrix.CreateTranslation(new XcVector3() - _vertex);
            var matCombined = mat * translate;

            // An earlier key is dropped even when the new result is identity, so only a
            // non-identity transform is stored for OnStart to undo later.
            if (doc.CustomData.ContainsKey("SamOrientationIFC"))
            {
                doc.CustomData.Remove("SamOrientationIFC");
            }

            if (matCombined != XcMatrix.Identity)
            {
                XcUtils.TransformAll(doc.IfcDoc.Geometry.Values, matCombined);
                doc.CustomData.Add("SamOrientationIFC", matCombined.Hash);
                doc.IsModified = true;
            }

            _mainVM.ClearInfoMessage();
            this._mainVM.ViewManager.ViewIsometric();
            // The document is marked modified here whether or not a transform was applied.
            doc.IsModified = true;
            this._mainVM.Refresh();

        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // A click that does not hit an XcPoint leaves the stage unchanged, so the user can
            // keep clicking until one does.
            if ((changedButton == MouseButton.Left) && (IsActive))
            {
                if (_picking)
                {
                    var hit = _mainVM.ViewManager.MouseOverHit;
                    if ((hit != null) && (hit.Geometry != null) && (hit.Geometry is XcPoint))
                    {                           
                        XcPoint selected = hit.Geometry as XcPoint;
                        selected.DrawColor = XcColor.Yellow;
                        // The origin turns yellow, the x point red and the y point green; each
                        // axis is the unit vector from the origin to its picked point.
                        _vertex = selected.Position;
                        _picking = false;                          
                        _verticesSelected = true;
                        _pickedX = true;
                        _mainVM.SetInfoMessage("Pick tool actiaveted. Pick here to orient the orentation of the x-axis");
                        return;
                    }
                }
                else if (_pickedX)
                {
                    var hit = _mainVM.ViewManager.MouseOverHit;
                    if ((hit != null) && (hit.Geometry != null) && (hit.Geometry is XcPoint))
                    {
                        XcPoint selected = hit.Geometry as XcPoint;
                        selected.DrawColor = XcColor.Red;
                        _xaxis = (selected.Position - _vertex).Normalized();
                        _pickedX = false;
                        _xAxisSelected = true;
                        _pickedY = true;
                        _mainVM.SetInfoMessage("Pick x-axis orientaion is done. Pick here to orient the orentation of the y-axis");
                        return;
                    }
                }
                else if (_pickedY)
                {
                    var hit = _mainVM.ViewManager.MouseOverHit;
                    if ((hit != null))
                    {
                        var selected = hit.Geometry as XcPoint;
                        if ((selected != null))
                        {
                            selected.DrawColor = XcColor.Green;
                            _yaxis = (selected.Position - _vertex).Normalized();

                            // A y direction that is not perpendicular to x resets every stage,
                            // clears the layer's spheres and recreates them, so picking restarts
                            // from the origin.
                            if (!GeomUtils.VectorIsPerpendicular(_xaxis, _yaxis))
                            {
                                _picking = false;
                                _pickedX = false;
                                _pickedY = false;

                                _verticesSelected = false;
                                _xAxisSelected = false;
                                _yAxisSelected = false;

                                _vertex = new XcVector3();
                                _xaxis = new XcVector3();
                                _yaxis = new XcVector3();

                                this.GetLayer().Clear();
                                _mainVM.DisplayMessage("x and y vectors are vertical. Select different points");
                                CreateNodes(tempEntity);
                                return;
                            }

                            _pickedY = false;
                            _yAxisSelected = true;
                            // Deactivating after the third valid pick leaves all three selected
                            // flags true for OnClose to use.
                            IsActive = false;
                        }
                    }
                }
            }
		}
    }
}
