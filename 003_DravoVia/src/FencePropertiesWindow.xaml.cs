/*
 * Edits one fence entity in a themed window, with the entity bound directly as the data context
 * and the window placed by the main view model. Each text, number or color edit asks the fencing
 * manager to rebuild the fence geometry. The add and clear buttons change the entity's add-after
 * and remove-after items through the same manager. Escape or Enter closes all tools through the
 * main view model.
 */
namespace DravoVia;

using DravoVia.Core;
using DravoVia.Geometry;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;


/// <summary>
/// Interaction logic for FencePropertiesWindow.xaml
/// </summary>


public partial class FencePropertiesWindow : Window
{

    private XcEntity m_entity;
    private FencingManager m_fencingManager;
    private MainWindowViewModel m_mainVM;
    public FencePropertiesWindow(MainWindowViewModel mainVM, XcEntity fence, FencingManager manager,  FencingTool tool) 
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        m_entity = fence;
        m_fencingManager = manager;
        m_mainVM = mainVM;
        DataContext = m_entity;
        mainVM.SnapWindowLocation(this);

    }

    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Each text change rebuilds the geometry, so typing causes one rebuild per keystroke.
    /// </summary>
    private void TextChanged(object sender, TextChangedEventArgs e)
    {
        m_fencingManager.UpdateFenceGeometry(m_entity);
    }

    private void btnAdd_AddAfter_Click(object sender, RoutedEventArgs e)
    {
        // Each click adds one add-after item to the entity through the manager.
        m_fencingManager.Add_AddAfterItem(m_entity);
    }
    private void btnClear_AddAfter_Click(object sender, RoutedEventArgs e)
    {
        m_fencingManager.Clear_AddAfterItem(m_entity);
    }

    private void btnAdd_RemoveAfter_Click(object sender, RoutedEventArgs e)
    {
        m_fencingManager.Add_RemoveAfterItem(m_entity);
    }

    private void btnClea_RemoveAfter_Click(object sender, RoutedEventArgs e)
    {
        m_fencingManager.Clear_RemoveAfterItem(m_entity);
    }

    private void DoubleUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        m_fencingManager.UpdateFenceGeometry(m_entity);
    }

    private void FenceColor_ColorChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        m_fencingManager.UpdateFenceGeometry(m_entity);
    }
    
    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
        // Repeat events from a held key are skipped, so one press acts only once.
        if (e.IsRepeat)
            return;
        // With Alt held, WPF reports Key.System and puts the real key in SystemKey.
        Key key = (e.Key == Key.System) ? e.SystemKey : e.Key;
        if (key == Key.Escape || key == Key.Return || key == Key.Enter)
        {
            m_mainVM.CloseTools();
        }
        else
        {
            e.Handled = true;   // ignore anything else,
        }
    }
}
