/*
 * Holds the OptIntoBeta flag and reads and writes it as XML in the given folder. Read copies
 * values from a deserialized instance and then clears IsModified. Write saves only when IsModified
 * is set.
 */
using NLog;
using System;
using System.IO;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings
{
	public class GeneralCompanySettings : SettingsBase
	{
		#region Constructor
		public GeneralCompanySettings()
		{
		}
		#endregion

		#region Properties

		#region OptIntoBeta

		private bool _optIntoBeta = false;

		public bool OptIntoBeta
		{
			get { return _optIntoBeta; }
			set
			{
				_optIntoBeta = value;
				// IsModified is set on every assignment, even of the same value.
				IsModified = true;
				FirePropertyChanged("OptIntoBeta");
			}
		}
		#endregion


		#region Fields

		private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

		#endregion
        #endregion
        #region Read
        public bool Read(string path)
		{
			string filename = path + FilenameConstants.GeneralSettings;

			// With no file, the current value is kept and success is reported.
			if (!File.Exists(filename))
			{
				IsModified = false;
				return true;
			}

			try
			{
				XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(GeneralCompanySettings));
				System.IO.FileStream fs = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				GeneralCompanySettings objSettings = (GeneralCompanySettings)ser.Deserialize(fs);
				fs.Close();
				fs.Dispose();
				// Assigning through the setter sets IsModified, which is why it is cleared after
				// the try block.
				OptIntoBeta = objSettings.OptIntoBeta;
			}
			catch (Exception ex)
			{

				// On failure the error is logged, false is returned, and IsModified is left as it
				// was.
				this.logger.Error(ex);
				return false;
			}

			IsModified = false;
			return true;
		}
        #endregion
        #region Write
        public bool Write(string path)
		{
			// Unchanged settings report success without writing.
			if (!this.IsModified)
			{
				return true;
			}

			this.SetUserAndDate();

			string filename = path + FilenameConstants.GeneralSettings;
			try
			{
				XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(GeneralCompanySettings));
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
	}
}
