/*
 * Lets the user view and edit the mark numbers carried by part entities of the active nesting
 * document through a separate window. RefreshMarkNumberList rebuilds the list of distinct marks
 * from the entities, and OnStart needs it to succeed before the window is shown. Each edit command
 * first executes a CopyMarkEditsCommand and pushes it onto the document's undo stack, then changes
 * MarkNumber on entities and refreshes. Choosing a mark highlights every entity that carries it,
 * and RefreshMarks renumbers the items so that bindings can tell which one is selected.
 */
using Fluent;
using System.Windows.Media;
using DravoVia.Core;
using System.Collections.ObjectModel;
using System.Linq;
using System;
using DravoVia.Geometry;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using DravoVia;
using System.Windows;
using System.Windows.Media.Media3D;

namespace DravoVia {
	public class MarkEditTool : ToolBase
	{
		// View
		MarkEditWindow _view;

		/// <summary>
		/// Backs SelectedMark; the commands read this field directly, so assigning it here skips
		/// the highlighting and refresh done by the property setter.
		/// </summary>
		MarkEditItem _MarkEditItem;

		#region Outputs

		Command _addMarkCommand;
		public Command AddMarkCommand {
			get { return _addMarkCommand; }
			set { _addMarkCommand = value; }
		}

		Command _removeMarkCommand;
		public Command RemoveMarkCommand {
			get { return _removeMarkCommand; }
			set { _removeMarkCommand = value; }
		}

		Command _markPiecesCommand;
		public Command MarkPiecesCommand {
			get { return _markPiecesCommand; }
			set { _markPiecesCommand = value; }
		}

		Command _clearMarksCommand;
		public Command ClearMarksCommand {
			get { return _clearMarksCommand; }
			set { _clearMarksCommand = value; }
		}

		#endregion

		#region SelectedMarks

		/// <summary>
		/// Items removed by RemoveMark; their order sets the Index values given out by
		/// RefreshMarks.
		/// </summary>
		ObservableCollection<MarkEditItem> _selectedMarks = new ObservableCollection<MarkEditItem>();
		ObservableCollection<XcEntity> _allMarkedEntities = new ObservableCollection<XcEntity>();
		/// <summary>
		/// One item per distinct non-empty mark found on XcModel entities, rebuilt from scratch by
		/// RefreshMarkNumberList.
		/// </summary>
		ObservableCollection<MarkEditItem> _markNumbers = new ObservableCollection<MarkEditItem>();

		#endregion


		public MarkEditTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.MarkEdit, eDocType.All, eTreeStyle.PartFiles, "Edit Mark", eCommandLocation.MainView, eCyteRelRequirements.None) {
			AddMarkCommand = Command.CreateNew(AddMark, "The add mark is used to create a new mark number for marking pieces or assemblies with a part number.");
			RemoveMarkCommand = Command.CreateNew(RemoveMark, "The remove mark removes a selected mark number from the list of marking codes in this document.");
			MarkPiecesCommand = Command.CreateNew(MarkPieces, "The mark pieces lets you assign a selected piece  a mark number.");
			ClearMarksCommand = Command.CreateNew(ClearMarks, "The clear marks removes marking codes in this document.");
		}

		/// <summary>
		/// Click position and button are ignored; any click switches to the full tree and makes
		/// bindings re-read the list and the selected mark.
		/// </summary>
		public override void OnMouseClick(int x, int y, System.Windows.Input.MouseButton changedButton, int clickCount) {
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;

			doc.SetTree(eTreeStyle.All);
			FirePropertyChanged(nameof(MarkNumbers));
			FirePropertyChanged(nameof(SelectedMark));
		}

		public ObservableCollection<MarkEditItem> MarkNumbers {
			get { return _markNumbers; }
			set { _markNumbers = value; }
		}

		public MarkEditItem SelectedMark {
			get { return _MarkEditItem; }
			// A null selection passes an empty mark, which matches no entity, so every entity that
			// is not selected loses its highlight.
			set {
				_MarkEditItem = value;
				if (_MarkEditItem != null) {
					HighlightMarkItem(_MarkEditItem.Mark, true);
				}
				else {
					HighlightMarkItem(string.Empty, true);
				}
				// The Can flags depend on the selected mark, so they must be re-read after it
				// changes.
				FirePropertyChanged(nameof(CanRemoveMarkBool));
				FirePropertyChanged(nameof(CanMarkBool));
				RefreshMarks(false);
			}
		}

		public ObservableCollection<MarkEditItem> SelectedMarks {
			get { return _selectedMarks; }
			set {
				_selectedMarks = value;
				FirePropertyChanged(nameof(SelectedMarks));
				FirePropertyChanged(nameof(CanClearBool));
				RefreshMarks(false);
			}
		}

