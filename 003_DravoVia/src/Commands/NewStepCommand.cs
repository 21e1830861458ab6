/*
 * Creates a new editable step entity and inserts it into the document's active tree, either at a
 * given position or at the end. Undo passes the created step to a DeleteStepCommand. Each Execute
 * builds a fresh entity, so a redo adds a new step rather than the one removed.
 */
using System;
using DravoVia.Core;

namespace DravoVia.Commands
{
    public class NewStepCommand : XcCommand
    {
      private XcDoc _xcDoc;
      private XcEntity _step;
      public XcEntity Step { get { return _step; } }
      /// <summary>
      /// The value -1 means no position was given, so Execute appends.
      /// </summary>
      private int _index = -1;
        public NewStepCommand(XcDoc doc)
        {
          _name="Creazione nuovo step";
          _xcDoc=doc;
        }
        public NewStepCommand(int index, XcDoc doc)
        {
          _name="Creazione nuovo step";
          _xcDoc=doc;
          _index=index;
        }
        public override void Execute()
        {
          _step=new XcEntity(_xcDoc);
          _step.TreeName="Step";
          _step.IsTreeNameReadOnly = false;
          _step.ImgSource="/Images/analisi.png";                    
          // An index equal to Count is accepted because inserting there appends. Any other
          // out-of-range index falls back to Add instead of failing.
          if(_index>=0 && _index<=_xcDoc.ActiveTree.Items.Count)
            _xcDoc.ActiveTree.Items.Insert(_index,_step);
          else
            _xcDoc.ActiveTree.Items.Add(_step);
        }

        public override void UnExecute()
        {
          DeleteStepCommand com = new DeleteStepCommand(_step, _xcDoc);
          com.Execute();          
        }
    }
}
