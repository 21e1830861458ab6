/*
 * Holds the four string settings of one conversion rule (value, property set, property and
 * conversion type) and notifies bound views whenever any of them is assigned. The constructor does
 * nothing; the defaults come from the field initializers.
 */
using System.ComponentModel;

namespace DravoVia.Core
{
    public class XcConversionRule : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Public, so outside code can also raise a notification for any property name.
        /// </summary>
        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        private string _propertyValue = "Undefined";
        public string PropertyValue
        {
            get { return _propertyValue; }
            set
            {
                // Unlike a guarded setter, this fires even when the same value is assigned again;
                // the other setters do the same.
                _propertyValue = value;
                FirePropertyChanged("PropertyValue");
            }
        }

        private string _propertySet = "";
        public string PropertySet
        {
            get { return _propertySet; }
            set
            {
                _propertySet = value;
                FirePropertyChanged("PropertySet");
            }
        }

        private string _property = "Name";
        public string Property
        {
            get { return _property; }
            set
            {
                _property = value;
                FirePropertyChanged("Property");
            }
        }

        /// <summary>
        /// The type is kept as the enum member's name string, starting from
        /// eConversionNameType.Void.
        /// </summary>
        private string _conversionType = eConversionNameType.Void.ToString();
        public string ConversionType
        {
            get { return _conversionType; }
            set
            {
                _conversionType = value;
                FirePropertyChanged("ConversionType");
            }
        }

        public XcConversionRule()
        {

        }

    }
}
