/*
 * Menu command handlers for the main window's view model: closing the active document, showing
 * document and project details, opening help, release notes and the about box, checking for
 * updates, and editing settings. Most handlers first call CloseTools and then open a window owned
 * by the main window. CloseActiveDoc tears down projection, laser layers, the model layer and the
 * document in a fixed order, then resets status, progress and the theme. CheckUpdates may end the
 * application after it launches a downloaded installer, and OpenSettings reloads settings only
 * when the dialog is confirmed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;
using DravoVia.Settings;
using DravoVia.UI;
using Orientation = System.Windows.Controls.Orientation;
using Path = System.IO.Path;
using Task = System.Threading.Tasks.Task;

namespace DravoVia
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        private void CloseActiveDoc()
        {
            Log.Info("Closing active doc");
            // Tools and projection are stopped before any layer or the document is cleared, so
            // nothing keeps drawing from geometry that is about to be released.
            CloseTools();

            ProjectionManager.StopProjection();
            LaserManager.LaserLayer.Clear();
            LaserManager.FormLayer.Clear();
            LaserManager.FormModel = null;
            LaserManager.MultiLaserFormModel = null;
            LaserManager.ClearMultiLasers();

            // With no open document, only the UI reset and temp-file cleanup below run, so the
            // method is safe to call repeatedly.
            if (ActiveDoc_ != null)
            {
                var lay = GetGeometryLayer();

                if (lay != null)
                {
                    lay.Clear();
                    Scene.RemoveLayer("ModelLayer");
                }

                Scene.WatermarkText = string.Empty;
                Scene.SubWatermarkText = string.Empty;
                // Undo history is cleared before Close so that no undo entry outlives the document
                // it points into.
                ActiveDoc_.ClearUndoHistory();
                ActiveDoc_.Close();
                ActiveDoc_ = null;
            }
            
            ThemeColorManager.DetermineThemeColor();
            ClearStatusMessage();
            ClearInfoMessage();
            ProgressVisibility = Visibility.Hidden;
            Progress = 0;

            // Removes every file in the user temp folder whose name starts with the app's prefix;
            // a file that cannot be deleted is logged and the loop moves on to the rest.
            foreach (var file in Directory.GetFiles(Path.GetTempPath(), "dravoVia_*"))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Delete files from temporary folder " + file);
                }
            }

            Refresh();
            Flag2_ = false;
        }
        private void ActiveDocProperties()
        {
            // Unsaved documents without a filename, and documents without a geometry layer,
            // produce no message at all.
            if (ActiveDoc_ == null || string.IsNullOrEmpty(ActiveDoc_.Filename))
            {
                return;
            }

            var lay = GetGeometryLayer();

            if (lay == null)
            {
                return;
            }

            var appInfo = IfcUtils.GetIfcApplication(ActiveDoc_.IfcDoc);
            string authorName;

            var appName = appInfo.ApplicationFullName.Value;

            // The author field is read from the first IfcPerson, and which attribute is used
            // depends on a substring of the exporting application's name; any application not
            // matched here leaves the field empty. First() throws when the model holds no
            // IfcPerson.
            if (appName.Contains("Autodesk"))
            {
                authorName = (ActiveDoc_.IfcDoc.InstancesOfType(typeof(IfcPerson)).First() as IfcPerson)
                    .FamilyName.ToString();
            }
            else if (appName.Contains("Tekla"))
            {
                authorName = (ActiveDoc_.IfcDoc.InstancesOfType(typeof(IfcPerson)).First() as IfcPerson).Id
                    .ToString();
            }
            else if (appName.Contains("DDS-CAD"))
            {
                authorName = (ActiveDoc_.IfcDoc.InstancesOfType(typeof(IfcPerson)).First() as IfcPerson)
                    .GivenName.ToString();
            }
            else if (appName.Contains("Extended IFC"))
            {
                authorName = string.Empty;
            }
            else
            {
                authorName = string.Empty;
            }

            var revTool = (Tools[RevisionManagmentTool.NAME] as RevisionManagmentTool);

            // An empty revision list gets a default entry so that the Last() calls below always
            // have an element.
            if (revTool.RevisionEntries.Count == 0)
            {
                var newRevEntry = new XcRevisionEntry();
                revTool.RevisionEntries.Add(newRevEntry);
            }

            // Each block of the message is a label line, a value line and a blank separator line:
            // file name, NURBS geometry count, triangle count, vertex count, latest revision
            // number, application name with version, and author.
            var current = revTool.RevisionEntries.Last().ToString();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("项目文件");
            sb.AppendLine(ActiveDoc_.Filename);
            sb.AppendLine();
            sb.AppendLine("Nurbs模型");
            sb.AppendLine(ActiveDoc_.IfcDoc.Geometry.Count
                .ToString());
            sb.AppendLine();
            sb.AppendLine("三角面计数");
            sb.AppendLine(lay.GetTriangleCount()
                .ToString());
            sb.AppendLine();
            sb.AppendLine("顶点数量");
            sb.AppendLine(lay.GetVertexCount()
                .ToString());
            sb.AppendLine();
            sb.AppendLine("修订次数");
            sb.AppendLine(revTool.RevisionEntries.Last().RevisionNumber.ToString());
            sb.AppendLine();
            sb.AppendLine("应用程序");
            sb.AppendLine(appInfo.ApplicationFullName + " " + appInfo.Version);
            sb.AppendLine();
            sb.AppendLine("发行版所有者");
            sb.AppendLine(authorName);

            DisplayMessage(sb.ToString());
        }

        private void ShowToolbar()
        {
            LicenseManager_.ShowWindow();
        }

        private void Help()
        {
            var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly()!
                .Location)!;

            var path = dir + @"\XceleRAYtor_Manual.pdf";

            // A missing manual is ignored silently; UseShellExecute hands the PDF to whatever
            // viewer the operating system associates with it.
            if (!File.Exists(path))
            {
                return;
            }

            var p = new Process
            {
                StartInfo = new ProcessStartInfo(path)
                {
                    UseShellExecute = true
                }
            };


            p.Start();
        }

        public void ReleaseNotes()
        {
            var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly()!
                .Location)!;
            // There is no existence check here, so a missing notes file raises from ReadAllText
            // before any window is created.
            var txt = File.ReadAllText(dir + @"\releaseNotes.md");
            var w   = new RichTextWindow(txt);
            w.textBox.IsReadOnly = true;
            w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            w.Width = 670;
            w.Height = 650;
            w.ResizeMode = ResizeMode.NoResize;
            w.Owner = Application.Current.MainWindow;
            w.Title = "Version Release Notes";
            // Show is modeless, so the notes window stays open alongside the main window; Owner
            // keeps it above and minimised with it.
            w.Show();
        }

        private void About()
        {
            new AboutWindow(this).ShowDialog();
        }

        private void CheckUpdates()
        {
            var maintDate = LicenseManager_.ActiveCompany?.MaintenanceDate;

            // An expired maintenance date on or before today asks the user to confirm before
            // checking; a company with no date skips the prompt entirely.
            if (maintDate != null && maintDate <= DateTime.Today)
            {
                var msg    = @"您已不再享有维护优势。如果您拥有最新订阅，请前往「许可选项」并导入您的信息（许可证）文件。否则请联系：support@vendor.example";
                var resMsg = DisplayMessageYesNo(msg);

                if (resMsg != MessageBoxResult.Yes)
                {
                    return;
                }
            }

            var    url  = @"http://updates.example/Update/version.txt";

            if (this.Settings.GeneralCompanySettings.OptIntoBeta)
            {
                url += "?beta=true";
            }

            string vers;

            using (var httpClient = new HttpClient())
            {
                try
                {
                    // The extra query parameter is joined with '&' when the beta flag already
                    // added a '?', otherwise with '?'. GetStringAsync(...).Result blocks the
                    // calling thread until the request completes or fails, and any failure leaves
                    // vers null.
                    vers = httpClient.GetStringAsync(url + (url.Contains("?") ? "&" : "?") + "systme=csharp-update").Result;
                }
                catch (Exception e)
                {
                    vers = null;
                    Log.Error(e, "Update version exception from web request");
                }
            }

            if (string.IsNullOrEmpty(vers))
            {
                return;
            }

            // A reply that Version cannot parse throws here, outside the try block.
            var newVersion = new Version(vers);

            var currVersion = Assembly.GetExecutingAssembly().GetName().Version;

            if (newVersion > currVersion)
            {
                Log.Info("Found update to app from #" + currVersion + " to #" + newVersion);

                if (MessageBox.Show(
                    "There's an update available\r\n\r\nCurrent version: " + currVersion + " New version: " +
                    newVersion, "Update", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var dlProgressWindow = new DownloadProgressWindow(url + "setup.exe", "setup.exe");
                    dlProgressWindow.Owner = Application.Current.MainWindow;
                    dlProgressWindow.ShowDialog();

                    // A null result means the download did not complete, and the app keeps
                    // running; otherwise the installer is launched and the app shuts down so the
                    // install can replace its files.
                    if (dlProgressWindow.Result != null)
                    {
                        Process.Start(new ProcessStartInfo(dlProgressWindow.Result.TempFilePath) {UseShellExecute = true});
                        Application.Current.Shutdown();
                    }
                }
            }
            else
            {
                MessageBox.Show("No updates available", "Update");
            }
        }

        private void DocumentProperties()
        {
            // The check uses the public ActiveDoc property, not the field tested by the other
            // handlers.
            if (ActiveDoc == null)
            {
                DisplayMessage("No open document");
                return;
            }

            CloseTools();
            new DocumentPropertiesWindow(this)
            {
                Owner = Application.Current.MainWindow
            }.ShowDialog();
        }

        private void OpenSettings()
        {
            CloseTools();

            // The backend is captured before the dialog can change it, so LoadSettings can compare
            // the old and new values.
            var prevGraphicsBackend = Settings.UserSettings.GraphicsBackend;

            var window = new SettingsWindow(this);
            window.ShowDialog();

            // Cancelling the dialog leaves the in-memory settings untouched; only a confirmed
            // dialog reloads settings and keyboard shortcuts.
            if (window.DialogResult == true)
            {
                Settings_.Load();
                Settings_.LoadKeyboardShortcutSettings();

                // Subscribers are notified after the reload, so they read the new values, and
                // before LoadSettings applies them to this view model.
                SettingsChanged?.Invoke(
                    this,
                    EventArgs
                        .Empty);
                LoadSettings(prevGraphicsBackend);
            }
        }
    }
}
