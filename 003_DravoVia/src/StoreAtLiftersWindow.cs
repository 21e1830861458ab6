/*
 * Shows the project's lifters and previews storage placed at the selected ones, then imports
 * storage at their positions. The constructor adds a "Storage Preview" layer to the scene and
 * fills the list with lifters of the four lifter types, grouped by X position. On each selection
 * change, the highlights and the preview layer are rebuilt from scratch. Import calls the storage
 * tool once per distinct X. Closing the window clears the layer and removes it by the same name,
 * so the scene does not keep the preview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Laser;
using DravoVia.Geometry;

using DravoVia.UI;

using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Documents;
using System.Security.Principal;
using System.Windows.Media;
using Microsoft.Win32;
using System.Security.Claims;
using System.Web;


using System.ComponentModel;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for StoreAtLiftersWindow.xaml
    /// </summary>
    public partial class StoreAtLiftersWindow : Window
    {
        /// <summary>
        /// The view model, the lifters found at construction, and the layer that holds only the
        /// preview geometry.
        /// </summary>
        private MainWindowViewModel mActiveDocumentVM;
        private List<XcEntity> mLiftersInProject = new List<XcEntity>();
            private XcLayer mHighlightLayer;

        public StoreAtLiftersWindow(MainWindowViewModel mainVM)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            mHighlightLayer = new XcLayer();
            mActiveDocumentVM = mainVM;
            mActiveDocumentVM.Scene.AddLayer("Storage Preview", mHighlightLayer);

            // Every lifter variant counts, so types A, B and C are listed alongside the plain
            // type.
            mLiftersInProject = mActiveDocumentVM.ActiveDoc.ActiveTree.GetFlatTreeItems().Where(e => e.EntityType == eStWpcEEntityType.LIFTER || e.EntityType == eStWpcEEntityType.LIFTER_A || e.EntityType == eStWpcEEntityType.LIFTER_B || e.EntityType == eStWpcEEntityType.LIFTER_C).ToList();

            List<List<XcEntity>> groups = new List<List<XcEntity>>();
            foreach (var lifter in mLiftersInProject)
            {
                lifter.IsVisible = true;

                // A lifter joins the first group that has any member at a float-equal X; otherwise
                // it starts a new group. For example, lifters at X 0, 5, 0 give the groups [first,
                // third] and [second].
                var found = groups.FirstOrDefault(p => p.Any(q => GeomUtils.FloatEquals(q.Origin.X, lifter.Origin.X)));
                if (found != null && found.Count > 0)
                {
                    found.Add(lifter);
                }
                else
                {
                    groups.Add(new List<XcEntity>() { lifter });
                }
            }

            foreach (var group in groups)
            {
                foreach (var lifter in group)
                {
                    liftersBox.Items.Add(lifter);
                }
                // A separator follows every group, including the last one, so lifters at the same
                // X are listed together.
                liftersBox.Items.Add(new Separator());
            }
        }

        private void liftersBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The previous highlights are undone on every lifter before the current selection is
            // applied.
            foreach (var item in mLiftersInProject)
            {
                item.IsVisible = true;
                item.IsHighlighted = false;
            }
            mHighlightLayer.Clear();

            var list = (sender as ListBox).SelectedItems;

            // Separators can be selected too, so only entities are previewed.
            foreach (var item in list.Cast<object>().Where(e => e is XcEntity))
            {
                var xcEnt = (XcEntity)item;
                xcEnt.IsHighlighted = true;

                var sTool = mActiveDocumentVM.Tools[ToolConstants.STORE_TOOL] as StorageTool;
                // Each selected lifter gets its own freshly built storage geometry, and each one
                // goes into the preview layer.
                var createEntity = sTool.GetCreateFakeStorageEnt();
                var storageGeo = sTool.GetCreateStorageGeometry(createEntity);

                var matrix = storageGeo.Transform;
                // Writes the lifter's X into the M41 entry of the transform; the other entries
                // come from the generated storage geometry.
                matrix.M41 = xcEnt.Origin.X;
                storageGeo.Transform = matrix;
                foreach (var entity in storageGeo.Geometry)
                {
                    // Each child gets the same matrix, so the whole storage preview moves
                    // together.
                    entity.Transform = matrix;
                }
                mHighlightLayer.Geometry.Add(storageGeo);
            }
            // Redraws once, after all highlight and preview changes are made.
            mActiveDocumentVM.Refresh();
        }

        private void ImportStorageClicked(object sender, RoutedEventArgs e)
        {
            var importedLifters = new List<float>();
            foreach (var lifter in liftersBox.SelectedItems.Cast<object>().Where(e => e is XcEntity))
            {
                var xcEnt = (XcEntity)lifter;
                // Duplicate X values are checked with exact float equality, unlike the tolerant
                // grouping above. Two selected lifters at X 5.0 cause only one import.
                if (!importedLifters.Contains(xcEnt.Origin.X))
                {
                    var storeTool = mActiveDocumentVM.Tools[ToolConstants.STORE_TOOL] as StorageTool;
                    storeTool.ImportStorageAt(xcEnt.Origin.X);
                    importedLifters.Add(xcEnt.Origin.X);
                    xcEnt.IsHighlighted = false;
                }
            }
            this.Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close, including after an import, so the preview always leaves the
            // scene.
            mHighlightLayer.Clear();
            mActiveDocumentVM.Scene.RemoveLayer("Storage Preview");
        }
    }

}
