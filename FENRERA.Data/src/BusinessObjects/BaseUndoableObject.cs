/*
 * Keeps a stack of snapshots of an object's field values so edits can be undone or accepted in
 * nested levels. CopyState walks the runtime type and each base type above BaseUndoableObject,
 * skipping fields marked NotUndoable and PropertyDescriptor fields. It serializes plain fields
 * into one byte array per call. Child business objects and collections are not stored in that
 * array; each is told to snapshot itself. UndoChanges and AcceptChanges walk the same fields to
 * restore or discard the top snapshot and pass the same call down to children. The calls must
 * therefore pair up, one UndoChanges or AcceptChanges for each CopyState, so parent and child
 * stacks stay at the same depth.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace FENRERA.Data.BusinessObjects
{
    [Serializable()]
    public abstract class BaseUndoableObject: BaseBindableObject  
    {
        /// <summary>
        /// Holds one serialized Hashtable per CopyState call, newest on top; its Count is the edit
        /// level.
        /// </summary>
        [NotUndoable()]
        private Stack _stateStack;
        #region Construction
        protected BaseUndoableObject()
            : base()
        {
            _stateStack = new Stack();
        }//BaseUndoableObject()
        #endregion

        #region Undo/Redo
        /// <summary>
        /// Copies object state via serialization to the state stack. Used prior to updates
        /// in order to track changes for undos of edits.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void CopyState()
        {
            // The walk starts at the most derived type and climbs one base type per pass.
            Type curType = this.GetType();
            Hashtable state = new Hashtable();

            do
            {
                // Fields are looked up again for each type because the DeclaringType check below
                // keeps only the fields that type declares itself; without it, inherited public
                // fields would be visited once per level.
                FieldInfo[] fields = curType.GetFields(
                  BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                foreach (FieldInfo field in fields)
                {
                    if ((field.DeclaringType == curType) &&
                        (!NotUndoableField(field)) &&
                        (field.FieldType != typeof(PropertyDescriptor))) 
                    {
                        // handle collections
                        object val = field.GetValue(this);
                        // A child is recognised by the field's declared type or by the value it
                        // currently holds, so a field declared as object that holds a collection
                        // still cascades.
                        if (IsBusinessCollection(field, val))
                        {
                            // A null child slot has nothing to snapshot, and it is also not
                            // recorded as a plain field.
                            if (val != null)
                                ((IBusinessCollection)val).CopyState();
                        }
                        // handle child objects
                        else if (IsBusinessObject(field, val))
                        {
                            if (val != null)
                                ((BaseBusinessObject)val).CopyState();
                        }
                        else
                        {
                            // handle normal field
                            string fieldName = field.DeclaringType.Name + "!" + field.Name;
                            // The key joins the declaring type's simple name and the field name,
                            // so private fields with the same name at different levels stay apart.
                            // For example, field _name on class Person is stored as
                            // "Person!_name".
                            state.Add(fieldName, val);
                        }
                    }
                }

                // The loop stops on reaching BaseUndoableObject, so this class's own fields and
                // those of its bases are never captured.
                curType = curType.BaseType;

            } while (curType != typeof(BaseUndoableObject));

            var stream = new MemoryStream();
            try
            {
                var bf = new BinaryFormatter();
                // Every stored value must be serializable by BinaryFormatter; if Serialize throws,
                // nothing is pushed and the edit level does not change.
                bf.Serialize(stream, state);
                _stateStack.Push(stream.ToArray());
            }
            finally
            {
                if (stream != null)
                    ((IDisposable)stream).Dispose();
            }
        }

        /// <summary>
        /// Gets the edit level of the object
        /// </summary>
        protected int EditLevel
        {
            // This is the nesting depth of edits: two CopyState calls give 2, and one UndoChanges
            // after that gives 1.
            get { return _stateStack.Count; }
        }

        private static bool NotUndoableField(FieldInfo field)
        {
            return Attribute.IsDefined(field, typeof(NotUndoableAttribute));
        }

        /// <summary>A child collection: the field's declared type or the value it holds is one.</summary>
        private static bool IsBusinessCollection(FieldInfo field, object val)
        {
            // GetInterface matches by the interface's simple name, so any interface called
            // IBusinessCollection passes this test, whatever its namespace.
            return (field.FieldType.GetInterface("IBusinessCollection") != null) ||
                ((val != null) && (val.GetType().GetInterface("IBusinessCollection") != null));
        }

        /// <summary>A child object: the field's declared type or the value it holds is a business object.</summary>
        private static bool IsBusinessObject(FieldInfo field, object val)
        {
            return (field.FieldType.IsSubclassOf(typeof(BaseBusinessObject))) ||
                ((val != null) && (val.GetType().IsSubclassOf(typeof(BaseBusinessObject))));
        }

        /// <summary>
        /// Accepts changes to the object by removing state stack data from last edit
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AcceptChanges()
        {
            // When there is no snapshot, the call does nothing, and children are not visited
            // either.
            if (this.EditLevel > 0)
            {
                // The top snapshot is dropped without being read; the current field values stay as
                // they are.
                _stateStack.Pop();

                // Children are walked after the pop so each one discards its own matching snapshot
                // and keeps its depth in step with this object.
                Type curType = this.GetType();
                do
                {
                    FieldInfo[] fields = curType.GetFields(
                      BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                    foreach (FieldInfo field in fields)
                    {
                        if ((field.DeclaringType == curType) &&
                            (!NotUndoableField(field)))
                        {
                            // handle collections
                            object val = field.GetValue(this);
                            if (IsBusinessCollection(field, val))
                            {
                                if (val != null)
                                    ((IBusinessCollection)val).AcceptChanges();
                            }
                            // handle child objects
                            else if (IsBusinessObject(field, val))
                            {
                                if (val != null)
                                ((BaseBusinessObject)val).AcceptChanges();
                            }
                        }
                    }
                    curType = curType.BaseType;
                } while (curType != typeof(BaseUndoableObject));
            }
        }

        /// <summary>
        /// Undos changes to the object by retrieving last item from state stack
        /// and copying state to the current object
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void UndoChanges()
        {
            // When the stack is empty, nothing is restored and children are left untouched.
            if (this.EditLevel > 0)
            {
                // The snapshot is popped before fields are restored, so the edit level falls by
                // one even if restoring a field fails.
                var stream = new MemoryStream((byte[])_stateStack.Pop());
                try
                {
                    stream.Position = 0;

                    var bf = new BinaryFormatter();
                    Hashtable state = (Hashtable)bf.Deserialize(stream);

                    // Fields are picked by the same rules CopyState used, so each plain field
                    // finds the key it was saved under.
                    Type curType = this.GetType();
                    do
                    {
                        FieldInfo[] fields = curType.GetFields(
                          BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                        foreach (FieldInfo field in fields)
                        {
                            if ((field.DeclaringType == curType) &&
                                (!NotUndoableField(field)) &&
                                (field.FieldType != typeof(PropertyDescriptor)))
                            {
                                // handle collections
                                object val = field.GetValue(this);
                                // A child reference is not restored: the field keeps pointing at
                                // the same child, and that child rolls back its own contents.
                                if (IsBusinessCollection(field, val))
                                {
                                    if (val != null)
                                    ((IBusinessCollection)val).UndoChanges();
                                }
                                else
                                    // handle child objects
                                    if (IsBusinessObject(field, val))
                                    {
                                        if (val != null)
                                        ((BaseBusinessObject)val).UndoChanges();
                                    }
                                else
                                {
                                    // handle normal field
                                    string fieldName = field.DeclaringType.Name + "!" + field.Name;
                                    // The Hashtable indexer returns null for a key it does not
                                    // hold, so a field with no saved entry is written with null.
                                    field.SetValue(this, state[fieldName]);
                                }
                            }
                        }
                        curType = curType.BaseType;
                    } while (curType != typeof(BaseUndoableObject));
                }
                finally
                {
                    if (stream != null)
                        ((IDisposable)stream).Dispose();
                }
            }
        }
        #endregion
    }
}
