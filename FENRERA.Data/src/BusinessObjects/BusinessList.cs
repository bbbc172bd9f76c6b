/*
 * Keeps a bindable, typed list of business objects that records which items were added and
 * removed, so a later save can insert, update or delete them through the current data provider.
 * Inserts and removals pass through the overridden InsertItem and RemoveItem, which stamp edit
 * levels, hand out temporary keys, hook change events and move removed items into DeletedList.
 * CopyState, AcceptChanges and UndoChanges form nested undo levels: _editLevel counts open levels
 * and each item's EditLevelAdded says at which level it joined. The Fill and FillAll overloads
 * build children from readers, tables or datasets and then call MarkClean, so freshly loaded data
 * is not dirty. Save runs either a one-to-many or a many-to-many path, optionally inside a
 * provider transaction, and sorting reorders the backing list in place.
 */
#region

#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Object = System.Object;
using Type = System.Type;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Data.DataProviders;
using System.Data;
using System.ComponentModel.Design ;
using System.Xml.Serialization ;


#endregion

#endregion

namespace FENRERA.Data.BusinessObjects
{
    /// <summary>
    /// T is the element type; K is the type each item's primary key is cast to when
    /// SortedEnumerator orders the items.
    /// </summary>
    [Serializable()]
    public abstract class BusinessList<T, K> : BindingList<T>, IBusinessCollection 
        where T : BaseBusinessObject
    {
        #region Class Variables

        private bool _isReadOnly;
        /// <summary>
        /// Selects the tracking mode: when true, new items go to AddedList and Save uses the
        /// many-to-many path; when false, new items are marked dirty and Save uses the one-to-many
        /// path.
        /// </summary>
        private bool _isManyToMany;
        /// <summary>
        /// Source of temporary keys for new items; it starts at -1 and drops by one per key handed
        /// out, so the first three new items with a primary key map receive -1, -2 and -3.
        /// </summary>
        private int _keyIncrementValue = -1;
        /// <summary>
        /// Number of open CopyState levels; InsertItem stamps it on each item as EditLevelAdded,
        /// and AcceptChanges and UndoChanges compare against it to decide which items belong to the
        /// closed level.
        /// </summary>
        private int _editLevel;
        /// <summary>
        /// Kept out of binary and XML serialization, so a deserialized list has no parent and
        /// IsChild is false.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        private IBusinessComponent _parent;

        /// <summary>
        /// Items removed from the list; Save deletes them from storage, and UndoChanges can put
        /// them back into the list.
        /// </summary>
        public List<T> DeletedList = new List<T>();
        /// <summary>
        /// Filled only in many-to-many mode, where SaveManyToMany saves just these items with the
        /// Add action.
        /// </summary>
        public List<T> AddedList = new List<T>();
        #endregion

        #region Constructors

        public BusinessList()
        {
        }

        public BusinessList(bool isManyToMany)
        {
            _isManyToMany = isManyToMany;
        }
        #endregion

        #region Public properties

        [Browsable(false)]
        public IBusinessComponent Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        [Browsable(false)]
        public bool IsChild
        {
            // Any list with a parent set counts as a child, and BeginEdit, ApplyEdit and
            // CancelEdit throw for it.
            get { return _parent != null; }
        }

        [Browsable(false)]
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        [Browsable(false)]
        public virtual bool IsDirty
        {
            // Pending deletions or additions count as changes on their own, so removing the only
            // item leaves an empty list that is still dirty.
            get
            {
                if (DeletedList.Count > 0)
                {
                    return true;
                }
                if (AddedList.Count > 0)
                {
                    return true;
                }
                foreach (T item in this)
                {
                    if (item.IsDirty)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public virtual bool IsValid
        {
            get
            {
                // Checks only the items still in the list, not those in DeletedList; an empty list
                // is valid.
                foreach (T item in this)
                {
                    if (!item.IsValid)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        [Browsable(false)]
        public bool IsManyToMany
        {
            get { return _isManyToMany; }
            set { _isManyToMany = value; }
        }
        #endregion

        #region Child factory methods

        public static Type GetChildType()
        {
            return typeof(T);
        }
        #endregion

        #region Public methods

        [Browsable(false)]
        public Type ChildType
        {
            get { return typeof(T); }
        }

        /// <summary>
        /// Forgets pending additions and deletions and cleans each item; Fill and Save call this so
        /// that loaded or saved state is the new baseline.
        /// </summary>
        public void MarkClean()
        {
            AddedList.Clear();
            DeletedList.Clear();
            foreach (T item in this)
            {
                item.MarkClean();
            }
        }

        public void Delete()
        {
            // Goes through the overridden ClearItems, so every item is recorded as deleted rather
            // than just dropped.
            ClearItems();
        }

        #region List overrides

        protected override void ClearItems()
        {
            // Removing from the end one item at a time routes each item through the overridden
            // RemoveItem, which fills DeletedList; base.ClearItems then runs on an already empty
            // list.
            while (this.Count > 0)
            {
                RemoveAt(this.Count - 1);
            }
            base.ClearItems();
        }

        protected override void InsertItem(int index, T item)
        {
            // Stamped first so UndoChanges can tell that an item added during an open edit level
            // must be removed when that level is cancelled.
            item.EditLevelAdded = _editLevel;

            // Check the DeleteList
            bool flag = false;
            // If an equal item sits in DeletedList, that deleted instance is put back in place of
            // the passed one and no new key, parent or handler is assigned on this path.
            foreach (T deletedItem in DeletedList)
            {
                if (item.Equals(deletedItem))
                {
                    DeletedList.Remove(deletedItem);
                    if (!IsManyToMany)
                    {                        
                        item.IsNew = deletedItem.IsNew;
                    }
                    flag = true;
                    base.InsertItem(index, deletedItem);
                    // Leaving right after DeletedList.Remove matters: continuing the foreach over
                    // a list just changed would throw InvalidOperationException.
                    break;
                }
            }
            if (!flag)
            {
                // One-to-many items are marked dirty so their own save persists them; many-to-many
                // items are queued in AddedList instead.
                if (!IsManyToMany)
                {
                    item.MarkDirty();
                }
                else
                {
                    AddedList.Add(item);
                }
                // Only new items get a temporary negative key, so loaded items keep the keys they
                // were filled with.
                if (item.IsNew)
                {
                    SetKeyValue(item);
                }

                // The handler lets the list raise ItemChanged when this item changes a property.
                item.Parent = this;
                item.PropertyChanged +=new PropertyChangedEventHandler(Child_PropertyChanged);
                base.InsertItem(index, item);
            }
        }

        /// <summary>
        /// Removes a child object from the Collection. Used by child objects to 
        /// remove themselves from the collection.
        /// </summary>
        /// <param name="child">Child object to remove.</param>
        public void Remove(BaseBusinessObject child, bool markDeleted)
        {
            // With markDeleted true the item goes through RemoveItem and ends up in DeletedList;
            // otherwise it is removed by reference without touching DeletedList or AddedList, so
            // Save will not delete it. An item not found is ignored.
            if (markDeleted)
            {
                Remove((T)child);
            }
            else
            {
                int index = -1;
                // get index of matching item and remove it
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i] == child)
                    {
                        index = i;
                        break;
                    }
                }
                if (index != -1)
                {
                    child.PropertyChanged -= new PropertyChangedEventHandler(Child_PropertyChanged);
                    base.RemoveItem(index);
                }
            }
        }

        public void RemoveChild(BaseBusinessObject child)
        {
            // Same as Remove with markDeleted true: the item is recorded for deletion.
            Remove((T)child);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            // A many-to-many item added and then removed is taken out of AddedList, but
            // DeleteChild still puts it in DeletedList, so Save will issue a delete for it.
            if (IsManyToMany)
            {
                if (AddedList.Contains(item))
                {
                    AddedList.Remove(item);
                }
            }
            DeleteChild(item);
            // Unhooked so a removed item no longer raises ItemChanged on this list.
            item.PropertyChanged -= new PropertyChangedEventHandler(Child_PropertyChanged);
            base.RemoveItem(index);
        }


        private void DeleteChild(T child)
        {
            // Flags the item as deleted before it is recorded, so UndoChanges can later check
            // IsDeleted to see whether it was restored.
            child.DeleteChild();
            DeletedList.Add(child);
        }

        private void UnDeleteChild(T child)
        {
            // Add runs InsertItem, which overwrites EditLevelAdded with the current level, so the
            // original level is saved and put back; the final Remove covers the case where
            // InsertItem did not already take the item out of DeletedList.
            int editLevel = child.EditLevelAdded;
            this.Add(child);
            child.EditLevelAdded = editLevel;
            DeletedList.Remove(child);
        }
        #endregion

        /// <summary>
        /// Copies the state of all child objects.
        /// </summary>
        public void CopyState()
        {
            // Example: a list at level 0 moves to level 1 here, and anything added afterwards is
            // stamped 1 until the level is accepted or undone.
            _editLevel += 1;
            foreach (T item in this)
            {
                item.CopyState();
            }

            // we also have to cascade to objects that have been deleted! we need to do this because the object isDirty depends on the fact if the repository has been indicated as dirty 
            foreach(T item in this.DeletedList) {
                item.CopyState();
            }
        }

        /// <summary>
        /// Accepts all changes made since the last call
        /// to CopyState()
        /// </summary>
        public void AcceptChanges()
        {
            // The clamp keeps an unbalanced extra call from driving the level negative.
            _editLevel -= 1;
            if (_editLevel < 0)
            {
                _editLevel = 0;
            }

            // cascade call to child objects
            foreach (T item in this)
            {
                item.AcceptChanges();
                // Items added during the accepted level are restamped to the outer level. Example:
                // BeginEdit moves to 1, an item is added with level 1, ApplyEdit returns to 0 and
                // restamps it to 0, so a later undo at level 0 keeps it.
                if (item.EditLevelAdded > _editLevel)
                    item.EditLevelAdded = _editLevel;
            }

            // cascade call to deleted child objects
            for (int i = DeletedList.Count - 1; i >= 0; i = i - 1)
            {
                T item = DeletedList[i];
                item.AcceptChanges();

                // if item was deleted, and no longer are going to be loaded, remove it from deleted list
                if (item.EditLevelAdded > _editLevel)
                {
                    DeletedList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Accepts all changes made since the last call to BeginEdit()
        /// <see cref="CopyState" />
        /// </summary>
        public void ApplyEdit()
        {
            // IsChild returns true when Parent is set. That means these edit methods throw for a
            // list that has a parent.
            if (this.IsChild)
                throw new NotSupportedException("NoApplyEditChildException");
            // AcceptChanges lowers the level that BeginEdit raised.
            this.AcceptChanges();
        }

        /// <summary>
        /// Begins a transactional edit of the object's properties.
        /// <see cref="CopyState" />
        /// </summary>
        public void BeginEdit()
        {
            if (this.IsChild)
                throw new NotSupportedException("NoBeginEditChildException");
            // CopyState raises the edit level and snapshots every item, including deleted ones.
            this.CopyState();
        }

        /// <summary>
        /// Cancels all changes made since the last call to
        /// BeginEdit() <see cref="CopyState" />
        /// </summary>
        public void CancelEdit()
        {
            if (this.IsChild)
                throw new NotSupportedException("NoCancelEditChildException");
            // UndoChanges lowers the level, removes items added during it and restores undeleted
            // ones before the rules are rebuilt below.
            this.UndoChanges();

            // now we have to re add all business rules to all objects, since adding business rules
            // to an object automatically clears them
            // we do this just for the loaded objects
            foreach (T item in this)
            {
                item.AddBusinessRules();
            }

            // we do it also for objects that have been deleted
            foreach (T item in this.DeletedList)
            {
                item.AddBusinessRules();
            }
        }

        public void UndoChanges()
        {
            // Clamped at zero like AcceptChanges, so an undo with no open level still cascades to
            // the items at level 0.
            this._editLevel = _editLevel - 1;
            if (this._editLevel < 0)
            {
                this._editLevel = 0;
            }
            // need to undo all changes
            // first loop through and handle any child objects
            for(int i = this.Count - 1; i >= 0; i--) {
                T item = base[i];
                item.UndoChanges();
                // if item was added, remove it
                if(item.EditLevelAdded > this._editLevel) {
                    // base.RemoveAt still dispatches to the overridden RemoveItem, so the removed
                    // item lands in DeletedList; the loop below then drops it because its
                    // EditLevelAdded is still above the level.
                    base.RemoveAt(i);
                }
            }
            // loop through deleted list and cascade call and
            // remove items as needed
            for(int i = this.DeletedList.Count - 1; i >= 0; i--) {
                T item = this.DeletedList[i];
                item.UndoChanges();
                // Items that joined during the cancelled level are forgotten; items from earlier
                // levels whose undo cleared IsDeleted go back into the main list.
                if(item.EditLevelAdded > this._editLevel) {
                    this.DeletedList.RemoveAt(i);
                }
                else if(!item.IsDeleted) {
                    // item was un-deleted, so add
                    // back to main list
                    UnDeleteChild(item);
                }
            }
        }
        #endregion

        #region Sorting support

        /// <summary>
        /// So we can raise item change events
        /// </summary>
        private void Child_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Finds the sender by reference to report its current index; if the sender is no
            // longer in the list, no event is raised.
            for (int i = 0; i < this.Count; i++)
            {
                if (object.ReferenceEquals(this[i], sender))
                {
                     this.OnListChanged(
                          new System.ComponentModel.ListChangedEventArgs(
                          System.ComponentModel.ListChangedType.ItemChanged, i));

                    return;
                }
            }
        }
        #endregion

        #region Sorted Enumerator showing in PK order
        /// <summary>
        /// Get an enumerator that enumerates the collection in sorted order.
        /// </summary>
        public IEnumerable<T> SortedEnumerator
        {
            // Built anew on each enumeration, so it reflects the list at that moment.
            get
            {
                // Get a sorted list of object ordered by PK
                SortedList<K, T> ordered = new SortedList<K, T>();
                foreach (T child in this)
                {
                    // SortedList.Add throws ArgumentException on a duplicate key and
                    // ArgumentNullException on a null one, and the cast fails if the key is not a
                    // K. With an int key, temporary keys such as -1 and -2 sort ahead of any
                    // non-negative key.
                    ordered.Add((K)child.GetPrimaryKey(),child);
                }

                // Enumerate the sorted list
                foreach (KeyValuePair<K,T> element in ordered)
                {
                    yield return element.Value;
                }
            }
        }
        #endregion


        private void SetKeyValue(T item)
        {
            // Items whose class map has no primary key map get no temporary key and do not use up
            // a value.
            if (item.ClassMap.PrimaryKeyMap != null)
            {
                item.SetPrimaryKey(_keyIncrementValue);
                _keyIncrementValue -= 1;
            }
        }

        #region Generic List Functions

        /// <summary>
        /// Find a Business Object by the value of any property on the Object
        /// </summary>
        /// <param name="propertyName">Name of the object's property</param>
        /// <param name="objectFindByValue">Value of the object's property</param>
        /// <returns>The Business Object if found, Otherwise null</returns>
        public BaseBusinessObject BusinessObjectFindBy(string propertyName, object objectFindByValue)
        {
            // Uses the case-sensitive overload; the as cast yields null when nothing matches.
            return FindBy(propertyName, objectFindByValue) as BaseBusinessObject;
        }

        /// <summary>
        /// Find a Business Object by the value of any property on the Object
        /// </summary>
        /// <param name="propertyName">Name of the object's property</param>
        /// <param name="objectFindByValue">Value of the object's property</param>
        /// <returns>The Business Object if found, Otherwise null</returns>
        public virtual T FindBy(string propertyName, object objectFindByValue, bool caseSensitive)
        {
            // The descriptor is looked up on T's properties, not on the runtime type of each item.
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T))[propertyName];
            return FindBy(property, objectFindByValue, caseSensitive);
        }

        /// <summary>
        /// Find a Business Object by the value of any property on the Object
        /// </summary>
        /// <param name="propertyName">Name of the object's property</param>
        /// <param name="objectFindByValue">Value of the object's property</param>
        /// <returns>The Business Object if found, Otherwise null</returns>
        public virtual T FindBy(string propertyName, object objectFindByValue)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T))[propertyName];
            // Defaults to a case-sensitive match.
            return FindBy(property, objectFindByValue, true);
        }

        /// <summary>
        /// Find a Business Object by the value of any property on the Object
        /// </summary>
        /// <param name="propertyName">Name of the object's property</param>
        /// <param name="objectFindByValue">Value of the object's property</param>
        /// <returns>The Business Object if found, Otherwise null</returns>
        internal T FindBy(PropertyDescriptor property, object objectFindByValue)
        {
            return FindBy(property, objectFindByValue, true);
        }

        /// <summary>
        /// Find a Business Object by the value of any property on the Object
        /// </summary>
        /// <param name="propertyName">Name of the object's property</param>
        /// <param name="objectFindByValue">Value of the object's property</param>
        /// <returns>The Business Object if found, Otherwise null</returns>
        internal T FindBy(PropertyDescriptor property, object objectFindByValue, bool caseSensitive)
        {
            // Compares string forms, so a search value 5 matches a property holding "5".
            // Convert.ToString turns null into an empty string, so a null search value matches
            // items whose property is null or empty. The first match in list order wins.
            if (caseSensitive)
            {
                string stringFindByValue = Convert.ToString(objectFindByValue);
                foreach (T item in this)
                {
                    if (Convert.ToString(property.GetValue(item)) == stringFindByValue)
                    {
                        return item;
                    }
                }
            }
            else
            {
                // ToLower uses the current culture for the case-insensitive comparison.
                string stringFindByValue = Convert.ToString(objectFindByValue).ToLower();
                foreach (T item in this)
                {
                    if (Convert.ToString(property.GetValue(item)).ToLower() == stringFindByValue)
                    {
                        return item;
                    }
                }
            }
            // default(T) is null here because T is a reference type.
            return default(T);
        }
        #endregion


        public virtual void Fill(IDataReader reader)
        {
            // Moves onto the first row because the four-argument overload expects the reader to
            // sit on a row already; an empty result adds nothing and skips MarkClean.
            if (reader.Read())
            {
                Fill(reader, null, null, null);
            }
        }

        public virtual void Fill(IDataReader reader, ObjectCache linkCollectionList)
        {
            if (reader.Read())
            {
                Fill(reader, null, null, linkCollectionList);
            }
        }

        public virtual void Fill(IDataReader reader, string field, object parentKeyValueObject)
        {
            // Unlike the two shorter overloads, this one does not call Read, so the caller must
            // have the reader on a row.
            Fill(reader, field, parentKeyValueObject, null);
        }

        public virtual void Fill(IDataReader reader, string field, object parentKeyValueObject, ObjectCache linkCollectionList)
        {
            string parentKeyValue = Convert.ToString(parentKeyValueObject);
            if (!General.IsDataReady(reader))
            {
                return;
            }
            ClassMap classMap = ClassMap.GetClassMap(this.ChildType);
            // Column positions are resolved once per reader before any child reads its values.
            classMap.SetColumnIndexes(reader);
            // With no field and no parent key, every remaining row is read. Otherwise only
            // consecutive rows whose field matches the parent key are consumed, and the reader
            // stops on the first row that does not match. Example: rows with parent 1, 1, 2 filled
            // for parent 1 give two children and leave the reader on the third row.
            while ((field == null && parentKeyValueObject == null) || Convert.ToString(reader[field]) == parentKeyValue)
            {
                T child = Activator.CreateInstance<T>();
                if (linkCollectionList != null)
                {
                    child.Fill(reader, classMap, linkCollectionList);
                }
                else
                {
                    child.Fill(reader, classMap);
                }
                // Add goes through InsertItem, which marks items dirty or queues them and assigns
                // temporary keys to new ones; MarkClean afterwards clears that tracking.
                this.Add(child);
                if (!reader.Read())
                {
                    break;
                }
            }

            if (this != null)
            {
                // Makes the loaded rows the clean baseline so IsDirty is false right after
                // filling.
                this.MarkClean();
            }
        }

        public virtual void Fill(DataTable table)
        {
            Fill(table, null, null, null);
        }

        public virtual void Fill(DataTable table, ObjectCache linkCollectionList)
        {
            Fill(table, null, null, linkCollectionList);
        }

        public virtual void Fill(DataTable table, string field, object parentKeyValueObject)
        {
            Fill(table, field, parentKeyValueObject, null);
        }

        public virtual void Fill(DataTable table, string field, object parentKeyValueObject, ObjectCache linkCollectionList)
        {
            string parentKeyValue = Convert.ToString(parentKeyValueObject);
            ClassMap classMap = ClassMap.GetClassMap(this.ChildType);
            DataRow[] rows;
            // With no field and no parent key, every row is used; otherwise DataTable.Select
            // filters on the field.
            if (field == null && parentKeyValueObject == null)
            {
                rows = table.Select();
            }
            else
            {
                // The value is inserted unquoted into the filter text, for example "ParentID = 7"
                // for field ParentID and parent key 7.
                rows = table.Select(field + " = " + parentKeyValue);
            }
            foreach (DataRow row in rows)
            {
                T child = Activator.CreateInstance<T>();
                if (linkCollectionList != null)
                {
                    child.Fill(row, classMap, linkCollectionList);
                }
                else
                {
                    child.Fill(row, classMap);
                }
                this.Add(child);
            }

            if (this != null)
            {
                this.MarkClean();
            }
        }

        public virtual void FillAll(DataSet dataset)
        {
            FillAll(dataset, null);
        }

        public virtual void FillAll(DataSet dataset, BaseBusinessObject destinationObject)
        {
            // Holds the objects loaded so far, per type, so later tables can find their parents
            // among them.
            ObjectCache linkCollectionList = new ObjectCache();
            bool flag = false;
            foreach (DataTable dataTable in dataset.Tables)
            {
                // Each table's first column names its type: "OrderID" loses its trailing "ID" and
                // becomes "Order", looked up in this class's namespace and assembly.
                string objectName = dataTable.Columns[0].ColumnName;
                if (objectName.EndsWith("ID"))
                {
                    objectName = objectName.Substring(0, objectName.Length - 2);
                }
                Type childType = Type.GetType(this.GetType().Namespace + "." + objectName + ", " + this.GetType().Assembly.FullName);
                // The table whose type matches T fills this list, or only destinationObject from
                // its first row when one is given, and sets the flag that divides earlier tables
                // from later ones.
                if (this.ChildType == childType)
                {
                    List<BaseBusinessObject> childObjectList = linkCollectionList.GetList(childType);
                    if (destinationObject != null)
                    {
                        if (dataTable.Rows.Count > 0)
                        {
                            destinationObject.Fill(dataTable.Rows[0], null, linkCollectionList);
                        }
                        childObjectList.Add(destinationObject);
                    }
                    else
                    {
                        this.Fill(dataTable, linkCollectionList);
                        foreach (T item in this)
                        {
                            childObjectList.Add(item);
                        }
                    }
                    flag = true;
                }
				else
					if (!flag)
					{
						// Tables before T's table are loaded into a collection type named after
						// the object plus "Collection" and cached, so the objects exist when later
						// tables look up their parents.
						Type busenssCollectionType = Type.GetType(this.GetType().Namespace + "." + objectName + "Collection" + ", " + this.GetType().Assembly.FullName);
						IBusinessCollection collection = (IBusinessCollection)Activator.CreateInstance(busenssCollectionType);
						collection.Fill(dataTable, null, null);
						List<BaseBusinessObject> childObjectList = linkCollectionList.GetList(childType);
						foreach (BaseBusinessObject item in collection)
						{
							childObjectList.Add(item);
						}
					}
					else
					{
						PropertyMap properyMapParehtTypeInCustomCollectionList = null;
                        // Tables after T's table are attached to parents: the first parent
                        // property map whose parent type is already cached is used.
                        foreach (PropertyMap propertyMap in ClassMap.GetClassMap(childType).ParentPropertyMaps)
                        {
                            if (linkCollectionList.IsInCache(propertyMap.ClassMap.Type))
                            {
                                properyMapParehtTypeInCustomCollectionList = propertyMap;
                                break;
                            }
                        }
                        if (properyMapParehtTypeInCustomCollectionList != null)
                        {
                            List<BaseBusinessObject> parentTypeObjectList = linkCollectionList.GetList(properyMapParehtTypeInCustomCollectionList.ClassMap.Type);
                            List<BaseBusinessObject> childObjectList = linkCollectionList.GetList(childType);
                            ClassMap classMap = ClassMap.GetClassMap(childType);
                            foreach (DataRow row in dataTable.Rows)
                            {
                                // Each row's parent key column is matched against the cached
                                // parents; rows with no matching parent are skipped.
                                object parentPK = row[properyMapParehtTypeInCustomCollectionList.ClassMap.PrimaryKeyMap.Column];
                                BaseBusinessObject childObject = (BaseBusinessObject)Activator.CreateInstance(childType);
                                foreach (BaseBusinessObject parentObject in parentTypeObjectList)
                                {
                                    if (parentObject.GetPrimaryKey().Equals(parentPK))
                                    {
                                        // The parent's collection field receives the new child,
                                        // and that collection is then marked clean so attached
                                        // children do not count as additions.
                                        IBusinessCollection child = (IBusinessCollection)properyMapParehtTypeInCustomCollectionList.FieldInfo.GetValue(parentObject);
                                        childObject.Parent = child;
                                        childObject.Fill(row, classMap, linkCollectionList);
                                        child.Add(childObject);
                                        childObjectList.Add(childObject);
                                        if (child != null) child.MarkClean();
                                        break;
                                    }
                                }
                            }
                        }
                        
                       
                }
            }
        }

        public virtual void FillAll(IDataReader reader)
        {
            FillAll(reader, null);
        }

        public virtual void FillAll(IDataReader reader, BaseBusinessObject destinationObject)
        {
            // Same scheme as the DataSet overload, with successive result sets in place of tables,
            // so result-set order decides which sets load before T and which attach to parents.
            ObjectCache linkCollectionList = new ObjectCache();
            bool flag = false;
            // A do-while handles the current result set before NextResult is called, so the reader
            // must sit on the first result set.
            do
            {
                string objectName = reader.GetName(0);
                if (objectName.EndsWith("ID"))
                {
                    objectName = objectName.Substring(0, objectName.Length - 2);
                }
                Type childType = Type.GetType(this.GetType().Namespace + "." + objectName + ", " + this.GetType().Assembly.FullName);
                if (this.ChildType == childType)
                {
                    List<BaseBusinessObject> childObjectList = linkCollectionList.GetList(childType);
                    if (destinationObject != null)
                    {
                        destinationObject.Fill(reader, null, linkCollectionList);
                        childObjectList.Add(destinationObject);
                    }
                    else
                    {
                        // This overload calls Read itself, so the first row of the set is not
                        // skipped.
                        this.Fill(reader, linkCollectionList);
                        foreach (T item in this)
                        {
                            childObjectList.Add(item);
                        }
                    }
                    flag = true;
                }
                else
                {
                    if (!flag)
                    {
                        Type busenssCollectionType = Type.GetType(this.GetType().Namespace + "." + objectName + "Collection" + ", " + this.GetType().Assembly.FullName);
                        IBusinessCollection collection = (IBusinessCollection)Activator.CreateInstance(busenssCollectionType);
                        // The single-argument Fill reads the first row itself before filling the
                        // collection.
                        collection.Fill(reader);
                        List<BaseBusinessObject> childObjectList = linkCollectionList.GetList(childType);
                        foreach (BaseBusinessObject item in collection)
                        {
                            childObjectList.Add(item);
                        }
                    }
                    else
                    {
                        PropertyMap properyMapParehtTypeInCustomCollectionList = null;
                        foreach (PropertyMap propertyMap in ClassMap.GetClassMap(childType).ParentPropertyMaps)
                        {
                            if (linkCollectionList.IsInCache(propertyMap.ClassMap.Type))
                            {
                                properyMapParehtTypeInCustomCollectionList = propertyMap;
                                break;
                            }
                        }
                        if (properyMapParehtTypeInCustomCollectionList != null)
                        {
                            List<BaseBusinessObject> parentTypeObjectList = linkCollectionList.GetList(properyMapParehtTypeInCustomCollectionList.ClassMap.Type);
                            List<BaseBusinessObject> childObjectList = linkCollectionList.GetList(childType);
                            ClassMap classMap = ClassMap.GetClassMap(childType);
                            // Column positions are reset for this result set before its rows are
                            // read.
                            classMap.SetColumnIndexes(reader);
                            // Reads every row of this result set; rows whose parent key matches no
                            // cached parent are passed over.
                            while (reader.Read())
                            {
                                object parentPK = reader[properyMapParehtTypeInCustomCollectionList.ClassMap.PrimaryKeyMap.Column];
                                BaseBusinessObject childObject = (BaseBusinessObject)Activator.CreateInstance(childType);
                                foreach (BaseBusinessObject parentObject in parentTypeObjectList)
                                {
                                    if (parentObject.GetPrimaryKey().Equals(parentPK))
                                    {
                                        IBusinessCollection child = (IBusinessCollection)properyMapParehtTypeInCustomCollectionList.FieldInfo.GetValue(parentObject);
                                        childObject.Parent = child;
                                        childObject.Fill(reader, classMap, linkCollectionList);
                                        child.Add(childObject);
                                        childObjectList.Add(childObject);
                                        if (child != null) child.MarkClean();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

            } while (reader.NextResult());
        }

        public virtual void Save()
        {
            // Saves without a parent or property map and with children included.
            Save(null, null, true);
        }

        public virtual void Save(BaseBusinessObject parentObject)
        {
            Save(parentObject, null, true);
        }

        public virtual void Save(BaseBusinessObject parentObject, bool saveChildren)
        {
            Save(parentObject, null, saveChildren);
        }

        public void Save(BaseBusinessObject parentObject, PropertyMap propertyMap, bool saveChildren)
        {
            // check if collection is valid
            if (!IsValid)
            {
                throw new ValidationException("Object is not valid and can not be saved");
            }
            // check if transactions are needed
            bool useTransactions = false;
            // A transaction is opened only when the provider asks for one; otherwise each item
            // save stands on its own.
            if (DataProvider.CurrentDataProvider.AddTransaction) {
                useTransactions = true;
                DataProvider.CurrentDataProvider.BeginTransaction();
            }
            try
            {
                if (!IsManyToMany)
                {
                    SaveOneToMany(parentObject, propertyMap, saveChildren);
                }
                else
                {
                    SaveManyToMany(parentObject, propertyMap);
                }
                // Tracking is cleared before the commit, so a failing commit still leaves the list
                // marked clean.
                this.MarkClean();
                if(useTransactions) DataProvider.CurrentDataProvider.CommitTransaction();
            }
            catch(Exception ex)
            {
                if(useTransactions)
                    DataProvider.CurrentDataProvider.AbortTransaction();
                // Callers receive the innermost exception of the chain rather than the exception
                // caught here.
                throw ex.GetBaseException();
            }
        }

        private void SaveOneToMany(BaseBusinessObject parentObject, PropertyMap propertyMap, bool saveChildren)
        {
            // Deletes go out first; DeletedList is then cleared so they are not issued again.
            for (int xDeleted = 0; xDeleted < this.DeletedList.Count; xDeleted++)
            {
                T item = this.DeletedList[xDeleted];
                item.Save(parentObject, propertyMap, saveChildren, SaveActionType.Delete);
            }
            this.DeletedList.Clear();

            // Every current item is passed to its own Save along with the saveChildren flag.
            for (int x = 0; x < this.Count; x++)
            {
                T item = this[x];
                item.Save(parentObject, propertyMap, saveChildren);
            }

        }

        /// <summary>
        /// Only deletions and pending additions are written, and children are never saved on this
        /// path; items that were already present are left alone.
        /// </summary>
        private void SaveManyToMany(BaseBusinessObject parentObject, PropertyMap propertyMap)
        {
            for (int xDeleted = 0; xDeleted < this.DeletedList.Count; xDeleted++)
            {
                T item = this.DeletedList[xDeleted];
                item.Save(parentObject, propertyMap, false, SaveActionType.Delete);
            }
            this.DeletedList.Clear();

            // Additions are saved with the Add action; AddedList is cleared by the MarkClean call
            // in Save.
            for (int xAdd = 0; xAdd < this.AddedList.Count; xAdd++)
            {
                T item = this.AddedList[xAdd];
                item.Save(parentObject, propertyMap, false, SaveActionType.Add);
            }
        }
        #region Sorted List

        public void Sort(string propertyName)
        {
            Sort(propertyName, ListSortDirection.Ascending);
        }

        public void Sort(string propertyName, ListSortDirection direction)
        {
            // Looks the name up on T's properties; an unknown name raises ApplicationException
            // instead of sorting.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T))[propertyName];
            if (prop == null)
                throw new ApplicationException("Sorting error. " + propertyName + " is not a property of class " + typeof(T).Name);
            ApplySortCore(prop, direction);         
        }

        #region Fields
        private ListSortDirection _direction;
        private bool _isSorted;
        private PropertyDescriptor _property;
        #endregion

        #region Protected properties

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The backing Items of a BindingList built with its default constructor is a List<T>;
            // any other backing store leaves the list unsorted.
            List<T> items = this.Items as List<T>;
            if (items != null)
            {
                SortedBindingList<T>.PropertyComparer pc = new SortedBindingList<T>.PropertyComparer(prop, direction);
                // Reorders the backing list in place with a stable sort, so items with equal
                // values keep their relative order; this bypasses InsertItem and RemoveItem, so
                // AddedList and DeletedList are untouched.
                SortedBindingList<T>.StableSortInPlace(items, pc);
                _property = prop;
                _direction = direction;
                _isSorted = true;
            }
            else
            {
                _isSorted = false;
            }           
            // raise list change event
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only clears the flag; items stay in their sorted order.
            _isSorted = false;
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _direction; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _property; }
        }

        protected override bool SupportsSortingCore
        {
            // Reporting support lets IBindingList.ApplySort reach ApplySortCore instead of
            // throwing NotSupportedException.
            get { return true; }
        }

        #endregion
        #endregion

    }
}
