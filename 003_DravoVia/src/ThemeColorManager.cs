/*
 * Keeps the view model's ThemeColor brush in step with the active document and its lock state. The
 * constructor builds the brushes once and subscribes to both the view model and its
 * DocumentPasswordManager, so a change of ActiveDoc or IsDocumentLocked reruns
 * DetermineThemeColor. With no document, or with an unlocked one, the normal brush is used; a
 * locked document gets the locked brush.
 */
using System.ComponentModel;
using System.Windows.Media;
using DravoVia.Core;

namespace DravoVia;

public class ThemeColorManager
{
    private MainWindowViewModel _mainVM;
    private SolidColorBrush _normalBrush = new SolidColorBrush();
    private SolidColorBrush _lockedBrush = new SolidColorBrush();
    private SolidColorBrush _protectedBrush = new SolidColorBrush();

    public ThemeColorManager(MainWindowViewModel mainVM)
    {
        Color normalColor = (Color)ColorConverter.ConvertFromString("#007acc");
        Color lockedColor = (Color)ColorConverter.ConvertFromString("#a000a0");
        Color protectedColor = Colors.Firebrick;

        _normalBrush.Color = normalColor;
        _lockedBrush.Color = lockedColor;
        _protectedBrush.Color = protectedColor;
        
        _mainVM = mainVM;
        _mainVM.PropertyChanged += MainVM_PropertyChanged;
        // The subscription is made on the manager instance present at construction, so only that
        // instance's lock changes are followed.
        _mainVM.DocumentPasswordManager.PropertyChanged += DocumentPasswordManager_PropertyChanged;
    }

    private void DocumentPasswordManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(_mainVM.DocumentPasswordManager.IsDocumentLocked))
        {
            DetermineThemeColor();
        }
    }

    private void MainVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(_mainVM.ActiveDoc))
        {
            DetermineThemeColor();
        }
    }

    /// <summary>
    /// The constructor does not call this, so ThemeColor keeps its prior value until the first
    /// matching event or an explicit call.
    /// </summary>
    public void DetermineThemeColor()
    {
        if (_mainVM.ActiveDoc == null)
        {
            _mainVM.ThemeColor = _normalBrush;
            return;
        }

        if (_mainVM.DocumentPasswordManager.IsDocumentLocked)
        {
            _mainVM.ThemeColor = _lockedBrush;
            return;
        }

        _mainVM.ThemeColor = _normalBrush;
    }
}
