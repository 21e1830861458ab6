/*
 * Holds a tool's settings in a named property bag that round-trips through XML and Base64 text.
 * Expression-based keys use the member name and are written back onto a tool by reflection in
 * RestoreProperties; string keys get a CUSTOMSERIALIZATION_ prefix, are skipped there, and are
 * read back with GetProperty(string). SerializableDictionary writes its entries as item/key/value
 * elements so XmlSerializer can handle the bag.
 */
using DravoVia.Database;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DravoVia
{
    [Serializable]
    public class ToolState
    {
        public string ToolName { get; set; }

        public SerializableDictionary<string, object> Properties { get; set; } = new SerializableDictionary<string, object>();

        public void AddProperty<T>(Expression<Func<T>> property)
        {
            // The lambda body must be a member access, as in () => Width, which gives key "Width"
            // and the value read now; any other body throws InvalidCastException, and a repeated
            // key throws from Dictionary.Add.
            Properties.Add(((MemberExpression)property.Body).Member.Name, property.Compile()());
        }

        public void AddProperty(string key, object value)
        {
            // Key "Foo" is stored as "CUSTOMSERIALIZATION_Foo", apart from member-name keys.
            Properties.Add($@"CUSTOMSERIALIZATION" + "_" + key, value);
        }

        public void RemoveProperty<T>(Expression<Func<T>> property)
        {
            Properties.Remove(((MemberExpression)property.Body).Member.Name);
        }

        public void RemoveProperty(string key, object value)
        {
            // A missing key is ignored, since Dictionary.Remove just returns false.
            Properties.Remove($@"CUSTOMSERIALIZATION" + "_" + key);
        }

        public object GetProperty<T>(Expression<Func<T>> property)
        {
            if (!Properties.ContainsKey(((MemberExpression)property.Body).Member.Name))
            {
                // A missing key and a stored null both give null.
                return null;
            }

            return Properties[((MemberExpression)property.Body).Member.Name];
        }

        public object GetProperty(string key)
        {
            if (!Properties.ContainsKey($@"CUSTOMSERIALIZATION" + "_" + key))
            {
                return null;
            }

            return Properties[$@"CUSTOMSERIALIZATION" + "_" + key];
        }

        public void RestoreProperties(object tool)
        {
            foreach (KeyValuePair<string, object> kvp in Properties)
            {
                if (kvp.Key.StartsWith($@"CUSTOMSERIALIZATION"))
                {
                    //skip custom items
                    continue;
                }
                // Only public properties found by name are set; unknown names are skipped, and a
                // property without a setter or with a mismatched value type makes SetValue throw.
                var prop = tool.GetType().GetProperty(kvp.Key);
                if (prop != null)
                {
                    prop.SetValue(tool, kvp.Value);
                }
            }
        }


        public static string Serialize(ToolState ts)
        {
            if (ts == null)
            {
                return null;
            }
            using (var sw = new StringWriter())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ToolState));
                xmlSerializer.Serialize(sw, ts);
                // The XML text is turned into ASCII bytes and then Base64, so the result fits in a
                // plain string setting.
                return Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(sw.ToString()));
            }
        }

        public static ToolState Deserialize(string encoded)
        {
            // Null or empty input gives null; text that is not valid Base64 makes FromBase64String
            // throw FormatException.
            if (string.IsNullOrEmpty(encoded))
            {
                return null;
            }
            using (var sr = new StringReader(System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(encoded))))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ToolState));
                return (ToolState)xmlSerializer.Deserialize(sr);
            }
        }
    }

    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            // Returning null is allowed for IXmlSerializable.
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            // An empty element such as <dictionary/> has no end tag, and Read has already consumed
            // it, so reading further would run into the following node.
            if (wasEmpty)
                return;

            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Duplicate keys in the XML throw here.
                this.Add(key, value);

                reader.ReadEndElement();
                // Skips whitespace so the loop test sees the next item or the closing tag.
                reader.MoveToContent();
            }
            // Consumes the closing wrapper tag so the caller's reader continues after it.
            reader.ReadEndElement();
        }

        /// <summary>
        /// The caller's serializer writes the wrapper element; this writes only one item element
        /// per entry, with key and value each wrapped.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }

        }

        #endregion
    }
}
