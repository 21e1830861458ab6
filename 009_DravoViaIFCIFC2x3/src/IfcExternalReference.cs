/*
 * Declares empty marker interfaces that stand for choice types, so that one field or list can hold
 * any of several unrelated classes. It also declares the abstract base for references to data held
 * outside the model. That base reads Location, ItemReference and Name from positions 0 to 2 in
 * Parse. It returns them in that order from GetAttributes, after the values of its own base. The
 * externally defined hatch style, surface style, symbol and font classes forward positions 0 to 2
 * here unchanged, so all of their parsing happens in this class.
 */
namespace DravoVia.IFC.IFC2x3
{
    //TYPE IfcTextFontSelect = SELECT
    //   (IfcPreDefinedTextFont, IfcExternallyDefinedTextFont);
    //END_TYPE;
    //TYPE IfcDefinedSymbolSelect = SELECT
    //  (IfcExternallyDefinedSymbol,
    //    IfcDefinedSymbol);
    //END_TYPE;

    public interface IfcDefinedSymbolSelect {}

    //TYPE IfcFillStyleSelect = SELECT
    //  (IfcFillAreaStyleHatching, IfcExternallyDefinedHatchStyle,
    //    IfcFillAreaStyleTiles, IfcColour);
    //END_TYPE;
    public interface IfcFillStyleSelect { }

    //TYPE IfcSurfaceStyleElementSelect = SELECT
    //  (IfcShadingDeviceType, IfcSurfaceStyleShading,
    //    IfcSurfaceStyleLighting, IfcExternallyDefinedSurfaceStyle,
    //    IfcSurfaceStyleRefraction);
    //END_TYPE;
    public interface IfcSurfaceStyleElementSelect { }

    //TYPE IfcObjectReferenceSelect = SELECT
    //  (IfcExternalReference, IfcMaterialDefinition);
    //END_TYPE;

    //TYPE IfcLightDistributionDataSourceSelect = SELECT
    //  (IfcExternalReference, IfcLightIntensityDistribution);
    //END_TYPE;

    public interface IfcLightDistributionDataSourceSelect { }
    /// <summary>
    /// IfcExternalReference implements both this interface and
    /// IfcLightDistributionDataSourceSelect. Every subclass can therefore be stored wherever either
    /// choice type is expected.
    /// </summary>
    public interface IfcObjectReferenceSelect { }

    /// <summary>
    /// Being abstract, it is created only through subclasses, and their Parse and GetAttributes
    /// calls reach this class through base.
    /// </summary>
    public abstract class IfcExternalReference : IfcSuper, IfcLightDistributionDataSourceSelect, IfcObjectReferenceSelect
    {

        #region Attributes
        public IfcLabel Location;
        public IfcIdentifier ItemReference;
        public IfcLabel Name;
        #endregion



        #region Constructor

        public IfcExternalReference() : base() {}

        #endregion



        #region Methods

        /// <summary>
        /// Each position takes either the already wrapped type or a plain string, which is wrapped
        /// here. Any other type throws InvalidCastException. Null leaves the field as it was, and
        /// positions outside 0 to 2 are dropped.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            Location = attribute as IfcLabel;
                        else
                            Location = new IfcLabel((string)attribute);
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier)
                            ItemReference = attribute as IfcIdentifier;
                        else
                            ItemReference = new IfcIdentifier((string)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            Name = attribute as IfcLabel;
                        else
                            Name = new IfcLabel((string)attribute);
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Null fields are still added, so the list always gains exactly three entries after the
        /// base values.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> objs = base.GetAttributes();
            objs.Add(Location);
            objs.Add(ItemReference);
            objs.Add(Name);
            return objs;
        }

        #endregion
    }
}