		/// <summary>
		/// Entities carrying the mark are highlighted; others are cleared only when unhiliteOthers
		/// is set, and selected entities keep whatever highlight they already have.
		/// </summary>
		private void HighlightMarkItem(string mark, bool unhiliteOthers) {
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;

			XcTree activeTree = doc.ActiveTree;
			if (activeTree == null)
				return;

			doc.SetTree(eTreeStyle.All);

			// Get all the concrete entity objects in the tree (file-based tree)
			foreach (XcEntity entity in activeTree.GetFlatTreeItems().Where(a => XcUtils.IsConcreteEntity(a))) {
				if (!string.IsNullOrEmpty(mark) && entity.MarkNumber == mark) {
					// Highlight all items that need to have this number
					entity.IsHighlighted = true;
				}
				else if (unhiliteOthers && !doc.SelectedEntities.Contains(entity)) {
					// Unhighlight others unless they're actually selected
					entity.IsHighlighted = false;
				}
			}

			// Ends with a full view refresh so the new highlights are drawn.
			RefreshMarks(true);
		}

		public void RefreshMarks(bool refreshView) {
			if (refreshView) {
				_mainVM.Refresh();
			}

			// Every item is reset to Index 1 before the selected ones are renumbered. For example,
			// with SelectedMarks [A, B], A gets 0 and B gets 1, so only A reports IsSelected and B
			// looks the same as unselected items.
			foreach (MarkEditItem markItem in MarkNumbers) {
				markItem.Index = 1;
			}

			int index = 0;
			foreach (MarkEditItem item in SelectedMarks) {
				item.Index = index;
				index++;
			}

			FirePropertyChanged(nameof(MarkNumbers));
			FirePropertyChanged(nameof(SelectedMarks));
			FirePropertyChanged(nameof(CanClearBool));
			FirePropertyChanged(nameof(CanRemoveMarkBool));
			FirePropertyChanged(nameof(CanMarkBool));
		}

