/*
 * Keeps the saved views of a document: it captures camera, shading, toggle, tool and section-cube
 * state into XcSavedView records, lists them as entries in the Revisions tree, and applies them
 * back to the scene. A tree entry and its saved view are linked by the GUID text in the entry's
 * SAVEDVIEWGUID custom data, and GetViewPair turns ActiveView into that pair, which several
 * commands start from. Revisions, cloud markings and folders are added as tree children, and the
 * dimension, annotation and elevation jigs run against the active view, one at a time. PDF export
 * applies each view in turn, renders it at a size set by PdfWidth, PdfHeight and
 * SelectedPdfQuality, draws the border style named by SelectedPdfBorder, then redraws every page
 * scaled to the physical page size. Property-change handlers on the main view model and the active
 * document keep ActiveView, the layer's visibility and the tree in step with the ribbon tab and
 * the selection.
 */
using Microsoft.Win32;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Graphics;
using DravoVia.UI;
using Font = System.Drawing.Font;

namespace DravoVia
{
	#region ViewsManager class

	/// <summary>
	/// Owns one jig per interactive mode (section cube, dimension, annotation, elevation, cloud
	/// shape) and one scene layer, all created in the constructor and reused for the life of the
	/// instance. Public properties double as mode switches, so setting IsDimensioning,
	/// IsAnnotating, IsElevationing or SectionCubeEnabled starts or ends the matching jig as a side
	/// effect.
	/// </summary>
	public class ViewsManager : ViewModelBase
	{

		#region Global Commands and Variables

		private MainWindowViewModel m_mainVM;
		private SectionCubeJig m_sectionCubeJig;
		private bool m_SectionCubeEnabled;
		private bool m_IsDimensioning;
		private bool m_IsAnnotating;
		private bool m_IsElevationing;
		private DimensionJig m_DimensionJig;
		private AnnotationJig m_AnnotationJig;
		private AnnotationJig m_ElevationJig;

		/// <summary>
		/// Holds the view just applied by ApplyView until the SectionCubeEnabled setter takes it as
		/// the view to build the cube from and sets it back to null.
		/// </summary>
		private XcSavedView m_selectedView;
		private ShapeJig m_ShapeJig;
		private XcLayer m_ViewsManagerLayer;
		/// <summary>
		/// Export page size in inches (the export methods pass it to XUnit.FromInch), defaulting to
		/// 11 × 8.5 together with the height below; CalculateDpi also derives the render resolution
		/// from it.
		/// </summary>
		private float m_pdfWidth = 11;
		private float m_pdfHeight = 8.5f;
		private XcEntity m_ActiveViewEntity;
		/// <summary>
		/// Quality and border are stored as enum names, so CalculateDpi and MakePDF compare them
		/// with ToString() results; a string matching no name falls back to Low pixels and to a
		/// screenshot-only page.
		/// </summary>
		private string m_selectedPdfQuality = ePdfQuality.Medium.ToString();
		private string m_selectedPdfBorder = ePdfBorder.None.ToString();

		public Command AddSavedViewCommand { get; set; }
		public Command UpdateSelectedViewCommand { get; set; }
		public Command ApplySelectedViewCommand { get; set; }
		public Command ScreenshotSelectedViewCommand { get; set; }
		public Command ScreenshotAllViewsCommand { get; set; }
		public Command ExportViewsPdfCommand { get; set; }
		public Command AddRevisionCommand { get; set; }
		public Command AddCloudCommand { get; set; }
		public Command AddFolderCommand { get; set; }
		public Command CopyViewPositionCommand { get; set; }
		public Command AutoNameCommand { get; set; }
		/// <summary>
		/// Chooses the pixel budget in CalculateDpi: Low 25 million, Medium 100 million, High 400
		/// million pixels.
		/// </summary>
		public enum ePdfQuality
		{
			Low,
			Medium,
			High,
		}


		/// <summary>
		/// MakePDF uses Detailed for MakePage and Simple for MakeSimplePage; None, like any other
		/// string, gives MakeScreenshotPage.
		/// </summary>
		public enum ePdfBorder
		{
			None,
			Simple,
			Detailed,
		}
		/// <summary>
		/// Returns the enum names in declaration order, the same strings that SelectedPdfQuality is
		/// compared against.
		/// </summary>
		public string[] PdfQualities
		{
			get { return Enum.GetNames(typeof(ePdfQuality)); }
		}



		public string[] PdfBorderTypes
		{
			get { return Enum.GetNames(typeof(ePdfBorder)); }
		}
		public string SelectedPdfQuality
		{
			get { return m_selectedPdfQuality; }
			set
			{
				m_selectedPdfQuality = value;
				FirePropertyChanged("SelectedPdfQuality");
			}
		}

		public string SelectedPdfBorder
		{
			get { return m_selectedPdfBorder; }
			set
			{
				m_selectedPdfBorder = value;
				FirePropertyChanged("SelectedPdfBorder");
			}
		}

		/// <summary>
		/// Turning the cube on always rebuilds it: the running jig is ended, a new cube is made
		/// from a saved view or from the selection, and the jig is restarted. Turning it off only
		/// ends the jig. With no active document the value is forced to false whatever was
		/// assigned, and the change event still fires.
		/// </summary>
		public bool SectionCubeEnabled
		{
			get { return m_SectionCubeEnabled; }
			set
			{
				if (m_mainVM.ActiveDoc == null)
				{
					m_SectionCubeEnabled = false;
					FirePropertyChanged("SectionCubeEnabled");
					return;
				}

				m_SectionCubeEnabled = value;

				XcSavedView view = null;

				// A view handed over by ApplyView wins and is cleared here, so a later toggle by
				// the user does not reuse it. Otherwise, if any selected entity is a saved-view
				// entry, the saved view matching ActiveView's GUID is used; Guid.Parse throws if
				// that stored text is not a GUID.
				if (m_selectedView != null)
				{
					view = m_selectedView;
					m_selectedView = null;
				}
				else if (m_mainVM.ActiveDoc.SelectedEntities.FirstOrDefault(e => e.ImgSource == "smalleyeicon.png") != null)
					view = m_mainVM.ActiveDoc.SavedViews.FirstOrDefault(v => v.Guid == Guid.Parse(ActiveView.CustomData["SAVEDVIEWGUID"]));

				// Ending first means the cube never stays on from an earlier build, whether the
				// new value is true or false.
				m_sectionCubeJig.End();

				if (m_SectionCubeEnabled)
				{
					if (view != null)
					{
						// Stored extents take priority. A view without them can come only through
						// the selection route, because ApplyView sets the property true only when
						// extents exist; the cube is then fitted to the selected entities that
						// have geometry, or to the whole geometry layer when none do.
						if (view.SectionCubeExtents != null)
						{
							m_sectionCubeJig.SectionCube = new XcSectionCube(view.SectionCubeExtents);
						}
						else
						{
							var list = m_mainVM.ActiveDoc.SelectedEntities.Where(e => e.Geometry != null).ToList();

							if (list.Count > 0)
							{
								var extents = new XcExtents();

								foreach (var entity in list)
									extents.AddExtents(XcUtils.GetRecursiveExtents(entity));

								m_sectionCubeJig.SectionCube = new XcSectionCube(extents);
							}
							else
							{
								m_sectionCubeJig.SectionCube = new XcSectionCube(m_mainVM.GetGeometryLayer().GetExtents());
							}
						}

						// The view's stored transform is applied on top of whichever extents were
						// chosen, so a moved or rotated cube comes back as it was saved.
						m_sectionCubeJig.SectionCube.Transform = view.SectionCubeTransform;
						m_sectionCubeJig.Start();
					}
					else
					{
						// With no saved view, the cube encloses the recursive extents of every
						// selected entity, or the whole geometry layer when nothing is selected.
						if (m_mainVM.ActiveDoc.SelectedEntities.Count > 0)
						{
							var extents = new XcExtents();

							foreach (var entity in m_mainVM.ActiveDoc.SelectedEntities)
								extents.AddExtents(XcUtils.GetRecursiveExtents(entity));

							// If the union's MaxLength is infinite, the geometry layer's extents
							// are used instead.
							if (float.IsInfinity(extents.MaxLength))
								m_sectionCubeJig.SectionCube = new XcSectionCube(m_mainVM.GetGeometryLayer().GetExtents());
							else
								m_sectionCubeJig.SectionCube = new XcSectionCube(extents);
						}
						else
						{
							m_sectionCubeJig.SectionCube = new XcSectionCube(m_mainVM.GetGeometryLayer().GetExtents());
						}

						m_sectionCubeJig.Start();
					}
				}

				FirePropertyChanged("SectionCubeEnabled");
			}
		}

		/// <summary>
		/// Switches dimensioning on or off. Assigning the current value does nothing, which also
		/// stops the calls between the three mode setters from recursing.
		/// </summary>
		public bool IsDimensioning
		{
			get { return m_IsDimensioning; }
			set
			{
				if (m_IsDimensioning != value)
				{
					m_IsDimensioning = value;
					FirePropertyChanged("IsDimensioning");

					// Turning on checks, in order, for a document, an ActiveView, a saved view
					// behind it and no stored tool state. A failure resets the field and returns,
					// with a message for the last three, after the change event has already fired
					// for true.
					if (m_IsDimensioning)
					{
						XcDoc doc = m_mainVM.ActiveDoc;

						if (doc == null)
						{
							m_IsDimensioning = false;
							return;
						}

						XcEntity entity = ActiveView;

						if (entity == null)
						{
							m_mainVM.DisplayMessage("Please select a view!");
							m_IsDimensioning = false;
							return;
						}

						var viewPair = GetViewPair();

						if (viewPair == null)
						{
							m_mainVM.DisplayMessage("Please select a view!");
							m_IsDimensioning = false;
							return;
						}

						// Views saved with an active tool state are refused; the message asks the
						// user to apply the view first.
						if (viewPair.Item1.ToolState != null)
						{
							m_mainVM.DisplayMessage("Apply the view you wish to annotate");
							m_IsDimensioning = false;
							return;
						}

						var style = doc.ActiveTree.Style;

						// Turning the other two modes off ends their jigs, so at most one of the
						// three jigs runs at a time.
						IsElevationing = false;
						IsAnnotating = false;

						// The handler is attached only while the mode is on. When the jig ends by
						// itself, OnDimensionJigEnd sets this property false, which runs the else
						// branch below and detaches the handler again.
						m_DimensionJig.OnJigEnd += OnDimensionJigEnd;
						m_DimensionJig.ParentEntityOverride = entity;
						m_DimensionJig.Start();
					}
					else
					{
						// Turning off ends the jig, clears the parent override so later jig use
						// does not attach to this view, and detaches the end handler so it is
						// attached at most once per start.
						m_DimensionJig.End();
						m_DimensionJig.ParentEntityOverride = null;
						m_DimensionJig.OnJigEnd -= OnDimensionJigEnd;
					}
				}
			}
		}

		/// <summary>
		/// Same checks and order as IsDimensioning, using the annotation jig and ending the
		/// dimension and elevation modes first.
		/// </summary>
		public bool IsAnnotating
		{
			get { return m_IsAnnotating; }
			set
			{
				if (m_IsAnnotating != value)
				{
					m_IsAnnotating = value;
					FirePropertyChanged("IsAnnotating");

					if (m_IsAnnotating)
					{
						XcDoc doc = m_mainVM.ActiveDoc;

						if (doc == null)
						{
							m_IsAnnotating = false;
							return;
						}

						XcEntity entity = ActiveView;

						if (entity == null)
						{
							m_mainVM.DisplayMessage("Please select a view!");
							m_IsAnnotating = false;
							return;
						}

						var viewPair = GetViewPair();

						if (viewPair == null)
						{
							m_mainVM.DisplayMessage("Please select a view!");
							m_IsAnnotating = false;
							return;
						}

						if (viewPair.Item1.ToolState != null)
						{
							m_mainVM.DisplayMessage("Apply the view you wish to annotate");
							m_IsAnnotating = false;
							return;
						}

						var style = doc.ActiveTree.Style;

						IsDimensioning = false;
						IsElevationing = false;

						m_AnnotationJig.OnJigEnd += OnAnnotationJigEnd;
						m_AnnotationJig.ParentEntityOverride = entity;
						m_AnnotationJig.Start();
					}
					else
					{
						m_AnnotationJig.End();
						m_AnnotationJig.ParentEntityOverride = null;
						m_AnnotationJig.OnJigEnd -= OnAnnotationJigEnd;
					}
				}
			}
		}
		/// <summary>
		/// Same checks and order as IsDimensioning, using the elevation jig (an AnnotationJig built
		/// with true) and ending the other two modes first.
		/// </summary>
		public bool IsElevationing
		{
			get { return m_IsElevationing; }
			set
			{
				if (m_IsElevationing != value)
				{
					m_IsElevationing = value;
					FirePropertyChanged("Is Elevation Active");

					if (m_IsElevationing)
					{
						XcDoc doc = m_mainVM.ActiveDoc;

						if (doc == null)
						{
							m_IsElevationing = false;
							return;
						}

						XcEntity entity = ActiveView;

						if (entity == null)
						{
							m_mainVM.DisplayMessage("Please select a view!");
							m_IsElevationing = false;
							return;
						}

						var viewPair = GetViewPair();

						if (viewPair == null)
						{
							m_mainVM.DisplayMessage("Please select a view!");
							m_IsElevationing = false;
							return;
						}

						if (viewPair.Item1.ToolState != null)
						{
							m_mainVM.DisplayMessage("Apply the view you wish to elevation");
							m_IsElevationing = false;
							return;
						}

						var style = doc.ActiveTree.Style;

						IsDimensioning = false;
						IsAnnotating = false;

						m_ElevationJig.OnJigEnd += OnElevationJigEnd;
						m_ElevationJig.ParentEntityOverride = entity;
						m_ElevationJig.Start();
					}
					else
					{
						m_ElevationJig.End();
						m_ElevationJig.ParentEntityOverride = null;
						m_ElevationJig.OnJigEnd -= OnElevationJigEnd;
					}
				}
			}
		}




		/// <summary>
		/// Export page width in inches; VerifyPdfDimensions rejects zero, negative and NaN before
		/// any export.
		/// </summary>
		public float PdfWidth
		{
			get { return m_pdfWidth; }
			set
			{
				m_pdfWidth = value;
				FirePropertyChanged("PdfWidth");
			}
		}

