/*
 * Records one access to an episode: who opened it, when, an optional comment and a running list of
 * screens visited. Each setter raises PropertyHasChanged only when its value changes.
 * VisitedScreen adds to the screen list in place, AddBusinessRules caps two text fields, and
 * GetByEpisode loads all of an episode's rows into an AccessLogCollection.
 */
using System;
using System.Data;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	/// <summary>
	/// Empty subclass of BusinessList that gives GetByEpisode a named list type to fill.
	/// </summary>
	[Serializable]
	public class AccessLogCollection : BusinessList<AccessLog>
	{
	}
	
	[Serializable]
	public class AccessLog : BusinessObject<AccessLog>
	{		
		#region  Business Properties and Methods 
		private int _accessLogID;		
		private int _episodeID;
		private string _provider;
		private System.DateTime? _whenAccessed;
		private string _comment;
		private string _screensVisited;
		public override object GetPrimaryKey()
		{
			return _accessLogID;
		}
		public int AccessLogID
		{
			get{ return _accessLogID; }
		}		
		public int EpisodeID
		{
			get { return _episodeID; }
			set 
			{ 
				// Assigning the current value raises no change notice, so only real edits are
				// reported.
				if(value != _episodeID)
				{
					_episodeID = value;
					PropertyHasChanged("EpisodeID");
				}
			}
		}		
		
		public string Provider
		{
			get { return _provider; }
			set 
			{ 
				if(value != _provider)
				{
					_provider = value;
					PropertyHasChanged("Provider");
				}
			}
		}
		public System.DateTime? WhenAccessed
		{
			get { return _whenAccessed; }
			set 
			{ 
				if(value != _whenAccessed)
				{
					_whenAccessed = value;
					PropertyHasChanged("WhenAccessed");
				}
			}
		}
		
		public string Comment
		{
			get { return _comment; }
			set 
			{ 
				if(value != _comment)
				{
					_comment = value;
					PropertyHasChanged("Comment");
				}
			}
		}
		
		public string ScreensVisited
		{
			get { return _screensVisited; }
			set 
			{ 
				if(value != _screensVisited)
				{
					_screensVisited = value;
					PropertyHasChanged("ScreensVisited");
				}
			}
		}

		/// <summary>
		/// Writes the field directly and joins names with ", ". Contains is a substring test on the
		/// whole list, so with "Notes" already listed, "Note" is not appended. The change notice is
		/// raised on every call, even when nothing was added.
		/// </summary>
		public void VisitedScreen(string name)
		{
			if (string.IsNullOrEmpty(_screensVisited))
			{
				_screensVisited = name;
			}
			else if (!_screensVisited.Contains(name))
			{
				_screensVisited = _screensVisited + ", " + name;
			}
			PropertyHasChanged("ScreensVisited");
		}
		
		#endregion
		#region  Validation Rules 
		protected override void AddBusinessRules() 
		{
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Provider", 150));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Comment", 255));
			
		}
		#endregion
		#region  Factory Methods 
			/// <summary>
			/// Rows come back newest WhenAccessed first. An episode with no rows gives an empty
			/// collection, and the reader is closed before returning.
			/// </summary>
			public static AccessLogCollection GetByEpisode(int episodeID)
			{
				IDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text,
					"SELECT * FROM AccessLog WHERE EpisodeID = " + episodeID + " ORDER BY WhenAccessed DESC");
				AccessLogCollection collection = new AccessLogCollection();
				collection.Fill(reader);
				reader.Close();
		   
				return collection;
			}

		#endregion
	}
}
