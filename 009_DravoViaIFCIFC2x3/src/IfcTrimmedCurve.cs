/*
 * Stores a curve trimmed from a basis curve, with two trimming sets, a sense flag and a trimming
 * preference. Parse handles indices 0 to 4 itself and never calls the base, so every index is read
 * as one of these five attributes. GetAttributes still starts from the base list and appends the
 * five fields in parse order. The lists are rebuilt each time their index is parsed, and the
 * boolean is read from text.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcTrimmedCurve : IfcBoundedCurve 
    {
        // ATTRIBUTE BasisCurve : IfcCurve;
        // ATTRIBUTE Trim1 : SET [1:2] OF IfcTrimmingSelect;
        // ATTRIBUTE Trim2 : SET [1:2] OF IfcTrimmingSelect;
        // ATTRIBUTE SenseAgreement : BOOLEAN;
        // ATTRIBUTE MasterRepresentation : IfcTrimmingPreference;

        #region ATTRIBUTE

        public IfcCurve BasisCurve;
        public List<IfcTrimmingSelect> Trim1;
        public List<IfcTrimmingSelect> Trim2;
        public bool SenseAgreement;
        public IfcTrimmingPreference? MasterRepresentation;

        #endregion

        public IfcTrimmedCurve() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ATTRIBUTE BasisCurve : IfcCurve;
                case 0:
                    if (attribute != null)
                    {
                        // This is a direct cast, so the attribute must already be an IfcCurve or
                        // an InvalidCastException is thrown.
                        this.BasisCurve = (IfcCurve)attribute;
                    }
                    break;
                // ATTRIBUTE Trim1 : SET [1:2] OF IfcTrimmingSelect;
                case 1:
                    if (attribute != null)
                    {
                        // The attribute is expected to be a List<object>. The foreach casts each
                        // element to IfcTrimmingSelect, so an element of another type throws
                        // InvalidCastException.
                        List<object> att = attribute as List<object>;
                        // A fresh list replaces any earlier Trim1, so elements from a previous
                        // parse are not kept. The [1:2] size is not checked.
                        this.Trim1 = new List<IfcTrimmingSelect>();
                        foreach (IfcTrimmingSelect prop in att)
                        {
                            this.Trim1.Add(prop);
                        }
                    }
                    break;
                // ATTRIBUTE Trim2 : SET [1:2] OF IfcTrimmingSelect;
                case 2:
                    if (attribute != null)
                    {
                        List<object> att = attribute as List<object>;
                        this.Trim2 = new List<IfcTrimmingSelect>();
                        foreach (IfcTrimmingSelect prop in att)
                        {
                            this.Trim2.Add(prop);
                        }
                    }
                    break;
                // ATTRIBUTE SenseAgreement : BOOLEAN;
                case 3:
                    if (attribute != null)
                    {
                        // The flag is reset first, so any text other than T or TRUE yields false
                        // instead of keeping an earlier true.
                        this.SenseAgreement = false;
                        // The comparison is on the upper-cased text, so "t", "True" and "TRUE" all
                        // give true, while "F" or "1" give false. A null attribute leaves the flag
                        // unchanged.
                        if (attribute.ToString().ToUpper() == "T" ||
                            attribute.ToString().ToUpper() == "TRUE")
                        {
                            this.SenseAgreement = true;
                        }
                    }
                    break;
                // ATTRIBUTE MasterRepresentation : IfcTrimmingPreference;
                case 4:
                    if (attribute == null)
                    {
                        this.MasterRepresentation = null;
                    }
                    else
                    {
                        this.MasterRepresentation = (IfcTrimmingPreference)
                            System.Enum.Parse(typeof(IfcTrimmingPreference), attribute.ToString());
                    }
                    break;

            }

        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.BasisCurve);
            attributes.Add(this.Trim1);
            attributes.Add(this.Trim2);
            attributes.Add(this.SenseAgreement);
            attributes.Add(this.MasterRepresentation);
            return attributes;
        }
    }
}
