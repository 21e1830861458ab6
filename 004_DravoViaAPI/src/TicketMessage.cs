/*
 * Holds one ticket message, either text or an image URL, and renders it as a tagged line. ToString
 * picks a prefix from Type and appends Message or ImageUrl according to the kind; types without a
 * case fall back to the bare message. The class implements INotifyPropertyChanged, but its setters
 * do not raise the event, so FirePropertyChanged must be called by hand after a change.
 */
using System.ComponentModel;
using System.Text;
using System.Runtime.CompilerServices;

namespace DravoVia.API
{
    public class TicketMessage : INotifyPropertyChanged
    {
        private TicketMessageType type;
        private string message = "";
        private string imageUrl = "";

        public TicketMessageType Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public string ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value; }
        }

        /// <summary>
        /// True for any non-empty ImageUrl, whatever the Type.
        /// </summary>
        public bool HasImage => !string.IsNullOrEmpty(ImageUrl);

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, so a property can
        /// call this with no argument.
        /// </summary>
        public void FirePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Client and User share one prefix, so the text form does not tell them apart. Text
            // types show Message and image types show ImageUrl.
            switch (Type)
            {
                case TicketMessageType.Received:
                    sb.Append("</> ");
                    sb.Append(Message);
                    break;
                case TicketMessageType.ReceivedImage:
                    sb.Append("</img/> ");
                    sb.Append(ImageUrl);
                    break;
                case TicketMessageType.SentImage:
                    sb.Append("</_img/> ");
                    sb.Append(ImageUrl);
                    break;
                // The support tool's messages, in the form it reads them back
                case TicketMessageType.Client:
                case TicketMessageType.User:
                    sb.Append("USR:");
                    sb.Append(Message);
                    break;
                case TicketMessageType.UserImage:
                    sb.Append("USR:img:");
                    sb.Append(ImageUrl);
                    break;
                case TicketMessageType.ModImage:
                    sb.Append("img:");
                    sb.Append(ImageUrl);
                    break;
                // Any other TicketMessageType prints only Message, with no prefix.
                default:
                    sb.Append(Message);
                    break;
            }

            return sb.ToString();
        }
    }
}
