/*
 * Wraps a company record as a bindable object whose setters raise PropertyChanged only when the
 * value actually changes. The static converters map it to and from the API Company model field by
 * field. The Licenses collection is in neither mapping and stays empty after conversion from the
 * API. MaintenanceStatusMessage derives a display line from the two dates, and a MaintenanceDate
 * change also announces that message.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    public class XcCompany : INotifyPropertyChanged
    {
        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void FirePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// A new company gets a fresh random Guid, so objects created locally are distinct until a
        /// server value replaces it.
        /// </summary>
        Guid _Guid = Guid.NewGuid();

        public Guid Guid
        {
            get => _Guid;
            set
            {
                if (value.Equals(_Guid))
                {
                    return;
                }

                _Guid = value;
                FirePropertyChanged();
            }
        }

        /// <summary>
        /// Placeholder text that is shown until a real name is assigned.
        /// </summary>
        string _Name = "Unvalid CustomerName Name";

        public string Name
        {
            get => _Name;
            set
            {
                if (value == _Name)
                {
                    return;
                }

                _Name = value;
                FirePropertyChanged();
            }
        }

        string _UserName = "";

        public string UserName
        {
            get => _UserName;
            set
            {
                if (value == _UserName)
                {
                    return;
                }

                _UserName = value;
                FirePropertyChanged();
            }
        }

        string _Password = "";

        public string Password
        {
            get => _Password;
            set
            {
                if (value == _Password)
                {
                    return;
                }

                _Password = value;
                FirePropertyChanged();
            }
        }

        /// <summary>
        /// MinValue marks a date that has not been set; with no ExpirationDate, the status line
        /// then shows this minimum date.
        /// </summary>
        DateTime _MaintenanceDate = DateTime.MinValue;

        public DateTime MaintenanceDate
        {
            get => _MaintenanceDate;
            set
            {
                if (value.Equals(_MaintenanceDate))
                {
                    return;
                }

                _MaintenanceDate = value;
                FirePropertyChanged();
                // The status message is derived from MaintenanceDate, so bound views must be told
                // that it changed too.
                FirePropertyChanged(nameof(MaintenanceStatusMessage));
            }
        }
        public string MaintenanceStatusMessage
        {
            get
            {
                // An ExpirationDate, when present, takes precedence over MaintenanceDate, and only
                // a null ExpirationDate falls back to the maintenance date; both are formatted
                // with the short date pattern of the current culture.
                if (!ExpirationDate.HasValue)
                {
                    return "Maintenance Active Until: " + MaintenanceDate.ToShortDateString();
                }
                return "Maintenance Active Until: " + ExpirationDate.Value.ToShortDateString();
            }
        }

        DateTime? _ExpirationDate;

        public DateTime? ExpirationDate
        {
            get => _ExpirationDate;
            set
            {
                // Nullable equality treats two nulls as equal, so clearing a date that is already
                // empty fires nothing.
                if (value.Equals(_ExpirationDate))
                {
                    return;
                }

                _ExpirationDate = value;
                FirePropertyChanged();
            }
        }

        /// <summary>
        /// Starts as an empty collection so callers can add licenses without checking for null.
        /// </summary>
        ObservableCollection<XcLicense> _Licenses = new ObservableCollection<XcLicense>();

        public ObservableCollection<XcLicense> Licenses
        {
            get => _Licenses;
            set
            {
                if (value.Equals(_Licenses))
                {
                    return;
                }

                _Licenses = value;
                FirePropertyChanged();
            }
        }


        /// <summary>
        /// Sets the backing fields directly, so the setters and their notifications are bypassed;
        /// Licenses keeps its empty default.
        /// </summary>
        public static XcCompany FromAPICompany(Company company)
        {
            return new XcCompany
            {
                _Guid = company.Guid,
                _Name = company.Name,
                _UserName = company.Username,
                _Password = company.Password,
                _MaintenanceDate = company.MaintenanceDate,
                _ExpirationDate = company.ExpirationDate,
            };
        }

        /// <summary>
        /// Reads through the public properties; Licenses is not copied into the API model.
        /// </summary>
        public static Company ToAPICompany(XcCompany xcCompany)
        {
            return new Company
            {
                Guid = xcCompany.Guid,
                Name = xcCompany.Name,
                Username = xcCompany.UserName,
                Password = xcCompany.Password,
                MaintenanceDate = xcCompany.MaintenanceDate,
                ExpirationDate = xcCompany.ExpirationDate,
            };
        }

    }
}
