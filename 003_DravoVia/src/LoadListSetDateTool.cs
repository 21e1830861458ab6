/*
 * Assigns erection dates to load-list pieces and filters the model view by date. Each date is
 * stored as a string in an entity's CustomData under the erectionDate key, parsed with
 * DateTime.Parse on every read and written back with ToString. OnStart rebuilds Dates and the
 * per-day CalendarTooltips from the whole flattened tree and picks a starting date. Selection
 * changes and the two commands then update SelectedDate, and while the tool is active each change
 * redraws through ShowByErectionDate. OnClose clears the colour overrides that the redraw applies.
 */
using System;
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class LoadListSetDateTool : ToolBase
    {
        public DateTime? _selectedDate;
        public DateTime _displayDate;
        Command _JumpToDateCommand;
        Command _SetDateCommand;
        bool _HidePreviousPieces;
        /// <summary>
        /// Full parsed timestamps of dated pieces, time of day included, which the calendar exposes
        /// as marked dates.
        /// </summary>
        private readonly HashSet<DateTime> _Dates = new HashSet<DateTime>();
        /// <summary>
        /// Keyed by the day only, so all pieces on one calendar day share an entry whose value is
        /// their mark numbers, each followed by ", ". For example, marks A1 at 08:00 and B2 at
        /// 15:30 on the same day give two entries in Dates but one tooltip, "A1, B2, ".
        /// </summary>
        private readonly Dictionary<DateTime, string> _CalendarTooltips = new Dictionary<DateTime, string>();
        private string _pieceSelectedText;

        public Command JumpToDateCommand
        {
            get { return _JumpToDateCommand; }
            set { _JumpToDateCommand = value; }
        }
        public Command SetDateCommand
        {
            get { return _SetDateCommand; }
            set { _SetDateCommand = value; }
        }

        public HashSet<DateTime> Dates
        {
            get { return _Dates; }
        }

        public Dictionary<DateTime, string> CalendarTooltips
        {
            get { return _CalendarTooltips; }
        }

        /// <summary>
        /// The setter raises no property change and does not redraw, so a new value takes effect at
        /// the next ShowByErectionDate call.
        /// </summary>
        public bool HidePreviousPieces
        {
            get { return _HidePreviousPieces; }
            set
            {
                _HidePreviousPieces = value;
            }
        }

        public DateTime? SelectedDate
        {
            get { return _selectedDate; }
            set
            {
                _selectedDate = value;
                // The redraw runs only while the tool is active, so an assignment made before the
                // tool starts just stores the value.
                if (IsActive)
                {
                    ShowByErectionDate(_selectedDate);
                }
                FirePropertyChanged("SelectedDate");
            }
        }

        public DateTime DisplayDate
        {
            get { return _displayDate; }
            set
            {
                _displayDate = value;
                FirePropertyChanged("DisplayDate");
            }
        }

        public string PieceSelectedText
        {
            get { return _pieceSelectedText; }
            set { _pieceSelectedText = value; }
        }

        public LoadListSetDateTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Professional, eDocType.IFC, eTreeStyle.Load_Lists, "Set Piece Dates", eCommandLocation.Meta, eCyteRelRequirements.None)
        {
            // Defaults to the current moment so the calendar has a date before OnStart chooses
            // one.
            SelectedDate = DateTime.Now;
            JumpToDateCommand = Command.CreateNew(Command_JumpToDate, "ju");
            SetDateCommand = Command.CreateNew(Command_SetDate, "se");
        }

        protected override void OnStart()
        {
            // Both collections are readonly and reused, so they are emptied before being rebuilt
            // from the current tree.
            Dates.Clear();
            CalendarTooltips.Clear();
            // With nothing selected, the tool opens on the latest dated piece; with a selection,
            // it opens on that piece's date through Command_JumpToDate.
            if (_mainVM.ActiveDoc.SelectedEntity == null)
            {
                // MinValue acts as a "no dated piece found" marker and is replaced by the current
                // moment below.
                DateTime latestDate = DateTime.MinValue;
                foreach (XcEntity ent in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
                {
                    if (ent.CustomData.ContainsKey(LoadListPositionDataKeys.erectionDate))
                    {
                        DateTime entDate = DateTime.Parse(ent.CustomData[LoadListPositionDataKeys.erectionDate]);
                        Dates.Add(entDate);
                        DateTime key = new DateTime(entDate.Year, entDate.Month, entDate.Day);
                        if (CalendarTooltips.ContainsKey(key))
                        {
                            CalendarTooltips[key] += ent.MarkNumber + ", ";
                        }
                        else
                        {
                            CalendarTooltips[key] = ent.MarkNumber + ", ";
                        }
                        if (entDate > latestDate)
                        {
                            latestDate = entDate;
                        }
                    }
                }
                if (latestDate == DateTime.MinValue)
                {
                    latestDate = DateTime.Now;
                }
                SelectedDate = latestDate;
                DisplayDate = (DateTime)SelectedDate;

                // Setting SelectedDate redraws only when the tool is active, so this explicit call
                // redraws whatever the IsActive state is.
                ShowByErectionDate(SelectedDate);
            }
            else
            {
                // This is the same scan as above without tracking the latest date, because the
                // starting date comes from the selection instead.
                foreach (XcEntity ent in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
                {
                    if (ent.CustomData.ContainsKey(LoadListPositionDataKeys.erectionDate))
                    {
                        DateTime entDate = DateTime.Parse(ent.CustomData[LoadListPositionDataKeys.erectionDate]);
                        Dates.Add(entDate);
                        DateTime key = new DateTime(entDate.Year, entDate.Month, entDate.Day);
                        if (CalendarTooltips.ContainsKey(key))
                        {
                            CalendarTooltips[key] += ent.MarkNumber + ", ";
                        }
                        else
                        {
                            CalendarTooltips[key] = ent.MarkNumber + ", ";
                        }
                    }
                }

                Command_JumpToDate();
            }

            Window = new LoadListSetDateWindow(this);
        }

        protected override void OnClose()
        {
            // Resets every override colour, including the red that ShowByErectionDate puts on
            // undated pieces.
            foreach (XcEntity ent in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
            {
                if (ent.Geometry != null)
                {
                    ent.Geometry.OverrideDrawColor = null;
                }
            }
        }

        /// <summary>
        /// Resolves a date from the selected entity, then from its parent, and otherwise keeps the
        /// current date. It does nothing when there is no selection or the tool is inactive.
        /// Assigning SelectedDate triggers the redraw, and DisplayDate moves the calendar view to
        /// that date.
        /// </summary>
        private void Command_JumpToDate()
        {
            XcEntity ent = _mainVM.ActiveDoc.SelectedEntity;
            if (ent != null && IsActive)
            {
                DateTime? date = null;
                if (ent.CustomData.ContainsKey(LoadListPositionDataKeys.erectionDate))
                {
                    date = DateTime.Parse(ent.CustomData[LoadListPositionDataKeys.erectionDate]);
                }
                else if (ent.Parent != null && ent.Parent.CustomData.ContainsKey(LoadListPositionDataKeys.erectionDate))
                {
                    date = DateTime.Parse(ent.Parent.CustomData[LoadListPositionDataKeys.erectionDate]);
                }
                else
                {
                    date = SelectedDate;
                }
                SelectedDate = date;
                DisplayDate = (DateTime)SelectedDate;
            }
        }

        /// <summary>
        /// Writes SelectedDate to each selected entity in one of three places: the entity's own key
        /// if it has one, else its parent's key if the parent has one, else a new key on the
        /// entity. The entity's mark is moved from the old day's tooltip to the new day's tooltip.
        /// </summary>
        private void Command_SetDate()
        {
            foreach (XcEntity ent in _mainVM.ActiveDoc.SelectedEntities)
            {
                if (ent.CustomData.ContainsKey(LoadListPositionDataKeys.erectionDate))
                {
                    DateTime entDate = DateTime.Parse(ent.CustomData[LoadListPositionDataKeys.erectionDate]);
                    DateTime oldKey = new DateTime(entDate.Year, entDate.Month, entDate.Day);
                    if (Dates.Contains(entDate))
                    {
                        Dates.Remove(entDate);
                        // Removes the first occurrence of the mark plus the single character after
                        // it, which is the comma of its ", " suffix.
                        string str = CalendarTooltips[oldKey].Remove(CalendarTooltips[oldKey].IndexOf(ent.MarkNumber), ent.MarkNumber.Length + 1);
                        CalendarTooltips[oldKey] = str;
                    }
                    // The nullable's ToString writes the DateTime's default string form, which
                    // later scans read back with DateTime.Parse.
                    ent.CustomData[LoadListPositionDataKeys.erectionDate] = SelectedDate.ToString();
                    Dates.Add((DateTime)SelectedDate);
                    DateTime key = new DateTime(((DateTime)SelectedDate).Year, ((DateTime)SelectedDate).Month, ((DateTime)SelectedDate).Day);
                    if (CalendarTooltips.ContainsKey(key))
                    {
                        CalendarTooltips[key] += ent.MarkNumber + ", ";
                    }
                    else
                    {
                        CalendarTooltips[key] = ent.MarkNumber + ", ";
                    }
                }
                else if (ent.Parent != null && ent.Parent.CustomData.ContainsKey(LoadListPositionDataKeys.erectionDate))
                {
                    // Writing the parent's key changes the date that Command_JumpToDate resolves
                    // for any child without its own key, but the tooltip records only the selected
                    // entity's mark.
                    DateTime entDate = DateTime.Parse(ent.Parent.CustomData[LoadListPositionDataKeys.erectionDate]);
                    DateTime oldKey = new DateTime(entDate.Year, entDate.Month, entDate.Day);
                    if (Dates.Contains(oldKey))
                    {
                        Dates.Remove(oldKey);
                        CalendarTooltips[oldKey] = CalendarTooltips[oldKey].Remove(CalendarTooltips[oldKey].IndexOf(ent.MarkNumber), ent.MarkNumber.Length + 1);
                    }
                    ent.Parent.CustomData[LoadListPositionDataKeys.erectionDate] = SelectedDate.ToString();
                    Dates.Add((DateTime)SelectedDate);
                    DateTime key = new DateTime(((DateTime)SelectedDate).Year, ((DateTime)SelectedDate).Month, ((DateTime)SelectedDate).Day);
                    if (CalendarTooltips.ContainsKey(key))
                    {
                        CalendarTooltips[key] += ent.MarkNumber + ", ";
                    }
                    else
                    {
                        CalendarTooltips[key] = ent.MarkNumber + ", ";
                    }
                }
                else
                {
                    // Add is used here because this branch runs only when the key is absent.
                    ent.CustomData.Add(LoadListPositionDataKeys.erectionDate, SelectedDate.ToString());
                    Dates.Add((DateTime)SelectedDate);
                    DateTime key = new DateTime(((DateTime)SelectedDate).Year, ((DateTime)SelectedDate).Month, ((DateTime)SelectedDate).Day);
                    if (CalendarTooltips.ContainsKey(key))
                    {
                        CalendarTooltips[key] += ent.MarkNumber + ", ";
                    }
                    else
                    {
                        CalendarTooltips[key] = ent.MarkNumber + ", ";
                    }
                }
            }

            // HashSet and Dictionary raise no change notifications when mutated in place, so the
            // bindings are told explicitly before the view is redrawn.
            FirePropertyChanged("Dates");
            FirePropertyChanged("CalendarTooltips");
            ShowByErectionDate(SelectedDate);
            _mainVM.Refresh();
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            // Keeps the calendar in step with the current selection while the tool is open.
            if (propertyName == "SelectedEntity" && IsActive)
            {
                Command_JumpToDate();
            }
        }

        /// <summary>
        /// Switches the document to the Load_Lists tree and then walks every item, clearing
        /// highlights and setting visibility and colour from each item's own erection date. A null
        /// date or a missing active document makes this a no-op.
        /// </summary>
        public void ShowByErectionDate(DateTime? date)
        {
            if (date != null && _mainVM.ActiveDoc != null)
            {
                _mainVM.ActiveDoc.SetTree(eTreeStyle.Load_Lists);
                foreach (XcEntity entity in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
                {
                    entity.IsHighlighted = false;
                    if (entity.CustomData.ContainsKey(LoadListPositionDataKeys.erectionDate))
                    {
                        DateTime erectionDate = DateTime.Parse(entity.CustomData[LoadListPositionDataKeys.erectionDate]);
                        if (entity.Geometry != null)
                        {
                            // Only red is cleared, so override colours set by other code survive;
                            // red is reserved for undated pieces and is reapplied below on each
                            // pass.
                            if (entity.Geometry.OverrideDrawColor == XcColor.Red)
                            {
                                entity.Geometry.OverrideDrawColor = null;
                            }
                        }
                        // Visibility changes only when HidePreviousPieces is false; otherwise
                        // dated pieces keep whatever visibility they already had.
                        if (!HidePreviousPieces)
                        {
                            // The comparison uses day precision. With a selected date at 14:00,
                            // pieces dated that day at 09:00 or 18:00 are shown, and a piece dated
                            // the next day is hidden.
                            if (erectionDate.Date <= ((DateTime)date).Date)
                            {
                                entity.IsVisible = true;
                                continue;
                            }
                            entity.IsVisible = false;
                        }
                    }
                    else
                    {
                        // Undated pieces are painted red to flag them, except pieces that are
                        // currently selected.
                        if (entity.Geometry != null && !entity.IsSelected)
                            entity.Geometry.OverrideDrawColor = XcColor.Red;
                    }
                }
                // Refreshes once after the loop rather than per entity.
                _mainVM.Refresh();
            }
        }
    }
}
