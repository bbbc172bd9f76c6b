using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// A contact in the mail client, where episodes are exported as clients. A new instance is a new,
  /// unsaved contact; Save stores it and gives it its EntryID.
  /// </summary>
  public class OutlookContact
  {
    private readonly Outlook.ContactItem _item;

    public OutlookContact() : this((Outlook.ContactItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olContactItem)) { }

    private OutlookContact(Outlook.ContactItem item)
    {
      _item = item;
    }

    /// <summary>The contact with this EntryID, or null when there is none.</summary>
    public static OutlookContact FindClientByID(string entryID)
    {
      Outlook.ContactItem item = OutlookItems.Find(entryID) as Outlook.ContactItem;
      return item == null ? null : new OutlookContact(item);
    }

    public string FirstName { get { return _item.FirstName; } set { _item.FirstName = value; } }
    public string LastName { get { return _item.LastName; } set { _item.LastName = value; } }
    public string BusinessAddressStreet { get { return _item.BusinessAddressStreet; } set { _item.BusinessAddressStreet = value; } }
    public string BusinessAddressCity { get { return _item.BusinessAddressCity; } set { _item.BusinessAddressCity = value; } }
    public string BusinessAddressState { get { return _item.BusinessAddressState; } set { _item.BusinessAddressState = value; } }
    public string BusinessAddressPostalCode { get { return _item.BusinessAddressPostalCode; } set { _item.BusinessAddressPostalCode = value; } }
    public string Email1Address { get { return _item.Email1Address; } set { _item.Email1Address = value; } }
    public string HomeTelephoneNumber { get { return _item.HomeTelephoneNumber; } set { _item.HomeTelephoneNumber = value; } }
    public string BusinessTelephoneNumber { get { return _item.BusinessTelephoneNumber; } set { _item.BusinessTelephoneNumber = value; } }
    public string Categories { get { return _item.Categories; } set { _item.Categories = value; } }
    public string EntryID { get { return _item.EntryID; } }

    public void Save()
    {
      _item.Save();
    }
  }

  /// <summary>A calendar item in the mail client, found by its EntryID.</summary>
  public class OutlookAppointment
  {
    private readonly Outlook.AppointmentItem _item;

    private OutlookAppointment(Outlook.AppointmentItem item)
    {
      _item = item;
    }

    /// <summary>The appointment with this EntryID, or null when there is none.</summary>
    public static OutlookAppointment FindAppointmentByID(string entryID)
    {
      Outlook.AppointmentItem item = OutlookItems.Find(entryID) as Outlook.AppointmentItem;
      return item == null ? null : new OutlookAppointment(item);
    }

    public void Delete()
    {
      _item.Delete();
    }
  }

  internal static class OutlookItems
  {
    /// <summary>The item with this EntryID, or null when the mail client has none.</summary>
    internal static object Find(string entryID)
    {
      if (string.IsNullOrEmpty(entryID)) return null;
      try
      {
        return new Outlook.Application().GetNamespace("MAPI").GetItemFromID(entryID);
      }
      catch (COMException)
      {
        return null;
      }
    }
  }
}
