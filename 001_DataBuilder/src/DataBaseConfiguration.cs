using System.Collections.Generic;
using System.Xml;

namespace DataBuilder
{
	/// <summary>
	/// The per-database UI configuration (.vdc3): named text values the SQL and data windows keep
	/// between sessions, stored as XML.
	/// </summary>
	public class DataBaseConfiguration
	{
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public string this[string key]
		{
			// A key never stored reads as null rather than throwing.
			get { string v; return values.TryGetValue(key, out v) ? v : null; }
			set { values[key] = value; }
		}

		public void LoadConfigurationFromFile(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			// Old values are dropped only after the file has loaded, so a file that fails to parse
			// leaves them in place.
			values.Clear();
			foreach (XmlElement item in doc.DocumentElement.SelectNodes("item"))
				values[item.GetAttribute("key")] = item.InnerText;
		}

		public void SaveConfigurationToFile(string fileName)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter w = XmlWriter.Create(fileName, settings))
			{
				w.WriteStartElement("DataBuilderConfiguration");
				foreach (KeyValuePair<string, string> kv in values)
				{
					w.WriteStartElement("item");
					w.WriteAttributeString("key", kv.Key);
					// A null value is written as empty text and so reads back as "" after a
					// reload.
					w.WriteString(kv.Value ?? string.Empty);
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}
	}
}
