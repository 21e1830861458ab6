/*
 * Edits one fall-protection entity in a themed window. The constructor fits the position sliders
 * to the model and to the entity's stored extents, loads the anchor type from the entity's custom
 * data into the combo box, and shows the stored lengths. Each value, flip or anchor change asks
 * the fall-protection manager to rebuild the entity's geometry, and an anchor change also switches
 * the anchor-length controls on or off. The ground and reset buttons let the manager move the
 * start height and then copy the stored result into the Z field, while the pick button hands the
 * entity to the tool and closes the window.
 */
namespace DravoVia;

using DravoVia.Core;
using DravoVia.Geometry;
using System;
using System.Windows;
using System.Windows.Controls;
using DravoVia.UI;

/// <summary>
/// Interaction logic for FallProtectionPropertiesWindow.xaml
/// </summary>
public partial class FallProtectionPropertiesWindow : Window
{
    private XcEntity m_entity;
    private FallProtectionManager m_fallProtectionManager;
    private FallProtectionTool m_tool;

    public FallProtectionPropertiesWindow(XcEntity fallProtection, MainWindowViewModel mainVM, FallProtectionTool tool)
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        // The entity must be stored before ApplySliderRange, which reads its custom data.
        m_entity = fallProtection;
        ApplySliderRange(mainVM);

        // The items are the enum's names as strings, so the stored anchor string can be selected
        // directly.
        boxFallProtectionAnchor.ItemsSource = Enum.GetNames(typeof(eFallProtectionAnchor));
        
        m_fallProtectionManager = mainVM.FallProtectionManager;
        m_tool = tool;
        // If the key is missing, anchorType is null, so nothing is selected and the manager's
        // removable flag ends up false.
        m_entity.CustomData.TryGetValue("AnchorType", out string anchorType);
        boxFallProtectionAnchor.SelectedItem = anchorType;
        m_fallProtectionManager.RemovableAnchor = anchorType == nameof(eFallProtectionAnchor.Removable);

        // Bindings reach the entity and the manager through the Entity and FallProtectionManager
        // properties of this anonymous object.
        DataContext = new { Entity = m_entity, FallProtectionManager = m_fallProtectionManager };
        SetEntityPropertiesSection();
        XceLinearAnchorLengthCheck();

