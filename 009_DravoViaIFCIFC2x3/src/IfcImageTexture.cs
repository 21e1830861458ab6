/*
 * Reads an image texture: positions 0 to 3 go to IfcSurfaceTexture.Parse, and position 4 is stored
 * as UrlReference. GetAttributes appends UrlReference after the base values.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcImageTexture : IfcSurfaceTexture {
        /// <summary>
        /// Stays null when position 4 is omitted.
        /// </summary>
        public IfcIdentifier UrlReference;
        public IfcImageTexture() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                default:
                    break;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    if (attribute != null) {
                        // An IfcIdentifier is kept as it is. Otherwise the attribute must be a
                        // string, which is wrapped in a new IfcIdentifier, and a non-string throws
                        // InvalidCastException.
                        if (attribute is IfcIdentifier) {
                            UrlReference = attribute as IfcIdentifier;
                        }
                        else {
                            UrlReference = new IfcIdentifier((string)attribute);
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(UrlReference);
            return atts;
        }
    }
}