		public float PdfHeight
		{
			get { return m_pdfHeight; }
			set
			{
				m_pdfHeight = value;
				FirePropertyChanged("PdfHeight");
			}
		}

		/// <summary>
		/// The saved-view entry that the dimension, annotation, elevation, apply, update and
		/// screenshot commands act on. MainDoc_PropertyChanged moves it, together with its accent,
		/// as the tree selection changes, and AddSavedView sets it directly outside the Revisions
		/// tree.
		/// </summary>
		public XcEntity ActiveView
		{
			get { return m_ActiveViewEntity; }
			set
			{
				m_ActiveViewEntity = value;
				FirePropertyChanged("ActiveView");
			}
		}

		public XcLayer Layer
		{
			get { return m_ViewsManagerLayer; }
		}

		/// <summary>
		/// Pixel budgets for a whole page, chosen by SelectedPdfQuality in CalculateDpi.
		/// </summary>
		public const int HIGH_PIXELS = 400000000;
		public const int MEDIUM_PIXELS = 100000000;
		public const int LOW_PIXELS = 25000000;

		#endregion
		#region ViewsManager constructor

		/// <summary>
		/// Creates every jig against the main view model, prepares the cloud template and the scene
		/// layer, subscribes to the view model's property changes, and builds the ribbon commands.
		/// The jigs are never replaced afterwards, so the handlers added and removed in the mode
		/// setters always refer to these instances.
		/// </summary>
		public ViewsManager(MainWindowViewModel mainVM)
		{
			m_mainVM = mainVM;
			m_DimensionJig = new DimensionJig(mainVM);
			m_AnnotationJig = new AnnotationJig(mainVM, false);
			m_ElevationJig = new AnnotationJig(mainVM, true);
			m_sectionCubeJig = new SectionCubeJig(mainVM);
			m_ShapeJig = new ShapeJig(mainVM);
			// The cloud jig's layer is not cut by the section cube, and its shape is a red XcCloud
			// at three times the usual line width. OnShapeJigEnd clones this template for each new
			// cloud, so the jig keeps reusing the same one.
			m_ShapeJig.Layer.IsSectionable = false;
			var cloud = new XcCloud();
			cloud.DrawColor = XcColor.Red;
			cloud.LineWidthMultiplier = 3.0f;
			m_ShapeJig.Shape = cloud;

			// create Views Manager layer

			m_ViewsManagerLayer = new XcLayer();
			// The layer ignores the depth buffer, sits one Order step above its starting value,
			// starts hidden and is not cut by the section cube. OnShapeJigEnd adds cloud geometry
			// to it, and MainVM_PropertyChanged shows it when the ribbon tab index is 6.
			m_ViewsManagerLayer.IsDepthBufferEnabled = false;
			m_ViewsManagerLayer.Order++;
			m_ViewsManagerLayer.IsVisible = false;
			m_ViewsManagerLayer.IsSectionable = false;

			// The layer is registered with the scene under this name; the Layer property exposes
			// the same instance.
			m_mainVM.Scene.AddLayer("VIEWS_MANAGER_LAYER", m_ViewsManagerLayer);

			// handle m_mainVM PropertyChanged

			m_mainVM.PropertyChanged += MainVM_PropertyChanged;

			#region Command defintions

			// Every command gets the same ribbon location and license type. ExportViewsPdfCommand
			// goes through the DisplayPdfOptions dialogs, while ScreenshotSelectedViewCommand and
			// ScreenshotAllViewsCommand call the export methods directly, skipping them.
			AddSavedViewCommand = Command.CreateNew(
				new Action(AddSavedView),
				Strings.StrAddView,
				"smalleyeicon.png",
				Strings.StrAddNew_Saved_View_to_Tree,
				Strings.StrDimensions_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			UpdateSelectedViewCommand = Command.CreateNew(
				new Action(UpdateSelectedView),
				Strings.StrUpdateView,
				Strings.StrBlock_Save_View,
				Strings.StrUpdate_the_selected_view_with_current_view,
				Strings.StrRevision_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			ApplySelectedViewCommand = Command.CreateNew(
				new Action(ApplySelectedView),
				Strings.StrApplyView,
				Strings.StrBlock_ZoomSelected16x16_png,
				Strings.StrApply_the_selected_saved_view,
				Strings.StrZoom_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			ScreenshotSelectedViewCommand = Command.CreateNew(
				new Action(Screenshot),
				Strings.StrScreenshot,
				Strings.StrBlock_GenerateDrawings_32x32_png,
				Strings.StrCreate_pdf_of_selected_saved_view,
				Strings.StrPdf_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			ScreenshotAllViewsCommand = Command.CreateNew(
				new Action(ScreenshotAllViews),
				Strings.StrScreenshot_All_Saved_Views,
				Strings.StrBlock_GenerateDrawings_32x32_png,
				Strings.StrCreate_pdf_of_all_saved_views,
				Strings.StrPdf_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			AddRevisionCommand = Command.CreateNew(
				new Action(AddRevision),
				Strings.StrAddRevision,
				Strings.StrxRay_ChangeOrder,
				Strings.StrAdd_a_new_revision_tag_,
				Strings.StrRevision_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			AddCloudCommand = Command.CreateNew(
				new Action(AddCloud),
				Strings.StrAddCloud,
				Strings.StrxRay_StreamLine,
				Strings.StrAdd_a_cloud_marking,
				Strings.StrRevision_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			AddFolderCommand = Command.CreateNew(
				new Action(AddFolder),
				Strings.StrAdd_Folder,
				Strings.StrBlock_File_32x32_png,
				Strings.StrAdd_View_Folder,
				Strings.StrRevision_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			CopyViewPositionCommand = Command.CreateNew(
				new Action(CopyViewPosition),
				Strings.StrCopy_View_Position,
				Strings.StrListUL16x16_png,
				Strings.StrCopy_View_Position_to_Selected,
				Strings.StrRevision_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			AutoNameCommand = Command.CreateNew(
				new Action(AutoName),
				Strings.StrAuto_Name,
				Strings.StrGear1_16x16_png,
				Strings.StrAuto_Name_Views_by_Order,
				Strings.StrRevision_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			ExportViewsPdfCommand = Command.CreateNew(
				new Action(DisplayPdfOptions),
				Strings.StrExport_Views_To_Pdf,
				Strings.StrBlock_GenerateDrawings_32x32_png,
				Strings.StrExport_Saved_View_Screenshot_To_Pdf,
				Strings.StrPdf_Virtual,
				eCommandLocation.RibbonMainTabMainPanel,
				eLicenseTypes.Virtual);

			#endregion
		}

		/// <summary>
		/// Renames the direct children of every top-level folder in the Revisions tree after that
		/// folder, numbered in child order from 1. A folder named Level A with three children gives
		/// Level A-1, Level A-2 and Level A-3. Children of folders below the top level are not
		/// renamed, and nothing happens when there is no folder or the user does not answer Yes.
		/// </summary>
		private void AutoName()
		{
			var tree = m_mainVM.ActiveDoc?.GetTree(eTreeStyle.Revisions);

			if (tree == null)
				return;

			// Folders are recognised only by their Folder.png image, the same image AddFolder
			// gives them.
			var folders = tree.Items.Where(i => i.ImgSource == "Folder.png").ToList();

			if (folders.Count == 0)
				return;

			if (m_mainVM.DisplayMessageYesNo(Strings.StrNaming_folder_entries_like_this_is_currently_a_manual_operation_but_will_be_automated_in_future_releases_n_N_nContinue)
				!= MessageBoxResult.Yes)
				return;

			// The counter restarts at 1 for each folder, so two folders each get their own -1, -2,
			// … sequence.
			foreach (var folder in folders)
			{
				int i = 1;

				foreach (var child in folder.Children)
				{
					child.TreeName = folder.TreeName + $"-{i}";
					i++;
				}
			}
		}

		/// <summary>
		/// Copies the camera of one saved view to the others in the selection. The last saved-view
		/// entry in SelectedEntities is the source; every other one receives its camera matrix,
		/// projection, perspective flag and zoom. Selecting A, B and C, in that order within
		/// SelectedEntities, gives A and B the camera of C.
		/// </summary>
		private void CopyViewPosition()
		{
			if (m_mainVM.ActiveDoc == null)
				return;

			var sels = m_mainVM.ActiveDoc.SelectedEntities.Where(e => e.ImgSource == "smalleyeicon.png").ToList();

			// At least two saved-view entries are needed: one source and one target.
			if (sels.Count < 2)
			{
				m_mainVM.DisplayMessage(Strings.StrNothing_Selected_select_two_or_more_Saved_Views_first_);
				return;
			}

			List<XcSavedView> views = new List<XcSavedView>();

			foreach (var sel in sels)
			{
				var savedView = m_mainVM.ActiveDoc.SavedViews.FirstOrDefault(v => v.Guid == Guid.Parse(sel.CustomData["SAVEDVIEWGUID"]));

				if (savedView != null)
					views.Add(savedView);
			}

			// Any selected saved-view entry whose GUID matches no saved view stops the whole copy
			// before anything changes, so no view is ever partly updated.
			if (views.Count != sels.Count)
			{
				m_mainVM.DisplayMessage(Strings.StrNot_Completed_Not_all_selections_were_views_);
				return;
			}

			var copyView = views.Last();
			views.RemoveAt(views.Count - 1);

			foreach (var view in views)
			{
				view.CameraMatrix = copyView.CameraMatrix;
				view.CameraProjection = copyView.CameraProjection;
				view.CameraPerspectiveEnabled = copyView.CameraPerspectiveEnabled;
				view.CameraZoom = copyView.CameraZoom;
			}

			// Only the document's modified flag is set; the scene camera is not moved until a view
			// is applied.
			m_mainVM.ActiveDoc.IsModified = true;
		}

		/// <summary>
		/// Adds a new folder with an editable name as a top-level item of the Revisions tree.
		/// AutoName later numbers its children. Nothing happens without a document or a Revisions
		/// tree.
		/// </summary>
		private void AddFolder()
		{
			if (m_mainVM.ActiveDoc == null)
				return;

			var tree = m_mainVM.ActiveDoc.GetTree(eTreeStyle.Revisions);

			if (tree == null)
				return;

			XcEntity entity = new XcEntity(m_mainVM.ActiveDoc);
			entity.TreeName = Strings.StrNew_View_Folder;
			entity.ImgSource = "Folder.png";
			entity.IsTreeNameReadOnly = false;
			tree.Items.Add(entity);
		}

		/// <summary>
		/// Starts the cloud-drawing jig for the selected revision. It returns quietly if the jig is
		/// already running or nothing is selected, and shows a message if the selection is not a
		/// revision. Selection and deselection stay off while the jig runs and are turned back on
		/// in OnShapeJigEnd, which is attached here and detaches itself.
		/// </summary>
		private void AddCloud()
		{
			if (m_ShapeJig.Running)
				return;

			if (m_mainVM.ActiveDoc?.SelectedEntity == null)
				return;

			if (m_mainVM.ActiveDoc.SelectedEntity.ImgSource != "Revision.png")
			{
				m_mainVM.DisplayMessage(Strings.StrNothing_Selected_select_a_revision_first_);
				return;
			}

			m_mainVM.ViewManager.DeselectionEnabled = false;
			m_mainVM.ViewManager.SelectionEnabled = false;
			m_ShapeJig.OnJigEnd += OnShapeJigEnd;
			m_ShapeJig.Start();
		}

		// Handler for when the ShapeJig completes for cloud insertion

		private void OnShapeJigEnd(object sender, System.EventArgs e)
		{
			// Detaching first means each AddCloud start produces exactly one cloud.
			m_ShapeJig.OnJigEnd -= OnShapeJigEnd;

			// create cloud entity from ShapeJig's shape

			XcEntity cloudEnt = new XcEntity(m_mainVM.ActiveDoc);
			cloudEnt.ImgSource = "blendicon.png";
			cloudEnt.TreeName = Strings.StrArea_Cloud;
			cloudEnt.IsTreeNameReadOnly = false;
			// The geometry is a clone, so the new entity does not share the jig's template shape.
			// The clone is drawn through the views-manager layer, and the entity becomes a child
			// of whatever is SelectedEntity when the jig ends, since selection was turned off in
			// AddCloud.
			cloudEnt.Geometry = ((XcCloud)m_ShapeJig.Shape).Clone();
			m_ViewsManagerLayer.Geometry.Add(cloudEnt.Geometry);

			// add cloud entity to active view

			m_mainVM.ActiveDoc.SelectedEntity.AddMoveChild(cloudEnt);
			m_mainVM.ActiveDoc.SelectedEntity.IsExpanded = true;
			m_mainVM.ViewManager.DeselectionEnabled = true;
			m_mainVM.ViewManager.SelectionEnabled = true;
		}



		/// <summary>
		/// Adds a revision entry with an editable name under the selected saved-view entry and
		/// expands that entry so the revision shows. A selection that is not a saved view gets a
		/// message instead.
		/// </summary>
		private void AddRevision()
		{
			if (m_mainVM.ActiveDoc?.SelectedEntity == null)
				return;

			if (m_mainVM.ActiveDoc.SelectedEntity.ImgSource != "smalleyeicon.png")
			{
				m_mainVM.DisplayMessage(Strings.StrNothing_Selected_select_a_saved_view_first_);
				return;
			}

			// create revision entity

			XcEntity entity = new XcEntity(m_mainVM.ActiveDoc);
			entity.ImgSource = "Revision.png";
			// The default name counts all existing children, not only revisions: a view that
			// already has two children of any kind gets L3.
			entity.TreeName = $"L{m_mainVM.ActiveDoc.SelectedEntity.Children.Count + 1}";
			entity.IsTreeNameReadOnly = false;

			// add revision entity to active view

			m_mainVM.ActiveDoc.SelectedEntity.AddMoveChild(entity);
			m_mainVM.ActiveDoc.SelectedEntity.IsExpanded = true;
		}

		#endregion

		#region ApplySelectedView

		/// <summary>
		/// Applies the saved view behind ActiveView; does nothing when GetViewPair finds none.
		/// </summary>
		public void ApplySelectedView()
		{
			var viewPair = GetViewPair();

			if (viewPair == null)
				return;

			ApplyView(viewPair);
		}
		#endregion

		#region GetPDFFilePath()

		/// <summary>
		/// Asks the user for a save path. Returns null when the dialog is cancelled, or after
		/// showing an error when anything inside the try throws.
		/// </summary>
		private string GetPDFFilePath(string v)
		{
			var dlg = new SaveFileDialog();
			dlg.ValidateNames = true;

			// The first entry of RecentFilesCollection supplies both the starting folder and the
			// suggested name; this lookup sits outside the try.
			FileInfo fi = new FileInfo(m_mainVM.RecentFilesCollection[0]);

			try
			{
				if (fi.Directory != null)
					dlg.InitialDirectory = fi.Directory.FullName;

				dlg.RestoreDirectory = true;
				// The suggestion is the file name without its extension, then v, an underscore and
				// the Screenshot string. For a recent file whose name without extension is Plant
				// and v equal to _L3, it starts with Plant_L3_.
				dlg.FileName = fi.Name.Replace(fi.Extension, "") + v + "_" + Strings.StrScreenshot;
				dlg.Filter = "(PDF) Portable Document Format (*.pdf) |*.pdf";

				bool? result = dlg.ShowDialog();

				if (result != true)
					return null;

				fi = new FileInfo(dlg.FileName);
				// Any existing file at the chosen path is deleted before the path is returned, so
				// the later save writes a new file.
				File.Delete(fi.FullName);
				return fi.FullName;
			}
			catch
			{
				m_mainVM.DisplayMessage(Strings.StrError_capturing_image);
			}

			return null;
		}

		#endregion

		#region DisplayPdfOptions()

		/// <summary>
		/// Shows two dialogs in turn: the first chooses between the line-drawing and screenshot
		/// options, and the second, a ViewsPdfExportWindow given this instance, collects the export
		/// settings. Cancelling either one stops the export.
		/// </summary>
		private void DisplayPdfOptions()
		{

			var win = new OptionsDialogWindow();

			win.Message = Strings.StrHow_would_you_like_to_print_your_views_;

			win.Note = "";

			var bo1 = new OptionsDialogButton();
			var bo2 = new OptionsDialogButton();

			bo1.OptionText = Strings.StrLine_Drawing;
			bo2.OptionText = Strings.StrScreenshot;

			win.Options.Add(bo1);
			win.Options.Add(bo2);

			win.Owner = Application.Current.MainWindow;

			bool? results = win.ShowDialog();

			if (results != true)
				return;

			// The choice is read before the second dialog opens. When OptionOneBool is true, every
			// saved view is exported through ScreenshotAllViews; otherwise the current selection
			// is exported through Screenshot.
			bool drawPdf = win.OptionOneBool;

			var settingsWin = new ViewsPdfExportWindow(this);
			settingsWin.Owner = Application.Current.MainWindow;


			results = settingsWin.ShowDialog();

			if (results != true)
				return;
			if (drawPdf)
			{
				ScreenshotAllViews();
			}
			else
			{
				Screenshot();
			}
		}
		#endregion

		#region DrawPDF methods


		/// <summary>
		/// Exports every saved-view entry of the Revisions tree, in GetFlatTreeItems order, to one
		/// PDF. Entries whose GUID matches no saved view are skipped, and the method returns
		/// without asking for a path if none match.
		/// </summary>
		private void ScreenshotAllViews()
		{
			if (!VerifyPdfDimensions())
				return;

			var tree = m_mainVM.ActiveDoc?.GetTree(eTreeStyle.Revisions);

			if (tree == null)
				return;

			var viewPairs = new List<Tuple<XcSavedView, XcEntity>>();

			foreach (var entity in tree.GetFlatTreeItems(false).Where(e => e.ImgSource == "smalleyeicon.png"))
			{
				var savedView = m_mainVM.ActiveDoc.SavedViews.FirstOrDefault(v => v.Guid == Guid.Parse(entity.CustomData["SAVEDVIEWGUID"]));

				if (savedView != null)
					viewPairs.Add(new Tuple<XcSavedView, XcEntity>(savedView, entity));
			}

			if (viewPairs.Count == 0)
				return;

			// This name part has no leading underscore, unlike the suffixes built in Screenshot,
			// so it joins the recent file's name directly.
			string path = GetPDFFilePath("All_Saved_Views");

			if (path == null)
				return;

			// disable the ViewsManager adorner

			ScreenshotUtils.SetupUtility(m_mainVM, true);

			// generate PDF from selected views

			PdfDocument doc = MakePDF(viewPairs);
			// A null document, which comes from a failed render, skips saving and opening, but
			// TeardownUtility still runs. A saved file is opened with the shell's default handler.
			if (doc != null)
			{
				doc.Save(path);
				doc.Close();
				Process process = new Process();
				process.StartInfo = new ProcessStartInfo(path) { UseShellExecute = true };
				process.Start();
			}

			// enable the ViewsManager adorner

			ScreenshotUtils.TeardownUtility(m_mainVM);
		}

		/// <summary>
		/// Chooses the views to export, in priority order: the saved-view children of a selected
		/// revision; else every selected saved-view entry when more than one is selected; else the
		/// pair for ActiveView. A revision or multi-selection that resolves to no saved views ends
		/// the command without a dialog.
		/// </summary>
		private void Screenshot()
		{
			if (!VerifyPdfDimensions())
				return;

			var viewPairs = new List<Tuple<XcSavedView, XcEntity>>();

			if (m_mainVM.ActiveDoc.SelectedEntity != null && m_mainVM.ActiveDoc.SelectedEntity.ImgSource == "Revision.png")
			{
				foreach (var entity in m_mainVM.ActiveDoc.SelectedEntity.Children.Where(e => e.ImgSource == "smalleyeicon.png"))
				{
					var savedView = m_mainVM.ActiveDoc.SavedViews.FirstOrDefault(v => v.Guid == Guid.Parse(entity.CustomData["SAVEDVIEWGUID"]));

					if (savedView != null)
						viewPairs.Add(new Tuple<XcSavedView, XcEntity>(savedView, entity));
				}

				if (viewPairs.Count == 0)
					return;
			}
			else if (m_mainVM.ActiveDoc.SelectedEntities.Count(e => e.ImgSource == "smalleyeicon.png") > 1)
			{
				// Only selected entries with the saved-view image are considered, and any whose
				// GUID matches no saved view are dropped.
				foreach (var entity in m_mainVM.ActiveDoc.SelectedEntities.Where(e => e.ImgSource == "smalleyeicon.png"))
				{
					var savedView = m_mainVM.ActiveDoc.SavedViews.FirstOrDefault(v => v.Guid == Guid.Parse(entity.CustomData["SAVEDVIEWGUID"]));

					if (savedView != null)
						viewPairs.Add(new Tuple<XcSavedView, XcEntity>(savedView, entity));
				}

				if (viewPairs.Count == 0)
					return;
			}
			else
			{
				var viewPair = GetViewPair();
				if (viewPair == null)
					return;
				viewPairs.Add(viewPair);
			}

			string v = "";

			// The file-name suffix: a single view always uses its own tree name, even under a
			// revision, for example _Level 2. Several views under revision L3 give _L3, and any
			// other multi-view export gives _Screenshots.
			if (viewPairs.Count == 1)
				v = $"_{viewPairs[0].Item2.TreeName}";
			else if (m_mainVM.ActiveDoc.SelectedEntity != null && m_mainVM.ActiveDoc.SelectedEntity.ImgSource == "Revision.png")
				v = $"_{m_mainVM.ActiveDoc.SelectedEntity.TreeName}";
			else
				v = "_Screenshots";

			string path = GetPDFFilePath(v);

			if (path == null)
				return;

			// disable the ViewsManager adorner

			ScreenshotUtils.SetupUtility(m_mainVM, true);

			// generate PDF from selected views

			PdfDocument doc = MakePDF(viewPairs);
			if (doc != null)
			{
				doc.Save(path);
				doc.Close();
				Process process = new Process();
				process.StartInfo = new ProcessStartInfo(path) { UseShellExecute = true };
				process.Start();
			}

			// enable the ViewsManager adorner

			ScreenshotUtils.TeardownUtility(m_mainVM);
		}

		/// <summary>
		/// Accepts only a strictly positive width and height. Zero, negative or NaN sizes fail both
		/// comparisons, so the method shows a message and the export stops before the save dialog.
		/// </summary>
		private bool VerifyPdfDimensions()
		{
			if (PdfWidth > 0 && PdfHeight > 0)
			{
				return true;
			}
			else
			{
				m_mainVM.DisplayMessage(Strings.StrFailed__Non_zero_dimensions_required);
				return false;
			}
		}
		#endregion

		#region Update Selected View
		/// <summary>
		/// Replaces the active saved view with a new capture of the current scene. Name and GUID
		/// are copied from the old view, so the tree entry's SAVEDVIEWGUID still finds the
		/// replacement.
		/// </summary>
		public void UpdateSelectedView()
		{
			var viewPair = GetViewPair();

			if (viewPair == null)
				return;

			// The capture is taken before the old view is removed; the old view's Name has just
			// been synced to the tree name by GetViewPair.
			var newView = GetSavedView(m_mainVM.ActiveDoc);
			newView.Name = viewPair.Item1.Name;
			newView.Guid = viewPair.Item1.Guid;	// retain the original view's GUID
			// Reinserting at the old index keeps the SavedViews order unchanged; the index is
			// always found because GetViewPair took the view from this same list.
			int index = m_mainVM.ActiveDoc.SavedViews.IndexOf(viewPair.Item1);
			m_mainVM.ActiveDoc.SavedViews.RemoveAt(index);
			m_mainVM.ActiveDoc.SavedViews.Insert(index, newView);
			m_mainVM.ActiveDoc.IsModified = true;
		}
		#endregion

		#region Get Current XcSavedView
		/// <summary>
		/// Builds a new XcSavedView from the current scene. The constructor receives the active
		/// camera's transform, projection, perspective flag and ortho zoom plus the shading mode;
		/// cranes, section cube, tool state and toggle states are added below.
		/// </summary>
		private XcSavedView GetSavedView(XcDoc doc)
		{
			XcSavedView view = new XcSavedView(doc, m_mainVM.Scene.ActiveCamera.Transform, m_mainVM.Scene.ActiveCamera.Projection, m_mainVM.Scene.ActiveCamera.IsPerspective, m_mainVM.Scene.ActiveCamera.OrthoZoom, m_mainVM.ViewManager.ShadingMode);

			// the CraneView persistance feature is implemented specially

			if (m_mainVM.ActiveDoc.SelectedEntity != null && m_mainVM.ActiveDoc.SelectedEntity.Transform != XcMatrix.Identity)
			{
				// A selected entity with a non-identity transform is recorded by ID, or by Guid
				// when ID is -1. This is the same key scheme ApplyView uses for its entity table,
				// so the crane can be found again there.
				view.CraneGuids.Add(m_mainVM.ActiveDoc.SelectedEntity.ID != -1 ? m_mainVM.ActiveDoc.SelectedEntity.ID.ToString() : m_mainVM.ActiveDoc.SelectedEntity.Guid.ToString());
			}
			else
			{
				// Otherwise every top-level Erection-tree entity with the Mobile_Small.png image
				// and visible geometry is recorded by Guid.
				foreach (var entity in m_mainVM.ActiveDoc.GetTree(eTreeStyle.Erection).Items)
					if (entity.ImgSource == "Mobile_Small.png" && entity.Geometry.IsVisible)
						view.CraneGuids.Add(entity.Guid.ToString());
			}

			// Extents are stored only while the cube is on. A null value is what later makes
			// ApplyView turn the cube off, and the identity transform is the neutral value.
			if (SectionCubeEnabled)
			{
				view.SectionCubeExtents = m_sectionCubeJig.SectionCube.GetExtents();
				view.SectionCubeTransform = m_sectionCubeJig.SectionCube.Transform;
			}
			else
			{
				view.SectionCubeExtents = null;
				view.SectionCubeTransform = XcMatrix.Identity;
			}

			// Only the first active tool's state is stored, serialized to a string. Views that
			// carry one are refused by the dimension, annotation and elevation modes.
			var toolState = m_mainVM.Tools.Values.FirstOrDefault(t => t.IsActive)?.GetToolState();

			if (toolState != null)
				view.ToolState = ToolState.Serialize(toolState);

			// capture all ShowX toggle states

			view.ShowToggleDictionary.Add("ShowBasePlane", m_mainVM.ViewManager.ShowBasePlane);
			// Each key added here must match a case in ApplyView's switch to be restored; the
			// dictionary is new for each view, so the fixed keys never collide.
			view.ShowToggleDictionary.Add("ShowFoundations", m_mainVM.ViewManager.ShowFoundations);
			view.ShowToggleDictionary.Add("ShowUnscheduledPieces", m_mainVM.ViewManager.ShowUnscheduledPieces);
			view.ShowToggleDictionary.Add("ShowSurfaceInfos", m_mainVM.ViewManager.ShowSurfaceInfos);
			view.ShowToggleDictionary.Add("ShowMarkEnds", m_mainVM.ViewManager.ShowMarkEnds);
			view.ShowToggleDictionary.Add("ShowBlockouts", m_mainVM.BlockoutManager.ShowBlockouts);
			view.ShowToggleDictionary.Add("ShowConnections", m_mainVM.ConnectionManager.ShowConnections);
			view.ShowToggleDictionary.Add("ShowGrid", m_mainVM.GridManager.ShowGrid);
			view.ShowToggleDictionary.Add("ShowGridDimensions", m_mainVM.GridManager.ShowGridDimensions);
			view.ShowToggleDictionary.Add("ShowColoredZones", m_mainVM.ErectionManager.ShowColoredZones);
			view.ShowToggleDictionary.Add("PersistantCraneViewState", m_mainVM.Settings.UserSettings.PersistantCraneViewState);
			view.ShowToggleDictionary.Add("ShowBraces", m_mainVM.BracingManager.ShowBraces);
			view.ShowToggleDictionary.Add("ShowFences", m_mainVM.FencingManager.ShowFences);
			view.ShowToggleDictionary.Add("ShowImages", m_mainVM.ViewManager.ShowImages);
			view.ShowToggleDictionary.Add("ShowObjs", m_mainVM.ViewManager.ShowObjs);
			view.ShowToggleDictionary.Add("ShowLaborHours", m_mainVM.MarkNumbersManager.ShowLaborHours);
			view.ShowToggleDictionary.Add("ShowCraneHours", m_mainVM.MarkNumbersManager.ShowCraneHours);
			view.ShowToggleDictionary.Add("ShowSetPieces", m_mainVM.MarkNumbersManager.ShowSetPieces);

			return view;
		}
		#endregion

		#region AddSavedView Method

		/// <summary>
		/// Captures the current scene as a new saved view, adds it to the document, and creates the
		/// matching tree entry that points to it by GUID. Nothing happens without a document or a
		/// Revisions tree.
		/// </summary>
		public void AddSavedView()
		{
			XcDoc doc = m_mainVM.ActiveDoc;

			if (doc == null)
				return;

			XcTree tree = doc.GetTree(eTreeStyle.Revisions);

			if (tree == null)
				return;

			// create saved view

			XcSavedView view = GetSavedView(doc);

			// add saved view
			doc.SavedViews.Add(view);
			doc.IsModified = true;

			// create saved view's corresponding XcEntity

			XcEntity savedViewEntity = new XcEntity(doc);
			savedViewEntity.ImgSource = "smalleyeicon.png";	// Note that this resource is in the xRAY UI project and had to be made a Resource for this to work
			savedViewEntity.TreeName = view.Name;
			// The count covers every top-level item visible in the tree, folders included. With
			// two such items the entry is named after the view followed by (2); with none, no
			// suffix is added.
			int countSV = tree.Items.Count(i => i.IsVisibleInTree);
			if (countSV > 0)
				savedViewEntity.TreeName += $" ({countSV.ToString()})";

			// This GUID text is the link that GetViewPair, Screenshot and the other lookups parse
			// to find the saved view.
			savedViewEntity.CustomData.Add(Strings.StrSAVEDVIEWGUID, view.Guid.ToString());
			savedViewEntity.IsTreeNameReadOnly = false;
			tree.Items.Add(savedViewEntity);

			// In the Revisions tree the new entry is selected through the document; in any other
			// tree ActiveView is set directly, because no tree selection is made.
			if (doc.ActiveTree.Style == eTreeStyle.Revisions)
				doc.SelectEntity(savedViewEntity, false);
			else
				ActiveView = savedViewEntity;

		}
		#endregion

		/// <summary>
		/// Responds to changes of the main view model. A document change clears or rewires this
		/// manager, and a ribbon-tab change shows or hides the views-manager layer and restores the
		/// default tree when leaving tab index 6.
		/// </summary>
		private void MainVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// watch for doc change or active tab change

			if (e.PropertyName == "ActiveDoc")
			{
				// With no document, the layer's geometry and ActiveView are cleared, so no cloud
				// or view from the closed document stays behind.
				if (m_mainVM.ActiveDoc == null)
				{
					// clear m_ViewsManagerLayer

					m_ViewsManagerLayer.Clear();
					ActiveView = null;
					return;
				}

				// The layer is turned on for the new document only when the current tab index is
				// 6; otherwise its visibility is left as it is.
				if (m_mainVM.SelectedRibbonTabIndex == 6)
					m_ViewsManagerLayer.IsVisible = true;

				// Each new document is subscribed, so MainDoc_PropertyChanged sees its tree and
				// selection changes.
				m_mainVM.ActiveDoc.PropertyChanged += MainDoc_PropertyChanged;
			}
			else if (e.PropertyName == "SelectedRibbonTabIndex")
			{
				var doc = m_mainVM.ActiveDoc;

				if (doc == null)
					return;

				// restore the current tree to Default tree if leaving saved views tab

				if (m_mainVM.SelectedRibbonTabIndex != 6 && m_mainVM.PreviousRibbonTabIndex == 6)
				{
					// disable tree item show/hide logic so that all items will be made visible

					m_mainVM.ViewManager.SuppressShowHideTreeItems = true;
					// The order matters: ShowAll and SetTree run while SuppressShowHideTreeItems
					// is set, and ShowHideTreeItems runs only after it has been cleared again.
					m_mainVM.ViewManager.ShowAll();

					// switch back to the default tree

					doc.SetTree(eTreeStyle.Default);

					// hide ViewsManager layer

					m_ViewsManagerLayer.IsVisible = false;

					// clear status message

					m_mainVM.ClearStatusMessage();

					// re-enable tree item show/hide logic

					m_mainVM.ViewManager.SuppressShowHideTreeItems = false;

					// hide tree items based on new tree

					m_mainVM.ViewManager.ShowHideTreeItems();
				}
				else if (m_mainVM.SelectedRibbonTabIndex == 6)
				{
					// make sure our layer is on

					m_ViewsManagerLayer.IsVisible = true;
				}
			}
		}

		/// <summary>
		/// Keeps revision visibility and ActiveView in step with the active document. Outside the
		/// Revisions tree it hides revision entries when the tree changes; inside it, it refreshes
		/// tree-item visibility on expand and collapse and picks ActiveView from the selected
		/// entity.
		/// </summary>
		private void MainDoc_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// if the tree is changing, make sure all revision entities are not visible

			XcDoc doc = m_mainVM.ActiveDoc;

			// Events from a document with no active tree are ignored.
			if (doc == null || doc.ActiveTree == null)
				return;

			// The handler reads the document's current tree, not the event sender, so it always
			// acts on m_mainVM.ActiveDoc.
			if (doc.ActiveTree.Style != eTreeStyle.Revisions)
			{
				if (e.PropertyName == "ActiveTree")
				{
					// force hide revision entities to restore previous state since tree has changed 

					if (doc.GetTree(eTreeStyle.Revisions) != null)
						foreach (var entity in doc.GetTree(eTreeStyle.Revisions).Items)
							if (entity.IsVisibleInTree)
								entity.IsVisible = false;
				}
			}
			else
			{
				// Expanding or collapsing a node reruns the show/hide logic, so revision children
				// appear and disappear with their parent.
				if (e.PropertyName == "IsExpanded")
				{
					m_mainVM.ViewManager.ShowHideTreeItems(null);
				}
				else if (e.PropertyName == "ActiveTree")
				{
					if (m_mainVM.ActiveDoc.ActiveTree.Style != eTreeStyle.Revisions)
						return;

					// The selected entity decides ActiveView: a saved-view entry becomes it, a
					// revision selects its grandparent, a folder clears it, and a direct child of
					// a saved-view entry selects that parent. Any other entity leaves ActiveView
					// unchanged. The old ActiveView loses its accent before the new one gains it.
					var entity = m_mainVM.ActiveDoc.SelectedEntity;

					if (entity == null)
						return;

					// select new XcSavedView

					if (entity.ImgSource == "smalleyeicon.png")
					{
						if (ActiveView != null)
							ActiveView.IsAccented = false;

						ActiveView = entity;
						ActiveView.IsAccented = true;
						m_mainVM.SetStatusMessage("Saved View: " + ActiveView.TreeName);
					}
					// select parent XcSavedView if a Revision is selected
					else if (entity.ImgSource == "Revision.png")
					{
						if (ActiveView != null)
							ActiveView.IsAccented = false;

						ActiveView = entity.Parent.Parent;	// skip revisions folder
						ActiveView.IsAccented = true;
						m_mainVM.SetStatusMessage("Saved View: " + ActiveView.TreeName);
					}
					// select nothing if a folder is selected
					else if (entity.ImgSource == "Folder.png")
					{
						// For a folder the status message is cleared even when no view was active.
						if (ActiveView != null)
						{
							ActiveView.IsAccented = false;
							ActiveView = null;
						}

						m_mainVM.ClearStatusMessage();
					}
					else if (entity.Parent != null && entity.Parent.ImgSource == "smalleyeicon.png")
					{
						if (ActiveView != null)
							ActiveView.IsAccented = false;

						ActiveView = entity.Parent;
						ActiveView.IsAccented = true;
						m_mainVM.SetStatusMessage("Saved View: " + ActiveView.TreeName);
					}
				}
				else if (e.PropertyName == "SelectedEntity")
				{
					// refresh the status message if the Active View is the selected entity

					if (ActiveView != null && m_mainVM.ActiveDoc.SelectedEntity == ActiveView)
						m_mainVM.SetStatusMessage("Saved View: " + ActiveView.TreeName);
				}
			}
		}

		#region ApplyView

		/// <summary>
		/// Restores a saved view into the scene. Tools are closed first, then shading, tree style
		/// and toggles are set. Object and ref-doc transforms, the tool state, entity visibility
		/// and cranes are restored next, followed by the view's clouds, folders and latest
		/// revision, the camera, the section cube and text orientation. Does nothing without a
		/// document or a Revisions tree.
		/// </summary>
		public void ApplyView(Tuple<XcSavedView, XcEntity> viewPair)
		{
			XcTree revTree = m_mainVM.ActiveDoc?.GetTree(eTreeStyle.Revisions);

			if (revTree == null)
				return;

			// deactivate all tool that are active

			m_mainVM.CloseTools();

			// lookup up saved view's corresponding XcEntity (from parameter)

			XcSavedView view = viewPair.Item1;
			// The entity from the pair is used for the view's children; it is not looked up again
			// from the tree.
			XcEntity viewSaveEntity = viewPair.Item2;

			// Apply Shading Mode to all layers

			m_mainVM.ViewManager.SetShadingMode(view.ShadingMode, false);

			// Set Tree

			m_mainVM.ActiveDoc.SetTree(view.TreeStyle);

			// Apply all ShowX toggle states

			foreach (var pair in view.ShowToggleDictionary)
			{
				// A toggle is assigned only when its stored value differs from the current one, so
				// unchanged toggles do not run their setters. Keys that match no case are ignored,
				// so a key added in GetSavedView needs a case here too.
				switch (pair.Key)
				{
					case "ShowBasePlane":
						{
							if (m_mainVM.ViewManager.ShowBasePlane != pair.Value)
								m_mainVM.ViewManager.ShowBasePlane = pair.Value;
							break;
						}
					case "ShowFoundations":
						{
							if (m_mainVM.ViewManager.ShowFoundations != pair.Value)
								m_mainVM.ViewManager.ShowFoundations = pair.Value;
							break;
						}
					case "ShowUnscheduledPieces":
						{
							if (m_mainVM.ViewManager.ShowUnscheduledPieces != pair.Value)
								m_mainVM.ViewManager.ShowUnscheduledPieces = pair.Value;
							break;
						}
					case "ShowSurfaceInfos":
						{
							if (m_mainVM.ViewManager.ShowSurfaceInfos != pair.Value)
								m_mainVM.ViewManager.ShowSurfaceInfos = pair.Value;
							break;
						}
					case "ShowMarkEnds":
						{
							if (m_mainVM.ViewManager.ShowMarkEnds != pair.Value)
								m_mainVM.ViewManager.ShowMarkEnds = pair.Value;
							break;
						}
					case "ShowBlockouts":
						{
							if (m_mainVM.BlockoutManager.ShowBlockouts != pair.Value)
								m_mainVM.BlockoutManager.ShowBlockouts = pair.Value;
							break;
						}
					case "ShowConnections":
						{
							if (m_mainVM.ConnectionManager.ShowConnections != pair.Value)
								m_mainVM.ConnectionManager.ShowConnections = pair.Value;
							break;
						}
					case "ShowGrid":
						{
							if (m_mainVM.GridManager.ShowGrid != pair.Value)
								m_mainVM.GridManager.ShowGrid = pair.Value;
							break;
						}
					case "ShowGridDimensions":
						{
							if (m_mainVM.GridManager.ShowGridDimensions != pair.Value)
								m_mainVM.GridManager.ShowGridDimensions = pair.Value;
							break;
						}
					case "ShowColoredZones":
						{
							if (m_mainVM.ErectionManager.ShowColoredZones != pair.Value)
								m_mainVM.ErectionManager.ShowColoredZones = pair.Value;
							break;
						}
					case "PersistantCraneViewState":
						{
							if (m_mainVM.Settings.UserSettings.PersistantCraneViewState != pair.Value)
								m_mainVM.Settings.UserSettings.PersistantCraneViewState = pair.Value;
							break;
						}
					case "ShowBraces":
						{
							if (m_mainVM.BracingManager.ShowBraces != pair.Value)
								m_mainVM.BracingManager.ShowBraces = pair.Value;
							break;
						}
					case "ShowFences":
						{
							if (m_mainVM.FencingManager.ShowFences != pair.Value)
								m_mainVM.FencingManager.ShowFences = pair.Value;
							break;
						}
					case "ShowImages":
						{
							if (m_mainVM.ViewManager.ShowImages != pair.Value)
								m_mainVM.ViewManager.ShowImages = pair.Value;
							break;
						}
					case "ShowObjs":
						{
							if (m_mainVM.ViewManager.ShowObjs != pair.Value)
								m_mainVM.ViewManager.ShowObjs = pair.Value;
							break;
						}
					case "ShowLaborHours":
						{
							if (m_mainVM.MarkNumbersManager.ShowLaborHours != pair.Value)
								m_mainVM.MarkNumbersManager.ShowLaborHours = pair.Value;
							break;
						}
					case "ShowCraneHours":
						{
							if (m_mainVM.MarkNumbersManager.ShowCraneHours != pair.Value)
								m_mainVM.MarkNumbersManager.ShowCraneHours = pair.Value;
							break;
						}
					case "ShowSetPieces":
						{
							if (m_mainVM.MarkNumbersManager.ShowSetPieces != pair.Value)
								m_mainVM.MarkNumbersManager.ShowSetPieces = pair.Value;
							break;
						}
				}
			}

			// restore all entity visibility states 

			Dictionary<string, XcEntity> entityTable = new Dictionary<string, XcEntity>();
			Dictionary<string, XcRefDoc> refDocTable = new Dictionary<string, XcRefDoc>();

			// Entities are keyed by ID, or by Guid when ID is -1, the same scheme GetSavedView
			// uses for a selected crane. Dictionary.Add throws if two entities share a key, and so
			// does a repeated ref-doc file path.
			foreach (var entity in m_mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
				entityTable.Add(entity.ID != -1 ? entity.ID.ToString() : entity.Guid.ToString(), entity);
			foreach (var refDoc in m_mainVM.ActiveDoc.RefDocs)
				refDocTable.Add(refDoc.Filepath, refDoc);

			foreach (var kv in view.ObjTransformDictionary)
			{
				// Stored transforms for entities missing from the current tree are skipped; a
				// found entity gets the transform on itself and, recursively, on its geometry.
				if (entityTable.ContainsKey(kv.Key.ToString()))
				{
					var entity = entityTable[kv.Key.ToString()];
					entity.Transform = kv.Value;
					XcUtils.SetTransformRecursive(entity.Geometry, kv.Value);
				}
			}

			foreach (var kv in view.RefDocTransformDictionary)
			{
				// Each matching ref doc is transformed by the stored matrix and given the stored
				// visibility.
				if (refDocTable.ContainsKey(kv.Key))
				{
					XcRefDoc refDoc = refDocTable[kv.Key];
					XcMatrix trans = kv.Value.Item1;
					refDoc.TransformBy(trans);
					refDoc.Visibility = kv.Value.Item2;
				}
			}

			// Top-level Revisions-tree entries that are visible in the tree are hidden before the
			// stored visibilities are applied; the view's own children are shown again further
			// down.
			foreach (var entity in revTree.Items.Where(e => e.IsVisibleInTree))
			{
				entity.IsVisible = false;
			}



			// Apply current tool state

			if (!string.IsNullOrEmpty(view.ToolState))
			{
				// The tool named in the stored state is activated before its state is restored,
				// after CloseTools cleared the others.
				ToolState ts = ToolState.Deserialize(view.ToolState);
				m_mainVM.Tools[ts.ToolName].IsActive = true;
				m_mainVM.Tools[ts.ToolName].RestoreToolState(ts);
			}

			#region Restore Entity visibility states
			foreach (var kv in view.EntityVisibilityDictionary)
			{
				if (entityTable.ContainsKey(kv.Key))
				{
					// Bit 0x1 of the stored value is visibility and bit 0x2 is transparency: 3
					// gives visible and transparent, 1 visible and opaque, 2 hidden but
					// transparent, 0 hidden.
					bool visibility = (kv.Value & 0x1) != 0;
					bool transparency = (kv.Value & 0x2) != 0;
					entityTable[kv.Key].IsVisible = visibility;
					entityTable[kv.Key].IsTransparent = transparency;
				}
			}
			#endregion

			// enable Crane entities that were part of this view

			foreach (var guid in view.CraneGuids)
			{
				// Crane keys missing from the entity table are skipped.
				if (entityTable.ContainsKey(guid))
				{
					m_mainVM.ErectionManager.UpdateCraneModel(entityTable[guid]);
				}
			}

			// make the view's cloud and folder children visible

			foreach (XcEntity child in viewSaveEntity.Children)
			{
				// Clouds and folders directly under the view entry are always shown, whatever the
				// stored visibility said.
				if (child.ImgSource == "blendicon.png" || child.ImgSource == "Folder.png") // blendicon is cloud image
					child.IsVisible = true;
			}

			if (viewSaveEntity.Children.Count > 0)
			{
				// only show the most recent revision (last inserted)

				List<XcEntity> revisions = viewSaveEntity.Children.Where(e => e.ImgSource == "Revision.png").ToList();

				// With children L1, a cloud and L2, the revision list is [L1, L2] and only L2 is
				// made visible here; L1 is not changed.
				if (revisions.Count > 0)
				{
					var lastCloud = revisions.Last();

					if (lastCloud != null)
						lastCloud.IsVisible = true;
				}
			}

			// Perspective is set before the transform and zoom, then the scene is refreshed so the
			// restored camera is drawn.
			m_mainVM.Scene.ActiveCamera.IsPerspective = view.CameraPerspectiveEnabled;
			m_mainVM.Scene.ActiveCamera.Transform = view.CameraMatrix;
			m_mainVM.Scene.ActiveCamera.OrthoZoom = view.CameraZoom;
			m_mainVM.Refresh();

			// finally set the active view

			m_selectedView = view;

			// m_selectedView must be set before SectionCubeEnabled, because that setter takes it
			// as the view to build the cube from and clears it. Assigning false when no extents
			// were stored ends any running cube instead.
			if (view.SectionCubeExtents != null)
				SectionCubeEnabled = true;
			else
				SectionCubeEnabled = false;

			m_mainVM.ViewManager.SetTextOrientation();
		}
		#endregion


		#region ScreenshotHelpers

		/// <summary>
		/// Turns ActiveView into its saved view using the GUID in the entry's SAVEDVIEWGUID custom
		/// data. Returns null when there is no ActiveView or no saved view with that GUID;
		/// Guid.Parse throws if the stored text is not a GUID. As a side effect the saved view's
		/// Name is overwritten with the entry's current tree name, so renames in the tree carry
		/// into the view.
		/// </summary>
		private Tuple<XcSavedView, XcEntity> GetViewPair()
		{
			if (ActiveView == null)
				return null;

			var view = m_mainVM.ActiveDoc.SavedViews.FirstOrDefault(v => v.Guid == Guid.Parse(ActiveView.CustomData["SAVEDVIEWGUID"]));

			if (view == null)
				return null;

			view.Name = ActiveView.TreeName;

			return new Tuple<XcSavedView, XcEntity>(view, ActiveView);
		}

		/// <summary>
		/// Picks a resolution per unit of page size so that the whole page fits the selected pixel
		/// budget. For the default 11 × 8.5 at Medium, the scaled sides are 14.667 and 11.333, the
		/// area is 166.22, and √(100,000,000 / 166.22) ≈ 775.6. Low gives about 387.8 and High
		/// about 1551.3. The export methods multiply PdfWidth and PdfHeight by this value to size
		/// the working page.
		/// </summary>
		private float CalculateDpi()
		{
			// Both sides are scaled by 4/3 before the area is taken, which is the same factor the
			// page builders apply to the page size.
			float documentWidthInInches = PdfWidth * 4.0f / 3.0f;
			float documentHeightInInches = PdfHeight * 4.0f / 3.0f;

			float documentAreaInSquareInches = (documentWidthInInches * documentHeightInInches);

			// Calculate the target DPI from the maximum pixel count of the selected quality
			float maxPixels = LOW_PIXELS;
			if (SelectedPdfQuality == ePdfQuality.Medium.ToString())
			{
				maxPixels = MEDIUM_PIXELS;
			}
			if (SelectedPdfQuality == ePdfQuality.High.ToString())
			{
				maxPixels = HIGH_PIXELS;
			}
			// Halving the budget lowers the value only by a factor of √2, because it scales both
			// dimensions.
			return (float)Math.Sqrt(maxPixels / documentAreaInSquareInches);
		}
		#endregion

		#region MakePDF
		/// <summary>
		/// Builds the export page by page: each pair is applied to the scene, then one page is
		/// drawn in the style named by SelectedPdfBorder. The large, dpi-sized pages are redrawn
		/// onto pages of PdfWidth × PdfHeight inches, and that second document is returned. Returns
		/// null when a page builder reports a failed render.
		/// </summary>
		private PdfDocument MakePDF(List<Tuple<XcSavedView, XcEntity>> viewPairs)
		{
			PdfDocument pdfDocument = new PdfDocument();

			int pageNumber = 0;

			// hide sectioning cube (and other adorners)

			m_sectionCubeJig.Layer.IsVisible = false;
			// The section-cube and mouse-over layers are hidden for the whole run and set back to
			// visible afterwards, regardless of their earlier state, even when the run stops
			// early.
			m_mainVM.ViewManager.MouseOverLayer.IsVisible = false;

			Mouse.OverrideCursor = Cursors.Wait;

			bool cancel = false;

			foreach (var pair in viewPairs)
			{
				ApplyView(pair);

				PdfPage page = pdfDocument.AddPage();
				// pageNumber counts pages completed so far; the builders print it as pageNumber +
				// 1.
				if (SelectedPdfBorder == ePdfBorder.Detailed.ToString())
				{
					cancel = MakePage(pair, page, pageNumber, viewPairs.Count);
				}
				else if (SelectedPdfBorder == ePdfBorder.Simple.ToString())
				{
					cancel = MakeSimplePage(pair, page, pageNumber, viewPairs.Count);
				}
				else
				{
					cancel = MakeScreenshotPage(pair, page);
				}

				// A true result stops at once. The page just added stays in pdfDocument, but the
				// method returns null below after the cursor, layers and tools are restored.
				if (cancel == true)
					break;

				pageNumber++;
			}

			// restore sectioning cube (and other adorners)

			m_sectionCubeJig.Layer.IsVisible = true;
			m_mainVM.ViewManager.MouseOverLayer.IsVisible = true;

			Mouse.OverrideCursor = null;

			// deactivate all tool that are active

			m_mainVM.CloseTools();

			if (cancel)
				return null;

			// Rasterizes the pdf to images 
			byte[] pdfBytes;
			using (var stream = new MemoryStream())
			{
				// Saving to memory and reading the bytes back as an XPdfForm lets each large page
				// be drawn as one form onto the final, physically sized pages.
				pdfDocument.Save(stream);
				pdfBytes = stream.ToArray();
			}

			using (var pdfStream = new MemoryStream(pdfBytes))
			{
				var form = XPdfForm.FromStream(pdfStream);

				PdfDocument invisible = new PdfDocument();
				// iterate pdf pages
				for (int pageNum = 0; pageNum < pdfDocument.PageCount; pageNum++)
				{
					// XPdfForm page numbers start at 1, hence pageNum + 1.
					form.PageNumber = pageNum + 1;

					PdfPage page = invisible.AddPage();
					// XUnit.FromInch uses 72 points per inch, so the default 11 × 8.5 gives a 792
					// × 612 point page. A Medium source page of about 8532 × 6593 units is
					// therefore scaled down by roughly 10.8 to fill it.
					page.Width = XUnit.FromInch(PdfWidth);
					page.Height = XUnit.FromInch(PdfHeight);

					// convert image to pdf page
					XGraphics xgraph = XGraphics.FromPdfPage(page);
					var rect = new XRect(0, 0, XUnit.FromInch(PdfWidth), XUnit.FromInch(PdfHeight));
					xgraph.DrawImage(form, rect);
				}

				return invisible;
			}
		}

		/// <summary>
		/// Draws the Detailed style onto page: a screenshot in the left part, a stamp column on the
		/// right with logo, dividers, note, project, drawn/checked, sheet number, rotated project
		/// and view names, city and state, then bottom notes, the view's note, page number and
		/// cloud descriptions. Returns true only when rendering yields no image, which cancels the
		/// whole export in MakePDF.
		/// </summary>
		private bool MakePage(Tuple<XcSavedView, XcEntity> pair, PdfPage page, int pageNumber, int totalpages)
		{

			ApplyView(pair);
			// The pair is applied again here, after MakePDF applied it, and the page is sized at
			// PdfWidth and PdfHeight times the dpi: about 8532 × 6593 for 11 × 8.5 at Medium.
			float dpi = CalculateDpi();

			page.Orientation = PdfSharp.PageOrientation.Landscape;
			page.Width = PdfWidth * dpi;
			page.Height = PdfHeight * dpi;
			XGraphics gfx = XGraphics.FromPdfPage(page);

			// I have no idea why this is required
			int docWidthScreen = (int)Math.Round(page.Width * (4.0d / 3.0d), 0);
			// The two screen sizes are 4/3 of the page size: about 11376 × 8791 in the Medium
			// example.
			int docHeightScreen = (int)Math.Round(page.Height * (4.0d / 3.0d), 0);

			// Gets an image of the screen area that last was part of the ViewObject - this could be larger or smaller then what was last displaed in the ViewPort
			double screenWidth = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
			double screenHeight = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
			// The aspect ratio comes from the camera's pixel size, so the export keeps the
			// proportions of the on-screen viewport.
			double screenAspectRatio = screenWidth / screenHeight;

			Image image;
			// Only the width is reduced, to 85%: 11376 becomes 9669 in the example; the height
			// keeps its full value.
			docWidthScreen = (int)(docWidthScreen * 0.85);

			const int PADDING = 150;

			// A viewport wider than tall fills the reduced width and derives the height from the
			// aspect ratio. A 1600 × 900 viewport gives 9669 × 5439 pixels, placed 1% of the width
			// in from the left and centred vertically at (8791 − 5439) / 2 = 1676. A square or
			// taller viewport takes the else branch, filling the full height and centring
			// horizontally within the reduced width.
			if (screenWidth > screenHeight)
			{
				int widthInPixels = docWidthScreen;
				int heightInPixels = (int)Math.Round(widthInPixels / screenAspectRatio, 0);

				image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
				if (image == null)
					return true;
				// The render is resized to exactly the requested size before it is converted and
				// drawn.
				image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

				gfx.DrawImage(PDFUtils.ImageToXImage(image), docWidthScreen * 0.01, (docHeightScreen - heightInPixels) / 2f);
			}
			else
			{
				int heightInPixels = docHeightScreen;
				int widthInPixels = (int)Math.Round(heightInPixels * screenAspectRatio, 0);

				image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
				if (image == null)
					return true;

				image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

				gfx.DrawImage(PDFUtils.ImageToXImage(image), (docWidthScreen - widthInPixels) / 2f, 0);
			}

			// inchAsFloat100 is 1% of the page width, about 85.3 in the example, and scales every
			// font. inchAsFloat400 is 0.25%, about 21.3, and sets the pen widths.
			float inchAsFloat100 = (float)page.Width / 100;
			float inchAsFloat400 = (float)page.Width / 400;

			#region Drawing Table
			// Setup page
			int padPagRight = 0;
			float paddingBottom = PADDING;
			float paddingLeft = PADDING;

			// Get bounding rectangles
			PdfRectangle written = new PdfRectangle(new XPoint(paddingLeft, paddingBottom), new XSize(page.Width - (paddingLeft * 2), page.Height - (paddingBottom * 2)));
			// written is the page inset by PADDING (150) on every side; verification takes its
			// left 90%. In the example written is 8232 wide and verification 7408.8.
			PdfRectangle verification = new PdfRectangle(new XPoint(written.X1, written.Y1), new XSize(written.Width * 0.9, written.Height));
			// The stamp takes the remaining 10% minus a 50-unit gap: it starts at 150 + 7408.8 +
			// 50 ≈ 7609 and is about 773 wide.
			PdfRectangle stamp = new PdfRectangle(new XPoint(verification.X2 + 50, paddingBottom), new XSize((written.Width * 0.1) - 50, written.Height));

			//Draw Bounding Rectangles
			var pen = new XPen(XColors.Black, inchAsFloat400);
			PDFUtils.PrintBox(verification, gfx, pen, false);
			PDFUtils.PrintBox(stamp, gfx, pen, false);

			//Draw Stamp Dividing Lines
			double divLineWidth = stamp.Width * 0.6;
			// The divider rules are thin rectangles, 60% of the stamp width and 0.4% of its
			// height, starting 20% in from its left edge.
			double divLineHeight = stamp.Height * 0.004;
			double divLeft = stamp.X1 + (stamp.Width * 0.2);
			var stampPen = new XPen(XColors.Black, inchAsFloat400 / 4);

			// Draw logo
			if (!string.IsNullOrEmpty(m_mainVM.Settings.UserSettings.CompanyLogoPath) && File.Exists(m_mainVM.Settings.UserSettings.CompanyLogoPath))
			{
				padPagRight += (int)Math.Round((inchAsFloat100 * 10), 0);

				// load image
				Image logo = Image.FromFile(m_mainVM.Settings.UserSettings.CompanyLogoPath);
				// The logo is rotated 270 degrees and fitted into the top 15% of the stamp. The
				// three upper dividers at 17%, 23.5% and 30% of the stamp height are drawn whether
				// or not a logo exists.
				logo.RotateFlip(RotateFlipType.Rotate270FlipNone);

				// print image
				XPoint location = new XPoint(stamp.X1, stamp.Y1 + (stamp.Height * 0.01f));
				float width = (float)(stamp.Width * 0.9);
				float height = (float)(stamp.Height * 0.15);
				PDFUtils.PrintImageInBox(logo, location, width, height, gfx); //FITS TO WIDTH

				gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + stamp.Height * 0.17, divLineWidth, divLineHeight);
				gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + (stamp.Height * 0.235), divLineWidth, divLineHeight);
				gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + (stamp.Height * 0.3), divLineWidth, divLineHeight);
			}
			else
			{
				gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + (stamp.Height * 0.17), divLineWidth, divLineHeight);
				gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + (stamp.Height * 0.235), divLineWidth, divLineHeight);
				gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + (stamp.Height * 0.3), divLineWidth, divLineHeight);
			}


			// Three more dividers sit at 70%, 80% and 90% of the stamp height.
			gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + (stamp.Height * 0.70), divLineWidth, divLineHeight);
			gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + (stamp.Height * 0.8), divLineWidth, divLineHeight);
			gfx.DrawRectangle(stampPen, divLeft, stamp.Y1 + (stamp.Height * 0.9), divLineWidth, divLineHeight);

			//Gather Table data

			string aboveNote = m_mainVM.Settings.BorderSettings.AboveStampNote;
			// The project number comes from the document, the signature and location fields from
			// the saved view, and the above-stamp note from the border settings. Null fields print
			// as empty text further down.
			string projectNum = m_mainVM.ActiveDoc.GetProjectNumber();
			string drawnBy = pair.Item1.DrawnBy;
			string checkBy = pair.Item1.CheckBy;
			string pageNum = pair.Item1.SheetNum;
			string city = pair.Item1.City;
			string state = pair.Item1.State;

			//Print Stamp
			//Print upper box
			gfx.DrawRectangle(stampPen, stamp.X1 + (stamp.Width * 0.15), stamp.Y1 + (stamp.Height * 0.81), stamp.Width * 0.7, stamp.Width * 0.7);
			// The upper box is a square whose side is 70% of the stamp width, starting at 81% of
			// the stamp height. The above-stamp note is centred in a thin band just above it at
			// 80.2%.
			var note = new XRect(new XPoint(stamp.X1, stamp.Y1 + (stamp.Height * 0.802)), new XSize(stamp.Width, stamp.Height * 0.01));
			gfx.DrawString(aboveNote, new Font(Strings.StrArial, inchAsFloat100 * 0.25f, GraphicsUnit.World).ToXFont(), XBrushes.Black, note, XStringFormats.Center);

			//Print lower box
			PdfRectangle lowerBox = new PdfRectangle(new XPoint(stamp.X1 + (stamp.Width * 0.15), stamp.Y1 + (stamp.Height * 0.91)), new XSize(stamp.Width * 0.7, stamp.Width * 0.7));
			gfx.DrawRectangle(stampPen, lowerBox.X1, lowerBox.Y1, lowerBox.Width, lowerBox.Height);
			gfx.DrawLine(stampPen, lowerBox.X1, lowerBox.Y1 + lowerBox.Height * 0.15, lowerBox.X1 + lowerBox.Width, lowerBox.Y1 + lowerBox.Height * 0.15);
			gfx.DrawLine(stampPen, lowerBox.X1, lowerBox.Y1 + lowerBox.Height * 0.3, lowerBox.X1 + lowerBox.Width, lowerBox.Y1 + lowerBox.Height * 0.3);

			// The lower square starts at 91% of the stamp height and is split by rules at 15% and
			// 30% of its height into three rows: project number, drawn and checked by, and the
			// sheet number. Labels and values share each row's rectangle and are aligned to
			// opposite sides, inside 5% side padding.
			double padding = lowerBox.Width * 0.05;

			//First box
			var first = new XRect(lowerBox.X1 + padding, lowerBox.Y1, lowerBox.Width - (2 * padding), lowerBox.Height * 0.15);
			gfx.DrawString("Project #: ", new Font(Strings.StrArial, inchAsFloat100 * 0.5f, GraphicsUnit.World).ToXFont(), XBrushes.Black, first, XStringFormats.CenterLeft);
			gfx.DrawString(projectNum ?? "", new Font(Strings.StrArial, inchAsFloat100 * 0.5f, GraphicsUnit.World).ToXFont(), XBrushes.Black, first, XStringFormats.CenterRight);

			//Second box
			var second = new XRect(lowerBox.X1 + padding, lowerBox.Y1 + (lowerBox.Height * 0.16), lowerBox.Width - (2 * padding), lowerBox.Height * 0.13);
			gfx.DrawString("Drawn By:", new Font(Strings.StrArial, inchAsFloat100 * 0.3f, GraphicsUnit.World).ToXFont(), XBrushes.Black, second, XStringFormats.TopLeft);
			gfx.DrawString(drawnBy ?? "", new Font(Strings.StrArial, inchAsFloat100 * 0.3f, GraphicsUnit.World).ToXFont(), XBrushes.Black, second, XStringFormats.TopRight);
			gfx.DrawString("Checked By: ", new Font(Strings.StrArial, inchAsFloat100 * 0.3f, GraphicsUnit.World).ToXFont(), XBrushes.Black, second, XStringFormats.BottomLeft);
			gfx.DrawString(checkBy ?? "", new Font(Strings.StrArial, inchAsFloat100 * 0.3f, GraphicsUnit.World).ToXFont(), XBrushes.Black, second, XStringFormats.BottomRight);


			//Third box
			var third = new XRect(lowerBox.X1, lowerBox.Y1 + (lowerBox.Height * 0.31), lowerBox.Width, lowerBox.Height * 0.68);
			gfx.DrawString("Sheet Number ", new Font(Strings.StrArial, inchAsFloat100 * 0.4f, GraphicsUnit.World).ToXFont(), XBrushes.Black, third, XStringFormats.TopCenter);
			// The sheet number uses the largest font on the page, twice inchAsFloat100.
			gfx.DrawString(pageNum ?? "", new Font(Strings.StrArial, inchAsFloat100 * 2.0f, GraphicsUnit.World).ToXFont(), XBrushes.Black, third, XStringFormats.Center);


			//Print Note Drawings
			//Get Note List split by \n
			string noteList = m_mainVM.Settings.BorderSettings.BottomLeftNote;
			string noteList2 = m_mainVM.Settings.BorderSettings.BottomRightNote;

			// Both bottom notes are split on newline and printed line by line, left lines aligned
			// left and right lines aligned right, in one band just below verification.
			string[] notes = noteList.Split('\n');
			string[] notes2 = noteList2.Split('\n');

			// The loop runs for the longer list, so a three-line left note and a one-line right
			// note give three rows.
			int lines = Math.Max(notes.Length, notes2.Length);

			//Make a rectangle and offset it -> print
			//Print left note
			var newOne = new XRect(new XPoint(verification.X1, verification.Y1 + (verification.Height) + (paddingBottom * 0.1)), new XSize(page.Width - (paddingLeft * 2), paddingBottom));

			for (int i = 0; i < lines; i++)
			{
				if (i < notes.Length)
					gfx.DrawString(notes[i], new Font(Strings.StrArial, inchAsFloat100 * 0.25f, GraphicsUnit.World).ToXFont(), XBrushes.Black, newOne, XStringFormats.TopLeft);
				if (i < notes2.Length)
					gfx.DrawString(notes2[i], new Font(Strings.StrArial, inchAsFloat100 * 0.25f, GraphicsUnit.World).ToXFont(), XBrushes.Black, newOne, XStringFormats.TopRight);
				// The shared rectangle moves down by 0.3 × inchAsFloat100 after each row.
				newOne.Offset(0, inchAsFloat100 * 0.3f);
			}

			gfx.Dispose();

			// print saved view note

			if (pair.Item2.HasNote)
			{
				// convert note to plain text

				string plainText = pair.Item2.Note.RtfToPlainText();
				// The saved-view entry's RTF note is printed as plain text inside verification,
				// after the first graphics object has been disposed.
				PDFUtils.PrintText(page, verification, plainText, inchAsFloat100, PDFUtils.PDFPosition.TopLeft, true);
			}

			//Stamp vertical section
			var stampGraph = XGraphics.FromPdfPage(page);
			// The second graphics object rotates 270 degrees about the page centre, and the text
			// box is transformed by that rotation, so the project name, view name and city/state
			// read vertically. The offsets add up: a rule is drawn through the box centre first,
			// then the project name sits at −100, the view name at +100 and city and state at −25
			// from the box.
			stampGraph.RotateAtTransform(270, new XPoint(stampGraph.PageSize.Width / 2.0, stampGraph.PageSize.Height / 2.0));
			var loc = new XRect(new XPoint(paddingLeft, (page.Height / 2.0) - (stamp.Height * 0.15)), new XSize(stamp.Width, stamp.Height * 0.3));
			loc.Transform(stampGraph.Transform);
			var middlePen = new XPen(XColors.Black, inchAsFloat400 / 2);
			var left = new XPoint(loc.TopLeft.X, loc.Center.Y);
			var right = new XPoint(loc.TopRight.X, loc.Center.Y);
			stampGraph.DrawLine(middlePen, left, right);
			loc.Offset(0, -100);
			stampGraph.DrawString(m_mainVM.ActiveDoc.GetProjectName(), new Font(Strings.StrArial, inchAsFloat100, GraphicsUnit.World).ToXFont(), XBrushes.Black, loc, XStringFormats.Center);
			loc.Offset(0, 200);
			stampGraph.DrawString(pair.Item2.TreeName, new Font(Strings.StrArial, inchAsFloat100, GraphicsUnit.World).ToXFont(), XBrushes.Black, loc, XStringFormats.Center);
			loc.Offset(0, -125);
			stampGraph.DrawString(city ?? "", new Font(Strings.StrArial, inchAsFloat100 / 2, GraphicsUnit.World).ToXFont(), XBrushes.Black, loc, XStringFormats.CenterLeft);
			stampGraph.DrawString(state ?? "", new Font(Strings.StrArial, inchAsFloat100 / 2, GraphicsUnit.World).ToXFont(), XBrushes.Black, loc, XStringFormats.CenterRight);
			stampGraph.Dispose();


			// Page numbers start at 1: the second of five pages prints Page 2 of 5.
			if (m_mainVM.Settings.UserSettings.PDFPageNumbers)
			{
				//Print Page Numbers
				string pageNumberString = $"Page {pageNumber + 1} of {totalpages}";
				PDFUtils.PrintTable(pageNumberString, PDFUtils.PDFPosition.BottomLeft, inchAsFloat100, page, verification, false);
			}
			#endregion

			#region child descriptions
			// Cloud children (blendicon.png) each add their tree name and the first line of their
			// note. A cloud with no note gets the placeholder written into its Note, so the
			// placeholder stays on the entity after export.
			List<XcEntity> descEnts = pair.Item2.Children.Where(e => e.ImgSource == "blendicon.png").ToList();

			if (descEnts.Count > 0)
			{
				string descs = "Descriptions: ";

				foreach (var ent in descEnts)
				{
					if (ent.Note is null)
						ent.Note = " No Annotation.";

					descs += ent.TreeName + ": " + ent.Note.RtfToPlainText().Split('\n')[0] + ". ";
				}

				PdfRectangle loc2 = new PdfRectangle(new XRect(stamp.X1 + (stamp.Width * 0.05), stamp.Y1 + (0.71 * stamp.Height), stamp.Width * .9, stamp.Height * .3));

				var fontsize = inchAsFloat100 * 0.5f;

				// Longer text gets a smaller font, based on 0.5 × inchAsFloat100: over 100
				// characters a quarter of it, over 50 half. In the example a 120-character string
				// prints at about 10.7 and a 70-character one at about 21.3.
				if (descs.Length > 100)
				{
					fontsize *= 0.25f;
				}
				else if (descs.Length > 50)
				{
					fontsize *= 0.5f;
				}

				PDFUtils.PrintTable(descs, PDFUtils.PDFPosition.TopLeft, fontsize, page, loc2,true);
			}
			#endregion

			return false;
		}

		/// <summary>
		/// Draws the Simple style: a screenshot at the full 4/3 width, an optional logo at the
		/// bottom right, a page border, a one-line sheet summary, a page number, cloud descriptions
		/// and the view's note. Returns true only when rendering yields no image.
		/// </summary>
		private bool MakeSimplePage(Tuple<XcSavedView, XcEntity> pair, PdfPage page, int pageNumber, int totalpages)
		{
			ApplyView(pair);
			float dpi = CalculateDpi();

			page.Orientation = PdfSharp.PageOrientation.Landscape;
			page.Width = PdfWidth * dpi;
			page.Height = PdfHeight * dpi;
			XGraphics gfx = XGraphics.FromPdfPage(page);

			// I have no idea why this is required
			int docWidthScreen = (int)Math.Round(page.Width * (4.0d / 3.0d), 0);
			int docHeightScreen = (int)Math.Round(page.Height * (4.0d / 3.0d), 0);

			// Gets an image of the screen area that last was part of the ViewObject - this could be larger or smaller then what was last displaed in the ViewPort
			double screenWidth = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
			double screenHeight = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
			double screenAspectRatio = screenWidth / screenHeight;

			Image image;

			// The screenshot is sized and placed as in MakePage, but without the 85% width
			// reduction: about 11376 wide in the Medium example.
			if (screenWidth > screenHeight)
			{
				int widthInPixels = docWidthScreen;
				int heightInPixels = (int)Math.Round(widthInPixels / screenAspectRatio, 0);

				image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
				if (image == null)
					return true;
				image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

				gfx.DrawImage(PDFUtils.ImageToXImage(image), docWidthScreen * 0.01, (docHeightScreen - heightInPixels) / 2f);
			}
			else
			{
				int heightInPixels = docHeightScreen;
				int widthInPixels = (int)Math.Round(heightInPixels * screenAspectRatio, 0);

				image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
				if (image == null)
					return true;

				image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

				gfx.DrawImage(PDFUtils.ImageToXImage(image), (docWidthScreen - widthInPixels) / 2f, 0);
			}

			float inchAsFloat100 = (float)page.Width / 100;
			float inchAsFloat400 = (float)page.Width / 400;

			// Setup page
			int padPagRight = 0;

			// Draw logo
			if (!string.IsNullOrEmpty(m_mainVM.Settings.UserSettings.CompanyLogoPath) && File.Exists(m_mainVM.Settings.UserSettings.CompanyLogoPath))
			{
				// padPagRight stays 0 without a logo. With one it is 10 × inchAsFloat100, and it
				// is also passed to the sheet summary's PrintTable call.
				padPagRight += (int)Math.Round((inchAsFloat100 * 10), 0);

				// load image
				Image logo = Image.FromFile(m_mainVM.Settings.UserSettings.CompanyLogoPath);
				XPoint location = new XPoint((float)(page.Width - padPagRight), (float)(page.Height - (padPagRight / 2f)));
				// The logo box works out to 9 × inchAsFloat100 wide and 4 × inchAsFloat100 tall,
				// about 768 × 341 in the example. It is anchored padPagRight in from the right
				// edge and half of that up from the bottom.
				float width = (float)(page.Width - inchAsFloat100) - (float)(page.Width - inchAsFloat100 * 10);
				float height = (float)(page.Height - inchAsFloat100) - (float)(page.Height - (inchAsFloat100 * 5));
				PDFUtils.PrintImageInBox(logo, location, width, height, gfx);
			}

			gfx.Dispose();

			//draw boundary
			PDFUtils.PrintBorder(page, inchAsFloat400);

			// Drawing page details like Name and Project
			PDFUtils.PrintTable("Sheet Name:  " + pair.Item2.TreeName + "  Project: " + m_mainVM.ActiveDoc.GetProjectName() + "  Project Number: " + m_mainVM.ActiveDoc.GetProjectNumber(), PDFUtils.PDFPosition.BottomRight, inchAsFloat100, page, true, padPagRight, 0);

			if (m_mainVM.Settings.UserSettings.PDFPageNumbers)
			{
				//Print Page Numbers
				string pageNumberString = $"Page {pageNumber + 1} of {totalpages}";
				PDFUtils.PrintTable(pageNumberString, PDFUtils.PDFPosition.BottomLeft, inchAsFloat100, page, false);
			}

			#region child descriptions
			// Unlike MakePage, a cloud with no note only changes the description text, not the
			// entity, and the description font is not reduced for long text.
			List<XcEntity> descEnts = pair.Item2.Children.Where(e => e.ImgSource == "blendicon.png").ToList();

			if (descEnts.Count > 0)
			{
				string descs = "Descriptions: ";

				foreach (var ent in descEnts)
				{
					if (ent.Note is null)
						descs += ent.TreeName + ": No Annotation. ";
					else
						descs += ent.TreeName + ": " + ent.Note.RtfToPlainText().Split('\n')[0] + ". ";
				}

				PDFUtils.PrintTable(descs, PDFUtils.PDFPosition.TopRight, inchAsFloat100, page, true);
			}
			#endregion

			if (pair.Item2.HasNote)
			{
				// convert note to plain text

				string plainText = pair.Item2.Note.RtfToPlainText();

				// print note page

				PDFUtils.PrintText(page, plainText, inchAsFloat100, PDFUtils.PDFPosition.TopLeft, true);
			}

			gfx.Dispose();
			return false;
		}

		/// <summary>
		/// Draws the screenshot-only style: the screenshot sized and placed as in MakeSimplePage,
		/// with no border or text. Returns true only when rendering yields no image.
		/// </summary>
		private bool MakeScreenshotPage(Tuple<XcSavedView, XcEntity> pair, PdfPage page)
		{
			ApplyView(pair);
			float dpi = CalculateDpi();

			page.Orientation = PdfSharp.PageOrientation.Landscape;
			page.Width = PdfWidth * dpi;
			page.Height = PdfHeight * dpi;
			XGraphics gfx = XGraphics.FromPdfPage(page);

			// I have no idea why this is required
			int docWidthScreen = (int)Math.Round(page.Width * (4.0d / 3.0d), 0);
			int docHeightScreen = (int)Math.Round(page.Height * (4.0d / 3.0d), 0);

			// Gets an image of the screen area that last was part of the ViewObject - this could be larger or smaller then what was last displaed in the ViewPort
			double screenWidth = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
			double screenHeight = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
			double screenAspectRatio = screenWidth / screenHeight;
			Image image;

			if (screenWidth > screenHeight)
			{
				int widthInPixels = docWidthScreen;
				int heightInPixels = (int)Math.Round(widthInPixels / screenAspectRatio, 0);

				image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
				if (image == null)
					return true;
				image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

				gfx.DrawImage(PDFUtils.ImageToXImage(image), docWidthScreen * 0.01, (docHeightScreen - heightInPixels) / 2f);
			}
			else
			{
				int heightInPixels = docHeightScreen;
				int widthInPixels = (int)Math.Round(heightInPixels * screenAspectRatio, 0);

				image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
				if (image == null)
					return true;

				image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

				gfx.DrawImage(PDFUtils.ImageToXImage(image), (docWidthScreen - widthInPixels) / 2f, 0);
			}

			gfx.Dispose();
			return false;
		}

		#endregion


		#region ChangeOrder child entity

		/// <summary>
		/// Builds a whole Detailed-style document in one pass, without MakePDF or MakePage. For
		/// each pair it applies the view, renders the screenshot at 88% of the 4/3 width, splits
		/// the page into written (left 90%) and stamp (right 10%) with no padding, then adds the
		/// logo, borders, project number, rotated names, page number, cloud descriptions and note.
		/// A failed render sets cancel and breaks out, and null is returned once layers, cursor and
		/// tools are restored. Otherwise the pages are redrawn at PdfWidth × PdfHeight inches as in
		/// MakePDF.
		/// </summary>
		public PdfDocument DrawPDFDetailed(List<Tuple<XcSavedView, XcEntity>> viewPairs)
		{
			PdfDocument pdfDocument = new PdfDocument();

			int pageNumber = 0;

			// hide sectioning cube (and other adorners)

			m_sectionCubeJig.Layer.IsVisible = false;
			m_mainVM.ViewManager.MouseOverLayer.IsVisible = false;

			Mouse.OverrideCursor = Cursors.Wait;

			bool cancel = false;

			foreach (var viewPair in viewPairs)
			{
				ApplyView(viewPair);
				PdfPage page = pdfDocument.AddPage();

				#region PDF Compatible
				float dpi = CalculateDpi();

				page.Orientation = PdfSharp.PageOrientation.Landscape;
				page.Width = PdfWidth * dpi;
				page.Height = PdfHeight * dpi;
				XGraphics gfx = XGraphics.FromPdfPage(page);

				// I have no idea why this is required
				int docWidthScreen = (int)Math.Round(page.Width * (4.0d / 3.0d), 0);
				int docHeightScreen = (int)Math.Round(page.Height * (4.0d / 3.0d), 0);

				// Gets an image of the screen area that last was part of the ViewObject - this could be larger or smaller then what was last displaed in the ViewPort
				double screenWidth = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
				double screenHeight = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
				double screenAspectRatio = screenWidth / screenHeight;

				Image image;
				// The width is reduced to 88%, a little less than MakePage's 85% reduction: 11376
				// becomes 10010 in the Medium example.
				docWidthScreen = (int)(docWidthScreen * 0.88);

				if (screenWidth > screenHeight)
				{
					int widthInPixels = docWidthScreen;
					int heightInPixels = (int)Math.Round(widthInPixels / screenAspectRatio, 0);

					image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);

					// Breaking out on a failed render leaves the page added without content, but
					// the document is discarded because cancel is set.
					if (image == null)
					{
						cancel = true;
						break;
					}
					image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

					gfx.DrawImage(PDFUtils.ImageToXImage(image), docWidthScreen * 0.01, (docHeightScreen - heightInPixels) / 2f);
				}
				else
				{
					int heightInPixels = docHeightScreen;
					int widthInPixels = (int)Math.Round(heightInPixels * screenAspectRatio, 0);

					image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
					if (image == null)
					{
						cancel = true;
						break;
					}

					image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

					gfx.DrawImage(PDFUtils.ImageToXImage(image), (docWidthScreen - widthInPixels) / 2f, 0);
				}

				float inchAsFloat100 = (float)page.Width / 100;
				float inchAsFloat400 = (float)page.Width / 400;

				int tablePadding = (int)Math.Round(inchAsFloat100 * 10, 0);

				#region Drawing Table

				// written covers the left 90% of the full page from the origin, and stamp starts
				// at its right edge and covers the rest of the width and the full height.
				PdfRectangle written = new PdfRectangle(new XPoint(0, 0), new XSize((page.Width) * 0.9, page.Height));
				PdfRectangle stamp = new PdfRectangle(new XPoint(written.X2, 0), new XSize((page.Width) - (written.Width), page.Height));

				//Draw in Logo and Stamp Backing

				if (!string.IsNullOrEmpty(m_mainVM.Settings.UserSettings.CompanyLogoPath) && File.Exists(m_mainVM.Settings.UserSettings.CompanyLogoPath))
				{
					// load image
					Image logo = Image.FromFile(m_mainVM.Settings.UserSettings.CompanyLogoPath);
					// The stamp pen and dividers exist only in the logo branch, so without a logo
					// the stamp column gets just its border and text.
					logo.RotateFlip(RotateFlipType.Rotate270FlipNone);

					// print image
					XPoint location = new XPoint(stamp.X1, stamp.Y1 + inchAsFloat100 + .6f);
					float width = (float)(stamp.Width * 0.9);
					float height = (float)(stamp.Height * 0.2);
					PDFUtils.PrintImageInBox(logo, location, width, height, gfx); //FITS TO WIDTH

					var stampPen = new XPen(XColors.Black, inchAsFloat400 / 2);

					double stampWidth = stamp.Width * 0.7;
					double stampHeight = stamp.Height * 0.005;
					double stampX = stamp.X1 + (stamp.Width * 0.15);

					gfx.DrawRectangle(stampPen, stampX, location.Y + height + (stamp.Height * 0.005), stampWidth, stampHeight);
					// The first divider follows just below the logo box, while the second and
					// third sit at fixed fractions, 34% and 66%, of the stamp height.
					gfx.DrawRectangle(stampPen, stampX, stamp.Height * 0.34, stampWidth, stampHeight);
					gfx.DrawRectangle(stampPen, stampX, stamp.Height * 0.66, stampWidth, stampHeight);
				}

				gfx.Dispose();

				PDFUtils.PrintBorder(page, written, inchAsFloat400);
				PDFUtils.PrintBorder(page, stamp, inchAsFloat400);
				// The project number is placed at the bottom right of the stamp, at 0.6 of the
				// base font size, with the two offsets 80 and 40 passed to PrintTable.
				PDFUtils.PrintTable("Project #: " + m_mainVM.ActiveDoc.GetProjectNumber(), PDFUtils.PDFPosition.BottomRight, inchAsFloat100 * 0.6f, page, stamp, true, 80, 40);


				var gfx2 = XGraphics.FromPdfPage(page);
				// The text box spans the full stamp size from x = 0 and is rotated with the page;
				// a centred rule 30% of its width is drawn, then the project name at −100 and the
				// view name at +100 from it.
				gfx2.RotateAtTransform(270, new XPoint(gfx2.PageSize.Width / 2.0, gfx2.PageSize.Height / 2.0));
				var loc = new XRect(new XPoint(0, stamp.Y1), stamp.Size);
				loc.Transform(gfx2.Transform);

				double divWidth = loc.Width * 0.15;
				var dividePen = new XPen(XColors.Black, inchAsFloat400 / 2);

				var left = new XPoint(loc.Center.X - divWidth, loc.Center.Y);
				var right = new XPoint(loc.Center.X + divWidth, loc.Center.Y);

				gfx2.DrawLine(dividePen, left, right);

				loc.Offset(0, -100);
				gfx2.DrawString(m_mainVM.ActiveDoc.GetProjectName(), new Font(Strings.StrArial, inchAsFloat100, GraphicsUnit.World).ToXFont(), XBrushes.Black, loc, XStringFormats.Center);
				loc.Offset(0, 200);
				gfx2.DrawString(viewPair.Item2.TreeName, new Font(Strings.StrArial, inchAsFloat100, GraphicsUnit.World).ToXFont(), XBrushes.Black, loc, XStringFormats.Center);
				gfx2.Dispose();

				if (m_mainVM.Settings.UserSettings.PDFPageNumbers)
				{
					//Print Page Numbers
					string pageNumberString = $"Page {pageNumber + 1} of {viewPairs.Count}";
					PDFUtils.PrintTable(pageNumberString, PDFUtils.PDFPosition.BottomLeft, inchAsFloat100, page, written, false);
				}
				#endregion

				#region child descriptions
				List<XcEntity> descEnts = viewPair.Item2.Children.Where(e => e.ImgSource == "blendicon.png").ToList();

				if (descEnts.Count > 0)
				{
					string descs = " ";

					foreach (var ent in descEnts)
					{
						// As in MakePage, a cloud with no note gets the placeholder written into
						// its Note, so it stays on the entity.
						if (ent.Note is null)
							ent.Note = " Does not have annotation";

						descs += ent.TreeName + ": " + ent.Note.RtfToPlainText().Split('\n')[0] + "; ";
					}

					PdfRectangle loc2 = new PdfRectangle(new XRect(stamp.X1, stamp.Y1 + (0.68 * stamp.Height), stamp.Width, stamp.Height * .3));

					var fontsize = inchAsFloat100 * 0.5f;

					// Here the font is halved only above 300 characters; shorter text keeps 0.5 ×
					// inchAsFloat100.
					if (descs.Length > 300)
					{
						fontsize *= 0.5f;
					}

					PDFUtils.PrintTable(descs, PDFUtils.PDFPosition.TopLeft, fontsize, page, loc2, true);
				}
				#endregion

				if (viewPair.Item2.HasNote)
				{
					// convert note to plain text

					string plainText = viewPair.Item2.Note.RtfToPlainText();

					// print note page

					PDFUtils.PrintText(page, plainText, inchAsFloat100, PDFUtils.PDFPosition.TopLeft, true);
				}
				#endregion

				pageNumber += 1;

			}
			// restore sectioning cube (and other adorners)

			m_sectionCubeJig.Layer.IsVisible = true;
			m_mainVM.ViewManager.MouseOverLayer.IsVisible = true;

			Mouse.OverrideCursor = null;

			// deactivate all tool that are active

			m_mainVM.CloseTools();

			if (cancel)
				return null;

			// Rasterizes the pdf to images 
			byte[] pdfBytes;
			using (var stream = new MemoryStream())
			{
				pdfDocument.Save(stream);
				pdfBytes = stream.ToArray();
			}

			using (var pdfStream = new MemoryStream(pdfBytes))
			{
				var form = XPdfForm.FromStream(pdfStream);

				PdfDocument invisible = new PdfDocument();
				// iterate pdf pages
				for (int pageNum = 0; pageNum < pdfDocument.PageCount; pageNum++)
				{
					form.PageNumber = pageNum + 1;

					PdfPage page = invisible.AddPage();
					page.Width = XUnit.FromInch(PdfWidth);
					page.Height = XUnit.FromInch(PdfHeight);

					// convert image to pdf page
					XGraphics xgraph = XGraphics.FromPdfPage(page);
					var rect = new XRect(0, 0, XUnit.FromInch(PdfWidth), XUnit.FromInch(PdfHeight));
					xgraph.DrawImage(form, rect);
				}

				return invisible;
			}
		}

