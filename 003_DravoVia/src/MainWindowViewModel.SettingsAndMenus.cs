/*
 * Applies the stored user settings to the scene, graphics layer and translators, builds the
 * dimension ribbon menu for the active document, and offers small window and menu helpers.
 * LoadSettings pushes colors, antialiasing, the axis viewport, graphics options and translator
 * tables into shared objects, records two timed phases as usage records, then calls Refresh.
 * Refresh throttles repaints through Counter_, and FirePieceChanged and LoadSettings both end by
 * calling it. Menu items come from CreateMenuItemToggle and are bound by property name to this
 * view model, so those names must match its properties and commands.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using DravoVia.Database;
using DravoVia.Geometry;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using MenuItem = Fluent.MenuItem;
using MessageBox = System.Windows.MessageBox;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Point = System.Windows.Point;
using TextBox = System.Windows.Controls.TextBox;
using DravoVia.UI;
using NLog;
using DravoVia.Core;
using DravoVia.Settings;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Security.Principal;
using System.Net.NetworkInformation;

namespace DravoVia
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Reads every value from Settings_.UserSettings and related settings objects, so those
        /// must already be loaded before this runs; oldGraphicsBackend is compared with the current
        /// backend setting.
        /// </summary>
        public void LoadSettings(string oldGraphicsBackend)
        {
            var watch = Stopwatch.StartNew();
            bool mustReCreateGraphics = oldGraphicsBackend != Settings_.UserSettings.GraphicsBackend;

            Scene.BackgroundTop = Settings_.UserSettings.BackgroundTopColor;
            Scene.BackgroundBottom = Settings_.UserSettings.BackgroundBottomColor;
            Scene.BasePlaneColor = Settings_.UserSettings.BasePlaneColor;

            Scene.SetHighlightColor(Settings_.UserSettings.SelectedItemColor);
            Scene.IsHeadLightEnabled = true;



            // Enum.Parse is case-sensitive here and throws ArgumentException if the stored text
            // names no eAntialiasingMode member, which stops the rest of the load.
            eAntialiasingMode antialiasingMode = (eAntialiasingMode)Enum.Parse(typeof(eAntialiasingMode), Settings_.UserSettings.AntialiasingMode);
            Graphics_.SetAntiAliasingMode(antialiasingMode);

            ShowAxis = true;
            int axisSize = Settings_.UserSettings.AxisSize;
            // The axis overlay gets a square viewport anchored at the origin; for example,
            // AxisSize 80 gives an 80 by 80 region at (0, 0).
            _scaleLayer.CameraOverride.SetViewport(0, 0, axisSize, axisSize);

            Log.Info("8 graphics options");
            Graphics_.ActiveScene.BaseLineWidth = Settings_.UserSettings.BaseLineWidth;
            GraphicsOptionsManager.SetGraphicsOptions(ActiveDoc_, GetGeometryLayer(), Settings_);

            Log.Info("9 Set Graphics options completed");
            // The watch started at the top of the method, so this figure also covers the color and
            // axis steps, not only the graphics options.
            UsageReportUtils.AddRecord("Load Setting Perf", $"8&9 GraphicsOptions Performance: {watch.ElapsedMilliseconds} ms");
            // Its return value is not awaited here, so the method goes on without waiting for it.
            CyteRelManager.ConnectPTAsync();

            // Restarting makes the second usage record measure only the translator, opacity, theme
            // and refresh steps.
            watch.Restart();

            DocTranslator.PropertyTranslators = Settings_.UniversalIfcSettings.PropertyTranslators;
            DocTranslator.ConversionRules = Settings_.ConversionSettings.ConversionRules;
            // The setting is a percentage; dividing by 100f keeps the result fractional, so 50
            // becomes 0.5 rather than being truncated.
            Scene.HiddenEdgeOpacity = Settings_.UserSettings.HiddenEdgeOpacity / 100f;

            UpdateTheme();

            // Runs after all scene values are set so the queued repaint uses the new settings.
            Refresh();
            UsageReportUtils.AddRecord("Load Setting Perf", $"10 PropertyTranslators and ConversionRule & HiddenEdgeOpacity: {watch.ElapsedMilliseconds} ms");
            watch.Stop();

            Settings_.UserSettings.ApplyQuickAccessSizeSetting();
        }

        /// <summary>
        /// Rebuilds the whole menu on each call; with no active document, or one that is neither a
        /// production assembly nor a structure, the assigned collection is empty and the menu is
        /// cleared.
        /// </summary>
        private void LoadDimensionMenu()
        {
            ObservableCollection<Control> baseUnitCollection = new ObservableCollection<Control>();
            MenuItem baseUnitColMenuItems;

            if (ActiveDoc_ != null)
            {
                if (XcUtils.IsProductionAssembly(ActiveDoc_))
                {
                    // Each unit toggle binds IsChecked to BaseUnit through EnumBooleanConverter;
                    // the converter receives the ConverterParameter, not the header, and the two
                    // differ (Millimeter (mm) is paired with Millimeters), so edit the parameter
                    // to match the BaseUnit value, not the label.
                    baseUnitColMenuItems = CreateMenuItemToggle("Inches", "drawing_dimensions");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("BaseUnit") { Converter = new EnumBooleanConverter(), ConverterParameter = "Inches" });
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Foots", "drawing_dimensions");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("BaseUnit") { Converter = new EnumBooleanConverter(), ConverterParameter = "Foots" });
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Millimeter (mm)", "drawing_dimensions");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("BaseUnit") { Converter = new EnumBooleanConverter(), ConverterParameter = "Millimeters" });
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Centimeter (cm)", "drawing_dimensions");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("BaseUnit") { Converter = new EnumBooleanConverter(), ConverterParameter = "Centimeters" });
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Meter (m)", "drawing_dimensions");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("BaseUnit") { Converter = new EnumBooleanConverter(), ConverterParameter = "Meters" });
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Other Metric Unit", "drawing_dimensions");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("BaseUnit") { Converter = new EnumBooleanConverter(), ConverterParameter = "OtherMetric" });
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Custom", "drawing_dimensions");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("BaseUnit") { Converter = new EnumBooleanConverter(), ConverterParameter = "Custom" });
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Unset", "drawing_dimensions");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("BaseUnit") { Converter = new EnumBooleanConverter(), ConverterParameter = "Unset" });
                    // Only the Unset item carries a tooltip.
                    baseUnitColMenuItems.ToolTip = "For parts with an unknown dimension, RAYtor will keep the pattern aligned on a perfect vertical and horizontal axis. Additionally, it will not report the piece count at the bottom of the work area as it is not possible to know the size of the bed. Setting the dimension units below will likely yield the most accurate calculation of number of pieces per nest.";
                    baseUnitCollection.Add(baseUnitColMenuItems);
                }
                else if (XcUtils.IsStructure(ActiveDoc_))
                {
                    // Bindings are OneWay, so the check mark only mirrors the property; a click
                    // runs the bound toggle command, which is what changes the property.
                    baseUnitColMenuItems = CreateMenuItemToggle("Show Dimensions In 2D View", "collaboration_respond");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("ShowDimensionIn2DView") { Mode = BindingMode.OneWay });
                    baseUnitColMenuItems.SetBinding(MenuItem.CommandProperty, new Binding("ToggleDimension2DVisibilityCommand"));
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Show Dimensions In 3D View", "three_dimensional_maximize");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("ShowDimensionIn3DView") { Mode = BindingMode.OneWay });
                    baseUnitColMenuItems.SetBinding(MenuItem.CommandProperty, new Binding("ToggleDimension3DVisibilityCommand"));
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Show Mating Points In 2D View", "margin_checkpoint");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("ShowMatingPointsIn2DView") { Mode = BindingMode.OneWay });
                    baseUnitColMenuItems.SetBinding(MenuItem.CommandProperty, new Binding("ToggleMatingPoints2DVisibilityCommand"));
                    baseUnitCollection.Add(baseUnitColMenuItems);

                    baseUnitColMenuItems = CreateMenuItemToggle("Show Mating Points In 3D View", "margin_checkpoint");
                    baseUnitColMenuItems.IsCheckable = true;
                    baseUnitColMenuItems.SetBinding(MenuItem.IsCheckedProperty, new Binding("ShowMatingPointsIn3DView") { Mode = BindingMode.OneWay });
                    baseUnitColMenuItems.SetBinding(MenuItem.CommandProperty, new Binding("ToggleMatingPoints3DVisibilityCommand"));
                    baseUnitCollection.Add(baseUnitColMenuItems);
                }
            }

            // Applied after both branches so every item, whichever set was built, shows a large
            // ribbon icon.
            foreach (var item in baseUnitCollection)
            {
                item.SetValue(Fluent.RibbonProperties.IconSizeProperty, Fluent.IconSize.Large);
            }
            // The collection is replaced rather than edited, so any binding to DimensionMenuItems
            // sees a new instance each call.
            DimensionMenuItems = baseUnitCollection;
        }

        /// <summary>
        /// The item is not in a visual tree yet, so TryFindResource can only find the template
        /// through application or theme resources; if none is found the default template stays, and
        /// a resource that is not a ControlTemplate becomes null through the as cast and clears the
        /// template.
        /// </summary>
        public MenuItem CreateMenuItemToggle(string header, string icon)
        {
            MenuItem menuItem = new MenuItem();
            var temp = menuItem.TryFindResource("RibbonMenuCheckStyle");
            if (temp != null)
            {
                
                var controlTemplate = temp as ControlTemplate;
                menuItem.Template = controlTemplate;
            }
            menuItem.Header = header;
            // The icon is a path string, e.g. drawing_dimensions becomes
            // /Resources/drawing_dimensions.
            menuItem.Icon = "/Resources/" + icon;

            return menuItem;
        }

        /// <summary>
        /// Same construction as CreateMenuItemToggle, but looks up the RibbonDropdownMenuHeader
        /// template for items that hold submenus.
        /// </summary>
        public MenuItem CreateMenuItemContainer(string header, string icon)
        {
            MenuItem menuItem = new MenuItem();
            var temp = menuItem.TryFindResource("RibbonDropdownMenuHeader");
            if (temp != null)
            {
                
                var controlTemplate = temp as ControlTemplate;
                menuItem.Template = controlTemplate;
            }
            menuItem.Header = header;
            menuItem.Icon = "/Resources/" + icon;


            return menuItem;
        }

        /// <summary>
        /// Places the given window so its top-left corner matches the main window's origin
        /// converted to screen coordinates.
        /// </summary>
        public void SnapWindowLocation(System.Windows.Window win)
        {
            var point = Application.Current.MainWindow.PointToScreen(new Point(0, 0));
            win.Left = point.X;
            win.Top = point.Y;
        }

        /// <summary>
        /// Refreshes the bound rendering canvas. Internally this method is dispatched to the same thread of the XcDocView.
        /// </summary>
        public void Refresh()
        {
            // Each call increments the counter, so only a call that leaves it at one or below
            // queues a repaint.
            Counter_++;

            if (Counter_ > 1)
                //Refresh is already pending. Do not issue a new refresh request to ease the pressure on the rendering backend.
                return;

            // BeginInvoke returns at once; RepaintInternal runs later on the UI dispatcher's
            // thread.
            UIDispatcher_.BeginInvoke(new Action(RepaintInternal));
        }

        /// <summary>
        /// Tells the view that pieces changed: with eDocState.Show they are shown again (a tool that hid them while it ran
        /// calls this as it closes), then the view is redrawn.
        /// </summary>
        public void FirePieceChanged(System.Collections.Generic.IEnumerable<XcEntity> pieces, eDocState state, eCyteRelRequirements cyteRelRequirements)
        {
            // Only eDocState.Show changes visibility; for every other state the pieces are left as
            // they are and just the repaint is requested.
            if (state == eDocState.Show)
            {
                foreach (var piece in pieces)
                {
                    piece.IsVisible = true;
                }
            }

            Refresh();
        }

        /// <summary>
        /// Awaits the license release before recording, so the usage record is written only if
        /// ReleaseActivationsAsync completes without throwing.
        /// </summary>
        public async Task DisposeLicenses()
        {
            await LicenseManager_.ReleaseActivationsAsync();
            UsageReportUtils.AddRecord("Action", "Disposing Computer License");
        }
    }
}
