/*
 * A typed provider list with linear lookups by name or by GUID, and a formatter that joins the
 * providers' IDs into one comma-separated string.
 */
using System;
using System.Collections.Generic;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable()]
    public class ProviderCollection : FENRERA.Data.BusinessObjects.BusinessList<Provider>
    {
        public ProviderCollection() { }

        public ProviderCollection(bool isManyToMany): base(isManyToMany) { }

        public Provider FindByName(string firstName, string lastName)
        {
            foreach (Provider p in this)
            {
                // Names match ignoring case and surrounding spaces, so " Ann " matches "ann". The
                // first match wins, and null is returned when none is found.
                if (p.FirstName.ToLower().Trim() == firstName.ToLower().Trim() &&
                    p.LastName.ToLower().Trim() == lastName.ToLower().Trim())
                {
                    return p;
                }
            }
            return null;
        }
        public Provider FindByGUID(Guid guid)
        {
            foreach (Provider p in this)
            {
                // A provider is found by its own GUID or by any of its alternate GUIDs.
                if (p.ProviderGUID == guid || p.AlternateGUIDs.Contains(guid))
                {
                    return p;
                }
            }
            return null;
        }
        public string GetIDList()
        {
            string list = "";
            foreach (Provider p in this)
                list += p.ProviderID.ToString() + ", ";
            // Each ID is followed by ", ", and the last two characters are cut off. For example,
            // IDs 3 and 7 give "3, 7", and an empty list gives "".
            if (list.Length > 0)
                list = list.Remove(list.Length - 2);
            return list;
        }

    }
}
