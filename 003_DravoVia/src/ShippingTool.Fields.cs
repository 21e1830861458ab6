using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DravoVia
{
    // The shipping calculator's state (ShippingTool.9): the fields and results the pieces use and none declares.
    // Lengths are in feet, weights in pounds.
    public partial class ShippingTool : ToolBase
    {
        private double gck;                     // trailer start to piece start
        private double gcl;                     // tractor (chassis) weight
        private double gcm;                     // piece length
        private double gcn;                     // support seat location on the piece
        private ShippingCalculatorSupportEntity gcp;
        private ShippingCalculatorSupportEntity gcq;    // the selected added weight
        private double gcs;                     // spreader location on the trailer
        private double gct;                     // weight added to the total
        private double gcu;                     // offset of the spreader start
        private double gcv;                     // wheel height
        private string gcx = "";
        private string gcy = "";
        private string gcz = "";
        private double gdb;                     // trailer target weight
        private string gdc = "";                // trailer type
        private float gdd;                      // hardware offset angle
        private int gde = -1;                   // mark end: 0 at the front, 1 at the back, -1 not found
        private int gdf;                        // axle type
        private readonly ObservableCollection<ShippingCalculatorSupportEntity> gco = new ObservableCollection<ShippingCalculatorSupportEntity>();
        private readonly ObservableCollection<ShippingCalculatorSupportEntity> gcw = new ObservableCollection<ShippingCalculatorSupportEntity>();
        private string tandemReaction;
        private string kingpinReaction;
        private string totalWeight;
        private string appliedMoment;

        public Command AddWeightCommand { get; set; }
        public Command RemoveWeightCommand { get; set; }
        public Command ShippingCalculatorCommand { get; set; }

        public ObservableCollection<ShippingCalculatorSupportEntity> CalculatorSpreaderEntities => gco;
        public ObservableCollection<ShippingCalculatorSupportEntity> CalculatorPASupportEntities => gcw;

        public ShippingCalculatorSupportEntity SelectedPASupportEntity
        {
            get => gcq;
            set { gcq = value; FirePropertyChanged(nameof(SelectedPASupportEntity)); }
        }

        public bool MarkAtFront => gde == 0;

        public double PieceLength => gcm;

        public eAxleTypes AxleType
        {
            get => (eAxleTypes)gdf;
            set { gdf = (int)value; FirePropertyChanged(nameof(AxleType)); }
        }

        public string TandemReaction { get => tandemReaction; set { tandemReaction = value; FirePropertyChanged(nameof(TandemReaction)); } }
        public string KingpinReaction { get => kingpinReaction; set { kingpinReaction = value; FirePropertyChanged(nameof(KingpinReaction)); } }
        public string TotalWeight { get => totalWeight; set { totalWeight = value; FirePropertyChanged(nameof(TotalWeight)); } }
        public string AppliedMoment { get => appliedMoment; set { appliedMoment = value; FirePropertyChanged(nameof(AppliedMoment)); } }

        // An input changed (a support's weight or place, the axle type, the lists): calculate the reactions again.
        private void ShippingTool_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender == this && e.PropertyName is nameof(TandemReaction) or nameof(KingpinReaction) or nameof(TotalWeight) or nameof(AppliedMoment) or nameof(SelectedPASupportEntity))
                return;
            if (trailerShipXcEntity != null && gco.Any(x => !x.PieceAtSupport))
                Calculate();
        }
    }
}
