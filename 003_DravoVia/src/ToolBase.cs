/*
 * Base class for interactive tools, driven by the IsActive setter. Activation first asks
 * CanRunTool whether license, document, tree style and CyteRel connection allow the tool, then
 * hands control to CloseTools, shows the options bar and any window, turns input events on and
 * calls OnStart. Deactivation reverses these steps and removes the tool's scene layer. Jigs
 * registered through AddJig switch the tool's own input off while they run and log usage on start
 * and end. View model and document property changes stop jigs, forward hooks to subclasses and
 * deactivate a tool whose required tree style is no longer active.
 */
using DravoVia.Core;
using DravoVia.UI;
using DravoVia.Database;
using DravoVia.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DravoVia;

public abstract class ToolBase : InputEventsBase
{
    private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
    protected MainWindowViewModel _mainVM;
    /// <summary>
    /// These four requirement settings are fixed by the constructor and read by CanRunTool and
    /// CanCyteRelToolRun.
    /// </summary>
    protected eLicenseTypes _license;
    protected eCyteRelRequirements _cyteRelRequirements;
    protected eDocType _docType;
    protected eTreeStyle _treeStyle;

    //Note: All ToolBase classes MUST offer an IsActive command property
    private Command _isActiveCommand;
    /// <summary>
    /// Created in the constructor and bound to p_Click, which toggles IsActive.
    /// </summary>
    public Command IsActiveCommand
    {
        get => _isActiveCommand;
        set => _isActiveCommand = value;
    }

    bool _isActive = false;
    public bool IsActive
    {
        get => _isActive;
        set
        {
            if (_isActive != value)
            {
                if (value == true)
                {
                    // CanRunTool returns null when the tool may run; any other value refuses
                    // activation, and an empty string refuses it without showing a message.
                    string result = CanRunTool();
                    if (result != null)
                    {
                        if (!String.IsNullOrEmpty(result))
                        {
                            _mainVM.DisplayMessage(result);
                        }
                        // Raised although the value did not change, so a bound toggle that already
                        // flipped reads false again.
                        FirePropertyChanged(nameof(IsActive));
                        return;
                    }
                }

                _isActive = value;
                if (_isActive == true)
                {

                    // Runs before the options bar, input events and OnStart, so whatever
                    // CloseTools does happens first.
                    _mainVM.CloseTools(this);
                    // if OptionsBar is implemented, show it
                    if (OptionsBar != null)
                    {
                        _mainVM.OptionsBarActive = OptionsBar;
                    }

                    EnableInputEvents();

                    OnStart();

                    //show options form if used
                    if (Window != null && !_mainVM.IsUnitTesting)
                    {
                        Window.Owner = Application.Current.MainWindow;
                        Window.Closing += Window_Closing;
                        Window.Show();
                        _mainVM.SnapWindowLocation(Window);
                    }

                }
                else
                {

                    // if OptionsBar is implemented, de-activate it
                    _mainVM.OptionsBarActive = _mainVM.OptionsBarDefault;

                    //For tools that use jigs to do geometry manipulation
                    StopAllJigs();

                    if (_xcLayer != null)
                    {
                        // The layer object is kept and only emptied, so GetLayer hands back the
                        // same instance on the next activation.
                        _xcLayer.Clear();
                    }

                    //Clear Active Drawing
                    _mainVM.Scene.RemoveLayer(this.GetType().ToString());

                    DisableInputEvents();

                    OnClose();

                    //close options form if used
                    if (Window != null)
                    {
                        // Window_Closing sets the "cl" tag, so when the user closed the window it
                        // is not closed a second time here.
                        if ((Window.Tag as string) != "cl")
                        {
                            Window.Close();
                        }
                        Window.Closing -= Window_Closing;
                        // Dropping the reference means a window must be assigned again before the
                        // next activation shows one.
                        Window = null;
                    }

                }

                FirePropertyChanged(nameof(IsActive));
            }
        }
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        Window.Owner = null;
        Window.Tag = "cl";
        // Runs the deactivation branch; since the tag is already "cl", that branch skips
        // Window.Close.
        IsActive = false;
    }

    //for tools that use jigs to do geometry manipulation
    private void StopJig(string jigName)
    {
        // Unknown names are ignored; SuppressContinuous is raised only around End and restored
        // afterwards.
        if (_jigs.ContainsKey(jigName))
        {
            JigBase jig = _jigs[jigName];
            if (jig != null)
            {
                jig.SuppressContinuous = true;
                jig.End();
                jig.SuppressContinuous = false;
            }
        }
    }

