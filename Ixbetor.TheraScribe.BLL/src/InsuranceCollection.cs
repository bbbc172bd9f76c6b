/*
 * Typed list of Insurance business objects, with all behaviour coming from BusinessList.
 */
using System;
using System.Data.SqlClient;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Security;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable]
    public class InsuranceCollection : BusinessList<Insurance>
    { }
}
