/*
 * Opens a document through Word automation by late binding and reads its form fields. Every call
 * goes through reflection InvokeMember rather than typed interop. The constructor starts the
 * application, opens the file and keeps the document in _wordDoc. GetBookmarkValues and Close both
 * use that stored document.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;

namespace Ixbetor.Common.BLL
{
  public class Word
  {
    public Word(string fileName)
    {
      // Check IsWordInstalled first; without the ProgID CreateObject throws.
      object oWord = Microsoft.VisualBasic.Interaction.CreateObject("Word.Application");
      object oDocs = oWord.GetType().InvokeMember(
        "Documents", BindingFlags.GetProperty, null, oWord, null);
      object[] wordOpenParams = new object[] { fileName };
      _wordDoc = oDocs.GetType().InvokeMember("Open",
        BindingFlags.InvokeMethod, null, oDocs, wordOpenParams);
    }

    /// <summary>
    /// Only looks up the ProgID registration and starts no Word instance; a null type means Word is
    /// not registered.
    /// </summary>
    public static bool IsWordInstalled
    {
      get
      {
        Type wordType = Type.GetTypeFromProgID("Word.Application");
        return (wordType != null);
      }
    }

    /// <summary>
    /// Reads form fields, not bookmarks, walking them with a reflected enumerator; a repeated field
    /// name gets one key whose values are joined with commas.
    /// </summary>
    public NameValueCollection GetBookmarkValues()
    {
      NameValueCollection bookmarks = new NameValueCollection();

      //get bookmarks - loop through values adding name=value to name value collection
      object formFields = _wordDoc.GetType().InvokeMember(
        "FormFields", BindingFlags.GetProperty,
        null, _wordDoc, null);

      object mator = formFields.GetType().InvokeMember(
        "GetEnumerator",
        BindingFlags.InvokeMethod,
        null, formFields, null);

      // The boxed MoveNext result is cast to bool, and the loop ends when it returns false.
      while ((bool)mator.GetType().InvokeMember("MoveNext",
        BindingFlags.InvokeMethod, null, mator, null))
      {
        object current = mator.GetType().InvokeMember("Current",
          BindingFlags.GetProperty, null, mator, null);
        string name = current.GetType().InvokeMember("Name",
          BindingFlags.GetProperty, null, current, null).ToString();
        string result = current.GetType().InvokeMember("Result",
          BindingFlags.GetProperty, null, current, null).ToString();
        bookmarks.Add(name, result);
      }
      return bookmarks;
    }

    public void Close()
    {
      _wordDoc.GetType().InvokeMember("Close",
        BindingFlags.InvokeMethod, null, _wordDoc, null);
    }
    /// <summary>
    /// Set only in the constructor.
    /// </summary>
    private object _wordDoc;

  }
}
