using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using NLog;

namespace DravoVia.Settings
{
    /// <summary>
    /// The company's laser projectors (gateways), kept in projector.config in the company settings folder. A scan asks
    /// the network who is there (the question NewUDP answers to) and marks the projectors that answer online, adding
    /// the new ones.
    /// </summary>
    public class ProjectorSettings : SettingsBase
    {
        /// <summary>
        /// The scan's question, which a gateway sends back (NewUDP.DataIn)
        /// </summary>
        public static readonly string ScanQuestion = $"GoLiatrsIP{(char)206}AreYou";
        public const int ListenPort = 8500;
        public const int SendPort = 8501;
        public const int ProjectorPort = 8505;

        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private ObservableCollection<Projector> _projectors = new ObservableCollection<Projector>();

        public ObservableCollection<Projector> Projectors
        {
            get { return _projectors; }
            set
            {
                _projectors.CollectionChanged -= Projectors_CollectionChanged;
                _projectors = value;
                _projectors.CollectionChanged += Projectors_CollectionChanged;
                IsModified = true;
                FirePropertyChanged("Projectors");
            }
        }

        [XmlIgnore]
        public Command ScanProjectorCommand { get; }

        public ProjectorSettings()
        {
            ScanProjectorCommand = Command.CreateNew(ScanProjectors, "Scan Projectors");
            _projectors.CollectionChanged += Projectors_CollectionChanged;
        }

        private void Projectors_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Asks every gateway on the network to answer, then takes the answers until the bus scan timeout
        /// </summary>
        public void ScanProjectors()
        {
            NewUDP udp = new NewUDP(ListenPort, this, true);
            try
            {
                byte[] question = udp.GetBytes(ScanQuestion);
                using (UdpClient sender = new UdpClient(SendPort))
                {
                    sender.EnableBroadcast = true;
                    sender.Send(question, question.Length, new IPEndPoint(IPAddress.Broadcast, ProjectorPort));
                }
                udp.Listen();
            }
            catch (Exception e)
            {
                _logger.Error(e);
                udp.CloseReceiver();
            }
        }

        public bool Read(string path)
        {
            string settingsPath = path + "\\projector.config";

            if (!File.Exists(settingsPath))
            {
                IsModified = false;
                return true;
            }

            try
            {
                XmlSerializer xmlS = new(typeof(ProjectorSettings));
                using (FileStream f = new(settingsPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    ProjectorSettings settings = (ProjectorSettings)xmlS.Deserialize(f);
                    Projectors = settings.Projectors;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return false;
            }

            IsModified = false;

            return true;
        }

        public bool Write(string path)
        {
            if (!IsModified)
                return true;

            SetUserAndDate();

            string settingsPath = path + "\\projector.config";

            try
            {
                XmlSerializer xmlS = new(typeof(ProjectorSettings));
                using (TextWriter w = new StreamWriter(settingsPath))
                {
                    xmlS.Serialize(w, this);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return false;
            }

            return true;
        }
    }
}
