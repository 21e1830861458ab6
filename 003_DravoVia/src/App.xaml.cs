using System;
using System.IO;
using System.Windows;
using DravoVia.Core;

namespace DravoVia
{
    public partial class App : Application
    {
        private XcDoc _doc;

        private void AppStartup(object sender, StartupEventArgs e)
        {
            var window = new MainWindow();
            if (MainWindowViewModel.Instance == null)
            {
                return;
            }
            window.Show();

            _doc = MainWindowViewModel.Instance.ActiveDoc;

            if (e.Args.Length > 0)
            {
                var path = e.Args[0];

                if (path == Constants.XcelNoDocText)
                    return;

                /*
                 * Load the model from the file path, which we got through an arg, one of which is a list
                 * of models from the command line, or a an ifc file from a double click event
                 */
                if (!e.Args[0].ToLower().EndsWith(".ifc"))
                {
                    // This is the command line arg list of IFC models
                    path = "";
                    foreach (string p in e.Args)
                    {
                        path += (p + "$" + _doc.IFCModifiedDate.ToString() + "$" + _doc.IFCModifiedDate.ToString());
                    }
                }



                string lastModDate = "";
                var FI = new FileInfo(path);
                DateTime lastAccess = FI.LastAccessTime;
                DateTime lastModify = FI.LastWriteTime;

                lastModDate = FI + "$" + lastModify.ToString() + "$" + lastModify.ToString();
                UsageReportUtils.AddRecord(Constants.ActivationFileOpenedEvent, lastModDate);

                if (e.Args.Length == 2 && e.Args[1].ToLower() == Constants.XcelNoGUIParam)
                {
                    MainWindowViewModel.Instance.OpenPath(path, true);
                    return;
                }

                if (MainWindowViewModel.Instance.Settings.UserSettings.ReadOnlyIFC)
                {
                    MainWindowViewModel.Instance.OpenPath(path, true);
                }
                else
                {
                    MainWindowViewModel.Instance.OpenPath(path, false);
                }
            }
        }
    }
}
