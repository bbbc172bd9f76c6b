using System;
using System.Data;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Versioning;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Data.DataProviders;
using FENRERA.Data.BusinessObjects.Mapping;

namespace FENRERA.Data.BusinessObjects
{
	/// <summary>
	/// The Undoable base class handles state management, so it is easier
	/// to turn a normal class into an editable object by inheriting from
	/// this class. 
	/// </summary>
	[Serializable()]
	public abstract class BaseBusinessObject : BaseUndoableObject, IBusinessComponent,
	  IEditableObject, IDataErrorInfo
	{
		#region Fields

		/// <summary>
		/// A new instance starts dirty and new, so a first Save inserts it; Fill and MarkClean
		/// clear both flags once data is loaded.
		/// </summary>
		bool _isDirty = true;
		bool _isNew = true;
		bool _isReadOnly;
		bool _isDeleted;
		[NonSerialized()]
		[NotUndoable]
		[XmlIgnore]
		IBusinessComponent _parent;

		/// <summary>
		/// Excluded from undo so restoring a snapshot cannot flip whether a binding edit is in
		/// progress.
		/// </summary>
		[NotUndoable]
		bool _bindingEdit;
		int _editLevelAdded;
		[NotUndoable]
		private ValidationRules _validationRules;

		/// <summary>
		/// Stays true until the first ApplyEdit, so a data-binding cancel can tell a row that was
		/// never accepted from one that was committed at least once.
		/// </summary>
		bool _neverCommitted = true;

		/// <summary>
		/// If true, this will make a deep copy
		/// </summary>
		public bool AllowDeepCopy = true;



		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="BaseBusinessObject"/> class.
		/// </summary>
		public BaseBusinessObject() 
		{ 
			// Rules must exist before AddBusinessRules runs, because overrides register their
			// rules on this instance.
			_validationRules = new ValidationRules(this);
			AddBusinessRules();
		}

        /// <summary>
		/// Initializes a new instance of the <see cref="BaseBusinessObject"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public BaseBusinessObject(IBusinessComponent parent): this()
		{
			_parent=parent;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BaseBusinessObject"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="reader">The reader.</param>
		public BaseBusinessObject(IBusinessComponent parent, IDataReader reader)
			: this()
		{
			_parent = parent;
			// Fill runs after this() has built the validation rules, so overrides may rely on
			// them; it also marks the object clean.
			Fill(reader);
		}
		#endregion
		#region Common Methods
		/// <summary>
		/// Getter of type of Collection using the type of Class
		/// </summary>
		/// <param name="classType">Type of Class</param>
		/// <returns>Type of Collection</returns>
        public static Type CollectionType(Type classType)
		{
            // Looks up a type named "<FullName>Collection" in the same assembly, e.g. Shop.Order
            // gives Shop.OrderCollection; returns null when no such type exists.
            return System.Type.GetType(classType.FullName + "Collection, " + classType.Assembly.FullName);
		}

		/// <summary>
		/// <see cref="BaseBusinessObject.ClassMap"/>
		/// </summary>

		[Browsable(false)]
		public FENRERA.Data.BusinessObjects.Mapping.ClassMap ClassMap
		{
			get { return FENRERA.Data.BusinessObjects.Mapping.ClassMap.GetClassMap(GetType());}

		}

		/// <summary>
		/// Gets the primary key.
		/// </summary>
		/// <returns></returns>
		public virtual object GetPrimaryKey()
		{
			// Throws if the class map has no primary key map; the value comes from the mapped
			// field, not a property getter.
			return ClassMap.PrimaryKeyMap.FieldInfo.GetValue(this);

		}
		/// <summary>
		/// Sets the primary key.
		/// </summary>
		/// <param name="value">The value.</param>
		public virtual void SetPrimaryKey(object value)
		{
			ClassMap.PrimaryKeyMap.FieldInfo.SetValue(this, value);
		}

		#endregion
		#region Parent/Child
        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
		[XmlIgnore,Browsable(false)]
		public IBusinessComponent Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		/// <summary>
		/// Returns <see langword="true" /> if the object's
		/// <see cref="Parent"/> property is not <see langword="null" />.
		/// </summary>
		/// <value>
		/// Returns <see langword="true" /> if the object's
		/// <see cref="Parent"/> property is not <see langword="null" />.
		/// </value>
		[Browsable(false)]
		public bool IsChild
		{
			get { return (_parent != null); }
		}
		#endregion
		#region Status Properties

		/// <summary>
		/// Gets/sets the read-only status of this object.
		/// </summary>
		/// <value>
		/// <see langword="true" /> to mark the object
		/// as read-only, otherwise <see langword="false" />.
		/// </value>
		[Browsable(false)]
		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			set { _isReadOnly = value; }
		}

		/// <summary>
		/// Returns <see langword="true" /> if the object is
		/// currently in a valid state.
		/// </summary>
		/// <value>
		/// Returns <see langword="true" /> if the object is
		/// currently in a valid state.
		/// </value>
		[Browsable(false)]
		public virtual bool IsValid
		{
			get { return _validationRules.IsValid; }
		}
		#endregion

		#region IsNew, IsDirty, IsDeleted

		/// <summary>
		/// Returns <see langword="true" /> if the object has been
		/// modified, otherwise <see langword="false" />.
		/// </summary>
		/// <value>
		/// Returns <see langword="true" /> if the object has been
		/// modified, otherwise <see langword="false" />.
		/// </value>
		/// <remarks>
		/// <see cref="IsDeleted" /> is also true
		/// if the object has been marked as deleted.
		/// </remarks>
		[Browsable(false)]
		public virtual bool IsDirty
		{
			get { return _isDirty; }
		}

		/// <summary>
		/// Returns <see langword="true" /> if the object is
		/// new (or once new, but now not dirty).
		/// </summary>
		/// <value>
		/// Returns <see langword="true" /> if the object is
		/// new (or once new, but now not dirty).
		/// </value>
		[Browsable(false)]
		public bool IsNew
		{
			get { return _isNew; }
			set
			{
				_isNew = value;
				// Setting IsNew also sets IsDirty to the same value, so IsNew = false leaves the
				// object clean as well.
				_isDirty = value;
			}
		}

		/// <summary>
		/// Returns <see langword="true" /> is the object has
		/// been marked for deletion.
		/// </summary>
		/// <value>
		/// Returns <see langword="true" /> is the object has
		/// been marked for deletion.
		/// </value>
		[Browsable(false)]
		public bool IsDeleted
		{
			get { return _isDeleted; }
		}

		/// <summary>
		/// Marks the object as being dirty,
		/// meaning that it has been changed.
		/// </summary>
		/// <remarks>
		/// Objects are automatically marked as dirty if a property is
		/// changed or child object is added or removed. However, the
		/// object can not detect changes in child objects, meaning that
		/// a child object may be changed without the knowledge of the
		/// parent, and thus the parent will believe it to be clean.
		/// </remarks>
		public void MarkDirty()
		{
			// Raises the dirty-changed notification; use MarkDirty(true) when a PropertyChanged
			// event is raised separately.
			MarkDirty(false);
		}

		/// <summary>
		/// Marks the object as being dirty,
		/// meaning that it has been changed.
		/// </summary>
		/// <param name="supressEvent">Set this argument to true to supress the PropertyChanged event</param>
		/// <remarks>
		/// Objects are automatically marked as dirty if a property is
		/// changed or child object is added or removed. However, the
		/// object can not detect changes in child objects, meaning that
		/// a child object may be changed without the knowledge of the
		/// parent, and thus the parent will believe it to be clean.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected void MarkDirty(bool supressEvent)
		{
			_isDirty = true;
			if (!supressEvent)
			{
				OnIsDirtyChanged();
			}
		}

		/// <summary>
		/// Marks the object as being new, and not deleted.
		/// </summary>
		public void MarkClean()
		{
			// Clears deleted too, so after a delete is saved the object reads as an existing clean
			// record.
			_isNew = false;
			_isDirty = false;
			_isDeleted = false;
		}

		/// <summary>
		/// Marks the object as being deleted, and dirty.
		/// </summary>
		public void MarkDeleted()
		{
			// Leaves IsNew unchanged; a deleted object that is still new is skipped by Save, since
			// it was never stored.
			_isDeleted = true;
			_isDirty = true;
		}

		#endregion
		#region Delete
		/// <summary>
		/// Marks the specified object as being deleted.
		/// </summary>
		/// <remarks>
		/// <see cref="Save()"/> must be called to
		///	update the database.
		///	</remarks>
		public virtual void Delete()
		{
			if (IsChild)
			{
				// Children are removed through their collection so the collection can track the
				// removal.
				throw new Exception("Cannot Delete child objects.  Call the parent collection's Remove method.");
			}
			MarkDeleted();
		}

		/// <summary>
		/// Marks this object as being deleted, to
		/// be removed from the database when Saved.
		/// </summary>
		internal void DeleteChild()
		{
			if (!IsChild)
				throw new NotSupportedException("NoDeleteRootException");
			MarkDeleted();
		}
		#endregion
		#region Save

		/// <summary>
		/// call save without passing the saveChildren argument which will then save the children collections.
		/// </summary>
		public virtual void Save()
		{
			Save(null,null,true);
		}


		/// <summary>
		/// override save that will allow us not to save the children.
		/// </summary>
		/// <param name="saveChildren"></param>
		public virtual void Save(bool saveChildren)
		{
			Save(null,null,saveChildren);
		}

        /// <summary>
		/// override save that will allow us not to save the children.
		/// </summary>
		/// <param name="parentObject"></param>
		public void Save(BaseBusinessObject parentObject)
		{
			Save(parentObject, null, false);
		}

		/// <summary>
		/// If this is the root object, must call save with the appropriate method
		/// </summary>
		public void Save(BaseBusinessObject parentObject, PropertyMap propertyMap, bool saveChildren)
		{
			// Validation is checked before ApplyEdit, so an invalid object throws with any pending
			// binding edit still open.
			if (!IsValid)
			{
				throw new ValidationException("Object is not valid and can not be saved");
			}
			// Commits undo snapshots so a later CancelEdit cannot roll back state that has been
			// written to the database.
			ApplyEdit();
			if (IsDirty)
			{
				// New and deleted together gives no branch: nothing is sent, and the object stays
				// dirty.
				if (IsNew && !IsDeleted)
				{
					Save(parentObject, propertyMap, saveChildren, SaveActionType.Add);
				}
				else if (!IsDeleted)
				{
					Save(parentObject, propertyMap, saveChildren, SaveActionType.Update);
				}
				else if (IsDeleted && !IsNew)
				{
					Save(parentObject, propertyMap, saveChildren, SaveActionType.Delete);
				}
			}
		}

		/// <summary>
		/// Performs the work required to save data to the database.
		/// </summary>
		public void Save(BaseBusinessObject parentObject, PropertyMap propertyMap, bool saveChildren, SaveActionType actionType)
		{
			bool startedTransaction = false;
			bool isMethod = false;
			// A transaction starts only when children are saved too; a single-row save runs in
			// whatever transaction the provider already holds.
			if (DataProvider.CurrentDataProvider.AddTransaction && saveChildren)
			{
				startedTransaction = true;
				DataProvider.CurrentDataProvider.BeginTransaction();
			}
			try
			{
				object[] objectArray;
				Type[] typeArray;
				// The argument list picks the overload of a custom Add/Update/Delete method: (T)
				// for a root, (T, ParentType) when saved from a parent.
				if (parentObject == null)
				{
					objectArray = new object[] { this };
					typeArray = new Type[] { this.GetType() };
					;
				}
				else
				{
					objectArray = new object[] { this, parentObject };
					typeArray = new Type[] { this.GetType(), parentObject.GetType() };
				}
				string typeName = this.GetType().Name;
				if (actionType == SaveActionType.Add)
				{
					// A public method named "Add" plus the type name, e.g. AddCustomer(Customer),
					// replaces the provider insert when present.
					isMethod = InvokeMethod("Add" + typeName, typeArray, objectArray);
					if (!isMethod)
					{
						this.Insert(parentObject, propertyMap);
					}
					if (saveChildren)
					{
						// Children are saved after the insert, so a generated parent key exists
						// before child rows refer to it.
						SaveChildren(false);
					}
					// State is reset only after the insert and all children succeed; on an
					// exception the object keeps its dirty flags.
					MarkClean();
				}
				else if (actionType == SaveActionType.Update)
				{
					isMethod = InvokeMethod("Update" + typeName, typeArray, objectArray);
					if (!isMethod)
					{
						this.Update(parentObject, propertyMap);
					}
					if (saveChildren)
					{
						SaveChildren(false);
					}
					MarkClean();
				}
				else if (actionType == SaveActionType.Delete)
				{
					// On delete the order is reversed: children are removed first, so the parent
					// row is not deleted while child rows still refer to it.
					if (saveChildren)
					{
						SaveChildren(true);
					}
					isMethod = InvokeMethod("Delete" + typeName, typeArray, objectArray);
					if (!isMethod)
					{
						this.Delete(parentObject, propertyMap);
					}
					MarkClean();
				}
				if (startedTransaction)
				{
					DataProvider.CurrentDataProvider.CommitTransaction();
				}
			}
			catch (Exception)
			{
				//Abort the transaction and re-throw the original exception
				if (startedTransaction)
				{
					// Only the save that opened the transaction aborts it; nested child saves
					// rethrow and leave that to the outer one.
					DataProvider.CurrentDataProvider.AbortTransaction();
				}
				throw;
			}
		}

		/// <summary>
		/// Any children must be saved within the transaction as well
		/// </summary>
		private void SaveChildren(bool delete)
		{
			foreach (PropertyMap propertyMap in ClassMap.GetClassMap(GetType()).PropertyMaps)
			{
				if (propertyMap.IsCollection)
				{
					// Only collection fields that implement IBusinessCollection are saved; other
					// collection fields are ignored.
					if (propertyMap.FieldInfo.FieldType.GetInterface("IBusinessCollection") != null)
					{
						// A null collection field throws here and aborts the whole save.
						IBusinessCollection childObject = (IBusinessCollection)propertyMap.FieldInfo.GetValue(this);
						if (delete)
						{
							childObject.Delete();
						}
						// Each child collection is saved with this object as parent and with its
						// own children included.
						childObject.Save(this, propertyMap, true);
					}
				}
			}
		}

		/// <summary>
		/// If this class has specialized Save methods, be sure to call them if necessary
		/// </summary>
		private bool InvokeMethod(string methodName, Type[] parameterTypes, object[] parameters)
		{
            // Matching is on exact public parameter types; a method with the right name but other
            // parameters is not found and the default path is used.
            MethodInfo methodInfo = this.GetType().GetMethod(methodName, parameterTypes);
            if (methodInfo != null)
            {
                methodInfo.Invoke(this, parameters);
                return true;
            }
            return false;
		}
		#endregion
		#region Insert, Update, Delete

		/// <summary>
		/// A method that is called to insert the object.
		/// </summary>
		public virtual void Insert(BaseBusinessObject parentObject,FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
		{
			DataProvider.CurrentDataProvider.InsertObject(this, parentObject, propertyMap);
		}

		/// <summary>
		/// A method that is called to update the object.
		/// </summary>
		public virtual void Update(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
		{
			DataProvider.CurrentDataProvider.UpdateObject(this, parentObject, propertyMap);
		}

		/// <summary>
		/// A method called to delete the database.
		/// </summary>
		public virtual void Delete(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
		{
			DataProvider.CurrentDataProvider.DeleteObject(this,parentObject,propertyMap);
		}
		#endregion

		#region Fill

		/// <summary>
		/// Fills entire collections
		/// </summary>
		/// <param name="reader"></param>
		public virtual void FillAll(IDataReader reader)
		{
			// Needs a matching "<Type>Collection" class; without one CollectionType returns null
			// and CreateInstance throws.
			IBusinessCollection collection = (IBusinessCollection)Activator.CreateInstance(BaseBusinessObject.CollectionType(this.GetType()));
			collection.FillAll(reader, this);
		}

		/// <summary>
		/// Fills entire collections
		/// </summary>
		/// <param name="dataset"></param>
		public virtual void FillAll(DataSet dataset)
		{
			IBusinessCollection collection = (IBusinessCollection)Activator.CreateInstance(BaseBusinessObject.CollectionType(this.GetType()));
			collection.FillAll(dataset, this);
		}

		/// <summary>
		/// Extracts Processed result of Datareader,fills class object
		/// Based on the PMC Map
		/// </summary>
		/// <param name="reader">Datareader</param>
		public virtual void Fill(IDataReader reader)
		{
			Fill(reader, null,null);
		}

		/// <summary>
		/// Extracts and processed result from DataReader, Using class Map,and fills class object
		/// Based on the providfed PMC Map
		/// </summary>
		/// <param name="reader">DataReader</param>
		/// <param name="map">PMC Map of class object</param>
		public virtual void Fill(IDataReader reader, ClassMap map)
		{
			Fill(reader,map,null);
		}

		/// <summary>
		/// Extracts and processed result from DataRow, and fills class object
		/// Based on the PMC Map
		/// </summary>
		/// <param name="row">DataRow</param>
		public virtual void Fill(DataRow row)
		{
			Fill(row, null,null);
		}

		/// <summary>
		/// Extracts and processed result from datarow,and Builds Class 
		/// Based on the provided PMC Map
		/// </summary>
		public virtual void Fill(DataRow row,ClassMap map)
		{
			Fill(row, map,null);
		}
		/// <summary>
		/// Extracts and processed result from datarow,and Builds Class 
		/// Based on the provided PMC Map
		/// </summary>
		public virtual void Fill(DataRow row, ClassMap classMap, ObjectCache linkCollectionList)
		{
			if (classMap == null)
			{
				// With no map given, the map of the object's own type is used; rows are matched by
				// column name, so no index setup is needed.
				classMap = ClassMap.GetClassMap(GetType());
			}
			foreach (PropertyMap propertyMap in classMap.PropertyMaps)
			{
				FillMember(propertyMap, row, linkCollectionList);
			}
			if (this != null)
			{
				MarkClean();
			}
		}

		/// <summary>
		/// Extracts and processed result from DataReader, Using class Map
		/// Based on
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="classMap"></param>
		/// <param name="linkCollectionList"></param>
		public virtual void Fill(IDataReader reader, ClassMap classMap, ObjectCache linkCollectionList)
		{
			// A reader already on a row is used as is; otherwise one row is read. When no row is
			// left the object is left untouched and not marked clean.
			if (General.IsDataReady(reader) || reader.Read())
			{
				if (classMap == null)
				{
					//if fill is called from business object itself, we need to read from its type class map and
					//set the column indexe based on the passed in data reader
					classMap = ClassMap.GetClassMap(GetType());
					// Column indexes are set only for a map looked up here; a map passed in must
					// already have indexes for this reader.
					classMap.SetColumnIndexes(reader);
				}

				foreach (PropertyMap propertyMap in classMap.PropertyMaps)
				{
					FillMember(propertyMap, reader, linkCollectionList);
				}
				if (this != null)
				{
					MarkClean();
				}
			}
		}

		/// <summary>
		/// Fills a single member from a datarow
		/// </summary>
		/// <param name="propertyMap"></param>
		/// <param name="row"></param>
		/// <param name="linkCollectionList"></param>
		private void FillMember(PropertyMap propertyMap, DataRow row, ObjectCache linkCollectionList)
		{
				// The branch order matters: plain columns first, then enums, pick lists, lookups,
				// then cached link objects; a property is filled by the first branch that matches.
				if (!propertyMap.IsObject && row.Table.Columns.Contains(propertyMap.Column))
				{
					FillMember(propertyMap, row[propertyMap.Column]);
				}
                else if (propertyMap.FieldInfo.FieldType.IsEnum)
                {
                    FillMember(propertyMap, row[propertyMap.Column]);
                }
				else if (propertyMap.PickList != null)
				{
					//don't want to blow up in case a changed in object map results in a picklist now having no column value
					if (row.Table.Columns.Contains(propertyMap.Column) && !row.IsNull(propertyMap.Column))
					{
						// Pick-list and lookup keys are converted to Int32, so such columns must
						// hold integer values.
						FillMember(propertyMap, propertyMap.PickList.Find(Convert.ToInt32(row[propertyMap.Column])));
					}
				}
				else if (propertyMap.IsObject && (propertyMap.MemberClassMap.IsLookup || DataProvider.CurrentDataProvider.LookupContains(propertyMap.MemberClassMap.Type)))
				{
					//don't want to blow up in case a changed in object map results in a lookup now having no column value
					if (row.Table.Columns.Contains(propertyMap.Column) && !row.IsNull(propertyMap.Column))
					{
						Type propertyType = propertyMap.MemberClassMap.Type;
						IBusinessCollection propertyMapCollection = DataProvider.CurrentDataProvider.GetLookup(propertyType);
						FillMember(propertyMap, propertyMapCollection.BusinessObjectFindBy(propertyMap.MemberClassMap.PrimaryKeyMap.Column, Convert.ToInt32(row[propertyMap.Column])));
					}
				}
				else if (linkCollectionList != null && propertyMap.IsObject && linkCollectionList.IsInCache(propertyMap.MemberClassMap.Type))
				{
					List<BaseBusinessObject> objectList = linkCollectionList.GetList(propertyMap.MemberClassMap.Type);
					ClassMap companyMap = propertyMap.MemberClassMap;
					foreach (BaseBusinessObject objectItem in objectList)
					{
						// Keys are compared as strings, so 10 and "10" match; the first match
						// wins.
						if (objectItem.GetPrimaryKey().ToString() == row[propertyMap.Column].ToString())
						{
							FillMember(propertyMap, objectItem);
							break;
						}
					}
				}
		}

		/// <summary>
		/// To provide backward compatibilty with FENRERA.Data 1.0, we had to add some strange logic for members
		/// that consist of Lookup and link collections.  Why?  We want to avoid a performance hit of FENRERA.Data doing a manual
		/// inner join, so we let the stored procedure do the join for us, and this processes the results as necessary
		/// </summary>
		/// <param name="propertyMap"></param>
		/// <param name="reader"></param>
		/// <param name="linkCollectionList"></param>
		private void FillMember(PropertyMap propertyMap, IDataReader reader, ObjectCache linkCollectionList)
		{
				if (propertyMap.ColumnIndex != -1 && !propertyMap.IsObject)
				{
					// ColumnIndex -1 means the column is not in the current result, so the field
					// keeps its value.
					FillMember(propertyMap, reader[propertyMap.ColumnIndex]);
				}
                else if (propertyMap.FieldInfo.FieldType.IsEnum)
                {
                    FillMember(propertyMap, reader[propertyMap.Column]);
                }
				else if (propertyMap.PickList != null)
				{
                    if ((propertyMap.ColumnIndex != -1) && !reader.IsDBNull(propertyMap.ColumnIndex))
                    {
                        FillMember(propertyMap, propertyMap.PickList.Find(Convert.ToInt32(reader[propertyMap.ColumnIndex])));
                    }
				}
				else if (propertyMap.IsObject && (propertyMap.MemberClassMap.IsLookup || DataProvider.CurrentDataProvider.LookupContains(propertyMap.MemberClassMap.Type)))
				{
					//don't want to blow up in case a changed in object map results in a lookup now having no column value
					if (propertyMap.ColumnIndex != -1 && !reader.IsDBNull(propertyMap.ColumnIndex))
					{
						Type propertyType = propertyMap.MemberClassMap.Type;
						IBusinessCollection propertyMapCollection = DataProvider.CurrentDataProvider.GetLookup(propertyType);
						// GetInt32 needs an integer column here, unlike the row path, which
						// converts the value.
						FillMember(propertyMap, propertyMapCollection.BusinessObjectFindBy(propertyMap.MemberClassMap.PrimaryKeyMap.Column, reader.GetInt32(propertyMap.ColumnIndex)));
					}
				}
				else if (linkCollectionList != null && propertyMap.IsObject && linkCollectionList.IsInCache(propertyMap.MemberClassMap.Type))
				{
					List<BaseBusinessObject> objectList = linkCollectionList.GetList(propertyMap.MemberClassMap.Type);
					ClassMap companyMap = propertyMap.MemberClassMap;
					foreach (BaseBusinessObject objectItem in objectList)
					{
						if (objectItem.GetPrimaryKey().ToString() == reader[propertyMap.Column].ToString())
						{
							FillMember(propertyMap, objectItem);
							break;
						}
					}
				}
		}

		/// <summary>
		/// Fills an individual member with data from either a datarow or data reader
		/// </summary>
		private void FillMember(PropertyMap propertyMap, object columnValue)
		{
			FieldInfo fieldInfo = propertyMap.FieldInfo;
			// Null and DBNull leave the field as it was, so a NULL column never clears a value
			// already set.
			if(columnValue!=null && columnValue!=System.DBNull.Value)
				fieldInfo.SetValue(this, columnValue);
		}


		#endregion
		#region Copy
		/// <summary>
        /// Attempts to copy the contents of one object to another.
        /// Object being copied must not have private memebers, and the BusinesBase object must be serializable
        /// </summary>
        public virtual void Copy(BaseBusinessObject baseObject)
        {
            // Walks from the source's runtime type up to, but not including, BaseBusinessObject,
            // so state flags and the parent are never copied.
            for (Type basetype = baseObject.GetType(); basetype != typeof(BaseBusinessObject); basetype = basetype.BaseType)
            {
                foreach (FieldInfo fieldInfoItem in basetype.GetFields((BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)))
                {
                    // _isNew is skipped so a copy keeps its own new or existing status; MarkDirty
                    // below makes the copy save.
                    if (fieldInfoItem.Name != "_isNew" && this.GetType() != typeof(BaseBusinessObject))
                    {
                        Copy(this.GetType(), fieldInfoItem, baseObject);

                    }
                }
                // With AllowDeepCopy false only fields declared on the most derived type are
                // copied.
                if (!this.AllowDeepCopy)
                {
                    break;
                }
            }
            MarkDirty();
        }

        /// <summary>
        /// Copies from one object to another
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fieldInfoItem"></param>
        /// <param name="baseObject"></param>
        private void Copy(Type type, FieldInfo fieldInfoItem, BaseBusinessObject baseObject)
        {
            //if at the very end of the line, then no match for the field
            //Let's go to the child and see if it has a match

            FieldInfo destinationFieldInfo = type.GetField(fieldInfoItem.Name, (BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public));
            //if we found a match, WOO HOO
            if (destinationFieldInfo != null)
            {
                // Fields whose types do not match between the two classes are skipped silently.
                try
                {
                    destinationFieldInfo.SetValue(this, fieldInfoItem.GetValue(baseObject));
                }
                catch
                {

                }
            }
            else if (type.BaseType != typeof(BaseBusinessObject))
            {
                // Searches the base types of the destination for a field of the same name.
                Copy(type.BaseType, fieldInfoItem, baseObject);
            }
        }
        #endregion

        #region IEditableObject

		/// <summary>
		/// <see cref="EditLevelAdded"/>
		/// </summary>

		[Browsable(false)]
		public int EditLevelAdded
		{
			get {
				return _editLevelAdded;
			}
			set {
				_editLevelAdded = value;
			}
		}

		/// <summary>
		/// Enters an editing transaction.
		/// </summary>
		/// <remarks>
		/// Editing transactions may be nested, with each nested
		/// <see cref="ApplyEdit"/> accepting changes, and
		/// with each <see cref="CancelEdit"/> undoing changes.
		/// </remarks>
		public void BeginEdit()
		{
			_bindingEdit = true;
			CopyState();
		}

		/// <summary>
		/// Rejects changes made since the previous <see cref="BeginEdit"/>
		/// or <see cref="BaseUndoableObject.CopyState" /> was called.
		/// </summary>
		public void CancelEdit()
		{
			_bindingEdit = false;
			if(IsNew)
			{
				// A new item cancelled inside a collection is removed from it; a new root is
				// marked deleted so Save skips it.
				if(Parent!=null && Parent is IBusinessCollection)
				{
					((IBusinessCollection) Parent).RemoveChild(this);
				}
				else
				{
					MarkDeleted();
				}
			}
			else
			{
				UndoChanges();
				// Rules are added again after undo, since the restored snapshot does not carry the
				// validation state.
				AddBusinessRules();

				//Since we are backing out any previous changes, we have to mark it as dirty in case there really is a change
				OnIsDirtyChanged();

				//Check Validation Rules when we are cancelling
				ValidationRules.CheckRules();
			}
		}

		/// <summary>
		/// Accepts changes made since the previous <see cref="BeginEdit"/>
		/// or <see cref="BaseUndoableObject.CopyState" /> was called.
		/// </summary>
		public void ApplyEdit()
		{
			_bindingEdit = false;
			_neverCommitted = false;
			AcceptChanges();
		}

		void IEditableObject.BeginEdit()
		{
			// Binding can call BeginEdit many times per row; only the first one takes a snapshot.
			if (!_bindingEdit)
				BeginEdit();
		}

		void IEditableObject.CancelEdit()
		{
			if (_bindingEdit)
			{
				CancelEdit();
				// The item is removed only if it was never committed and the edit level has fallen
				// to the level at which it was added.
				if (IsNew && _neverCommitted
				  && EditLevel <= this.EditLevelAdded && Parent != null && Parent is IBusinessCollection)
				{
					((IBusinessCollection) Parent).RemoveChild(this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			// EndEdit without a binding edit in progress does nothing, so no snapshot is accepted
			// twice.
			if (_bindingEdit)
				ApplyEdit();
		}
		#endregion

		#region OnDeserialized
		/// <summary>
		/// Override this method to be notified when your object is
		/// fully deserialized.
		/// </summary>
		/// <param name="context">A <see cref="StreamingContext" /> object.</param>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void OnDeserialized(StreamingContext context)
		{}

		/// <summary>
		/// Rules are not serialized, so they are added again once deserialization has finished.
		/// </summary>
		[OnDeserialized()]
		private void OnDeserializedHandler(StreamingContext context)
		{
			//Add BusinessRules to Objects
			AddBusinessRules();
			OnDeserialized(context);
		}
		#endregion

		#region Property Get/Set Handling

		/// <summary>
		/// Notifies an object of property change and business object knows
		/// to do such things as validate or set the object as dirty.
		/// </summary>
		/// <remarks>
		/// 	<para>
		/// Call this method from within each property setter for
		/// each value that is managed.
		/// </para>
		/// 	<para>
		/// Only set this value if you don't want an extra PropertyHasChanged check 
		/// when the property changes - particularly handy for base classes so that
		/// you don't perform redundant property changed checks for all sub classes
		/// </para>
		///   </remarks>
		protected void PropertyHasChanged()
		{
			// Takes the caller's name and drops its first four characters, e.g. set_Name gives
			// Name; this only works when called directly from a property setter.
			string methodName = new System.Diagnostics.StackTrace().GetFrame(1).GetMethod().Name.Substring(4);
			PropertyHasChanged(methodName);
		}

		/// <summary>
		/// Notifies an object of property change and business object knows
		/// what property change occurred
		/// </summary>
		/// <param name="propertyName"></param>
		protected void PropertyHasChanged(string propertyName)
		{
			ValidationRules.CheckRules(propertyName);

			// Marks dirty without its own event so that only one PropertyChanged is raised.
			MarkDirty(true);
			//We bypass the mark dirty NotifyPropertyChanged to avoid 2
			//NotifyPropertyChanged events getting fired

			//We then need to notifiy interested parties that the object is valid
			OnPropertyChanged(propertyName);
		}
		#endregion

		#region Validation
		/// <summary>
		/// Gets the validation rules of this object.
		/// </summary>
		protected ValidationRules ValidationRules
		{
			get { return _validationRules; }
		}
		/// <summary>
		/// Returns the <see cref="BrokenRulesCollection" /> for
		/// this object.
		/// </summary>
		/// <value>Returns the <see cref="BrokenRulesCollection" /> for
		/// this object.</value>
		/// <remarks>This method is provided only if you are NOT using the ValidationRules.AddRule method of defining your business rules.
		/// If you have a need to override this method (to perform some kind of custom validation), then please override the CheckRules
		/// protected method instead</remarks>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual BrokenRulesCollection BrokenRules
		{
			get
			{
				//Only provided if you want to override this method to provide your own custom validation
				return _validationRules.GetBrokenRules();
			}
		}

		/// <summary>
		/// Method provided for validation rules
		/// that includes business logic to further
		/// validate the state of the object
		/// after the properties are checked
		/// </summary>
		protected internal virtual void AddBusinessRules()
		{ }
		#endregion
		/// <summary>
		/// Gets the broken rules of this object when it is not valid.
		/// </summary>
		/// <value>
		/// A string describing the broken rules, or an empty string
		/// when the object is valid.
		/// </value>
		public string Error
		{
			get
			{
				if (!IsValid)
				{
					// Returns an empty string when valid, which binding reads as no error.
					return _validationRules.GetBrokenRules().ToString();
				}
				else
				{
					return "";
				}
			}
		}

		/// <summary>
		/// Gets an error message indicating what is
		/// wrong with this object.
		/// </summary>
		/// <value>
		/// An error message indicating what is
		/// wrong with this object. The default is an empty string ("").
		/// </value>
		public string this[string columnName]
		{
			get
			{
				if (!IsValid)
				{
					// Returns an empty string when the column has no broken rule.
					BrokenRule rule = _validationRules.GetBrokenRules()[columnName];
					if (rule != null)
                        return rule.Description;
					else
						return "";
				}
				else
				{
					return "";
				}
			}
		}
	}
}
