/*
 * Window that hosts a MoveObjControl for one crane entity or a list of them, plus a slider that
 * rotates the crane geometry about Z by the slider's value in degrees. Each entity stores the
 * angle under the CustomData key "TrailerPosition" as an invariant-culture string, and reopening
 * the window restores it to the slider. Both handlers do nothing unless the group holds exactly
 * two geometries tagged Crane. The transform field keeps the inverse of the last slider rotation,
 * so the next slider change can undo it before applying the new angle.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DravoVia.Settings;
using System.Globalization;

namespace DravoVia
{
    public partial class MoveCraneWindow : Window
    {
        /// <summary>
        /// Only one of crane and cranes is set, depending on which constructor ran; the other stays
        /// null.
        /// </summary>
        XcEntity crane;
        List<XcEntity> cranes;
        XcGeometryGroup geometry;
        MainWindowViewModel vm;
        /// <summary>
        /// Inverse of the rotation last applied by the slider; starts as Identity, so the first
        /// change undoes nothing.
        /// </summary>
        XcMatrix transform = XcMatrix.Identity;
        public MoveCraneWindow(List<XcEntity> ents, XcGeometryGroup group, MainWindowViewModel mainVM, bool useFeet)
        {
            InitializeComponent();

            GraphicsOptionsManager.ApplyTheme(this);

            MoveObjControl child = new MoveObjControl(ents, group, mainVM, useFeet);
            child.TransformChanged += Child_TransformChanged;
            moveObjContainer.Child = child;
            Owner = Application.Current.MainWindow;
            cranes = ents;
            geometry = group;
            vm = mainVM;

            // Only the first entity's stored angle sets the slider for the whole list.
            if (ents.First().CustomData.ContainsKey("TrailerPosition"))
            {
                // Setting Value raises ValueChanged when the value differs from the current one,
                // which writes the angle back and rotates the geometry.
                TrackSlider.Value = double.Parse(ents.First().CustomData["TrailerPosition"], CultureInfo.InvariantCulture);
            }
        }

        public MoveCraneWindow(XcEntity ent, XcGeometryGroup group, MainWindowViewModel mainVM, bool useFeet)
        {
            InitializeComponent();

            GraphicsOptionsManager.ApplyTheme(this);

            MoveObjControl child = new MoveObjControl(ent, group, mainVM, useFeet);
            child.TransformChanged += Child_TransformChanged;
            moveObjContainer.Child = child;
            Owner = Application.Current.MainWindow;
            crane = ent;
            geometry = group;
            vm = mainVM;

            if (ent.CustomData.ContainsKey("TrailerPosition"))
            {
                TrackSlider.Value = double.Parse(ent.CustomData["TrailerPosition"], CultureInfo.InvariantCulture);
            }

        }

        /// <summary>
        /// Runs after the move control changes a transform and puts the current slider rotation in
        /// front of each crane geometry's transform; unlike the slider handler, it neither undoes
        /// an earlier rotation through the transform field nor refreshes the view.
        /// </summary>
        private void Child_TransformChanged(object sender, EventArgs e)
        {
            var geoms = geometry.Geometry.Where(x => x.Tag == GeometryTags.Crane).ToList();
            if (geoms.Count != 2)
                return;

            var rotation = XcMatrix.CreateRotationZ(GeomUtils.DegToRad((float)TrackSlider.Value));

            foreach (var geo in geoms)
            {
                var originalTransform = geo.Transform;
                // Resetting to Identity and then multiplying gives rotation times the original
                // transform, in that order.
                geo.Transform = XcMatrix.Identity;

                geo.Transform *= rotation;

                geo.Transform *= originalTransform;
            }
        }

        private void TrackSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var geoms = geometry.Geometry.Where(x => x.Tag == GeometryTags.Crane).ToList();
            if (geoms.Count != 2)
                return;

            if (crane != null)
            {
                crane.CustomData["TrailerPosition"] = TrackSlider.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (cranes != null)
            {
                foreach (XcEntity c in cranes)
                {
                    c.CustomData["TrailerPosition"] = TrackSlider.Value.ToString(CultureInfo.InvariantCulture);
                }
            }

            var rotation = XcMatrix.CreateRotationZ(GeomUtils.DegToRad((float)TrackSlider.Value));

            foreach (var geo in geoms)
            {
                var originalTransform = geo.Transform;
                geo.Transform = XcMatrix.Identity;
                // Undoes the previous rotation before applying the new one. When the slider moves
                // from 30 to 45, the original already holds R(30), so the result is
                // R(30)⁻¹·R(45)·R(30)·base, which equals R(45)·base because rotations about one
                // axis commute.
                geo.Transform *= transform;
                geo.Transform *= rotation;
                geo.Transform *= originalTransform;
            }

            // Kept so the next slider change can remove exactly this rotation.
            transform = rotation.Inverted();

            // Redraws the view so the rotated geometry appears.
            vm.Refresh();
        }

        private void TrackSlider_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Setting the value to 0 runs ValueChanged, which rotates the geometry back and writes
            // "0" to the key; the removals below then delete that key.
            TrackSlider.Value = 0;
            if (crane != null)
            {
                crane.CustomData.Remove("TrailerPosition");
            }

            if (cranes != null)
            {
                foreach (XcEntity c in cranes)
                {
                    c.CustomData.Remove("TrailerPosition");
                }
            }
        }
    }
}
