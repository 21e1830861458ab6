/*
 * Records one error message, with an optional mark and code, and the entities it applies to.
 */
using System.Collections.Generic;
using DravoVia.Core;

namespace DravoVia
{
    public class BlockoutReportInvalidMark
    {
        public BlockoutReportInvalidMark(string error)
        {
            Error = error;
        }

        public string Error { get; set; }
        public string Mark { get; set; }
        public string Code { get; set; }
        public List<XcEntity> Entities { get; set; } = new List<XcEntity>();
        /// <summary>
        /// Recomputed from the list on each read and returned as a float, so three entities give 3.
        /// </summary>
        public float Count => Entities.Count;
    }
}
