/*
 * Imports surface information for a concrete piece from an XML file and shows the matching faces
 * of the piece's model as colored surfaces. A command opens a file dialog, preset where possible
 * to a folder derived from a job read through the CyteRel service, and passes the chosen path to
 * the import overload. That overload matches each listed surface to the nearest face by area and
 * center and hands colored clones to the SurfaceInfoTool under the piece's parent step.
 * GetMatchingSurfaceInfoGeometry separately builds a group of colored faces from the document's
 * stored surface data. Changing the active document clears the surface layer and closes the single
 * legend window this manager owns.
 */
using netDxf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using DravoVia.Database;
using Microsoft.Win32;
using System.Windows.Media.Media3D;

namespace DravoVia
{
	public class SurfaceInfoManager
	{
		MainWindowViewModel _vm;
		Command _importSurfaceInfosCommand;
		/// <summary>
		/// Holds the open legend window, or null when none is open; its Closing handler resets it
		/// so the legend can be opened again.
		/// </summary>
		PinnableWindow _itemCodeNumberDiffWindow;

		public Command ImportSurfaceInfosCommand { get { return _importSurfaceInfosCommand; } set { _importSurfaceInfosCommand = value; } }
		public XcLayer SurfaceInfoLayer = new XcLayer();

		public SurfaceInfoManager(MainWindowViewModel mainVM)
		{
			_vm = mainVM;
			_vm.Scene.AddLayer("SurfaceInfoLayer", SurfaceInfoLayer);
			ImportSurfaceInfosCommand = Command.CreateNew(ImportSurfaceInfos, "Import Surface Infos from Xml");

			_vm.PropertyChanged += _vm_PropertyChanged;
		}

		private void _vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only a change of active document resets the layer and legend, because their content
			// belongs to the previous document.
			if (e.PropertyName == nameof(MainWindowViewModel.ActiveDoc))
			{
				SurfaceInfoLayer.Clear();
				CloseSurfaceInfoLegend();
			}
		}

		public void ImportSurfaceInfos()
		{
			var doc = _vm.ActiveDoc;
			if (doc is null || doc.ActiveTree is null || doc.ActiveTree.Style != eTreeStyle.Fab)
			{
				_vm.DisplayMessage("Select a Fab tree item to import Revit surface infos.");
				return;
			}

			// Files whose IfcApplication does not start with "Autodesk" are rejected before any
			// dialog opens.
			if (!doc.IfcDoc.IfcApplication.StartsWith("Autodesk"))
			{
				_vm.DisplayMessage("Revit data is available only for Revit files!");
				return;
			}

			OpenFileDialog dlg = new OpenFileDialog();
			// Any exception while presetting the dialog is swallowed, so the dialog still opens
			// with its default folder and file name.
			try
			{
				dlg.Filter = "XML(*.XML)|*.XML;*.xml;";
				List<PtJob> cyteRelJobs = new List<PtJob>();
				_vm.CyteRelManager.CyteRelService.ReadJobs(cyteRelJobs);
				var job = cyteRelJobs.FirstOrDefault(m => !String.IsNullOrEmpty(m.Number) && m.Number.EndsWith(doc.GetProjectNumber()));
				// Everything from "Piece Drawings\" onward is replaced by the project number; e.g.
				// "X\Piece Drawings\Old\Sub" with project "1234" becomes "X\Piece Drawings\1234".
				int r = job.PieceDrawingPath.IndexOf("Piece Drawings\\");
				string faintTag = job.PieceDrawingPath.Substring(r);
				var path = job.PieceDrawingPath.Replace(faintTag, "Piece Drawings\\" + doc.GetProjectNumber());

				if (!String.IsNullOrEmpty(job.PieceDrawingPath) && Directory.Exists(path))
					dlg.InitialDirectory = path;

				if (File.Exists(path + "\\" + doc.GetProjectNumber() + "_PieceMark.XML"))
					dlg.FileName = doc.GetProjectNumber() + "_PieceMark.XML";
			}
			catch (Exception) { }

			// Importing happens only when the dialog is confirmed and the chosen file exists.
			if (dlg.ShowDialog() == true && File.Exists(dlg.FileName))
			{
				ImportSurfaceInfos(dlg.FileName);
			}
		}

