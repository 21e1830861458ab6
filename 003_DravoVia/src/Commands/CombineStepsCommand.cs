/*
 * Merges several steps into one: it moves each step's children into a destination step and then
 * deletes the emptied step. The destination is the first selected step found by the constructor,
 * or the last step in the list when none is selected. Every move and delete is pushed on a stack
 * so that UnExecute can reverse them, newest first.
 */
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;

namespace DravoVia.Commands
{
    public class CombineStepsCommand : XcCommand
    {
        private List<XcEntity> _steps;
        private XcEntity? _selectedStep;
        private XcDoc _doc;
        private Stack<XcCommand> _cmds = new();

        public CombineStepsCommand(List<XcEntity> steps, XcDoc doc) {
            _name = "Combine Steps";
            _steps = steps;
            foreach(XcEntity step in steps) {
                if(step.IsSelected == true) {
                    _selectedStep = step;
                    break;
                }
            }
            _doc = doc;
        }

        public override void Execute() {
            // With no selected step the last step is the destination, so the loop stops one short:
            // for 3 steps, i runs over 0 and 1, and step 2 receives all the children. With a
            // selected step every index is visited and the continue skips that step.
            int numOfStepsToDelete = _steps.Count;
            if (_selectedStep == null)
                numOfStepsToDelete--;
            for(int i=0; i < numOfStepsToDelete; i++) {
                XcEntity destStep = _steps.Last();
                if(_selectedStep != null) {
                    destStep = _selectedStep;
                    //skip the selected step
                    if (_steps[i] == _selectedStep)
                        continue;
                }
                XcEntity curStepToMove = _steps[i];
                // All moves are built before any runs, so no move executes while
                // curStepToMove.Children is being enumerated.
                List<XcCommand> moveCmds = new();
                foreach(XcEntity child in curStepToMove.Children) {
                    MoveStepItemCommand msic = new(child, destStep, _doc);
                    moveCmds.Add(msic);
                }
                foreach(XcCommand cmd in moveCmds) {
                    cmd.Execute();
                    _cmds.Push(cmd);
                }
                DeleteStepCommand dsc = new(curStepToMove, _doc);
                dsc.Execute();
                _cmds.Push(dsc);
            }
        }

        public override void UnExecute() {
            while (_cmds.Count > 0) {
                _cmds.Pop().UnExecute();
            }
        }
    }
}
