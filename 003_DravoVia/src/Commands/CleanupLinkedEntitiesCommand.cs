/*
 * Removes one entity from the linked-entity lists of the active tree's items that reference it,
 * and can put it back. The constructor records those referencing items once, so Execute and
 * UnExecute both work on that fixed list and do not search the tree again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;

namespace DravoVia.Commands
{
    public class CleanupLinkedEntitiesCommand : XcCommand
    {
        private XcEntity _toCleanup;
        private List<XcEntity?> _parentsList;
        public CleanupLinkedEntitiesCommand(XcEntity toCleanup, MainWindowViewModel mainVM) {
            _toCleanup = toCleanup;
            _parentsList = new();
            // ActiveTree is dereferenced with the null-forgiving operator, so an active tree must
            // exist when the command is built.
            foreach(var ent in mainVM.ActiveDoc.ActiveTree!.GetFlatTreeItems()) {
                if (ent.LinkedEntities.Contains(_toCleanup)) {
                    _parentsList.Add(ent);
                }
            }
        }

        public override void Execute() {
            foreach(var parent in _parentsList) {
                if(parent != null)
                    parent.LinkedEntities.Remove(_toCleanup);
            }
            
        }

        public override void UnExecute() {
            foreach (var parent in _parentsList) {
                if (parent != null)
                    parent.LinkedEntities.Add(_toCleanup);
            }
        }
    }
}
