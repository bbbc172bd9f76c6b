// Stand-in for the partner practice program "Therapist Helper" ("Helper.TherapistHelper"), which does
// not exist off Windows: Interaction.CreateObject finds this class by its ProgId. It keeps its own
// providers, patients and sessions in an XML file (the file named by THERAPIST_HELPER_DATA, else
// "Therapist Helper/TherapistHelper.xml" under the user's local application data, begun as a copy of
// TherapistHelperSample.xml). GetTheraScribeXML writes them as the exchange file the sync reads;
// SetTheraScribeXML takes in the adds, updates and deletes the sync sends back.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Helper
{
    [ProgId("Helper.TherapistHelper"), ComVisible(true)]
    public class TherapistHelper
    {
        /// <summary>Sessions before this date are left out of the exchange file.</summary>
        public DateTime LastSyncDate { get; set; }

        /// <summary>Writes every provider and patient, with the patients' sessions, to fileName.</summary>
        public void GetTheraScribeXML(string fileName)
        {
            XElement data = new XElement(Load().Root);
            data.RemoveAttributes();
            foreach (XElement session in data.Descendants("Session").ToList())
            {
                DateTime date;
                if (DateTime.TryParse((string)session.Attribute("SessionDate"), out date) && date < LastSyncDate.Date)
                    session.Remove();
            }
            data.Save(fileName);
        }

        /// <summary>Takes in the changes of fileName: its adds, updates and deletes sections in turn.</summary>
        public void SetTheraScribeXML(string fileName)
        {
            XDocument store = Load();
            XElement root = store.Root;
            foreach (XElement section in XDocument.Load(fileName).Root.Elements())
            {
                foreach (XElement item in section.Elements().Elements())
                {
                    XElement record = Find(root, item.Name, (string)item.Attribute("ID"));
                    if (section.Name == "adds")
                    {
                        XElement parent = root;
                        if (item.Name == "Session")
                        {
                            parent = Find(root, "Patient", (string)item.Attribute("PatientID"))
                                ?? root.Elements("Patient").FirstOrDefault(p => (string)p.Attribute("TherascribeID") == (string)item.Attribute("TherascribePatientID"));
                            // A patient matched by name in this same exchange is not yet known here; its
                            // sessions come again in the next exchange, which names the patient.
                            if (parent == null) continue;
                        }
                        int id = (int)root.Attribute("NextID");
                        root.SetAttributeValue("NextID", id + 1);
                        record = new XElement(item.Name, new XAttribute("ID", id), item.Elements());
                        parent.Add(record);
                    }
                    if (record == null) continue;
                    if (section.Name == "deletes")
                    {
                        record.Remove();
                        continue;
                    }
                    foreach (XAttribute attribute in item.Attributes())
                    {
                        string name = attribute.Name.LocalName;
                        if (name == "ID" || name == "PatientID" || name == "TherascribePatientID") continue;
                        // A provider is named by its ID here: TherascribeProviderID="1" (or Provider="1") is kept as ProviderID="1".
                        if (name.StartsWith("Therascribe") && name.EndsWith("ID") && name.Length > "TherascribeID".Length)
                            name = name.Substring("Therascribe".Length);
                        else if (name == "Provider")
                            name = "ProviderID";
                        record.SetAttributeValue(name, attribute.Value.Length == 0 ? null : attribute.Value);
                    }
                }
            }
            store.Save(StoreFile);
        }

        private static XElement Find(XElement root, XName name, string id)
        {
            return id == null ? null : root.Descendants(name).FirstOrDefault(e => (string)e.Attribute("ID") == id);
        }

        private static string StoreFile
        {
            get
            {
                string file = Environment.GetEnvironmentVariable("THERAPIST_HELPER_DATA");
                if (string.IsNullOrEmpty(file))
                    file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Therapist Helper", "TherapistHelper.xml");
                return file;
            }
        }

        private static XDocument Load()
        {
            string file = StoreFile;
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(TherapistHelper).Assembly.Location), "TherapistHelperSample.xml"), file);
            }
            return XDocument.Load(file);
        }
    }
}
