using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC.IFC2x3;
using Xunit;

namespace DravoVia.Tests.Core
{
    // precast.ifc: a Revit model (project, site, building, storey) with 21 precast slabs, the first with an extruded
    // body and a property set; 21 concrete pieces make it a structure document.
    public class XcDocTests
    {
        private const string SlabGuid = "0PrecastSlab0000000001";

        private static string CopyModel()
        {
            string path = Path.Combine(TestPaths.NewTempFolder(), "precast.ifc");
            File.Copy(Path.Combine(TestPaths.Root, "tests", "DravoVia.Tests", "Core", "precast.ifc"), path);
            return path;
        }

        private static XcDoc Open(string path, bool readOnly)
        {
            XcDoc doc = new XcDoc();
            XcMethodResult result = doc.Load(path, readOnly, null, "");
            Assert.True(result.Success, result.Message);
            return doc;
        }

        private static XcEntity FindSlab(XcDoc doc)
        {
            return doc.GetTree(eTreeStyle.Full).GetFlatTreeItems(true).Single(e => e.IfcGuid == SlabGuid);
        }

        private static string LockFile(string ifcPath)
        {
            return Path.Combine(Path.GetDirectoryName(ifcPath), ".lock_precast.XcElerayTor");
        }

        [Fact]
        public void Load_BuildsTheTreesWithOneEntityPerProductAndAttachesGeometry()
        {
            XcDoc doc = Open(CopyModel(), false);

            Assert.Equal(eDocApplication.Revit, doc.GetApplcationType());
            Assert.Equal(eDocType.Structure, doc.GetDocType());
            foreach (eTreeStyle style in new[] { eTreeStyle.Full, eTreeStyle.GroupIfcTypes, eTreeStyle.ComponentTypeView, eTreeStyle.Marks })
            {
                Assert.NotNull(doc.GetTree(style));
            }

            var products = doc.GetTree(eTreeStyle.Full).GetFlatTreeItems(true).Where(e => e.IfcObj is IfcProduct).ToList();
            Assert.Equal(doc.IfcDoc.Products.Count, products.Count);
            Assert.Equal(products.Count, products.Select(e => e.ID).Distinct().Count());

            XcEntity slab = FindSlab(doc);
            Assert.Equal("Level 1", slab.Parent.TreeName);
            Assert.IsType<XcModel>(slab.Geometry);
            Assert.Null(products.First(e => e.IfcGuid == "0PrecastSlab0000000002").Geometry);
            Assert.Contains(slab.Properties, p => p.PropertySetName == "Pset_SlabCommon" && p.Name == "Reference");

            XcEntity slabsOfType = doc.GetTree(eTreeStyle.ComponentTypeView).Items.Single();
            Assert.Equal("Precast Concrete Pile (21)", slabsOfType.TreeName);
            // the marks tree holds the concrete pieces that have a body, under their code and mark
            Assert.Same(slab.IfcObj, doc.GetTree(eTreeStyle.Marks).Items.Single().Children.Single().Children.Single().IfcObj);
            doc.Close();
        }

        [Fact]
        public void MarkNumberAndCustomData_AreSavedAndReadBack_UnderTheLockFile()
        {
            string path = CopyModel();
            XcDoc doc = Open(path, false);
            XcEntity slab = FindSlab(doc);
            slab.MarkNumber = "M-101";
            slab.CustomData["PourNote"] = "north bed";
            XcRow row = new XcRow() { Key = "M-101" };
            row.Cells.Add(new XcCell("Finish", eTableColumnType.Text.ToString(), "broom"));
            doc.MarkData.Add(new XcTable("Mark data") { Rows = { row } });
            Assert.True(doc.WriteData().Success);
            doc.Close();

            XcDoc reopened = Open(path, false);
            Assert.False(reopened.IsReadOnly);
            Assert.Equal(Environment.UserName, File.ReadAllText(LockFile(path)));

            XcEntity read = FindSlab(reopened);
            Assert.Equal("M-101", read.MarkNumber);
            // under the element 003's MarkNumbersManager reads them from when it shows the mark-number layer
            Assert.Contains(reopened.XmlDoc.Root.Element("MarkNumberItems").Elements(), e => e.Attribute("MarkNumber").Value == "M-101");
            Assert.Equal("north bed", read.CustomData["PourNote"]);
            XcCell cell = reopened.MarkData.Single().Rows.Single().Cells.Single();
            Assert.Equal(("Finish", "Text", "broom"), (cell.ColumnName, cell.ColumnType, cell.CellValue));

            reopened.Close();
            Assert.False(File.Exists(LockFile(path)));
        }

