/*
 * Compares the active IFC document with a second IFC file the user picks. It sorts assembly items
 * into added, removed, moved or geometrically changed, and lists them in a comparison window.
 * OnStart loads the second file on a background task and keys every assembly tree item of both
 * documents by its full IFC hierarchy string. It then runs the checks in a fixed order, and each
 * stage deletes the keys it handled so later stages only see what is left. Setting
 * SelectedDifference drives UpdateSelection, which highlights one difference in the 3D view and
 * records the original mesh colours in a shared dictionary so the next selection can restore them.
 * ExportExcel writes the current list into a new Excel workbook.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using NLog;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.UI;

namespace DravoVia
{
	public class IfcComparisonTool : ToolBase
	{
		/// <summary>
		/// Backing list for the comparison window; OnStart replaces it through the Differences
		/// setter and OnClose empties it.
		/// </summary>
		private ObservableCollection<IfcComparisonDifference> _differences = new ObservableCollection<IfcComparisonDifference>();
		/// <summary>
		/// Setting a value redraws the highlighting before raising the change notification;
		/// assigning null only clears the highlighting and restores the saved colours.
		/// </summary>
		public IfcComparisonDifference SelectedDifference
		{
			get { return _selectedDifference; }
			set
			{
				_selectedDifference = value;
				UpdateSelection(value);
				FirePropertyChanged(nameof(SelectedDifference));
			}
		}

		public ObservableCollection<IfcComparisonDifference> Differences
		{
			get { return _differences; }
			set
			{
				_differences = value;
				FirePropertyChanged(nameof(Differences));
			}
		}

		public Command ExportExcelCommand { get; set; }

		/// <summary>
		/// Original per-mesh colours of each entity recoloured by ChangeColor, kept in mesh order;
		/// UpdateSelection restores and empties it before drawing the next selection.
		/// </summary>
		private Dictionary<XcEntity, List<XcColor>> _changedColorDict = new Dictionary<XcEntity, List<XcColor>>();
		/// <summary>
		/// Window opened at the end of OnStart and closed again by OnClose unless it is already
		/// closing.
		/// </summary>
		private IfcComparisonWindow _currentComparisonWindow;
		private IfcComparisonDifference _selectedDifference;
		private Logger _logger = LogManager.GetCurrentClassLogger();

		public IfcComparisonTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.NONE, eDocType.CAD, eTreeStyle.Assembly, "Compares two IFC models in a 3D view (beta)", eCommandLocation.ShowInText, eCyteRelRequirements.DoNotUseCyteRel)
		{
			ExportExcelCommand = Command.CreateNew(ExportExcel, "Export Excel");
		}

		private void ExportExcel()
		{
			// Nothing to export; returning here also avoids starting Excel at all.
			if (Differences.Count == 0)
				return;

			_logger.Info("Exporting comparison to Excel...");
			// Starts Excel through COM by its class id and makes it visible; the workbook is left
			// open for the user, and nothing here saves or closes it.
			Microsoft.Office.Interop.Excel.Application app = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
			app.Visible = true;
			var workbooks = app.Workbooks;
			var workbook = workbooks.Add(System.Reflection.Missing.Value);
			var excelSheets = workbook.Sheets;
			// The new sheet is inserted before the existing first sheet, and row 1 holds the four
			// column headings.
			Microsoft.Office.Interop.Excel.Worksheet worksheet = excelSheets.Add(excelSheets[1], Type.Missing, Type.Missing, Type.Missing);
			worksheet.Cells[1, 1] = "Name";
			worksheet.Cells[1, 2] = "Type";
			worksheet.Cells[1, 3] = "Description";
			worksheet.Cells[1, 4] = "Parent";

			// Rows follow the order of Differences starting at row 2, so three differences fill
			// rows 2 to 4.
			int currentRow = 2;
			foreach (var difference in Differences)
			{
				worksheet.Cells[currentRow, 1] = difference.Entity.ToString();
				worksheet.Cells[currentRow, 2] = difference.DifferenceType.ToString();
				worksheet.Cells[currentRow, 3] = difference.DifferenceDescription;
				worksheet.Cells[currentRow, 4] = difference.ParentName;
				currentRow++;
			}

			worksheet.Name = "Difference List";
		}

		private void UpdateSelection(IfcComparisonDifference selection)
		{
			// Clears the tool layer and undoes the previous selection before anything new is
			// drawn; otherwise old overlay geometry and colours would pile up.
			GetLayer().Clear();

			// Reset selection
			_mainVM.ActiveDoc.GetTree(eTreeStyle.Assembly).Items[0].IsTransparent = false;
			_mainVM.ActiveDoc.GetTree(eTreeStyle.Assembly).Items[0].IsVisible = true;
			// Restores each recoloured entity from its saved list, then empties the dictionary so
			// ChangeColor can record the same entity again without a duplicate-key exception.
			foreach (var pair in _changedColorDict)
				ResetColor(pair.Key, pair.Value);
			_changedColorDict.Clear();

			if (selection == null)
				return;

			// Zooms to the selected entity's extents with a fixed view rotation, then makes the
			// assembly root transparent and only the selected entity opaque.
			_mainVM.ViewManager.ZoomToFit(selection.Entity.Geometry.GetExtents(true), new XcQuaternion(0.46194f, -0.19134f, -0.33141f, 0.8001032f));
			_mainVM.ActiveDoc.GetTree(eTreeStyle.Assembly).Items[0].IsTransparent = true;
			selection.Entity.IsTransparent = false;

			switch (selection.DifferenceType)
			{
				// Moved item: the active document's entity turns green and the loaded file's
				// entity red, and the latter's geometry is added to the tool layer so both
				// positions are drawn.
				case IfcComparisonDifferenceType.Move:
					ChangeColor(selection.Entity, XcColor.LimeGreen);
					ChangeColor(selection.SecondaryEntity, XcColor.Red);
					GetLayer().Geometry.Add(selection.SecondaryEntity.Geometry);
					break;
				case IfcComparisonDifferenceType.Add:
					ChangeColor(selection.Entity, XcColor.LimeGreen);
					break;
				case IfcComparisonDifferenceType.Remove:
					ChangeColor(selection.Entity, XcColor.Red);
					// The removed entity comes from the loaded file; its geometry is added to the
					// tool layer and shown in red.
					GetLayer().Geometry.Add(selection.Entity.Geometry);
					break;
				case IfcComparisonDifferenceType.GeometryChange:
				{
					// The entity's solid is hidden and an edge comparison is drawn instead, at
					// double width. Edges found in both models are black, edges only in the active
					// document's model are green, and edges only in the other model are red.
					selection.Entity.IsVisible = false;
					var mainModel = selection.Entity.Geometry as XcModel;
					var secondaryModel = selection.SecondaryEntity.Geometry as XcModel;
					var matched = new List<XcLine>();
					// If either geometry is not an XcModel, nothing is drawn for this difference,
					// though the entity stays hidden.
					if (mainModel != null && secondaryModel != null)
					{
						var mainEdges = mainModel.GetSimpleEdges(true);
						var secondaryEdges = secondaryModel.GetSimpleEdges(true);

						foreach (XcLine line in mainEdges) {
							// Looks for a secondary edge with the same endpoints, first in the
							// same direction and then reversed. A matched secondary edge is
							// removed so it pairs with at most one main edge; for example, main
							// edge A→B matches secondary B→A on the second search.
							XcLine matching = secondaryEdges.FirstOrDefault(l => GeomUtils.VectorEquals(l.StartPoint, line.StartPoint) && GeomUtils.VectorEquals(l.EndPoint, line.EndPoint));
							if (matching != null) {
								matched.Add(line);
								secondaryEdges.Remove(matching);
							}
							else {
								matching = secondaryEdges.FirstOrDefault(l => GeomUtils.VectorEquals(l.StartPoint, line.EndPoint) && GeomUtils.VectorEquals(l.EndPoint, line.StartPoint));
								if (matching != null) {
									matched.Add(line);
									secondaryEdges.Remove(matching);
								}
							}
						}
						// Matched edges leave mainEdges only after the loop, because removing them
						// while enumerating mainEdges would break the enumeration.
						foreach (XcLine match in matched) {
							mainEdges.Remove(match);
						}

						var group = new XcGeometryGroup();
						foreach (XcLine match in matched) {
							match.DrawColor = XcColor.Black;
							match.LineWidthMultiplier = 2;
							group.Geometry.Add(match);
						}
						foreach (XcLine line in mainEdges) {
							line.DrawColor = XcColor.LimeGreen;
							line.LineWidthMultiplier = 2;
							group.Geometry.Add(line);
						}
						foreach (XcLine line in secondaryEdges) {
							line.DrawColor = XcColor.Red;
							line.LineWidthMultiplier = 2;
							group.Geometry.Add(line);
						}

						GetLayer().Geometry.Add(group);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Only XcModel geometry is recoloured; anything else is neither changed nor recorded.
		/// Recolouring the same entity twice before a reset would make Dictionary.Add throw.
		/// </summary>
		private void ChangeColor(XcEntity entity, XcColor color)
		{
			var model = entity.Geometry as XcModel;
			if (model != null)
			{
				var oldColors = new List<XcColor>();
				foreach (XcMesh mesh in model.Meshes)
				{
					oldColors.Add(mesh.DrawColor);
					mesh.DrawColor = color;
				}
				_changedColorDict.Add(entity, oldColors);
			}
		}

		private void ResetColor(XcEntity entity, List<XcColor> oldColors)
		{
			// Writes the saved colours back by index, so it relies on the model having the same
			// meshes, in the same order, as when ChangeColor recorded them.
			var model = entity.Geometry as XcModel;
			if (model != null)
				for (int i = 0; i < model.Meshes.Count; i++)
					model.Meshes[i].DrawColor = oldColors[i];
		}

		/// <summary>
		/// Cancelling the dialog deactivates the tool. Otherwise the file loads off the UI thread
		/// with progress reported through ProgressChanged, and the comparison runs after the await.
		/// </summary>
		protected override async void OnStart()
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.DefaultExt = ".ifc";
			fileDialog.Filter = "IFC Models (*.ifc)|*.ifc|All *.*|*.*";

			if (fileDialog.ShowDialog() != true)
			{
				IsActive = false;
				return;
			}

			var doc = new XcDoc();
			var reportProgress = new ReportProgressDelegate(ProgressChanged);
			_mainVM.ProgressVisibility = System.Windows.Visibility.Visible;
			XcMethodResult asyncResult = await Task.Factory.StartNew(() => doc.Load(fileDialog.FileName, true, reportProgress, _mainVM.Settings.UniversalIfcSettings.GetMergePropertyString()));

			string mainModelName = Path.GetFileNameWithoutExtension(_mainVM.ActiveDoc.Filename);
			string secondModelName = Path.GetFileNameWithoutExtension(doc.Filename);
			_mainVM.ProgressVisibility = System.Windows.Visibility.Collapsed;
			_mainVM.ClearStatusMessage();

			var stopWatch = new Stopwatch();
			stopWatch.Start();
			// assemblyEntities1 is filled from the active document and assemblyEntities2 from the
			// loaded file, the reverse of the tree variable numbering.
			var assemblyTree1 = doc.GetTree(eTreeStyle.Assembly);
			var assemblyTree2 = _mainVM.ActiveDoc.GetTree(eTreeStyle.Assembly);

			// Get entities from both trees
			var assemblyEntities1 = new Dictionary<string, XcEntity>();
			var assemblyEntities2 = new Dictionary<string, XcEntity>();
			// Items match across the two files only by hierarchy string, not by ID; two items with
			// the same hierarchy string in one tree make Dictionary.Add throw.
			foreach (var entity in assemblyTree2.GetFlatTreeItems(true))
			{
				string fullHierarchy = XcUtils.GetFullHierarchy(entity.IfcObj);
				assemblyEntities1.Add(fullHierarchy, entity);
			}
			foreach (var entity in assemblyTree1.GetFlatTreeItems(true))
			{
				string fullHierarchy = XcUtils.GetFullHierarchy(entity.IfcObj);
				assemblyEntities2.Add(fullHierarchy, entity);
			}
			var addDifferences = new List<IfcComparisonDifference>();
			var moveDifferences = new List<IfcComparisonDifference>();
			var changeDifferences = new List<IfcComparisonDifference>();
			var geometryChangeDifferences = new List<IfcComparisonDifference>();
			var addedEntities = new Dictionary<string, XcEntity>();
			var removedEntities = new Dictionary<string, XcEntity>();
			// Keys only in the active document count as added; keys only in the loaded file count
			// as removed.
			foreach (var keyEntityPair in assemblyEntities1)
				if (!assemblyEntities2.ContainsKey(keyEntityPair.Key))
					addedEntities.Add(keyEntityPair.Key, keyEntityPair.Value);
			foreach (var keyEntityPair in assemblyEntities2)
				if (!assemblyEntities1.ContainsKey(keyEntityPair.Key))
					removedEntities.Add(keyEntityPair.Key, keyEntityPair.Value);

			// Ignore any items under an added or removed item
			var onlyParentsHashSet = new HashSet<string>();
			// Shortest keys come first, so a parent is handled before its children. Any other
			// added key that starts with a kept key is dropped from both dictionaries; with added
			// keys "K" and "K2", only "K" is reported.
			foreach (string fullHierarchy in addedEntities.Keys.OrderBy(s => s.Length))
			{
				if (!onlyParentsHashSet.Contains(fullHierarchy))
				{
					foreach (var keyEntityPair in addedEntities.Where(a => a.Key != fullHierarchy && a.Key.StartsWith(fullHierarchy)))
						onlyParentsHashSet.Add(keyEntityPair.Key);
				}
			}
			foreach (string fullHierarchy in onlyParentsHashSet)
			{
				addedEntities.Remove(fullHierarchy);
				assemblyEntities1.Remove(fullHierarchy);
			}
			onlyParentsHashSet = new HashSet<string>();
			// The same parent-only filtering is applied to removed items, pruning
			// assemblyEntities2.
			foreach (string fullHierarchy in removedEntities.Keys.OrderBy(s => s.Length))
			{
				if (!onlyParentsHashSet.Contains(fullHierarchy))
				{
					foreach (var keyEntityPair in removedEntities.Where(a => a.Key != fullHierarchy && a.Key.StartsWith(fullHierarchy)))
						onlyParentsHashSet.Add(keyEntityPair.Key);
				}
			}
			foreach (string fullHierarchy in onlyParentsHashSet)
			{
				removedEntities.Remove(fullHierarchy);
				assemblyEntities2.Remove(fullHierarchy);
			}

			// Compare added or removed items
			foreach (var keyEntityPair in addedEntities)
			{
				var difference = new IfcComparisonDifference();
				difference.Entity = keyEntityPair.Value;
				difference.EntityHierarchy = keyEntityPair.Key;
				difference.DifferenceType = IfcComparisonDifferenceType.Add;
				difference.DifferenceDescription = "Item added to " + mainModelName;
				addDifferences.Add(difference);
				// Removing each added key leaves assemblyEntities1 holding only keys present in
				// both documents, which the move stage relies on when it indexes
				// assemblyEntities2.
				assemblyEntities1.Remove(keyEntityPair.Key);
			}
			foreach (var keyEntityPair in removedEntities)
			{
				var difference = new IfcComparisonDifference();
				difference.Entity = keyEntityPair.Value;
				difference.EntityHierarchy = keyEntityPair.Key;
				difference.DifferenceType = IfcComparisonDifferenceType.Remove;
				difference.DifferenceDescription = "Item added to " + secondModelName;
				addDifferences.Add(difference);
				assemblyEntities2.Remove(keyEntityPair.Key);
			}

			// Compare items that remain in both trees - find items which were moved
			foreach (var keyEntityPair in assemblyEntities1)
			{
				var entity1 = keyEntityPair.Value;
				var entity2 = assemblyEntities2[keyEntityPair.Key];
				// An item is unchanged when its origin is equal and either both geometries are
				// null or both exist with equal extents centres. Anything else counts as moved;
				// for example, the same origin with geometry on one side only is reported as a
				// move.
				if (GeomUtils.VectorEquals(entity1.Origin, entity2.Origin))
				{
					if (entity1.Geometry != null && entity2.Geometry != null)
					{
						var extents1 = entity1.Geometry.GetExtents(true);
						var extents2 = entity2.Geometry.GetExtents(true);
						if (GeomUtils.VectorEquals(extents1.GetCenterPoint(), extents2.GetCenterPoint()))
							continue;
					}
					else if (entity1.Geometry == null && entity2.Geometry == null)
						continue;
				}
				var diffEntity = new IfcComparisonDifference();
				diffEntity.Entity = entity1;
				diffEntity.SecondaryEntity = entity2;
				diffEntity.EntityHierarchy = keyEntityPair.Key;
				diffEntity.DifferenceType = IfcComparisonDifferenceType.Move;
				diffEntity.DifferenceDescription = "Origin changed: Item was moved";
				moveDifferences.Add(diffEntity);
			}

			// Ignore children of a move difference
			var onlyParentMoveDifferences = new List<IfcComparisonDifference>();
			// Moves are sorted by hierarchy length so parents come first, and descendants of a
			// moved item are dropped from the list. Every moved item's key and every descendant
			// key leaves both dictionaries, so the geometry stage does not compare them again.
			foreach (var difference in moveDifferences.OrderBy(d => d.EntityHierarchy.Length))
			{
				foreach (var innerDifference in moveDifferences.Where(d => d.EntityHierarchy != difference.EntityHierarchy && d.EntityHierarchy.StartsWith(difference.EntityHierarchy)))
					onlyParentMoveDifferences.Add(innerDifference);
				assemblyEntities1.Remove(difference.EntityHierarchy);
				assemblyEntities2.Remove(difference.EntityHierarchy);
			}
			foreach (var difference in onlyParentMoveDifferences)
			{
				moveDifferences.Remove(difference);
				assemblyEntities1.Remove(difference.EntityHierarchy);
				assemblyEntities2.Remove(difference.EntityHierarchy);
			}

			// Compare leftover items for geometry changes
			foreach (var keyValuePair in assemblyEntities1)
			{
				var entity1 = keyValuePair.Value;
				var entity2 = assemblyEntities2[keyValuePair.Key];
				var geometry1 = entity1.Geometry;
				var geometry2 = entity2.Geometry;
				// Two null geometries mean there is nothing to compare. The description narrows
				// from "Geometry Changed" (one side missing) to mesh count and then vertices. An
				// item is skipped only when both are XcModels whose meshes pair up with equal
				// vertex counts and every vertex pair passes VectorEquals.
				if (geometry1 != null || geometry2 != null)
				{
					string description = "Geometry Changed";

					if (geometry1 != null && geometry2 != null)
					{
						description = "Different Number of Meshes";

						var model1 = geometry1 as XcModel;
						if (model1 != null)
						{
							var model2 = geometry2 as XcModel;
							if (model2 != null)
							{
								if (model1.Meshes.Count == model2.Meshes.Count)
								{
									description = "Same Number of Meshes; Vertices Do Not Match";
									// Zip pairs meshes and vertices by index. The length check
									// before the vertex Zip matters because Zip stops at the
									// shorter sequence.
									if (model1.Meshes.Zip(model2.Meshes, (mesh1, mesh2) => mesh1.MeshData.Vertices.Length == mesh2.MeshData.Vertices.Length
										&& mesh1.MeshData.Vertices.Zip(mesh2.MeshData.Vertices, (v1, v2) => GeomUtils.VectorEquals(v1, v2)).All(equal => equal)).All(equal => equal))
										continue;
								}
							}
						}
					}
					var difference = new IfcComparisonDifference();
					difference.Entity = entity1;
					difference.SecondaryEntity = entity2;
					difference.EntityHierarchy = keyValuePair.Key;
					difference.DifferenceType = IfcComparisonDifferenceType.GeometryChange;
					difference.DifferenceDescription = description;
					changeDifferences.Add(difference);
				}
			}
			var onlyParentChangedDifferences = new List<IfcComparisonDifference>();
			// The same parent-only filtering as for moves is applied to geometry changes.
			foreach (var difference in changeDifferences.OrderBy(d => d.EntityHierarchy.Length))
			{
				foreach (var innerDifference in changeDifferences.Where(d => d.EntityHierarchy != difference.EntityHierarchy && d.EntityHierarchy.StartsWith(difference.EntityHierarchy)))
					onlyParentChangedDifferences.Add(innerDifference);
				assemblyEntities1.Remove(difference.EntityHierarchy);
				assemblyEntities2.Remove(difference.EntityHierarchy);
			}
			foreach (var difference in onlyParentChangedDifferences)
			{
				changeDifferences.Remove(difference);
				assemblyEntities1.Remove(difference.EntityHierarchy);
				assemblyEntities2.Remove(difference.EntityHierarchy);
			}

			// The final list holds added and removed items first, then moves, then geometry
			// changes.
			var combinedDifferences = new List<IfcComparisonDifference>();
			combinedDifferences.AddRange(addDifferences);
			combinedDifferences.AddRange(moveDifferences);
			combinedDifferences.AddRange(changeDifferences);
			combinedDifferences.AddRange(geometryChangeDifferences);

			Differences = new ObservableCollection<IfcComparisonDifference>(combinedDifferences);

			UncheckDifferences(combinedDifferences);

			stopWatch.Stop();

			// The new window is owned by the main window and titled with both file names.
			_currentComparisonWindow = new IfcComparisonWindow(this);
			_currentComparisonWindow.Title = mainModelName + " Compared to " + secondModelName;
			_currentComparisonWindow.Owner = System.Windows.Application.Current.MainWindow;
			_currentComparisonWindow.Show();
		}

		/// <summary>
		/// Indexes the active document's Items tree by entity ID, skipping -1 and keeping the first
		/// entity for a repeated ID. It then unchecks each difference's matching entity and every
		/// ancestor, following Parent up to the root.
		/// </summary>
		public void UncheckDifferences(List<IfcComparisonDifference> differences)
		{
			var assemblyEntities = new Dictionary<int, XcEntity>();
			foreach (var entity in _mainVM.ActiveDoc.GetTree(eTreeStyle.Items).GetFlatTreeItems(true))
				if (entity.ID != -1 && !assemblyEntities.ContainsKey(entity.ID))
					assemblyEntities.Add(entity.ID, entity);
			foreach (var difference in differences)
			{
				if (assemblyEntities.ContainsKey(difference.Entity.ID))
				{
					XcEntity parent = assemblyEntities[difference.Entity.ID];
					while (parent != null)
					{
						parent.IsChecked = false;
						parent = parent.Parent;
					}
				}
			}
		}

		/// <summary>
		/// Progress callback passed to XcDoc.Load, forwarding the percentage and message to the
		/// main view model.
		/// </summary>
		private void ProgressChanged(int progress, string message)
		{
			_mainVM.Progress = progress;
			_mainVM.SetStatusMessage(message);
		}

		protected override void OnClose()
		{
			// WindowClosing prevents calling Close on a window that is already closing. The
			// window's Differences collection is then emptied in place rather than replaced.
			if (_currentComparisonWindow != null)
				if (!_currentComparisonWindow.WindowClosing)
					_currentComparisonWindow.Close();
			Differences.Clear();
		}
	}
}
