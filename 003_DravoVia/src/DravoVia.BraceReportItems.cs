/*
 * Two plain data holders with no behaviour: one keys a row to named integer columns, the other
 * describes a brace item by name, type and description, three component strings each with a count,
 * and optional add and remove markers given as a Guid or an index.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Dynamic;
using System.Windows.Controls;
using System.Windows;

namespace DravoVia
{
    /// <summary>
    /// Holds one table row, where RowKey names the row and Columns maps each column name to an
    /// integer.
    /// </summary>
    public class BraceReportTableItem
    {
        string _rowKey;

        public string RowKey
        {
            set { _rowKey = value; }
            get { return _rowKey; }
        }

        /// <summary>
        /// Starts as an empty dictionary, so Columns is non-null unless a caller assigns null
        /// through the setter; setting an existing column name again overwrites its value.
        /// </summary>
        Dictionary<string, int> _columns = new Dictionary<string, int>();

        public Dictionary<string, int> Columns
        {
            set { _columns = value; }
            get { return _columns; }
        }
    }

    public class BraceAnalysisItem
    {
        string _name;
        string _type;
        string _description;
        string _footing;
        string _heading;
        string _extension;

        /// <summary>
        /// Each quantity goes with the string field of the same stem and defaults to zero.
        /// </summary>
        int _footingQuantity;
        int _headingQuantity;
        int _extensionQuantity;

        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }

        public string Type
        {
            set { _type = value; }
            get { return _type; }
        }

        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }

        public string Footing
        {
            set { _footing = value; }
            get { return _footing; }
        }

        public string Heading
        {
            set { _heading = value; }
            get { return _heading; }
        }

        public string Extension
        {
            set { _extension = value; }
            get { return _extension; }
        }

        public int FootingQuantity
        {
            set { _footingQuantity = value; }
            get { return _footingQuantity; }
        }

        public int HeadingQuantity
        {
            set { _headingQuantity = value; }
            get { return _headingQuantity; }
        }

        public int ExtensionQuantity
        {
            set { _extensionQuantity = value; }
            get { return _extensionQuantity; }
        }

        /// <summary>
        /// Null means no Guid marker is set, and the setter accepts null to clear it.
        /// </summary>
        Guid? _removeAfterGuid = null;

        public Guid? RemoveAfterGuid
        {
            set { _removeAfterGuid = value; }
            get { return _removeAfterGuid; }
        }

        Guid? _addAfterGuid = null;

        public Guid? AddAfterGuid
        {
            set { _addAfterGuid = value; }
            get { return _addAfterGuid; }
        }

        /// <summary>
        /// -1 marks the index as unset, which keeps it apart from a real value such as 0.
        /// </summary>
        int _removeAfterIndex = -1;

        public int RemoveAfterIndex
        {
            set { _removeAfterIndex = value; }
            get { return _removeAfterIndex; }
        }

        /// <summary>
        /// Also -1 by default, because an int cannot hold null like the Guid markers can.
        /// </summary>
        int _addAfterIndex = -1;

        public int AddAfterIndex
        {
            set { _addAfterIndex = value; }
            get { return _addAfterIndex; }
        }
    }

}
