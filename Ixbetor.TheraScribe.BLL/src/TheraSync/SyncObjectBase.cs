using System;
using System.Data;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
	/// <summary>
	/// One record on either side of a sync: read from the database (this program's side) or from an
	/// element of the exchange file (outside side), paired with its partner through SyncLink.
	/// ExternalID is the outside program's key and is stored in the record's ExternalID column.
	/// </summary>
	[Serializable]
	public abstract class SyncObjectBase<T> : BusinessObject<T> where T : BusinessObject<T, int>, new()
	{
		private string _externalID;
		[Column(false)]
		private string _therascribeID;
		[Column(false), NonSerialized]
		private SyncLink<T> _syncLink;
		[Column(false)]
		private SyncAction _unlinkedAction = SyncAction.NoChange;
		[Column(false)]
		private bool _linkRemoved;

		protected SyncObjectBase() { }

		protected SyncObjectBase(XmlReader reader) : this(reader, null) { }

		/// <summary>
		/// Reads the attributes of the current element: ID is the outside key, TherascribeID the
		/// local key the outside program holds, any other attribute sets the property of that name.
		/// A provider is named by its outside ID, in an attribute named like the property or like
		/// the property plus "ID", and is looked up among the outside providers.
		/// </summary>
		protected SyncObjectBase(XmlReader reader, ProviderSyncCollection providerList)
		{
			while (reader.MoveToNextAttribute())
			{
				string name = reader.Name, value = reader.Value;
				if (name == "ID") _externalID = value.Length == 0 ? null : value;
				else if (name == "TherascribeID") _therascribeID = value;
				else
				{
					PropertyInfo info = GetType().GetProperty(name);
					if ((info == null || info.PropertyType != typeof(ProviderSync)) && name.EndsWith("ID"))
					{
						PropertyInfo provider = GetType().GetProperty(name.Substring(0, name.Length - 2));
						if (provider != null && provider.PropertyType == typeof(ProviderSync)) info = provider;
					}
					if (info == null || !info.CanWrite || info.DeclaringType != GetType()) continue;
					try
					{
						if (info.PropertyType == typeof(ProviderSync))
							info.SetValue(this, providerList == null ? null : (providerList.ExternalObjects ?? providerList).FindByExternalID(value), null);
						else
							info.SetValue(this, value.Length == 0 ? null : General.ConvertValue(info.PropertyType, value), null);
					}
					catch (TargetInvocationException e)
					{
						// A setter's own message (an invalid birthday, say) is what the user sees.
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
				}
			}
			reader.MoveToElement();
			MarkClean();
		}

		/// <summary>
		/// Fills the mapped columns from the current row; provider columns (ProviderID and the
		/// like) are resolved to this program's providers by their ProviderID.
		/// </summary>
		protected SyncObjectBase(IDataReader reader, ProviderSyncCollection providerList)
		{
			Fill(reader);
			foreach (PropertyMap map in ClassMap.PropertyMaps)
			{
				if (map.FieldInfo.FieldType != typeof(ProviderSync) || providerList == null) continue;
				for (int i = 0; i < reader.FieldCount; i++)
					if (reader.GetName(i) == map.Column && !reader.IsDBNull(i))
						map.FieldInfo.SetValue(this, providerList.FindBy("ProviderID", reader.GetValue(i)));
			}
			MarkClean();
		}

		public string ExternalID
		{
			get { return _externalID; }
			set { _externalID = value; }
		}

		/// <summary>The key of this program's record, as the outside program gave it, if any.</summary>
		public string TherascribeID
		{
			get { return _therascribeID; }
		}

		public SyncLink<T> SyncLink
		{
			get { return _syncLink; }
		}

		/// <summary>What happens to the record when it stays without a partner.</summary>
		public SyncAction UnlinkedAction
		{
			get { return _unlinkedAction; }
			set { _unlinkedAction = value; }
		}

		/// <summary>True once a link that both sides already knew has been removed.</summary>
		public bool LinkRemoved
		{
			get { return _linkRemoved; }
		}

		/// <summary>
		/// Pairs this record of the program with an outside one and lists their differences. isNew
		/// marks a pairing found by matching rather than by a stored key.
		/// </summary>
		public virtual void AddLink(SyncObjectBase<T> externalItem, bool isNew)
		{
			SyncLink<T> link = new SyncLink<T>();
			link.TherascribeItem = this;
			link.ExternalItem = externalItem;
			link.IsNew = isNew;
			_syncLink = externalItem._syncLink = link;
			_linkRemoved = externalItem._linkRemoved = false;
			link.DifferenceCheck();
		}

		/// <summary>
		/// Undoes the pairing. A stored link (not a new match) is flagged on both sides so the
		/// local key is cleared and the outside program is told.
		/// </summary>
		public virtual void RemoveLink()
		{
			if (_syncLink == null) return;
			SyncObjectBase<T> local = _syncLink.TherascribeItem, external = _syncLink.ExternalItem;
			local._linkRemoved = external._linkRemoved = !_syncLink.IsNew;
			local._syncLink = external._syncLink = null;
		}

		/// <summary>The value records are matched on when no key pairs them.</summary>
		public abstract string CompareValue();

		/// <summary>A second matching value, or null where the type has none.</summary>
		public virtual string CompareAltValue()
		{
			return null;
		}

		/// <summary>
		/// Opens an element with the record's keys and the values of its own writable properties;
		/// the caller closes it. A provider is written as Therascribe&lt;Property&gt;ID with its
		/// outside ID, as in the update output; a session names its patient.
		/// </summary>
		internal virtual void OutputToXML(XmlWriter writer, string elementName)
		{
			writer.WriteStartElement(elementName);
			if (_externalID != null) writer.WriteAttributeString("ID", _externalID);
			writer.WriteAttributeString("TherascribeID", Convert.ToString(GetPrimaryKey()));
			EpisodeSync episode = Parent as EpisodeSync;
			if (episode != null)
			{
				if (episode.ExternalID != null) writer.WriteAttributeString("PatientID", episode.ExternalID);
				writer.WriteAttributeString("TherascribePatientID", episode.EpisodeID.ToString());
			}
			foreach (PropertyInfo info in GetType().GetProperties(BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance))
			{
				if (!info.CanWrite || info.Name == "ExternalID" || info.PropertyType == typeof(AxisSyncCollection)) continue;
				object value = info.GetValue(this, null);
				if (info.PropertyType == typeof(ProviderSync))
					writer.WriteAttributeString("Therascribe" + info.Name + "ID", value == null ? "" : ((ProviderSync)value).ExternalID ?? "");
				else if (value != null)
					writer.WriteAttributeString(info.Name, General.XMLValue(info.Name, value));
			}
		}

		/// <summary>The text cut to at most length characters; null stays null.</summary>
		protected static string TrimLength(string value, int length)
		{
			return value != null && value.Length > length ? value.Substring(0, length) : value;
		}
	}
}
