/*
 * Reads and writes the telecom part of an address: Parse stores one incoming attribute per call,
 * chosen by its position index, and GetAttributes returns all values in that same positional
 * order. Indices 0 to 2 go to the IfcAddress base, while 3 to 7 fill the phone, fax, pager, e-mail
 * and web fields here. A null attribute leaves the matching field as it was, and an index above 7
 * is ignored.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Class: IfcTelecomAddress
    /// The address list supplies telecommunication addresses, such as phone and E-mail addresses that may be associated with an IfcActor
    /// </summary>
    public class IfcTelecomAddress : IfcAddress
    {
        public List<IfcLabel> TelephoneNumbers;
        public List<IfcLabel> FacsimileNumbers;
        public IfcLabel PagerNumber;
        public List<IfcLabel> ElectronicMailAddresses;
        public IfcLabel WWWHomePageURL;

        public IfcTelecomAddress()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: base.Parse(attribute, atbIndex); break;
                case 2: base.Parse(attribute, atbIndex); break;
                case 3:
                    if (attribute != null)
                    {
                        // The value must be a List<object> of strings. Each item is cast to string
                        // and then converted to IfcLabel, so a non-string item throws
                        // InvalidCastException, and a new list replaces any earlier one.
                        List<object> objList = attribute as List<object>;
                        TelephoneNumbers = new List<IfcLabel>();
                        foreach (string s in objList)
                        {
                            TelephoneNumbers.Add((IfcLabel)s);
                        }
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        List<object> objList = attribute as List<object>;
                        FacsimileNumbers = new List<IfcLabel>();
                        foreach (string s in objList)
                        {
                            FacsimileNumbers.Add((IfcLabel)s);
                        }
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        // An IfcLabel is stored as is. Any other value is cast to string and
                        // wrapped, so a raw string becomes a new IfcLabel while a number throws
                        // InvalidCastException.
                        if (attribute is IfcLabel)
                        {
                            PagerNumber = attribute as IfcLabel;
                        }
                        else
                        {
                            PagerNumber = new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        List<object> objList = attribute as List<object>;
                        ElectronicMailAddresses = new List<IfcLabel>();
                        foreach (string s in objList)
                        {
                            ElectronicMailAddresses.Add((IfcLabel)s);
                        }
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            WWWHomePageURL = attribute as IfcLabel;
                        }
                        else
                        {
                            WWWHomePageURL = new IfcLabel((string)attribute);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // The five fields are appended after the base values in Parse index order 3 to 7.
            // Unset fields go in as null so later positions don't shift.
            List<object> attributes = base.GetAttributes();
            attributes.Add(TelephoneNumbers);
            attributes.Add(FacsimileNumbers);
            attributes.Add(PagerNumber);
            attributes.Add(ElectronicMailAddresses);
            attributes.Add(WWWHomePageURL);
            return attributes;
        }
    }
}
