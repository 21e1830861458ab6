/*
 * Moves an entity within the active tree to a new parent, or to the top level when the parent is
 * null, at a given index, with undo. Execute saves the entity's parent, index and tree visibility,
 * detaches it, sets Parent, inserts it and then forces it visible in the tree. UnExecute detaches
 * it from its current parent, restores the old parent and index, and hides it again only if it was
 * hidden before.
 */
using System;
using System.Collections.Generic;
using DravoVia.Core;

namespace DravoVia.Commands
{
	public class MoveStepItemCommand : XcCommand
	{
		#region Fields

		private XcEntity _entity;
		private XcEntity _newParent;
		private int _newIndex = -1;
		private int _oldIndex = -1;
		private XcEntity _oldParent;
		private XcDoc _doc;
		/// <summary>
		/// Holds the visibility from before Execute. It defaults to true, so UnExecute leaves the
		/// entity visible if Execute never recorded a value.
		/// </summary>
		private bool _visibleInTree = true;

		#endregion

		#region Constructor and Destructor

		public MoveStepItemCommand(XcEntity ent, XcEntity newParent, int newIndex, XcDoc doc)
		{
			_name = "Move Item";
			_entity = ent;
			_newParent = newParent;
			_newIndex = newIndex;
			_doc = doc;
		}

		/// <summary>
		/// The index defaults to the end of the destination list at construction; for example, 5
		/// top-level items give index 5.
		/// </summary>
		public MoveStepItemCommand(XcEntity ent, XcEntity newParent, XcDoc doc)
		{
			_name = "Move Markup";
			_entity = ent;
			_newParent = newParent;
			_doc = doc;

			if (_newParent == null)
			{
				_newIndex = doc.ActiveTree.Items.Count;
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
			_visibleInTree = _entity.IsVisibleInTree;
			_oldParent = _entity.Parent;
			if (_oldParent == null)
			{
				_oldIndex = _doc.ActiveTree.Items.IndexOf(_entity);
				_doc.ActiveTree.Items.Remove(_entity);
			}
			else
			{
				_oldIndex = _oldParent.Children.IndexOf(_entity);
				_oldParent.Children.Remove(_entity);
			}

			// Parent is set before insertion so that it matches the list holding the entity.
			// UnExecute relies on Parent to find the list to remove the entity from.
			_entity.Parent = _newParent;
			if (_newParent == null)
			{
				_doc.ActiveTree.Items.Insert(_newIndex, _entity);
			}
			else
			{
				_newParent.Children.Insert(_newIndex, _entity);
			}

			// The entity is forced visible so the moved item shows in the tree, and the saved flag
			// lets undo restore its previous state.
			_entity.IsVisibleInTree = true;
		}

		public override void UnExecute()
		{
			XcEntity currParent = _entity.Parent;
			if (currParent == null)
			{
				_doc.ActiveTree.Items.Remove(_entity);
			}
			else
			{
				currParent.Children.Remove(_entity);
			}

			int count = _doc.ActiveTree.Items.Count;
			_entity.Parent = _oldParent;
			if (_oldParent == null)
			{
				// An old index of -1 means the entity was not in the top-level list before the
				// move, so it is left out.
				if (_oldIndex == -1)
				{
					_doc.ActiveTree.Items.Remove(_entity);
				}
				else
				{
					_doc.ActiveTree.Items.Insert(_oldIndex, _entity);
				}
			}
			else
			{
				_oldParent.Children.Insert(_oldIndex, _entity);
			}

			if (!_visibleInTree)
			{
				_entity.IsVisibleInTree = false;
			}
		}

		#endregion
	}
}
