/*
 * Describes one inventory item as mutable properties. Every string field starts as string.Empty,
 * the Guid as Guid.Empty, and the numbers and flags as zero or false. A newly built item therefore
 * never returns null until a caller assigns null.
 */
namespace DravoVia.Database
{
    /// <summary>
    /// Inventory item from the Plant Track database
    /// </summary>
    public class PtInventoryItem
    {
        private Guid _guid = Guid.Empty;
        private string _name = string.Empty;
        /// <summary>
        /// CostPerUnit is a float while Length and Weight are doubles, so any price computed from
        /// the cost carries float rounding.
        /// </summary>
        private float _costPerUnit;
        private string _size = string.Empty;
        private double _length = 0;
        private double _weight = 0;
        private string _grade = string.Empty;
        private string _finish = string.Empty;
        private string _nextStep = string.Empty;
        private string _stock = string.Empty;
        private string _critical = string.Empty;
        private string _bend = string.Empty;
        /// <summary>
        /// Both flags are plain booleans with no tie to the string fields; setting IsPieceMark does
        /// not change Stock or NonBOM.
        /// </summary>
        private bool _isPieceMark = false;
        private bool _nonBOM = false;

        public Guid Guid { get => _guid; set => _guid = value; }
        public string Name { get => _name; set => _name = value; }
        public float CostPerUnit { get => _costPerUnit; set => _costPerUnit = value; }
        public string Size { get => _size; set => _size = value; }
        public double Length { get => _length; set => _length = value; }
        public double Weight { get => _weight; set => _weight = value; }
        public string Grade { get => _grade; set => _grade = value; }
        public string Finish { get => _finish; set => _finish = value; }
        public string NextStep { get => _nextStep; set => _nextStep = value; }
        public string Stock { get => _stock; set => _stock = value; }
        public string Critical { get =>  _critical; set => _critical = value; }
        public string Bend { get => _bend; set => _bend = value; }
        public bool IsPieceMark { get => _isPieceMark; set => _isPieceMark = value; }
        public bool NonBOM { get => _nonBOM; set => _nonBOM = value; }
    }
}
