/*
 * Exports the active formwork tree as a construction-order worksheet and draws colored zone boxes
 * with labels in the 3D view. GenerateErection walks the tree three levels deep (part floor, sub
 * floor, concrete item) and writes one sheet row per concrete item, plus one row per set child in
 * one of its modes. Rows are numbered with a running counter and a major.minor code built by
 * MakeWBS. CreateErectionLayer rebuilds the shared erectionLayer from scratch: GetExtents merges
 * each qualifying zone's child models into one bounding box, which becomes a transparent mesh
 * colored by GetColor and labeled by CreateText, and the view is then refreshed.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;

namespace DravoVia
{
    public partial class ErectionManager : DravoVia.UI.ViewModelBase
    {
        //거푸집 현황
        private void GenerateErection(bool includeSets)
        {
            // includeSets chooses between two exports of the active formwork tree. With true,
            // every third-level item is written plus selected set children below it, and the
            // project name gets an M prefix only while IsShowingM is set. With false, only items
            // passing IsConcreteEntity are written, set children are skipped, and the prefix is
            // always added. Both paths open a visible workbook and neither saves nor closes it
            // here.
            var doc = MVM.ActiveDoc;
            if (doc == null)
                return;

            if (includeSets)
            {
                var tree = doc.ActiveTree;
                // Only a formwork-style active tree is exported; any other style returns before
                // any workbook is created.
                if (tree == null || tree.Style != eTreeStyle.FormWork)
                    return;

                logger.Info("2DShop DrawingManager_CreateErectionFloors executed");

                //엑셀 파일을 생성 (엑셀생성)
                dynamic excelApp = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                // The COM object created from the class id above is driven late-bound through
                // dynamic, and its window is shown before any cells are written.
                excelApp.Visible = true;

                var workbook = excelApp.Workbooks.Add(Type.Missing);
                var xlSheets = workbook.Sheets;
                // The new sheet is inserted before the workbook's first sheet, so it becomes the
                // leftmost tab; these collections are 1-based.
                var workSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlSheets.Add(xlSheets[1], Type.Missing, Type.Missing, Type.Missing);

                workSheet.Cells[1, 1] = "프로젝트 이름";
                //1종 : 구분층 순서
                if (tree.Items.Count > 1)
                {
                    // With more than one top-level item the sheet uses seven columns, the second
                    // holding the part-floor ordinal; with one item that column is dropped and
                    // every later column shifts left by one. The same test is repeated for each
                    // data row so rows match the header layout. The count includes null items,
                    // while the loop below skips them.
                    workSheet.Cells[1, 1] = "구분층 이름";
                    workSheet.Cells[1, 2] = "구분층순서";
                    workSheet.Cells[1, 3] = "순서번호";
                    workSheet.Cells[1, 4] = "구분층 시공 순서";
                    workSheet.Cells[1, 5] = "변경층";
                    workSheet.Cells[1, 6] = "시공분류";
                    workSheet.Cells[1, 7] = "비고";
                }
                else//2종 : 층 순서
                {
                    workSheet.Cells[1, 1] = "구분층 이름";
                    workSheet.Cells[1, 2] = "순서번호";
                    workSheet.Cells[1, 3] = "층 시공 순서";
                    workSheet.Cells[1, 4] = "변경층";
                    workSheet.Cells[1, 5] = "시공분류";
                    workSheet.Cells[1, 6] = "비고";
                }

                //projectName
                int row = 2;
                // Data rows start at row 2 beneath the headers; projectName fills column 1 of
                // every row and also prefixes the sheet name at the end.
                string projectName = null;
                if (IsShowingM)
                {
                    projectName = "M" + MVM.ActiveDoc.GetProjectNumber();
                }
                else
                {
                    projectName = MVM.ActiveDoc.GetProjectNumber();
                }

                //구분층
                var partFloorItems = tree.Items.Where(x => x != null).ToList();
                // temp is a running sequence number across the whole sheet, advanced once per
                // written row and never reset between floors; for example, two concrete items that
                // each have one matching set child are numbered 1, 2, 3, 4.
                int temp = 1;
                for (int i = 0; i < partFloorItems.Count; i++)
                {
                    var partFloorItem = partFloorItems[i];
                    for (int j = 0; j < partFloorItem.Children.Count; j++)
                    {
                        var partFloorItem2 = partFloorItem.Children[j];
                        for (int k = 0; k < partFloorItem2.Children.Count; k++)
                        {
                            var concreteItem = partFloorItem2.Children[k];
                            // The WBS pair is filled from the loop indices i+1 and j+1 when the
                            // concrete row is written and is then reused by that item's set rows,
                            // so the concrete row must be written first.
                            var wbs_Row = 0;
                            var wbs_Column = 0;
                            var remark = "NONE";
                            // remark starts as NONE and, when the item has a property named 비고,
                            // becomes NONE followed by that property's value; the first such
                            // property wins, and the same remark is copied onto the item's set
                            // rows.
                            var property = concreteItem.Properties.Where(x => x != null && x.Name == "비고").FirstOrDefault();
                            if (property != null)
                            {
                                remark = "NONE : " + property.Value;

                            }
                            if (tree.Items.Count > 1)
                            {
                                workSheet.Cells[row, 1] = projectName;
                                wbs_Row = i + 1;
                                wbs_Column = j + 1;
                                workSheet.Cells[row, 2] = wbs_Row;
                                // Example: the third part floor and second sub floor give wbs_Row
                                // 3 and the code 3.02.
                                workSheet.Cells[row, 3] = MakeWBS(wbs_Row, wbs_Column);
                                workSheet.Cells[row, 4] = temp;
                                workSheet.Cells[row, 5] = concreteItem.MarkNumber;
                                workSheet.Cells[row, 6] = "CONCRETE";
                                workSheet.Cells[row, 7] = remark;
                            }
                            else
                            {
                                workSheet.Cells[row, 1] = projectName;
                                wbs_Row = i + 1;
                                wbs_Column = j + 1;
                                workSheet.Cells[row, 2] = MakeWBS(wbs_Row, wbs_Column);
                                workSheet.Cells[row, 3] = temp;
                                workSheet.Cells[row, 4] = concreteItem.MarkNumber;
                                workSheet.Cells[row, 5] = "CONCRETE";
                                workSheet.Cells[row, 6] = remark;
                            }
                            temp++;
                            row++;

                            //leaf
                            for (int l = 0; l < concreteItem.Children.Count; l++)
                            {
                                var itemLeaf = concreteItem.Children[l];
                                // Only direct children whose ImgSource equals one of these six
                                // icon names get rows. They are written with their TreeName in the
                                // mark column, tagged CONCRETE like their parent, and take their
                                // own sequence number. Grandchildren are not visited.
                                if (itemLeaf.ImgSource == "Arch_Falseworks" ||
                                    itemLeaf.ImgSource == "Construction_Set" ||
                                    itemLeaf.ImgSource == "Ceiling_Set" ||
                                    itemLeaf.ImgSource == "Wall_Set" ||
                                    itemLeaf.ImgSource == "Slab_Set" ||
                                    itemLeaf.ImgSource == "Column_SetFormwork"
                               )
                                {
                                    if (tree.Items.Count > 1)
                                    {
                                        workSheet.Cells[row, 1] = projectName;
                                        workSheet.Cells[row, 2] = wbs_Row;
                                        workSheet.Cells[row, 3] = MakeWBS(wbs_Row, wbs_Column);
                                        workSheet.Cells[row, 4] = temp;
                                        workSheet.Cells[row, 5] = itemLeaf.TreeName;
                                        workSheet.Cells[row, 6] = "CONCRETE";
                                        workSheet.Cells[row, 7] = remark;
                                    }
                                    else
                                    {
                                        workSheet.Cells[row, 1] = projectName;
                                        workSheet.Cells[row, 2] = MakeWBS(wbs_Row, wbs_Column);
                                        workSheet.Cells[row, 3] = temp;
                                        workSheet.Cells[row, 4] = itemLeaf.TreeName;
                                        workSheet.Cells[row, 5] = "CONCRETE";
                                        workSheet.Cells[row, 6] = remark;
                                    }
                                    temp++;
                                    row++;
                                }
                            }
                        }
                    }
                }
                // The sheet is renamed only after all rows are written, joining projectName with a
                // fixed suffix.
                workSheet.Name = projectName + "_거푸집현황";
            }
            else
            {
                var tree = doc.ActiveTree;
                if (tree == null || tree.Style != eTreeStyle.FormWork)
                    return;

                logger.Info("2DShop DrawingManager_CreateErectionFloors executed");

                //엑셀 파일을 생성 (엑셀생성)
                dynamic excelApp = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                excelApp.Visible = true;

                var workbook = excelApp.Workbooks.Add(Type.Missing);
                var xlSheets = workbook.Sheets;
                var workSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlSheets.Add(xlSheets[1], Type.Missing, Type.Missing, Type.Missing);

                workSheet.Cells[1, 1] = "프로젝트 이름";
                //1종 : 구분층 순서
                if (tree.Items.Count > 1)
                {
                    workSheet.Cells[1, 1] = "구분층 이름";
                    workSheet.Cells[1, 2] = "구분층순서";
                    workSheet.Cells[1, 3] = "순서번호";
                    workSheet.Cells[1, 4] = "구분층 시공 순서";
                    workSheet.Cells[1, 5] = "변경층";
                    workSheet.Cells[1, 6] = "시공분류";
                    workSheet.Cells[1, 7] = "비고";
                }
                else//2종 : 층 순서
                {
                    workSheet.Cells[1, 1] = "구분층 이름";
                    workSheet.Cells[1, 2] = "순서번호";
                    workSheet.Cells[1, 3] = "층 시공 순서";
                    workSheet.Cells[1, 4] = "변경층";
                    workSheet.Cells[1, 5] = "시공분류";
                    workSheet.Cells[1, 6] = "비고";
                }

                //projectName
                int row = 2;
                // In this branch the M prefix is applied whatever the value of IsShowingM.
                string projectName = "M" + MVM.ActiveDoc.GetProjectNumber();

                //구분층
                var partFloorItems = tree.Items.Where(x => x != null).ToList();
                int temp = 1;
                for (int i = 0; i < partFloorItems.Count; i++)
                {
                    var partFloorItem = partFloorItems[i];
                    for (int j = 0; j < partFloorItem.Children.Count; j++)
                    {
                        var partFloorItem2 = partFloorItem.Children[j];
                        for (int k = 0; k < partFloorItem2.Children.Count; k++)
                        {
                            var concreteItem = partFloorItem2.Children[k];
                            var wbs_Row = 0;
                            var wbs_Column = 0;
                            var remark = "NONE";
                            var property = concreteItem.Properties.Where(x => x != null && x.Name == "비고").FirstOrDefault();
                            if (property != null)
                            {
                                remark = "NONE : " + property.Value;

                            }

                            // Items rejected by IsConcreteEntity produce no row and advance
                            // neither temp nor row, so sequence numbers stay consecutive over the
                            // written rows only.
                            if (XcUtils.IsConcreteEntity(concreteItem))
                            {
                                if (tree.Items.Count > 1)
                                {
                                    workSheet.Cells[row, 1] = projectName;
                                    wbs_Row = i + 1;
                                    wbs_Column = j + 1;
                                    workSheet.Cells[row, 2] = wbs_Row;
                                    workSheet.Cells[row, 3] = MakeWBS(wbs_Row, wbs_Column);
                                    workSheet.Cells[row, 4] = temp;
                                    workSheet.Cells[row, 5] = concreteItem.MarkNumber;
                                    workSheet.Cells[row, 6] = "CONCRETE";
                                    workSheet.Cells[row, 7] = remark;
                                }
                                else
                                {
                                    workSheet.Cells[row, 1] = projectName;
                                    wbs_Row = i + 1;
                                    wbs_Column = j + 1;
                                    workSheet.Cells[row, 2] = MakeWBS(wbs_Row, wbs_Column);
                                    workSheet.Cells[row, 3] = temp;
                                    workSheet.Cells[row, 4] = concreteItem.MarkNumber;
                                    workSheet.Cells[row, 5] = "CONCRETE";
                                    workSheet.Cells[row, 6] = remark;
                                }
                                temp++;
                                row++;

                            }
                        }
                    }
                }
                workSheet.Name = projectName + "_거푸집현황";
            }
        }

        private string MakeWBS(int major, int minor)
        {
            // Formats a two-level code as major, a dot, and minor padded to two digits: (3, 7)
            // gives 3.07 and (3, 12) gives 3.12. Callers pass j+1, so minor is at least 1, and a
            // value of 100 or more prints all its digits.
            if (minor < 10)
            {
                return major.ToString() + ".0" + minor.ToString();
            }
            else
            {
                return major.ToString() + "." + minor.ToString();
            }
        }

        private void CreateErectionLayer()
        {
            // The layer is emptied before any check, so with showColoredZones off, no document, a
            // non-structure document or no formwork tree it stays empty; MVM.Refresh is reached
            // only after a formwork tree has been processed.
            erectionLayer.Clear();

            if (!showColoredZones)
                return;
            var doc = MVM.ActiveDoc;
            if (doc == null)
                return;

            if (!XcUtils.IsStructure(doc))
                return;

            // Unlike GenerateErection, this takes the first formwork tree in doc.Trees rather than
            // the active tree.
            var tree = doc.Trees.Where(x => x != null && x.Style == eTreeStyle.FormWork).FirstOrDefault();
            if (tree == null)
                return;

            int index = 0;
            foreach (var partFloor in tree.Items)
            {
                // Only top-level items with this icon, and their direct children with the zone
                // icon, are drawn; no deeper levels are searched.
                if (partFloor.ImgSource == "EngDrawing_F2")
                {
                    foreach (var concrete in partFloor.Children)
                    {
                        if (concrete.ImgSource == "Insulation_TipIcon")
                        {
                            var extents = GetExtents(concrete);
                            // A zone with no child model yields null extents and is skipped
                            // without using up a color.
                            if (extents != null)
                            {
                                XcMesh mesh = extents.CreateMesh();
                                mesh.DrawColor = GetColor(index);
                                index++;
                                // index cycles through 0 to 5, so zones one to seven get Yellow,
                                // Green, Turquoise, Blue, Violet, Red, then Yellow again.
                                if (index > 5)
                                {
                                    index = 0;
                                }
                                mesh.IsTransparent = true;

                                erectionLayer.Geometry.Add(mesh);


                                // Each zone adds two geometries to the layer, the box mesh
                                // followed by its label.
                                var textGeo = CreateText(extents, concrete.TreeName);
                                erectionLayer.Geometry.Add(textGeo);
                            }

                        }
                    }

                }
            }

            MVM.Refresh();
        }

        private XcText3d CreateText(XcExtents extents, string text)
        {
            // Builds a label lying in the XY plane, reading along +X with lines running toward -Y,
            // centered over the box and raised one unit above its top face.
            var xcText3D = new XcText3d("Consolas");
            GraphicsOptionsManager.SetGraphicsOptions(MVM.ActiveDoc, xcText3D, MVM.Settings, false);


            xcText3D.Text = text;
            xcText3D.TextHeightMultiplier = 4f;

            xcText3D.DirectionRight = XcVector3.UnitX;
            xcText3D.DirectionDown = -XcVector3.UnitY;

            var center = extents.GetCenterPoint();
            center.Z = extents.MaxZ + 1;
            // The width is measured after Text and TextHeightMultiplier are set so that it
            // reflects them. Because the text extends right and downward from Position, shifting
            // left by half the width and toward +Y by half the height centers the label on the box
            // center.
            center = center - XcVector3.UnitX * (xcText3D.GetTextWidth() / 2);
            center = center + XcVector3.UnitY * (xcText3D.TextHeight / 2);

            xcText3D.Position = center;

            return xcText3D;
        }

        private XcColor GetColor(int colorIndex)
        {
            // Indexes 0 to 5 map to six distinct colors; any other value, including a negative
            // one, falls through to Red, the same as 5.
            switch (colorIndex)
            {
                case 0:
                    return XcColor.Yellow;
                case 1:
                    return XcColor.Green;
                case 2:
                    return XcColor.Turquoise;
                case 3:
                    return XcColor.Blue;
                case 4:
                    return XcColor.Violet;
                case 5:
                    return XcColor.Red;
            }

            return XcColor.Red;
        }

        private XcExtents GetExtents(XcEntity zone)
        {
            // extentsFinal stays null until the first child with XcModel geometry is found, so a
            // null result means no child had a model; otherwise it is the union of every model
            // child's extents. Only direct children are read, and children with other geometry
            // types are ignored.
            XcExtents extentsFinal = null;

            foreach (var entity in zone.Children)
            {
                var model = entity.Geometry as XcModel;
                if (model != null)
                {
                    if (extentsFinal == null)
                    {
                        extentsFinal = new XcExtents();
                    }

                    var extents = model.GetExtents(true);
                    extentsFinal.AddExtents(extents);
                }
            }

            return extentsFinal;
        }
    }
}
