// Stand-in for ControlzEx's theme manager: the themes "Light.Steel" and "Dark.Steel", whose resources set the system
// colour keys that WPF's own controls draw with, applied to a window by ChangeTheme.
using System.Windows;
using System.Windows.Media;

namespace ControlzEx.Theming
{
    public class Theme
    {
        internal Theme(ResourceDictionary resources)
        {
            Resources = resources;
        }

        internal ResourceDictionary Resources { get; }
    }

    public class ThemeManager
    {
        private static readonly Color Steel = Color.FromRgb(0x64, 0x76, 0x87);

        public static ThemeManager Current { get; } = new ThemeManager();

        /// <summary>The theme of that name ("Light.Steel" or "Dark.Steel"), or null for another name.</summary>
        public Theme GetTheme(string name)
        {
            bool dark = name == "Dark.Steel";
            if (!dark && name != "Light.Steel") return null;
            return new Theme(CreateResources(dark));
        }

        /// <summary>Adds the theme's resources to the window's (its caller clears those of the last theme first).</summary>
        public void ChangeTheme(FrameworkElement target, Theme newTheme)
        {
            target.Resources.MergedDictionaries.Add(newTheme.Resources);
        }

        private static ResourceDictionary CreateResources(bool dark)
        {
            ResourceDictionary resources = new ResourceDictionary();
            resources[SystemColors.WindowBrushKey] = Frozen(dark ? Color.FromRgb(0x25, 0x25, 0x25) : Colors.White);
            resources[SystemColors.WindowTextBrushKey] = Frozen(dark ? Colors.White : Colors.Black);
            resources[SystemColors.ControlBrushKey] = Frozen(dark ? Color.FromRgb(0x33, 0x33, 0x33) : Color.FromRgb(0xF0, 0xF0, 0xF0));
            resources[SystemColors.ControlTextBrushKey] = Frozen(dark ? Colors.White : Colors.Black);
            resources[SystemColors.HighlightBrushKey] = Frozen(Steel);
            return resources;
        }

        private static SolidColorBrush Frozen(Color color)
        {
            SolidColorBrush brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }
    }
}
