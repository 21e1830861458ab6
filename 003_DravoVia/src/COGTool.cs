/*
 * Shows a concrete element's centre of gravity as three coloured planes and offers a measuring jig
 * that can be switched on and off. OnStart finds the concrete entity in the active tree and reads
 * its centre from the entity's cell properties. It moves that centre into world space and adds one
 * plane per axis to the tool's layer. OnClose clears the layer. FreeMeasure starts or ends the jig
 * that the constructor registers, and FreeMeasuring mirrors the jig's state.
 */
using System.Linq;

namespace DravoVia
{
    public class COGTool : ToolBase
    {
        #region FIELDS
        bool freeMeasuring = false;
        Command freeMeasureCommand;
        #endregion FIELDS

        #region PROPERTIES
        public Command FreeMeasureCommand { get {return freeMeasureCommand;} set {freeMeasureCommand = value;} }
        #endregion PROPERTIES

        #region CONSTRUCTORS
        public COGTool(MainWindowViewModel mainVM)
            : base(mainVM, Core.eLicenseTypes.DESIGN, Core.eDocType.PreStress, Core.eTreeStyle.CG, " C . O . G", Core.eCommandLocation.BeamSummary)
        {
            GetLayer().HitTestEnabled = true;
            OptionsBar = new COGOptionsBar(this);

            MeasureJig measureJig = new MeasureJig(_mainVM);
            // The key " Measure", including its leading space, must match the lookups in
            // FreeMeasure exactly.
            AddJig(" Measure", measureJig);

            FreeMeasureCommand = Command.CreateNew(FreeMeasure, " Measure");
        }
        #endregion CONSTRUCTORS
    
        #region FUNCTIONS
        /// <summary>
        /// The setter raises change notification, so bound controls follow the jig's running state.
        /// </summary>
        public bool FreeMeasuring 
        { 
            get {return freeMeasuring;} 
            set 
            { 
                freeMeasuring = value; 
                FirePropertyChanged("FreeMeasuring");
            } 
        }

        /// <summary>
        /// Toggles the jig: a running jig is ended and the flag cleared; otherwise the jig is
        /// started and the flag set.
        /// </summary>
        void FreeMeasure()
        {
            if (GetJig(" Measure").Running)
            {
                GetJig(" Measure").End();
                FreeMeasuring = false;
            }
            else
            {
                GetJig(" Measure").Start();
                FreeMeasuring = true;
            }
        }

        protected override void OnStart()
        {
            var concreteEnt = Core.XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items);

            // Without a concrete entity, or when any of the three cell properties is missing, the
            // tool shows a message, deactivates itself and adds no geometry.
            if (concreteEnt == null)
            {
                _mainVM.DisplayMessage(" Could not locate concrete");
                IsActive = false;
                return;
            }

            var xCell = concreteEnt.Properties.FirstOrDefault(a => a.PropertySetName == "Concrete Cell" && a.Name == "X Cell");
            var yCell = concreteEnt.Properties.FirstOrDefault(a => a.PropertySetName == "Concrete Cell" && a.Name == "Y Cell");
            var zCell = concreteEnt.Properties.FirstOrDefault(a => a.PropertySetName == "Concrete Cell" && a.Name == "Z Cell");

            if (xCell == null || yCell == null || zCell == null)
            {
                _mainVM.DisplayMessage(" Could not find concrete cell count");
                IsActive = false;
                return;
            }

            var extents = concreteEnt.Geometry.GetExtents(true);
            var center = extents.GetCenterPoint();
            // float.Parse throws on text that is not a number. The point is then moved by the
            // first mesh's transform into the same space as the extents.
            var cogPoint = new Geometry.XcVector3(float.Parse(xCell.Value), float.Parse(yCell.Value), float.Parse(zCell.Value));
            cogPoint = Geometry.XcVector3.TransformPosition(cogPoint, (concreteEnt.Geometry as Geometry.XcModel).Meshes[0].Transform);

            // Each plane passes through the centre of gravity along its own axis and through the
            // extents centre on the other two, with its normal along that axis.
            var xPlane = new Geometry.XcPlane(new Geometry.XcVector3(cogPoint.X, center.Y, center.Z), Geometry.XcVector3.UnitX);
            var yPlane = new Geometry.XcPlane(new Geometry.XcVector3(center.X, cogPoint.Y, center.Z), Geometry.XcVector3.UnitY);
            var zPlane = new Geometry.XcPlane(new Geometry.XcVector3(center.X, center.Y, cogPoint.Z), Geometry.XcVector3.UnitZ);

            // Each plane is sized to the extents it spans plus 10%. For extents of 10 by 2 by 3 in
            // X, Y and Z, the X plane is 3.3 wide by 2.2 down.
            xPlane.DirectionRightSize = extents.LengthZ * 1.1f;
            xPlane.DirectionDownSize = extents.LengthY * 1.1f;
            yPlane.DirectionRightSize = extents.LengthZ * 1.1f;
            yPlane.DirectionDownSize = extents.LengthX * 1.1f;
            zPlane.DirectionRightSize = extents.LengthX * 1.1f;
            zPlane.DirectionDownSize = extents.LengthY * 1.1f;

            xPlane.DrawColor = Geometry.XcColor.Red;
            yPlane.DrawColor = Geometry.XcColor.Green;
            zPlane.DrawColor = Geometry.XcColor.Blue;

            GetLayer().Geometry.Add(xPlane);
            GetLayer().Geometry.Add(yPlane);
            GetLayer().Geometry.Add(zPlane);

            _mainVM.Refresh();
        }

        protected override void OnClose()
        {
            FreeMeasuring = false;
            GetLayer().Clear();

            _mainVM.Refresh();
        }
        #endregion FUNCTIONS
    }
}
