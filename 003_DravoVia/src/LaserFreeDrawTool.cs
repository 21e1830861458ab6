/*
 * Lets the user draw a chain of laser line segments on the plane of one face of the selected
 * step's concrete model. On start it finds the step from the current selection, or deactivates
 * itself if there is none, and then shows only that step's concrete model and its visible
 * excavation children. The first left click picks a face and draws a transparent plane plus snap
 * nodes at the face's vertices and edge midpoints. Mouse moves project the cursor onto that plane
 * and preview the next segment, and later clicks commit points. Closing clears the layers and
 * turns scene selection back on.
 */
using System.Collections.Generic;
using System.Linq;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
	public class LaserFreeDrawTool : ToolBase
	{
		/// <summary>
		/// Segments are stored as point pairs, with each segment's start repeated, so clicks at A,
		/// B, C give A, B, B, C. Null until the first point is placed.
		/// </summary>
		private XcLines m_LaserLines;
		/// <summary>
		/// Step entity that owns the drawing; when it is null, SelectConcreteFaces does nothing and
		/// the new tree item has no parent step.
		/// </summary>
		private XcEntity m_Step;
		private XcFace m_Face;
		/// <summary>
		/// While set, SelectActiveEntities notifications are ignored, so the tool's own tree edits
		/// cannot deactivate it.
		/// </summary>
		private bool m_UpdateTree;
		/// <summary>
		/// Anchor of the preview segment; null until the first point is clicked, which is why
		/// OnMouseMove shows only a dot before then.
		/// </summary>
		private XcVector3? m_StartPoint;
		/// <summary>
		/// Latest cursor position on the face plane, after any node or Shift snapping; clicks
		/// commit this value, not the click coordinates.
		/// </summary>
		private XcVector3 m_EndPoint;
		/// <summary>
		/// Construction layer holds the face plane; the surface layer holds the preview and is
		/// cleared on every mouse move.
		/// </summary>
		XcLayer m_ConstructionLayer = new XcLayer();
		XcLayer m_SurfaceLayer = new XcLayer();

		protected override void OnStart()
		{
			// The step must be resolved first because SelectConcreteFaces reads m_Step.
			GetSelectedStep();
			if (m_Step == null)
			{
				IsActive = false;
				return;
			}
			SelectConcreteFaces();
			_mainVM.ViewManager.SelectionEnabled = false;
		}

		public LaserFreeDrawTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Laser, eDocType.Project, eTreeStyle.PAXcelerate, "Surface", eCommandLocation.Laser, eCyteRelRequirements.None)
		{
			_mainVM = mainVM;
			// Both layers are registered once per tool instance and afterwards only cleared, never
			// re-added.
			_mainVM.Scene.AddLayer(nameof(m_ConstructionLayer), m_ConstructionLayer);
			_mainVM.Scene.AddLayer(nameof(m_SurfaceLayer), m_SurfaceLayer);
		}

		protected override void OnClose()
		{
			SelectConcreteFaces();
			// Nulling the lines and face makes the next run pick a face again and create a new
			// tree item instead of extending the old one.
			m_LaserLines = null;
			m_Face = null;
			m_ConstructionLayer.Clear();
			m_SurfaceLayer.Clear();
			_mainVM.ViewManager.NodeLayer.Clear();
			m_StartPoint = null;
			_mainVM.ViewManager.SelectionEnabled = true;
			_mainVM.ViewManager.HideNodeLayer();
		}

		/// <summary>
		/// A change to the active-entity selection ends the tool unless the tool itself set
		/// m_UpdateTree.
		/// </summary>
		protected override void OnActiveDocPropertyChanged(string propertyName)
		{
			if (m_UpdateTree)
			{
				return;
			}
			if (propertyName == "SelectActiveEntities")
			{
				IsActive = false;
			}
		}
		public override void OnMouseClick(int x, int y, System.Windows.Input.MouseButton changedButton, int clickCount)
		{
			var tempdoc = _mainVM.ActiveDoc;
			if (tempdoc == null)
			{
				return;
			}
			if (IsActive && changedButton == System.Windows.Input.MouseButton.Left)
			{
				// Click handling has two phases: the first click picks a face, and later clicks
				// add points on its plane.
				if (m_Face == null) //Pick a face first
				{
					GetHoveredFace();
					if (m_Face == null)
					{
						return;
					}
					// The plane is centred on the face extents and sized from the face area, so an
					// area of 4 gives a size of sqrt(4) * 10 = 20.
					var plane = new XcPlane(m_Face.GetExtents().GetCenterPoint(), m_Face.GetFacingDirection());
					plane.Size = (float)System.Math.Sqrt(m_Face.Area) * 10;
					plane.IsTransparent = true;
					var drawColor = _mainVM.Settings.UserSettings.PlaneColor;
					plane.DrawColor = drawColor;
					// Each channel is halved for the outline, so (200, 100, 50) becomes (100, 50,
					// 25).
					XcColor newComplementaryColor = new XcColor(
						(int)(drawColor.R * 0.5f),
						(int)(drawColor.G * 0.5f),
						(int)(drawColor.B * 0.5f)
					);
					plane.OutlineColor = newComplementaryColor;
					plane.HasOutline = true;
					m_ConstructionLayer.Geometry.Add(plane);
					var boundaryVertices = m_Face.GetVerticies().ToList();
					var midpoints = new List<XcVector3>();
					// Midpoints are taken only between consecutive stored points of each polygon,
					// so a polygon with n points yields n - 1 midpoints.
					foreach (XcLines polygon in m_Face.Polygons)
					{
						for (int i = 1; i < polygon.Points.Count; i++)
						{
							midpoints.Add(new XcVector3(
								(polygon.Points[i].X + polygon.Points[i - 1].X) / 2,
								(polygon.Points[i].Y + polygon.Points[i - 1].Y) / 2,
								(polygon.Points[i].Z + polygon.Points[i - 1].Z) / 2
							));
						}
					}
					// These nodes are the XcPoint hits that OnMouseMove snaps to, so old nodes are
					// removed first.
					_mainVM.ViewManager.NodeLayer.Clear();
					foreach (var vertex in boundaryVertices)
					{
						var vertexPoint = new XcPoint();
							vertexPoint.Position = vertex;
							vertexPoint.ScreenRadius = 8;
							vertexPoint.DrawColor = _mainVM.Settings.UserSettings.SelectionNodeColor;
						_mainVM.ViewManager.NodeLayer.Geometry.Add(vertexPoint);
					}
					foreach (var midpoint in midpoints)
					{
						var vertexPoint = new XcPoint();
						vertexPoint.Position = midpoint;
						vertexPoint.ScreenRadius = 8;
						vertexPoint.DrawColor = _mainVM.Settings.UserSettings.MidpointNodeColor;
						_mainVM.ViewManager.NodeLayer.Geometry.Add(vertexPoint);
					}
					SelectConcreteFaces();
					return;
				}
				_mainVM.ViewManager.SelectionEnabled = false;
				// The committed point becomes the anchor of the next preview segment.
				m_StartPoint = m_EndPoint;
				// The first point only starts the line object and marks a node; nothing is added
				// to the tree yet.
				if (m_LaserLines == null)
				{
					m_LaserLines = new XcLines();
					m_LaserLines.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
					m_LaserLines.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;
					m_LaserLines.Points.Add(m_EndPoint);

					XcPoint vertexPoint = new XcPoint();
					vertexPoint.ScreenRadius = 8;
						vertexPoint.DrawColor = _mainVM.Settings.UserSettings.PlaneColor;
						vertexPoint.Position = m_EndPoint;

					_mainVM.ViewManager.NodeLayer.Geometry.Add(vertexPoint);
					return;
				}
				else if (m_LaserLines.Points.Count == 1)
				{
					// On the second point, an undoable command creates the tree item. The same
					// XcLines object goes both to the item and to the laser layer, so later points
					// show up in both.
					NewTreeItemCommand cmd = new(m_Step, tempdoc);
					cmd.Execute();
					tempdoc.InsertUndoCommand(cmd);
					var treeItem = cmd.TreeItem;
					treeItem.TreeName = "Laser";
					treeItem.IsTreeNameReadOnly = false;
					treeItem.ImgSource = "DrawingPath.png";
					treeItem.Geometry = m_LaserLines;
					_mainVM.LaserManager.LaserLayer.Geometry.Add(m_LaserLines);

					m_UpdateTree = true;
					treeItem.Parent.IsExpanded = true;
					treeItem.IsHighlighted = false;
					m_UpdateTree = false;
				}
				// From the third point onward, the previous end is repeated so each segment stays
				// a separate pair.
				if (m_LaserLines.Points.Count > 1)
				{
					XcVector3 lastPoint = m_LaserLines.Points.Last();
					m_LaserLines.Points.Add(lastPoint);
				}
				m_LaserLines.Points.Add(m_EndPoint);
			}
		}

		public override void OnMouseMove(int x, int y, XcVector3 delta, System.Windows.Input.MouseButtonState left, System.Windows.Input.MouseButtonState right, System.Windows.Input.MouseButtonState middle, bool isTouchEvent)
		{
			if (IsActive)
			{
				if (m_Face != null)
				{
					// The preview is rebuilt from scratch on each move.
					m_SurfaceLayer.Clear();
					var centerPoint = m_Face.GetExtents().GetCenterPoint();
					var normal = m_Face.GetFacingDirection();
					normal.Normalize();
					var ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);
					// The camera ray is turned into a segment 1000 units long and intersected with
					// the plane through the face centre along the face normal.
					m_EndPoint = GeomUtils.isect_line_plane_v3(
						ray.Origin,
						ray.Origin + ray.Direction * 1000,
						centerPoint, normal, false);

					if (m_StartPoint != null)
					{
						// Snapping to a hovered node takes priority over Shift snapping.
						if (_mainVM.ViewManager.MouseOverHit != null && _mainVM.ViewManager.MouseOverHit.Geometry as XcPoint != null)
						{
							var drawingLine = new XcLine(m_StartPoint!.Value, (_mainVM.ViewManager.MouseOverHit.Geometry as XcPoint).Position);
							drawingLine.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
							drawingLine.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;
							m_EndPoint = (_mainVM.ViewManager.MouseOverHit.Geometry as XcPoint).Position;
							m_SurfaceLayer.Geometry.Add(drawingLine);
							_mainVM.Refresh();
							return;
						}
						else if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightShift))
						{
							var snapToPoint = LaserUtils.GetSnapToPoint(m_EndPoint, normal, m_StartPoint.Value);
							var drawingLine = new XcLine(m_StartPoint.Value, snapToPoint);
							drawingLine.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
							drawingLine.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;
							m_EndPoint = snapToPoint;
							m_SurfaceLayer.Geometry.Add(drawingLine);
							_mainVM.Refresh();
							return;
						}
						else
						{
							var drawingLine = new XcLine(m_StartPoint.Value, m_EndPoint);
							drawingLine.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
							drawingLine.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;
							m_SurfaceLayer.Geometry.Add(drawingLine);
							_mainVM.Refresh();
							return;
						}
					}
					else
					{
						// Before the first point exists, only a small dot marks where the click
						// would land, snapped to a hovered node if there is one.
						if (_mainVM.ViewManager.MouseOverHit != null && _mainVM.ViewManager.MouseOverHit.Geometry as XcPoint != null)
						{
							m_EndPoint = (_mainVM.ViewManager.MouseOverHit.Geometry as XcPoint).Position;
						}
						XcPoint vertexPoint = new XcPoint();
						vertexPoint.ScreenRadius = 4;
						vertexPoint.DrawColor = _mainVM.Settings.UserSettings.PlaneColor;
						vertexPoint.Position = m_EndPoint;
						m_SurfaceLayer.Geometry.Add(vertexPoint);
						_mainVM.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// The hit chain must be model, then mesh, then entity. If the entity is not a face, m_Face
		/// keeps its previous value.
		/// </summary>
		private void GetHoveredFace()
		{
			//model -> mesh -> entity
			var hitInfo = _mainVM.ViewManager.MouseOverHit;
			if (hitInfo != null && hitInfo.InnerHitInfo != null && hitInfo.InnerHitInfo.InnerHitInfo != null)
			{
				var surface = hitInfo.Geometry as XcModel;
				var mesh = hitInfo.InnerHitInfo.Geometry as XcMesh;
				var entity = hitInfo.InnerHitInfo.InnerHitInfo.Geometry;
				if (surface == null || mesh == null || entity == null)
				{
					return;
				}
				var face = entity as XcFace;
				if (face != null) //Ensure the picked entity is a face. It's possible for it to be an edge, vertex, or other kinds of entities.
				{
					m_Face = face;
				}
			}
		}
		/// <summary>
		/// Only the first selected entity is checked, and it is accepted if it is a step or the
		/// direct child of a step.
		/// </summary>
		private void GetSelectedStep()
		{
			m_Step = null;
			if (_mainVM.ActiveDoc == null || _mainVM.ActiveDoc.ActiveTree.Style != eTreeStyle.PAXcelerate) //Ensure the active tree is the paxcelerate tree
			{
				_mainVM.DisplayMessage("Please switch to PAXcelerate tree first to access laser drawing.");
				return;
			}
			XcEntity? selectedEntity = _mainVM.ActiveDoc.GetSelectedEntities().FirstOrDefault();
			if (selectedEntity == null)
			{
				_mainVM.DisplayMessage("Please select a step to continue.");
				return;
			}
			if (selectedEntity.IsStep)
			{
				m_Step = selectedEntity;
				return;
			}
			if (selectedEntity.Parent != null && selectedEntity.Parent.IsStep)
			{
				m_Step = selectedEntity.Parent;
				return;
			}
			_mainVM.DisplayMessage("Please select a step to continue.");
		}


		public void SelectConcreteFaces()
		{
			var doc = _mainVM.ActiveDoc;
			if (doc == null)
			{
				return;
			}
			XcEntity? pickedEntity = m_Step;
			if (pickedEntity == null)
			{
				return;
			}
			// Visible excavation children are recorded before HideAll so they can be shown again
			// afterwards.
			List<XcEntity> visibleEntities = new();
			foreach (var child in pickedEntity.Children)
			{
				if (child.ImgSource == "Excavation.png" && child.IsVisible == true)
				{
					visibleEntities.Add(child);
				}
			}
			var paConcreteEntity = XcUtils.GetPAConcreteEntity(pickedEntity.Children);
			if (paConcreteEntity == null)
			{
				return;
			}
			// When active, everything is hidden and only the concrete model is shown, flat and
			// light gray. When inactive, its wireframe shading and colour are restored. Without a
			// concrete entity, nothing changes at all.
			if (IsActive)
			{
				_mainVM.ViewManager.SelectionEnabled = false;
				doc.HideAll();
				XcModel surface = paConcreteEntity.Geometry as XcModel;
				if (surface != null)
				{
					surface.ShadingMode = eShadingMode.Flat;
					paConcreteEntity.Geometry.DrawColor = XcColor.LightGray;
					paConcreteEntity.IsVisible = true;
				}
			}
			else
			{
				_mainVM.ViewManager.SelectionEnabled = true;
				if (paConcreteEntity != null)
				{
					XcModel surface = paConcreteEntity.Geometry as XcModel;
					if (surface != null)
					{
						surface.ShadingMode = eShadingMode.Surface_And_Wireframe;
						surface.DrawColor = _mainVM.Settings.UserSettings.ConcreteWireframeColor;
					}
				}
			}
			foreach (var visibleEntity in visibleEntities)
			{
				visibleEntity.IsVisible = true;
			}
		}
		/// <summary>
		/// Null before the first click and after the tool closes.
		/// </summary>
		public XcLines LaserLines => m_LaserLines;
		/// <summary>
		/// Setting a non-null face skips the face-picking click, but no plane or snap nodes are
		/// drawn for it.
		/// </summary>
		public XcFace SelectedFace
		{
			get => m_Face;
			set => m_Face = value;
		}
	}
}
