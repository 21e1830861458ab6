/*
 * Builds the sample documents the application opens, along with the plate, rebar, wall, beam and
 * grid entities that fill them. Model builders return XcModel meshes in local coordinates. Entity
 * builders register an IFC instance through doc.IfcDoc, build the matching model, store it in
 * doc.IfcDoc.Geometry under that instance's id, and set each mesh's Transform. CreatePieceDoc and
 * CreateStructureDoc inject an IfcDocument from CreateStwIfcDoc into the XcDoc by reflection
 * before creating any entity, because every entity builder goes through doc.IfcDoc. Each then adds
 * a Select tree and a second, active tree and fills both with entities or clones of them.
 */
using netDxf;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;
using DravoVia.UI;

namespace DravoVia
{
    public static class DocUtils
    {
        public const float FOOT = 0.3048f;
        /// <summary>
        /// Length of an inch in metres, as FOOT is of a foot. Plate thickness, hole inset and the
        /// bar profiles below are all derived from INCH.
        /// </summary>
        public const float INCH = 0.0254f;
        /// <summary>
        /// Plate category labels, each paired with a Long Axis variant. None of the builders below
        /// reads them.
        /// </summary>
        public const string RECT_PLATES = "Rect Plates";
        public const string RECT_PLATES_LONG_AXIS = "Rect Plates Long Axis";
        public const string RECT_CORBEL_PLATES = "Rect Corbel Plates";
        public const string RECT_CORBEL_PLATES_LONG_AXIS = "Rect Corbel Plates Long Axis";
        public const string SQUARE_PLATES = "Square Plates";
        public const string SQUARE_PLATES_LONG_AXIS = "Square Plates Long Axis";
        public const string SQUARE_CORBEL_PLATES = "Square Corbel Plates";
        public const string SQUARE_CORBEL_PLATES_LONG_AXIS = "Square Corbel Plates Long Axis";

        /// <summary>
        /// The document is stamped with the current Windows user name and domain and with this
        /// assembly's full name and version. Six fixed objects are then added under explicit keys.
        /// CreatePieceDoc and CreateStructureDoc both start from this.
        /// </summary>
        public static IfcDocument CreateStwIfcDoc()
        {
            IfcDocument doc = new IfcDocument(Environment.UserName, Environment.UserDomainName, Assembly.GetExecutingAssembly().GetName().ToString(), Assembly.GetExecutingAssembly().GetName().Version.ToString());
            IfcOwnerHistory ifcOwnerHist = new IfcOwnerHistory();
            IfcPersonAndOrganization ifcPersonOrg = new IfcPersonAndOrganization();
            IfcOrganization ifcOrg = new IfcOrganization();
            IfcPerson ifcPerson = new IfcPerson();
            IfcApplication ifcApp = new IfcApplication();
            ifcApp.ApplicationIdentifier = new IfcIdentifier("StructureW");
            ifcApp.ApplicationFullName = new IfcLabel("StructureW Platform");

            // Keys 1 to 6 are hard coded, so the project and its header objects take the first
            // slots. Later instances come only from AddIfcInstance calls made by the entity
            // builders.
            IfcProject ifcProject = new IfcProject();

            //Build the StructureW Project
            doc.Instances.Add(1, ifcOwnerHist);
            doc.Instances.Add(2, ifcPersonOrg);
            doc.Instances.Add(3, ifcOrg);
            doc.Instances.Add(4, ifcPerson);
            doc.Instances.Add(5, ifcApp);
            doc.Instances.Add(6, ifcProject);

            return doc;
        }


        /// <summary>
        /// Builds a plate with four corner cylinders as one yellow model. The plate's top face lies
        /// at z = 0 and its body extends downward.
        /// </summary>
        public static XcModel CreatePlateModel(float lengthX,float  widthY)
        {

            //Builder Body
            float thickZ = INCH / 2;
            // The box is centred half a thickness below zero, so it spans z from -thickZ to 0. Its
            // centre is at the origin in X and Y, unlike CreateWallModel, whose box starts at the
            // origin.
            XcMesh body = Modeller.CreateBox(new XcVector3(0, 0, -thickZ / 2), lengthX, widthY, thickZ);

            // Each cylinder sits one inch in from both edges, on the bottom face. For lengthX
            // 0.1778 and widthY 0.127, x = ±(0.0889 - 0.0254) = ±0.0635 and y = ±(0.0635 - 0.0254)
            // = ±0.0381. If either size is under two inches, the inset points cross past the
            // centre.
            XcVector3 center1 = new XcVector3(-lengthX / 2 + INCH, -widthY / 2 + INCH, -thickZ);
            XcVector3 center2 = new XcVector3(-lengthX / 2 + INCH, widthY / 2 - INCH, -thickZ);
            XcVector3 center3 = new XcVector3(lengthX / 2 - INCH, -widthY / 2 + INCH, -thickZ);
            XcVector3 center4 = new XcVector3(lengthX / 2 - INCH, widthY / 2 - INCH, -thickZ);

            // All four cylinders point along -Z, away from the plate, and use the same 0.1 and
            // quarter-inch sizes with 16 segments.
            XcMesh cylinder1 = Modeller.Cylinder(center1, -XcVector3.UnitZ, 0.1f, INCH / 4, 16);
            XcMesh cylinder2 = Modeller.Cylinder(center2, -XcVector3.UnitZ, 0.1f, INCH / 4, 16);
            XcMesh cylinder3 = Modeller.Cylinder(center3, -XcVector3.UnitZ, 0.1f, INCH / 4, 16);
            XcMesh cylinder4 = Modeller.Cylinder(center4, -XcVector3.UnitZ, 0.1f, INCH / 4, 16);


            XcModel model = new XcModel();
            model.Meshes.Add(body);
            model.Meshes.Add(cylinder1);
            model.Meshes.Add(cylinder2);
            model.Meshes.Add(cylinder3);
            model.Meshes.Add(cylinder4);

            model.DrawColor = XcColor.Yellow;

            return model;

        }

