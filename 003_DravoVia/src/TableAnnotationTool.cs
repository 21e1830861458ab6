/*
 * The constructor registers a TableAnnotationJig under one key. Starting the tool starts the jig
 * found under another key, closing ends the jig under a third key, and any jig ending sets the
 * tool inactive.
 */
using DravoVia.Core;

namespace DravoVia
{
    public class TableAnnotationTool : ToolBase
    {
        public TableAnnotationTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.None, eDocType.None, eTreeStyle.Annotation, "Table annotation", eCommandLocation.Annotate, eCyteRelRequirements.None)
        {
            TableAnnotationJig signTableJig = new(mainVM);
            AddJig(Lan.Keys[1179], signTableJig);
        }

        protected override void OnStart()
        {
            GetJig(Lan.Keys[629]).Start();
        }

        public override void OnJigEnd(JigBase jig)
        {
            IsActive = false;
        }

        protected override void OnClose()
        {
            GetJig(Lan.Keys[1067]).End();
        }
    }
}
