/*
 * Holds seven view alias strings, each backed by a field with a default, and saves them as XML in
 * a view.config file inside a given folder. Every property setter marks the object modified and
 * raises a change notification, so user edits and loading take the same path. Read copies values
 * from a deserialized instance into this one and then clears the modified flag. Write saves only
 * while that flag is set.
 */
using NLog;
using System;
using System.IO;
using System.Xml.Serialization;

namespace DravoVia.Settings
{
  public class ViewSettings : SettingsBase
  {
    public string IsometricViewAlias
    {
      get { return _isometricViewAlias; }
      set
      {
        _isometricViewAlias = value;
        IsModified = true;
        FirePropertyChanged("IsometricViewAlias");
      }
    }
    public string TopViewAlias
    {
      get { return _topViewAlias; }
      set
      {
        _topViewAlias = value;
        IsModified = true;
        FirePropertyChanged("TopViewAlias");
      }
    }
    public string BottomViewAlias
    {
      get { return _bottomViewAlias; }
      set
      {
        _bottomViewAlias = value;
        IsModified = true;
        FirePropertyChanged("BottomViewAlias");
      }
    }
    public string LeftViewAlias
    {
      get { return _leftViewAlias; }
      set
      {
        _leftViewAlias = value;
        IsModified = true;
        FirePropertyChanged("LeftViewAlias");
      }
    }
    public string RightViewAlias
    {
      get { return _rightViewAlias; }
      set
      {
        _rightViewAlias = value;
        IsModified = true;
        FirePropertyChanged("RightViewAlias");
      }
    }
    public string FrontViewAlias
    {
      get { return _frontViewAlias; }
      set
      {
        _frontViewAlias = value;
        IsModified = true;
        FirePropertyChanged("FrontViewAlias");
      }
    }
    public string BackViewAlias
    {
      get { return _backViewAlias; }
      set
      {
        _backViewAlias = value;
        IsModified = true;
        FirePropertyChanged("BackViewAlias");
      }
    }



    /// <summary>
    /// These defaults apply when no file exists, and to any alias element missing from the XML,
    /// because the serializer fills a freshly constructed instance.
    /// </summary>
    private string _isometricViewAlias = "F8";
    private string _topViewAlias = "F1";
    private string _bottomViewAlias = "F2";
    private string _leftViewAlias = "F3";
    private string _rightViewAlias = "F4";
    private string _frontViewAlias = "F5";
    private string _backViewAlias = "F6";

    private readonly Logger _logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to create the instance it fills.
    /// </summary>
    public ViewSettings()
    {
    }

    public bool Read(string path)
    {
      // The file name is appended after a backslash, so a path ending in a separator yields a
      // doubled one.
      string settingsPath = path + "\\view.config";

      // A missing file is not an error: the defaults stay and the result is true.
      if (!File.Exists(settingsPath))
      {
        IsModified = false;
        return true;
      }

      try
      {
        XmlSerializer xmlS = new(typeof(ViewSettings));
        // FileShare.ReadWrite allows opening the file while another handle has it open for
        // writing.
        FileStream f = new(settingsPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

        ViewSettings settings = (ViewSettings)xmlS.Deserialize(f);

        f.Close();
        f.Dispose();

        // Assigning through the setters raises one notification per alias and sets IsModified,
        // which is cleared once the copy succeeds.
        IsometricViewAlias = settings.IsometricViewAlias;
        TopViewAlias = settings.TopViewAlias;
        BottomViewAlias = settings.BottomViewAlias;
        LeftViewAlias = settings.LeftViewAlias;
        RightViewAlias = settings.RightViewAlias;
        FrontViewAlias = settings.FrontViewAlias;
        BackViewAlias = settings.BackViewAlias;
      }
      catch (Exception e)
      {
        // Any read or parse failure is logged and reported as false.
        _logger.Error(e);
        return false;
      }

      IsModified = false;

      return true;
    }

    public bool Write(string path)
    {
      // An unmodified object is not written, and this still counts as success.
      if (!IsModified)
        return true;

      SetUserAndDate();

      string settingsPath = path + "\\view.config";

      try
      {
        XmlSerializer xmlS = new(typeof(ViewSettings));
        // StreamWriter creates the file or replaces its whole content.
        TextWriter w = new StreamWriter(settingsPath);
        xmlS.Serialize(w, this);

        w.Close();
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