        /// <summary>
        /// Sweeps a circular profile along a U-shaped path. Two legs at z = -0.3302 run 0.1016
        /// along X at y = ±0.1143. They drop to z = 0 and are joined across Y there, so the bar is
        /// symmetric about y = 0.
        /// </summary>
        public static XcModel CreateCorbelBarModel()
        {

            // L形状の経路点を定義（yとzが逆）
            XcPolyLine corbelBarPath = new XcPolyLine
            {
                Points =
                {
                    new XcVector3(0.1016f, -0.1143f, -0.3302f), // 先端（上端）
                    new XcVector3(0, -0.1143f, -0.3302f), // 分岐点（内側）
                    new XcVector3(0, -0.1143f, 0),     // 下端（入射面）
                    new XcVector3(0, 0.1143f, 0),      // 下端（反対側）
                    new XcVector3(0, 0.1143f, -0.3302f), // 分岐点（内側）
                    new XcVector3(0.1016f, 0.1143f, -0.3302f) // 先端（上端）
                }
            };
            // Corners are replaced with 0.05 roundings before the sweep. The sweep uses the
            // returned polyline, not the original points.
            corbelBarPath = Modeller.CreateRoundedPolyline(corbelBarPath, 0.05f);

            // L形状の横断断面（円形）
            IList<XcVector3> circlePoints = Modeller.CreateCircle(XcVector3.Zero, XcVector3.UnitZ, INCH / 4,  12).Points;

            // スイープメッシュを作成
            XcMesh sweptMesh = Modeller.CreateSweptMesh(circlePoints, corbelBarPath);

            XcModel model = new XcModel();
            model.Meshes.Add(sweptMesh);
            model.DrawColor = XcColor.Yellow;

            return model;

        }

        /// <summary>
        /// Builds a closed stirrup loop in the XZ plane, spanning x from -0.3429 to 0.3429 and z
        /// from -0.1111 to 0.1111. It starts and ends with short hook segments at the right side.
        /// </summary>
        public static XcModel CreateStirrupModel()
        {

            // Y steps from 0.0127 to 0 to -0.0127 along the path. The two passes along the top
            // edge therefore sit 0.0254 apart in Y, and the swept tube does not overlap itself.
            XcPolyLine reinforcedPath = new XcPolyLine
            {
                Points =
                {
                    new XcVector3(0.2350f, 0.0127f, 0.1111f), // 左上
                    new XcVector3(0.3429f, 0.0127f, 0.1111f), // 右上
                    new XcVector3(0.3429f, 0.0127f, -0.1111f), // 右下
                    new XcVector3(-0.3429f, 0f, -0.1111f), // 左下
                    new XcVector3(-0.3429f, 0f, 0.1111f),   //　左上
                    new XcVector3(0.3429f, -0.0127f, 0.1111f),   // 右上   
                    new XcVector3(0.3429f, -0.0127f, 0.0032f),   // 右上   
                }
            };
            // Same 0.05 corner rounding as the other bars, so all swept bars share the circular
            // profile and corner radius.
            reinforcedPath = Modeller.CreateRoundedPolyline(reinforcedPath, 0.05f);

            // L形状の横断断面（円形）
            IList<XcVector3> circlePoints = Modeller.CreateCircle(XcVector3.Zero, XcVector3.UnitZ, INCH /4, 12).Points;

            // スイープメッシュを作成
            XcMesh sweptMesh = Modeller.CreateSweptMesh(circlePoints, reinforcedPath);

            XcModel model = new XcModel();
            model.Meshes.Add(sweptMesh);
            model.DrawColor = XcColor.Yellow;

            return model;
        }

        /// <summary>
        /// Builds an L-shaped bar. It has a vertical leg from z = 0.762 down to the origin and a
        /// horizontal leg out to x = 0.762, with the single corner rounded.
        /// </summary>
        public static XcModel CreateBentBarModel()
        {

            XcPolyLine sectionPath = new XcPolyLine
            {
                Points =
                {
                    new XcVector3(0.0f, 0.0f, 0.762f), // 先端（上端）
                    new XcVector3(0.0f, 0.0f, 0.0f), // 下端（入射面）
                    new XcVector3(0.762f, 0.0f, 0.0f), // 水平部の先端
                }
            };
            sectionPath = Modeller.CreateRoundedPolyline(sectionPath, 0.05f);

            // L形状の横断断面（円形）
            IList<XcVector3> circlePoints = Modeller.CreateCircle(XcVector3.Zero, XcVector3.UnitZ, INCH/4, 12).Points;

            // スイープメッシュを作成
            XcMesh sweptMesh = Modeller.CreateSweptMesh(circlePoints, sectionPath);

            XcModel model = new XcModel();
            model.Meshes.Add(sweptMesh);
            model.DrawColor = XcColor.Yellow;

            return model;

        }

