/*
 * Holds one activation as a bindable object for a UI layer and copies it to and from the API
 * Activation model through two static converters. The selection flag, Guid, expiry date, user name
 * and computer name raise PropertyChanged when assigned. LicenseGuid and InstanceId are plain
 * stored values, and IsExpired is computed on every read.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    public class XcActivation : INotifyPropertyChanged
    {
        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void FirePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        bool _IsSelected;

        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the value is unchanged, unlike the
        /// notifying properties below.
        /// </summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set { _IsSelected = value;
                FirePropertyChanged();
            }
        }

        Guid _Guid;
        Guid _LicenseGuid;

        /// <summary>
        /// LicenseGuid and InstanceId raise no change notification, so a bound view does not
        /// refresh when they are reassigned later.
        /// </summary>
        public Guid LicenseGuid
        {
            get { return _LicenseGuid; }
            set { _LicenseGuid = value; }
        }
        int _InstanceId;

        public int InstanceId
        {
            get { return _InstanceId; }
            set { _InstanceId = value; }
        }



        public Guid Guid
        {
            get => _Guid;
            set
            {
                // Equal values return early so listeners only hear about real changes.
                if (value.Equals(_Guid))
                {
                    return;
                }

                _Guid = value;
                FirePropertyChanged();
            }
        }

        DateTime _ExpirationDate;

        public DateTime ExpirationDate
        {
            get => _ExpirationDate;
            set
            {
                if (value.Equals(_ExpirationDate))
                {
                    return;
                }

                _ExpirationDate = value;
                FirePropertyChanged();
            }
        }

        string _Username;

        public string Username
        {
            get => _Username;
            set
            {
                if (value == _Username)
                {
                    return;
                }

                _Username = value;
                FirePropertyChanged();
            }
        }
        string _ComputerName;

        public string ComputerName
        {
            get => _ComputerName;
            set
            {
                if (value == _ComputerName)
                {
                    return;
                }

                _ComputerName = value;
                FirePropertyChanged();
            }
        }


        /// <summary>
        /// Compares against the local clock at each read and is never announced through
        /// PropertyChanged, so a view only sees a new value when it reads again; an ExpirationDate
        /// one second in the past gives true.
        /// </summary>
        public bool IsExpired
        {
            get => ExpirationDate < DateTime.Now;


        }

        /// <summary>
        /// Goes through the setters, but the new object has no subscribers yet, so no events reach
        /// anyone; IsSelected starts false.
        /// </summary>
        public static XcActivation FromAPIActivation(Activation activation)
        {
            return new XcActivation
            {
                Guid = activation.Guid,
                ExpirationDate = activation.ExpirationDate,
                Username = activation.Username,
                ComputerName = activation.ComputerName,
                LicenseGuid = activation.LicenseGuid,
                InstanceId = activation.InstanceId
                
            };
        }

        /// <summary>
        /// Copies the same six fields back; IsSelected stays client-side and is not sent.
        /// </summary>
        public static Activation ToAPIActivation(XcActivation xcActivation)
        {
            return new Activation
            {
                Guid = xcActivation.Guid,
                ExpirationDate = xcActivation.ExpirationDate,
                Username = xcActivation.Username,
                ComputerName = xcActivation.ComputerName,
                LicenseGuid = xcActivation.LicenseGuid,
                InstanceId = xcActivation.InstanceId

        };
        }
        /// <summary>
        /// Produces a comma-separated line such as "user1, HOST-A, &lt;expiry in current
        /// culture&gt;, 2", with null names shown as empty text.
        /// </summary>
        public override string ToString()
        {
            return $"{Username}, {ComputerName}, {ExpirationDate}, {InstanceId}";

        }
    }
}
