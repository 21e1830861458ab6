/*
 * Applies display settings from XcSettings to document geometry, and light or dark WPF styling to
 * controls. Concrete entities in the full tree are colored either a fixed dark gray or per type
 * from the IFC color settings. SetGraphicsOptions for one geometry branches on its runtime type
 * and recurses into groups. The layer overload runs that for every layer geometry, then for
 * production assemblies overrides concrete and anchor-point appearance, so those overrides win.
 * ApplyTheme reads the dark-mode flag from the main window's view model, swaps the merged style
 * dictionary and, for windows, changes the ControlzEx theme and rebases child styles through
 * ApplyTemplate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.Core;
using System.Windows;
using System.Windows.Controls;
using ControlzEx.Theming;

namespace DravoVia
{
    /// <summary>
    /// A class for establishing graphics options on geometry and documents
    /// </summary>
    public static class GraphicsOptionsManager
    {
        /// <summary>
        /// Sets concrete as dark gray on the given document
        /// </summary>
        /// <param name="doc">The XCDoc on which to set the concrete color</param>
        public static void SetConcreteWhite(XcDoc doc)
        {
            // A document with no full tree is left unchanged.
            XcTree tree = doc.GetTree(eTreeStyle.Full);
            if (tree == null)
            {
                return;
            }
            foreach (XcEntity ent in tree.GetFlatTreeItems())
            {
                // Only concrete entities whose geometry is an XcModel are recolored; other
                // geometry types keep their color.
                if (XcUtils.IsConcreteEntity(ent) && ent.Geometry != null)
                {
                    XcGeometry geom = ent.Geometry;
                    if (geom != null)
                    {
                        if (geom is XcModel xcmodel)
                            xcmodel.DrawColor = XcColor.DarkGray;

                    }
                }
            }
        }

        /// <summary>
        /// Sets the concrete color from the settings color for the given document
        /// </summary>
        /// <param name="doc">The document to set the color on</param>
        /// <param name="settings">The settings to retrieve the color from</param>
        public static void SetConcreteColors(XcDoc doc, XcSettings settings)
        {
            XcTree tree = doc.GetTree(eTreeStyle.Full);
            if (tree == null)
            {
                return;
            }
            foreach (XcEntity ent in tree.GetFlatTreeItems())
            {
                if (XcUtils.IsConcreteEntity(ent) && ent.Geometry != null)
                {
                    XcGeometry geom = ent.Geometry;
                    if (geom != null)
                    {
                        if (geom is XcModel xcmodel)
                        {
                            // The color is looked up by object type and IFC class; when none is
                            // configured, the model keeps its current draw color.
                            IfcColor col = settings.IfcColorSettings.GetColor(ent.ObjectType, ent.IfcClass);
                            if (col != null)
                                xcmodel.DrawColor = col.GetXcColor();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the graphics options from the document to the given geometry
        /// </summary>
        /// <param name="doc">The owning document</param>
        /// <param name="geom">The geometry to assign</param>
        /// <param name="settings">The settings object</param>
        public static void SetGraphicsOptions(XcDoc doc, XcGeometry geom, XcSettings settings, bool isErectionEnt = false)
        {
            // Highlight color is set for every geometry before the type branches. The branches are
            // exclusive, so only the first matching type check applies to a given object.
            geom.HighlightColor = settings.UserSettings.SelectedItemColor;
            if (geom is XcModel model)
            {
                model.ShadingMode = settings.UserSettings.ShadingMode;
            }
            else if (geom is XcChainDimension dim)
            {
                // isErectionEnt selects the erection dimension color instead of the annotation
                // color.
                dim.DrawColor = isErectionEnt ? settings.UserSettings.ErectionDrawDim : settings.UserSettings.AnnotationColor;
                dim.HighlightColor = settings.UserSettings.SelectedItemColor;
                // Text height from settings goes through GeomUtils.InchesToMeters, as in the
                // angle, leader and text branches.
                dim.TextHeight = GeomUtils.InchesToMeters(settings.UserSettings.TextHeight);
                dim.Units = settings.UserSettings.SelectedMeasurementUnits;
                dim.Rounding = settings.UserSettings.SelectedMeasurementRounding;
                dim.IsGrouping = settings.UserSettings.GroupDimensions;
                dim.GroupLimit = settings.UserSettings.GroupDimensionLimit;
            }
            else if (geom is XcAngleDimension angDim)
            {
                angDim.TextHeight = GeomUtils.InchesToMeters(settings.UserSettings.TextHeight);
                angDim.DrawColor = settings.UserSettings.AnnotationColor;
            }
            else if (geom is XcGeometryGroup)
            {
                XcGeometryGroup group = (XcGeometryGroup)geom;
                if (group is XcLeaderedGeometry xclgeom)
                {
                    // Leadered groups take the erection elevation color when isErectionEnt is set.
                    xclgeom.DrawColor = isErectionEnt ? settings.UserSettings.ErectionDrawElevation : settings.UserSettings.AnnotationColor;
                    xclgeom.HighlightColor = settings.UserSettings.SelectedItemColor;
                    xclgeom.TextHeight = GeomUtils.InchesToMeters(settings.UserSettings.TextHeight);
                }
                // The recursive call omits isErectionEnt, so it defaults to false and nested
                // dimensions and leaders take the annotation color.
                foreach (XcGeometry grp in group.Geometry)
                {
                    SetGraphicsOptions(doc, grp, settings);
                }
            }
            else if (geom is XcMesh mesh)
            {
                mesh.ShadingMode = settings.UserSettings.ShadingMode;
            }
            else if (geom is XcText3d)
            {
                XcText3d txt = (XcText3d)geom;
                // An EntityId of -2 selects Annotation2Color; any other id uses AnnotationColor.
                if (txt.EntityId == -2)
                {
                    txt.DrawColor = settings.UserSettings.Annotation2Color;
                }
                else
                {
                    txt.DrawColor = settings.UserSettings.AnnotationColor;
                }
                txt.HighlightColor = settings.UserSettings.SelectedItemColor;
                txt.TextHeight = GeomUtils.InchesToMeters(settings.UserSettings.TextHeight);
            }
        }

        /// <summary>
        /// Sets the graphics options for the given layer using the given document in order to determine the low-level settings
        /// </summary>
        /// <param name="doc">The document that contains the geometry in the layer</param>
        /// <param name="layer">The layer to apply the graphics options to</param>
        /// <param name="settings">The settings to retrieve from</param>
        public static void SetGraphicsOptions(XcDoc doc, XcLayer layer, XcSettings settings)
        {
            // Per-type options are applied to every layer geometry first, so the concrete and
            // anchor settings below replace the shading and colors set here.
            foreach (XcGeometry geom in layer.Geometry)
            {
                SetGraphicsOptions(doc, geom, settings);
            }
            if (XcUtils.IsProductionAssembly(doc))
            {
                // Entities from the full tree are collected. If the section tree has exactly one
                // root item, its flattened entities that have an IfcObj are appended so they get
                // the same overrides.
                List<XcEntity> ents = doc.GetTree(eTreeStyle.Full).GetFlatTreeItems();
                XcTree erecttree = doc.GetTree(eTreeStyle.Section);
                if (erecttree != null && erecttree.Items.Count == 1)
                {
                    foreach (XcEntity e in erecttree.GetFlatTreeItems(true))
                    {
                        if (e.IfcObj != null)
                            ents.Add(e);
                    }
                }
                foreach (XcEntity ent in ents)
                {
                    // Concrete becomes transparent with the concrete wireframe edge color.
                    if (XcUtils.IsConcreteEntity(ent))
                    {
                        var geom = ent.Geometry;
                        if (geom != null && geom is XcModel)
                        {
                            (geom as XcModel).ShadingMode = eShadingMode.Transparent;
                            (geom as XcModel).EdgeColor = settings.UserSettings.ConcreteWireframeColor;
                        }
                    }
                    else if (ent.ImgSource == "AnchorPoint")
                    {
                        var geom = ent.Geometry;
                        if (geom != null && geom is XcModel)
                        {
                            XcModel xcm = geom as XcModel;
                            // Anchor points become a dashed wire drawing, using DodgerBlue unless
                            // an ANCHORS color is configured.
                            XcColor col = XcColor.DodgerBlue;
                            // The lookup passes a null object type and the class name ANCHORS.
                            IfcColor ifcCol = settings.IfcColorSettings.GetColor(null, "ANCHORS");
                            if (ifcCol != null)
                            {
                                col = ifcCol.GetXcColor();
                            }
                            xcm.DrawColor = col;
                            xcm.ShadingMode = eShadingMode.WireDrawing;
                            xcm.EdgeColor = col;
                            xcm.HasDashedEdges = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the extension settings for the given dimensions given the dimension to assign and the settings
        /// </summary>
        /// <param name="dim">The dimension to assign</param>
        /// <param name="settings">The settings to assign from</param>
        public static void SetDimensionExtentionSettings(XcChainDimension dim, XcSettings settings)
        {
            // The extension length, overlap and gap settings are each converted with
            // InchesToMeters.
            dim.ExtensionLength = GeomUtils.InchesToMeters(settings.UserSettings.DimensionExtension);
            dim.Overlap = GeomUtils.InchesToMeters(settings.UserSettings.DimensionOverlap);
            dim.ExtensionGap = GeomUtils.InchesToMeters(settings.UserSettings.DimensionGap);
        }

        public static void ApplyTheme(System.Windows.Controls.Control control)
        {
            // Without a main window or its view model, no theme is applied.
            var datacontext = Application.Current?.MainWindow?.DataContext as MainWindowViewModel;
            if (datacontext == null)
                return;
            if (datacontext.Settings.UserSettings.DarkMode)
            {
                // Clearing MergedDictionaries before adding drops a previously merged theme, so
                // switching modes does not stack dictionaries.
                ResourceDictionary dict = System.Windows.Application.LoadComponent(new Uri(@"DarkElementStyles.xaml", UriKind.Relative)) as ResourceDictionary;
                control.Resources.MergedDictionaries.Clear();
                control.Resources.MergedDictionaries.Add(dict);

                if (control is Window win)
                {
                    // For windows, the ControlzEx theme changes first, then descendant styles are
                    // rebased, then the window takes the Style resource keyed by the Window type
                    // if one is found.
                    ThemeManager.Current.ChangeTheme(win, ThemeManager.Current.GetTheme("Dark.Steel"));
                    ApplyTemplate(win, win);
                    var resource = win.FindResource(typeof(Window));
                    if (resource != null)
                    {
                        var style = resource as Style;
                        if (style != null)
                        {
                            win.Style = style;
                        }
                    }
                }
            }
            else
            {
                ResourceDictionary dict = System.Windows.Application.LoadComponent(new Uri(@"LightElementStyles.xaml", UriKind.Relative)) as ResourceDictionary;
                control.Resources.MergedDictionaries.Clear();
                control.Resources.MergedDictionaries.Add(dict);

                if (control is Window win)
                {
                    ThemeManager.Current.ChangeTheme(win, ThemeManager.Current.GetTheme("Light.Steel"));
                    ApplyTemplate(win, win);
                    // Light mode clears the window's explicit style so it falls back to its
                    // default style.
                    win.Style = null;
                }
            }
        }

        /// <summary>
        /// Walks the logical tree depth-first from parent. A Control child that already has a
        /// style, and for whose type the window finds a Style resource, gets a copy of its style
        /// based on that resource, so local setters and triggers stay and the rest comes from the
        /// theme. A child that is not a DependencyObject stops the walk at that point.
        /// </summary>
        static void ApplyTemplate(object parent, Window w, bool makeNull = false)
        {
            var control = parent as DependencyObject;
            if (control == null)
                return;

            foreach (var child in LogicalTreeHelper.GetChildren(control))
            {
                if (child != null)
                {
                    var resource = w.TryFindResource(child.GetType());
                    if (resource != null)
                    {
                        var resStyle = resource as Style;
                        if (resStyle != null)
                        {
                            var ctrl = child as Control;
                            if (ctrl != null)
                            {
                                if (ctrl.Style != null)
                                {
                                    // continue also skips the recursive call below, so the
                                    // subtrees of CheckBox, Fluent MenuItem and Fluent Ribbon are
                                    // not visited.
                                    if (child is CheckBox || child is Fluent.MenuItem || child is Fluent.Ribbon)
                                        continue;
                                    // A new Style is built because a style in use is sealed and
                                    // its BasedOn cannot be changed.
                                    Style nStyle = new Style();
                                    nStyle.TargetType = ctrl.Style.TargetType;
                                    // Resources, triggers and setters are shared with the old
                                    // style by reference, not cloned.
                                    nStyle.Resources = ctrl.Style.Resources;
                                    foreach (TriggerBase ctrigger in ctrl.Style.Triggers)
                                        nStyle.Triggers.Add(ctrigger);
                                    foreach (SetterBase set in ctrl.Style.Setters)
                                        nStyle.Setters.Add(set);
                                    if (makeNull)
                                        nStyle.BasedOn = null;
                                    else
                                        nStyle.BasedOn = resStyle;
                                    // The first test always holds; the second means a style
                                    // targeting ButtonBase on a Button is kept when the resource
                                    // style targets Button.
                                    if (nStyle.TargetType == ctrl.Style.TargetType && nStyle.BasedOn.TargetType == ctrl.Style.TargetType)
                                        ctrl.Style = nStyle;
                                }
                            }

                        }
                    }
                    // makeNull is passed down, and every other non-null child is visited whether
                    // or not its style was replaced.
                    ApplyTemplate(child, w, makeNull);
                }
            }
        }
    }
}
