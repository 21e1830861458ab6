/*
 * Holds a catalogue of erection materials and a list of connections, and loads or saves both as
 * XML in a fixed file under a given folder. Each connection owns entries that point to a material
 * instance; Read sorts both lists and relinks every entry to the matching catalogue material by
 * Code, and Write first drops entries with no coded material or a zero quantity. The constructor's
 * handlers set IsModified on list changes and on item edits, skipping two connection properties.
 * The commands add or remove entries in the selected connection, and FindConnection picks a
 * connection by Id and job number.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using NLog;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings;

public class EBOMSettings : SettingsBase
{
	private ObservableCollection<XcErectionMaterial> erectionMaterials = new ObservableCollection<XcErectionMaterial>();

	private ObservableCollection<EBOMSettingsConnection> connections = new ObservableCollection<EBOMSettingsConnection>();

	private XcErectionMaterial selectedErectionMaterial;

	private EBOMSettingsConnection selectedConnection;

	private Logger Logger = LogManager.GetCurrentClassLogger();

	[XmlIgnore]
	public Command AddErectionMaterialCommand { get; set; }

	[XmlIgnore]
	public Command DeleteErectionMaterialCommand { get; set; }

	public ObservableCollection<XcErectionMaterial> ErectionMaterials
	{
		get
		{
			return erectionMaterials;
		}
		set
		{
			erectionMaterials = value;
		}
	}

	public ObservableCollection<EBOMSettingsConnection> Connections
	{
		get
		{
			return connections;
		}
		set
		{
			connections = value;
		}
	}

	[XmlIgnore]
	public XcErectionMaterial SelectedErectionMaterial
	{
		get
		{
			return selectedErectionMaterial;
		}
		set
		{
			selectedErectionMaterial = value;
			FirePropertyChanged("SelectedErectionMaterial");
		}
	}

	[XmlIgnore]
	public EBOMSettingsConnection SelectedConnection
	{
		get
		{
			return selectedConnection;
		}
		set
		{
			selectedConnection = value;
			FirePropertyChanged("SelectedConnection");
		}
	}

	public EBOMSettings()
	{
		AddErectionMaterialCommand = Command.CreateNew(AddErectionMaterial, "Add");
		DeleteErectionMaterialCommand = Command.CreateNew(DeleteErectionMaterial, "Delete");
		// Same tracking as for conversion rules: any list action marks the settings modified, and
		// each added material is hooked so its own edits do too.
		ErectionMaterials.CollectionChanged += delegate(object _, NotifyCollectionChangedEventArgs a)
		{
			if (a.Action == NotifyCollectionChangedAction.Add)
			{
				foreach (object newItem in a.NewItems)
				{
					((XcErectionMaterial)newItem).PropertyChanged += delegate
					{
						base.IsModified = true;
					};
				}
			}
			base.IsModified = true;
		};
		Connections.CollectionChanged += delegate(object _, NotifyCollectionChangedEventArgs a)
		{
			if (a.Action == NotifyCollectionChangedAction.Add)
			{
				foreach (object newItem2 in a.NewItems)
				{
					((EBOMSettingsConnection)newItem2).PropertyChanged += delegate(object _, PropertyChangedEventArgs a)
					{
            // Changes to AllJobNumbers or E3DReferenceObject on a connection do not mark the
            // settings modified; every other property change does.
            if (a.PropertyName == "AllJobNumbers" || a.PropertyName == "E3DReferenceObject") return;
						base.IsModified = true;
					};
				}
			}
			base.IsModified = true;
		};
	}

  /// <summary>
  /// Does nothing without a selected connection; the new blank entry is selected so it can be
  /// filled in, and if it is still incomplete at Write time it is removed there.
  /// </summary>
  private void AddErectionMaterial()
  {
    if (SelectedConnection == null) return;
    EBOMSettingsConnectionErectionMaterial item = new EBOMSettingsConnectionErectionMaterial();
    SelectedConnection.ErectionMaterial.Add(item);
    SelectedConnection.SelectedErectionMaterial = item;
  }

  private void DeleteErectionMaterial()
  {
    if (SelectedConnection == null) return;
    if (SelectedConnection.SelectedErectionMaterial == null) return;
    // The connection's SelectedErectionMaterial is not reset here.
    SelectedConnection.ErectionMaterial.Remove(SelectedConnection.SelectedErectionMaterial);
  }
  
  /// <summary>
  /// Among connections with this Id, returns the one whose JobNumbers contains jobNumber, else the
  /// one with an empty JobNumber, else null. With Id "C1" on a connection with empty JobNumber and
  /// on one listing "J7", passing "J7" yields the second, while "J9" or no job number yields the
  /// first.
  /// </summary>
  public EBOMSettingsConnection FindConnection(string id, string? jobNumber = null)
  {
    var matches = Connections.Where(a => a.Id == id).ToList();
    if (matches.Count == 0) return null;
    if (jobNumber == null) return matches.FirstOrDefault( a => string.IsNullOrEmpty(a.JobNumber));
    var jobMatch = matches.FirstOrDefault( a => a.JobNumbers.Contains(jobNumber));
    if (jobMatch == null)
    {
      return matches.FirstOrDefault( a => string.IsNullOrEmpty(a.JobNumber));
    }
    return jobMatch;
  }

	public bool Read(string? path)
	{
    // Both lists are cleared so the defaults or the file's contents replace them.
    ErectionMaterials.Clear();
		Connections.Clear();
		string text = path + "\\XceleRAYtor.EBOM.xml";
		if (!File.Exists(text))
		{
			InitializeDefaults();
			base.IsModified = false;
			return true;
		}
    try
		{
			FileStream fileStream = new FileStream(text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(EBOMSettings));
			EBOMSettings eBOMSettings = (EBOMSettings)xmlSerializer.Deserialize(fileStream);
			fileStream.Close();
			fileStream.Dispose();

      var materials = eBOMSettings.ErectionMaterials.ToList();
      // Materials are sorted by Code and connections by Id using AlphanumComparator before being
      // added.
      materials.Sort((a, b) => new AlphanumComparator().Compare(a.Code, b.Code));
			var connections = eBOMSettings.Connections.ToList();
      connections.Sort((a, b) => new AlphanumComparator().Compare(a.Id, b.Id));
			// Materials must be added before connections so that the relinking below can find
			// them.
			foreach (XcErectionMaterial erectionMaterial in materials)
			{
        ErectionMaterials.Add(erectionMaterial);
			}
			foreach (EBOMSettingsConnection connection in connections)
			{
				foreach (EBOMSettingsConnectionErectionMaterial item in connection.ErectionMaterial)
				{
					var c = item;
					// Swaps the entry's deserialized material copy for the catalogue instance with
					// the same Code; when no Code matches, the entry is left with null and is then
					// dropped by the next Write.
					c.ErectionMaterial = ErectionMaterials.FirstOrDefault(a => a.Code == c.ErectionMaterial?.Code);
				}
				Connections.Add(connection);
			}
		}
		catch (Exception error)
		{
			Logger.Error(error);
			return false;
		}
		// The Adds above set IsModified through the handlers, so it is cleared after loading.
		base.IsModified = false;
		return true;
	}

	public bool Write(string? path)
	{
		if (!base.IsModified)
		{
			return true;
		}
		foreach (EBOMSettingsConnection connection in Connections)
		{
			// ToList takes a snapshot so entries can be removed from the collection being
			// filtered. An entry is dropped if it has no material, its material's Code is null or
			// empty, or its Quantity is exactly 0.
			foreach (EBOMSettingsConnectionErectionMaterial item in connection.ErectionMaterial.Where((EBOMSettingsConnectionErectionMaterial a) => a.ErectionMaterial == null || string.IsNullOrEmpty(a.ErectionMaterial.Code) || a.Quantity == 0f).ToList())
			{
				connection.ErectionMaterial.Remove(item);
			}
		}
		SetUserAndDate();
		string text = path + "\\XceleRAYtor.EBOM.xml";
		try
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(EBOMSettings));
			TextWriter textWriter = new StreamWriter(text);
			xmlSerializer.Serialize(textWriter, this);
			textWriter.Close();
		}
		catch (Exception error)
		{
			Logger.Error(error);
			return false;
		}
		return true;
	}
}
