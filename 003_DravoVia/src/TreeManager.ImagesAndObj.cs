/*
 * Builds tree entities and viewport geometry from image files and OBJ meshes, and writes selected
 * models back out as OBJ. Imported images are re-encoded as PNG and stored in the document's
 * Resources under their path with forward slashes. CreateImages later uses those bytes to rebuild
 * textured planes for restored entities. OBJ imports register their source files through
 * ResourceUtils and keep the returned hashes in CustomData, which Material reads to rebuild the
 * model. Each created geometry is added to the main window's geometry layer, usually followed by a
 * Refresh so the viewport shows it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using DravoVia.Commands;
using DravoVia.Core;
using NLog;
using DravoVia.Geometry;
using DravoVia.UI;
using FOpenFileDialog = Microsoft.Win32.OpenFileDialog;
using FSaveFileDialog = Microsoft.Win32.SaveFileDialog;

namespace DravoVia
{
	/// <summary>
	/// Manager for creating a tree view and handling it's logic
	/// </summary>
	public partial class TreeManager : ViewModelBase
	{
		/// <summary>
		/// A markup or an entity gives its note; any other data context, including null, gives
		/// null.
		/// </summary>
		public string GetNote(object dataContext)
		{
			if (dataContext is XcMarkup markup)
				return markup.Note;

			if (dataContext is XcEntity entity)
				return entity.Note;

			return null;
		}

		/// <summary>
		/// Walks the entity tree depth-first and rebuilds an XcPlane from doc.Resources for each
		/// entity that carries the image icon path set by GetImportImageFromPath, then recurses
		/// into the children.
		/// </summary>
		public void CreateImages(IEnumerable<XcEntity> ents, XcDoc doc)
		{
			foreach (var ent in ents)
			{
				if (ent.ImgSource == "/XceleRAYtorResources;component/Images/Component_Images3.png")
				{
					// PlanePath takes priority over OriginalPath when both keys exist, and the
					// chosen key name also decides below whether the origin is shifted.
					string fName = "";
					if (ent.CustomData.ContainsKey("PlanePath"))
					{
						fName = "PlanePath";
					}
					else if (ent.CustomData.ContainsKey("OriginalPath"))
					{
						fName = "OriginalPath";
					}

					if (doc.Resources.ContainsKey(ent.CustomData[fName]))
					{
						XcPlane plane = new XcPlane();
						var b = doc.Resources[ent.CustomData[fName]];
                        // The bitmap is decoded only to read its pixel size and is disposed with
                        // the stream.
                        int x = 0, y = 0;
                        using (var ms = new MemoryStream(b))
                        {
                            var img = new System.Drawing.Bitmap(ms);
                            x = img.Width;
                            y = img.Height;
                        }
                        plane.BitmapImageBytes = b;
						plane.TextureHash = ent.CustomData[fName];
                        // The aspect ratio is width over height, so an 800x400 image calls
                        // SetHeight(2).
                        plane.SetHeight((float)x / y);
						if (fName == "PlanePath")
						{
							// For entities stored under PlanePath, the origin is moved by half the
							// right extent and half the down extent.
							plane.Origin += (plane.DirectionRight * ((plane.DirectionRightSize)/2));
							plane.Origin += (plane.DirectionDown *((plane.DirectionDownSize)/2));
                        }
						plane.OutlineColor = _mainWindowViewModel.Settings.UserSettings.SelectedItemColor;
						// The entity's transform is applied to the plane after the plane has been
						// built.
						plane.Transform = ent.Transform;
						ent.Geometry = plane;
						_mainWindowViewModel.GetGeometryLayer().Geometry.Add(plane);
						_mainWindowViewModel.Refresh();
					}
				}
				if (ent.Children.Count > 0)
				{
					CreateImages(ent.Children, doc);
				}
			}
		}

		public void ImportImage()
		{
			XcDoc doc = _mainWindowViewModel.ActiveDoc;
			if (doc == null)
				return;

			// Images can only be imported into ComponentBrowser or MoldAssembly trees; other
			// styles get a message and nothing is opened.
			if (doc.ActiveTree.Style != eTreeStyle.ComponentBrowser && doc.ActiveTree.Style != eTreeStyle.MoldAssembly)
			{
				_mainWindowViewModel.DisplayMessage("Import Image is not allowed for TreeStyle: " + doc.ActiveTree.Style +
										  " (Allowed types: ComponentBrowser & MoldAssembly)");
				return;
			}

			var dlg = new FOpenFileDialog();
			dlg.Filter = "Image Files (*.bmp, *.jpg, *.gif, *.png, *.ico, *.emf, *.exif, *.tiff)|*.bmp;*.jpg;*.gif;*.png;*.ico;*.emf;*.exif;*.tiff";

			if (dlg.ShowDialog() == true)
			{
				string filename = dlg.FileName;
				ImportImageFromPath(filename, doc);
			}
		}


		/// <summary>
		/// Stores the raw file bytes without creating any geometry. The extension test uses a
		/// lowercased copy, but the key keeps the original casing with backslashes turned into
		/// slashes. A missing file or another extension leaves Resources unchanged.
		/// </summary>
		public void ImportImageToResources(string path, XcDoc doc)
		{
			if (File.Exists(path))
			{
				string filename = path.ToLower();
				if (filename.EndsWith(".bmp") || filename.EndsWith(".jpg") || filename.EndsWith(".gif") ||
					filename.EndsWith(".png") || filename.EndsWith(".ico") || filename.EndsWith(".emf"))
				{
					string key = path.Replace('\\', '/');
					var b = File.ReadAllBytes(path);
					// Removing first lets a re-import replace the stored bytes instead of throwing
					// on a duplicate key.
					if (doc.Resources.ContainsKey(key))
					{
						doc.Resources.Remove(key);
					}
					doc.Resources.Add(key, b);
				}
			}
		}

		public void ImportImageFromPath(string path, XcDoc doc, bool openTransformWindow = true)
		{
			GetImportImageFromPath(path, doc, openTransformWindow);
		}
		/// <summary>
		/// The steps run in this order: store the resource, add the plane to the layer, run
		/// NewTreeItemCommand and push it onto the undo stack, then fill in and select the entity
		/// it created.
		/// </summary>
		public XcEntity GetImportImageFromPath(string path, XcDoc doc, bool openTransformWindow = true)
		{
			string key = path.Replace('\\', '/');
			byte[] b;
			// Whatever the source format, the bytes kept in Resources and on the plane are PNG.
			var img = System.Drawing.Image.FromFile(path);
			using (var ms = new MemoryStream())
			{
				img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				b = ms.ToArray();
			}
			if (doc.Resources.ContainsKey(key))
			{
				doc.Resources.Remove(key);
			}
			doc.Resources.Add(key, b);

			//Creating plane from image path

			var geom = new XcPlane();
			geom.BitmapImageBytes = b;
			geom.SetHeight((float)img.Width / img.Height);
			geom.OutlineColor = _mainWindowViewModel.Settings.UserSettings.SelectedItemColor;
			// Here TextureHash is the bare file name, while CreateImages sets it to the resource
			// key.
			geom.TextureHash = Path.GetFileNameWithoutExtension(path);
			_mainWindowViewModel.GetGeometryLayer().Geometry.Add(geom);
			var cmd = new NewTreeItemCommand(doc.ActiveTree, doc);

			cmd.Execute();

			doc.InsertUndoCommand(cmd);
			var entity = cmd.TreeItem;
			entity.ImgSource = "/XceleRAYtorResources;component/Images/Component_Images3.png";
			entity.TreeName = Path.GetFileNameWithoutExtension(path);
			entity.Geometry = geom;
			// Both keys hold the same key, so on restore CreateImages picks PlanePath and applies
			// the origin shift.
			entity.CustomData.Add("OriginalPath", key); //source file
			entity.CustomData.Add("PlanePath", key);
			_mainWindowViewModel.Refresh();
			doc.SelectEntity(entity, false);

			if (openTransformWindow)
			{
				// Activating the transform tool lets the new plane be placed right after import.
				_mainWindowViewModel.Tools["TransformCommand"].IsActive = true;
			}

			return entity;
		}

		private void ImportObj()
		{
			var dlg = new FOpenFileDialog();
			dlg.Filter = "Obj Files (*.obj)|*.obj";
			if (dlg.ShowDialog() == true)
			{
				ImportObjFromPath(dlg.FileName);
			}
		}

		/// <summary>
		/// With an active document, the OBJ becomes one entity appended to the active tree. Without
		/// one, a new document is created whose tree of style Nothing holds one entity per mesh,
		/// and it becomes the active document.
		/// </summary>
		public void ImportObjFromPath(string filename)
		{
			if (_mainWindowViewModel.ActiveDoc != null)
			{
				var e = ImportObjAsEntity(filename, _mainWindowViewModel.ActiveDoc);
				if (e == null)
					return;

				_mainWindowViewModel.ActiveDoc.ActiveTree.Items.Add(e);
				return;
			}
			
			var data = ObjReader.Read(filename);
			// A null model means the read failed; the error is logged, shown, and no document is
			// created.
			if (data.Model == null)
			{
				string msg = "Error during obj loading";
				_log.Error(msg);
				_mainWindowViewModel.DisplayMessage(msg);
				return;
			}

			var doc = new XcDoc();
			doc.Filename = filename;
			var tree = new XcTree(eTreeStyle.Nothing);

			var layer = _mainWindowViewModel.GetGeometryLayer();
			foreach (var mesh in data.Model.Meshes)
			{
				var entity = new XcEntity(doc);
				entity.TreeName = mesh.Tag;
				entity.ImgSource = "/XceleRAYtorResources;component/Images/Component_Images.png";
				entity.Geometry = mesh;
				layer.Geometry.Add(mesh);
				tree.Items.Add(entity);
			}
			doc.Trees.Add(tree);
			doc.ActiveTree = tree;
			doc.IsLoaded = true;
			_mainWindowViewModel.ActiveDoc = doc;
		}

		/// <summary>
		/// lastPart names the stored resource files (lastPart.obj and lastPart.mtl) and defaults to
		/// the OBJ file name without extension.
		/// </summary>
		public XcEntity ImportObjAsEntity(string filename, XcDoc doc, string lastPart = null, string materialFile = null)
		{
			var entity = new XcEntity(doc);
			entity.ImgSource = "/XceleRAYtorResources;component/Images/Component_Images.png";
			entity.TreeName = Path.GetFileNameWithoutExtension(filename);

			var data = ObjReader.Read(filename);
			entity.Geometry = data.Model;

			_mainWindowViewModel.GetGeometryLayer().Geometry.Add(entity.Geometry);

			if (String.IsNullOrEmpty(lastPart))
				lastPart = Path.GetFileNameWithoutExtension(filename);

			// The returned hashes are what Material later uses to look up the stored OBJ and MTL
			// bytes.
			entity.CustomData["GeometryHash"] = ResourceUtils.AddFile(_mainWindowViewModel.ActiveDoc, entity, filename, lastPart + ".obj", "");
			if (!String.IsNullOrEmpty(data.MaterialPath))
			{
				entity.CustomData[@"MaterialHash"] = ResourceUtils.AddFile(_mainWindowViewModel.ActiveDoc, entity, data.MaterialPath, lastPart + ".mtl", "");
			}

			// A sidecar file with the same base name and a .points extension, as written by
			// ExportObj, fills ObjPoints.
			if (File.Exists(Path.ChangeExtension(filename, ".points")))
			{
				entity.ObjPoints.AddRange(ObjReader.ReadPoints(Path.ChangeExtension(filename, ".points")));
			}

			_mainWindowViewModel.Refresh();
			return entity;
		}

		public async void ExportObj()
		{
			// Only entities whose geometry is an XcModel are exported; with none selected, no
			// dialog appears.
			var selectedGeometries = _mainWindowViewModel.ActiveDoc.SelectedEntities.Where(s => s.Geometry is XcModel).ToList();
			if (selectedGeometries.Count == 0)
				return;
			var model = new XcModel { Label = selectedGeometries.First().MarkNumber, Name= selectedGeometries.First().TreeName };
			var materials = new List<XcMaterial>();
			// The set removes duplicate part names, so the dialog is prefilled only when every
			// selected entity maps to the same name.
			var parts = new HashSet<string>();
			foreach (var selectedGeometrie in selectedGeometries)
			{
				model.Meshes.Add((XcMesh)selectedGeometrie.Geometry);
				if (!String.IsNullOrEmpty(selectedGeometrie.ObjPath))
				{
					parts.Add(Path.GetFileNameWithoutExtension(selectedGeometrie.ObjPath));
				}
				else
				{
					parts.Add(Path.GetFileNameWithoutExtension(selectedGeometrie.TreeName));
				}
			}
			var dlg = new FSaveFileDialog();
			dlg.Filter = "Obj Files (*.obj)|*.obj";
			if (parts.Count == 1)
			{
				dlg.FileName = parts.First() + ".obj";
			}

			if (dlg.ShowDialog() == true)
			{
				var filename = dlg.FileName;
				string materialFile = null;
				if (materials.Count > 0)
				{
					materialFile = Path.ChangeExtension(filename, ".mtl");
				}

				// write points to extra file in case we have shrinkConstraint points				
				if (selectedGeometries.Count == 1 && selectedGeometries[0].ObjPoints.Count > 0)
				{
					ObjWriter.WritePoints(Path.ChangeExtension(filename, ".points"), selectedGeometries[0].ObjPoints);
				}

				// this is async to avoid freezes while writing large files
				string err;
				// When materialFile is null, Path.GetFileName returns null, so no material file
				// name is passed.
				bool result = await ObjWriter.WriteAsync(model, filename, Path.GetFileName(materialFile), materials,
					_mainWindowViewModel.Settings.UserSettings.SelectedMeasurementUnits);
				if (result == false)
				{
					err = "Error during obj writing";
					_log.Error(err);
					_mainWindowViewModel.DisplayMessage(err);
					return;
				}

				if (materials.Count > 0)
				{
					result = await ResourceUtils.WriteMaterialsAsync(materialFile, materials);

					if (result == false)
					{
						err = "Error during material writing";
						_log.Error(err);
						_mainWindowViewModel.DisplayMessage(err);
						return;
					}
				}
			}
		}
		/// <summary>
		/// Rebuilds an entity's model from stored resources, but only for entities with a
		/// MaterialHash. The MTL bytes go to one temp file and the OBJ bytes, if present, to
		/// another; the reader gets the first path and the second file's name.
		/// </summary>
		void Material(XcEntity ent)
		{
			if(ent.CustomData.ContainsKey("MaterialHash"))
			{
				string txhash;
				txhash = ent.CustomData["MaterialHash"];
				var b = _mainWindowViewModel.ActiveDoc.Resources[txhash];

				string tempPath = Path.GetTempFileName();
				string tempPath2 = Path.GetTempFileName();
				System.IO.File.WriteAllBytes(tempPath, b);
				
				ObjData data;
				if (ent.CustomData.ContainsKey("GeometryHash"))
				{
					txhash = ent.CustomData["GeometryHash"];
					b = _mainWindowViewModel.ActiveDoc.Resources[txhash];
					System.IO.File.WriteAllBytes(tempPath2, b);
					data = ObjReader.Read(tempPath, Path.GetFileName(tempPath2));
					
				}
				else
					data = ObjReader.Read(tempPath, null);
				
				
				ent.Geometry = data.Model;
				if (ent.CustomData.ContainsKey("Transform"))
				{

					// The stored transform is set on the model and on each of its meshes so that
					// they display in the same place.
					var transform = XcMatrix.FromHash(ent.CustomData["Transform"]);
					ent.Geometry.Transform = transform;
					// all meshes of model should also be transformed for correct indication							
					if (ent.Geometry is XcModel geomLocal)
					{
						geomLocal.Meshes.ForEach(item => item.Transform = transform);
					}
				}
				_mainWindowViewModel.GetGeometryLayer().Geometry.Add(ent.Geometry);
				// GetTempFileName creates both files even when there is no geometry hash, so both
				// are deleted here.
				File.Delete(tempPath);
				File.Delete(tempPath2);
			}

		}

		/// <summary>
		/// Cloning is delegated completely to DataCloning, which receives the main window view
		/// model.
		/// </summary>
		public void CloneData()
		{
			DataCloning.Clone(_mainWindowViewModel);
		}
	}
}
