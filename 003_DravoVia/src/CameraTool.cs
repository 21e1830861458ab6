/*
 * Exposes the active scene camera's field of view to an options bar and switches that camera to
 * perspective when the tool starts. Each change refreshes the main view model so the view redraws.
 */
using DravoVia.Core;

namespace DravoVia
{
    public class CameraTool : ToolBase
    {
        /// <summary>
        /// Reads and writes go straight to the camera, so the tool keeps no copy of the value.
        /// </summary>
        public float FieldOfView
        {
            get => _mainVM.Graphics.ActiveScene.ActiveCamera.FieldOfView;
            set
            {
                _mainVM.Graphics.ActiveScene.ActiveCamera.FieldOfView = value;
                _mainVM.Refresh();
            }
        }

        public MainWindowViewModel MainVM => _mainVM;

        public CameraTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Node, eDocType.All, eTreeStyle.View, "Camera", eCommandLocation.View, eCyteRelRequirements.None)
        {
            OptionsBar = new CameraOptionsBar(this);
        }

        protected override void OnStart()
        {
            //Switch to perspective camera
            _mainVM.Graphics.ActiveScene.ActiveCamera.IsPerspective = true;
            _mainVM.Refresh();
        }
    }
}
