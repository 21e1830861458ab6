/*
 * Adds no positional attributes beyond the three external-reference ones at indices 0 to 2. Its
 * ReferenceToDocument list is filled by IfcDocumentInformation.Parse as a back-link when a
 * document lists this reference.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDocumentReference : IfcExternalReference, IfcDocumentSelect
    {
        /// <summary>
        /// GetAttributes does not write it, so back-links never appear in the output.
        /// </summary>
        public List<IfcDocumentInformation> ReferenceToDocument = new List<IfcDocumentInformation>();
        public IfcDocumentReference() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                switch (atbIndex)
                {
                    case 0: base.Parse(attribute, atbIndex);
                        break;
                    case 1: base.Parse(attribute, atbIndex);
                        break;
                    case 2: base.Parse(attribute, atbIndex);
                        break;
            }
            }
			
						public override List<object> GetAttributes()
						{
							return base.GetAttributes();
						}
    }
}
