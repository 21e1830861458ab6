/*
 * Collects usage records and posts them one at a time through the API client on a background task,
 * linking each record to the one before it through PreviousRecordGuid. Records made before the
 * start record exists are held in StartRecords. Once licenses and the graphics control are flagged
 * ready, AddStartRecord builds a single start record with machine, network, graphics and license
 * details, queues it first, then relinks and queues the held records. After that, AddRecord queues
 * records directly, and a separate ten-entity history feeds AddSelectionRecord.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DravoVia.API;
using DravoVia.API.Common.Models;
using DravoVia.Core;


namespace DravoVia
{
	public static class UsageReportUtils
	{
		/// <summary>
		/// AddStartRecord and AddRecord return at once when this is false.
		/// </summary>
		public static bool UsageReportingEnabled = true;
		/// <summary>
		/// The sender task peeks, posts and only then dequeues, so a record leaves the queue after
		/// its post call has been made.
		/// </summary>
		private static Queue<UsageRecord> Queue = new Queue<UsageRecord>();
		private static Task RecordTask = null;
		/// <summary>
		/// Guid of the newest record in the chain; Guid.Empty means no start record has been built
		/// yet.
		/// </summary>
		private static Guid PreviousGuid = Guid.Empty;
		/// <summary>
		/// Records made before StartRecordAdded is true; they are queued behind the start record,
		/// and this list is never cleared.
		/// </summary>
		private static List<UsageRecord> StartRecords = new List<UsageRecord>();
		/// <summary>
		/// The constructor argument is only the initial capacity; AddEntityToQueue is what holds
		/// the queue to ten entries.
		/// </summary>
		private static Queue<XcEntity> GeometryHistory = new Queue<XcEntity>(10);
		static XceleRAYtorClient Client = new XceleRAYtorClient(new XceleRAYtorClientConfig() { ClientStatusAndToken = APIUtils.GetToken() }, DravoVia.API.APIClientBase.ApiHttpClient);

		/// <summary>
		/// Set by the start-record task; until then AddRecord diverts records into StartRecords.
		/// </summary>
		public static bool StartRecordAdded = false;
		/// <summary>
		/// Callers must set both of these before AddStartRecord does anything.
		/// </summary>
		public static bool LicensesInitialized = false;
		public static bool GLControlInitialized = false;

		// Names of the usage records the start and the main window add.
		public const string Init_Graphics = "Init Graphics";
		public const string Init_Checking_Update = "Init Checking Update";
		public const string Init_Checking_Update_Not_Optin = "Init Checking Update Not Opted In";
		public const string Init_Plugin_Loaded = "Init Plugin Loaded";
		public const string CATEGORY_EXCEPTIONTHROWN = "Exception Thrown";
		public const string MachineId_Application_Close = "Application Close";
		public const string Button_Quick_Menu_Toggle = "Quick Menu Toggle";
		public const string Button_RecentFile_OpenFile = "Recent File Open";

		// The recent files' context menu (its headers, which MainWindow switches on) and the separators of the record of an opened recent file.
		public const string RECENT_FILE_OPEN_IN_EXPLORER = "Open containing folder";
		public const string RECENT_FILE_OPEN_IN_READ_ONLY = "Open Read Only";
		public const string RECENT_FILE_BUMP_UP = "Bump up";
		public const string RECENT_FILE_REMOVE = "Remove";
		public const string RECENT_FILE_FILEINFO = "$";
		public const string RECENT_FILE_FILEACCESS = "$";

		public static void AddStartRecord(MainWindowViewModel mainVM)
		{
			if (!UsageReportingEnabled)
				return;

			if (!LicensesInitialized || !GLControlInitialized)
				return;
			string vendor = "";
			string renderer = "";
			string version = "";
			CancellationTokenSource cancellationTokenSource = null;
			CancellationToken token = new CancellationToken();

			// Invoke runs the graphics queries on the UI thread and blocks until all three strings
			// are filled in.
			mainVM.UIDispatcher.Invoke(() =>
			{
				vendor = mainVM.Graphics.GetVendor();
				renderer = mainVM.Graphics.GetRenderer();
				version = mainVM.Graphics.GetVersion();
			});
			string graphicsControlType = mainVM.Graphics.GraphicsControlType;

			string[] graphicsInfo = { vendor, renderer, version, graphicsControlType };

			cancellationTokenSource = new CancellationTokenSource();
			token = cancellationTokenSource.Token;

			Task.Run(() =>
			{
                UsageRecord startRecord = null;

                // Only the first run builds a start record; later runs find PreviousGuid set and
                // cancel themselves below.
                if (PreviousGuid == Guid.Empty)
                {
                    startRecord = new UsageRecord()
                    {
                        Guid = Guid.NewGuid(),
                        PreviousRecordGuid = Guid.Empty,
                        TimeExecuted = DateTime.UtcNow,
                        CommandName = "X-ECHO START RECORD"
                    };

                    // The result is one comma-separated string: company name, local IPs, external
                    // IP or "No Internet", user, machine, domain, OS version, blank fields,
                    // graphics info, active license keys and then the assembly version.
                    StringBuilder customData = new StringBuilder();
                    string osVersion = Environment.OSVersion.VersionString;
                    string networkDomain = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
                    string compName = Environment.MachineName;
                    string compUser = Environment.UserName;
                    var ipAddresses = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
                    var activeCompany = MainWindowViewModel.Instance.LicenseManager.ActiveCompany;
                    string activeCompanyName = activeCompany?.Name ?? "No Active Company";
                    customData.Append($"{activeCompanyName}, ");

                    foreach (var ip in ipAddresses)
                    {
                        customData.Append($"{ip?.ToString()}, ");
                    }

                    try
                    {
                        // Asks an external service for the public IP address, blocking on Result;
                        // the returned text is trimmed before it is appended.
                        using (HttpClient httpClient = new HttpClient())
                        {
                            string externalIp = httpClient.GetStringAsync("http://icanhazip.com").Result.Replace(@"\r\n", "").Replace(@"\n", "").Trim();
                            customData.Append(externalIp);
                        }
                    }
                    catch (Exception) // make any unable to access Internet (disabled access, VPN, etc) into placeholder
                    {
                        customData.Append("No Internet");
                    }

                    customData.Append($", ");
                    customData.Append($"{compUser}, ");
                    customData.Append($"{compName}, ");
                    customData.Append($"{networkDomain}, ");
                    customData.Append($"{osVersion}, ");
                    customData.Append($", ");
                    customData.Append($", ");
                    foreach (var property in graphicsInfo)
                    {
                        customData.Append($"{property}, ");
                    }
                    customData.Append($", ");

                    // Only licenses whose activation status is true are listed, by key.
                    foreach (var pair in MainWindowViewModel.Instance.LicenseManager.LicenseActivationStatus)
                    {
                        if (pair.Value)
                        {
                            customData.Append($"{pair.Key}, ");
                        }
                    }
                    customData.Append($", ");

                    customData.Append(Assembly.GetExecutingAssembly().GetName().Version);

                    startRecord.CustomData = customData.ToString();
                }

                // A start record already exists, so cancelling makes this run return before it
                // touches the queue, and the startRecord left null on this path is never read.
                if (PreviousGuid != Guid.Empty)
                {
                    cancellationTokenSource.Cancel();
                }

                if(token.IsCancellationRequested)
                {
                    return;
                }

                PreviousGuid = startRecord.Guid;
                Queue.Enqueue(startRecord);
                startRecord = null;

                StartRecordAdded = true;

                // Each held record is repointed at its predecessor, replacing the Guid.Empty it
                // was given when it was made, so the chain runs from the start record on.
                foreach (var record in StartRecords)
				{
					record.PreviousRecordGuid = PreviousGuid;
					PreviousGuid = record.Guid;
					Queue.Enqueue(record);
				}

				// Posts the head of the queue and dequeues it until the queue is empty; each post
				// call's task is not awaited, so posts are started in order without waiting for
				// one another.
				RecordTask = new Task<object>(() =>
				{
					while (Queue.Count != 0)
					{
						Client.ApiUsageRecordsPostAsync(Queue.Peek());
						Queue.Dequeue();
					}
					return null;
				});
				RecordTask.Start();
			}, token);
		}

		public static void AddRecord(string commandName, string customData = null)
		{
			if (!UsageReportingEnabled)
				return;

			// If this record is held in StartRecords, AddStartRecord later overwrites this
			// PreviousRecordGuid.
			UsageRecord record = new UsageRecord()
			{
				Guid = Guid.NewGuid(),
				CommandName = commandName,
				CustomData = customData,
				TimeExecuted = DateTime.UtcNow,
				PreviousRecordGuid = PreviousGuid
			};

			if (!StartRecordAdded)
			{
				StartRecords.Add(record);
				return;
			}

			PreviousGuid = record.Guid;
			// A new sender task is started only when none exists or the last one has finished;
			// otherwise the record is left for the running task to pick up.
			if (RecordTask == null || RecordTask.Status == TaskStatus.RanToCompletion)
			{
				Queue.Enqueue(record);
				RecordTask = new Task<object>(() =>
				{
					while (Queue.Count != 0)
					{
						Client.ApiUsageRecordsPostAsync(Queue.Peek());
						Queue.Dequeue();
					}
					return null;
				});
				RecordTask.Start();
			}
			else
			{
				Queue.Enqueue(record);
			}
		}

		public static void AddEntityToQueue(XcEntity ent)
		{
			if (ent == null) { return; }
			// Ignores null entities, and at ten entries drops the oldest before adding the new
			// one.
			if(GeometryHistory.Count == 10)
			{
				GeometryHistory.Dequeue();
			}
			GeometryHistory.Enqueue(ent);
		}

		public static void AddSelectionRecord(string name)
		{
			// Appends the tree names of the remembered entities, oldest first, each followed by a
			// comma and a space; with no history the custom data is an empty string.
			StringBuilder sb = new StringBuilder();
			foreach (XcEntity entity in GeometryHistory)
			{
				sb.Append(entity.TreeName + ", ");
			}
			AddRecord(name, sb.ToString());
		}
	}
}
