using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    public class XcLicense : INotifyPropertyChanged
    {
        private eLicenseType _type;
        private int _seats;
        private int _usedSeats;
        private Command _isActiveToggleCommand;
        private Guid _companyGuid;
        private bool _isActive = false;

        /// <summary>
        /// A command that updates the value of the IsActive property
        /// </summary>
        public Command IsActiveToggleCommand { get => _isActiveToggleCommand; set => _isActiveToggleCommand = value; }
        /// <summary>
        /// The Guid of the company that owns this license
        /// </summary>
        public Guid CompanyGuid { get => _companyGuid; set => _companyGuid = value; }

        //Main license properties
        private Guid _guid = Guid.NewGuid();
        /// <summary>
        /// The Guid of the license
        /// </summary>
        public Guid Guid
        {
            get => _guid;
            set
            {
                if (value.Equals(_guid)) { return; }
                _guid = value;
                FirePropertyChanged();
            }
        }
        /// <summary>
        /// The type of the license (Install or Floating)
        /// </summary>
        public eLicenseType Type
        {
            get => _type;
            set
            {
                if (value == _type) { return; }
                _type = value;
                FirePropertyChanged();
            }
        }
        /// <summary>
        /// The total number seats in the license
        /// </summary>
        public int Seats
        {
            get => _seats;
            set
            {
                if (value == _seats) { return; }
                _seats = value;
                FirePropertyChanged();
                FirePropertyChanged(nameof(SeatsCount));
                FirePropertyChanged(nameof(SeatStatus));
            }
        }
        /// <summary>
        /// Used to explicitly override active seats count with just for display. Not used in a system capacity.
        /// </summary>
        public int UsedSeats
        {
            get => _usedSeats;
            set
            {
                if (value == _usedSeats) { return; }
                _usedSeats = value;
                FirePropertyChanged();
                FirePropertyChanged(nameof(SeatsCount));
                FirePropertyChanged("OtherSeatsCount");
            }
        }
        /// <summary>
        /// A simple string display for the seat count. (UsedSeats / Seats)
        /// </summary>
        public string SeatStatus => $"{UsedSeats} / {Seats}";
        /// <summary>
        /// The list of all active activations for this license across all users
        /// </summary>
        private ObservableCollection<XcActivation> _activations = new ObservableCollection<XcActivation>();
        public ObservableCollection<XcActivation> Activations
        {
            get => _activations;
            set
            {
                if (value == _activations) { return; }
                _activations = value;
                FirePropertyChanged();
            }
        }

        /// <summary>
        /// Determines if this instance is active and using an activation
        /// </summary>
        public bool IsActive { get => _isActive; private set => _isActive = value; }

        /// <summary>
        /// A simple string display for the seat count.
        /// UsedSeats / Seats - The currently active local and remote activations versus the max allowed
        /// Activations Count - The sum of the active remote activations and local activation count. Notes: While this is not a hard cap it's strongly enforced in activation logic.
        /// </summary>
        public string SeatsCount => $"{CombineLicenses(Activations.ToList()).Count(a => a.ExpirationDate.ToUniversalTime() > DateTime.UtcNow)} / {Seats} ({Activations.Count})";

        //Constructors
        public XcLicense(Guid companyGuid)
        {
            CompanyGuid = companyGuid;
            IsActiveToggleCommand = new Command(async () => await SetIsActive(!IsActive), true);
        }
        public static Common.Models.License ToAPILicense(XcLicense xcLicense)
        {
            return new Common.Models.License
            {
                Type = xcLicense.Type,
                Seats = xcLicense.Seats,
                Guid = xcLicense.Guid,
                CompanyGuid = xcLicense.CompanyGuid,
            };
        }
        /// <summary>
        /// Deserialize a license into an XCLicense object
        /// </summary>
        /// <param name="lic"></param>
        /// <returns></returns>
        public static XcLicense FromAPILicense(Common.Models.License lic)
        {
            return new XcLicense(lic.CompanyGuid)
            {
                _guid = lic.Guid,
                _seats = lic.Seats,
                _type = lic.Type
            };
        }
        /// <summary>
        /// Releases the activation of this instance and counts the seats used by others
        /// </summary>
        /// <returns>True when a seat is free, false when all seats are in use</returns>
        private async Task<bool> HasFreeSeat(List<Common.Models.Activation> activations)
        {
            //The current user's activation for this instance
            Common.Models.Activation currentActivatedActivationForThisUser = activations.FirstOrDefault(a =>
                a.Username == Environment.UserName && a.ComputerName == Environment.MachineName && a.LicenseGuid == Guid &&
                a.InstanceId == Process.GetCurrentProcess().Id);
            if (currentActivatedActivationForThisUser != null)
            {
                await API.Activations.DeleteActivationAsync(currentActivatedActivationForThisUser.Guid);
                activations.Remove(currentActivatedActivationForThisUser);
            }

            //Local and remote active instances of this license, excluding the activations for this user (so we don't double-count)
            activations = activations.Where(a =>
                    a.LicenseGuid == _guid && //Filter by just instances of this exact license (over and over again)
                    a.ExpirationDate > DateTime.UtcNow && //Make sure it's not expired
                    (a.Username != Environment.UserName && a.ComputerName != Environment.MachineName)) //Not us
                .ToList();
            activations = CombineLicenses(activations);

            var count = activations.Count;
            UsedSeats = count;
            return count < Seats;
        }
        /// <summary>Gets a seat and creates an activation for this instance</summary>
        /// <param name="activations">Up to date activation details from the server, loaded when null</param>
        private async Task ActivateLicense(List<Common.Models.Activation> activations)
        {
            if (activations == null)
            {
                activations = await API.Activations.GetActiveActivationsForCompanyAsync(CompanyGuid);
            }

            if (!await HasFreeSeat(activations))//There are no free seats so fail it
            {
                UpdateLocalActivations(activations);
                IsActive = false;
                FirePropertyChanged(nameof(IsActive));
                return;
            }

            //create activation
            var activation = new Common.Models.Activation
            {
                ExpirationDate = DateTime.UtcNow + TimeSpan.FromMinutes(6d),
                Username = Environment.UserName,
                ComputerName = Environment.MachineName,
                LicenseGuid = _guid,
                InstanceId = Process.GetCurrentProcess().Id
            };
            await API.Activations.AddActivationAsync(activation);


            //Add the new activation to the backing store;
            activations.Add(activation);
            UpdateLocalActivations(activations);
            IsActive = true;
            FirePropertyChanged(nameof(IsActive));
        }
        /// <summary>
        /// Sets the license to active and gets an active seat if possible
        /// </summary>
        /// <returns>When the task is complete</returns>
        public async Task SetIsActive(bool value, List<Common.Models.Activation> activations = null, bool isOnline = true, bool forceUpdate = false)
        {
            if (!forceUpdate && IsActive == value) return; // Already the value, no point in doing it again.
            else if (isOnline == false) //Set it outside this function
            {
                IsActive = value;
                FirePropertyChanged(nameof(IsActive));
                return;
            }

            if (value)
            {
                await ActivateLicense(activations);
            }
            else
            {
                await DeactivateLicense(activations);
            }
        }
        /// <summary>
        /// Renews the activation of this instance, or releases it when the seat was lost
        /// </summary>
        /// <param name="activations">Up to date activation details from the server</param>
        public async Task Heartbeat(List<Common.Models.Activation> activations)
        {
            if (!IsActive)
            {
                return;
            }

            var activation = activations.FirstOrDefault(a =>
                a.Username == Environment.UserName && a.ComputerName == Environment.MachineName && a.LicenseGuid == Guid
                && a.InstanceId == Process.GetCurrentProcess().Id); //Us

            var count = CombineLicenses(activations).Count(a => a.LicenseGuid == _guid && //Filter by just instances of this exact license (over and over again)
                                                               a.ExpirationDate > DateTime.UtcNow);
            if (activation != null)
            {
                count--;
            }

            if (count >= Seats)//No free seat is left for us, that means we lost our seat
            {
                foreach (var act in activations.Where(a => a.Username == Environment.UserName && a.ComputerName == Environment.MachineName && a.LicenseGuid == Guid && a.InstanceId == Process.GetCurrentProcess().Id))
                {
                    await API.Activations.DeleteActivationAsync(act.Guid);
                }

                IsActive = false;
                FirePropertyChanged(nameof(IsActive));
                return;
            }

            if (activation == null)
            {
                var newActivation = new Common.Models.Activation
                {
                    ExpirationDate = DateTime.UtcNow + TimeSpan.FromMinutes(6d),
                    Username = Environment.UserName,
                    ComputerName = Environment.MachineName,
                    LicenseGuid = _guid,
                    InstanceId = Process.GetCurrentProcess().Id
                };
                await API.Activations.AddActivationAsync(newActivation);
            }
            else //Update the expiration date
            {
                activation.ExpirationDate = DateTime.UtcNow + TimeSpan.FromMinutes(6d);
                await API.Activations.UpdateActivationAsync(activation);
            }
        }
        /// <summary>
        /// Deactivates the license, removes the activation of this instance locally and remotely
        /// </summary>
        /// <param name="activations">Up to date activation details from the server, loaded when null</param>
        /// <returns>When the task is complete</returns>
        private async Task DeactivateLicense(List<Common.Models.Activation> activations)
        {
            if (activations == null)
            {
                activations = await API.Activations.GetActiveActivationsForCompanyAsync(CompanyGuid);
            }

            Common.Models.Activation currentActivation =
                activations.FirstOrDefault(a =>
                    a.Username == Environment.UserName && a.ComputerName == Environment.MachineName &&
                    a.LicenseGuid == Guid && a.InstanceId == Process.GetCurrentProcess().Id);
            if (currentActivation != null)
            {
                await API.Activations.DeleteActivationAsync(currentActivation.Guid);
                activations.Remove(currentActivation);
            }

            UpdateLocalActivations(activations);
            IsActive = false;
            FirePropertyChanged(nameof(IsActive));

        }

        /// <summary>
        /// Updates the local backing for activations
        /// </summary>
        /// <param name="activations">Up to date activation details from the server</param>
        public void UpdateLocalActivations(List<Common.Models.Activation> activations)
        {
            Activations.Clear();
            List<Common.Models.Activation> combinedList = activations.Where(a => a.LicenseGuid == _guid && //Filter by just instances of this exact license (over and over again)
                                                                                  a.ExpirationDate > DateTime.UtcNow).ToList(); //Make sure it's not expired;
            combinedList = CombineLicenses(combinedList);
            foreach (var activation in combinedList)
            {
                Activations.Add(XcActivation.FromAPIActivation(activation));
            }

            UsedSeats = Activations.Count;
            FirePropertyChanged(nameof(SeatsCount));
        }

        /// <summary>
        /// One Instance Per User / Instance on this computer; Think battlestation pc + laptop. You could ever only have 2 active
        /// </summary>
        /// <param name="activations">Up to date information about activations</param>
        /// <returns>The distilled list of local activations</returns>
        private List<Common.Models.Activation> CombineLicenses(List<Common.Models.Activation> activations)
        {
            Dictionary<string, Common.Models.Activation> records = new Dictionary<string, Common.Models.Activation>();
            foreach (Common.Models.Activation act in activations)
            {
                string key = act.Username + "_" + act.ComputerName;
                if (records.ContainsKey(key))
                {
                    if (records[key].ExpirationDate < act.ExpirationDate) //Replace - keep the most recent
                    {
                        records[key] = act;
                    }
                }
                else
                {
                    records.Add(key, act);
                }
            }
            return records.Values.ToList();
        }

        /// <summary>
        /// One Instance Per User / Instance on this computer; Think battlestation pc + laptop. You could ever only have 2 active
        /// </summary>
        /// <param name="activations">Up to date information about activations</param>
        /// <returns>The distilled list of local activations</returns>
        private List<Common.Models.Activation> CombineLicenses(List<XcActivation> activations)
        {
            List<Common.Models.Activation> list = new List<Common.Models.Activation>();
            foreach (XcActivation act in activations)
            {
                list.Add(XcActivation.ToAPIActivation(act));
            }
            return CombineLicenses(list);
        }

        public override string ToString()
        {
            return $"{Type}, Is Active? : {IsActive}";
        }

        //INotify PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void FirePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
