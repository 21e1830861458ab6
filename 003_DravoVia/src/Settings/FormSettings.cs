/*
 * Keeps the list of forms, each a named set of offsets and spacing with an optional OBJ file, and
 * loads and saves that list as XML. UI commands add a form, delete the selected one, or set its
 * file through a file picker. Every collection change, and every property notification from a form
 * added to the list, sets IsModified, which Write checks before saving. Read and
 * InitializeDefaults refill the list and then clear IsModified. XcForm loads its OBJ file into
 * Model only when LoadModel is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Microsoft.Win32;
using NLog;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Settings
{
	public class FormSettings : SettingsBase  
	{
		#region Properties


		#region AddFormCommand

		private Command _addForm;

		/// <summary>
		/// Commands and the selection are XmlIgnore'd, so only Forms and base data reach the file.
		/// </summary>
		[XmlIgnore]
		public Command AddFormCommand
		{
			get { return _addForm; }
			set { _addForm = value; }
		}
		#endregion

		#region DeleteFormCommand

		private Command _deleteForm;

		[XmlIgnore]
		public Command DeleteFormCommand
		{
			get { return _deleteForm; }
			set { _deleteForm = value; }
		}
		#endregion

		#region ChooseObjCommand

		private Command _chooseObj;

		[XmlIgnore]
		public Command ChooseObjCommand
		{
			get { return _chooseObj; }
			set { _chooseObj = value; }
		}
		#endregion
        
        
		#region Forms

		/// <summary>
		/// Read fills this instance in place, so handlers attached to CollectionChanged stay
		/// attached.
		/// </summary>
		private ObservableCollection<XcForm> _forms = new ObservableCollection<XcForm>();

		public ObservableCollection<XcForm> Forms
		{
			get { return _forms; }
		}
		#endregion

        #region SelectedForm

        private XcForm _selectedForm;

        [XmlIgnore]
        public XcForm SelectedForm
        {
            get { return _selectedForm; }
            set
            {
                _selectedForm = value;
                this.FirePropertyChanged("SelectedForm");
            }
        }
        #endregion
		#endregion

        #region Fields
		private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
		#endregion

		#region Constructor

		public FormSettings()
		{
			AddFormCommand = Command.CreateNew(AddForm, "Add Form");
			DeleteFormCommand = Command.CreateNew(DeleteForm, "Delete Selected Form");
			ChooseObjCommand = Command.CreateNew(ChooseObj, "Open File Picker");
			Forms.CollectionChanged += new NotifyCollectionChangedEventHandler(Forms_CollectionChanged);
		}

		#region Events

		private void Forms_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Only Add attaches the property listener, but every action, including Remove and the
			// Reset from Clear, marks the settings modified.
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				foreach (XcForm item in e.NewItems)
				{
					item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
				}
			}
			this.IsModified = true;
		}

		void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.IsModified = true;
		}

		private void AddForm()
		{
			XcForm form = new XcForm();
			Forms.Add(form);
		}

		private void DeleteForm()
		{
			// With one form left, Count is 1, so the message is shown and nothing is removed; the
			// list never drops below one form through this command.
			if (this.Forms.Count <
				2)
			{
				MainWindowViewModel.Instance.DisplayMessage("Cannot remove form. Must have at least one form in list.");
				return;
			}

			// With no selection, the command does nothing.
			if (_selectedForm != null)
			{
				this.Forms.Remove(_selectedForm);
			}
		}

		private void ChooseObj()
		{
			if (_selectedForm == null)
			{
				return;
			}

			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "OBJ Files | *.obj";
			// ShowDialog returns a nullable bool; only true assigns, so cancelling leaves Filename
			// unchanged.
			if (dlg.ShowDialog() == true)
			{
				_selectedForm.Filename = dlg.FileName;
			}
		}

		#endregion

		#region IXcSerializable

		protected override void InitializeDefaults()
		{
			XcForm dataForm = new XcForm();
			dataForm.Name = "Packaged";
			_forms.Add(dataForm);
		}

		public XcForm GetForm(string name)
		{
			// The match is exact and case-sensitive; with duplicate names the first wins, and the
			// result is null when none match.
			return _forms.Where(x => x.Name == name).FirstOrDefault();
		}

		/// <summary>
		/// Reads the forms from the settings folder
		/// </summary>
		public bool Read(string path)
		{
			// Clearing first means an exception during deserialization leaves Forms empty.
			_forms.Clear();

			// The file name is joined by plain concatenation, so path must already end with a
			// separator.
			string filename = path + FilenameConstants.FormsConfig;

			if (!File.Exists(filename))
			{
				this.InitializeDefaults();
				// InitializeDefaults added a form, which set IsModified; resetting it keeps
				// defaults from being written unless edited.
				this.IsModified = false;
				return true;
			}

			try
			{
				System.IO.FileStream fs = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(FormSettings));
				// A whole FormSettings is deserialized, but only its Forms are copied over.
				FormSettings objSettings = (FormSettings)ser.Deserialize(fs);
				fs.Close();
				fs.Dispose();
				var list = objSettings.Forms.ToList();
				// Forms are added in the order AlphanumComparator gives for their Names.
				list.Sort((x, y) => new AlphanumComparator().Compare(x.Name, y.Name));
				foreach (var form in list)
				{
					this.Forms.Add(form);
				}
			}
			catch (Exception ex)
			{
				this.logger.Error(ex);
				return false;
			}

			// Each Add above fired Forms_CollectionChanged and set IsModified, so it is cleared
			// after a successful load.
			this.IsModified = false;
			return true;
		}

		/// <summary>
		/// Called to write the file
		/// </summary>
		public bool Write(string path)
		{
			// Unchanged settings report success without touching the file.
			if (!this.IsModified)
			{
				return true;
			}

			this.SetUserAndDate();

			string filename = path + FilenameConstants.FormsConfig;
			try
			{
				XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(FormSettings));
				// StreamWriter creates the file, or overwrites an existing one.
				TextWriter txtWriter = new StreamWriter(filename);
				ser.Serialize(txtWriter, this);
				txtWriter.Close();
			}
			catch (Exception ex)
			{
				this.logger.Error(ex);
				return false;
			}
			return true;
		}
		#endregion
		#endregion
	}

	public class XcForm : ViewModelBase
	{
		#region Properties

		#region Filename

		private string _file;
		public string Filename
		{
			get { return _file; }
			set { _file = value; base.FirePropertyChanged("Filename"); }
		}
		#endregion


		#region Name

		/// <summary>
		/// AddForm also starts with this name, so after one AddForm on the default list two forms
		/// are called "Packaged", and GetForm("Packaged") returns the first.
		/// </summary>
		private string _name = "Packaged";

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
        

		#region StartXOffset

		private double _startXOffset;

		/// <summary>
		/// Gets or sets the start x offset.
		/// </summary>
		/// <value>The start x offset.</value>
		public double StartXOffset
		{
			get { return _startXOffset; }
            set
            {
                _startXOffset = value;
                base.FirePropertyChanged("StartXOffset");
            }
		}
		#endregion

		#region StartYOffset

		private double _startYOffset;

		/// <summary>
		/// Gets or sets the start y offset.
		/// </summary>
		/// <value>The start y offset.</value>
		public double StartYOffset
		{
			get { return _startYOffset; }
			set
			{
				// Unlike the other setters, assigning an equal value raises no notification, so it
				// also does not set IsModified on the owning FormSettings.
				if (value.Equals(_startYOffset))
				{
					return;
				}
				_startYOffset = value;
				this.FirePropertyChanged("StartYOffset");
			}
		}
		#endregion


		#region Spacing

		private double _spacing = 5;

		public double Spacing
		{
			get { return _spacing; }
            set
            {
                _spacing = value;
                base.FirePropertyChanged("Spacing");
            }
		}
		#endregion


		#region Model

		private XcModel _model;

		/// <summary>
		/// Not saved, and get-only; it stays null until LoadModel reads a file.
		/// </summary>
		[XmlIgnore]
		public XcModel Model
		{
			get { return _model; }
		}
		#endregion
        
        #endregion

		public XcForm()
		{
			
		}

		public void LoadModel()
		{
			// A missing or empty file name, or a file that does not exist, returns silently and
			// keeps any Model already loaded.
			if (string.IsNullOrEmpty(_file))
			{
				return;
			}

			if (!File.Exists(_file))
			{
				return;
			}

			// Only the Model of the read result is kept.
			var data = ObjReader.Read(_file, null);
			_model = data.Model;
		}
	}
}
