/*
 * Provides a tool window that shows a supplied ContentControl under a header and, while pinned,
 * sits at the screen position of a fixed panel inside the application's main window. The
 * constructor makes the window its own DataContext, stores the content and snaps once. After
 * loading, it listens to the owner's LocationChanged, so moving the owner re-snaps it. When
 * IsPinned is false the window can be dragged with the left mouse button, and the pin button snaps
 * it back when IsPinned is true.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Drawing;
using System.Windows.Media;

namespace DravoVia.UI
{
    public partial class PinnableWindow : Window
    {
        public static readonly DependencyProperty HeaderProperty =
    DependencyProperty.Register("Header", typeof(string), typeof(PinnableWindow),
    new PropertyMetadata(""));


        public static readonly DependencyProperty WindowContentProperty =
    DependencyProperty.Register("WindowContent", typeof(ContentControl), typeof(PinnableWindow),
    null);


        public static readonly DependencyProperty IsPinnedProperty =
            DependencyProperty.Register("IsPinned", typeof(bool), typeof(PinnableWindow),
            new PropertyMetadata(true));

        /// <summary>
        /// Setting DataContext to this lets the XAML bind directly to Header, WindowContent and
        /// IsPinned.
        /// </summary>
        public PinnableWindow(ContentControl content)
        {
            InitializeComponent();
            this.DataContext = this;
            this.WindowContent = content;
            SnapWindowLocation();
        }

        private void Owner_LocationChanged(object sender, EventArgs e)
        {
            SnapWindowLocation();
        }
        public ContentControl WindowContent
        {
            get { return (ContentControl)GetValue(WindowContentProperty); }
            set { SetValue(WindowContentProperty, value); }
        }

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public bool IsPinned
        {
            get { return (bool)GetValue(IsPinnedProperty); }
            set { SetValue(IsPinnedProperty, value); }
        }

        /// <summary>
        /// DragMove runs only while unpinned, so a pinned window stays where SnapWindowLocation put
        /// it.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if(IsPinned==false)
             this.DragMove();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the width 25 units less than the height after every size change.
            this.Width = this.Height - 25;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Without an owner there is no LocationChanged to follow, so the window keeps only its
            // snap from construction.
            if (this.Owner == null)
                return;
            this.Owner.LocationChanged += Owner_LocationChanged;
        }

        public void SnapWindowLocation()
        {
            if (Application.Current == null)
                return;
            Window ownerWindow = Application.Current.MainWindow;


            // Walks a fixed path of child indices from the main window's root Grid to the
            // ContentControl this window aligns with; the casts depend on that exact layout.
            var stackPanel = ((((ownerWindow.Content as Grid).Children[2] as Grid).Children[4] as Grid).Children[2] as ContentControl);
            // Gives the panel's top-left offset from the main window; adding the window's Left and
            // Top yields a screen point, so a window at (100, 50) with the panel at (300, 80)
            // places this window at (400, 130).
            System.Windows.Point uiToScreen = stackPanel.TransformToAncestor(ownerWindow).Transform(new System.Windows.Point(0, 0));
            System.Drawing.Rectangle mainwindowRect = GetWindowRectangle(ownerWindow);
            System.Windows.Point sidebarPoint = new System.Windows.Point(mainwindowRect.Left+uiToScreen.X,mainwindowRect.Top+uiToScreen.Y);

            this.Left = sidebarPoint.X;
            this.Top = sidebarPoint.Y;


        }

        /// <summary>
        /// The casts truncate the window's double position and size to whole units.
        /// </summary>
        public System.Drawing.Rectangle GetWindowRectangle(Window w)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle((int)w.Left,
                (int)w.Top, (int)(w.ActualWidth), (int)(w.ActualHeight));
            return rect;


        }

        private void PinBtn_Click(object sender, RoutedEventArgs e)
        {
            if(IsPinned)
            SnapWindowLocation();



        }
    }
}
