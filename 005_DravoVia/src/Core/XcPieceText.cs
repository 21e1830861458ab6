using System.ComponentModel;
using DravoVia.IFC;

namespace DravoVia.Core
{
    /// <summary>
    /// An object that stores information about text that appears for a particular IFC property in a particular
    /// PropertySet.
    /// </summary>
    public class XcPieceText : INotifyPropertyChanged
    {

        /// <summary>
        /// Fires when a value changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        #region Properties
        /// <summary>
        /// The Property.
        /// </summary>
        public string PropertyValue { get => propertyValue; set { propertyValue = value; FirePropertyChanged(nameof(PropertyValue)); } }

        /// <summary>
        /// The PropertySet.
        /// </summary>
        public string PropertySet { get => propertySet; set { propertySet = value; FirePropertyChanged(nameof(PropertySet)); } }

        /// <summary>
        /// The Suffix.
        /// </summary>
        public string Suffix { get => suffix; set { suffix = value; FirePropertyChanged(nameof(Suffix)); } }
        /// <summary>
        /// Property to show or hide in the Tree View.
        /// </summary>
        public bool IsVisible { get => isVisible; set { isVisible = value; FirePropertyChanged(nameof(IsVisible)); } }
        /// <summary>
        /// To check off a particular property in the Combo Box.
        /// </summary>
        public bool IsChecked { get => isChecked; set { isChecked = value; FirePropertyChanged(nameof(IsChecked)); } }
        /// <summary>
        /// To check off a particular property in the ImperialPropertyComboBox.
        /// </summary>
        public bool ImperialIsChecked { get => imperialIsChecked; set { imperialIsChecked = value; FirePropertyChanged(nameof(ImperialIsChecked)); } }
        /// <summary>
        /// Number that a property may be multiplied by.
        /// </summary>
        public double MultiplyBy { get => multiplyBy; set { multiplyBy = value; FirePropertyChanged(nameof(MultiplyBy)); } }
        #endregion

        #region Fields
        private string propertyValue = "NewProperty";
        private string propertySet = "";
        private string suffix = "";
        private bool isVisible;
        private bool isChecked;
        private bool imperialIsChecked;
        private double multiplyBy = 1;

        #endregion


        /// <summary>
        /// Constructor.
        /// </summary>
        public XcPieceText()
        {
        }

        /// <summary>
        /// Clone a <see cref="XcPieceText"/>.
        /// </summary>
        /// <returns>
        /// A new object with the same values.
        /// </returns>
        public XcPieceText Clone()
        {
            return new XcPieceText
            {
                PropertyValue = PropertyValue,
                PropertySet = PropertySet,
                Suffix = Suffix,
                IsVisible = IsVisible,
                IsChecked = IsChecked,
                ImperialIsChecked = ImperialIsChecked,
                MultiplyBy = MultiplyBy
            };
        }

        /// <summary>
        /// Fires property.
        /// </summary>
        /// <param name="prop">
        /// Property that has changed.
        /// </param>
        public void FirePropertyChanged(string prop)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }
    }
}