		/// <summary>
		/// Builds a whole Simple-style document in one pass, matching MakeSimplePage except that
		/// the screenshot width is first reduced to 88%. It cancels and returns null on a failed
		/// render the same way as DrawPDFDetailed, and rescales the pages to PdfWidth × PdfHeight
		/// inches otherwise.
		/// </summary>
		public PdfDocument DrawPDFSimple(List<Tuple<XcSavedView, XcEntity>> viewPairs)
		{
			PdfDocument pdfDocument = new PdfDocument();

			int pageNumber = 0;

			// hide sectioning cube (and other adorners)

			m_sectionCubeJig.Layer.IsVisible = false;
			m_mainVM.ViewManager.MouseOverLayer.IsVisible = false;

			Mouse.OverrideCursor = Cursors.Wait;

			bool cancel = false;

			foreach (var viewPair in viewPairs)
			{
				ApplyView(viewPair);
				PdfPage page = pdfDocument.AddPage();

				#region PDF Compatible
				float dpi = CalculateDpi();

				page.Orientation = PdfSharp.PageOrientation.Landscape;
				page.Width = PdfWidth * dpi;
				page.Height = PdfHeight * dpi;
				XGraphics gfx = XGraphics.FromPdfPage(page);

				// I have no idea why this is required
				int docWidthScreen = (int)Math.Round(page.Width * (4.0d / 3.0d), 0);
				int docHeightScreen = (int)Math.Round(page.Height * (4.0d / 3.0d), 0);

				// Gets an image of the screen area that last was part of the ViewObject - this could be larger or smaller then what was last displaed in the ViewPort
				double screenWidth = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
				double screenHeight = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
				double screenAspectRatio = screenWidth / screenHeight;

				Image image;

				docWidthScreen = (int)(docWidthScreen * 0.88);

				if (screenWidth > screenHeight)
				{
					int widthInPixels = docWidthScreen;
					int heightInPixels = (int)Math.Round(widthInPixels / screenAspectRatio, 0);

					image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);

					if (image == null)
					{
						cancel = true;
						break;
					}
					image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

					gfx.DrawImage(PDFUtils.ImageToXImage(image), docWidthScreen * 0.01, (docHeightScreen - heightInPixels) / 2f);
				}
				else
				{
					int heightInPixels = docHeightScreen;
					int widthInPixels = (int)Math.Round(heightInPixels * screenAspectRatio, 0);

					image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
					if (image == null)
					{
						cancel = true;
						break;
					}

					image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

					gfx.DrawImage(PDFUtils.ImageToXImage(image), (docWidthScreen - widthInPixels) / 2f, 0);
				}

				float inchAsFloat100 = (float)page.Width / 100;
				float inchAsFloat400 = (float)page.Width / 400;

				#region Drawing Table
				// Setup page
				int padPagRight = 0;

				// Draw logo
				if (!string.IsNullOrEmpty(m_mainVM.Settings.UserSettings.CompanyLogoPath) && File.Exists(m_mainVM.Settings.UserSettings.CompanyLogoPath))
				{
					// The logo box and padPagRight follow the same arithmetic as in
					// MakeSimplePage: 9 × 4 inchAsFloat100 units, 10 units in from the right.
					padPagRight += (int)Math.Round((inchAsFloat100 * 10), 0);

					// load image
					Image logo = Image.FromFile(m_mainVM.Settings.UserSettings.CompanyLogoPath);
					XPoint location = new XPoint((float)(page.Width - padPagRight), (float)(page.Height - (padPagRight / 2f)));
					float width = (float)(page.Width - inchAsFloat100) - (float)(page.Width - inchAsFloat100 * 10);
					float height = (float)(page.Height - inchAsFloat100) - (float)(page.Height - (inchAsFloat100 * 5));
					PDFUtils.PrintImageInBox(logo, location, width, height, gfx);
				}

				gfx.Dispose();

				//draw boundary
				PDFUtils.PrintBorder(page, inchAsFloat400);

				#endregion


				// Drawing page details like Name and Project
				PDFUtils.PrintTable("Sheet Name:  " + viewPair.Item2.TreeName + "  Project: " + m_mainVM.ActiveDoc.GetProjectName() + "  Project Number: " + m_mainVM.ActiveDoc.GetProjectNumber(), PDFUtils.PDFPosition.BottomRight, inchAsFloat100, page, true, padPagRight, 0);

				if (m_mainVM.Settings.UserSettings.PDFPageNumbers)
				{
					//Print Page Numbers
					string pageNumberString = $"Page {pageNumber + 1} of {viewPairs.Count}";
					PDFUtils.PrintTable(pageNumberString, PDFUtils.PDFPosition.BottomLeft, inchAsFloat100, page, false);
				}

				#region child descriptions
				List<XcEntity> descEnts = viewPair.Item2.Children.Where(e => e.ImgSource == "blendicon.png").ToList();

				if (descEnts.Count > 0)
				{
					string descs = "Descriptions: ";

					foreach (var ent in descEnts)
					{
						if (ent.Note is null)
							descs += ent.TreeName + ": No Annotation. ";
						else
							descs += ent.TreeName + ": " + ent.Note.RtfToPlainText().Split('\n')[0] + ". ";
					}

					PDFUtils.PrintTable(descs, PDFUtils.PDFPosition.TopRight, inchAsFloat100, page, true);
				}
				#endregion
				if (viewPair.Item2.HasNote)
				{
					// convert note to plain text

					string plainText = viewPair.Item2.Note.RtfToPlainText();

					// print note page

					PDFUtils.PrintText(page, plainText, inchAsFloat100, PDFUtils.PDFPosition.TopLeft, true);
				}
				#endregion

				pageNumber += 1;

			}
			// restore sectioning cube (and other adorners)

