/*
 * Sets up the collaboration ribbon commands and the handlers behind them, all working through the
 * main view model's active document. Creating a local copy needs no document open: a dialog
 * supplies central and local paths, the IFC and XML files are copied, then the top-level files of
 * the working-set folder are copied and the local IFC is opened. Getting latest checks that a
 * synced document is open, asks for confirmation and closes it. Creating a central copy needs an
 * open native IFC document with no same-named folder beside it, then creates that folder and
 * writes lock-marker files into it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DravoVia.Core;
using DravoVia.Settings;
using System.Windows;
using NLog;

namespace DravoVia
{
    public class CollaborationManager
    {
        // CollaborationManager.cs has command related code for:
        //  1. Create local sync file
        //  2. Create central copy

        private MainWindowViewModel mainViewModel; // MainViewModel
        /// <summary>
        /// Replaced on every CreateLocalCopy run and read only after ShowDialog returns, so its
        /// path properties always come from the latest dialog.
        /// </summary>
        private CreateLocalCopyWindow createLocalCopyWindow;

        public Command CreateLocalCopyCommand { get; set; }
        public Command ApplyChangesCommand { get; set; }
        public Command GetLatestCommand { get; set; }
        public Command UndoChangesCommand { get; set; }
        public Command CreateCentralDocCommand { get; set; }

        private Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The view model is stored before the commands are built because every handler reads the
        /// active document and shows messages through it.
        /// </summary>
        public CollaborationManager( MainWindowViewModel mainVM )
        {
            mainViewModel = mainVM;

            // CollaborationManagement.cs Commands
            CreateLocalCopyCommand    = Command.CreateNew(CreateLocalCopy    , "CreateLocalCopy"   , "Create Local Copy"   , "Create Local Copy"   , "OfficeMenu_134_drawing.png"            , eCommandLocation.RibbonButton, eLicenseTypes.Viewer, eKeyModifiers.None, eKeyModifiers.None, "");
            ApplyChangesCommand       = Command.CreateNew(ApplyChanges       , "ApplyChanges"      , "Apply Changes"       , "Apply Changes"       , "OfficeMenu_229_file_2.png"              , eCommandLocation.RibbonButton, eLicenseTypes.Viewer, eKeyModifiers.None, eKeyModifiers.None, "");
            GetLatestCommand          = Command.CreateNew(GetLatest          , "GetLatest"         , "Get Latest"          , "Get Latest"          , "OfficeMenu_204_file.png"                , eCommandLocation.RibbonButton, eLicenseTypes.Viewer, eKeyModifiers.None, eKeyModifiers.None, "");
            UndoChangesCommand        = Command.CreateNew(UndoChanges        , "UndoChanges"       , "Undo Changes"        , "Undo Changes"        , "OfficeMenu_200_file.png"                , eCommandLocation.RibbonButton, eLicenseTypes.Viewer, eKeyModifiers.None, eKeyModifiers.None, "");
            CreateCentralDocCommand   = Command.CreateNew(CreateCentralDoc   , "CreateCentralDoc"  , "Create Central Copy"  , "Create Central Copy"  , "OfficeMenu_134_drawing.png"            , eCommandLocation.RibbonButton, eLicenseTypes.Viewer, eKeyModifiers.None, eKeyModifiers.None, "");
        }

        /// <summary>
        /// Returns early on any failed check, so nothing is copied unless both central files exist.
        /// </summary>
        private void CreateLocalCopy()
        {
            if( mainViewModel.ActiveDoc != null )
            {
                mainViewModel.DisplayMessage( "A document must be closed before new local copy is created" );

                return;
            }

            createLocalCopyWindow = new CreateLocalCopyWindow();
            createLocalCopyWindow.Owner = Application.Current.MainWindow;
            createLocalCopyWindow.ShowDialog();

            // DialogResult is a nullable bool, so a window closed without a result (null) cancels
            // just like an explicit false.
            if( createLocalCopyWindow.DialogResult != true )
            { return; }

            // Both central files are checked before any copy starts, so a missing file leaves the
            // local side untouched.
            if( !File.Exists( createLocalCopyWindow.CentralXml ) )
            { logger.Error("expected file does not exist " + createLocalCopyWindow.CentralXml ); mainViewModel.DisplayMessage("expected file does not exist " + createLocalCopyWindow.CentralXml); return; }

            if( !File.Exists( createLocalCopyWindow.CentralIfc) )
            { logger.Error("expected file does not exist " + createLocalCopyWindow.CentralIfc); mainViewModel.DisplayMessage("expected file does not exist " + createLocalCopyWindow.CentralIfc); return; }

            try
            {
                // Copies overwrite existing local files; if the IFC copy succeeds and the XML copy
                // throws, the new IFC stays in place.
                File.Copy( createLocalCopyWindow.CentralIfc, createLocalCopyWindow.LocalIfc, true);
                File.Copy( createLocalCopyWindow.CentralXml, createLocalCopyWindow.LocalXml, true);
            }
            catch( Exception e )
            { logger.Error( "error copying files " + e ); mainViewModel.DisplayMessage( "error copying files " + e ); return; }

            string localIfcFileName;

            // Copy the working set
            string actualCentralHocDir;
            string actualLocalHocDir;

            localIfcFileName = Path.GetFileNameWithoutExtension(createLocalCopyWindow.LocalIfc);
            // The working-set folder is a sibling of the IFC file named after its base name, e.g.
            // C:\work\Tower.ifc gives C:\work\Tower.
            actualLocalHocDir = Path.GetDirectoryName( createLocalCopyWindow.LocalIfc ) + @"\" + localIfcFileName;
            // The central folder also uses the local file's base name, so central
            // D:\share\Model.ifc with local Tower.ifc looks in D:\share\Tower; the two names must
            // match.
            actualCentralHocDir = Path.GetDirectoryName( createLocalCopyWindow.CentralIfc ) + @"\" + localIfcFileName;

            if( !System.IO.Directory.Exists( actualLocalHocDir ) )
            { System.IO.Directory.CreateDirectory( actualLocalHocDir ); } // this should not happen, but can if person deletes local hoc file

            // assume the hoc remote folder is already created because the ifc file exists
            DirectoryInfo diSource = new DirectoryInfo( actualCentralHocDir);

            // GetFiles returns only top-level files, so subfolders are skipped; if the central
            // folder is absent the call throws, outside any try block.
            foreach( FileInfo fi in diSource.GetFiles() )
            {
                // hierarchy maintained flattened, ie no recusrive logic, also overwrite existing
                string destFileName = Path.Combine(actualLocalHocDir, fi.Name);
                fi.CopyTo(destFileName, true);
            }

            // The local IFC is opened only after both files and the working set have been copied.
            mainViewModel.OpenIfc( createLocalCopyWindow.LocalIfc , false, true);
        }

        private void ApplyChanges()
        {
        }

        private void GetLatest()
        {
            XcDoc doc = mainViewModel.ActiveDoc;
            if( doc == null ) { mainViewModel.DisplayMessage("Open collaborative workspace to get latest"); return; }

            // Only a document marked as synced counts as a local collaborative workspace.
            if( !doc.IsSynced  ) { mainViewModel.DisplayMessage("Open a local collaborative workspace to get latest"); return; }

            if( mainViewModel.DisplayMessageYesNo(@"Syncing to latest requires the current file to be closed.  All unsaved work will be lost.  Continue? ") != MessageBoxResult.Yes )
            { return; }

            // Only closes the document after confirmation; no files are fetched here.
            mainViewModel.CloseIfc();
        }

        private void UndoChanges()
        {
        }

        private void CreateCentralDoc()
        {
            XcDoc doc = mainViewModel.ActiveDoc;
            if( doc == null ) { mainViewModel.DisplayMessage("No collaboration workspace active"); return; }

            // Restricts the step to documents whose type is eDT_IFC, so an already local
            // collaboration document is refused.
            if( doc.GetDocType() != eDocType.eDT_IFC ) { mainViewModel.DisplayMessage( "You must be in a native IFC model as opposed to local Collaboration" ); return; }

            string actualIfcFileName;
            string actualLocalHocDir;
            DirectoryInfo doci;
            string[] readText;

            actualIfcFileName = Path.GetFileNameWithoutExtension(doc.Filename);
            // Same sibling-folder rule as for local copies, e.g. C:\models\Site.ifc gives
            // C:\models\Site.
            actualLocalHocDir = Path.GetDirectoryName( doc.Filename ) + @"\" + actualIfcFileName; // local files are always in the same directory as the ifc

            doci = new DirectoryInfo( actualLocalHocDir );

            // Stopping when the folder already exists, before the confirmation, keeps a second run
            // from overwriting existing marker files.
            if( doci.Exists ) {  mainViewModel.DisplayMessage("Project already exists, add it manually to the working set"); return; }

            if( mainViewModel.DisplayMessageYesNo("This will create a css database for use of multiple people, the current system will be changed to a desktop server client app.  Tthis is desctructive and you must have a means to revert to the current system.  Continue?") != MessageBoxResult.Yes )
            { return; }

            // create the directory
            try
            { doci.Create(); }
            catch( Exception ex )
            { string error = "unable to create local client dir " + actualLocalHocDir; mainViewModel.DisplayMessage( error ); logger.Error(ex, error ); return; }

            // must be lock markers
            readText = new string[]{ "Locked while being edited ", System.Environment.UserName };
            // Each of the three marker files gets the same two lines: the lock text and the
            // current user's name.
            var readmp1cp = actualLocalHocDir + @"\mp1.cp";
            var readmp2cp = actualLocalHocDir + @"\mp2.cp";
            var readmpipr= actualLocalHocDir + @"\mpipr.cp";

            // the purpose here is to test if there is permission to write to the folder
            try
            {
                // If any write fails, the error is shown and logged, but the folder just created
                // and any markers already written remain.
                File.WriteAllLines( readmp1cp, readText );
                File.WriteAllLines( readmp2cp, readText );
                File.WriteAllLines( readmpipr, readText );
            }
            catch( Exception ex )
            { string error = "Unable to modify working set in dir " + actualLocalHocDir; mainViewModel.DisplayMessage(error); logger.Error(ex, error); }
        }
    }
}
