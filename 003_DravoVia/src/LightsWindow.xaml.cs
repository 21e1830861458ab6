/*
 * Edits the five scene lights held in the shared SceneRenderer.Lights array through sets of
 * controls numbered 0 to 4. The constructor copies each light's colour, position, intensity and
 * enabled flag into its controls. After that, each change handler works out the light index from
 * the sender's control name, and for positions also the axis. It writes the new value straight
 * into the shared array and then asks the main view model to refresh. Position and enabled changes
 * also notify the lights tool first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DravoVia.Geometry;
using DravoVia.Graphics.OpenGL;
using DravoVia.UI;

namespace DravoVia;

/// <summary>
/// Interaction logic for LightsWindow.xaml
/// </summary>
public partial class LightsWindow : Window
{
    /// <summary>
    /// Set by the constructor; handlers reach it through ?. so a null tool only skips the
    /// notification.
    /// </summary>
    private readonly LightsTool? m_lightsTool = null;
    public LightsWindow(LightsTool lightsTool)
    {
        InitializeComponent();
        m_lightsTool = lightsTool;
        // Stored colour channels are read as scRGB floating-point values, with alpha fixed at 1,
        // fully opaque.
        Light0ColorPicker.SelectedColor = Color.FromScRgb(1,SceneRenderer.Lights[0].color.R, SceneRenderer.Lights[0].color.G, SceneRenderer.Lights[0].color.B);
        Light1ColorPicker.SelectedColor = Color.FromScRgb(1,SceneRenderer.Lights[1].color.R, SceneRenderer.Lights[1].color.G, SceneRenderer.Lights[1].color.B);
        Light2ColorPicker.SelectedColor = Color.FromScRgb(1,SceneRenderer.Lights[2].color.R, SceneRenderer.Lights[2].color.G, SceneRenderer.Lights[2].color.B);
        Light3ColorPicker.SelectedColor =  Color.FromScRgb(1,SceneRenderer.Lights[3].color.R, SceneRenderer.Lights[3].color.G, SceneRenderer.Lights[3].color.B);
        Light4ColorPicker.SelectedColor = Color.FromScRgb(1,SceneRenderer.Lights[4].color.R, SceneRenderer.Lights[4].color.G, SceneRenderer.Lights[4].color.B);

        X0Slider.Text = SceneRenderer.Lights[0].position.X.ToString("");
        Y0Slider.Text = SceneRenderer.Lights[0].position.Y.ToString("");
        Z0Slider.Text = SceneRenderer.Lights[0].position.Z.ToString("");
        X1Slider.Value = SceneRenderer.Lights[1].position.X;
        Y1Slider.Value = SceneRenderer.Lights[1].position.Y;
        Z1Slider.Value = SceneRenderer.Lights[1].position.Z;
        X2Slider.Value = SceneRenderer.Lights[2].position.X;
        Y2Slider.Value = SceneRenderer.Lights[2].position.Y;
        Z2Slider.Value = SceneRenderer.Lights[2].position.Z;
        X3Slider.Value = SceneRenderer.Lights[3].position.X;
        Y3Slider.Value = SceneRenderer.Lights[3].position.Y;
        Z3Slider.Value = SceneRenderer.Lights[3].position.Z;
        X4Slider.Value = SceneRenderer.Lights[4].position.X;
        Y4Slider.Value = SceneRenderer.Lights[4].position.Y;
        Z4Slider.Value = SceneRenderer.Lights[4].position.Z;

        Intensity0Slider.Value = SceneRenderer.Lights[0].intensity;
        Intensity1Slider.Value = SceneRenderer.Lights[1].intensity;
        Intensity2Slider.Value = SceneRenderer.Lights[2].intensity;
        Intensity3Slider.Value = SceneRenderer.Lights[3].intensity;
        Intensity4Slider.Value = SceneRenderer.Lights[4].intensity;

        // The stored flag is a plain value, so no checkbox starts in the indeterminate state.
        Enabled0CheckBox.IsChecked = SceneRenderer.Lights[0].enabled;
        Enabled1CheckBox.IsChecked =  SceneRenderer.Lights[1].enabled;
        Enabled2CheckBox.IsChecked =  SceneRenderer.Lights[2].enabled;
        Enabled3CheckBox.IsChecked =  SceneRenderer.Lights[3].enabled;
        Enabled4CheckBox.IsChecked =  SceneRenderer.Lights[4].enabled;
    }

    /// <summary>
    /// Shared by all five colour pickers; the picker's name identifies which light changed.
    /// </summary>
    private void LightColorPicker_ColorChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        ColorPicker? picker = sender as ColorPicker;
        string name = picker!.Name;
        // Digits are tested from 0 to 4 and the first one found wins, so Light3ColorPicker gives
        // index 3; a name with none of them falls back to light 0.
        int index = 0;
        if (name.Contains('0'))
        {
            index = 0;
        }
        else if (name.Contains('1'))
        {
            index = 1;
        }
        else if (name.Contains('2'))
        {
            index = 2;
        }
        else if (name.Contains('3'))
        {
            index = 3;
        }
        else if (name.Contains('4'))
        {
            index = 4;
        }

        // The ref local writes through to the array element itself rather than to a local copy.
        ref XcLight light = ref SceneRenderer.Lights[index];
        // The WPF Color's A, R, G and B properties are bytes from 0 to 255 and are passed alpha
        // first.
        light.color = new XcColor(picker.SelectedColor.A, picker.SelectedColor.R, picker.SelectedColor.G, picker.SelectedColor.B);
                  
        MainWindowViewModel.Instance.Refresh();
    }

    /// <summary>
    /// Shared by every position control; the name supplies both the light index and the axis.
    /// </summary>
    private void LightSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        DoubleUpDown? slider = sender as DoubleUpDown;
        string name = slider!.Name;
        int index = 0;
        if (name.Contains('0'))
        {
            index = 0;
        }
        else if (name.Contains('1'))
        {
            index = 1;
        }
        else if (name.Contains('2'))
        {
            index = 2;
        }
        else if (name.Contains('3'))
        {
            index = 3;
        }
        else if (name.Contains('4'))
        {
            index = 4;
        }
        // The axis is chosen by the capital X, Y or Z in the name, so Z2Slider sets light 2's Z; a
        // name with none of them changes nothing but still triggers the notifications below.
        if (slider!.Name.Contains('X'))
        {
            // The control's double value is narrowed to float for storage.
            SceneRenderer.Lights[index].position.X = (float)slider.Value;
        }
        else if (slider.Name.Contains('Y'))
        {
            SceneRenderer.Lights[index].position.Y = (float)slider.Value;
        }
        else if (slider.Name.Contains('Z'))
        {
            SceneRenderer.Lights[index].position.Z = (float)slider.Value;
        }
        m_lightsTool?.OnLightsChanged();
        MainWindowViewModel.Instance.Refresh();
    }

    /// <summary>
    /// Intensity changes refresh the view but, unlike position and enabled changes, do not notify
    /// the lights tool.
    /// </summary>
    private void IntensitySlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        DoubleUpDown? slider = sender as DoubleUpDown;
        string name = slider!.Name;
        int index = 0;
        if (name.Contains('0'))
        {
            index = 0;
        }
        else if (name.Contains('1'))
        {
            index = 1;
        }
        else if (name.Contains('2'))
        {
            index = 2;
        }
        else if (name.Contains('3'))
        {
            index = 3;
        }
        else if (name.Contains('4'))
        {
            index = 4;
        }

        SceneRenderer.Lights[index].intensity = (float)slider.Value;            
    
        MainWindowViewModel.Instance.Refresh();
    }

    private void EnableCheckBox_Click(object sender, RoutedEventArgs e)
    {
        CheckBox? checkBox = sender as CheckBox;
        string name = checkBox!.Name;
        int index = 0;
        if (name.Contains('0'))
        {
            index = 0;
        }
        else if (name.Contains('1'))
        {
            index = 1;
        }
        else if (name.Contains('2'))
        {
            index = 2;
        }
        else if (name.Contains('3'))
        {
            index = 3;
        }
        else if (name.Contains('4'))
        {
            index = 4;
        }

        ref XcLight light = ref SceneRenderer.Lights[index];
        // GetValueOrDefault turns an indeterminate (null) check state into false, which disables
        // the light.
        light.enabled = checkBox!.IsChecked.GetValueOrDefault();      
        m_lightsTool?.OnLightsChanged();
        MainWindowViewModel.Instance.Refresh();
    }
}
