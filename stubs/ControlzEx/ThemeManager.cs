// Stand-in for ControlzEx's theme manager: themes named "<Light|Dark>.<ColorScheme>" whose resources set the system
// colour keys that WPF's own controls draw with, applied to a window or control by ChangeTheme.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace ControlzEx.Theming
{
    public class Theme
    {
        internal Theme(string name, ResourceDictionary resources)
        {
            Name = name;
            Resources = resources;
        }

        public string Name { get; }

        public ResourceDictionary Resources { get; }
    }

    public class ThemeManager
    {
        private static readonly Dictionary<string, Color> Accents = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase)
        {
            { "Steel", Color.FromRgb(0x64, 0x76, 0x87) },
        };

        private readonly Dictionary<string, Theme> _themes = new Dictionary<string, Theme>(StringComparer.OrdinalIgnoreCase);

        public static ThemeManager Current { get; } = new ThemeManager();

        /// <summary>The theme of that name, or null when its base or colour scheme is unknown.</summary>
        public Theme GetTheme(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            lock (_themes)
            {
                if (_themes.TryGetValue(name, out Theme theme)) return theme;
                string[] parts = name.Split('.');
                if (parts.Length != 2 || !Accents.TryGetValue(parts[1], out Color accent)) return null;
                bool dark = parts[0].Equals("Dark", StringComparison.OrdinalIgnoreCase);
                if (!dark && !parts[0].Equals("Light", StringComparison.OrdinalIgnoreCase)) return null;
                theme = new Theme(name, CreateResources(dark, accent));
                _themes.Add(name, theme);
                return theme;
            }
        }

        /// <summary>Puts the theme's resources in place of any theme the element had; returns the theme.</summary>
        public Theme ChangeTheme(FrameworkElement target, Theme newTheme)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            if (newTheme == null) throw new ArgumentNullException(nameof(newTheme));
            var merged = target.Resources.MergedDictionaries;
            foreach (ResourceDictionary old in merged.OfType<ThemeResources>().ToList())
                merged.Remove(old);
            merged.Add(newTheme.Resources);
            return newTheme;
        }

        private static ResourceDictionary CreateResources(bool dark, Color accent)
        {
            ResourceDictionary resources = new ThemeResources();
            resources[SystemColors.WindowBrushKey] = Frozen(dark ? Color.FromRgb(0x25, 0x25, 0x25) : Colors.White);
            resources[SystemColors.WindowTextBrushKey] = Frozen(dark ? Colors.White : Colors.Black);
            resources[SystemColors.ControlBrushKey] = Frozen(dark ? Color.FromRgb(0x33, 0x33, 0x33) : Color.FromRgb(0xF0, 0xF0, 0xF0));
            resources[SystemColors.ControlTextBrushKey] = Frozen(dark ? Colors.White : Colors.Black);
            resources[SystemColors.HighlightBrushKey] = Frozen(accent);
            return resources;
        }

        private static SolidColorBrush Frozen(Color color)
        {
            SolidColorBrush brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }

        private sealed class ThemeResources : ResourceDictionary
        {
        }
    }
}
