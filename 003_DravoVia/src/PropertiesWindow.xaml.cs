/*
 * Shows the properties of the entity in its DataContext by revealing one of four panels that
 * matches the entity's kind, and sends the user's edits back to the entity, the active document or
 * the main view model. The constructor hides every panel, and OnDataContextChanged hides them
 * again before choosing one, so at most one match is shown. Saved-view text boxes are filled while
 * isLoadingViewProperties is set, so OnTextChanged skips those programmatic changes and writes
 * only user edits to the matching XcSavedView. The step handlers act only when the selected entity
 * is a step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.UI;
using NLog;
using System.Windows.Media;
using System.Linq;
namespace DravoVia
{
    /// <summary>
    /// Interaction logic for PropertiesWindow.xaml
    /// </summary>
    public partial class PropertiesWindow : Window
    {
        /// <summary>
        /// Supplies the active document, scene camera, dimension manager, tool list and message
        /// display that the handlers use.
        /// </summary>
        private MainWindowViewModel mainVM;
        private NLog.Logger nlogLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// True only while OnDataContextChanged fills the saved-view text boxes; OnTextChanged
        /// returns early while it is set.
        /// </summary>
        private bool isLoadingViewProperties = false;

        public PropertiesWindow(MainWindowViewModel mainVM)
        {
            InitializeComponent();
            this.mainVM = mainVM;
            GraphicsOptionsManager.ApplyTheme(this);

            // The combo holds the enum member names as strings, the same form that Enum.TryParse
            // reads back from an entity's DimensionType.
            cmbDims.ItemsSource = Enum.GetNames(typeof(eDimensionType));

            // All panels start hidden; OnDataContextChanged decides which one becomes visible.
            grdStepAndPiece.Visibility = Visibility.Collapsed;
            grdStep.Visibility = Visibility.Collapsed;
            grdZone.Visibility = Visibility.Collapsed;
            grdView.Visibility = Visibility.Collapsed;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Resetting first keeps a panel from the previous entity from staying visible; a null
            // or non-XcEntity DataContext leaves everything hidden.
            grdStepAndPiece.Visibility = Visibility.Collapsed;
            grdStep.Visibility = Visibility.Collapsed;
            grdZone.Visibility = Visibility.Collapsed;
            grdView.Visibility = Visibility.Collapsed;

            var entity = DataContext as XcEntity;
            if (entity == null)
            {
                return;
            }

            // The tests run in a fixed order and the first match returns: step, then one ImgSource
            // value, then IsConcreteEntity, then another ImgSource value. A step shows both the
            // shared step-and-piece panel and the step panel.
            if (entity.IsStep)
            {
                grdStepAndPiece.Visibility = Visibility.Visible;
                grdStep.Visibility = Visibility.Visible;
                // The checkbox reflects whether the step already holds saved view data.
                chkView.IsChecked = entity.HasViewData(); ;
                return;
            }

            if (entity.ImgSource == m.r(-1571550140))
            {
                grdZone.Visibility = Visibility.Visible;
                return;
            }

            if (entity.IsConcreteEntity())
            {
                grdStepAndPiece.Visibility = Visibility.Visible;
                return;
            }

            if (entity.ImgSource == m.r(-1571557831))
            {
                grdView.Visibility = Visibility.Visible;
                // The saved view is found by parsing a Guid stored in the entity's CustomData and
                // matching it against the document's SavedViews.
                XcSavedView view = mainVM.ActiveDoc.SavedViews.FirstOrDefault(c => c.Guid == Guid.Parse(entity.CustomData[m.r(-1571555209)]));
                isLoadingViewProperties = true;
                viewDrawnBy.Text = view.DrawnBy;
                viewCheckBy.Text = view.CheckBy;
                viewSheetNum.Text = view.SheetNum;
                viewCity.Text = view.City;
                viewState.Text = view.State;
                isLoadingViewProperties = false;
            }
        }


        private void OnCheckViewClick(object sender, System.Windows.RoutedEventArgs e)
        {
            var entity = DataContext as XcEntity;
            if (entity == null || !entity.IsStep)
            {
                return;
            }

            // Checked stores the active camera's ortho zoom, projection mode, transform and aspect
            // on the step; unchecked clears the stored view.
            if (chkView.IsChecked == true)
            {
                entity.SetView(mainVM.Scene.ActiveCamera.OrthoZoom, mainVM.Scene.ActiveCamera.IsPerspective, mainVM.Scene.ActiveCamera.Transform, mainVM.Scene.ActiveCamera.Aspect);
            }
            else
            {
                entity.ClearView();
            }
        }


        private void OnDimsClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (mainVM.ActiveDoc != null && mainVM.ActiveDoc.SelectedEntity != null && mainVM.ActiveDoc.SelectedEntity.IsStep)
            {
                // When enabled, the entity's stored DimensionType string is parsed; if parsing
                // fails, TryParse leaves the enum at its default (zero) value, and that value
                // still goes to DimensionManager.
                if (chkDims.IsChecked == true)
                {
                    eDimensionType dimensionType = default;
                    Enum.TryParse(mainVM.ActiveDoc.SelectedEntity.DimensionType, out dimensionType);
                    mainVM.DimensionManager.DimensionType = dimensionType;
                }
                else
                {
                    // Disabling overwrites the entity's DimensionType with a fixed value from m.r.
                    mainVM.ActiveDoc.SelectedEntity.DimensionType = m.r(-1571576896);
                }
            }
        }

        private void cmbDims_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (mainVM.ActiveDoc != null && mainVM.ActiveDoc.SelectedEntity != null && mainVM.ActiveDoc.SelectedEntity.IsStep)
            {
                // Pushes the dimension type only while dimensions are enabled, and reads the value
                // stored on the entity rather than the combo's selected item.
                if (chkDims.IsChecked == true)
                {
                    eDimensionType dimensionType = default;
                    Enum.TryParse(mainVM.ActiveDoc.SelectedEntity.DimensionType, out dimensionType);
                    mainVM.DimensionManager.DimensionType = dimensionType;
                }
            }
        }

        private void OnSelectFirstStepItem(object sender, System.Windows.RoutedEventArgs e)
        {
            if (DataContext is not XcEntity entity) return;

            XcDoc doc = mainVM.ActiveDoc;
            if (doc == null) return;

            // Checked selects the first step item and unchecked clears the selection; nothing
            // changes when the list is empty.
            if (doc.SelectedEntity.IsStep && doc.StepItems.Count > 0)
            {
                if (chkSelectFirstStepItem.IsChecked == true)
                {
                    XcEntityGroup first = doc.StepItems[0];
                    doc.SelectedStepItem = first;
                }
                else
                {
                    doc.SelectedStepItem = null;
                }
            }
        }

        private void OnWndClosed(object sender, System.EventArgs e)
        {
            // Marks the properties tool inactive so the tool state matches the closed window.
            mainVM.Tools[nameof(PropertiesTool)].IsActive = false;
        }

        private void OnAddLinkedStep(object sender, System.Windows.RoutedEventArgs e)
        {
            XcDoc doc = mainVM.ActiveDoc;
            if (doc == null) return;

            XcEntity item = doc.SelectedEntity;
            if (item == null || !item.IsStep) return;

            var selected = doc.GetSelectedEntities();
            // More than one entity must be selected because the active step is skipped inside the
            // loop.
            if (selected.Count > 1)
            {
                foreach (var p in selected)
                {
                    if (!p.IsStep) continue;
                    if (p == item) continue;
                    // Non-step entities, the active step itself and steps already linked are
                    // skipped, so no duplicates are added.
                    if (item.LinkedEntities.Contains(p)) continue;

                    p.IsHighlighted = false;
                    p.IsTransparent = true;
                    p.IsVisible = true;
                    item.LinkedEntities.Add(p);
                }
            }
            else
            {
                mainVM.DisplayMessage("Select entities to add to active step");
            }
        }

        private void OnClearLinkedSteps(object sender, System.Windows.RoutedEventArgs e)
        {

            XcDoc doc = mainVM.ActiveDoc;
            if (doc == null) return;

            XcEntity item = doc.SelectedEntity;
            if (item == null || !item.IsStep) return;

            // Null entries are skipped; every other linked entity is made opaque and hidden before
            // the list is emptied.
            foreach (var d in item.LinkedEntities)
            {
                if (d != null)
                {
                    d.IsTransparent = false;
                    d.IsVisible = false;
                }
            }

            item.LinkedEntities.Clear();

            // After the links are cleared, the concrete entity from the active tree is shown
            // again; if none is found, an error is logged and nothing is made visible.
            var concrete = doc.ActiveTree.Items.GetPAConcreteEntity();
            if (concrete == null)
            {
                nlogLogger.Error("Cannot get public assembly - please select Model menu > Public Assembly > Generate");
                return;
            }
            concrete.IsVisible = true;
        }

        private void OnReleaseChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            var item = DataContext as XcEntity;
            // Acts only for entities whose ImgSource matches one fixed value.
            if (item == null || item.ImgSource != m.r(-1571557975))
            {
                return;
            }
            // The watermark is cleared first, then set when CustomData lacks the key or its
            // upper-cased value equals "RELEASE". For example, "release" sets it and "draft"
            // leaves it empty.
            mainVM.Scene.SubWatermarkText = "";
            if (item.CustomData.ContainsKey(m.r(-1571557965)))
            {
                if (item.CustomData[m.r(-1571557965)].ToUpper() == "RELEASE")
                {
                    mainVM.Scene.SubWatermarkText = m.r(-1571582821);
                }
            }
            else
            {
                mainVM.Scene.SubWatermarkText = m.r(-1571582821);
            }

            // Refreshes the main view so the scene redraws with the new watermark.
            mainVM.Refresh();
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (isLoadingViewProperties)
            {
                return;
            }
            var entity = DataContext as XcEntity;
            if (entity == null)
            {
                return;
            }
            // Any edit copies all five text boxes to the saved view, which is found through a Guid
            // held in the entity's CustomData.
            XcSavedView view = mainVM.ActiveDoc.SavedViews.FirstOrDefault(c => c.Guid == Guid.Parse(entity.CustomData[m.r(-1571556935)]));
            view.DrawnBy = viewDrawnBy.Text;
            view.CheckBy = viewCheckBy.Text;
            view.SheetNum = viewSheetNum.Text;
            view.City = viewCity.Text;
            view.State = viewState.Text;
        }
    }
}
