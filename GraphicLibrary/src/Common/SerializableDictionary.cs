/*
 * Lets a generic dictionary pass through XmlSerializer by writing each entry as an item element
 * that holds a key element and a value element, each filled by an XmlSerializer built for TKey or
 * TValue. WriteXml writes only the items, because the caller writes the enclosing element. ReadXml
 * reads that enclosing element itself, including its end tag.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Common
{
	[XmlRoot("dictionary")]
	public class SerializableDictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>, IXmlSerializable
	{
		/// <summary>
		/// Получить схему.
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Прочитать xml.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
			// The emptiness flag must be taken before Read moves past the start tag. A
			// self-closing wrapper has no end tag, so the method returns early and leaves the
			// dictionary unchanged.
			bool wasEmpty = reader.IsEmptyElement;
			reader.Read();
			if (wasEmpty) return;

			// Each pass expects exactly item, then key, then value, in that order, and runs until
			// the wrapper's end tag.
			while (reader.NodeType != XmlNodeType.EndElement)
			{
				reader.ReadStartElement("item");
				reader.ReadStartElement("key");
				TKey key = (TKey)keySerializer.Deserialize(reader);
				reader.ReadEndElement();
				reader.ReadStartElement("value");
				TValue value = (TValue)valueSerializer.Deserialize(reader);
				reader.ReadEndElement();
				// Dictionary.Add throws ArgumentException on a repeated key, which stops reading
				// partway.
				this.Add(key, value);
				reader.ReadEndElement();
				// This skips whitespace between items, so the loop test sees either the next item
				// or the end tag.
				reader.MoveToContent();
			}
			// This consumes the wrapper's end tag, leaving the caller's reader just after the
			// dictionary.
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
			// Items are written in the order the Keys enumeration returns them.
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
	}
}
