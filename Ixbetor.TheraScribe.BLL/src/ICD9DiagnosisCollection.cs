/*
 * Typed list of ICD9Diagnosis objects, filled by ICD9Diagnosis.GetAll.
 */
using System;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable()]
    public class ICD9DiagnosisCollection : FENRERA.Data.BusinessObjects.BusinessList<ICD9Diagnosis>
    {
        public ICD9DiagnosisCollection()
        {
        }
    }
}
