/*
 * Connects a ZlpClient to the given host and port and prints the projectors that ScanProjectors
 * reports. It then activates the first one and at once deactivates it before disconnecting. With
 * an empty list it only prints a message.
 */
using sytavex.thrift;
using System;
using System.Collections.Generic;

public static class ActivateProjectorExample
{

	public static void run(string host, int port)
	{
		Console.WriteLine("Running example ...");

		SytaVex.ZlpClient client = new SytaVex.ZlpClient();

		try
		{
			client.Connect(host, port, true);
		}
		catch(Exception)
		{
			// Any exception from Connect is replaced by one that carries only the host and port,
			// so the original error detail is not passed on.
			throw new Exception("Scanner not found on host " + host + " and port " + port + ". Start Zenlelio Laser-Projector.exe");
		}

		List<string> projectors = client.ScanProjectors("");

		if (projectors.Count > 0)
		{
			Console.WriteLine("Projectors found:");
			foreach(string p in projectors)
			{
                Console.WriteLine( p );
			}
            // Only index 0 is used, and the Count check above is what makes this index valid.
            string p1 = projectors[0];

            Console.WriteLine( "Activate first projector: " + p1 );
            client.ActivateProjector(p1);
            Console.WriteLine( "Deactivate first projector: " + p1 );            
            client.DeactivateProjector(p1);
        }
		else
		{
			Console.WriteLine("No projectors found.");
		}

		client.Disconnect();
	}

}
