/*
 * Holds a brace's erection zone and type as two plain string properties on a view-model base; the
 * setters only store the value and raise no change notification of their own.
 */
using System;

using DravoVia.UI;

namespace DravoVia
{
    public class BraceDataItem : ViewModelBase
    {
        private string _erectionZone;
        private string _type;
        //--------------------------------------------------------------------------------
        public string ErectionZone
        {
            get { return _erectionZone; }
            set
            {
                _erectionZone = value;
            }
        }
        //--------------------------------------------------------------------------------
        public string Type
        {
            get { return _type; }
            set
            {
                _type = value;
            }
        }
    }
}
