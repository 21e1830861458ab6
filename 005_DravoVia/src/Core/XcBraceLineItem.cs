/*
 * Holds one brace line's name, parent name, count, direction flag, image key and entity list, and
 * raises change notifications so bound views refresh. DisplayName is computed from Count,
 * BraceName, ParentName and Adding rather than stored, so the setters of those four also announce
 * DisplayName. Every setter except Entities does nothing when the value is unchanged, so no event
 * fires for a repeated value.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DravoVia.Core
{
    public class XcBraceLineItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Default image key; only ImgSource reads or replaces it.
        /// </summary>
        private string _imgSrc = "BRACE_FOUND";
        private string _name = "";
        private int _cnt = 0;
        private string _parName = "";
        private bool _add;
        private List<XcEntity> _ents = new List<XcEntity>();

        public string ImgSource 
        {
            get { return _imgSrc; }
            set 
            {
                // ImgSource is not part of DisplayName, so only its own name is announced.
                if(_imgSrc != value)
                {
                    _imgSrc = value;
                    NotifyPropertyChanged("ImgSource");
                }
            }
        }

        public string BraceName 
        { 
            get { return _name; }
            set 
            {
                if(value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged("BraceName");
                    // DisplayName includes BraceName, so binders must hear that it changed too.
                    NotifyPropertyChanged("DisplayName");
                }
            }
        }

        public string ParentName 
        { 
            get { return _parName; }
            set
            {
                if(value != _parName)
                {
                    _parName = value;
                    NotifyPropertyChanged("ParentName");
                    NotifyPropertyChanged("DisplayName");
                }
            }
        }

        public int Count
        { 
            get { return _cnt; }
            set 
            {
                if(_cnt != value)
                {
                    _cnt = value;
                    NotifyPropertyChanged("Count");
                    NotifyPropertyChanged("DisplayName");
                }
            }
        }

        public bool Adding
        {
            get { return _add; } 
            set 
            {
                if(_add != value)
                {
                    _add = value;
                    NotifyPropertyChanged("Adding");
                    // Adding picks both the action and the preposition wording in DisplayName.
                    NotifyPropertyChanged("DisplayName");
                }
            }
        }

        public string DisplayName
        {
            get
            {
                // The text is rebuilt on every read, joining count, brace name, the two
                // Adding-dependent words and the parent name with single spaces.
                string action = Adding ? "add to" : "remove from";
                string attachment = Adding ? "to" : "from";
                return "Braceline #" + Count + ": " + BraceName + " " + action + " " + attachment + " " + ParentName;
            }
        }

        public List<XcEntity> Entities
        {
            get
            {
                // The list itself is handed out, so callers edit it in place and no notification
                // fires.
                return _ents;
            }
            // Assigning a new list raises no PropertyChanged, so views bound to Entities are not
            // told.
            set
            {
                _ents = value;
            }
        }

        #region INPC

        public event PropertyChangedEventHandler? PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            // Passes this item as sender, with the property name in the event arguments.
            PropertyChanged?.Invoke(this, new(info));
        }

        #endregion
    }
}
