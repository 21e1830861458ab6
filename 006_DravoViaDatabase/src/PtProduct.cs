/*
 * Holds one product's figures as public fields with no logic or checks, so any caller may read or
 * overwrite them in any order.
 */
using System;

namespace DravoVia.Database
{
    public class PtProduct
    {
        /// <summary>
        /// Stays Guid.Empty until a caller assigns it.
        /// </summary>
        public Guid ProductGuid;
        public double Pieces;
        public double Price;
        public double PriceQty;
        public double EstYards;
        public double EstPours;
        public double EstLoads;
        public double EngPieces;
        public double EngYards;
        public double EngPours;
        public double EngLoads;
        public double EngQty;
        public double CraneHours;
        public double UserIField2;
        public string Name;
        public string Code;
        public string Description;
        public double LaborHours;
        /// <summary>
        /// Left unset, this stays DateTime.MinValue and the numeric fields stay zero, so an unset
        /// value looks the same as a real zero.
        /// </summary>
        public DateTime ActualErectionSetDate;
    }
}
