/*
 * Pastes a clone of a source entity as a child of the given step, or at the root of the active
 * tree when there is no step. Undo deselects the clone, hides its geometry and removes it from the
 * geometry layer, then detaches it from its parent or from the tree.
 */
using DravoVia;
using DravoVia.Core;

internal sealed class PasteAsBrotherCommand : XcCommand
{
	private XcEntity _step;

	private XcEntity _sourceItem;

	private XcDoc _doc;

	private MainWindowViewModel _mainVM;

	private XcEntity _pastedItem;

	public XcEntity GetPastedItem()
	{
		return _pastedItem;
	}

	public PasteAsBrotherCommand(XcEntity step, XcEntity sourceItem, XcDoc doc, MainWindowViewModel mainVM)
	{
		base._name = "Incolla come fratelli";
		_step = step;
		_sourceItem = sourceItem;
		_doc = doc;
		_mainVM = mainVM;
	}

	public override void Execute()
	{
		// A new clone is made on every Execute, so a redo pastes a fresh copy.
		_pastedItem = _sourceItem.Clone(_doc);
		if (_step != null)
		{
			_pastedItem.Parent = _step;
			_step.Children.Add(_pastedItem);
		}
		else
		{
			_pastedItem.Parent = null;
			_doc.ActiveTree.Items.Add(_pastedItem);
		}
	}

	public override void UnExecute()
	{
		_pastedItem.IsSelected = false;
		if (_pastedItem.Geometry != null)
		{
			_pastedItem.Geometry.IsVisible = false;
			_mainVM.GetGeometryLayer().Geometry.Remove(_pastedItem.Geometry);
		}

		// Removal follows the clone's Parent, which matches where Execute placed it.
		if (_pastedItem.Parent != null)
		{
			_pastedItem.Parent.Children.Remove(_pastedItem);
		}
		else
		{
			_doc.ActiveTree.Items.Remove(_pastedItem);
		}
	}
}
