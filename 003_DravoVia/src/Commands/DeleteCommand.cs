/*
 * Deletes a selection of entities as one undoable action by choosing a specific delete command for
 * each entity. Steps, step items recognised by their ImgSource value, and visible items of a
 * job-list tree each get their own command. In a laser-run document, every entity also has its
 * links cleaned from other tree items. Each child command runs at once and goes on a stack;
 * UnExecute pops them so the newest is undone first, then refreshes the view model.
 */
using System.Collections.Generic;
using DravoVia.Core;

namespace DravoVia.Commands
{
    public class DeleteCommand : XcCommand
    {
        private List<XcEntity> _entsToRemove;
        private XcDoc _doc;
        private MainWindowViewModel _mainVM;
        private Stack<XcCommand> _cmds = new();

        public DeleteCommand(List<XcEntity> ents, XcDoc doc, MainWindowViewModel mainVM) {
            _name = "Delete";
            _entsToRemove = ents;
            _doc = doc;
            _mainVM = mainVM;
        }

        public override void Execute() {
            foreach (var ent in _entsToRemove) {
                // The branches are exclusive and tried in order. An entity that matches none of
                // them is not removed here, though the link cleanup below can still apply to it.
                if (ent.IsStep) {
                    //step
                    DeleteStepCommand dsc = new(ent, _doc);
                    dsc.Execute();
                    _cmds.Push(dsc);
                }
                else if (ent.ImgSource == "8184C4CFBDC8BCDBBCDB" ||
                    ent.ImgSource == "BECFC0B8C6E9C0CF" ||
                    ent.ImgSource == "BFEBBECFD6B8B1E2BCF6" ||
                    ent.ImgSource == "BED6C0CF94ABD6B8BCF6" ||
                    ent.ImgSource == "C1F6BECFE6BCBCBEB0CCB6D7B4" ||
                    ent.ImgSource == "8185B817C767C567B526A" ||
                    ent.ImgSource == "BEB0CCB6D7B4B8A8B2A94" ||
                    ent.ImgSource == "BEBDB5BCB0CCB6D7B4" ||
                    ent.ImgSource == "8185C260C1BBBED6C1F6BECFE6" ||
                    ent.ImgSource == "BECFC0B8C6E9C1F6B8F1B8F8" ||
                    ent.ImgSource == "BFEEB5B9BEC6BFCD" ||
                    ent.ImgSource == "8185B817C761A74D" ||
                    ent.ImgSource == "8185C2208185C263D6A750CB" ||
                    ent.ImgSource == "BCC8BAD0BFEFBCBDBCF6BED6C1F6BECFE6" ||
                    ent.ImgSource == "8185C260BCB3CDBC" ||
                    ent.ImgSource == "STEP_ITEM_IMAGE_SOURCE"
                    ) {
                    //step item
                    DeleteStepItemCommand dsic = new(ent, _doc, _mainVM!);
                    dsic.Execute();
                    _cmds.Push(dsic);
                }
                else if(_doc.ActiveTree!.Style == eTreeStyle.JobList && 
                    ent.IsVisibleInTree == true) {
                    //its a tree item
                    DeleteLoadListItemCommand dlic = new(ent, _doc, _mainVM);
                    dlic.Execute();
                    _cmds.Push(dlic);
                }

                // Runs for every entity whichever branch above matched, including none. It is
                // pushed after that branch's command, so undo restores the links first.
                if(_mainVM.ActiveDoc.GetDocType() == eDocType.LaserRun) {
                    CleanupLinkedEntitiesCommand cmd = new(ent, _mainVM);
                    cmd.Execute();
                    _cmds.Push(cmd);
                }
            }
        }

        public override void UnExecute() {
            while(_cmds.Count > 0) {
                _cmds.Pop().UnExecute();
            }
            // Refresh is called only after undo; Execute does not call it.
            _mainVM.Refresh();
        }
    }
}