        [Fact]
        public void ResourceOfALoadListModel_IsKeptOnSave()
        {
            string path = CopyModel();
            XcDoc doc = Open(path, false);
            XcEntity model = new XcEntity(doc) { TreeName = "Crane", ImgSource = ApplicationConstants.ICON_TREEITEM_MODEL_CLOSED };
            model.CustomData["ItemKey"] = "crane-model";
            doc.GetTree(eTreeStyle.LoadList).Items.Add(model);
            doc.Resources["crane-model"] = new byte[] { 1, 2, 3 };
            Assert.True(doc.WriteData().Success);
            doc.Close();

            XcDoc reopened = Open(path, false);
            Assert.Equal(new byte[] { 1, 2, 3 }, reopened.Resources["crane-model"]);
            reopened.Close();
        }

        [Fact]
        public void SavedView_IsSavedAndReadBack()
        {
            string path = CopyModel();
            XcDoc doc = Open(path, false);
            FindSlab(doc).IsTransparent = true;
            XcSavedView view = new XcSavedView(doc, XcMatrix.CreateTranslation(1f, 2f, 3f), XcMatrix.Identity, true, 2.5f, eShadingMode.ShadedWithEdges);
            view.Name = "North elevation";
            doc.SavedViews.Add(view);
            Assert.True(doc.WriteData().Success);
            doc.Close();

            XcDoc reopened = Open(path, false);
            XcSavedView read = reopened.SavedViews.Single();
            Assert.Equal("North elevation", read.Name);
            Assert.Equal(view.Guid, read.Guid);
            Assert.True(read.CameraMatrix == view.CameraMatrix);
            Assert.Equal(2.5f, read.CameraZoom);
            Assert.True(read.CameraPerspectiveEnabled);
            Assert.Equal(eShadingMode.ShadedWithEdges, read.ShadingMode);
            Assert.Equal(eTreeStyle.Full, read.TreeStyle);
            Assert.Equal(3, read.EntityVisibilityDictionary[FindSlab(reopened).ID.ToString()]);
            reopened.Close();
        }

        [Fact]
        public void ItemsOfTheProgramsOwnWithGeometry_AreSavedAndReadBack()
        {
            string path = CopyModel();
            XcDoc doc = Open(path, false);
            XcEntity sketch = new XcEntity(doc);
            sketch.TreeName = "Sketch line";
            sketch.ImgSource = ApplicationConstants.ICON_TREEITEM_LINE;
            XcGeometryGroup group = new XcGeometryGroup();
            group.Geometry.Add(new XcLine(XcVector3.Zero, XcVector3.UnitX));
            sketch.Geometry = group;
            sketch.Note = "check the bed";
            doc.GetTree(eTreeStyle.Views).Items.Add(sketch);
            XcFace face = new XcFace();
            face.Triangles.Add(new XcTriangle(XcVector3.Zero, XcVector3.UnitX, XcVector3.UnitY));
            XcChainDimension dim = new XcChainDimension();
            dim.AddPoint(XcVector3.Zero);
            dim.AddPoint(new XcVector3(4f, 0f, 0f));
            dim.DrawColor = XcColor.Blue;
            dim.TextPositions.Add("4", new XcVector3(2f, 0.5f, 0f));
            doc.GetTree(eTreeStyle.Views).Items.Add(new XcEntity(doc) { TreeName = "Top face", ImgSource = ApplicationConstants.ICON_TREEITEM_FACE, Geometry = face });
            doc.GetTree(eTreeStyle.Views).Items.Add(new XcEntity(doc) { TreeName = "Slab length", ImgSource = ApplicationConstants.ICON_TREEITEM_STEDIMENSION, Geometry = dim });
            // a callout with a leader and no node (as CalloutCreationWindow makes it) and a note without a leader
            XcPlane plane = new XcPlane(XcVector3.Zero, XcVector3.UnitZ);
            XcAnnotation callout = new XcAnnotation() { HasLeader = true, HasLeaderNode = false, BasePlane = plane };
            doc.GetTree(eTreeStyle.Views).Items.Add(new XcEntity(doc) { TreeName = "Callout", ImgSource = ApplicationConstants.ICON_TREEITEM_TEXT, Geometry = callout });
            doc.GetTree(eTreeStyle.Views).Items.Add(new XcEntity(doc) { TreeName = "Note", ImgSource = ApplicationConstants.ICON_TREEITEM_TEXT, Geometry = new XcAnnotation() { BasePlane = plane } });
            XcTable table = new XcTable("Untitled") { Rows = { new XcRow(new() { new XcCell("Header", eTableColumnType.Left.ToString(), "Annotation") }) } };
            doc.GetTree(eTreeStyle.Views).Items.Add(new XcEntity(doc) { TreeName = "Table", ImgSource = ApplicationConstants.ICON_TREEITEM_TEXT, Geometry = new XcTableAnnotation() { BasePlane = plane, Table = table } });
            Assert.True(doc.WriteData().Success);
            doc.Close();

            XcDoc reopened = Open(path, false);
            XcEntity read = reopened.GetTree(eTreeStyle.Views).Items.Single(e => e.TreeName == "Sketch line");
            Assert.Null(read.IfcObj);
            Assert.Equal("check the bed", read.Note);
            Assert.Equal(sketch.Guid, read.Guid);
            XcLine line = Assert.IsType<XcLine>(Assert.Single(Assert.IsType<XcGeometryGroup>(read.Geometry).Geometry));
            Assert.Equal(XcVector3.UnitX, line.EndPoint);
            XcFace readFace = Assert.IsType<XcFace>(reopened.GetTree(eTreeStyle.Views).Items.Single(e => e.TreeName == "Top face").Geometry);
            Assert.Equal(XcVector3.UnitY, Assert.Single(readFace.Triangles).Vertex3);
            XcChainDimension readDim = Assert.IsType<XcChainDimension>(reopened.GetTree(eTreeStyle.Views).Items.Single(e => e.TreeName == "Slab length").Geometry);
            Assert.Equal(new XcVector3(4f, 0f, 0f), readDim.GetPoint(1));
            Assert.Equal(XcColor.Blue, readDim.DrawColor);
            Assert.Equal(new XcVector3(2f, 0.5f, 0f), readDim.TextPositions["4"]);
            Assert.True(((XcAnnotation)reopened.GetTree(eTreeStyle.Views).Items.Single(e => e.TreeName == "Callout").Geometry).HasLeader);
            Assert.False(((XcAnnotation)reopened.GetTree(eTreeStyle.Views).Items.Single(e => e.TreeName == "Note").Geometry).HasLeader);
            XcTableAnnotation readTable = (XcTableAnnotation)reopened.GetTree(eTreeStyle.Views).Items.Single(e => e.TreeName == "Table").Geometry;
            Assert.Equal("Annotation", readTable.Table.Rows.Single().Cells.Single().CellValue);
            reopened.Close();
        }

