/*
 * Loads a plant model and, for the West plant, places the pieces poured on each bed on a chosen
 * date. OnStart asks for a plant and a date in BedOptionsWindow. "East" loads an OBJ model into
 * the tool layer, reads pours and stops there. "West" loads another OBJ, then reads a bed-position
 * text file and the day's pours. For each bed line, it loads the first mark's piece drawing,
 * places the piece on the main geometry layer and adds a bed/piece pair to the tree of a new
 * document, which becomes active. OnClose clears that layer and closes the active document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;

namespace DravoVia;

/// <summary>
/// Plant view tool
/// </summary>
public class PlantViewTool(MainWindowViewModel mainVM) : ToolBase(mainVM, eLicenseTypes.Standard, eDocType.Any, eTreeStyle.Simple, "News", eCommandLocation.Secondary, eCyteRelRequirements.None)
{
    protected override void OnStart()
    {
        PlantView();
        _mainVM.Refresh();
    }

    protected override void OnClose()
    {
        // This clears the main geometry layer, which holds the placed pieces.
        _mainVM.GetGeometryLayer().Geometry.Clear();

        // After PlantView this is the new plant document.
        if (_mainVM.ActiveDoc is not null)
        {
            _mainVM.ActiveDoc.Close();
        }

        _mainVM.Refresh();
    }

    /// <summary>
    /// Plant View
    /// </summary>
    private void PlantView()
    {
        BedOptionsWindow options = new BedOptionsWindow();

        // ShowDialog returns a nullable bool, and only true continues; cancelling leaves the scene
        // unchanged.
        if (options.ShowDialog() != true)
        {
            return;
        }

        string setting = options.SelectedPlant;

        XcDoc newDoc = new XcDoc();
        XcTree tree = new XcTree(eTreeStyle.Default);
        // The model and position files are read from the PlantView folder next to the running
        // assembly.
        string directoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PlantView\\";

        // The comparisons are exact and case-sensitive. A value other than East, West or null
        // skips model loading and still goes on to the bed file.
        if (setting == "East")
        {
            XcModel eastModel = ObjReader.Read(directoryPath + "3ha-Bim360-Rev1.obj")!.Model!;
            GetLayer().Geometry.Add(eastModel);

            List<PtPour> pours = [];
            List<PtBed> beds = [];
            _mainVM.CyteRelManager.CyteRelService.ReadPours(options.SelectedDate.Value, pours, beds);

            return;
        }
        else if (setting == "West")
        {
            ObjData obj = ObjReader.Read(directoryPath + "mba_3_west_building.obj")!;
            GetLayer().Geometry.Add(obj.Model!);
        }
        else if (setting is null)
        {
            return;
        }

        // the result of this script produced manual edits to dim1 and dim2 bed positioning
        string[] textlines = File.ReadAllLines(directoryPath + "mba_3_WEST_building_07_26_23.txt");

        // Value throws if no date was chosen.
        DateTime date = options.SelectedDate.Value;

        newDoc.Trees.Add(tree);
        newDoc.ActiveTree = tree;

        List<PtPour> allPours = [];
        List<PtBed> allBeds = [];
        _mainVM.CyteRelManager.CyteRelService.ReadPours(date, allPours, allBeds);

        // Each line is split on single spaces. Field 0 is the bed number, 1 and 2 are the x and y
        // position, 4 to 6 are integer X-direction components and 7 is the bed length. Field 3 is
        // not read.
        for (int i = 0; i < textlines.Length; i++)
        {
            var split = textlines[i].Split(' ');

            string bedNo = split[0];
            float x = float.Parse(split[1]);
            float y = float.Parse(split[2]);
            XcVector3 xdir = new XcVector3(int.Parse(split[4]), int.Parse(split[5]), int.Parse(split[6]));
            float bedLength = float.Parse(split[7]);

            XcLayer layer = _mainVM.GetGeometryLayer();

            // Every pour whose bed number matches exactly is processed, so several pours on one
            // bed each add their own bed entity.
            foreach (PtPour pour in allPours)
            {
                if (pour.Bed.BedNo.Equals(bedNo))
                {
                    // Only the first mark of a pour is placed.
                    if (pour.Marks.Count > 0)
                    {
                        if (pour.Marks.Count >= 1)
                        {
                            string piecename = pour.Marks[0].MarkNumber;
                            string pieceCode = pour.Marks[0].Code;
                            string jobpath = pour.Job.PieceDrawingPath;

                            // The drawing path is the job path, then the piece code, then the mark
                            // number plus ".CXP". A missing file skips the pour.
                            if (File.Exists(jobpath + "\\" + pieceCode + "\\" + piecename + ".CXP"))
                            {
                                XcDoc jobDoc = new XcDoc();
                                jobDoc.Load(jobpath + "\\" + pieceCode + "\\" + piecename + ".CXP", false, null, _mainVM.Settings.UniversalIfcSettings.GetMergePropertyString());

                                XcModel? jobModel = XcUtils.GetPAConcreteEntity(jobDoc.GetTree(eTreeStyle.Default)!.Items).Geometry as XcModel;
                                // The X length is read before the document is closed. A null model
                                // gives 0 and adds no entities.
                                float jobModelLength = jobModel?.GetExtents(true).LengthX ?? 0f;
                                jobDoc.Close();

                                if (jobModel is not null)
                                {
                                    XcEntity bedItem = new XcEntity(newDoc);
                                    XcEntity jobItem = new XcEntity(newDoc);

                                    bedItem.TreeName = bedNo;
                                    bedItem.ImgSource = "lscbed";
                                    jobItem.TreeName = piecename;
                                    jobItem.Geometry = jobModel;

                                    tree.Items.Add(bedItem);
                                    bedItem.AddMoveChild(jobItem);

                                    // calculate rotation
                                    float angle = XcVector3.CalculateAngle(xdir, XcVector3.UnitX);
                                    XcMatrix rotation = XcMatrix.CreateFromAxisAngle(XcVector3.UnitZ, angle);
                                    XcMatrix translation = XcMatrix.CreateTranslation((bedLength - jobModelLength) / 2f, 0f, 0f);

                                    // move to correct position (all in feet)
                                    XcMatrix move = XcMatrix.CreateTranslation(x, y, 1);

                                    foreach (XcMesh mesh in jobModel.Meshes)
                                    {
                                        XcGeometry geo = mesh;
                                        geo.Transform = geo.Transform * translation * rotation * move;
                                    }

                                    // The piece goes on the main geometry layer, not this tool's
                                    // layer.
                                    layer.Geometry.Add(jobModel);
                                }
                            }
                        }
                    }
                }
            }
        }

        // The new document holds the bed tree and is closed by OnClose.
        _mainVM.ActiveDoc = newDoc;
    }
}
