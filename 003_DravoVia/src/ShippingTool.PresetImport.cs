/*
 * Applies a saved shipping preset to the active 3D laser product document, matching the preset,
 * its trailer and each equipment item by name against the current handling settings.
 * ImportPresetShipping checks its inputs, switches the tree style if needed and finds the concrete
 * piece, whose extents drive every placement. With a trailer, it imports the trailer, optionally
 * flips and stretches it, shifts it by the headboard offset, then imports and positions each
 * equipment item. Without a trailer, it adds a plain note entity instead. Both paths then apply
 * the preset's note, link, annotation, auto-dimension, view and critical flag to that entity and
 * refresh the document. FlipTrailer turns a mirrored trailer 180 degrees and records the new state
 * in the trailer's CustomData.
 */
using Fluent;
using netDxf;
using Pather.CSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices.JavaScript;
using System.Security.Policy;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DravoVia.Core;
using static DravoVia.Core.BOM;
using DravoVia.Geometry;
using DravoVia.Settings;


namespace DravoVia
{
    public partial class ShippingTool : ToolBase
    {
        #region IMPORT
        public void ImportPresetShipping(object shippingObj, bool PostProcessing = false)
        {
            // The cast throws if the argument is not a HandlingSettingPresetItem. The preset is
            // then looked up again by Name so that the instance from settings is used. If names
            // repeat, the first match wins.
            HandlingSettingPresetItem shipping = (HandlingSettingPresetItem)shippingObj;
            shipping = _mainVM.Settings.HandlingSettings.ShippingPresets.FirstOrDefault(s => s.Name == shipping.Name);
            if (shipping == null)
            {
                _mainVM.DisplayMessage(StringLibrary.StringLookupById(59038));//Shipping is null
                return;
            }

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                _mainVM.DisplayMessage(StringLibrary.StringLookupById(61881));//Please import a valid file or new document
                return;
            }

            // A document that exists but is of another type gets the same message as a missing
            // one.
            if (doc.GetDocType() != eDocType.AWSIM_3D_LaserProduct)
            {
                _mainVM.DisplayMessage(StringLibrary.StringLookupById(61881));//Please import a valid file or new document.
                return;
            }

            // The trailer and equipment checks run only when the preset uses a trailer. Every
            // equipment row must have an item chosen, or nothing is imported.
            if (!shipping.NoTrailer)
            {
                if (shipping.SelectedTrailer == null)
                {
                    _mainVM.DisplayMessage(StringLibrary.StringLookupById(61706));//No trailer selected
                    return;
                }

                foreach (var item in shipping.EquipmentAdded)
                {
                    if (item.EquipmentItem == null)
                    {
                        _mainVM.DisplayMessage(StringLibrary.StringLookupById(62691));//An item was selected but not chosen
                        return;
                    }
                }
            }


            // The tree style is switched before the tree is read, so the concrete entity is
            // searched in a tree of that style.
            if (doc.ActiveTree.Style != eTreeStyle.SINGLEFILE_TUBE_2D3D)
            {
                doc.SetTree(eTreeStyle.SINGLEFILE_TUBE_2D3D);
            }

            var tree = doc.ActiveTree;
            var paConcreteEntity = XcUtils.GetPAConcreteEntity(tree.Items);
            if (paConcreteEntity == null)
            {
                // This failure is logged rather than shown to the user, and the import stops
                // before anything is added.
                _Logger.Error(StringLibrary.StringLookupById(57758));//No access to finished geometry data
                return;
            }

            HandlingSettingTrailerItem trailer = null;
            if (!shipping.NoTrailer)
            {
                // The trailer is resolved by name from the current settings, so a trailer that was
                // renamed or removed since the preset was saved stops the import here.
                trailer = _mainVM.Settings.HandlingSettings.Trailers.FirstOrDefault(s => s.Name == shipping.SelectedTrailer.Name);

                if (trailer == null)
                {
                    _mainVM.DisplayMessage(StringLibrary.StringLookupById(60360));//No trailer chosen
                    return;
                }
            }

            #region DO

