/*
 * Role list; the bool constructor forwards the many-to-many flag that User sets for its roles.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace FENRERA.Security
{
    [Serializable]
    public class RoleCollection : BusinessList<Role>
    {
        public RoleCollection() { }

        public RoleCollection(bool manyToMany)
            : base(manyToMany)
        {
        }
    }
}