			m_sectionCubeJig.Layer.IsVisible = true;
			m_mainVM.ViewManager.MouseOverLayer.IsVisible = true;

			Mouse.OverrideCursor = null;

			// deactivate all tool that are active

			m_mainVM.CloseTools();

			if (cancel)
				return null;

			// Rasterizes the pdf to images 
			byte[] pdfBytes;
			using (var stream = new MemoryStream())
			{
				pdfDocument.Save(stream);
				pdfBytes = stream.ToArray();
			}

			using (var pdfStream = new MemoryStream(pdfBytes))
			{
				var form = XPdfForm.FromStream(pdfStream);

				PdfDocument invisible = new PdfDocument();
				// iterate pdf pages
				for (int pageNum = 0; pageNum < pdfDocument.PageCount; pageNum++)
				{
					form.PageNumber = pageNum + 1;

					PdfPage page = invisible.AddPage();
					page.Width = XUnit.FromInch(PdfWidth);
					page.Height = XUnit.FromInch(PdfHeight);

					// convert image to pdf page
					XGraphics xgraph = XGraphics.FromPdfPage(page);
					var rect = new XRect(0, 0, XUnit.FromInch(PdfWidth), XUnit.FromInch(PdfHeight));
					xgraph.DrawImage(form, rect);
				}

				return invisible;
			}
		}

