/*
 * Builds the collection of menu controls for the tree's view options and announces it through a
 * property-change notification. A fixed set of items comes first, then groups that depend on how
 * the active document is classified; structure documents also get two submenus whose children are
 * kept in ConcreteInfoItems and ErectionItems. Most entries are checkable items whose IsChecked is
 * two-way bound to a property path and which also carry a command from one of the main window view
 * model's managers. After the lists are built, every item in all three collections gets a small
 * ribbon icon size.
 */
using Fluent;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using DravoVia.API;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia
{
    public partial class TreeManager : ViewModelBase
    {

        /// <summary>
        /// Rebuilds the menu from scratch on each call, so it can be called again when the active
        /// document changes and the groups shown should change with it.
        /// </summary>
        private void CreateViewControls()
        {
            // A new collection is assigned, not the old one cleared, so anything bound to Controls
            // only sees the new list after the notification at the end of the method.
            Controls = [];
            // For this item and the next, this method sets neither IsCheckable nor an IsChecked
            // binding, so here they only carry their command.
            var control = _mainWindowViewModel.CreateMenuItemToggle(Strings.SurfaceDimsText, Strings.SurfaceDimsDescr);
            control.Command = ShowAllCommand;
            Controls.Add(control);
            control = _mainWindowViewModel.CreateMenuItemToggle(Strings.IsolateSelectionText, Strings.IsolateSelectionDescr);
            control.Command = IsolateSelectionCommand;
            Controls.Add(control);
            control = _mainWindowViewModel.CreateMenuItemToggle(Strings.FollowSelectionText, Strings.FollowSelectionDescr);
            // A checkable item flips IsChecked on each click; with the two-way binding below that
            // new state is written back to the bound property, and the item's command is attached
            // as well.
            control.IsCheckable = true;
            // No Source is set, so the path is resolved against the item's inherited DataContext,
            // not against this TreeManager as in the submenu bindings further down.
            Binding binding = new()
            {
                Mode = BindingMode.TwoWay,
                Path = new PropertyPath("IsFollowSelection"),
            };
            control.SetBinding(MenuItem.IsCheckedProperty, binding);
            // The command comes from the view manager, not from TreeManager, so the toggle's state
            // lives in the bound property while the action lives in the other manager.
            control.Command = _mainWindowViewModel.ViewManager.ShowToSelItemCommand;
            control.ToolTip = Strings.FollowSelectionTip;
            Controls.Add(control);
            control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowRelatedSurfacesText, Strings.ShowRelatedSurfacesDescr);
            control.IsCheckable = true;
            // The same Binding variable is reused with a fresh object each time; SetBinding has
            // already attached the previous one, so replacing the reference doesn't affect earlier
            // items.
            binding = new()
            {
                Mode = BindingMode.TwoWay,
                Path = new PropertyPath(XvConst.pathShowRelated),
            };
            control.SetBinding(MenuItem.IsCheckedProperty, binding);
            control.Command = _mainWindowViewModel.ViewManager.ShowReferencedDocumentsCommand;
            control.ToolTip = Strings.ShowRelatedSurfacesTip;
            Controls.Add(control);
            // The separator goes into the same collection as the menu items and so also gets the
            // small icon size in the final loop.
            System.Windows.Controls.Separator separator = new();
            Controls.Add(separator);
            control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowMarkLinesText, Strings.ShowMarkLinesDescr);
            control.IsCheckable = true;
            binding = new()
            {
                Mode = BindingMode.TwoWay,
                Path = new PropertyPath(XDocSettings.pathShowML),
            };
            control.SetBinding(MenuItem.IsCheckedProperty, binding);
            control.Command = _mainWindowViewModel.ViewManager.ShowBasePlaneCommand;
            Controls.Add(control);
            // With no active document only the document-independent items above are added, and the
            // method goes on to the icon-size loops and the notification.
            XcDoc adoc = _mainWindowViewModel.ActiveDoc;
            if (adoc != null)
            {
                // This check and the structure check below are independent, so a document that
                // passes both gets both groups, the production items first.
                if (XcUtils.IsProductionAssembly(adoc))
                {
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowPartPlanCheck, Strings.ShowPartPlanDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XXSettings.pathShowPartPlan),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowMarkEndCommand;
                    Controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowXLBorderCheck, Strings.ShowXLBorderDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XvConst.pathShowXLBorder),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.LaserManager.HideFormCommand;
                    Controls.Add(control);
                }
                // Only this branch fills ConcreteInfoItems and ErectionItems; when it is skipped,
                // the loops after it walk whatever collections those properties already held.
                if (XcUtils.IsStructure(adoc))
                {
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowFoundationsCheck, Strings.ShowFoundationsDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowFoundations),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowFoundationsCommand;
                    control.ToolTip = Strings.ShowFoundationsTip;
                    Controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowUnschedPiecesCheck, Strings.ShowUnschedPiecesDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowUnschPieces),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowUnschedPiecesCommand;
                    control.ToolTip = Strings.ShowUnschedPiecesTip;
                    Controls.Add(control);
                    // Separates the top-level structure toggles from the two submenus that follow.
                    separator = new();
                    Controls.Add(separator);
                    // Children built from here on go into this local collection rather than
                    // Controls, so they show up inside a submenu instead of at the top level.
                    ObservableCollection<System.Windows.Controls.Control> controls = [];
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ApplyBlockoutsText, Strings.ApplyBlockoutsDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XcConst.pathBlockouts),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XvConst.pathIsAnyBlockout),
                    };
                    // A second binding on the same item drives IsEnabled, so the blockouts toggle
                    // can be greyed out while its IsChecked binding stays in place.
                    control.SetBinding(MenuItem.IsEnabledProperty, binding);
                    control.Command = _mainWindowViewModel.BlockoutManager.ShowBlockoutsCommand;
                    control.ToolTip = Strings.ApplyBlockoutsTip;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowSurfaceInfosCheck, Strings.ShowSurfaceInfosDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowSurfInfos),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowSurfaceInfosCommand;
                    control.ToolTip = Strings.ShowSurfaceInfosTip;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowMarkEndsCheck, Strings.ShowMarkEndsDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowMarkEnds),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowMarkEndsCommand;
                    control.ToolTip = Strings.ShowMarkEndsTip;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowConnectionsText, Strings.ShowConnectionsTip);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XcConst.pathShowConns),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ConnectionManager.ShowConnectionsCommand;
                    control.ToolTip = Strings.ShowConnectionsTipInfo;
                    controls.Add(control);
                    // The container has no command of its own; its children come from the
                    // ItemsSource binding set up below.
                    control = _mainWindowViewModel.CreateMenuItemContainer(Strings.ConcreteInfoCheckText, Strings.ShowUnschedPiecesDescr);
                    // The property is assigned before the binding is created, so the binding finds
                    // the filled collection as soon as it is attached.
                    ConcreteInfoItems = controls;
                    // Source is set to this explicitly, so the submenu reads ConcreteInfoItems
                    // from TreeManager whatever its DataContext is; with no Mode given,
                    // ItemsSource uses its default one-way binding.
                    binding = new();
                    binding.Source = this;
                    binding.Path = new PropertyPath("ConcreteInfoItems");
                    control.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, binding);
                    Controls.Add(control);
                    // A new collection is started instead of clearing the old one, because the old
                    // instance is still ConcreteInfoItems and clearing it would empty that
                    // submenu.
                    controls = [];
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowGridCheck, Strings.ShowGridTip);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XvConst.pathShowGrid),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.GridManager.ShowGridCommand;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowGridNumbText, Strings.ShowGridNumbTip);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XvConst.pathShowGridDim),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.GridManager.ShowGridDimsCommand;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowColoredZonesCheck, Strings.ShowColoredZonesTip);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XcConst.pathColoredZones),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ErectionManager.ShowColoredZonesCommand;
                    control.ToolTip = Strings.ShowColoredZonesDescr;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowCranesCheck, Strings.ShowCranesDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowCranes),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ErectionManager.ShowCranesCommand;
                    control.ToolTip = Strings.ShowCranesTip;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowBracesCheck, Strings.ShowBracesDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowBraces),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.BracingManager.ShowBracesCommand;
                    control.ToolTip = Strings.ShowBracesTip;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowTempFencesCheck, Strings.ShowTempFencesDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowFences),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.FencingManager.ShowFencesCommand;
                    control.ToolTip = Strings.ShowTempFencesTip;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowImagesText, Strings.ShowImagesTip);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XvConst.pathShowImages),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowImagesCommand;
                    control.ToolTip = Strings.ShowImagesTipInfo;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowObjsCheck, Strings.ShowObjsDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowObjs),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowObjsCommand;
                    control.ToolTip = Strings.ShowObjsTip;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowJointThreadsCheck, Strings.ShowJointsDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowJoints),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowJointsCommand;
                    control.ToolTip = Strings.ShowJointThreadsDescr;
                    controls.Add(control);
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowRCAreasCheck, Strings.ShowObjsDescr);
                    control.IsCheckable = true;
                    binding = new()
                    {
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath(XDocSettings.pathShowRCAreas),
                    };
                    control.SetBinding(MenuItem.IsCheckedProperty, binding);
                    control.Command = _mainWindowViewModel.ViewManager.ShowAreasCommand;
                    control.ToolTip = Strings.ShowRCAreasTip;
                    controls.Add(control);
                    // Second submenu, built the same way: its children are the grid, zone, crane,
                    // brace, fence, image, object, joint and area toggles gathered since the
                    // collection was replaced.
                    control = _mainWindowViewModel.CreateMenuItemContainer(Strings.ErectionCheckText, Strings.ShowCranesDescr);
                    // As with ConcreteInfoItems, the property holds the same collection instance
                    // that was filled above, and the binding on the next lines reads it from this.
                    ErectionItems = controls;
                    binding = new();
                    binding.Source = this;
                    binding.Path = new PropertyPath("ErectionItems");
                    control.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, binding);
                    Controls.Add(control);
                    // The last structure entry sits at the top level after the two submenus and
                    // isn't made checkable here.
                    control = _mainWindowViewModel.CreateMenuItemToggle(Strings.ShowPieceTextWindow, Strings.ShowPieceTextWindowDesc);
                    binding = new();
                    binding.Source = this;
                    binding.Path = new PropertyPath("Parent");
                    control.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, binding);
                    // The command is TreeManager's own, unlike most toggles in this method, which
                    // use commands from other managers.
                    control.Command = ShowPieceTextWindow;
                    Controls.Add(control);
                }
            }
            // The submenu children are sized separately, because the loop over Controls below
            // reaches only the top-level containers, not the items they show.
            foreach (System.Windows.Controls.Control item in ConcreteInfoItems)
            {
                RibbonProperties.SetIconSize(item, IconSize.Small);
            }
            foreach (System.Windows.Controls.Control item in ErectionItems)
            {
                RibbonProperties.SetIconSize(item, IconSize.Small);
            }
            // Every top-level entry, separators and submenu containers included, gets the small
            // size; items added to Controls after this method returns are not covered.
            foreach (System.Windows.Controls.Control item in Controls)
            {
                RibbonProperties.SetIconSize(item, IconSize.Small);
            }
            // Raised last, once all items are in place and sized, so bound views pick up the new
            // Controls collection in its finished state.
            FirePropertyChanged("Controls");
        }
    }
}
