/*
 * Holds cell coloring rules per table and per column, stores them as XML in a dcolors.xml file
 * inside a given folder, and works out which color a given cell value should get. MarkDataSettings
 * owns the TableSetting list, each TableSetting owns its ColumnSetting rules, and each days-till
 * column owns its DaysTillItem thresholds. Column property changes are re-raised by their table,
 * and table additions or changes set IsModified, which decides whether Write does anything. Read
 * replaces the current tables with those in the file, and GetSettingColor then looks rules up by
 * table and column name.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using NLog;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Settings;

public class MarkDataSettings : SettingsBase
{
    private ObservableCollection<TableSetting> _Tables = [];
    /// <summary>
    /// Getter-only; XmlSerializer fills the existing collection when deserializing, and the
    /// constructor's CollectionChanged hook keeps IsModified in step with it.
    /// </summary>
    public ObservableCollection<TableSetting> Tables
    {
        get { return _Tables; }
    }

    private TableSetting _SelectedTable;
    [XmlIgnore]
    public TableSetting SelectedTable
    {
        get { return _SelectedTable; }
        set 
        { 
            _SelectedTable = value; 
            FirePropertyChanged("SelectedTable");
        }
    }

    private ColumnSetting _SelectedColumn;
    [XmlIgnore]
    public ColumnSetting SelectedColumn
    {
        get { return _SelectedColumn; }
        set { _SelectedColumn = value; FirePropertyChanged("SelectedColumn"); }
    }


    private Logger Logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Names of every eTableColumnType member, in the same string form that
    /// ColumnSetting.ColumnType stores and compares against.
    /// </summary>
    public string[] ColumnTypes
    {
        get
        {
            return Enum.GetNames(typeof(eTableColumnType));
        }
    }


    /// <summary>
    /// Hooks each newly added table so its property changes also set IsModified; any collection
    /// change, including Clear and Remove, marks the settings modified.
    /// </summary>
    private void TablesChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
            foreach (TableSetting item in e.NewItems)
            {
                item.PropertyChanged += ItemChanged;
            }
        }

        IsModified = true;
    }

    private void ItemChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        IsModified = true;
    }

    [XmlIgnore]
    public char[] IllegalChars
    {
        get
        {
            return _IllegalChars;
        }
    }


    private readonly char[] _IllegalChars = ['/', '.'];

    [XmlIgnore]
    public Command AddDaysTillCommand { get { return AddDaysTillCommand_; } }
    private readonly Command AddDaysTillCommand_;


    [XmlIgnore]
    public Command DeleteDaysTillCommand { get { return DeleteDaysTillCommand_; } }
    private readonly Command DeleteDaysTillCommand_;

    /// <summary>
    /// Tables added after the CollectionChanged hook is attached, whether by the UI or by Read, are
    /// tracked for modification.
    /// </summary>
    public MarkDataSettings()
    {
        AddDaysTillCommand_ = Command.CreateNew(AddDaysTillCommand_Executed, "Add");
        DeleteDaysTillCommand_ = Command.CreateNew(DeleteDaysTillCommand_Executed, "Delete");
        _Tables.CollectionChanged += TablesChanged;
    }

    /// <summary>
    /// Adds a threshold with the DaysTillItem defaults (5 days, red) to the selected column; does
    /// nothing when no column is selected.
    /// </summary>
    private void AddDaysTillCommand_Executed()
    {
        if (SelectedColumn == null)
        {
            return;
        }

        DaysTillItem nItem = new DaysTillItem();
        SelectedColumn.DaysTillItems.Add(nItem);
    }

    /// <summary>
    /// Removes the selected column's SelectedDaysTill entry; nothing happens without both a
    /// selected column and a selected entry.
    /// </summary>
    private void DeleteDaysTillCommand_Executed()
    {
        if (SelectedColumn == null)
        {
            return;
        }

        DaysTillItem toRemove = SelectedColumn.SelectedDaysTill;

        if (toRemove != null)
        {
            SelectedColumn.DaysTillItems.Remove(toRemove);
        }
    }


    /// <summary>
    /// Returns null whenever no rule applies: an unknown table or column (the first name match
    /// wins), coloring turned off, or an empty or "__NULL__" cell value. Otherwise the column type
    /// picks the rule, and because the ColumnType flags are mutually exclusive, at most one branch
    /// runs.
    /// </summary>
    public Color? GetSettingColor(string tableName, string columnName, string cellValue, System.Data.DataRow row)
    {
        var table = _Tables.Where(t => t.Name == tableName).FirstOrDefault();
        if (table == null)
        {
            return null;
        }

        var column = table.Columns.Where(c => c.Name == columnName).FirstOrDefault();
        if (column == null)
        {
            return null;
        }

        if (!column.IsColoringEnabled)
        {
            return null;
        }

        if (string.IsNullOrEmpty(cellValue))
        {
            return null;
        }
        if (cellValue == "__NULL__")
        {
            return null;
        }

        // Entered-value types (String, Decimal, Int, User) color any non-empty value.
        if (column.HasEnteredValueChecked)
        {
            return column.Color;
        }
        else if (column.HasCheckMarkChecked)
        {
            // The comparison ignores case, so "True" and "true" both match; any other text gets no
            // color.
            if (cellValue.ToUpper() == "TRUE")
            {
                return column.Color;
            }
        }
        else if (column.DaysTillChecked)
        {
            // Dates that cannot be parsed fall through to null; parsing follows the current
            // culture.
            if (DateTime.TryParse(cellValue, out var date))
            {
                // When an override column is named and that row's cell holds text, the override
                // takes precedence over the thresholds; a DBNull cell converts to an empty string
                // and so does not override. A transparent OverrideColor means the overridden cell
                // gets no color.
                if (!string.IsNullOrEmpty(column.Override))
                {
                    var overrideCell = row[column.Override];
                    if (overrideCell != null && !string.IsNullOrEmpty(overrideCell.ToString()))
                    {
                        // We need to override
                        if (column.OverrideColor != Colors.Transparent)
                        {
                            return column.OverrideColor;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }

                // Uses fractional days from now, so a date 3.5 days ahead gives 3.5 and a past
                // date gives a negative value.
                var now = DateTime.Now;
                double daysBetween = (date - now).TotalDays;

                // OrderBy ascending so we can early exit.
                foreach (var item in column.DaysTillItems.OrderBy(o => o.DaysTill))
                {
                    // With thresholds 2 and 7, a daysBetween of 3.5 fails 2 and matches 7,
                    // returning that item's color; 8 matches neither and the cell gets null; any
                    // negative value matches 2.
                    if (daysBetween <= item.DaysTill)
                    {
                        return item.Color;
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Returns true without touching the file when nothing has changed. Otherwise it serializes the
    /// whole object except XmlIgnore members, overwriting the file, and it logs and returns false
    /// on any failure.
    /// </summary>
    public bool Write(string path)
    {
        if (IsModified)
        {
            SetUserAndDate();

            // The file is always dcolors.xml directly inside path.
            var file = path + @"\dcolors.xml";

            try
            {
                var mySerializer = new XmlSerializer(typeof(MarkDataSettings));
                using StreamWriter myWriter = new StreamWriter(file);
                mySerializer.Serialize(myWriter, this);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Clears the current tables first, so a read that fails while deserializing leaves the list
    /// empty. A missing file is not an error: the settings stay empty and unmodified, and true is
    /// returned.
    /// </summary>
    public bool Read(string path)
    {
        // Clear raises CollectionChanged, which sets IsModified; the IsModified = false at the end
        // of a successful read undoes that.
        Tables.Clear();

        var file = path + @"\dcolors.xml";

        if (!File.Exists(file))
        {
            IsModified = false;
            return true;
        }

        try
        {
            var mySerializer = new XmlSerializer(typeof(MarkDataSettings));
            using FileStream myFstream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            MarkDataSettings data = (MarkDataSettings)mySerializer.Deserialize(myFstream);

            // Items are re-added to this instance's collection so that TablesChanged subscribes to
            // them here; the deserialized object itself is then dropped.
            foreach (var item in data.Tables)
            {
                Tables.Add(item);
                FirePropertyChanged("Tables");
            }


            SelectedTable = data.SelectedTable;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return false;
        }

        IsModified = false;
        return true;
    }
}

/// <summary>
/// Re-raises column changes as its own PropertyChanged notifications, which the owning
/// MarkDataSettings turns into IsModified.
/// </summary>
public class TableSetting : ViewModelBase
{
    private string _Name = "Table1";
    public string Name
    {
        get { return _Name; }
        set
        {
            _Name = value;
            FirePropertyChanged("Name");
        }
    }

    private ObservableCollection<ColumnSetting> _Columns = [];
    public ObservableCollection<ColumnSetting> Columns
    {
        get { return _Columns; }
    }

    public TableSetting()
    {
        _Columns.CollectionChanged += ColumnSettingsChanged;
    }

    /// <summary>
    /// Subscribes to added columns and raises "Columns" for every change, removals included.
    /// </summary>
    private void ColumnSettingsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
            foreach (ColumnSetting item in e.NewItems)
            {
                item.PropertyChanged += ItemChanged;
            }
        }
        FirePropertyChanged("Columns");
    }

    /// <summary>
    /// Forwards any property change of a column as an "ItemChanged" notification so the owning
    /// settings see it.
    /// </summary>
    private void ItemChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        FirePropertyChanged("ItemChanged");
    }
}

public class ColumnSetting : ViewModelBase
{
    private string _Name = "Column1";
    public string Name
    {
        get { return _Name; }
        set
        {
            _Name = value;
            FirePropertyChanged("Name");
        }
    }


    /// <summary>
    /// Stored as the enum name rather than the enum value; the three flag properties below are
    /// derived from it by string comparison.
    /// </summary>
    private string _ColumnType = eTableColumnType.String.ToString();
    public string ColumnType
    {
        get { return _ColumnType; }
        // Also raises the derived flags, since they have no setters of their own and bindings to
        // them would otherwise keep stale values.
        set
        {
            _ColumnType = value;
            FirePropertyChanged("ColumnType");
            FirePropertyChanged("HasEnteredValueChecked");
            FirePropertyChanged("HasCheckMarkChecked");
            FirePropertyChanged("DaysTillChecked");
        }
    }

    private bool _IsColoringEnabled = false;
    public bool IsColoringEnabled
    {
        get { return _IsColoringEnabled; }
        set 
        { 
            _IsColoringEnabled = value; 
            FirePropertyChanged("IsColoringEnabled");
        }
    }

    /// <summary>
    /// True for String, Decimal, Int and User; any other type, CheckMark and DaysTill among them,
    /// gives false.
    /// </summary>
    public bool HasEnteredValueChecked
    {
        get
        {
            if (_ColumnType == eTableColumnType.String.ToString() ||
                _ColumnType == eTableColumnType.Decimal.ToString() ||
                _ColumnType == eTableColumnType.Int.ToString() ||
                _ColumnType == eTableColumnType.User.ToString())
            {
                return true;
            }
            return false;
        }
    }

    public bool HasCheckMarkChecked
    {
        get
        {
            if (_ColumnType == eTableColumnType.CheckMark.ToString())
            {
                return true;
            }
            return false;
        }
    }

    public bool DaysTillChecked
    {
        get
        {
            if (_ColumnType == eTableColumnType.DaysTill.ToString())
            {
                return true;
            }
            return false;
        }
    }


    private Color _Color = Colors.Red;
    public Color Color
    {
        get { return _Color; }
        set { _Color = value; FirePropertyChanged("Color"); }
    }


    /// <summary>
    /// Name of a DataRow column that GetSettingColor checks for days-till rules; a null or empty
    /// value turns the override off.
    /// </summary>
    private string _Override = null;
    public string Override
    {
        get { return _Override; }
        set 
        { 
            _Override = value; 
            FirePropertyChanged("Override");
        }
    }


    private Color _OverrideColor = Colors.LightGreen;
    public Color OverrideColor
    {
        get { return _OverrideColor; }
        set { _OverrideColor = value; FirePropertyChanged("OverrideColor"); }
    }

    private ObservableCollection<DaysTillItem> _DaysTillItems = [];
    public ObservableCollection<DaysTillItem> DaysTillItems
    {
        get { return _DaysTillItems; }
    }

    private DaysTillItem _SelectedDaysTill;
    public DaysTillItem SelectedDaysTill
    {
        get { return _SelectedDaysTill; }
        set { _SelectedDaysTill = value; FirePropertyChanged("SelectedDaysTill"); }
    }

    public ColumnSetting()
    {
    }

    /// <summary>
    /// Resets the fields to the same defaults as the initializers, then applies the given name and
    /// type without raising change notifications.
    /// </summary>
    public ColumnSetting(string columnName, string columnType)
    {
        _Name = "Column1";
        _ColumnType = eTableColumnType.String.ToString();
        _Color = Colors.Red;
        _OverrideColor = Colors.LightGreen;
        _DaysTillItems = [];

        _Name = columnName;
        _ColumnType = columnType;
    }
}

public class DaysTillItem : ViewModelBase
{
    /// <summary>
    /// Threshold in days, compared with the fractional days until the cell's date; a cell takes the
    /// color of the smallest threshold it does not exceed.
    /// </summary>
    private double _DaysTill = 5;
    public double DaysTill
    {
        get { return _DaysTill; }
        set
        {
            _DaysTill = value;
            FirePropertyChanged("DaysTill");
        }
    }

    private Color _Color = Colors.Red;
    public Color Color
    {
        get { return _Color; }
        set { _Color = value; FirePropertyChanged("Color"); }
    }

    private string _Link;
    public string Link
    {
        get { return _Link; }
        set { _Link = value; FirePropertyChanged("Link"); }
    }
}
