/*
 * A single accountability type: a text Value paired with a display Color, which start as an empty
 * string and lime green. Each setter raises a property notification, which is what lets
 * AccountabilitySettings mark itself modified when an entry is edited. ToString returns Value, so
 * lists show the name.
 */
using System.Net.NetworkInformation;
using System.Reflection.Metadata;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class AccountabilityType : ViewModelBase
    {
        #region Members
        #region Private

        private string _Value = "";

        private XcColor _Color = XcColor.LimeGreen;

        #endregion
        #endregion

        #region Properties

        public XcColor Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
                FirePropertyChanged("Color");
            }
        }
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                FirePropertyChanged("Value");
            }
        }

        #endregion
        #region Public

        public override string ToString()
        {
            return this.Value;
        }

        #endregion
    }
}
