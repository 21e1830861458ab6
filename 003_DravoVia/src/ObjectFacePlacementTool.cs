/*
 * Lets the user pick a face on a concrete entity or an existing object entity, binds an object
 * entity to that face, and stores its position on the face as offsets in the entity's CustomData.
 * The face-selection jig drives picking; its end handler resolves the entity, builds a face frame
 * (center, up and right directions) through FacePlacementInfo and opens the placement window. The
 * handler fills Entity, Face, HorzDir, VertDir and FacePlacementInfo, and mouse dragging then
 * reads them. Each drag projects the hit point onto the face frame, rewrites the offsets and asks
 * the bracing manager to rebuild the geometry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
	public class ObjectFacePlacementTool : ToolBase
	{
		#region private data

		/// <summary>
		/// Holds the view manager's selection state, saved in OnStart while selection is turned off
		/// and restored in OnClose.
		/// </summary>
		private bool _selectionEnabled = true;
		private ObjectFacePlacementWindow _ObjectFacePlacementWindow = null;
		private BracingManager _bracingManager = null;
		private DravoVia.FaceSelectionJig _jig = null;
		private DravoVia.ViewManager _viewManager = null;
		/// <summary>
		/// Normalized through these fields directly after being set through the properties, so the
		/// stored vectors are unit length for the offset dot products.
		/// </summary>
		private XcVector3 _horzDir;
		private XcVector3 _vertDir;

		#endregion
		#region public properties

		public bool SelectionEnabled
		{
			get { return _selectionEnabled; }
			set { _selectionEnabled = value; }
		}

		public XcVector3 HorzDir
		{
			get { return _horzDir; }
			set { _horzDir = value; }
		}
		public XcVector3 VertDir
		{
			get { return _vertDir; }
			set { _vertDir = value; }
		}

		public XcVector3 FaceMousePos { get; set; }
		public List<XcFace> CoFaces { get; set; }
		public XcFace Face { get; set; }
		public XcFace SelectedFace { get; set; }
		public XcEntity Entity { get; set; }
		public XcVector3 FaceCenterConversion { get; set; }

		public FacePlacementInfo FacePlacementInfo { get; set; }
		/// <summary>
		/// When not null, the jig handler uses a fixed mouse point and the GetCreateOBJ overload
		/// that takes this value and the document, and DragObj adds 1 to both deltas.
		/// </summary>
		public string UnitTestObj { get; set; }

		#endregion

		/// <summary>
		/// Registers the jig under "FACEJIG" and fetches it back, sets it continuous, and
		/// subscribes to its end event, which starts binding.
		/// </summary>
		public ObjectFacePlacementTool( MainWindowViewModel mainVM ) : base( mainVM, eLicenseTypes.WALL_PLACEMENT, eDocType.DOCUMENT_ANY, eTreeStyle.CONSTRUCTION_SCHEDULE, "OBJECT FACE PLACEMENT", eCommandLocation.APP_MENU_TOOLS_BRACING, eCyteRelRequirements.NONE )
		{
			_bracingManager = _mainVM.BracingManager;
			_viewManager = _mainVM.ViewManager;

			AddJig( "FACEJIG", new DravoVia.FaceSelectionJig( _mainVM ) );
			_jig = GetJig( "FACEJIG" ) as DravoVia.FaceSelectionJig;
			_jig.Continuous = true;
			_jig.OnJigEnd += new EventHandler( _jig_OnJigEnd );
		}
		/// <summary>
		/// Copies the jig's input flag onto the tool; called after OpenWindow restarts the jig.
		/// </summary>
		private void InputsEnabled()
		{
			InputEventsEnabled = _jig.InputEventsEnabled;
		}

		/// <summary>
		/// Shows a hand cursor only over the bound entity's geometry. While dragging, view
		/// manipulation is turned off and the camera ray is hit-tested against Face, not the
		/// hovered geometry, so the object follows the face plane.
		/// </summary>
		public override void OnMouseMove( int x, int y, DravoVia.Geometry.XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent )
		{
			DravoVia.Geometry.HitInfo MouseHit = _viewManager.MouseOverHit;
			if (MouseHit != null && Entity != null)
			{
				if (MouseHit.Geometry == Entity.Geometry)
				{
					_mainVM.SetCursor( Cursors.Hand, false );
					if (_viewManager.IsDragging)
					{
						_mainVM.ViewManager.ManipulationEnabled = false;
						DravoVia.Geometry.XcRay r = _mainVM.Graphics.ActiveScene.ActiveCamera.GetRay( x, y );
						DravoVia.Geometry.HitInfo inf = Face.HitTest( x, y, r, null );
						if (inf != null)
						{
							DragObj( inf.HitPoint, Entity );
						}
					}
				}
				else
				{
					_mainVM.SetCursor( Cursors.Cross, false );
				}

			}

		}
		/// <summary>
		/// Clears hover feedback and closes the window for the drag; OnDragEnd reopens it.
		/// </summary>
		public override void OnDragStart( int x, int y, System.Windows.Input.MouseButton changedButton, DravoVia.Geometry.HitInfo mouseOverHit )
		{
			_viewManager.MouseOverLayer.Clear();

			CloseWindow();
		}
		/// <summary>
		/// Offsets are written only while the entity is the document's selected entity. Example:
		/// center (0,0,0), VertDir (0,0,1), HorzDir (1,0,0), mouse (0.5,0,0.25) gives rightDelta
		/// 0.5 and upDelta 0.25 before MetersToInches.
		/// </summary>
		public void DragObj( XcVector3 faceMousePos, XcEntity _entity )
		{
			if (_mainVM.ActiveDoc.SelectedEntity == _entity)
			{
				XcVector3 BCenter = FacePlacementInfo.Center;


				// Each difference of dot products is the signed distance from face center to mouse
				// along one direction, and it is a true distance only because the directions were
				// normalized.
				float upDelta = DravoVia.Geometry.XcVector3.Dot( faceMousePos, VertDir ) - DravoVia.Geometry.XcVector3.Dot( BCenter, VertDir );
				float rightDelta = DravoVia.Geometry.XcVector3.Dot( faceMousePos, HorzDir ) - DravoVia.Geometry.XcVector3.Dot( BCenter, HorzDir );



				if (UnitTestObj == null)
				{
					if (_entity != null)
					{
						_entity.CustomData["X_OFFSET"] = DravoVia.Geometry.GeomUtils.MetersToInches( rightDelta ).ToString();
						_entity.CustomData["Y_Offset"] = DravoVia.Geometry.GeomUtils.MetersToInches( upDelta ).ToString();
					}

				}
				else
				{
					if (_entity != null)
					{
						rightDelta += 1;
						upDelta += 1;
						_entity.CustomData["X_OFFSET"] = DravoVia.Geometry.GeomUtils.MetersToInches( rightDelta ).ToString();
						_entity.CustomData["Y_Offset"] = DravoVia.Geometry.GeomUtils.MetersToInches( upDelta ).ToString();
					}
				}
				// Rebuilds the entity geometry from the new offsets with the current face and
				// frame directions.
				_bracingManager.UpdateObjGeometry( _entity, Face, HorzDir, VertDir, this );

			}
		}
		/// <summary>
		/// Turns view manipulation back on after the drag and reopens the window for the current
		/// Entity.
		/// </summary>
		public override void OnDragEnd( int x, int y, System.Windows.Input.MouseButton changedButton )
		{
			_mainVM.ViewManager.ManipulationEnabled = true;
			List<XcEntity> ents = new List<XcEntity>();
			ents.Add( Entity );


			OpenWindow( ents );
		}
		/// <summary>
		/// Returns silently if the tool is inactive or there is no document, and with a message if
		/// the active tree is not the construction schedule.
		/// </summary>
		public void _jig_OnJigEnd( object sender, EventArgs e )
		{
			if (!IsActive)
				return;

			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;
			XcTree tree = doc.ActiveTree;
			if (tree == null || tree.Style != eTreeStyle.CONSTRUCTION_SCHEDULE)
			{
				_mainVM.DisplayMessage( "The Rigging Connection Tool will work only on the \"Construction Schedule\" tree." );
				return;
			}

			List<FaceSelectionItem> seItems = _jig.SelectedItems;
			List<XcEntity> Ents = new List<XcEntity>();

			FaceMousePos = new Geometry.XcVector3();

			// The hit point is read before the selection is checked, so it is the point of the
			// click that ended the jig.
			if (UnitTestObj == null)
			{
				FaceMousePos = _viewManager.MouseOverHit.HitPoint;

			}
			else
			{
				FaceMousePos = new Geometry.XcVector3( 9.60741f, -0.20319f, 9.27099f );
			}




			if (seItems == null || !seItems.Any())
				return;

			// Each matching item clears Ents, so only the last matching item reaches the window.
			foreach (FaceSelectionItem item in seItems)
			{
				if (item?.SelectedEntity != null)
				{
					if (item.SelectedEntity.IsVisibleInTree)
					{
						// For an existing object, its face is recovered from the TargetN/TargetD
						// values stored on it, with a 0.001 tolerance.
						if (item.SelectedEntity.ImgSource == "BRACINGBRACE.png")
						{
							Ents.Clear();
							Entity = item.SelectedEntity;
							_mainVM.ActiveDoc.SelectedEntity = Entity;

							List<XcFace> faces = _bracingManager.GetBraceFaces( Entity, "TargetN", "TargetD", 0.001f );
							CoFaces = faces;
							FacePlacementInfo = new FacePlacementInfo( faces );
							Face = _bracingManager.FindObjFace( Entity, "TargetN", "TargetD" );

							VertDir = FacePlacementInfo.UpDirection;
							HorzDir = FacePlacementInfo.RightDirection;
							_horzDir.Normalize();
							_vertDir.Normalize();

							Ents.Add( Entity );
						}
						else if (XcUtils.IsConcreteEntity( item.SelectedEntity ))
						{
							// For a concrete entity, the frame comes from the single clicked face
							// and an object is obtained or created for it. A null result shows a
							// message and ends the whole handler.
							Ents.Clear();
							XcEntity entity = item.SelectedEntity;
							Entity = entity;
							List<XcFace> selectedFace = new List<XcFace>();
							selectedFace.Add( item.SelectedFace );
							FacePlacementInfo = new FacePlacementInfo( selectedFace );
							XcVector3 dir = FacePlacementInfo.FaceDirection;

							XcEntity newEntity = null;
							if (UnitTestObj == null)
							{
								newEntity = _bracingManager.GetCreateOBJ( entity );
								if (newEntity != null)
								{
									_mainVM.ActiveDoc.SelectEntity( newEntity );
								}
								else
								{
									_mainVM.DisplayMessage( "Cannot bind OBJECT to selected face" );
									return;
								}
							}
							else
							{
								newEntity = _bracingManager.GetCreateOBJ( entity, UnitTestObj, doc );
								if (newEntity != null)
								{
									_mainVM.ActiveDoc.SelectEntity( newEntity );
								}
								else
								{
									_mainVM.DisplayMessage( "Cannot bind OBJECT to selected face" );
									return;
								}
							}

							if (newEntity != null)
							{
								item.SelectedEntity = newEntity;

								// Stores face center and direction under the keys that
								// GetBraceFaces and FindObjFace are later called with.
								newEntity.CustomData["TargetN"] = FacePlacementInfo.Center.ToString();
								newEntity.CustomData["TargetD"] = dir.ToString();

								// The directions come from the clicked-face frame before
								// FacePlacementInfo is rebuilt from the object's faces, so the
								// offsets below pair these directions with the rebuilt center.
								Face = selectedFace.Last();
								VertDir = FacePlacementInfo.UpDirection;
								HorzDir = FacePlacementInfo.RightDirection;
								_horzDir.Normalize();
								_vertDir.Normalize();

								List<XcFace> faces = _bracingManager.GetBraceFaces( newEntity, "TargetN", "TargetD", 0.001f );
								CoFaces = faces;
								FacePlacementInfo = new FacePlacementInfo( faces );
								Face = _bracingManager.FindObjFace( newEntity, "TargetN", "TargetD" );

								// Initial offsets put the object where the user clicked, relative
								// to the rebuilt center.
								float upDelta = DravoVia.Geometry.XcVector3.Dot( FaceMousePos, VertDir ) - DravoVia.Geometry.XcVector3.Dot( FacePlacementInfo.Center, VertDir );
								float rightDelta = DravoVia.Geometry.XcVector3.Dot( FaceMousePos, HorzDir ) - DravoVia.Geometry.XcVector3.Dot( FacePlacementInfo.Center, HorzDir );

								if (newEntity != null)
								{
									newEntity.CustomData["X_OFFSET"] = DravoVia.Geometry.GeomUtils.MetersToInches( rightDelta ).ToString();
									newEntity.CustomData["Y_Offset"] = DravoVia.Geometry.GeomUtils.MetersToInches( upDelta ).ToString();
								}
								Ents.Add( newEntity );

							}
						}
					}
				}
			}
			if (Ents.Any())
			{
				OpenWindow( Ents );
			}
			else
			{
				_mainVM.DisplayMessage( "The selected OBJECT has been bound to a face" );
			}
		}
		/// <summary>
		/// Restores the selection state saved in OnStart.
		/// </summary>
		protected override void OnClose()
		{
			// Re-enable selection since we are disabling it in this tool
			_mainVM.ViewManager.SelectionEnabled = _selectionEnabled;

			CloseWindow();
		}

		/// <summary>
		/// Needs at least one "BRACINGOBJECT.png" item in the construction schedule tree; otherwise
		/// deactivates with a message before selection is saved or changed.
		/// </summary>
		protected override void OnStart()
		{
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;

			List<XcEntity> Objects = doc.GetTree( eTreeStyle.CONSTRUCTION_SCHEDULE ).GetFlatTreeItems().Where( a => a.ImgSource == "BRACINGOBJECT.png" ).ToList();

			if (!Objects.Any())
			{
				IsActive = false;
				_mainVM.DisplayMessage( "Please insert at least one OBJECT object to use this tool." );
				return;
			}

			_selectionEnabled = _mainVM.ViewManager.SelectionEnabled;
			_mainVM.ViewManager.SelectionEnabled = false;
			List<XcEntity> Ents = new List<XcEntity>();


			List<XcEntity> entities = doc.SelectedEntities;
			// For selected entities with this image, Face is set to the last face found from their
			// stored target data.
			foreach (XcEntity entity in entities)
			{

				if (entity.ImgSource == "BRACINGVIERBUCKEL.png")
				{
					List<XcFace> braces = _bracingManager.GetBraceFaces( entity, "TargetN", "TargetD", 0.001f );
					Face = braces.Last();
					braces.Last().GetFacingDirection();
				}
			}



			// Ents is empty here, so OpenWindow only closes any open window and returns; the jig
			// then starts picking.
			OpenWindow( Ents );
			_jig.Start();
		}
		/// <summary>
		/// Closes any open window first, and returns early on a missing document or an empty list,
		/// without restarting the jig. A window is shown only when a WPF Application exists, but
		/// Entity, selection and highlighting are set either way.
		/// </summary>
		private void OpenWindow( List<XcEntity> Objs )
		{
			CloseWindow();
			if (_mainVM.ActiveDoc == null)
				return;

			if (Objs == null || !Objs.Any())
			{

				return;
			}

			if (Application.Current != null)
			{
				_ObjectFacePlacementWindow = new DravoVia.ObjectFacePlacementWindow( _mainVM, Objs.Last(), this, _bracingManager );
				_ObjectFacePlacementWindow.Owner = Application.Current.MainWindow;
				_ObjectFacePlacementWindow.Show();
				// Removing before adding keeps a single Closing subscription.
				_ObjectFacePlacementWindow.Closing -= _ObjectFacePlacementWindow_Closing;
				_ObjectFacePlacementWindow.Closing += _ObjectFacePlacementWindow_Closing;
			}

			Entity = Objs.Last();
			_mainVM.ActiveDoc.SelectEntity( Entity );
			foreach (XcEntity e in Objs)
			{
				e.IsVisible = true;
				e.IsHighlighted = true;
			}
			_jig.Start();
			InputsEnabled();

		}
		/// <summary>
		/// Safe to call repeatedly; Close raises Closing, which dehighlights the document.
		/// </summary>
		private void CloseWindow()
		{
			if (_ObjectFacePlacementWindow != null)
			{
				_ObjectFacePlacementWindow.Close();
				_ObjectFacePlacementWindow = null;
			}
		}
		/// <summary>
		/// Clears the highlighting that OpenWindow applied to the placed entities.
		/// </summary>
		private void _ObjectFacePlacementWindow_Closing( object sender, CancelEventArgs e )
		{
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;
			doc.DehighlightAll();
		}
	}
}
