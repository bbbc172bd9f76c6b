/*
 * One event-log record keyed by EventID, holding a time, type, source, category, user, computer,
 * server and description. Each setter marks the object dirty only when the new value differs, so
 * assigning the same value leaves it clean.
 */
using System;
using FENRERA.Data;
using FENRERA.Security;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.DataProviders;
using System.Data.SqlClient;

namespace FENRERA.BLL
{
  [System.Serializable]
  [PrimaryKey("EventID")]
  public class EventLog : BusinessObject<EventLog>
  {
    #region Fields
    private int _eventID;
    /// <summary>
    /// Starts at the default DateTime value (MinValue) until it is set or filled.
    /// </summary>
    private DateTime _dateTime = new DateTime();
    private byte _type;
    private string _source = null;
    private string _category = null;
    private User _user = null;
    private string _computer = null;
    private string _server = null;
    private string _description = null;

    #endregion
    #region Properties
    /// <summary>
    /// Has no setter, so the key cannot be changed through this class.
    /// </summary>
    public int EventID
    {
      get { return _eventID; }
    }

    public byte Type
    {
      get { return _type; }
      set { if (value != _type) { _type = value; this.MarkDirty(); } }
    }

    public DateTime DateTime
    {
      get { return _dateTime; }
      set { if (value != _dateTime) { _dateTime = value; this.MarkDirty(); } }
    }

    public string Source
    {
      get { return _source; }
      // Strings compare by value, so reassigning equal text does not mark the object dirty.
      set { if (value != _source) { _source = value; this.MarkDirty(); } }
    }

    public string Category
    {
      get { return _category; }
      set { if (value != _category) { _category = value; this.MarkDirty(); } }
    }

    public User User
    {
      get { return _user; }
      set { if (value != _user) { _user = value; this.MarkDirty(); } }
    }

    public string Computer
    {
      get { return _computer; }
      set { if (value != _computer) { _computer = value; this.MarkDirty(); } }
    }

    public string Server
    {
      get { return _server; }
      set { if (value != _server) { _server = value; this.MarkDirty(); } }
    }

    public string Description
    {
      get { return _description; }
      set { if (value != _description) { _description = value; this.MarkDirty(); } }
    }
    #endregion
  }
}
