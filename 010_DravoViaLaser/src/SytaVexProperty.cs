/*
 * Holds one node of a dotted property path with its leaf name, string value and child nodes, so
 * callers can build a tree of named values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.Laser
{
    public class SytaVexProperty
    {
        private string _Name;
        private string _fullName;
        private string _value;
        /// <summary>
        /// Starts empty so children can be added without a null check, though the setter accepts
        /// any list, including null.
        /// </summary>
        private List<SytaVexProperty> _children = new List<SytaVexProperty>();

        public SytaVexProperty(string fullPropertyPath, string value)
        {
            FullPropertyPath = fullPropertyPath;
            Value = value;
            // The name is the text after the last dot, so "a.b.c" gives "c", and a trailing dot,
            // as in "a.", gives an empty name.
            if (fullPropertyPath.Contains('.'))
            {
                int index = fullPropertyPath.LastIndexOf('.') + 1;
                PropertyName = fullPropertyPath.Substring(index);
            }
            else
            {
                PropertyName = fullPropertyPath;
            }
        }
        public string PropertyName
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public string FullPropertyPath
        {
            get
            {
                return _fullName;
            }
            set
            {
                _fullName = value;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public List<SytaVexProperty> Children
        {
            get
            {
                return _children;
            }
            set
            {
                _children = value;
            }
        }

        public override string ToString()
        {
            // Children are left out, so a node prints as, for example, "c=5".
            return this.PropertyName + "=" + this.Value;
        }
    }
}