            XcEntity trailerEnt = null;
            if (!shipping.NoTrailer)
            {
                if (!shipping.ShippingFlat)
                {
                    // The shipping type is set from the preset's flat flag before ImportTrailer
                    // runs: 0 when not flat, 1 when flat.
                    SelectedShippingType = 0;
                }
                else
                {
                    SelectedShippingType = 1;
                }

                ImportTrailer(trailer);
                // The last trailer entity in the tree is taken to be the one just imported.
                trailerEnt = tree.Items.LastOrDefault(ent => ent.Geometry is StorageTrailerGeometry);
                // Flip and stretch are called on the tool instance registered in _mainVM.Tools,
                // not on this instance.
                ShippingTool shippingTool = _mainVM.Tools[StringLibrary.StringLookupById(59575)] as ShippingTool;//Storage Tools
                var trailerBase = trailerEnt.Children.FirstOrDefault(s => s.Geometry is StorageTrailerBaseGeometry);
                XcGeometry trailerGeom = trailerBase.Geometry;

                if (shipping.Flipped)
                {
                    shippingTool.FlipTrailer(trailerBase);
                }

                if (shipping.Expansion > 0)
                {
                    // The stretch returns the geometry that the headboard shift below is applied
                    // to.
                    trailerGeom = shippingTool.UpdateTrailerStretch(trailerBase, trailerGeom, shipping.Expansion);
                }

                var min = 0f;
                var concreteEntity = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items);
                var extents = concreteEntity.Geometry.GetExtents(true);
                var length = extents.MaxX - extents.MinX;
                // In percent mode, the headboard position is the axis distance minus that
                // percentage of the piece length. It is converted to feet, reduced by 1, converted
                // back, and negated when flipped. For example, a 10 m piece with an offset of 20
                // gives 2 m, which is subtracted from HeadboardToAxis in meters.
                if (shipping.DimensionMeasurementType.Contains("%"))
                {
                    float percentage = length * (shipping.HeadboardOffset / 100f);
                    var axis = GeomUtils.FeetToMeters(shipping.HeadboardToAxis);
                    var headboard = axis - percentage;
                    min = GeomUtils.MetersToFeet(headboard);
                    min -= 1;
                    min = GeomUtils.FeetToMeters(min);
                    if (shipping.Flipped)
                    {
                        min *= -1;
                    }
                }
                else
                {
                    // In feet mode, the offset is reduced by 1, negated when flipped, and then
                    // converted to meters. For example, an offset of 5 gives 4 feet, or -4 feet
                    // when flipped.
                    min = (shipping.HeadboardOffset - 1);
                    if (shipping.Flipped)
                    {
                        min *= -1;
                    }
                    min = GeomUtils.FeetToMeters(min);
                }
                // An offset equal to 1 within float tolerance leaves the trailer where it is. In
                // feet mode such an offset would give a shift of zero anyway.
                if (!GeomUtils.FloatEquals(shipping.HeadboardOffset, 1))
                {
                    var matrix = trailerGeom.Transform;
                    // M41 is the X translation of the matrix, so the trailer moves along the piece
                    // length. The matrix is written to the geometry tree and to the base entity so
                    // that both agree.
                    matrix.M41 -= min;
                    XcUtils.SetTransformRecursive(trailerGeom, matrix);
                    trailerBase.Transform = matrix;
                }

