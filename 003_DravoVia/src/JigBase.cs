using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class JigBase : InputEventsBase
    {
		private static readonly Dictionary<string, JigBase> _runningJigs = new Dictionary<string, JigBase>();

		/// <summary>
		/// Gets the running jigs, which are keyed by type name
		/// </summary>
		/// <value>The running jigs.</value>
		public static Dictionary<string, JigBase> RunningJigs
        {
            get { return _runningJigs; }
        }

		public event EventHandler OnJigStart;
		public event EventHandler OnJigEnd;

		private bool _continuous;

		protected readonly MainWindowViewModel _mainVM;


		/// <summary>
		/// Gets or sets a value indicating whether this instance of <see cref="T:XceleRAYtor.JigBase"/> is continuous.
		/// </summary>
		/// <value><c>true</c> if continuous; otherwise, <c>false</c>.</value>
		public bool Continuous {
			get { return _continuous; }
			set { _continuous = value; }
		}
		
		
		private bool _suppressContinuous;
		
		
		/// <summary>
		/// Gets or sets a value indicating whether this instance of <see cref="T:XceleRAYtor.JigBase"/> suppress continuous.
		/// </summary>
		/// <value><c>true</c> if suppress continuous; otherwise, <c>false</c>.</value>
		public bool SuppressContinuous {
			get { return _suppressContinuous; }
			set { _suppressContinuous = value; }
		}
		
		public XcLayer Layer = new XcLayer();


		/// <summary>
		/// Gets a value indicating whether this instance of <see cref="T:XceleRAYtor.JigBase"/> is running.
		/// </summary>
		/// <value>if a Jig is running.</value>
        public bool Running
        {
            get { return RunningJigs.ContainsKey(this.GetType().Name); }
        }


		/// <summary>
		/// Initializes a new instance of the <see cref="XceleRAYtor.JigBase"/> class.
		/// </summary>
		/// <param name="mainVM">Main view model.</param>
        public JigBase(MainWindowViewModel mainVM)
        {
            this._mainVM = mainVM;
            this.InputEventsEnabled = false;
        }


		/// <summary>
		/// Stops all jigs.
		/// </summary>
		public static void StopAllJigs()
        {
            // Turn off the Continuous flag so End doesn't restart the jig, then restore it
            foreach (var jig in new List<JigBase>(RunningJigs.Values))
            {
                var continuous = jig.Continuous;
                jig.Continuous = false;
                jig.End();
                jig.Continuous = continuous;
            }
        }

		/// <summary>
		/// Start this instance.
		/// </summary>
		public virtual void Start()
        {
            if (this.Running) return;
            var type = this.GetType();
			// add the Jig to the active context
			RunningJigs[type.Name] = this;
            this.Attach();
            _mainVM.Scene.AddLayer(type.ToString(), Layer);
			OnJigStart?.Invoke(this, null);
		}

		/// <summary>
		/// End this instance.
		/// </summary>
		public virtual void End()
        {
            if (!this.Running) return;
            var type = this.GetType();
            RunningJigs.Remove(type.Name);
            this.Detach();
            _mainVM.Scene.RemoveLayer(type.ToString());
			OnJigEnd?.Invoke(this, null);
			Layer.Clear();
            if (this.Continuous && !this.SuppressContinuous)
                this.Start();
        }

        private void Attach()
        {
            _mainVM.PropertyChanged += OnMainVMPropertyChanged;
            this.InputEventsEnabled = true;
            if (_mainVM.ActiveDoc != null)
                _mainVM.ActiveDoc.PropertyChanged += OnActiveDocPropertyChanged;
        }

        private void Detach()
        {
            _mainVM.PropertyChanged -= OnMainVMPropertyChanged;
            this.InputEventsEnabled = false;
            if (_mainVM.ActiveDoc != null)
                _mainVM.ActiveDoc.PropertyChanged -= OnActiveDocPropertyChanged;
        }

		/// <summary>
		/// Raises the main vm property changed event.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Property changed event args</param>
	    private void OnMainVMPropertyChanged(object sender, PropertyChangedEventArgs e)
	    {
	        OnMainVMPropertyChanged(e.PropertyName);
	    }
		
		/// <summary>
		/// Raises the active document property changed event.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Property changed event args</param>
        private void OnActiveDocPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnActiveDocPropertyChanged(e.PropertyName);
        }

		/// <summary>
		/// Raises the main vm property changed event and triggers the jig using the property name.
		/// </summary>
		/// <param name="propertyName">Property name.</param>
        public virtual void OnMainVMPropertyChanged(string propertyName)
        {
        }

		/// <summary>
		/// Raises the active document property changed event and triggers the jig context using the property name.
		/// </summary>
		/// <param name="propertyName">Property name.</param>
        protected virtual void OnActiveDocPropertyChanged(string propertyName)
        {
        }


		/// <summary>
		/// Whether user presses Control key
		/// </summary>
		public bool IsCtrlPressed()
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) ||
                Keyboard.IsKeyDown(Key.RightCtrl))
            {
                return true;
            }
            return false;
        }

    }
}
