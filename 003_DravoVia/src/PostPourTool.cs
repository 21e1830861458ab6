/*
 * Builds a post-pour cutting step in the active tree. It takes the top and base heights of the
 * concrete top surface, either from the tree's PA concrete model or, when Shift is held at start,
 * from a line or face the user clicks. It then copies each ruler-triangle line lying on or above
 * that surface into a new step as laser "To Cut" entities. OnStart resets the shared height and
 * point fields, then either fills them and calls CreatePostPour directly or enters select mode so
 * that OnMouseClick does so. A separate command copies selected bond-bolt lines into a post pour
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class PostPourTool : ToolBase
    {
        /// <summary>
        /// OnStart sets this only when Shift is held. OnMouseClick ignores clicks unless it is
        /// true, and OnClose uses it to decide whether to re-enable selection.
        /// </summary>
        private bool _SelectMode;
        /// <summary>
        /// Highest and lowest Z of the chosen concrete surface, with -1 meaning unset; OnStart
        /// restores these values. A top Z of zero or below makes both entry paths stop with the
        /// flat-geometry message.
        /// </summary>
        private float _TopZ = -1;
        private float _BaseZ = -1;
        /// <summary>
        /// Points at the top and base heights, which define the sloped cutting line. They are only
        /// set when the top and base Z differ, so otherwise they keep the zero vector from OnStart.
        /// </summary>
        private XcVector3 _TopPoint = XcVector3.Zero;
        private XcVector3 _BasePoint = XcVector3.Zero;

        private Command _CopyToPostPourCommand;
        public Command CopyToPostPourCommand
        {
            get { return _CopyToPostPourCommand; }
            set { _CopyToPostPourCommand = value; }
        }

        
        #region Constructors

        public PostPourTool(MainWindowViewModel mainVM) : base(mainVM,
            eLicenseTypes.Premium,
            eDocType.General,
            eTreeStyle.MainTree,
            "Post Pour",
            eCommandLocation.ToolsTab,
            eCyteRelRequirements.None)
        {
            CopyToPostPourCommand = Command.CreateNew(CopyToPostPour, "Copy To Post Pour");
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// Needs at least one selected entity. It reuses a tree item whose name contains "post
        /// pour" in any case and which has both the "post pour_tree" and "post pour info" keys;
        /// otherwise it appends a new step tagged "to copy". Because of that tag, the next
        /// CreatePostPour run deletes this step along with the generated ones.
        /// </summary>
        private void CopyToPostPour()
        {
            if (_mainVM.ActiveDoc.SelectedEntities.Count == 0)
            {
                _mainVM.DisplayMessage("SELECT AN ENTITY FIRST.");
                return;
            }

            var step = _mainVM.ActiveDoc.ActiveTree.Items.FirstOrDefault(x => x.TreeName.ToLower().Contains("post pour") && x.CustomData.ContainsKey("post pour_tree"));
            
            if(step == null || !step.CustomData.ContainsKey("post pour info"))
            {
                // The new step is numbered one past the current item count, so with 3 items it
                // becomes "STEP 4: Post Pour".
                step = StepsBuilder.CreateStep(_mainVM.ActiveDoc, _mainVM.ActiveDoc.ActiveTree.Items.Count + 1);
                step.TreeName = $"STEP {_mainVM.ActiveDoc.ActiveTree.Items.Count + 1}: Post Pour";
                step.IsFirstStepItemSelected = true;
                step.CustomData.Add("post pour info", "to copy");
                _mainVM.ActiveDoc.ActiveTree.Items.Add(step);
            }

            foreach(var e in _mainVM.ActiveDoc.SelectedEntities)
            {
                // Only bond-bolt entities with XcLines geometry are copied. The clone is held by
                // the step and also added to the laser layer, where CreatePostPour later finds it
                // to remove it.
                if(e.ImgSource == "appbar_bond_bolt")
                {
                    if (e.Geometry is XcLines lines)
                    {
                        var clone = LaserBuilder.CreateLaserEntity("To Cut", _mainVM.ActiveDoc);
                        clone.Geometry = lines.Clone();
                        step.AddMoveChild(clone);
                        _mainVM.LaserManager.LaserLayer.Geometry.Add(clone.Geometry);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only in select mode, for a left click with something under the mouse. A line hit is
        /// preferred over a face hit.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (!_SelectMode)
                return;

            if (changedButton != MouseButton.Left)
                return;

            var mouseHit = _mainVM.ViewManager.MouseOverHit;
            if (mouseHit == null)
                return;

            var hit = XcUtils.GetHitInfoByType(typeof(XcLine), mouseHit);
            if(hit == null)
                hit = XcUtils.GetHitInfoByType(typeof(XcFace), mouseHit);

            if(hit == null)
            {
                _mainVM.DisplayMessage("THIS IS NOT A LINE OR FACE.");
                return;
            }

            if(hit.Geometry is XcLine ln)
            {
                // For a line, top and base Z are the higher and lower endpoint Z. For example, a
                // line from Z 2 to Z 5 gives top 5, base 2, and the endpoint at 5 as the top
                // point.
                _TopZ = ln.StartPoint.Z >= ln.EndPoint.Z ? ln.StartPoint.Z : ln.EndPoint.Z;
                _BaseZ = ln.StartPoint.Z >= ln.EndPoint.Z ? ln.EndPoint.Z : ln.StartPoint.Z;


                if(!GeomUtils.FloatEquals(_TopZ, _BaseZ))
                {
                    //PA>CONCRETE GEOMETRY DATA
                    if (ln.StartPoint.Z > ln.EndPoint.Z)
                    {
                        _TopPoint = ln.StartPoint;
                        _BasePoint = ln.EndPoint;
                    }
                    else
                    {
                        _TopPoint = ln.EndPoint;
                        _BasePoint = ln.StartPoint;
                    }
                }
            }
            else if(hit.Geometry is XcFace f)
            {
                // For a face, the heights are the max and min Z over every point of every polygon.
                _TopZ = f.Polygons.Max(x => x.Points.Max(z => z.Z));
                _BaseZ = f.Polygons.Min(x => x.Points.Min(z => z.Z));
                if (!GeomUtils.FloatEquals(_TopZ, _BaseZ))
                {
                    //PA>CONCRETE GEOMETRY DATA
                    var ll = f.Polygons;
                    // -999 marks a point not yet found. Within a polygon the last matching point
                    // wins, and the search stops after the first polygon by which both have been
                    // found. The Z > -1 test assumes real heights are above -1.
                    var bpt = new XcVector3 { Z = -999 };
                    var tpt = new XcVector3 { Z = -999 };
                    foreach (var l in ll)
                    {
                        foreach(var pts in l.Points)
                        {
                            if (GeomUtils.FloatEquals(pts.Z, _BaseZ))
                                bpt = pts;
                            else if (GeomUtils.FloatEquals(pts.Z, _TopZ))
                                tpt = pts;
                        }

                        if (bpt.Z > -1 && tpt.Z > -1)
                            break;
                    }
                    _BasePoint = bpt;
                    _TopPoint = tpt;
                }
            }


            // Runs after either hit type; a top at or below zero aborts without creating a step.
            if(_TopZ <= 0)
            {
                _mainVM.DisplayMessage("POST POUR TOOL DO NOT WORK ON FLAT GEOMETRIES.");
                IsActive = false;
                return;
            }

            CreatePostPour();

            // Turns back on the selection that OnStart disabled for picking.
            _mainVM.ViewManager.SelectionEnabled = true;
            _mainVM.ViewManager.DeselectionEnabled = true;
            IsActive = false;
        }

        protected override void OnStart()
        {
            // Clears the previous run's heights and points before a source is chosen.
            _TopZ = _BaseZ = -1;
            _TopPoint = _BasePoint = XcVector3.Zero;
            _SelectMode = false;

            // Only Shift with no other modifier switches to picking a line or face. The step is
            // then built later by OnMouseClick.
            if (Keyboard.Modifiers == ModifierKeys.Shift)
            {
                _SelectMode = true;

                _mainVM.SetInfoMessage("SELECT A PA CONCRETE LINE OR FACE WHERE TO CUT THE BEAMS");
                _mainVM.ViewManager.SelectionEnabled = false;
                _mainVM.ViewManager.DeselectionEnabled = false;
                return;
            }

            // Without Shift, the surface comes from the tree's PA concrete entity, which must
            // carry an XcModel.
            var paConcreteEntity = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items);
            if(paConcreteEntity?.Geometry is not XcModel)
            {
                _mainVM.DisplayMessage("THERE'S NO PA>CONCRETE GEOMETRY IN THE CURRENT TREE.");
                IsActive = false;
                return;
            }

            GetConcreteData(paConcreteEntity);

            if(_TopZ <= 0)
            {
                _mainVM.DisplayMessage("POST POUR TOOL DO NOT WORK ON FLAT GEOMETRIES.");
                IsActive = false;
                return;
            }

            CreatePostPour();
            IsActive = false;
        }

        /// <summary>
        /// Clears the prompt and, if select mode was entered, turns selection back on so the view
        /// is not left without it.
        /// </summary>
        protected override void OnClose() 
        { 
            _mainVM.ClearInfoMessage(); 
            if (_SelectMode)
            {
                _mainVM.ViewManager.SelectionEnabled = true;
                _mainVM.ViewManager.DeselectionEnabled = true;
            }
        }

        /// <summary>
        /// Deletes each tree item whose name contains "post pour" and which has the "post pour
        /// info" key, first removing its children's geometry from the laser layer. It then builds a
        /// fresh step. The matches are copied into a list first so the tree collection is not
        /// modified while it is being enumerated.
        /// </summary>
        private void CreatePostPour()
        {
            var old = _mainVM.ActiveDoc.ActiveTree.Items.Where(x => x.TreeName.ToLower().Contains("post pour")).ToList();
            foreach(var e in old)
            {
                if (e.CustomData.ContainsKey("post pour info"))
                {
                    foreach (var o in e.Children)
                    {
                        _mainVM.LaserManager.LaserLayer.Geometry.Remove(o.Geometry);
                    }
                    _mainVM.ActiveDoc.ActiveTree.Items.Remove(e);
                }
            }

            // Numbered after the removals, so a rerun reuses the position of the step it replaced.
            var step = StepsBuilder.CreateStep(_mainVM.ActiveDoc, _mainVM.ActiveDoc.ActiveTree.Items.Count + 1);
            step.TreeName = $"STEP {_mainVM.ActiveDoc.ActiveTree.Items.Count + 1}: Post Pour";
            step.IsFirstStepItemSelected = true;
            step.CustomData.Add("post pour info", "generated node");

            // Upper Z limit for lines copied in the flat case: 0.24 for dual-deck documents,
            // unlimited otherwise.
            var max = float.MaxValue;

            if ((XcUtils.IsDualDeck(_mainVM.ActiveDoc)))
            {
                max = 0.24f;
            }

            // Flat top, with base and top within 0.001. A ruler-triangle line is kept when both
            // its first and last points are no lower than top minus 0.001 and below the limit. For
            // example, with top 0.2 on a dual deck, a line at 0.2 is kept but one at 0.25 is not.
            if (GeomUtils.FloatEquals(_BaseZ, _TopZ, 0.001f))
            {
                //CREATE LINES AT PA>CONCRETE TOP
                foreach (var ent in _mainVM.ActiveDoc.ActiveTree.Items)
                {
                    foreach (var c in ent.Children)
                    {

                        if (c.ImgSource == "appbar_ruler_triangle")
                        {
                            if (c.Geometry is XcLines l)
                            {
                                if(l.Points.Count > 0)
                                {
                                    var iZ = l.Points.First().Z;
                                    var fZ = l.Points.Last().Z;

                                    if(iZ >= _TopZ - 0.001f && fZ >= _TopZ - 0.001f)
                                    {
                                        if (iZ < max && fZ < max)
                                        {
                                            var clone = LaserBuilder.CreateLaserEntity("To Cut", _mainVM.ActiveDoc);
                                            clone.Geometry = l.Clone();
                                            step.AddMoveChild(clone);
                                            _mainVM.LaserManager.LaserLayer.Geometry.Add(clone.Geometry);
                                        }

                                        
                                    }
                                }
                                
                            }
                        }
                    }
                }

                _mainVM.ActiveDoc.ActiveTree.Items.Add(step);
                return;
            }

            // Sloped top: the base and top points are projected onto a vertical plane as (X, Z),
            // or as (Y, Z) when both share the same X. flg records which horizontal axis was used.
            XcVector3 point1 = new XcVector3();
            XcVector3 point2 = new XcVector3();

            var flg = true;
            if (GeomUtils.FloatEquals(_BasePoint.X, _TopPoint.X))
            {
                point1.X = _BasePoint.Y;
                point1.Y = _BasePoint.Z;
                point2.X = _TopPoint.Y;
                point2.Y = _TopPoint.Z;
                flg = false;
            }
            else
            {
                point1.X = _BasePoint.X;
                point1.Y = _BasePoint.Z;
                point2.X = _TopPoint.X;
                point2.Y = _TopPoint.Z;
            }


            foreach (var ent in _mainVM.ActiveDoc.ActiveTree.Items)
            {
                foreach (var c in ent.Children)
                {

                    if (c.ImgSource == "appbar_ruler_triangle")
                    {
                        if (c.Geometry is XcLines l)
                        {
                            if (l.Points.Count > 0)
                            {
                                float v = -999;
                                float v2 = -999;
                                if (flg)
                                {
                                    // The cutting height at each end of a line is read from the
                                    // straight line through the projected base and top points. For
                                    // example, with base (0,0,0) and top (10,0,2), a line running
                                    // from X 5 at Z 1.5 to X 8 at Z 1.4 gets v 1 and v2 1.6 and is
                                    // rejected.
                                    v = LineEquation(point1, point2, l.Points.First().X);
                                    v2 = LineEquation(point1, point2, l.Points.Last().X);
                                }
                                else
                                {
                                    v = LineEquation(point1, point2, l.Points.First().Y);
                                    v2 = LineEquation(point1, point2, l.Points.Last().Y);
                                }
                                // Both ends must lie on or above the cutting line; only the first
                                // and last points are tested.
                                if (l.Points.First().Z >= v && l.Points.Last().Z >= v2)
                                {
                                    var clone = LaserBuilder.CreateLaserEntity("To Cut", _mainVM.ActiveDoc);
                                    clone.Geometry = l.Clone();
                                    step.AddMoveChild(clone);
                                    _mainVM.LaserManager.LaserLayer.Geometry.Add(clone.Geometry);
                                }
                            }

                        }
                    }
                }
            }

            _mainVM.ActiveDoc.ActiveTree.Items.Add(step);
        }

        /// <summary>
        /// Takes the heights from the model's concrete top polygons the same way OnMouseClick does
        /// for a face: max and min Z over all points, with base and top points filled only when the
        /// two heights differ.
        /// </summary>
        private void GetConcreteData(XcEntity paConcreteEntity)
        {
            _TopZ = (paConcreteEntity.Geometry as XcModel).GetConcreteTop().Polygons.Max(x => x.Points.Max(z => z.Z));
            _BaseZ = (paConcreteEntity.Geometry as XcModel).GetConcreteTop().Polygons.Min(x => x.Points.Min(z => z.Z));

            if (!GeomUtils.FloatEquals(_TopZ, _BaseZ))
            {
                //PA>CONCRETE GEOMETRY DATA
                var ll = (paConcreteEntity.Geometry as XcModel).GetConcreteTop().Polygons;
                var bpt = new XcVector3 { Z = -999 };
                var tpt = new XcVector3 { Z = -999 };
                foreach (var l in ll)
                {
                    foreach (var pts in l.Points)
                    {
                        if (GeomUtils.FloatEquals(pts.Z, _BaseZ))
                            bpt = pts;
                        else if (GeomUtils.FloatEquals(pts.Z, _TopZ))
                            tpt = pts;
                    }

                    if (bpt.Z > -1 && tpt.Z > -1)
                        break;
                }
                _BasePoint = bpt;
                _TopPoint = tpt;
            }
        }

        /// <summary>
        /// Slope-intercept form through P1 and P2, evaluated at X. For example, P1 (0,0) and P2
        /// (10,2) give m 0.2 and C 0, so X 5 returns 1. Equal X values give a zero divisor, which
        /// in float arithmetic yields infinity or NaN instead of throwing.
        /// </summary>
        float LineEquation(XcVector3 P1, XcVector3 P2, float X)
        {
            // Eq of Line
            // Y = mX + c
            float Y;
            float m = (P2.Y - P1.Y) / (P2.X - P1.X);
            float C = P1.Y - (m * P1.X);
            Y = ((m * X) + C);
            return Y;
        }


        #endregion //Methods
    }
}
