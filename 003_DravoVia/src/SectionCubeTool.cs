/*
 * Runs an interactive section cube through a jig that the constructor registers under a single
 * name. OnStart keeps a cube already on the scene. When the scene has none, it builds one from the
 * selected entity's recursive extents. OnClose ends the jig and writes its cube to the scene only
 * when Persistent is set.
 */
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class SectionCubeTool : ToolBase
    {
        public SectionCubeTool(MainWindowViewModel mainVM) : base(mainVM,
                                                          eLicenseTypes.XbrFreeEdition,
                                                          eDocType.SceneView,
                                                          eTreeStyle.Scheduling,
                                                          "Section Cube",
                                                          eCommandLocation.Context,
                                                          eCyteRelRequirements.Unused)
        {
            AddJig("SectionCubeJig", new SectionCubeJig(_mainVM));
            OptionsBar = new SectionCubeOptionsBar(this);
        }

        private bool _persistent;
        public bool Persistent 
        { 
            get
            {
                return _persistent;
            }
            set
            {
                _persistent = value;
                // Raises a change notification so anything bound to Persistent sees the new value.
                FirePropertyChanged("Persistent");
            }
        }

        protected override void OnStart()
        {
            var sectionJig = GetJig("SectionCubeJig") as SectionCubeJig;
            if (_mainVM.Scene.SectionCube == null)
            {
                var selectedEntity = _mainVM.ActiveDoc.SelectedEntity;
                // With no scene cube and no selection, the tool deactivates itself and never
                // starts the jig.
                if (selectedEntity == null)
                {
                    _mainVM.DisplayMessage("Select an entity in order to use the Section Cube");
                    IsActive = false;
                    return;
                }
                var extents = XcUtils.GetRecursiveExtents(selectedEntity);
                sectionJig.SectionCube = new XcSectionCube(extents);
            }
            sectionJig.Start();
        }

        protected override void OnClose()
        {
            var sectionJig = GetJig("SectionCubeJig") as SectionCubeJig;
            sectionJig.End();
            // When Persistent is false, the cube edited in the jig is not stored on the scene.
            if (Persistent)
            {
                _mainVM.Scene.SectionCube = sectionJig.SectionCube;
            }
        }
    }
}
