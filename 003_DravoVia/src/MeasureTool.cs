/*
 * Measurement tool that hosts two jigs, registered under "Linear" and "Angular", and exposes them
 * as two mutually exclusive flags for its options bar. Selecting one flag ends the other jig
 * before the chosen one starts, and starting the tool selects linear measuring. The
 * lock-first-point and selection-node settings are passed on to the linear jig. Closing the tool
 * ends both jigs and removes the angular jig's geometry layer.
 */
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class MeasureTool : ToolBase
    {
        private bool _lockFirstPoint;
        private bool _linearSelected;
        private bool _angularSelected;
        private Command _lockFirstPointCommand;

        public Command LockFirstPointCommand
        {
            get { return _lockFirstPointCommand; }
            set { _lockFirstPointCommand = value; }
        }

        public MeasureTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Lite, eDocType.Part3d, eTreeStyle.Tag, "Measure", eCommandLocation.Visualisation, eCyteRelRequirements.None)
        {
            // The command only toggles LockFirstPoint, whose setter passes the value to the linear
            // jig.
            LockFirstPointCommand = Command.CreateNew(DoLockFirstPointCommand,
                "LockFirstPoint",
                "Measure",
                "xceleRAYtor.UserControls.Tools.imgMeasure.png",
                "Keeps the first point of the measure in place when LMB clicking. Hold Ctrl to use each measure's last start point.", eCommandLocation.Visualisation);
            MeasureJig linearJig = new MeasureJig(_mainVM);
            AngleDimensionJig angleJig = new AngleDimensionJig(_mainVM);

            AddJig("Linear", linearJig);
            AddJig("Angular", angleJig);

            // The options bar is created only if the base constructor left none.
            if (OptionsBar == null)
            {
                OptionsBar = new MeasureOptionsBar(this);
            }
        }

        public bool LinearSelected
        {
            get { return _linearSelected; }
            set
            {
                _linearSelected = value;
                // Clearing AngularSelected ends the angular jig first. The recursion stops there
                // because setting a flag to false never touches the other flag.
                if (_linearSelected)
                {
                    AngularSelected = false;
                    ((MeasureJig)GetJig("Linear")).Start();
                }
                else
                {
                    ((MeasureJig)GetJig("Linear")).End();
                }
                FirePropertyChanged("LinearSelected");
            }
        }

        public bool AngularSelected
        {
            get { return _angularSelected; }
            set
            {
                _angularSelected = value;
                if (_angularSelected)
                {
                    // Clearing LinearSelected ends the linear jig first. CreateTreeEntity on the
                    // angular jig is reset to false before every Start.
                    LinearSelected = false;
                    ((AngleDimensionJig)GetJig("Angular")).CreateTreeEntity = false;
                    ((AngleDimensionJig)GetJig("Angular")).Start();
                }
                else
                {
                    ((AngleDimensionJig)GetJig("Angular")).End();
                }
                FirePropertyChanged("AngularSelected");
            }
        }

        public bool LockFirstPoint
        {
            get { return _lockFirstPoint; }
            set
            {
                // The value is kept both here, for binding, and on the linear jig. The angular jig
                // does not receive it.
                _lockFirstPoint = value;
                ((MeasureJig)GetJig("Linear")).LockFirstPoint = value;
                FirePropertyChanged("LockFirstPoint");
            }
        }

        public bool UseSelectionNodes
        {
            // There is no backing field, so the value lives only on the linear jig.
            get { return ((MeasureJig)GetJig("Linear")).UseSelectionNodes; }
            set { ((MeasureJig)GetJig("Linear")).UseSelectionNodes = value; FirePropertyChanged("UseSelectionNodes"); }
        }

        protected override void OnStart()
        {
            // Goes through the setter, so the angular jig is ended and the linear jig is started.
            LinearSelected = true;
        }

        protected override void OnClose()
        {
            // Both jigs are ended whichever one was selected, and the angular jig's geometry layer
            // is removed before it ends.
            GetJig("Linear").End();
            ((AngleDimensionJig)GetJig("Angular")).RemoveGeomlayer();
            ((AngleDimensionJig)GetJig("Angular")).End();
        }

        private void DoLockFirstPointCommand()
        {
            LockFirstPoint = !LockFirstPoint;
        }
    }
}
