// Stand-in for the Outlook host program's object model (Microsoft.Office.Interop.Outlook), which
// does not exist off Windows. It offers the members the project calls: the MAPI namespace's
// GetItemFromID, GetDefaultFolder (the calendar's items), CreateItem, and contact and appointment
// items with Save, Delete and EntryID.
// Items live in this process only: a saved item gets an EntryID and can be found by it until it
// is deleted or the process ends; an unknown EntryID throws, as Outlook does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olAppointmentItem = 1,
        olContactItem = 2
    }

    public enum OlDefaultFolders
    {
        olFolderCalendar = 9
    }

    public class Application
    {
        public NameSpace GetNamespace(string type)
        {
            return new NameSpace();
        }

        public object CreateItem(OlItemType itemType)
        {
            if (itemType == OlItemType.olContactItem) return new ContactItem();
            if (itemType == OlItemType.olAppointmentItem) return new AppointmentItem();
            throw new COMException("This item type is not supported.");
        }
    }

    public class NameSpace
    {
        internal static readonly Dictionary<string, OutlookItem> Store = new Dictionary<string, OutlookItem>();

        public object GetItemFromID(string EntryIDItem, object EntryIDStore = null)
        {
            OutlookItem item;
            lock (Store)
                if (EntryIDItem != null && Store.TryGetValue(EntryIDItem, out item)) return item;
            throw new COMException("The operation failed. An object could not be found.");
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            if (folderType != OlDefaultFolders.olFolderCalendar) throw new COMException("This folder is not supported.");
            return new MAPIFolder();
        }
    }

    /// <summary>The calendar folder: its Items are the saved appointment items.</summary>
    public class MAPIFolder
    {
        public Items Items
        {
            get
            {
                lock (NameSpace.Store) return new Items(new List<object>(NameSpace.Store.Values.OfType<AppointmentItem>()));
            }
        }
    }

    public class Items : IEnumerable
    {
        private readonly List<object> _items;
        internal Items(List<object> items) { _items = items; }
        public int Count { get { return _items.Count; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public abstract class OutlookItem
    {
        /// <summary>Empty until the item is first saved.</summary>
        public string EntryID { get; private set; } = "";

        public void Save()
        {
            lock (NameSpace.Store)
            {
                if (EntryID.Length == 0) EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
                NameSpace.Store[EntryID] = this;
            }
        }

        public void Delete()
        {
            lock (NameSpace.Store) NameSpace.Store.Remove(EntryID);
        }
    }

    public class ContactItem : OutlookItem
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressPostalCode { get; set; }
        public string Email1Address { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Categories { get; set; }
    }

    public class AppointmentItem : OutlookItem
    {
        public string Subject { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDayEvent { get; set; }
    }
}
