/*
 * A bindable option entry for the options dialog: a caption and an image path, where every
 * assignment through either property raises a change notification, even when the value is
 * unchanged.
 */
namespace DravoVia.UI
{
    public class OptionButton : ViewModelBase
    {
        private string optionText;
        public string OptionText
        {
            get { return optionText; }
            set
            {
                optionText = value;
                FirePropertyChanged(nameof(OptionText));
            }
        }

        private string uriString;
        public string UriString
        {
            get { return uriString; }
            set
            {
                uriString = value;
                FirePropertyChanged(nameof(UriString));
            }
        }

        public OptionButton()
        {
            OptionText = "Option 1";
            // A path relative to the application's resources; the dialog prefixes it with
            // "/DravoVia;component/" when it loads the icon.
            UriString = "Resources/Images/IfcLogoSquare16px.png";
        }

        public OptionButton(string optionText, string image)
        {
            OptionText = optionText;
            UriString = image;
        }
    }
}
