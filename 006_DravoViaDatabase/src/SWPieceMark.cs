/*
 * Stores one piece mark as mutable properties: a Guid, the mark number as text, two flags that
 * start false, and an untyped parameters slot.
 */
using System;
namespace DravoVia.Database
{
    /// <summary>
    /// Represents a PieceMark
    /// </summary>
    public class SWPieceMark
    {
        public bool PmCustomMarkDefined 
        { 
            get => _PmCustomMarkDefined; 
            set => _PmCustomMarkDefined = value; 
        }
        private bool _PmCustomMarkDefined = false;

        public Guid PmGuid 
        { 
            get => _PmGuid; 
            set => _PmGuid = value; 
        }
        private Guid _PmGuid = new("00000000-0000-0000-0000-000000000000");

        public string PmMarkNumber 
        { 
            get => _PmMarkNumber; 
            set => _PmMarkNumber = value; 
        }
        private string _PmMarkNumber = String.Empty;

        /// <summary>
        /// PmProductParameters is an object with no initializer, so it starts null and holds
        /// whatever type the filling code stores.
        /// </summary>
        public object PmProductParameters 
        { 
            get => _PmProductParameters; 
            set => _PmProductParameters = value; 
        }
        private object _PmProductParameters;

        public bool PmUserDefined 
        { 
            get => _PmUserDefined; 
            set => _PmUserDefined = value; 
        }
        private bool _PmUserDefined = false;

    }
}
