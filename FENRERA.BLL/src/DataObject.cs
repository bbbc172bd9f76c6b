/*
 * Business object whose row carries both mapped properties and metadata-driven fields. Fill loads
 * the base properties, then builds one DataObjectField per Field whose table name equals the
 * runtime class name; custom values come from the reader and other values from the object itself.
 * Insert and Update save the base row first, then UpdateFields writes the dirty custom columns in
 * one parameterised UPDATE. IsDirty covers both the base object and its field collection.
 */
using FENRERA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.DataProviders;
using System.Data.SqlClient;

namespace FENRERA.BLL
{
  [System.Serializable]
  public class DataObject<T> : BusinessObject<DataObject<T>>, IDataObject
  {
    #region Fields
    /// <summary>
    /// Created on first access through Fields, with this object as the collection's parent.
    /// </summary>
    public DataObjectFieldCollection _dataObjectFields;
    #endregion

    #region Constructors
    public DataObject()
    {
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets the Custom Fields.
    /// </summary>
    public DataObjectFieldCollection Fields
    {
      get
      {
        if (_dataObjectFields == null)
        {
          _dataObjectFields = new DataObjectFieldCollection(this);
        }
        return _dataObjectFields;
      }
    }

    /// <summary>
    /// Returns a flag indicating whether the object's state is dirty (i.e. whether the object should be persisted).
    /// </summary>
    public override bool IsDirty
    {
      get
      {
        // Reads the backing field rather than Fields, so checking dirtiness never creates an empty
        // collection.
        return base.IsDirty || (_dataObjectFields != null && _dataObjectFields.IsDirty);
      }
    }
    #endregion

    #region Methods
    public override void Fill(IDataReader reader, ClassMap map, ObjectCache linkCollectionList)
    {
      base.Fill(reader, map, linkCollectionList);

      // Matching uses the runtime type name, so a subclass gets only the fields whose Table.Name
      // equals its own class name.
      string tableName = this.GetType().Name;
      foreach(Field field in Common.Fields)
        if (field.Table.Name == tableName)
        {
          DataObjectField dataObjectField = new DataObjectField(field);
          Fields.Add(dataObjectField);

          // Custom fields take their value from their reader column, with DBNull stored as null.
          // Other fields read the mapped property through the Value getter and store it back.
          if(field.IsCustom)
          if (reader[field.Column] == DBNull.Value)
            dataObjectField.Value = null;
            else
            dataObjectField.Value = reader[field.Column];
          else
            dataObjectField.Value = dataObjectField.Value; //get value from class
            
          // Values that were just loaded are not changes, so any dirty flag set by the Value
          // assignment above is cleared.
          dataObjectField.MarkClean();
        }
    }

    static FieldCollection _fieldsList = null;
    public static FieldCollection GetFields<T0>()
    {
      // Cached once per closed DataObject<T>: the first call's T0 decides the contents, and later
      // calls return that list whatever T0 they pass.
      if (DataObject<T>._fieldsList == null)
      {
        DataObject<T>._fieldsList = new FieldCollection();
        foreach (Field field in Common.Fields)
          if (field.Table.Name == typeof(T0).Name)
            DataObject<T>._fieldsList.Add(field);
      }
      return DataObject<T>._fieldsList;
    }

    public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      // The base row is written first; the custom-column UPDATE that follows targets it by
      // PrimaryKey.
      base.Insert(parentObject, propertyMap);
      UpdateFields();
    }

    public override void Update(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      base.Update(parentObject, propertyMap);
      UpdateFields();
    }

    public virtual void UpdateFields()
    {
      string setStatement = "";
      SqlCommand updateCommand = new SqlCommand();
      int parameterIndex = 0;
      List<DataObjectField> written = new List<DataObjectField>();
      
      //UpdateFields
      foreach (DataObjectField dataObjectField in Fields)
        if (dataObjectField.Field.IsCustom && dataObjectField.Field.Table.Name == typeof(T).Name && dataObjectField.IsDirty)
        {
          if (!string.IsNullOrEmpty(setStatement)) setStatement += ", ";
          string parameterName = "@p" + parameterIndex++;
          setStatement += QuoteIdentifier(dataObjectField.Field.Column) + " = " + parameterName;
          // Null values are sent as DBNull so the column is set to NULL.
          updateCommand.Parameters.AddWithValue(parameterName, dataObjectField.Value ?? DBNull.Value);
          written.Add(dataObjectField);
        }

      if (!string.IsNullOrEmpty(setStatement))
      {
        string updateSql = "UPDATE [" + typeof(T).Name + "] SET " + setStatement + " WHERE " + ClassMap.PrimaryKeyMap.Column + " = " + this.PrimaryKey;
        updateCommand.CommandText = updateSql;
        DataProvider.CurrentDataProvider.ExecuteCommand(updateCommand);

        // Marked clean only after the command has run, so a failed update keeps these values dirty.
        foreach (DataObjectField dataObjectField in written)
          dataObjectField.MarkClean();
      }
    }

    /// <summary>
    /// Brackets a name and doubles any closing bracket, so a]b becomes [a]]b].
    /// </summary>
    private static string QuoteIdentifier(string name)
    {
      return "[" + name.Replace("]", "]]") + "]";
    }
    #endregion
  }
}
