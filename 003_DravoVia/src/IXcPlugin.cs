namespace DravoVia
{
    /// <summary>
    /// A plug-in the main window loads from the plugins folder (MainWindow.LoadPlugins): created by reflection,
    /// then started with the main window and its view model.
    /// </summary>
    public interface IXcPlugin
    {
        string DisplayName { get; }

        void Start(MainWindow window, MainWindowViewModel viewModel);
    }
}
