using System;

namespace DravoVia
{
    /// <summary>
    /// A flag that may be unset (null) and tells its listeners when its value changes.
    /// </summary>
    public class ObservableFlag
    {
        private bool? _value;

        public event EventHandler ValueChanged;

        public ObservableFlag(bool? value)
        {
            _value = value;
        }

        public bool HasValue => _value.HasValue;

        public bool? Value
        {
            get => _value;
            set
            {
                if (_value != value)
                {
                    _value = value;
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
