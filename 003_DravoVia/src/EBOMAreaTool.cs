/*
 * Lets the user trace a closed outline on a plane across a chosen axis and turns it into a
 * transparent extruded mesh that spans a minimum-to-maximum range along that axis. The mesh is
 * stored under a "Tags" entity in the active tree. Choosing an axis or starting the tool resets
 * the stored shape, reads the range from the visible scene extents and turns the view to face that
 * axis. Setting IsDrawingShape to true starts the line jig, and when the jig ends the closed
 * outline goes to GenerateCurve. curveEntity and curvePoints hold the last shape, so a later
 * change to the range rebuilds that mesh in place instead of adding a new one.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class EBOMAreaTool : ToolBase
    {
        private bool isDrawingShape = false;
        XcEntity? curveEntity = null;
        List<XcVector3>? curvePoints = null;

        /// <summary>
        /// Both branches of the setter clear curveEntity and curvePoints first, so the next
        /// GenerateCurve creates a new tree entity rather than replacing the previous shape's mesh.
        /// </summary>
        public bool IsDrawingShape
        {
            get
            {
                return isDrawingShape;
            }
            set
            {
                isDrawingShape = value;
                FirePropertyChanged("IsDrawingShape");
                curveEntity = null;
                curvePoints = null;
                if (value == true)
                {
                    StartDrawing();
                }
                else
                {
                    StopDrawing();
                }
            }
        }
        private float maximumMeters = 10;
        /// <summary>
        /// The drawing plane and the top face of the extrusion sit at this value along the selected
        /// axis. Changing it rebuilds the current mesh from the stored points, if there is one.
        /// </summary>
        public float MaximumMeters {
            get
            {
                return maximumMeters;
            }
            set
            {
                maximumMeters = value;
                if (curveEntity != null) // only regenerate if there's something to regenerate
                {
                    GenerateCurve(curvePoints);
                }
                
                FirePropertyChanged("MaximumMeters");
                FirePropertyChanged("MaximumFeetDecimal");
                _mainVM.Refresh();
            }
        }
        private float minimumMeters = -10;
        /// <summary>
        /// This is the far end of the extrusion. Changing it rebuilds the current mesh with the new
        /// depth, if there is one.
        /// </summary>
        public float MinimumMeters
        {
            get
            {
                return minimumMeters;
            }
            set
            {
                minimumMeters = value;
                if (curveEntity != null) // only regenerate if there's something to regenerate
                {
                    GenerateCurve(curvePoints);
                }

                FirePropertyChanged("MinimumMeters");
                FirePropertyChanged("MinimumFeetDecimal");
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// The setter goes through MaximumMeters, so a value in feet also rebuilds the mesh and
        /// raises both change notifications.
        /// </summary>
        public float MaximumFeetDecimal
        {
            get { return GeomUtils.MetersToFeet(MaximumMeters); }
            set { MaximumMeters = GeomUtils.FeetToMeters(value); }
        }


        public float MinimumFeetDecimal
        {
            get { return GeomUtils.MetersToFeet(MinimumMeters); }
            set { MinimumMeters = GeomUtils.FeetToMeters(value); }
        }


        string[] axisOptions = new string[] { "Axis X", "Axis Y", "Axis Z" };
        public string[] AxisOptions
        {
            get
            {
                return axisOptions;
            }
            set
            {
                axisOptions = value;
            }
        }
        string selectedAxis = "Axis Z";
        /// <summary>
        /// The stored shape is cleared before SetMinMaxHeight runs, so the new range does not
        /// rebuild a mesh left over from the old axis. Any value other than the three options
        /// throws.
        /// </summary>
        public string SelectedAxis
        {
            get
            {
                return selectedAxis;
            }
            set
            {
                selectedAxis = value;
                IsDrawingShape = false;
                curveEntity = null;
                curvePoints = null;
                SetMinMaxHeight();
                switch (selectedAxis)
                {
                    case "Axis X":
                        _mainVM.ViewManager.ViewRight();
                        break;
                    case "Axis Y":
                        _mainVM.ViewManager.ViewBack();
                        break;
                    case "Axis Z":
                        _mainVM.ViewManager.ViewTop();
                        break;
                    default:
                        throw new Exception("Axis Y" + selectedAxis);
                }
            }
        }

        public EBOMAreaTool(MainWindowViewModel mainVM) :
            base(
                mainVM: mainVM,
                license: eLicenseTypes.Ebom,
                treeStyle: eTreeStyle.Ebom,
                docType: eDocType.None,
                cyteRelRequirements: eCyteRelRequirements.Any,
                toolLocation: eCommandLocation.Ebom,
                icon: "EBOM Curve")
        {
            // The jig runs continuously, snaps to its start node, ends once the shape closes and
            // rejects self-crossing lines, so it can only finish with a simple closed outline.
            OptionsBar = new EBOMAreaOptionsBar(this);

            LineJig linejig = new LineJig(mainVM)
            {
                DrawingPlane = new XcPlane(),
                Continuous = true,
                LineWidthMultiplier = 2f,
                NodeColor = XcColor.Pink,
                NodeRadius = 5,
                AlwaysOnTop = true,
                StartNode = true,
                SnapToStartNode = true,
                EndWhenShapeClosed = true,
                LineCannotIntersectSelf = true
            };
            AddJig("Curve", linejig);
            // Every time the jig finishes, the outline it collected is passed to
            // EBOMAreaTool_OnJigEnd.
            GetJig("Curve").OnJigEnd += EBOMAreaTool_OnJigEnd;
        }


        /// <summary>
        /// The default axis is Z, which is why the tool opens on the top view, with the range read
        /// fresh from the scene.
        /// </summary>
        protected override void OnStart()
        {
            curveEntity = null;
            curvePoints = null;
            SetMinMaxHeight();
            _mainVM.ViewManager.ViewTop();
            base.OnStart();
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        private void EBOMAreaTool_OnJigEnd(object? sender, EventArgs e)
        {
            IsDrawingShape = false;
            List<XcVector3> points = (GetJig("Curve") as LineJig)!.Points;
            // A shape counts as closed only if it has at least three points and its last point
            // lies within 0.1 of its first. For example, a first point of (0,0,0) and a last of
            // (0.05,0,0) are 0.05 apart, so the shape passes.
            if (points.Count < 3 || GeomUtils.Distance(points[0], points[points.Count - 1]) > 0.1f)
            {
                _mainVM.DisplayMessage("Shape Not Closed");
                return;
            }
            GenerateCurve(points);
        }
        /// <summary>
        /// Each point is moved onto the Maximum plane along the selected axis. The outline is then
        /// extruded in the negative axis direction by Maximum minus Minimum. For example, with
        /// Maximum 3 and Minimum -1 the depth is 4, so the mesh runs from 3 down to -1. The list
        /// passed in is changed in place and kept as curvePoints.
        /// </summary>
        private void GenerateCurve(List<XcVector3>? points)
        {
            if (points == null)
            {
                return;
            }
            for (int i = 0; i < points.Count; i++)
            {
                switch (SelectedAxis)
                {
                    case "Axis X":
                        points[i]= new XcVector3(MaximumMeters, points[i].Y, points[i].Z);
                        break;
                    case "Axis Y":
                        points[i] = new XcVector3(points[i].X, MaximumMeters,  points[i].Z);
                        break;
                    default:
                        points[i] = new XcVector3(points[i].X, points[i].Y, MaximumMeters);
                        break;
                }
            }

            XcVector3 direction;
            switch (SelectedAxis)
            {
                case "Axis X":
                    direction = -XcVector3.UnitX;
                    break;
                case "Axis Y":
                    direction = -XcVector3.UnitY;
                    break;
                default:
                    direction = -XcVector3.UnitZ;
                    break;
            }
            XcMesh mesh = Modeller.CreateExtrudedMesh(points, direction, MaximumMeters - MinimumMeters);
            mesh.ShadingMode = eShadingMode.WingedEdgesOnly;
            mesh.DrawColor = _mainVM.Settings.UserSettings.ErectionBomArea;
            mesh.IsTransparent = true;
            mesh.HasDashedEdges = true;
            mesh.GetWingedEdgeData();

            // Looks for the top-level "Tags" entry by both its name and its icon, and creates one
            // if none exists, so every shape has a parent.
            var entity_Tag = _mainVM.ActiveDoc.ActiveTree.Items.FirstOrDefault(x => x.TreeName == "Tags" && x.ImgSource == @"/images/tree/TagsIndex.png");
            if (entity_Tag == null)
            {
                entity_Tag = new XcEntity(_mainVM.ActiveDoc);
                entity_Tag.TreeName = @"Tags";
                entity_Tag.ImgSource = @"/images/tree/TagsIndex.png";
                entity_Tag.IsTreeNameReadOnly = false;
                _mainVM.ActiveDoc.ActiveTree.Items.Add(entity_Tag);
            }

            // The result is each point's Hash followed by ";". Three points give "h1;h2;h3;", with
            // a trailing separator.
            string pointsHash = "";
            foreach (var point in points)
            {
                pointsHash += point.Hash + ";";
            }

            curvePoints = points;
            // The child count is read before the new entity is added. The first shape is named
            // "EBOM Curve", and with two children already present the next one is named "EBOM
            // Curve 2".
            if (curveEntity == null)
            {
                curveEntity =  new XcEntity(_mainVM.ActiveDoc);
                curveEntity.TreeName = "EBOM Curve";
                if (entity_Tag.Children.Count > 0)
                {
                    curveEntity.TreeName += " " + entity_Tag.Children.Count.ToString();
                }
                curveEntity.ImgSource = "/images/tree/BoundingPerimeterIndex.png";
                curveEntity.IsTreeNameReadOnly = false;
                entity_Tag.AddMoveChild(curveEntity);
                curveEntity.Parent = entity_Tag;

                // Add is used only for a new entity. The else branch overwrites the same four keys
                // through the indexer.
                curveEntity.CustomData.Add("Points", pointsHash);
                curveEntity.CustomData.Add("Maximum Height", maximumMeters.ToString());
                curveEntity.CustomData.Add("Minimum Height", minimumMeters.ToString());
                curveEntity.CustomData.Add("Axis", SelectedAxis);

            }
            else
            {
                // The old mesh is taken out of the geometry layer before the new one is added
                // below, so a rebuilt shape does not leave its earlier mesh on screen.
                _mainVM.GetGeometryLayer().Geometry.Remove(curveEntity.Geometry);
                curveEntity.CustomData["Points"] = pointsHash;
                curveEntity.CustomData["Maximum Height"] = maximumMeters.ToString();
                curveEntity.CustomData["Minimum Height"] = minimumMeters.ToString();
                curveEntity.CustomData["Axis"] = SelectedAxis;
            }
            curveEntity.Geometry = mesh;
            curveEntity.IsVisibleInTree = true;
            curveEntity.IsTransparent = true;
            _mainVM.GetGeometryLayer().Geometry.Add(mesh);
        }

     
        /// <summary>
        /// The jig's points are cleared, and the drawing plane is placed at Maximum across the
        /// selected axis. The camera is given the rotation set for that axis, applied to its
        /// current transform with the rotation cleared. The view is refreshed before the jig
        /// starts.
        /// </summary>
        public void StartDrawing()
        {
            LineJig line = (GetJig("Curve") as LineJig)!;
            line.SuppressContinuous = false;
            line.Points.Clear();
            XcMatrix identityMatrix, cameraRotationMatrix;
            XcMatrix transformToMatch_Matrix = _mainVM.Scene.ActiveCamera.Transform;
            identityMatrix = transformToMatch_Matrix.ClearRotation();

            switch (SelectedAxis)
            {
                case "Axis X":
                    line.DrawingPlane = new XcPlane(new XcVector3(MaximumMeters, 0, 0), XcVector3.UnitX);
                    cameraRotationMatrix = XcMatrix.CreateRotation(new XcVector3((float)(Math.PI / 2), 0, (float)(Math.PI / 2)));
                    break;
                case "Axis Y":
                    line.DrawingPlane = new XcPlane(new XcVector3(0, MaximumMeters, 0), XcVector3.UnitY);
                    cameraRotationMatrix = XcMatrix.CreateRotation(new XcVector3((float)(-Math.PI / 2), (float)Math.PI, 0));
                    break;
                default:
                    line.DrawingPlane = new XcPlane(new XcVector3(0, 0, MaximumMeters), XcVector3.UnitZ);
                    cameraRotationMatrix = XcMatrix.CreateRotation(new XcVector3(0, 0, 0));
                    break;
            }
            // The rotation matrix is the left operand and the rotation-cleared camera transform
            // the right operand.
            _mainVM.Scene.ActiveCamera.Transform = cameraRotationMatrix * identityMatrix;
            _mainVM.Refresh();
            line.Start();
        }
        public void StopDrawing()
        {
            // SuppressContinuous is set before End so that ending the jig from here does not carry
            // its continuous drawing on.
            if (GetJig("Curve").Running)
            {
                GetJig("Curve").SuppressContinuous = true;
                GetJig("Curve").End();
            }
        }


        /// <summary>
        /// Min and max are read from the visible scene extents on the selected axis. Each
        /// assignment goes through the property setters and raises their notifications. An unknown
        /// axis throws.
        /// </summary>
        public void SetMinMaxHeight()
        {
            XcExtents extents = _mainVM.Scene.GetVisibleExtents();
            switch (selectedAxis)
            {
                case "Axis X":
                    MinimumMeters = extents.MinX;
                    MaximumMeters = extents.MaxX;
                    break;
                case "Axis Y":
                    MinimumMeters = extents.MinY;
                    MaximumMeters = extents.MaxY;
                    break;
                case "Axis Z":
                    MinimumMeters = extents.MinZ;
                    MaximumMeters = extents.MaxZ;
                    break;
                default:
                    throw new Exception("Axis Error" + selectedAxis);
            }
            // round the floor down and the top up to whole feet
            MinimumFeetDecimal = (float)Math.Floor(MinimumFeetDecimal);
            // Going through the feet properties converts each bound and then writes it back in
            // meters. For example, -3.2 ft becomes -4 ft and 10.1 ft becomes 11 ft.
            MaximumFeetDecimal = (float)Math.Ceiling(MaximumFeetDecimal);
        }
    }
}
