/*
 * Places shipping equipment entities along their parent at tie-down positions, and builds, shows
 * and finds those entities. Equipment data lives as strings in each entity's CustomData, keyed by
 * the results of cu methods, and is parsed back with float.TryParse wherever it is used; a missing
 * key or an unparsable value makes a method return early or yield null. TransformEquipment reads
 * the current point and asks NextAvailableTieDown for the next or previous free slot, which that
 * method picks from the sorted positions of GetTieDowns. PlaceRackAtPoint then applies the move,
 * records the new span and refreshes the view model. GetTieDowns depends on the parent entity's
 * data and on the positions stored on its children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    public partial class ShippingTool : ToolBase
    {
        /// <summary>
        /// Builds a detached equipment entity, with its own new XcDoc, from a settings item,
        /// copying every setting into CustomData as a string so the placement methods can parse it
        /// back later.
        /// </summary>
        public XcEntity GetRawEquipmentEnt(HandlingSettingEquipmentItem equipment)
        {
            XcEntity ent = new XcEntity(new XcDoc());
            ent.ImgSource = "/DravoVia.UI;component/resources/svg/shipping_deck_panel_cube.svg";
            ent.TreeName = equipment.Name;
            // Numbers are stored with ToString() and booleans are lowercased to "true" or "false",
            // so later reads must parse the same text forms.
            ent.CustomData.Add(cu.fui(), equipment.Name);
            ent.CustomData.Add(cu.iot(), equipment.EquipmentType.ToString());
            ent.CustomData.Add(cu.jvk(), equipment.Width.ToString());
            ent.CustomData.Add(cu.hfn(), equipment.Height.ToString());
            ent.CustomData.Add(cu.ryy(), equipment.Length.ToString());
            // The lock-down locations are flattened into one string joined by the separator from
            // cu.qjr().
            ent.CustomData.Add(cu.sod(), string.Join(cu.qjr(), equipment.LockDownLocations));
            ent.CustomData.Add(cu.lmg(), cu.trw());
            ent.CustomData.Add(cu.yht(), cu.atb());
            ent.CustomData.Add(cu.fsf(), cu.atb());
            // The equipment width is written under three separate keys here and below, so each of
            // those entries starts out holding the same value.
            ent.CustomData.Add(cu.iql(), equipment.Width.ToString());
            ent.CustomData.Add(cu.htu(), cu.fsn());
            ent.CustomData.Add(cu.iej(), cu.atb());
            ent.CustomData.Add(cu.bxr(), cu.atb());
            ent.CustomData.Add(cu.dkw(), equipment.Width.ToString());
            ent.CustomData.Add(cu.hdg(), cu.viw());
            ent.CustomData.Add(cu.jmr(), equipment.Angled.ToString().ToLower());
            ent.CustomData.Add(cu.aqg(), equipment.Angle.ToString());
            ent.CustomData.Add(cu.dmy(), equipment.Weight.ToString());
            ent.CustomData.Add(cu.vqj(), equipment.Dunnaged.ToString().ToLower());
            ent.CustomData.Add(cu.drt(), equipment.Clearance.ToString());
            // The center tie-down flag chooses between two fixed values rather than storing the
            // boolean text.
            if (equipment.CenterTieDown)
                ent.CustomData.Add(cu.jec(), cu.tpa());
            else
                ent.CustomData.Add(cu.jec(), cu.blk());
            ent.CustomData.Add(cu.ibu(), cu.ngo());

            return ent;
        }

        /// <summary>
        /// Moves the equipment to the neighbouring free tie-down in the direction given by next; if
        /// none exists in that direction the equipment stays where it is.
        /// </summary>
        public void TransformEquipment(XcEntity equipment, bool next)
        {
            float width;

            // Only the first comma-separated field of this entry is used as the starting point; a
            // missing key or bad number leaves the equipment untouched.
            if (equipment.CustomData.ContainsKey(cu.fcp()))
            {
                if (!float.TryParse(equipment.CustomData[cu.fcp()].Split(',')[0], out width))
                    return;
            }
            else
                return;

            float? location = NextAvailableTieDown(equipment, width, next);

            if (location != null)
                PlaceRackAtPoint(equipment, (float)location);
        }

        /// <summary>
        /// Makes an equipment entity and its direct children visible, starting either from the
        /// equipment itself or from one of its children.
        /// </summary>
        public void ShowAll(XcEntity shippingMember)
        {
            XcEntity equipment;

            // The image source decides the role: a match on cu.sfs() means the entity is the
            // equipment, a match on cu.mfb() means its parent is; any other entity returns with
            // nothing changed.
            if (shippingMember.ImgSource == cu.sfs())
            {
                equipment = shippingMember;
            }
            else if (shippingMember.ImgSource == cu.mfb())
            {
                if (shippingMember.Parent != null)
                {
                    equipment = shippingMember.Parent;
                }
                else
                {
                    return;
                }
            }
            else
                return;

            equipment.IsVisible = true;

            // Only direct children are made visible; deeper descendants keep their current
            // visibility.
            foreach (XcEntity child in equipment.Children)
            {
                child.IsVisible = true;
            }
        }

        /// <summary>
        /// Positions the equipment so that location is its center along X, relative to its parent.
        /// For example location 10 and width 4 gives an X offset of FeetToMeters(10) -
        /// FeetToMeters(2), and records "10", "8" and "12" joined by the cu.ucd() separator.
        /// </summary>
        public void PlaceRackAtPoint(XcEntity equipment, float location)
        {
            float width = 0;

            // When the width key is missing, width stays 0 and the equipment's X offset is simply
            // the location.
            if (equipment.CustomData.ContainsKey(cu.nsl()) && !float.TryParse(equipment.CustomData[cu.nsl()], out width))
                return;

            // All three rotations are by 0 degrees, so xform starts as the identity and only the X
            // translation set below changes it.
            var xrot = XcMatrix.CreateRotationX(GeomUtils.DegToRad(0));
            var yrot = XcMatrix.CreateRotationY(GeomUtils.DegToRad(0));
            var zrot = XcMatrix.CreateRotationZ(GeomUtils.DegToRad(0));

            XcMatrix xform = xrot * yrot * zrot;
            xform.M41 = GeomUtils.FeetToMeters(location) - GeomUtils.FeetToMeters(width / 2);

            // Composing with the parent's transform after the local offset makes the placement
            // relative to the parent's position.
            if (equipment.Parent != null)
                xform *= equipment.Parent.Transform;

            if (equipment != null && equipment.Geometry != null && equipment.Geometry is XcGeometryGroup)
            {
                equipment.Transform = xform;
                equipment.Geometry.Transform = xform;
                // The same matrix is pushed onto the entity, its group and, recursively, every
                // nested geometry so all drawn parts move together.
                XcUtils.SetTransformRecursive((equipment.Geometry as XcGeometryGroup).Geometry, xform);

                // The old span is removed first so the entry holds only the newly placed center,
                // start and end.
                if (equipment.CustomData.ContainsKey(cu.tght()))
                    equipment.CustomData.Remove(cu.tght());

                equipment.CustomData.Add(cu.tght(), location.ToString() + cu.ucd() + (location - width / 2).ToString() + cu.ucd() + (location + width / 2).ToString());
            }

            // Runs whether or not the geometry was moved, so the view refreshes after every call
            // that gets past the width check.
            _mainVM.Refresh();
        }

        // The tiedown location within the equipment where this equipment should be located
        public float? NextAvailableTieDown(XcEntity equipment, float fromPoint, bool Next)
        {
            // Positions are sorted before searching. For example free positions [2, 6, 4] with
            // fromPoint 4 become [2, 4, 6]; with Next the result is 4, because a position equal to
            // fromPoint counts as next, and without Next it is 2, the last one strictly below.
            List<float> tieDowns = GetTieDowns(equipment);

            if (tieDowns == null)
                return null;

            tieDowns = tieDowns.OrderBy(c => c).ToList();

            if (Next)
            {
                List<float> result = tieDowns.SkipWhile(c => c < fromPoint).ToList();

                if (result.Count > 0)
                {
                    return result.FirstOrDefault();
                }
                else
                {
                    return null;
                }
            }
            else
            {
                List<float> result = tieDowns.TakeWhile(c => c < fromPoint).ToList();

                if (result.Count > 0)
                {
                    return result.LastOrDefault() ;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Re-applies the parent's inner dunnage padding to the equipment's current location and
        /// places it there. For example, parent width 20, current location 25.5, previously stored
        /// padding 1.5 and new padding 2 moves the equipment to 26; a location of 20 or less is
        /// placed unchanged.
        /// </summary>
        private void CenterRackAtTieDown(XcEntity equipment)
        {
            float equipmentWidth = 0;
            float insideDunaagePadding = 0;
            List<float> tieDowns = new List<float>();

            // With no parent, the width and padding stay 0, so any location above 0 has only the
            // previously stored padding subtracted.
            if (equipment.Parent != null)
            {
                if (equipment.Parent.CustomData.ContainsKey(cu.hfg()))
                {
                    if (!float.TryParse(equipment.Parent.CustomData[cu.hfg()], out equipmentWidth))
                        return;
                }
                else
                    return;
                if (equipment.Parent.CustomData.ContainsKey(cu.adi()))
                {
                    string[] dataSplit = equipment.Parent.CustomData[cu.adi()].Split(',');
                    foreach (string data in dataSplit)
                    {
                        float val;

                        if (float.TryParse(data, out val))
                            tieDowns.Add(val);
                    }
                }
                else
                    return;

                // The padding entry is optional: if it is absent the padding stays 0.
                if (equipment.Parent.CustomData.ContainsKey(cu.jct()))
                {
                    if (!float.TryParse(equipment.Parent.CustomData[cu.jct()], out insideDunaagePadding))
                        return;
                }
            }

            if (equipment.CustomData.ContainsKey(cu.tej()))
            {
                float currentInsideDunaage = 0;
                float currentLocation;

                // The previously applied padding is read and cleared before the new one is stored,
                // so the stored value always reflects the padding applied by this call.
                if (equipment.CustomData.ContainsKey(cu.vrc()))
                {
                    float.TryParse(equipment.CustomData[cu.vrc()], out currentInsideDunaage);
                    equipment.CustomData.Remove(cu.vrc());
                }

                // A zero or negative padding is not stored, so a later call will treat the
                // previous padding as 0.
                if (insideDunaagePadding > 0)
                {
                    equipment.CustomData.Add(cu.vrc(), insideDunaagePadding.ToString());
                }
                if(!float.TryParse(equipment.CustomData[cu.tej()].Split(',')[0], out currentLocation))
                    return;

                if (currentLocation > equipmentWidth)
                {
                    currentLocation += insideDunaagePadding;
                    currentLocation -= currentInsideDunaage;
                }

                PlaceRackAtPoint(equipment, currentLocation);

            }
        }

        /// <summary>
        /// Builds a transform from rotations in degrees, a uniform scale and a translation, then
        /// assigns it to the entity and to its geometry.
        /// </summary>
        private void SetTransform(XcEntity entity, float xRot, float yRot, float zRot, float xTrans, float yTrans, float zTrans, float scale)
        {
            XcMatrix xform;
            XcMatrix mtxScale;

            var xr = XcMatrix.CreateRotationX(GeomUtils.DegToRad(xRot));
            var yr = XcMatrix.CreateRotationY(GeomUtils.DegToRad(yRot));
            var zr = XcMatrix.CreateRotationZ(GeomUtils.DegToRad(zRot));

            xform = xr * yr * zr;
            mtxScale = XcMatrix.CreateScale(scale);

            // Translation is written into M41 to M43 after the scale is multiplied in, so the
            // offsets are not scaled.
            xform = XcMatrix.Mult(xform, mtxScale);

            xform.M41 = GeomUtils.FeetToMeters(xTrans);
            xform.M42 = GeomUtils.FeetToMeters(yTrans);
            xform.M43 = GeomUtils.FeetToMeters(zTrans);
            if (entity != null)
                entity.Transform = xform;
            if (entity.Geometry != null && entity.Geometry is XcModel)
            {
                // For a model each mesh gets the same matrix; for a group the group and its direct
                // geometries do, without recursing further.
                foreach (XcMesh mesh in (entity.Geometry as XcModel).Meshes)
                {
                    mesh.Transform = xform;
                }
            }
            if (entity.Geometry != null && entity.Geometry is XcGeometryGroup)
            {
                (entity.Geometry as XcGeometryGroup).Transform = xform;
                foreach (XcGeometry geometry in (entity.Geometry as XcGeometryGroup).Geometry)
                {
                    geometry.Transform = xform;
                }
            }
        }

        /// <summary>
        /// Computes the free positions at which the equipment could be centered, or returns null
        /// when any required parent or equipment entry is missing or unparsable.
        /// </summary>
        private List<float> GetTieDowns(XcEntity equipment)
        {
            if ( equipment != null)
            {
                float equipmentWidth = 0;
                float innerDunaage = 0;
                List<float> tieDownList = new List<float>();

                if ( equipment.Parent != null )
                {
                    if (equipment.Parent.CustomData.ContainsKey(cu.mei()))
                    {
                        if (!float.TryParse(equipment.Parent.CustomData[cu.mei()], out equipmentWidth))
                            return null;
                    }
                    else
                        return null;
                    if (equipment.Parent.CustomData.ContainsKey(cu.yev()))
                    {
                        string[] dataSplit = equipment.Parent.CustomData[cu.yev()].Split(',');
                        foreach (string data in dataSplit)
                        {
                            float val;

                            if (float.TryParse(data, out val))
                                tieDownList.Add(val);
                        }
                    }
                    else
                        return null;
                    // Inner dunnage on the parent is optional and defaults to 0.
                    if (equipment.Parent.CustomData.ContainsKey(cu.nlr()))
                    {
                        if (!float.TryParse(equipment.Parent.CustomData[cu.nlr()], out innerDunaage))
                            return null;
                    }
                }
                else
                    return null;

                float rackwidth;
                string lockDownLocationsString = null;

                if (equipment.CustomData.ContainsKey(cu.ylx()))
                {
                    string s = equipment.CustomData[cu.ylx()];
                }
                else
                    return null;

                if ( equipment.CustomData.ContainsKey(cu.hay()))
                {
                    if (!float.TryParse(equipment.CustomData[cu.hay()], out rackwidth))
                        return null;
                }
                else
                    return null;

                if (equipment.CustomData.ContainsKey(cu.rzf()))
                {
                    lockDownLocationsString = equipment.CustomData[cu.rzf()];
                }
                else
                    return null;

                List<float> lockdownLocations = new List<float>();
                if (equipment.CustomData.ContainsKey(cu.mxl()))
                {
                    foreach (string data in equipment.CustomData[cu.mxl()].Split(','))
                    {
                        float val;

                        if (float.TryParse(data, out val))
                        {
                            lockdownLocations.Add(val);
                        }
                    }
                }
                else
                    return null;

                List<float> iTieDowns = new List<float>();

                // Tie-downs beyond the parent width are shifted by the inner dunnage. For example,
                // width 20 and dunnage 1.5 turn 24 into 25.5 while 12 stays 12.
                foreach (float tieDown in tieDownList)
                {
                    if (tieDown > equipmentWidth)
                    {
                        iTieDowns.Add(tieDown + innerDunaage);
                    }
                    else
                    {
                        iTieDowns.Add(tieDown);
                    }
                }

                List<float> racksPos = new List<float>();

                // Occupied positions come from every child of the parent that carries the position
                // entry, including the equipment itself if it has one; a single unparsable value
                // makes the whole result null.
                foreach (XcEntity rack in equipment.Parent.Children )
                {
                    if (rack.CustomData.ContainsKey(cu.ujl()))
                    {
                        // When the lock-down string matches cu.bdz(), every stored value of a rack
                        // counts as occupied; otherwise only its first value does.
                        if (lockDownLocationsString == cu.bdz())
                        {
                            string[] locations = rack.CustomData[cu.ujl()].Split(',');
                            foreach (var data in locations)
                            {
                                float val;

                                if (float.TryParse(data, out val))
                                {
                                    racksPos.Add(val);
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                        else
                        {
                            float val;

                            if (float.TryParse(rack.CustomData[cu.ujl()].Split(',')[0], out val))
                            {
                                racksPos.Add(val);
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }

                List<float> retVal = new List<float>();

                // In this mode a free position is any shifted tie-down not exactly equal to an
                // occupied value, since the comparison uses == with no tolerance.
                if (lockDownLocationsString == cu.bdz())
                {
                    foreach (float item in iTieDowns)
                    {
                        if (!racksPos.Any(s => s == item))
                        {
                            retVal.Add(item);
                        }
                    }

                    return retVal;
                }
                else
                {
                    List<float> testVals = new List<float>();

                    // Otherwise candidate centers are midpoints of tie-down pairs exactly one rack
                    // width apart. For example tie-downs 2, 6, 10 and rack width 4 give midpoints
                    // 4 and 8, each found twice because both orderings of a pair are visited.
                    foreach (float item in iTieDowns)
                    {
                        foreach (float item2 in iTieDowns)
                        {
                            if (item != item2)
                            {
                                if (GeomUtils.FloatEquals(Math.Abs(item - item2), rackwidth))
                                {
                                    testVals.Add((float)(Math.Round((item + item2), 4) / 2));
                                }
                            }
                        }
                    }

                    // A candidate is dropped if its center or either edge equals an occupied
                    // value. For example with rack width 4, an occupied value of 6 removes both 4,
                    // whose right edge is 6, and 8, whose left edge is 6.
                    foreach (float item in testVals)
                    {
                        if (!racksPos.Any(s => s == item) && !racksPos.Any(s => s == item + rackwidth / 2) && !racksPos.Any(s => s == item - rackwidth / 2))
                        {
                            retVal.Add(item);
                        }
                    }

                    // Remove Duplicates
                    retVal = retVal.Distinct().ToList();
                    return retVal;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks for an entity with the given image source in a fixed order: the entity itself,
        /// then its first matching direct child, then its direct parent; grandparents and deeper
        /// children are not searched.
        /// </summary>
        public static XcEntity TryToFindItem(XcEntity main, bool searchChildren, bool searchParent, string imageSource)
        {
            if (main == null)
                return null;
            if (main.ImgSource == imageSource)
                return main;
            if (searchChildren)
            {
                XcEntity tmp = main.Children.Where(c => c.ImgSource == imageSource).FirstOrDefault();

                if (tmp != null)
                    return tmp;
            }
            if (searchParent && main.Parent != null)
            {
                if (main.Parent.ImgSource == imageSource)
                    return main.Parent;
            }


            return null;
        }

    }
}
