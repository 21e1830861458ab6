/*
 * Execute records the current mark number of every concrete entity in the document's first
 * full-style tree, grouped by mark, and changes nothing. UnExecute clears the MarkEditTool's
 * selections and mark list, writes each recorded mark number back onto its entities, then
 * refreshes the tool's marks and number list.
 */
using System.Collections.Generic;
using System.Linq;
using DravoVia;
using DravoVia.Core;

internal sealed class CopyMarkEditsCommand : XcCommand
{
	private MainWindowViewModel _mainVM;

	private XcDoc _doc;

	private Dictionary<string, List<XcEntity>> _sourceMarkNumbers;

	public CopyMarkEditsCommand(MainWindowViewModel mainVM, XcDoc doc)
	{
		base._name = "Copia mark in memoria";
		_mainVM = mainVM;
		_doc = doc;
	}

	public override void Execute()
	{
		_sourceMarkNumbers = new Dictionary<string, List<XcEntity>>();
		// Only the first tree with the Full style is read. If there is none, the snapshot stays
		// empty and undo restores nothing.
		XcTree tree = _doc.Trees.Where(t => t.Style == eTreeStyle.Full).FirstOrDefault();
		if (tree == null)
		{
			return;
		}

		foreach (XcEntity entity in tree.GetFlatTreeItems().Where(e => XcUtils.IsConcreteEntity(e)))
		{
			// Entities that share a mark number go into one list. For example, three entities
			// marked "A" give one key holding three entities.
			if (!_sourceMarkNumbers.ContainsKey(entity.MarkNumber))
			{
				_sourceMarkNumbers[entity.MarkNumber] = new List<XcEntity>();
			}
			_sourceMarkNumbers[entity.MarkNumber].Add(entity);
		}
	}

	public override void UnExecute()
	{
		MarkEditTool markEditTool = _mainVM.Tools[nameof(MarkEditTool)] as MarkEditTool;
		markEditTool.SelectedMarks.Clear();
		markEditTool.SelectedMark = null;
		markEditTool.MarkNumbers.Clear();
		// Each entity gets back the mark it had at Execute time, whatever edits were made since.
		foreach (KeyValuePair<string, List<XcEntity>> item in _sourceMarkNumbers)
		{
			foreach (XcEntity item2 in item.Value)
			{
				item2.MarkNumber = item.Key;
			}
		}
		markEditTool.RefreshMarks(true);
		markEditTool.RefreshMarkNumberList();
	}
}
