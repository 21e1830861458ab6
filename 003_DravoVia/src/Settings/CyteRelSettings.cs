/*
 * Holds the SQL Server connection settings and the state of the dialog that builds them. Only
 * ConnectionString and RevisionCheck are saved to the XML file, because every other public
 * property is marked XmlIgnore. Servers starts with a single sentinel entry, and choosing it scans
 * the network and replaces the list with the servers found. The Connect command opens a connection
 * to the chosen server with either integrated or SQL credentials, fills Databases and makes the
 * database picker visible. Picking a database composes ConnectionString from the server, database
 * and credentials current at that moment, which marks the settings modified so that Write saves
 * them.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;
using Microsoft.Data.SqlClient;
using NLog;
using DravoVia.Networking;
using DravoVia.UI;
#endregion

namespace DravoVia.Settings;

public class CyteRelSettings : SettingsBase
{
    #region Constructors And Destructors

    /// <summary>
    /// Constructor.
    /// </summary>
    public CyteRelSettings()
    {
        // The sentinel is the only item until a scan succeeds; SelectedServer treats selecting it
        // as a request to run FindSQLServers rather than as a server name.
        Servers.Add("Find SQL Servers....");

        ConnectCommand = Command.CreateNew(Connect, "Connect to the server to get the available database");
        ClearCommand = Command.CreateNew(Clear, "Clear The Connection String");
    }

    #endregion

    #region Fields

    /// <summary>
    /// Bound list of server names; FindSQLServers clears and refills this same collection, so
    /// bindings to it see the new contents.
    /// </summary>
    private readonly ObservableCollection<string> servers = new();

    /// <summary>
    /// Stays null until a real server is selected, because choosing the sentinel never assigns it;
    /// NewServer relies on this null to decide whether a typed name may be added.
    /// </summary>
    private string selectedServer;

    private bool isWindowsAuthentication = true;

    private string username = String.Empty;

    private string password = String.Empty;

    /// <summary>
    /// Filled only after Connect has opened a connection and read the names.
    /// </summary>
    private readonly ObservableCollection<string> databases = new();

    private string selectedDatabase = String.Empty;

    /// <summary>
    /// Collapsed until Connect has listed the databases.
    /// </summary>
    private Visibility databaseVisibility = Visibility.Collapsed;

    private string connectionString = String.Empty;

    private bool revisionCheck;

    private readonly Logger logger = LogManager.GetCurrentClassLogger();

    #endregion

    #region Properties

    [XmlIgnore] public Command ConnectCommand { get; set; }

    [XmlIgnore] public Command ClearCommand { get; set; }
    
    /// <summary>
    /// Gets the servers.
    /// </summary>
    [XmlIgnore]
    public ObservableCollection<string> Servers
    {
        get { return servers; }
    }

    /// <summary>
    /// Gets or sets the selected server.
    /// </summary>
    [XmlIgnore]
    public string SelectedServer
    {
        get
        {
            return selectedServer;
        }

        set
        {
            // Re-selecting the current value does nothing: no scan and no notification.
            if (selectedServer != value)
            {
                // Selecting the sentinel starts a scan and leaves selectedServer unchanged; the
                // notification below still fires, so the bound selector re-reads the previous
                // value instead of keeping the sentinel as chosen.
                if (value == "Find SQL Servers....")
                {
                    FindSQLServers();
                }
                else
                {
                    selectedServer = value;
                }

                FirePropertyChanged("SelectedServer");
            }
        }
    }

    /// <summary>
    /// Gets or sets the new server.
    /// </summary>
    [XmlIgnore]
    public string NewServer
    {
        set
        {
            // A typed name is accepted only while no server has been selected; once selectedServer
            // holds a value, further text is ignored.
            if (selectedServer != null)
            {
                return;
            }

            if (string.IsNullOrEmpty(value) == false)
            {
                // Null or empty text is ignored; otherwise the name is appended and then selected
                // through SelectedServer, which raises its change notification.
                servers.Add(value);
                SelectedServer = value;
            }
        }
    }
    
    [XmlIgnore]
    public bool IsWindowsAuthentication
    {
        get
        {
            return isWindowsAuthentication;
        }

        set
        {
            isWindowsAuthentication = value;

            FirePropertyChanged("IsWindowsAuthentication");
            // Username is announced as changed too, so anything bound to it re-evaluates when the
            // authentication mode flips, although its value is untouched.
            FirePropertyChanged("Username");
        }
    }

    [XmlIgnore]
    public string Username
    {
        get
        {
            return username;
        }

        set
        {
            username = value;
            FirePropertyChanged("Username");
        }
    }

    [XmlIgnore]
    public string Password
    {
        get
        {
            return password;
        }

        set
        {
            password = value;
            FirePropertyChanged("Password");
        }
    }

    [XmlIgnore]
    public ObservableCollection<string> Databases
    {
        get
        {
            return databases;
        }
    }

    [XmlIgnore]
    public string SelectedDatabase
    {
        get
        {
            return selectedDatabase;
        }

        set
        {
            if (selectedDatabase == value)
            {
                return;
            }
            selectedDatabase = value;
            FirePropertyChanged("SelectedDatabase");

            // Each different database choice rebuilds ConnectionString from the current server and
            // credentials; changing the server, mode or credentials afterwards does not rebuild it
            // until another database is chosen.
            BuildConnectionString();
        }
    }

    [XmlIgnore]
    public Visibility DatabaseVisibility
    {
        get
        {
            return databaseVisibility;
        }
        set
        {
            databaseVisibility = value;
            FirePropertyChanged("DatabaseVisibility");
        }
    }

    public string ConnectionString
    {
        get { return connectionString; }
        set
        {
            connectionString = value;
            FirePropertyChanged("ConnectionString");
            // Every assignment marks the settings modified, even one that repeats the current
            // value.
            IsModified = true;
        }
    }

    public bool RevisionCheck
    {
        get { return revisionCheck; }
        set
        {
            revisionCheck = value;
            FirePropertyChanged("RevisionCheck");
            IsModified = true;
        }
    }

    #endregion

    #region Methods


    public bool Read(string path)
    {
        // The file name is fixed and joined with a backslash, e.g. path "C:\Cfg" gives
        // "C:\Cfg\CyteRelSettings.xml".
        string file = path + "\\" + "CyteRelSettings.xml";
        if (File.Exists(file) == false)
        {
            // A missing file is not an error: current values stay as they are and the settings
            // count as unmodified.
            IsModified = false;
            return true;
        }

        try
        {
            // Deserializing builds a separate CyteRelSettings through the public constructor; only
            // its two persisted values are copied onto this instance, so this object's bindings
            // and commands stay in place.
            XmlSerializer serializer = new(typeof(CyteRelSettings));

            // FileShare.ReadWrite lets the file be opened while another handle has it open for
            // writing.
            FileStream stream = new(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            CyteRelSettings read = (CyteRelSettings)serializer.Deserialize(stream);
            stream.Close();
            stream.Dispose();
            
            // These assignments go through the setters, which raise change notifications and set
            // IsModified.
            ConnectionString = read.ConnectionString;
            RevisionCheck = read.RevisionCheck;
        }
        catch (Exception e)
        {
            logger.Error(e);
            // On failure the error is logged, false is returned and IsModified is not reset.
            return false;
        }

        // Reset after copying, because the setters above marked the settings modified although
        // they now match the file.
        IsModified = false;

        return true;
    }

    /// <summary>
    /// Write out the settings file.
    /// </summary>
    /// <param name="path">Path to save to.</param>
    /// <returns>True if saved.</returns>
    public bool Write(string path)
    {
        // Nothing is written unless IsModified is set; this path still reports success.
        if (IsModified == false)
        {
            return true;
        }

        SetUserAndDate();
        string file = path + "\\" + "CyteRelSettings.xml";

        try
        {
            XmlSerializer serializer = new(typeof(CyteRelSettings));

            TextWriter textWriter = new StreamWriter(file);

            // XmlSerializer writes the public properties not marked XmlIgnore, here
            // ConnectionString and RevisionCheck plus any such inherited properties; StreamWriter
            // replaces an existing file.
            serializer.Serialize(textWriter, this);
            textWriter.Close();
        }
        catch (Exception e)
        {
            logger.Error(e);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Finds the SQL Servers available.
    /// </summary>
    private void FindSQLServers()
    {
        // The wait cursor is reset on every exit path below.
        Mouse.OverrideCursor = Cursors.Wait;

        // When the scan returns null or no rows, the existing list, including the sentinel, is
        // kept.
        DataTable servers = FindSQLServer.GetServers();
        if (servers == null)
        {
            Mouse.OverrideCursor = null;
            return;
        }

        if (servers.Rows.Count < 1)
        {
            Mouse.OverrideCursor = null;
            return;
        }

        List<string> cleanList = [];

        // Only the first column of each row is used and duplicates are dropped, e.g. rows "SRV2",
        // "SRV1", "SRV2" become "SRV1", "SRV2" after the sort.
        foreach (DataRow row in servers.Rows)
        {
            string item = row.ItemArray[0].ToString();

            if (cleanList.Contains(item) == false)
            {
                cleanList.Add(item);
            }
        }

        cleanList.Sort();

        // Clearing removes the sentinel too, so once a scan has found servers the list offers no
        // way to start another scan.
        this.servers.Clear();

        foreach (string item in cleanList)
        {
            this.servers.Add(item);
        }

        Mouse.OverrideCursor = null;
    }

    /// <summary>
    /// Connect to the server.
    /// </summary>
    private void Connect()
    {
        // Connecting needs a real server; the sentinel counts as none selected.
        if (string.IsNullOrEmpty(selectedServer) || selectedServer == "Find SQL Servers....")
        {
            MessageBox.Show("Please select a server to connect to", "Connect");
            return;
        }

        // Username and password are only required for SQL authentication.
        if (isWindowsAuthentication == false)
        {
            if (string.IsNullOrEmpty(username))
            {
                MessageBox.Show("Please enter a username for SQL Authentication", "Connect");
                return;
            }

            if (string.IsNullOrEmpty(password))
            {
                MessageBox.Show("Please enter a password for SQL Authentication", "Connect");
                return;
            }
        }

        // This string names no database; the query below addresses master explicitly to list them.
        string authString;
        if (IsWindowsAuthentication)
        {
            authString = "Server=" + selectedServer + ";Integrated Security=true;";
        }
        else
        {
            authString = "Server=" + selectedServer + ";User id=" + username + ";Password=" + password + ";";
        }

        List<string> dbNames = [];
        using (SqlConnection connection = new(authString))
        {
            // A failed open shows the exception message and returns before Databases is touched,
            // so an earlier list stays in place.
            try
            {
                connection.Open();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Connect");
                return;
            }
            
            // Names are collected first and copied into Databases only after the connection has
            // been disposed.
            using (SqlCommand command = new("Select name from master.dbo.sysdatabases", connection))
            {
                using (IDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        dbNames.Add(dataReader[0].ToString());
                    }
                }
            }
        }

        // The old list is replaced by the sorted names, and the picker is then made visible.
        databases.Clear();
        dbNames.Sort();
        foreach (string dbName in dbNames)
        {
            databases.Add(dbName);
        }

        DatabaseVisibility = Visibility.Visible;
    }

    /// <summary>
    /// Clear all but the servers.
    /// </summary>
    private void Clear()
    {
        // Only the connection string is emptied; servers, selection, credentials and the database
        // list keep their values, and the setter marks the settings modified.
        ConnectionString = "";
    }

    /// <summary>
    /// Build the connection string.
    /// </summary>
    private void BuildConnectionString()
    {
        // Example: server "SRV1", database "Parts" and integrated security give
        // "Server=SRV1;Database=Parts;Integrated Security=true;"; with SQL authentication the same
        // server and database are followed by User id and Password instead.
        if (isWindowsAuthentication)
        {
            ConnectionString = "Server=" + selectedServer + ";Database=" + selectedDatabase + ";Integrated Security=true;";
        }
        else
        {
            ConnectionString = "Server=" + selectedServer + ";Database=" + selectedDatabase + ";User id=" + username + ";Password=" + password + ";";

        }
    }

    #endregion
}
