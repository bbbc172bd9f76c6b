/*
 * Builds chart data for an outcome criterion. A criterion is a saved selection of episodes or
 * patient-filter groups (OutcomeCriteriaEpisodes), plus settings that say which measure to chart
 * and how to summarise it. GetGraphData picks a builder by the exact TypeOfData text. Each builder
 * walks the selected items, runs SQL through Common.CurrentDataProvider, and returns a DataTable
 * that starts with a "Name" or "Date" column, followed by value columns. Group-level builders
 * reduce each query's rows to one number with CalculateAverage or CalculateMedian, chosen by
 * StatisticCalculated. GetAll and GetByID load criteria together with their selected items in one
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// OutcomeCriteria business object
  /// </summary>
  [Serializable()]
  public class OutcomeCriteria : BusinessObject<OutcomeCriteria>
  {
    #region Class Members

    private int _outcomeCriteriaID;
    private string _description = "";
    private string _typeOfData;
    private int? _instrumentGroup = null;
    /// <summary>
    /// Used as the AssessmentInstrumentID in both test-result builders, which read .Value, so it
    /// must be set before either of those data types is graphed.
    /// </summary>
    private int? _subscale = null;
    /// <summary>
    /// Only the exact text "Pre, Post, and Followup" adds the Followup column and its query; any
    /// other value charts Pre and Post only.
    /// </summary>
    private string _pointsOfComparison;
    /// <summary>
    /// Must equal "Mean (Average)" or "Median (Middle)" exactly; any other value leaves every
    /// summary cell empty (DBNull), though each query still runs.
    /// </summary>
    private string _statisticCalculated;
    /// <summary>
    /// Created with the object, so builders and IsDirty never meet a null list, and an empty
    /// selection yields a table with columns but no rows.
    /// </summary>
    private OutcomeCriteriaEpisodeCollection _outcomeCriteriaEpisodes = new OutcomeCriteriaEpisodeCollection();

    #endregion

    #region Properties

    public override object GetPrimaryKey()
    {
      return _outcomeCriteriaID;
    }

    public int OutcomeCriteriaID
    {
      get { return _outcomeCriteriaID; }
    }

    public string Description
    {
      get { return _description; }
      set
      {
        if(value != _description)
        {
          _description = value;
          PropertyHasChanged("Description");
        }
      }
    }

    public string TypeOfData
    {
      get { return _typeOfData; }
      set
      {
        if(value != _typeOfData)
        {
          _typeOfData = value;
          PropertyHasChanged("TypeOfData");
        }
      }
    }

    public int? InstrumentGroup
    {
      get { return _instrumentGroup; }
      set
      {
        if(value != _instrumentGroup)
        {
          _instrumentGroup = value;
          PropertyHasChanged("InstrumentGroup");
        }
      }
    }

    public int? Subscale
    {
      get { return _subscale; }
      set
      {
        if(value != _subscale)
        {
          _subscale = value;
          PropertyHasChanged("Subscale");
        }
      }
    }

    public string PointsOfComparison
    {
      get { return _pointsOfComparison; }
      set
      {
        if(value != _pointsOfComparison)
        {
          _pointsOfComparison = value;
          PropertyHasChanged("PointsOfComparison");
        }
      }
    }

    public string StatisticCalculated
    {
      get { return _statisticCalculated; }
      set
      {
        if(value != _statisticCalculated)
        {
          _statisticCalculated = value;
          PropertyHasChanged("StatisticCalculated");
        }
      }
    }

    public OutcomeCriteriaEpisodeCollection OutcomeCriteriaEpisodes
    {
      get { return _outcomeCriteriaEpisodes; }
    }

    /// <summary>
    /// Counts changes to the selected items as changes to the criterion, so editing only the
    /// selection still marks the parent dirty.
    /// </summary>
    public override bool IsDirty
    {
      get
      {
        return base.IsDirty ||
               _outcomeCriteriaEpisodes.IsDirty;
      }
    }

    #endregion

    #region Object Methods

    /// <summary>
    /// Matching is exact and case-sensitive; an unrecognised or null TypeOfData returns null rather
    /// than a table, so callers must handle a null result.
    /// </summary>
    public DataTable GetGraphData()
    {
      if(_typeOfData == "Session Progress Rating")
      {
        return SessionProgressRating();
      }
      if(_typeOfData == "Days in Treatment")
      {
        return DaysInTreatment();
      }
      if(_typeOfData == "GAF Score - Current")
      {
        return GAFScore(GAFScoreType.Current);
      }
      if(_typeOfData == "GAF Score - Prior")
      {
        return GAFScore(GAFScoreType.Prior);
      }
      if(_typeOfData == "GAF Score - Current vs. Prior - Single Patient")
      {
        return GAFScoreForSingleEpisode();
      }
      if(_typeOfData == "Risk Assessment - Single Patient")
      {
        return RiskAssessmentBySingleEpisode();
      }
      if (_typeOfData == "Test Results - Single Patient")
      {
          return TestResultsForSingleEpisode();
      }
      if (_typeOfData == "Test Results - Multiple Patients")
      {
          return TestResultsForMultiple();
      }
      return null;
    }

    /// <summary>
    /// Produces one row per selected episode: the name, then one int column per session numbered
    /// "1", "2" and so on. Groups are rejected. With episodes of 3 and 5 sessions, the table ends
    /// with Name plus columns 1 to 5, and the first row's cells 4 and 5 stay empty.
    /// </summary>
    private DataTable SessionProgressRating()
    {
      DataTable result = new DataTable();
      result.Columns.Add("Name", typeof(string));
      foreach(OutcomeCriteriaEpisode OCE in _outcomeCriteriaEpisodes)
      {
        if(OCE.ObjectType == ObjectType.Group)
        {
          throw new ApplicationException("You cannot select Groups for this Outcome type.");
        }
        
        SessionEditCollection SEC = SessionEdit.GetByEpisode(OCE.ObjectID);
        // Starting at the current column count adds only the missing session columns; with just
        // Name present (count 1) and 3 sessions, it adds "1", "2" and "3".
        for (int i = result.Columns.Count; i <= SEC.Count; i++)
        {
          result.Columns.Add(i.ToString(), typeof(int));
        }
        // Slot 0 holds the name and slots 1 to Count hold the sessions in collection order; an
        // unrated session leaves its slot null, so later ratings keep their positions instead of
        // shifting left.
        object[] values = new object[SEC.Count + 1];
        values[0] = OCE.Name;
        int j = 1;
        foreach (SessionEdit SE in SEC)
        {
          if(SE.ProgressRating != null)
          {
            values[j] = SE.ProgressRating.ValueID.Value;
          }
          j++;
        }
        result.Rows.Add(values);
      }
      return result;
    }

    /// <summary>
    /// Produces one row per selected episode or group, holding the mean or median treatment length
    /// in days.
    /// </summary>
    private DataTable DaysInTreatment()
    {
      DataTable result = new DataTable();
      result.Columns.Add("Name", typeof(string));
      result.Columns.Add("Days", typeof(int));
      foreach(OutcomeCriteriaEpisode OCE in _outcomeCriteriaEpisodes)
      {
        string dateDiffExp;
        // The day-difference function is spelled differently for SQL Server and the other
        // provider, so the expression is chosen per database and reused in the ORDER BY.
        if(Common.DatabaseType == DatabaseType.SqlServer)
        {
          dateDiffExp = "DATEDIFF(day, TreatmentStartDate, TreatmentEndDate)";
        }
        else
        {
          dateDiffExp = "DATEDIFF('y', TreatmentStartDate, TreatmentEndDate)";
        }
        string sql = "SELECT " + dateDiffExp + " AS TreatmentDays";
      	if(OCE.ObjectType == ObjectType.Group)
        {
          // For a group, the filter's WHERE clause is applied to the wrapped all-episodes query,
          // so each matching episode contributes one day count.
          sql += " FROM (" + Episode.GetAllEpisodeSQL(null) + ") AS qrySub WHERE " + ((PatientFilter)OCE.Object).GetWhereClause();
        }
        else
        {
          sql += " FROM Episode WHERE EpisodeID = " + OCE.ObjectID;
        }
        // Sorting by the day count lets CalculateMedian take middle values without sorting them
        // itself.
        sql += " ORDER BY " + dateDiffExp;
        DataRow row = result.NewRow();
        row["Name"] = OCE.Name;
        IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
        // The helper reads the reader to its end, and it is closed afterwards; if no statistic
        // matches, Days stays empty and the reader is closed unread.
        if (_statisticCalculated == "Mean (Average)")
        {
          row["Days"] = CalculateAverage(reader);
        }
        else if (_statisticCalculated == "Median (Middle)")
        {
          row["Days"] = CalculateMedian(reader);
        }
      	result.Rows.Add(row);
        reader.Close();
      }
      return result;
    }

    /// <summary>
    /// Follows the same pattern as DaysInTreatment, but summarises PriorAxis5ID or CurrentAxis5ID;
    /// the value is written by index 1 so that either column name works.
    /// </summary>
    private DataTable GAFScore(GAFScoreType scoreType)
    {
      DataTable result = new DataTable();
      result.Columns.Add("Name", typeof(string));
      if (scoreType == GAFScoreType.Current)
      {
        result.Columns.Add("Current GAF", typeof(int));
      }
      else
      {
        result.Columns.Add("Prior GAF", typeof(int));
      }
      foreach(OutcomeCriteriaEpisode OCE in _outcomeCriteriaEpisodes)
      {
        string sql;
        if (OCE.ObjectType == ObjectType.Group)
        {
          // For a group, the filter clause is passed into GetAllEpisodeSQL, and the EpisodeIDs it
          // yields select the Episode rows.
          sql = " FROM Episode WHERE EpisodeID IN (SELECT EpisodeID FROM (" + Episode.GetAllEpisodeSQL(((PatientFilter)OCE.Object).GetWhereClause()) + ") AS qrySub)";
        }
        else
        {
          sql = " FROM Episode WHERE EpisodeID = " + OCE.ObjectID;
        }
        // Ordering by the selected column keeps the median's input sorted.
        if (scoreType == GAFScoreType.Prior)
        {
          sql = "SELECT PriorAxis5ID" + sql + " ORDER BY PriorAxis5ID";
        }
        else
        {
          sql = "SELECT CurrentAxis5ID" + sql + " ORDER BY CurrentAxis5ID";
        }
        DataRow row = result.NewRow();
        row["Name"] = OCE.Name; 
        IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
        if (_statisticCalculated == "Mean (Average)")
        {
          row[1] = CalculateAverage(reader);
        }
        else if (_statisticCalculated == "Median (Middle)")
        {
          row[1] = CalculateMedian(reader);
        }
        result.Rows.Add(row);
        reader.Close();
      }
      return result;
    }

    /// <summary>
    /// Requires exactly one selected item, and it must be an episode. It returns one row with the
    /// prior and current Axis5 IDs side by side; a cell stays empty when its value is null or no
    /// episode row is found.
    /// </summary>
    private DataTable GAFScoreForSingleEpisode()
    {
      if(_outcomeCriteriaEpisodes.Count != 1)
      {
        throw new ApplicationException("You can select only one Episode for this Outcome type");
      }
      if(_outcomeCriteriaEpisodes[0].ObjectType == ObjectType.Group)
      {
        throw new ApplicationException("You cannot select a group for this Outcome type");
      }
      DataTable result = new DataTable();
      result.Columns.Add("Name", typeof(string));
      result.Columns.Add("Prior GAF", typeof(int));
      result.Columns.Add("Current GAF", typeof(int));
      DataRow row = result.NewRow();
      row["Name"] = _outcomeCriteriaEpisodes[0].Name;
      string sql = "SELECT PriorAxis5ID, CurrentAxis5ID FROM Episode WHERE EpisodeID = " + _outcomeCriteriaEpisodes[0].ObjectID;
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
      if (reader.Read())
      {
        row[1] = reader.IsDBNull(0) ? (object)DBNull.Value : reader.GetInt32(0);
        row[2] = reader.IsDBNull(1) ? (object)DBNull.Value : reader.GetInt32(1);
      }
      result.Rows.Add(row);
      reader.Close();
      return result;
    }

    /// <summary>
    /// Has the same single-episode preconditions. It returns one row per evaluation in date order,
    /// and any risk ID that is null is left empty in its column.
    /// </summary>
    private DataTable RiskAssessmentBySingleEpisode()
    {
      if(_outcomeCriteriaEpisodes.Count != 1)
      {
        throw new ApplicationException("You can select only one Episode for this Outcome type");
      }
      if(_outcomeCriteriaEpisodes[0].ObjectType == ObjectType.Group)
      {
        throw new ApplicationException("You cannot select a group for this Outcome type");
      }
      DataTable result = new DataTable();
      result.Columns.Add("Date", typeof(DateTime));
      result.Columns.Add("Suicide", typeof(int));
      result.Columns.Add("Violence", typeof(int));
      result.Columns.Add("Child Abuse", typeof(int));
      result.Columns.Add("Partner Abuse", typeof(int));
      result.Columns.Add("Elder Abuse", typeof(int));
      string sql = @"SELECT EvaluationDate, SuicideRiskID, ViolenceRiskID, ChildAbuseRiskID, PartnerAbuseRiskID, ElderAbuseRiskID FROM EpisodeEvaluation
        WHERE EpisodeID = " + _outcomeCriteriaEpisodes[0].ObjectID + " ORDER BY EvaluationDate";
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
      while(reader.Read())
      {
        DataRow row = result.NewRow();
        row["Date"] = reader.GetDateTime(0);
        if (!reader.IsDBNull(1))
        {
          row["Suicide"] = reader.GetInt32(1);
        }
        if (!reader.IsDBNull(2))
        {
          row["Violence"] = reader.GetInt32(2);
        }
        if (!reader.IsDBNull(3))
        {
          row["Child Abuse"] = reader.GetInt32(3);
        }
        if (!reader.IsDBNull(4))
        {
          row["Partner Abuse"] = reader.GetInt32(4);
        }
        if (!reader.IsDBNull(5))
        {
          row["Elder Abuse"] = reader.GetInt32(5);
        }
        result.Rows.Add(row);
      }
      reader.Close();
      return result;
    }

    /// <summary>
    /// Accepts a single episode only. It returns one row whose columns are test dates as short date
    /// strings, each holding that date's ScoreValue for the Subscale instrument.
    /// </summary>
    private DataTable TestResultsForSingleEpisode()
    {
        if (_outcomeCriteriaEpisodes.Count != 1)
        {
            throw new ApplicationException("You can select only one Episode for this Outcome type");
        }

        if (_outcomeCriteriaEpisodes[0].ObjectType == ObjectType.Group)
        {
            throw new ApplicationException("You cannot select a group for this Outcome type");
        }

        Dictionary<DateTime, decimal> tests = new Dictionary<DateTime,decimal>();
        string sql = "SELECT DateTested, ScoreValue FROM AssessmentResult WHERE AssessmentInstrumentID = " + _subscale.Value + " AND EpisodeID = " + _outcomeCriteriaEpisodes[0].ObjectID + " ORDER BY DateTested";
        IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
        while (reader.Read())
        {
            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
            {
                // Of two results sharing the same DateTested the later row is kept; rows missing
                // a date or score are skipped.
                tests[reader.GetDateTime(0)] = reader.GetDecimal(1);
            }
        }
        reader.Close();

        DataTable result = new DataTable();
        result.Columns.Add("Name", typeof(string));
        foreach (KeyValuePair<DateTime, decimal> kvp in tests)
        {
            // Column names come from the short date, so two distinct times on the same day share
            // one column, which holds the later result.
            if (!result.Columns.Contains(kvp.Key.ToShortDateString()))
                result.Columns.Add(kvp.Key.ToShortDateString(), typeof(decimal));
        }

        DataRow row = result.NewRow();
        row["Name"] = _outcomeCriteriaEpisodes[0].Name;
        foreach (KeyValuePair<DateTime, decimal> kvp in tests)
        {
            // The short date string is the same key used to create the column above, so every
            // value lands in an existing column.
            row[kvp.Key.ToShortDateString()] = kvp.Value;
        }
        result.Rows.Add(row);

        return result;
    }

    private DataTable TestResultsForMultiple()
    {
        DataTable result = new DataTable();
        result.Columns.Add("Name", typeof(string));
        result.Columns.Add("Pre", typeof(decimal));
        result.Columns.Add("Post", typeof(decimal));
        
        if (_pointsOfComparison == "Pre, Post, and Followup")
        {
            result.Columns.Add("Followup", typeof(decimal));
        }

        foreach (OutcomeCriteriaEpisode OCE in _outcomeCriteriaEpisodes)
        {
            DataRow row = result.NewRow();
            row["Name"] = OCE.Name;
            
            string sql = "SELECT ScoreValue FROM AssessmentResult WHERE AssessmentInstrumentID = " + _subscale.Value;
            
            if (OCE.ObjectType == ObjectType.Group)
            {
                sql += " AND EpisodeID IN (SELECT EpisodeID FROM (" + Episode.GetAllEpisodeSQL(((PatientFilter)OCE.Object).GetWhereClause()) + ") AS qrySub)";
            }
            else
            {
                sql += " AND EpisodeID = " + OCE.ObjectID;
            }
            
            // The phase is the only parameter; ordering by ScoreValue keeps the input sorted for
            // CalculateMedian.
            sql += " AND TreatmentPhaseID = @TreatmentPhaseID ORDER BY ScoreValue";
            
            DbParameter[] parameters = new DbParameter[1];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@TreatmentPhaseID", 1);

            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql, parameters);
            if (this._statisticCalculated == "Mean (Average)")
            {
                row["Pre"] = CalculateAverage(reader);
            }
            else if (this._statisticCalculated == "Median (Middle)")
            {
                row["Pre"] = CalculateMedian(reader);
            }
            reader.Close();

            // The previous reader is closed before a new parameter array and reader are made for
            // the Post phase.
            parameters = new DbParameter[1];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@TreatmentPhaseID", 3);
            reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql, parameters);
            if (this._statisticCalculated == "Mean (Average)")
            {
                row["Post"] = CalculateAverage(reader);
            }
            else if (this._statisticCalculated == "Median (Middle)")
            {
                row["Post"] = CalculateMedian(reader);
            }
            reader.Close();

            if (_pointsOfComparison == "Pre, Post, and Followup")
            {
                parameters = new DbParameter[1];
                parameters[0] = Common.CurrentDataProvider.CreateParameter("@TreatmentPhaseID", 4);
                reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql, parameters);
                if (this._statisticCalculated == "Mean (Average)")
                {
                    row["Followup"] = CalculateAverage(reader);
                }
                else if (this._statisticCalculated == "Median (Middle)")
                {
                    row["Followup"] = CalculateMedian(reader);
                }
                reader.Close();
            }

            result.Rows.Add(row);
        }
        return result;
    }

    #endregion

    #region Private Object Methods

    /// <summary>
    /// Collects non-null first-column values in read order and takes the middle. It does not sort,
    /// so it relies on each caller's SQL ending in an ORDER BY on that column. For 3, 5, 8, 10 it
    /// returns (8 + 5) / 2 = 6.5; for 3, 5, 8 it returns 5. No values gives DBNull, leaving the
    /// cell empty.
    /// </summary>
    private object CalculateMedian(IDataReader reader)
    {
      List<decimal> values = new List<decimal>();
      
      while (reader.Read())
      {
        if (!reader.IsDBNull(0))
        {
          values.Add(Convert.ToDecimal(reader[0]));
        }
      }
      if (values.Count > 0)
      {
        if (values.Count % 2 == 0)
        {
          // For an even count the two middle items sit at Count/2 and Count/2 - 1; with 4 values
          // those are indices 2 and 1.
          decimal result = values[values.Count / 2] + values[(values.Count / 2) - 1];
          return result / 2;
        }
        else
        {
          return values[(values.Count / 2)];
        }
      }
      else
      {
        return DBNull.Value;
      }
    }
    
    /// <summary>
    /// Averages the non-null values only, with decimal division: 2, 4 and NULL give 6 / 2 = 3. No
    /// values gives DBNull.
    /// </summary>
    private object CalculateAverage(IDataReader reader)
    {
      int count = 0;
      decimal total = 0;
      while (reader.Read())
      {
        if (!reader.IsDBNull(0))
        {
          count++;
          total += Convert.ToDecimal(reader[0]);
        }
      }
      if (count > 0)
      {
        return (total / count);
      }
      else
      {
        return DBNull.Value;
      }
    }

    #endregion

    #region Validation

    /// <summary>
    /// Only length limits are enforced; nothing checks TypeOfData or StatisticCalculated against
    /// the texts the builders recognise, so any text within the limit is accepted.
    /// </summary>
    protected override void AddBusinessRules()
    {
      ValidationRules.AddRule(CommonRules.StringMaxLength, 
                              new CommonRules.MaxLengthRuleArgs("Description", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, 
                              new CommonRules.MaxLengthRuleArgs("TypeOfData", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, 
                              new CommonRules.MaxLengthRuleArgs("PointsOfComparison", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, 
                              new CommonRules.MaxLengthRuleArgs("StatisticCalculated", 100));
    }
    
    #endregion

    #region Static Methods

    /// <summary>
    /// Gets a collection of all OutcomeCriteria
    /// </summary>
    /// <returns>OutcomeCriteriaCollection</returns>
    public static OutcomeCriteriaCollection GetAll()
    {
      // Two statements in one batch return two result sets: the criteria and their selected items,
      // both ordered by OutcomeCriteriaID. The collection's FillAll receives them together.
      DataSet data = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM OutcomeCriteria ORDER BY OutcomeCriteriaID;
         SELECT * FROM OutcomeCriteriaEpisode ORDER BY OutcomeCriteriaID");
      OutcomeCriteriaCollection result = new OutcomeCriteriaCollection();
      result.FillAll(data);
      return result;
    }

    /// <summary>
    /// Gets a OutcomeCriteria from a primary key value
    /// </summary>
    /// <param name="id">Primary Key Value</param>
    /// <returns>OutcomeCriteria</returns>
    public static OutcomeCriteria GetByID(int id)
    {
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@OutcomeCriteriaID", id);
      // Both statements share the single @OutcomeCriteriaID parameter; a new object is returned
      // whatever the query finds.
      DataSet data = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM OutcomeCriteria WHERE OutcomeCriteriaID = @OutcomeCriteriaID;
         SELECT * FROM OutcomeCriteriaEpisode WHERE OutcomeCriteriaID = @OutcomeCriteriaID", parameters);
      OutcomeCriteria result = new OutcomeCriteria();
      result.FillAll(data);
      return result;
    }
    
    #endregion
  }
}