		/// <summary>
		/// Builds screenshot-only pages in one pass, like MakeScreenshotPage, then rescales them to
		/// PdfWidth × PdfHeight inches. Returns null when any render yields no image.
		/// </summary>
		public PdfDocument DrawPDFNone(List<Tuple<XcSavedView, XcEntity>> viewPairs)
		{
			PdfDocument pdfDocument = new PdfDocument();

			int pageNumber = 0;

			// hide sectioning cube (and other adorners)

			m_sectionCubeJig.Layer.IsVisible = false;
			m_mainVM.ViewManager.MouseOverLayer.IsVisible = false;

			Mouse.OverrideCursor = Cursors.Wait;

			bool cancel = false;

			foreach (var viewPair in viewPairs)
			{
				ApplyView(viewPair);
				PdfPage page = pdfDocument.AddPage();

				#region PDF Compatible
				float dpi = CalculateDpi();

				page.Orientation = PdfSharp.PageOrientation.Landscape;
				page.Width = PdfWidth * dpi;
				page.Height = PdfHeight * dpi;
				XGraphics gfx = XGraphics.FromPdfPage(page);

				// I have no idea why this is required
				int docWidthScreen = (int)Math.Round(page.Width * (4.0d / 3.0d), 0);
				int docHeightScreen = (int)Math.Round(page.Height * (4.0d / 3.0d), 0);

				// Gets an image of the screen area that last was part of the ViewObject - this could be larger or smaller then what was last displaed in the ViewPort
				double screenWidth = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
				double screenHeight = m_mainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
				double screenAspectRatio = screenWidth / screenHeight;

				Image image;

				if (screenWidth > screenHeight)
				{
					int widthInPixels = docWidthScreen;
					int heightInPixels = (int)Math.Round(widthInPixels / screenAspectRatio, 0);

					image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);

					if (image == null)
					{
						cancel = true;
						break;
					}
					image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

					gfx.DrawImage(PDFUtils.ImageToXImage(image), docWidthScreen * 0.01, (docHeightScreen - heightInPixels) / 2f);
				}
				else
				{
					int heightInPixels = docHeightScreen;
					int widthInPixels = (int)Math.Round(heightInPixels * screenAspectRatio, 0);

					image = ScreenshotUtils.RenderView(widthInPixels, heightInPixels, m_mainVM, false, false);
					if (image == null)
					{
						cancel = true;
						break;
					}

					image = ScreenshotUtils.ResizeImage(image, widthInPixels, heightInPixels);

					gfx.DrawImage(PDFUtils.ImageToXImage(image), (docWidthScreen - widthInPixels) / 2f, 0);
				}

				float inchAsFloat100 = (float)page.Width / 100;
				float inchAsFloat400 = (float)page.Width / 400;

				gfx.Dispose();
				#endregion

				pageNumber += 1;

			}
			// restore sectioning cube (and other adorners)

