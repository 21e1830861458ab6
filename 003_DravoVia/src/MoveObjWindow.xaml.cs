/*
 * Hosts a MoveObjControl in a themed window owned by the application's main window, with one
 * constructor for each kind of target: a single entity, an entity with a geometry list, an entity
 * with a geometry group, several entities with a group, or a reference document. Every constructor
 * builds the control, relays the control's TransformChanged through the window's own
 * TransformChanged event, and makes the control the window content. Callers therefore subscribe
 * only to the window and never touch the inner control.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Geometry;
using System.Collections.Generic;
using System;

namespace DravoVia
{    
    public partial class MoveObjWindow : Window
    {
        /// <summary>
        /// Raised whenever the hosted control reports a transform change; the sender is the
        /// control, not the window.
        /// </summary>
        public event EventHandler? TransformChanged;

        public MoveObjWindow(XcEntity ent, MainWindowViewModel mainVM, bool useFeet)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            var ctrl = new MoveObjControl(ent, mainVM, useFeet);
            // The lambda passes the control's sender and arguments through unchanged, so listeners
            // see exactly what the control raised.
            ctrl.TransformChanged += (s, e) => TransformChanged?.Invoke(s, e);
            this.Content = ctrl;
            // Owning the main window keeps this window above it and closes it together with the
            // main window.
            this.Owner = Application.Current.MainWindow;
        }

        public MoveObjWindow(XcEntity ent, List<XcGeometry> geometry, MainWindowViewModel mainVM, bool useFeet)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            var ctrl = new MoveObjControl(ent, geometry, mainVM, useFeet);
            ctrl.TransformChanged += (s, e) => TransformChanged?.Invoke(s, e);
            this.Content = ctrl;
            this.Owner = Application.Current.MainWindow;
        }

        public MoveObjWindow(XcEntity ent, XcGeometryGroup group, MainWindowViewModel mainVM, bool useFeet)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            var ctrl = new MoveObjControl(ent, group, mainVM, useFeet);
            ctrl.TransformChanged += (s, e) => TransformChanged?.Invoke(s, e);
            this.Content = ctrl;
            this.Owner = Application.Current.MainWindow;
        }

        public MoveObjWindow(List<XcEntity> ents, XcGeometryGroup group, MainWindowViewModel mainVM, bool useFeet)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            var ctrl = new MoveObjControl(ents, group, mainVM, useFeet);
            ctrl.TransformChanged += (s, e) => TransformChanged?.Invoke(s, e);
            this.Content = ctrl;
            this.Owner = Application.Current.MainWindow;
        }

        public MoveObjWindow(XcRefDoc refDoc, MainWindowViewModel mainVM, bool useFeet)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            var ctrl = new MoveObjControl(refDoc, mainVM, useFeet);
            ctrl.TransformChanged += (s, e) => TransformChanged?.Invoke(s, e);
            this.Content = ctrl;
            this.Owner = Application.Current.MainWindow;
        }
    }
}
