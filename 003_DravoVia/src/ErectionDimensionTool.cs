/*
 * Runs the erection dimensioning mode for a model document. When a concrete piece or a connection
 * plate is selected, it gathers the nearby pieces and foundations, asks ErectionDimensionBuilder
 * for grouped dimensions and elevation annotations, and puts them on the tool's layer. The Show*
 * properties switch whole groups on or off by dictionary key, and ShowAccordingToSettings hides
 * the groups whose flags are off after each rebuild. The Is* properties start and stop mutually
 * exclusive jigs, and each jig's end event turns its mode back off. OnStart checks the document,
 * saves view states and subscribes to manager events; OnClose undoes each of these, so the two
 * must stay paired. Deleted dimensions and elevations are written to the document's custom data,
 * reloaded by GetDeleted so rebuilds skip them, and brought back by RestoreDeleted.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
	/// <summary>
	/// Its state persists between OnStart and OnClose, so every rebuild must clear or replace the
	/// collections it owns rather than add to them.
	/// </summary>
	public class ErectionDimensionTool : ToolBase
	{

		#region Class level fields

		/// <summary>
		/// Pieces being dimensioned. ShowDimensions puts the document's selection first, then its
		/// concrete children or else its concrete parent; the plate branch holds only the plate.
		/// Null after DeselectCurrentConcretes, and callers that read [0] through ?. get null in
		/// that case.
		/// </summary>
		public List<XcEntity> CurrentConcretes;

		private Command _restoreDeletedCommand;
		private Command _mapViewToggleCommand;
		private Command _previousPieceCommand;

		/// <summary>
		/// Dimension geometry grouped by the builder's keys; this class reads "OveralExtents",
		/// "Blockouts", "Shims", "AlignmentJoints" and "GridDimensions". The GridDimensions list
		/// mixes chain dimensions and annotations, so code that casts its items must filter by type
		/// first.
		/// </summary>
		private Dictionary<string, List<XcGeometry>> _overallDimensions = new Dictionary<string, List<XcGeometry>>();
		
		/// <summary>
		/// Elevation annotations grouped by key; read here as "Reveals", "ConcreteElevations",
		/// "ConnectionElevations" and "PlateElevations". The whole dictionary is replaced on
		/// rebuild, so any list fetched earlier goes stale.
		/// </summary>
		private Dictionary<string, List<XcAnnotation>> _annotations = new Dictionary<string, List<XcAnnotation>>();
		/// <summary>
		/// Plate annotations taken from the connection manager's layer and also added to this
		/// tool's layer; ShowConnectionPieces clears and refills it.
		/// </summary>
		private List<XcGeometry> _connectionAnnotations = new List<XcGeometry>();

		/// <summary>
		/// Set to null on every rebuild and in OnClose; ShowDimensions adds it to the layer only
		/// when it is non-null.
		/// </summary>
		private XcFace _face = new XcFace();
		

		/// <summary>
		/// Pieces found near the current selection, plus walk-side pieces that touch it. Their hit
		/// testing and transparency change while the tool runs and are reset to hit-testable before
		/// each rebuild and on close.
		/// </summary>
		private List<XcEntity> _nearbyConcretes = new List<XcEntity>();
		private List<XcEntity> _nearbyFoundations = new List<XcEntity>();
		/// <summary>
		/// Hashes of chain dimensions the user deleted; passed to BuildDimensions so those
		/// dimensions are left out of rebuilds.
		/// </summary>
		private List<string> _deletedDimensions = new List<string>();
		/// <summary>
		/// Leader positions of deleted elevation annotations, compared with GeomUtils.VectorEquals
		/// when building, restoring and filtering connection annotations.
		/// </summary>
		private List<XcVector3> _deletedElevationLocations = new List<XcVector3>();
		private bool _showOveralls = true;
		private bool _showGrids;
		private bool _showBlockouts;
		private bool _showReveals;
		private bool _showJoints;
		private bool _showElevations;
		private bool _showPlateElevations;
		private bool _showConnections;
		private bool _showShims;
		private bool _showSurfaceInfos = true;
		private bool _showMarkEnd;
		private bool _showCustom;
		private bool _showExpansionJoints = true;
		private bool _showUpTo;
		private bool _hitTestNearby;
		private bool _isAngling;
		private bool _isDimensioning;
		private bool _isFreeMeasuring;
		private bool _isElevationing;
		private bool _isAnnotationing;
		private bool _mapViewOpen;
		private bool _hideAdjacentPieces;
		private bool _showAllAdjacent;
		private bool _showBraces = true;
		private bool _multiselect;
		/// <summary>
		/// Snapshot of CurrentConcretes taken when the active document's selection changes;
		/// PreviousPiece reselects its first entry.
		/// </summary>
		private List<XcEntity> _previousConcretes;
		/// <summary>
		/// Model entity shaded by objects while an elevation or annotation jig runs; it is
		/// reselected when that mode ends.
		/// </summary>
		private XcEntity _previousEntity;
		/// <summary>
		/// True while options are being restored or cleared in bulk. It stops
		/// EnforceSingleDimSetting from running and stops ShowDimensions from overwriting the flags
		/// with product defaults.
		/// </summary>
		private bool _loadingOptions;
		private bool _singleCodeElevation;
		/// <summary>
		/// Global view states captured in OnStart; OnClose turns the features back on only if they
		/// were on.
		/// </summary>
		private bool _surfaceInfosWereShown;
		private bool _markEndsWereShown;

		/// <summary>
		/// When false, rebuilds skip the camera rotation. Callers set it false around programmatic
		/// reselection or restore and set it back afterwards.
		/// </summary>
		private bool _changedVisSettings = true;

		/// <summary>
		/// Tool-state key under which the selected entity's Guid is saved and then looked up on
		/// restore.
		/// </summary>
		private const string PrevIdKey = "PrevEntityId";

		#endregion

		#region Properties

		#region Public

		public Command RestoreDeletedCommand
		{
			get => _restoreDeletedCommand;
			set => _restoreDeletedCommand = value;
		}
		public Command MapViewToggleCommand
		{
			get => _mapViewToggleCommand;
			set => _mapViewToggleCommand = value;
		}

		public Command PreviousPieceCommand
		{
			get => _previousPieceCommand;
			set => _previousPieceCommand = value;
		}

		public bool ShowOveralls
		{
			get
			{
				return _showOveralls;
			}
			set
			{
				// Runs first so that, outside multiselect, every other dimension group is switched
				// off before this group takes the new value. Extensions are recomputed after the
				// flag is stored, because the overall rows' offsets depend on which other rows are
				// shown.
				EnforceSingleDimSetting();

				_showOveralls = value;
				FirePropertyChanged(nameof(ShowOveralls));
				UpdateDimensionExtensions();

				// Visibility is pushed only when a build has produced the group; otherwise the
				// flag takes effect on the next build through ShowAccordingToSettings.
				if (_overallDimensions.ContainsKey("OveralExtents"))
				{
					foreach (XcChainDimension dim in _overallDimensions["OveralExtents"])
					{
						dim.IsVisible = value;
					}

					_mainVM.Refresh();
				}
			}
		}

		public bool ShowBlockouts
		{
			get
			{
				return _showBlockouts;
			}
			set
			{
				EnforceSingleDimSetting();

				if (_overallDimensions.ContainsKey("Blockouts"))
				{
					// An existing but empty Blockouts list ends the setter here without storing
					// the value or raising PropertyChanged. Other groups have already been cleared
					// by EnforceSingleDimSetting.
					if (_overallDimensions["Blockouts"].Count < 1)
					{
						return;
					}
					foreach (XcChainDimension dim in _overallDimensions["Blockouts"])
					{
						dim.IsVisible = value;
					}
				}
				
				_showBlockouts = value;
				FirePropertyChanged(nameof(ShowBlockouts));
				UpdateDimensionExtensions();
				_mainVM.Refresh();
			}
		}

		public bool ShowConnections
		{
			get
			{
				return _showConnections;
			}
			set
			{
				EnforceSingleDimSetting();
				_showConnections = value;
				FirePropertyChanged(nameof(ShowConnections));

				if (_connectionAnnotations.Count > 0)
				{
					foreach (XcAnnotation annotation in _connectionAnnotations)
					{
						annotation.IsVisible = value;
					}

					_mainVM.Refresh();
				}
			}
		}

		public bool ShowShims
		{
			get { return _showShims;}
			set
			{
				EnforceSingleDimSetting();

				if (_overallDimensions.ContainsKey("Shims"))
				{
					// With an empty Shims list the flag is still stored and announced, but
					// extensions and refresh are skipped because there is no shim row to move.
					if (_overallDimensions["Shims"].Count < 1)
					{
						_showShims = value;
						FirePropertyChanged(nameof(ShowShims));
						return;
					}

					foreach (XcChainDimension dim in _overallDimensions["Shims"])
					{
						dim.IsVisible = value;
					}
				}
				_showShims = value;
				FirePropertyChanged(nameof(ShowShims));
				UpdateDimensionExtensions();
				_mainVM.Refresh();
			}
		}

		public bool ShowReveals
		{
			get
			{
				return _showReveals;
			}
			set
			{
				EnforceSingleDimSetting();

				if (_annotations.ContainsKey("Reveals"))
				{
					// An existing but empty Reveals list forces the flag to false whatever was
					// assigned, so the option cannot stay on with nothing to show.
					if (_annotations["Reveals"].Count < 1)
					{
						_showReveals = false;
						FirePropertyChanged(nameof(ShowReveals));
						return;
					}

					foreach (XcAnnotation anno in _annotations["Reveals"])
					{
						anno.IsVisible = value;
					}
				}
				_showReveals = value;
				FirePropertyChanged(nameof(ShowReveals));
				// Reveals count as a row beside overalls and blockouts, so their extension lengths
				// change with this flag.
				UpdateDimensionExtensions();
				_mainVM.Refresh();
			}
		}

		public bool ShowElevations
		{
			get
			{
				return _showElevations;
			}
			set
			{
				EnforceSingleDimSetting();
				_showElevations = value;
				FirePropertyChanged(nameof(ShowElevations));

				// Only the concrete elevation group follows this flag; plate elevations have their
				// own property.
				if (_annotations.ContainsKey("ConcreteElevations"))
				{
					foreach (XcAnnotation elevation in _annotations["ConcreteElevations"])
					{
						elevation.IsVisible = value;
					}

					_mainVM.Refresh();
				}
			}
		}

		public bool ShowPlateElevations
		{
			get
			{
				return _showPlateElevations;
			}
			set
			{
				EnforceSingleDimSetting();
				_showPlateElevations = value;
				FirePropertyChanged(nameof(ShowPlateElevations));
				if (_annotations.ContainsKey("ConnectionElevations"))
				{
					foreach (XcAnnotation plateElev in _annotations["ConnectionElevations"])
					{
						plateElev.IsVisible = value;
					}

					_mainVM.Refresh();
				}
			}
		}

		public bool ShowJoints
		{
			get
			{
				return _showJoints;
			}
			set
			{
				EnforceSingleDimSetting();
				_showJoints = value;
				FirePropertyChanged(nameof(ShowJoints));

				if (_overallDimensions.ContainsKey("AlignmentJoints"))
				{
					foreach (XcChainDimension dim in _overallDimensions["AlignmentJoints"])
					{
						dim.IsVisible = value;
					}

					_mainVM.Refresh();
				}
			}
		}

		public bool ShowGrids
		{
			get { return _showGrids; }
			set
			{
				EnforceSingleDimSetting();
				_showGrids = value;
				FirePropertyChanged(nameof(ShowGrids));
				// Grid dimensions mix chain dimensions and annotations, so the toggle goes through
				// ShowGridDimensions, which handles both.
				ShowGridDimensions(value);
			}
		}

		public bool ShowCustom
		{
			get { return _showCustom; }
			set
			{
				EnforceSingleDimSetting();
				_showCustom = value;
				FirePropertyChanged(nameof(ShowCustom));

				// With no selection only the flag changes; when the flag is off,
				// ShowAccordingToSettings hides these children on the next build.
				if (_mainVM.ActiveDoc.SelectedEntity == null)
				{
					return;
				}

				foreach (XcEntity item in _mainVM.ActiveDoc.SelectedEntity.Children)
				{
					// Only children whose image source marks them as annotations, hole, insert or
					// embed groups are toggled.
					if (item.ImgSource == Res.Img_Annotations || item.ImgSource == Res.Img_HoleGroup || item.ImgSource == Res.Img_InsertGroup || item.ImgSource == Res.Img_EmbedGroup)
					{
						item.IsVisible = value;
					}
				}
			}
		}

		public bool ShowSurfaceInfos
		{
			get { return _showSurfaceInfos; }
			set
			{
				_showSurfaceInfos = value;

				// Walks every geometry group on the layer and toggles only the parts tagged as
				// surface-info top text. The group comes from SurfaceInfoManager in
				// ShowDimensions.
				foreach (XcGeometryGroup surfaceInfo in GetLayer().Geometry.Where(x => x is XcGeometryGroup))
				{
					foreach (XcGeometry geom in surfaceInfo.Geometry.Where(g => g.Tag == Res.Geom_SurfaceInfoTopText))
					{
						geom.IsVisible = value;
					}
				}
				_mainVM.Refresh();
				FirePropertyChanged(nameof(ShowSurfaceInfos));
			}
		}

		public bool ShowMarkEnd
		{
			get { return _showMarkEnd; }
			set
			{
				_showMarkEnd = value;

				// Same walk as ShowSurfaceInfos but for mark-end tagged geometry; the flag is also
				// passed to GetMatchingSurfaceInfoGeometry on the next build.
				foreach (XcGeometryGroup surfaceInfo in GetLayer().Geometry.Where(x => x is XcGeometryGroup))
				{
					foreach (XcGeometry geom in surfaceInfo.Geometry.Where(g => g.Tag == Res.Geom_MarkEnd))
					{
						geom.IsVisible = value;
					}
				}
				_mainVM.Refresh();
				FirePropertyChanged(nameof(ShowMarkEnd));
			}
		}

		public bool ShowExpansionJoints
		{
			get { return _showExpansionJoints; }
			set
			{
				_showExpansionJoints = value;

				// Toggles nearby walk-side entities at once; HideNonNearbyPieces separately
				// applies this flag to erection joints whenever visibility is rebuilt.
				foreach (XcEntity entity in _nearbyConcretes.Where(x => x.ImgSource == Res.Img_WalkSideEntity))
				{
					entity.IsVisible = value;
				}
				FirePropertyChanged(nameof(ShowExpansionJoints));
			}
		}

		public bool ShowUpTo
		{
			get { return _showUpTo; }
			set
			{
				_showUpTo = value;
				// The flag is passed to FindNearbyEntities, so the nearby set itself changes and a
				// full rebuild is needed.
				ShowDimensions(_mainVM.ActiveDoc.SelectedEntity, _mainVM.ActiveDoc);
				FirePropertyChanged(nameof(ShowUpTo));
			}
		}

		public bool HitTestNearby
		{
			get { return _hitTestNearby; }
			set
			{
				_hitTestNearby = value;

				foreach (XcEntity nearby in _nearbyConcretes)
				{
					// The selected piece is skipped so that it stays hit-testable.
					if (nearby.ID != _mainVM.ActiveDoc.SelectedEntity?.ID)
					{
						nearby.Geometry.HitTestable = value;
					}
				}
				FirePropertyChanged(nameof(HitTestNearby));
			}
		}

		public bool IsDimensioning
		{
			get { return _isDimensioning; }
			set
			{
				// The equality guard ends the mutual switching: when another mode sets this to
				// false while it is already false, nothing runs.
				if (_isDimensioning != value)
				{
					_isDimensioning = value;
					FirePropertyChanged(nameof(IsDimensioning));

					DimensionJig jig = GetJig(nameof(DimensionJig)) as DimensionJig;

					if (_isDimensioning)
					{
						// With no document the flag stays true but no jig starts.
						if (_mainVM.ActiveDoc == null)
						{
							return;
						}

						// Other modes are turned off first so that only one jig runs at a time.
						IsElevationing = false;
						IsFreeMeasuring = false;
						IsAnnotationing = false;
						IsAngling = false;

						// OnDimensionJigEnd sets the flag back to false, which takes the else
						// branch and removes this same handler.
						jig.OnJigEnd += OnDimensionJigEnd;
						// Ties the jig to the first current concrete; this is null when nothing is
						// being dimensioned.
						jig.ParentEntityOverride = CurrentConcretes?[0];
						jig.Start();
					}
					else
					{
						jig.End();
						jig.ParentEntityOverride = null;
						jig.OnJigEnd -= OnDimensionJigEnd;
					}
				}
			}
		}

		public bool IsAngling
		{
			get { return _isAngling; }
			set
			{
				// There is no equality check here, so every assignment runs the start or end
				// branch. The IsDimensioning setter's IsAngling = false therefore calls End on
				// this jig even when it was idle.
				_isAngling = value;
				FirePropertyChanged(nameof(IsAngling));

				AngleDimensionJig jig = GetJig(nameof(AngleDimensionJig)) as AngleDimensionJig;

				if (_isAngling)
				{
					if (_mainVM.ActiveDoc == null)
					{
						return;
					}

					IsDimensioning = false;
					IsElevationing = false;
					IsFreeMeasuring = false;
					IsAnnotationing = false;

					jig.OnJigEnd += OnAngleJigEnd;
					jig.ParentEntityOverride = CurrentConcretes?[0];
					jig.Start();
				}
				else
				{
					jig.End();
					jig.ParentEntityOverride = null;
					jig.OnJigEnd -= OnAngleJigEnd;
				}
			}
		}

		public bool IsFreeMeasuring
		{
			get { return _isFreeMeasuring; }
			set
			{
				if (_isFreeMeasuring != value)
				{
					_isFreeMeasuring = value;
					FirePropertyChanged(nameof(IsFreeMeasuring));

					MeasureJig jig = GetJig(nameof(MeasureJig)) as MeasureJig;

					if (_isFreeMeasuring)
					{
						IsDimensioning = false;
						IsElevationing = false;
						IsAnnotationing = false;

						jig.Start();
					}
					else
					{
						jig.End();
					}
				}
			}
		}

		public bool IsElevationing
		{
			get { return _isElevationing; }
			set
			{
				if (_isElevationing != value)
				{
					_isElevationing = value;
					FirePropertyChanged(nameof(IsElevationing));

					if (_isElevationing)
					{
						// Without a selection, the nested assignment sets the flag back to false
						// and runs the off branch before this call returns.
						if(_mainVM.ActiveDoc.SelectedEntity == null)
						{
							IsElevationing = false;
							return;
						}

						IsDimensioning = false;
						IsFreeMeasuring = false;
						IsAnnotationing = false;

						(GetJig(nameof(SpotElevationTool)) as AnnotationJig).KeepMeasureCoordinate = true;

						// This key maps to the AnnotationJig built with true in the constructor,
						// set above to keep the measure coordinate. ElevationJigEnd decides
						// whether the mode stays on after each placement.
						GetJig(nameof(SpotElevationTool)).OnJigEnd += ElevationJigEnd;
						GetJig(nameof(SpotElevationTool)).Start();

						// The owning model, either the selection or its parent, is remembered and
						// shaded by objects while placing; the off branch reselects it to rebuild
						// the normal view.
						if (_mainVM.ActiveDoc.SelectedEntity.Geometry is XcModel model)
						{
							_previousEntity = _mainVM.ActiveDoc.SelectedEntity;
							model.ShadingMode = DravoVia.Geometry.eShadingMode.Objects;
						}
						else if(_mainVM.ActiveDoc.SelectedEntity.Parent.Geometry is XcModel model1)
						{
							_previousEntity = _mainVM.ActiveDoc.SelectedEntity.Parent;
							model1.ShadingMode = DravoVia.Geometry.eShadingMode.Objects;
							_mainVM.Refresh();
						}
					}
					else
					{
						// Only a running jig is ended and unsubscribed.
						if (GetJig(nameof(SpotElevationTool)).Running)
						{
							GetJig(nameof(SpotElevationTool)).End();
							GetJig(nameof(SpotElevationTool)).OnJigEnd -= ElevationJigEnd;
						}

						if (_previousEntity != null && _previousEntity.Geometry is XcModel)
						{
							// Camera rotation is suppressed during reselection so the view does
							// not jump when the mode ends.
							_changedVisSettings = false;
							_mainVM.ActiveDoc.SelectEntity(_previousEntity, false);
							_changedVisSettings = true;
						}
					}
				}
			}
		}

		public bool IsAnnotationing
		{
			get
			{
				return _isAnnotationing;
			}
			set
			{
				if (value != IsAnnotationing)
				{
					_isAnnotationing = value;

					if (_isAnnotationing)
					{
						// Same reset pattern as IsElevationing: the nested assignment turns the
						// mode off and runs the off branch.
						if(_mainVM.ActiveDoc.SelectedEntity == null)
						{
							IsAnnotationing = false;
							return;
						}

						IsDimensioning = false;
						IsFreeMeasuring = false;
						IsElevationing = false;

						GetJig(nameof(AnnotationJig)).Start();

						GetJig(nameof(AnnotationJig)).OnJigEnd += AnnotationJigEnd;

						// As in elevation mode, the selection or its parent model is remembered
						// and shaded by objects until the mode ends.
						if (_mainVM.ActiveDoc.SelectedEntity.Geometry is XcModel model)
						{
							_previousEntity = _mainVM.ActiveDoc.SelectedEntity;
							model.ShadingMode = DravoVia.Geometry.eShadingMode.Objects;
							_mainVM.Refresh();
						}
						else
						{
							if (_mainVM.ActiveDoc.SelectedEntity.Parent?.Geometry is XcModel model1)
							{
								_previousEntity = _mainVM.ActiveDoc.SelectedEntity.Parent;
								model1.ShadingMode = DravoVia.Geometry.eShadingMode.Objects;
								_mainVM.Refresh();
							}
						}
					}
					else
					{
						if (GetJig(nameof(AnnotationJig)).Running)
						{
							GetJig(nameof(AnnotationJig)).End();
							GetJig(nameof(AnnotationJig)).OnJigEnd -= AnnotationJigEnd;
						}

						if (_previousEntity != null && _previousEntity.Geometry is XcModel)
						{
							_changedVisSettings = false;
							_mainVM.ActiveDoc.SelectEntity(_previousEntity, false);
							_changedVisSettings = true;
						}
					}

					// Raised after the branch work, so listeners see the final state, including a
					// nested reset to false.
					FirePropertyChanged(nameof(IsAnnotationing));
				}
			}
		}

		public bool MapViewOpen
		{
			get { return _mapViewOpen; }
			set
			{
				if (_mapViewOpen != value)
				{
					_mapViewOpen = value;

					if (_mapViewOpen)
					{
						GetJig(nameof(MapViewJig)).Start();
					}
					else
					{
						GetJig(nameof(MapViewJig)).End();
					}
				}
				// Raised even when the value did not change.
				FirePropertyChanged(nameof(MapViewOpen));
			}
		}

		private void OnDimensionJigEnd(object sender, EventArgs e)
		{
			IsDimensioning = false;
		}
		private void OnAngleJigEnd(object sender, EventArgs e)
		{
			IsAngling = false;
		}
		private void AnnotationJigEnd(object sender, EventArgs e)
		{
			IsAnnotationing = false;
		}
		private void ElevationJigEnd(object sender, EventArgs e)
		{
			// The last placed annotation is recolored with the user's erection elevation color.
			// IsElevationing then mirrors whether the jig is still running, so a jig that
			// continues keeps the mode on.
			AnnotationJig jig = sender as AnnotationJig;
			XcEntity entity = jig.LastEntity;
			if (entity != null)
			{
				entity.Geometry.DrawColor = _mainVM.Settings.UserSettings.ErectionDrawElevation;
			}
			IsElevationing = jig.Running;
		}

		public bool HideAdjacentPieces
		{
			get { return _hideAdjacentPieces; }
			set
			{
				_hideAdjacentPieces = value;
				// Changing which pieces are visible also changes which connection annotations
				// apply, so both are rebuilt.
				HideNonNearbyPieces();
				UpdateConnections();
				_mainVM.Refresh();
			}
		}

		public bool ShowAllAdjacent
		{
			get { return _showAllAdjacent; }
			set
			{
				_showAllAdjacent = value;
				// The flag trims the nearby set in ShowDimensions and HideNonNearbyPieces, so a
				// rebuild is needed.
				ShowDimensions(_mainVM.ActiveDoc.SelectedEntity, _mainVM.ActiveDoc);
			}
		}

		public bool ShowBraces
		{
			get { return _showBraces; }
			set
			{
				_showBraces = value;
				ShowBraceGeometry();
				_mainVM.Refresh();
				FirePropertyChanged(nameof(ShowBraces));
			}
		}

		public bool Multiselect
		{
			get { return _multiselect; }
			set
			{
				_multiselect = value;
				FirePropertyChanged(nameof(Multiselect));
			}
		}

		public bool SingleCodeElevation
		{
			get { return _singleCodeElevation; }
			set
			{
				_singleCodeElevation = value;
				// The rebuild runs with camera rotation suppressed, and the previous setting is
				// put back afterwards.
				_changedVisSettings = false;
				ShowDimensions(_mainVM.ActiveDoc.SelectedEntity, _mainVM.ActiveDoc);
				_changedVisSettings = true;
				FirePropertyChanged(nameof(SingleCodeElevation));
			}
		}

		public System.Windows.Visibility IsFreeMode
		{
			get
			{
				// Collapsed while free measuring so that bound controls hide.
				if (IsFreeMeasuring)
					return Visibility.Collapsed;
				return Visibility.Visible;
			}
		}

		public MainWindowViewModel MainVM => _mainVM;

		#endregion

		#endregion

		public ErectionDimensionTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Tiered, eDocType.Model, eTreeStyle.Erector, Res.Txt_ErectionDimensioning, eCommandLocation.Environment, eCyteRelRequirements.RequireConcrete)
		{
			// All six jigs are registered by name before anything else because the Is* setters
			// fetch them with GetJig. The AnnotationJig and SpotElevationTool keys both hold
			// AnnotationJig instances that differ only in the constructor flag.
			AddJig(nameof(AnnotationJig), new AnnotationJig(mainVM, false));
			AddJig(nameof(SpotElevationTool), new AnnotationJig(mainVM, true));
			AddJig(nameof(MeasureJig), new MeasureJig(mainVM));
			AddJig(nameof(MapViewJig), new MapViewJig(mainVM));
			AddJig(nameof(DimensionJig), new DimensionJig(mainVM));
			AddJig(nameof(AngleDimensionJig), new AngleDimensionJig(mainVM));

			// The options bar is created only when the base has not supplied one.
			if (OptionsBar == null) OptionsBar = new ErectionDimensionOptionsBar(this);

			RestoreDeletedCommand = Command.CreateNew(RestoreDeleted, Res.Dim_Tool_RestoreDeleted_Name);
			MapViewToggleCommand = Command.CreateNew(ToggleMapView, Res.Dim_Tool_ToggleMapView_Name);
			PreviousPieceCommand = Command.CreateNew(PreviousPiece, Res.Dim_Tool_PreviousPiece_Name);
			// Settings changes re-raise IsActive so bindings re-evaluate it.
			_mainVM.SettingsChanged += GridChanged;
			GetLayer().HitTestEnabled = true;
		}

		private void ErectionManger_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A new measuring coordinate shifts every elevation value, so the elevations are
			// rebuilt and the view refreshed.
			if (e.PropertyName == nameof(ErectionManager.MeasureCoordinate))
			{
				UpdateElevations();
				_mainVM.Refresh();
			}
		}

		private void GridChanged(object sender, EventArgs e)
		{
			FirePropertyChanged(nameof(IsActive));
		}


		private void ViewManager_NormalSet(object sender , ViewEventArgs e)
		{
			if (!IsActive)
			{
				return;
			}
			// For angle-dimension requests on a model, the jig's normal becomes the model's
			// insertion Y direction transformed by the first mesh's transform. If that normal is
			// parallel or opposite to the view direction, it is cleared and no zoom is set;
			// otherwise the jig zooms to the selected entity's extents.
			if (e is NormalToEventArgs a)
			{
				if (e.Event == "AngleDimension" && a.Entity.Geometry is XcModel model)
				{
					XcVector3 camDir = _mainVM.Scene.ActiveCamera.GetViewDirection();
					a.Jig.Normal = XcVector3.TransformVector(model.InsertionYDir.Value, model.Meshes[0].Transform);
					if (GeomUtils.VectorEqualsOrOpposite((XcVector3)a.Jig.Normal, camDir))
					{
						a.Jig.Normal = null;
						return;
					}
					a.Jig.ZoomExtents = _mainVM.ActiveDoc.SelectedEntity.Geometry.GetExtents(true);
				}
			}
		}

		private void ViewManager_RotationFinished(object sender, EventArgs e)
		{
			// Text is re-oriented after every view rotation.
			_mainVM.ViewManager.SetTextOrientation();
		}

		private void DimensionManager_DimensionDragged(object sender, EventArgs e)
		{
			if (!IsActive)
			{
				return;
			}

			// The sender is the dragged chain dimension; its hash identifies it across rebuilds.
			XcChainDimension dim = sender as XcChainDimension;
			if (!_mainVM.ActiveDoc.CustomData.ContainsKey(Res.Cus_DimensionExtensionKey))
			{
				// Creates an empty entry so the deserializer always has a string to read.
				_mainVM.ActiveDoc.CustomData.Add(Res.Cus_DimensionExtensionKey, "");
			}
			List<CustomDimensionPosition> overrides = CustomDataUtils.DeserializeCustomDimensions(_mainVM.ActiveDoc.CustomData[Res.Cus_DimensionExtensionKey], Res.Cus_DimensionExtensionKey);
			List<CustomDimensionPosition> dimPos = overrides.Where(x => x.Hash == dim.GetHash()).ToList();
			// Only the first override with a matching hash is updated; otherwise a new override is
			// added.
			if (dimPos != null && dimPos.Count > 0)
			{
				dimPos[0].ExtensionDirection = dim.ExtensionDirection;
				dimPos[0].ExtensionLength = dim.ExtensionLength;
			}
			else
			{
				CustomDimensionPosition pos = new CustomDimensionPosition();
				pos.Hash = dim.GetHash();
				pos.ExtensionDirection = dim.ExtensionDirection;
				pos.ExtensionLength = dim.ExtensionLength;
				overrides.Add(pos);
			}
			// The whole list is written back as "key:hash;direction;length" entries, each ending
			// in '&'. For example, two overrides give two '&'-terminated segments that replace the
			// old text.
			string data = "";
			foreach (CustomDimensionPosition position in overrides)
			{
				data += $"{Res.Cus_DimensionExtensionKey}:{position.Hash};{position.ExtensionDirection};{position.ExtensionLength}&";
			}
			_mainVM.ActiveDoc.CustomData[Res.Cus_DimensionExtensionKey] = data;
		}


		protected override void OnStart()
		{
			// Each handler added here is removed at the top of OnClose.
			_mainVM.ViewManager.RotationFinished += ViewManager_RotationFinished;
			_mainVM.DimensionManager.DimensionDragged += DimensionManager_DimensionDragged;
			_mainVM.ViewManager.ViewEventFired += ViewManager_NormalSet;
			_mainVM.ErectionManager.PropertyChanged += ErectionManger_PropertyChanged;

			// Surface infos and mark ends are switched off globally while the tool runs; the
			// captured flags decide whether OnClose turns them back on.
			_surfaceInfosWereShown = _mainVM.ViewManager.ShowSurfaceInfos;
			if (_surfaceInfosWereShown)
			{
				_mainVM.ViewManager.ShowSurfaceInfos = false;
			}
			_markEndsWereShown = _mainVM.ViewManager.ShowMarkEnds;
			if (_markEndsWereShown)
			{
				_mainVM.ViewManager.ShowMarkEnds = false;
			}
			// The measure-from index is 1 when there is no datum Z level, and 0 otherwise.
			if (!_mainVM.GridManager.DatumZLevel.HasValue)
			{
				_mainVM.ErectionManager.MeasureFromIndex = 1;
			}
			else
			{
				_mainVM.ErectionManager.MeasureFromIndex = 0;
			}
			FirePropertyChanged(nameof(IsActive));
			FirePropertyChanged(nameof(IsFreeMode));

			//Save current show states
			_mainVM.StateManager.SaveShowStates();

			XcDoc doc = _mainVM.ActiveDoc;

			// Each failed check deactivates the tool with a message. The document must be a model,
			// belong to the Erector application, and have at least one erection container in its
			// Erector tree.
			if (doc == null)
			{
				IsActive = false;
				_mainVM.DisplayMessage(Res.Warn_Erection_NoDocs_Msg);
				return;
			}
			if (doc.GetDocType() != eDocType.Model)
			{
				IsActive = false;
				_mainVM.DisplayMessage(Res.Warn_Erection_NoDocs_Msg);
				return;
			}
			if (doc.GetApplcationType() != eDocApplication.Erector)
			{
				IsActive = false;
				_mainVM.DisplayMessage(Res.Warn_Erection_NoDocs_Msg);
				return;
			}
			if (!doc.GetTree(eTreeStyle.Erector).GetFlatTreeItems().Any(x => x.ImgSource == Res.Img_ErectionContainer))
			{
				IsActive = false;
				_mainVM.DisplayMessage(Res.Warn_Erect_CutContainers_Msg);
				return;
			}

			// Views are set up for focused dimensioning: deselection is disabled, views zoom to
			// the object, tree show/hide is suppressed, and images, objects, fences, connections
			// and foundations are hidden.
			_mainVM.ViewManager.DeselectionEnabled = false;

			_mainVM.ViewManager.ViewsZoomToObject = true;
			_mainVM.ViewManager.SuppressShowHideTreeItems = true;
			_mainVM.DimensionManager.DimensionType = eDimensionType.Face;
			_mainVM.ViewManager.ShowToSelectedItem = false;
			_mainVM.ViewManager.ShowImages = false;
			_mainVM.ViewManager.ShowObjs = false;
			_mainVM.FencingManager.ShowFences = false;
			_mainVM.GridManager.ShowOnlyGrid = _mainVM.GridManager.LowestGrid;
			_mainVM.GridManager.ShowGrid = true;
			// Mark-number updates are suspended while the three flags change, then the layer is
			// updated once.
			_mainVM.MarkNumbersManager.SuspendMarkNumberUpdate = true;
			_mainVM.MarkNumbersManager.ShowLaborHours = false;
			_mainVM.MarkNumbersManager.ShowCraneHours = false;
			_mainVM.MarkNumbersManager.ShowSetPieces = false;
			_mainVM.MarkNumbersManager.SuspendMarkNumberUpdate = false;
			_mainVM.MarkNumbersManager.UpdateMarkNumbersLayer();
			_mainVM.ConnectionManager.ShowConnections = false;
			_mainVM.ViewManager.ShowFoundations = false;
			_mainVM.ConnectionManager.SetHitPriority(true);
			// The deletion lists are cleared and then reloaded from the document's custom data, so
			// they match the active document.
			_deletedElevationLocations.Clear();
			_deletedDimensions.Clear();

			GetDeleted();

			//Gets all erectable concretes and boxouts and makes them transparent
			foreach (XcEntity en in doc.GetTree(eTreeStyle.Fabricator).GetFlatTreeItems().Where(x => x.ImgSource == Res.Img_ErectionContainer).ToList())
			{
				//We don't want to change the visibility of embeds and holes, just the geometry.
				if (en.Geometry != null)
				{
					en.Geometry.HitTestable = false;
				}

				en.IsTransparent = true;
			}

			// Without a selection the tool stays active but draws nothing until the selection
			// changes.
			if (_mainVM.ActiveDoc.SelectedEntity == null)
			{
				return;
			}

			if (_mainVM.ViewManager.CriticalNotesEnabled)
			{
				_mainVM.ShowCriticalNotes();
			}

			// The dimension type is Face from above and becomes Strand only when something is
			// selected.
			_mainVM.DimensionManager.DimensionType = eDimensionType.Strand;

			if (!_mainVM.ActiveDoc.SelectedEntity.IsConcreteEntity() && _mainVM.ActiveDoc.SelectedEntity?.EntityType != eStWpcEEntityType.ConnectionPlate)
			{
				return;
			}
			// Only concrete entities and connection plates are dimensioned on start.
			DimensionPiece(_mainVM.ActiveDoc.SelectedEntity, doc);
		}


		protected override void OnClose()
		{
			_mainVM.ViewManager.RotationFinished -= ViewManager_RotationFinished;
			_mainVM.DimensionManager.DimensionDragged -= DimensionManager_DimensionDragged;
			_mainVM.ViewManager.ViewEventFired -= ViewManager_NormalSet;
			_mainVM.ErectionManager.PropertyChanged -= ErectionManger_PropertyChanged;

			// Jig modes are ended through their setters so their handlers are removed.
			IsFreeMeasuring = false;
			IsDimensioning = false;
			IsElevationing = false;

			_mainVM.ViewManager.ViewsZoomToObject = false;
			_mainVM.ViewManager.DeselectionEnabled = true;
			_mainVM.ViewManager.SuppressShowHideTreeItems = false;
			// Critical notes are switched off before the show states are restored, then set back
			// to their earlier value at the end.
			bool notesOn = _mainVM.ViewManager.CriticalNotesEnabled;
			_mainVM.ViewManager.CriticalNotesEnabled = false;

			_mainVM.StateManager.RestoreShowStates();

			_mainVM.ClearStatusMessage();
			_mainVM.ConnectionManager.SetHitPriority(false);

			// Top-level Erector items become opaque again. The exception is the Pieces erection
			// set, whose group geometry is made transparent member by member.
			foreach (XcEntity en in _mainVM.ActiveDoc.GetTree(eTreeStyle.Erector).Items)
			{
				if (en.ImgSource == Res.Img_ErrectionSet && en.TreeName == Res.Txt_Pieces)
				{
					foreach (XcEntity pieces in en.Children)
					{
						if (pieces.Geometry is XcGeometryGroup group)
						{
							foreach (XcGeometry geom in group.Geometry)
							{
								geom.IsTransparent = true;
							}
						}
					}
					continue;
				}
				en.IsTransparent = false;
			}

			//Restores hit testing and opacity of the concretes
			foreach (XcEntity en in _mainVM.ActiveDoc.GetTree(eTreeStyle.Fabricator).GetFlatTreeItems().Where(x => x.ImgSource == Res.Img_ErectionConcrete))
			{
				if (en.Geometry != null)
				{
					en.Geometry.HitTestable = true;
				}

				en.IsTransparent = false;
			}

			foreach (XcEntity nearby in _nearbyConcretes)
			{
				nearby.Geometry.HitTestable = true;
			}

			// The current concretes get the user's shading back before the layer and the dimension
			// cache are cleared.
			DeselectCurrentConcretes();
			GetLayer().Clear();
			_overallDimensions.Clear();

			_face = null;

			if (_surfaceInfosWereShown)
			{
				_mainVM.ViewManager.ShowSurfaceInfos = true;
			}
			if (_markEndsWereShown)
			{
				_mainVM.ViewManager.ShowMarkEnds = true;
			}
			_mainVM.ViewManager.ShowHideTreeItems(null);
			_mainVM.ViewManager.CriticalNotesEnabled = notesOn;
		}

		public override ToolState GetToolState()
		{
			// Captures the option flags as property expressions, plus the selected entity's Guid,
			// which RestoreToolState applies first.
			ToolState ts = new ToolState()
			{
				ToolName = this.GetType().Name
			};

			ts.AddProperty(() => ShowOveralls);
			ts.AddProperty(() => ShowBlockouts);
			ts.AddProperty(() => ShowReveals);
			ts.AddProperty(() => ShowJoints);
			ts.AddProperty(() => ShowGrids);
			ts.AddProperty(() => ShowElevations);
			ts.AddProperty(() => ShowPlateElevations);
			ts.AddProperty(() => ShowConnections);
			ts.AddProperty(() => ShowShims);
			ts.AddProperty(() => ShowBraces);
			ts.AddProperty(() => Multiselect);
			ts.AddProperty(() => ShowAllAdjacent);
			ts.AddProperty(() => HideAdjacentPieces);
			ts.AddProperty(() => ShowUpTo);
			ts.AddProperty(() => SingleCodeElevation);
			ts.AddProperty(() => ShowMarkEnd);
			ts.AddProperty(() => ShowExpansionJoints);
			ts.AddProperty(() => HitTestNearby);
			ts.AddProperty(PrevIdKey, _mainVM.ActiveDoc.SelectedEntity?.Guid);


			return ts;
		}

		public override void RestoreToolState(ToolState ts)
		{
			// Rotation is suppressed for the whole restore, and the previous setting is put back
			// at the end.
			bool visSetting = _changedVisSettings;
			_changedVisSettings = false;
			//Restore the selected concrete, so the options update properly
			if (ts.GetProperty(PrevIdKey) is Guid guid)
			{
				// Searches the active tree including invisible items; an unmatched Guid gives null
				// to SelectEntity.
				XcEntity setItem = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true).FirstOrDefault(x => x.Guid == guid);

				_mainVM.ActiveDoc.SelectEntity(setItem, false);
			}

			// The setters run with this flag raised, so EnforceSingleDimSetting does not clear
			// other groups and ShowDimensions keeps the restored flags instead of product
			// defaults.
			_loadingOptions = true;

			ts.RestoreProperties(this);

			_loadingOptions = false;
			_changedVisSettings = visSetting;
			_mainVM.ViewManager.SetTextOrientation();
		}

		public override void OnJigEnd(JigBase jig)
		{
			// Matches the jig by its type name with the namespace prefix stripped; ending the map
			// view jig by any route clears the map view flag.
			if (jig.GetType().ToString().Replace("DravoVia.", "") == "MapViewJig")
			{
				MapViewOpen = false;
			}
		}

		public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
		{
			// only left clicks are handled
			if (changedButton != MouseButton.Left)
			{
				return;
			}


			// WE have clicked on nuthin', then unhighlight if highlighted.
			if (_mainVM.ViewManager.MouseOverHit == null)
			{
				GetLayer().UnHighlight();
				if ((_mainVM.ActiveDoc.SelectedEntity != null && (_mainVM.ActiveDoc.SelectedEntity != CurrentConcretes?[0] &&
				    _mainVM.ActiveDoc.SelectedEntity.Parent == CurrentConcretes?[0]) && 
				    _mainVM.ActiveDoc.SelectedEntity.ImgSource == Res.Img_EmbedGroup))
				{
					if (_mainVM.ActiveDoc.SelectedEntity.Geometry is XcGeometryGroup group)
					{
						foreach (XcGeometry geom in group.Geometry)
						{
							geom.IsHighlighted = false;
						}
						group.Geometry.RemoveAll(x => x is XcPoint);
					}
				}
				return;
			}

			// we moused over something in this tool then show info in status bar if necessary	
			if (IsActive && _mainVM.ViewManager.MouseOverHit != null)
			{
				// A hovered dimension or annotation shows its tag in the status bar.
				if (_mainVM.ViewManager.MouseOverHit.Geometry is XcChainDimension || _mainVM.ViewManager.MouseOverHit.Geometry is XcAnnotation)
				{
					_mainVM.SetStatusMessage(_mainVM.ViewManager.MouseOverHit.Geometry.Tag);
				}
			}

			HitInfo hit = _mainVM.ViewManager.MouseOverHit;

			// Narrows the hit to an annotation where it holds one; only that annotation stays
			// highlighted.
			hit = XcUtils.GetHitInfoByType(typeof(XcAnnotation), hit);

			if (hit != null)
			{
				GetLayer().UnHighlight();
				hit.Geometry.IsHighlighted = true;
			}
		}

		public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
		{
			// While placing spot elevations, mouse moves are forwarded to the registered
			// SpotElevationTool.
			if (_isElevationing)
			{
				((SpotElevationTool)_mainVM.Tools[nameof(SpotElevationTool)]).OnMouseMove(x, y, delta, left, right, middle, isTouchEvent);
			}
		}


		protected override void OnActiveDocPropertyChanged(string propertyName)
		{
			if (!IsActive)
			{
				return;
			}
			XcDoc doc = _mainVM.ActiveDoc;

			if (doc == null)
			{
				return;
			}

			// Non-model or non-Erector documents show a warning and leave the current drawing
			// unchanged.
			if (doc.GetDocType() != eDocType.Model)
			{
				_mainVM.DisplayMessage(Res.Warn_Erection_PrevDim_Msg);
				return;
			}
			if (doc.GetApplcationType() != eDocApplication.Erector)
			{
				_mainVM.DisplayMessage(Res.Warn_Erection_PrevDim_Msg);
				return;
			}

			// Only a change of ActiveDoc triggers dimensioning. The previous concretes are saved
			// for PreviousPieceCommand before anything else changes.
			if (propertyName == nameof(MainWindowViewModel.ActiveDoc))
			{
				_previousConcretes = CurrentConcretes;
				XcEntity entity = doc.SelectedEntity;

				if (entity == null)
				{
					return;
				}
				
				if (_mainVM.ViewManager.CriticalNotesEnabled)
				{
					_mainVM.ShowCriticalNotes();
				}

				//De-select previous selection
				if (CurrentConcretes != null)
				{
					//Dont deselect if the currently selected item is the active selection in the tool
					if (_mainVM.ActiveDoc.SelectedEntity?.Parent != CurrentConcretes?[0])
					{
						DeselectCurrentConcretes();
					}
				}

				// A zone whose tag is missing, or whose tag in upper case equals the zone tag
				// value, shows the arrows-not-shown sub-watermark.
				XcEntity zone = _mainVM.ViewManager.GetZoneParent(entity);

				if (zone != null)
				{
					if (zone.CustomData.ContainsKey(Res.Cus_ZoneTagKey))
					{
						if (zone.CustomData[Res.Cus_ZoneTagKey].ToUpper() == Res.Txt_ZoneTagValue)
						{
							_mainVM.Scene.SubWatermarkText = Res.Txt_ArrowsNotShown_Msg;
						}
					}
					else
					{
						_mainVM.Scene.SubWatermarkText = Res.Txt_ArrowsNotShown_Msg;
					}
				}

				//Check if connections are currently being adjusted
				foreach (JigBase jig in _jigs.Values)
				{
					if (!(jig is MapViewJig) && jig.Running)
					{
						return;
					}
				}

				// Connection plates are dimensioned even though they are not concrete entities.
				if (entity.IsConcreteEntity() || _mainVM.ActiveDoc.SelectedEntity?.EntityType == eStWpcEEntityType.ConnectionPlate)
				{
					DimensionPiece(entity, doc);
				}
			}
		}

		protected override void OnMainVMPropertyChanged(string propertyName)
		{
			if (!IsActive)
			{
				return;
			}

			if (propertyName == nameof(MainWindowViewModel.Settings))
			{
				UpdateElevations();
				_mainVM.Refresh();
			}
		}


		private void DimensionPiece(XcEntity entity, XcDoc doc)
		{
			// Only Erector or Fabricator active trees are accepted.
			if (doc.ActiveTree.Style != eTreeStyle.Erector && doc.ActiveTree.Style != eTreeStyle.Fabricator)
			{
				_mainVM.DisplayMessage(Res.Warn_Erection_NotMatching_Msg);
				return;
			}

			if(entity.Geometry == null)
			{
				return;
			}

			// Plates take their own path: the plate alone becomes the current piece, nearby pieces
			// are gathered around its extents, every dimension group is cleared, and only
			// connections and custom items are switched on.
			if (entity.EntityType == eStWpcEEntityType.ConnectionPlate)
			{
				CurrentConcretes = new List<XcEntity> { entity };
				XcModel model = entity.Geometry as XcModel;


				// The old nearby pieces are made hit-testable again before the set is replaced.
				foreach (XcEntity item in _nearbyConcretes)
				{
					item.Geometry.HitTestable = true;
				}

				List<XcEntity> concretes = doc.ActiveTree.GetFlatTreeItems(includeInvisible: true).Where(XcUtils.IsConcreteEntity).ToList();

				_nearbyConcretes = ErectionDimensionBuilder.FindNearbyEntities(concretes, CurrentConcretes, model.GetExtents(true), ShowUpTo);
				_nearbyFoundations = ErectionDimensionBuilder.FindNearbyFoundations(doc.GetTree(eTreeStyle.Erector).GetFlatTreeItems(true), entity, model.GetExtents(true));

				XcEntity walk = doc.GetTree(eTreeStyle.Erector).Items.FirstOrDefault(x => x.TreeName == Res.Txt_WalkSide);

				if (walk != null)
				{
					XcExtents extent = model.GetExtents(true);
					// A walk-side piece counts as nearby when any of its planes intersects the
					// plate's extents thickened by 5 inches (0.127 m).
					extent = GeomUtils.ThickenExtents(extent, GeomUtils.InchesToMeters(5));

					foreach (XcEntity piece in walk.Children)
					{
						if (piece.Geometry is XcGeometryGroup group)
						{
							foreach (XcGeometry geom in group.Geometry)
							{
								if (geom is XcPlane plane && extent.IntersectsWith(plane.GetExtents(true)))
								{
									if (!_nearbyConcretes.Contains(piece))
									{
										_nearbyConcretes.Add(piece);
									}
								}
							}
						}
					}
				}

				// Unless all adjacent pieces are requested, nearby pieces listed after the
				// selection in the flat Erector tree are dropped, except attachment models. If the
				// selection is not in the list, IndexOf gives -1 and the scan starts at index 0.
				if (!ShowAllAdjacent)
				{
					List<XcEntity> erectorItems = doc.GetTree(eTreeStyle.Erector).GetFlatTreeItems(true);
					for (int i = erectorItems.IndexOf(doc.SelectedEntity) + 1; i < erectorItems.Count; i++)
					{
						if (_nearbyConcretes.Contains(erectorItems[i]) && erectorItems[i].ImgSource != Res.Img_AttachmentModel)
						{
							_nearbyConcretes.Remove(erectorItems[i]);
						}
					}
				}

				GetLayer().Clear();
				_face = null;
				_overallDimensions.Clear();
				_annotations.Clear();
				HideNonNearbyPieces();
				// The fields are written directly, skipping the setters' EnforceSingleDimSetting
				// and visibility work, and each change is then announced.
				_showOveralls = false;
				_showBlockouts = false;
				_showReveals = false;
				_showJoints = false;
				_showGrids = false;
				_showElevations = false;
				_showPlateElevations = false;
				_showConnections = true;
				_showShims = false;
				_showCustom = true;
				
				FirePropertyChanged(nameof(ShowOveralls));
				FirePropertyChanged(nameof(ShowBlockouts));
				FirePropertyChanged(nameof(ShowReveals));
				FirePropertyChanged(nameof(ShowJoints));
				FirePropertyChanged(nameof(ShowGrids));
				FirePropertyChanged(nameof(ShowElevations));
				FirePropertyChanged(nameof(ShowPlateElevations));
				FirePropertyChanged(nameof(ShowConnections));
				FirePropertyChanged(nameof(ShowShims));
				FirePropertyChanged(nameof(ShowCustom));
				
				ShowConnectionPieces(_nearbyConcretes, false);

				foreach (XcGeometry geom in _connectionAnnotations)
				{
					GetLayer().Geometry.Add(geom);
				}

				ConcreteInfoPrefs prefs = new ConcreteInfoPrefs
				{
					MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet, MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet
				};


				ConcreteInfo info = ConcreteInfoManager.GetConcreteInfo(entity, prefs);

				// These elevations go onto the layer but are not kept in _annotations, which was
				// just cleared.
				GeomUtils.ForEach(ErectionDimensionBuilder.BuildElevations(_mainVM.ErectionManager.MeasureCoordinate, entity, info, doc, _mainVM, _deletedElevationLocations), x =>
				{
					x.Value.ForEach(GetLayer().Geometry.Add);
				});

				//Rotate to the model
				if (_changedVisSettings)
				{
					// The horizontal run of the extents' diagonal sets the view. For extents from
					// (0,0,0) to (4,3,2), the direction is (0.8,0.6,0), and its cross product with
					// Z is (0.6,-0.8,0); both are passed to RotateIsometric with UnitZ.
					XcExtents entityExtents = entity.Geometry.GetExtents(true);
					XcVector3 direction = entityExtents.GetMaxPoint() - entityExtents.GetMinPoint();
					direction.Z = 0f;
					direction.Normalize();
					_mainVM.ViewManager.RotateIsometric(entity, entity.Geometry.GetExtents(true), XcVector3.Cross(direction, XcVector3.UnitZ).Normalized(), direction, XcVector3.UnitZ);
				}

				return;
			}

			// A model without an insertion X direction cannot be dimensioned and gets an error
			// message.
			if (_mainVM.ActiveDoc.SelectedEntity.Geometry is XcModel newModel)
			{
				if (!newModel.InsertionXDir.HasValue)
				{
					_mainVM.DisplayMessage(Res.Err_Erection_NotConvert_Msg);
					return;
				}
			}
			if (entity.Geometry != null && entity.Geometry is XcModel)
			{
				ShowDimensions(entity, doc);
			}
		}

		private void ShowDimensions(XcEntity selectedEntity, XcDoc doc)
		{
			XcModel model = selectedEntity?.Geometry as XcModel;

			if (model == null)
			{
				return;
			}

			// Models without an insertion X direction or without meshes are ignored silently here.
			if (!model.InsertionXDir.HasValue)
			{
				return;
			}
			if (model.Meshes.Count < 1)
			{
				return;
			}

			#region Get Preferences

			// Cleared so the component shading applied later is not masked by a highlight.
			selectedEntity.IsHighlighted = false;

			//Update visibility on preferences
			ErectionDimensionProduct prod = _mainVM.Settings.ErectionDimensionSettings.Products.FirstOrDefault(x => XcUtils.TextMatches(selectedEntity.ObjectType.ToLower(), x.Name.ToLower(), false));

			// The product is matched on the lower-cased object type, first with TextMatches' last
			// argument false and then, if nothing matched, with true.
			if (prod == null)
			{
				prod = _mainVM.Settings.ErectionDimensionSettings.Products.FirstOrDefault(x => XcUtils.TextMatches(selectedEntity.ObjectType.ToLower(), x.Name.ToLower(), true));
			}
			
			// Product defaults are skipped while options are loading, so restored values win.
			if (prod != null && !_loadingOptions)
			{
				_showOveralls = prod.ShowOveralls;
				_showBlockouts = prod.ShowBlockouts;
				_showReveals = prod.ShowReveals;
				_showJoints = prod.ShowJoints;
				_showGrids = prod.ShowGrids;
				_showElevations = prod.ShowElevations;
				_showPlateElevations = prod.ShowPlateElevations;
				_showConnections = prod.ShowConnections;
				_showShims = prod.ShowShims;
				_showCustom = prod.ShowCustom;

				FirePropertyChanged(nameof(ShowOveralls));
				FirePropertyChanged(nameof(ShowBlockouts));
				FirePropertyChanged(nameof(ShowReveals));
				FirePropertyChanged(nameof(ShowJoints));
				FirePropertyChanged(nameof(ShowGrids));
				FirePropertyChanged(nameof(ShowElevations));
				FirePropertyChanged(nameof(ShowPlateElevations));
				FirePropertyChanged(nameof(ShowConnections));
				FirePropertyChanged(nameof(ShowShims));
				FirePropertyChanged(nameof(ShowCustom));
			}
			#endregion

			GetLayer().Clear();
			_face = null;

			XcExtents extent = model.GetExtents(true);

			//Find nearby pieces and dims
			CurrentConcretes = new List<XcEntity>();
			CurrentConcretes.Add(_mainVM.ActiveDoc.SelectedEntity);
			if (_mainVM.ActiveDoc.SelectedEntity.IsConcreteEntity())
			{
				if (_mainVM.ActiveDoc.SelectedEntity.Children.Any(XcUtils.IsConcreteEntity))
				{
					CurrentConcretes.AddRange(_mainVM.ActiveDoc.SelectedEntity.Children.Where(XcUtils.IsConcreteEntity));
				}
				else if (_mainVM.ActiveDoc.SelectedEntity.Parent != null && _mainVM.ActiveDoc.SelectedEntity.Parent.IsConcreteEntity())
				{
					CurrentConcretes.Add(_mainVM.ActiveDoc.SelectedEntity.Parent);
				}
			}


			// The unit diagonal (1,1,1) normalized is about 0.577 per axis, so the extents grow by
			// about 1.155 along each axis at both corners.
			XcVector3 pad = XcVector3.UnitX + XcVector3.UnitY + XcVector3.UnitZ;
			pad.Normalize();
			extent.AddPoint(extent.GetMinPoint() - pad * 2);
			extent.AddPoint(extent.GetMaxPoint() + pad * 2);

			
			
			// Everything is hidden first; HideNonNearbyPieces later shows the pieces that matter.
			doc.HideAll();
			//Make everything except the erection containers opaque
			foreach (XcEntity entity in _mainVM.ActiveDoc.GetTree(eTreeStyle.Erector).Items)
			{
				if (entity.ImgSource != Res.Img_ErectionContainer)
				{
					entity.IsTransparent = false;
				}
			}


			foreach (XcEntity nearby in _nearbyConcretes)
			{
				nearby.Geometry.HitTestable = true;
			}

			XcExtents mainExtents = new XcExtents();

			// Nearby pieces are searched around the combined extents of all current concretes,
			// while foundations use the padded extents of the selection alone.
			foreach (XcEntity entity in CurrentConcretes)
			{
				mainExtents.AddExtents(entity.Geometry.GetExtents(true));
			}

			//Find nearby pieces and dims
			List<XcEntity> concretes = doc.ActiveTree.GetFlatTreeItems(includeInvisible: true).Where(x => x.IsConcreteEntity()).ToList();

			_nearbyConcretes = ErectionDimensionBuilder.FindNearbyEntities(concretes, CurrentConcretes, mainExtents, ShowUpTo);
			_nearbyFoundations = ErectionDimensionBuilder.FindNearbyFoundations(doc.GetTree(eTreeStyle.Erector).GetFlatTreeItems(true), selectedEntity, extent);

			XcEntity walk = doc.GetTree(eTreeStyle.Erector).Items.FirstOrDefault(x => x.TreeName == Res.Txt_WalkSide);

			if (walk != null)
			{
				XcExtents ext = model.GetExtents(true);
				// Same walk-side test as the plate branch: planes within 5 inches of the model's
				// extents.
				ext = GeomUtils.ThickenExtents(ext, GeomUtils.InchesToMeters(5));

				foreach (XcEntity piece in walk.Children)
				{
					if (piece.Geometry is XcGeometryGroup group)
					{
						foreach (XcGeometry geom in group.Geometry)
						{
							if (geom is XcPlane plane && ext.IntersectsWith(plane.GetExtents(true)))
							{
								if (!_nearbyConcretes.Contains(piece))
								{
									_nearbyConcretes.Add(piece);
								}
							}
						}
					}
				}
			}

			// Same trimming as the plate branch, except that embed groups are kept instead of
			// attachment models.
			if (!ShowAllAdjacent)
			{
				List<XcEntity> erectorItems = doc.GetTree(eTreeStyle.Erector).GetFlatTreeItems(true);
				for (int i = erectorItems.IndexOf(doc.SelectedEntity) + 1; i < erectorItems.Count; i++)
				{
					if (_nearbyConcretes.Contains(erectorItems[i]) && erectorItems[i].ImgSource != Res.Img_EmbedGroup)
					{
						_nearbyConcretes.Remove(erectorItems[i]);
					}
				}
			}
			

			ConcreteInfoPrefs prefs = new ConcreteInfoPrefs
			{
				MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet,
				MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet
			};


			// One info per current concrete, so infos[i] lines up with CurrentConcretes[i].
			List<ConcreteInfo> infos = new List<ConcreteInfo>(CurrentConcretes.Count);
			foreach (XcEntity item in CurrentConcretes)
			{
				infos.Add(ConcreteInfoManager.GetConcreteInfo(item, prefs));
			}


			// The first concrete's result becomes the dictionary, and later results are merged key
			// by key, appending to existing lists.
			_overallDimensions = ErectionDimensionBuilder.BuildDimensions(selectedEntity, infos[0], doc, _mainVM, false, _nearbyConcretes, _nearbyFoundations, _deletedDimensions);
			for (int i = 1; i < CurrentConcretes.Count; i++)
			{
				foreach (KeyValuePair<string, List<XcGeometry>> item in ErectionDimensionBuilder.BuildDimensions(CurrentConcretes[i], infos[i], doc, _mainVM, false, _nearbyConcretes, _nearbyFoundations, _deletedDimensions))
				{
					if (!_overallDimensions.ContainsKey(item.Key))
					{
						_overallDimensions.Add(item.Key, new List<XcGeometry>());
					}

					_overallDimensions[item.Key].AddRange(item.Value);
				}
			}

			foreach (List<XcGeometry> item in _overallDimensions.Values)
			{
				foreach (XcGeometry dim in item)
				{
					GetLayer().Geometry.Add(dim);
				}
			}

			// Elevations are merged the same way as dimensions.
			_annotations = ErectionDimensionBuilder.BuildElevations(_mainVM.ErectionManager.MeasureCoordinate, selectedEntity, infos[0], doc, _mainVM, _deletedElevationLocations);
			for (int i = 1; i < CurrentConcretes.Count; i++)
			{
				foreach (KeyValuePair<string, List<XcAnnotation>> item in ErectionDimensionBuilder.BuildElevations(_mainVM.ErectionManager.MeasureCoordinate, CurrentConcretes[i], infos[i], doc, _mainVM, _deletedElevationLocations))
				{
					if (!_annotations.ContainsKey(item.Key))
					{
						_annotations.Add(item.Key, new List<XcAnnotation>());
					}
					_annotations[item.Key].AddRange(item.Value);
				}
			}

			ShowConnectionPieces(_nearbyConcretes, false);

			foreach (XcAnnotation geom in _connectionAnnotations)
			{
				GetLayer().Geometry.Add(geom);
			}

			//Cant remove a collection so need to make an extra list
			List<XcAnnotation> elevations = new List<XcAnnotation>();

			//If single annotated elevation
			if (_mainVM.ActiveDoc.SelectedEntity.ObjectType != Res.Txt_ErectionObjectType)
			{
				foreach (string key in _annotations.Keys)
				{
					foreach (XcAnnotation elevation in _annotations[key])
					{
						elevations.Add(elevation);
					}
				}
			}
			else
			{
				foreach (List<XcAnnotation> cElevs in _annotations.Values)
				{
					foreach (XcAnnotation elevation in cElevs)
					{
						elevation.Rebuild();
						elevations.Add(elevation);
					}
				}
			}

			foreach (XcAnnotation item in elevations)
			{
				GetLayer().Geometry.Add(item);
			}
			
			XcGeometryGroup surfaceInfo = _mainVM.SurfaceInfoManager.GetMatchingSurfaceInfoGeometry(selectedEntity, doc, _showMarkEnd, _showSurfaceInfos, 1f, 1f);

			// The surface-info group is added only when it has geometry; the ShowSurfaceInfos and
			// ShowMarkEnd setters later toggle its parts.
			if (surfaceInfo?.Geometry.Count > 0)
			{
				GetLayer().Geometry.Add(surfaceInfo);
			}

			if (_face != null) GetLayer().Geometry.Add(_face);


			//Update extension lengths for overall dimensions
			UpdateDimensionExtensions();

			// Visibility order: hide the non-nearby pieces, force the current concretes visible
			// with component shading, then hide the groups whose flags are off.
			HideNonNearbyPieces();
			foreach (XcEntity item in CurrentConcretes)
			{
				item.IsVisible = true;
				(item.Geometry as XcModel).ShadingMode = DravoVia.Geometry.eShadingMode.Component;
			}
			ShowAccordingToSettings();
			
			
			//Adjust dims to my preferences
			ShowGridDimensions(_showGrids);
			ShowBraceGeometry();

			//Rotate to the model
			if (_changedVisSettings)
			{
				_mainVM.ViewManager.RotateIsometric(selectedEntity, extent);
			}
			// Runs on every build, whether or not the camera rotated.
			_mainVM.ViewManager.SetTextOrientation();
		}

		private void DeselectCurrentConcretes()
		{
			// Restores user shading on each current concrete and forgets them; PreviousPiece uses
			// _previousConcretes, not this list.
			if (CurrentConcretes == null)
			{
				return;
			}
			foreach (XcEntity entity in CurrentConcretes)
			{
				if (entity.Geometry is XcModel model)
				{
					model.ShadingMode = _mainVM.Settings.UserSettings.ShadingMode;
				}
			}

			CurrentConcretes = null;
		}


		private void UpdateDimensions()
		{
			XcDoc doc = _mainVM.ActiveDoc;

			if (doc == null)
			{
				return;
			}

			if (_overallDimensions.Count == 0 || _mainVM.ActiveDoc.SelectedEntity == null)
			{
				return;
			}

			foreach (List<XcGeometry> item in _overallDimensions.Values)
			{
				// Only chain dimensions are taken off and put back; annotations in these groups
				// stay on the layer.
				foreach (XcChainDimension dim in item.Where(x => x is XcChainDimension).ToList())
				{
					GetLayer().Geometry.Remove(dim);
				}
			}

			ConcreteInfoPrefs prefs = new ConcreteInfoPrefs
			{
				MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet,
				MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet
			};


			foreach (XcEntity selected in CurrentConcretes)
			{
				ConcreteInfo info = ConcreteInfoManager.GetConcreteInfo(selected, prefs);
				// The first concrete replaces the dictionary and the others merge in, as in
				// ShowDimensions.
				if (selected == CurrentConcretes[0])
				{
					_overallDimensions = ErectionDimensionBuilder.BuildDimensions(selected, info, _mainVM.ActiveDoc, _mainVM, false, _nearbyConcretes, _nearbyFoundations, _deletedDimensions);
				}
				else
				{
					foreach (KeyValuePair<string, List<XcGeometry>> item in 
					         ErectionDimensionBuilder.BuildDimensions(selected, info, doc, _mainVM, false, _nearbyConcretes, _nearbyFoundations, _deletedDimensions))
					{
						if (!_overallDimensions.ContainsKey(item.Key))
						{
							_overallDimensions.Add(item.Key, new List<XcGeometry>());
						}

						_overallDimensions[item.Key].AddRange(item.Value);
					}
				}
			}


			foreach (List<XcGeometry> item in _overallDimensions.Values)
			{
				foreach (XcChainDimension dim in item.Where(x => x is XcChainDimension))
				{
					GetLayer().Geometry.Add(dim);
				}
			}
			//Re-hide the dims from the previous settings
			ShowAccordingToSettings();
			_mainVM.ViewManager.SetTextOrientation();

			HideNonNearbyPieces();
		}


		private void UpdateElevations()
		{
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
			{
				return;
			}


			//Get the parent concrete
			XcEntity selected = doc.SelectedEntity;
			if (selected == null)
			{
				return;
			}
			// Climbs from the selection to the nearest concrete ancestor, stopping at a general
			// entity type or at the root.
			while (!selected.IsConcreteEntity() && selected.Parent != null && selected.ImgSource != Res.Img_EntityTypeGeneral)
			{
				selected = selected.Parent;
			}

			// Does nothing before a first build, or when the climb ends on a non-concrete or on a
			// model with no insertion X direction.
			if (_annotations.Count == 0 || !selected.IsConcreteEntity() || (selected.Geometry is XcModel model && model.InsertionXDir == null))
			{
				return;
			}

			#region Clear Old Elevations

			//Remove existing elevation dims
			foreach (XcAnnotation item in _annotations["ConcreteElevations"])
			{
				GetLayer().Geometry.Remove(item);
			}
			foreach (XcAnnotation item in _annotations["ConnectionElevations"])
			{
				GetLayer().Geometry.Remove(item);
			}
			foreach (XcAnnotation item in _annotations["PlateElevations"])
			{
				GetLayer().Geometry.Remove(item);
			}
			#endregion

			ConcreteInfoPrefs prefs = new ConcreteInfoPrefs
			{
				MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet, MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet
			};

			ConcreteInfo info = ConcreteInfoManager.GetConcreteInfo(selected, prefs);

			_annotations = ErectionDimensionBuilder.BuildElevations(_mainVM.ErectionManager.MeasureCoordinate, selected, info, _mainVM.ActiveDoc, _mainVM, _deletedElevationLocations);

			GeomUtils.ForEach(_annotations, prop =>
			{
				prop.Value.ForEach(GetLayer().Geometry.Add);
			});

			float dimOffset = _mainVM.ErectionManager.MeasureCoordinate;

			foreach (XcEntity item in _mainVM.ActiveDoc.GetTree(eTreeStyle.Erector).GetFlatTreeItems(true))
			{
				// Each circle-outline annotation in the whole Erector tree has its measured text
				// recomputed as Z minus the measure coordinate, converted to inches. For Z = 3.0
				// and a coordinate of 0.5, 2.5 m becomes about 98.43 inches, formatted with the
				// document's rounding. Only the top text is replaced if it is a measurement;
				// otherwise the bottom one.
				if (item.Geometry is XcAnnotation anno && anno.AnnotationOutlineType == eAnnotationOutlineType.Circle)
				{
					float newValue = anno.LeaderPosition.Z - dimOffset;
					if (anno.TopXcText.IsMeasurement)
					{
						anno.TopText = UnitConverter.GetImperialString((double)GeomUtils.MetersToInches(newValue), _mainVM.ActiveDoc.MeasurementRounding);
						anno.TopXcText.IsMeasurement = true;
					}
					else if (anno.BotXcText.IsMeasurement)
					{
						anno.BotText = UnitConverter.GetImperialString((double)GeomUtils.MetersToInches(newValue), _mainVM.ActiveDoc.MeasurementRounding);
						anno.BotXcText.IsMeasurement = true;
					}
				}
			}
			ShowAccordingToSettings();
			_mainVM.ViewManager.SetTextOrientation();
		}

		private void UpdateConnections()
		{
			XcDoc doc = _mainVM.ActiveDoc;

			if (doc == null)
			{
				return;
			}

			// Does nothing when no connection annotations exist yet.
			if (_connectionAnnotations.Count == 0 || _mainVM.ActiveDoc.SelectedEntity == null)
			{
				return;
			}

			//Remove existing dims
			foreach (XcAnnotation item in _connectionAnnotations)
			{
				GetLayer().Geometry.Remove(item);
			}
			ConcreteInfoPrefs prefs = new ConcreteInfoPrefs
			{
				MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet, MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet
			};

			ConcreteInfoManager.GetConcreteInfo(doc.SelectedEntity, prefs);
			// The annotations are rebuilt from the current nearby set, with deleted locations
			// still skipped.
			ShowConnectionPieces(_nearbyConcretes, false);
			foreach (XcAnnotation item in _connectionAnnotations)
			{
				GetLayer().Geometry.Add(item);
			}
			
			//Update visibility
			ShowAccordingToSettings();
			_mainVM.ViewManager.SetTextOrientation();
		}

		private void UpdateDimensionExtensions()
		{
			// Once the dictionary holds any entry, both the OveralExtents and Blockouts keys must
			// be present.
			if (_overallDimensions.Count == 0)
			{
				return;
			}

			// Each other row shown beside the overall dimensions pushes their extension out: 0
			// rows give 1, 1 gives 1.8, 2 give 2.6 and 3 give 3.4, a step of 0.8. With blockouts
			// and shims shown, rows is 2 and the length is 2.6. Dimensions marked
			// IgnoreExtensionUpdate keep their length.
			foreach (XcChainDimension dim in _overallDimensions["OveralExtents"])
			{
				if (dim.IgnoreExtensionUpdate)
				{
					continue;
				}

				int rows = 0;
				if (_showBlockouts)
				{
					rows++;
				}
				if (_showReveals)
				{
					rows++;
				}
				if (_showShims)
				{
					rows++;
				}

				switch (rows)
				{
					case 1:
						dim.ExtensionLength = 1.8f;
						break;
					case 2:
						dim.ExtensionLength = 2.6f;
						break;
					case 3:
						dim.ExtensionLength = 3.4f;
						break;
					default:
						dim.ExtensionLength = 1f;
						break;
				}
			}

			// Blockout dimensions use the same table but count overalls in place of blockouts.
			foreach (XcChainDimension dim in _overallDimensions["Blockouts"])
			{
				if (dim.IgnoreExtensionUpdate)
				{
					continue;
				}

				int rows = 0;
				if (_showOveralls)
				{
					rows++;
				}
				if (_showReveals)
				{
					rows++;
				}
				if (_showShims)
				{
					rows++;
				}

				switch (rows)
				{
					case 1:
						dim.ExtensionLength = 1.8f;
						break;
					case 2:
						dim.ExtensionLength = 2.6f;
						break;
					case 3:
						dim.ExtensionLength = 3.4f;
						break;
					default:
						dim.ExtensionLength = 1f;
						break;
				}
			}
		}

		private void HideNonNearbyPieces()
		{
			if (_mainVM.ActiveDoc.SelectedEntity == null)
			{
				return;
			}

			//Hide all tree items first
			foreach (XcEntity erectorItem in _mainVM.ActiveDoc.GetTree(eTreeStyle.Erector).Items)
			{
				erectorItem.IsVisible = false;
			}

			//Clear exceptions (priority)
			foreach (XcEntity nearbyPiece in _nearbyConcretes)
			{
				if (nearbyPiece.ID != _mainVM.ActiveDoc.SelectedEntity.ID)
				{
					// A nearby piece other than the selection is changed only when it is visible
					// in its tree or all adjacent pieces are shown. It becomes transparent,
					// visible unless adjacent pieces are hidden, and hit-testable according to
					// HitTestNearby.
					if (nearbyPiece.IsVisibleInTree || _showAllAdjacent)
					{
						nearbyPiece.Geometry.HitTestable = _hitTestNearby;
						nearbyPiece.IsVisible = !_hideAdjacentPieces;
						nearbyPiece.IsTransparent = true;

						//We need to hide embeds and holes, because theyll be mislabeled when added to the tree and throw off the highlighting and selections.
						foreach (XcEntity child in nearbyPiece.Children.Where(x => x.ImgSource == Res.Img_HoleGroup || x.ImgSource == Res.Img_InsertGroup || x.ImgSource == Res.Img_EmbedGroup))
						{
							child.IsVisible = false;
						}

						//Set visibility of expansion joints
						if (nearbyPiece.ImgSource == Res.Img_ErectionJoint)
						{
							// Erection joints override the visibility set above with the
							// expansion-joint flag.
							nearbyPiece.IsVisible = ShowExpansionJoints;
						}
					}
				}
			}

			if (!_showAllAdjacent)
			{
				XcTree tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.Erector);
				// Follows the selection's index path down the tree and, at each level, hides every
				// sibling after the path index except walk-side entities and Pieces nodes. For the
				// path [2,0], top-level items 3 onward are hidden, then children 1 onward of item
				// 2.
				int[] indecies = XcUtils.GetIndexArray(_mainVM.ActiveDoc.SelectedEntity, tree);

				List<XcEntity> list = tree.Items.ToList();

				foreach (int item in indecies)
				{
					for (int i = item + 1; i < list.Count; i++)
					{
						if (list[i].ImgSource != Res.Img_WalkSideEntity && list[i].TreeName != Res.Txt_Pieces)
						{
							list[i].IsVisible = false;
						}
					}
					list = list[item].Children.ToList();
				}
			}

			//Show foundations when adjacent pieces are shown
			if (!_hideAdjacentPieces)
			{
				foreach (XcEntity foundation in _nearbyFoundations)
				{
					foundation.IsTransparent = true;
					foundation.IsVisible = true;
				}
			}

			//Keep the selected piece visible
			_mainVM.ActiveDoc.SelectedEntity.IsVisible = true;
		}

		private void ShowBraceGeometry()
		{
			XcDoc doc = _mainVM.ActiveDoc;

			// Acts only when the Erector tree is active. Brace children of visible nearby pieces,
			// and of the selection, follow ShowBraces and are matched by their image-source
			// prefix.
			if (doc.ActiveTree.Style == eTreeStyle.Erector)
			{
				foreach (XcEntity nearby in _nearbyConcretes.Where(x => x.IsVisible))
				{
					foreach (XcEntity geom in nearby.Children)
					{
						if (geom.ImgSource.StartsWith("InlE."))
						{
							geom.IsVisible = _showBraces;
						}
					}
				}
				// Nearby braces are set before this check, so they update even with no selection.
				if (doc.SelectedEntity == null)
				{
					return;
				}

				foreach (XcEntity geom in doc.SelectedEntity.Children)
				{
					if (geom.ImgSource.StartsWith("InlT."))
					{
						geom.IsVisible = _showBraces;
					}
				}
			}
		}

		private void EnforceSingleDimSetting()
		{
			//WE DO NOT LIMIT THIS DURING LOADING OPTIONS
			//THE LOADING HAS ITS OWN FUNCTION TO ALLOW ONLY MULTIPLE SETTINGS ON
			if (this._multiselect || this._loadingOptions)
			{
				return;
			}
			// Called first by each dimension-group setter. Outside multiselect it switches every
			// group off through the setters with this flag raised, so the nested setters skip this
			// method and do not recurse. The caller then applies its own value, leaving at most
			// that group on; switching a group off therefore clears all others too.
			this._loadingOptions = true;
			this.ShowOveralls = false;
			this.ShowBlockouts = false;
			this.ShowReveals = false;
			this.ShowJoints = false;
			this.ShowGrids = false;
			this.ShowElevations = false;
			this.ShowPlateElevations = false;
			this.ShowConnections = false;
			this.ShowShims = false;
			this.ShowCustom = false;
			this._loadingOptions = false;
		}

		private void ShowGridDimensions(bool value)
		{
			// GridDimensions holds both chain dimensions and annotations, so each type is filtered
			// and toggled separately.
			if (!_overallDimensions.ContainsKey("GridDimensions") || _overallDimensions["GridDimensions"].Count == 0)
			{
				return;
			}

			foreach (XcChainDimension dim in 
			         _overallDimensions["GridDimensions"].Where(
				         x => x is XcChainDimension))
			{
				dim.IsVisible = value;
			}

			foreach (XcAnnotation anno in 
			         _overallDimensions["GridDimensions"].Where(
				         x => x is XcAnnotation))
			{
				anno.IsVisible = value;
			}

			_mainVM.Refresh();
		}

		public override bool Delete()
		{
			string textToWrite = string.Empty;
			// A highlighted geometry on the layer takes priority; without one, the dimension
			// manager's selected dimension is deleted.
			XcGeometry selectedGeom = GetHighlightedGeometry(GetLayer());


			if (selectedGeom == null)
			{
				if (_mainVM.DimensionManager.SelectedDimension == null)
				{
					return true;
				}

				XcChainDimension dim = _mainVM.DimensionManager.SelectedDimension;
				// Dimension entries are written as the delete key, then the hash, then a newline.
				textToWrite += $"{Res.Cus_DimDeleteKey}{dim.GetHash()}\n";
				_deletedDimensions.Add(dim.GetHash());
				GetLayer().Geometry.Remove(dim);
				_mainVM.DimensionManager.ClearSelectionGeometry();
			}

			// Annotations are recorded by leader position so that rebuilds and
			// ShowConnectionPieces skip them.
			if (selectedGeom is XcAnnotation annotation)
			{
				textToWrite += GetElevationDeleteString(annotation);
				_deletedElevationLocations.Add(annotation.LeaderPosition);
				GetLayer().Geometry.Remove(selectedGeom);
				_mainVM.DimensionManager.ClearSelectionGeometry();
			}
			_mainVM.ActiveDoc.IsModified = true;

			if (!_mainVM.ActiveDoc.CustomData.ContainsKey(Res.Cus_ElevationDimDeleteKey))
			{
				_mainVM.ActiveDoc.CustomData.Add(Res.Cus_ElevationDimDeleteKey, "");
			}

			// Entries are appended, so the text grows with each deletion until RestoreDeleted cuts
			// entries out.
			_mainVM.ActiveDoc.CustomData[Res.Cus_ElevationDimDeleteKey] += textToWrite;
			
			_mainVM.Refresh();

			// Returns true only when nothing was highlighted or selected.
			return false;
		}

		/// <summary>
		/// Gets the highlighted <see cref="XcGeometry"/> in the layer. This is mainly used for dimension measuring so that you can delete dims you add.
		/// </summary>
		/// <param name="layer"><see cref="XcLayer"/></param>
		/// <returns><see cref="XcGeometry"/></returns>
		public static XcGeometry GetHighlightedGeometry(XcLayer layer)
		{
			// Returns the first match in layer order, treating a chain dimension as highlighted
			// when any of its texts is; returns null when there is none.
			foreach (XcGeometry geom in layer.Geometry)
			{
				if (geom.IsHighlighted)
				{
					return geom;
				}
				if (geom is XcChainDimension dimension)
				{
					foreach (XcText3d text in dimension.GetTexts())
					{
						if (text.IsHighlighted)
						{
							return geom;
						}
					}
				}
			}
			return null;
		}

		private string GetElevationDeleteString(XcAnnotation ann)
		{
			// Builds the elevation delete key, the vector's ToString text and a closing '&', the
			// separator GetDeleted splits on.
			string textToWrite = $"{Res.Cus_ElevationDeleteKey}";
			textToWrite += ann.LeaderPosition.ToString();
			textToWrite += "&";
			return textToWrite;
		}

		private void GetDeleted()
		{
			if (_mainVM.ActiveDoc.CustomData.ContainsKey(Res.Cus_ElevationDimDeleteKey))
			{
				// Splits on '&'. Dimension entries keep everything after their first ':'.
				// Elevation entries take the text between the first '(' and the last ')' and split
				// it on commas into X, Y and Z.
				string[] deleted = _mainVM.ActiveDoc.CustomData[Res.Cus_ElevationDimDeleteKey].Split('&');
				foreach (string item in deleted.Where(x => x.StartsWith(Res.Cus_DimDeleteKey)))
				{
					_deletedDimensions.Add(item.Substring(item.IndexOf(':') + 1));
				}
				foreach (string item in deleted.Where(x => x.StartsWith(Res.Cus_ElevationDeleteKey)))
				{
					if(string.IsNullOrEmpty(item)) continue;
					int st = item.IndexOf('(') + 1;
					string[] coord = item.Substring(st, item.LastIndexOf(')') - st).Split(',');
					// float.Parse uses the current culture.
					_deletedElevationLocations.Add(new XcVector3(float.Parse(coord[0]), float.Parse(coord[1]), float.Parse(coord[2])));
				}
			}
		}

		private void RestoreDeleted()
		{
			if (_mainVM.ActiveDoc == null)
			{
				return;
			}
			// Needs a selected concrete; CurrentConcretes is then iterated as left by the last
			// build.
			if (_mainVM.ActiveDoc.SelectedEntity == null || !_mainVM.ActiveDoc.SelectedEntity.IsConcreteEntity())
			{
				return;
			}

			ConcreteInfoPrefs prefs = new ConcreteInfoPrefs
			{
				MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet, MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet
			};

			foreach (XcEntity entity in CurrentConcretes)
			{
				// Dimensions are rebuilt with an empty deleted list so that deleted ones are
				// generated again and can be matched by hash. Among duplicate hashes, the first
				// dimension is kept.
				ConcreteInfo info = ConcreteInfoManager.GetConcreteInfo(entity, prefs);
				//Get dims
				Dictionary<string, List<XcGeometry>> dimensions = ErectionDimensionBuilder.BuildDimensions(entity, info, _mainVM.ActiveDoc, _mainVM, false, _nearbyConcretes, _nearbyFoundations, new List<string>());
				Dictionary<string, XcChainDimension> existingDims = new Dictionary<string, XcChainDimension>();
				foreach (XcGeometry geom in dimensions?.Values.SelectMany(x => x))
				{
					if (geom is XcChainDimension dim)
					{
						string hash = dim.GetHash();
						if (!existingDims.ContainsKey(hash))
						{
							existingDims.Add(hash, dim);
						}
					}
				}
				foreach (string geomKey in existingDims.Keys)
				{
					// A match is taken off the deleted list and out of the stored text, re-added
					// to the layer, and marks the document modified.
					if (_deletedDimensions.Contains(geomKey))
					{
						_deletedDimensions.Remove(geomKey);
						int index = _mainVM.ActiveDoc.CustomData[Res.Cus_ElevationDimDeleteKey].IndexOf(geomKey);
						string newText = _mainVM.ActiveDoc.CustomData[Res.Cus_ElevationDimDeleteKey].Remove(index - 10, geomKey.Length + 11);
						_mainVM.ActiveDoc.CustomData[Res.Cus_ElevationDimDeleteKey] = newText;
						
						GetLayer().Geometry.Add(existingDims[geomKey]);
						_mainVM.ActiveDoc.IsModified = true;
					}
				}

				Dictionary<XcVector3, XcAnnotation> existingElevations = new Dictionary<XcVector3, XcAnnotation>();
				// Current elevation annotations are keyed by leader position so that deleted
				// locations can be matched against them.
				foreach (List<XcAnnotation> item in _annotations.Values)
				{
					foreach (XcAnnotation anno in item)
					{
						existingElevations.Add(anno.LeaderPosition, anno);
					}
				}

				foreach (XcVector3 key in existingElevations.Keys)
				{
					// A deleted location equal by VectorEquals to a current annotation's position
					// is restored; no match yields the default value, which is compared against
					// Zero.
					var item = _deletedElevationLocations.FirstOrDefault(a => GeomUtils.VectorEquals(a, key));
					if (item != XcVector3.Zero)
					{
						_deletedElevationLocations.Remove(item);
						int index = _mainVM.ActiveDoc.CustomData[Res.Cus_ElevationDimDeleteKey].IndexOf(item.ToString());
						string newText = _mainVM.ActiveDoc.CustomData[Res.Cus_ElevationDimDeleteKey].Remove(index - 11, item.ToString().Length + 12);
						_mainVM.ActiveDoc.CustomData[Res.Cus_ElevationDimDeleteKey] = newText;
						
						GetLayer().Geometry.Add(existingElevations[key]);
						_mainVM.ActiveDoc.IsModified = true;
					}
					
				}
			}
			// Connection annotations are rebuilt with deleted locations ignored, and each is added
			// only if it is not already on the layer.
			ShowConnectionPieces(_nearbyConcretes, true);
			foreach (XcGeometry geom in _connectionAnnotations)
			{
				if (!GetLayer().Geometry.Contains(geom))
				{
					GetLayer().Geometry.Add(geom);
				}
			}
			_mainVM.ViewManager.SetTextOrientation();
			_mainVM.Refresh();
		}

		private void ToggleMapView()
		{
			MapViewOpen = !MapViewOpen;
		}

		private void PreviousPiece()
		{
			if (_previousConcretes != null)
			{
				// Selecting the earlier piece raises the ActiveDoc change, which runs a new build.
				_mainVM.ActiveDoc.SelectEntity(_previousConcretes?[0], false);
			}
		}

		private void ShowConnectionPieces(List<XcEntity> nearby, bool ignoreConnDeleted)
		{
			// Collects plate geometry from the connection layer for every connection of the
			// current and nearby pieces, looked up by piece ID.
			_connectionAnnotations.Clear();
			List<XcGeometry> plates = new List<XcGeometry>();
			foreach (XcEntity current in CurrentConcretes)
			{
				if (!_mainVM.ConnectionManager.ConnectionsByPiece.ContainsKey(current.ID))
				{
					continue;
				}

				foreach (XcPlateConnection connection in _mainVM.ConnectionManager.ConnectionsByPiece[current.ID])
				{
					foreach (XcEntity plate in connection.ConnectionPlates)
					{
						plates.AddRange(_mainVM.ConnectionManager.ConnectionLayer.Geometry.Where(x => x.EntityId == plate.ID));
					}
				}
			}

			foreach (XcEntity nearbyConcrete in nearby)
			{
				if (!_mainVM.ConnectionManager.ConnectionsByPiece.ContainsKey(nearbyConcrete.ID))
				{
					continue;
				}

				foreach (XcPlateConnection connection in _mainVM.ConnectionManager.ConnectionsByPiece[nearbyConcrete.ID])
				{
					foreach (XcEntity plate in connection.ConnectionPlates)
					{
						plates.AddRange(_mainVM.ConnectionManager.ConnectionLayer.Geometry.Where(x => x.EntityId == plate.ID));
					}
				}
			}

			// The box around the current concretes grows by 6 inches (0.1524 m) past each face;
			// only plate annotations whose leader lies inside it are kept.
			XcExtents extents = new XcExtents();
			foreach (XcEntity concrete in CurrentConcretes)
			{
				extents.AddExtents(concrete.Geometry.GetExtents(true));
			}

			XcVector3 min = extents.GetMinPoint();
			XcVector3 max = extents.GetMaxPoint();

			extents.AddPoint(min - GeomUtils.InchesToMeters(6) * XcVector3.UnitX);
			extents.AddPoint(min - GeomUtils.InchesToMeters(6) * XcVector3.UnitY);
			extents.AddPoint(min - GeomUtils.InchesToMeters(6) * XcVector3.UnitZ);
			extents.AddPoint(max + GeomUtils.InchesToMeters(6) * XcVector3.UnitX);
			extents.AddPoint(max + GeomUtils.InchesToMeters(6) * XcVector3.UnitY);
			extents.AddPoint(max + GeomUtils.InchesToMeters(6) * XcVector3.UnitZ);

			foreach (XcGeometry geometry in plates)
			{
				if(geometry is XcAnnotation anno)
				{
					// Deleted locations are skipped unless the caller is restoring them.
					if(!ignoreConnDeleted && _deletedElevationLocations.Any(v => GeomUtils.VectorEquals(v, anno.LeaderPosition)))
					{
						continue;
					}
					if(extents.ContainsPoint(anno.LeaderPosition))
					{
						_connectionAnnotations.Add(anno);
					}
				}
			}
		}

		private void ShowAccordingToSettings()
		{
			// Only hides: groups whose flag is off are made invisible, while groups whose flag is
			// on keep whatever visibility they already have.
			if (!_showOveralls && _overallDimensions.ContainsKey("OveralExtents"))
			{
				foreach (XcChainDimension dim in _overallDimensions["OveralExtents"])
				{
					dim.IsVisible = false;
				}
			}
			if (!_showBlockouts && _overallDimensions.ContainsKey("Blockouts"))
			{
				foreach (XcChainDimension dim in _overallDimensions["Blockouts"])
				{
					dim.IsVisible = false;
				}
			}
			if (!_showReveals && _annotations.ContainsKey("Reveals"))
			{
				foreach (XcAnnotation dim in _annotations["Reveals"])
				{
					dim.IsVisible = false;
				}
			}
			if (!_showConnections && _connectionAnnotations.Count > 0)
			{
				foreach (XcAnnotation dim in _connectionAnnotations)
				{
					dim.IsVisible = false;
				}
			}
			if (!_showElevations && _annotations.ContainsKey("ConcreteElevations"))
			{
				foreach (XcAnnotation dim in _annotations["ConcreteElevations"])
				{
					dim.IsVisible = false;
				}
			}
			if (!_showPlateElevations && _annotations.ContainsKey("ConnectionElevations"))
			{
				foreach (XcAnnotation dim in _annotations["ConnectionElevations"])
				{
					dim.IsVisible = false;
				}
			}
			if (!_showJoints && _overallDimensions.ContainsKey("AlignmentJoints"))
			{
				foreach (XcChainDimension dim in _overallDimensions["AlignmentJoints"])
				{
					dim.IsVisible = false;
				}
			}
			if (!_showGrids && _overallDimensions.ContainsKey("GridDimensions"))
			{
				foreach (XcChainDimension dim in _overallDimensions["GridDimensions"].Where(x => x is XcChainDimension))
				{
					dim.IsVisible = false;
				}
				foreach (XcAnnotation dim in _overallDimensions["GridDimensions"].Where(x => x is XcAnnotation))
				{
					dim.IsVisible = false;
				}
			}
			if (!_showShims && _overallDimensions.ContainsKey("Shims"))
			{
				foreach (XcChainDimension dim in _overallDimensions["Shims"])
				{
					dim.IsVisible = false;
				}
			}

			if (!_showCustom)
			{
				// Reads the selected entity's children, so a selection must exist when custom
				// items are off.
				foreach (XcEntity item in _mainVM.ActiveDoc.SelectedEntity.Children)
				{
					if (item.ImgSource == Res.Img_Annotations || item.ImgSource == Res.Img_HoleGroup || item.ImgSource == Res.Img_InsertGroup || item.ImgSource == Res.Img_EmbedGroup)
					{
						item.IsVisible = false;
					}
				}
			}
		}
	}
}
