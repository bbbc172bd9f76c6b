/*
 * Turns field values into display strings for XML output and coerces raw values to a target type.
 * XMLValue picks its format from the field name's suffix, and ConvertValue picks its conversion
 * from the requested type.
 */
using System;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
    public class General
    {
        /// <summary>
        /// Converts any value to a value formatted for insert into an xml document.
        /// </summary>
        internal static string XMLValue(string fieldName, object value)
        {
            // The suffix checks run before the RTF test. A field named StartDateTime ends in
            // "Time", so it is written as a time only and its date part is dropped.
            if (fieldName.EndsWith("Time"))
            {
                DateTime time = (DateTime)value;
                return time.ToShortTimeString();
            }
            else if (fieldName.EndsWith("Date"))
            {
                return ((DateTime)value).ToShortDateString();
            }
            else if (value is string && ((string)value).StartsWith(@"{\rtf1\"))
            {
                // The RTF markup is loaded into a Windows Forms RichTextBox so that its Text
                // property yields the plain text.
                RichTextBox rtb = new RichTextBox();
                rtb.Rtf = (string)value;
                return rtb.Text;
            }
            else return value.ToString();
        }

        /// <summary>
        /// Converts a value based on the specified type.
        /// </summary>
        internal static object ConvertValue(Type type, object value)
        {
            // Nullable and non-nullable forms share one conversion, and any type not listed is
            // returned unchanged.
            if (type == typeof(bool) || type == typeof(bool?))
            {
                return Convert.ToBoolean(value);
            }
            if (type == typeof(decimal) || type == typeof(decimal?))
            {
                return Convert.ToDecimal(value);
            }
            else if (type == typeof(DateTime) || type == typeof(DateTime?))
            {
                return Convert.ToDateTime(value);
            }
            else if (type == typeof(int) || type == typeof(int?))
            {
                return Convert.ToInt32(value);
            }
            else return value;
        }

    }
}
