using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using static DravoVia.Geometry.GeomUtils;

namespace DravoVia
{
    public partial class ConcreteInfo
    {
        /// <summary>
        /// All of the faces which make up the geometry, whether they are top, bottom, side, etc.
        /// </summary>
        public List<XcFace> TopFaces1 { get; private set; } = new List<XcFace>();
        /// <summary>
        /// All of the faces which are used in flooring analysis.
        /// </summary>
        public List<XcFace> TopFaces2 { get; private set; } = new List<XcFace>();
        /// <summary>
        /// All of the faces which are used in flooring analysis.
        /// </summary>
        public List<XcFace> TopFacesAll { get; private set; } = new List<XcFace>();
        /// <summary>
        /// All of the faces which are used in wall analysis.
        /// </summary>
        public List<XcFace> EndFaces1 { get; private set; } = new List<XcFace>();
        /// <summary>
        /// All of the faces which are used in wall analysis.
        /// </summary>
        public List<XcFace> EndFaces2 { get; private set; } = new List<XcFace>();
        /// <summary>
        /// All of the faces which are used in wall analysis.
        /// </summary>
        public List<XcFace> EndFacesAll { get; private set; } = new List<XcFace>();
        /// <summary>
        /// All of the faces which make up the sides of the concrete piece, parallel to the piece's extrusion direction.
        /// </summary>
        public List<XcFace> SideFaces1 { get; private set; } = new List<XcFace>();
        /// <summary>
        /// All of the faces which make up the sides of the concrete piece, parallel to the piece's extrusion direction.
        /// </summary>
        public List<XcFace> SideFaces2 { get; private set; } = new List<XcFace>();
        /// <summary>
        /// All of the faces which make up the sides of the concrete piece, parallel to the piece's extrusion direction.
        /// </summary>
        public List<XcFace> SideFacesAll { get; private set; } = new List<XcFace>();
        /// <summary>
        /// A combined collection of all faces.
        /// </summary>
        public List<XcFace> AllFaces
        {
            get
            {
                List<XcFace> allFaces = new List<XcFace>();
                allFaces.AddRange(TopFacesAll);
                allFaces.AddRange(EndFacesAll);
                allFaces.AddRange(SideFacesAll);
                return allFaces;
            }
        }
        private float minBlockoutLengthFeet = 2;
        private float minBlockoutWidthFeet = 2;
        List<XcFace> topFormFacesMS = new List<XcFace>();
        List<XcFace> botFormFacesMS = new List<XcFace>();
        List<XcFace> startFacesMS = new List<XcFace>();
        List<XcFace> finishFacesMS = new List<XcFace>();
        List<XcFace> topFacesMS = new List<XcFace>();
        List<XcFace> bottomFacesMS = new List<XcFace>();
        private XcMatrix transform;
        public XcMatrix Transform { get => transform; set => transform = value; }

        bool overrideInsertion; //force hard assioated direction
        //initialize these values so that the orientation will default to the global coordinate system.
        XcVector3 pieceThicknessDir = XcVector3.UnitY;
        XcVector3 pieceRightDir = XcVector3.UnitX;
        XcVector3 pieceUpDir = XcVector3.UnitZ;
        private readonly XcEntity concreteEntity;
        float area;
        private XcExtents worldExtents;
        List<XcVector3> cornerPoints = new List<XcVector3>();
        List<XcVector3> cornerPoints1 = new List<XcVector3>();
        List<XcVector3> cornerPointsAll = new List<XcVector3>();
        private List<XcVector3> blockoutPts = new List<XcVector3>();
        private List<XcLine> mainDeckLines = new List<XcLine>();
        private List<XcLine> secondaryDeckLines = new List<XcLine>();

        /// <summary>
        /// The entity which holds the concrete piece.
        /// </summary>
        public XcEntity Entity => concreteEntity;

        /// <summary>
        /// Returns the geometry's <see cref="XcModel"/> if the concrete piece has geometry, otherwise null.
        /// </summary>
        public XcModel? Model => Entity?.Geometry as XcModel;

        public ConcreteInfo(XcEntity concreteEnt, ConcreteInfoPrefs prefs)
        {
            minBlockoutLengthFeet = prefs.MinBlockoutLengthFeet;
            minBlockoutWidthFeet = prefs.MinBlockoutWidthFeet;
            concreteEntity = concreteEnt;
            XcModel geo = concreteEnt.Geometry as XcModel;
            if (geo == null)
                return;
            if (geo.Meshes.Count < 1)
                return;

            //bake the mesh transforms into the meshes when they differ
            if (HasDifferentTransforms(geo))
            {
                foreach (XcMesh mesh in geo.Meshes)
                {
                    mesh.TransformBy(mesh.Transform);
                    mesh.Transform = XcMatrix.Identity;
                }
            }
            Transform = geo.Meshes[0].Transform;

            List<XcFace> simpleFaces = geo.GetSimpleFaces(false);
            area = GeomUtils.GetFacesArea(simpleFaces);
            float coplanarTol = area * 1e-08f;
            List<List<XcFace>> faceGroups = GeomUtils.GetCoplanarFaces(simpleFaces, coplanarTol);
            List<List<XcFace>> allFaceGroups = new List<List<XcFace>>(faceGroups);

            if (faceGroups.Count > 0)
                FindTopFaces(faceGroups);
            if (!TopPass)
                return;

            //skip the groups which face the same way as the top faces
            faceGroups = new List<List<XcFace>>(allFaceGroups);
            for (int i = 0; i < faceGroups.Count; i++)
            {
                XcVector3 dir = faceGroups[i].Last().GetFacingDirection(false);
                if (GeomUtils.IsVectorNaN(dir) ||
                    GeomUtils.VectorEquals(dir, TopFaces1.Last().GetFacingDirection(false), 0.25f) ||
                    GeomUtils.VectorEquals(dir, TopFaces2.Last().GetFacingDirection(false), 0.25f) ||
                    faceGroups[i] == TopFaces1 || faceGroups[i] == TopFaces2)
                {
                    faceGroups.RemoveAt(i);
                    i--;
                }
            }
            if (faceGroups.Count > 0)
                FindEndFaces(concreteEnt, faceGroups);
            if (!EndPass)
                return;

            //skip the groups which face the same way as the top and end faces
            faceGroups = new List<List<XcFace>>(allFaceGroups);
            for (int i = 0; i < faceGroups.Count; i++)
            {
                XcVector3 dir = faceGroups[i].Last().GetFacingDirection(false);
                if (GeomUtils.IsVectorNaN(dir) ||
                    GeomUtils.VectorEquals(dir, TopFaces1.Last().GetFacingDirection(false), 0.25f) ||
                    GeomUtils.VectorEquals(dir, TopFaces2.Last().GetFacingDirection(false), 0.25f) ||
                    GeomUtils.VectorEquals(dir, EndFaces1.Last().GetFacingDirection(false), 0.25f) ||
                    GeomUtils.VectorEquals(dir, EndFaces2.Last().GetFacingDirection(false), 0.25f) ||
                    faceGroups[i] == TopFaces1 || faceGroups[i] == TopFaces2 ||
                    faceGroups[i] == EndFaces1 || faceGroups[i] == EndFaces2)
                {
                    faceGroups.RemoveAt(i);
                    i--;
                }
            }
            if (faceGroups.Count > 0)
                FindSideFaces(concreteEnt, faceGroups);
        }

