/*
 * Represents one product within a job, linking the two through both Guid and numeric keys
 * (JobGuid/JobId, ProductGuid/ProductId). It keeps estimated figures (Est*) beside engineering
 * figures (Eng*) for yards, pours and loads, plus pieces, price and crane hours. Nothing computes
 * one value from another; each is stored exactly as set.
 */
namespace DravoVia.Database
{
    /// <summary>
    /// Job Product from the Plant Track database
    /// </summary>
    public class PtJobProduct
    {
        private Guid _guid;
        private long _id;
        private Guid _jobGuid;
        private long _jobId;
        private Guid _productGuid;
        private long _productId;
        private int _pieces;
        private decimal _price;
        private decimal _priceQty;
        /// <summary>
        /// Yards and quantities use decimal, while pours, loads and piece counts are int, so
        /// fractional yard amounts survive but counts are whole numbers.
        /// </summary>
        private decimal _EstYards;
        private int _EstPours;
        private int _EstLoads;
        private int _EngPieces;
        private decimal _EngYards;
        private int _EngPours;
        private int _EngLoads;
        private decimal _EngQty;
        private decimal _CraneHours;
        private int _UserIField2;

        /// <summary>
        /// These five are public fields rather than properties. When never assigned, the strings
        /// stay null, LaborHours stays 0 and ActualErectionSetDate stays DateTime.MinValue.
        /// </summary>
        public string? Name;
        public string? Code;
        public string? Description;
        public double LaborHours;
        public DateTime ActualErectionSetDate;

        public Guid Guid { get => _guid; set => _guid = value; }
        public long Id { get => _id; set => _id = value; }
        public Guid JobGuid { get => _jobGuid; set => _jobGuid = value; }
        public long JobId { get => _jobId; set => _jobId = value; }
        public Guid ProductGuid { get => _productGuid; set => _productGuid = value; }
        public long ProductId { get => _productId; set => _productId = value; }
        public int Pieces { get => _pieces; set => _pieces = value; }
        public decimal Price { get => _price; set => _price = value; }
        public decimal PriceQty { get => _priceQty; set => _priceQty = value; }
        public decimal EstYards { get => _EstYards; set => _EstYards = value; }
        public int EstPours { get => _EstPours; set => _EstPours = value; }
        public int EstLoads { get => _EstLoads; set => _EstLoads = value; }
        public int EngPieces { get => _EngPieces; set => _EngPieces = value; }
        public decimal EngYards { get => _EngYards; set => _EngYards = value; }
        public int EngPours { get => _EngPours; set => _EngPours = value; }
        public int EngLoads { get => _EngLoads; set => _EngLoads = value; }
        public decimal EngQty { get => _EngQty; set => _EngQty = value; }
        public decimal CraneHours { get => _CraneHours; set => _CraneHours = value; }
        public int UserIField2 { get => _UserIField2; set => _UserIField2 = value; }
    }
}
