/*
 * Imports shipping equipment into the active document, opens the move and expansion windows for
 * trailers and equipment, and rebuilds trailer geometry after a change. An import creates the
 * entity, builds its geometry group, adds that group to the main view model's geometry layer and
 * then places it: a rack is set onto a tie-down and may be tilted against the trailer, and other
 * equipment takes on its parent's transform. Each rebuild takes the same steps: remove the old
 * model from the layer, build a new one, reapply the entity transform, add it and assign it to the
 * entity. While a window is open, ManipulationAvailable is set to false.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia
{
    public partial class ShippingTool : ToolBase
    {
        #region Import equipment
        /// <summary>
        /// Tries to find an appropriate AddEquipment window for the equipment item and call it.
        /// </summary>
        /// <param name="equipmentObj"></param>
        /// <returns></returns>
        public XcEntity ImportEquipment(object equipmentObj)
        {
            // The cast throws if the item is not a HandlingSettingEquipmentItem, so callers must
            // pass that type.
            var equipment = (HandlingSettingEquipmentItem)equipmentObj;

            var ent = GetCreateEquipmentEnt(equipment);

            // With no entity, nothing is added to the geometry layer and the import yields null.
            if (ent == null)
                return null;

            List<float> rackOffsets = new();
            // Racks get special treatment, as they require the concrete heights as an additional parameter.
            if (equipment.EquipmentType == eShippingEquipmentType.Rack)
            {
                // A null list is logged as a missing window. An empty list means the rack has
                // nowhere to stand. These two checks ensure the later rackOffsets.Min() always
                // runs on a non-empty list.
                rackOffsets = GetTieDowns(ent);

                if (rackOffsets == null)
                {
                    _Logger.Error(LocalizationHelper.GetString("E_WindowNotAvailable"));
                    return null;
                }
                if (rackOffsets.Count == 0)
                {
                    _mainVM.DisplayMessage(LocalizationHelper.GetString("M_RackDeletedConcreteMissing"));
                    // The rack entity has already been created, so it is removed through the
                    // delete command rather than left in the tree without a position.
                    new DeleteStepItemCommand(ent, _mainVM.ActiveDoc, _mainVM).Execute();
                    return null;
                }
            }

            // The geometry is built only after the tie-down checks, so a rejected rack never
            // reaches the geometry layer.
            var geoGroup = GetCreateEquipmentGeometry(ent);

            geoGroup.HighlightColor = _mainVM.Settings.UserSettings.SelectedItemColor;
            // Add before placing any tilting solutions
            _mainVM.GetGeometryLayer().Geometry.Add(geoGroup);
            ent.Geometry = geoGroup;
            // Set by previous assignmend
            _mainVM.ActiveDoc.UpdateStepItems();

            // Have racks as special case because they need more configuration than other equipment (placing on things, etc.).
            if (equipment.EquipmentType == eShippingEquipmentType.Rack)
            {
                // Place rack in the correct spot
                PlaceRackAtPoint(ent, rackOffsets.Min());

                // Block heights can be later be assigned in the protocoll tree.
                if (ent.Parent?.CustomData.ContainsKey(Constants.BLOCK_HEIGHT) == true)
                {
                    // If the parent's block height cannot be parsed, the method returns null
                    // before selection and ShowAll run.
                    if (!float.TryParse(ent.Parent.CustomData[Constants.BLOCK_HEIGHT], out float expansion))
                        return null;
                    // Only a positive block height overrides the rack height; zero or a negative
                    // value leaves any existing RACK_HEIGHT as it is.
                    if (expansion > 0)
                    {
                        // The old entry is removed before Add so the key holds one value.
                        if (ent.CustomData.ContainsKey(Constants.RACK_HEIGHT))
                            ent.CustomData.Remove(Constants.RACK_HEIGHT);

                        ent.CustomData.Add(Constants.RACK_HEIGHT, expansion.ToString());
                    }
                }

                if (equipment.Angled)
                {
                    // A tilt needs both a parent entity and a RACKTILT entry; without either, the
                    // rack keeps the position given by PlaceRackAtPoint.
                    if (ent.Parent is XcEntity parent)
                    {
                        XcVector3 parentPos = parent.Transform.ExtractTranslation();
                        XcVector3 equipPos = ent.Transform.ExtractTranslation();
                        XcMatrix parentTransform = XcMatrix.Identity;
                        XcMatrix equipTransform = XcMatrix.Identity;
                        if (ent.CustomData.ContainsKey(Constants.RACKTILT))
                        {
                            // Side 1 rotates by the complement of the angle. For Angle 30, side 1
                            // turns 60° (about 1.047 rad) about X and the other side turns 30°
                            // (about 0.524 rad).
                            bool side1 = ent.CustomData[Constants.RACKTILT] == Constants.RACKTILT_1;
                            XcMatrix tilt;
                            if (side1)
                                tilt = XcMatrix.CreateRotationX((float)((90 - equipment.Angle) * Math.PI / 180));
                            else
                                tilt = XcMatrix.CreateRotationX((float)(equipment.Angle * Math.PI / 180));

                            //Rotate
                            parentTransform *= tilt;
                            // Both matrices start from identity, so any earlier rotation is
                            // dropped, and parent and rack get the same tilt.
                            equipTransform *= tilt;
                            //Translate to old position
                            parentTransform.M41 = parentPos.X;
                            // M41 holds the X translation, so the original position along the
                            // trailer is kept; Y and Z are worked out below.
                            equipTransform.M41 = equipPos.X;

                            // The extents of the concrete entity supply the Y and Z edges that the
                            // tilted rack is fitted against.
                            XcExtents trailerExtends = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items).Geometry.GetExtents(true);
                            // ObjPoints[1] is moved by the rotation-only matrix to find where it
                            // would land. The Y/Z offsets then shift it onto the target edge. For
                            // example, a target Y of -1.2 and before.Y of 0.3 give M42 = -1.5.
                            XcVector3 before = XcVector3.TransformPosition(ent.ObjPoints[1], equipTransform);
                            if (side1)
                            {
                                // Side 1 fits to the minimum Y edge and the other side to the
                                // maximum Y edge; both use minimum Z, and X is ignored.
                                XcVector3 factWallMinZ = new XcVector3(0, trailerExtends.MinY, trailerExtends.MinZ);
                                equipTransform.M42 = factWallMinZ.Y - before.Y;
                                equipTransform.M43 = factWallMinZ.Z - before.Z;

                                // The parent gets the same offset as the rack, so the two stay
                                // aligned after the tilt.
                                parentTransform.M42 = factWallMinZ.Y - before.Y;
                                parentTransform.M43 = factWallMinZ.Z - before.Z;
                            }
                            else
                            {
                                XcVector3 trailerMaxZ = new XcVector3(0, trailerExtends.MaxY, trailerExtends.MinZ);
                                equipTransform.M42 = trailerMaxZ.Y - before.Y;
                                equipTransform.M43 = trailerMaxZ.Z - before.Z;

                                parentTransform.M42 = trailerMaxZ.Y - before.Y;
                                parentTransform.M43 = trailerMaxZ.Z - before.Z;
                            }

                            // The transform is set on the entity, its geometry group and each
                            // child geometry, so all three match.
                            parent.Transform = parentTransform;
                            parent.Geometry.Transform = parentTransform;
                            foreach (XcGeometry geo in (parent.Geometry as XcGeometryGroup).Geometry)
                            {
                                geo.Transform = parentTransform;
                            }
                            ent.Transform = equipTransform;
                            ent.Geometry.Transform = equipTransform;
                            foreach (XcGeometry geo in (ent.Geometry as XcGeometryGroup).Geometry)
                            {
                                geo.Transform = equipTransform;
                            }
                        }
                    }
                }
            }
            // Other equipment is ready
            else
            {
                if (ent.Parent is XcEntity parent)
                {
                    // The rack's own transform is combined with the parent's, parent applied last.
                    // The result is written to the entity and each child geometry, but not to the
                    // group's own Transform.
                    XcMatrix combTransform = ent.Transform * parent.Transform;
                    ent.Transform = combTransform;
                    foreach (XcGeometry geo in (ent.Geometry as XcGeometryGroup).Geometry)
                    {
                        geo.Transform = combTransform;
                    }
                }
            }
            // Selection and ShowAll run only when import finishes without an early return.
            _mainVM.ActiveDoc.SelectEntity(ent, false);
            ShowAll(ent);

            return ent;
        }
        #endregion

        #region Transformation Window calling
        /// <summary>
        /// Opens a transformation window for the selected trailer.
        /// </summary>
        public void MoveTrailer()
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage(LocalizationHelper.GetString("M_EquipMoveNoDocError"));
                return;
            }
            // Only the first selected entity is used. With nothing selected, FirstOrDefault passes
            // null to TryToFindItem.
            XcEntity trailerEnt = TryToFindItem(_mainVM.ActiveDoc.GetSelectedEntities().FirstOrDefault(), true, true, Constants.USE_AS_TRAILER);
            if (trailerEnt == null)
            {
                _mainVM.DisplayMessage(LocalizationHelper.GetString("M_ImportTransportationEquipmentFirst"));
                return;
            }
            // The trailer consists of several items
            if (trailerEnt.Geometry is not XcGeometryGroup trailerModel)
            {
                _Logger.Error(LocalizationHelper.GetString("E_DificultiesDeterminingGeometry", "aggregation type. No Geometry Container found")); // "Schwierigkeiten bei der Bestimmung der Geometrie. Aggregations-Typ"
                _mainVM.DisplayMessage(LocalizationHelper.GetString("E_DificultiesDeterminingGeometry", "aggregation type. No Geometry Container found")); // "Schwierigkeiten bei der Bestimmung der Geometrie. Aggregations-Typ"
                return;
            }

            MoveTrailerWindow win = new(trailerEnt, trailerModel, _mainVM, true);
            win.Owner = System.Windows.Application.Current.MainWindow;
            // Show does not block, so this method leaves ManipulationAvailable false after it
            // returns.
            ManipulationAvailable = false;
            win.Show();
        }

        /// <summary>
        /// Opens a transformation window for the selected equipment.
        /// </summary>
        public void MoveEquipment()
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage(LocalizationHelper.GetString("M_EquipMoveNoDocError"));
                return;
            }
            // Equipment lookup uses the same first-selection rule as MoveTrailer, with the
            // equipment marker instead.
            XcEntity equipEnt = TryToFindItem(_mainVM.ActiveDoc.GetSelectedEntities().FirstOrDefault(), true, true, Constants.USE_AS_EQUIPMENT);
            if (equipEnt == null)
            {
                _mainVM.DisplayMessage(LocalizationHelper.GetString("M_EquipmentNotFound"));
                return;
            }
            // Since the equipment is possibly a composite element
            if (equipEnt.Geometry is not XcGeometryGroup equipModel)
            {
                _Logger.Error(LocalizationHelper.GetString("E_DificultiesDeterminingGeometry", "aggregation type. No Geometry Container found")); // "Schwierigkeiten bei der Bestimmung der Geometrie. Aggregations-Typ"
                _mainVM.DisplayMessage(LocalizationHelper.GetString("E_DificultiesDeterminingGeometry", "aggregation type. No Geometry Container found")); // "Schwierigkeiten bei der Bestimmung der Geometrie. Aggregations-Typ"
                return;
            }

            // Unlike MoveTrailer, the equipment is shown before its window opens.
            ShowAll(equipEnt);

            MoveEquipmentWindow win = new(equipEnt, equipModel, _mainVM, true);
            win.Owner = System.Windows.Application.Current.MainWindow;
            // As in MoveTrailer, the window is non-modal and the flag is not restored here.
            ManipulationAvailable = false;
            win.Show();
        }
        #endregion

        #region Interaction window parts
        /// <summary>
        /// Lets the user type in and sets in the trailer expansion value.
        /// </summary>
        public void ExpandTrailer()
        {
            if (_mainVM.ActiveDoc == null)
            {
                _mainVM.DisplayMessage(LocalizationHelper.GetString("M_EquipMoveNoDocError"));
                return;
            }
            XcEntity trailerEnt = TryToFindItem(_mainVM.ActiveDoc.GetSelectedEntities().FirstOrDefault(), true, true, Constants.USE_AS_TRAILER);
            if (trailerEnt == null)
            {
                _mainVM.DisplayMessage(LocalizationHelper.GetString("M_TrailerNotFound"));
                return;
            }
            // The trailer consists of several items
            if (trailerEnt.Geometry is not XcGeometryGroup trailerModel)
            {
                _Logger.Error(LocalizationHelper.GetString("error_determining_geometry"));
                _mainVM.DisplayMessage(LocalizationHelper.GetString("error_determining_geometry"));
                return;
            }
            // We can't expand the trailer, if it's a tandem trailer
            if (trailerEnt.CustomData.ContainsKey(Constants.ENTITY_TYPE))
            {
                if (trailerEnt.CustomData[Constants.ENTITY_TYPE] == Constants.TRAILER_TANDEM)
                {
                    _mainVM.DisplayMessage(LocalizationHelper.GetString("M_CannotExpandTandemTrailer"));
                    return;
                }
            }
            else
            {
                _Logger.Error(LocalizationHelper.GetString("error_determining_geometry"));
                _mainVM.DisplayMessage(LocalizationHelper.GetString("error_determining_geometry"));
                return;
            }
            float defaultVal;
            // The dialog starts at the stored expansion or 0. If the stored value cannot be
            // parsed, the method returns silently without opening the dialog.
            if (trailerEnt.CustomData.ContainsKey(Constants.TRAILER_EXPANSION))
            {
                if (!float.TryParse(trailerEnt.CustomData[Constants.TRAILER_EXPANSION], out defaultVal))
                    return;
            }
            else
            {
                defaultVal = 0;
            }

            FloatInput win = new(LocalizationHelper.GetString("ExpansionFactor-Request"), 0, null, defaultVal, true);
            win.Owner = System.Windows.Application.Current.MainWindow;
            ManipulationAvailable = false;
            // ShowDialog blocks, so the flag can be restored right after it, whether the user
            // confirmed or cancelled. Only a true result applies the new value.
            if (win.ShowDialog().Value)
            {
                UpdateTrailerStretch(trailerEnt, trailerModel, win.Result);
            }
            ManipulationAvailable = true;
        }

        /// <summary>
        /// Adapt procol element and geometry according to changed geometry.
        /// </summary>
        public void UpdateTrailerTandemPosition(XcEntity trailerEnt)
        {
            // Without a TANDEM_POSITION entry, the geometry is left unchanged.
            if (!trailerEnt.CustomData.ContainsKey(Constants.TANDEM_POSITION))
                return;

            // The old model leaves the layer before the new one is added, so the layer never holds
            // both.
            _mainVM.GetGeometryLayer().Geometry.Remove(trailerEnt.Geometry);
            XcGeometryGroup trailerModel = GetCreateTrailerGeometry(trailerEnt);
            XcUtils.SetTransformRecursive(trailerModel, trailerEnt.Transform);
            _mainVM.GetGeometryLayer().Geometry.Add(trailerModel);
            trailerEnt.Geometry = trailerModel;
        }

        /// <summary>
        /// Replaces the trailer model with one rebuilt for the given expansion, re-places the child
        /// equipment and returns the new model. The new expansion is written into CustomData before
        /// GetCreateTrailerGeometry runs.
        /// </summary>
        public XcGeometry UpdateTrailerStretch(XcEntity ent, XcGeometry trailerModel, float expansion)
        {
            if (ent.CustomData.ContainsKey(Constants.TRAILER_EXPANSION))
            {
                ent.CustomData.Remove(Constants.TRAILER_EXPANSION);
            }

            _mainVM.GetGeometryLayer().Geometry.Remove(trailerModel);
            ent.CustomData.Add(Constants.TRAILER_EXPANSION, expansion.ToString());
            // The entity transform is read before the rebuild and set on the whole new model, so
            // the trailer keeps its placement.
            XcMatrix transform = ent.Transform;
            XcGeometryGroup newModel = GetCreateTrailerGeometry(ent);
            XcUtils.SetTransformRecursive(newModel, transform);
            _mainVM.GetGeometryLayer().Geometry.Add(newModel);
            ent.Geometry = newModel;
            // Only children tagged as equipment are recentred and get a RACK_HEIGHT equal to the
            // trailer expansion; an expansion of 0.5 stores "0.5". The value is written and later
            // parsed with the same current culture.
            foreach (var equip in ent.Children.Where(X => X.CustomData.ContainsKey(Constants.TYPE)))
            {
                if (equip.CustomData.ContainsKey(Constants.TYPE) && equip.CustomData[Constants.TYPE] == Constants.TYPE_EQUIPMENT)
                {
                    CenterRackAtTieDown(equip);
                    if (equip.CustomData.ContainsKey(Constants.RACK_HEIGHT))
                        equip.CustomData.Remove(Constants.RACK_HEIGHT);

                    equip.CustomData.Add(Constants.RACK_HEIGHT, expansion.ToString());
                }
            }

            // A single refresh follows once every child has been updated.
            _mainVM.Refresh();
            return newModel;
        }
        #endregion
        public void UpdateAllGeometry()
        {
            // ToList takes a snapshot, so changes made to the tree during the updates do not
            // affect the loop. The item type is judged by comparing ImgSource with each type's UI
            // representation.
            foreach (XcEntity entity in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems().Where(x => x.ImgSource != null).ToList())
            {
                if (entity.ImgSource == eShippingEquipmentType.Trailer.GetUIRep())
                {
                    UpdateTrailerGeometry(entity);
                }
                else if (entity.ImgSource == eShippingEquipmentType.Equipment.GetUIRep())
                {
                    UpdateEquipmentGeometry(entity);
                }
            }
        }

        /// <summary>
        /// Rebuilds a trailer model from its entity data. Missing type and tandem entries are
        /// filled with single-trailer defaults.
        /// </summary>
        public void UpdateTrailerGeometry(XcEntity trailer)
        {
            XcGeometryGroup newTrailerModel = GetCreateTrailerGeometry(trailer);
            // A null rebuild leaves the trailer's geometry and CustomData unchanged.
            if (newTrailerModel == null)
            {
                return;
            }
            _mainVM.GetGeometryLayer().Geometry.Add(newTrailerModel);
            trailer.Geometry = newTrailerModel;
            if (!trailer.CustomData.ContainsKey(Constants.ENTITY_TYPE))
            {
                trailer.CustomData.Add(Constants.ENTITY_TYPE, Constants.TRAILER_SINGLE);
            }
            if (!trailer.CustomData.ContainsKey(Constants.TANDEM_POSITION))
            {
                trailer.CustomData.Add(Constants.TANDEM_POSITION, Constants. TANDEM_POSITION_SINGLE);
            }
            // The trailer transform is copied onto the group and onto each child geometry.
            newTrailerModel.Transform = trailer.Transform;
            foreach (XcGeometry geom in newTrailerModel.Geometry)
                geom.Transform = trailer.Transform;
        }
    }
}