                foreach (var prop in shipping.EquipmentAdded)
                {
                    var addedEquipment = _mainVM.Settings.HandlingSettings.Equipment.FirstOrDefault(s => s.Name == prop.EquipmentItem.Name);
                    if (addedEquipment == null)
                    {
                        // Equipment that is missing from settings is reported and skipped, and the
                        // remaining rows are still processed.
                        _mainVM.DisplayMessage(StringLibrary.StringLookupById(63522) + prop.EquipmentItem.Name + StringLibrary.StringLookupById(61988));//Equipment was selected but not chosen
                        continue;
                    }

                    var extent = paConcreteEntity.Geometry.GetExtents(true);
                    float dim = 0;
                    float pos = 0;

                    // DimTypeIndex 0 takes DimValue as feet. Any other value takes it as a
                    // percentage of the piece length, which gives meters. For example, 25 on a
                    // piece 12 m long gives 3 m.
                    if (prop.DimTypeIndex == 0)
                    {
                        dim = (float)prop.DimValue;
                    }
                    else
                    {
                        dim = (extent.MaxX - extent.MinX) * (float)(prop.DimValue / 100.0);
                    }

                    // DimStartIndex 0 measures from the piece's MinX, and any other value measures
                    // back from MaxX. The feet case converts the extent to feet, adds or
                    // subtracts, and converts back. With MinX 0 and MaxX 12 m, the 3 m example
                    // gives 3 m from the start or 9 m from the end.
                    if (prop.DimStartIndex == 0)
                    {
                        if (prop.DimTypeIndex == 0) //feet
                        {
                            pos = GeomUtils.FeetToMeters(GeomUtils.MetersToFeet(extent.MinX) + dim);
                        }
                        else //percentage
                        {
                            pos = extent.MinX + dim;
                        }
                    }
                    else
                    {
                        if (prop.DimTypeIndex == 0) //feet
                        {
                            pos = GeomUtils.FeetToMeters(GeomUtils.MetersToFeet(extent.MaxX) - dim);
                        }
                        else //percentage
                        {
                            pos = extent.MaxX - dim;
                        }
                    }

                    var ent = ImportEquipment(addedEquipment);
                    // A failed equipment import ends the whole method, so the note, view and
                    // selection steps below do not run.
                    if (ent == null)
                    {
                        _mainVM.DisplayMessage(StringLibrary.StringLookupById(60757));//Equipment not imported
                        return;
                    }
                    if (addedEquipment.EquipmentType == eShippingEquipmentType.Stakes)
                    {
                        // For stakes, the position is moved by 0.254 and converted to feet. The
                        // headboard offset minus 1 is then added, so the target is in the same
                        // feet frame as the shifted trailer.
                        pos = GeomUtils.MetersToFeet(pos + .254f);
                        pos += (shipping.HeadboardOffset - 1);
                        // The nearest free tie-down is searched in both directions from the
                        // target.
                        var next1 = NextAvailableTieDown(ent, pos, true); //true FE
                        var next2 = NextAvailableTieDown(ent, pos, false); //false BE
                        float next = 0;

                        if (!next1.HasValue && !next2.HasValue)
                        {
                            // When neither direction has a free tie-down, the method returns,
                            // which skips the remaining equipment and all later steps.
                            return;
                        }

                        if (!next1.HasValue)
                        {
                            next = (float)next2;
                        }
                        else if (!next2.HasValue)
                        {
                            next = (float)next1;
                        }
                        else
                        {
                            // The closer tie-down wins. When both are equally far, next2 is chosen
                            // because the comparison is strict.
                            next = Math.Abs(((float)next1) - pos) < Math.Abs(pos - (float)next2) ? (float)next1 : (float)next2;
                        }

                        PlaceRackAtPoint(ent, next);
                        continue;
                    }
                    else if (addedEquipment.EquipmentType == eShippingEquipmentType.Spacer)
                    {
                        var matrix = ent.Transform;
                        // A spacer is placed by its center, half its length from pos. When
                        // flipped, pos is mirrored against MaxX and the half length is added
                        // instead of subtracted.
                        if (shipping.Flipped)
                        {
                            pos = extent.MaxX - pos;
                            matrix.M41 = pos + GeomUtils.FeetToMeters(addedEquipment.Length) / 2;
                        }
                        else
                        {
                            matrix.M41 = pos - GeomUtils.FeetToMeters(addedEquipment.Length) / 2;
                        }
                        // The same matrix is set on the entity, on its group geometry and on each
                        // child geometry. The cast assumes that spacer geometry is an
                        // XcGeometryGroup.
                        ent.Transform = matrix;
                        ent.Geometry.Transform = matrix;

                        var spacerGrp = ent.Geometry as XcGeometryGroup;
                        foreach (var geom in spacerGrp.Geometry)
                        {
                            geom.Transform = matrix;
                        }
                        continue;
                    }

                    // Other equipment is mirrored against MaxX when flipped. Only the X
                    // translation is replaced, and it is then pushed through the entity's whole
                    // geometry tree.
                    if (shipping.Flipped)
                    {
                        pos = extent.MaxX - pos;
                    }

                    var param = ent.Transform;
                    param.M41 = pos;
                    ent.Transform = param;
                    XcUtils.SetTransformRecursive(ent.Geometry, param);
                }
            }
            else
            {
                // Without a trailer, a bare entity is created to carry the note and the settings
                // below.
                var last = tree.Items.LastOrDefault(s => s.Geometry is StorageTrailerGeometry);
                trailerEnt = new XcEntity(_mainVM.ActiveDoc)
                {
                    ImgSource = "ring.png",
                };
                // The number is the index of the last trailer plus 2. With no trailer, IndexOf
                // returns -1 and the number is 1. A trailer at index 0 gives 2.
                int n = tree.Items.IndexOf(last) + 2;
                trailerEnt.TreeName = StringLibrary.StringLookupById(58750) + n.ToString() + StringLibrary.StringLookupById(61037);//Project Note
                tree.Items.Add(trailerEnt);
            }

