using System.ComponentModel;
using System.Globalization;
using System.Windows;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for BracePropertiesWindow.xaml: the offsets and heights of a brace
    /// (custom data of eBraceProperty), applied by the bracing manager to the current braces.
    /// </summary>
    public partial class BracePropertiesWindow : Window
    {
        XcEntity _brace;
        BracingManager _bracingManager;
        BraceTool _braceTool;
        bool _loading;

        public BracePropertiesWindow(MainWindowViewModel mainVM, XcEntity brace, BracingManager manager, BraceTool tool)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            _brace = brace;
            _bracingManager = manager;
            _braceTool = tool;

            DataContext = _brace;
            LoadValues();
            _brace.PropertyChanged += Brace_PropertyChanged;

            mainVM.SnapWindowLocation(this);
        }

        /// <summary>
        /// Shows the brace's values; the tool's Min/Max buttons set them and raise ValueMinX, ValueMaxX ...
        /// </summary>
        private void LoadValues()
        {
            _loading = true;
            boxOffsetX.Value = ReadValue(eBraceProperty.OFFSET_X);
            boxOffsetY.Value = ReadValue(eBraceProperty.OFFSET_Y);
            boxHeightMin.Value = ReadValue(eBraceProperty.HEIGHT_MIN);
            boxHeightMax.Value = ReadValue(eBraceProperty.HEIGHT_MAX);
            _loading = false;
        }

        private double ReadValue(eBraceProperty property)
        {
            double value = 0;
            if (_brace.CustomData.TryGetValue(property.Text(), out string text))
                double.TryParse(text, out value);
            return value;
        }

        private void Brace_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != null && e.PropertyName.StartsWith("Value"))
                LoadValues();
        }

        private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (_loading)
                return;

            eBraceProperty property = sender == boxOffsetX ? eBraceProperty.OFFSET_X
                : sender == boxOffsetY ? eBraceProperty.OFFSET_Y
                : sender == boxHeightMin ? eBraceProperty.HEIGHT_MIN
                : eBraceProperty.HEIGHT_MAX;
            _brace.CustomData[property.Text()] = ((DoubleUpDown)sender).Value.ToString(CultureInfo.CurrentCulture);
            _bracingManager.UpdateAllObjects(_brace);
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            _brace.PropertyChanged -= Brace_PropertyChanged;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OffsetXMin_Click(object sender, RoutedEventArgs e)
        {
            _braceTool.MinXOffset(_brace);
        }

        private void OffsetXMax_Click(object sender, RoutedEventArgs e)
        {
            _braceTool.MaxXOffset(_brace);
        }

        private void OffsetYMin_Click(object sender, RoutedEventArgs e)
        {
            _braceTool.MinYOffset(_brace);
        }

        private void OffsetYMax_Click(object sender, RoutedEventArgs e)
        {
            _braceTool.MaxYOffset(_brace);
        }

        private void HeightMin_Click(object sender, RoutedEventArgs e)
        {
            _braceTool.MinHeight(_brace);
        }

        private void HeightMax_Click(object sender, RoutedEventArgs e)
        {
            _braceTool.MaxHeight(_brace);
        }

        private void btnAdd_AddAfter_Clicked(object sender, RoutedEventArgs e)
        {
            _bracingManager.Add_AddAfterItem(_brace);
        }

        private void btnClear_AddAfter_Clicked(object sender, RoutedEventArgs e)
        {
            _bracingManager.Clear_AddAfterItem();
        }

        private void btnAdd_RemoveAfter_Clicked(object sender, RoutedEventArgs e)
        {
            _bracingManager.Add_RemoveAfterItem(_brace);
        }

        private void btnClea_RemoveAfter_Clicked(object sender, RoutedEventArgs e)
        {
            _bracingManager.Clear_RemoveAfterItem();
        }
    }
}
