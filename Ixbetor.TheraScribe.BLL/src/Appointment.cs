/*
 * Holds a provider's calendar appointment: start and end times, subject, note, an all-day flag and
 * a link id string. Setters raise PropertyHasChanged only when the new value differs.
 * AddBusinessRules caps Subject at 50 characters and OutlookLinkID at 255.
 */
using System;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	[Serializable]
	public class AppointmentCollection : BusinessList<Appointment>
	{
	}
	
	[Serializable]
	public class Appointment : BusinessObject<Appointment>
	{		
		#region  Business Properties and Methods 
		private int _appointmentID;		
		private Provider _provider;
		/// <summary>
		/// new DateTime() equals DateTime.MinValue, midnight on 1 January of year 1, so Start and
		/// End hold that value until they are set.
		/// </summary>
		private System.DateTime _start = new DateTime();
		private System.DateTime _end = new DateTime();
		private string _subject;
		private string _note;
		private bool _isAllDayEvent;
		private string _outlookLinkID;
		public override object GetPrimaryKey()
		{
			return _appointmentID;
		}
		public int AppointmentID
		{
			get{ return _appointmentID; }
		}		
		
		public Provider Provider
		{
			get { return _provider; }
			set 
			{ 
				// Unless Provider overloads !=, this compares references, so a separately loaded
				// instance of the same provider counts as a change.
				if(value != _provider)
				{
					_provider = value;
					PropertyHasChanged("Provider");
				}
			}
		}
		
		public System.DateTime Start
		{
			get { return _start; }
			set 
			{ 
				if(value != _start)
				{
					_start = value;
					PropertyHasChanged("Start");
				}
			}
		}
		
		public System.DateTime End
		{
			get { return _end; }
			set 
			{ 
				if(value != _end)
				{
					_end = value;
					PropertyHasChanged("End");
				}
			}
		}
		
		public string Subject
		{
			get { return _subject; }
			set 
			{ 
				if(value != _subject)
				{
					_subject = value;
					PropertyHasChanged("Subject");
				}
			}
		}
		
		public string Note
		{
			get { return _note; }
			set 
			{ 
				if(value != _note)
				{
					_note = value;
					PropertyHasChanged("Note");
				}
			}
		}
		
		public bool IsAllDayEvent
		{
			get { return _isAllDayEvent; }
			set 
			{ 
				if(value != _isAllDayEvent)
				{
					_isAllDayEvent = value;
					PropertyHasChanged("IsAllDayEvent");
				}
			}
		}
		
		public string OutlookLinkID
		{
			get { return _outlookLinkID; }
			set 
			{ 
				if(value != _outlookLinkID)
				{
					_outlookLinkID = value;
					PropertyHasChanged("OutlookLinkID");
				}
			}
		}		
		
		#endregion
		#region  Validation Rules 

		/// <summary>
		/// Only these two length limits are checked; a 51-character Subject, for example, breaks
		/// the first rule.
		/// </summary>
		protected override void AddBusinessRules() 
		{
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Subject", 50));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("OutlookLinkID", 255));
			
		}
		#endregion
	}
}
