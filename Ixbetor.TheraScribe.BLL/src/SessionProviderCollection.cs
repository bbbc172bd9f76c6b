using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL {
    /// <summary>
    ///   Provides a strongly typed collection of SessionProvider objects
    /// </summary>
    [Serializable()]
    public class SessionProviderCollection : BusinessList<SessionProvider> {
    }
}
