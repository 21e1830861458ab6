using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SytaVex;
using sytavex.thrift;
using DravoVia.Geometry;
using System.Threading;
using Microsoft.Win32;
using PrimS.Telnet;
using System.Reflection;
using System.Runtime.InteropServices;
using OpenCvSharp.Flann;

namespace DravoVia.Laser
{
	/// <summary>
	/// Static class to set up and close our calibration client
	/// </summary>
	public static class SytaVexUtils
	{
		static Process? server;
		static ZlpClient? client;
		static bool connected = false;
		public const string CalibrationPassed = "Projector passed calibration"; // what Calibrate returns on success
		public const string LicenseValid = "License is valid"; // what ActivateLicense returns on success

		/// <summary>
		/// Get the static client, create a new one if it is null
		/// </summary>
		public static ZlpClient? Client
		{
			get
			{
				if (client == null)
				{
					client = new ZlpClient();
					bool success = false;

					//try connecting, if success connect to server and return client
					try
					{
						client.Connect("localhost", 9090, true);
						success = true;
					}
					catch
					{
					}

					
					if (!success)
					{
						//find installation directory
						if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
						{
							RegistryKey? key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\Candela Technologies\\Zero Light Pose");
							//get installation path, or null if we fail to find it
							object? path = key?.GetValue("");

							if (path != null)
							{
								string startupFile = path.ToString() + @"\DATA\bin\sytavex_startup.bat";

								//start server
								server = Process.Start(new ProcessStartInfo()
								{
									FileName = startupFile,
									CreateNoWindow = true,
									WindowStyle = ProcessWindowStyle.Hidden
								});

								//wait a moment for it to finish starting
								Thread.Sleep(1000);

								//now attempt to connect
								try
								{
									client.Connect("localhost", 9090, true);
									success = true;
								}
								catch
								{
									client = null;
									return null;
								}
							}
						}

						else
						{
							throw new PlatformNotSupportedException();
						}
					}

					if (!success)
					{
						//cannot connect to the server or a local client
						client = null;
						return null;
					}
				}
				connected = true;

				return client;
			}
		}

		public static bool ClientOnline()
		{
			if (Client == null)
				return false;
			else return true;
		}

		/// <summary>
		/// Shut down client and close
		/// </summary>
		public static bool Shutdown()
		{
			//wrap in try and catch to ensure we close the lasersystem gracefully
			if (connected)
			{
				try
				{
					DeactivateAllProjectors();
				}
				catch
				{
				}

				try
				{
					Client?.Disconnect();
				}
				catch
				{
				}

				if (server != null)
				{
					server.Kill();
					return true;
				}
			}

			return false;
		}

		public static List<string> ScanProjectors(string ipRange, bool isRange)
		{
			//set range
			Client.SetProperty("ScanParameters.IsIpRange", isRange.ToString().ToLower());

			//start sscan
			return Client.ScanProjectors(ipRange);
		}

		/// <summary>
		/// Checks to see if a specific projector is online intelligently by ony ping itself
		/// </summary>
		public static bool IsProjectorOnline(string projector)
		{
			try
			{
				List<string> res = ScanProjectors(GetLaserIP(projector), false);
				if (res.Count == 1)
				{
					if (res[0] == projector)
					{
						return true;
					}
				}
			}
			catch
			{
				return false;
			}

			return false;
		}

		public static List<string> ScanProjectors(List<string> ranges)
		{
			//name we will activate all
			Client.SetProperty("ScanParameters.NameRegexFilter", ".*");

			List<string> projectors = new List<string>();
			foreach (string range in ranges)
			{
				//start sscan
				List<string> found = Client.ScanProjectors(range);

				foreach (string projector in found)
				{
					//check to ensure we can "ping" it, if it connects then activate it
					try
					{
						Client.ActivateProjector(projector);
						projectors.Add(projector);
					}
					catch
					{
						
					}
				}
			}

			return projectors;
		}

		/// <summary>
		/// Scan for all external projector found on default subnet
		/// </summary>
		public static List<string> ScanProjectors()
		{
			return Client.ScanProjectors("");
		}

		/// <summary>
		/// Close all projectors
		/// </summary>
		public static void DeactivateAllProjectors()
		{
			try
			{
				//iterate through children
				List<string> childrenN = Client.GetPropChildren("Projector Mapping");
				foreach (string child in childrenN)
				{
					Client.DeactivateProjector(child);
				}
			}
			catch { }
		}

		public static void DeactivateProjector(string projector)
		{
			Client.DeactivateProjector(projector);
		}


		public static string GetLaserIP(string laserID)
		{
			Client.ActivateProjector(laserID);
			string ip = Client.GetProperty("Projector Mapping.External Projectors." + laserID + ".BldcDriver.linkName");
			Client.DeactivateProjector(laserID);
			return ip;
		}

