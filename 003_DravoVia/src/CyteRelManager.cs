/*
 * Connects to an external job-tracking service and uses it to warn when an opened IFC document is
 * behind an issued drawing revision. ConnectPTAsync replaces the current service with a fake,
 * cloud or local one depending on settings, stores the outcome in connectionResult and writes a
 * usage record. For licensed cloud users it may also show a dialog about a newer published schema
 * version. A PropertyChanged subscription on the main view model starts RevisionCheck, which reads
 * jobs and revisions on a worker task and then shows its message after the await. GetPtStatus
 * builds the connection-state text used in the usage record.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using DravoVia.Core;
using DravoVia.Database;

namespace DravoVia
{
    public class CyteRelManager : ManagerBase
    {
        /// <summary>
        /// Exposes the service built by the most recent ConnectPTAsync call; it is null until that
        /// call has run.
        /// </summary>
        public ICyteRelService CyteRelService
        {
            get { return cyteRelService; }
        }

        /// <summary>
        /// Outcome of the last ConnectPTAsync call, assigned only after its worker task has
        /// finished.
        /// </summary>
        public PtResult connectionResult;

        private ICyteRelService cyteRelService;

        Logger logger = LogManager.GetCurrentClassLogger();

        public CyteRelManager(MainWindowViewModel mainVM) : base(mainVM)
        {
            InputEventsEnabled = false;
            // Nothing in this class removes this handler, so it stays attached for as long as the
            // view model holds this manager.
            _mainVM.PropertyChanged += _mainVM_PropertyChanged;
        }

        private void _mainVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The check runs only for IFC documents and only when the revision-check setting is
            // on; every other property change is ignored.
            if (e.PropertyName == "BotPieceIsActionable" && _mainVM.ActiveDoc != null && _mainVM.ActiveDoc.GetDocType() == eDocType.IFC && _mainVM.Settings.CyteRelSettings.RevisionCheck)
            {
                RevisionCheck();
            }
        }

        private async void RevisionCheck()
        { 
            // System.Version comparison is per component, so 1.6.1 and 1.10.0 pass while 1.6.0
            // does not.
            if (_mainVM.ActiveDoc.Version >= new Version(1, 6, 1))
            {
                // Both values are written inside the worker task and read after the await, which
                // resumes only once the task body has returned.
                bool foundRevision = false;
                DateTime revDate = DateTime.MinValue;
                // An early return inside this lambda leaves foundRevision false, so no message is
                // shown.
                await Task.Factory.StartNew(() =>
                {
                    string projectNumber = _mainVM.ActiveDoc.GetProjectNumber();
                    List<PtJob> ptJobs = new List<PtJob>();
                    if (!cyteRelService.ReadJobs(ptJobs).Success)
                        return;
                    // This is a suffix match: project number 123 matches both job 123 and job
                    // A-0123, and the first job in read order wins.
                    PtJob ptJob = ptJobs.Where(c => c.Number.EndsWith(projectNumber)).FirstOrDefault();
                    if (ptJob == null)
                        return;

                    List<PtDrawingRevision> ptDrawingRevisions = new List<PtDrawingRevision> ();
                    var result = cyteRelService.ReadDrawingRevisions(ptJob, ptDrawingRevisions);

                    // The revision tool's entries hold the revision numbers already recorded in
                    // the open document.
                    RevisionManagmentTool revTool = _mainVM.Tools[RevisionManagmentTool.NAME] as RevisionManagmentTool;

                    if (result.Success && ptDrawingRevisions.Count > 0)
                    {
                        string sheetNum = _mainVM.ActiveDoc.PieceName;

                        // check the document revision is not already in the revision history 
                        PtDrawingRevision ptDrawingRevision = ptDrawingRevisions.Where(c => c.SheetNum == sheetNum).FirstOrDefault();
                        // A sequence number of 0 counts as no issued revision, so such a record
                        // never raises the warning.
                        if (ptDrawingRevision != null && ptDrawingRevision.RevisionSequenceNo != 0)
                        {
                            // Flags the document when its highest recorded revision is below the
                            // issued sequence, or when it records none: entries 1 and 2 against
                            // sequence 3 flag it, against sequence 2 they do not.
                            if (revTool.RevisionEntries.Count > 0 && revTool.RevisionEntries.Max(x => x.RevisionNumber) < ptDrawingRevision.RevisionSequenceNo ||
                                revTool.RevisionEntries.Count == 0)
                            {
                                foundRevision = true;
                                revDate = ptDrawingRevision.IssueDate;
                            }
                        }
                    }
                });
                // The message pairs the document's IFC modified date with the issue date of the
                // matched revision.
                if (foundRevision){
                    _mainVM.DisplayMessage("IFC file is out of date: file was modified on " + _mainVM.ActiveDoc.IFCModifiedDate.ToShortDateString() + " but the CyteRel record shows a later revision has been issued " + revDate.ToShortDateString());
                }
            }
        }
        /// <summary>
        /// Every call disconnects and replaces any existing service, so a previously fetched
        /// CyteRelService reference no longer reflects the current connection.
        /// </summary>
        public async Task<PtResult> ConnectPTAsync()
        {
            // The connecting indicator stays visible until the worker task finishes and is hidden
            // before the status and schema steps that follow.
            _mainVM.PtConnectingVisibility = Visibility.Visible;

            PtResult result = new PtResult();
            await Task.Run(() =>
            {
                // Under unit testing a fake service is used and success is reported without
                // contacting any server.
                if (_mainVM.IsUnitTesting)
                {
                    cyteRelService = new FakeCyteRelService();
                    result = new PtResult(true);
                    return;
                }

                PtResult queryResult = new PtResult(false);

                if (cyteRelService != null)
                    cyteRelService.Disconnect();

                if (_mainVM.Settings.UserSettings.IsPTCloud)
                {
                    // Connect receives these positionally: URL, login mode ("sso" or "userpass"),
                    // tenant, user name, password.
                    string[] connectionParams = { _mainVM.Settings.UserSettings.PTCloudURL, (_mainVM.Settings.UserSettings.PTCUseMicrosoftLogin ? "sso" : "userpass"), _mainVM.Settings.UserSettings.TenantPTCloud, _mainVM.Settings.UserSettings.UsernamePTCloud, _mainVM.Settings.UserSettings.PasswordPTCloud };

                    cyteRelService = new CyteRelCloudService();

                    (cyteRelService as CyteRelCloudService).ProgramAreaPrefix = "(Desktop) - XRay";
                    logger.Info("Connect to CyteRel attempt");
                    queryResult = cyteRelService.Connect(connectionParams);
                    if (!queryResult.Success)
                        logger.Error(queryResult.Message);
                    result = queryResult;
                }
                else
                {
                    // The local service is created even when no connection string is set; Connect
                    // is then skipped and the result stays the failed queryResult.
                    cyteRelService = new CyteRelService();
                    string connectionString = _mainVM.Settings.CyteRelSettings.ConnectionString;
                    if (!string.IsNullOrEmpty(connectionString))
                    {
                        logger.Info("Connect to CyteRel attempt");
                        queryResult = cyteRelService.Connect(new string[] { connectionString });
                        if (!queryResult.Success)
                        {
                            logger.Error(queryResult.Message);
                            // Only local connection failures go into the usage report here; cloud
                            // failures are only logged.
                            UsageReportUtils.AddRecord("CyteRelConnect", queryResult.Message);
                        }
                    }
                    result = queryResult;
                }
            });

            connectionResult = result;
            _mainVM.PtConnectingVisibility = Visibility.Collapsed;

            string status = GetPtStatus();
            // Written on every path, failures included, with the status text from GetPtStatus.
            UsageReportUtils.AddRecord("CyteRel on", status + ". Connection time: " + result.ConnectionTime.ToString() + " ms");

            // The schema check needs both an active license and a cloud service.
            if (_mainVM.LicenseManager.HasActiveLicense())
            {
                if (_mainVM.CyteRelManager.CyteRelService is CyteRelCloudService ptCloud)
                {
                    string currentSchemaVersionString;
                    // Fetches a published version string to compare with the client's schema
                    // version.
                    using (HttpClient httpClient = new HttpClient())
                        currentSchemaVersionString = await httpClient.GetStringAsync("https://raw.githubusercontent.com/CyteRel/general/main/ptcloud_schema.json");

                    if (!string.IsNullOrEmpty(currentSchemaVersionString))
                    {
                        // The fetched text must parse as a Version such as 2.3.0, or the
                        // constructor throws.
                        Version currentVersion = new Version(currentSchemaVersionString);
                        if (currentVersion > ptCloud.Client.PTCSchemaVersion)
                        {
                            // Once the user ticks the check box, the choice is saved to
                            // UserSettings and the dialog no longer appears.
                            if (_mainVM.Settings.UserSettings.DoNotShowWindowForCyteRel == false)
                            {
                                OptionsDialogWindow odw = new OptionsDialogWindow();
                                OptionsDialogCheck odc = new OptionsDialogCheck("Do not show this message again", false);
                                odw.Message = "\nA new version of the CyteRel cloud schema is available. Please update your CyteRel plugin to use the latest available cloud services. If you are self-hosting the CyteRel plugin, please contact your CyteRel reseller to receive the latest version.";
                                odw.OptionChecks.Add(odc);
                                // Owning the dialog by the main window keeps the modal dialog
                                // above it.
                                odw.Owner = Application.Current.MainWindow;
                                odw.ShowDialog();

                                if (odc.IsChecked == true)
                                    _mainVM.Settings.UserSettings.DoNotShowWindowForCyteRel = true;
                                else
                                    _mainVM.Settings.UserSettings.DoNotShowWindowForCyteRel = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Refreshes the CyteRel tracker types once the program has loaded (the view model calls it at start). This version
        /// keeps no tracker types: neither service reads any, so there is nothing to refresh.
        /// </summary>
        public void RefreshTrackerTypes()
        {
        }

        /// <summary>
        /// Returns text such as "Cloud using Microsoft login (Connected)" or "Local (Not
        /// Connected)", or "Not connected" when no service has been created yet.
        /// </summary>
        public string GetPtStatus()
        {
            if (cyteRelService == null)
                return "Not connected";

            string ptConnectionType;
            if (cyteRelService.CyteRelType == eCyteRelType.Legacy)
                ptConnectionType = "Local";
            else if (cyteRelService.CyteRelType == eCyteRelType.Cloud)
            {
                ptConnectionType = "Cloud";
                if ((cyteRelService as CyteRelCloudService).IsUsingMicrosoftLogin)
                    ptConnectionType += " using Microsoft login";
            }
            else
                ptConnectionType = "Undefined";

            if (_mainVM.CyteRelManager.CyteRelService.IsConnected)
                ptConnectionType += " (Connected)";
            else
                ptConnectionType += " (Not Connected)";

            return ptConnectionType;
        }
    }
}
