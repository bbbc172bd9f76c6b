/*
 * A list of Session business objects that can tell whether a provider has sessions that have ended
 * but carry no lock date, lock those sessions, and find a session by start, end and provider.
 * HasUnlockedSessions and LockSessions use the same selection rule, and LockSessions saves the
 * list after stamping.
 */
namespace Ixbetor.TheraScribe.BLL
{
    using System;
    using FENRERA.Data.BusinessObjects;
    
    [Serializable]
    public class SessionCollection : BusinessList<Session> 
    {
        public bool HasUnlockedSessions(Provider provider)
        {
            if (provider == null) { return false; }

            foreach (Session s in this)
            {
                // A session qualifies only with no LockDate, a matching ProviderID and an end
                // before the current local time; the first such session ends the loop.
                if (!s.LockDate.HasValue && s.Provider != null
                    && s.Provider.ProviderID == provider.ProviderID &&
                    s.EndDateTime < System.DateTime.Now)
                {
                    return true;
                }
            }
            return false;
        }

        public void LockSessions(Provider provider)
        {
            foreach (Session s in this)
            {
                if (!s.LockDate.HasValue && s.Provider != null
                    && s.Provider.ProviderID == provider.ProviderID &&
                    s.EndDateTime < System.DateTime.Now)
                {
                    // DateTime.Today stamps the date with a midnight time part.
                    s.LockDate = System.DateTime.Today;
                }
            }
            this.Save();
        }

        public Session FindSession
            (System.DateTime startDateTime, System.DateTime endDateTime, Provider provider)
        {
            foreach (Session s in this)
            {
                // ToString uses the current culture's default format, which drops fractions of a
                // second, so times that differ only in milliseconds match.
                if (s.StartDateTime.ToString() == startDateTime.ToString())
                    
                {
                    if (s.EndDateTime.ToString() == endDateTime.ToString()
                        && s.Provider != null
                        && s.Provider.ProviderID == provider.ProviderID)
                    {
                        return s;
                    }
                }
            }
            // Returns null when no session matches.
            return null;
        }
    }
}