            var note = shipping.Note;
            // The prompt runs only when the lowercased note contains the looked-up token and has
            // at least two '@' characters at different positions.
            if (note.ToLower().Contains(StringLibrary.StringLookupById(60053)))
            {
                int firstIndexOfAt = note.IndexOf('@');
                int lastIndexOfAt = note.LastIndexOf('@');
                if (firstIndexOfAt != lastIndexOfAt)
                {
                    // The text from the first '@' to the last, with both included, becomes the
                    // dialog prompt after one looked-up string is removed from it. For example, in
                    // "a @prompt@ b" the span is "@prompt@".
                    StringInput dialog = new StringInput(note.Substring(firstIndexOfAt, lastIndexOfAt - firstIndexOfAt + 1).Replace(StringLibrary.StringLookupById(60235), ""), null, true);//Enter Value
                    dialog.Owner = Application.Current.MainWindow;
                    if (dialog.ShowDialog() == false)
                    {
                        // Cancelling the dialog substitutes an empty string, so the token is still
                        // removed from the note.
                        dialog.Result = "";
                    }

                    // The '@' span is cut out of the note. Each match of the token is then
                    // replaced with the user's input, ignoring case; the token is treated as a
                    // regex pattern.
                    note = note.Replace(note.Substring(firstIndexOfAt, lastIndexOfAt - firstIndexOfAt + 1), "");
                    note = Regex.Replace(note, StringLibrary.StringLookupById(60053), dialog.Result, RegexOptions.IgnoreCase);
                }
            }

            trailerEnt.Note = note;
            if (!String.IsNullOrEmpty(shipping.Link))
            {
                trailerEnt.Link = shipping.Link;
                // Setting a link also copies that image into the document's resources.
                _mainVM.TreeManager.ImportImageToResources(shipping.Link, doc);
            }

            if (!shipping.NoTrailer)
            {
                // The trailer is selected before the mark annotation is imported. That import is
                // skipped when PostProcessing is true.
                doc.SelectEntity(trailerEnt, false);
                if (shipping.MarkAnnotation)
                {
                    if (!PostProcessing)
                    {
                        StorageTool tool = _mainVM.Tools[StringLibrary.StringLookupById(62427)] as StorageTool;//Storage Tool
                        tool.ImportMarkAnnotation();
                    }
                }
            }

            if (!shipping.NoTrailer)
            {
                doc.SelectEntity(trailerEnt, false);

                if (shipping.AutoDimension)
                {
                    AutoDimensionBuilder.AutoDimension();
                    // After auto-dimensioning, the trailer entity is marked as its first step item
                    // selected.
                    trailerEnt.IsFirstStepItemSelected = true;
                }
            }

            // ViewIndex values 1 to 7 pick a standard view. 0 skips this block. Any other value
            // leaves the view unchanged but still stores the current camera on the entity.
            if (shipping.ViewIndex != 0)
            {
                switch (shipping.ViewIndex)
                {
                    case 1:
                        _mainVM.ViewManager.ViewIsometric();
                        break;
                    case 2:
                        _mainVM.ViewManager.ViewTop();
                        break;
                    case 3:
                        _mainVM.ViewManager.ViewBottom();
                        break;
                    case 4:
                        _mainVM.ViewManager.ViewLeft();
                        break;
                    case 5:
                        _mainVM.ViewManager.ViewRight();
                        break;
                    case 6:
                        _mainVM.ViewManager.ViewFront();
                        break;
                    case 7:
                        _mainVM.ViewManager.ViewBack();
                        break;
                }

                // The active camera's zoom, projection, transform and aspect are stored on the
                // entity so that the view can be restored from it later.
                trailerEnt.SetView(
                    _mainVM.Scene.ActiveCamera.OrthoZoom,
                    _mainVM.Scene.ActiveCamera.IsPerspective,
                    _mainVM.Scene.ActiveCamera.Transform,
                    _mainVM.Scene.ActiveCamera.Aspect
                );
            }

