/*
 * Builds the crane and zone work-area tree from the project's load list, opens piece drawing
 * files, and starts crane placement for a zone. ImportCyteRel reads the load list and warns about
 * shipped pieces, then ImportDataFromPT replaces the tree with "Crane N" roots holding "Zone M"
 * children and moves matching concrete pieces under them. LaunchRSB calls GetPAFilePath to map
 * each selected piece to a file, then starts one new process per file. GetPAFilePath uses the
 * cached jobs list, loading it only when empty. MoveCrane expects a zone whose parent carries the
 * "Crane.png" image set during import.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
  public partial class ErectionManager : ViewModelBase
  {
    /// <summary>
    /// Imports the load list from the CyteRel database.
    /// </summary>
    private void ImportCyteRel()
    {
      var doc = MVM.ActiveDoc;
      if (doc == null)
      {
        MVM.DisplayMessage(Resources.ERROR_NO_MODEL_LOADED);
        return;
      }

      if (doc.GetDocType() != eDocType.Model)
      {
        MVM.DisplayMessage(Resources.ERROR_NO_MODEL_LOADED);
        return;
      }

      // Get load list items.
      var projNum = MVM.ActiveDoc.GetProjectNumber();
      List<PtLoadListItem> loadList = new List<PtLoadListItem>();
      var res = MVM.CyteRelManager.CyteRelService.ReadLoadList(projNum, loadList);
      if (!res.Success)
      {
        MVM.DisplayMessage(res.Message);
        return;
      }

      int numShippedPieces = 0;
      foreach (var item in loadList)
      {
        // A piece counts as shipped only when it has both a component and a parent component, and
        // its control value is empty or equals the fixed literal below.
        if (!string.IsNullOrEmpty(item.STWComponent) && !string.IsNullOrEmpty(item.STWParentComponent))
        {
          if (string.IsNullOrEmpty(item.STW_Control) || item.STW_Control == "551334")
            numShippedPieces++;
        }
      }

      // Only an explicit Yes continues, so closing the dialog also cancels the import.
      if (numShippedPieces > 0 && MVM.DisplayMessageYesNo("Warning: Project contains " + numShippedPieces + " shipped pieces.\n\nAre you sure you want to proceed?") != MessageBoxResult.Yes)
        return;

      ImportDataFromPT(doc, loadList);

      // This runs even when the user declines the confirmation inside ImportDataFromPT, because
      // that method returns without signalling the caller.
      doc.ClearUndoHistory();
    }

    private void ImportDataFromPT(XcDoc doc, List<PtLoadListItem> loadList)
    {
      if(MVM.DisplayMessageYesNo("This action will delete all sequence information currently loaded into this model. Are you sure you want to continue?") != MessageBoxResult.Yes)
        return;

      // The tree style is switched before Clear() and before the loop, so ActiveTree and every
      // crane or zone created below belong to the work-area tree.
      doc.SetTree(eTreeStyle.WorkAreas);
      var tree = doc.ActiveTree;
      Clear();
      
      foreach (var item in loadList)
      {
        // Zone numbers have the form "crane.zone", and items without a dot are skipped. For
        // example "2.5" gives "Crane 2" and "Zone 5", and "2.5.1" gives "Crane 2" and "Zone 5.1"
        // because only the first dot splits.
        if (item.ZoneNumber.Contains('.'))
        {
          var cName = "Crane " + item.ZoneNumber.Substring(0, item.ZoneNumber.IndexOf('.'));
          // Cranes are matched by tree name among top-level items and created once, so later items
          // with the same crane number reuse the same node.
          var craneEntity = tree.Items.Where(x => x.TreeName == cName).FirstOrDefault();
          if (craneEntity == null)
          {
            craneEntity = new XcEntity(doc);
            craneEntity.Parent = null;
            craneEntity.ImgSource = "Crane.png";
            craneEntity.TreeName = cName;
            craneEntity.IsTreeNameReadOnly = false;
            tree.Items.Add(craneEntity);
          }

          var zName = "Zone " + item.ZoneNumber.Substring(item.ZoneNumber.IndexOf('.') + 1);
          var zoneEntity = craneEntity.Children.Where(x => x.TreeName == zName).FirstOrDefault();
          if(zoneEntity == null)
          {
            zoneEntity = new XcEntity(doc);
            zoneEntity.ImgSource = "Zone.png";
            zoneEntity.TreeName = zName;
            zoneEntity.IsTreeNameReadOnly = false;
            craneEntity.AddMoveChild(zoneEntity);
          }

          XcEntity pieceEntity = null;
          // Only top-level items are searched, so a piece already moved under a zone earlier in
          // this loop is not found again. When several items match, the last one wins.
          foreach (var entity in tree.Items)
          {
            var prop = entity.Properties.Where(x=>x.Name == "STW_Control").FirstOrDefault();
            if(prop != null)
            {
              // Leading zeros in the model value are ignored, so a stored "00042" matches a
              // load-list control of "42".
              if(prop.Value.TrimStart('0') == item.STW_Control)
              {
                pieceEntity = entity;
              }
            }
          }

          if(pieceEntity != null)
          {
            // Each associated date is written under "Sequence Date " plus its key, overwriting a
            // value already there.
            foreach(var date in item.AssociatedDates)
            {
              var key = "Sequence Date " + date.Key;
              if(pieceEntity.CustomData.ContainsKey(key))
              {
                pieceEntity.CustomData[key] = date.Value.ToString();
              }
              else
              {
                pieceEntity.CustomData.Add(key, date.Value.ToString());
              }
            }
          }
          // Dates go onto any matched entity, but only concrete entities are moved from the tree
          // root into the zone.
          if(pieceEntity != null && XcUtils.IsConcreteEntity(pieceEntity))
          {
            pieceEntity.IsVisibleInTree = true;
            tree.Items.Remove(pieceEntity);
            pieceEntity.Parent = zoneEntity;
            zoneEntity.AddMoveChild(pieceEntity);
          }
        }
      }

      doc.DeselectAll();
      MVM.ViewManager.ShowAll();
    }

    private void UpdateStatusMessage()
    {
      // Missing crane or zone shows as an empty name, not as null.
      string cName = string.Empty;
      string zName = string.Empty;
      if (ActiveCrane != null)
        cName = ActiveCrane.TreeName;
      if (ActiveZone != null)
        zName = ActiveZone.TreeName;
      MVM.SetStatusMessage("Crane: " + cName + " | Zone: " + zName);
    }

    private void ToggleColoredZones()
    {
      ShowColoredZones = !ShowColoredZones;
    }

    /// <summary>
    /// Returns a map from file path to piece, or null after an error message. The cursor is set to
    /// Wait here and reset on most exit paths.
    /// </summary>
    private Dictionary<string, XcEntity> GetPAFilePath(XcDoc doc)
    {
      MVM.SetCursor(Cursors.Wait, true);
      
      var sks = new Dictionary<string, XcEntity>();

      var pieces = doc.GetSelectedEntities();
      // Jobs are read only while the cached list is empty. If that read fails, the method falls
      // back to offline files that PieceLibraryTool finds from each piece's IFC hierarchy, and it
      // returns null only when none are found.
      if (jobs.Count == 0)
      {
        var res = MVM.CyteRelManager.CyteRelService.ReadJobs(jobs);
        if (!res.Success)
        {

          foreach (var piece in pieces)
          {
            if (piece.IfcObj != null)
            {
              var path = XcUtils.GetFullHierarchy(piece.IfcObj);
              if (!string.IsNullOrEmpty(path))
              {
                var file = PieceLibraryTool.GetOfflineFile(MVM, path);
                if (file != null)
                {
                  sks.Add(file.FullName, piece);
                }
              }

            }
          }

          if (sks.Count == 0)
          {
            logger.Error(res.Message);
            MVM.DisplayMessage(Resources.ERROR_FAILED_TO_READ_PROJECT);
            MVM.SetCursor(Cursors.Arrow, true);
            return null;
          }
          else
          {
            MVM.SetCursor(Cursors.Arrow, true);
            return sks;
          }
        }
      }

      // This is reached when jobs were already cached or were read successfully, and it picks the
      // job whose number matches the document's project.
      var job = jobs.Where(x => x.Number == doc.GetProjectNumber()).FirstOrDefault();
      if (job != null)
      {
        if (string.IsNullOrEmpty(job.PieceDrawingPath))
        {
          MVM.DisplayMessage(Resources.ERROR_INFO_NOT_SET + job.Number + Resources.ERROR_PROJECT_NOT_LOADED);
          return null;
        }

        Dictionary<string, XcEntity> pieceWithData = new Dictionary<string, XcEntity>();

        foreach (var obj in pieces)
        {
          // The indexer throws for an unseen mark, so the catch branch keeps the first piece per
          // mark number that has geometry, and later duplicates are ignored.
          try
          {
            var mark = pieceWithData[obj.MarkNumber];
          }
          catch
          {
            if (obj.Geometry == null)
            {
              continue;
            }
            else
              pieceWithData.Add(obj.MarkNumber, obj);
          }
        }

        // Get all sub-folders.
        string[] subDirs = Directory.GetDirectories(job.PieceDrawingPath);

        Dictionary<string, string[]> files = new Dictionary<string, string[]>();
        foreach (var filepath in subDirs)
        {
          try
          {
            // Folder names are taken after the last backslash and lowercased, matching the
            // lowercased SourceFile property used to look them up below.
            var subDirName = filepath.Substring(filepath.LastIndexOf('\\') + 1);

            if (Directory.Exists(filepath))
            {
              files.Add(subDirName.ToLower(), Directory.GetFiles(filepath));
            }
            else
            {
              logger.Log(LogLevel.Info, "PA Folder doesn't exist: " + filepath);
              return null;
            }
          }
          catch (UnauthorizedAccessException ex)
          {
            logger.Log(LogLevel.Error, "Xcelerator doesn't have correct permissions to read " + filepath, ex);
            MVM.DisplayMessage("Xcelerator doesn't have correct permissions to read " + filepath);
            return null;
          }
        }

        List<string> missingFiles = new List<string>();

        // Get the RSB files.
        foreach (var pwd in pieceWithData.Values)
        {
          try
          {
            var pieceProp = pwd.Properties.FirstOrDefault(x => x.Name == "SourceFile");
            var files2 = files[pieceProp.Value.ToLower()];

            var markProp = pwd.Properties.FirstOrDefault(x => x.Name == "Represents");
            var mark = markProp.Value;

            // A file matches when its extension equals the mark, or the part of the mark before
            // the first hyphen, case-insensitively. For mark "B12-3", either "x.b12-3" or "x.b12"
            // matches.
            string file = files2.FirstOrDefault(x => Path.GetFileName(x).ToLower() == Path.GetFileNameWithoutExtension(x.ToLower()) + "." + mark.ToLower() || Path.GetFileName(x).ToLower() == Path.GetFileNameWithoutExtension(x.ToLower()) + "." + mark.Split('-')[0].ToLower());


            if (file == null)
            {
              missingFiles.Add(mark);
              continue;
            }
            sks.Add(file, pwd);

          }
          catch (KeyNotFoundException)
          {
            MVM.DisplayMessage("Some source files having missing directories or SOP might be unavailable");
          }
          catch (Exception)
          {
            MVM.SetCursor(Cursors.Arrow, true);
            MVM.DisplayMessage(Resources.ERROR_RSB_FILE_FAILED);
            return null;
          }
        }

        // Missing marks are reported together after the loop, and pieces that were found are still
        // returned.
        if (missingFiles.Count > 0)
        {
          var msg = "Error: Failed to locate SOP file(s) for:";
          foreach (var item in missingFiles)
          {
            msg += item + ",";
          }
          MVM.DisplayMessage(msg);
        }
      }
      else
      {
        MVM.SetCursor(Cursors.Arrow, true);
        MVM.DisplayMessage(Resources.ERROR_PROJECT_MISSING);
        return null;
      }

      MVM.SetCursor(Cursors.Arrow, true);
      return sks;
    }

    private void LaunchRSB()
    {
      var doc = MVM.ActiveDoc;
      if (doc == null)
      {
        MVM.DisplayMessage(Resources.ERROR_NO_MODEL_LOADED);
        return;
      }

      if (doc.GetDocType() != eDocType.Model)
      {
        MVM.DisplayMessage(Resources.ERROR_NO_MODEL_LOADED);
        return;
      }

      var pwd = GetPAFilePath(doc);

      if (pwd == null)
        return;

      List<string> filesToCopy = pwd.Keys.ToList();

      // Launches of more than three files ask first, and only an explicit No cancels.
      if (filesToCopy.Count > 3)
      {
        if (MVM.DisplayMessageYesNo("Do you want to continue to launch " + filesToCopy.Count + " SOP files ?") == MessageBoxResult.No)
          return;
      }

      foreach (var sk in filesToCopy)
      {
        // Each file path is quoted and passed to a new instance of this application's own
        // executable.
        ProcessStartInfo startInfo = new ProcessStartInfo
        {
          Arguments = "\"" + sk + "\"",
          UseShellExecute = true,
          FileName = Path.ChangeExtension(System.Reflection.Assembly.GetExecutingAssembly().Location, ".exe")
        };

        Process.Start(startInfo);
      }
    }

    private void MoveCrane()
    {
      var zone = MVM.ErectionManager.ActiveZone;
      if (zone == null)
      {
        MVM.DisplayMessage(Resources.ERROR_NO_ZONE);
        return;
      }

      var crane = zone.Parent;

      // The parent must carry the crane image that ImportDataFromPT assigns, which separates crane
      // nodes from other parents.
      if (crane == null || crane.ImgSource != "Crane.png")
      {
        logger.Error(Resources.ERROR_INVALID_ZONE + zone.TreeName);
        MVM.DisplayMessage(Resources.ERROR_INVALID_ZONE + zone.TreeName);
        return;
      }

      XcGeometryGroup craneArm = crane.Geometry as XcGeometryGroup;
      if (craneArm == null)
      {
        logger.Error(Resources.ERROR_INVALID_CRANE);
        MVM.DisplayMessage(Resources.ERROR_INVALID_CRANE);
        return;
      }

      var selectedItems = new List<XcEntity>();
      foreach (var item in MVM.ActiveDoc.SelectedEntities)
      {
        // Only concrete entities that are direct children of the active zone take part, and other
        // selections are ignored.
        if (XcUtils.IsConcreteEntity(item) && item.Parent == zone)
          selectedItems.Add(item);
      }

      if (selectedItems.Count > 0)
      {
        // All selected pieces share one transform: the first selected piece's own transform if it
        // is not identity, otherwise the zone's. The crane arm geometry is then set to the same
        // transform.
        var zoneMatrix = zone.Transform;
        if (selectedItems.First().Transform != XcMatrix.Identity)
          zoneMatrix = selectedItems.First().Transform;

        foreach (var item in selectedItems)
        {
          item.Transform = zoneMatrix;
        }

        XcUtils.SetTransformRecursive(craneArm, selectedItems.First().Transform);


        var window = new MoveCraneWindow(selectedItems, craneArm, MVM, true) { Owner = Application.Current.MainWindow };
        window.Show();
      }
      else
      {
        // With nothing selected, the whole zone is placed. Existing piece offsets are reset to
        // identity only if the user agrees, but the window opens either way.
        bool containsTransform = false;
        foreach (var item in zone.Children)
        {
          if (XcUtils.IsConcreteEntity(item))
          {
            if (item.Transform != XcMatrix.Identity)
            {
              containsTransform = true;
              break;
            }
          }
        }

        if (containsTransform)
        {
          if (MVM.DisplayMessageYesNo($"This action will reset position information for all items in '{zone}'. Do you want to proceed?") == MessageBoxResult.Yes)
          {
            foreach (var item in zone.Children)
            {
              if (XcUtils.IsConcreteEntity(item))
                item.Transform = XcMatrix.Identity;
            }
          }
        }

        var window = new MoveCraneWindow(zone, craneArm, MVM, true) { Owner = Application.Current.MainWindow };
        window.Show();
      }
    }

  }
}
