using System;

namespace DravoVia.Database
{
    /// <summary>
    /// Settings of the cloud backend: the Microsoft sign-in registration, the tenant-credential key and the names of the
    /// tracking server's static data. They belong to the deployment, so each is read from the environment variable
    /// CYTEREL_ + its name in upper case; an unset variable reads as an empty string, but for the setup pour type
    /// the description the legacy backend uses too ("Setup").
    /// </summary>
    public static class CyteRelConstants
    {
        public static string microSoftClientID => Setting(nameof(microSoftClientID));
        public static string microSoftLoginRedirectUri => Setting(nameof(microSoftLoginRedirectUri));
        public static string microSoftAuthCache => Setting(nameof(microSoftAuthCache));
        public static string extraQueryParameters_domain_hint => Setting(nameof(extraQueryParameters_domain_hint));
        public static string microsoftLocalValue => Setting(nameof(microsoftLocalValue));
        public static string notRequiredSecret => Setting(nameof(notRequiredSecret));
        public static string headerDivider => Setting(nameof(headerDivider));
        public static string pieceSetupPourTypeDesc => Setting(nameof(pieceSetupPourTypeDesc), "Setup");
        public static string documentObjectAdmin => Setting(nameof(documentObjectAdmin));
        public static string fileType => Setting(nameof(fileType));

        private static string Setting(string name, string unset = "")
        {
            return Environment.GetEnvironmentVariable("CYTEREL_" + name.ToUpperInvariant()) ?? unset;
        }
    }
}
