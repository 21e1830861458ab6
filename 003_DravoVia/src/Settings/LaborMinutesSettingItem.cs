/*
 * Bindable entry holding a code, a product code and three minute values. Each setter stores its
 * value and raises PropertyChanged with the property name, which LaborMinutesSettings listens to
 * in order to mark itself modified. Strings default to empty and numbers to zero.
 */
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Represents a Code and the connect Minutes
    /// </summary>
    public class LaborMinutesSettingItem : ViewModelBase
    {
        #region Properties

        public string Code { get { return code; } set { code = value; FirePropertyChanged("Code"); } }
        public string ProductCode { get { return productCode; } set { productCode = value; FirePropertyChanged("ProductCode"); } }
        public double Minutes { get { return minutes; } set { minutes = value; FirePropertyChanged("Minutes"); } }
        public double ProductMinutes { get { return productMinutes; } set { productMinutes = value; FirePropertyChanged("ProductMinutes"); } }
        public double LaserMinutes { get { return laserMinutes; } set { laserMinutes = value; FirePropertyChanged("LaserMinutes"); } }

        private string code = "";

        private string productCode = "";

        private double productMinutes;

        private double minutes;
        private double laserMinutes;

        #endregion

        #region Constructor

        public LaborMinutesSettingItem()
        {

        }

        #endregion
    }
}
