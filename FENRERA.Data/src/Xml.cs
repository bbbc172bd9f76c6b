/*
 * Parses XML text into an XmlDocument and reads it into a given DataSet, or returns a DataSet's
 * contents as XML text.
 */
using System.Data;

using System.Xml;

namespace FENRERA.Data
{
  public class Xml
  {
    public Xml()
    {

    }

    public static void SetXML(string xml, string rootName, DataSet data)
    {
      XmlDocument tmpdoc = new XmlDocument();
      // A null resolver keeps LoadXml from fetching external resources such as DTDs.
      tmpdoc.XmlResolver = null;
      tmpdoc.LoadXml(xml);
      data.ReadXml(new XmlNodeReader(tmpdoc));
    }

    public static string GetXML(DataSet data)
    {
      return data.GetXml();
    }
  }
}
