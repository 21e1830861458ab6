/*
 * Handles the save, save-as and unsaved-changes prompt for the active document, along with
 * watermark editing, undo, status and info messages, the recent-files list, theming, tool toggling
 * and tree drag-drop. SaveData and SaveAs run the same sequence of gates: a license check, a
 * document holding data, then access mode, Flag2_, single-file and password checks, each of which
 * shows a message and returns. SaveData also compares a timestamp recorded in the existing data
 * file with the document's LastRead and stops before writing when the file is newer. SaveAs copies
 * the main file to the chosen location, points the document at the copy and writes data there, or
 * falls back to SaveData when the target resolves to the current file. OpenInReadOnlyMode calls
 * PromptForSave first and only continues when it returns true.
 */
#pragma warning disable CS8669,CA1416

using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Input;

using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public partial class MainWindowViewModel
    {
        /// <summary>
        /// Writes the active document's data in place once every gate passes. On success it shows
        /// an info message that is cleared three seconds later. On failure it logs the message,
        /// records it for usage reporting and shows it to the user.
        /// </summary>
        public void SaveData()
        {
            // The license gate runs before the document is even fetched, so nothing else happens
            // without a license.
            if (LicenseManager_.HasNoActiveLicense())
            {
                DisplayMessage(ale.jnh("\u0550\u0460䶲먬\xd938ꙉ\xdeca첎", 58297));
                return;
            }

            DravoVia.Core.XcDoc activeDoc = ActiveDoc_;
            // A missing document, or one without data, returns silently without showing any
            // message.
            if (activeDoc == null || !activeDoc.HasData())
            {
                return;
            }

            // These checks form an else-if chain, so only the first matching condition is
            // reported. The password prompt is reached only when the first three checks pass and
            // the document has a non-empty password.
            if (activeDoc.DocAccessMode == DravoVia.Core.eDocAccessMode.ReadOnlyAlways)
            {
                DisplayMessage(ale.jnh("\u0550\u0460䶲먬\xd938ꙉ\xdeca첎", 59721));
                return;
            }
            else if (Flag2_)
            {
                DisplayMessage(ale.jnh("\u0550\u0460䶲먬\xd938ꙉ\xdeca첎", 58457));
                return;
            }
            else if (activeDoc.IsSingleFile)
            {
                DisplayMessage(ale.jnh("\u0550\u0460䶲먬\xd938ꙉ\xdeca첎", 60442));
                return;
            }
            else if (!string.IsNullOrEmpty(activeDoc.Password))
            {
                // A false result stops the save. Any other result lets it continue to the file
                // checks below.
                var res = DocumentPasswordManager.ValidatePassword();
                if (res == false)
                {
                    DisplayMessage(ale.jnh("\u0550\u0460䶲먬\xd938ꙉ\xdeca첎", 63235));
                    return;
                }
            }

            string filename = activeDoc.GetDataFilename();
            // When no data file exists yet, IFCModified is set to the main file's last write time
            // as a string and the freshness check is skipped.
            if (!File.Exists(filename))
            {
                activeDoc.IFCModified = File.GetLastWriteTime(activeDoc.Filename).ToString();
            }
            else if (activeDoc.IsReadOnly)
            {
                // The freshness check runs only when a data file already exists and the document
                // is read-only. The file-system write time is the default, but the first line
                // containing cvp overrides it with the time parsed after both cvp and cve are
                // stripped from that line.
                var destFileWriteTime = File.GetLastWriteTime(filename);
                try
                {
                    // FileShare.ReadWrite allows the read even while another handle has the file
                    // open for writing. SequentialScan suits the single forward pass over the
                    // lines.
                    using var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, bufferSize: 4096, FileOptions.SequentialScan);
                    using var sr = new StreamReader(fileStream, Encoding.UTF8);
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            string cvp = ale.jnh("\u05EC⚲Ỵ肠柢ᅱ핖䘢ꯄ睆殁緟\xe9ac涺嬃ꨵ䭦⚸熛", 58165);
                            string cve = ale.jnh("\u05EC⚲Ỵ肠柢ᅱ핖䘢ꯄ睆殁緟\xe9ac涺嬃ꨵ䭦⚸жֶ풻ഁ炦ᅬ䭦ട暖", 57563);
                            if (line.Contains(cvp))
                            {
                                // The text left after stripping must parse with DateTime.Parse
                                // under the current culture. If parsing or reading throws, the
                                // empty catch keeps the file-system time.
                                destFileWriteTime = DateTime.Parse(line.Replace(cvp, "").Replace(cve, ""));
                                break;
                            }
                        }
                    }
                }
                catch { }

                var lastRead = activeDoc.LastRead;
                // A recorded time later than LastRead means the data file changed after the
                // document was loaded. The save is abandoned whichever answer the user gives, and
                // Yes reopens the file through OpenIfc.
                if (destFileWriteTime > lastRead)
                {
                    var result = DisplayMessageYesNo(ale.jnh("\u0550\u0460䶲먬\xd938ꙉ\xdeca첎", 58189));

                    // The same text, holding both times and the document path, goes to both the
                    // usage report and the error log.
                    UsageReportUtils.AddRecord(ale.jnh("摘", 62855), $"{ale.jnh("Modified document save issue (", 60440)}{destFileWriteTime}{ale.jnh(" : ", 63381)}{lastRead}{ale.jnh(") : ", 60052)}{activeDoc.Filename}");
                    Log.Error(ale.jnh("", 63038) + $"{ale.jnh("Modified document save issue (", 60440)}{destFileWriteTime}{ale.jnh(" : ", 63381)}{lastRead}{ale.jnh(") : ", 60052)}{activeDoc.Filename}");

                    if (result == MessageBoxResult.Yes)
                    {
                        OpenIfc(ActiveDoc_.Filename, false, true);
                    }

                    return;
                }
            }

            SaveDataCommand.CustomData = activeDoc.Filename;

            // Undo history is cleared before the write, so it is gone even when the write fails.
            activeDoc.ClearUndoHistory();

            // When the laser manager has a current form position, its string form is stored in the
            // document's CustomData under a fixed key before WriteData runs.
            if (this.LaserManager.CurrentFormPosition != null)
                activeDoc.CustomData[ale.jnh("\x06ECࢦ䦜", 59186)] = this.LaserManager.CurrentFormPosition.ToString();

            // Null is passed here, whereas SaveAs passes the new data file name.
            var result1 = activeDoc.WriteData(null);

            if (result1.Success)
            {
                SetInfoMessage(ale.jnh("\u0550\u0460䶲먬\xd938ꙉ\xdeca첎", 60527));
                // The continuation runs after three seconds on a thread-pool thread and clears
                // whatever info message is current at that moment.
                System.Threading.Tasks.Task.Delay(3000).ContinueWith(_ => ClearInfoMessage());
            }
            else
            {
                Log.Error(result1.Message);
                UsageReportUtils.AddRecord(ale.jnh("摘", 62855), result1.Message);
                DisplayMessage(result1.Message);
            }
        }

        /// <summary>
        /// Repeats SaveData's gates, then opens a save dialog seeded with the current file's
        /// directory and name. Filter index 1 takes the copy-and-write path. Any other filter
        /// exports through FileManager.SingleFileExport instead.
        /// </summary>
        public void SaveAs()
        {
            if (LicenseManager_.HasNoActiveLicense())
            {
                DisplayMessage(ale.jnh("\u0550\u0460䶲먬\xd938ꙉ\xdeca첎", 57530));
                return;
            }

            DravoVia.Core.XcDoc activeDoc = ActiveDoc_;
            if (activeDoc == null || !activeDoc.HasData())
            {
                return;
            }

            if (activeDoc.DocAccessMode == DravoVia.Core.eDocAccessMode.ReadOnlyAlways)
            {
                DisplayMessage(ale.jnh("\u0550\u0460䶼먺\xd925ꙏ\xdef8첓懒寳", 58508));
                return;
            }
            else if (Flag2_)
            {
                DisplayMessage(ale.jnh("\u0550\u0460䶼먺\xd925ꙏ\xdef8첓懒寳", 59769));
                return;
            }
            else if (activeDoc.IsSingleFile)
            {
                DisplayMessage(ale.jnh("\u0550\u0460䶼먺\xd925ꙏ\xdef8첓懒寳", 59875));
                return;
            }
            else if (!string.IsNullOrEmpty(activeDoc.Password))
            {
                var res = DocumentPasswordManager.ValidatePassword();
                if (res == false)
                {
                    DisplayMessage(ale.jnh("\u0550\u0460䶼먺\xd925ꙏ\xdef8첓懒寳", 60585));
                    return;
                }
            }

            var saveFileDialog = new Microsoft.Win32.SaveFileDialog();

            var fileInfo = new FileInfo(ActiveDoc_.Filename);
            saveFileDialog.InitialDirectory = fileInfo.DirectoryName;
            saveFileDialog.Filter = ale.jnh("\u0550\u0460䶽먳\xd93aꙆ\xdef3첎懓", 61895);
            saveFileDialog.ValidateNames = true;
            saveFileDialog.FileName = fileInfo.Name;

            var res1 = saveFileDialog.ShowDialog();
            if (res1.Value)
            {
                if (saveFileDialog.FilterIndex == 1)
                {
                    string filename;
                    // This normalises the chosen name so that it ends in the data-file suffix. A
                    // trailing main-file suffix is replaced, a name already ending in the data
                    // suffix is kept, and any other name gets the data suffix appended. Replace
                    // swaps every occurrence of the suffix, not only the trailing one.
                    if (saveFileDialog.FileName.EndsWith(ale.jnh("\u0550\u0460䶼먺\xd916Ꙓ\xdef8첖", 63556)))
                    {
                        filename = saveFileDialog.FileName.Replace(ale.jnh("\u0550\u0460䶼먺\xd916Ꙓ\xdef8첖", 63556), ale.jnh("\u0550\u0460䶽먾\xd93cꙃ\xdefe첄帓_", 61495));
                    }
                    else if (saveFileDialog.FileName.EndsWith(ale.jnh("\u0550\u0460䶽먾\xd93cꙃ\xdefe첄帓_", 61495)))
                    {
                        filename = saveFileDialog.FileName;
                    }
                    else
                    {
                        filename = saveFileDialog.FileName + ale.jnh("\u0550\u0460䶽먾\xd93cꙃ\xdefe첄帓_", 61495);
                    }

                    // Mapping the data suffix back to the main suffix gives the main-file path. If
                    // that equals the current file, the call becomes a plain SaveData.
                    if (fileInfo.FullName == filename.Replace(ale.jnh("\u0550\u0460䶽먾\xd93cꙃ\xdefe첄帓_", 61495), ale.jnh("\u0550\u0460䶼먺\xd916Ꙓ\xdef8첖", 63556)))
                    {
                        SaveData();
                        return;
                    }
                    else
                    {
                        // An existing main file at the target is deleted first because this
                        // File.Copy overload throws when the destination exists.
                        if (File.Exists(filename.Replace(ale.jnh("\u0550\u0460䶽먾\xd93cꙃ\xdefe첄帓_", 61495), ale.jnh("\u0550\u0460䶼먺\xd916Ꙓ\xdef8첖", 63556))))
                        {
                            File.Delete(filename.Replace(ale.jnh("\u0550\u0460䶽먾\xd93cꙃ\xdefe첄帓_", 61495), ale.jnh("\u0550\u0460䶼먺\xd916Ꙓ\xdef8첖", 63556)));
                        }

                        if (fileInfo.Exists)
                        {
                            File.Copy(fileInfo.FullName, filename.Replace(ale.jnh("\u0550\u0460䶽먾\xd93cꙃ\xdefe첄帓_", 61495), ale.jnh("\u0550\u0460䶼먺\xd916Ꙓ\xdef8첖", 63556)));
                        }
                        else
                        {
                            // Without the source main file there is nothing to copy, so the
                            // document stays unchanged.
                            DisplayMessage(ale.jnh("\u0550\u0460䶽然\xd93fꙂ\xdeec첀棖庄猛溺", 61957));
                            return;
                        }

                        activeDoc.ClearUndoHistory();

                        // The old name is kept so a failed write can restore it.
                        var filename1 = activeDoc.Filename;

                        // Filename now points at the copied main file, while WriteData receives
                        // the matching data-file name.
                        activeDoc.Filename = filename.Replace(ale.jnh("\u0550\u0460䶽먾\xd93cꙃ\xdefe첄帓_", 61495), ale.jnh("\u0550\u0460䶼먺\xd916Ꙓ\xdef8첖", 63556));
                        var result = activeDoc.WriteData(filename);
                        SaveAsCommand.CustomData = activeDoc.Filename;
                        if (result.Success)
                        {
                            // Only a successful write generates the owner file, puts the new path
                            // at the front of the recent-files collection and raises the change
                            // notification.
                            activeDoc.GenerateOwnerFile();

                            RecentFilesCollection.Insert(0, activeDoc.Filename);
                            FirePropertyChanged(ale.jnh("\u0550\u0460䶰먱\xd929ꙃ\xdefa첂懎", 58818));

                            SetInfoMessage(ale.jnh("\u0550\u0460䶰캱", 57783));
                            System.Threading.Tasks.Task.Delay(3000).ContinueWith(_ => ClearInfoMessage());
                        }
                        else
                        {
                            Log.Error(result.Message);
                            DisplayMessage(result.Message);
                            activeDoc.Filename = filename1;
                        }
                    }
                }
                else
                {
                    // Exporting over the path of the open document itself is refused.
                    if (saveFileDialog.FileName == ActiveDoc_.Filename)
                    {
                        DisplayMessage(ale.jnh("\u0550\u0460䶼癣棲\xdedc㘿瑝쫑乿酮", 58193));
                        return;
                    }

                    // The export path skips the undo-history clearing and filename switch done on
                    // the other branch.
                    FileManager.SingleFileExport(ActiveDoc_, saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Returns false only when the user cancels, which tells the caller to stop. The question
        /// is asked only with an active license, for a modified document that is a production
        /// assembly or a structure. Yes calls SaveData and records usage even if SaveData then
        /// declines with a message. No continues without saving.
        /// </summary>
        public bool PromptForSave()
        {
            if (LicenseManager_.HasActiveLicense() && ActiveDoc_ != null)
            {
                if (ActiveDoc_.IsModified)
                {
                    if ((DravoVia.Core.XcUtils.IsProductionAssembly(ActiveDoc_) ||
                         DravoVia.Core.XcUtils.IsStructure(ActiveDoc_)))
                    {
                        var dn = Path.GetFileNameWithoutExtension(ActiveDoc_.Filename);

                        var r = DisplayMessageYesNoCancel(ale.jnh("\u0550\u0460丞머⧻\xd953ꙑ\xdefa첗懒寳棽瑃", 63506) + dn + ale.jnh("\u0550\u0460丞머⧻\xd919ꙓ\xdeec첑", 62593));

                        if (r == MessageBoxResult.Yes)
                        {
                            SaveData();
                            UsageReportUtils.AddRecord(ale.jnh("\u0550\u0460丞然⯎\xd955Ꙁ\xdee2첖懏休", 58781), ActiveDoc_.Filename);
                        }
                        else if (r == MessageBoxResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The modal window's watermark is applied to both the document and the scene, followed by
        /// a redraw, only when DialogResult is true.
        /// </summary>
        public void Watermark()
        {
            DravoVia.Core.XcDoc activeDoc = ActiveDoc_;
            if (activeDoc == null) return;

            var watermarkWindow = new WatermarkWindow();
            watermarkWindow.Watermark = activeDoc.Watermark;
            watermarkWindow.ShowDialog();

            if (watermarkWindow.DialogResult == true)
            {
                activeDoc.Watermark = watermarkWindow.Watermark;
                Scene.WatermarkText = watermarkWindow.Watermark;
                Refresh();
            }
        }

        public void Undo()
        {
            DravoVia.Core.XcDoc activeDoc = ActiveDoc_;
            if (activeDoc == null) return;

            activeDoc.Undo();
        }

        /// <summary>
        /// Undoes repeatedly until the given command has been undone. Its position in UndoHistory
        /// decides the count: for example, index 2 gives three Undo calls. Commands not in the
        /// history are ignored.
        /// </summary>
        public void UndoToIndex(object obj)
        {
            var xcCommand = obj as DravoVia.Core.XcCommand;
            DravoVia.Core.XcDoc activeDoc = ActiveDoc;
            if (xcCommand == null || activeDoc == null) return;

            var index = activeDoc.UndoHistory.IndexOf(xcCommand);
            if (index < 0 || index >= activeDoc.UndoHistory.Count) return;

            for (var i = 0; i <= index; i++)
            {
                Undo();
            }
        }

        public bool HasTouchInput()
        {
            // Returns true as soon as any tablet device reports touch, and false when none do,
            // including when no devices exist.
            foreach (TabletDevice device in Tablet.TabletDevices)
            {
                if (device.Type == TabletDeviceType.Touch)
                {
                    return true;
                }
            }
            return false;
        }

        public void SetStatusMessage(string message)
        {
            // Writes the backing field directly and then raises the change notification so
            // bindings pick up the new text.
            _statusText = message;
            FirePropertyChanged(ale.jnh("㴀オ砹ୗ帧㘩殘ẫ有", 60601));
        }

        public void ClearStatusMessage()
        {
            _statusText = string.Empty;
            FirePropertyChanged(ale.jnh("㴀オ砹", 57354));
        }

        public void SetInfoMessage(string message)
        {
            // SaveData and SaveAs pair this with a delayed ClearInfoMessage.
            InfoMessage_ = message;
            FirePropertyChanged(ale.jnh("㴀オ砹ୗ帧㘩殘ẫ有", 62443));
        }

        public void ClearInfoMessage()
        {
            InfoMessage_ = string.Empty;
            FirePropertyChanged(ale.jnh("㴀オ砹ඔ棃柝㈳㐸", 59340));
        }

        public void MoveRecentFileToTop(string file)
        {
            // Remove followed by Insert moves an existing entry to the front. A file not yet
            // listed is simply added at the front.
            _recentIFCs.Remove(file);
            _recentIFCs.Insert(0, file);
        }

        public void OpenInReadOnlyMode(string file)
        {
            // Opening is aborted if the user cancels the save prompt. Otherwise the file is opened
            // through OpenIfc with its second argument set to true, and the open is recorded.
            if (!PromptForSave()) return;

            OpenIfc(file, true, true);

            UsageReportUtils.AddRecord(ale.jnh("\u0550\u0460摟䶿爿堝\xd931\xdea3س񶲁", 60735), file);
        }

        public void RemoveAllRecentFiles()
        {
            _recentIFCs.Clear();
        }

        public void RemoveRecentFile(string file)
        {
            _recentIFCs.Remove(file);
        }

        public void UpdateTheme()
        {
            // Does nothing before an application and main window exist. Each open window is then
            // passed to ApplyTheme as a Control.
            if(Application.Current == null || Application.Current.MainWindow == null)
            {
                return;
            }

            foreach (var window in System.Windows.Application.Current.Windows)
            {
                var control = window as System.Windows.Controls.Control;
                GraphicsOptionsManager.ApplyTheme(control);
            }
        }

        /// <summary>
        /// Deactivates every tool, stops all jigs, then redraws.
        /// </summary>
        public void CloseTools()
        {
            foreach(var tool in Tools.Values)
            {
                tool.IsActive = false;
            }

            JigBase.StopAllJigs();

            Refresh();
        }

        /// <summary>
        /// Keeps active only the tool whose key equals the sender's string with a fixed text
        /// removed, and deactivates all others. Unlike the parameterless overload it neither stops
        /// jigs nor redraws.
        /// </summary>
        public void CloseTools(object sender)
        {
            foreach (var toolItem in Tools)
            {
                if (!toolItem.Key.Equals(sender.ToString().Replace(ale.jnh("\u0550\u0460丵䶒爊堼簭\xd912", 58698), string.Empty)))
                {
                    toolItem.Value.IsActive = false;
                }
            }
        }

        /// <summary>
        /// The drop is forwarded to the tree manager only when a license is active; otherwise it is
        /// ignored.
        /// </summary>
        public void DragDropEntities(XcEntity sourceEnt, XcEntity targetEnt, DragDropKeyStates keyState)
        {
            var canDrag = this.LicenseManager_.HasActiveLicense();

            if (canDrag == true)
            {
                this.TreeManager.DragDropEntities(sourceEnt, targetEnt, true);
            }
        }
    }
}
