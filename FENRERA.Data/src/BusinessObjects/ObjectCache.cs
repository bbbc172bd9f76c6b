/*
 * Holds one list of business objects per class type. GetList creates and stores an empty list on
 * the first request, so IsInCache is true for any type already requested, even with no objects.
 * Count is the number of types.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace FENRERA.Data.BusinessObjects
{
    public class ObjectCache
    {
        private Hashtable _cache = new Hashtable();

        public ObjectCache()
        {
        }

        public List<BaseBusinessObject> GetList(Type classType)
        {
            List<BaseBusinessObject> list = (List<BaseBusinessObject>)this._cache[classType];
            if (list == null)
            {
                list = new List<BaseBusinessObject>();
                _cache.Add(classType, list);
            }
            return list;
        }

        public int Count
        {
            get { return _cache.Count; }
        }

        public bool IsInCache(Type type)
        {
            return (this._cache[type] != null);
        }
    }
}
