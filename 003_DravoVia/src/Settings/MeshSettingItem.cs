using System;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Defines an individual mesh setting.
    /// </summary>
    public class MeshSettingItem : ViewModelBase
    {
        /// <summary>
        /// Preset code.
        /// </summary>
        private String code = "Black";

        /// <summary>
        /// Gets or sets the code for the mesh setting.
        /// </summary>
        public String Code
        {
            get { return this.code; }
            set
            {
                this.code = value;
                this.FirePropertyChanged(nameof(this.Code));
            }
        }

        /// <summary>
        /// Preset value.
        /// </summary>
        private float value = 0;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public float Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.FirePropertyChanged(nameof(this.Value));
            }
        }

        /// <summary>
        /// Preset rounding type
        /// </summary>
        private String roundingType = nameof(Res.ROUNDINGTYPE_UP);

        /// <summary>
        /// Gets or sets the RoundingType value.
        /// </summary>
        public String RoundingType
        {
            get { return this.roundingType; }
            set
            {
                this.roundingType = value;
                this.FirePropertyChanged(nameof(this.RoundingType));
            }
        }

        /// <summary>
        /// Preset rounding position
        /// </summary>
        private String roundingPosition = nameof(Res.ROUNDINGPOS_MIDDLE);

        /// <summary>
        /// Gets or sets the RoundingPosition value.
        /// </summary>
        public String RoundingPosition
        {
            get { return this.roundingPosition; }
            set
            {
                this.roundingPosition = value;
                this.FirePropertyChanged(nameof(this.RoundingPosition));
            }
        }

        /// <summary>
        /// String representation of the object.
        /// </summary>
        /// <returns>
        /// The code for the mesh setting
        /// </returns>
        public override String ToString()
        {
            return this.code;
        }
    }
}
