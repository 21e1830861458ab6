/*
 * Wraps one Fluent ribbon control together with the tab and the container that hold it, so the
 * control can either be triggered or be shown to the user. Execute fires the control's own action
 * according to its Fluent type. Locate maximizes the main window, clicks the tab and then the
 * container, pausing after each step, and finally leaves the cursor over the control. Path builds
 * a tab/container/name route from the headers.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Fluent;

namespace DravoVia
{
    public class XcProgramControl
    {
        private readonly string _name;
        private string _image;
        private Control _tab;
        private Control _container;
        private readonly Control _control;
        private Command _locateCommand;

        public string Name => _name;
        public string Image { get => _image; set => _image = value; }
        public Control Tab { get => _tab; set => _tab = value; }
        public Control Container { get => _container; set => _container = value; }
        public Control Control => _control;
        public Command LocateCommand { get => _locateCommand; set => _locateCommand = value; }

        public XcProgramControl(string name,
                                string img,
                                Control ctrl,
                                Control container,
                                Control tab)
        {
            _name = name;
            Image = img;
            _control = ctrl;
            Container = container;
            Tab = tab;
            // LocateCommand is built from Locate, so running the command runs the locate sequence.
            LocateCommand = Command.CreateNew(Locate, "Locate");
        }

        /// <summary>
        /// Only three Fluent types react. A menu item runs its command if the command can execute,
        /// and otherwise flips its check state if it is checkable. A button only runs an executable
        /// command. A toggle button raises its click. Any other control, or a null one, does
        /// nothing.
        /// </summary>
        public void Execute()
        {
            if (Control is Fluent.MenuItem menuItem)
            {
                if (menuItem.Command != null && menuItem.Command.CanExecute(null))
                {
                    menuItem.Command.Execute(null);
                }
                else if (menuItem.IsCheckable)
                {
                    menuItem.IsChecked = !menuItem.IsChecked;
                }
            }
            else if (Control is Fluent.Button button)
            {
                if (button.Command != null && button.Command.CanExecute(null))
                {
                    button.Command.Execute(null);
                }
            }
            else if (Control is Fluent.ToggleButton tButton)
            {
                tButton.InvokeClick();
            }
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. Each 250 ms delay lets the maximized
        /// window, the opened tab or the opened container lay out before the next coordinates are
        /// read.
        /// </summary>
        public async void Locate()
        {
            var window = Application.Current?.MainWindow;
            if (window != null)
            {
                // The delay is taken only when the state actually changes, so an already maximized
                // window goes straight to the tab.
                if (window.WindowState != WindowState.Maximized)
                {
                    window.WindowState = WindowState.Maximized;
                    await Task.Delay(250);
                }
            }
            if (window != null)
            {
                if (Tab != null)
                {
                    // If the common ancestor is missing or is not a MainWindow, the whole sequence
                    // stops here.
                    var a = Tab.FindCommonVisualAncestor(window);
                    if (a == null) return;
                    if (a is MainWindow mainWindow)
                    {
                        // The tab's centre, for example (40, 12) for an 80 by 24 tab, is
                        // transformed relative to the main window and used directly as the cursor
                        // position for the click.
                        var p = Tab.TransformToVisual(mainWindow).Transform(new Point(Tab.ActualWidth / 2, Tab.ActualHeight / 2));
                        System.Windows.Forms.Cursor.Position = new System.Drawing.Point((int)p.X, (int)p.Y);
                        DoMouseClick();
                        await Task.Delay(250);
                    }
                    else return;
                }
                if (Container != null)
                {
                    var a = Container.FindCommonVisualAncestor(window);
                    if (a == null) return;
                    if (a is MainWindow mainWindow)
                    {
                        var p = Container.TransformToVisual(mainWindow).Transform(new Point(Container.ActualWidth / 2, Container.ActualHeight / 2));
                        System.Windows.Forms.Cursor.Position = new System.Drawing.Point((int)p.X, (int)p.Y);
                        DoMouseClick();
                        await Task.Delay(250);
                    }
                    else return;
                }
                if (Control != null)
                {
                    // With a container, the control's centre is measured against their shared Grid
                    // ancestor, and the cursor stays put if no Grid is shared. Without a
                    // container, the main window is the reference. The control is only pointed at,
                    // never clicked.
                    if (Container != null)
                    {
                        var a = Control.FindCommonVisualAncestor(Container);
                        if (a == null) return;
                        if (a is System.Windows.Controls.Grid parent)
                        {
                            var p = Control.TransformToVisual(parent).Transform(new Point(Control.ActualWidth / 2, Control.ActualHeight / 2));
                            System.Windows.Forms.Cursor.Position = new System.Drawing.Point((int)p.X, (int)p.Y);
                        }
                    }
                    else
                    {
                        var a = Control.FindCommonVisualAncestor(window);
                        if (a == null) return;
                        if (a is MainWindow mainWindow)
                        {
                            var p = Control.TransformToVisual(mainWindow).Transform(new Point(Control.ActualWidth / 2, Control.ActualHeight / 2));
                            System.Windows.Forms.Cursor.Position = new System.Drawing.Point((int)p.X, (int)p.Y);
                        }
                    }
                }
            }
        }

        //Simulate A Left Mouse Click
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint cButtons, uint dwExtraInfo);

        /// <summary>
        /// Clicks wherever the cursor already is, so callers must place the cursor first, as Locate
        /// does.
        /// </summary>
        public void DoMouseClick()
        {
            //Call The Imported Function
            uint X = (uint)System.Windows.Forms.Cursor.Position.X;
            uint Y = (uint)System.Windows.Forms.Cursor.Position.Y;
            mouse_event(0x00000002 | 0x00000004, X, Y, 0, 0);
        }

        public string TabName { get => GetName(Tab); }
        public string ContainerName { get => GetName(Container); }
        /// <summary>
        /// A null control, a null header or any other type yields an empty string, which Path
        /// treats as absent.
        /// </summary>
        private string GetName(Control ctrl)
        {
            if (ctrl is RibbonTabItem ribbonTabItem)
            {
                if (ribbonTabItem?.Header == null) return "";
                return ribbonTabItem.Header.ToString();
            }
            else if (ctrl is Fluent.MenuItem menuItem)
            {
                if (menuItem?.Header == null) return "";
                return menuItem.Header.ToString();
            }
            else if (ctrl is DropDownButton ddButton)
            {
                if (ddButton?.Header == null) return "";
                return ddButton.Header.ToString();
            }
            return "";
        }

        /// <summary>
        /// A control named Copy in container Edit on tab Home gives Home/Edit/Copy. A part that is
        /// null or has an empty header is skipped, giving for example Home/Copy.
        /// </summary>
        public string Path
        {
            get
            {
                var s = Name;
                if (Container != null && !string.IsNullOrEmpty(ContainerName))
                    s = ContainerName + "/" + s;
                if (Tab != null && !string.IsNullOrEmpty(TabName))
                    s = TabName + "/" + s;
                return s;
            }
        }
    }
}
