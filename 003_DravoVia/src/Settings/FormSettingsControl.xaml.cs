using System.Windows;
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia.Settings
{
	/// <summary>
	/// Interaction logic for FormSettingsControl.xaml
	/// </summary>
	public partial class FormSettingsControl : UserControl
	{
		public FormSettingsControl()
		{
			InitializeComponent();

		}
	}
}
