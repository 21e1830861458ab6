using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Shows the selected projector's IP, ID, serial number and firmware (ProjectionManager's projector info),
    /// in the plainest form: one line per value, each under its property's name.
    /// </summary>
    public class ProjectorInfoWindow : Window
    {
        public string IP { get; set; }
        public string ID { get; set; }
        public string Serial { get; set; }
        public string Firmware { get; set; }

        public ProjectorInfoWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Owner = Application.Current?.MainWindow;
            Loaded += (s, e) =>
            {
                var panel = new StackPanel { Margin = new Thickness(10) };
                foreach (var (name, value) in new[] { (nameof(IP), IP), (nameof(ID), ID), (nameof(Serial), Serial), (nameof(Firmware), Firmware) })
                    panel.Children.Add(new TextBlock { Text = name + ": " + value });
                Content = panel;
            };
        }
    }
}
