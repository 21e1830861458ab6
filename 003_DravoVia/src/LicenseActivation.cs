using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DravoVia.API;
using DravoVia.API.Common.Models;

namespace DravoVia
{
    /// <summary>
    /// Activations of a licence on the licence server for this user, computer and program instance. An
    /// activation lasts a while and the licensing view model renews it on its refresh timer; a licence is active
    /// only while the server holds this computer's activation of it. A request the server refuses or that fails
    /// leaves the licence inactive.
    /// </summary>
    internal static class LicenseActivation
    {
        private static readonly TimeSpan Lifetime = TimeSpan.FromMinutes(15.0);

        private static bool IsOwn(Activation activation, License license)
        {
            return activation.LicenseGuid == license.Guid && activation.Username == Environment.UserName && activation.ComputerName == Environment.MachineName;
        }

        private static async Task<List<Activation>> GetOwnActivationsAsync(XceleRAYtorClient client, License license)
        {
            return (await client.ApiActivationsCompanyAsync(license.CompanyGuid).ConfigureAwait(false)).Where(a => IsOwn(a, license)).ToList();
        }

        public static async Task ActivateLicense(this XceleRAYtorClient client, LicensingViewModel licensing, License license)
        {
            bool active = false;
            try
            {
                Activation activation = new Activation
                {
                    LicenseGuid = license.Guid,
                    Username = Environment.UserName,
                    ComputerName = Environment.MachineName,
                    InstanceId = Environment.ProcessId,
                    ExpirationDate = DateTime.UtcNow + Lifetime
                };
                await client.ApiActivationsPostAsync(activation).ConfigureAwait(false);
                active = true;
            }
            catch (Exception)
            {
            }
            licensing.LicenseActivationStatus[license.Type.ToString()] = active;
        }

        public static async Task DeactivateLicense(this XceleRAYtorClient client, LicensingViewModel licensing, License license)
        {
            try
            {
                foreach (Activation activation in await GetOwnActivationsAsync(client, license).ConfigureAwait(false))
                {
                    await client.ApiActivationsDeleteAsync(activation.Guid).ConfigureAwait(false);
                }
                licensing.LicenseActivationStatus[license.Type.ToString()] = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Extends this computer's activation of the licence; the licence stays active only if the server still
        /// holds one and takes the extension.
        /// </summary>
        public static async Task RenewActivation(this XceleRAYtorClient client, LicensingViewModel licensing, License license)
        {
            bool active = false;
            try
            {
                foreach (Activation activation in await GetOwnActivationsAsync(client, license).ConfigureAwait(false))
                {
                    activation.ExpirationDate = DateTime.UtcNow + Lifetime;
                    await client.ApiActivationsPutAsync(activation.Guid, activation).ConfigureAwait(false);
                    active = true;
                }
            }
            catch (Exception)
            {
                active = false;
            }
            licensing.LicenseActivationStatus[license.Type.ToString()] = active;
        }

        /// <summary>
        /// Status and count of the licence's activations from those the view model last read: active when one of
        /// them is this computer's and has not expired.
        /// </summary>
        public static void UpdateActivationStatus(this LicensingViewModel licensing, License license)
        {
            string type = license.Type.ToString();
            List<Activation> current = licensing.LicenseActivations[type].Where(a => a.LicenseGuid == license.Guid && a.ExpirationDate > DateTime.UtcNow).ToList();
            licensing.LicenseActivationStatus[type] = current.Any(a => IsOwn(a, license));
            licensing.GetLicenseCounts()[type] = current.Count;
        }
    }
}