        [Fact]
        public void MultiLaserLayoutOfAPieceDocument_IsSavedAndReadBack()
        {
            // as 003's LaserManager lays it out (CreateMultiLaserTree, AddPiece)
            string path = CopyTwoSlabs("Revit");
            XcDoc doc = Open(path, false);
            XcTree tree = TreeBuilder.BuildEmptyMultiLaserTree(doc);
            XcEntity form = new XcEntity(doc) { TreeName = "Bed 1", IsTreeNameReadOnly = true, ImgSource = "form.png", ObjPath = "/forms/bed1.obj" };
            tree.Items.Add(form);
            foreach (XcEntity item in tree.Items.Where(e => e.ImgSource != "form.png").ToList())
            {
                form.AddMoveChild(item);
                tree.Items.Remove(item);
            }
            doc.Trees.Add(tree);
            XcEntity piece = new XcEntity(doc) { TreeName = "other.ifc", ImgSource = "Import_32x32.png", Transform = XcMatrix.CreateTranslation(4f, 0f, 0f) };
            piece.CustomData.Add("FilePath", "/pieces/other.ifc");
            form.AddMoveChild(piece);
            Assert.True(doc.WriteData().Success);
            doc.Close();

            XcDoc reopened = Open(path, false);
            XcEntity read = reopened.GetTree(eTreeStyle.PA).Items[0];
            Assert.Equal("Bed 1", read.TreeName);
            Assert.Equal("/forms/bed1.obj", read.ObjPath);
            Assert.Equal(new[] { "ActiveDocument", "/pieces/other.ifc" }, read.Children.Select(c => c.CustomData["FilePath"]));
            Assert.True(read.Children[1].Transform == piece.Transform);
            reopened.Close();
        }

        [Fact]
        public void OpenReadOnly_TakesNoLockAndRefusesToSave()
        {
            string path = CopyModel();
            XcDoc doc = Open(path, false);
            Assert.True(doc.WriteData().Success);
            doc.Close();

            XcDoc readOnly = Open(path, true);
            Assert.True(readOnly.IsReadOnly);
            Assert.False(File.Exists(LockFile(path)));
            Assert.False(readOnly.WriteData().Success);
            readOnly.Close();
        }

        [Fact]
        public void OrientationOfTheModel_IsSavedAndAppliedOnceOnReopening()
        {
            // as 003's OrientationTool turns the model and keeps the transform
            string path = CopyModel();
            XcDoc doc = Open(path, false);
            XcMatrix unturned = ((XcModel)FindSlab(doc).Geometry).Meshes[0].Transform;
            XcMatrix turn = XcMatrix.CreateTranslation(1f, 2f, 3f);
            XcUtils.TransformAll(doc.IfcDoc.Geometry.Values, turn);
            doc.CustomData.Add("SamOrientationIFC", turn.Hash);
            Assert.True(doc.WriteData().Success);
            doc.Close();

            XcDoc reopened = Open(path, false);
            Assert.True(((XcModel)FindSlab(reopened).Geometry).Meshes[0].Transform == unturned * turn);
            reopened.Close();
        }

