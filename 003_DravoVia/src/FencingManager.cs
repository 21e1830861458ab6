/*
 * Manages fence entities in the active document of mainVM. It creates or repairs a fence child
 * under a tree entity, fills its CustomData defaults and its two linked-entity slots, and builds
 * its extruded geometry. UpdateFenceGeometry reads the stored points, offsets, material and
 * colour, swaps the entity's old geometry in the geometry layer for an extrusion of a fixed
 * rectangular profile, and marks the document modified. CreateGeometry runs that rebuild over
 * matching entities of the site tree. SetFencingVisibility decides whether each fence shows, from
 * the ShowFences flag and where the selected entity sits in the tree relative to the fence, its
 * ancestors and its linked entities.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using DravoVia;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public class FencingManager : ViewModelBase
    {
        /// <summary>
        /// Owner view model, used for the active document, messages, the view manager, the geometry
        /// layer and refreshes; it is read on every call rather than cached per document.
        /// </summary>
        private MainWindowViewModel mainVM;

        private Command fenceCommand;
        public Command FenceCommand
        {
            get { return fenceCommand; }
            set { fenceCommand = value; }
        }
        private Command showFencesCommand;
        public Command ShowFencesCommand
        {
            get { return showFencesCommand; }
            set { showFencesCommand = value; }
        }


        /// <summary>
        /// Height and Width are the sides of the rectangle swept along the fence. They are added to
        /// vectors directly, while the CustomData offsets go through GeomUtils.FeetToMeters first.
        /// </summary>
        public const float Height = 1.8288f;
        public const float Width = 0.1016f;
        public const float FenceDepth = 0.0508f;

        /// <summary>
        /// Starts true, so fences are shown until the toggle command flips it.
        /// </summary>
        private bool showFences = true;


        private List<XcEntity> currentFences = new List<XcEntity>();
        public List<XcEntity> CurrentFences
        {
            get { return currentFences; }
            // Replacing the list raises a change notification, whereas changing the list's items
            // does not.
            set 
            {
                currentFences = value;
                FirePropertyChanged(ale.jnh("0", 58140));
            }
        }


        /// <summary>
        /// Builds both commands up front. ShowFencesCommand calls ShowFencesToggle and FenceCommand
        /// calls FenceProperties; FenceCommand is created with eLicenseTypes.Professional rather
        /// than All.
        /// </summary>
        public FencingManager(MainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;

            this.ShowFencesCommand = Command.CreateNew(this.ShowFencesToggle, ale.jnh("1", 59006), ale.jnh("2", 59127), ale.jnh("3", 57426), ale.jnh("4", 60138),
               eCommandLocation.FenceCommand, eLicenseTypes.All, eKeyModifiers.None, eKeyModifiers.None);

            this.FenceCommand = Command.CreateNew(this.FenceProperties, ale.jnh("5", 60806), ale.jnh("6", 63687), ale.jnh("7", 63329), ale.jnh("8", 61791),
                eCommandLocation.Edit, eLicenseTypes.Professional);

        }


        /// <summary>
        /// Reports a message and returns when there is no active document, or when the selected
        /// entity is missing or its ImgSource differs from the value compared here.
        /// </summary>
        public void FenceProperties()
        {
            XcDoc activeDoc = mainVM.ActiveDoc;
            if (mainVM.ActiveDoc == null)
            {
                mainVM.DisplayMessage(ale.jnh("9", 57607));
                return;
            }
            if (activeDoc.SelectedEntity == null || mainVM.ActiveDoc.SelectedEntity.ImgSource != ale.jnh("10", 61034))
            {
                mainVM.DisplayMessage(ale.jnh("11", 59316));
                return;
            }
        }


        public bool ShowFences
        {
            get { return showFences; }
            // The field is stored before ViewManager.ShowHideTreeItems runs, so any visibility
            // pass that reads showFences during that call sees the new value.
            set
            {
                showFences = value;
                mainVM.ViewManager.ShowHideTreeItems(null);
                FirePropertyChanged(ale.jnh("12", 59896));
            }
        }

        /// <summary>
        /// Rebuilds one fence's extrusion from its CustomData. Each value below has its own
        /// ContainsKey check, and a missing one returns before the old geometry is removed, so the
        /// previous extrusion stays in the layer unchanged.
        /// </summary>
        public void UpdateFenceGeometry(XcEntity fenceEnt)
        {
            var activeDoc = mainVM.ActiveDoc;
            if (activeDoc == null) return;

            var matName = String.Empty;
            XcVector3 startLoc, endLoc;
            float tMinus, topOff, botOff;
            tMinus = 0;
            topOff = 0;
            botOff = 0;
            XcColor color = new XcColor();

            // Fills missing default entries and pads LinkedEntities to two slots before anything
            // is read.
            CheckFixFenceData(fenceEnt);

            if (fenceEnt.CustomData.ContainsKey(ale.jnh("13", 58565)))
                matName = fenceEnt.CustomData[ale.jnh("13", 58565)];

            else return;

            if (fenceEnt.CustomData.ContainsKey(ale.jnh("15", 61109)))
                startLoc = GeomUtils.StringToVector(fenceEnt.CustomData[ale.jnh("15", 61109)]);

            else
                return;

            if (fenceEnt.CustomData.ContainsKey(ale.jnh("17", 57770)))
                endLoc = GeomUtils.StringToVector(fenceEnt.CustomData[ale.jnh("17", 57770)]);

            else
                return;

            // A value that fails to parse leaves the float at 0 through TryParse's out parameter.
            // The method carries on with that 0 instead of returning.
            if (fenceEnt.CustomData.ContainsKey(ale.jnh("19", 59230)))
                float.TryParse(fenceEnt.CustomData[ale.jnh("19", 59230)], out tMinus);

            else
                return;

            if (fenceEnt.CustomData.ContainsKey(ale.jnh("21", 58790)))
                float.TryParse(fenceEnt.CustomData[ale.jnh("21", 58790)], out topOff);

            else
                return;

            if (fenceEnt.CustomData.ContainsKey(ale.jnh("23", 59390)))
                float.TryParse(fenceEnt.CustomData[ale.jnh("23", 59390)], out botOff);

            else
                return;

            if (fenceEnt.CustomData.ContainsKey(ale.jnh("25", 57743)))
            {
                // ColorConverter.ConvertFromString throws on a string it cannot parse, and nothing
                // here catches it. The WPF colour is then copied channel by channel into the
                // XcColor.
                System.Windows.Media.Color wmColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(fenceEnt.CustomData[ale.jnh("25", 57743)]);
                color.A = wmColor.A;
                color.R = wmColor.R;
                color.G = wmColor.G;
                color.B = wmColor.B;
            }

            else
                return;

            // Removing the previous group first keeps one group per fence in the layer; without
            // it, each rebuild would add another copy.
            if (fenceEnt.Geometry != null)
            {
                mainVM.GetGeometryLayer().Geometry.Remove(fenceEnt.Geometry);
                fenceEnt.Geometry = null;
            }

            #region PROFILE POINTS

            // The closed outline is (0,0,0), (0,Height,0), (Width,Height,0), (Width,0,0) and back
            // to (0,0,0). Repeating p1 as the fifth point closes the loop.
            List<XcVector3> pts = new List<XcVector3>();

            var p1 = XcVector3.Zero;
            var p2 = p1 + new XcVector3(0, Height, 0);
            var p3 = p2 + new XcVector3(Width, 0, 0);
            var p4 = p3 - new XcVector3(0, Height, 0);

            pts.Add(p1);
            pts.Add(p2);
            pts.Add(p3);
            pts.Add(p4);
            pts.Add(p1);

            #endregion

            #region START/END OFFSETS

            // Only z changes. The start gets the converted tMinus plus topOff, and the end gets
            // tMinus plus botOff. With tMinus 2, topOff 1 and botOff 0, the start is raised by
            // FeetToMeters(2)+FeetToMeters(1) and the end by FeetToMeters(2)+FeetToMeters(0).
            startLoc += new XcVector3(0, 0,
                GeomUtils.FeetToMeters(tMinus) + GeomUtils.FeetToMeters(topOff));
            endLoc += new XcVector3(0, 0,
                GeomUtils.FeetToMeters(tMinus) + GeomUtils.FeetToMeters(botOff));

            #endregion

            XcGeometryGroup group = ExtrudedProfileJig.GenerateGeometry(this.mainVM, matName, startLoc, endLoc, pts, color, false, false);

            // The new group goes into the layer and onto the entity together, so the removal step
            // above can find it on the next rebuild.
            mainVM.GetGeometryLayer().Geometry.Add(group);
            fenceEnt.Geometry = group;

            this.mainVM.Refresh();
            activeDoc.IsModified = true;
        }

        public void ShowFencesToggle()
        {
            this.ShowFences = !this.ShowFences;
        }

        /// <summary>
        /// Sets IsVisible on each fence item in the flattened tree. It works with positions in that
        /// list, so an item "after" the selection means a larger index. If selEnt is not in the
        /// list, no visibility is touched.
        /// </summary>
        public void SetFencingVisibility(XcEntity selEnt, XcTree tree)
        {
            var items = tree.GetFlatTreeItems();

            var selEntIndex = items.IndexOf(selEnt);

            if (selEntIndex < 0)
                return;

            foreach (var ent in items.Where(x => x.ImgSource == ale.jnh("27", 61227)))
            {
                // With fences switched off, every fence is hidden whatever the selection. With
                // fences on and ShowToSelectedItem false, nothing is changed.
                if (!this.showFences)
                {
                    ent.IsVisible = false;
                    continue;
                }
                else if (mainVM.ViewManager.ShowToSelectedItem)
                {
                    XcEntity afterRemItem = null;
                    XcEntity afterAddItem = null;

                    // Slot 0 is the item set by Add_RemoveAfterItem and slot 1 the one set by
                    // Add_AddAfterItem. Either slot may hold null, because CheckEditLinkedEntities
                    // pads with nulls.
                    if (ent.LinkedEntities.Count > 0)
                    {
                        afterRemItem = ent.LinkedEntities[0];

                        if (ent.LinkedEntities.Count > 1)
                        {
                            afterAddItem = ent.LinkedEntities[1];
                        }
                    }

                    if (afterAddItem == null && afterRemItem == null)
                    {                        
                        var entIndex = items.IndexOf(ent);

                        // Ancestor indices default to items.Count, which can never equal a valid
                        // selEntIndex, so a missing ancestor never matches. An ancestor not found
                        // in the list gives -1, which also never matches.
                        var entParentIndex = items.Count;
                        var entParParentIndex = items.Count;
                        var entParParParentIndex = items.Count;

                        if (ent.Parent != null)
                        {
                            entParentIndex = items.IndexOf(ent.Parent);

                            if (ent.Parent.Parent != null)
                            {
                                entParParentIndex = items.IndexOf(ent.Parent.Parent);

                                if (ent.Parent.Parent.Parent != null)
                                {
                                    entParParParentIndex = items.IndexOf(ent.Parent.Parent.Parent);
                                }
                            }
                        }

                        // The fence shows once the selection is at or past the fence, or is one of
                        // its three nearest ancestors. Otherwise control falls through and, with
                        // no links, IsVisible keeps its previous value.
                        if (selEntIndex >= entIndex || selEntIndex == entParentIndex
                            || selEntIndex == entParParentIndex || selEntIndex == entParParParentIndex)
                        {
                            ent.IsVisible = true;
                            continue;
                        }
                    }

                    if (afterAddItem != null)
                    {
                        var afterAddIndex = items.IndexOf(afterAddItem);

                        // Visible from the add-after item onward, until the remove-after item is
                        // reached. With add at index 5 and remove at 9, a selection at 3 hides the
                        // fence, at 7 shows it, and at 10 hides it. An add-after item not in the
                        // list gives -1, so the fence shows.
                        if (selEntIndex >= afterAddIndex)
                        {
                            if (afterRemItem != null)
                            {
                                var afterRemIndex = items.IndexOf(afterRemItem);

                                if (selEntIndex >= afterRemIndex)
                                {
                                    ent.IsVisible = false;
                                    continue;
                                }
                            }

                            ent.IsVisible = true;
                            continue;
                        }

                        ent.IsVisible = false;
                        continue;
                    }

                    if (afterRemItem != null)
                    {
                        var afterRemIndex = items.IndexOf(afterRemItem);
                        var entIndex = items.IndexOf(ent);

                        var entParentIndex = items.Count;
                        var entParParentIndex = items.Count;
                        var entParParParentIndex = items.Count;

                        if (ent.Parent != null)
                        {
                            entParentIndex = items.IndexOf(ent.Parent);

                            if (ent.Parent.Parent != null)
                            {
                                entParParentIndex = items.IndexOf(ent.Parent.Parent);

                                if (ent.Parent.Parent.Parent != null)
                                {
                                    entParParParentIndex = items.IndexOf(ent.Parent.Parent.Parent);
                                }
                            }
                        }

                        // With only a remove-after item, reaching it hides the fence. Before that,
                        // the fence follows the same position and ancestor rule as an unlinked
                        // fence, and otherwise keeps its visibility.
                        if (selEntIndex >= afterRemIndex)
                        {
                            ent.IsVisible = false;
                            continue;
                        }

                        if (selEntIndex >= entIndex || selEntIndex == entParentIndex
                            || selEntIndex == entParParentIndex || selEntIndex == entParParParentIndex)
                        {
                            ent.IsVisible = true;
                            continue;
                        }
                    }

                }

            }

        }


        /// <summary>
        /// Does nothing unless the active document is a design document with a site-style tree. It
        /// then rebuilds the extrusion of every fence item in that tree's flattened list.
        /// </summary>
        public void CreateGeometry()
        {

            var activeDoc = mainVM.ActiveDoc;
            if (activeDoc == null) return;

            if (activeDoc.GetDocType() != eDocType.Design) return;


            var tree = activeDoc.Trees.FirstOrDefault(x => x.Style == eTreeStyle.SiteTreeStyle);
            if (tree == null) return;

            var stw = new Stopwatch();
            stw.Start();


            var entities = tree.GetFlatTreeItems();

            CreateVolumeGeom(entities);

            stw.Stop();
        }

        private void CreateVolumeGeom(IEnumerable<XcEntity> treeItems)
        {
            foreach (XcEntity ent in treeItems)
            {
                if (ent.ImgSource == ale.jnh("28", 60212))
                {
                    this.UpdateFenceGeometry(ent);
                }
            }
        }

        /// <summary>
        /// Stores the current selection in slot 0 of the fence's links. It ignores a missing
        /// selection, the fence itself, or a selection with the ImgSource value compared here.
        /// </summary>
        public void Add_RemoveAfterItem(XcEntity fenceEnt)
        {
            var activeDoc = mainVM.ActiveDoc;
            if (activeDoc == null) return;

            var selEnt = activeDoc.SelectedEntity;
            if (selEnt == null) return;
            if (selEnt == fenceEnt || selEnt.ImgSource == ale.jnh("29", 57602)) return;

            // Padding first means the index assignment cannot go out of range on a list with fewer
            // than two entries.
            CheckEditLinkedEntities(fenceEnt.LinkedEntities);

            fenceEnt.LinkedEntities[0] = selEnt;
        }

        /// <summary>
        /// Keeps the slot but sets it to null, so slot 1 keeps its index.
        /// </summary>
        public void Clear_RemoveAfterItem(XcEntity fenceEnt)
        {
            CheckEditLinkedEntities(fenceEnt.LinkedEntities);

            fenceEnt.LinkedEntities[0] = null;
        }

        /// <summary>
        /// Same as Add_RemoveAfterItem but fills slot 1, which SetFencingVisibility reads as the
        /// point from which the fence appears.
        /// </summary>
        public void Add_AddAfterItem(XcEntity fenceEnt)
        {
            var activeDoc = mainVM.ActiveDoc;
            if (activeDoc == null) return;

            var selEnt = activeDoc.SelectedEntity;
            if (selEnt == null) return;
            if (selEnt == fenceEnt || selEnt.ImgSource == ale.jnh("30", 57835)) return;

            CheckEditLinkedEntities(fenceEnt.LinkedEntities);

            fenceEnt.LinkedEntities[1] = selEnt;
        }

        public void Clear_AddAfterItem(XcEntity fenceEnt)
        {
            CheckEditLinkedEntities(fenceEnt.LinkedEntities);

            fenceEnt.LinkedEntities[1] = null;
        }

        /// <summary>
        /// Grows the list to at least two entries with nulls: a count of 0 gets two, 1 gets one,
        /// and 2 or more is left alone. Existing entries are never replaced.
        /// </summary>
        private void CheckEditLinkedEntities(List<XcEntity> linkedEntities)
        {
            if (linkedEntities.Count < 2)
            {
                if (linkedEntities.Count < 1)
                {
                    linkedEntities.Add(null);
                }

                linkedEntities.Add(null);
            }
        }

        /// <summary>
        /// Adds each expected CustomData entry only when its key is absent, so stored values
        /// survive. The colour entry is the one existing value that is also checked.
        /// </summary>
        public void CheckFixFenceData(XcEntity fence)
        {
            if (!fence.CustomData.ContainsKey(ale.jnh("31", 61595)))
                fence.CustomData[ale.jnh("31", 61595)] = XcVector3.Zero.ToString();

            if (!fence.CustomData.ContainsKey(ale.jnh("33", 59188)))
                fence.CustomData[ale.jnh("33", 59188)] = XcVector3.Zero.ToString();

            if (!fence.CustomData.ContainsKey(ale.jnh("35", 62143)))
                fence.CustomData[ale.jnh("35", 62143)] = ale.jnh("37", 59538);

            if (!fence.CustomData.ContainsKey(ale.jnh("38", 61138)))
                fence.CustomData[ale.jnh("38", 61138)] = System.Windows.Media.Colors.ForestGreen.ToString();
            else
            {
                // Any exception from parsing the stored colour string replaces it with
                // ForestGreen's string. This keeps a later ConvertFromString on this entry from
                // throwing.
                try { System.Windows.Media.ColorConverter.ConvertFromString(fence.CustomData[ale.jnh("38", 61138)]); }
                catch { fence.CustomData[ale.jnh("38", 61138)] = System.Windows.Media.Colors.ForestGreen.ToString(); }
            }

            if (!fence.CustomData.ContainsKey(ale.jnh("42", 60078)))
                fence.CustomData[ale.jnh("42", 60078)] = ale.jnh("44", 61657);

            if (!fence.CustomData.ContainsKey(ale.jnh("45", 58098)))
                fence.CustomData[ale.jnh("45", 58098)] = ale.jnh("44", 61657);

            if (!fence.CustomData.ContainsKey(ale.jnh("48", 58942)))
                fence.CustomData[ale.jnh("48", 58942)] = ale.jnh("44", 61657);



            CheckEditLinkedEntities(fence.LinkedEntities);

        }

        /// <summary>
        /// Returns ent itself, with its data repaired, when it already carries the fence ImgSource.
        /// Otherwise it makes a new fence child of ent; it does not look among ent's existing
        /// children, so each call on a non-fence adds another fence. Returns null when there is no
        /// active document.
        /// </summary>
        public XcEntity GetCreateFence(XcEntity ent)
        {
            var activeDoc = mainVM.ActiveDoc;
            if (activeDoc == null) return null;

            if (ent.ImgSource == ale.jnh("51", 57783))
            {
                this.CheckFixFenceData(ent);
                return ent;
            }

            var fence = new XcEntity(activeDoc);
            // The same string is used for ImgSource and TreeName. The ImgSource check above relies
            // on this value to recognise the entity as a fence on a later call.
            fence.ImgSource = ale.jnh("51", 57783);
            fence.TreeName = ale.jnh("51", 57783);

            ent.AddMoveChild(fence);

            this.CheckFixFenceData(fence);

            // Replacing the list, rather than adding to it, raises the CurrentFences change
            // notification with only the new fence in it.
            CurrentFences = new List<XcEntity>() { fence };

            return fence;
        }

    }
}
