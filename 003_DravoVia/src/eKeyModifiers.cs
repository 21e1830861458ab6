namespace DravoVia
{
    /// <summary>
    /// Modifier key of a keyboard shortcut. The values are the ones KeyboardSettingItem.Mod1/Mod2 hold and
    /// MainWindow.Window_KeyDown reads: 1 Alt, 2 Ctrl, 3 Shift.
    /// </summary>
    public enum eKeyModifiers
    {
        None,
        Alt,
        Control,
        Shift
    }
}