		/// <summary>
		/// Returns an empty group when the entity has no XcModel geometry; otherwise each stored
		/// item with the entity's code, mark and object type is matched against every mesh, so one
		/// surface item can add a face for each mesh in which a match is found.
		/// </summary>
		public XcGeometryGroup GetMatchingSurfaceInfoGeometry(XcEntity ent, XcDoc doc, bool markEndSurfaceVisibility, bool otherSurfaceVisibility, float markEndOpacity, float otherOpacity)
		{
			var grp = new XcGeometryGroup();
			var model = ent?.Geometry as XcModel;
			if (model is null) return grp;

			foreach (var surfaceInfoData in doc.SurfaceInfoDataItems.Values.Where(m => m.Code == ent.GetCode() && m.Mark == ent.MarkNumber && m.ObjectType == ent.ObjectType).ToList())
			{
				foreach (var surfaceItem in surfaceInfoData.SurfaceItems)
				{
					foreach (var mesh in model.Meshes)
					{
						var faces = mesh.SimpleFaces;
						var closestFace = GetClosestSimilarFace(surfaceItem.CenterModelSpace, surfaceItem.Area, faces);

						if (closestFace != null)
						{
							// The match is searched in the mesh's own faces, and the clone is then
							// moved by the mesh transform into scene position.
							var newFace = closestFace.Clone();
							newFace.TransformBy(mesh.Transform);
							newFace.DrawColor = new XcColor(surfaceItem.DrawColor);
							float opacity = 1;
							// Case and backticks are ignored, so "`Mark End`" becomes "mark end"
							// and is shown with the mark-end visibility and opacity.
							if (surfaceItem.Type.ToLower().Replace("`", "") == "mark end")
							{
								newFace.Tag = "SurfaceInfo_MarkEnd";
								newFace.IsVisible = markEndSurfaceVisibility;
								opacity = markEndOpacity;
							}
							else
							{
								newFace.Tag = "SurfaceInfo_Other";
								newFace.IsVisible = otherSurfaceVisibility;
								opacity = otherOpacity;
							}
							// Opacity is passed as the first component while the red, green and
							// blue of the surface item color are kept.
							newFace.DrawColor = new XcColor(opacity, newFace.DrawColor.DR, newFace.DrawColor.DG, newFace.DrawColor.DB);
							newFace.HitTestable = false;
							grp.Geometry.Add(newFace);
						}
					}
				}
			}

			return grp;
		}