            doc.SelectEntity(trailerEnt, false);
            if (shipping.IsNoteCritical)
            {
                trailerEnt.IsNoteCritical = true;
            }
            #endregion
            // The refresh and the step item update come last, after all entities and flags are
            // set.
            _mainVM.Refresh();
            doc.UpdateStepItems();
        }
        #endregion


        private void ExecuteImportEquipment(object item)
        {
            // Forwards the item to ImportEquipment and discards the returned entity.
            ImportEquipment(item);
        }

        public void PercentageToHeadboardCalculator(object shippingObj)
        {
            HandlingSettingPresetItem shipping = (HandlingSettingPresetItem)shippingObj;

            if (shipping.DimensionMeasurementType != StringLibrary.StringLookupById(59586)//%
                && shipping.DimensionMeasurementType == StringLibrary.StringLookupById(63440))//feet
            {
                double percentage = PieceLength * (shipping.TrailerDimensions / 100f);
                double headboard = (double)shipping.HeadboardToAxis;
            }
        }
        /// <summary>
        /// The flip uses the concrete piece's length and width as the distance to move the trailer,
        /// and does nothing unless the trailer has a "Mirrored" entry.
        /// </summary>
        public void FlipTrailer(XcEntity trailerEnt)
        {
            var doc = _mainVM.ActiveDoc;
            var paConcreteEntity = XcUtils.GetPAConcreteEntity(doc.ActiveTree.Items);
            var paConcreteEntityExtents = paConcreteEntity.Geometry.GetExtents(true);
            float width = paConcreteEntityExtents.MaxY - paConcreteEntityExtents.MinY;
            float length = paConcreteEntityExtents.MaxX - paConcreteEntityExtents.MinX;

            if (trailerEnt.CustomData.ContainsKey("Mirrored"))
            {
                // The current transform is split into a position in feet, Euler angles in degrees
                // and one scale factor. The first scale component stands in for all three axes
                // when the transform is rebuilt.
                float x = GeomUtils.MetersToFeet(trailerEnt.Transform.M41);
                float y = GeomUtils.MetersToFeet(trailerEnt.Transform.M42);
                float z = GeomUtils.MetersToFeet(trailerEnt.Transform.M43);
                XcVector3 eulers = GeomUtils.quat_to_eul(trailerEnt.Transform.ExtractRotation(true));
                float rx = GeomUtils.RadToDeg(eulers.X);
                float ry = GeomUtils.RadToDeg(eulers.Y);
                float rz = GeomUtils.RadToDeg(eulers.Z);
                float scale = trailerEnt.Transform.ExtractScale()[0];

                // An X mirror turns the trailer 180 degrees about Z and moves it by both the piece
                // length and the piece width. Any other mirror value turns it about Y and moves it
                // by the length only.
                if (trailerEnt.CustomData["Mirrored"] == "X")
                {
                    // Without a "Flip" entry, the trailer is left as it is.
                    if (!trailerEnt.CustomData.ContainsKey("Flip"))
                    {
                        return;
                    }

                    // "Flip" toggles between "0" and "180". Going to 180 subtracts the rotation
                    // and offsets, and going back to 0 adds them, so two flips restore the
                    // original pose. The old entry is removed before Add so that the key is never
                    // added twice.
                    if (trailerEnt.CustomData["Flip"] == "0")
                    {
                        rz -= 180;
                        x -= GeomUtils.MetersToFeet(length);
                        y -= GeomUtils.MetersToFeet(width);
                        trailerEnt.CustomData.Remove("Flip");
                        trailerEnt.CustomData.Add("Flip", "180");
                    }
                    else
                    {
                        rz += 180;
                        x += GeomUtils.MetersToFeet(length);
                        y += GeomUtils.MetersToFeet(width);
                        trailerEnt.CustomData.Remove("Flip");
                        trailerEnt.CustomData.Add("Flip", "0");
                    }
                }
                else
                {
                    if (!trailerEnt.CustomData.ContainsKey("Flip"))
                    {
                        return;
                    }

                    if (trailerEnt.CustomData["Flip"] == "0")
                    {
                        ry -= 180;
                        x -= GeomUtils.MetersToFeet(length);
                        trailerEnt.CustomData.Remove("Flip");
                        trailerEnt.CustomData.Add("Flip", "180");
                    }
                    else
                    {
                        ry += 180;
                        x += GeomUtils.MetersToFeet(length);
                        trailerEnt.CustomData.Remove("Flip");
                        trailerEnt.CustomData.Add("Flip", "0");
                    }
                }

                // The transform is rebuilt from the adjusted feet and degree values together with
                // the original scale.
                SetTransform(trailerEnt, rx, ry, rz, x, y, z, scale);
            }
        }
    }
}
