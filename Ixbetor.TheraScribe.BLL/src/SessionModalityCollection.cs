/*
 * Loads all modality rows for one session into a typed business list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL {
    /// <summary>
    ///   Provides a strongly typed collection of SessionModality objects
    /// </summary>
    [Serializable()]
    public class SessionModalityCollection : BusinessList<SessionModality> {
        public static SessionModalityCollection LoadFromSession(int sessionID) {
            // sessionID is an int, so putting it into the query text can only produce a number.
            // Every row with that SessionID is returned, unordered.
            System.Data.Common.DbDataReader dr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM SessionModality WHERE SessionID = " + sessionID);
            SessionModalityCollection sessionModalityCollection = new SessionModalityCollection();
            sessionModalityCollection.Fill(dr);
            // The reader is closed once Fill has consumed it.
            dr.Close();
            return sessionModalityCollection;
        }
    }
}
