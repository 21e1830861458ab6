/*
 * Deletes a step from the active tree and moves each of its children out with a nested move
 * command, given a null target and index 0. UnExecute reverses the moves newest first, then
 * reinserts the step at its recorded index.
 */
using System;
using System.Collections.Generic;
using DravoVia.Core;

namespace DravoVia.Commands
{
    public class DeleteStepCommand : XcCommand
    {
        private XcEntity _step;
        private int _index = -1;
        private XcDoc _doc;
        private Stack<XcCommand> cmds = new();

        public DeleteStepCommand(XcEntity step, XcDoc doc) {
            _name = "Delete Step";
            _step = step;
            _doc = doc;
        }

        public override void Execute() {
            // An entity that is not a step makes Execute do nothing.
            if (_step.IsStep == false)
                return;
            _index = _doc.ActiveTree!.Items.IndexOf(_step);
            _step.IsSelected = false;
            _doc.ActiveTree!.Items.Remove(_step);
            // All moves are built before any runs, so none executes while the step's Children are
            // being enumerated.
            List<XcCommand> moveCommands = new();
            foreach (XcEntity child in _step.Children) {
                MoveStepItemCommand msic = new(child, null!,0, _doc);
                moveCommands.Add(msic);
            }
            foreach (XcCommand cmd in moveCommands) {
                cmd.Execute();
                cmds.Push(cmd);
            }
        }

        public override void UnExecute() {
            while(cmds.Count > 0) {
                cmds.Pop().UnExecute();
            }
            _doc.ActiveTree!.Items.Insert(_index, _step);
        }
    }
}
