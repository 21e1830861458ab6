/*
 * Opens a properties window for the selected crane or tower crane, and recomputes geometry for the
 * cranes in the active document. CraneProperties checks the document, structure and selection in
 * turn, showing a message and stopping at the first failure. UpdateCranes calls
 * UpdateCraneGeometry for each XcDrCrane item in the crane tree.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using UserControl = System.Windows.Controls.UserControl;

namespace DravoVia
{
    public partial class ErectionManager : ViewModelBase
    {
        private void CraneProperties()
        {
            var doc = MVM.ActiveDoc;

            if (doc == null) return;

            if (!XcUtils.IsStructure(doc))
            {
                MVM.DisplayMessage("Please make your selection on Structure");
                return;
            }
            var selId = doc.SelectedEntity;

            // The kind of selection is decided only by its image source string.
            if (selId == null || (selId.ImgSource != "CraneIcon" && selId.ImgSource != "TowerCraneIcon"))
            {
                MVM.DisplayMessage("Please make your selection on a Crane Tree");
                return;
            }
            else if (selId.ImgSource == "CraneIcon")
            {
                // The bool argument is true here and false for the tower crane branch below; the
                // two calls are otherwise the same.
                CranePropertiesWindow craneProperties = new CranePropertiesWindow(MVM, selId, this, true)
                {
                    Owner = Application.Current.MainWindow
                };

                // Show is non-modal, so this method returns while the window stays open.
                craneProperties.Show();
            }

            else if (selId.ImgSource == "TowerCraneIcon")
            {
                CranePropertiesWindow craneProperties = new CranePropertiesWindow(MVM, selId, this, false)
                {
                    Owner = Application.Current.MainWindow
                };

                craneProperties.Show();
            }
        }
        private void UpdateCranes()
        {
            var doc = MVM.ActiveDoc;

            if (doc == null) return;

            // Only the first tree matched by IsCrane is used, so items in any later matching tree
            // are not updated.
            var cranes = doc.Trees.Where(x => XcTreeExtensions.IsCrane(x)).FirstOrDefault();

            if (cranes == null) return;

            var craneTrees = cranes.Items.Where(x => x.XceleRAYtorObject is XcDrCrane).ToList();

            if (craneTrees.Count < 1) return;

            foreach (var c in craneTrees)
            {
                // Every crane gets the same arguments: true and three -1f values.
                UpdateCraneGeometry(c, true, -1f, -1f, -1f);
            }
        }
    }
}
