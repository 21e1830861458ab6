/*
 * Holds one concrete record as plain mutable properties with no validation or logic; the
 * parameterless primary constructor sets nothing, so the strings start as null and MixCodeGUID as
 * the default Guid until a caller assigns them.
 */
using System;
namespace DravoVia.Database
{
    /// <summary>
    /// Represents the concrete design elements for structural design
    /// </summary>
    public class SWConcrete()
    {
        private string _SWComponentName;
        private string _MixCode;
        private Guid _MixCodeGUID;
        /// <summary>
        /// Weight and Volume are kept as text, so any numeric parsing or unit handling is left to
        /// whoever reads them.
        /// </summary>
        private string _Weight;
        private string _Volume;
        public string SWComponentName
        {
            get => _SWComponentName;
            set => _SWComponentName = value;
        }

        public string MixCode
        {
            get => _MixCode;
            set => _MixCode = value;
        }

        public Guid MixCodeGUID
        {
            get => _MixCodeGUID;
            set => _MixCodeGUID = value;
        }

        public string Weight
        {
            get => _Weight;
            set => _Weight = value;
        }

        public string Volume
        {
            get => _Volume;
            set => _Volume = value;
        }
    }
}
