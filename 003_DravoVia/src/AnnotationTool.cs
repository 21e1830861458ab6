/*
 * Runs an annotation tool through one jig: the constructor registers it, OnStart starts it,
 * OnClose ends it, and the end of any jig deactivates the tool. Lookups use
 * Strings.jig_Annotation, which must equal the name the jig is registered under.
 */
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class AnnotationTool : ToolBase
    {
        public AnnotationTool(MainWindowViewModel mainVM) : 
            base(mainVM, eLicenseTypes.Freemium, eDocType.Design3D, eTreeStyle.Group, Strings.tool_Annotation, eCommandLocation.Toolbar, eCyteRelRequirements.None)
        {
            AnnotationJig jig = new AnnotationJig(mainVM, false);
            AddJig(Strings.tool_Annotation + " Jig", jig);
        }

        protected override void OnStart()
        {
            GetJig(Strings.jig_Annotation).Start();
        }

        public override void OnJigEnd(JigBase jig)
        {
            IsActive = false;
        }

        protected override void OnClose()
        {
            GetJig(Strings.jig_Annotation).End();
        }
    }
}
