/*
 * Provides the options and the command that divide the laser entities inside the selected Steps.
 * It groups them by a chosen direction and a maximum group size. The direction and maximum group
 * are read from and written to user settings, so they carry over from one use of the tool to the
 * next. Whenever the selection changes, the tool re-raises CanDivide so the options bar can enable
 * or disable the command. While the tool is open, critical notes in the view are switched off, and
 * OnClose restores the saved setting. Running the command builds a DivideEntitiesCommand, executes
 * it at once and records it for undo.
 */
using System;
using DravoVia.Core;
using System.Linq;

namespace DravoVia;

public class DivideLaserEntitiesTool : ToolBase
{
    public Command DivideLaserEntitiesCommand { get; set; }

    public string[] DimensionDirections
    {
        get
        {
            // SkipWhile drops "Perpendicular" only while it appears at the start of the enum's
            // name order. If it is first it is removed; if it appears later in the order it stays
            // in the list.
            return Enum.GetNames(typeof(eDimensionDirection))
                .SkipWhile(a => a.Equals("Perpendicular")).ToArray();
        }
    }

    public string SelectedDirection
    {
        get
        {
            // If settings are not loaded, the getter returns an empty string and the setter does
            // nothing, without raising a change notification.
            if(_mainVM.Settings?.UserSettings == null)
            {
                return "";
            }
            return _mainVM.Settings.UserSettings.LaserEntityDivideDirection;
        }
        set
        {
            if(_mainVM.Settings?.UserSettings == null)
            {
                return;
            }
            _mainVM.Settings.UserSettings.LaserEntityDivideDirection = value;
            FirePropertyChanged(nameof(SelectedDirection));
        }
    }

    public int SelectedMaxGroup
    {
        get
        {
            // Without loaded settings the value reads as 0, and writes are ignored.
            if (_mainVM.Settings?.UserSettings == null)
            {
                return 0;
            }
            return _mainVM.Settings.UserSettings.LaserEntityDivideMaxGroup;
        }
        set
        {
            if (_mainVM.Settings?.UserSettings == null)
            {
                return;
            }
            _mainVM.Settings.UserSettings.LaserEntityDivideMaxGroup = value;
            FirePropertyChanged(nameof(SelectedMaxGroup));
        }
    }

    protected override void OnActiveDocPropertyChanged(string propertyName)
    {
        if(!IsActive)
        {
            return;
        }
        if(propertyName == nameof(XcDoc.SelectedEntity))
        {
            // Raised before the null-document check, so bindings re-read CanDivide even when no
            // document is open.
            FirePropertyChanged(nameof(CanDivide));
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }

            _mainVM.SetInfoMessage("With a Step selected, all LaserEntites within it can be divided.");
        }
    }

    public bool CanDivide
    {
        get
        {
            XcDoc? doc = _mainVM.ActiveDoc;
            if(doc == null)
            {
                return false;
            }
            // Only the single primary SelectedEntity is checked. DivideLaserEntities, however,
            // acts on every Step in SelectedEntities.
            return doc.SelectedEntity != null && doc.SelectedEntity.IsStep;
        }
    }
    protected override void OnStart()
    {
        XcDoc? doc = _mainVM.ActiveDoc;
        if(doc == null)
        {
            return;
        }
        // Saves the view's current critical-notes state so OnClose can restore it. If no document
        // is open, this save is skipped and OnClose restores the last saved value (true the first
        // time).
        this.criticalNotesEnabled = _mainVM.ViewManager.CriticalNotesEnabled;
        _mainVM.ViewManager.CriticalNotesEnabled = false;
        if (doc.SelectedEntity == null)
        {
            _mainVM.SetInfoMessage("No entity selected. Select a Step (or a tracked child) before using the tool.");
        }
        else
        {
            _mainVM.SetInfoMessage("Any divided LaserEntities will be assigned to the LaserEntity node that was closest to its centroid.");
        }

        FirePropertyChanged(nameof(CanDivide));
    }

    private bool criticalNotesEnabled = true;
    protected override void OnClose()
    {
        _mainVM.ViewManager.CriticalNotesEnabled = criticalNotesEnabled;
        _mainVM.ClearInfoMessage();
    }

    public DivideLaserEntitiesTool(MainWindowViewModel mainVM) : base(mainVM,
         eLicenseTypes.General, eDocType.Scan, eTreeStyle.StepWork, "Divide LaserEntities", eCommandLocation.CommandBar, eCyteRelRequirements.None)
    {
        // The options bar is handed this tool so it can bind to DimensionDirections, the two
        // settings properties, CanDivide and DivideLaserEntitiesCommand.
        this.OptionsBar = new DivideLaserEntitiesOptionsBar(this);
        DivideLaserEntitiesCommand = Command.CreateNew(DivideLaserEntities, "Divide LaserEntities");
    }

    public void DivideLaserEntities()
    {
        XcDoc? doc = _mainVM.ActiveDoc;
        if(doc == null)
        {
            return;
        }
        // Entities in the selection that are not Steps are filtered out before the command is
        // built.
        DivideEntitiesCommand divideCommand = new DivideEntitiesCommand(doc.SelectedEntities.Where(a => a.IsStep).ToList(),
            _mainVM, SelectedDirection, SelectedMaxGroup, "Divide LaserEntities");
        // The command runs before it goes into the document's undo history, so the history only
        // holds changes that have already been applied.
        divideCommand.Execute();
        doc.InsertUndoCommand(divideCommand);
    }
}
