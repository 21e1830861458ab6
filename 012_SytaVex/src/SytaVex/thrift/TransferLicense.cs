/*
 * Loads a `.lic` license file into the remote control application and prints the license
 * properties it reports. `run` connects and checks the file path. It then activates the first
 * scanned projector and subscribes to changes of the license-state property. After requesting the
 * load, it waits up to 10 seconds for a change event before reading the issued-to, duration, state
 * and package properties.
 */
using System;
using System.IO;
using sytavex.thrift;
using SytaVex;

namespace sytavex.thrift
{
    public static class TransferLicense
    {
        /// <summary>
        /// The `ip` parameter is used as the port number for `Connect`.
        /// </summary>
        public static void run(string host, int ip, string licenseFilePath)
        {
            System.Console.WriteLine("TransferLicense called");
            ZlpClient zlp = new ZlpClient();
            try
            {
                zlp.Connect(host, ip, true);
            } catch (System.Exception){
                throw new System.Exception("Control application is not started on host:" + host + " port: " + ip.ToString() + ". Abort...");
            }

            // The file checks happen after connecting. `Path.GetExtension` includes the dot, and
            // the comparison is case-sensitive, so a file ending in ".LIC" is rejected.
            if(!System.IO.File.Exists(licenseFilePath))
            {
                System.Console.WriteLine("LicenseFile not found: " + licenseFilePath);
                return;
            }
            if(Path.GetExtension(licenseFilePath) != ".lic")
            {
                System.Console.WriteLine("Not a licensefile: " + licenseFilePath);
                return;
            }
            System.Console.WriteLine("Transfer licensefile: " + licenseFilePath);

            // Takes the first entry of the scan result without checking how many were returned.
            string projectorId = zlp.ScanProjectors("")[0];
            zlp.ActivateProjector(projectorId);

            object eventLock = new object();
            // The callback pulses for any key it receives; only the license-state key is
            // registered below, so that key's change is what ends the wait.
            zlp.SetPropertyChangedCallback((key, value) =>
            {
                lock(eventLock)
                {
                    System.Console.WriteLine("Received propertychanged event for key '" + key + "', and value: " + value);
                    System.Threading.Monitor.Pulse(eventLock);
                }
            });
            zlp.RegisterForChangedProperty("RemoteServices_LICENSE_LICENCESTATE");

            zlp.loadLicense(licenseFilePath);
            lock(eventLock)
            {
                // On a 10-second timeout `run` returns without reading any license properties.
                if (!System.Threading.Monitor.Wait(eventLock, TimeSpan.FromSeconds(10)))
                {
                    System.Console.WriteLine("Waited 10 secs didn't receive license event");
                    return;
                }

                string licenceType = zlp.GetProperty("RemoteServices_LICENSE_ISSUEDTO");
                System.Console.WriteLine("Loaded license for: " + licenceType);
                string licenceState = zlp.GetProperty("RemoteServices_LICENSE_LICENCEDURATION");
                System.Console.WriteLine("Licence duration in days: " + licenceState);
                string licenceTypeState = zlp.GetProperty("RemoteServices_LICENSE_LICENCESTATE");
                // Only the exact string "ValidLicense" counts as valid; any other value, including
                // an empty one, prints the not-valid message.
                if (licenceTypeState == "ValidLicense")
                {
                    System.Console.WriteLine("Licence state is valid");
                }
                else
                {
                    System.Console.WriteLine("LicenceState is no longer Valid");
                }

                // Each child name is appended after a "/" to the package-state key to read that
                // package's state.
                var children = zlp.GetPropChildren("RemoteServices_LICENSE_PACKAGESTATE");
                foreach (var item in children)
                {
                    string state = zlp.GetProperty("RemoteServices_LICENSE_PACKAGESTATE/" + item);
                    System.Console.WriteLine("Found license package '" + item + "' with state: " + state);
                }
            }
        }
    }
}
