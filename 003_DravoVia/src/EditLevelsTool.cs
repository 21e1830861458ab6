/*
 * Keeps a tree of "Level" entities in the active document, each holding pieces as its children.
 * The constructor wires three ribbon commands. One adds a level after the selected one, one moves
 * selected concrete entities under the active level, and one rebuilds the whole Levels tree.
 * Selection changes set the accented ActiveLevel and refresh the status bar, and closing the tool
 * clears both. Levels are told apart from pieces only by ImgSource being "Level", and deleting a
 * level returns its pieces to the top of the active tree.
 */
using Fluent;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Commands;
using System.Linq;
using static DravoVia.Core.XcUtils;
using System.Windows;
using System;
using System.Collections.Generic;

namespace DravoVia
{
  public class EditLevelsTool : ToolBase
  {
    /// <summary>
    /// The level that AddPiece moves entities into. It is set when a "Level" entity is selected,
    /// and cleared on close or when any level is deleted.
    /// </summary>
    public XcEntity ActiveLevel;

    public Command AddLevelCommand { get; set; }
    private void AddLevelCommand_Executed() { AddLevel(); }

    public Command AddPieceCommand { get; set; }

    public Command AutoLevelsCommand { get; set; }

    public EditLevelsTool(MainWindowViewModel mainVM)
      : base(mainVM, eLicenseTypes.RAYFoundation, eDocType.Marker, eTreeStyle.Levels, "Levels", eCommandLocation.Ribbon, eCyteRelRequirements.None)
    {
      OptionsBar = new EditLevelsOptionsBar(this);
      AddLevelCommand = Command.CreateNew(AddLevelCommand_Executed, "Add Level");
      AddPieceCommand = Command.CreateNew(AddPiece, "Add Piece");
      AutoLevelsCommand = Command.CreateNew(AutoLevels, "Auto Levels");
    }

    protected override void OnClose()
    {
      if (ActiveLevel != null)
      {
        ActiveLevel.IsAccented = false;
        ActiveLevel = null;
      }
      // A null message clears the "Active Level" text written by UpdateStatusMessage.
      _mainVM.SetStatusMessage(null);
    }

    protected override void OnActiveDocPropertyChanged(string propertyName)
    {
      // Selection changes made while the tool is inactive do not move ActiveLevel.
      if (!IsActive) return;
      var doc = _mainVM.ActiveDoc;
      if (doc == null) return;

      var tree = doc.ActiveTree;

      if (propertyName == "SelectedEntity")
      {
        var selEntity = doc.SelectedEntity;
        // Selecting nothing or a non-level entity keeps the earlier ActiveLevel, so pieces can be
        // picked and then added to it.
        if (selEntity == null) return;

        if (selEntity.ImgSource == "Level")
        {
          // Removes the accent from the previous level before the new one is highlighted.
          tree.Items.DeAccentAll();
          ActiveLevel = selEntity;
          ActiveLevel.IsAccented = true;
          UpdateStatusMessage();
        }
      }

      // A multi-selection change only refreshes the text and leaves ActiveLevel as it is.
      if (propertyName == "SelectedEntities")
        UpdateStatusMessage();
    }

    private void UpdateStatusMessage()
    {
      string levelName = string.Empty;
      if (ActiveLevel != null) levelName = ActiveLevel.TreeName;

      _mainVM.SetStatusMessage("Active Level: " + levelName);
    }

    public override bool Delete()
    {
      var doc = _mainVM.ActiveDoc;
      if (doc != null)
      {
        var selEntities = doc.GetSelectedEntities();
        foreach (var entity in selEntities)
        {
          if (entity.ImgSource == "Level")
          {
            // ToArray takes a copy because DeletePiece removes each child from this same Children
            // collection while the loop runs.
            foreach (var piece in entity.Children.ToArray())
              DeletePiece(piece, doc);

            doc.ActiveTree.Items.Remove(entity);
            entity.IsSelected = false;
            // ActiveLevel is cleared whenever any level is deleted, even if it was not the active
            // one.
            ActiveLevel = null;
          }
          else
            DeletePiece(entity, doc);
        }
      }

      UpdateStatusMessage();
      return false;
    }