		public static bool ActivateProjector(string laserID)
		{
			try
			{
				Client.ActivateProjector(laserID);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Activate license given projector(any external projector can be activated) and location of valid license
		/// </summary>
		public static string ActivateLicense(string projector, string licenseFilePath)
		{
			//validate license file exists
			if (!File.Exists(licenseFilePath))
				return "License file could not be found on the system: " + licenseFilePath;
			if (Path.GetExtension(licenseFilePath) != ".lic")
				return "License file not a valid file (.lic): " + licenseFilePath;

			//load license
			try
			{
				Client.loadLicense(licenseFilePath);
			}
			catch
			{
				return "Failed to load and activate license";
			}

			//activate projector
			Client.ActivateProjector(projector);

			//success if code reaches here	
			return LicenseValid;
		}

		/// <summary>
		/// Trace a single point, if targetFound == false, then failure occurred and scanSize was exceeded. Also capture width of object if known
		/// </summary>
		public static ProjectorCaptureResult CaptureTarget(string projector, XcVector3 pos, float scanSize, string distance)
		{
			ProjectorCaptureResult result = new ProjectorCaptureResult();
			result.CaptureSuccess = false;
			result.Success = true;

			try
			{
				//set up trace start position
				Vector2D startPosition = new Vector2D(pos.X, pos.Y);

				//configure search range
				PointSearchParameters searchConfig = new PointSearchParameters();
				searchConfig.SearchSize = 1000;

				List<Vector2D> points = new List<Vector2D>();
				List<MarkerType> markers = new List<MarkerType>();
				List<int> sizes = new List<int>();

				//trace target
				Client.startPointSearch(projector, startPosition, searchConfig);
				PointSearchResult searchResult;
				do
				{
					searchResult = Client.getPointSearchResult(projector);
				} while (searchResult.StillSearching);

				//process result
				if (searchResult.Found)
				{
					System.Console.WriteLine("Located target at: " + searchResult.Position.X.ToString() + ", " + searchResult.Position.Y.ToString());
					points.Add(searchResult.Position);
					markers.Add(MarkerType.DOT);
					sizes.Add(50);

					result.Location = new XcVector3((float)searchResult.Position.X, (float)searchResult.Position.Y, 0);
					result.CaptureSuccess = true;

					return result;
				}
			}
			catch
			{
				result.Success = false;
			}

			return result;
		}

		/// <summary>
		/// Calibrate XY calibration and set calibration RMSE value inside passed in calibration object
		/// </summary>
		public static string Calibrate(string projector, Calibration calibration, bool targetsRecaptured = true)
		{
			try
			{
				//ensure projector is active
				Client.ActivateProjector(projector);

				//set up calibration
				CoordinateSystem xyCalibration = new CoordinateSystem();
				xyCalibration.Name = "XLT Calibration";
				xyCalibration.ReferencePoints = new Dictionary<string, Vector3D>();
				xyCalibration.ProjectorSetups = new Dictionary<string, ProjectorSetup>();
				ProjectorSetup setup = new ProjectorSetup();
				setup.TracePoints = new Dictionary<string, TracePoint>();
				xyCalibration.ProjectorSetups.Add(projector, setup);

				//add points
				Dictionary<string, Vector2D> data = new Dictionary<string, Vector2D>();
				for (int i = 0; i < calibration.CalibrationPoints.Count; i++)
				{
					XcVector3 point = calibration.CalibrationPoints[i];
					Vector3D p = ZlpClient.allocator.Vector3D(point.X, point.Y, point.Z);
					xyCalibration.ReferencePoints.Add("" + i, p);

					TracePoint tp = new TracePoint();
					tp.Position = new Vector2D(calibration.LaserPoints[i].X, calibration.LaserPoints[i].Y);
					setup.TracePoints.Add("" + i, tp);
					data.Add("" + i, tp.Position);
				}
				Client.setCoordinateSystem(xyCalibration);

				//calculate
				Client.calculateProjectorSetup(xyCalibration.Name, projector, data);

				//get error
				CoordinateSystem newCalibration = Client.getCoordinateSystem(xyCalibration.Name);

				double newError = 0;
				foreach (var x in newCalibration.ProjectorSetups[projector].TracePoints)
				{
					newError += Math.Pow(x.Value.ProjectionError, 2);
				}
				newError = Math.Sqrt(newError / newCalibration.ProjectorSetups[projector].TracePoints.Count);

				calibration.RMSE = newError;
				calibration.LastCalibration = DateTime.Now;

				return CalibrationPassed;
			}
			catch
			{
				return "Projector failed calibration: failed to run XY calibration";
			}
		}

		/// <summary>
		/// Project shape with preloaded target
		/// </summary>
		public static void ProjectShape(string projector, XcLines shape)
		{
			//ensure project is on
			ActivateProjector(projector);

			//make polyline that is activated
			Polyline line = ZlpClient.allocator.Polyline("");
			line.Activated = true;

			//convert to sytavex format
			List<List<Vector3D>> points = new List<List<Vector3D>>();
			for (int i = 0; i < shape.Points.Count; i += 2)
			{
				List<Vector3D> segment = new List<Vector3D>();

				Vector3D start = ZlpClient.allocator.Vector3D(0, 0, 0);
				start.X = shape.Points[i].X;
				start.Y = shape.Points[i].Y;
				start.Z = shape.Points[i].Z;
				segment.Add(start);

				Vector3D end = ZlpClient.allocator.Vector3D(0, 0, 0);
				end.X = shape.Points[i + 1].X;
				end.Y = shape.Points[i + 1].Y;
				end.Z = shape.Points[i + 1].Z;
				segment.Add(end);

				points.Add(segment);
			}
			line.PolylineList = points;

			string name = "xm";
			line.Name = name + "drawing_";
			List<string> cs = new List<string>();
			cs.Add("Base Coordinate system");
			line.CoordinateSystemList = cs;

			//set new drawing
			Client.SetPolyLine(line);

			//refresh
			try
			{
				Client.updateProjection();
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e);
			}
		}

		public static string GetProjectorDistance(string projector)
		{
			string location = "Projector Mapping.External Projectors." + projector;
 
			try
			{
				return Client.GetProperty(location + ".CurrentDistance_mm");
			}
			catch
			{
			}
			return "UNKOWN";
		}

		/// <summary>
		/// Project reticle on system. Reticle size does not work with captured point
		/// </summary>
		public static void UpdateReticle(string projector, XcVector3 pos, float size, string distance, MarkerType reticleType)
		{
			List<Vector2D> points = new List<Vector2D>();
			Vector2D markerTest = new Vector2D(pos.X, pos.Y);
			points.Add(markerTest);

			List<MarkerType> markers = new List<MarkerType>();
			markers.Add(reticleType);

			List<int> sizes = new List<int>();
			if (reticleType == MarkerType.CIRCLE)
			{
				//only set cursor to be big
				sizes.Add(1000);
			}
			else
			{
				sizes.Add((int)size);
			}

			Client.projectMarkers(projector, points, markers, sizes);
		}

		public static float GetReticleSize(float distance)
		{
			return 149.5f * (float)Math.Exp(-0.227 * distance);
		}

		/// <summary>
		/// Recursively get all projector properties
		/// </summary>
		/// <param name="parent">parent full name (i.e. Project Mapping.External Projectors.3900002YAW)</param>
		public static List<SytaVexProperty> GetAllProperties(string parent = "")
		{
			List<SytaVexProperty> properties = new List<SytaVexProperty>();

			//get children
			List<string> children = Client.GetPropChildren(parent);

			foreach(string c in children)
			{
				//build full name
				string name = parent + "." + c;
				name = name.Trim(new char[] {' ', '.' });

				//get value, if available
				string value = "";
				try
				{
					value = Client.GetProperty(name);
				}
				catch { }

				SytaVexProperty child = new SytaVexProperty(name, value);
				child.Children.AddRange(GetAllProperties(name));

				properties.Add(child);
			}

			return properties;
		}

		public static SytaVexProperty? GetProperty(string path)
		{
			try
			{
				return new SytaVexProperty(path, Client.GetProperty(path));
			}
			catch
			{
				return null;
			}
		}

		public static async Task<string> GetProjectorName(string projector)
		{
			try
			{
				string ip = SytaVexUtils.GetLaserIP(projector);

				using (PrimS.Telnet.Client client = new PrimS.Telnet.Client(ip, 22, new System.Threading.CancellationToken()))
				{
					if (await client.TryLoginAsync("zlpuser", "<password>", 5000, "zlpuser@projector:~$ ", "(^.*^C to quit ^Cupdate success.$)|(failure)"))
					{
						await client.WriteLineAsync("hostname");
						string s = await client.ReadAsync();
						
						var stopwatch = new Stopwatch();
						stopwatch.Start();
						while (!s.EndsWith("$ "))
						{
							s = s + await client.ReadAsync();
							if (stopwatch.ElapsedMilliseconds > 500)
							{
								stopwatch.Stop();
								return null;
							}
						}

						if (s.Contains("localhost"))
						{
							s = s.Substring(s.IndexOf("localhost", StringComparison.Ordinal) + "localhost".Length, s.LastIndexOf("localhost", StringComparison.Ordinal) - (s.IndexOf("localhost", StringComparison.Ordinal) + "localhost".Length));
							return s;
						}
					}
				}
			}
			catch
			{
				
			}

			return projector;
			
		}

		public static void SetProperty(string path, string value)
		{
			try
			{
				Client.SetProperty(path, value);
			}
			catch
			{
				
			}
		}
	}
}
