/*
 * Typed list of DeletedEvent objects with no members added; GetByProvider returns one.
 */
using System;
using FENRERA.Data.BusinessObjects;
using System.Data.Common;

namespace Ixbetor.TheraScribe.BLL {
    [Serializable()]
    public class DeletedEventCollection : BusinessList<DeletedEvent> {



    }
}
