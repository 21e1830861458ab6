using System.Collections.Generic;
using System.Linq;
using DravoVia;
using DravoVia.Core;

/// <summary>
/// Undo step of the mark edit tool: executed before the tool changes mark numbers, it keeps every entity's mark number
/// and puts them back on undo (redo puts back the numbers the undo found).
/// </summary>
public class MarkNumberUndoCommand : XcCommand
{
	private readonly MainWindowViewModel _mainVM;
	private readonly XcDoc _doc;
	private Dictionary<XcEntity, string> _before;
	private Dictionary<XcEntity, string> _after;

	public MarkNumberUndoCommand(MainWindowViewModel mainVM, XcDoc doc)
	{
		_name = "Mark Numbers";
		_mainVM = mainVM;
		_doc = doc;
	}

	public override void Execute()
	{
		if (_before == null)
			_before = GetMarks();
		else
			SetMarks(_after);
	}

	public override void UnExecute()
	{
		_after = GetMarks();
		SetMarks(_before);
	}

	private Dictionary<XcEntity, string> GetMarks()
	{
		var marks = new Dictionary<XcEntity, string>();
		foreach (XcEntity entity in _doc.Trees.SelectMany(tree => tree.GetFlatTreeItems(true)))
			marks[entity] = entity.MarkNumber;
		return marks;
	}

	private void SetMarks(Dictionary<XcEntity, string> marks)
	{
		foreach (var mark in marks)
			mark.Key.MarkNumber = mark.Value;
		_doc.IsModified = true;
		_mainVM.Refresh();
	}
}
