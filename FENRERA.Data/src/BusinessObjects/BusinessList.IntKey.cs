/*
 * Fixes the key type of BusinessList<T, TKey> to int and passes both constructors straight through
 * to it.
 */
using System;
using FENRERA.Data.BusinessObjects.Mapping;

namespace FENRERA.Data.BusinessObjects
{
    [Serializable]
    public abstract class BusinessList<T> : BusinessList<T, int>
        where T : BaseBusinessObject
    {
        public BusinessList()
        {
        }

        public BusinessList(bool isManyToMany)
            : base(isManyToMany)
        {
        }
    }
}
