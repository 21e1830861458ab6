/*
 * Holds an erection material's code and description and raises a change notification on each set,
 * which EBOMSettings uses to mark itself modified.
 */
using System.ComponentModel;
using NLog;
using System.Xml.Serialization;
using NLog;
using DravoVia.UI;

namespace DravoVia.Settings;

public class XcErectionMaterial : ViewModelBase
{
	private string material = "";

	private string materialDescription = "";

	public string Code
	{
		get
		{
			return material;
		}
		set
		{
			material = value;
			FirePropertyChanged("Code");
		}
	}

	public string Description
	{
		get
		{
			return materialDescription;
		}
		set
		{
			materialDescription = value;
			FirePropertyChanged("Description");
		}
	}
}
