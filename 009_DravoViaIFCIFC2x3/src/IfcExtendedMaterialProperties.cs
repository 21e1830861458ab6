/*
 * Holds extended material properties that a reader fills one attribute at a time. Each value
 * arrives with its position: Parse hands position 0 to the base class and converts positions 1 to
 * 3 into ExtendedProperties, Description and Name. GetAttributes works the other way, appending
 * the same three fields after the base values in the order of their Parse positions. A list
 * produced by one can therefore be fed back, position by position, to the other.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcExtendedMaterialProperties = ENTITY
    //IfcMaterialProperties
    //(
    //	ExtendedProperties                : LIST [1:?] OF IfcProperty;
    //	Description                       : OPTIONAL IfcText;
    //	Name                              : IfcLabel;
    //	INVERSE
    //	Material_Material_MaterialProperties :IfcMaterial FOR HasProperties
    //);

    public class IfcExtendedMaterialProperties : IfcMaterialProperties
    {
        #region Attributes

        /// <summary>
        /// IFC Type: LIST [1:?] OF IfcProperty
        /// </summary>
        public List<IfcProperty> ExtendedProperties;

        /// <summary>
        /// IFC Type: OPTIONAL IfcText
        /// </summary>
        public IfcText Description;

        /// <summary>
        /// IFC Type: IfcLabel
        /// </summary>
        public new IfcLabel Name;

        #endregion



        #region Constructor

        public IfcExtendedMaterialProperties() { }

        #endregion



        #region Methods

        /// <summary>
        /// A null attribute leaves the matching field untouched, so an omitted optional Description
        /// stays null. Positions above 3 are ignored without error.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: if (attribute != null)
                    {
                        // Position 1 must arrive as a List<object>. Each element is cast to
                        // IfcProperty, so a single element of another type throws
                        // InvalidCastException. The field gets a fresh list on every call, so
                        // earlier contents are replaced, not merged.
                        var atb = attribute as List<object>;
                        ExtendedProperties = new List<IfcProperty>();
                        foreach (var item in atb)
                        {
                            ExtendedProperties.Add((IfcProperty)item);
                        }
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // Accepts either a ready IfcText or a raw string, which is wrapped. A
                        // value of any other type fails the string cast.
                        if (attribute is IfcText)
                            Description = attribute as IfcText;
                        else
                            Description = new IfcText((string)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        // Sets this class's own Name, which hides the inherited member. Code that
                        // reads Name through an IfcMaterialProperties reference sees the base
                        // field instead.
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
        /// Null fields are still added, so the number of slots stays fixed whether or not an
        /// attribute was parsed.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> objs = base.GetAttributes();
            objs.Add(ExtendedProperties);
            objs.Add(Description);

            objs.Add(Name);
            return objs;
        }

        #endregion
    }
}