			m_sectionCubeJig.Layer.IsVisible = true;
			m_mainVM.ViewManager.MouseOverLayer.IsVisible = true;

			Mouse.OverrideCursor = null;

			// deactivate all tool that are active

			m_mainVM.CloseTools();

			if (cancel)
				return null;

			// Rasterizes the pdf to images 
			byte[] pdfBytes;
			using (var stream = new MemoryStream())
			{
				pdfDocument.Save(stream);
				pdfBytes = stream.ToArray();
			}

			using (var pdfStream = new MemoryStream(pdfBytes))
			{
				var form = XPdfForm.FromStream(pdfStream);

				PdfDocument invisible = new PdfDocument();
				// iterate pdf pages
				for (int pageNum = 0; pageNum < pdfDocument.PageCount; pageNum++)
				{
					form.PageNumber = pageNum + 1;

					PdfPage page = invisible.AddPage();
					page.Width = XUnit.FromInch(PdfWidth);
					page.Height = XUnit.FromInch(PdfHeight);

					// convert image to pdf page
					XGraphics xgraph = XGraphics.FromPdfPage(page);
					var rect = new XRect(0, 0, XUnit.FromInch(PdfWidth), XUnit.FromInch(PdfHeight));
					xgraph.DrawImage(form, rect);
				}

				return invisible;
			}
		}
		#endregion

		#region Delete method
		/// <summary>
		/// Does nothing for an empty list. Otherwise the delete command runs at once and is then
		/// pushed onto the document's undo history, so undo reverses work that is already done.
		/// Whether Shift is held at the moment of the call is passed to the command.
		/// </summary>
		public void Delete(List<XcEntity> entsToDelete, XcDoc doc)
		{
			if (entsToDelete.Count > 0)
			{
				ViewsManagerDeleteCommand cmd = new ViewsManagerDeleteCommand(entsToDelete, doc, m_mainVM, Keyboard.Modifiers == ModifierKeys.Shift);
				cmd.Execute();
				doc.InsertUndoCommand(cmd);
			}
		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Each jig-end handler turns its mode off through the property, which ends the jig, clears
		/// ParentEntityOverride and detaches the handler.
		/// </summary>
		private void OnDimensionJigEnd(object sender, System.EventArgs e)
		{
			IsDimensioning = false;
		}

		private void OnAnnotationJigEnd(object sender, System.EventArgs e)
		{
			IsAnnotating = false;
		}

		private void OnElevationJigEnd(object sender, System.EventArgs e)
		{
			IsElevationing = false;
		}
		#endregion
	}
	#endregion
}
