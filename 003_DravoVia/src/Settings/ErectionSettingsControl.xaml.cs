/*
 * Code-behind for a settings panel that binds itself as its own DataContext. Add and remove events
 * from ActivitiesList are forwarded to AddAutoActivity and DeleteAutoActivity on the DataContext,
 * cast to ErectionSettings. A combo box picks its first entry when it loads.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for ErectionSettingsControl.xaml
    /// </summary>
    public partial class ErectionSettingsControl : UserControl
    {
		#region Constructor

		public ErectionSettingsControl()
		{
			InitializeComponent();
			this.DataContext = this;
			ActivitiesList.AddedItem += new System.EventHandler<CollectionChangeEventArgs>(ActivitiesList_AddedItem);
			ActivitiesList.RemovedItem += new System.EventHandler<CollectionChangeEventArgs>(ActivitiesList_RemovedItem);
		}


		#region Events

		/// <summary>
		/// Setting both SelectedItem and SelectedIndex to entry 0 makes the box open on its first
		/// item instead of blank.
		/// </summary>
		private void AutomaticActivities_Loaded(object sender, RoutedEventArgs e)
		{
			(sender as ComboBox).SelectedItem = (sender as ComboBox).Items[0];
			(sender as ComboBox).SelectedIndex = 0;
		}
		/// <summary>
		/// The event args are ignored: each add event requests one new auto activity.
		/// </summary>
		void ActivitiesList_AddedItem(object sender, CollectionChangeEventArgs e)
		{
			(this.DataContext as ErectionSettings).AddAutoActivity();
		}

		void ActivitiesList_RemovedItem(object sender, CollectionChangeEventArgs e)
		{
			(this.DataContext as ErectionSettings).DeleteAutoActivity();
		}

		#endregion
		#endregion
	}
}
