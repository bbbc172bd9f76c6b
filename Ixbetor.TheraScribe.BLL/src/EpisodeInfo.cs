/*
 * Provides a read-only summary of a patient episode, joined with the patient's contact details,
 * for lists, lookups and Outlook contact sync. Instances come either from static finders or from
 * GetByEpisode, which copies an in-memory Episode. The finders build a SQL string, run it through
 * Common.CurrentDataProvider and map the rows with Fill. Each finder shapes its query by edition
 * (Trial caps results at five rows), by database type (Access or SQL Server syntax), or by the
 * provider's security level. One Outlook link per patient and provider lives in the
 * PatientOutlookLink table; OutlookLinkID reads it lazily, and ExportToOutlook writes it back
 * after saving a contact.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;

using Ixbetor.Common.BLL;

namespace Ixbetor.TheraScribe.BLL
{
  [Serializable()]
  [Table("Episode")]
  [PrimaryKey("_episodeID")]
  public class EpisodeInfo : BusinessObject<EpisodeInfo>
  {
    int _episodeID;
    int _patientID;
    string _iDNumber;
    string _firstName;
    string _lastName;
    DateTime? _treatmentStartDate = null;
    DateTime? _treatmentEndDate = null;
    string _primaryProblem;
    string _address1;
    string _address2;
    string _city;
    string _state;
    string _zip;
    string _homePhone;
    string _workPhone;
    string _emailAddress;
    /// <summary>
    /// Cached Outlook link ID; null means it has not been looked up yet.
    /// </summary>
    string _outlookLinkID;

    public override object GetPrimaryKey()
    {
      return _episodeID;
    }

    public int EpisodeID
    {
      get { return _episodeID; }
    }

    public int PatientID
    {
      get { return _patientID; }
    }

    public string IDNumber
    {
      get { return _iDNumber; }
    }

    public string FullName
    {
      get
      {
        // A null or empty first name gives just the last name; otherwise "Smith" and "Jane" give
        // "Smith, Jane".
        if (string.IsNullOrEmpty(_firstName))
        {
          return _lastName;
        }
        return _lastName + ", " + _firstName;
      }
    }

    public string FirstName
    {
      get { return _firstName; }
    }

    public string LastName
    {
      get { return _lastName; }
    }

    public DateTime? TreatmentStartDate
    {
      get { return _treatmentStartDate; }
    }

    public DateTime? TreatmentEndDate
    {
      get { return _treatmentEndDate; }
    }

    public string PrimaryProblem
    {
      get { return _primaryProblem; }
    }

    public string Address1
    {
      get { return _address1; }
    }

    public string Address2
    {
      get { return _address2; }
    }

    public string City
    {
      get { return _city; }
    }

    public string State
    {
      get { return _state; }
    }

    public string Zip
    {
      get { return _zip; }
    }

    public string HomePhone
    {
      get { return _homePhone; }
    }

    public string WorkPhone
    {
      get { return _workPhone; }
    }

    public string EmailAddress
    {
      get { return _emailAddress; }
    }

    /// <summary>
    /// Clears only the two street lines; city, state and zip remain, and a later ExportToOutlook
    /// then sends a street of a single space.
    /// </summary>
    public void ClearAddress()
    {
      _address1 = null;
      _address2 = null;
    }

    public string OutlookLinkID
    {
      get
      {
        // Convert.ToString turns a null result into an empty string, so after one lookup the field
        // is never null and no further query runs. Without a current provider nothing is looked up
        // and null is returned.
        if (_outlookLinkID == null && Common.CurrentProvider != null)
        {
          string getLinkIDScript = "SELECT OutlookLinkID FROM PatientOutlookLink WHERE PatientID = " + _patientID.ToString() + " AND ProviderID = " + Common.CurrentProvider.ProviderID.ToString();
          _outlookLinkID = Convert.ToString(Common.CurrentDataProvider.ExecuteScalar(getLinkIDScript, ""));
        }
        return _outlookLinkID;
      }
      set
      {
        // The cache is updated before the database. A current provider is required here, because
        // its ID is read unconditionally. A null or empty value removes the link row.
        _outlookLinkID = value;
        if (string.IsNullOrEmpty(value))
        {
          Common.CurrentDataProvider.ExecuteCommand("DELETE FROM PatientOutlookLink WHERE PatientID = " + _patientID.ToString() + " AND ProviderID = " + Common.CurrentProvider.ProviderID.ToString());
        }
        else
        {
          DbParameter[] parameters = new DbParameter[1];
          parameters[0] = Common.CurrentDataProvider.CreateParameter("@OutlookLinkID", value);
          int returnValue = Common.CurrentDataProvider.ExecuteCommand("UPDATE PatientOutlookLink SET OutlookLinkID = @OutlookLinkID WHERE PatientID = " + _patientID.ToString() + " AND ProviderID = " + Common.CurrentProvider.ProviderID.ToString(), parameters);
          // Zero rows updated means no link exists yet for this patient and provider, so one is
          // inserted. A fresh parameter is created for the INSERT rather than reusing the one
          // already attached to the UPDATE.
          if (returnValue == 0)
          {
            parameters = new DbParameter[1];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@OutlookLinkID", value);
            Common.CurrentDataProvider.ExecuteCommand("INSERT INTO PatientOutlookLink (PatientID, ProviderID, OutlookLinkID) VALUES (" +  _patientID.ToString() + ", " + Common.CurrentProvider.ProviderID.ToString() + ", @OutlookLinkID)", parameters);
          }
        }
      }
    }

    public void ExportToOutlook()
    {
      OutlookContact contact;
      // A new contact is created when there is no link, or when the linked contact can no longer
      // be found.
      if (string.IsNullOrEmpty(OutlookLinkID))
      {
        contact = new OutlookContact();
      }
      else
      {
        contact = OutlookContact.FindClientByID(OutlookLinkID);
        if (contact == null)
        {
          contact = new OutlookContact();
        }
      }
      contact.FirstName = this.FirstName;
      contact.LastName = this.LastName;
      // Both lines are joined with a space; nulls concatenate as empty, so "12 Main St" with no
      // second line becomes "12 Main St ".
      contact.BusinessAddressStreet = this.Address1 + " " + this.Address2;
      contact.BusinessAddressCity = this.City;
      contact.BusinessAddressState = this.State;
      contact.BusinessAddressPostalCode = this.Zip;
      contact.Email1Address = this.EmailAddress;
      contact.HomeTelephoneNumber = this.HomePhone;
      contact.BusinessTelephoneNumber = this.WorkPhone;
      contact.Categories = "TheraScribe";    
      contact.Save();
      // Setting the property upserts the contact's EntryID into PatientOutlookLink, so the next
      // export finds and updates the same contact.
      OutlookLinkID = contact.EntryID;
    }

    public static void UpdateEpisodeChangesToOutlook()
    {
      // When a last-check time exists, only episodes changed since then are exported; otherwise
      // every linked episode is.
      DateTime? lastChecked = Common.LastOutlookChangeCheck;
      EventCollection.TS5Application.Log.WriteEntry("Starting contact sync");
      EpisodeInfoCollection syncedEpisodes;
      if (lastChecked.HasValue)
      {
        syncedEpisodes = GetSyncedEpisodes(lastChecked.Value);
      }
      else
      {
        syncedEpisodes = GetSyncedEpisodes();
      }
      if (syncedEpisodes == null)
      {
        // Null comes back only when there is no current provider, so nothing is synced or logged
        // past this point.
        return;
      }
      EventCollection.TS5Application.Log.WriteEntry("Got contacts: " + syncedEpisodes.Count.ToString());
      foreach (EpisodeInfo episode in syncedEpisodes)
      {
        episode.ExportToOutlook();
      }
      EventCollection.TS5Application.Log.WriteEntry("Contact sync done");
    }

    /// <summary>
    /// No database query is made. The Outlook link is not copied and is looked up lazily on first
    /// use.
    /// </summary>
    public static EpisodeInfo GetByEpisode(Episode episode)
    {
      EpisodeInfo result = new EpisodeInfo();
      result._episodeID = episode.EpisodeID;
      result._firstName = episode.FirstName;
      result._iDNumber = episode.IDNumber;
      result._lastName = episode.LastName;
      result._patientID = episode.Patient.PatientID;
      result._primaryProblem = episode.PrimaryProblemName;
      result._treatmentEndDate = episode.TreatmentEndDate;
      result._treatmentStartDate = episode.TreatmentStartDate;
      result._address1 = episode.Address1;
      result._address2 = episode.Address2;
      result._city = episode.City;
      result._state = episode.State;
      result._zip = episode.Zip;
      result._homePhone = episode.HomePhone;
      result._workPhone = episode.WorkPhone;
      result._emailAddress = episode.EmailAddress;
      return result;
    }

    public static EpisodeInfoCollection GetAll(bool latestOnly, bool activeOnly, Provider currentProvider)
    {
      string selectScript;
      if (Common.EditionMode == EditionMode.Trial)
      {
        // The trial edition limits every list to the first five rows.
        selectScript = "SELECT TOP " + 5.ToString();
      }
      else
      {
        selectScript = "SELECT";
      }
      selectScript += " EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress";
      // Template patients and deleted episodes are always excluded.
      selectScript += " FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID\r\n        WHERE Patient.IsTemplate = 0 AND (Deleted = 0)";
      if (latestOnly)
      {
        // Keeps, per patient, only episodes whose start date equals that patient's latest
        // non-deleted start date; two episodes sharing that date are both kept.
        selectScript += @"AND Episode.EpisodeID IN (SELECT Episode.EpisodeID AS LatestEpisode
          FROM Episode INNER JOIN (SELECT MAX(TreatmentStartDate) AS TSD, PatientID
          FROM Episode WHERE Deleted = 0 GROUP BY PatientID) qryLatestEpisode ON Episode.PatientID = qryLatestEpisode.PatientID AND
          Episode.TreatmentStartDate = qryLatestEpisode.TSD WHERE Deleted = 0)";    
      }
      if (activeOnly)
      {
        selectScript += " AND Patient.IsActive <> 0";
      }
      if (currentProvider != null)
      {
        // Advanced and Basic providers see only episodes where they are the provider or
        // supervisor, or which belong to one of their teams. Other levels, and a null provider,
        // see every episode.
        if (currentProvider.SecurityLevel == SecurityLevel.Advanced || currentProvider.SecurityLevel == SecurityLevel.Basic)
        {
          selectScript += @"AND (Episode.ProviderID = " + currentProvider.ProviderID.ToString() + " OR Episode.SupervisorID = " + currentProvider.ProviderID.ToString() + @" OR Episode.EpisodeID IN (SELECT Episode_2.EpisodeID FROM ProviderTeam INNER JOIN Episode AS Episode_2 ON ProviderTeam.TeamID = Episode_2.TeamID
          WHERE ProviderTeam.ProviderID = " + currentProvider.ProviderID.ToString() + "))";
        }
      }
      selectScript += " ORDER BY LastName, FirstName";
        
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript);

      EpisodeInfoCollection result = new EpisodeInfoCollection();
      result.Fill(reader);
      reader.Close();
      return result;
    }

    public static EpisodeInfoCollection GetSyncedEpisodes()
    {
      return GetSyncedEpisodes(null);
    }

    /// <summary>
    /// Returns null when no provider is current. Otherwise it returns the latest non-deleted
    /// episode of each active patient that the current provider has linked to Outlook, with the
    /// same security filter as GetAll.
    /// </summary>
    public static EpisodeInfoCollection GetSyncedEpisodes(DateTime? lastChangedDate)
    {
      if (Common.CurrentProvider == null)
      {
        return null;
      }
      string selectScript = @"SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
        FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE Patient.IsTemplate = 0 AND (Deleted = 0)
        AND TreatmentStartDate = (SELECT MAX(TreatmentStartDate) AS Expr1 FROM Episode AS Episode_1 WHERE (PatientID = Episode.PatientID) AND (Deleted = 0))
        AND Patient.IsActive <> 0
        AND Patient.PatientID IN (SELECT PatientID FROM PatientOutlookLink WHERE ProviderID = " + Common.CurrentProvider.ProviderID.ToString() + ")";

      if (Common.CurrentProvider != null)
      {
        if (Common.CurrentProvider.SecurityLevel == SecurityLevel.Advanced || Common.CurrentProvider.SecurityLevel == SecurityLevel.Basic)
        {
          selectScript += @"AND (Episode.ProviderID = " + Common.CurrentProvider.ProviderID.ToString() + " OR Episode.SupervisorID = " + Common.CurrentProvider.ProviderID.ToString() + @" OR Episode.EpisodeID IN (SELECT Episode_2.EpisodeID FROM ProviderTeam INNER JOIN Episode AS Episode_2 ON ProviderTeam.TeamID = Episode_2.TeamID
          WHERE ProviderTeam.ProviderID = " + Common.CurrentProvider.ProviderID.ToString() + "))";
        }
      }
      IDataReader reader;
      // The change date is passed as a parameter, and the comparison is inclusive, so an episode
      // changed exactly at the last check is exported again.
      if (lastChangedDate.HasValue)
      {
        DbParameter[] parameters = new DbParameter[1];
        parameters[0] = Common.CurrentDataProvider.CreateParameter("@LastChangeDate", lastChangedDate);
        selectScript += " AND LastChanged >= @LastChangeDate";
        reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript, parameters);
      }
      else
      {
        reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript);
      }      

      EpisodeInfoCollection result = new EpisodeInfoCollection();
      result.Fill(reader);
      reader.Close();
      return result;
    }

    public static EpisodeInfo GetByID(int episodeID)
    {
      string selectScript;
      // The READUNCOMMITTED table hint is SQL Server syntax, so the Access query omits it;
      // otherwise the two queries are the same.
      if (Common.DatabaseType == DatabaseType.Access)
      {
        selectScript = @"SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
         FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
         WHERE EpisodeID = " + episodeID.ToString();
      }
      else
      {
        selectScript = @"SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
         FROM Episode WITH (READUNCOMMITTED) INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
         WHERE EpisodeID = " + episodeID.ToString();
      }
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript);
      EpisodeInfo result = new EpisodeInfo();
      result.Fill(reader);
      reader.Close();
      return result;
    }

    /// <summary>
    /// Same lookup as GetByID, but it finds the episode through the Session row with the given ID.
    /// </summary>
    public static EpisodeInfo GetBySessionID(int sessionID)
    {
      string selectScript;
      if (Common.DatabaseType == DatabaseType.Access)
      {
        selectScript = @"SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
        FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WHERE SessionID = " + sessionID.ToString() + ")";
      }
      else
      {
        selectScript = @"SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
        FROM Episode WITH (READUNCOMMITTED) INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WHERE SessionID = " + sessionID.ToString() + ")";
      }
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript);
      EpisodeInfo result = new EpisodeInfo();
      result.Fill(reader);
      reader.Close();
      return result;
    }

    /// <summary>
    /// Needs a non-null provider, whose ID is read unconditionally. Lists only episodes where that
    /// provider is the primary provider, with the same optional latest-episode filter.
    /// </summary>
    public static EpisodeInfoCollection GetByPrimaryProvider(bool latestOnly, Provider currentProvider)
    {
      string selectScript;
      if (Common.EditionMode == EditionMode.Trial)
      {
        selectScript = "SELECT TOP " + 5.ToString();
      }
      else
      {
        selectScript = "SELECT";
      }
      selectScript += @" EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
        FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE Patient.IsTemplate = 0 AND Episode.ProviderID = " + currentProvider.ProviderID.ToString();
      if (latestOnly)
      {
        selectScript += " AND TreatmentStartDate = (SELECT MAX(TreatmentStartDate) AS Expr1 FROM Episode AS Episode_1 WHERE (PatientID = Episode.PatientID) AND (Deleted = 0))";
      }
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript);
      EpisodeInfoCollection result = new EpisodeInfoCollection();
      result.Fill(reader);
      reader.Close();
      return result;
    }

    /// <summary>
    /// Lists template patients instead of real ones. The address and phone columns are not
    /// selected, so those properties stay unset.
    /// </summary>
    public static EpisodeInfoCollection GetClinicalPathways()
    {
      string selectScript;
      if (Common.EditionMode == EditionMode.Trial)
      {
        selectScript = "SELECT TOP " + 5.ToString();
      }
      else
      {
        selectScript = "SELECT";
      }
      selectScript += @" EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE Patient.IsTemplate <> 0";
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript);
      EpisodeInfoCollection result = new EpisodeInfoCollection();
      result.Fill(reader);
      reader.Close();
      return result;
    }

    public static EpisodeInfoCollection GetWithCommonProblem(Episode episode, Provider currentProvider, Session session)
    {
      // -1 stands for "no provider" and later turns off the provider filter.
      int providerID;
      if (currentProvider == null)
      {
        providerID = -1;
      }
      else
      {
        providerID = currentProvider.ProviderID;
      }
      List<DbParameter> parameters = new List<DbParameter>();
      parameters.Add(Common.CurrentDataProvider.CreateParameter("@EpisodeID", episode.EpisodeID));
      parameters.Add(Common.CurrentDataProvider.CreateParameter("@ProviderID", providerID));
      string selectScript = @"SELECT DISTINCT Episode.EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
        FROM         (Episode INNER JOIN
                      PlanProblem ON Episode.EpisodeID = PlanProblem.EpisodeID) INNER JOIN
                      Patient ON Episode.PatientID = Patient.PatientID ";
      // Problems are compared as "GroupID,ProblemNumber" strings, so GroupID 3 with ProblemNumber
      // 12 becomes "3,12". The comma keeps 1/23 and 12/3 from both producing "123". Any other
      // episode sharing at least one pair with the given episode matches.
      if (Common.DatabaseType == DatabaseType.SqlServer)
      {
        // Concatenate integers and set for distinctness
        selectScript += @"WHERE     ((CONVERT(varchar(5), PlanProblem.GroupID) + ',' + CONVERT(varchar(5), PlanProblem.ProblemNumber)) IN
                          (SELECT     CONVERT(varchar(5), GroupID) + ',' + CONVERT(varchar(5), ProblemNumber) AS Expr1
                            FROM          PlanProblem AS PlanProblem_1
                            WHERE      (EpisodeID = @EpisodeID))) 
        AND (Episode.Deleted = 0) AND (Patient.IsActive = 1) AND (Patient.IsTemplate = 0) AND (Episode.EpisodeID <> @EpisodeID)";
      }
      else
      {
        // The Access query also matches episodes with a session in the same group session; a null
        // GroupSessionID becomes -1. This parameter goes to the front of the list because its
        // placeholder appears first in the Access text. The session argument is used only on this
        // branch, so it must be non-null here.
        parameters.Insert(
            0,
            Common.CurrentDataProvider.CreateParameter(
                "@GroupSessionID",
                session.GroupSessionID ?? -1));
        selectScript += @"WHERE     (EXISTS (SELECT SessionID FROM [Session] WHERE EpisodeID = Episode.EpisodeID AND GroupSessionID = @GroupSessionID) OR
((CStr(PlanProblem.GroupID) + ',' + CStr(PlanProblem.ProblemNumber)) IN
                          (SELECT     CStr(GroupID) + ',' + CStr(ProblemNumber) AS Expr1
                            FROM          PlanProblem AS PlanProblem_1
                            WHERE      (EpisodeID = @EpisodeID))))
          AND (Episode.Deleted = 0) AND (Patient.IsActive <> 0) AND (Patient.IsTemplate = 0) AND (Episode.EpisodeID <> @EpisodeID)";
      }
      // Only each patient's latest non-deleted episode qualifies, and DISTINCT removes the
      // duplicates produced by several matching problem rows.
      selectScript += " AND TreatmentStartDate = (SELECT MAX(TreatmentStartDate) AS Expr1 FROM Episode AS Episode_1 WHERE (PatientID = Episode.PatientID) AND (Deleted = 0))";
      if (providerID != -1)
      {
        selectScript += " AND (Episode.ProviderID = @ProviderID OR Episode.SupervisorID = @ProviderID OR Episode.TeamID IN (SELECT TeamID FROM ProviderTeam WHERE ProviderID = @ProviderID))";
      }
      selectScript += " ORDER BY LastName, FirstName";
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript, parameters.ToArray());
      EpisodeInfoCollection result = new EpisodeInfoCollection();
      result.Fill(reader);
      reader.Close();
      return result;
    }

    public static EpisodeInfoCollection GetBySessionDateRange(DateTime startDate, DateTime endDate)
    {
      // Returns episodes with at least one session starting within the range; BETWEEN includes
      // both end points. No deleted, template or active filter is applied.
      string selectScript = @"SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
        FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WHERE StartDateTime BETWEEN @StartDate AND @EndDate)";
      DbParameter[] parameters = new DbParameter[2];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@StartDate", startDate);
      parameters[1] = Common.CurrentDataProvider.CreateParameter("@EndDate", endDate);
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, selectScript, parameters);
      EpisodeInfoCollection result = new EpisodeInfoCollection();
      result.Fill(reader);
      reader.Close();
      return result;
    }

    public static Dictionary<EpisodeInfo, int> GetAllWithFewerThanXRemainingSessions(int value, Provider provider)
    {
      Dictionary<EpisodeInfo, int> result = new Dictionary<EpisodeInfo, int>();
      // Starts from each active patient's latest episodes, filtered by the provider's access. Each
      // match is mapped to the count returned by FewerThanXRemainingSessions.
      EpisodeInfoCollection episodes = GetAll(true, true, provider);
      int? remainingSessions;
      foreach (EpisodeInfo episode in episodes)
      {
        remainingSessions = episode.FewerThanXRemainingSessions(value);
        if (remainingSessions != null)
        {
          result.Add(episode, remainingSessions.Value);
        }
      }
      return result;
    }

    /// <summary>
    /// Returns the remaining count of the first active insurance, in collection order, whose count
    /// is known and strictly below the limit; otherwise it returns null. With a limit of 5 and
    /// active insurances left at 8 and 3, it returns 3; a count of exactly 5 does not qualify.
    /// </summary>
    public int? FewerThanXRemainingSessions(int value)
    {
      EpisodeInsuranceCollection insCollection = EpisodeInsurance.GetByEpisodeID(this.EpisodeID);
      foreach (EpisodeInsurance ins in insCollection)
      {
        if (ins.IsActive)
        {
          int? remainSess = ins.RemainingSessions;
          if (remainSess != null && remainSess.Value < value)
          {
            return remainSess;
          }
        }
      }
      return null;
    }
  }

}