    /// <summary>
    /// Detaches a piece and appends it to the end of the active tree's top-level items, clearing
    /// its selection flags and its tree visibility. An entity with no parent is left as it is.
    /// </summary>
    private static void DeletePiece(XcEntity piece, XcDoc doc)
    {
      if (piece.Parent == null) return;

      piece.Parent.Children.Remove(piece);
      piece.Parent = null;
      piece.IsSelected = false;
      piece.IsMultiSelected = false;
      piece.IsVisibleInTree = false;
      doc.ActiveTree.Items.Add(piece);
    }

    public XcEntity AddLevel()
    {
      var doc = _mainVM.ActiveDoc;
      if (doc == null) return null;

      // With a level selected, the new one goes right after it: a level at index 2 gives index 3.
      // Otherwise the new level goes first, at index 0.
      int index = 0;
      var activeEntity = doc.SelectedEntity;
      if (activeEntity != null && activeEntity.ImgSource == "Level")
        index = doc.ActiveTree.Items.IndexOf(activeEntity) + 1;

      var nc = new NewTreeItemCommand(doc.ActiveTree, index, doc);
      nc.Execute();

      // The item is built by Execute, so TreeItem is read only after the command has run and been
      // registered for undo.
      doc.InsertUndoCommand(nc);
      var xcLevel = nc.TreeItem;
      xcLevel.TreeName = "Level";
      xcLevel.IsTreeNameReadOnly = false;
      xcLevel.ImgSource = "Level";
      doc.SelectEntity(xcLevel, false);
      return xcLevel;
    }

    private void AddPiece()
    {
      var doc = _mainVM.ActiveDoc;
      if (doc == null) return;

      if (ActiveLevel == null)
      {
        _mainVM.DisplayMessage("No 'Level' to add to - ignoring commmand.");
        return;
      }

      ActiveLevel.IsExpanded = true;
      var xcEntities = doc.GetSelectedEntities();
      foreach (var entity in xcEntities)
      {
        if (entity.IsConcreteEntity())
        {
          //We always want to move the parent if it is in a wall/column.
          var parent = entity;
          // A concrete entity whose parent is a "Wall/Column" is swapped for that parent, so the
          // whole wall or column is moved.
          if (entity.Parent != null && entity.Parent.ObjectType != null && entity.Parent.ObjectType == "Wall/Column")
            parent = entity.Parent;

          // Only entities found directly in the active tree's Items are moved. Entities already
          // nested under a level are skipped.
          if (parent.ImgSource != "Level" && doc.ActiveTree.Items.Contains(parent))
          {
            var mc = new MoveStepItemCommand(parent, ActiveLevel, doc);
            mc.Execute();
            doc.InsertUndoCommand(mc);
            parent.IsVisible = false;
          }
        }
      }
    }