		/// <summary>
		/// Validates a Fab tree, a PA concrete entity with meshes and a step parent, removes the
		/// step's previous surface markers, then reads the XML and processes only the first piece
		/// whose TypeName equals the entity code and whose MarkConcat equals its mark number.
		/// </summary>
		public void ImportSurfaceInfos(string path)
		{
			var doc = _vm.ActiveDoc;
			if (doc?.ActiveTree == null || doc.ActiveTree.Style != eTreeStyle.Fab)
			{
				_vm.DisplayMessage("Select a Fab tree item to import Revit surface infos.");
				return;
			}

			var paConcreteEnt = XcUtils.GetPAConcreteEntity(doc.ActiveTree.GetFlatTreeItems());
			var model = paConcreteEnt?.Geometry as XcModel;
			if (paConcreteEnt == null || model?.Meshes == null || model.Meshes.Count <= 0)
			{
				_vm.DisplayMessage("Selected concrete has no geometry!");
				return;
			}

			var parent = paConcreteEnt.Parent;
			if (parent == null || !parent.IsStep)
			{
				_vm.DisplayMessage("Parent of the selected concrete is not a step.");
				return;
			}

			// remove old info
			for (int i = 0; i < parent.Children.Count; i++)
			{
				var child = parent.Children[i];
				// Only children that carry both the marker image and the "StepSurfaceInfo" type
				// are removed, so other children of the step stay.
				if (child.ImgSource == "SurfaceInfoMarker" && child.CustomData.ContainsKey("Type") && child.CustomData["Type"] == "StepSurfaceInfo")
				{
					parent.Children.RemoveAt(i);
					i--; // Adjust index after removal
				}
			}

			var tool = _vm.Tools["SurfaceInfoTool"] as SurfaceInfoTool;

			try
			{
				if (String.IsNullOrEmpty(path) || !File.Exists(path)) return;
				// FileShare.ReadWrite lets the file be read while another program still has it
				// open.
				var contents = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default).ReadToEnd();
				var xml = XDocument.Parse(contents);

				if (xml?.Root == null) return;
				var data = xml.Root.Element("data");
				if (data == null || !data.HasElements)
				{
					_vm.DisplayMessage("Could not find information in the selected file -- " + path + ".");
					return;
				}

				// select the parent of this concrete
				bool criticalNotesEnabled = _vm.ViewManager.CriticalNotesEnabled;
				// The flag is saved and restored so that only this selection runs with critical
				// notes switched off.
				_vm.ViewManager.CriticalNotesEnabled = false;
				doc.SelectEntity(parent, false);
				_vm.ViewManager.CriticalNotesEnabled = criticalNotesEnabled;

				// Faces are taken from the whole model, but matched clones are transformed by the
				// first mesh's transform only.
				var faces = model.GetSimpleFaces(false);
				bool dataFoundForSelectedSteel = false;
				var markNum = paConcreteEnt.GetCode();
				foreach (XElement piece in data.Elements())
				{
					if (piece.Attribute("TypeName") != null && piece.Attribute("TypeName").Value == markNum &&
						piece.Attribute("MarkConcat") != null && piece.Attribute("MarkConcat").Value == paConcreteEnt.MarkNumber)
					{
						dataFoundForSelectedSteel = true;
						foreach (var surfaceInfo in piece.Elements().Where(m => m.Name == "Surfaces"))
						{
							string type = surfaceInfo.Element("type")?.Value;
							string color = surfaceInfo.Element("color")?.Value;
							XcColor clr = XcColor.Tomato;
							if (!String.IsNullOrEmpty(color))
								clr = new XcColor(color);
							// A missing or unparsable area throws, which the outer catch reports
							// as a general error; surfaces already handed to the tool stay in
							// place.
							float area = float.Parse(surfaceInfo.Element("area").Value);
							var center = DataReader.ReadVector3(surfaceInfo.Element("center"));

							// find the closest matching face
							XcFace closestFace = null;
							float minDifference = float.MaxValue;
							foreach (var f in faces)
							{
								XcVector3 faceCenter = f.GetExtents(false).GetCenterPoint();
								// smaller difference in area and location is better
								float areaDiff = Math.Abs(f.Area - area);
								float centerDiff = GeomUtils.Distance(center, faceCenter);

								// Combined metric
								float totalDiff = areaDiff + centerDiff;
								// Area difference and center distance are simply added; e.g. 0.1
								// and 0.15 give 0.25 and can be accepted, while 0.2 and 0.15 give
								// 0.35 and are rejected.
								if (totalDiff < minDifference && totalDiff < 0.3048f)
								{
									minDifference = totalDiff;
									closestFace = f;
								}
							}

							if (closestFace != null)
							{
								var newFace = closestFace.Clone();
								newFace.DrawColor = clr;
								newFace.TransformBy(model.Meshes[0].Transform);
								tool.NewStepSurfaceInfo(type, newFace, parent, doc, true);
							}
						}
						// Stops after the first matching piece, so later pieces with the same code
						// and mark are ignored.
						break;
					}
				}
				if (dataFoundForSelectedSteel)
				{
					// Step surface colors are refreshed only when the piece was found in the file.
					tool.UpdateStepsSurfaceColors();
				}
				else
				{
					_vm.DisplayMessage("Could not find information for selected piece mark -- " + paConcreteEnt.MarkNumber + ".");
				}
			}
			catch (Exception)
			{
				_vm.DisplayMessage("Error importing surface infos.");
			}
		}

		/// <summary>
		/// Returns the face with the smallest center distance among those GeomUtils.AreFacesSimilar
		/// accepts, or null when the list is null, empty or has no similar face.
		/// </summary>
		public XcFace GetClosestSimilarFace(XcVector3 centerModelSpace, float area, List<XcFace> faces)
		{
			float minDifference = float.MaxValue;
			XcFace closestFace = null;

			if (faces == null || faces.Count <= 0) return null;

			foreach (var face in faces)
			{
				var center = face.GetExtents(false).GetCenterPoint();

				var diff = GeomUtils.Distance(centerModelSpace, center);
				if (diff < minDifference && GeomUtils.AreFacesSimilar(centerModelSpace, center, area, face.Area))
				{
					closestFace = face;
					minDifference = diff;
				}
			}

			return closestFace;
		}

		public void OpenSurfaceInfoLegend()
		{
			var doc = _vm.ActiveDoc;
			if (doc is null) return;

			// Only one legend exists at a time; calling again while it is open does nothing.
			if (_itemCodeNumberDiffWindow == null)
			{
				var legendControl = new SurfaceInfoLegendControl(doc);
				_itemCodeNumberDiffWindow = new PinnableWindow(legendControl);
				_itemCodeNumberDiffWindow.Header = "Surface Infos Legend";
				_itemCodeNumberDiffWindow.Owner = System.Windows.Application.Current.MainWindow;
				_itemCodeNumberDiffWindow.Show();
				_itemCodeNumberDiffWindow.Closing += _itemCodeNumberDiffWindow_Closing;
			}
		}

		private void _itemCodeNumberDiffWindow_Closing(object sender, CancelEventArgs e)
		{
			_itemCodeNumberDiffWindow.Closing -= _itemCodeNumberDiffWindow_Closing;
			// Clearing the field lets the next OpenSurfaceInfoLegend call create a fresh window.
			_itemCodeNumberDiffWindow = null;
		}

		public void CloseSurfaceInfoLegend()
		{
			// Does nothing when no legend is open.
			_itemCodeNumberDiffWindow?.Close();
		}
	}
}
