/*
 * Pairs a local item with its external counterpart of the same type, compares them by reflection
 * and records each differing property as a PropertyMismatch. Each mismatch carries an
 * UpdateLocation, seeded from the type's collection default, which the aggregate UpdateLocation
 * property reads or overwrites. TransferToLocal then copies onto the local item every mismatch
 * whose location is Therascribe and, for a new link, adopts the external ID after confirming no
 * other row already holds it. Both items must be set before DifferenceCheck, and DifferenceCheck
 * must run before TransferToLocal has anything to apply.
 */
using System;
using System.Data;
using System.Reflection;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
	public class SyncLink<T> where T : BusinessObject<T, int>, new()
	{
		SyncObjectBase<T> _therascribeItem;
		SyncObjectBase<T> _externalItem;
		PropertyMismatchCollection _propertyMismatches = new PropertyMismatchCollection();
		bool _isNew;

		public SyncObjectBase<T> TherascribeItem
		{
			get { return _therascribeItem; }
			set { _therascribeItem = value; }
		}

		public SyncObjectBase<T> ExternalItem
		{
			get { return _externalItem; }
			set { _externalItem = value; }
		}

		public bool IsNew
		{
			get { return _isNew; }
			set { _isNew = value; }
		}

		public PropertyMismatchCollection PropertyMismatches
		{
			get { return this._propertyMismatches; }
			set { this._propertyMismatches = value; }
		}

		public UpdateLocation UpdateLocation
		{
			get 
			{ 
				// Returns the location shared by every mismatch, or NotSet when there are none or
				// they disagree, e.g. two Therascribe and one External give NotSet.
				if (_propertyMismatches.Count == 0)
				{
					return UpdateLocation.NotSet;
				}
				UpdateLocation location = this._propertyMismatches[0].UpdateLocation;
				 
				foreach (PropertyMismatch mis in this._propertyMismatches)
				{
					if (mis.UpdateLocation != location)
					{
						 return UpdateLocation.NotSet;
					}
				}
				return location;
			}
			set 
			{
				foreach (PropertyMismatch mis in _propertyMismatches)
				{
					mis.UpdateLocation = value;
				}
			}

		}

		public int UpdateLocationCount(UpdateLocation location)
		{
			int count  = 0;
			foreach (PropertyMismatch mis in this._propertyMismatches)
			{
				if (mis.UpdateLocation == location)
				{
					count++;
				}
			}
			return count;
		}
                		
		public void DifferenceCheck()
		{
			// Only public instance properties declared on T itself are compared; inherited ones
			// are not.
			PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance);
			foreach (PropertyInfo pInfo in properties)
			{
				if (pInfo.Name == "ExternalID")
				{continue;}
				if (!pInfo.CanWrite)
				{
					//read only properties shouldnt be included
					continue;
				}
				object tValue = pInfo.GetValue(this._therascribeItem, null);
				object eValue = pInfo.GetValue(this._externalItem, null);
				// A null local value compares as an empty string, but a null external value skips
				// the property entirely, so it never yields a mismatch.
				if (tValue == null) {tValue = "";}
				if (eValue != null)
				{
					PropertyMismatch mInfo = null;
					// Provider and axis collection values are compared by Equals and stored as
					// lookup objects rather than as text values.
					if ((pInfo.PropertyType == typeof(ProviderSync) || pInfo.PropertyType == typeof(AxisSyncCollection))) //provider has to be explicitly stored)
					{
						if (!tValue.Equals(eValue))
						{
							mInfo = new PropertyMismatch(); // The logic here doesnt need more info, but will if properties are selectable
							mInfo.TherascribeLookup = tValue;
							mInfo.ExternalLookup = eValue;
						}
					}
					else
					{
						bool valuesEqual = true;
						if (pInfo.Name.EndsWith("Phone"))
						{
							// Properties whose names end in Phone compare only letters and digits,
							// case-insensitively, so "(12) 34" equals "12-34".
							valuesEqual = IsSamePhone(tValue.ToString(), eValue.ToString());
						}
						else
						{
							valuesEqual = IsSameText(tValue.ToString(), eValue.ToString());
						}
						if (!valuesEqual)
						{
							mInfo = new PropertyMismatch();
							mInfo.TheraScribeValue = General.XMLValue(pInfo.Name, tValue);
							mInfo.ExternalValue = General.XMLValue( pInfo.Name, eValue);
						}
					}
					if (mInfo != null)
					{
						mInfo.FieldName = pInfo.Name;
						// Types other than these three leave the mismatch's location as
						// PropertyMismatch sets it.
						if (typeof(T) == typeof(SessionSync))
						{
							mInfo.UpdateLocation = SessionSyncCollection.DefaultUpdateLocation;
						}
						else if (typeof(T) == typeof(ProviderSync))
						{
							mInfo.UpdateLocation = ProviderSyncCollection.DefaultUpdateLocation;
						}
						else if (typeof(T) == typeof(EpisodeSync))
						{
							mInfo.UpdateLocation = EpisodeSyncCollection.DefaultUpdateLocation;
						}
						this._propertyMismatches.Add(mInfo);
					}	

				}
			}
			
		}
		private bool IsSameText(string value1, string value2)
		{
			//replace CRLF of if diferent types of release are used on each system
			value1 = value1.Replace("\r", "");
			value1 = value1.Replace("\n", "");
			value2 = value2.Replace("\r", "");
			value2 = value2.Replace("\n", "");
			return (value1.Trim() == value2.Trim());
		}

		private bool IsSamePhone(string value1, string value2)
		{
			string alphaNumeric1 = "";
			foreach (char c in value1)
			{
				if (Char.IsLetterOrDigit(c))
				{
					alphaNumeric1 += c;
				}
			}
			string alphaNumeric2 = "";
			foreach (char c in value2)
			{
				if (Char.IsLetterOrDigit(c))
				{
					alphaNumeric2 += c;
				}
			}			
			return (alphaNumeric1.ToLower() == alphaNumeric2.ToLower());
		}

		public void TransferToLocal()
		{
			foreach (PropertyMismatch mis in _propertyMismatches)
			{
				if (mis.UpdateLocation == UpdateLocation.Therascribe)
				{
					this.TherascribeItem.MarkDirty();
					PropertyInfo info = typeof(T).GetProperty(mis.FieldName);
					// Text mismatches arrive as strings; an empty one becomes null, and any other
					// is converted to the property's type before assignment.
					if (mis.ExternalValue != null)
					{
						if (mis.ExternalValue.Length == 0)
						{
							//type mismatch causes XML exception
							info.SetValue(this.TherascribeItem, null, null);
						}
						else
						{
							object externalField = General.ConvertValue(info.PropertyType ,mis.ExternalValue);
							info.SetValue(this.TherascribeItem, externalField, null);
						}
					}
					else if (mis.ExternalLookup != null)
					{
						if (info.PropertyType == typeof(ProviderSync))
						{
							// When the local side had no provider, recorded as an empty string in
							// DifferenceCheck, the provider property is cleared.
							if (mis.TherascribeLookup.ToString().Length == 0)
							{
								info.SetValue(this.TherascribeItem, null, null);
							}
							else
							{ //attach external provider
								// Looks up, in the collection that owns the local provider, the
								// provider with the external provider's ExternalID; the lookup's
								// result is assigned as found.
								ProviderSyncCollection tp = (ProviderSyncCollection)((ProviderSync)mis.TherascribeLookup).Parent;
								ProviderSync providerItem = tp.FindByExternalID(((ProviderSync)mis.ExternalLookup).ExternalID);
								info.SetValue(this.TherascribeItem, providerItem, null);
							}
						}
						else if (info.PropertyType == typeof(AxisSyncCollection))
						{
							((AxisSyncCollection)mis.ExternalLookup).BeenUpdated = true;
							// The external axis collection object itself is assigned to the local
							// item, after being flagged as updated.
							info.SetValue(this.TherascribeItem, mis.ExternalLookup, null);
						}
					}
				}
			}
			if (this.IsNew)
			{
				// The duplicate check runs before the ID is copied, so a clash throws and leaves
				// ExternalID unchanged.
				ExternalIDCheck(ExternalItem.ExternalID);
				TherascribeItem.ExternalID = this.ExternalItem.ExternalID;
				TherascribeItem.MarkDirty();
			}
		}

		private void ExternalIDCheck(string externalId)
		{
			Type info = TherascribeItem.GetType();
			string primaryKeyValue = null;
			string table = null;

			// Table and key names come from the runtime type's attributes; if either is absent, no
			// check is made.
			object[] attributes = info.GetCustomAttributes( typeof(PrimaryKeyAttribute), true);
			if (attributes.Length > 0)
			{
				PrimaryKeyAttribute attr = (PrimaryKeyAttribute)attributes[0];
				primaryKeyValue = attr.PrimaryKey;
			}

			attributes = info.GetCustomAttributes( typeof(TableAttribute), true);
			if (attributes.Length > 0)
			{
				TableAttribute attr = (TableAttribute)attributes[0];
				table = attr.Table;
			}
			if (primaryKeyValue != null && table != null)
			{
				// Counts other rows in the same table holding this ExternalID, for SessionSync the
				// Session table keyed by SessionID; a null ID is matched as an empty string.
				string whereClause = "SELECT Count(*) FROM ["+table+"] WHERE "+primaryKeyValue+" <> "+TherascribeItem.PrimaryKey.ToString() + " AND ExternalID = '" + (externalId ?? "").Replace("'", "''") + "'";
				if (table == "Session")
				{ //sessions can only be unique within an episode
					whereClause += " AND EpisodeID = " + Convert.ToString(((EpisodeSync)TherascribeItem.Parent).EpisodeID );
				}
				int otherRecCount = (int)FENRERA.Data.DataProviders.DataProvider.CurrentDataProvider.ExecuteScalar(whereClause);
				// Any other holder, even one, aborts with an ApplicationException naming the table
				// and ID.
				if (otherRecCount != 0)
				{
					string message = "There was an error updating " + table + " data.  The External ID " + externalId + " would be duplicated.";
					throw new ApplicationException(message);
				}
			}
		}
	}
}
