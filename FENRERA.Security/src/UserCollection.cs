/*
 * User list; the bool constructor forwards the many-to-many flag to the base list.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace FENRERA.Security
{
    [Serializable]
    public class UserCollection : BusinessList<User>
    {
        public UserCollection() { }

        public UserCollection(bool manyToMany)
            : base(manyToMany)
        {
        }
    }
}
