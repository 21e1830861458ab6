using System.Collections.Generic;
using System.Linq;
using DravoVia.Commands;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// The scheduling (logistics) tree: forms at its top, the pours of a form below them. The active form and
    /// pour are the ones that hold the selected entity.
    /// </summary>
    public class SchedulingManager
    {
        private readonly MainWindowViewModel _mainVM;

        public SchedulingManager(MainWindowViewModel mainVM)
        {
            _mainVM = mainVM;
        }

        /// <summary>
        /// The top item of the tree that holds the selected entity.
        /// </summary>
        public XcEntity ActiveForm
        {
            get
            {
                XcEntity entity = _mainVM.ActiveDoc?.SelectedEntity;
                while (entity?.Parent != null)
                    entity = entity.Parent;
                return entity;
            }
        }

        /// <summary>
        /// The item below the active form that holds the selected entity.
        /// </summary>
        public XcEntity ActivePour
        {
            get
            {
                XcEntity entity = _mainVM.ActiveDoc?.SelectedEntity;
                if (entity?.Parent == null)
                    return null;
                while (entity.Parent.Parent != null)
                    entity = entity.Parent;
                return entity;
            }
        }

        /// <summary>
        /// Deletes the selected items of the tree as one undoable command.
        /// </summary>
        public void Delete()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
                return;

            List<XcEntity> entities = doc.SelectedEntities.ToList();
            if (entities.Count == 0 && doc.SelectedEntity != null)
                entities.Add(doc.SelectedEntity);
            if (entities.Count == 0)
                return;

            var command = new DeleteCommand(entities, doc, _mainVM);
            command.Execute();
            doc.InsertUndoCommand(command);
        }
    }
}
