using System;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// A row of the shipping calculator (ShippingTool): a support of the selected trailer, at its distance from the start of
    /// the piece, or a weight the user adds (empty, filled in the window). Distances are in feet, measured from the end of
    /// the piece the trailer's front flag names, as the calculator measures the trailer's own offset.
    /// </summary>
    public class ShippingCalculatorSupportEntity : ViewModelBase
    {
        private string _name = "";
        private double _weight;
        private double _distFromPieceStart;
        private bool _pieceAtSupport;

        /// <summary>
        /// The support of the trailer, or null for a weight added by hand
        /// </summary>
        public XcEntity Entity { get; }

        public string Name
        {
            get { return _name; }
            set { _name = value; FirePropertyChanged(); }
        }

        public double Weight
        {
            get { return _weight; }
            set { _weight = value; FirePropertyChanged(); }
        }

        public double DistFromPieceStart
        {
            get { return _distFromPieceStart; }
            set { _distFromPieceStart = value; FirePropertyChanged(); }
        }

        /// <summary>
        /// The piece bears on this support as a weight of its own rather than through a spreader
        /// </summary>
        public bool PieceAtSupport
        {
            get { return _pieceAtSupport; }
            set { _pieceAtSupport = value; FirePropertyChanged(); }
        }

        public ShippingCalculatorSupportEntity()
        {
        }

        public ShippingCalculatorSupportEntity(XcEntity support, XcEntity piece, bool directionFlag)
        {
            Entity = support;
            _name = support.TreeName ?? "";
            XcExtents supportExtents = support.Geometry?.GetExtents(true);
            XcExtents pieceExtents = piece.Geometry?.GetExtents(true);
            if (supportExtents != null && pieceExtents != null)
            {
                float x = supportExtents.GetCenterPoint().X;
                double dist = directionFlag ? pieceExtents.MaxX - x : x - pieceExtents.MinX;
                _distFromPieceStart = Math.Round(GeomUtils.MetersToFeet(dist), 4);
            }
        }
    }
}
