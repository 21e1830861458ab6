/*
 * Lets the user position a trailer entity and, in a second mode, its tandem axles. An embedded
 * MoveObjControl moves the trailer. Each time it reports a change, the axle children recorded in
 * the constructor are placed again by combining each stored relative matrix with the trailer's new
 * transform. Tandem mode keeps a slider and a number box in step, writes the stacking height into
 * the trailer's custom data, and asks the ShippingTool to reposition the tandem. The flip and
 * reset buttons edit the control's rotation and translation boxes and the trailer's flip and
 * direction custom data. Closing the window sets the shipping tool's ManipulationAvailable back to
 * true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for MoveTrailerWindow.xaml
    /// </summary>
    public partial class MoveTrailerWindow : Window
    {
        private MainWindowViewModel mainVM;
        
        /// <summary>
        /// The entity being moved; the axles follow its transform, and the flip, reset and stacking
        /// values live in its CustomData.
        /// </summary>
        private XcEntity trailer;
        private MoveObjControl moveTrailerControl;
        /// <summary>
        /// Each axle child paired with its transform relative to its parent, captured once in the
        /// constructor and reused on every move.
        /// </summary>
        private List<Tuple<XcEntity, XcMatrix>> states = new List<Tuple<XcEntity, XcMatrix>>();
        private ShippingTool shippingTool;
        /// <summary>
        /// Re-entrancy guard: while true, the two tandem ValueChanged handlers return at once, so
        /// the slider and the number box can update each other without looping.
        /// </summary>
        private bool setting;

        public MoveTrailerWindow(XcEntity ent, XcGeometryGroup group, MainWindowViewModel mainVM, bool useFeet)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            this.mainVM = mainVM;
            trailer = ent;
            // The shipping tool is looked up in the view model's Tools by its type name and later
            // receives the tandem update requests.
            shippingTool = mainVM.Tools[nameof(ShippingTool)] as ShippingTool;

            moveTrailerControl = new MoveObjControl(ent, group, mainVM, useFeet);           
            moveObjContainer.Child = moveTrailerControl;
            moveTrailerControl.TransformChanged += MoveTrailerControl_TransformChanged;
            // Only children whose ImgSource is exactly the axle image path are tracked; other
            // children do not follow the trailer through this window.
            foreach (XcEntity child in trailer.Children.Where(a => a.ImgSource == "concreteImg/axle.png"))
            {
                XcMatrix childZeroMatrix = new XcMatrix();
                // A child without a parent keeps the default-constructed matrix as its offset.
                if (child.Parent != null)
                {
                    // Multiplying by the inverse of the parent's transform strips the parent's
                    // placement and leaves the child's offset relative to it; the TransformChanged
                    // handler multiplies that offset by the trailer's current transform to place
                    // the child again.
                    childZeroMatrix = child.Transform * child.Parent.Transform.Inverted();
                }

                // Children without geometry are skipped, because the TransformChanged handler
                // writes to each tracked child's geometry.
                if (child.Geometry != null)
                {
                    states.Add(new Tuple<XcEntity, XcMatrix>(child, childZeroMatrix));
                }                                
            }

            // Tandem mode is turned off for trailers whose overhead flag is "Yes".
            if (ent.CustomData.ContainsKey(XcConstants.CUSTOM_DATA_OVERHEAD) && ent.CustomData[XcConstants.CUSTOM_DATA_OVERHEAD] == "Yes")
            {
                moveTandemButton.IsEnabled = false;
            }            

            // A height of 64 is used when the trailer has no stored stacking height. A stored
            // value is parsed with the invariant culture, so "64.5" reads the same on any locale;
            // text that is not a number throws here.
            float defaultStackingHeight = 64f;
            if (trailer.CustomData.ContainsKey(XcConstants.CUSTOM_DATA_STACKING_HEIGHT))
            {
                defaultStackingHeight = float.Parse(trailer.CustomData[XcConstants.CUSTOM_DATA_STACKING_HEIGHT], CultureInfo.InvariantCulture);
            }

            // The guard stops these two assignments from running switchListener, so opening the
            // window writes nothing to the trailer and does not ask for a tandem update.
            setting = true;
            tandemDoubleUpDown.Value = defaultStackingHeight;
            tandemSlider.Value = defaultStackingHeight;
            setting = false;

            this.Closing += MoveTrailerWindow_Closing;            
        }

        /// <summary>
        /// Gives each tracked axle the same matrix (offset times trailer transform) on its entity,
        /// on its geometry and on every member geometry. The code casts the geometry to
        /// XcGeometryGroup, so it expects a group there.
        /// </summary>
        private void MoveTrailerControl_TransformChanged(object? sender, EventArgs e)
        {
            foreach (Tuple<XcEntity, XcMatrix> item in states)
            {
                var newTransform = item.Item2 * trailer.Transform;
                item.Item1.Transform = newTransform;
                item.Item1.Geometry.Transform = newTransform;
                foreach (var geom in (item.Item1.Geometry as XcGeometryGroup).Geometry)
                {
                    geom.Transform = newTransform;
                }                
            }            
        }

        private void MoveTrailerWindow_Closing(object? sender, CancelEventArgs e)
        {
           shippingTool.ManipulationAvailable = true;            
        }

        /// <summary>
        /// Toggles the trailer between original and flipped using the extents of the concrete
        /// entity in the active tree. Width and height are converted from meters to feet before
        /// being added to or taken from the translation boxes. Horizontal mode turns about Z by 180
        /// and shifts X by the width and Y by the height. Any other mode turns about Y and shifts
        /// only X. For example, an unflipped horizontal trailer with a concrete width of 2 m gains
        /// 180 on RotZ and about 6.56 ft on TransX. If the mode or flip-status key is missing,
        /// nothing changes.
        /// </summary>
        private void FlipButton_Click(object sender, RoutedEventArgs e)
        {
            var concrete = mainVM.ActiveDoc.ActiveTree.Items.GetPAConcreteEntity();
            XcExtents ext = concrete.Geometry.GetExtents(true);
            float height = ext.MaxY - ext.MinY;
            float width = ext.MaxX - ext.MinX;

            if (trailer.CustomData.ContainsKey(XcConstants.CUSTOM_DATA_MODE))
            {
                if (trailer.CustomData[XcConstants.CUSTOM_DATA_MODE] == XcConstants.CUSTOM_DATA_MODE_HORIZONTAL)
                {
                    if (trailer.CustomData.ContainsKey(XcConstants.CUSTOM_DATA_FLIP_STATUS))
                    {
                        if (trailer.CustomData[XcConstants.CUSTOM_DATA_FLIP_STATUS] == XcConstants.CUSTOM_DATA_FLIP_STATUS_FLIPPED)
                        {
                            moveTrailerControl.boxRotZ.Value = moveTrailerControl.boxRotZ.Value - 180;
                            moveTrailerControl.boxTransX.Value = moveTrailerControl.boxTransX.Value - GeomUtils.MetersToFeet(width);
                            moveTrailerControl.boxTransY.Value = moveTrailerControl.boxTransY.Value - GeomUtils.MetersToFeet(height);

                            // Removing the key and adding it again replaces the stored flip status
                            // with the opposite value, so the next click undoes this one.
                            trailer.CustomData.Remove(XcConstants.CUSTOM_DATA_FLIP_STATUS);
                            trailer.CustomData.Add(XcConstants.CUSTOM_DATA_FLIP_STATUS, XcConstants.CUSTOM_DATA_FLIP_STATUS_ORIGINAL);
                        }
                        else
                        {
                            moveTrailerControl.boxRotZ.Value = moveTrailerControl.boxRotZ.Value + 180;
                            moveTrailerControl.boxTransX.Value = moveTrailerControl.boxTransX.Value + GeomUtils.MetersToFeet(width);
                            moveTrailerControl.boxTransY.Value = moveTrailerControl.boxTransY.Value + GeomUtils.MetersToFeet(height);

                            trailer.CustomData.Remove(XcConstants.CUSTOM_DATA_FLIP_STATUS);
                            trailer.CustomData.Add(XcConstants.CUSTOM_DATA_FLIP_STATUS, XcConstants.CUSTOM_DATA_FLIP_STATUS_FLIPPED);
                        }
                    }                         
                }
                else
                {
                    if (trailer.CustomData.ContainsKey(XcConstants.CUSTOM_DATA_FLIP_STATUS))
                    {
                        if (trailer.CustomData[XcConstants.CUSTOM_DATA_FLIP_STATUS] == XcConstants.CUSTOM_DATA_FLIP_STATUS_FLIPPED)
                        {
                            moveTrailerControl.boxRotY.Value = moveTrailerControl.boxRotY.Value - 180;
                            moveTrailerControl.boxTransX.Value = moveTrailerControl.boxTransX.Value - GeomUtils.MetersToFeet(width);

                            trailer.CustomData.Remove(XcConstants.CUSTOM_DATA_FLIP_STATUS);
                            trailer.CustomData.Add(XcConstants.CUSTOM_DATA_FLIP_STATUS, XcConstants.CUSTOM_DATA_FLIP_STATUS_ORIGINAL);
                        }
                        else
                        {
                            moveTrailerControl.boxRotY.Value = moveTrailerControl.boxRotY.Value + 180;
                            moveTrailerControl.boxTransX.Value = moveTrailerControl.boxTransX.Value + GeomUtils.MetersToFeet(width);

                            trailer.CustomData.Remove(XcConstants.CUSTOM_DATA_FLIP_STATUS);
                            trailer.CustomData.Add(XcConstants.CUSTOM_DATA_FLIP_STATUS, XcConstants.CUSTOM_DATA_FLIP_STATUS_FLIPPED);
                        }
                    }                    
                }                
            }               
        }

        /// <summary>
        /// Puts all rotations and translations back to 0 and the scale to 1 through the control's
        /// boxes. The direction is reset to inbound only when the key already exists. The flip
        /// status is left untouched, so it may no longer match the reset orientation.
        /// </summary>
        private void resetButton_Click(object sender, RoutedEventArgs e)
        {
            moveTrailerControl.boxRotX.Value = 0;
            moveTrailerControl.boxRotY.Value = 0;
            moveTrailerControl.boxRotZ.Value = 0;
            moveTrailerControl.boxScale.Value = 1;

            moveTrailerControl.boxTransX.Value = 0;
            moveTrailerControl.boxTransY.Value = 0;
            moveTrailerControl.boxTransZ.Value = 0;

            if (trailer.CustomData.ContainsKey(XcConstants.CUSTOM_DATA_DIRECTION))
            {
                trailer.CustomData.Remove(XcConstants.CUSTOM_DATA_DIRECTION);
                trailer.CustomData.Add(XcConstants.CUSTOM_DATA_DIRECTION, XcConstants.CUSTOM_DATA_DIRECTION_INBOUND);
            }            
        }      

        /// <summary>
        /// Switches to tandem mode and shrinks the window to fit the tandem controls.
        /// </summary>
        private void moveTandemButtonHandler(object sender, RoutedEventArgs e)
        {
            TrailerMoving.Visibility = Visibility.Hidden;
            TandemMoving.Visibility = Visibility.Visible;
            Height = 120;
        }

        /// <summary>
        /// The number box copies its value to the slider. With the guard set, the slider's own
        /// ValueChanged returns early, so switchListener runs once for each user change.
        /// </summary>
        private void DoubleUpDown1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (setting)
            {
                return;
            }
            setting = true;
            tandemSlider.Value = tandemDoubleUpDown.Value;
            switchListener();
            setting = false;
        }

        /// <summary>
        /// The mirror of the number-box handler. For example, dragging the slider to 70 sets the
        /// number box to 70, the number box's handler returns because of the guard, and the trailer
        /// is updated once.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (setting)
            {
                return;
            }
            setting = true;
            tandemDoubleUpDown.Value = tandemSlider.Value;
            switchListener();
            setting = false;
        }

        /// <summary>
        /// Writes the number box's value into the stacking-height entry, using the invariant
        /// culture to match how the constructor parses it. The ShippingTool then repositions the
        /// tandem from that entry, and the view model refreshes. The "64" added for a missing key
        /// is overwritten at once by the next line.
        /// </summary>
        private void switchListener()
        {
            if (!trailer.CustomData.ContainsKey(XcConstants.CUSTOM_DATA_STACKING_HEIGHT))
            {
                trailer.CustomData.Add(XcConstants.CUSTOM_DATA_STACKING_HEIGHT, "64");
            }
            trailer.CustomData[XcConstants.CUSTOM_DATA_STACKING_HEIGHT] = tandemDoubleUpDown.Value.ToString(CultureInfo.InvariantCulture);
            shippingTool.UpdateTrailerTandemPosition(trailer);
            mainVM.Refresh();
        }

        /// <summary>
        /// Returns to trailer mode and hands the control the trailer's current geometry group, so
        /// later moves act on the geometry as it stands after any tandem change.
        /// </summary>
        private void moveTrailerButtonHandler(object sender, RoutedEventArgs e)
        {
            TrailerMoving.Visibility = Visibility.Visible;
            TandemMoving.Visibility = Visibility.Hidden;
            Height = 420;
            moveTrailerControl.UpdateGeometryGroup(trailer.Geometry as XcGeometryGroup);
        }
    }
}
