/*
 * Lets the user move one entity and the geometry attached to it by entering a position in feet
 * plus inches and a rotation about Z in degrees. The constructor records the entity's starting
 * transform and its inverse, then fills the spinners from that transform. Each spinner change
 * builds an absolute matrix in GetDialogMatrix and puts it on the entity. It also moves each
 * geometry item, or each mesh of a model, so that the item keeps its starting offset from the
 * entity. Undo restores the starting transforms and refills the spinners, and both paths raise
 * TransformChanged and refresh the main view model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia.UI
{
    public partial class MovePieceControl : UserControl
    {
        EventHandler? transformChanged;

        public event EventHandler? TransformChanged
        {
            add { transformChanged += value; }
            remove { transformChanged -= value; }
        }

        XcEntity? entity;
        MainWindowViewModel? mainVM;
        private readonly string NAME_OF_ENTITY;

        public MainWindowViewModel? MainVM => mainVM;

        private List<XcGeometry>? geometry = new List<XcGeometry>();
        /// <summary>
        /// Maps each geometry object to its first-seen transform multiplied by the inverse of the
        /// entity's starting transform, which is its pose relative to the entity. TransformGeometry
        /// fills it lazily, and nothing here removes entries.
        /// </summary>
        private Dictionary<XcGeometry, XcMatrix>? previousTransforms = new Dictionary<XcGeometry, XcMatrix>();

        /// <summary>
        /// Initializes a new instance of the <see cref="C:XceleRAYtor.UI.MovePieceControl" /> class.
        /// </summary>
        /// <param name="ent">Entity.</param>
        /// <param name="geometry">Geometry.</param>
        /// <param name="mainVM">Main VM.</param>
        public MovePieceControl(XcEntity ent, List<XcGeometry> geometry, MainWindowViewModel mainVM)
        {
            InitializeComponent();

            this.entity = ent;
            this.geometry = geometry;
            this.mainVM = mainVM;

            DataContext = this;

            // Captured before any edit so Undo can return to it. The inverse lets
            // TransformGeometry express each geometry's pose relative to this one.
            originalTransform = entity.Transform;
            revertTransform = entity.Transform.Inverted();

            DialogUpdate(entity.Transform);

            // Assigns through the property rather than the field, so the first increment is pushed
            // to all three inch spinners.
            SelectedIncrement = Increments[0];
            NAME_OF_ENTITY = ent.TreeName;
        }

        XcMatrix originalTransform = XcMatrix.Identity;
        XcMatrix revertTransform = XcMatrix.Identity;

        private List<string> incrementToleranceList = new List<string> { "1/16\"", "3/16\"", "1/8\"", "1/4\"", "3/8\"" };
        public List<string> Increments => incrementToleranceList;
        string? selectedIncrement;
        public string EntityName => NAME_OF_ENTITY;

        public string? SelectedIncrement
        {
            get => selectedIncrement;
            set
            {
                selectedIncrement = value;
                float inch;
                // The entry "off" gives a step of one inch. Any other entry is turned into a
                // length by DimensionBuilder and converted from meters to inches.
                if (selectedIncrement == "off")
                {
                    inch = 1;
                }
                else
                {
                    inch = GeomUtils.MetersToInches(DimensionBuilder.GetDimensionTolerance(selectedIncrement));
                }
                // also set inches increments
                headerInch!.Increment = inch;
                sideInch!.Increment = inch;
                zInch!.Increment = inch;
            }
        }

        XcMatrix GetDialogMatrix()
        {
            // Builds an absolute transform: a rotation about Z, plus a translation in M41 to M43
            // made of feet plus inches in meters. For example, a header of 2 ft 6 in gives 0.6096
            // + 0.1524 = 0.762 m in M41.
            XcMatrix dialogMatrix = XcMatrix.CreateRotationZ(GeomUtils.DegToRad((float)rotate!.Value));
            dialogMatrix.M41 = GeomUtils.FeetToMeters((float)headerFt!.Value);
            dialogMatrix.M42 = GeomUtils.FeetToMeters((float)sideFt!.Value);
            dialogMatrix.M43 = GeomUtils.FeetToMeters((float)zFt!.Value);

            dialogMatrix.M41 += GeomUtils.InchesToMeters((float)headerInch!.Value);
            dialogMatrix.M42 += GeomUtils.InchesToMeters((float)sideInch!.Value);
            dialogMatrix.M43 += GeomUtils.InchesToMeters((float)zInch!.Value);

            return dialogMatrix;
        }

        void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            XcMatrix dialogMatrix = GetDialogMatrix();


            // The entity takes the dialog matrix as it is, replacing its transform rather than
            // adding to it.
            if (entity != null)
            {
                entity.IsVisible = true;

                entity.Transform = dialogMatrix;
            }

            if (geometry != null)
            {
                foreach (var g in geometry)
                {
                    // Models are moved mesh by mesh, so their meshes get their own cached relative
                    // poses; other geometry is moved directly.
                    XcModel? model = g as XcModel;
                    if (model != null)
                    {
                        foreach (var mesh in model.Meshes)
                        {
                            TransformGeometry(mesh, dialogMatrix);
                        }
                    }
                    else
                    {
                        TransformGeometry(g, dialogMatrix);
                    }
                }
            }


            // Raised with null event args, so subscribers cannot rely on them.
            transformChanged?.Invoke(this, null!);
            mainVM!.Refresh();
        }

        void UndoClick(object sender, RoutedEventArgs a)
        {

            // Transform entity back
            if (entity != null)
            {
                entity.IsVisible = true;

                entity.Transform = originalTransform;
            }


            // Transform geometry back
            if(geometry != null)
            {
                foreach(var g in geometry)
                {
                    if(g is XcModel model)
                    {
                        foreach(var mesh in model.Meshes)
                        {
                            TransformGeometry(mesh, originalTransform);
                        }
                    } 
                    else
                    {
                        TransformGeometry(g, originalTransform);
                    }
                }
            }

            // now transform everything back properly
            foreach (var i in previousTransforms!)
            {
                // Reapplies every cached relative pose on top of the starting entity transform.
                // This returns each geometry touched so far to the transform it had when it was
                // first cached.
                i.Key.Transform = i.Value * originalTransform;
            }


            transformChanged?.Invoke(this, null!);
            mainVM!.Refresh();


            // Refills the spinners from the restored transform so the dialog matches the scene
            // again.
            DialogUpdate(entity!.Transform);
        }

        void TransformGeometry(XcGeometry g, XcMatrix dialogMatrix)
        {
            // Only the first call for an object caches its pose, and later calls reuse it, so
            // repeated spinner changes do not compound. If g started at the entity's starting
            // transform T, the cache is T·T⁻¹ = identity and g lands exactly on the dialog matrix.
            if (!previousTransforms.ContainsKey(g))
            {
                previousTransforms.Add(g, g.Transform * revertTransform);
            }

            g.Transform = previousTransforms[g] * dialogMatrix;
        }


        void DialogUpdate(XcMatrix matrix)
        {
            // Splits each translation into whole feet, truncated toward zero, with the remainder
            // shown as inches. For example, 2.5 ft becomes 2 ft 6 in and −2.5 ft becomes −2 ft −6
            // in, and GetDialogMatrix sums both parts back to the same length.
            float ftX = GeomUtils.MetersToFeet(matrix.M41);
            float ftY = GeomUtils.MetersToFeet(matrix.M42);
            float ftZ = GeomUtils.MetersToFeet(matrix.M43);

            int feetX = (int)ftX;
            int feetY = (int)ftY;
            int feetZ = (int)ftZ;

            headerFt!.Value = feetX;
            sideFt!.Value = feetY;
            zFt!.Value = feetZ;

            float inchesX = (ftX - feetX);
            float inchesY = (ftY - feetY);
            float inchesZ = (ftZ - feetZ);

            headerInch!.Value = inchesX * 12;
            sideInch!.Value = inchesY * 12;
            zInch!.Value = inchesZ * 12;


            // Only the Z angle of the extracted rotation is shown, matching the single rotation
            // that GetDialogMatrix builds.
            rotate!.Value = GeomUtils.RadToDeg(GeomUtils.quat_to_eul(matrix.ExtractRotation(true)).Z);
        }
    }
}
