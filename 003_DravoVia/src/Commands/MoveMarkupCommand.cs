/*
 * Moves a markup from its current place in the document's markup tree to an index under a new
 * parent, or to the top level when the parent is null, with undo. Execute records the old parent,
 * found by MarkupManager searching doc.Markups, and the old index before removing the markup.
 * UnExecute removes the markup from wherever it is now and reinserts it at the recorded spot, so
 * Execute must have run first.
 */
using System;
using System.Collections.Generic;
using DravoVia.Core;

namespace DravoVia.Commands
{
	public class MoveMarkupCommand : XcCommand
	{
		#region Fields

		private XcMarkup _markup;
		private XcMarkup _newParent;
		private int _newIndex = -1;
		private int _oldIndex = -1;
		private XcMarkup _oldParent;
		private XcDoc _doc;

		#endregion

		#region Constructor and Destructor

		public MoveMarkupCommand(XcMarkup markup, XcMarkup newParent, int newIndex, XcDoc doc)
		{
			_name = "Move Markup";
			_markup = markup;
			_newParent = newParent;
			_newIndex = newIndex;
			_doc = doc;
		}

		/// <summary>
		/// The target index defaults to the end of the destination list as counted at construction;
		/// for example, a new parent with 3 children gives index 3, which appends the markup.
		/// </summary>
		public MoveMarkupCommand(XcMarkup markup, XcMarkup newParent, XcDoc doc)
		{
			_name = "Move Markup";
			_markup = markup;
			_newParent = newParent;
			_doc = doc;

			if (_newParent == null)
			{
				_newIndex = doc.Markups.Count;
			}
			else
			{
				_newIndex = _newParent.Children.Count;
			}
		}

		#endregion
		#region Methods

		public override void Execute()
		{
			// The old parent and index must be read before the markup is removed, since IndexOf
			// would otherwise no longer find it.
			_oldParent = MarkupManager.GetParentMarkup(_markup, _doc.Markups);
			if (_oldParent == null)
			{
				_oldIndex = _doc.Markups.IndexOf(_markup);
				_doc.Markups.Remove(_markup);
			}
			else
			{
				_oldIndex = _oldParent.Children.IndexOf(_markup);
				_oldParent.Children.Remove(_markup);
			}

			if (_newParent == null)
			{
				_doc.Markups.Insert(_newIndex, _markup);
			}
			else
			{
				_newParent.Children.Insert(_newIndex, _markup);
			}
		}

		public override void UnExecute()
		{
			XcMarkup currParent = MarkupManager.GetParentMarkup(_markup, _doc.Markups);
			if (currParent == null)
			{
				_doc.Markups.Remove(_markup);
			}
			else
			{
				currParent.Children.Remove(_markup);
			}

			int count = _doc.ActiveTree.Items.Count;
			if (_oldParent == null)
			{
				// An old index of -1 means the markup was not in the top-level list when Execute
				// ran, so it is not reinserted.
				if (_oldIndex == -1)
				{
					_doc.Markups.Remove(_markup);
				}
				else
				{
					_doc.Markups.Insert(_oldIndex, _markup);
				}
			}
			else
			{
				_oldParent.Children.Insert(_oldIndex, _markup);
			}
		}

		#endregion
	}
}
