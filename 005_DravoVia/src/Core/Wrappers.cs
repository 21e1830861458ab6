/*
 * Provides a change-notifying wrapper around one string, and a registry of System.Timers timers
 * that are created in one place and stopped together when the application closes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Timers;

namespace DravoVia.Core
{
    /// <summary>
    /// The value constructor sets the field directly, so no PropertyChanged is raised at creation;
    /// ToString returns Name.
    /// </summary>
    public class StringWrapper : INotifyPropertyChanged
    {
        private string _name = string.Empty;
        public string Name
        {
            get { return _name; }
            set { _name = value; FirePropertyChanged("Name"); }
        }

        public StringWrapper()
        {

        }

        public StringWrapper(string value)
        {
            _name = value;
        }

        public override string ToString()
        {
            return Name;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }

    public class TimerUtils
    {
        static List<System.Timers.Timer> allTimers = new List<System.Timers.Timer>();

        /// <summary>
        /// Duration is in milliseconds; repeat false fires Elapsed once, and autoStart false leaves
        /// Start to the caller. Each timer is recorded for ApplicationClosing to stop and dispose.
        /// </summary>
        public static System.Timers.Timer CreateTimer(long duration, ElapsedEventHandler elapsedEvent, bool repeat = false, bool autoStart = false)
        {
            var timer = new System.Timers.Timer(duration);
            timer.Elapsed += elapsedEvent;
            timer.AutoReset = repeat;
            allTimers.Add(timer);
            if (autoStart)
            {
                timer.Start();
            }
            return timer;
        }

        public static void ApplicationClosing()
        {
            foreach (var timer in allTimers)
            {
                timer.Stop();
                timer.Dispose();
            }
        }
    }
}
