/*
 * View model for one entry in a release list. It carries the item's name, job, drawing, pour flag,
 * loading state, status text and a map of errors keyed by error text. Only IsLoading and Status
 * raise change notifications. Setting Status also refreshes the derived ErrorString and
 * Visibility, so after Errors changes, Status must be set for bindings to show the change.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DravoVia.Database;
using DravoVia.UI;

namespace DravoVia
{
    public class ReleaseWindowItem : ViewModelBase
    {
        string itemName;
        bool isLoading = false;
        string status = "Ready For Release Generation";
        bool? isPourTwo;
        Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();
        PtJob job;
        PtDrawing drawing;

        public ReleaseWindowItem()
        {
        }

        #region Public Properties

        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        public bool? IsPourTwo
        {
            get { return isPourTwo; }
            set
            {
                isPourTwo = value; 
            }
        }

        public Visibility Visibility
        {
            // Visible when any error key differs from "Error Parsing Grid"; an empty map, or one
            // holding only that key, hides it.
            get { return Errors.Any(a => a.Key != "Error Parsing Grid") ? Visibility.Visible : Visibility.Hidden; }
        }

        public bool IsLoading
        {
            get { return isLoading; }
            set
            {
                isLoading = value; 
                FirePropertyChanged("IsLoading");
            }
        }

        public string Status
        {
            get { return status; }
            set
            {
                status = value;
                FirePropertyChanged("Status");
                FirePropertyChanged("ErrorString");
                FirePropertyChanged("Visibility");
            }
        }

        public string ErrorString
        {
            get { return ToString(); }
        }

        public Dictionary<string, List<string>> Errors
        {
            get { return errors; }
            set { errors = value; }
        }
        public PtJob Job
        {
            get { return job; }
            set { job = value; }
        }
        public PtDrawing Drawing
        {
            get { return drawing; }
            set { drawing = value; }
        }
        #endregion
        /// <summary>
        /// Reports the first key other than "No Errors", in the dictionary's enumeration order; an
        /// empty map, or one holding only "No Errors", gives "Piece Has No Errors".
        /// </summary>
        public override string ToString()
        {
            if (!Errors.Any(a => a.Key != "No Errors"))
                return "Piece Has No Errors";
            return Errors.First(a => a.Key != "No Errors").Key;
        }
    }
}
