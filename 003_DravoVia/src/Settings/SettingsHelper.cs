/*
 * Acquires, renews and releases license seat activations against the API client, keeping the view
 * model's per-license-type activation list, activation flag and seat count in step with the
 * server. An activation belongs to this process when its username, machine name, license GUID and
 * process id all match. Each activation expires six minutes after it is written, so renewing only
 * pushes that expiry forward. Seats are counted per distinct user and machine pair, so several
 * processes of one user on one machine share a seat.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using APIDravoViaClient = DravoVia.API.XceleRAYtorClient;
using DravoVia.API;
using DravoVia.API.Common.Models;
using DravoVia.Converters;

namespace DravoVia.Settings
{
    internal static class SettingsHelper
    {
        /// <summary>
        /// Renews this process's activation only while the license type is flagged active. If the
        /// license is already full without it, the activation is dropped instead.
        /// </summary>
        internal static async Task UpdateLicenseActivationAsync(APIDravoViaClient client, LicensingViewModel instance, License license)
        {
            if (instance.LicenseActivationStatus[license.Type.ToString()])
            {
                Activation activation = instance.LicenseActivations[license.Type.ToString()].FirstOrDefault(a => a.Username == Environment.UserName && a.ComputerName == Environment.MachineName && a.LicenseGuid == license.Guid && a.InstanceId == Process.GetCurrentProcess().Id);

                // Counts distinct user@machine pairs with unexpired activations for this license
                // GUID.
                int seats = GetLicenseActivationSeats(instance.LicenseActivations[license.Type.ToString()]).Where(a => a.LicenseGuid == license.Guid && a.ExpirationDate > DateTime.UtcNow).Count();

                if (activation != null)
                {
                    // Takes this process's own seat out of the count. For example, with 5 seats
                    // and 5 holders including this one, the count becomes 4 and the activation is
                    // renewed. With 6 holders it becomes 5, and this process gives up its seat.
                    seats--;
                }

                if (seats >= license.Seats)
                {
                    // Every matching activation is deleted on the server, but the local collection
                    // is left unchanged here.
                    foreach (Activation delete in instance.LicenseActivations[license.Type.ToString()].Where(a => a.Username == Environment.UserName && a.ComputerName == Environment.MachineName && a.LicenseGuid == license.Guid && a.InstanceId == Process.GetCurrentProcess().Id))
                    {
                        await client.ApiActivationsDeleteAsync(delete.Guid);
                    }
                    instance.LicenseActivationStatus[license.Type.ToString()] = false;
                    return;
                }

                // With no local record of its own, the process posts a fresh activation. Otherwise
                // it extends the existing one and writes it back with PUT.
                if (activation == null)
                {
                    activation = new Activation()
                    {
                        Guid = Guid.NewGuid(),
                        ExpirationDate = DateTime.UtcNow + TimeSpan.FromMinutes(6), // Allow for clock differences on clients.
                        Username = Environment.UserName,
                        ComputerName = Environment.MachineName,
                        LicenseGuid = license.Guid,
                        InstanceId = Process.GetCurrentProcess().Id
                    };
                    await client.ApiActivationsPostAsync(activation);
                }
                else
                {
                    activation.ExpirationDate = DateTime.UtcNow + TimeSpan.FromMinutes(6); // Allow for clock differences on clients.
                    await client.ApiActivationsPutAsync(activation.Guid, activation);
                }
            }
        }

        /// <summary>
        /// Claims a seat for this process. The local activation list is filled from the company's
        /// server activations only when it is empty, so later calls reuse the cached list.
        /// </summary>
        internal static async Task UpdateLicenseActivationsCreateAsync(APIDravoViaClient client, LicensingViewModel instance, License license)
        {
            if (instance.LicenseActivations[license.Type.ToString()].Count == 0)
            {
                instance.LicenseActivations[license.Type.ToString()].Clear();
                // Get all current activations of the company.
                ICollection<Activation> activations = await client.ApiActivationsCompanyAsync(license.CompanyGuid);
                foreach (Activation current in activations)
                {
                    instance.LicenseActivations[license.Type.ToString()].Add(current);
                }
            }
            
            
            // Check if a seat is available.
            if (!await HasActivationsAsync(client, instance, license))
            {
                // No seat is free, so the list is pruned and the license type is flagged inactive
                // without posting anything.
                UpdateLicenseActivations(instance, license);
                instance.LicenseActivationStatus[license.Type.ToString()] = false;
                return;
            }
            
            // Create new activation and use that.
            Activation activation = new Activation()
            {
                Guid = Guid.NewGuid(),
                ExpirationDate = DateTime.UtcNow + TimeSpan.FromMinutes(6), // Allow for clock differences on clients.;
                Username = Environment.UserName,
                ComputerName = Environment.MachineName,
                LicenseGuid = license.Guid,
                InstanceId = Process.GetCurrentProcess().Id
            };
            // The activation is posted first and then added locally, so the pruning below counts
            // it.
            await client.ApiActivationsPostAsync(activation);
            instance.LicenseActivations[license.Type.ToString()].Add(activation);
            UpdateLicenseActivations(instance, license);

            instance.LicenseActivationStatus[license.Type.ToString()] = true;
        }

        /// <summary>
        /// Releases this process's seat. It loads the company activations if the local list is
        /// empty, deletes only the first matching own activation, prunes the list and clears the
        /// active flag.
        /// </summary>
        internal static async Task RemoveLicenseActivationAsync(APIDravoViaClient client, LicensingViewModel instance, License license)
        {
            if (instance.LicenseActivations[license.Type.ToString()].Count == 0)
            {
                // Get all current activations of the company.
                ICollection<Activation> activations = await client.ApiActivationsCompanyAsync(license.CompanyGuid);
                foreach (Activation current in activations)
                {
                    instance.LicenseActivations[license.Type.ToString()].Add(current);
                }
            }

            Activation activation = instance.LicenseActivations[license.Type.ToString()].FirstOrDefault(a => a.Username == Environment.UserName && a.ComputerName == Environment.MachineName && a.LicenseGuid == license.Guid && a.InstanceId == Process.GetCurrentProcess().Id);

            if (activation != null)
            {
                // Delete own activation
                await client.ApiActivationsDeleteAsync(activation.Guid);
                instance.LicenseActivations[license.Type.ToString()].Remove(activation);
            }

            UpdateLicenseActivations(instance, license);
            instance.LicenseActivationStatus[license.Type.ToString()] = false;
        }

        /// <summary>
        /// Decides whether a new activation would fit. Any existing own activation is deleted
        /// first, so the caller can replace it with a new one.
        /// </summary>
        private static async Task<bool> HasActivationsAsync(APIDravoViaClient client, LicensingViewModel instance, License license)
        {
            Activation activation = instance.LicenseActivations[license.Type.ToString()].FirstOrDefault(a => a.Username == Environment.UserName && a.ComputerName == Environment.MachineName && a.LicenseGuid == license.Guid && a.InstanceId == Process.GetCurrentProcess().Id);

            if (activation != null)
            {
                // Delete own activation
                await client.ApiActivationsDeleteAsync(activation.Guid);
                instance.LicenseActivations[license.Type.ToString()].Remove(activation);
            }

            // Only unexpired entries for this license are counted, and only those whose username
            // and computer name both differ from this process's. The result is then deduplicated
            // per user@machine.
            int seats = GetLicenseActivationSeats(instance.LicenseActivations[license.Type.ToString()].Where(a => a.LicenseGuid == license.Guid && a.ExpirationDate > DateTime.UtcNow && (a.Username != Environment.UserName && a.ComputerName != Environment.MachineName)).ToList()).Count;
            instance.GetLicenseCounts()[license.Type.ToString()] = seats;
            // The count is stored before the comparison, so the shown seat count updates even when
            // no seat is free.
            return seats < license.Seats;
        }

        /// <summary>
        /// Rebuilds the collection for the license's type so that it holds only unexpired
        /// activations of this license GUID, one per user@machine, and stores their number as the
        /// seat count. Activations of other GUIDs under the same type key are removed.
        /// </summary>
        public static void UpdateLicenseActivations(LicensingViewModel instance, License license)
        {
            List<Activation> activations = GetLicenseActivationSeats(instance.LicenseActivations[license.Type.ToString()].Where(a => a.LicenseGuid == license.Guid && a.ExpirationDate > DateTime.UtcNow).ToList());
            instance.LicenseActivations[license.Type.ToString()].Clear();
            int seats = 0;
            foreach (Activation activation in activations)
            {
                instance.LicenseActivations[license.Type.ToString()].Add(activation);
                seats++;
            }
            instance.GetLicenseCounts()[license.Type.ToString()] = seats;
        }

        /// <summary>
        /// Collapses activations to one per user@machine key, keeping the one with the latest
        /// expiry. For example, userA@pc1 expiring 10:02 and 10:05 plus userB@pc2 yields two
        /// entries, userA's being the 10:05 one. Dictionary order is not guaranteed.
        /// </summary>
        private static List<Activation> GetLicenseActivationSeats(ICollection<Activation> activations)
        {
            var lookup = new Dictionary<string, Activation>();

            foreach (Activation activation in activations)
            {
                string activationKey = activation.Username + "@" + activation.ComputerName;
                if (lookup.ContainsKey(activationKey))
                {
                    // When two expiries are equal, the entry seen first is kept.
                    if (lookup[activationKey].ExpirationDate < activation.ExpirationDate) lookup[activationKey] = activation;
                }
                else {
                    lookup.Add(activationKey, activation);
                }
            }
            return lookup.Values.ToList();
        }
    }
}
