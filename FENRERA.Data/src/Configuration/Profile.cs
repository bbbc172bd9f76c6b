using System.IO;
using System.Linq;
using System.Xml;

namespace FENRERA.Configuration
{
	/// <summary>
	/// Settings by section and entry in an XML file:
	/// &lt;profile&gt;&lt;section name="…"&gt;&lt;entry name="…"&gt;value&lt;/entry&gt;&lt;/section&gt;&lt;/profile&gt;.
	/// The file is read when the profile is made and written whenever a value is set.
	/// </summary>
	public class Profile
	{
		private readonly XmlDocument _document = new XmlDocument();

		public Profile(string fileName)
		{
			FileName = fileName;
			_document.XmlResolver = null;
			if (File.Exists(fileName))
			{
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				// An unreadable file is treated as empty and replaced at the next SetValue.
				try { document.Load(fileName); _document = document; }
				catch (XmlException) { }
			}
			if (_document.DocumentElement == null) _document.AppendChild(_document.CreateElement("profile"));
		}

		public string FileName { get; private set; }

		/// <summary>The entry's value as the default's type (string, int, bool, float…); the default when it is absent.</summary>
		public T GetValue<T>(string section, string entry, T defaultValue)
		{
			lock (_document)
			{
				XmlElement element = Find(section, entry, false);
				return ConfigurationManager.FromText(element == null ? null : element.InnerText, defaultValue);
			}
		}

		/// <summary>Stores the value (null removes the entry) and writes the file.</summary>
		public void SetValue(string section, string entry, object value)
		{
			lock (_document)
			{
				string text = ConfigurationManager.ToText(value);
				XmlElement element = Find(section, entry, text != null);
				if (text != null) element.InnerText = text;
				else if (element != null) element.ParentNode.RemoveChild(element);
				else return;
				Directory.CreateDirectory(Path.GetDirectoryName(FileName));
				_document.Save(FileName);
			}
		}

		private XmlElement Find(string section, string entry, bool create)
		{
			XmlElement element = Child(_document.DocumentElement, "section", section, create);
			return element == null ? null : Child(element, "entry", entry, create);
		}

		private XmlElement Child(XmlElement parent, string name, string key, bool create)
		{
			XmlElement child = parent.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.Name == name && e.GetAttribute("name") == key);
			if (child == null && create)
			{
				child = (XmlElement)parent.AppendChild(_document.CreateElement(name));
				child.SetAttribute("name", key);
			}
			return child;
		}
	}
}
