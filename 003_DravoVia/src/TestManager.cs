/*
 * Provides developer commands for the main view model: the constructor registers an accumulating
 * "Test" layer on the scene and wraps each handler in a Command with a description. Helper methods
 * such as TestNodes, TestLine and TestFace add debug geometry to that layer and then refresh the
 * view, and ClearTestLayer empties it again. Other handlers replace or inspect the active
 * document, save its IFC data, hide plate entities, list tools without unit tests, split an .IAC
 * text file into two renamed output files, and export concrete entity codes to a new Excel
 * workbook. The graphics combobox property turns a settings file on or off and asks for a restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using Application = System.Windows.Application;

namespace DravoVia
{
    /// <summary>
    /// Groups test and utility commands for the main window; _mainVM gives access to the scene, the
    /// active document, layers and user messages.
    /// </summary>
    public class TestManager : ManagerBase
    {
        // TestManager Commands
        public Command Test1Command { set; get; }
        public Command Test2Command { get; set; }
        public Command Test3Command { get; set; }
        public Command Test4Command { get; set; }
        public Command Test5Command { get; set; }
        public Command Test6Command { get; set; }
        public Command RaidenCommand { get; set; }
        public Command SaveIfcCommand { get; set; }
        public Command ShowInchesCommand { get; set; }
        public Command ObjWireFrameCommand { get; set; }
        public Command HidePlatesCommand { get; set; }
        public Command DrawOctreeCommand { get; set; }
        public Command GenerateHelpCommand { get; set; }
        public Command UnitTestReportCommand { get; set; }
        public Command CreatePieceCommand { get; set; }
        public Command CreateStructureCommand { get; set; }
        public Command ClearTestLayerCommand { get; set; }
        public Command ConvertPieceJobCommand { get; set; }
        public Command ExportProductsCommand { get; set; }
        public Command MaterialWindowCommand { get; set; }

        /// <summary>
        /// Bound to a combobox; index 1 and index 0 are the only values the getter can produce.
        /// </summary>
        public int GraphicsControlComboboxIndex
        {
            // The getter does not read graphicsControlIndex; it recomputes the index on every read
            // from whether a file exists under the roaming application data folder: 1 if it
            // exists, otherwise 0.
            get
            {
                string roamingPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                if (File.Exists(roamingPath + "\\Microsoft\\Windows\\Themes\\TranscodedWallpaper.jpg"))
                    return 1;
                else
                    return 0;
            }
            // Stores the value, then 0 deletes the settings file and 1 creates it empty; any other
            // value changes no file but still shows the restart message and raises the change
            // notification.
            set
            {
                graphicsControlIndex = value;
                string themePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\XceleRAYtor\\xceleraytor.settings";

                switch (graphicsControlIndex)
                {
                    case 0:


                        // Remove theme file
                        if (File.Exists(themePath))
                            File.Delete(themePath);

                        break;
                    case 1:

                        if (!File.Exists(themePath))
                            File.Create(themePath).Dispose();

                        break;
                }

                _mainVM.DisplayMessage("Graphics theme is updated. Restart the application for the changes to take effect. Please, save settings.");
                // Raising the notification makes bindings read the getter again, so the combobox
                // shows whatever the file check now returns.
                FirePropertyChanged("GraphicsControlComboboxIndex");
            }
        }

        // Test Geometry Layer
        XcLayer test1Layer = new XcLayer();
        public XcLayer Layer { get { return this.test1Layer; } }

        // private fields
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Last index written through the setter; the getter does not use it.
        /// </summary>
        private int graphicsControlIndex;

        /// <summary>
        /// Command.CreateNew pairs each handler with its description text; a property left
        /// unassigned here stays null.
        /// </summary>
        public TestManager(MainWindowViewModel mainVM) : base(mainVM)
        {
            // Set before the scene is touched, because the layer registration on the next line
            // goes through _mainVM.
            _mainVM = mainVM;

            // Registering the layer under the name "Test" lets its geometry be drawn with the rest
            // of the scene.
            _mainVM.Scene.AddLayer("Test", test1Layer);

            Test1Command = Command.CreateNew(Test1, "Execute test function 1");
            Test2Command = Command.CreateNew(Test2, "Execute test function 2");
            Test3Command = Command.CreateNew(Test3, "Execute test function 3");
            Test4Command = Command.CreateNew(Test4, "Execute test function 4");
            Test5Command = Command.CreateNew(Test5, "Execute test function 5");
            Test6Command = Command.CreateNew(Test6, "Execute test function 6");
            ClearTestLayerCommand = Command.CreateNew(ClearTestLayer, "Delete all test objects");
            RaidenCommand = Command.CreateNew(Raiden, "Single command support");
            SaveIfcCommand = Command.CreateNew(SaveIfc, "Save ifc file in human-readable format.");
            HidePlatesCommand = Command.CreateNew(HidePlates, "Hide IFCPLATE types.");
            DrawOctreeCommand = Command.CreateNew(DrawOctree, "Draws the octree");
            GenerateHelpCommand = Command.CreateNew(GenerateHelp, "Generates html help file.");
            UnitTestReportCommand = Command.CreateNew(UnitTestReport, "Generates test report");
            CreatePieceCommand = Command.CreateNew(CreatePiece, "Creates basic document for creating pieces");
            CreateStructureCommand = Command.CreateNew(CreateStructure, "Creates basic document for a structure - editor version of IFCExplorer");
            ConvertPieceJobCommand = Command.CreateNew(ConvertPieceJob, "Converts TALSAVIA IFC*.IAC file so that it can be loaded for assembly tool.");
            ExportProductsCommand = Command.CreateNew(ExportProducts, "Converts TALSAVIA IFC*.IAC file so that it can be loaded for assembly tool.");
            MaterialWindowCommand = Command.CreateNew(MaterialWindow, "Testing Material Window");
        }

        /// <summary>
        /// Replaces the active document with a new one holding a single flat tree and one entity
        /// whose geometry is a model containing a unit box at the origin.
        /// </summary>
        void Test1()
        {
            XcDoc doc = new XcDoc();
            _mainVM.ActiveDoc = doc;

            XcTree tree = new XcTree(eTreeStyle.Flat);
            doc.Trees.Add(tree);
            doc.ActiveTree = tree;

            XcEntity item = new XcEntity(doc);
            item.TreeName = "Project no.";
            item.ImgSource = Constants.IMG_GENERIC_PRODUCT;
            item.IsVisible = true;
            item.IsSelected = false;

            XcModel model1 = new XcModel();
            // The box mesh has its own red transparent color, while the model that contains it is
            // given a purple color below.
            XcMesh mesh1 = Modeller.CreateBox(XcVector3.Zero, 1, 1, 1);
            mesh1.DrawColor = XcColor.Red;
            mesh1.IsTransparent = true;
            item.Geometry = model1;
            model1.Meshes.Add(mesh1);

            model1.DrawColor = XcColor.RebeccaPurple;
            model1.IsTransparent = true;
            // The same model object is both the entity's geometry and an item in the active
            // geometry layer.
            _mainVM.GetGeometryLayer().Geometry.Add(model1);

            tree.Items.Add(item);
            // Refresh runs once, after the document, tree and layer are all filled.
            _mainVM.Refresh();
        }

        /// <summary>
        /// Starts from an empty document and draws a smooth-shaded box plus two axis markers in the
        /// geometry layer.
        /// </summary>
        void Test2()
        {
            _mainVM.ActiveDoc = DocUtils.CreateEmptyDoc();

            XcMesh mesh1 = Modeller.CreateBox(XcVector3.Zero, 1, 1, 1);
            mesh1.DrawColor = new XcColor(255, 150, 150, 220);
            mesh1.ShadingMode = eShadingMode.Smooth;
            var layer = _mainVM.GetGeometryLayer();
            layer.Geometry.Add(mesh1);


            XcAxis axis = new XcAxis();
            axis.Position = new XcVector3(2, 2, 2);
            // First axis keeps its default directions and is drawn with a 100-pixel line length at
            // (2, 2, 2).
            axis.PixelLineLength = 100;
            layer.Geometry.Add(axis);

            XcAxis axis2 = new XcAxis();
            axis2.Position = new XcVector3(-2, -2, -2);
            axis2.PixelLineLength = 30;
            // Second axis is reoriented so its X points along world Z, its Y along world X and its
            // Z along negative world Y, with 30-pixel lines at (-2, -2, -2).
            axis2.DirectionX = XcVector3.UnitZ;
            axis2.DirectionY = XcVector3.UnitX;
            axis2.DirectionZ = -XcVector3.UnitY;

            layer.Geometry.Add(axis2);

            _mainVM.Refresh();
        }

        /// <summary>
        /// Delegates directly to the state manager's transparency restore.
        /// </summary>
        void Test3()
        {
            _mainVM.StateManager.RestoreTransparencies();
        }

        void Test4()
        {
            if (_mainVM.ActiveDoc.SelectedEntity != null )
            {
               
            }
            
        }
         
        void Test5()
        {
        }

        void Test6()
        {
        }

        /// <summary>
        /// A null list returns with no refresh; an empty list still makes the layer visible and
        /// refreshes.
        /// </summary>
        public void TestNodes(List<XcVector3> vecs, XcColor color)
        {
            if (vecs == null)
                return;
            List<XcPoint> points = new List<XcPoint>();
            // Each vector becomes a grip point with a 6-pixel screen radius, the given color and
            // an aqua highlight; all points are built first and added to the layer afterwards.
            foreach (XcVector3 vec in vecs)
            {
                XcPoint node = new XcPoint();
                node.DrawColor = color;
                node.HighlightColor = XcColor.Aqua;
                node.Position = vec;
                node.ScreenRadius = 6;
                node.NodeType = eSelectionNodeType.Grip;
                points.Add(node);
            }

            foreach (XcPoint point in points)
            {
                test1Layer.Geometry.Add(point);
            }

            // Nodes would not show on a hidden layer, so visibility is switched on only when it is
            // off.
            if (!test1Layer.IsVisible)
                test1Layer.IsVisible = true;

            _mainVM.Refresh();
        }
        /// <summary>
        /// Wraps one vector in a list so the single and multiple cases share TestNodes.
        /// </summary>
        void TestNode(XcVector3 vec, XcColor color)
        {
            TestNodes(new List<XcVector3>() { vec }, color);
        }

        /// <summary>
        /// Draws into the view manager's node layer, not the test layer, so ClearTestLayer does not
        /// remove these lines.
        /// </summary>
        void TestLines(List<XcLines> lines, XcColor color)
        {
            if (lines == null)
                return;

            List<XcLines> testLines = new List<XcLines>();
            Random random = new Random();
            foreach (XcLines line in lines)
            {
                // A new XcLines is built for each input, so the passed objects keep their own
                // color, dash and width settings.
                XcLines linesTest = new XcLines();
                linesTest.DrawColor = new XcColor(random.Next(0, 256), random.Next(0, 256), random.Next(0, 256));
                linesTest.DrawColor = color;
                linesTest.IsDashed = false;
                // The input's points are appended to the copy's own list; the copy shares no list
                // object with the input.
                linesTest.Points.AddRange(line.Points);
                linesTest.LineWidthMultiplier = 2;

                testLines.Add(linesTest);
            }

            foreach (XcLines line in testLines)
            {
                _mainVM.ViewManager.NodeLayer.Geometry.Add(line);
            }
            // The node layer is shown before the refresh so the added lines are visible in that
            // redraw.
            _mainVM.ViewManager.ShowNodeLayer();
            _mainVM.Refresh();
        }

        /// <summary>
        /// Unlike TestLines, this changes the passed lines themselves (arrow off, color, doubled
        /// width) and adds those same objects to the test layer; layer visibility is left as it is.
        /// </summary>
        void TestLine(List<XcLine> lines, XcColor color)
        {
            if (lines == null)
                return;

            foreach (XcLine line in lines)
            {
                line.IsArrow = false;
                line.DrawColor = color;
                line.LineWidthMultiplier = 2f;
                this.test1Layer.Geometry.Add(line);
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// Single-line form of TestLine, sharing the list version's styling.
        /// </summary>
        void TestLine(XcLine line, XcColor color)
        {
            TestLine(new List<XcLine>() { line }, color);
        }

        /// <summary>
        /// The face is added before its color is set; the layer holds the same object, so the color
        /// still applies when drawn.
        /// </summary>
        void TestFace(XcFace face, XcColor color)
        {
            test1Layer.Geometry.Add(face);
            face.DrawColor = color;
            test1Layer.IsVisible = true;
            _mainVM.Refresh();
        }

        /// <summary>
        /// Adds and colors each face, then makes the test layer visible once and refreshes once for
        /// the whole list.
        /// </summary>
        void TestFaces(List<XcFace> faces, XcColor color)
        {
            foreach(XcFace face in faces)
            {
                test1Layer.Geometry.Add(face);
                face.DrawColor = color;
            }

            test1Layer.IsVisible = true;
            _mainVM.Refresh();
        }

        /// <summary>
        /// Sets visibility on the plane itself rather than on the test layer.
        /// </summary>
        void TestPlane(XcPlane plane, XcColor color)
        {
            test1Layer.Geometry.Add(plane);
            plane.DrawColor = color;
            plane.IsVisible = true;

            _mainVM.Refresh();
        }

        /// <summary>
        /// A ray has no end, so it is drawn as a segment from the origin to origin + direction *
        /// 100; for direction (0, 0, 1) and origin (1, 0, 0) the segment ends at (1, 0, 100), and
        /// its length scales with the direction's magnitude.
        /// </summary>
        void TestRay(XcRay ray, XcColor color)
        {
            XcLine line = new XcLine(ray.Origin, ray.Origin + ray.Direction * 100);
            TestLine(line, color);
        }

        /// <summary>
        /// Clears all objects in the accumulative Test Layer.
        /// </summary>
        public void ClearTestLayer()
        {
            test1Layer.Clear();
            _mainVM.Refresh();
        }

        private void Raiden()
        {
            // Clearing first keeps repeated runs from stacking copies of the figure.
            test1Layer.Clear();

            // Head - cone
            XcMesh cone = Modeller.Cone(new XcVector3(0, 1, 0), 1, 2f, 30);
            cone.DrawColor = XcColor.DarkGoldenRod;
            test1Layer.Geometry.Add(cone);

            // Torso - sphere
            XcMesh torso = Modeller.Sphere(new XcVector3(0, 0, 0), 1, 8, 16);
            torso.DrawColor = XcColor.PeachPuff;
            test1Layer.Geometry.Add(torso);

            // The outline repeats its first point at the end to close it; every point lies at z =
            // -0.5 before extrusion along world Z.
            XcMesh face = Modeller.CreateExtrudedMesh(new XcPolyLine()
            {
                Points =
                    {
                        new XcVector3(-1.5f, -1, -.5f),
                        new XcVector3(+1.5f, -1, -.5f),
                        new XcVector3(+1, -4, -.5f),
                        new XcVector3(1.5f, -5, -.5f),
                        new XcVector3(-1.5f, -5, -.5f),
                        new XcVector3(-1, -4, -.5f),
                        new XcVector3(-1.5f, -1, -.5f)
                    }
            }, XcVector3.UnitZ, 1f);

            face.DrawColor = XcColor.SteelBlue;
            test1Layer.Geometry.Add(face);

            // The CreateCircle profile is swept along the three-point hook path to produce a bent
            // tube.
            XcPolyLine poly = Modeller.CreateCircle(new XcVector3(-1.5f, -4, 0), XcVector3.UnitY, .5f, 16);
            XcPolyLine hook = new XcPolyLine();
            hook.Points.Add(new XcVector3(-1.5f, -1, 0));
            hook.Points.Add(new XcVector3(-1.5f, -3, 0));
            hook.Points.Add(new XcVector3(-1.5f, -4, 2));
            XcMesh mesh = Modeller.CreateSweptMesh(poly, hook);
            mesh.DrawColor = XcColor.White;
            test1Layer.Geometry.Add(mesh);

            // The cylinder on the right side (x = 1.5) mirrors the swept hook on the left side (x
            // = -1.5).
            XcMesh straightHook = Modeller.Cylinder(new XcVector3(1.5f, -4, 0), XcVector3.UnitY, 3f, .5f, 16);
            straightHook.DrawColor = XcColor.White;
            test1Layer.Geometry.Add(straightHook);

            _mainVM.Refresh();
        }

        /// <summary>
        /// Writes the active document's IFC data to a file chosen by the user; with no active
        /// document only a message is shown.
        /// </summary>
        private void SaveIfc()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                _mainVM.DisplayMessage("Error creating new IFC document.");
                return;
            }

            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            // The dialog opens in the document's folder with its current file name prefilled.
            FileInfo fileInfo = new FileInfo(doc.Filename);
            saveFileDialog.InitialDirectory = fileInfo.DirectoryName;
            saveFileDialog.ValidateNames = true;
            saveFileDialog.FileName = fileInfo.Name;
            bool? result = saveFileDialog.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true saves, so cancel and a
            // null result both do nothing.
            if (result == true)
            {
                // FileMode.Create creates the file or truncates an existing one, so the previous
                // contents are replaced.
                using (FileStream stream = new FileStream(saveFileDialog.FileName, System.IO.FileMode.Create))
                {
                    doc.IfcDoc.Write(stream);
                }
            }
        }

        /// <summary>
        /// Clears the test layer, then copies the geometry layer's octree bounds into it as boxes.
        /// </summary>
        private void DrawOctree()
        {
            test1Layer.Clear();
            XcLayer layer = _mainVM.GetGeometryLayer();
            // The null-conditional makes a missing layer and a missing octree take the same
            // early-return path.
            if (layer?.Octree == null)
            {
                _mainVM.DisplayMessage("Selected layer is null or octree is empty.");
                return;
            }

            var boxes = layer.Octree.GetBoundsGeometry();
            foreach (XcGeometry box in boxes)
            {
                test1Layer.Geometry.Add(box);
            }
        }
        private void GenerateHelp()
        {
            HelpBuilder.GenerateHelp();
        }

        /// <summary>
        /// Hides every entity in the flattened active tree whose image source is the plate image,
        /// using that image as the type marker.
        /// </summary>
        private void HidePlates()
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage("No doc open.");
                return;
            }

            // GetFlatTreeItems gives a flat list, so nested entities are reached without recursion
            // here.
            List<XcEntity> treeItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems();
            foreach (XcEntity item in treeItems)
            {
                if (item.ImgSource == Constants.IMG_IFC_PLATE)
                {
                    item.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Lists all tools which have no associated unit test. Unit tests end on "UnitTest"
        /// and start with the tool name.
        /// </summary>
        public void UnitTestReport()
        {
            Assembly toolsAssembly = Assembly.GetExecutingAssembly();

            // The tools assembly location must contain "bin" in some casing; the root path ends
            // just before its first match, e.g. a location "C:\Proj\bin\Debug\App.exe" gives
            // "C:\Proj\".
            string rootPath = toolsAssembly.Location.Substring(0, toolsAssembly.Location.ToUpper().IndexOf("BIN"));
            Assembly testsAssembly;
            try
            {
                // If the tests assembly cannot be loaded, the exception text is shown and no
                // report is built.
                testsAssembly = Assembly.LoadFrom(rootPath + "/XceleRAYtor.Tests.dll");
            }
            catch (Exception ex)
            {
                _mainVM.DisplayMessage(ex.ToString());
                return;
            }

            // Loop through Assembly.LoadFrom(path).DefinedTypes for existing unit tests
            Console.WriteLine("asdf");
            // Only types whose direct base type is ToolBase count as tools; a class deriving from
            // another ToolBase subclass is not listed.
            List<Type> toolsClasses = toolsAssembly.GetTypes().Where(t => t.BaseType == typeof(ToolBase)).ToList();
            List<string> unitTestNames = new List<string>();

            foreach (var definedType in testsAssembly.DefinedTypes)
            {
                // DeclaredMethods includes non-public and static methods, so any method whose name
                // ends in "UnitTest" is collected regardless of access.
                foreach (var definedMethod in definedType.DeclaredMethods)
                {
                    if (definedMethod.Name.EndsWith("UnitTest"))
                    {
                        unitTestNames.Add(definedMethod.Name);
                    }
                }
            }

            // Loop through ToolClasses and check if it has an associated unit test.
            // If not it's marked visibly
            StringBuilder sBuilder = new StringBuilder();
            sBuilder.AppendLine("The following tools lack unit tests: ");
            sBuilder.AppendLine("***********************************************************");

            foreach (var type in toolsClasses)
            {
                // A fixed-length prefix of the full type name is cut off, then a trailing "Tool"
                // is removed, so a remaining "WallTool" becomes "Wall" and is matched against test
                // names such as "WallCreateUnitTest".
                string toolName = type.ToString().Substring(12);
                if (toolName.EndsWith("Tool"))
                    toolName = toolName.Substring(0, toolName.Length - 4);

                if (!HasUnitTest(toolName, unitTestNames))
                {
                    sBuilder.AppendLine(toolName);
                }
            }

            // The header lines are shown even when every tool has a matching test.
            _mainVM.DisplayMessage(sBuilder.ToString());
        }

        /// <summary>
        /// The current IFC document is closed before a new piece document becomes active and the
        /// view is refreshed.
        /// </summary>
        public void CreatePiece()
        {
            _mainVM.CloseIfc();
            XcDoc doc = DocUtils.CreatePieceDoc(false);
            _mainVM.ActiveDoc = doc;
            _mainVM.Refresh();
        }

        /// <summary>
        /// Same sequence as CreatePiece, with a structure document instead.
        /// </summary>
        public void CreateStructure()
        {
            _mainVM.CloseIfc();
            XcDoc doc = DocUtils.CreateStructureDoc();
            _mainVM.ActiveDoc = doc;
            _mainVM.Refresh();
        }

        /// <summary>
        /// Checks whether one of the test names starts with the given tool name.
        /// </summary>
        public bool HasUnitTest(string toolName, List<string> testNames)
        {
            foreach (string str in testNames)
            {
                if (str.StartsWith(toolName))
                    return true;
            }
            return false;
        }
        
        /// <summary>
        /// Counts the children of concrete entities below building storeys whose tree name refers to the serial number.
        /// </summary>
        /// <param name="doc"> DocIfc document to loop through</param>
        /// <returns>Number of conflicting entities</returns>
        public int ConnectionReportTest(XcDoc doc)
        {
            var testlist = doc.ActiveTree.GetFlatTreeItems();
            List<XcEntity> storeyEntities = new List<XcEntity>();
            int conflicting = 0;

            foreach (var entity in testlist)
            {
                // Locate Building Storeys
                if (entity.ImgSource == Constants.IMG_STOREY)
                {
                    storeyEntities.Add(entity);

                    // Locate Concretes
                    foreach (XcEntity child in entity.GetAllChildren())
                    {

                        if (XcUtils.IsConcreteEntity(child))
                        {
                            foreach (XcEntity cChild in child.GetAllChildren())
                            {
                                // Only names ending in "})!" are examined, and each one is also
                                // made editable by clearing IsTreeNameReadOnly, whether or not it
                                // is counted.
                                if (cChild.TreeName.EndsWith("})!"))
                                {
                                    cChild.IsTreeNameReadOnly = false;
                                    // Takes the text after the first '{' and removes "})!", e.g.
                                    // "Part {Serial number})!" becomes "Serial number" and is
                                    // counted; with no '{', IndexOf gives -1, so the whole name is
                                    // used.
                                    if (cChild.TreeName.Substring(cChild.TreeName.IndexOf('{') + 1).Replace("})!", "").Equals("Serial number"))
                                    {
                                        conflicting++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return conflicting;
        }

        /// <summary>
        /// Renames a piece's serial number in a chosen .IAC text file and splits it at the
        /// IfcBuildingElementProxy line into an .iar file (lines before it) and an .iax file (that
        /// line onward).
        /// </summary>
        public void ConvertPieceJob()
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "IFC4 ASBuilt (.IAC)|*.IAC";
            if (openFileDialog.ShowDialog() == false)
                return;
            // The serial number is the file name's text before the first '-', e.g. "12345-A.IAC"
            // gives "12345"; a name with no '-' or starting with '-' is rejected.
            string fileName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            int tokenIndex = fileName.IndexOf('-');
            if (tokenIndex < 0)
            {
                _mainVM.DisplayMessage("Unable to parse REBDATA from the filename.");
                return;
            }

            string serialNumber = fileName.Substring(0, tokenIndex);
            if (String.IsNullOrEmpty(serialNumber))
            {
                _mainVM.DisplayMessage("Unable to parse REBDATA from the filename.");
                return;
            }

            StringInput inputBox = new StringInput("Project no.", "Rename to: ", true);
            // Owning the dialog by the main window keeps it modal over that window.
            inputBox.Owner = Application.Current.MainWindow;
            inputBox.Title = "Rename REBDATA";
            // Only an explicit false cancels; the entered text is not checked, so an empty entry
            // removes the serial number wherever it is replaced.
            if (inputBox.ShowDialog() == false)
            {
                return;
            }
            string inputboxValue = inputBox.inputBox.Text;

            string[] fileContent = File.ReadAllLines(openFileDialog.FileName);
            bool foundPiece = false;
            for (int i = 0; i < fileContent.Length; i++)
            {
                if (fileContent[i].Contains("BEGIN:TXT"))
                {
                    // Replace changes every occurrence of the serial number within this line, and
                    // the break limits the change to the first "BEGIN:TXT" line.
                    fileContent[i] = fileContent[i].Replace(serialNumber, inputboxValue);
                    foundPiece = true;
                    break;
                }
            }
            if (!foundPiece)
            {
                _mainVM.DisplayMessage("ERROR is TALSAVIA file. ");
                return; //File is corrupt!
            }

            bool isProxy = false;
            // foundPiece is reused here to mean the Pset_BeamCommon line was found.
            foundPiece = false;
            for (int i = 0; i < fileContent.Length; i++)
            {
                if (fileContent[i].Contains("Pset_BeamCommon"))
                {
                    foundPiece = true;
                    //Check if the second part of the IfcPropertySet is in LIST or SET format - important to identify which
                    //item we're looking for.
                    if (!fileContent[i].Contains("**PG=SET:(p=0b,u=/1b,r=/1b,"))
                    {
                        break; //LIST format for IfcPropertySets has dependent entities and won't be easily editable  
                    }
                    isProxy = true;
                    break;
                }
            }
            if (!foundPiece)
            {
                _mainVM.DisplayMessage("Unsupported format - unable to locate suitable property set. Exiting.");
                return;
            }

            //Locate 'IfcBuildingElementProxy' class
            int proxyIndex = -1;
            for (int i = 0; i < fileContent.Length; i++)
            {
                // Exact string equality, so a line with surrounding spaces or other text does not
                // count as the split point.
                if (fileContent[i] == "CLASS:IfcBuildingElementProxy")
                {
                    proxyIndex = i;
                    break;
                }
            }
            if (proxyIndex == -1)
            {
                _mainVM.DisplayMessage("Unable to locate 'IfcBuildingElementProxy'. Exiting.");
                return;
            }

            //look for partName value, so we can procced with renaming the properties
            if (!isProxy)
            {
                int partValueIndex = -1;
                // Searching from proxyIndex keeps every later edit inside the portion written to
                // the .iax file.
                for (int i = proxyIndex; i < fileContent.Length; i++)
                {
                    if (fileContent[i].Contains("**PR=**PRI,(NV=\'Part name\',VE="))
                    {
                        partValueIndex = i;
                        break;
                    }
                }
                if (partValueIndex < 0)
                {
                    _mainVM.DisplayMessage("Unable to locate Part Name value. Exiting.");
                    return;
                }

                //Fix the naming in Properties
                for (int i = partValueIndex; i < fileContent.Length; i++)
                {
                    // The serial number must follow "VE=" directly for the Serial number or Part
                    // name property to be rewritten, and every such line from the Part name line
                    // onward is changed.
                    if (fileContent[i].Contains("**PR=**PRID,(NV=\'Serial number\',VE=" + serialNumber))
                    {
                        fileContent[i] = fileContent[i].Replace("**PR=**PRID,(NV=\'Serial number\',VE=" + serialNumber, "**PR=**PRID,(NV=\'Serial number\',VE=" + inputboxValue);
                    }
                    else if (fileContent[i].Contains("**PR=**PRI,(NV=\'Part name\',VE=" + serialNumber))
                    {
                        fileContent[i] = fileContent[i].Replace("**PR=**PRI,(NV=\'Part name\',VE=" + serialNumber, "**PR=**PRI,(NV=\'Part name\',VE=" + inputboxValue);
                    }
                }
            }

            // Every occurrence of the serial number in the base name is replaced, e.g. "12345-A"
            // with input "999" gives "999-A", producing "999-A.iax" and "999-A.iar" beside the
            // source file.
            string fileNameOnly = fileName.Replace(serialNumber, inputboxValue);
            string outputDir = Path.GetDirectoryName(openFileDialog.FileName);

            using (StreamWriter editor = new StreamWriter(outputDir + "\\" + fileNameOnly + ".iax"))
            {
                // The .iax output starts with the proxy line itself, so no line is written to both
                // files.
                for (int i = proxyIndex; i < fileContent.Length; i++)
                {
                    editor.WriteLine(fileContent[i]);
                }
            }

            // Lines are rewritten with WriteLine, so the outputs use the writer's default encoding
            // and line ending rather than the source file's.
            using (StreamWriter writer = new StreamWriter(outputDir + "\\" + fileNameOnly + ".iar"))
            {
                for (int i = 0; i < proxyIndex; i++)
                {
                    writer.WriteLine(fileContent[i]);
                }
            }
        }

        /// <summary>
        /// Lists the distinct codes of concrete entities in an Ifc0 document in a new, visible
        /// Excel workbook beside the project number; the workbook is left open and unsaved.
        /// </summary>
        public void ExportProducts()
        {
            //this tool exports project no. and it's serial number.
            XcDoc doc = _mainVM.ActiveDoc;

            //Doc should be ifc 0 (the assembly)
            if (doc == null)
            {
                _mainVM.DisplayMessage("No active assembly loaded. Exiting.");
                return;
            }

            if (doc.GetDocType() != eDocType.Ifc0)
            {
                _mainVM.DisplayMessage("No active assembly loaded. Exiting.");
                return;
            }
            List<XcEntity> items = doc.ActiveTree.GetFlatTreeItems();

            //Loop through once for validation, just to get the item count
            HashSet<string> uqItems = new HashSet<string>();
            // The HashSet drops duplicate codes, so each code gets one row; its iteration order
            // sets the row order.
            foreach (XcEntity entity in items)
            {
                if (!XcUtils.IsConcreteEntity(entity))
                    continue;

                string serialNumber = entity.GetCode();
                uqItems.Add(serialNumber);
            }

            //Create an EXCELFILE - embedded in XceleRAYtor tool
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            excel.Visible = true;
            Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;

            // Row 1 holds the headers, so data rows start at 2.
            worksheet.Cells[1, 1] = "Serial number";
            worksheet.Cells[1, 2] = "Part name";
            worksheet.Columns.ColumnWidth = 15;
            worksheet.Columns.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

            int startingIndex = 2;
            // The leading apostrophe makes Excel store the project number as text, keeping leading
            // zeros and preventing numeric conversion.
            string projectNo = '\'' + _mainVM.ActiveDoc.GetProjectNumber();
            foreach (string serialNumber in uqItems)
            {
                worksheet.Cells[startingIndex, 1] = projectNo;
                worksheet.Cells[startingIndex, 2] = serialNumber;
                startingIndex++;
            }
        }
        /// <summary>
        /// Show opens the material test window without blocking, so the main window stays usable
        /// while it is open.
        /// </summary>
        public void MaterialWindow()
        { 
            DravoVia.UI.MaterialTestWindow materialWindow = new DravoVia.UI.MaterialTestWindow(_mainVM);
            materialWindow.Show();     
        }
        
    }
}
