/*
 * Holds one selected item of an outcome criterion. ObjectID names either an episode or a patient
 * filter, and ObjectType says which. The builders read ObjectType to choose between a
 * single-episode query and a group query built from the filter returned by Object, and they use
 * Name as the row label. The collection class adds nothing to BusinessList.
 */
using System;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// OutcomeCriteriaEpisodeCollection collection
  /// </summary>
  [Serializable()]
  public class OutcomeCriteriaEpisodeCollection : BusinessList<OutcomeCriteriaEpisode>
  {
  }

  /// <summary>
  /// OutcomeCriteriaEpisode business object
  /// </summary>
  [Serializable()]
  public class OutcomeCriteriaEpisode : BusinessObject<OutcomeCriteriaEpisode>
  {
    #region Class Members

    private int _outcomeCriteriaEpisodeID;
    private int _objectID;
    private ObjectType _objectType;
    [Column(false)]
    private string _name;

    #endregion

    #region Properties

    public override object GetPrimaryKey()
    {
      return _outcomeCriteriaEpisodeID;
    }

    public int ObjectID
    {
      get { return _objectID; }
      set
      {
        if(value != _objectID)
        {
          _objectID = value;
          PropertyHasChanged("ObjectID");
        }
      }
    }

    public ObjectType ObjectType
    {
      get { return _objectType; }
      set
      {
        if(value != _objectType)
        {
          _objectType = value;
          PropertyHasChanged("ObjectType");
        }
      }
    }

    /// <summary>
    /// Valid only when the item is not an episode; for episodes it throws. Each read loads the
    /// filter again through PatientFilter.GetByID.
    /// </summary>
    public BaseBusinessObject Object
    {
      get
      {
        if (_objectType == ObjectType.Episode)
        {
          throw new Exception("Invalid call to OutcomeCriteriaEpisode.Object");
        }
        return PatientFilter.GetByID(_objectID);
      }
    }

    /// <summary>
    /// Looked up on first read, from Episode or PatientFilter according to ObjectType, and cached
    /// in _name afterwards.
    /// </summary>
    public string Name
    {
      get
      {
        if (_name == null)
        {
          if (_objectType == ObjectType.Episode)
          {
            _name = Episode.GetName(_objectID);
          }
          else
          {
            _name = PatientFilter.GetName(_objectID);
          }
        }
        return _name;
      }
    }

    #endregion

    #region Validation

    protected override void AddBusinessRules()
    {
      base.AddBusinessRules();
    }
    
    #endregion
  }
}
