/*
 * Holds a bindable client-side model of a support ticket whose conversation is kept as raw strings
 * in Communication. Messages parses those strings by prefix into typed message objects, while
 * Message and Answer read the first and last entries. Most setters raise PropertyChanged so bound
 * views refresh. FromAPITicket and ToAPITicket copy the same fields between this model and the API
 * Ticket model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    public enum TicketMessageType
    {
        /// <summary>
        /// Messages assigns only Received, Sent, ReceivedImage and SentImage.
        /// </summary>
        Received,
        Sent,
        ReceivedImage,
        SentImage,
        // The names the program's support tool gives its messages
        User,
        UserImage,
        Mod,
        ModImage,
        Client
    }

    /// <summary>
    /// Its setters raise no notification; PropertyChanged fires only when FirePropertyChanged is
    /// called explicitly.
    /// </summary>
    public class XcTicketMessage : INotifyPropertyChanged
    {
        private TicketMessageType type;

        public TicketMessageType Type
        {
            get { return type; }
            set { type = value; }
        }

        private string message = "";

        public string Message
        {
            get { return message; }
            set {  message = value; }
        }

        private string imageUrl = "";

        public string ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value; }
        }
        
        /// <summary>
        /// Is false for a new instance because ImageUrl starts as an empty string.
        /// </summary>
        public bool HasImage => !string.IsNullOrEmpty(ImageUrl);

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class XcTicket : INotifyPropertyChanged
    {
        private eTicketCategory category;

        private DateTime _lastUpdated = DateTime.Now;

        /// <summary>
        /// -1 stays the value until Priority is assigned, for example by FromAPITicket.
        /// </summary>
        private int _priority = -1;

        private string _assignedTo = "";

        private string _status = "";

        private string _createdBy = "";

        private string _messageInProgress = "";

        /// <summary>
        /// Each instance gets a fresh Guid, which FromAPITicket replaces with the API ticket's.
        /// </summary>
        private Guid _guid = Guid.NewGuid();

        private DateTime _createdAt = DateTime.Now;

        /// <summary>
        /// Each entry is one conversation line: a leading "RX:" marks received text, and an entry
        /// starting with "http" is treated as an image.
        /// </summary>
        private List<string> _communication = new List<string>();

        private eTicketStatus status;

        public Guid Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string TicketName => "#" + ComputeHash();

        public string TicketStatusMessage => "Ticket status changed on " + LastUpdated.ToShortDateString() + " to "
                    + Status.GetDescription();

        public string MessageInProgress
        {
            get => _messageInProgress;
            set
            {
                // Unlike the other setters, this one skips the notification when the value is
                // unchanged, so repeated identical edits cause no refresh.
                if (value == _messageInProgress) return;
                _messageInProgress = value;
                FirePropertyChanged(nameof(MessageInProgress));
            }
        }

        public string CreatedBy
        {
            get => _createdBy;
            set
            {
                _createdBy = value;
                FirePropertyChanged(nameof(CreatedBy));
            }
        }

        public eTicketStatus Status
        {
            get { return status; }
            set {
                status = value;
                FirePropertyChanged(nameof(Status));
                // Answer depends on Status, so its binding is told to re-read too.
                FirePropertyChanged(nameof(Answer));
            }
        }

        /// <summary>
        /// Builds a new collection on every read, so changes to the returned collection are not
        /// kept and raise nothing on this ticket.
        /// </summary>
        public ObservableCollection<TicketMessage> Messages
        {
            get
            {
                var ret = new ObservableCollection<TicketMessage>();
                foreach(var s in Communication)
                {
                    var message = new TicketMessage();
                    if (s.StartsWith("RX:"))
                    {
                        // Drops the three prefix characters plus the one after them, so "RX:
                        // hello" becomes "hello".
                        var stripped = s.Substring(4);
                        if (stripped.StartsWith("http"))
                        {
                            message.Type = TicketMessageType.ReceivedImage;
                            message.ImageUrl = stripped.Substring(4);
                        }
                        else
                        {
                            message.Message = stripped;
                            message.Type = TicketMessageType.Received;
                        }
                    }
                    else if (s.StartsWith("http"))
                    {
                        message.Type = TicketMessageType.SentImage;
                        message.ImageUrl = s.Substring(4);
                    }
                    else
                    {
                        message.Message = s;
                        message.Type = TicketMessageType.Sent;
                    }
                    // Entries are added in Communication order, so the output keeps the
                    // conversation order.
                    ret.Add(message);
                }
                return ret;
            }
        }

        public eTicketCategory Category
        {
            get { return category; }
            set {
                category = value;
                FirePropertyChanged(nameof(Category));
            }
        }

        public DateTime LastUpdated
        {
            get => _lastUpdated;
            set
            {
                _lastUpdated = value;
                FirePropertyChanged(nameof(LastUpdated));
            }
        }

        public DateTime CreatedAt
        {
            get => _createdAt;
            // No notification is raised, unlike LastUpdated.
            set => _createdAt = value;
        }

        public List<string> Communication
        {
            get => _communication;
            // Replacing the list raises no notification, and neither Messages, Message nor Answer
            // bindings are told to refresh.
            set => _communication = value;
        }

        public string Message
        {
            get
            {
                // An empty conversation yields an empty string rather than an index error.
                if (Communication.Count == 0) return "";
                return Communication[0];
            }
        }

        public string Answer
        {
            get
            {
                // For any status other than ANSWERED the answer is empty; otherwise the last
                // conversation entry is taken as the reply.
                if (Status != eTicketStatus.ANSWERED) return "";
                return Communication.Last();
            }
        }

        public int Priority
        {
            get => _priority;
            set
            {
                _priority = value;
                FirePropertyChanged(nameof(Priority));
            }
        }

        public string AssignedTo
        {
            get { return _assignedTo; }
            set
            {
                _assignedTo = value;
                FirePropertyChanged(nameof(AssignedTo));
            }
        }

        private string ComputeHash()
        {
            var hash = Guid.GetHashCode();
            return new string(
                new[]
                {
                    "qwertyuiop"[(hash >> 30) & 0x1F],
                    "qwertyuiop"[(hash >> 25) & 0x1F],
                    "qwertyuiop"[(hash >> 20) & 0x1F],
                    "qwertyuiop"[(hash >> 15) & 0x1F],
                    "qwertyuiop"[(hash >> 10) & 0x1F],
                    "qwertyuiop"[(hash >> 5) & 0x1F],
                    "qwertyuiop"[hash & 0x1F],
                }, 0, 7);
        }

        public static XcTicket FromAPITicket(Ticket ticket)
        {
            // The initializer's setters fire PropertyChanged, but nothing can be subscribed yet on
            // a new instance.
            var t = new XcTicket
            {
                Guid = ticket.Guid,
                Category = ticket.Category,
                LastUpdated = ticket.LastUpdated,
                AssignedTo = ticket.AssignedTo
            };
            // Entries are appended to the new ticket's own list, so later changes to either list
            // do not affect the other.
            t.Communication.AddRange(ticket.Communication);
            // Status is set after Communication is filled, so the Answer notification it raises
            // already refers to the copied conversation.
            t.Status = ticket.Status;
            t.CreatedBy = ticket.CreatedBy;
            t.CreatedAt = ticket.CreatedAt;
            t.Priority = ticket.Priority;
            return t;
        }

        /// <summary>
        /// Mirrors FromAPITicket field for field, so a ticket converted both ways keeps its Guid,
        /// status, conversation and metadata.
        /// </summary>
        public static Ticket ToAPITicket(XcTicket ticket)
        {
            var t = new Ticket
            {
                Guid = ticket.Guid,
                Category = ticket.Category,
                LastUpdated = ticket.LastUpdated,
                AssignedTo = ticket.AssignedTo
            };
            // Appends the strings to the API ticket's list instead of handing over this ticket's
            // list.
            t.Communication.AddRange(ticket.Communication);
            t.Status = ticket.Status;
            t.CreatedBy = ticket.CreatedBy;
            t.CreatedAt = ticket.CreatedAt;
            t.Priority = ticket.Priority;
            return t;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called with no argument, the caller's member name is used as the property name.
        /// </summary>
        public void FirePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
