/*
 * A progress overlay control whose header, message, indeterminate flag and progress range are
 * exposed as dependency properties so callers can bind or set them. The control makes itself its
 * own data context, so the XAML inside it binds straight to these properties. A maintainer adding
 * a property needs both the static DependencyProperty registration and the CLR wrapper that calls
 * GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for XcProgressOverlay.xaml
    /// </summary>
    public partial class XcProgressOverlay : UserControl
    {
        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }
        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }
        public bool IsIndeterminate
        {
            get => (bool)GetValue(IsIndeterminateProperty);
            set => SetValue(IsIndeterminateProperty, value);
        }
        public double ProgressMin
        {
            get => (double)GetValue(ProgressMinProperty);
            set => SetValue(ProgressMinProperty, value);
        }
        public double ProgressMax
        {
            get => (double)GetValue(ProgressMaxProperty);
            set => SetValue(ProgressMaxProperty, value);
        }
        public double ProgressValue
        {
            get => (double)GetValue(ProgressValueProperty);
            set => SetValue(ProgressValueProperty, value);
        }

        /// <summary>
        /// Defaults apply until a caller sets or binds a value: header "Loading", an empty message,
        /// determinate mode, and a 0 to 100 range.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(XcProgressOverlay), new PropertyMetadata("Loading"));
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof(XcProgressOverlay), new PropertyMetadata(""));
        public static readonly DependencyProperty IsIndeterminateProperty = DependencyProperty.Register("IsIndeterminate", typeof(bool), typeof(XcProgressOverlay), new PropertyMetadata(false));
        public static readonly DependencyProperty ProgressMinProperty = DependencyProperty.Register("ProgressMin", typeof(double), typeof(XcProgressOverlay), new PropertyMetadata(0.0));
        public static readonly DependencyProperty ProgressMaxProperty = DependencyProperty.Register("ProgressMax", typeof(double), typeof(XcProgressOverlay), new PropertyMetadata(100.0));
        /// <summary>
        /// With the default range, an unset value of 50 puts the progress halfway.
        /// </summary>
        public static readonly DependencyProperty ProgressValueProperty = DependencyProperty.Register("ProgressValue", typeof(double), typeof(XcProgressOverlay), new PropertyMetadata(50.0));

        public XcProgressOverlay()
        {
            InitializeComponent();

            // A binding set on this control from a parent's XAML with no explicit source resolves
            // against the overlay itself, not against the parent's data context.
            this.DataContext = this;
        }
    }
}
