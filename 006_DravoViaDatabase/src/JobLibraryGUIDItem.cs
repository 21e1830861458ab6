/*
 * Groups one or more SWIdentifier names under one Guid and an integer type. The constructor seeds
 * the list with the first identifier, and ToString shows only the Guid.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.Database
{
    public class JobLibraryGUIDItem
    {
        private List<SWIdentifier> _names = new List<SWIdentifier>();
        public List<SWIdentifier> Names { get => _names; set => _names = value; }
        private Guid _guid = System.Guid.Empty;
        public Guid GUID { get => _guid; set => _guid = value; }
        private int _type = -1;
        public int Type { get => _type; set => _type = value; }
        /// <summary>
        /// Assigning through the Names setter replaces the list, dropping this first entry.
        /// </summary>
        public JobLibraryGUIDItem(SWIdentifier ident)
        {
            _names.Add(ident);
        }

        public override string ToString()
        {
            return GUID.ToString();
        }
    }
}