        mainVM.SnapWindowLocation(this);
    }

    /// <summary>
    /// A removable anchor hides the anchor length and locks the start and end inputs and sliders;
    /// any other type shows and enables them.
    /// </summary>
    private void XceLinearAnchorLengthCheck()
    {
        if (m_fallProtectionManager.RemovableAnchor)
        {
            AnchorLengthTitle.Visibility = Visibility.Hidden;
            AnchorLength.Visibility = Visibility.Hidden;
            anchorStart.IsEnabled = false;
            anchorStartSlider.IsEnabled = false;
            anchorEnd.IsEnabled = false;
            anchorEndSlider.IsEnabled = false;
        }
        else
        {
            AnchorLengthTitle.Visibility = Visibility.Visible;
            AnchorLength.Visibility = Visibility.Visible;
            anchorStart.IsEnabled = true;
            anchorStartSlider.IsEnabled = true;
            anchorEnd.IsEnabled = true;
            anchorEndSlider.IsEnabled = true;
        }
    }

    /// <summary>
    /// The geometry is rebuilt before the length fields are refreshed from the entity's custom
    /// data.
    /// </summary>
    private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        m_fallProtectionManager.UpdateFallProtectionGeometry(m_entity);
        SetEntityPropertiesSection();
    }
    private void SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // When nothing is selected, the None name is stored.
        m_entity.CustomData["AnchorType"] = boxFallProtectionAnchor.SelectedItem as string ?? nameof(eFallProtectionAnchor.None);
        // The manager's removable flag is updated before the rebuild so it matches the new anchor
        // type.
        m_fallProtectionManager.RemovableAnchor = m_entity.CustomData["AnchorType"] == nameof(eFallProtectionAnchor.Removable);
        m_fallProtectionManager.UpdateFallProtectionGeometry(m_entity);
        XceLinearAnchorLengthCheck();
    }
    
    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
        this.Close();
    }

    private void FlipBtn_Checked(object sender, RoutedEventArgs e)
    {
        m_fallProtectionManager.UpdateFallProtectionGeometry(m_entity);
    }

    private void StartPickBtn_Click(object sender, RoutedEventArgs e)
    {
        // The tool takes over picking a new start point for this entity, so the window closes.
        m_tool.PickStartPoint(m_entity);
        this.Close();
    }

    /// <summary>
    /// Lets other code close the window without going through a button handler.
    /// </summary>
    public void CloseWindowOnly()
    {
        this.Close();
    }

    private void ApplySliderRange(MainWindowViewModel mainVM)
    {
        // The Z slider spans plus and minus 1.2 times the geometry layer's Z extent, in whole
        // inches; a 10 m extent gives 12 m, about 472.4 in, so the range is -472 to 472.
        if (mainVM.ActiveDoc != null && mainVM.GetGeometryLayer() != null)
        {
            XcExtents geomExtents = mainVM.GetGeometryLayer().GetExtents();
            zSlider.Minimum = -GeomUtils.MetersToInches(geomExtents.LengthZ*1.2f);
            zSlider.Maximum = GeomUtils.MetersToInches(geomExtents.LengthZ*1.2f);
            zSlider.Minimum = Math.Round(zSlider.Minimum, 0);
            zSlider.Maximum = Math.Round(zSlider.Maximum, 0);
        }
        // The X and Y sliders are set only when all three stored max values exist; each runs from
        // 0 to its length in inches, and a value that fails to parse gives 0.
        if (m_entity.CustomData.ContainsKey(XceCoreConstants.BimSyncMaxX) && m_entity.CustomData.ContainsKey(XceCoreConstants.BimSyncMaxY) && m_entity.CustomData.ContainsKey(XceCoreConstants.BimSyncMaxZ))
        {
            float currentLengthX = 0.0f;
            float currentLengthY = 0.0f;
            float currentLengthZ = 0.0f;
            _ = float.TryParse(m_entity.CustomData[XceCoreConstants.BimSyncMaxX], out currentLengthX);
            _ = float.TryParse(m_entity.CustomData[XceCoreConstants.BimSyncMaxY], out currentLengthY);
            _ = float.TryParse(m_entity.CustomData[XceCoreConstants.BimSyncMaxZ], out currentLengthZ);
            currentLengthX = GeomUtils.MetersToInches(currentLengthX);
            currentLengthY = GeomUtils.MetersToInches(currentLengthY);
            float maxSliderRange = Math.Max(currentLengthX, currentLengthY);
            xSlider.Maximum = currentLengthX;
            ySlider.Maximum = currentLengthY;
            xSlider.Minimum = 0;
            ySlider.Minimum = 0;

        }

    }

    private void SetEntityPropertiesSection()
    {
        float boundsX = 0.0f;
        float boundsY = 0.0f;
        // Length is shown to 3 decimals and anchor length to 2; a missing key leaves that text box
        // as it was.
        if (m_entity.CustomData.ContainsKey(XceCoreConstants.BimSyncLength))
        {
            _ = float.TryParse(m_entity.CustomData[XceCoreConstants.BimSyncLength], out boundsX);
            boundsX = (float)Math.Round(boundsX, 3);
            FallProtectionLength.Text = boundsX.ToString();
        }

        if (m_entity.CustomData.ContainsKey(XceCoreConstants.HorizontalAnchorLength))
        {
            _ = float.TryParse(m_entity.CustomData[XceCoreConstants.HorizontalAnchorLength], out boundsY);
            boundsY = (float)Math.Round(boundsY, 2);
            AnchorLength.Text = boundsY.ToString();
        }
    }

    private void ValueChanged(object sender, EventArgs e)
    {
    }

    private void GroundZBtn_Click(object sender, RoutedEventArgs e)
    {
        float newStartZ = 0;
        // The manager grounds the start first, then the stored GroundZ value is read back; a
        // missing or unparseable value sets the field to 0.
        m_fallProtectionManager.GroundFallProtectionStartZ(m_entity);
        if (m_entity.CustomData.ContainsKey(XceCoreConstants.GroundZ))
            _ = float.TryParse(m_entity.CustomData[XceCoreConstants.GroundZ], out newStartZ);

        StartZ.Value = newStartZ;
    }

    private void ResetZBtn_Click(object sender, RoutedEventArgs e)
    {
        float newStartZ = 0;
        // Works like grounding, except that the manager resets the start height and the
        // BimGeneratedZ value is read back.
        m_fallProtectionManager.ResetFallProtectionStartZ(m_entity);
        if (m_entity.CustomData.ContainsKey(XceCoreConstants.BimGeneratedZ))
            _ = float.TryParse(m_entity.CustomData[XceCoreConstants.BimGeneratedZ], out newStartZ);

        StartZ.Value = newStartZ;
    }
}
