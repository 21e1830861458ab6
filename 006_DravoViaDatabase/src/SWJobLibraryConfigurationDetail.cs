/*
 * Holds one configuration entry of a job library as mutable properties with no logic. Unlike the
 * design mark and piece classes, no field here has an initializer, so the strings start as null
 * and JobLibraryGUID as the default Guid.
 */
using System;

namespace DravoVia.Database
{
    /// <summary>
    /// Holds the Job Library Configuration Information
    /// </summary>
    public class SWJobLibraryConfigurationDetail
    {
        public Guid JobLibraryGUID
        {
            get => _JobLibraryGuid; 
            set => _JobLibraryGuid = value;
        }
        private Guid _JobLibraryGuid;

        public string ConfigurationName
        {
            get => _ConfigurationName;
            set => _ConfigurationName = value;
        }
        private string _ConfigurationName;

        public string SWConfigurationName
        {
            get => _SWConfigurationName;
            set => _SWConfigurationName = value;
        }
        private string _SWConfigurationName;
        
        public string Code
        {
            get => _Code;
            set => _Code = value;
        }
        private string _Code;
        
        public string Description
        {
            get => _Description;
            set => _Description = value;
        }
        private string _Description;

        /// <summary>
        /// LastChanged is typed object, so its runtime type is whatever the filling code stores,
        /// and readers must check or cast it before use.
        /// </summary>
        public object LastChanged
        { 
            get => _LastChanged;
            set => _LastChanged = value; 
        }
        private object _LastChanged;
    }
}
