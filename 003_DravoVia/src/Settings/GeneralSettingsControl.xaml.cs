/*
 * WPF user control whose constructor only builds the layout declared in its XAML, adding no logic
 * of its own.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Database;
using System.Net.Http;
using System.Net.Http.Json;
using DravoVia.Geometry;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using DravoVia.Graphics.OpenGL;
using Path = System.IO.Path;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for GeneralSettingsControl.xaml
    /// </summary>
    public partial class GeneralSettingsControl : UserControl
    {

        public GeneralSettingsControl()
        {
            // Builds the XAML element tree; any later code using named elements must follow this
            // call.
            InitializeComponent();
        }
    }
}