        /// <summary>
        /// Creates an IfcPlate entity from CreatePlateModel and places it. The plate is rotated by
        /// angleX about X and angleZ about Z, then moved to (centerX, centerY) at a fixed height of
        /// 0.2. Callers such as CreatePlateStep pass only the X and Y of their points, so any Z in
        /// the source points is dropped.
        /// </summary>
        public static XcEntity CreatePlateEntity(float lengthX, float widthY,float centerX,float centerY,float angleX, float angleZ, XcDoc doc)
        {

            IfcPlate ifcPlate = new IfcPlate();
            ifcPlate.Name = new IfcLabel("Plate");
            ifcPlate.ObjectType = new IfcLabel("Plate");
            doc.IfcDoc.AddIfcInstance(ifcPlate);

            XcEntity entity = new XcEntity(doc, ifcPlate);

            XcModel model = CreatePlateModel(lengthX, widthY);


            // The model is stored under the plate's id as it stands after AddIfcInstance. The same
            // model object is also assigned to entity.Geometry at the end.
            doc.IfcDoc.Geometry.Add(ifcPlate.id, model);

            //Transform

            XcMatrix matrixZ = XcMatrix.CreateRotationZ(angleZ);
            // The three matrices are composed as matrixX * matrixZ * matrixT. Reordering the
            // product changes where and how the plate ends up oriented.
            XcMatrix matrixX = XcMatrix.CreateRotationX(angleX);
            XcMatrix matrixT = XcMatrix.CreateTranslation(centerX, centerY, 0.2f);

            foreach (XcMesh mesh in model.Meshes)
            {
                mesh.Transform = matrixX * matrixZ * matrixT;
                // Origin is the image of the model's local zero point under the combined
                // transform. Each mesh gets the same value because all meshes share one transform.
                mesh.Origin = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
            }

            entity.Geometry = model;
            return entity;
        }


        /// <summary>
        /// Builds the corbel bar entity and returns a container entity holding it, not the bar
        /// itself. The container carries the tree icon and name, and the bar is added as its only
        /// child. The bar is positioned as in CreatePlateEntity, but with translation height 0.
        /// </summary>
        public static XcEntity CreateCorbelBarEntity(float lengthX, float widthY, float centerX, float centerY, float angleX, float angleZ, XcDoc doc)
        {
            // The container is created without an IFC instance, so it has no entry in
            // doc.IfcDoc.Geometry.
            XcEntity subTree = new XcEntity(doc);
            subTree.ImgSource = "tree.ent.plate.png";
            subTree.TreeName = "RebarPreview";
            //bar
            IfcReinforcingBar ifcBar = new IfcReinforcingBar();
            ifcBar.Name = new IfcLabel("CorbelBar");
            ifcBar.ObjectType = new IfcLabel("Corbel");
            doc.IfcDoc.AddIfcInstance(ifcBar);

            XcEntity entity = new XcEntity(doc, ifcBar);

            // Adds one placeholder property in the CorbelBar set, named None with value 0, so the
            // bar shows a property entry.
            PropertyItem propItem = new PropertyItem();
            propItem.PropertySetName = "CorbelBar";
            propItem.Name = "None";
            propItem.Value = "0";
            entity.Properties.Add(propItem);

            entity.ImgSource = "ent.rebar.corbel.png";
            XcModel model = CreateCorbelBarModel();


            doc.IfcDoc.Geometry.Add(ifcBar.id, model);

            //Transform

            XcMatrix matrixZ = XcMatrix.CreateRotationZ(angleZ);
            XcMatrix matrixX = XcMatrix.CreateRotationX(angleX);
            XcMatrix matrixT = XcMatrix.CreateTranslation(centerX, centerY, 0);

            foreach (XcMesh mesh in model.Meshes)
            {
                mesh.Transform = matrixX * matrixZ * matrixT;
                mesh.Origin = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
            }

            entity.Geometry = model;
            // Only the bar is registered in IFC and Geometry. The returned container groups it in
            // the tree.
            subTree.AddMoveChild(entity);
            return subTree;
        }
        /// <summary>
        /// Same pattern as CreateCorbelBarEntity, with the stirrup model, Stirrup labels and icon,
        /// and a container named Stirrups.
        /// </summary>
        public static XcEntity CreateStirrupEntity(float lengthX, float widthY, float centerX, float centerY, float angleX, float angleZ, XcDoc doc)
        {
            XcEntity subTree = new XcEntity(doc);
            subTree.ImgSource = "tree.ent.stirrup.png";
            subTree.TreeName = "Stirrups";
            //bar
            IfcReinforcingBar ifcBar = new IfcReinforcingBar();
            ifcBar.Name = new IfcLabel("Stirrup");
            ifcBar.ObjectType = new IfcLabel("Stirrup");
            doc.IfcDoc.AddIfcInstance(ifcBar);

            XcEntity entity = new XcEntity(doc, ifcBar);

            PropertyItem propItem = new PropertyItem();
            propItem.PropertySetName = "Stirrup";
            propItem.Name = "None";
            propItem.Value = "0";
            entity.Properties.Add(propItem);

            entity.ImgSource = "ent.rebar.stirrup.png";
            XcModel model = CreateStirrupModel();


            doc.IfcDoc.Geometry.Add(ifcBar.id, model);

            //Transform

            XcMatrix matrixZ = XcMatrix.CreateRotationZ(angleZ);
            XcMatrix matrixX = XcMatrix.CreateRotationX(angleX);
            XcMatrix matrixT = XcMatrix.CreateTranslation(centerX, centerY, 0);

            foreach (XcMesh mesh in model.Meshes)
            {
                mesh.Transform = matrixX * matrixZ * matrixT;
                mesh.Origin = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
            }

            entity.Geometry = model;
            subTree.AddMoveChild(entity);
            return subTree;
        }