    private void StopAllJigs()
    {
        foreach (KeyValuePair<string, JigBase> kvp in _jigs)
        {
            // Only running jigs are ended, so this may be called at any time.
            if (kvp.Value.Running)
            {
                kvp.Value.SuppressContinuous = true;
                kvp.Value.End();
                kvp.Value.SuppressContinuous = false;
            }
        }
    }

    public OptionsBar OptionsBar { get; set; }

    public Window Window { get; set; }

    /// <summary>
    /// Keyed by jig name; GetJig returns null for an unknown name, while AddJig uses Dictionary.Add
    /// and throws on a duplicate name.
    /// </summary>
    protected Dictionary<string, JigBase> _jigs = new Dictionary<string, JigBase>();
    public JigBase GetJig(string jigName)
    {
        if (_jigs.ContainsKey(jigName))
        {
            return _jigs[jigName];
        }
        else
        {
            return null;
        }
    }

    public void AddJig(string jigName, JigBase jig)
    {
        _jigs.Add(jigName, jig);
        // Each added jig reports its start to this tool, which then hooks its end.
        jig.OnJigStart += OnJigStart;
    }


    /// <summary>A tool with no ribbon place of its own: internal, any document, any tree.</summary>
    public ToolBase(MainWindowViewModel mainVM)
        : this(mainVM, eLicenseTypes.Internal, eDocType.Any, eTreeStyle.Any)
    {
    }

    /// <summary>A tool with no icon and no ribbon place (its command is registered as not used).</summary>
    public ToolBase(MainWindowViewModel mainVM, eLicenseTypes license, eDocType docType, eTreeStyle treeStyle)
        : this(mainVM, license, docType, treeStyle, "", eCommandLocation.NotUsed)
    {
    }

    /// <summary>
    /// The command is built from the runtime type name: for a type "DravoVia.MoveTool" the label
    /// prefix is "MoveTool - ", the help page "DravoVia.MoveTool_help.html", and the text comes
    /// from CamelCaseToWords("MoveTool").
    /// </summary>
    public ToolBase(MainWindowViewModel mainVM, eLicenseTypes license, eDocType docType, eTreeStyle treeStyle, string icon, eCommandLocation toolLocation,
        eCyteRelRequirements cyteRelRequirements = eCyteRelRequirements.Hidden)

    {
        _mainVM = mainVM;
        _license = license;
        _docType = docType;
        _treeStyle = treeStyle;
        _cyteRelRequirements = cyteRelRequirements;

        string className = this.GetType().ToString();

        IsActiveCommand = Command.CreateNew(p_Click,
            className.Substring(className.LastIndexOf('.') + 1) + " - ",
            icon,
            className + "_help.html",
            XcUtils.CamelCaseToWords(className.Split(new[] { '.' }).Last()), toolLocation, license);

        // This subscription lasts as long as the view model does; every tool instance keeps
        // listening even while inactive.
        _mainVM.PropertyChanged += MainVM_HandlePropertyChanged;
    }

    /// <summary>
    /// Returns null when the tool may run, otherwise a message. Required needs a connected Legacy
    /// service; RequiredWithData needs a connected Cloud service; OptionalRequiredWithData accepts
    /// any Cloud service or a connected Legacy one. With no service at all, every case falls
    /// through to null.
    /// </summary>
    private string CanCyteRelToolRun()
    {
        switch (_cyteRelRequirements)
        {
            case eCyteRelRequirements.Required:
                if (_mainVM.CyteRelManager.CyteRelService != null)
                {
                    if (_mainVM.CyteRelManager.CyteRelService.CyteRelType == eCyteRelType.Legacy &&
                        _mainVM.CyteRelManager.CyteRelService.IsConnected)
                    {
                        return null;
                    }
                    else if (_mainVM.PtConnectingVisibility == Visibility.Visible)
                    {
                        return "Cyterel attempting connection";
                    }
                    return "Cyterel connection required";
                }
                break;
            case eCyteRelRequirements.RequiredWithData:
                if (_mainVM.CyteRelManager.CyteRelService != null)
                {
                    if (_mainVM.CyteRelManager.CyteRelService.CyteRelType == eCyteRelType.Cloud &&
                        _mainVM.CyteRelManager.CyteRelService.IsConnected)
                    {
                        return null;
                    }
                    else if (_mainVM.PtConnectingVisibility == Visibility.Visible)
                    {
                        return "Cyterel attempting connection";
                    }
                    return "Cyterel connection with data enabled required";
                }
                break;

            case eCyteRelRequirements.OptionalRequiredWithData:
                if (_mainVM.CyteRelManager.CyteRelService != null)
                {
                    if (_mainVM.CyteRelManager.CyteRelService.CyteRelType == eCyteRelType.Cloud ||
                        (_mainVM.CyteRelManager.CyteRelService.CyteRelType == eCyteRelType.Legacy &&
                        _mainVM.CyteRelManager.CyteRelService.IsConnected))
                    {
                        return null;
                    }
                    return "Cyterel connection required";
                        
                }
                break;

        }
        return null;//not required
    }