		public bool RefreshMarkNumberList() {
			XcDoc doc = _mainVM.ActiveDoc;
			// The tool turns itself off with a message, and the method returns false, when there
			// is no document or it is not a nesting document.
			if (doc == null || doc.GetApplcationType() != eDocApplication.Nesting) {
				if (IsActive) {
					_mainVM.DisplayMessage("The mark edit tool is only available from the nesting and package tab(s).");
					IsActive = false;
				}
				return false;
			}
			XcTree activeTree = doc.ActiveTree;
			if (activeTree == null || activeTree.Style == eTreeStyle.AssembliesContainingIndividualParts) {
				if (IsActive) {
					_mainVM.DisplayMessage("The mark edit tool is only available from the nesting and package tab(s).");
					IsActive = false;
				}
				return false;
			}
			// SetTree may replace the active tree, so ActiveTree is read again before the entities
			// are listed.
			doc.SetTree(eTreeStyle.All);
			activeTree = doc.ActiveTree;
			// Sorting by MarkNumber makes the rebuilt list come out in mark order.
			IEnumerable<XcEntity> allEntities = from a in activeTree.GetFlatTreeItems()
																					orderby a.MarkNumber
																					where XcUtils.IsConcreteEntity(a)
																					select a;
			if (allEntities.Count() <= 0) {
				if (IsActive) {
					_mainVM.DisplayMessage("The mark edit tool is only available for dxf files in this tree.");
					IsActive = false;
				}
				return false;
			}

			// Cleared only after every check has passed, so a failed refresh leaves the previous
			// list in place.
			MarkNumbers.Clear();

			foreach (XcEntity entity2 in allEntities) {
				// Duplicates are found by a linear scan, so the first entity in sort order
				// supplies the code. For example, entities marked A, A, B give two items, and A
				// takes the code of the first A entity.
				if (entity2.Geometry is XcModel) //parts only
				{
					bool exists = false;
					foreach (MarkEditItem item in MarkNumbers) {
						if (item.Mark == entity2.MarkNumber) {
							exists = true;
							break;
						}
					}
					if (!exists && !string.IsNullOrEmpty(entity2.MarkNumber)) {
						MarkEditItem markItem = new MarkEditItem(entity2.MarkNumber, entity2.GetCode());
						MarkNumbers.Add(markItem);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// The "New Mark" item is not attached to any entity, so the next RefreshMarkNumberList
		/// drops it unless pieces are marked with it first. The focus calls use _view, which is
		/// created in OnStart.
		/// </summary>
		public void AddMark() {
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;

			global::CopyMarkEditsCommand b = new global::CopyMarkEditsCommand(_mainVM, doc);
			b.Execute();
			doc.InsertUndoCommand(b);

			MarkEditItem markItem = new MarkEditItem("New Mark", string.Empty);
			MarkNumbers.Add(markItem);
			SelectedMark = markItem;

			RefreshMarks(false);
			_view.MarkName.Focus();
			_view.MarkName.SelectAll();

		}



		public void RemoveMark() {
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;

			global::CopyMarkEditsCommand b = new global::CopyMarkEditsCommand(_mainVM, doc);
			b.Execute();
			doc.InsertUndoCommand(b);

			doc.SetTree(eTreeStyle.All);
			if (_MarkEditItem == null)
				return;

			// Records whether any entity actually lost a mark, so the view refresh and the
			// modified flag happen only then.
			bool changed = false;
			foreach (MarkEditItem markingItem in SelectedMarks) {

				// Walks every flat tree item, not only concrete entities, so any item carrying the
				// mark has it cleared.
				foreach (XcEntity entity in doc.ActiveTree.GetFlatTreeItems()) {
					if (entity.MarkNumber == markingItem.Mark) {
						entity.MarkNumber = string.Empty;
						changed = true;
					}
				}

				// Removing from MarkNumbers while looping over SelectedMarks works because they
				// are separate collections.
				MarkNumbers.Remove(markingItem);
			}

			SelectedMarks.Clear();
			SelectedMark = null;
			RefreshMarks(changed);

			if (changed == true)
				doc.IsModified = true;

			// Rebuilt from the entities so the list matches what the tree now holds.
			RefreshMarkNumberList();
		}

		public void MarkPieces() {
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;

			global::CopyMarkEditsCommand b = new global::CopyMarkEditsCommand(_mainVM, doc);
			b.Execute();
			doc.InsertUndoCommand(b);

			doc.SetTree(eTreeStyle.All);

			if (_MarkEditItem == null)
				return;

			string mark = _MarkEditItem.Mark;
			// Applies to every selected entity, not just the single SelectedEntity checked by
			// CanMarkBool.
			foreach (XcEntity entity in doc.SelectedEntities) {
				entity.MarkNumber = mark;
			}

			RefreshMarkNumberList();
			// The rebuild makes new item instances, so the mark is found again by its string. The
			// result is null if no XcModel entity carries the mark.
			SelectedMark = MarkNumbers.Where(a => a.Mark == mark).FirstOrDefault();
			RefreshMarks(true);
			doc.IsModified = true;
		}



		public void ClearMarks() {
			XcDoc doc = _mainVM.ActiveDoc;
			if (doc == null)
				return;

			global::CopyMarkEditsCommand b = new global::CopyMarkEditsCommand(_mainVM, doc);
			b.Execute();
			doc.InsertUndoCommand(b);

			doc.SetTree(eTreeStyle.All);

			// Acts on the selected entities whatever mark is selected; marks left unused then drop
			// out of the rebuilt list.
			foreach (XcEntity entity in doc.SelectedEntities) {
				entity.MarkNumber = string.Empty;
			}
			RefreshMarks(true);
			doc.IsModified = true;

			RefreshMarkNumberList();
		}

		/// <summary>
		/// Checks only the single SelectedEntity, while ClearMarks clears every entity in
		/// SelectedEntities.
		/// </summary>
		public bool CanClearBool {
			get {
				return _mainVM.ActiveDoc != null && _mainVM.ActiveDoc.SelectedEntity != null && !string.IsNullOrEmpty(_mainVM.ActiveDoc.SelectedEntity.MarkNumber);
			}
		}

		public bool CanMarkBool {
			get {
				// False when the selected entity already carries the chosen mark, so marking it
				// again is not offered.
				return _mainVM.ActiveDoc != null && _mainVM.ActiveDoc.SelectedEntity != null && _MarkEditItem != null && !string.IsNullOrEmpty(_MarkEditItem.Mark) && _mainVM.ActiveDoc.SelectedEntity.MarkNumber != _MarkEditItem.Mark;
			}
		}

		public bool CanRemoveMarkBool {
			get {
				return _MarkEditItem != null;
			}
		}

		protected override void OnStart() {
			//Make sure that part markings are properly defined.
			bool isListPopulated = RefreshMarkNumberList();

			if (isListPopulated) {
				// Closing any earlier window first keeps a single window tied to this tool.
				CloseWindow();

				_view = new MarkEditWindow(_mainVM, this);
				_view.Owner = global::System.Windows.Application.Current.MainWindow;
				_view.Show();

				// Refresh any highlighted markings.
				RefreshMarks(false);
			}
			else {
				IsActive = false;
			}
		}

		protected override void OnClose() {
			// Setting SelectedMark to null afterwards also removes highlights from entities that
			// are not selected.
			MarkNumbers.Clear();
			SelectedMark = null;
			CloseWindow();
		}

		public void CloseWindow() {
			// Does nothing when no window has been created.
			_view?.Close();
		}
	}
}
