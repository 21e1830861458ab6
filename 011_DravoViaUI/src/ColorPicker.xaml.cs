/*
 * WPF user control for picking a color in four ways: a popup palette of the named colors in
 * Colors, a clickable image that samples one pixel, and linked sliders and number boxes for the
 * alpha, red, green and blue channels. Each way ends by setting SelectedColor, a two-way
 * dependency property whose change callback repaints the preview boxes, copies the channels back
 * into the sliders and boxes, and raises the bubbling ColorChanged event. The shared flag
 * _dontChangeColorByUser is set whenever code writes to the sliders, the boxes or SelectedColor.
 * This stops their change handlers from bouncing values back and forth. Separate mouse handlers on
 * the control shade it on hover and press, and open the popup on release.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for ColorPicker.xaml
    /// </summary>
    public partial class ColorPicker : UserControl
    {
        //Represents a DependencyProperty that wants to be a two-way binding for itself and the PickedColor.Value.
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register(
                "SelectedColor",
                typeof(Color),
                typeof(ColorPicker),
                new FrameworkPropertyMetadata(Colors.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectedColorChanged));

        /// <summary>
        /// Registered without metadata, so the default is null.
        /// </summary>
        public static DependencyProperty IconProperty =
            DependencyProperty.Register(
                "Icon",
                typeof(string),
                typeof(ColorPicker));

        /// <summary>
        /// No metadata default is given, so the default would be 0; the constructor assigns 25
        /// instead.
        /// </summary>
        public static DependencyProperty IconSizeProperty =
DependencyProperty.Register(
  "IconSize",
  typeof(double),
  typeof(ColorPicker));

        /// <summary>
        /// Defaults to true. When false, UpdateSelectedColor shows 255 in the alpha controls, and
        /// Loaded repaints the Transparent swatch white.
        /// </summary>
        public static DependencyProperty AlphaAllowedProperty =
            DependencyProperty.Register(
            "AlphaAllowed",
            typeof(bool),
            typeof(ColorPicker),
            new FrameworkPropertyMetadata(true));

        //Represents a routed event property for when the color has changed.
        public static readonly RoutedEvent ColorChangedEvent = EventManager.RegisterRoutedEvent(
            "ColorChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<object>),
            typeof(ColorPicker));
        /// <summary>
        /// Re-entrancy guard. While it is true, both ValueChanged handlers return at once and
        /// UpdateSelectedColor only repaints the preview.
        /// </summary>
        private bool _dontChangeColorByUser;
        /// <summary>
        /// Swatch built for Colors.Transparent, kept so UserControl_Loaded can repaint it; stays
        /// null if no property matched.
        /// </summary>
        private Rectangle? _transparentRectangle;
        /// <summary>
        /// Popup state taken at mouse down, so the release can tell whether the click began with
        /// the popup already open.
        /// </summary>
        private bool _wasOpen;

        /// <summary>
        ///     Initializes a new instance of the ColorPicker class.
        /// </summary>
        public ColorPicker()
        {
            // Set before InitializeComponent, so a value assigned in markup afterwards replaces
            // it.
            IconSize = 25;
            InitializeComponent();

            // Pixel position on popupCanvas where the next 20 by 20 swatch goes.
            var x = 0;
            var y = 0;
            // Reflects over the static properties of Colors; the pattern check keeps only those
            // whose value is a Color.
            foreach (var property in typeof(Colors).GetProperties())
            {
                if (property.GetValue(null) is Color color)
                {
                    var rect = new Rectangle();
                    if (color == Colors.Transparent)
                    {
                        // Only the swatch whose color equals Transparent is remembered here.
                        _transparentRectangle = rect;
                    }
                    rect.MouseEnter += Rect_MouseEnter;
                    rect.MouseLeave += Rect_MouseLeave;
                    rect.MouseUp += Rect_MouseUp;
                    // Rect_MouseUp later reads the chosen color back out of this brush.
                    rect.Fill = new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
                    // The stroke stays invisible until Rect_MouseEnter assigns a brush, because
                    // Stroke starts null.
                    rect.StrokeThickness = 2;
                    rect.ToolTip = property.Name;
                    rect.Width = 20;
                    rect.Height = 20;
                    Canvas.SetLeft(rect, x);
                    Canvas.SetTop(rect, y);
                    popupCanvas.Children.Add(rect);
                    x += 20;
                    // Wraps after twelve swatches. x runs 0, 20, … 220, then becomes 240, which is
                    // over 220, so the next swatch starts a new row 20 pixels lower.
                    if (x > 220)
                    {
                        x = 0;
                        y += 20;
                    }
                }
            }

            // Syncs the preview, sliders and boxes to the initial color and raises ColorChanged
            // once.
            UpdateSelectedColor();
        }

        //Gets or sets a System.Windows.Media.Color value that represents the currently selected color.
        public Color SelectedColor
        {
            get
            {
                return (Color)GetValue(SelectedColorProperty);
            }
            set
            {
                SetValue(SelectedColorProperty, value);
            }
        }
        public string Icon
        {
            get
            {
                return (string)GetValue(IconProperty);
            }
            set
            {
                SetValue(IconProperty, value);
            }
        }

        public double IconSize
        {
            get
            {
                return (double)GetValue(IconSizeProperty);
            }
            set
            {
                SetValue(IconSizeProperty, value);
            }
        }

        public bool AlphaAllowed
        {
            get
            {
                return (bool)GetValue(AlphaAllowedProperty);
            }
            set
            {
                SetValue(AlphaAllowedProperty, value);
            }
        }

        /// <summary>
        ///     Called when the selected color property changes; refreshes the control.
        /// </summary>
        private static void SelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ColorPicker)!.UpdateSelectedColor();
        }

        /// <summary>
        ///     Updates the visual representation of the selected color and notifies the consumers of the control that the color had changed.
        /// </summary>
        public void UpdateSelectedColor()
        {
            colorBox.Fill = new SolidColorBrush(
                Color.FromArgb(
                SelectedColor.A,
                SelectedColor.R,
                SelectedColor.G,
                SelectedColor.B));
            // Both previews share one brush instance.
            colorBox2.Fill = colorBox.Fill;
            // A slider or box handler already holds the new values and raises the event itself, so
            // the sync and the raise are skipped here.
            if (_dontChangeColorByUser)
            {
                return;
            }

            // Each assignment below fires a ValueChanged handler; the flag makes those handlers
            // return without touching SelectedColor.
            _dontChangeColorByUser = true;
            redSlider.Value = SelectedColor.R;
            redBox.Value = SelectedColor.R;
            greenSlider.Value = SelectedColor.G;
            greenBox.Value = SelectedColor.G;
            blueSlider.Value = SelectedColor.B;
            blueBox.Value = SelectedColor.B;
            // With alpha disallowed, only the controls show 255; SelectedColor.A itself is left as
            // it is.
            if (AlphaAllowed)
            {
                alphaSlider.Value = SelectedColor.A;
                alphaBox.Value = SelectedColor.A;
            }
            else
            {
                alphaSlider.Value = 255;
                alphaBox.Value = 255;
            }
            _dontChangeColorByUser = false;

            //Raise the color changed event
            var newArgs = new RoutedPropertyChangedEventArgs<object>(this, this, ColorChangedEvent);
            // Reached for changes made from code, from a palette swatch or from image sampling.
            RaiseEvent(newArgs);
        }

        /// <summary>
        ///     Occurs when the selected color has changed.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<object> ColorChanged
        {
            add
            {
                AddHandler(ColorChangedEvent, value);
            }
            remove
            {
                RemoveHandler(ColorChangedEvent, value);
            }
        }

        private void Rect_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is Rectangle rect)
            {
                if (rect.Fill is SolidColorBrush brush)
                {
                    SelectedColor = Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B);
                    // Picking a swatch also closes the palette.
                    colorPopup.IsOpen = false;
                }
            }
        }

        private void Rect_MouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is Rectangle rect)
            {
                rect.Stroke = new SolidColorBrush(Colors.Cyan);
            }
        }

        private void Rect_MouseLeave(object sender, MouseEventArgs e)
        {
            if (sender is Rectangle rect)
            {
                rect.Stroke = null;
            }
        }
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Image img)
            {
                // The click point is used directly as a pixel index after truncation, with no
                // scaling between element and bitmap sizes.
                var pos = e.GetPosition(img);
                var x = (int)pos.X;
                var y = (int)pos.Y;
                if (img.Source is BitmapSource src)
                {
                    var rect = new Int32Rect(x, y, 1, 1);
                    var cb = new CroppedBitmap(src, rect);
                    // One pixel of four bytes, copied with a stride of 4.
                    var pixels = new byte[4];
                    try
                    {
                        // If copying fails, the click is ignored and SelectedColor stays
                        // unchanged.
                        cb.CopyPixels(pixels, 4, 0);
                    }
                    catch (Exception)
                    {
                        //An expected exception in some occasional situations
                        return;
                    }

                    // The first three bytes are read as blue, green, red. For example, bytes {10,
                    // 20, 30, x} give R 30, G 20, B 10. The fourth byte is dropped and alpha is
                    // fixed at 255.
                    var col = Color.FromArgb(255, pixels[2], pixels[1], pixels[0]);

                    //Set selected color
                    SelectedColor = col;
                }
            }
        }
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_dontChangeColorByUser)
            {
                return;
            }

            // Set before writing the boxes, so NumberBox_ValueChanged returns early and
            // UpdateSelectedColor skips its own sync and event.
            _dontChangeColorByUser = true;
            redBox.Value = redSlider.Value;
            greenBox.Value = greenSlider.Value;
            blueBox.Value = blueSlider.Value;
            alphaBox.Value = alphaSlider.Value;
            // The byte casts truncate fractions, so a slider at 127.9 yields 127.
            SelectedColor = Color.FromArgb((byte)alphaSlider.Value, (byte)redSlider.Value, (byte)greenSlider.Value, (byte)blueSlider.Value);

            //Raise the color changed event
            var newArgs = new RoutedPropertyChangedEventArgs<object>(this, this, ColorChangedEvent);
            // Raised here because UpdateSelectedColor returned early under the flag. This runs
            // even when the resulting color equals the old one.
            RaiseEvent(newArgs);

            // Cleared only after SelectedColor and the event are done, so nothing triggered by
            // them can re-enter.
            _dontChangeColorByUser = false;
        }

        /// <summary>
        /// Mirror of Slider_ValueChanged: the boxes drive the sliders, and the color is built from
        /// the box values.
        /// </summary>
        private void NumberBox_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (_dontChangeColorByUser)
            {
                return;
            }

            _dontChangeColorByUser = true;
            redSlider.Value = redBox.Value;
            greenSlider.Value = greenBox.Value;
            blueSlider.Value = blueBox.Value;
            alphaSlider.Value = alphaBox.Value;
            SelectedColor = Color.FromArgb((byte)alphaBox.Value, (byte)redBox.Value, (byte)greenBox.Value, (byte)blueBox.Value);

            //Raise the color changed event
            var newArgs = new RoutedPropertyChangedEventArgs<object>(this, this, ColorChangedEvent);
            RaiseEvent(newArgs);

            _dontChangeColorByUser = false;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only matters when alpha is off, so users cannot pick a see-through color from the
            // palette.
            if (_transparentRectangle is not null && !AlphaAllowed)
            {
                _transparentRectangle.Fill = new SolidColorBrush(Colors.White);
            }
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Dark translucent overlay while the button is held.
            ColorRect.Fill = new SolidColorBrush(Color.FromArgb(64, 0, 0, 0));
            _wasOpen = colorPopup.IsOpen;
        }

        private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Opens only if the popup is closed now and was also closed at the press; a click that
            // starts while it is open never reopens it.
            if (!colorPopup.IsOpen && !_wasOpen)
            {
                colorPopup.IsOpen = true;
            }

            // Clears the pressed shading whether or not the popup opened.
            ColorRect.Fill = new SolidColorBrush(Colors.Transparent);
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover highlight: light blue overlay and a blue border, both undone in
            // UserControl_MouseLeave.
            ColorRect.Fill = new SolidColorBrush(Color.FromArgb(150, 190, 230, 255));
            ColorPickerControl.BorderBrush = new SolidColorBrush(Color.FromRgb(60, 127, 177));
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            ColorRect.Fill = new SolidColorBrush(Colors.Transparent);
            ColorPickerControl.BorderBrush = new SolidColorBrush(Colors.DimGray);
        }
    }

    /// <summary>
    /// Pair of float coordinates, left and top.
    /// </summary>
    public struct EllipseStartPosition
    {
        public float Left { get; set; }
        public float Top { get; set; }
    }
}
