/*
 * Provides the generic pairing of a local TheraScribe collection with its external-application
 * counterpart, held in ExternalObjects. The public constructor builds that companion through the
 * private one, so the companion's own ExternalObjects is null, and most public methods refuse to
 * run on it. A run typically links items by stored IDs (EstablishLinks) or by compared values
 * (AutoMatch), then reports, writes XML or applies changes, all driven by each item's SyncLink,
 * LinkRemoved and UnlinkedAction. InsertItem assigns default unlinked actions from static settings
 * that are shared by every collection of the same item type, and InactiveIDList marks external IDs
 * whose local record is inactive.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
	[Serializable]
	public class SyncCollectionBase<T> : BusinessList<T> where T : SyncObjectBase<T>, new()
	{
		/// <summary>
		/// Null only on the external companion; methods test this to tell which side they run on.
		/// </summary>
		private SyncCollectionBase<T> _externalObjects;
		[Column(false)]
		private StringCollection _inactiveIDList = new StringCollection();
		[Column(false)]
		private bool _applyDefaults = true;

		/// <summary>
		/// Static fields of a generic class exist once per closed type, so these defaults apply to
		/// every collection of the same T.
		/// </summary>
		private static UpdateLocation _defaultUpdateLocation = UpdateLocation.NotSet;
		private static bool _defaultNewIntoExternal = false;
		private static bool _defaultNewIntoTherascribe = false;

		public SyncCollectionBase()
		{
			// Passing false makes the companion a leaf with no ExternalObjects of its own, which
			// stops the construction from nesting.
			_externalObjects = new SyncCollectionBase<T>(false);
		}

		private SyncCollectionBase(bool isTopLevel)
		{
			if(isTopLevel)
				_externalObjects = new SyncCollectionBase<T>(false);
		}

		#region Additional Public Properties

		public bool ApplyDefaults
		{
			get{return _applyDefaults;}
			set{_applyDefaults = value;}
		}

		public virtual string TypeDescription
		{
			get{return "";}
		}

		public SyncCollectionBase<T> ExternalObjects
		{
			get{return _externalObjects;}
			set{_externalObjects = value;}
		}
		
		public static UpdateLocation DefaultUpdateLocation
		{
			get{return _defaultUpdateLocation;}
			set{_defaultUpdateLocation = value;}
		}
		
		public static bool DefaultNewIntoExternal
		{
			get{return _defaultNewIntoExternal;}
			set{_defaultNewIntoExternal = value;}
		}

		public static bool DefaultNewIntoTherascribe
		{
			get{return _defaultNewIntoTherascribe;}
			set{_defaultNewIntoTherascribe = value;}
		}

		public StringCollection InactiveIDList
		{
			get{return _inactiveIDList;}
		}
		#endregion

		#region Overriden BusinessCollection Methods

		/// <summary>
		/// Defaults are applied in precedence order: on the local side when DefaultNewIntoExternal
		/// is set, on the external side when DefaultNewIntoTherascribe is set, otherwise for any
		/// collection whose type name ends with "EncounterSyncCollection". For example an item
		/// added to an external collection with DefaultNewIntoTherascribe true gets Transfer.
		/// </summary>
		protected override void InsertItem(int index, T item)
		{
			IBusinessComponent tempParent;
			
			tempParent = item.Parent;

			if(_applyDefaults)
			{
				if (_externalObjects != null && _defaultNewIntoExternal == true)	
					item.UnlinkedAction = SyncAction.Transfer;
                else if (_externalObjects == null && _defaultNewIntoTherascribe == true)
                    item.UnlinkedAction = SyncAction.Transfer;
                else if (this.GetType().ToString().EndsWith("EncounterSyncCollection"))
                    item.UnlinkedAction = SyncAction.Transfer;
			}

			base.InsertItem (index, item);

			// Restores the parent the item had before insertion, undoing any change the base
			// insertion made to it.
			item.Parent = tempParent;
        
		}

		#endregion

		#region Additional Public Methods

		/// <summary>
		/// Links each local item to the external item found by its ExternalID or, failing that, by
		/// its primary key as TherascribeID. An unfound local item that already had an ExternalID
		/// gets lostLinkAction, and one never published gets Transfer if DefaultNewIntoExternal is
		/// set.
		/// </summary>
		public virtual void EstablishLinks(SyncAction lostLinkAction)
		{
			T therascribeItem;	//Element in the Therascribe collection
			T externalItem; //Element in the external collection that is to be compared to the Therascribe item.

			if(_externalObjects == null)
				throw new Exception("Cannot call EstablishLinks from the External object collection.");

			foreach(T iterator in this)
			{
				therascribeItem = iterator;

                // The double cast unboxes the key, so GetPrimaryKey must return a boxed int or an
                // InvalidCastException is thrown.
                externalItem = _externalObjects.FindByIDs(therascribeItem.ExternalID, (int)(object)therascribeItem.GetPrimaryKey());

				if(externalItem != null)
					therascribeItem.AddLink(externalItem, false);
				else if(therascribeItem.ExternalID != null)	//Deleted in external object collection; not configured to be added into Therascribe.
					therascribeItem.UnlinkedAction = lostLinkAction;
				else if(_defaultNewIntoExternal == true)	//Not deleted in external; not previously published.
					therascribeItem.UnlinkedAction = SyncAction.Transfer;
			}

			// External items still unlinked after the first loop get lostLinkAction when their ID
			// belongs to an inactive local record, or Transfer when DefaultNewIntoTherascribe is
			// set.
			foreach(T iterator in _externalObjects)
			{
				externalItem = iterator;

				if(externalItem.SyncLink == null)
				{
					if(_inactiveIDList.Contains(externalItem.ExternalID))
						externalItem.UnlinkedAction = lostLinkAction;
					else if(_defaultNewIntoTherascribe == true)
						externalItem.UnlinkedAction = SyncAction.Transfer;
				}			
			}			
		}

        /// <summary>
        /// Matches by primary value first; if the item type has an alternate value it then matches
        /// by alternate, by both combined, and by primary again, each pass touching only items
        /// still unlinked.
        /// </summary>
        public void AutoMatch()
        {
            if (_externalObjects == null)
                throw new Exception("Cannot call AutoMatch from the External object collection.");

            MatchBy(CompareBy.Primary);

            if (this.Count != 0)
            {
                T item = this[0];   //Get a generic instance of items in the collection

                // The first item stands for the whole type, so an empty collection only gets the
                // primary pass.
                if (item.CompareAltValue() != null) //If multiple matching styles are possible, the other type is matched on.
                {
                    MatchBy(CompareBy.Alternate);
                    MatchBy(CompareBy.Both);
                    MatchBy(CompareBy.Primary);
                }
            }
        }
		
		#region XML I/O

		/// <summary>
		/// Writes every unlinked local item marked for transfer, i.e. records to be created in the
		/// external application, inside a plural wrapper element such as "Patients".
		/// </summary>
		public void OutputAddedToXML(XmlWriter writer)
		{

			if (_externalObjects == null)
				throw new Exception("Cannot call OutputAddedToXML from the External object collection.");

			writer.WriteStartElement(TypeDescription + "s");
		
			if(this.Count != 0)
			{
				T firstItem = this[0];	//Get a generic instance of items in the collection
								
		        firstItem.GetType().GetProperties(System.Reflection.BindingFlags.DeclaredOnly | 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);

				foreach(T iterator in this)
				{
					if(iterator.UnlinkedAction == SyncAction.Transfer && iterator.SyncLink == null)
					{
						iterator.OutputToXML (writer, TypeDescription);

						writer.WriteEndElement();
					}
				}
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes two kinds of entries under the plural wrapper: external items whose link was
		/// removed, with an empty TherascribeID, then linked local items with at least one mismatch
		/// to apply externally, carrying the external ID and one attribute per such mismatch.
		/// </summary>
		public void OutputUpdatedToXML(XmlWriter writer)
		{
			if (_externalObjects == null)
				throw new Exception("Cannot call OutputUpdatedToXML from the External object collection.");

			writer.WriteStartElement(TypeDescription + "s");

            ClassMap classMap = ClassMap.GetClassMap(typeof(T));

            foreach (T item in ExternalObjects)
            {
                if (item.LinkRemoved)
                {
                    writer.WriteStartElement(TypeDescription);

                    writer.WriteAttributeString("ID", classMap.GetPropertyMapForColumn("ExternalID").FieldInfo.GetValue(item).ToString());
                    writer.WriteAttributeString("TherascribeID", "");

                    writer.WriteEndElement();
                }
            }

            foreach (T item in this)
            {
                if (item.SyncLink != null && item.SyncLink.UpdateLocationCount(UpdateLocation.External) != 0)		//If there is a record in Therascribe...
                {
                    writer.WriteStartElement(TypeDescription);

                    writer.WriteAttributeString("ID", classMap.GetPropertyMapForColumn("ExternalID").FieldInfo.GetValue(item.SyncLink.ExternalItem).ToString());

                    foreach (PropertyMismatch misMatch in item.SyncLink.PropertyMismatches)
                    {
                        if (misMatch.UpdateLocation == UpdateLocation.External)
                        {
                            // A ProviderSync lookup writes its ExternalID as
                            // TherascribeProviderID, or an empty string when it has none; it is
                            // written only for the "Provider" field, and other ProviderSync fields
                            // add no attribute.
                            if (misMatch.TherascribeLookup != null && misMatch.TherascribeLookup.GetType() == typeof(ProviderSync))
                            {
                                if (misMatch.FieldName == "Provider")
                                {
                                    if (((ProviderSync)misMatch.TherascribeLookup).ExternalID == null)
                                    {
                                        writer.WriteAttributeString("TherascribeProviderID", "");
                                    }
                                    else
                                    {
                                        writer.WriteAttributeString("TherascribeProviderID", ((ProviderSync)misMatch.TherascribeLookup).ExternalID.ToString());
                                    }
                                }
                            }
                            else
                            {
                                writer.WriteAttributeString(misMatch.FieldName, misMatch.TheraScribeValue);
                            }
                        }
                    }

                    writer.WriteEndElement();
                }
            }

			writer.WriteEndElement();
        }

        /// <summary>
        /// Lists external items that are unlinked and marked for deletion, by their external ID.
        /// </summary>
        public void OutputDeletedToXML(XmlWriter writer)
        {
            if (_externalObjects == null)
                throw new Exception("Cannot call OutputDeletedToXML from the External object collection.");

            writer.WriteStartElement(TypeDescription + "s");

            ClassMap classMap = ClassMap.GetClassMap(typeof(T));

            foreach (T item in ExternalObjects)
            {
                if (item.UnlinkedAction == SyncAction.Delete && item.SyncLink == null)			//If the element was deleted...
                {
                    writer.WriteStartElement(TypeDescription);

                    writer.WriteAttributeString("ID", classMap.GetPropertyMapForColumn("ExternalID").FieldInfo.GetValue(item).ToString());

                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
		}
		#endregion
		
		/// <summary>
		/// Does nothing here; subclasses that apply changes locally override it.
		/// </summary>
		public virtual void UpdateLocalData()
		{	
				//***** Base case; should not be called!
		}
		
		#endregion
		
		#region Private and Protected Methods 

		//Matches objects by compareBy:
		private void MatchBy(CompareBy compareBy)
		{
			// For each unlinked local item, computes the chosen comparison string and links it to
			// the first unlinked external item whose string is equal. The Both case joins the two
			// values with a comma, e.g. "Smith" and "1970" give "Smith,1970" on each side.
			T therascribeItem;	//Element in the Therascribe collection
			string therascribeValue;
			string externalValue;

			foreach(T iterator in this)
			{
				therascribeItem = iterator;

				if(therascribeItem.SyncLink == null)
				{
					if(compareBy == CompareBy.Primary)
						therascribeValue = therascribeItem.CompareValue();
					else if(compareBy == CompareBy.Alternate)
						therascribeValue = therascribeItem.CompareAltValue();
					else
						therascribeValue = therascribeItem.CompareValue() + "," + therascribeItem.CompareAltValue();

					foreach(T externalObj in ExternalObjects)
					{
						if(externalObj.SyncLink == null)
						{
							if(compareBy == CompareBy.Primary)
								externalValue = externalObj.CompareValue();
							else if(compareBy == CompareBy.Alternate)
								externalValue = externalObj.CompareAltValue();
							else
								externalValue = externalObj.CompareValue() + "," + externalObj.CompareAltValue();

                            if (therascribeValue == externalValue)
                            {
                                // The break stops after the first equal value, so later duplicates
                                // on the external side stay unlinked for this item.
                                therascribeItem.AddLink(externalObj, true);

                                break;
                            }
						}
					}
				}
			}
		}
		
		#region Querying

		public T FindByExternalID(string ID)
		{
			// A null or empty ID returns null without searching.
			if(string.IsNullOrEmpty(ID))
				return null;

			return FindBy("ExternalID", ID);
		}

        /// <summary>
        /// Tries the external ID first and falls back to the TherascribeID column, compared as the
        /// string form of the int.
        /// </summary>
        public T FindByIDs(string externalID, int therascribeID)
		{
			T item;

			item = FindByExternalID(externalID);

			if(item == null)
				item = FindBy("TherascribeID", therascribeID.ToString());

			return item;
		}

		/// <summary>
		/// Local items without a link.
		/// </summary>
		public ArrayList UnmatchedList()
		{
			ArrayList list = new ArrayList();

			foreach(T iterator in this)
			{
				if(iterator.SyncLink == null)
					list.Add(iterator);
			}

			return list;
		}

		public ArrayList GetSyncLinks()
		{
			ArrayList list = new ArrayList();

			foreach(T iterator in this)
			{
				if(iterator.SyncLink != null)
					list.Add(iterator.SyncLink);
			}

			return list;
		}

		/// <summary>
		/// Only links that have at least one property mismatch, in either direction.
		/// </summary>
		public ArrayList GetSyncLinksWithMismatches()
		{
			ArrayList list = new ArrayList();

			foreach(T iterator in this)
			{
                if (iterator.SyncLink != null && iterator.SyncLink.PropertyMismatches.Count > 0)
					list.Add(iterator.SyncLink);
			}

			return list;
		}

		#endregion
		
		#region Change and Error Reporting

		protected virtual string DeleteAction
		{
			get{return "Deleting";}
		}

		/// <summary>
		/// Builds one line per non-zero count, pluralised by count: 1 gives "Inserting 1 new
		/// Patient into TheraScribe", 3 gives "Patients". Transfers on the external side are
		/// inserts into TheraScribe, and transfers on the local side are inserts into the external
		/// application.
		/// </summary>
		public string GetChangeSummary(string externalAppName, bool showUnmatched)
		{
			string returnString = "";
			int count;

			//Records added to Therascribe

			count = ExternalObjects.UnlinkedActionCount(SyncAction.Transfer);

			if(count != 0)
				returnString = "Inserting " + count.ToString() + " new " + TypeDescription +  (count == 1 ? "" : "s" ) + " into TheraScribe" + Environment.NewLine;

			//Records added to External App

			count = UnlinkedActionCount(SyncAction.Transfer);

			if(count != 0)
				returnString += "Inserting " + count.ToString() + " new " + TypeDescription +  (count == 1 ? "" : "s" ) + " into " + externalAppName + Environment.NewLine;

			//Records Changed in Therascribe

			count = ChangeCount(UpdateLocation.Therascribe);

			if(count != 0)
				returnString += "Changing data for " + count.ToString() + " " + TypeDescription + (count == 1 ? "" : "s" ) + " in TheraScribe" + Environment.NewLine;

			//Records Changed in External App

			count = ChangeCount(UpdateLocation.External);

			if(count != 0)
				returnString += "Changing data for " + count.ToString() + " " + TypeDescription + (count == 1 ? "" : "s" ) + " in " + externalAppName + Environment.NewLine;

			//Records deleted from Therascribe

			count = UnlinkedActionCount(SyncAction.Delete);

			if(count != 0)
				returnString += DeleteAction + " " + count.ToString() + " " + TypeDescription + (count == 1 ? "" : "s" )  + " from TheraScribe" + Environment.NewLine;

			//Records deleted from External App

			count = ExternalObjects.UnlinkedActionCount(SyncAction.Delete);

			if(count != 0)
				returnString += "Deleting " + count.ToString() + " " + TypeDescription + (count == 1 ? "" : "s" )  + " from " + externalAppName + Environment.NewLine;

			if(showUnmatched == true)
			{
				count = UnmatchedCount();

				if(count != 0)
					returnString += count.ToString() + " unmatched " + TypeDescription + (count == 1 ? "" : "s" )  + " in TheraScribe" + Environment.NewLine;

				count = ExternalObjects.UnmatchedCount();

				if(count != 0)
					returnString += count.ToString() + " unmatched " + TypeDescription + (count == 1 ? "" : "s" )  + " in " + externalAppName;
			}
			
			return returnString;
		}

		public int UnmatchedCount()
		{
			int unmatchedCount = 0;

			foreach(T iterator in this)
			{
				if(iterator.SyncLink == null)
					unmatchedCount += 1;
			}

			return unmatchedCount;
		}

		public int UnlinkedActionCount(SyncAction syncAction)
		{
			// Items whose ExternalID is in InactiveIDList are excluded, so episodes to be
			// reactivated are not counted as inserts or deletes.
			int c = 0;

			//Counts only unlinked objects which have the sync action passed as a parameter.
			foreach(T iterator in this)
			{
				if(iterator.SyncLink == null && iterator.UnlinkedAction == syncAction && !_inactiveIDList.Contains(iterator.ExternalID))
					c += 1;
			}

			return c;
		}

		public int ChangeCount(UpdateLocation updateLocation)
		{
			// Each linked item counts once however many mismatches it has. The LinkRemoved count
			// from ExternalObjects is added whatever updateLocation is asked for.
			int c = 0;

			//Loops through records, and if a linked record has a mismatch going to the indicated update location, increments the count by one.  Also counts
			//unlinked records for which the SyncLink was removed in externalObjects
			foreach(T iterator in this)
			{
				if(iterator.SyncLink != null)
				{
					foreach(PropertyMismatch mismatch in iterator.SyncLink.PropertyMismatches)
					{
						if(mismatch.UpdateLocation == updateLocation)
						{
							c += 1;
							break;
						}
					}
				}
			}

			foreach(T iterator in ExternalObjects)
			{
                if (iterator.LinkRemoved)
				    c += 1;
			}

			return c;
		}

		#endregion

		#endregion
	}
}
