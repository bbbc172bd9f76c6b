/*
 * Pushes the events in this list to an external calendar through a scheduler storage whose
 * appointment mappings point at Event properties, then records the outcome. ExportToOutlook builds
 * the storage and runs the export synchronizer. During Synchronize, syncer_OnException sets
 * _outlookFailed, and ExportToOutlook uses that flag to decide whether the events join the shared
 * static _retryList. Afterwards it saves the list if any event's link ID changed and saveData is
 * true, then copies link IDs across sessions of the same group with UpdateGroupOutlookIDs.
 * HasDirtySessions separately reports whether an episode has unsaved session edits or deletions.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using FENRERA.Data.BusinessObjects;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Exchange;
using DevExpress.XtraScheduler.Outlook;

namespace Ixbetor.TheraScribe.BLL
{
  [Serializable()]
  public class EventCollection : BusinessList<Event>
  {
    /// <summary>
    /// Application host whose Log receives every progress and error message in ExportToOutlook; it
    /// is dereferenced without a check, so it must be assigned before that method runs.
    /// </summary>
    public static Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase TS5Application;
    /// <summary>
    /// Shared by all instances: set true after a sync in which an exception was reported, and set
    /// false after a sync without one.
    /// </summary>
    public static bool _outlookNotReady = false;
    /// <summary>
    /// Failure flag for one run: reset at the start of ExportToOutlook and set by
    /// syncer_OnException.
    /// </summary>
    private bool _outlookFailed = false;
    /// <summary>
    /// Events from failed syncs, kept without duplicate UniqueIDs; created on the first failure and
    /// set to null after the next successful sync of any collection.
    /// </summary>
    public static EventCollection _retryList;

    /// <summary>
    /// A dirty session of the episode counts, and so does any session of that episode in
    /// DeletedList, whether or not it is dirty, since a pending delete is itself unsaved; events
    /// with no Episode are skipped.
    /// </summary>
    public bool HasDirtySessions(int episodeID)
    {
      foreach(Event item in this)
        if(item.EventType == EventType.Session && item.Episode != null && item.Episode.EpisodeID == episodeID && item.IsDirty) return true;
      foreach(Event item in this.DeletedList)
        if(item.EventType == EventType.Session && item.Episode != null && item.Episode.EpisodeID == episodeID) return true;
      return false;
    }

    public void ExportToOutlook(bool saveData)
    {
      // Without this reset, a failure from an earlier run on this instance would also mark this
      // run as failed.
      this._outlookFailed = false;
      TS5Application.Log.WriteEntry("Starting event sync.  " + this.Count.ToString() + " events");
      SchedulerStorage schedulerStorage = new SchedulerStorage();
      // This is a static setting, so once set here it applies to the whole process.
      DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
      // Each string must match an Event property name; OutlookLinkID is added as a custom field so
      // the synchronizer can keep the external item's ID on the event, as ForeignIdFieldName names
      // below.
      schedulerStorage.Appointments.Mappings.AllDay = "IsAllDayEvent";
      schedulerStorage.Appointments.Mappings.End = "End";
      schedulerStorage.Appointments.Mappings.Label = "LabelCode";
      schedulerStorage.Appointments.Mappings.RecurrenceInfo = "RecurrenceXML";
      schedulerStorage.Appointments.Mappings.Type = "RecurrenceType";
      schedulerStorage.Appointments.Mappings.Start = "Start";
      schedulerStorage.Appointments.Mappings.Subject = "Subject";
      schedulerStorage.Appointments.Mappings.Status = "StatusID";
      schedulerStorage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("OutlookLinkID", "OutlookLinkID"));
      schedulerStorage.Appointments.DataSource = this;
      TS5Application.Log.WriteEntry("Done configuring sync storage object.");

      // The cast throws if the returned object has another type; the null check below covers only
      // a null return.
      AppointmentExportSynchronizer syncer = (AppointmentExportSynchronizer)schedulerStorage.CreateOutlookExportSynchronizer();
      if(syncer == null)
      {
        throw new Exception("Could not create the synchronization object.");
      }
      syncer.AppointmentSynchronizing += new AppointmentSynchronizingEventHandler(this.syncer_AppointmentSynchronizing);
      syncer.ForeignIdFieldName = "OutlookLinkID";
      OutlookExportSynchronizer export = syncer as OutlookExportSynchronizer;
      export.SetCalendarProvider(new TheraScribeOutlookCalendarProvider());
      // Attached before Synchronize so that failures reported during the run set _outlookFailed.
      syncer.OnException += this.syncer_OnException;
      TS5Application.Log.WriteEntry("Starting synchronize to " + ((ISupportCalendarFolders)syncer).CalendarFolderName);
      TS5Application.Log.WriteEntry(Convert.ToString(syncer.SourceObjectCount) + " objects will be involved.");
      syncer.Synchronize();
      if(this._outlookFailed)
      {
        TS5Application.Log.WriteEntry("Adding to retry list");
        if (_retryList == null)
        {
          _retryList = new EventCollection();
        }
        // Every event in this collection is queued, not only the ones that failed, and an event
        // whose UniqueID is already listed is skipped, so repeated failures add no duplicates.
        foreach (Event item in this)
        {
          if (!_retryList.Any(e => e.UniqueID == item.UniqueID))
          {
            _retryList.Add(item);
          }
        }
        _outlookNotReady = true;
      }
      else
      {
        _outlookNotReady = false;
        _retryList = null;
      }
      TS5Application.Log.WriteEntry("Synchronize done");
      // A save happens only when at least one event has _outlookIDChanged set and saveData is
      // true; with saveData false nothing is saved, even after changes.
      bool needToSave = false;
      foreach(Event item in this)
      {
        if(item._outlookIDChanged)
        {
          needToSave = true;
        }
      }
      if(needToSave)
      {
        if(saveData == true)
        {
          foreach(Event item in this)
          {
            item._fromSync = true;
          }
          this.Save();
        }
      }
      TS5Application.Log.WriteEntry("Process done: Save = " + saveData.ToString());
      // Runs whether or not the sync failed or anything was saved, so it sees the database as it
      // stands at this point.
      this.UpdateGroupOutlookIDs();
    }

    /// <summary>
    /// Only records and logs the failure; nothing is rethrown, so the outcome is decided after
    /// Synchronize returns.
    /// </summary>
    private void syncer_OnException(object sender, ExchangeExceptionEventArgs e)
    {
      this._outlookFailed = true;
      TS5Application.Log.WriteEntry("Error occurred in sync: " + e.OriginalException.Message);
    }

    /// <summary>
    /// Every other operation, and a delete that carries an appointment, goes ahead unchanged.
    /// </summary>
    private void syncer_AppointmentSynchronizing(object sender, AppointmentSynchronizingEventArgs e)
    {
      // If no appointments have been deleted, cancel the process
      if(e.Appointment == null && e.Operation == SynchronizeOperation.Delete)
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Gives every session in a group one link ID. The query finds groups that have at least one
    /// session with an OutlookLinkID and at least one without, takes each group's maximum ID, and
    /// writes it into that group's null rows. Example: a group with "A", null and "B" gets "B" in
    /// the null row, because MAX on strings picks the larger value.
    /// </summary>
    private void UpdateGroupOutlookIDs()
    {
      string sql;
      // The two queries differ only in WITH (READUNCOMMITTED), which Access does not accept;
      // elsewhere it reads without waiting on row locks and may see uncommitted rows.
      if(Common.DatabaseType == DatabaseType.Access)
      {
        sql = @"SELECT [Session].GroupSessionID, Max([Session].OutlookLinkID) AS MaxOfOutlookLinkID
          FROM [Session]
          GROUP BY [Session].GroupSessionID
          HAVING (((Max([Session].OutlookLinkID)) Is Not Null)) AND [Session].GroupSessionID IN (
          SELECT [Session].GroupSessionID
          FROM [Session]
          WHERE OutlookLinkID Is Null
          GROUP BY [Session].GroupSessionID)";
      }
      else
      {
        sql = @"SELECT [Session].GroupSessionID, Max([Session].OutlookLinkID) AS MaxOfOutlookLinkID
          FROM [Session] WITH (READUNCOMMITTED)
          GROUP BY [Session].GroupSessionID
          HAVING (((Max([Session].OutlookLinkID)) Is Not Null)) AND [Session].GroupSessionID IN (
          SELECT [Session].GroupSessionID
          FROM [Session] WITH (READUNCOMMITTED)
          WHERE OutlookLinkID Is Null
          GROUP BY [Session].GroupSessionID)";
      }
      // The updates go through the same provider while this reader is still open; column 1 is read
      // as a string and column 0 as an Int32, so the column types must match.
      DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
      while(reader.Read())
      {
        DbParameter[] parameters = new DbParameter[2];
        parameters[0] = Common.CurrentDataProvider.CreateParameter("@OutlookID", reader.GetString(1));
        parameters[1] = Common.CurrentDataProvider.CreateParameter("@GroupSessionID", reader.GetInt32(0));
        // The Is Null condition leaves sessions that already have an ID untouched.
        sql = @"UPDATE [Session] SET OutlookLinkID = @OutlookID WHERE GroupSessionID = @GroupSessionID AND OutlookLinkID Is Null";
        Common.CurrentDataProvider.ExecuteCommand(sql, parameters);
      }
      reader.Close(); reader.Dispose();
    }
  }
}
