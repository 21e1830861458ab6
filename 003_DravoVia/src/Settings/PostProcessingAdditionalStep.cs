/*
 * View model for an extra post-processing step, holding a name, position index, note text,
 * optional note-link file path and a critical flag. Each setter raises a change notification. Two
 * commands either pick the link file through an open-file dialog or clear it, and both notify
 * "NoteLink". The commands are XmlIgnore, so only the data is serialized. ToString returns the
 * step name for display.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Win32;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class PostProcessingAdditionalStep : ViewModelBase
    {
        private string _stepname = "New Step";
        private int _steppositionindex;
        /// <summary>
        /// The note starts as an empty string, while the link starts as null. Clearing the link
        /// returns it to null.
        /// </summary>
        private string _note = "";
        private string _notelink;
        private bool _iscritical;
        private Command _chooseClosingNoteLinkCommand;
        private Command _deleteClosingNoteLinkCommand;

        public string StepName
        {
            get => this._stepname;
            set
            {
                this._stepname = value;
                this.FirePropertyChanged("StepName");
            }
        }

        public int StepPositionIndex
        {
            get => this._steppositionindex;
            set
            {
                this._steppositionindex = value;
                this.FirePropertyChanged("StepPositionIndex");
            }
        }

        public string Note
        {
            get => _note;
            set
            {
                this._note = value;
                this.FirePropertyChanged("Note");
            }
        }

        public string NoteLink
        {
            get => this._notelink;
            set
            {
                this._notelink = value;
                this.FirePropertyChanged("NoteLink");
            }
        }

        public bool IsCritical
        {
            get => this._iscritical;
            set
            {
                this._iscritical = value;
                this.FirePropertyChanged("IsCritical");
            }
        }

        [XmlIgnore]
        public Command ChooseClosingNoteLinkCommand
        {
            get => this._chooseClosingNoteLinkCommand;
            set => this._chooseClosingNoteLinkCommand = value;
        }

        [XmlIgnore]
        public Command DeleteClosingNoteLinkCommand
        {
            get => this._deleteClosingNoteLinkCommand;
            set => this._deleteClosingNoteLinkCommand = value;
        }

        public PostProcessingAdditionalStep()
        {
            // The commands are built per instance, including instances created while
            // deserializing.
            this.ChooseClosingNoteLinkCommand = Command.CreateNew(new Action(this.ChooseClosingNoteLink), "Select the tooltip html file that will appear as a popup during postprocessing");
            this.DeleteClosingNoteLinkCommand = Command.CreateNew(new Action(this.DeleteClosingNoteLink), "Remove the tooltip html file");
        }

        public void ChooseClosingNoteLink()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The dialog has no filter or initial folder, so any file can be chosen.
            bool? nullable = openFileDialog.ShowDialog();
            bool flag = true;
            // Continues only when ShowDialog returns true. False or null, meaning the dialog was
            // cancelled or closed, leaves the link unchanged.
            if (!(nullable.GetValueOrDefault() == flag & nullable.HasValue))
                return;
            // Writing the field and then raising "NoteLink" has the same effect as assigning
            // NoteLink through its setter.
            this._notelink = openFileDialog.FileName;
            this.FirePropertyChanged("NoteLink");
        }

        public void DeleteClosingNoteLink()
        {
            this._notelink = null;
            this.FirePropertyChanged("NoteLink");
        }

        /// <summary>
        /// Returns null when StepName has been set to null.
        /// </summary>
        public override string ToString() => this.StepName;
    }
}
