/*
 * Defines a serializable list type for OutcomeCriteria objects, adding no members of its own.
 */
using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
        [Serializable]
        public class OutcomeCriteriaCollection : BusinessList<OutcomeCriteria>
        { }
}
