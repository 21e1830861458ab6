/*
 * Builds WPF context menus out of Fluent menu items whose commands are bound by property path to a
 * MainWindowViewModel. BuildContextMenu gets its editing menu from CreateInstance, attaches it to
 * the target element and can open it at once and detach it again when it closes. CreateInstance
 * fixes part of the menu content when it is built and lets other parts follow view model
 * properties through bindings. BuildMarkupContextMenu builds a smaller two-item menu that passes
 * the clicked element to its commands. Both paths end by handing the menu to
 * GraphicsOptionsManager.ApplyTheme.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DravoVia
{
    public static class ContextMenuBuilder
    {
        /// <summary>
        /// Attaches a new editing menu to fe and sets fe as its placement target. With open true
        /// the menu shows at once. With removeReferenceOnClose true, fe's ContextMenu is cleared on
        /// close, so the menu is single-use and the next right-click needs a new call.
        /// </summary>
        public static void BuildContextMenu(FrameworkElement fe, MainWindowViewModel mainVM, bool open = true, bool removeReferenceOnClose = false)
        {
            var cm = CreateInstance(mainVM);
            fe.ContextMenu = cm;
            if (removeReferenceOnClose) cm.Closed += (object sender, RoutedEventArgs eventArgs) =>
            {
                var menu = sender as ContextMenu;
                var placementTarget = menu.PlacementTarget as FrameworkElement;
                placementTarget.ContextMenu = null;
            };

            // Set before IsOpen so the menu is positioned against fe and the Closed handler above
            // can find it.
            cm.PlacementTarget = fe;
            if (open)
            {
                fe.ContextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Each item's Command is bound with Source set to vm, so paths resolve against the view
        /// model itself rather than any DataContext. Paths starting with "TreeManager." go through
        /// that nested property, so those items pick up a new TreeManager object if the view model
        /// raises change notification for it. A path that does not resolve leaves the item with no
        /// command.
        /// </summary>
        private static ContextMenu CreateInstance(MainWindowViewModel vm)
        {
            ContextMenu contextMenu = new ContextMenu();
            
            var cutCommand = new Fluent.MenuItem { Header = "Klipp ut", Icon = new BitmapImage(new Uri("..\\Resources\\cut_inv.png", UriKind.Relative)) };
            cutCommand.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("CutCommand") });

            var copyCommand = new Fluent.MenuItem { Header = "Kopiera", Icon = new BitmapImage(new Uri("..\\Resources\\flatcur_copy.png", UriKind.Relative)) };
            copyCommand.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("TreeManager.CopyCommand") });
            // Enabled state of Copy follows IsCopyable on the view model as well as being driven
            // by its command.
            copyCommand.SetBinding(Fluent.MenuItem.IsEnabledProperty, new Binding { Source = vm, Path = new PropertyPath("IsCopyable") });

            var pasteCommand = new Fluent.MenuItem { Header = "Klistra in", Icon = new BitmapImage(new Uri("..\\Resources\\paste_inv.png", UriKind.Relative)) };
            pasteCommand.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("TreeManager.PasteCommand") });

            var placeLFCommand = new Fluent.MenuItem { Header = "Skapa bildtemplate", Icon = new BitmapImage(new Uri("..\\Resources\\page-2-inv.png", UriKind.Relative)) };
            placeLFCommand.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("PlaceLFCommand") });


            var moveToFront = new Fluent.MenuItem { Header = "Flytta till framsida", Icon = new BitmapImage(new Uri("..\\Resources\\move-to-fg.png", UriKind.Relative)) };
            moveToFront.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("MoveToFrontCommand") });

            var sendBackward = new Fluent.MenuItem { Header = "Flytta bakåt", Icon = new BitmapImage(new Uri("..\\Resources\\lower.png", UriKind.Relative)) };
            sendBackward.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("TreeManager.MoveStepItemDownCommand") });

            var bringForward = new Fluent.MenuItem { Header = "Flytta framåt", Icon = new BitmapImage(new Uri("..\\Resources\\raise.png", UriKind.Relative)) };
            bringForward.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("TreeManager.MoveStepItemUpCommand") });

            var moveToBack = new Fluent.MenuItem { Header = "Flytta till baksida", Icon = new BitmapImage(new Uri("..\\Resources\\move-to-bg.png", UriKind.Relative)) };
            moveToBack.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("MoveToBackCommand") });

            var moveToWright = new Fluent.MenuItem { Header = "Flytta till skrivaren", Icon = new BitmapImage(new Uri("..\\Resources\\print.png", UriKind.Relative)) };
            moveToWright.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("MoveToWriteCommand") });

            var rasterig = new Fluent.MenuItem { Header = "Rasterfolie", Icon = new BitmapImage(new Uri("..\\Resources\\new-layer_mark.png", UriKind.Relative)) };
            rasterig.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("AddRasterLayerCommand") });
            rasterig.SetBinding(Fluent.MenuItem.VisibilityProperty, new Binding { Source = vm, Path = new PropertyPath("DocIsVectors") });

            var keylinerow = new Fluent.MenuItem { Header = "Keyline", Icon = new BitmapImage(new Uri("..\\Resources\\new-layer_mark.png", UriKind.Relative)) };
            keylinerow.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("AddKeylineLayerCommand") });
            keylinerow.SetBinding(Fluent.MenuItem.VisibilityProperty, new Binding { Source = vm, Path = new PropertyPath("DocIsVectors") });

            var whiteRow = new Fluent.MenuItem { Header = "Vit", Icon = new BitmapImage(new Uri("..\\Resources\\new-layer_mark.png", UriKind.Relative)) };
            whiteRow.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("AddWhiteLayerCommand") });
            whiteRow.SetBinding(Fluent.MenuItem.VisibilityProperty, new Binding { Source = vm, Path = new PropertyPath("DocIsVectors") });

            var tableint = new Fluent.MenuItem { Header = "Template tabell", Icon = new BitmapImage(new Uri("..\\Resources\\new-layer_mark.png", UriKind.Relative)) };
            tableint.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("Tabla_Int_RowCommand") });
            tableint.SetBinding(Fluent.MenuItem.VisibilityProperty, new Binding { Source = vm, Path = new PropertyPath("DocIsVectors") });

            var tableex = new Fluent.MenuItem { Header = "Template tabell Utskärning", Icon = new BitmapImage(new Uri("..\\Resources\\new-layer_mark.png", UriKind.Relative)) };
            tableex.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("Tabla_Ext_RowCommand") });
            tableex.SetBinding(Fluent.MenuItem.VisibilityProperty, new Binding { Source = vm, Path = new PropertyPath("DocIsVectors") });

            var editCommand = new Fluent.MenuItem { Header = "Redigietrar Bildtemplate", Icon = new BitmapImage(new Uri("..\\Resources\\Image_icon.png", UriKind.Relative)) };
            // This item has no visibility binding and stays shown whatever the document type.
            editCommand.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("EditTemporaryImageCommand") });

            var hatchFill = new Fluent.MenuItem { Header = "Creatingär svepfyllning", Icon = new BitmapImage(new Uri("..\\Resources\\fas_eng.png", UriKind.Relative)) };
            hatchFill.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("HatchfillCommand") });
            hatchFill.SetBinding(Fluent.MenuItem.VisibilityProperty, new Binding { Source = vm, Path = new PropertyPath("DocIsVectors") });

            var spiralCommand = new Fluent.MenuItem { Header = "Spiralfyllning", Icon = new BitmapImage(new Uri("..\\Resources\\spiral_inv.png", UriKind.Relative)) };
            spiralCommand.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = vm, Path = new PropertyPath("SpiralfillCommand") });
            spiralCommand.SetBinding(Fluent.MenuItem.VisibilityProperty, new Binding { Source = vm, Path = new PropertyPath("DocIsVectors") });

            contextMenu.Items.Add(cutCommand);
            contextMenu.Items.Add(copyCommand);
            contextMenu.Items.Add(pasteCommand);
            // Checked once when the menu is built: if ActiveDoc is null the null-conditional
            // yields null, the comparison is false and the item is left out. A menu built for a
            // raster document therefore never gains this item later, even if the document type
            // changes.
            if (vm.ActiveDoc?.GetDocType() == Core.eDocType.vector) contextMenu.Items.Add(placeLFCommand);
            // Separators split the menu into three groups: clipboard actions, stacking and print
            // moves, then layer, table and fill actions.
            contextMenu.Items.Add(new Separator());
            contextMenu.Items.Add(moveToFront);
            contextMenu.Items.Add(sendBackward);
            contextMenu.Items.Add(bringForward);
            contextMenu.Items.Add(moveToBack);
            contextMenu.Items.Add(moveToWright);
            contextMenu.Items.Add(new Separator());
            contextMenu.Items.Add(rasterig);
            contextMenu.Items.Add(keylinerow);
            contextMenu.Items.Add(whiteRow);
            contextMenu.Items.Add(tableint);
            contextMenu.Items.Add(tableex);
            contextMenu.Items.Add(hatchFill);
            contextMenu.Items.Add(editCommand);
            contextMenu.Items.Add(spiralCommand);

            // Theme is applied after all items are added, so it reaches the complete item set
            // before the caller attaches the menu.
            GraphicsOptionsManager.ApplyTheme(contextMenu);

            return contextMenu;
        }

        /// <summary>
        /// Unlike BuildContextMenu, this always opens immediately and never detaches the menu, so
        /// fe keeps it as its ContextMenu until something replaces it.
        /// </summary>
        public static void BuildMarkupContextMenu(FrameworkElement fe, MainWindowViewModel mainVM)
        {
            ContextMenu contextMenu = new ContextMenu();
            contextMenu.Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
            Fluent.MenuItem editCommand = new Fluent.MenuItem()
            {
                Header = "Redigera med Markup.io", 
                Icon = new BitmapImage(new Uri("..\\Resources\\EditMarkup.png", UriKind.Relative))
            };
            editCommand.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = mainVM, Path = new PropertyPath("PlaceholderWorkspace") });
            // The element itself is passed as CommandParameter, so the bound command receives the
            // element that was clicked rather than reading it from view model state.
            editCommand.CommandParameter = fe;

            Fluent.MenuItem chnageUserCommand = new Fluent.MenuItem()
            {
                Header = "Byt markup.io konto", 
                Icon = new BitmapImage(new Uri("..\\Resources\\iconUser.png", UriKind.Relative))
            };
            // Bound the same way as the edit item, with fe again passed as the parameter on the
            // next line.
            chnageUserCommand.SetBinding(Fluent.MenuItem.CommandProperty, new Binding { Source = mainVM, Path = new PropertyPath("SwitchMarkupUser") });
            chnageUserCommand.CommandParameter = fe;

            contextMenu.Items.Add(editCommand);
            contextMenu.Items.Add(chnageUserCommand);

            fe.ContextMenu = contextMenu;
            fe.ContextMenu.IsOpen = true;

            GraphicsOptionsManager.ApplyTheme(contextMenu);
        }
    }
}
