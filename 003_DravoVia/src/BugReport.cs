using System;

namespace DravoVia
{
    /// <summary>
    /// What the main window reports of an unhandled exception; BugReportWindow shows it.
    /// </summary>
    public class BugReport
    {
        public BugReport(MainWindowViewModel viewModel)
        {
            MainVM = viewModel;
        }

        public MainWindowViewModel MainVM { get; }

        public Exception Exception { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorDescription { get; set; }
    }
}
