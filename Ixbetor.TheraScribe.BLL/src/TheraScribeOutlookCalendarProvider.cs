/*
 * Filters the Outlook items handed to the scheduler's Outlook exchange so that only appointment
 * items are passed on, logging any other object and any enumeration error instead of letting the
 * exchange fail.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraScheduler.Outlook;
using Ixbetor.Common;

using _AppointmentItem = DevExpress.XtraScheduler.Outlook.Interop._AppointmentItem;
using _Items = DevExpress.XtraScheduler.Outlook.Interop._Items;

namespace Ixbetor.TheraScribe.BLL {
    public class TheraScribeOutlookCalendarProvider : OutlookCalendarProvider {
        protected override List<_AppointmentItem> PrepareItemsForExchange(_Items items) {
            List<_AppointmentItem> list = new List<_AppointmentItem>();
            try {
                // A null items collection yields an empty list rather than an exception.
                if (items == null) return list;

                foreach (object item in items) {
                    if (item is _AppointmentItem) {
                        list.Add((_AppointmentItem)item);
                        continue;
                    }
                    // Anything else, including a null entry, is skipped and logged with its
                    // runtime type name.
                    EventCollection.TS5Application.Log.WriteEntry("Trying to sync an invalid object: " + (item == null ? "null" : item.GetType().FullName));
                }
            }
            catch (Exception exc) {
                // An exception stops the loop, but appointments already collected are still
                // returned.
                EventCollection.TS5Application.Log.WriteEntry("Item Sync exception: " + exc.Message);
            }
            return list;
        }
    }
}