        [Fact]
        public void ConcreteInfo_FindsTheTopFaceAndCornerPointsOfTheSlab()
        {
            XcDoc doc = Open(CopyModel(), true);
            ConcreteInfo info = ConcreteInfoManager.GetConcreteInfo(FindSlab(doc), new ConcreteInfoPrefs(), new ConcurrentDictionary<Guid, ConcreteInfo>());

            // the slab is 4 x 2 in plan and 0.2 thick: its top faces face up or down
            Assert.True(info.TopPass);
            Assert.NotEmpty(info.TopFacesAll);
            Assert.All(info.TopFacesAll, f => Assert.True(Math.Abs(f.GetFacingDirection(false).Z) > 0.99f));

            var corners = info.GetAllConcreteCornerPoints();
            Assert.Equal(4f, corners.Max(p => p.X) - corners.Min(p => p.X), 3);
            Assert.Equal(2f, corners.Max(p => p.Y) - corners.Min(p => p.Y), 3);
            doc.Close();
        }

        // two-slabs.ifc: two 4 x 2 x 0.2 slabs (S-1, S-2 in Pset_SlabCommon.Reference), the second placed relative to the first
        private static string CopyTwoSlabs(string application)
        {
            string path = Path.Combine(TestPaths.NewTempFolder(), "two-slabs.ifc");
            string text = File.ReadAllText(Path.Combine(TestPaths.Root, "tests", "DravoVia.Tests", "Core", "two-slabs.ifc"));
            File.WriteAllText(path, text.Replace("'Revit','Revit'", "'Revit','" + application + "'"));
            return path;
        }

        [Fact]
        public void Load_OfABrokenFile_FailsWithTheReadersMessage()
        {
            string path = CopyModel();
            File.WriteAllText(path, File.ReadAllText(path).Replace("IFCIDENTIFIER('S-1'),$);", "IFCIDENTIFIER('S-1',$);"));
            XcMethodResult result = new XcDoc().Load(path, true, null, "");
            Assert.False(result.Success);
            Assert.StartsWith("IFC document could not be read.", result.Message);
        }

        [Fact]
        public void ConcreteInfo_MeasuresTheSlabThicknessAlongItsInsertionDirections()
        {
            // from an AC24 file the slab's insertion directions are those of the placement set relative to its own
            XcDoc doc = Open(CopyTwoSlabs("AC24"), true);
            XcEntity slab = doc.GetTree(eTreeStyle.Full).GetFlatTreeItems(true).Single(e => e.IfcGuid == "0TwoSlabsSlab000000001");
            ConcreteInfo info = ConcreteInfoManager.GetConcreteInfo(slab, new ConcreteInfoPrefs());
            info.OverrideInsertionDirections(false);
            Assert.Equal(7.874f, info.PieceThicknessInches, 3);
            doc.Close();
        }

        [Fact]
        public void Load_WithTheMergeSetting_MergesTheChildSlabIntoTheParent()
        {
            // the setting as 003's UniversalIfcSettings.GetMergePropertyString builds it (no property set given)
            string merge = string.Join(GeomConstants.SEPARATOR_COLL, "n/a", "Reference", "S-1", "S-2");
            XcDoc doc = new XcDoc();
            Assert.True(doc.Load(CopyTwoSlabs("Revit"), true, null, merge).Success);
            XcEntity slab = doc.GetTree(eTreeStyle.Full).GetFlatTreeItems(true).Single(e => e.IfcObj is IfcSlab);
            Assert.Equal("0TwoSlabsSlab000000001", slab.IfcGuid);
            Assert.Equal(2, ((XcModel)slab.Geometry).Meshes.Count);
            doc.Close();
        }

        [Fact]
        public void Bom_IsSavedAndReadBack_WithItsRowColour()
        {
            string path = CopyModel();
            XcDoc doc = Open(path, false);
            BOM bom = new BOM() { Name = "Part Marks" };
            // a fall-protection row as BOMBuilder makes it
            bom.BOMMarkups.Add(new XcBOMMarkup("PC-1", 2f, "Plate", false, true) { RowFontColor = XcColor.Blue, ImgSource = "path" });
            doc.BOMs.Add(bom.Name, bom);
            Assert.True(doc.WriteData().Success);
            doc.Close();

            XcDoc reopened = Open(path, false);
            XcBOMMarkup read = Assert.Single(reopened.BOMs["Part Marks"].BOMMarkups);
            Assert.Equal("PC-1", read.Code);
            Assert.Equal(XcColor.Blue, read.RowFontColor);
            Assert.Equal("path", read.ImgSource);
            Assert.True(read.IsAutoGenerated);
            reopened.Close();
        }
    }
}
