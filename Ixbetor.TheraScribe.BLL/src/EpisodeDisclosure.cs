/*
 * Holds a disclosure record's fields behind properties that store a new value only when it differs
 * from the stored one, and then call PropertyHasChanged with the property's name; the collection
 * is an empty typed list of these records.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
  [Serializable()]
  public class EpisodeDisclosureCollection : BusinessList<EpisodeDisclosure>
  {
  }

  /// <summary>
  /// A record of information from the episode disclosed to someone outside the practice: when,
  /// by which provider, what, why, to whom, and whether an authorization is on file.
  /// </summary>
  [Serializable()]
  public class EpisodeDisclosure : BusinessObject<EpisodeDisclosure>
  {
    private int _episodeDisclosureID;
    private Provider _provider;
    /// <summary>
    /// Starts as DateTime.Today, the current local date at midnight, taken when the object is
    /// constructed.
    /// </summary>
    private DateTime _disclosureDate = DateTime.Today;
    private string _purpose;
    private string _whatDisclosed;
    private bool _isAuthorizationOnFile;
    private string _toWhom;
    private string _agencyName;
    private string _address;
    private string _city;
    private string _state;
    private string _zip;

    public Provider Provider { get { return _provider; } set { if (value != _provider) { _provider = value; PropertyHasChanged("Provider"); } } }
    public DateTime DisclosureDate { get { return _disclosureDate; } set { if (value != _disclosureDate) { _disclosureDate = value; PropertyHasChanged("DisclosureDate"); } } }
    /// <summary>
    /// For strings, != compares the text, so assigning an equal string held in a different instance
    /// changes nothing and reports no change. The name passed to PropertyHasChanged is a literal
    /// that must match the property.
    /// </summary>
    public string Purpose { get { return _purpose; } set { if (value != _purpose) { _purpose = value; PropertyHasChanged("Purpose"); } } }
    public string WhatDisclosed { get { return _whatDisclosed; } set { if (value != _whatDisclosed) { _whatDisclosed = value; PropertyHasChanged("WhatDisclosed"); } } }
    public bool IsAuthorizationOnFile { get { return _isAuthorizationOnFile; } set { if (value != _isAuthorizationOnFile) { _isAuthorizationOnFile = value; PropertyHasChanged("IsAuthorizationOnFile"); } } }
    public string ToWhom { get { return _toWhom; } set { if (value != _toWhom) { _toWhom = value; PropertyHasChanged("ToWhom"); } } }
    public string AgencyName { get { return _agencyName; } set { if (value != _agencyName) { _agencyName = value; PropertyHasChanged("AgencyName"); } } }
  }
}