    private void AutoLevels()
    {
      var doc = _mainVM.ActiveDoc;
      if (doc == null) return;

      if (_mainVM.DisplayMessageYesNo(Message.AUTO_BUILD_LEVELS) != MessageBoxResult.Yes) return;

      //Get/Set active Level tree
      var tree = doc.Trees.Where((a) => a.Style == eTreeStyle.Levels).FirstOrDefault();
      // Any existing Levels tree is thrown away, so manual levels are lost. The yes/no prompt
      // above is the only guard.
      if (tree != null)
      {
        doc.Trees.Remove(tree);
        tree = null;
      }

      // The new tree is placed first and made active. Geometry is attached to each top-level item
      // because the grid path later reads its extents.
      tree = TreeBuilder.BuildEmptyStructure(doc, eTreeStyle.Levels);
      doc.Trees.Insert(0, tree);
      doc.ActiveTree = tree;

      foreach (var pair in tree.Items)
        TreeBuilder.AttachGeometry(pair, doc);

      // When the model tree has IfcElement items, each one becomes a level and its children,
      // matched by ID, are moved into that level. Otherwise levels come from iso-grid heights.
      var modelToEntities = doc.GetTree(eTreeStyle.Model).GetFlatTreeItems().Where((a) => a.IfcClass == "IfcElement").ToList();
      if (modelToEntities.Count > 0)
      {

        int levelCounter = 1;
        foreach (var mEntity in modelToEntities)
        {
          var entity = new XcEntity(doc);
          entity.TreeName = "Level " + levelCounter.ToString();
          entity.IsTreeNameReadOnly = false;
          entity.ImgSource = "Level";
          // Inserting at 0 puts every new level ahead of the earlier ones, so the highest-numbered
          // level ends up first.
          tree.Items.Insert(0, entity);

          //Move entities
          foreach (var tfbEntity in mEntity.Children)
          {
            // Top-level items with no matching ID stay where they are.
            var levelEntity = tree.Items.Where((val) => val.ID == tfbEntity.ID).FirstOrDefault();

            if (levelEntity != null)
            {
              tree.Items.Remove(levelEntity);
              levelEntity.Parent = entity;
              levelEntity.IsVisibleInTree = true;
              entity.Children.Add(levelEntity);
            }
          }
          levelCounter++;
        }

      }
      else
      {
        //Build the level ranges from the heights of the iso-grid planes.

        var levelRanges = new Dictionary<float, List<XcEntity>>(new FloatComparison());
        // Grid centre heights are keyed through FloatComparison, so grids at heights it treats as
        // equal give a single level.
        var grids = _mainVM.GridManager.IsoGrids;
        foreach (var grid in grids)
        {
          var gridOrigin = grid.GetExtents(true).GetCenterPoint();
          if (!levelRanges.ContainsKey(gridOrigin.Z))
            levelRanges.Add(gridOrigin.Z, new List<XcEntity>());
        }

        var ranges = new Dictionary<FloatRange, List<XcEntity>>();
        if (!levelRanges.Any())
        {
          _mainVM.DisplayMessage("Error: No grid planes discovered for level geometry - please set Iso-Grids");
          return;
        }

        var keys = levelRanges.Keys.ToList();
        keys.Sort();

        // Each sorted height is bounded by the midpoints to its neighbours. Heights 0, 3 and 6
        // give (MinValue, 1.5), (1.5, 4.5) and (4.5, MaxValue), and a single height covers the
        // whole float range.
        for (int i = 0; i < keys.Count; i++)
        {
          FloatRange range;
          if (keys.Count == 1) range = new FloatRange(float.MinValue, float.MaxValue);
          else if (i == 0) range = new FloatRange(float.MinValue, (keys[i] + keys[i + 1]) / 2f);
          else if (i == keys.Count - 1) range = new FloatRange((keys[i - 1] + keys[i]) / 2f, float.MaxValue);
          else range = new FloatRange((keys[i - 1] + keys[i]) / 2f, (keys[i] + keys[i + 1]) / 2f);

          ranges.Add(range, new List<XcEntity>());
        }

        //Fix where the first range can have a Ceiling = 0
        if (ranges.Keys.First().Ceiling.FloatEquals(0f))
        {
          // With heights -3 and 3 the first range is (MinValue, 0). It is dropped and the next
          // floor is lowered to MinValue, which leaves (MinValue, MaxValue).
          ranges.Remove(ranges.Keys.First());
          ranges.First().Key.Floor = float.MinValue;
        }


        //Parse levels and determine bucket placement
        foreach (var entity in tree.Items)
        {
          if (entity.Geometry != null)
          {
            var ext = entity.Geometry.GetExtents(true);
            if (ext != null)
            {
              var tZ = ext.GetCenterPoint().Z;
              // Beams, stairs and ramps are placed by their lowest Z instead of their centre.
              if (entity.IfcClass == "IfcBeam" || entity.IfcClass == "IfcStair" || entity.IfcClass == "IfcRamp")
                tZ = entity.Geometry.GetExtents(true).MinZ;

              // The first range whose InRange accepts tZ wins. Items without geometry, without
              // extents or outside every range stay at the top level.
              var range = ranges.Keys.FirstOrDefault((a) => a.InRange(tZ));
              if (range != null)
                ranges[range].Add(entity);
            }
          }
        }

        //Now Create a XcEntity for each level and move the entities
        int counter = 1;
        // Every range becomes a level, even an empty one, numbered in the dictionary's enumeration
        // order.
        foreach (var level in ranges)
        {
          var entity = new XcEntity(doc);
          entity.TreeName = "Level " + counter.ToString();
          entity.IsTreeNameReadOnly = false;
          entity.ImgSource = "Level";
          tree.Items.Insert(0, entity);
          foreach (var xcE in level.Value)
          {
            tree.Items.Remove(xcE);
            xcE.Parent = entity;
            xcE.IsVisibleInTree = true;
            entity.Children.Add(xcE);
          }
          counter++;
        }
      }
    }
  }
}
