/*
 * Describes one projector for binding and XML storage. Name, IP, MAC, FormAssigned, FormPath and
 * ProjectorDistance are serialized, while Serial, Firmware, IsOnline and ID are XmlIgnore and hold
 * values only while the program runs. Only FormAssigned, FormPath, Name and IsOnline raise change
 * notifications. Two projectors are equal when name, IP, MAC and serial all match, and ToString
 * supplies the label shown for one.
 */
#region

using System.Xml.Serialization;
using DravoVia.UI;

#endregion

namespace DravoVia.Settings;

public class Projector : ViewModelBase
{
    #region Fields

    private string name = string.Empty;

    private string ip = string.Empty;

    private string mac = string.Empty;

    private string serial = string.Empty;

    private string firmware = string.Empty;

    private bool isOnline = false;

    /// <summary>
    /// ID holds -1 until it is assigned.
    /// </summary>
    private int id = -1;
    
    private bool _FormAssigned;

    private string _FormPath = "";
    private string _ProjectorDistance = "";

    #endregion

    #region Properties
    
    public bool FormAssigned
    {
        get
        {
            return _FormAssigned;
        }
        set
        {
            // Assigning the current value returns early with no notification; FormPath behaves the
            // same way.
            if (value == _FormAssigned)
            {
                return;
            }
            _FormAssigned = value;
            FirePropertyChanged("FormAssigned");
        }
    }
    
    public string FormPath
    {
        get
        {
            return _FormPath;
        }
        set
        {
            if (value == _FormPath)
            {
                return;
            }
            _FormPath = value;
            FirePropertyChanged("FormPath");
        }
    }
    
    public string ProjectorDistance
    {
        get
        {
            return _ProjectorDistance;
        }
        set
        {
            // This property, like IP, MAC, Serial, Firmware and ID, stores without raising a
            // change notification, so bound views do not refresh when it changes.
            _ProjectorDistance = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            name = value;
            FirePropertyChanged("Name");
        }
    }

    public string IP
    {
        get
        {
            return ip;
        }

        set
        {
            ip = value;
        }
    }

    public string MAC
    {
        get
        {
            return mac;
        }

        set
        {
            mac = value;
        }
    }

    [XmlIgnore]
    public string Serial
    {
        get
        {
            return serial;
        }

        set
        {
            serial = value;
        }
    }

    [XmlIgnore]
    public string Firmware
    {
        get
        {
            return firmware;
        }

        set
        {
            firmware = value;
        }
    }

    [XmlIgnore]
    public bool IsOnline
    {
        get
        {
            return isOnline;
        }

        set
        {
            isOnline = value;
            FirePropertyChanged("IsOnline");
        }
    }

    [XmlIgnore]
    public int ID
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    #endregion

    #region Methods

    public override bool Equals(object obj)
    {
        if (obj is not Projector other)
        {
            return false;
        }

        // Serial takes part in equality although it is never serialized; after loading from XML it
        // keeps its default empty string until set.
        if (name == other.name && ip == other.ip && mac == other.mac && serial == other.serial)
        {
            return true;
        }

        return false;
    }

    public override int GetHashCode()
    {
        // Combines the IP, MAC and serial hashes with the multiplier 397, treating null as 0. Name
        // is left out, which still gives equal projectors equal hashes because Equals requires all
        // three to match. The hash changes whenever IP, MAC or Serial is reassigned.
        return ((((ip != null ? ip.GetHashCode() : 0) * 397) ^ (mac != null ? mac.GetHashCode() : 0)) * 397) ^ (serial != null ? serial.GetHashCode() : 0);
    }

    public override string ToString()
    {
        // A projector with a null or empty name is shown by its IP address.
        if (string.IsNullOrEmpty(name))
        {
            return ip;
        }

        return name;
    }

    #endregion
}
