/*
 * Static text and data helpers. They build labels from names, count characters, turn line breaks
 * into HTML and write a DataTable as CSV. Others build SQL literal text with quote doubling and
 * NULL substitution, test whether a reader row can be read, and find a column ordinal by name.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace FENRERA.Data
{
    public class General
    {
        /// <summary>
        /// Inserts a space before every ASCII capital after the first character, reading from the
        /// bytes of the unchanged input. labelCount shifts each insert by the spaces already added.
        /// FirstName has a capital at index 5 and becomes First Name, and ABC becomes A B C.
        /// </summary>
        public static string ExpandNameToLabel(string text)
        {

            byte[] ascii = System.Text.Encoding.ASCII.GetBytes(text);
            int labelCount = 0;   //we don't wat to use for str.length for loop because it keep changing.
            for (int count = 1; count < ascii.Length; count++)
            {
                if (ascii[count] >= 65 && ascii[count] <= 90)
                {
                    text = text.Insert(count + labelCount, " ");
                    labelCount++;
                }
            }
            return text;

        }
        

        /// <summary>
        /// Count number of characters
        /// </summary>
        /// <param name="inputString">Inputstring</param>
        /// <param name="charToCount">character to count</param>
        /// <returns>character count</returns>
        public static int CharacterCount(string inputString, char charToCount)
        {
            int count = 0;
            for (int chrIndex = 0; chrIndex < inputString.Length; ++chrIndex)
            {
                if (inputString[chrIndex] == charToCount)
                {
                    count = count + 1;
                }
            }
            return count;
        }

        ///<summary>
        ///CRLF to <BR>
        ///</summary>
        public static string CrLftoBr(string strValue)
        {
            string NewStr = strValue;

            // The order matters: blank lines become <P></P> before single CRLFs become <BR>, and a
            // lone LF is converted last, while a lone CR stays. For example, a\r\n\r\nb\nc gives
            // a<P></P>b<BR>c.
            NewStr = Regex.Replace(NewStr, "\r\n\r\n", "<P></P>", RegexOptions.IgnoreCase);
            NewStr = Regex.Replace(NewStr, "\r\n", "<BR>", RegexOptions.IgnoreCase);
            NewStr = Regex.Replace(NewStr, "\n", "<BR>", RegexOptions.IgnoreCase);

            return NewStr;
        }
        
        /// <summary>
        /// this method replace substring within given string with given set of string
        /// </summary>
        /// <param name="strString">string to be changed</param>
        /// <param name="strReplaceString">string  to be replaced</param>
        /// <param name="strReplaceWithString"></param>
        /// <returns></returns>
        public static string ReplaceSubString(string strString, string strReplaceString, string strReplaceWithString)
        {
            StringBuilder builder = new StringBuilder(strString);
            // Replaces every occurrence, not just the first.
            builder.Replace(strReplaceString, strReplaceWithString);
            strString = builder.ToString();

            return strString;

        }

        public static string GenerateCSVContent(System.Data.DataSet data)
        {
            return GenerateCSVContent(data.Tables[0]);
        }

        /// <summary>
        /// Header names are written unquoted. Each data cell is quoted with inner quotes doubled,
        /// and the trailing comma of every line is removed. A row holding 1 and say "hi" becomes
        /// "1","say ""hi""", and DBNull becomes an empty quoted cell.
        /// </summary>
        public static string GenerateCSVContent(System.Data.DataTable table)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();

            foreach (DataColumn col in table.Columns)
            {
                result.Append(col.ColumnName + ",");
            }
            result = result.Remove(result.Length - 1, 1);
            result.Append("\r\n");

            for (int i = 0; i < table.Rows.Count; i++)
            {
                foreach (System.Data.DataColumn col in table.Columns)
                {
                    result.Append("\"" + Convert.ToString(table.Rows[i][col.ColumnName]).Replace("\"", "\"\"") + "\",");
                }
                result = result.Remove(result.Length - 1, 1);
                result.Append("\r\n");
            }

            return result.ToString();
        }

        public static bool IsDataReady(IDataReader reader)
        {
            bool ready;
            try
            {
                // Reading column 0 throws when the reader is not on a row or has no columns, and
                // any exception gives false.
                reader.IsDBNull(0);
                ready = true;
            }
            catch
            {
                ready = false;
            }
            return ready;
        }
        public static string FixQuote(string value)
        {
            // Replace a single quote with a double single quote
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a SQL literal: null or empty becomes the unquoted word NULL, otherwise the text
        /// is single-quoted with inner quotes doubled, so it's gives 'it''s'.
        /// </summary>
        public static string NullStringChecker(string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                value = "NULL";
            }
            else
            {
                value = "'" + FixQuote(value) + "'";
            }
            return value;
        }

        /// <summary>
        /// Passes non-empty text through unchanged and unquoted, for numeric SQL values.
        /// </summary>
        public static string NullIntChecker(string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                value = "NULL";
            }
            return value;
        }



        /// <summary>
        /// Char, DateTime, String and TimeSpan columns count as string; every other type, including
        /// Boolean and Guid, is reported as number.
        /// </summary>
        public static string FindType(DataColumn col)
        {
            Type dType = col.DataType;

            if (dType.ToString() == "System.Char" || dType.ToString() == "System.DateTime" ||
                dType.ToString() == "System.String" || dType.ToString() == "System.TimeSpan")
            {
                return "string";
            }
            else
            {
                return "number";
            }
        }

        /// <summary>
        /// Exact, case-sensitive name match; the first match wins, and -1 means the name is absent.
        /// </summary>
        public static int ReaderColumn(IDataReader reader, string fieldName)
        {
            for (int loopCounter = 0; loopCounter < reader.FieldCount; loopCounter++)
            {
                if (reader.GetName(loopCounter) == fieldName)
                {
                    return loopCounter;
                }
            }
            return -1;
        }

    }
}
