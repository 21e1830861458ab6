using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// The brace tool's properties window in its plainest working form (no page of it was shipped): it lists the brace's
    /// custom data, each value editable; an edited value is written back and the bracing manager rebuilds the brace.
    /// </summary>
    public class BracePropertiesWindow : Window
    {
        private readonly XcEntity _brace;
        private readonly BracingManager _bracingManager;

        public BracePropertiesWindow(MainWindowViewModel mainVM, XcEntity brace, BracingManager manager, ToolBase tool)
        {
            _brace = brace;
            _bracingManager = manager;
            Title = brace.TreeName;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;

            var grid = new Grid { Margin = new Thickness(10) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
            foreach (string key in brace.CustomData.Keys.ToList())
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                var label = new TextBlock { Text = key, Margin = new Thickness(0, 2, 5, 2), VerticalAlignment = VerticalAlignment.Center };
                var box = new TextBox { Text = brace.CustomData[key], Margin = new Thickness(0, 2, 0, 2) };
                box.LostFocus += (sender, e) => SetValue(key, box.Text);
                Grid.SetRow(label, grid.RowDefinitions.Count - 1);
                Grid.SetRow(box, grid.RowDefinitions.Count - 1);
                Grid.SetColumn(box, 1);
                grid.Children.Add(label);
                grid.Children.Add(box);
            }
            Content = grid;

            GraphicsOptionsManager.ApplyTheme(this);
            mainVM.SnapWindowLocation(this);
        }

        private void SetValue(string key, string value)
        {
            if (_brace.CustomData[key] == value)
                return;
            _brace.CustomData[key] = value;
            _bracingManager.UpdateAllObjects(_brace);
        }

        /// <summary>
        /// Closes the window and leaves the tool as it is.
        /// </summary>
        public void CloseWindowOnly()
        {
            Close();
        }
    }
}