        /// <summary>
        /// Same pattern as CreateCorbelBarEntity, with the L-shaped bent bar model and a container
        /// named Reinforcements.
        /// </summary>
        public static XcEntity CreateBentBarEntity(float lengthX, float widthY, float centerX, float centerY, float angleX, float angleZ, XcDoc doc)
        {
            XcEntity subTree = new XcEntity(doc);
            subTree.ImgSource = "tree.ent.bar.png";
            subTree.TreeName = "Reinforcements";
            //bar
            IfcReinforcingBar ifcBar = new IfcReinforcingBar();
            ifcBar.Name = new IfcLabel("BentBar");
            ifcBar.ObjectType = new IfcLabel("Reinforcing");
            doc.IfcDoc.AddIfcInstance(ifcBar);

            XcEntity entity = new XcEntity(doc, ifcBar);

            PropertyItem propItem = new PropertyItem();
            // The property set is named CorbelBar here, as in the corbel builder.
            propItem.PropertySetName = "CorbelBar";
            propItem.Name = "None";
            propItem.Value = "0";
            entity.Properties.Add(propItem);

            entity.ImgSource = "ent.rebar.bend.png";
            XcModel model = CreateBentBarModel();


            doc.IfcDoc.Geometry.Add(ifcBar.id, model);

            //Transform

            XcMatrix matrixZ = XcMatrix.CreateRotationZ(angleZ);
            XcMatrix matrixX = XcMatrix.CreateRotationX(angleX);
            XcMatrix matrixT = XcMatrix.CreateTranslation(centerX, centerY, 0);

            foreach (XcMesh mesh in model.Meshes)
            {
                mesh.Transform = matrixX * matrixZ * matrixT;
                mesh.Origin = XcVector3.TransformPosition(XcVector3.Zero, mesh.Transform);
            }

            entity.Geometry = model;
            subTree.AddMoveChild(entity);
            return subTree;
        }

        /// <summary>
        /// Box occupying 0..lengthX, 0..widthY and 0..thicknessZ, with one corner at the origin.
        /// Walls and beams both use it.
        /// </summary>
        public static XcModel CreateWallModel(float lengthX, float widthY, float thicknessZ)
        {

            //Builder Body
            XcMesh body = Modeller.CreateBox(new XcVector3(lengthX / 2, widthY / 2, thicknessZ / 2), lengthX, widthY, thicknessZ);

            XcModel model = new XcModel();
            model.Meshes.Add(body);

            return model;

        }

        /// <summary>
        /// Extrudes a six-vertex outline along +Z by thicknessZ. The outline runs full width along
        /// the bottom, full height on the right half, and only two thirds of the height on the left
        /// half, which leaves a notch at the top left.
        /// </summary>
        public static XcModel CreateWallWithNotchModel(float lengthX, float widthY, float thicknessZ)
        {

            //Builder Body          
            XcVector3 vertice1 = XcVector3.Zero;
            // Example, with widthY 3.4384 as CreateWallEntity passes it: (0,0), (12.192,0),
            // (12.192,3.4384), (6.096,3.4384), (6.096,2.2923), (0,2.2923).
            XcVector3 vertice2 = new XcVector3(lengthX, 0, 0);
            XcVector3 vertice3 = new XcVector3(lengthX, widthY, 0);
            XcVector3 vertice4 = new XcVector3(lengthX / 2, widthY, 0);
            XcVector3 vertice5 = new XcVector3(vertice4.X, widthY * (2f / 3f), 0);
            XcVector3 vertice6 = new XcVector3(0, vertice5.Y, 0);

            // Vertex order is counter-clockwise seen from +Z, and the extrusion direction depends
            // on it.
            XcMesh body = Modeller.CreateExtrudedMesh(new List<XcVector3>() { vertice1, vertice2, vertice3, vertice4, vertice5, vertice6 }, XcVector3.UnitZ, thicknessZ);

            XcModel model = new XcModel();
            model.Meshes.Add(body);

            return model;

        }

