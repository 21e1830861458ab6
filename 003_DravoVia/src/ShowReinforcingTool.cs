/*
 * Loads the reinforcement model of each selected CyteRel concrete piece from its own IFC piece
 * file and overlays it on the active document in place of the piece. Starting the tool runs
 * ShowReinforcingForPA, which asks GetPAFilePath for an entity-to-file map, loads each file on a
 * background task, recolours and re-places its meshes, and then moves the geometry onto the tool's
 * layer. The lists of opened files and hidden entities are kept so that OnClose can close those
 * documents and show the pieces again. A measure jig can be toggled on and off while the overlay
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;

namespace DravoVia
{
	public class ShowReinforcingTool : ToolBase
  {
    NLog.Logger m_logger = NLog.LogManager.GetCurrentClassLogger();

		#region Properties
		/// <summary>
		/// Backing field for FreeMeasuring, which the options bar can bind to so it shows whether
		/// the measure jig is running.
		/// </summary>
		private bool _freemeasuring = false;
		private Command _freemeasurecommand;
		public Command FreeMeasureCommand
		{
			get { return _freemeasurecommand; }
			set { _freemeasurecommand = value; }
		}

		public bool FreeMeasuring
		{
			get { return _freemeasuring; }
			set
			{
				_freemeasuring = value;
				FirePropertyChanged(ale.jnh("", 61771));
			}
		}
		#endregion Properties

		/// <summary>
		/// Cached job list: it is only read from the service when empty, so later runs reuse the
		/// jobs from the first successful read.
		/// </summary>
		List<PtJob> _jobs = new List<PtJob>();
    /// <summary>
    /// Piece documents loaded by this tool; OnClose closes each one and clears the list.
    /// </summary>
    List<XcDoc> _openedfiles = new List<XcDoc>();
    /// <summary>
    /// Selected entities hidden because their reinforcing overlay replaced them; OnClose makes them
    /// visible again.
    /// </summary>
    List<XcEntity> _hiddenentities = new List<XcEntity>();

    private bool _enabled = true;
    public bool Enabled
    {
      get
      {
        return _enabled;
      }
      set
      {
        _enabled = value;
        FirePropertyChanged(ale.jnh("", 62200));
      }
    }

    /// <summary>
    /// Enables hit testing on the tool layer, attaches the options bar, registers a measure jig
    /// under a key and wires FreeMeasureCommand to FreeMeasure.
    /// </summary>
    public ShowReinforcingTool(MainWindowViewModel mainVM) : base(
      mainVM,
      eLicenseTypes.Standard,
      eDocType.CyteRel,
      eTreeStyle.ReinforcedConcrete,
      ale.jnh("", 57894),
      eCommandLocation.Local,
      eCyteRelRequirements.None)
    {
      GetLayer().HitTestEnabled = true;
      OptionsBar = new ShowReinforcingOptionsBar(this);

      JigBase jig = new MeasureJig(_mainVM);
      AddJig(ale.jnh("", 59974), jig);

			FreeMeasureCommand = Command.CreateNew(() => { FreeMeasure(); }, ale.jnh("", 60498));
		}

		/// <summary>
		/// Toggles the jig looked up by its key: ends it if running, otherwise starts it, and keeps
		/// FreeMeasuring in step.
		/// </summary>
		private void FreeMeasure()
		{
			if (GetJig(ale.jnh("", 58305)).Running)
			{
				GetJig(ale.jnh("", 58305)).End();
				FreeMeasuring = false;
			}
			else
			{
				GetJig(ale.jnh("", 58305)).Start();
				FreeMeasuring = true;
			}
		}

    /// <summary>
    /// Disables the tool while loading; every exit path of ShowReinforcingForPA sets Enabled back
    /// to true.
    /// </summary>
    protected override void OnStart()
    {
      Enabled = false;
			ShowReinforcingForPA();
    }

    /// <summary>
    /// Undoes what a run did: closes the loaded piece documents, restores visibility of replaced
    /// entities and clears the active selection.
    /// </summary>
    protected override void OnClose()
    {
      foreach (XcDoc file in _openedfiles)
      {
        file.Close();
      }
      _openedfiles.Clear();
      foreach (XcEntity entity in _hiddenentities)
      {
        entity.IsVisible = true;
      }
      _hiddenentities.Clear();
      _mainVM.ActiveDoc?.DeselectAll();
    }

    /// <summary>
    /// Maps each selected entity to the path of its piece file, or returns null after showing a
    /// message. The wait cursor is set on entry and reset to the arrow on each return path.
    /// </summary>
    private Dictionary<XcEntity, string> GetPAFilePath(XcDoc doc)
    {
      _mainVM.SetCursor(Cursors.Wait, true);

      Dictionary<XcEntity, string> result = new Dictionary<XcEntity, string>(); //entity, file
      List<XcEntity> entities = doc.GetSelectedEntities();

      // If the job read fails, falls back to offline files found from each entity's IFC hierarchy
      // and returns straight away, skipping the job folder lookup below. It returns null only if
      // no entity had an offline file.
      if (_jobs.Count == 0)
      {
        PtResult response = _mainVM.CyteRelManager.CyteRelService.ReadJobs(_jobs);
        if (response.Success == false)
        {
          //jobs could not be read, check offline files
          foreach (XcEntity e in entities)
          {
            if (e.IfcObj != null)
            {
              string hierarchy = XcUtils.GetFullHierarchy(e.IfcObj);
              if (string.IsNullOrEmpty(hierarchy) == false)
              {
                FileInfo fi = PieceLibraryTool.GetOfflineFile(_mainVM, hierarchy);
                if (fi != null)
                {
                  result.Add(e, fi.FullName);
                }
              }
            }
          }
          if (result.Count == 0)
          {
            m_logger.Error(response.Message);
            _mainVM.DisplayMessage(ale.jnh("", 61681));
            _mainVM.SetCursor(Cursors.Arrow, true);
            return null;
          }
          else
          {
            _mainVM.SetCursor(Cursors.Arrow, true);
            return result;
          }
        }
      }

      // The job is matched by a Number that ends with the document's project number; the first
      // such job wins.
      PtJob activeJob = _jobs.Where(w => w.Number.EndsWith(doc.GetProjectNumber())).FirstOrDefault();
      if (activeJob != null && string.IsNullOrEmpty(activeJob.PieceDrawingPath) == false)
      {
        if (Directory.Exists(activeJob.PieceDrawingPath) == false)
        {
          _mainVM.SetCursor(Cursors.Arrow, true);
          _mainVM.DisplayMessage(ale.jnh("", 62409) + activeJob.PieceDrawingPath + ale.jnh("", 59521));
          return null;
        }
        else
        {
          //first determine mark number.
          Dictionary<XcEntity, string> markNumbers = new Dictionary<XcEntity, string>();
          foreach (XcEntity e in entities)
          {
            markNumbers.Add(e, e.MarkNumber);
          }

          //get all files in folder
          string[] dirs = Directory.GetDirectories(activeJob.PieceDrawingPath);
          Dictionary<string, string[]> dict_dir_files = new Dictionary<string, string[]>();
          foreach (string path in dirs)
          {
            string dir = path.Substring(path.LastIndexOf('\\') + 1);
            dict_dir_files.Add(dir.ToLower(), Directory.GetFiles(path));
          }
          List<string> append = new List<string>();
          foreach (XcEntity e in markNumbers.Keys)
          {
            try
            {
              // A missing mark folder raises KeyNotFoundException, which only reports the invalid
              // mark and moves on to the next entity. A missing property makes FirstOrDefault
              // return null, so .Value throws into the general catch, which aborts the whole
              // lookup with null.
              string mark = e.Properties.Where(p => p.PropertySetName == ale.jnh("", 58580) && p.Name == ale.jnh("", 63159)).FirstOrDefault().Value;
              string[] files = dict_dir_files[mark.ToLower()];
              string partnumber = e.Properties.Where(p => p.PropertySetName == ale.jnh("", 61995) && p.Name == ale.jnh("", 62307)).FirstOrDefault().Value;

              // The file chosen is the first in the mark folder whose path contains the part
              // number followed by a fixed suffix; entities with no match are collected for one
              // combined message.
              string file = files.Where(f => f.Contains(partnumber + ale.jnh("", 63718))).FirstOrDefault();
              if (file == null)
              {
                append.Add(partnumber);
              }
              else
              {
                result.Add(e, file);
              }
            }
            catch (KeyNotFoundException)
            {
              //invalid mark
              _mainVM.DisplayMessage(ale.jnh("", 62549));
            }
            catch (Exception)
            {
              _mainVM.SetCursor(Cursors.Arrow, true);
              _mainVM.DisplayMessage(ale.jnh("", 60348));
              return null;
            }
          }
          if (append.Count > 0)
          {
            string losts = ale.jnh("", 58575);
            foreach (string s in append)
            {
              losts += s + ale.jnh("", 62156);
            }
            _mainVM.DisplayMessage(losts);
          }
        }
      }
      else
      {
        _mainVM.SetCursor(Cursors.Arrow, true);
        string message = ale.jnh("", 60429);
        // The generic message is replaced by one naming the job when the job exists but has no
        // piece drawing path.
        if (activeJob != null && string.IsNullOrEmpty(activeJob.PieceDrawingPath))
        {
          message = ale.jnh("", 58842) + activeJob.Number + ale.jnh("", 62915);
        }
        _mainVM.DisplayMessage(message);
        return null;
      }

      _mainVM.SetCursor(Cursors.Arrow, true);
      return result;
    }

    /// <summary>
    /// Looks up a colour by the product's ObjectType (null when absent) and IFC class name; when no
    /// colour is configured the geometry keeps its current DrawColor.
    /// </summary>
    private void SetIfcColor(IfcProduct product, XcGeometry geom)
    {
      string type = null;
      if (product.ObjectType != null)
      {
        type = product.ObjectType.Value;
      }
      DravoVia.Settings.IfcColor color = _mainVM.Settings.IfcColorSettings.GetColor(type, product.GetType().Name);
      if (color != null)
      {
        geom.DrawColor = color.GetXcColor();
      }
    }

    private void ProgressChanged(int progress, string progressmessage)
    {
      _mainVM.Progress = progress;
      _mainVM.SetStatusMessage(progressmessage);
    }

    /// <summary>
    /// Checks that the active document is a CyteRel IFC document, gets the piece files, and asks
    /// for confirmation when more than three pieces would be loaded.
    /// </summary>
    private async void ShowReinforcingForPA()
    {
      XcDoc doc = _mainVM.ActiveDoc;
      if (doc == null)
      {
        _mainVM.DisplayMessage(ale.jnh("", 62196));
        IsActive = false;
        Enabled = true;
        return;
      }

      if (doc.GetDocType() != eDocType.Ifc)
      {
        _mainVM.DisplayMessage(ale.jnh("", 62196));
        IsActive = false;
        Enabled = true;
        return;
      }
      else if (doc.GetApplcationType() != eDocApplication.CyteRel)
      {
        _mainVM.DisplayMessage(ale.jnh("", 58422));
        IsActive = false;
        Enabled = true;
        return;
      }
      else
      {
        Dictionary<XcEntity, string> file_paths = GetPAFilePath(doc);
        if (file_paths == null || file_paths.Count == 0)
        {
          IsActive = false; ;
          Enabled = true;
          return;
        }
        else if (file_paths.Count > 3)
        {
          MessageBoxResult result = _mainVM.DisplayMessageYesNo(ale.jnh("", 61761) + file_paths.Count + ale.jnh("", 58560));
          if (result == MessageBoxResult.No)
          {
            IsActive = false;
            Enabled = true;
            return;
          }
        }

        // Loaded geometry is collected in temporary layers and moved onto the tool layer only
        // after every file has been processed.
        List<XcLayer> layers = new List<XcLayer>();
        foreach (KeyValuePair<XcEntity, string> kvp in file_paths)
        {
          // Non-concrete entities are skipped, and concrete ones only go on if their file's fourth
          // line carries the expected marker. A file with fewer than four lines never sets check,
          // so it is rejected.
          if (XcUtils.IsConcreteEntity(kvp.Key) == false)
          {
            continue;
          }
          else
          {
            //check if trace modify id on line 4
            bool check = false;
            int line_count = 0;
            foreach (string line in File.ReadLines(kvp.Value))
            {
              if (line_count == 3)
              {
                if (line.Contains(ale.jnh("", 62869)))
                {
                  check = true;
                  break;
                }
                else
                {
                  break;
                }
              }
              line_count++;
            }
            if (check == false)
            {
              _mainVM.DisplayMessage(ale.jnh("", 61553) + kvp.Key.TreeName + ale.jnh("", 58602));
              continue;
            }
          }

          kvp.Key.IsHighlighted = false;
          // The selected piece's own placement, applied later to carry the piece file's content to
          // where the piece sits in the active model.
          XcMatrix modify = (kvp.Key.Geometry as XcModel).Meshes[0].Transform;

          XcDoc newdoc = new XcDoc();
          ReportProgressDelegate rpd = new ReportProgressDelegate(ProgressChanged);
          _mainVM.ProgressVisibility = Visibility.Visible;
          // Loading runs on a worker task so the UI stays responsive; ProgressChanged pushes
          // progress and status text to the view model during the load.
          XcMethodResult result = await Task.Factory.StartNew(() =>
          {
            return newdoc.Load(kvp.Value, true, rpd, _mainVM.Settings.UniversalIfcSettings.GetMergePropertyString());
          });
          _mainVM.ProgressVisibility = Visibility.Collapsed;
          _mainVM.ClearStatusMessage();
          if (newdoc == null)
          {
            m_logger.Error(ale.jnh("", 61949) + kvp.Key);
          }
          // A file that does not load as a CyteRel document is closed and dropped before it is
          // added to _openedfiles.
          if (newdoc.GetApplcationType() != eDocApplication.CyteRel)
          {
            _mainVM.DisplayMessage(ale.jnh("", 61553) + kvp.Key.TreeName + ale.jnh("", 58602));
            newdoc.Close();
            newdoc = null;
            continue;
          }
          _openedfiles.Add(newdoc);

          XcLayer layer = new XcLayer();
          layers.Add(layer);

          foreach (XcModel model in newdoc.IfcDoc.Geometry.Values)
          {
            layer.Geometry.Add(model);
          }
          // Applies configured graphics options, then colours each product's geometry. For a
          // model, each of its meshes is coloured separately.
          GraphicsOptionsManager.SetGraphicsOptions(newdoc, layer, _mainVM.Settings);
          foreach (IfcProduct product in newdoc.IfcDoc.Products)
          {
            if (newdoc.IfcDoc.Geometry.ContainsKey(product.id))
            {
              XcGeometry geom = newdoc.IfcDoc.Geometry[product.id];
              if (geom is XcModel)
              {
                foreach (XcMesh mesh in (geom as XcModel).Meshes)
                {
                  SetIfcColor(product, mesh);
                }
              }
              else
              {
                SetIfcColor(product, geom);
              }
              //center of geometry
              if (product is IfcTendon || product is IfcReinforcingMesh || XcUtils.IsCageRebar(product))
              {
                // Tendons, reinforcing meshes and cage rebar get each mesh's origin moved to the
                // centre of its extents. The placement step below then transforms that origin
                // along with the mesh.
                if (geom is XcModel)
                {
                  foreach (XcMesh mesh in (geom as XcModel).Meshes)
                  {
                    mesh.Origin = mesh.GetExtents(true).GetCenterPoint();
                  }
                }
              }
            }
          }
          TreeBuilder.AttachGeometry(newdoc);
          List<XcEntity> treeitems = newdoc.Trees.Where(w => w.Style == eTreeStyle.Simple).FirstOrDefault().GetFlatTreeItems();
          // Inverse of the piece file's own concrete placement, taken from the concrete entity
          // among the first Simple-style tree's items.
          XcMatrix matrix = ((XcModel)XcUtils.GetPAConcreteEntity(treeitems).Geometry).Meshes[0].InvertedTransform;

          foreach (XcEntity entity in treeitems)
          {
            if (entity.Geometry != null && entity.Geometry is XcModel)
            {
              foreach (XcMesh mesh in (entity.Geometry as XcModel).Meshes)
              {
                // Each mesh is taken out of the piece file's concrete frame and into the selected
                // piece's frame. With pure translations, a concrete at (10,0,0) in the file and a
                // selected piece at (50,0,0) move a rebar origin at (12,0,0) to (2,0,0) and then
                // to (52,0,0).
                mesh.Transform = mesh.Transform * matrix * modify;
                mesh.Origin = XcVector3.TransformPosition(mesh.Origin, matrix);
                mesh.Origin = XcVector3.TransformPosition(mesh.Origin, modify);
              }
            }
          }
          // The original entity is hidden so the overlay replaces it, and it is recorded so
          // OnClose can restore it.
          kvp.Key.IsVisible = false;
          _hiddenentities.Add(kvp.Key);
          _mainVM.Refresh();
        }

        foreach (XcLayer layer in layers)
        {
          foreach (XcGeometry geom in layer.Geometry)
          {
            this.GetLayer().Geometry.Add(geom);
          }
          layer.Clear();
        }
        layers.Clear();
        // If no piece document was opened, the tool deactivates itself instead of staying active
        // with an empty overlay.
        if (_openedfiles.Count == 0)
        {
          IsActive = false;
        }
        Enabled = true;
      }
    }
  }
}
