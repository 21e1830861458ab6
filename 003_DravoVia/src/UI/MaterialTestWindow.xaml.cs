/*
 * Lets the user edit lighting material properties and applies them to every mesh in the main view
 * model's geometry layer. Each button handler reads the color pickers or numeric up-downs, walks
 * the layer's geometry, and then asks the view model to refresh. The full Apply handler builds one
 * new material from all inputs and assigns it to every mesh it reaches. The per-property handlers
 * instead change a single field on whatever material each mesh already holds. Meshes are reached
 * directly, through a model's Meshes, or one level down inside a geometry group.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using DravoVia.Geometry;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for MaterialTestWindow.xaml
    /// </summary>
    public partial class MaterialTestWindow : Window
    {
        /// <summary>
        /// View model that supplies the geometry layer every handler edits, and the Refresh call
        /// that redraws after each edit.
        /// </summary>
        private MainWindowViewModel _mainVM;

        /// <summary>
        /// The owner is set to the application's main window, so this window stays above it and
        /// minimizes with it.
        /// </summary>
        public MaterialTestWindow(MainWindowViewModel mainVM)
        {
            _mainVM = mainVM;
            this.Owner = Application.Current.MainWindow;

            InitializeComponent();
            // The starting shininess is set after InitializeComponent because the named up-down
            // control only exists once the XAML has been loaded.
            ShininessUpDown.Value = 32;
        }

        /// <summary>
        /// Replaces the material on every reachable mesh with one built from all five inputs at
        /// once, and sets each mesh's DrawColor to the new diffuse color.
        /// </summary>
        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            // Colors are passed as scRGB floats in alpha, red, green, blue order, so an opaque
            // pure red picker gives 1, 1, 0, 0. Dirty starts as true on this new material.
            XcMaterial material = new XcMaterial() 
            {
                AmbientColor = new XcColor(AmbientColorPicker.SelectedColor.ScA,
                AmbientColorPicker.SelectedColor.ScR,
                AmbientColorPicker.SelectedColor.ScG,
                AmbientColorPicker.SelectedColor.ScB),
                DiffuseColor = new XcColor(DiffuseColorPicker.SelectedColor.ScA,
                DiffuseColorPicker.SelectedColor.ScR,
                DiffuseColorPicker.SelectedColor.ScG,
                DiffuseColorPicker.SelectedColor.ScB),
                SpecularColor = new XcColor(SpecularColorPicker.SelectedColor.ScA,
                SpecularColorPicker.SelectedColor.ScR,
                SpecularColorPicker.SelectedColor.ScG,
                SpecularColorPicker.SelectedColor.ScB),
                Shininess = (float)ShininessUpDown.Value,
                SpecularPower = (float)PowerUpDown.Value,
                Dirty = true
            };

            // A top-level item may be a mesh, a model holding meshes, or a group; any other
            // geometry type is skipped without error.
            foreach (var geometry in _mainVM.GetGeometryLayer().Geometry)
            {
                if (geometry is XcMesh mesh)
                {
                    mesh.MeshData.Material = material;
                    // Only this handler updates DrawColor; ApplyDiffuse below changes the
                    // material's diffuse color without touching DrawColor.
                    mesh.DrawColor = material.DiffuseColor;
                }
                else if (geometry is XcModel model)
                {
                    foreach (var mesh2 in model.Meshes)
                    {
                        mesh2.MeshData.Material = material;
                        mesh2.DrawColor = material.DiffuseColor;
                    }
                }
                else if (geometry is XcGeometryGroup geomsGroup)
                {
                    // Only the group's direct children are examined: a mesh or model inside a
                    // group is updated, but a group nested inside a group is not entered.
                    foreach (var geometryInGroup in geomsGroup.Geometry)
                    {
                        if (geometryInGroup is XcMesh mesh3)
                        {
                            mesh3.MeshData.Material = material;
                            mesh3.DrawColor = material.DiffuseColor;
                        }
                        else if (geometryInGroup is XcModel model2)
                        {
                            foreach (var mesh4 in model2.Meshes)
                            {
                                mesh4.MeshData.Material = material;
                                mesh4.DrawColor = material.DiffuseColor;
                            }
                        }
                    }
                }
            }
            // Redraws once after all meshes have been updated, rather than once per mesh.
            _mainVM.Refresh();
        }

        /// <summary>
        /// Changes only the ambient color on each mesh's current material, leaving its other
        /// properties, Dirty and DrawColor as they are. Precondition: each reached mesh must
        /// already have a Material, because the color is set through it.
        /// </summary>
        private void ApplyAmbient_Click(object sender, RoutedEventArgs e)
        {
            XcColor ambientColor = new XcColor(AmbientColorPicker.SelectedColor.ScA,
                AmbientColorPicker.SelectedColor.ScR,
                AmbientColorPicker.SelectedColor.ScG,
                AmbientColorPicker.SelectedColor.ScB);

            // This traversal repeats the one in Apply_Click, so support for a new geometry
            // container type has to be added to every handler separately.
            foreach (var geometry in _mainVM.GetGeometryLayer().Geometry)
            {
                if (geometry is XcMesh mesh)
                {
                    mesh.MeshData.Material.AmbientColor = ambientColor;
                }
                else if (geometry is XcModel model)
                {
                    foreach (var mesh2 in model.Meshes)
                    {
                        mesh2.MeshData.Material.AmbientColor = ambientColor;
                    }
                }
                else if (geometry is XcGeometryGroup geomsGroup)
                {
                    foreach (var geometryInGroup in geomsGroup.Geometry)
                    {
                        if (geometryInGroup is XcMesh mesh3)
                        {
                            mesh3.MeshData.Material.AmbientColor = ambientColor;
                        }
                        else if (geometryInGroup is XcModel model2)
                        {
                            foreach (var mesh4 in model2.Meshes)
                            {
                                mesh4.MeshData.Material.AmbientColor = ambientColor;
                            }
                        }
                    }
                }
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// Same walk as ApplyAmbient, but for the diffuse color; DrawColor is left unchanged here,
        /// unlike in Apply_Click.
        /// </summary>
        private void ApplyDiffuse_Click(object sender, RoutedEventArgs e)
        {
            XcColor diffuseColor = new XcColor(DiffuseColorPicker.SelectedColor.ScA,
                DiffuseColorPicker.SelectedColor.ScR,
                DiffuseColorPicker.SelectedColor.ScG,
                DiffuseColorPicker.SelectedColor.ScB);
            foreach (var geometry in _mainVM.GetGeometryLayer().Geometry)
            {
                if (geometry is XcMesh mesh)
                {
                    mesh.MeshData.Material.DiffuseColor = diffuseColor;
                }
                else if (geometry is XcModel model)
                {
                    foreach (var mesh2 in model.Meshes)
                    {
                        mesh2.MeshData.Material.DiffuseColor = diffuseColor;
                    }
                }
                else if (geometry is XcGeometryGroup geomsGroup)
                {
                    foreach (var geometryInGroup in geomsGroup.Geometry)
                    {
                        if (geometryInGroup is XcMesh mesh3)
                        {
                            mesh3.MeshData.Material.DiffuseColor = diffuseColor;
                        }
                        else if (geometryInGroup is XcModel model2)
                        {
                            foreach (var mesh4 in model2.Meshes)
                            {
                                mesh4.MeshData.Material.DiffuseColor = diffuseColor;
                            }
                        }
                    }
                }
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// Same walk for the specular color, with the picker read once before the loop so every
        /// mesh gets the same value.
        /// </summary>
        private void ApplySpecular_Click(object sender, RoutedEventArgs e)
        {
            XcColor specularColor = new XcColor(SpecularColorPicker.SelectedColor.ScA,
                SpecularColorPicker.SelectedColor.ScR,
                SpecularColorPicker.SelectedColor.ScG,
                SpecularColorPicker.SelectedColor.ScB);
            foreach (var geometry in _mainVM.GetGeometryLayer().Geometry)
            {
                if (geometry is XcMesh mesh)
                {
                    mesh.MeshData.Material.SpecularColor = specularColor;
                }
                else if (geometry is XcModel model)
                {
                    foreach (var mesh2 in model.Meshes)
                    {
                        mesh2.MeshData.Material.SpecularColor = specularColor;
                    }
                }
                else if (geometry is XcGeometryGroup geomsGroup)
                {
                    foreach (var geometryInGroup in geomsGroup.Geometry)
                    {
                        if (geometryInGroup is XcMesh mesh3)
                        {
                            mesh3.MeshData.Material.SpecularColor = specularColor;
                        }
                        else if (geometryInGroup is XcModel model2)
                        {
                            foreach (var mesh4 in model2.Meshes)
                            {
                                mesh4.MeshData.Material.SpecularColor = specularColor;
                            }
                        }
                    }
                }
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// Sets Shininess on each mesh's current material; the up-down value is read and cast to
        /// float again for every mesh rather than once.
        /// </summary>
        private void ApplyShine_Click(object sender, RoutedEventArgs e)
        {
            foreach (var geometry in _mainVM.GetGeometryLayer().Geometry)
            {
                if (geometry is XcMesh mesh)
                {
                    mesh.MeshData.Material.Shininess = (float)ShininessUpDown.Value;
                }
                else if (geometry is XcModel model)
                {
                    foreach (var mesh2 in model.Meshes)
                    {
                        mesh2.MeshData.Material.Shininess = (float)ShininessUpDown.Value;
                    }
                }
                else if (geometry is XcGeometryGroup geomsGroup)
                {
                    foreach (var geometryInGroup in geomsGroup.Geometry)
                    {
                        if (geometryInGroup is XcMesh mesh3)
                        {
                            mesh3.MeshData.Material.Shininess = (float)ShininessUpDown.Value;
                        }
                        else if (geometryInGroup is XcModel model2)
                        {
                            foreach (var mesh4 in model2.Meshes)
                            {
                                mesh4.MeshData.Material.Shininess = (float)ShininessUpDown.Value;
                            }
                        }
                    }
                }
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// Same walk for SpecularPower, taken from PowerUpDown, which, unlike ShininessUpDown, is
        /// given no starting value in the constructor.
        /// </summary>
        private void ApplyPower_Click(object sender, RoutedEventArgs e)
        {
            foreach (var geometry in _mainVM.GetGeometryLayer().Geometry)
            {
                if (geometry is XcMesh mesh)
                {
                    mesh.MeshData.Material.SpecularPower = (float)PowerUpDown.Value;
                }
                else if (geometry is XcModel model)
                {
                    foreach (var mesh2 in model.Meshes)
                    {
                        mesh2.MeshData.Material.SpecularPower = (float)PowerUpDown.Value;
                    }
                }
                else if (geometry is XcGeometryGroup geomsGroup)
                {
                    foreach (var geometryInGroup in geomsGroup.Geometry)
                    {
                        if (geometryInGroup is XcMesh mesh3)
                        {
                            mesh3.MeshData.Material.SpecularPower = (float)PowerUpDown.Value;
                        }
                        else if (geometryInGroup is XcModel model2)
                        {
                            foreach (var mesh4 in model2.Meshes)
                            {
                                mesh4.MeshData.Material.SpecularPower = (float)PowerUpDown.Value;
                            }
                        }
                    }
                }
            }
            _mainVM.Refresh();
        }
    }
}
