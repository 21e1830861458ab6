using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// The shipping calculator's state (ShippingTool.CalculatorWindow): what OpenWindow reads from the selected trailer and its piece,
    /// the rows the window lists, and the reactions Calculate gives back. Lengths are in feet, weights as the trailer's
    /// custom data gives them.
    /// </summary>
    public partial class ShippingTool
    {
        // from the trailer and the piece
        private double _pieceStartOffset; // offset of the piece's start from the trailer's first point
        private double _tractorWeight; // weight of the tractor (Tractor Weight of the piece, in pounds)
        private double _pieceLength; // length of the piece
        public double PieceLength => _pieceLength; // PercentageToHeadboardCalculator reads it
        private double _supportPosition; // position of the spreader support on the piece
        private double _spreadLocation; // where the spread is on the trailer (SpreadLocX, plus the hardware weight)
        private double _extraWeight; // weight added to the total
        private double _deckOffset; // offset of the deck (2 on a step deck cradle, else 3)
        private double _wheelHeight; // wheel height (PSCosWheelheight)
        private double _targetWeight; // target weight (TargetWeight)
        private string _trailerType = ""; // trailer type (TrailerType)
        private float _hardwareAngle; // hardware angle of an angled step deck
        private int _markEndSide = -1; // end of the piece the mark end is at: 0 front, 1 back, -1 none
        private int _stepDeckCradle; // 1 on a step deck cradle
        private ShippingCalculatorSupportEntity gcp;
        private string gcx = "";
        private string gcy = "";
        private string gcz = "";

        // the window's rows: the trailer's supports, and the weights the user adds
        private readonly ObservableCollection<ShippingCalculatorSupportEntity> _spreaderEntities = new ObservableCollection<ShippingCalculatorSupportEntity>();
        private readonly ObservableCollection<ShippingCalculatorSupportEntity> _addedWeights = new ObservableCollection<ShippingCalculatorSupportEntity>();
        private ShippingCalculatorSupportEntity _selectedAddedWeight; // the added weight selected in the window

        private eAxleTypes _axleType = eAxleTypes.TANDEM;
        private string _tandemReaction = "";
        private string _kingpinReaction = "";
        private string _totalWeight = "";
        private string _appliedMoment = "";

        public Command AddWeightCommand { get; set; }
        public Command RemoveWeightCommand { get; set; }
        public Command ShippingCalculatorCommand { get; set; }

        public ObservableCollection<ShippingCalculatorSupportEntity> CalculatorSpreaderEntities => _spreaderEntities;

        public ObservableCollection<ShippingCalculatorSupportEntity> CalculatorPASupportEntities => _addedWeights;

        public ShippingCalculatorSupportEntity SelectedCalculatorPASupportEntity
        {
            get { return _selectedAddedWeight; }
            set { _selectedAddedWeight = value; FirePropertyChanged(nameof(SelectedCalculatorPASupportEntity)); }
        }

        /// <summary>
        /// The mark end of the piece is at its front
        /// </summary>
        public bool MarkAtFront => _markEndSide == 0;

        public eAxleTypes AxleType
        {
            get { return _axleType; }
            set { _axleType = value; FirePropertyChanged(nameof(AxleType)); }
        }

        public string TandemReaction
        {
            get { return _tandemReaction; }
            set { _tandemReaction = value; FirePropertyChanged(nameof(TandemReaction)); }
        }

        public string KingpinReaction
        {
            get { return _kingpinReaction; }
            set { _kingpinReaction = value; FirePropertyChanged(nameof(KingpinReaction)); }
        }

        public string TotalWeight
        {
            get { return _totalWeight; }
            set { _totalWeight = value; FirePropertyChanged(nameof(TotalWeight)); }
        }

        public string AppliedMoment
        {
            get { return _appliedMoment; }
            set { _appliedMoment = value; FirePropertyChanged(nameof(AppliedMoment)); }
        }

        /// <summary>
        /// A change of an input (a row, the axles) calculates again; a change of a result does not
        /// </summary>
        private void ShippingTool_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(TandemReaction):
                case nameof(KingpinReaction):
                case nameof(TotalWeight):
                case nameof(AppliedMoment):
                case nameof(SelectedCalculatorPASupportEntity):
                    return;
            }
            Recalculate();
        }

        /// <summary>
        /// Calculates once the trailer has a spreader support the piece does not bear on directly
        /// </summary>
        private void Recalculate()
        {
            if (_spreaderEntities.Any(x => !x.PieceAtSupport))
            {
                Calculate();
            }
        }
    }
}
