/*
 * Holds one therapy session for synchronization, mapped by its attributes to the Session table
 * with SessionID as key. Start and end are kept as two full date-times, and SessionDate, StartTime
 * and Length are views over them: setting one rewrites only the date part, only the time part, or
 * the end as start plus minutes. A Length given before any start exists is held in _length and
 * applied once StartTime supplies a start. Insert and Delete issue direct SQL around the base
 * persistence calls to keep ExternalID and dependent rows consistent.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using Ixbetor.TheraScribe;
using Ixbetor.Common;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
	[Serializable]
	[PrimaryKey("SessionID"),Table("Session")]
	public class SessionSync :  SyncObjectBase<SessionSync>
	{
		private int _sessionID;
		private DateTime? _startDateTime = null;
		private DateTime? _endDateTime = null;
		private string _modality;
		private bool _isBillableContact = true;
		private string _cPTCode;
		private ProviderSync _provider;
		/// <summary>
		/// Takes whatever SyncProcess.SessionAuthorized holds at the moment this object is
		/// constructed.
		/// </summary>
		private bool _countAsAuthorized = SyncProcess.SessionAuthorized;
		private DateTime _lastChanged = DateTime.Now;
		/// <summary>
		/// Holds a length in minutes only while there is no start to add it to; the Length getter
		/// never reads it.
		/// </summary>
		[Column(false)]
		private int? _length = null;
		
		public SessionSync() : base()
		{
		}

		public SessionSync(XmlReader reader, ProviderSyncCollection providerList) : base(reader, providerList )
		{
		}
		
		public SessionSync(IDataReader reader, ProviderSyncCollection providerList) : base(reader, providerList)
		{
		}

		public override object GetPrimaryKey()
		{
			return this._sessionID;
		}

		public int SessionID
		{
			get{ return _sessionID; }
		}

		

		public DateTime? SessionDate
		{
			get 
			{
				if (_startDateTime == null)
				{
					return null;
				}
				else
				{
					return _startDateTime.Value.Date;
				}
			}
			set 
			{
				if (value == null)
				{
					this._startDateTime = null;
				}
				else
				{
					// Dates earlier than 1753-01-01 are refused for both start and end.
					if (value.HasValue && value.Value < new DateTime(1753, 01, 01))
					{
						throw new ApplicationException(value.Value.ToShortDateString() + " is an invalid session date.  Please correct it in Therapist Helper.");
					}
					
					// An existing start keeps its hour, minute and second and takes the new day;
					// milliseconds are dropped. A start at 09:30 moved to another day is still
					// 09:30.
					if (_startDateTime != null)
					{
						_startDateTime = new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, _startDateTime.Value.Hour, _startDateTime.Value.Minute, _startDateTime.Value.Second);
					}
					else
					{
						// With no start yet, the passed value is used whole, including any time it
						// carries.
						_startDateTime = value;
					}
					// The end gets the same day with its own time, so Length stays the same after
					// a date change.
					if (_endDateTime != null)
					{
						_endDateTime = new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, _endDateTime.Value.Hour, _endDateTime.Value.Minute, _endDateTime.Value.Second);
					}
					else
					{
						this._endDateTime = value;
					}
				}
			}

			
		}

		public DateTime? StartTime
		{
			get { return this._startDateTime; }
			set 
			{ 
				if (value.HasValue && value.Value < new DateTime(1753, 01, 01))
				{
					throw new ApplicationException(value.Value.ToShortDateString() + " is an invalid session date.  Please correct it in Therapist Helper.");
				}
				// An existing start keeps its day and takes only the new hour, minute and second.
				if (_startDateTime != null)
				{
					this._startDateTime = new DateTime(this._startDateTime.Value.Year, this._startDateTime.Value.Month, this._startDateTime.Value.Day, value.Value.Hour, value.Value.Minute, value.Value.Second);
				}
				else
				{
					this._startDateTime = value;
				}
				// Reapplying a pending length moves the end to start plus that many minutes.
				// Without one, the end stays where it is, so moving a 09:00 to 09:50 session to
				// start at 10:00 gives a Length of -10.
				if (this._length != null)
				{
					//reset length to be recalcualted.
					int? length = this._length;
					this._length = null;
					this.Length = length;
				}
			}
		}
		

		public int? Length
		{
			get 
			{
					if (_startDateTime.HasValue && _endDateTime.HasValue)
					{
						// Convert.ToInt32 rounds the minute difference to the nearest whole
						// number: 09:00 to 09:50 gives 50.
						return Convert.ToInt32((_endDateTime.Value - _startDateTime.Value).TotalMinutes);
					}
					else
					{
						return null;
					}
			}
			set 
			{
				// With a start, the end is set to start plus the minutes, e.g. 09:00 and 45 gives
				// an end of 09:45; otherwise the value waits in _length for StartTime.
				if (_startDateTime.HasValue)
				{
					this._endDateTime = this._startDateTime.Value.AddMinutes(value.Value);
				}
				else
				{
				this._length = value;
				}

			}
		}

		public string Modality
		{
			get { return this._modality; }
			set { this._modality = value; }
		}

		public string CPTCode
		{
			get { return this._cPTCode; }
			set { this._cPTCode = value; }
		}

		public bool IsBillableContact
		{
			get { return this._isBillableContact; }
			set { this._isBillableContact = value; }
		}

		public ProviderSync Provider
		{
			get { return this._provider; }
			set { this._provider = value; }
		}

		internal DateTime? StartDateTime
		{
			get { return _startDateTime; }
		}
		
		public override void Update(BaseBusinessObject parentObject, PropertyMap propertyMap)
		{
			base.Update(parentObject, propertyMap);
		}

		

		public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
		{
			// Expects the parent to be an EpisodeSync; sessions under an episode that is not yet
			// saved skip the clearing step. Any existing session in the same episode with this
			// ExternalID loses it, so the new row is the only one holding it. A null ExternalID is
			// matched as an empty string, and single quotes are doubled to fit the SQL literal.
			if (!parentObject.IsNew)
			{
				// clear the external_id from all other records in case this duplicates another session;
				int episodeID = ((EpisodeSync)parentObject).EpisodeID;
				Common.CurrentDataProvider.ExecuteCommand("UPDATE [Session] SET ExternalID = Null WHERE EpisodeID = " + episodeID.ToString() + " AND ExternalID = '" + (this.ExternalID ?? "").Replace("'", "''") + "'");
			}
			base.Insert(parentObject, propertyMap);

		}

		public override void Delete( BaseBusinessObject parentObject, PropertyMap propertyMap )
		{
			Common.CurrentDataProvider.ExecuteCommand("DELETE FROM ObjectiveRating WHERE SessionID = " + this._sessionID.ToString());
			Common.CurrentDataProvider.ExecuteCommand("DELETE FROM SessionPresentationNote WHERE SessionProblemID IN\r\n          (SELECT SessionProblemID FROM SessionProblem WHERE SessionID = " + this._sessionID.ToString() + ")");
			Common.CurrentDataProvider.ExecuteCommand("DELETE FROM SessionInterventionNote WHERE SessionProblemID IN\r\n          (SELECT SessionProblemID FROM SessionProblem WHERE SessionID = " + this._sessionID.ToString() + ")");
			Common.CurrentDataProvider.ExecuteCommand("DELETE FROM SessionProblem WHERE SessionID = " + this._sessionID.ToString());
			Common.CurrentDataProvider.ExecuteCommand("DELETE FROM SessionAmendment WHERE SessionID = " + this._sessionID.ToString());			
			base.Delete(parentObject, propertyMap);
		}
		
		
		public override string ToString()
		{
			if (_startDateTime == null)
			{
				return base.ToString();
			}
			else
			{
				// Prefixes the parent's text to the session's short date and time.
				string episode = this.Parent.ToString();
				return episode + ": " + this._startDateTime.Value.ToShortDateString() + " " + this._startDateTime.Value.ToShortTimeString();
			}
		}
		
		public override string CompareValue()
		{
			// Sessions with no start have no compare value; otherwise seconds are not part of it,
			// so two sessions starting in the same minute of the same day yield equal strings.
			if (_startDateTime == null)
			{
				return null;
			}
			else
			{
				return (this._startDateTime.Value.ToShortDateString() + " " + this._startDateTime.Value.ToShortTimeString());
			}
		}	
	}
}