    /// <summary>
    /// Logs the short tool and jig names, hooks the jig's end, and turns the tool's own input off
    /// so it does not compete with the jig.
    /// </summary>
    void OnJigStart(object sender, EventArgs e)
    {
        string toolName = this.GetType().ToString();
        string jigName = sender.GetType().ToString();
        string parameters = "Jig started";
        if (((JigBase)sender).Continuous)
        {
            parameters += ", Continuous=True";
        }
        UsageReportUtils.AddRecord(
            $"{toolName.Substring(toolName.LastIndexOf('.') + 1)}    --jig--    {jigName.Substring(jigName.LastIndexOf('.') + 1)}",
            parameters);
        
        ((JigBase)sender).OnJigEnd += Jig_OnJigEnd;

        //Suppress input events while jig is active
        DisableInputEvents();
    }

    private void Jig_OnJigEnd(object sender, EventArgs e)
    {
        // Input is restored first, before the sender type is checked, so the tool gets its input
        // back even when the sender is not a JigBase.
        EnableInputEvents();

        JigBase jigBase = sender as JigBase;
        if (jigBase != null)
        {
            string toolName = this.GetType().ToString();
            string jigName = sender.GetType().ToString();
            string parameters = "Jig ended";
            if (jigBase.Continuous)
            {
                parameters += ", Continuous=True";
            }
            UsageReportUtils.AddRecord(
                $"{toolName.Substring(toolName.LastIndexOf('.') + 1)}    --jig--    {jigName.Substring(jigName.LastIndexOf('.') + 1)}",
                parameters);

            // Unhooking here keeps the next start of the same jig from adding a second end
            // handler.
            jigBase.OnJigEnd -= Jig_OnJigEnd;
            OnJigEnd(jigBase);
        }
    }

    /// <summary>
    /// Called after input is back on and the end record is logged; the base does nothing.
    /// </summary>
    public virtual void OnJigEnd(JigBase jig)
    {
        //the presence of this method overridden in a derived class indicates that
        //the tool requires jigging
    }

    private void EnableInputEvents()
    {
        InputEventsEnabled = true;
    }

    private void DisableInputEvents()
    {
        InputEventsEnabled = false;
    }

    private XcLayer _xcLayer;
    /// <summary>
    /// Creates the layer lazily and adds it to the scene, keyed by the full type name, only while
    /// the tool is active. A call before activation returns an unregistered layer; a later call
    /// while active registers it, and deactivation removes it under the same key.
    /// </summary>
    public XcLayer GetLayer()
    {
        if (_xcLayer == null)
        {
            _xcLayer = new XcLayer();
        }
        if (IsActive && !_mainVM.Scene.HasLayer(this.GetType().ToString()))
        {
            _mainVM.Scene.AddLayer(this.GetType().ToString(), _xcLayer);
        }
        return _xcLayer;
    }

    /// <summary>
    /// True once GetLayer has ever run, whether or not the layer is in the scene.
    /// </summary>
    public bool HasLayer()
    {
        if (_xcLayer == null)
        {
            return false;
        }
        return true;
    }

    private void MainVM_HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Subclasses see every view model property change, before the ActiveDoc handling below.
        OnMainVMPropertyChanged(e.PropertyName);

