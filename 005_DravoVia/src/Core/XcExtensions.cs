using DravoVia.Core;
using DravoVia.Geometry;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;


namespace DravoVia.Core
{
    /// <summary>
    /// Comparer for comparing two keys, handling equivalence and numeric comparisons.
    /// </summary>
    public class AlphanumComparator : IComparer<string>
    {
        private bool isNumeric(char c, char keyCharacter)
        {
            int chunk1COmponent = 0;
            if (char.IsDigit(keyCharacter))
                chunk1COmponent = 1;

            int ischunkRightType = 0;
            if (chunk1COmponent == 0 && char.IsDigit(c)) { ischunkRightType = 0; }
            else if (chunk1COmponent == 1 && !char.IsDigit(c)) { ischunkRightType = 0; }
            else ischunkRightType = 1;

            if (ischunkRightType == 0) return false;
            return true;
        }

        public int Compare(string keyX, string keyY)
        {
            int X = 0;
            int Y = 0;
            int lastDiffentNumericValue = 0;
            while (X < keyX.Length || Y < keyY.Length)
            {
                if (X >= keyX.Length) { return -1; }
                if (Y >= keyY.Length) { return 1; }

                char keyCharacterX = keyX[X];
                char keyCharacterY = keyY[Y];



                StringBuilder chunkX = new StringBuilder();
                StringBuilder chunkY = new StringBuilder();

                while (X < keyX.Length && (chunkX.Length == 0 || (isNumeric(keyCharacterX, chunkX[0]))))
                {

                    chunkX.Append(keyCharacterX);
                    ++X;
                    if (X < keyX.Length) { keyCharacterX = keyX[X]; }
                }

                while (Y < keyY.Length && (chunkY.Length == 0 || (isNumeric(keyCharacterY, chunkY[0]))))
                {

                    chunkY.Append(keyCharacterY);
                    ++Y;
                    if (Y < keyY.Length) { keyCharacterY = keyY[Y]; }
                }

                int result = 0;
                if (char.IsDigit(chunkX[0]) && char.IsDigit(chunkY[0]))
                {
                    int integerX = Convert.ToInt32(chunkX.ToString());
                    lastDiffentNumericValue = Convert.ToInt32(chunkY.ToString());
                    if (integerX < lastDiffentNumericValue)
                        result = -1;
                    if (integerX > lastDiffentNumericValue)
                        result = 1;
                }
                else
                {
                    result = chunkX.ToString().CompareTo(chunkY.ToString());
                }

                if (result != 0) return result;
            }
            return 0;
        }
    }

    /// <summary>
    /// A basic class for creating a Bill of Materials (BOM). Each markup object gets a single row in a spreadsheet. Use the indivdual markup objects to determine what corresponds to what.
    /// </summary>
    public class BOM
    {
        #region Private Variables
        private string _name;
        private readonly ObservableCollection<XcBOMMarkup> _bomMarkups = new ObservableCollection<XcBOMMarkup>();
        #endregion

        #region Public Properties
        public string Name { get { return _name; } set { _name = value; } }
        public ObservableCollection<XcBOMMarkup> BOMMarkups { get { return _bomMarkups; } }
        #endregion

        /// <summary>
        /// Initializes a new bom with a name and an XcBOMMarkup ObservableCollection
        /// </summary>
        /// <param name="name">The name of the BOM.</param>
        /// <param name="bomMarkups">The markups of the BOM.</param>
        public BOM(string name, ObservableCollection<XcBOMMarkup> bomMarkups)
        {
            Name = name;
            _bomMarkups = bomMarkups;
        }
        public BOM() { }

    }
}
