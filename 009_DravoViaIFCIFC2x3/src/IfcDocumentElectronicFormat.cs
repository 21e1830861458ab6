/*
 * Reads three label attributes at indices 0 to 2 and writes them back in the same order after the
 * base attributes. Each value may arrive already wrapped as IfcLabel or as a plain string, which
 * is then wrapped. A null leaves the field null.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDocumentElectronicFormat : IfcSuper
    {
        public IfcLabel FileExtension;
        public IfcLabel MimeContentType;
        public IfcLabel MimeSubtype;

        public IfcDocumentElectronicFormat() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                switch (atbIndex)
                {
                    case 0:
                        if (attribute == null) break;
                        var fext = attribute as IfcLabel;
                        // The as-cast reuses an existing label object. The (string) cast in the
                        // else branch throws InvalidCastException for any value that is neither a
                        // label nor a string.
                        if (fext != null) this.FileExtension = fext;
                        else this.FileExtension = new IfcLabel((string)attribute);
                        break;
                    case 1:
                        if (attribute == null) break;
                        var mimect = attribute as IfcLabel;
                        if (mimect != null) this.MimeContentType = mimect;
                        else this.MimeContentType = new IfcLabel((string)attribute);
                        break;
                    case 2:
                        if (attribute == null) break;
                        var mimesub = attribute as IfcLabel;
                        if (mimesub != null) this.MimeSubtype = mimesub;
                        else this.MimeSubtype = new IfcLabel((string)attribute);
                break;
            }
        }

        /// <summary>
        /// Null fields are still added, so the list always has three entries beyond the base ones
        /// and positions stay fixed.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.FileExtension);
            attributeList.Add(this.MimeContentType);
            attributeList.Add(this.MimeSubtype);
            return attributeList;
        }
    }
}