        /// <summary>
        /// Determines whether the meshes of the model use different transforms.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool HasDifferentTransforms(XcModel model)
        {
            if (model.Meshes.Count < 2)
                return false;
            XcMesh firstMesh = model.Meshes[0];
            for (int i = 1; i < model.Meshes.Count; i++)
            {
                XcMesh mesh = model.Meshes[i];
                if (!GeomUtils.XcMatrixValuesEqual(firstMesh.Transform, mesh.Transform))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the extents of the <see cref="ConcreteInfo"/> in world coordinates.
        /// </summary>
        /// <returns></returns>
        public XcExtents? GetWorldExtents()
        {
            //lazy evaluation.  Calculate the extents and then store it.
            return worldExtents ?? (worldExtents = Model.GetExtents(true));
        }
        /// <summary>
        /// Sets whether or not to use the <see cref="XcModel"/> values for <see cref="PieceThicknessDirection"/>,
        /// <see cref="PieceRightDirection"/> and <see cref="PieceUpDirection"/>, or if the values have been overridden to use global coordinates.
        /// </summary>
        /// <param name="value"></param>
        public void OverrideInsertionDirections(bool value)
        {
            overrideInsertion = value;
            InitPieceDirections();
        }
        private void InitPieceDirections()
        {
            XcVector3 topForm1 = XcVector3.Zero;
            XcVector3 botForm1 = XcVector3.Zero;
            XcVector3 leftForm1 = XcVector3.Zero;
            XcVector3 rightForm1 = XcVector3.Zero;
            XcVector3 front = XcVector3.Zero;
            XcVector3 back = XcVector3.Zero;

            if (overrideInsertion)
            {
                pieceThicknessDir = XcVector3.UnitZ;
                pieceRightDir = XcVector3.UnitX;
                pieceUpDir = XcVector3.UnitY;
            }
            else
            {
                if (!HasInsertionDirections)
                    return;
                //default to model values
                pieceThicknessDir = Model.InsertionYDir.Value;
                pieceRightDir = Model.InsertionXDir.Value;
                pieceUpDir = Model.InsertionZDir.Value;
            }

            topForm1 = pieceThicknessDir;
            botForm1 = -pieceThicknessDir;
            leftForm1 = pieceRightDir;
            rightForm1 = -pieceRightDir;
            front = pieceUpDir;
            back = -pieceUpDir;

            pieceThicknessInches = XcUtils.GetPieceThicknessInches(TopFaces1, TopFaces2, pieceThicknessDir);

            topFormFacesMS.Clear();
            botFormFacesMS.Clear();
            startFacesMS.Clear();
            finishFacesMS.Clear();
            topFacesMS.Clear();
            bottomFacesMS.Clear();

            bool isDeck = Entity.ObjectType == GetString(2640);
            //only for concrete deck.. because the normals on the bottom faces are screwy, we will determine the form faces by comparing 
            //to the normals of the top faces.
            if (isDeck)
            {
                List<XcFace> allFaces = new List<XcFace>();
                
                foreach (XcMesh mesh in Model!.Meshes)
                {
                    allFaces.AddRange(mesh.SimpleFaces);

                }

                List<XcFace>? topConcreteFaces = GeomUtils.GetCoplanarFaces(Model.GetSimpleFaces(false), 0.1f).OrderByDescending(GeomUtils.GetFacesArea).ToList().Where(e =>
                {
                    return !GeomUtils.VectorEqualsOrOpposite(pieceUpDir, e.First().GetFacingDirection(false), angleErr: 0.1f);
                }).First();
                if (topConcreteFaces == null || topConcreteFaces.Count == 0)
                    return;
                XcLines topPerim = topConcreteFaces.First().Polygons[0];
                foreach (var item in TopFacesAll)
                {
                    bool found = false;
                    foreach (var line in GeomUtils.GetLinesFromPolygons(item.Polygons[0]))
                    {
                        if (found)
                            break;
                        foreach (var compLine in GeomUtils.GetLinesFromPolygons(topPerim))
                        {
                            if (compLine.Equals(line, .0008f))
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    if(found)
                        botFormFacesMS.Add(item);
                    else
                        topFormFacesMS.Add(item);
                }
            }

            foreach (var face in AllFaces)
            {
                XcVector3 faceNormalDirection = face.GetFacingDirection(false);

                //only the default has to be transformed into global coordinates; the rest have already been transformed by the factor values
                if(overrideInsertion)
                    faceNormalDirection = XcVector3.TransformVector(faceNormalDirection, Transform);
                
                float topFormAngle = XcVector3.CalculateAngle(faceNormalDirection, topForm1);
                float botFormAngle = XcVector3.CalculateAngle(faceNormalDirection, botForm1);
                float leftFormAngle = XcVector3.CalculateAngle(faceNormalDirection, leftForm1);
                float rightFormAngle = XcVector3.CalculateAngle(faceNormalDirection, rightForm1);
                float frontFormAngle = XcVector3.CalculateAngle(faceNormalDirection, front);
                float backFormAngle = XcVector3.CalculateAngle(faceNormalDirection, back);

                //figure out which angle is the min
                float minAngle = Math.Min(topFormAngle, Math.Min(botFormAngle, Math.Min(leftFormAngle, Math.Min(rightFormAngle, Math.Min(frontFormAngle, backFormAngle)))));

                //if one of the angles is very small, it's the closest direction, and therefore intended normal for that form face
                if (minAngle.FloatEquals(leftFormAngle))
                    startFacesMS.Add(face);
                else if (minAngle.FloatEquals(rightFormAngle))
                    finishFacesMS.Add(face);
                //end pieces
                else if (minAngle.FloatEquals(frontFormAngle))
                    topFacesMS.Add(face);
                else if (minAngle.FloatEquals(backFormAngle))
                    bottomFacesMS.Add(face);
                else if (minAngle.FloatEquals(topFormAngle))
                {
                    if (isDeck)
                        topFacesMS.Add(face);
                    else
                        topFormFacesMS.Add(face);
                }
                else if (minAngle.FloatEquals(botFormAngle))
                {
                    if (isDeck)
                        bottomFacesMS.Add(face);
                    else
                        botFormFacesMS.Add(face);
                }
            }
        }
        /// <summary>
        /// Represents the faces which make up the top face where formwork would go.
        /// </summary>
        public List<XcFace> TopFormFacesMS
        {
            get
            {
                if (topFormFacesMS.Count <= 0)
                    InitPieceDirections();
                return topFormFacesMS;
            }
        }
        /// <summary>
        /// Represents the faces which make up the bottom face where formwork would go.
        /// </summary>
        public List<XcFace> BotFormFacesMS
        {
            get
            {
                if (botFormFacesMS.Count <= 0)
                    InitPieceDirections();
                return botFormFacesMS;
            }
        }
        /// <summary>
        /// Represents the faces which make up the end left face where you do not need formwork (for Columns).
        /// </summary>
        public List<XcFace> StartFacesMS
        {
            get
            {
                if (startFacesMS.Count <= 0)
                    InitPieceDirections();
                return startFacesMS;
            }
        }
        /// <summary>
        /// Represents the faces which make up the end right face where you do not need formwork (for Columns).
        /// </summary>
        public List<XcFace> FinishFacesMS
        {
            get
            {
                if (finishFacesMS.Count <= 0)
                    InitPieceDirections();
                return finishFacesMS;
            }
        }
        /// <summary>
        /// Represents the faces which make up the top of a concrete piece.
        /// </summary>
        public List<XcFace> TopFacesMS
        {
            get
            {
                if (topFacesMS.Count <= 0)
                    InitPieceDirections();
                return topFacesMS;
            }
        }
        /// <summary>
        /// Represents the faces which make up the bottom of a concrete piece.
        /// </summary>
        public List<XcFace> BottomFacesMS
        {
            get
            {
                if (bottomFacesMS.Count <= 0)
                    InitPieceDirections();
                return bottomFacesMS;
            }
        }
        /// <summary>
        /// Gets the existence of insertions
        /// </summary>
        public bool HasInsertionDirections => this.Model?.InsertionXDir != null && this.Model?.InsertionYDir != null && this.Model?.InsertionZDir != null;
        private float pieceThicknessInches;
        /// <summary>
        /// Gets the calculated thickness of the concrete piece in inches, using the larger area of the two TopFacesMS.
        /// </summary>
        public float PieceThicknessInches
        {
            get
            {
                if (!HasInsertionDirections)
                    this.InitPieceDirections();
                return pieceThicknessInches;
            }
        }
        /// <summary>
        /// Gets the direction vector extruded to make the concrete piece.
        /// </summary>
        public XcVector3 PieceThicknessDirection
        {
            get
            {
                if (!HasInsertionDirections)
                    this.InitPieceDirections();
                return pieceThicknessDir;
            }
        }
        /// <summary>
        /// Gets the direction perpendicular to <see cref="PieceThicknessDirection"/>, which is the direction of the short ends of the concrete piece.
        /// </summary>
        public XcVector3 PieceRightDirection
        {
            get
            {
                if (!HasInsertionDirections)
                    this.InitPieceDirections();
                return pieceRightDir;
            }
        }
        /// <summary>
        /// Gets the direction perpendicular to the plane which the piece is extruded.
        /// </summary>
        public XcVector3 PieceUpDirection
        {
            get
            {
                if (!HasInsertionDirections)
                    this.InitPieceDirections();
                return pieceUpDir;
            }
        }
        bool isComplexBlockout;
        public bool GetIsComplexBlockout()
        {
            GetBlockouts();

            return isComplexBlockout;
        }
        public List<XcLines> GetBlockoutPolygonsTop()
        {
            var retVal = new List<XcLines>();

            foreach(XcBlockout blockout in Blockouts)
            {
                retVal.Add(blockout.Lines);
            }
            
            return retVal;
        }
        public List<XcVector3> GetBlockoutPointsTop()
        {
            var retVal = new List<XcVector3>();

            foreach(XcBlockout blockout in Blockouts)
            {
                retVal.AddRange(blockout.Points); 
            }

            return retVal;
        }
        /// <summary>
        /// Gets the lines of the largest z value of all of the concrete holes, which are complete polygons.
        /// </summary>
        /// <returns></returns>
        public List<XcLine> GetBlockoutLinesTop()
        {
            return GeomUtils.GetLinesFromPolygons(GetBlockoutPolygonsTop());
        }
        /// <summary>
        /// Gets all of the concrete blockout lines at the top of the concrete piece, separated by polygonal sets.
        /// </summary>
        /// <returns></returns>
        public List<List<XcLine>> GetSeparatedBlockoutLinesTop()
        {
            if (GetBlockoutLinesTop() == null)
                return null;
            return GeomUtils.GetSeparatedLineCollection(GetBlockoutLinesTop());
        }
        /// <summary>
        /// Gets all of the concrete blockout polygons at the top of the concrete piece, separated by polygonal sets.
        /// </summary>
        /// <returns></returns>
        public List<List<XcLines>> GetSeparatedBlockoutPolygonsTop()
        {
            if (GetBlockoutPolygonsTop() == null)
                return null;
            return GeomUtils.GetSeparatedPolygonsCollection(GetBlockoutPolygonsTop());
        }
        private void GetBlockouts()
        {
            blockouts = new ObservableCollection<XcBlockout>();
            if (!TopPass)
            {
                return;
            }

            GetConcreteHoles();
            InitPieceDirections();
            float minArea = 0f;
            if (TopFormFacesMS?.Count <= 0 || BotFormFacesMS?.Count <= 0)
                return;
            if (GeomUtils.IsVectorNaN(PieceThicknessDirection) || Entity.ObjectType == GetString(2171))
            {
                //cannot calculate for these objects
                return;
            }
            var isoHoles = new List<XcLine>();
            var surroundingLine = new List<XcLine>();
            var gableLines = new List<XcLines>();
            var isoLines = new List<XcLines>();
            var topForms = TopFormFacesMS;
            var botform = BotFormFacesMS;

            foreach (var face in topForms)
            {
                for (int i = 0; i < face.Polygons.Count; i++)
                {
                    if (i <= 0)
                        continue;
                    if (face.Polygons[i].GetMinLength() < minArea && face.Polygons[i].GetMaxLength() < minArea)
                        continue;
                    if (face.Polygons[i].Points.Count > 8 && Entity.GetCode().Contains("EW"))
                    {
                        isComplexBlockout = true;
                    }
                    gableLines.Add(face.Polygons[i]);
                    List<XcLine> lines = ConvertToLines(face.Polygons[i].Points.ToArray());
                    isoHoles.AddRange(lines);
                }
            }

            foreach (var face in botform)
            {
                for (int i = 0; i < face.Polygons.Count; i++)
                {
                    if (i > 0 && face.Polygons[i].GetMinLength() < minArea && face.Polygons[i].GetMaxLength() < minArea)
                        continue;
                    isoLines.Add(face.Polygons[i]);
                    List<XcLine> lines = ConvertToLines(face.Polygons[i].Points.ToArray());
                    //remove small lines (to trim off edges of the gable on top)
                    if (i <= 0)
                    {
                        for (int j = 0; j < lines.Count; j++)
                        {
                            if (lines[j].GetLength() < minArea)
                            {
                                lines.RemoveAt(j);
                                j--;
                            }
                        }
                    }
                    surroundingLine.AddRange(lines);
                }
            }

            if (surroundingLine.Count <= 0 || isoHoles.Count <= 0 || isoLines.Count <= 0 || gableLines.Count <= 0)
                return;
            if (surroundingLine.Count <= 0 || isoHoles.Count <= 0 || isoLines.Count <= 0 || gableLines.Count <= 0)
                return;

            var blockoutLines = BlockoutFinder.GetBlockoutPolygons(Model, gableLines, PieceThicknessDirection);

            //remove the blockout line collections which contain concrete corner points (not holes)
            for (int i = 0; i < blockoutLines.Count; i++)
            {
                var bLines = blockoutLines[i];
                foreach (var cornerPoint in GetAllConcreteCornerPoints())
                {
                    //if the polygon contains a corner point, it's not a hole, it's linework around the outside of the model
                    if (bLines.Points.Count(e => GeomUtils.VectorEquals(e, cornerPoint)) > 0)
                    {
                        blockoutLines.RemoveAt(i);
                        i--;
                        //break because can't remove the same collection twice
                        break;
                    }
                }
            }

            foreach (var blockoutLine in blockoutLines)
            {
                XcBlockout blockout = new XcBlockout(blockoutLine, Entity, Transform, PieceThicknessInches, PieceThicknessDirection, PieceRightDirection, PieceUpDirection, blockoutLine.GetExtents(false).GetCenterPoint());
                float blockoutLength = blockout.LengthMeters.MetersToFeet();
                float blockoutWidth = blockout.WidthMeters.MetersToFeet();
                if (blockoutLength.FloatEquals(minBlockoutLengthFeet) || !(blockoutLength < minBlockoutLengthFeet))
                    if (blockoutWidth.FloatEquals(minBlockoutWidthFeet) || !(blockoutWidth < minBlockoutWidthFeet))
                        blockouts.Add(blockout);
            }
        }

        private ObservableCollection<XcBlockout> blockouts;
        public ObservableCollection<XcBlockout> Blockouts
        {
            get
            {
                if (blockouts == null)
                    GetBlockouts();
                return blockouts;
            }
        }

        
        public List<XcVector3> GetExtentPoints(bool useTransform)
        {
            List<XcVector3> pts = new List<XcVector3>();
            if (useTransform)
                pts = GetWorldExtents().GetPoints().ToList();
            else
                pts = Model.GetExtents(false).GetPoints().ToList(); //extends are in local coordinates already
            return pts;
        }
        public List<XcLines> GetExtentPolygons()
        {
            List<XcLines> lines = new List<XcLines>();
            var extPts = GetExtentPoints(false);
            if (extPts.Count() == 8)
            {
                XcLines topLines = new XcLines();
                //p1
                topLines.Points.Add(extPts[0]);
                //p2
                topLines.Points.Add(extPts[1]);

                //p1            
                topLines.Points.Add(extPts[0]);
                //p5                    
                topLines.Points.Add(extPts[4]);

                //p2            
                topLines.Points.Add(extPts[1]);
                //p3                            
                topLines.Points.Add(extPts[2]);

                //p2            
                topLines.Points.Add(extPts[1]);
                //p6                            
                topLines.Points.Add(extPts[5]);

                //p3                    
                topLines.Points.Add(extPts[2]);
                //p4                    
                topLines.Points.Add(extPts[3]);

                //p3                    
                topLines.Points.Add(extPts[2]);
                //p7                    
                topLines.Points.Add(extPts[6]);

                //p4                    
                topLines.Points.Add(extPts[3]);
                //p1                    
                topLines.Points.Add(extPts[0]);

                //p4                    
                topLines.Points.Add(extPts[3]);
                //p8                    
                topLines.Points.Add(extPts[7]);

                //p5            
                topLines.Points.Add(extPts[4]);
                //p6                            
                topLines.Points.Add(extPts[5]);

                //p6                    
                topLines.Points.Add(extPts[5]);
                //p7                    
                topLines.Points.Add(extPts[6]);

                //p7                    
                topLines.Points.Add(extPts[6]);
                //p8                    
                topLines.Points.Add(extPts[7]);

                //p8                    
                topLines.Points.Add(extPts[7]);
                //p5            
                topLines.Points.Add(extPts[4]);
                lines.Add(topLines);

            }
            return lines;
        }
        public List<XcLine> GetExtentLines()
        {
            return GeomUtils.GetLinesFromPolygons(GetExtentPolygons());
        }

        /// <summary>
        /// Compiles the corner points of the piece for potential use. Makes them available through several functions for targeting specific corners.
        /// </summary>
        public void UpdateConcreteCornerPoints()
        {
            cornerPointsAll.Clear();
            cornerPoints.Clear();
            cornerPoints1.Clear();

            if (Model == null || Model.Meshes.Count <= 0)
            {
                return;
            }

            List<XcVector3> tempCs = new List<XcVector3>();
            List<XcVector3> tempCs1 = new List<XcVector3>();

            if (!(Entity.Geometry is XcModel model))
                return;

            //set this to the average centerpoint
            XcVector3 center = GetCenterPoint(GetAllConcretePoints());

            //set the left directions
            var insertionZ = Model.InsertionYDir ?? XcVector3.UnitZ;
            var insertionZNeg = -Model.InsertionYDir ?? -XcVector3.UnitZ;
            var insertionY = -Model.InsertionXDir ?? XcVector3.UnitX;
            var insertionZ2 = Model.InsertionZDir ?? XcVector3.UnitY;

            //if its higher than the average centerpoint in Z, then its part of left enities
            foreach (var face in TopFacesAll)
            {
                foreach (var polygon in face.Polygons)
                {
                    tempCs.AddRange(polygon.Points.Where(e => GeomUtils.dist_to_plane_normalized_v3(e, center, insertionZ) > 0));
                    tempCs1.AddRange(polygon.Points.Where(e => GeomUtils.dist_to_plane_normalized_v3(e, center, insertionZNeg) > 0));
                }
            }

            //add the corner points
            //lower left
            cornerPoints.Add(GeomUtils.GetMinVector(tempCs, true, insertionY, insertionZ2));
            //lower right
            cornerPoints.Add(GeomUtils.GetMaxMinVector(tempCs, true, insertionY, insertionZ2));
            cornerPoints.Add(GeomUtils.GetMaxMinVector(tempCs, true, insertionY, insertionZ2));
            cornerPoints.Add(GeomUtils.GetMaxVector(tempCs, true, insertionY, insertionZ2));
            //upper right
            cornerPoints.Add(GeomUtils.GetMaxVector(tempCs, true, insertionY, insertionZ2));
            cornerPoints.Add(GeomUtils.GetMinMaxVector(tempCs, true, insertionY, insertionZ2));
            //upper left
            cornerPoints.Add(GeomUtils.GetMinMaxVector(tempCs, true, insertionY, insertionZ2));
            //end before it gets to the lower left corner
            cornerPoints.Add(GeomUtils.GetMinVector(tempCs, true, insertionY, insertionZ2));


            cornerPoints1.Add(GeomUtils.GetMinVector(tempCs1, true, insertionY, insertionZ2));
            cornerPoints1.Add(GeomUtils.GetMaxMinVector(tempCs1, true, insertionY, insertionZ2));
            cornerPoints1.Add(GeomUtils.GetMaxMinVector(tempCs1, true, insertionY, insertionZ2));
            cornerPoints1.Add(GeomUtils.GetMaxVector(tempCs1, true, insertionY, insertionZ2));
            cornerPoints1.Add(GeomUtils.GetMaxVector(tempCs1, true, insertionY, insertionZ2));
            cornerPoints1.Add(GeomUtils.GetMinMaxVector(tempCs1, true, insertionY, insertionZ2));
            cornerPoints1.Add(GeomUtils.GetMinMaxVector(tempCs1, true, insertionY, insertionZ2));
            cornerPoints1.Add(GeomUtils.GetMinVector(tempCs1, true, insertionY, insertionZ2));

            cornerPointsAll.AddRange(cornerPoints1);
            cornerPointsAll.AddRange(cornerPoints);
        }
        public List<XcVector3> GetAllConcreteCornerPoints()
        {
            if (cornerPointsAll.Count <= 0)
                UpdateConcreteCornerPoints();
            return cornerPointsAll;
        }


        private Dictionary<double, List<XcReveal>> revealDict = new Dictionary<double, List<XcReveal>>(new DoubleComparison());
        /// <summary>
        /// Gets and/or updates the reveal dictionary
        /// </summary>
        /// <returns></returns>
        public Dictionary<double, List<XcReveal>> GetRevealDictionary()
        {
            GetBlockouts();
            if (this.revealDict?.Count <= 0 && !XcUtils.IsDualDeck(Entity))
                UpdateRevealDictionary();
            return this.revealDict;
        }
        public void UpdateRevealDictionary()
        {
            revealDict = new Dictionary<double, List<XcReveal>>(new DoubleComparison());
            //keys are the widths
            //values are the line groups which use that width
            XcExtents extents = Model.GetExtents(false);
            if (!extents.GetPoints().ToList().Any() || Entity.ObjectType == GetString(4412) || Entity.ObjectType == GetString(5317) || Entity.ObjectType == GetString(3937) || Entity.GetCode() == GetString(3512))
                return; //no extents, no reveals, or formless pours off grade
            if (this.BotFormFacesMS.Count <= 0)
                return;

            List<XcVector3> points2 = new List<XcVector3>();

            //Because the formlines could be transformed in weird ways, add all form lines
            List<XcLines> formLines = new List<XcLines>();
            foreach (var face in this.BotFormFacesMS)
            {
                formLines.AddRange(face.Polygons);
            }

            foreach (var formLine in formLines)
            {
                var lines = GeomUtils.ConvertToLines(formLine.Points.ToArray());
                foreach (var line in lines)
                {
                    if (line.GetLength() < 0.0249f)
                        continue;

                    points2.Add(line.StartPoint);
                    points2.Add(line.EndPoint);
                }
            }
            if (points2.Count <= 0)
                return;
            var cornerPoints = new List<XcVector3>();

            cornerPoints.Add(GeomUtils.GetMinMaxVector(points2, true, null, null));
            cornerPoints.Add(GeomUtils.GetMinMaxVector(points2, false, null, null));
            cornerPoints.Add(GeomUtils.GetMaxVector(points2, true, null, null));
            cornerPoints.Add(GeomUtils.GetMinVector(points2, true, null, null));
            for (int i = 0; i < points2.Count; i++)
            {
                XcVector3 pTemp = new XcVector3(points2[i].X, points2[i].Y, 0);
                foreach (var point in cornerPoints)
                {
                    if (GeomUtils.VectorEquals(new XcVector3(point.X, point.Y, 0), pTemp))
                    {
                        points2.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }
            //keep only the points which are not deep points
            points2 = points2.Where(e => !IsDeepPoint(e)).ToList();

            var GGlines = GetPotentialRevealLines(points2);
            List<XcLine> oGG_lines = new List<XcLine>(GGlines);
            //otherwise add the rest of the lines to other reveals
            for (int i = 0; i < GGlines.Count; i++)
            {
                XcLine l = GGlines[i];
                //remove the nearest parallel line of same direction as being ground
                List<XcLine> parallelLines = GeomUtils.GetNearestParalellLines(l, oGG_lines);
                float radiusInMeters = GeomUtils.GetDistanceFromNearestParalellLine(l, oGG_lines);
                double width = Math.Max(1d, Math.Round((double)radiusInMeters.MetersToInches())); //width is in inches

                XcReveal reveal = new XcReveal() { Width = width, Lines = new List<XcLine>() { l }, Transform = Transform };

                XcVector3 l1 = XcVector3.UnitX;
                XcVector3 l2 = XcVector3.UnitY;

                if (extents.LengthX > extents.LengthY)
                {
                    l1 = XcVector3.UnitX;
                    l2 = XcVector3.UnitY;
                }
                else
                {
                    l1 = XcVector3.UnitY;
                    l2 = XcVector3.UnitX;
                }
                reveal.IsLongitudinal = Math.Abs(XcVector3.Dot(reveal.Direction, l1)) > Math.Abs(XcVector3.Dot(reveal.Direction, l2));
                 
                GGlines.RemoveAt(i);

                i--;


                foreach (XcLine pLine in parallelLines)
                {
                    reveal.Lines.Add(pLine);

                    GGlines.Remove(pLine);

                    i--;
                }

                if (i < 0)
                    i = -1;

                //only keep reveals whose lines overlap (or are very close) without sharing their ends
                bool overlaps = false;
                foreach (XcLine line1 in reveal.Lines)
                {
                    foreach (XcLine line2 in reveal.Lines)
                    {
                        if (GeomUtils.LineSegmentsOverlap(line1, line2) || radiusInMeters.MetersToInches() < 1f)
                        {
                            if (!GeomUtils.VectorEquals(line1.StartPoint, line2.StartPoint) && !GeomUtils.VectorEquals(line1.EndPoint, line2.EndPoint))
                            {
                                overlaps = true;
                                break;
                            }
                        }
                    }
                    if (overlaps)
                        break;
                }
                if (parallelLines.Count > 0 & overlaps)
                {
                    AddRevealToDictionary(width, reveal);
                }
            }
        }

        /// <summary>
        /// Gets all potential GG lines for reveals.
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public List<XcLine> GetPotentialRevealLines(List<XcVector3> points)
        {

            if (!(Entity.Geometry is XcModel geo))
                return null;

            var potentialReveals = points;
            var extremeExtents = GetExtentPoints(false);
            var potentialExpos = GetExtentLines();

            var exposedLinesBlockouts = GetBlockoutLinesTop();

            potentialExpos.AddRange(exposedLinesBlockouts);

            List<XcLine> exposedLines = new List<XcLine>();

            //Get the exposed lines from the mesh
            foreach (var mesh in geo.Meshes)
            {
                exposedLines.AddRange(mesh.SimpleEdges.Where(e => e.GetLength() > .03f));
            }

            List<XcLine> actualExpLines = new List<XcLine>();

            //for each line in exposed lines
            foreach (var exLine in exposedLines)
            {
                bool isActualLine = false;
                //go through the potential points
                foreach (var point in potentialReveals)
                {
                    //if its an actual point, its a start or endpoint of a potential line
                    //so add it to the list, and break
                    if (GeomUtils.VectorEquals(point, exLine.StartPoint) || GeomUtils.VectorEquals(point, exLine.EndPoint))
                    {
                        isActualLine = true;
                        break;
                    }
                }

                //go through the extreme points
                foreach (var point in extremeExtents)
                {
                    //if its one of the extreme points, its one of the nonline end lines
                    //set it to false and break
                    if (GeomUtils.VectorEquals(point, exLine.StartPoint) || GeomUtils.VectorEquals(point, exLine.EndPoint))
                    {
                        isActualLine = false;
                        break;
                    }
                }

                //add the actual line to the potential Reveal section
                if (isActualLine)
                    actualExpLines.Add(exLine);
            }

            //for all the actual lines, if it's in line with any of the side lines, remove it
            for (int j = 0; j < actualExpLines.Count(); j++)
            {
                bool found = false;

                foreach (var expLine in potentialExpos)
                {
                    //compare at the height of the line's midpoint
                    XcVector3 pt1 = new XcVector3(expLine.StartPoint.X, expLine.StartPoint.Y, actualExpLines[j].GetMidPoint(false).Z);
                    XcVector3 pt2 = new XcVector3(expLine.EndPoint.X, expLine.EndPoint.Y, actualExpLines[j].GetMidPoint(false).Z);

                    float dist = GeomUtils.GetDistanceToSegment(pt1, pt2, actualExpLines[j].GetMidPoint(false));

                    //if the line is on the exposed line, remove it because its not a reveal
                    if (dist < .005f && Math.Abs(actualExpLines[j].Direction.Normalized().Z) < .88f)
                    {
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    actualExpLines.RemoveAt(j);
                    j--;
                }
            }

            return actualExpLines;
        }


        /// <summary>
        /// Collects the inner polygons of the top faces as the concrete holes.
        /// </summary>
        private void GetConcreteHoles()
        {
            blockoutFaces.Clear();
            foreach (var face in TopFacesAll)
            {
                //skip the outermost perimeter, which will always be first
                for (int i = 0; i < face.Polygons.Count; i++)
                {
                    if (i > 0)
                        blockoutFaces.Add(face.Polygons[i]);
                }
            }

            blockoutPts.Clear();
            foreach (var hole in blockoutFaces)
            {
                blockoutPts.AddRange(hole.Points);
            }
        }
        public List<XcLines> ConcreteHoles
        {
            get
            {
                if (blockoutFaces.Count <= 0)
                    GetConcreteHoles();
                return blockoutFaces;
            }
        }

        public bool TopPass { get; private set; } = false;
        public bool EndPass { get; private set; } = false;
        public bool SidePass { get; private set; } = false;
        public bool AllPass => TopPass && EndPass && SidePass;

        //All of the holes, as polygons, found in the object
        private List<XcLines> blockoutFaces = new List<XcLines>();

        public List<XcVector3> GetAllConcretePoints()
        {
            List<XcVector3> pts = new List<XcVector3>();
            foreach (var face in AllFaces)
            {
                foreach (var polygon in face.Polygons)
                {
                    pts.AddRange(polygon.Points);
                }
            }
            return pts;
        }


        private List<XcFace> FindTopFace(List<List<XcFace>> list, XcModel geo)
        {
            List<XcFace> retVal = null;
            float length = 0;
            foreach (var item in list)
            {
                float tempLength = GetAverageCentroidDifference(item, geo);
                if (tempLength > length)
                {
                    length = tempLength;
                    retVal = item;
                }
            }

            return retVal ?? list[0];
        }

        float GetAverageCentroidDifference(List<XcFace> list, XcModel model)
        {
            float totalHeight = 0f;
            if (list.Count > 0)
            {
                XcVector3 extCenter = model.GetExtents(false).GetCenterPoint();
                foreach (var face in list)
                {
                    XcVector3 faceOrientation = face.GetFacingDirection(false);
                    totalHeight += Math.Abs(XcVector3.Dot(extCenter, faceOrientation) - XcVector3.Dot(face.GetExtents(false).GetCenterPoint(), faceOrientation));
                }
                totalHeight /= list.Count;
            }

            return totalHeight;
        }

        /// <summary>
        /// Returns the largest group of faces, which is the form face, most of the time.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<XcFace> FindTopFace(List<List<XcFace>> list)
        {
            List<XcFace> retVal = null;
            float length = 0;

            foreach (var item in list)
            {
                float tempLength = GeomUtils.GetFacesArea(item);
                if (tempLength > length)
                {
                    length = tempLength;
                    retVal = item;
                }
            }

            return retVal;
        }

        private void FindTopFaces(List<List<XcFace>> list)
        {
            List<XcFace> tempTopFaces = new List<XcFace>();
            List<XcFace> tempTopFaces1 = new List<XcFace>();
            List<XcFace> tempTopFaces2 = new List<XcFace>();

            //this first face has to be one part of the form face
            XcModel geo = Entity.Geometry as XcModel;
            List<XcFace> firstFace = null;
            //and the first face has to be huge
            if (Entity.ObjectType == GetString(4990))
            {
                //if it is a concrete deck, the first face must not have opposite or equal direction to the extrusion direction
                if (!geo.InsertionZDir.HasValue)
                    return;
                var dir = geo.InsertionZDir.Value;
                dir = XcVector3.TransformVector(dir, Transform);
                firstFace = list.OrderByDescending(GeomUtils.GetFacesArea).ToList().Where(e => !GeomUtils.VectorEqualsOrOpposite(dir, XcVector3.TransformVector(e.First().GetFacingDirection(false), Transform), angleErr: .1f)).First();
                list.Remove(firstFace);
            }

            List<XcFace> topFaces1 = FindTopFace(list);
            if (topFaces1 == null || topFaces1.Count <= 0)
                return;

            XcVector3 topFacesDir1 = topFaces1.First().GetFacingDirection(false);

            //now find the face that has the opposite direction
            list.Remove(topFaces1);
            for (int i = 0; i < list.Count; i++)
            {
                var temp = FindTopFace(list);

                if (temp == null)
                    return;

                var dir = temp.First().GetFacingDirection(false);

                list.Remove(temp);

                i--;

                if (GeomUtils.VectorIsOpposite(topFacesDir1, dir, 0.2f))
                {
                    tempTopFaces1.AddRange(topFaces1);
                    tempTopFaces2.AddRange(temp);

                    tempTopFaces.AddRange(topFaces1);
                    tempTopFaces.AddRange(temp);
                    break;
                }
            }

            if (Entity.ObjectType == GetString(4990) && tempTopFaces1.Any() && tempTopFaces2.Any())
            {
                //for columns, add in their faces, because they are needed
                XcFace found1 = tempTopFaces1.FirstOrDefault();
                XcFace found2 = tempTopFaces2.FirstOrDefault();
                XcVector3 v1 = found1.GetCenterPoint(false);
                XcVector3 v2 = found2.GetCenterPoint(false);

                float max1 = float.MinValue;
                float max2 = float.MinValue;

                List<XcFace> otherSideList1 = new List<XcFace>();
                List<XcFace> otherSideList2 = new List<XcFace>();

                foreach (var lst in list)
                {
                    var f = lst.FirstOrDefault();
                    if (f == null)
                        continue;
                    XcVector3 v = f.GetCenterPoint(false);
                    if (f.GetFacingDirection(false).VectorEquals(found1.GetFacingDirection(false)))
                    {
                        var tempMax = GeomUtils.Distance(v1, v);
                        if (tempMax > max1)
                        {
                            max1 = tempMax;
                            otherSideList1 = lst;
                        }
                    }
                    else if (f.GetFacingDirection(false).VectorEquals(found2.GetFacingDirection(false)))
                    {
                        var tempMax = GeomUtils.Distance(v2, v);
                        if (tempMax > max2)
                        {
                            max2 = tempMax;
                            otherSideList2 = lst;
                        }
                    }
                }
                tempTopFaces1.AddRange(otherSideList1);
                tempTopFaces2.AddRange(otherSideList2);
                tempTopFaces.AddRange(otherSideList1);
                tempTopFaces.AddRange(otherSideList2);
            }

            if (tempTopFaces?.Count <= 0 || tempTopFaces1?.Count <= 0 || tempTopFaces2?.Count <= 0)
                TopPass = false;
            else
                TopPass = true;
            TopFacesAll = tempTopFaces;
            TopFaces1 = tempTopFaces1;
            TopFaces2 = tempTopFaces2;
        }

        private void FindEndFaces(XcEntity entity, List<List<XcFace>> list)
        {
            XcModel geo = entity.Geometry as XcModel;

            string ObjectType = entity.ObjectType;
            string Name = entity.Name;

            List<XcFace> tempEndFaces = new List<XcFace>();
            List<XcFace> tempEndFaces1 = new List<XcFace>();
            List<XcFace> tempEndFaces2 = new List<XcFace>();

            float minArea = 0.164f;

            if (ObjectType == GetString(427))
            {
                minArea = area * 0.0025f;
            }
            else if (ObjectType == GetString(2752))
            {
                minArea = area * 0.001f;
            }
            else if (Name != null && (Name.Contains(GetString(6228)) || Name.Contains(GetString(6081)) ||
                        Name.Contains(GetString(1336)) || Name.Contains(GetString(3929))))
            {
                minArea = 0;
            }
            else
            {
                minArea = area * 0.0025f;
            }
            List<XcFace> first = new List<XcFace>();
            List<XcFace> second;

            XcVector3 topFaceOrientation = XcVector3.Zero;

            for (int i = 0; i < list.Count; i++)
            {
                first = FindTopFace(list, geo);
                topFaceOrientation = first.First().GetFacingDirection(false);
                list.Remove(first);


                i--;

                //if its greater than or equal to the minimum area            
                if (GeomUtils.GetFacesArea(first) >= minArea)
                {
                    break;
                }

            }

            for (int i = 0; i < list.Count; i++)
            {
                //this is the formface we want, if the below check is true
                second = FindTopFace(list, geo);

                XcVector3 bottomFaceOrientation = second.First().GetFacingDirection(false);
                list.Remove(second);

                i--;

                //if its greater than or equal to the minimum area           
                //and has the opposite normal
                if (GeomUtils.GetFacesArea(second) >= minArea && GeomUtils.VectorIsOpposite(topFaceOrientation, bottomFaceOrientation, .8f))
                {
                    //add back the first form polygons, because it's already found at this point
                    tempEndFaces1.AddRange(first);
                    tempEndFaces2.AddRange(second);

                    tempEndFaces.AddRange(first);
                    tempEndFaces.AddRange(second);

                    break;
                }

            }

            if (tempEndFaces?.Count <= 0 || tempEndFaces1?.Count <= 0 || tempEndFaces2?.Count <= 0)
                EndPass = false;
            else
                EndPass = true;
            EndFacesAll = tempEndFaces ?? new List<XcFace>();
            EndFaces1 = tempEndFaces1 ?? new List<XcFace>();
            EndFaces2 = tempEndFaces2 ?? new List<XcFace>();
        }
        private void FindSideFaces(XcEntity entity, List<List<XcFace>> list)
        {
            XcModel geo = entity.Geometry as XcModel;

            string ObjectType = entity.ObjectType;
            string Name = entity.Name;

            List<XcFace> tempSideFaces = new List<XcFace>();
            List<XcFace> tempSideFaces1 = new List<XcFace>();
            List<XcFace> tempSideFaces2 = new List<XcFace>();

            List<XcFace> second = new List<XcFace>();
            XcVector3 topFaceOrientation = XcVector3.Zero;
            List<XcFace> first = new List<XcFace>();
            XcVector3 bottomFaceOrientation = XcVector3.Zero;

            //normal of the plane which splits the piece between its two sides
            XcVector3 sidePlaneNormal = XcVector3.Cross(EndFacesAll.First().GetFacingDirection(false), TopFacesAll.First().GetFacingDirection(false));

            float minArea = 0.164f;

            if (ObjectType == GetString(4937))
            {
                minArea = area * 0.02f;
            }
            else if (ObjectType == GetString(4232))
            {
                minArea = area * 0.003f;
            }
            else
            {
                minArea = area * 0.0025f;
            }

            //get the max face for the column
            if (Entity.ObjectType == GetString(4150))
            {
                second = FindTopFace(list);
                if (second == null || second.Count <= 0)
                    return;
                topFaceOrientation = second.First().GetFacingDirection(false);
                list.Remove(second);
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (ObjectType == GetString(4937) || ObjectType == GetString(4232))
                {
                    second = FindTopFace(list, geo);
                    topFaceOrientation = second.First().GetFacingDirection(false);
                    list.Remove(second);
                    i--;


                }
                else
                {
                    second = FindTopFace(list);
                    topFaceOrientation = second.First().GetFacingDirection(false);
                    list.Remove(second);
                    i--;
                }

                if (GeomUtils.GetFacesArea(second) >= minArea)
                {
                    break;
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (ObjectType == GetString(4937) || ObjectType == GetString(4232))
                {
                    first = FindTopFace(list, geo);
                    bottomFaceOrientation = first.First().GetFacingDirection(false);
                    list.Remove(first);
                    i--;
                }
                else
                {
                    first = FindTopFace(list);
                    bottomFaceOrientation = first.First().GetFacingDirection(false);
                    list.Remove(first);
                    i--;
                }

                //if its greater than or equal to the minimum area
                if (GeomUtils.GetFacesArea(first) >= minArea)
                {
                    //the two faces have to be on different sides of the piece
                    float max1 = GeomUtils.dist_to_plane_normalized_v3(second.First().GetExtents(false).GetCenterPoint(), geo.GetExtents(false).GetCenterPoint(), sidePlaneNormal);
                    float max2 = GeomUtils.dist_to_plane_normalized_v3(first.First().GetExtents(false).GetCenterPoint(), geo.GetExtents(false).GetCenterPoint(), sidePlaneNormal);

                    
                    //and has the opposite normal
                    if (GeomUtils.VectorIsOpposite(topFaceOrientation, bottomFaceOrientation, .8f) &&
                        max1 * max2 <= 0)
                    {
                        //add back the first form polygons, because it's already found at this point
                        tempSideFaces1.AddRange(second);
                        tempSideFaces2.AddRange(first);

                        tempSideFaces.AddRange(second);
                        tempSideFaces.AddRange(first);

                        break;
                    }

                }

            }


            if (tempSideFaces?.Count <= 0 || tempSideFaces1?.Count <= 0 || tempSideFaces2?.Count <= 0)
                SidePass = false;
            else
                SidePass = true;
            SideFacesAll = tempSideFaces;
            SideFaces1 = tempSideFaces1;
            SideFaces2 = tempSideFaces2;
        }

        /// <summary>
        /// Determines if the point passed is closer than ~5 ft from the top, whether it be X or Y.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsDeepPoint(XcVector3 point)
        {
            var all = AllFaces;
            bool retVal = false;

            if (secondaryDeckLines.Count <= 0 || mainDeckLines.Count <= 0)
                GetDeckLines();

            //main lines are checked first; a point on a secondary line overrides the result
            foreach (var line in mainDeckLines)
            {

                XcVector3 startPoint = new XcVector3(line.StartPoint.X, line.StartPoint.Y, point.Z);
                XcVector3 endPoint = new XcVector3(line.EndPoint.X, line.EndPoint.Y, point.Z);

                if (GeomUtils.GetDistanceToSegment(startPoint, endPoint, point) <= 0.005f || GeomUtils.VectorEquals(startPoint, point) || GeomUtils.VectorEquals(endPoint, point))
                {
                    retVal = true;
                    break;
                }
            }

            //now determine if its within a deck's short lines
            foreach (var line in secondaryDeckLines)
            {

                XcVector3 startPoint = new XcVector3(line.StartPoint.X, line.StartPoint.Y, point.Z);
                XcVector3 endPoint = new XcVector3(line.EndPoint.X, line.EndPoint.Y, point.Z);

                if (GeomUtils.GetDistanceToSegment(startPoint, endPoint, point) <= 0.005f || GeomUtils.VectorEquals(startPoint, point) || GeomUtils.VectorEquals(endPoint, point))
                {
                    //override
                    retVal = false;
                    break;
                }
            }



            return retVal;
        }

        //primary and secondary lines which are known to be on the deck
        //not deck lines, because this class doesn't know what is and is not a deck
        private void GetDeckLines()
        {
            float secondaryLineMaxLength = .08f;
            float mainLineMinLength = .1f;
            XcModel geo = Entity.Geometry as XcModel;
            if (geo == null)
                return;
            mainDeckLines.Clear();
            secondaryDeckLines.Clear();
            foreach (var mesh in geo.Meshes)
            {
                foreach (var line in mesh.SimpleEdges)
                {
                    if (Math.Abs(line.Direction.Z) > mainLineMinLength)
                    {
                        if (line.GetLength() > secondaryLineMaxLength)
                            mainDeckLines.Add(line);
                        else
                            secondaryDeckLines.Add(line);
                    }
                }
            }
        }

        private void AddRevealToDictionary(double radius, XcReveal reveal)
        {
            if (revealDict.ContainsKey(radius))
                revealDict[radius].Add(reveal);
            else
            {
                List<XcReveal> tempList = new List<XcReveal>();
                tempList.Add(reveal);
                revealDict[radius] = tempList;
            }
        }

        public XcLines GetTopFormFacesPerimeter(bool useTransform)
        {
            return GetFacesPerimeter(useTransform, TopFormFacesMS);
        }
        public XcLines GetBotFormFacesPerimeter(bool useTransform)
        {
            return GetFacesPerimeter(useTransform, BotFormFacesMS);
        }
        public XcLines GetEndFacesPerimiter(bool useTransform)
        {
            return GetFacesPerimeter(useTransform, EndFacesAll);
        }
        public XcLines GetFacesPerimeter(bool useTransform, List<XcFace> faces)
        {
            //return the perimeter points of the faces, leaving out the lines which lie on holes, reveals and blockouts
            XcLines lines = new XcLines();
            List<XcVector3> correctedExtents = new List<XcVector3>();
            List<XcLine> gaps = GeomUtils.GetLinesFromPolygons(ConcreteHoles);

            foreach (var rev in GetRevealDictionary())
            {
                if (rev.Key <= 8)//8 in
                {
                    foreach (XcReveal reveal in rev.Value)
                    {
                        gaps.AddRange(reveal.Lines);
                        gaps.AddRange(reveal.GetGapLines());
                    }
                }
            }

            //add blockout lines as gaps
            gaps.AddRange(GetBlockoutLinesTop());

            List<XcLine> perimeterLines = new List<XcLine>();
            foreach (XcFace face in faces)
            {
                perimeterLines.AddRange(GeomUtils.GetLinesFromPolygons(face.Polygons));
            }

            for (int i = 0; i < perimeterLines.Count; i++)
            {
                foreach (XcLine gap in gaps)
                {
                    var g1 = new XcVector3(perimeterLines[i].StartPoint.X, perimeterLines[i].StartPoint.Y, 0);
                    var g2 = new XcVector3(perimeterLines[i].EndPoint.X, perimeterLines[i].EndPoint.Y, 0);
                    var h1 = new XcVector3(gap.StartPoint.X, gap.StartPoint.Y, 0);
                    var h2 = new XcVector3(gap.EndPoint.X, gap.EndPoint.Y, 0);

                    var dist1 = GeomUtils.GetDistanceToSegment(h1, h2,g1);
                    var dist2 = GeomUtils.GetDistanceToSegment(h1, h2, g2);

                    if (dist1 < .05f && dist2 < .05f)
                    {
                        perimeterLines.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }
            foreach (XcLine line in perimeterLines)
            {
                correctedExtents.Add(new XcVector3(line.StartPoint.X, line.StartPoint.Y, line.StartPoint.Z));
                correctedExtents.Add(new XcVector3(line.EndPoint.X, line.EndPoint.Y, line.EndPoint.Z));
            }

            //add the gap lines of return reveals which connect to the perimeter
            foreach (var gap in GetRevealDictionary().Values)
            {
                foreach (var reveal in gap)
                {
                    foreach (var line in reveal.GetGapLines())
                    {
                        if (reveal.IsReturn)
                        {
                            foreach (var point in correctedExtents)
                            {
                                if (GeomUtils.VectorEquals(point, line.StartPoint) ||
                                    GeomUtils.VectorEquals(point, line.EndPoint))
                                {
                                    correctedExtents.Add(line.StartPoint);
                                    correctedExtents.Add(line.EndPoint);
                                    break;
                                }
                            }

                        }
                    }
                }
            }


            if (useTransform)
            {
                for (int i = 0; i < correctedExtents.Count; i++)
                {
                    correctedExtents[i] = XcVector3.TransformPosition(correctedExtents[i], Transform);
                }
            }
            lines.Points.AddRange(correctedExtents);
            return lines;
        }

        public List<XcLines> GetConcreteNotches()
        {
            XcExtents extents = Model.GetExtents(true);
            XcVector3[] pts = extents.GetPoints();


            XcLine firstLine = new XcLine(pts[0], pts[1]);
            XcLine secondLine = new XcLine(pts[1], pts[2]);
            XcLine thirdLine = new XcLine(pts[2], pts[3]);
            XcLine fourthLine = new XcLine(pts[3], pts[0]);

            XcLines topFace = TopFaces1[0].Polygons[0];
            for (int i = 0; i < topFace.Points.Count; i++)
            {
                topFace.Points[i] = XcVector3.TransformPosition(topFace.Points[i], Transform);
            }

            //find the first point of the top face which is an extent corner
            bool found = false;
            int prefixIndex = 0;

            foreach (var point in pts)
            {
                prefixIndex = 0;
                foreach (var otherPoint in topFace.Points)
                {
                    if (GeomUtils.VectorEquals(point, otherPoint))
                    {
                        found = true;
                        break;
                    }
                    prefixIndex++;
                }
                if (found)
                    break;
            }

            prefixIndex++;

            XcLines offsetted = new XcLines();
            for (int i = prefixIndex; i < topFace.Points.Count; i++)
            {
                offsetted.Points.Add(topFace.Points[i]);
            }
            for (int i = 0; i < prefixIndex; i++)
            {
                offsetted.Points.Add(topFace.Points[i]);

            }
            List<XcLine> vertLines = new List<XcLine>();

            for (int i = 0; i < offsetted.Points.Count; i += 2)
            {
                XcVector3 p1 = offsetted.Points[i];
                XcVector3 p2 = offsetted.Points[i + 1];
                //if it isn't part of the main perimeters
                if ((!GeomUtils.IsPointOnLine(p1, firstLine) && !GeomUtils.IsPointOnLine(p1, secondLine) &&
                    !GeomUtils.IsPointOnLine(p1, thirdLine) && !GeomUtils.IsPointOnLine(p1, fourthLine)) ||
                    (!GeomUtils.IsPointOnLine(p2, firstLine) && !GeomUtils.IsPointOnLine(p2, secondLine) &&
                    !GeomUtils.IsPointOnLine(p2, thirdLine) && !GeomUtils.IsPointOnLine(p2, fourthLine)))
                {
                    XcLine line = new XcLine(p1, p2);
                    vertLines.Add(line);
                }
            }

            List<XcLines> retVal = new List<XcLines>();
            if (vertLines.Count == 0)
                return retVal;
            retVal.Add(new XcLines());
            XcVector3 last = vertLines[0].StartPoint;
            foreach (var lne in vertLines)
            {
                if (!GeomUtils.VectorEquals(lne.StartPoint, last))
                {
                    retVal.Add(new XcLines());
                }

                last = lne.EndPoint;
                retVal.Last().Points.Add(lne.StartPoint);
                retVal.Last().Points.Add(lne.EndPoint);
            }

            return retVal;
        }
    }
}
