/*
 * Patient business object holding active and template flags and a GUID, with lookups by numeric ID
 * or by GUID. Both lookups read only the first matching row into a new Patient, close the reader
 * on either path, and return null when nothing matches. PatientCollection adds nothing to
 * BusinessList.
 */
using System;
using System.Data;
using System.Data.Common;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	/// <summary>
	/// PatientCollection collection
	/// </summary>
	[Serializable()]
	public class PatientCollection : BusinessList<Patient>
	{
	}

  /// <summary>
  /// Patient business object
  /// </summary>
  [Serializable()]
  public class Patient : BusinessObject<Patient>
  {
    #region Class Members

    private int _patientID;
    /// <summary>
    /// New patients start as active unless set otherwise.
    /// </summary>
    private bool _isActive = true;
    private bool _isTemplate;
    /// <summary>
    /// Every new instance starts with a freshly generated GUID, so a patient created in code has a
    /// non-null value at once; the nullable type still allows null to be assigned.
    /// </summary>
    private Guid? _patientGUID = Guid.NewGuid();

    #endregion

    #region Properties

    public override object GetPrimaryKey()
    {
      return _patientID;
    }

    public int PatientID
    {
      get { return _patientID; }
    }

    public bool IsActive
    {
      get
      {
        return _isActive;
      }
      set
      {
        if(value != _isActive)
        {
          _isActive = value;
          PropertyHasChanged("IsActive");
        }
      }
    }

    public bool IsTemplate
    {
        get
        {
            return _isTemplate;
        }
        set
        {
            if (value != _isTemplate)
            {
                _isTemplate = value;
                PropertyHasChanged("IsTemplate");
            }
        }
    }

    public Guid? PatientGUID
    {
      get
      {
        return _patientGUID;
      }
      set
      {
        if(value != _patientGUID)
        {
          _patientGUID = value;
          PropertyHasChanged("PatientGUID");
        }
      }
    }

    #endregion

    #region Validation

    protected override void AddBusinessRules()
    {
      base.AddBusinessRules();
    }
    
    #endregion

    #region Static Methods

    /// <summary>
    /// Gets a Patient from a primary key value
    /// </summary>
    /// <param name="id">Primary Key Value</param>
    /// <returns>Patient</returns>
    public static Patient GetByID(int id)
    {
      // The id is an int and is concatenated straight into the SQL; if no row matches, the reader
      // is closed and null returned.
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Patient WHERE PatientID = " + id);
      if (reader.Read())
      {
        Patient result = new Patient();
        result.Fill(reader);
        reader.Close();
        return result;
      }
      reader.Close();
      return null;
    }

    /// <summary>
    /// Find a Patient by PatientGUID
    /// </summary>
    /// <param name="patientGuid">Guid of patient</param>
    /// <returns>Patient</returns>
    public static Patient GetByGuid(Guid patientGuid)
    {
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@PatientGUID", patientGuid);
      // The GUID is passed as a parameter; if several rows share it, only the first one returned
      // is used.
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Patient WHERE PatientGUID = @PatientGUID", parameters);
      if (reader.Read())
      {
        Patient result = new Patient();
        result.Fill(reader);
        reader.Close();
        return result;
      }
      reader.Close();
      return null;
    }
    
    #endregion
  }
}