        /// <summary>
        /// Creates a wall entity whose model is a plain box or a notched outline. Every mesh takes
        /// the given transform, or identity when none is passed. The model is stored only in
        /// doc.IfcDoc.Geometry under the wall's id. entity.Geometry and mesh Origin are not set
        /// here.
        /// </summary>
        public static XcEntity CreateWallEntity(float lengthX, float widthY, float thicknessZ, XcDoc doc, string mark, System.Nullable<XcMatrix> transform = null, bool hasNotch = false)
        {
            // A nullable parameter is used because XcMatrix.Identity cannot be a default value.
            // Null is replaced here before the cast below.
            if (transform == null) transform = XcMatrix.Identity;
            IfcWall wall = new IfcWall();
            wall.ObjectType = new IfcLabel("Custom Wall");
            doc.IfcDoc.AddIfcInstance(wall);

            XcEntity entity = new XcEntity(doc, wall);
            
            XcModel model;
            // The notched variant receives widthY + 1, so a notched wall is one unit taller in Y
            // than requested.
            if (hasNotch) model= CreateWallWithNotchModel(lengthX, widthY+1, thicknessZ);
            else model= CreateWallModel(lengthX,widthY,thicknessZ);

            // Each mesh's Transform is replaced outright, not combined with an existing one.
            foreach (XcMesh mesh in model.Meshes)
            {
                mesh.Transform = (XcMatrix)transform;
            }


            // Registration happens after the transform is set, keyed by the wall's id.
            doc.IfcDoc.Geometry.Add(wall.id, model);

            PropertyItem propItem = new PropertyItem();
            propItem.PropertySetName = "Wall";
            propItem.Name = "Mark";
            propItem.Value = mark;
            entity.Properties.Add(propItem);

            return entity;
        }

        /// <summary>
        /// Builds a beam entity from the same box model as a wall. The box has its corner at the
        /// origin, and the optional transform is applied to every mesh. No properties are added.
        /// </summary>
        public static XcEntity CreateBeamEntity(float lengthX, float widthY, float thicknessZ, XcDoc doc, System.Nullable<XcMatrix> transform = null)
        {

            if (transform == null) transform = XcMatrix.Identity;

            IfcBeam beam = new IfcBeam();
            beam.ObjectType = new IfcLabel("Beam");
            doc.IfcDoc.AddIfcInstance(beam);

            XcEntity entity = new XcEntity(doc, beam);

            // The lengths are taken as the box's X, Y and Z extents. Any beam orientation must
            // come from the transform.
            XcModel model = CreateWallModel(lengthX, widthY, thicknessZ);

            foreach (XcMesh mesh in model.Meshes)
            {
                mesh.Transform = (XcMatrix)transform;
            }


            doc.IfcDoc.Geometry.Add(beam.id, model);

            return entity;
        }

        /// <summary>
        /// Places plateCount plates evenly along a line and returns a container holding them. The
        /// line is split into plateCount + 1 equal steps, and plates go at the interior points
        /// only, never at either end. A count of 0 yields an empty container.
        /// </summary>
        public static XcEntity CreatePlateStep(float plateLengthX, float plateWidthY, bool isSidePlate, XcVector3 lineStart, XcVector3 lineEnd, int plateCount, XcDoc doc)
        {

            XcVector3 diry = lineEnd - lineStart;
            float length = diry.Length;
            diry.Normalize();

            // The Z rotation for every plate is the angle between +X and the line direction as
            // computed by CalculateAngle.
            float angle = XcVector3.CalculateAngle(XcVector3.UnitX, diry);

            // Example with startPoint (0.9144,0) and endPointHor (1.5240,2.4384): length ≈ 2.5135
            // and count 2 give step ≈ 0.8378. Plates land at (1.1176, 0.8128) and (1.3208,
            // 1.6256).
            float stepLength = length / (plateCount + 1);

            XcEntity subTree = new XcEntity(doc);
            subTree.ImgSource = "tree.ent.plate.png";
            subTree.TreeName = "Plates";
            for (int i = 1; i <= plateCount; i++)
            {

                float current_length = stepLength * i;
                XcVector3 offsetPoint = lineStart + diry * current_length;

                XcEntity pEntity;

                if (isSidePlate)
                {
                    // Side plates get an extra -π/2 turn about X, so they stand on edge instead of
                    // lying flat.
                    pEntity = CreatePlateEntity(plateLengthX, plateWidthY, offsetPoint.X, offsetPoint.Y, -XcMath.PI / 2, angle, doc);
                }
                else
                {
                    pEntity = CreatePlateEntity(plateLengthX, plateWidthY, offsetPoint.X, offsetPoint.Y, 0, angle, doc);
                }

                // Each placed plate gets the same placeholder property that the bar builders add.
                PropertyItem propItem = new PropertyItem();
                propItem.PropertySetName = "CorbelBar";
                propItem.Name = "None";
                propItem.Value = "0";
                pEntity.Properties.Add(propItem);

                subTree.AddMoveChild(pEntity);
            }


            return subTree;
        }

        /// <summary>
        /// Spaces items along the line exactly as CreatePlateStep does, but names the container
        /// Rebars. Each item is built with CreatePlateEntity, so it is an IfcPlate with the plate
        /// model, and no placeholder property is added.
        /// </summary>
        public static XcEntity CreateReinforcedBar(float barLengthX, float barWidthY, bool isSideBar, XcVector3 lineStart, XcVector3 lineEnd, int barCount, XcDoc doc)
        {

            XcVector3 diry = lineEnd - lineStart;
            float length = diry.Length;
            diry.Normalize();

            float angle = XcVector3.CalculateAngle(XcVector3.UnitX, diry);

            float stepLength = length / (barCount + 1);

            XcEntity subTree = new XcEntity(doc);
            subTree.ImgSource = "tree.ent.bar.png";
            subTree.TreeName = "Rebars";

            for (int i = 1; i <= barCount; i++)
            {

                float current_length = stepLength * i;
                XcVector3 offsetPoint = lineStart + diry * current_length;

                XcEntity pEntity;

                if (isSideBar)
                {
                    pEntity = CreatePlateEntity(barLengthX, barWidthY, offsetPoint.X, offsetPoint.Y, -XcMath.PI / 2, angle, doc);
                }
                else
                {
                    pEntity = CreatePlateEntity(barLengthX, barWidthY, offsetPoint.X, offsetPoint.Y, 0, angle, doc);
                }

                // Items are added as children in placement order, from lineStart toward lineEnd.
                subTree.AddMoveChild(pEntity);
            }


            return subTree;
        }