        if (e.PropertyName == nameof(_mainVM.ActiveDoc))
        {
            if (_mainVM.ActiveDoc != null)
            {
                // Removing before adding keeps one subscription on a document that becomes active
                // again.
                _mainVM.ActiveDoc.PropertyChanged -= ActiveDoc_PropertyChanged;
                _mainVM.ActiveDoc.PropertyChanged += ActiveDoc_PropertyChanged;
            }

            //div decided to always stop the jig because the user of a tool might not notice that the tool
            //stopped because the tree style changes, without cutting off the jigs.
            StopAllJigs();

            // Jigs are already stopped when subclasses learn of the new document, which may be
            // null.
            OnActiveDocChanged(_mainVM.ActiveDoc);

        }
    }

    private void ActiveDoc_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // An active tool tied to one tree style deactivates when the document switches to a tree
        // of another style; a null active tree is ignored.
        if (IsActive && e.PropertyName == nameof(XcDoc.ActiveTree))
        {
            if (_treeStyle != eTreeStyle.Any)
            {
                XcDoc doc = sender as XcDoc;
                if (doc != null)
                {
                    XcTree tree = doc.ActiveTree;
                    if (tree != null && tree.Style != _treeStyle)
                    {
                        IsActive = false;
                    }
                }
            }
        }
        // Forwarded for every property name, whether or not the tool is active.
        OnActiveDocPropertyChanged(e.PropertyName);
    }

    protected virtual void OnMainVMPropertyChanged(string propertyName)
    { }

    protected virtual void OnActiveDocChanged(XcDoc doc)
    {

    }

    protected virtual void OnActiveDocPropertyChanged(string propertyName)
    {

    }

    private void p_Click()
    {
        //set command data to initial state, needed for 2 stage tools to work correctly
        IsActiveCommand.CustomData = _isActive ? nameof(eContextButtonTypes.Initial) : nameof(eContextButtonTypes.Active);
        IsActive = !IsActive;
    }

    /// <summary>
    /// Override to run any code as the tool starts up, that needs to run before input events are started or jigs are started
    /// Use for code that needs to run even if the tool doesn't use input events or jigs
    /// </summary>
    protected virtual void OnStart()
    {
    }

    /// <summary>
    /// Override to run any code as the tool shuts down
    /// </summary>
    protected virtual void OnClose()
    {
    }

    /// <summary>
    /// By default a tool has no state to save; Serialize turns a null state into null.
    /// </summary>
    public virtual ToolState GetToolState()
    {
        return null;
    }

    public virtual void RestoreToolState(ToolState ts)
    {
    }

    public virtual bool Delete()
    {
        return true;
    }

    /// <summary>
    /// Checks run in order (license, document type, active tree, tree style, CyteRel) and the first
    /// failing one returns its message; null means the tool may run. AccessControl needs any active
    /// license, All skips the license check, and other licenses need LicenseHasAccess_Green to be
    /// Visible.
    /// </summary>
    public string CanRunTool()
    {

        if (_license == eLicenseTypes.AccessControl)
        {
            if (_mainVM.LicenseManager.HasNoActiveLicense())
            {
                return "'" + _license + "' license not activated";
            }
        }
        else if (_license != eLicenseTypes.All)
        {
            if (_mainVM.LicenseManager.LicenseHasAccess_Green(_license) != Visibility.Visible)
            {
                return "'" + _license + "' module not licensed";
            }
        }

        XcDoc doc = _mainVM.ActiveDoc;
        // NA tools run only when no document is open.
        if (_docType == eDocType.NA)
        {
            if (doc != null)
            {
                return "No document for current command";
            }
        }
        else if (_docType != eDocType.Any)
        {
            if (doc == null)
            {
                return "No active document";
            }

            // Only Document and Collater are checked against GetDocType; other values only need a
            // document with an active tree.
            if (_docType == eDocType.Document || _docType == eDocType.Collater)
            {
                if (doc.GetDocType() != _docType)
                {
                    return "This command can only be used on a '" + _docType.ToString() + "' document";
                }
            }

            if (doc.ActiveTree == null)
            {
                return "No active tree";
            }
        }

        //if files open, some commands require specific trees to be open
        if (doc != null)
        {
            if (_treeStyle != eTreeStyle.Any)
            {
                if (doc.ActiveTree.Style != _treeStyle)
                {
                    // If the document has a tree of the required style that is not active, it is
                    // made active here and the check goes on, so asking can change the active
                    // tree.
                    if (doc.Trees.FirstOrDefault(p => p.Style == _treeStyle) == null)
                    {
                        
                        return $"To use this command, first add a '{_treeStyle}' tree";
                    }
                    else
                    {
                        doc.SetTree(_treeStyle);
                    }
                }
            }
        }

        string result = CanCyteRelToolRun();
        // CanCyteRelToolRun never returns an empty string, but an empty one would count as allowed
        // here.
        if (!String.IsNullOrEmpty(result))
        {
            return result;
        }
        return null;
    }

}
