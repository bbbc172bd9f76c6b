/*
 * Feature list marked as a lookup; the bool constructor forwards a many-to-many flag, which Role
 * sets for its features.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace FENRERA.Security
{
    [Serializable]
    [Lookup]
    public class FeatureCollection : BusinessList<Feature>
    {
        public FeatureCollection() { }

        public FeatureCollection(bool manyToMany)
            : base(manyToMany)
        {
        }
    }
}