        /// <summary>
        /// Builds a piece document. The wall sits in the Select tree, a clone of it sits under a
        /// Solids holder in the active Demo tree, and eight plate groups and three bar containers
        /// follow. hasNotch is passed through to the wall builder.
        /// </summary>
        public static XcDoc CreatePieceDoc(bool hasNotch=false)
        {
            XcDoc doc = new XcDoc();
            IfcDocument ifcDoc = CreateStwIfcDoc();
            // _ifcDoc and _docType are set by reflection before any entity is made. The
            // null-forgiving operator means a missing field throws at runtime instead of being
            // skipped.
            doc.GetType().GetField("_ifcDoc", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(doc, ifcDoc);
            doc.GetType().GetField("_docType", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(doc, eDocType.Piece);

            // Two trees are used. The Select tree holds the source wall, and the Demo tree, which
            // is made active, holds the clone and the plate and bar groups.
            XcTree mainTree = new XcTree(eTreeStyle.Select);
            XcTree demoTree = new XcTree(eTreeStyle.Demo);

            doc.Trees.Add(mainTree);
            doc.Trees.Add(demoTree);

            doc.ActiveTree = demoTree;
            doc.IsLoaded = true;


            //Wall

            XcEntity wall = CreateWallEntity(12.192f, 2.4384f, 0.2032f, doc, "", null, hasNotch);

            mainTree.Items.Add(wall);

            // The clone is what the Demo tree shows. The original stays in mainTree.
            XcEntity geomWall = wall.Clone(doc);

            XcEntity wallGeometryHolder = new XcEntity(doc);
            wallGeometryHolder.ImgSource = "ent.solid.png";
            wallGeometryHolder.TreeName = "Solids";
            wallGeometryHolder.AddMoveChild(geomWall);
            demoTree.Items.Add(wallGeometryHolder);

            //Plates
            XcVector3 startPoint = new XcVector3(0.9144f, 0, 0);
            XcVector3 endPointHor = new XcVector3(1.5240f, 2.4384f, 0);

            XcVector3 startPointV = new XcVector3(0, 0.9144f, 0);
            // Vertical groups use 4 plates, so they fall at fifths of this line. X is at 2.4384,
            // 4.8768, 7.3152 and 9.7536, and Y rises by 0.12192 per step from 0.9144.
            XcVector3 endPointVer = new XcVector3(12.192f, 1.5240f, 0);

            //Horizontal Plates
            XcEntity subTree = CreatePlateStep(0.1778f, 0.127f, false, startPoint, endPointHor, 2, doc);
            // Each group is renamed after creation, which replaces the Plates name set in
            // CreatePlateStep. The later groups differ only by plate size, by isSidePlate, or by
            // which line they use.
            subTree.TreeName = "Horizontal Plates";
            demoTree.Items.Add(subTree);

            //Horizontal Plates Long
            subTree = CreatePlateStep(0.2032f, 0.2032f, false, startPoint, endPointHor, 2, doc);
            subTree.TreeName = "Corbel Plates";
            demoTree.Items.Add(subTree);

            //Vertical Plates Narrow
            subTree = CreatePlateStep(0.2032f, 0.127f, false, startPointV, endPointVer, 4, doc);
            subTree.TreeName = "Vertical Plates Narrow";
            demoTree.Items.Add(subTree);

            //Vertical Plates Long
            subTree = CreatePlateStep(0.2032f, 0.2032f, false, startPointV, endPointVer, 4, doc);
            subTree.TreeName = "Vertical Plates";
            demoTree.Items.Add(subTree);

            //Side Horizontal Plates
            subTree = CreatePlateStep(0.2032f, 0.127f, true, startPoint, endPointHor, 2, doc);
            subTree.TreeName = "Side Horizontal Plates";
            demoTree.Items.Add(subTree);

            //Horizontal Plates Long
            subTree = CreatePlateStep(0.2032f, 0.2032f, true, startPoint, endPointHor, 2, doc);
            subTree.TreeName = "Side Horizontal Plates";
            demoTree.Items.Add(subTree);

            //Vertical Plates Narrow
            subTree = CreatePlateStep(0.2032f, 0.127f, true, startPointV, endPointVer, 4, doc);
            subTree.TreeName = "Side Vertical Plates Narrow";
            demoTree.Items.Add(subTree);

            //Vertical Plates Long
            subTree = CreatePlateStep(0.2032f, 0.2032f, true, startPointV, endPointVer, 4, doc);
            subTree.TreeName = "Side Vertical Plates Long";
            demoTree.Items.Add(subTree);

            //Reinforcations
            subTree = CreateCorbelBarEntity(0.2032f, 0.2032f, 2, 2, 0, 0, doc);
            // The bars sit at x = 2, 3 and 4 with y = 2. The returned containers are renamed here,
            // replacing the names given inside each builder.
            subTree.TreeName = "Corbel Bars";
            demoTree.Items.Add(subTree);

            subTree = CreateStirrupEntity(0.2032f, 0.2032f, 3, 2, 0, 0, doc);
            subTree.TreeName = "Stirrups";
            demoTree.Items.Add(subTree);

            subTree = CreateBentBarEntity(0.2032f, 0.2032f, 4, 2, 0, 0, doc);
            subTree.TreeName = "Bend Bar";
            demoTree.Items.Add(subTree);

            return doc;
        }

        /// <summary>
        /// Creates a 3D point with coordinates x, y, z in that order and registers it in the given
        /// IFC document before returning it.
        /// </summary>
        public static IfcCartesianPoint CreateCartesianPoint(double x, double y, double z, IfcDocument ifcDoc)
        {
            IfcCartesianPoint point = new IfcCartesianPoint();
            point.Coordinates = new List<IfcLengthMeasure>();

            point.Coordinates.Add(new IfcLengthMeasure(x));
            point.Coordinates.Add(new IfcLengthMeasure(y));
            point.Coordinates.Add(new IfcLengthMeasure(z));

            ifcDoc.AddIfcInstance(point);
            return point;
        }

        /// <summary>
        /// Each call registers four instances: two end points, the two-point polyline and the axis.
        /// The axis is tagged with the given label.
        /// </summary>
        public static IfcGridAxis CreateGridAxis(double x, double y, double z, double x2, double y2, double z2, string tag, IfcDocument ifcDoc)
        {
            IfcCartesianPoint point1 = CreateCartesianPoint(x, y, z, ifcDoc);
            IfcCartesianPoint point2 = CreateCartesianPoint(x2, y2, z2, ifcDoc);

            IfcPolyline line = new IfcPolyline();
            ifcDoc.AddIfcInstance(line);
            line.Points = new List<IfcCartesianPoint>();
            line.Points.Add(point1);
            line.Points.Add(point2);

            IfcGridAxis axis = new IfcGridAxis();
            ifcDoc.AddIfcInstance(axis);

            axis.AxisCurve = line;
            axis.AxisTag = new IfcLabel(tag);

            return axis;
        }

        /// <summary>
        /// Returns an outer IfcGrid entity with no axes as a container. Its one child is a second
        /// IfcGrid that holds nine tagged axes. One call registers 38 instances: 2 grids and 9 axes
        /// of 4 instances each.
        /// </summary>
        public static XcEntity CreateGridEntity(XcDoc doc)
        {

            IfcGrid ifcBound = new IfcGrid();
            ifcBound.ObjectType = new IfcLabel("CustomGrid");

            doc.IfcDoc.AddIfcInstance(ifcBound);

            XcEntity entityBound = new XcEntity(doc, ifcBound);

            IfcGrid ifcGrid = new IfcGrid();
            ifcGrid.ObjectType = new IfcLabel("CustomGrid");
            doc.IfcDoc.AddIfcInstance(ifcGrid);

            // VAxes is created but left empty. Every axis below, including the vertical and
            // diagonal ones, is added to UAxes.
            ifcGrid.UAxes = new List<IfcGridAxis>();
            ifcGrid.VAxes = new List<IfcGridAxis>();

            // Axes 1, 2 and 3 are horizontal at y = 0, 10 and 15.
            IfcGridAxis axis1 = CreateGridAxis(-10, 0, 0, 30, 0, 0, "1", doc.IfcDoc);
            IfcGridAxis axis2 = CreateGridAxis(-10, 10, 0, 30, 10, 0, "2", doc.IfcDoc);
            IfcGridAxis axis3 = CreateGridAxis(-10, 15, 0, 40, 15, 0, "3", doc.IfcDoc);

            ifcGrid.UAxes.Add(axis1);
            ifcGrid.UAxes.Add(axis2);
            ifcGrid.UAxes.Add(axis3);


            // Axes A, B and C are vertical at x = 0, 10 and 15.
            IfcGridAxis axis4 = CreateGridAxis(0, -10, 0, 0, 30, 0, "A", doc.IfcDoc);
            IfcGridAxis axis5 = CreateGridAxis(10, -10, 0, 10, 30, 0, "B", doc.IfcDoc);
            IfcGridAxis axis6 = CreateGridAxis(15, -10, 0, 15, 40, 0, "C", doc.IfcDoc);

            ifcGrid.UAxes.Add(axis4);
            ifcGrid.UAxes.Add(axis5);
            ifcGrid.UAxes.Add(axis6);

            // Axes 1A, 2A and 3A each run at slope 1, rising equally in X and Y.
            IfcGridAxis axis1a = CreateGridAxis(20, 40, 0, 40, 60, 0, "1A", doc.IfcDoc);
            IfcGridAxis axis2a = CreateGridAxis(30, 30, 0, 55, 55, 0, "2A", doc.IfcDoc);
            IfcGridAxis axis3a = CreateGridAxis(35, 25, 0, 55, 45, 0, "3A", doc.IfcDoc);

            ifcGrid.UAxes.Add(axis1a);
            ifcGrid.UAxes.Add(axis2a);
            ifcGrid.UAxes.Add(axis3a);



            // The placement is assigned directly and not passed to AddIfcInstance, unlike the
            // other objects built here.
            ifcGrid.ObjectPlacement = new IfcLocalPlacement();

            XcEntity entity = new XcEntity(doc, ifcGrid);

            entityBound.AddMoveChild(entity);

            return entityBound;
        }



        /// <summary>
        /// Builds a structure document. A building entity in the Select tree holds two rotated
        /// walls and the grid. The active Structure tree holds wall and beam clones under Solids
        /// &gt; Default, plus an empty Custom Structure container.
        /// </summary>
        public static XcDoc CreateStructureDoc()
        {
            XcDoc doc = new XcDoc();
            IfcDocument ifcDoc = CreateStwIfcDoc();
            // Same reflection injection as CreatePieceDoc, with the Structure type. It must run
            // before the building and walls use doc.IfcDoc.
            doc.GetType().GetField("_ifcDoc", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(doc, ifcDoc);
            doc.GetType().GetField("_docType", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(doc, eDocType.Structure);

            XcTree mainTree = new XcTree(eTreeStyle.Select);
            XcTree demoTree = new XcTree(eTreeStyle.Structure);

            doc.Trees.Add(mainTree);
            doc.Trees.Add(demoTree);

            doc.ActiveTree = demoTree;
            doc.IsLoaded = true;

            // Unlike the other IFC objects here, the building is registered before its ObjectType
            // is set.
            IfcBuilding ifcBld = new IfcBuilding();
            ifcDoc.AddIfcInstance(ifcBld);
            ifcBld.ObjectType = new IfcLabel("Building");
            XcEntity bldEnt = new XcEntity(doc, ifcBld);
            mainTree.Items.Add(bldEnt);

            // Turns the wall box -π/2 about Y, so its thickness axis lies along X.
            XcMatrix wallTransform = XcMatrix.CreateFromAxisAngle(XcVector3.UnitY, -XcMath.PI / 2);
            XcEntity wall = CreateWallEntity(12.192f, 2.4384f, 0.2032f, doc, "", wallTransform);

            bldEnt.AddMoveChild(wall);

            // The second wall combines the same Y rotation with -π/2 about Z in this product
            // order, which turns it at right angles to the first. It is wider in Y, at 3.6576.
            XcMatrix wallWallTransform = XcMatrix.CreateFromAxisAngle(XcVector3.UnitY, -XcMath.PI / 2) * XcMatrix.CreateFromAxisAngle(XcVector3.UnitZ, -XcMath.PI / 2);
            XcEntity wallWall = CreateWallEntity(12.192f, 3.6576f, 0.2032f, doc, "", wallWallTransform);
            bldEnt.AddMoveChild(wallWall);

            // The grid container from CreateGridEntity becomes a child of the building.
            XcEntity grid = CreateGridEntity(doc);
            bldEnt.AddMoveChild(grid);


            // Container chain in the active tree: Solids, then Default, then the geometry clones.
            XcEntity holder = new XcEntity(doc);
            holder.TreeName = "Solids";
            holder.ImgSource = "ent.solid.png";
            demoTree.Items.Add(holder);

            XcEntity subTree = new XcEntity(doc);
            subTree.TreeName = "Default";
            subTree.ImgSource = "ent.solid.png";
            holder.AddMoveChild(subTree);

            // Clones of the walls go into the active tree while the originals remain under the
            // building.
            XcEntity geomWall = wall.Clone(doc);
            XcEntity geomWallWall = wallWall.Clone(doc);

            subTree.AddMoveChild(geomWall);
            subTree.AddMoveChild(geomWallWall);

            // The beam is moved by (0,1,5) and added at the top level of mainTree, not under the
            // building.
            XcMatrix beamTrasform = XcMatrix.CreateTranslation(0, 1, 5);
            XcEntity geomEnt = CreateBeamEntity(3f, 0.1524f, 0.254f, doc, beamTrasform);
            geomEnt.TreeName = "Beam";
            mainTree.Items.Add(geomEnt);

            // Its clone joins the wall clones in Default.
            XcEntity geomBeam = geomEnt.Clone(doc);
            subTree.AddMoveChild(geomBeam);

            XcEntity subTree2 = new XcEntity(doc);
            subTree2.TreeName = "Custom Structure";
            subTree2.ImgSource = "ent.default.png";

            // Two string entries are attached as custom data on the container, with nothing else
            // set on it.
            subTree2.CustomData.Add("Created by", "User");
            subTree2.CustomData.Add("IP Address", "127.0.0.1");

            demoTree.Items.Add(subTree2);

            return doc;
        }

        /// <summary>
        /// Builds a minimal document with a single active Select tree and IsLoaded set. Unlike the
        /// other two builders, no IFC document or doc type is injected here.
        /// </summary>
        public static XcDoc CreateEmptyDoc()
        {
            XcDoc doc = new XcDoc
            {
                IsLoaded = true,
            };
            XcTree Structure = new XcTree(eTreeStyle.Select);

            doc.Trees.Add(Structure);

            doc.ActiveTree = Structure;

            return doc;
        }
    }
}
