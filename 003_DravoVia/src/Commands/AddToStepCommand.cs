/*
 * Moves a set of entities into one step as a single undoable action, and creates a new step first
 * when none was given. Execute runs child commands as it goes: at most one step creation, then one
 * move for each entity that is not a step. It pushes each child command onto a stack, and
 * UnExecute pops them so the newest is undone first.
 */
using System.Collections.Generic;
using DravoVia.Core;

namespace DravoVia.Commands
{
    public class AddToStepCommand : XcCommand
    {
        private XcEntity? _step;
        private List<XcEntity> _entities;
        private XcDoc _doc;
        /// <summary>
        /// Holds the child commands in the order they ran, so popping undoes them in reverse.
        /// </summary>
        private Stack<XcCommand> _cmds = new();
        public AddToStepCommand(List<XcEntity> ents, XcDoc doc) {
            _name = "Add To Step" ;
            _entities =  ents;
            _doc = doc;
        }

        public AddToStepCommand(List<XcEntity> ents, XcDoc doc, XcEntity ent) {
            _name = "Add To Existing Step";
            _entities = ents;
            _doc = doc;
            _step = ent;
        }

        public override void Execute() {
            foreach(XcEntity ent in _entities) {
                // Entities that are steps themselves are skipped, so a list holding only steps
                // creates no step and moves nothing.
                if (ent.IsStep == false) {
                    //create a new step if there is no step selected
                    if(_step == null) {
                        NewStepCommand nsc = new NewStepCommand(_doc);
                        nsc.Execute();
                        _cmds.Push(nsc);
                        _step = nsc.Step!;
                    }
                    MoveStepItemCommand msic = new(ent, _step!, _doc);
                    msic.Execute();
                    _cmds.Push(msic);
                }
            }
            
            // _step is still null only when no step was passed in and no entity needed moving;
            // otherwise the target step is selected.
            if(_step != null)
                _doc.SelectEntity(_step, false);    
        }

        public override void UnExecute() {
            while (_cmds.Count > 0) {
                XcCommand cmd = _cmds.Pop();
                cmd.UnExecute();
                //the step made here is deleted, so executing again makes a new one
                if (cmd is NewStepCommand)
                    _step = null;
            }
        }
    }
}
