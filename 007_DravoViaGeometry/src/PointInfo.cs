using System;
using System.Collections.Generic;
using System.Text;

namespace DravoVia.Geometry
{
    /// <summary>
    /// Linear dimension info
    /// </summary>
    public class PointInfo
    {
        private string _FullHierarchy;
        private eDimensionEntityType _Type;


        #region public methods

        /// <summary>
        /// Gets the full hierarchy path wheere this entity is found (If entity is instance, contains the full hierarchy, otherwise
        /// contains the hierarchy path from parent component to this object
        /// </summary>  
        public string FullHierarchy { get => _FullHierarchy; set => _FullHierarchy = value; }
        /// <summary>
        /// Gets or sets the Type of the entity where this point is found (vertex, circle center, etc)
        /// </summary>
        public eDimensionEntityType Type { get => _Type; set => _Type = value; }
        #endregion
    }

    public class SubDimInfo
    {
        private int _Count;
        private float _Length;
        private readonly List<XcVector3> _Points = new List<XcVector3>();

        /// <summary>
        /// Number of dimensions that have the same length
        /// </summary>
        public int Count { get => _Count; set => _Count = value; }
        public float Length { get => _Length; set => _Length = value; }
        public float TotalLength => Length * Count;
        public List<XcVector3> Points => _Points;

        /// <summary>
        /// Gets the Count and Length as string
        /// </summary>
        /// <returns></returns>
        public string GetText(string units, string rounding)
        {
            if (Count == 0)
                return ""; // we never set the length because only one point was picked

            string lengthStr = UnitConverter.Convert(Length, units, rounding);
            if (Count == 1)
                return lengthStr; // count is 1 so no need to append it

            string totalLengthStr = UnitConverter.Convert(TotalLength, units, rounding);

            return Count.ToString() + " x " + lengthStr + " = " + totalLengthStr;
        }
        public override string ToString()
        {
            return "Length " + Length + " has " + Points.Count + " points and " + Count;
        }
    }
}
