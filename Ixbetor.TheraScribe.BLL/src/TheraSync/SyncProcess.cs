/*
 * Synchronizes the local database with an external application that exchanges XML files. The
 * constructor reads which application is configured and, for the default one, resolves a COM
 * helper type. LoadAndAnalyze must run next: it pulls in the external XML and the local providers,
 * episodes, sessions and diagnoses, then links and auto-matches them. The summary methods report
 * the pending changes. UpdateData then writes the outbound changes to an output file, hands that
 * file to the helper, applies the remaining changes locally and records the sync date. Every
 * setting is read from the TheraSync section.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Configuration;
using System.Data;
using System.Data.Common;
using FENRERA.Configuration;
using FENRERA.Data.DataProviders;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
  public class SyncProcess
  {
    #region fields

    /// <summary>
    /// Setting value that selects the COM helper. Any other SyncApplication value switches to plain
    /// input and output file names taken from settings.
    /// </summary>
    private const string _defaultApp = "Therapist Helper";
    /// <summary>
    /// Each sync collection holds both external and local objects. Sessions have no collection
    /// here; they hang off each episode instead.
    /// </summary>
    private ProviderSyncCollection _providers = new ProviderSyncCollection();
    private EpisodeSyncCollection _episodes = new EpisodeSyncCollection();
    /// <summary>
    /// Assigned by LoadAndAnalyze and read by LoadFromDatabase, so loading has to go through that
    /// method.
    /// </summary>
    private DataProvider _dataProvider;
    private FENRERA.Configuration.Setting _setting = new FENRERA.Configuration.Setting("Setting");
    private string _externalAppName;
    /// <summary>
    /// Resolved once in the constructor. Each exchange with the helper creates a fresh instance of
    /// this type through Activator.
    /// </summary>
    private Type _helperType;
    /// <summary>
    /// This field is static, so every instance shares it, and constructing a new SyncProcess resets
    /// it from Common.DefaultSessionsAsAuthorized.
    /// </summary>
    internal static bool SessionAuthorized;

    #endregion

    public SyncProcess()
    {
      _externalAppName = _setting.GetValue("TheraSync", "SyncApplication", _defaultApp);

      if (_externalAppName == _defaultApp)
      {
        // CreateObject is used only to learn the helper's type. Any failure is swallowed here and
        // reported by the null check below.
        try { _helperType = Microsoft.VisualBasic.Interaction.CreateObject("Helper.TherapistHelper").GetType(); }
        catch (Exception) { }
        if (_helperType == null)
          throw new ApplicationException("Could not access Therapist Helper.  Please verify that it is installed.");
      }
      SessionAuthorized = Common.DefaultSessionsAsAuthorized;
    }

    /// <summary>
    /// Returns the path of the input XML. For the default application it first has the helper write
    /// a fresh file; otherwise it returns InputFileName unchanged.
    /// </summary>
    private string GetFile()
    {
      // Read again here, so UpdateData follows the application value that was in force when the
      // data was loaded.
      _externalAppName = _setting.GetValue("TheraSync", "SyncApplication", _defaultApp);
      string fileName;

      if (_externalAppName == _defaultApp)
      {
        // DebugDirectory is concatenated directly, so it needs its own trailing separator;
        // GetTempPath already ends with one.
        if (_setting.GetValue("TheraSync", "DebugMode", false))
          fileName = _setting.GetValue("TheraSync", "DebugDirectory", "") + "TSInput.xml";
        else
          fileName = System.IO.Path.GetTempPath() + "TSInput.xml";

        // Deleting any earlier file means a previous run's file is never read back. If the helper
        // writes nothing, opening the file later fails instead.
        if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

        object th = Activator.CreateInstance(_helperType);

        // With FilterSessions on, the helper gets the last successful sync date, or today when
        // none is stored. This is the same date LoadAndAnalyze uses to filter local sessions.
        if (_setting.GetValue("TheraSync", "FilterSessions", false))
        {
          DateTime sd = Convert.ToDateTime(_setting.GetValue("TheraSync", "SyncLastSucceded", DateTime.Today.ToShortDateString()));
          _helperType.InvokeMember("LastSyncDate",
                System.Reflection.BindingFlags.SetProperty,
                null, th, new object[] { sd });
        }

        _helperType.InvokeMember("GetTheraScribeXML",
              System.Reflection.BindingFlags.InvokeMethod,
              null, th, new object[] { fileName });
      }
      else
        fileName = _setting.GetValue("TheraSync", "InputFileName", "");

      return fileName;
    }

    /// <summary>
    /// Loads in the data to compare with current TheraScribe data
    /// </summary>
    /// <param name="dataProvider">DataProvider to use during synchronization</param>
    public void LoadAndAnalyze(DataProvider dataProvider)
    {
      _dataProvider = dataProvider;
      
      string fileName = GetFile();

      // Each mismatch action is stored as an integer and parsed into UpdateLocation, so 0 means
      // External, 1 Therascribe and 2 NotSet. These static defaults are shared by all collections
      // of each kind and are set before any object is loaded.
      ProviderSyncCollection.DefaultUpdateLocation =
        (UpdateLocation)Enum.Parse(typeof(UpdateLocation), _setting.GetValue("TheraSync", "ProviderMismatchAction", 0).ToString());
      ProviderSyncCollection.DefaultNewIntoExternal = _setting.GetValue("TheraSync", "ProviderAddExternal", true);
      ProviderSyncCollection.DefaultNewIntoTherascribe = _setting.GetValue("TheraSync", "ProviderAddTheraScribe", true);

      EpisodeSyncCollection.DefaultUpdateLocation =
        (UpdateLocation)Enum.Parse(typeof(UpdateLocation), _setting.GetValue("TheraSync", "PatientMismatchAction", 0).ToString());
      EpisodeSyncCollection.DefaultNewIntoExternal = _setting.GetValue("TheraSync", "PatientAddExternal", true);
      EpisodeSyncCollection.DefaultNewIntoTherascribe = _setting.GetValue("TheraSync", "PatientAddTheraScribe", true);

      SessionSyncCollection.DefaultUpdateLocation =
        (UpdateLocation)Enum.Parse(typeof(UpdateLocation), _setting.GetValue("TheraSync", "SessionMismatchAction", 0).ToString());
      SessionSyncCollection.DefaultNewIntoExternal = _setting.GetValue("TheraSync", "SessionAddExternal", true);
      SessionSyncCollection.DefaultNewIntoTherascribe = _setting.GetValue("TheraSync", "SessionAddTheraScribe", true);

      // Stays null when filtering is off, which lets LoadFromDatabase read every session.
      DateTime? filterSessionDate = null;
      bool filterSession = _setting.GetValue("TheraSync", "FilterSessions", false);
      if (filterSession)
        filterSessionDate = Convert.ToDateTime(_setting.GetValue("TheraSync", "SyncLastSucceded", DateTime.Today.ToShortDateString()));
      // Only XML parse errors are rewrapped with a clearer message; a missing or locked file
      // propagates unchanged.
      try
      {
        LoadXMLFile(fileName);
      }
      catch (XmlException xe)
      {
        throw new ApplicationException("The following error occured while reading the file received from Therapist Helper.  It appears to be corrupted:\r\n" +
          xe.Message, xe);
      }
      LoadFromDatabase(filterSessionDate);

      // Linking runs only after both sides are loaded, and providers are linked before episodes,
      // whose objects were built with references to _providers.
      _providers.EstablishLinks(SyncAction.NoChange);
      // Auto-matching follows linking and can be switched off separately for providers and for
      // patients.
      if (_setting.GetValue("TheraSync", "ProviderAutoMatch", true)) _providers.AutoMatch();

      _episodes.EstablishLinks(SyncAction.Delete);
      if (_setting.GetValue("TheraSync", "PatientAutoMatch", true)) _episodes.AutoMatch();
    }


    /// <summary>
    /// External Application loads the input file
    /// This method updates TheraScribe's database with the completed comparison
    /// </summary>
    public void UpdateData()
    {
      string fileName;

      // The output file is named the same way as the input: the debug directory or the temp path
      // for the helper, otherwise the configured OutputFileName.
      if (_externalAppName == _defaultApp)
      {
        if (_setting.GetValue("TheraSync", "DebugMode", false))
          fileName = _setting.GetValue("TheraSync", "DebugDirectory", "") + "TSOutput.xml";
        else
          fileName = System.IO.Path.GetTempPath() + "TSOutput.xml";

        if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);
      }
      else
        fileName = _setting.GetValue("TheraSync", "OutputFileName", "");
      
      // The file is written, and handed over, before any local change. A failed transfer therefore
      // throws before the local database is touched.
      WriteXMLFile(fileName);

      if (_externalAppName == _defaultApp)
      {
        // A new helper instance is created instead of reusing the one from loading.
        object th = Activator.CreateInstance(_helperType);
        try
        {
          _helperType.InvokeMember("SetTheraScribeXML",
                System.Reflection.BindingFlags.InvokeMethod,
                null, th, new object[] { fileName });
        }
        catch (System.Reflection.TargetInvocationException tie)
        {
          // InvokeMember wraps the helper's own error in TargetInvocationException, so the inner
          // message is shown whenever there is one.
          if (tie.InnerException != null)
            throw new Exception("The transfer process failed for the following reason:\r\n" +
              tie.InnerException.Message);
          else
            throw new Exception("The transfer process failed for the following reason:\r\n" +
              tie.Message);
        }
      }
      // Providers are updated and saved before the episodes receive the provider collection
      // through TSProviders.
      _providers.UpdateLocalData();
      _providers.Save();
      
      _episodes.TSProviders = _providers;
      _episodes.UpdateLocalData();
      _episodes.Save();
      // The date is stored only after both saves return. A failed save keeps the old date, so the
      // next filtered run reads those sessions again.
      _setting.SetValue("TheraSync", "SyncLastSucceded", DateTime.Today);

      // Runs last, so the cache is reset only after a complete run.
      Provider.ResetCache();
    }

    #region Load/Save

    /// <summary>
    /// Streams the input XML once. Each start element that has attributes and is named Provider or
    /// Patient becomes a sync object. A Patient's nested Session and Axis elements are read through
    /// a subtree reader before the outer loop moves on.
    /// </summary>
    private void LoadXMLFile(string fileName)
    {
      FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
      XmlReader xr = XmlReader.Create(f);
      while (xr.Read())
      {
        if (xr.IsStartElement() && xr.HasAttributes)
        {
          string s = xr.Name;
          switch (s)
          {
            case "Provider":
              ProviderSync newPro = new ProviderSync(xr);

              // Providers that fail validation are dropped without an error.
              if (newPro.IsValid)
              {
                _providers.ExternalObjects.Add(newPro);
                newPro.Parent = _providers;
              }
              break;
            case "Patient":
              EpisodeSync newEp = new EpisodeSync(xr, _providers);
              // An invalid patient is still parsed for sessions and diagnoses, but since it is
              // never added, those children are discarded along with it.
              if (newEp.IsValid) _episodes.ExternalObjects.Add(newEp);
              // Returns from the attributes to the element node, which ReadSubtree requires as its
              // starting position.
              xr.MoveToElement();
              XmlReader xr2 = xr.ReadSubtree();
              // This first Read lands on the Patient element itself, so the loop below sees only
              // its descendants.
              xr2.Read();
              while (xr2.Read())
              {
                if (xr2.IsStartElement() && xr2.HasAttributes)
                {
                  // The subtree reader advances the same underlying reader, so xr sits on the
                  // current child element here.
                  if (xr.Name == "Session")
                  {
                    SessionSync newSess = new SessionSync(xr, _providers);
                    newSess.Parent = newEp;
                    newEp.Sessions.ExternalObjects.Add(newSess);
                  }
                  else if (xr.Name.StartsWith("Axis"))
                  {
                    string axisName = xr.Name;
                    string axisCode = null;
                    string axisDesc = null;
                    // Code and Description may appear in any order; an attribute that is absent
                    // stays null.
                    while (xr.MoveToNextAttribute())
                    {
                      if (xr.Name == "Code")
                        axisCode = xr.Value;
                      else if (xr.Name == "Description")
                        axisDesc = xr.Value;
                    }
                    // Axis1, Axis2 and Axis4 collect every entry. Axis3 keeps only the
                    // description, and each later Axis3 overwrites the earlier one. Any other Axis
                    // name is ignored.
                    switch (axisName)
                    {
                      case "Axis1":
                        if (newEp.Axis1 == null) newEp.Axis1 = new AxisSyncCollection();
                        newEp.Axis1.AddAxis(axisCode, axisDesc);
                        break;
                      case "Axis2":
                        if (newEp.Axis2 == null) newEp.Axis2 = new AxisSyncCollection();
                        newEp.Axis2.AddAxis(axisCode, axisDesc);
                        break;
                      case "Axis3":
                        newEp.Axis3 = axisDesc;
                        break;
                      case "Axis4":
                        if (newEp.Axis4 == null) newEp.Axis4 = new AxisSyncCollection();
                        newEp.Axis4.AddAxis(axisCode, axisDesc);
                        break;
                    }
                  }
                }
              }
              // Sessions are sorted only after the whole patient subtree has been read.
              newEp.Sessions.Sort("SessionDate");
              break;
          }
        }
      }
      xr.Close();
      f.Close();
      _episodes.Sort("LastName");
      _providers.Sort("LastName");

    }

    /// <summary>
    /// Writes a root element whose Count totals three optional sections (adds, updates, deletes),
    /// each with its own Count. Within a section, providers come first, then patients, then
    /// sessions, and a kind is written only if it has items. For example, 2 unlinked Transfer items
    /// and 1 external change give root Count 3, an adds Count of 2 and an updates Count of 1.
    /// </summary>
    private void WriteXMLFile(string fileName)
    {
      int adds = ExportAddCount();
      int upds = ExportUpdateCount();
      int dels = ExportDeleteCount();
      // Sessions from all episodes are gathered once and reused for all three sections.
      SessionSyncCollection sessions = _episodes.AllSessions();

      XmlWriter xw = XmlWriter.Create(fileName);
      xw.WriteStartElement("root");
      xw.WriteAttributeString("Count", (adds + upds + dels).ToString());

      if (adds != 0)
      {
        xw.WriteStartElement("adds");
        xw.WriteAttributeString("Count", adds.ToString());
        if (_providers.UnlinkedActionCount(SyncAction.Transfer) != 0)
          _providers.OutputAddedToXML(xw);
        if (_episodes.UnlinkedActionCount(SyncAction.Transfer) != 0)
          _episodes.OutputAddedToXML(xw);
        if (sessions.UnlinkedActionCount(SyncAction.Transfer) != 0)
          sessions.OutputAddedToXML(xw);
        xw.WriteEndElement();
      }

      if (upds != 0)
      {
        xw.WriteStartElement("updates");
        xw.WriteAttributeString("Count", upds.ToString());
        if (_providers.ChangeCount(UpdateLocation.External) != 0)
          _providers.OutputUpdatedToXML(xw);
        if (_episodes.ChangeCount(UpdateLocation.External) != 0)
          _episodes.OutputUpdatedToXML(xw);
        if (sessions.ChangeCount(UpdateLocation.External) != 0)
          sessions.OutputUpdatedToXML(xw);
        xw.WriteEndElement();
      }
      if (dels != 0)
      {
        xw.WriteStartElement("deletes");
        xw.WriteAttributeString("Count", dels.ToString());
        if (_providers.ExternalObjects.UnlinkedActionCount(SyncAction.Delete) != 0)
          _providers.OutputDeletedToXML(xw);
        if (_episodes.ExternalObjects.UnlinkedActionCount(SyncAction.Delete) != 0)
          _episodes.OutputDeletedToXML(xw);
        if (sessions.ExternalObjects.UnlinkedActionCount(SyncAction.Delete) != 0)
          sessions.OutputDeletedToXML(xw);
        xw.WriteEndElement();
      }
      xw.WriteEndElement();

      // Closing flushes the writer; the file is complete only after this call.
      xw.Close();
    }

    /// <summary>
    /// Runs one query each for providers, inactive provider IDs, episodes and inactive episode IDs,
    /// plus three queries per episode for sessions, Axis 1 and 2 diagnoses, and Axis 4 items.
    /// </summary>
    private void LoadFromDatabase(DateTime? sessionFilterDate)
    {
      string noLock = "";
      // On SQL Server every read carries READUNCOMMITTED, so it takes no shared locks and does not
      // wait on other users' locks. Other backends get no hint.
      if (Common.DatabaseType == DatabaseType.SqlServer)
        noLock = "WITH (READUNCOMMITTED) ";

      // Load providers
      string sql = "SELECT ProviderID, FirstName, LastName, MiddleInitial, UserID, " +
        "SecurityLevelID, Degree, Title, License, ExternalID, ActivationCode, ProviderGUID " +      
        "FROM Provider " + noLock + "WHERE IsActive <> 0";
      IDataReader dr = _dataProvider.ExecuteReader(CommandType.Text, sql);
      _providers.Fill(dr);
      dr.Close();
      // Fill does not set Parent, so it is set here to match the providers loaded from XML.
      foreach (ProviderSync prov in _providers) prov.Parent = _providers;
      _providers.Sort("LastName");
      
      // Inactive providers with an ExternalID are kept only as IDs in InactiveIDList, not loaded
      // as objects.
      dr = _dataProvider.ExecuteReader(CommandType.Text,
        "SELECT ExternalID FROM Provider WHERE IsActive = 0 AND Not ExternalID IS Null");
      while (dr.Read())
        _providers.InactiveIDList.Add(dr.GetString(0));
      dr.Close();
      dr.Dispose();

      // Load episodes
      string constraint = " (Episode.Deleted = 0) AND (Patient.IsTemplate = 0) AND (Episode.ExternalID Is Not Null OR ((Patient.IsActive <> 0) \r\n"
        + "        AND (Episode.FirstName Is Not Null OR Episode.LastName Is Not Null) \r\n"
        + "        AND TreatmentStartDate = (SELECT MAX(TreatmentStartDate) AS Expr1 FROM Episode AS Episode_1 WHERE (PatientID = Episode.PatientID) AND (Deleted = 0))))";

      // Column 0 is the EpisodeSyncID alias of EpisodeID and is read below as the integer key for
      // the per-episode queries.
      sql = "SELECT Episode.EpisodeID AS EpisodeSyncID, Episode.EpisodeID, Episode.PatientID, Episode.ExternalID, Episode.ProviderID, Episode.SupervisorID, Episode.IntakeInterviewID, Episode.IDNumber, \r\n"
        + "                      Episode.FirstName, Episode.LastName, Episode.MiddleInitial, Episode.TreatmentStartDate, Episode.TreatmentEndDate, Episode.LastReviewDate, \r\n"
        + "                      Episode.HadPreviousTreatment, Episode.Address1, Episode.Address2, Episode.City, Episode.State, Episode.Zip, \r\n"
        + "                      Episode.HomePhone, Episode.WorkPhone, Episode.BirthDay, Episode.Gender, Episode.SocialSecurity, Episode.MaritalStatus, Episode.Race, \r\n"
        + "                      Episode.Employer, Episode.ReferalSource, Episode.Psychiatrist, Episode.Physician, Episode.MilitaryRank, Episode.InterviewDate, Episode.Axis3, \r\n"
        + "                      Episode.GeneralNotes, Episode.Department, Episode.Setting, Episode.FamilyHistory, Episode.DevelopmentalHistory, Episode.SubstanceHistory, \r\n"
        + "                      Episode.SocioEconomicHistory, Episode.PsychiatricHistory, Episode.MedicalHistory, CurrentAxis5ID, PriorAxis5ID\r\n"
        + "          FROM Patient INNER JOIN Episode " + noLock + "ON Patient.PatientID = Episode.PatientID WHERE" + constraint;
      dr = _dataProvider.ExecuteReader(CommandType.Text, sql);
      while (dr.Read())
      {
        EpisodeSync ve = new EpisodeSync(dr, _providers);
        // The session collection gets its owner and filter date before any session is added to it.
        ve.Sessions.Parent = ve;
        ve.Sessions.FilterDate = sessionFilterDate;
        int key = dr.GetInt32(0);
        string cl = key.ToString();
        _episodes.Add(ve);

        List<DbParameter> parms = new List<DbParameter>();

        sql = "SELECT SessionID AS SessionSyncID, SessionID, EpisodeID, StartDateTime, EndDateTime, Modality, CPTCode, IsBillableContact, ProviderID, ExternalID\r\n"
             + "          FROM [Session] " + noLock + "WHERE EpisodeID = " + cl + " AND StartDateTime Is Not Null";
        // Sessions without a start time are skipped. With a filter date, only sessions starting on
        // or after it are read, in start order.
        if (sessionFilterDate != null)
        {
          sql += " AND StartDateTime >= @StartDateTime";
          parms.Add(Common.CurrentDataProvider.CreateParameter("@StartDateTime", sessionFilterDate.Value));
        }

        sql += " ORDER BY StartDateTime";

        IDataReader ir = _dataProvider.ExecuteReader(CommandType.Text, sql, parms.ToArray());

        while (ir.Read())
        {
          SessionSync vs = new SessionSync(ir, _providers);
          ve.Sessions.Add(vs);
        }
        ir.Close();
        ir.Dispose();

        sql = "SELECT DiagnosisTypeID, LegalCode, Description FROM PlanDiagnosis " + noLock + "WHERE EpisodeID = "
          + cl;
        IDataReader dr3 = _dataProvider.ExecuteReader(CommandType.Text, sql);
        while (dr3.Read())
        {
          string lc1 = "";
          string d1 = "";
          // Null codes and descriptions become empty strings.
          if (!dr3.IsDBNull(1)) lc1 = dr3.GetString(1);
          if (!dr3.IsDBNull(2)) d1 = dr3.GetString(2);
          // DiagnosisTypeID 1 fills Axis1 and 2 fills Axis2, matching DiagnosisType. Any other
          // type is skipped.
          if (dr3.GetInt16(0) == 1)
          {
            if (ve.Axis1 == null) ve.Axis1 = new AxisSyncCollection();
            ve.Axis1.AddAxis(lc1, d1);
          }
          else if (dr3.GetInt16(0) == 2)
          {
            if (ve.Axis2 == null) ve.Axis2 = new AxisSyncCollection();
            ve.Axis2.AddAxis(lc1, d1);
          }
        }
        dr3.Close();
        dr3.Dispose();

        // Axis 4 entries come from episode items with PickListID 12 and have no code.
        sql = "SELECT Description FROM EpisodeItem " + noLock + "WHERE EpisodeID = " + cl + " AND PickListID = 12";

        IDataReader dr4 = _dataProvider.ExecuteReader(CommandType.Text, sql);
        while (dr4.Read())
        {
          if (!dr4.IsDBNull(0))
          {
            if (ve.Axis4 == null) ve.Axis4 = new AxisSyncCollection();

            ve.Axis4.AddAxis(null, dr4.GetString(0));
          }
        }
        dr4.Close();
        dr4.Dispose();

        // Runs only after the episode's sessions and every axis are attached.
        ve.MarkClean();
      }

      dr.Close();

      // Load inactive episodes that exist on external system
      sql = "SELECT Episode.ExternalID FROM Patient INNER JOIN Episode " + noLock + "ON Patient.PatientID = Episode.PatientID\r\n"
        + "          WHERE (Not ExternalID Is Null) AND (Episode.Deleted = 0) AND (Patient.IsActive = 0) AND (Patient.IsTemplate = 0) \r\n"
        + "          AND TreatmentStartDate = (SELECT MAX(TreatmentStartDate) AS Expr1 FROM Episode AS Episode_1 WHERE (PatientID = Episode.PatientID) AND (Deleted = 0))";
      dr = _dataProvider.ExecuteReader(CommandType.Text, sql);
      while (dr.Read())
        _episodes.InactiveIDList.Add(dr.GetString(0));
      dr.Close();
      dr.Dispose();

      // Sets each session's Parent to its episode, as LoadXMLFile does for external sessions.
      foreach (EpisodeSync ep in _episodes)
      {
        foreach (SessionSync sess in ep.Sessions)
        {
          sess.Parent = ep;
        }
      }

      _episodes.Sort("LastName");


    }
    #endregion

    #region Properties

    /// <summary>
    /// The setters replace whole collections. UpdateData and the reports use whatever collections
    /// are assigned when they run.
    /// </summary>
    public ProviderSyncCollection Providers
    {
      get { return _providers; }
      set { _providers = value; }
    }

    public EpisodeSyncCollection Episodes
    {
      get { return _episodes; }
      set { _episodes = value; }
    }

    #endregion

    #region Reporting

    public string ProviderSummary()
    {
      return _providers.GetChangeSummary(_externalAppName, true);
    }

    public string PatientSummary()
    {
      return _episodes.GetChangeSummary(_externalAppName, true);
    }

    public string SessionSummary()
    {
      // Built from a fresh collection of every episode's sessions on each call.
      return _episodes.AllSessions().GetChangeSummary(_externalAppName, false);
    }

    /// <summary>
    /// These three counts must agree with what WriteXMLFile emits, because they supply its Count
    /// attributes and decide which sections are written.
    /// </summary>
    private int ExportAddCount()
    {
      int result = 0;
      result += _episodes.UnlinkedActionCount(SyncAction.Transfer);
      result += _providers.UnlinkedActionCount(SyncAction.Transfer);
      result += _episodes.AllSessions().UnlinkedActionCount(SyncAction.Transfer);
      return result;
    }

    private int ExportUpdateCount()
    {
      int result = 0;
      result += _episodes.ChangeCount(UpdateLocation.External);
      result += _providers.ChangeCount(UpdateLocation.External);
      result += _episodes.AllSessions().ChangeCount(UpdateLocation.External);
      return result;

    }

    private int ExportDeleteCount()
    {
      int result = 0;
      // Delete actions are counted only among external objects, for each of the three kinds.
      result += _episodes.ExternalObjects.UnlinkedActionCount(SyncAction.Delete);
      result += _providers.ExternalObjects.UnlinkedActionCount(SyncAction.Delete);
      result += _episodes.AllSessions().ExternalObjects.UnlinkedActionCount(SyncAction.Delete);
      return result;
    }


    #endregion
  }
}
