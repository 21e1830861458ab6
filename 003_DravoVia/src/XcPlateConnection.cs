/*
 * Holds one plate connection: its number, a flag for an embedded PDF, counts keyed by zone name
 * and the list of plate entities it covers, whose size gives ConnectionCount.
 */
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class XcPlateConnection
    {
        #region Data Members

        string _connectionNumber;

        bool _embeddedPDF = false;
        Dictionary<string, int> _zoneCounts = new Dictionary<string, int>();

        #endregion

        #region Construction

        public XcPlateConnection()
        { }

        #endregion

        #region Public Properties

        public string ConnectionNumber
        {
            get { return _connectionNumber; }
            set
            {
                _connectionNumber = value;
            }
        }

        /// <summary>
        /// Read from the list each time, so it always follows ConnectionPlates.
        /// </summary>
        public int ConnectionCount
        {
            get { return ConnectionPlates.Count; }
        }

        public bool EmbeddedPDF
        {
            get { return _embeddedPDF; }
            set
            {
                _embeddedPDF = value;
            }
        }

        public Dictionary<string, int> ZoneCounts
        {
            get { return _zoneCounts; }
            set
            {
                _zoneCounts = value;
            }
        }

        #endregion

        /// <summary>
        /// The copy gets its own list and dictionary, so adding or removing plates or zones on one
        /// leaves the other unchanged, while the XcEntity objects themselves are shared.
        /// </summary>
        public XcPlateConnection Clone()
        {
            return new XcPlateConnection()
            {
                ConnectionNumber = this.ConnectionNumber,
                EmbeddedPDF = this.EmbeddedPDF,
                ConnectionPlates = new List<XcEntity>(this.ConnectionPlates),
                ZoneCounts = new Dictionary<string, int>(this.ZoneCounts)
            };
        }

        public override string ToString()
        {
            // Just the connection number, which is null until it is set.
            return ConnectionNumber;
        }

        public List<XcEntity> ConnectionPlates = new List<XcEntity>();
    }
}
