/*
 * Two bindable settings types are defined here. Activity is a named entry whose ActivityCommand,
 * created in its constructor, raises the ActivityClicked event when executed. AutoActivityItem
 * groups Activity entries under a name and two comma-separated class lists, IfcClasses and
 * TeklaClasses. Its parameterless constructor listens to the Activities collection and reports
 * every change to it as a change of the "Activities" property.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Xml.Serialization;
using DravoVia.UI;

namespace DravoVia.Settings
{
	public class Activity : ViewModelBase
	{
		#region Properties


		#region Name

		private string _name = "";

		public string Name
		{
			get { return _name; }
			set
			{
				_name = value;
				base.FirePropertyChanged("Name");
			}
		}

		#endregion

		#region ActivityCommand

		private Command _command;

		/// <summary>
		/// XmlIgnore keeps the command out of saved XML; deserialization runs the parameterless
		/// constructor, so a loaded Activity still gets its own command.
		/// </summary>
		[XmlIgnore]
		public Command ActivityCommand
		{
			get { return _command; }
			set { _command = value; }
		}
		#endregion


		#region ActivityClicked

		public event EventHandler ActivityClicked;
		#endregion

        
		#endregion

		#region Constructor

		public Activity()
		{
			// Binding the command to AutomaticActivityClicked makes executing ActivityCommand the
			// only path shown here that raises ActivityClicked.
			_command = Command.CreateNew(AutomaticActivityClicked, "Automatic Activity");
		}

		#endregion

		#region Events

		/// <summary>
		/// Fire the ActivityClicked event :
		/// Called when the activity command is executed
		/// </summary>
		private void AutomaticActivityClicked()
		{
			// With no subscribers the event is null, and invoking it would throw; handlers receive
			// null as their event args, so they must not read them.
			if (ActivityClicked != null)
			{
				ActivityClicked(this, null);
			}
		}
		#endregion
	}

	public class AutoActivityItem : ViewModelBase
	{
		#region Properties


		#region Name

		private string _name = "";

		public string Name
		{
			get { return _name; }
            set
            {
                _name = value;
                base.FirePropertyChanged("Name");
            }
		}

		#endregion


		#region IfcClasses

		private string _ifcClasses = "";

		/// <summary>
		/// IFC classes (comma separated) whose pieces get this item's activities
		/// </summary>
		public string IfcClasses
		{
			get { return _ifcClasses; }
			set
			{
				_ifcClasses = value;
				base.FirePropertyChanged("IfcClasses");
			}
		}

		#endregion


		#region TeklaClasses

		private string _teklaClasses = "";

		/// <summary>
		/// Tekla classes (comma separated) whose pieces get this item's activities
		/// </summary>
		public string TeklaClasses
		{
			get { return _teklaClasses; }
			set
			{
				_teklaClasses = value;
				base.FirePropertyChanged("TeklaClasses");
			}
		}

		#endregion


		#region Activities

		private ObservableCollection<Activity> _activities = new ObservableCollection<Activity>();

		/// <summary>
		/// Get-only, so callers and the serializer fill this same collection instead of replacing
		/// it.
		/// </summary>
		public ObservableCollection<Activity> Activities
		{
			get { return _activities; }
		}

		#endregion

        
		#endregion

		#region Constructor

		public AutoActivityItem()
		{
			// Any add, remove, move or replace in Activities raises "Activities" through the
			// handler below, so bindings on the item refresh.
			_activities.CollectionChanged += _activities_CollectionChanged;
		}

		#region Events

		private void _activities_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			base.FirePropertyChanged("Activities");
		}
		#endregion

		public AutoActivityItem(string name)
		{
			// The field is set directly, so constructing with a name raises no "Name"
			// notification.
			_name = name;
			_activities = new ObservableCollection<Activity>();
		}

		public override string ToString()
		{
			// Text-only displays of the item show its Name; an empty name shows as empty text.
			return _name;
		}
		#endregion
	}
}
