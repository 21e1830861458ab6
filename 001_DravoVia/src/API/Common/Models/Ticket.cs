/*
 * Support ticket in which every property setter stores the value and then raises PropertyChanged
 * with that property's name, even when the value is unchanged. A new ticket starts with a fresh
 * Guid, both timestamps set to the UTC time of construction, an empty communication list and
 * priority -1. Setting other properties does not update LastUpdated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace DravoVia.API.Common.Models
{
    public class Ticket : INotifyPropertyChanged
    {
        private Guid _guid = Guid.NewGuid();
        private string _createdBy;
        private eTicketStatus _status;
        private eTicketCategory _category;
        private DateTime _lastUpdated = DateTime.UtcNow;
        private DateTime _createdAt = DateTime.UtcNow;
        /// <summary>
        /// Adding items to this list raises no event; only assigning a new list to Communication
        /// does.
        /// </summary>
        private List<string> _communication = new List<string>();
        private int _priority = -1;
        private string _assignedTo;

        public Ticket()
        { 
        }

        [Key]
        public Guid Guid { get => _guid; set { _guid = value; RaisePropertyChanged(); } }

        public string CreatedBy { get => _createdBy; set { _createdBy = value; RaisePropertyChanged(); } }

        public eTicketStatus Status { get => _status; set { _status = value; RaisePropertyChanged(); } }

        public eTicketCategory Category { get => _category; set { _category = value; RaisePropertyChanged(); } }

        public DateTime LastUpdated { get => _lastUpdated; set { _lastUpdated = value; RaisePropertyChanged(); } }

        public DateTime CreatedAt { get => _createdAt; set { _createdAt = value; RaisePropertyChanged(); } }

        public List<string> Communication { get => _communication; set { _communication = value; RaisePropertyChanged(); } }

        public int Priority { get => _priority; set { _priority = value; RaisePropertyChanged(); } }
        
        public string AssignedTo { get => _assignedTo; set { _assignedTo = value; RaisePropertyChanged(); } }

        /// <summary>
        /// Raised when a property is set (the support tool saves the ticket then).
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so setters pass no argument;
        /// the event is raised only if someone has subscribed.
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
