using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// Base of the biopsychosocial history classes, whose many columns are plain properties: a
  /// setter raises a change only when the value really differs. Their fields are the columns the
  /// tables have after DatabaseUpdate's steps (created 2011.11.11, last changed 2012.06.05), with
  /// the types bit as bool, text and varchar(n) as string (at most n characters), datetime as
  /// DateTime? and int as int?.
  /// </summary>
  [Serializable()]
  public abstract class BiopsychosocialObject<T> : BusinessObject<T> where T : BusinessObject<T, int>, new()
  {
    protected void Set<V>(ref V field, V value, [CallerMemberName] string propertyName = null)
    {
      if (!Equals(field, value))
      {
        field = value;
        PropertyHasChanged(propertyName);
      }
    }

    /// <summary>Limits each named text property to length characters.</summary>
    protected void MaxLengths(int length, params string[] propertyNames)
    {
      foreach (string name in propertyNames)
        ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(name, length));
    }
  }

  /// <summary>One part of an episode's biopsychosocial history: one record per episode.</summary>
  [Serializable()]
  public abstract class BiopsychosocialRecord<T> : BiopsychosocialObject<T> where T : BiopsychosocialRecord<T>, new()
  {
    private int _episodeID;

    public int EpisodeID
    {
      get { return _episodeID; }
      set { Set(ref _episodeID, value); }
    }

    /// <summary>Tables of child rows loaded with the record, keyed by its ID.</summary>
    internal virtual string[] ChildTables
    {
      get { return new string[0]; }
    }

    /// <summary>
    /// The episode's record with its child rows; a new record for the episode when it has none
    /// yet, which its first Save stores.
    /// </summary>
    public static T GetByEpisodeID(int episodeID)
    {
      T record = new T();
      string table = record.ClassMap.Table, key = record.ClassMap.PrimaryKeyMap.Column;
      string sql = "SELECT * FROM " + table + " WHERE EpisodeID = @EpisodeID";
      foreach (string child in record.ChildTables)
        sql += ";\r\nSELECT * FROM " + child + " WHERE " + key + " IN (SELECT " + key + " FROM " + table + " WHERE EpisodeID = @EpisodeID)";
      DataSet data = Common.CurrentDataProvider.ExecuteDataSet(sql, Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID));
      record.FillAll(data);
      if (record.IsNew) record._episodeID = episodeID;
      return record;
    }
  }

  /// <summary>A child row of the history that is one of several kinds, told apart by Type.</summary>
  [Serializable()]
  public abstract class BiopsychosocialTypedItem<T> : BiopsychosocialObject<T> where T : BiopsychosocialTypedItem<T>, new()
  {
    private string _type;

    public string Type
    {
      get { return _type; }
      set { Set(ref _type, value); }
    }

    protected override void AddBusinessRules()
    {
      ValidationRules.AddRule(CommonRules.StringRequired, "Type");
      MaxLengths(50, "Type");
    }
  }

  /// <summary>
  /// The items of one Type in a collection, for a grid of its own: an item added here joins the
  /// collection with that Type, and one removed here is removed from the collection.
  /// </summary>
  public class BiopsychosocialTypedList<T> : BindingList<T> where T : BiopsychosocialTypedItem<T>, new()
  {
    private readonly BusinessList<T> _all;
    private readonly string _type;

    public BiopsychosocialTypedList(BusinessList<T> all, string type) : base(all.Where(item => item.Type == type).ToList())
    {
      _all = all;
      _type = type;
      AllowNew = true;
    }

    protected override void InsertItem(int index, T item)
    {
      item.Type = _type;
      if (!_all.Contains(item)) _all.Add(item);
      base.InsertItem(index, item);
    }

    protected override void RemoveItem(int index)
    {
      _all.Remove(this[index]);
      base.RemoveItem(index);
    }
  }
}
