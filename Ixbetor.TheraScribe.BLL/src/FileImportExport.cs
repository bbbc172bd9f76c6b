/*
 * Writes selected episodes, with the providers, teams, custom fields, instruments, patients and
 * histories they depend on, to a versioned XML file, and reads such a file back into the database.
 * Export writes sections in a fixed order under a Root element. Each business object becomes an
 * element named after its mapped table. Scalar columns become attributes, references to other
 * objects become GUID attributes, and child collections become nested elements. Import makes one
 * forward pass and fills private lookup collections from the earlier sections, which
 * CreateAndLoadObject then uses to turn GUID attributes back into object references. Because of
 * this, the file's section order must match what ExportData writes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;

using Ixbetor.TheraScribe.BLL;

using System.Xml;
using System.Xml.Schema;

namespace Ixbetor.TheraScribe.BLL
{
    public class FileImportExport
    {
        #region Private Fields

        /// <summary>
        /// Written as Root's Version attribute; ImportData compares it as an exact string and
        /// rejects any file whose version differs.
        /// </summary>
        private const string _version = "5.0";

        /// <summary>
        /// These collections hold state for one import and are recreated at the start of each
        /// ImportData call. Each is filled as the reader passes its section and is searched by GUID
        /// in CreateAndLoadObject.
        /// </summary>
        private ProviderCollection _providers;
        private TeamCollection _teams;
        private InstrumentGroupCollection _instrumentGroups;
        private PatientCollection _patients;
        private FieldCollection _fields;
        private AssessmentInstrumentCollection _instruments;
        /// <summary>
        /// This collection is not filled from a section of its own: CreateAndLoadObject adds each
        /// PlanObjective it builds, so that later elements can refer to it by GUID.
        /// </summary>
        private PlanObjectiveCollection _objectives;

        #endregion // Private Fields

        #region Export

        /// <summary>
        /// Every provider, team, field category and instrument group is written whatever the
        /// episodes are. Patients, episodes and histories are written only for the episodes passed
        /// in. Each episode is also stamped and saved as it is written, so exporting changes the
        /// database.
        /// </summary>
        public void ExportData(EpisodeInfoCollection episodes, string fileName)
        {
            XmlWriter writer = XmlWriter.Create(fileName);
            writer.WriteStartElement("Root");
            writer.WriteAttributeString("Version", _version);
            writer.WriteStartElement("Providers");

            ProviderCollection providers = Provider.GetAll(true);

            foreach (Provider provider in providers)
            {
                // Providers are written without their collections. Teams are written recursively,
                // which emits their provider links as Provider elements that carry only a
                // ProviderGUID.
                WriteObjectToXML(provider, writer, false);
            }

            writer.WriteEndElement();
            writer.WriteStartElement("Teams");

            TeamCollection teams = Team.GetAll();

            foreach (Team team in teams)
            {
                WriteObjectToXML(team, writer, true);
            }

            writer.WriteEndElement();
            writer.WriteStartElement("CustomFields");

            FieldCategoryCollection categories = FieldCategory.GetAll();

            foreach (FieldCategory category in categories)
            {
                WriteObjectToXML(category, writer, true);
            }

            writer.WriteEndElement();
            writer.WriteStartElement("AssessmentInstruments");

            InstrumentGroupCollection iGroups = InstrumentGroup.GetAllWithInstruments();

            foreach (InstrumentGroup group in iGroups)
            {
                WriteObjectToXML(group, writer, true);
            }

            writer.WriteEndElement();
            writer.WriteStartElement("Patients");
            PatientCollection patients = new PatientCollection();

            // Patients are de-duplicated by PatientID, so three episodes of the same patient
            // produce a single Patient element.
            foreach (EpisodeInfo episodeInfo in episodes)
            {
                // Add the patient if the patient is not already in the list.
                if (patients.FindBy("PatientID", episodeInfo.PatientID) == null)
                {
                    Patient patient = Patient.GetByID(episodeInfo.PatientID);
                    patients.Add(patient);
                    WriteObjectToXML(patient, writer, false);
                }
            }
            writer.WriteEndElement();

            writer.WriteStartElement("Episodes");

            // Each episode is reloaded in full and written recursively, so its child collections
            // appear as nested elements that CreateAndLoadObject reads back on import.
            foreach (EpisodeInfo episodeInfo in episodes)
            {
                Episode episode = Episode.GetByID(episodeInfo.EpisodeID);
                WriteObjectToXML(episode, writer, true);

                episode.LastExportedDate = DateTime.Now;
                // LastExportedBy changes only when a current provider is known; otherwise it keeps
                // its earlier value.
                if (Common.CurrentProvider != null) episode.LastExportedBy = Common.CurrentProvider.ProviderID;

                episode.Save();
            }

            writer.WriteEndElement();

            writer.WriteStartElement("BiopsychosocialHistories");

            foreach (EpisodeInfo episodeInfo in episodes)
            {
                // One history is written per episode, after all episodes, so that on import the
                // episode it names by EpisodeGUID already exists.
                BiopsychosocialHistory bhp = BiopsychosocialHistory.GetByEpisodeID(episodeInfo.EpisodeID);
                WriteObjectToXML(bhp, writer, true);
            }

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
        }

        /// <summary>
        /// Writes one element per object. All mapped properties become attributes or nested
        /// elements, except the primary key, fields marked NonSerialized and null values. The
        /// if/else chain is checked in order and the first match wins, so the Patient/Team/Provider
        /// reference branches take precedence over the generic scalar branch.
        /// </summary>
        private void WriteObjectToXML(BaseBusinessObject businessObject, XmlWriter writer, bool doRecursively)
        {
            writer.WriteStartElement(businessObject.ClassMap.Table);

            foreach (PropertyMap map in businessObject.ClassMap.PropertyMaps)
            {
                // Database IDs are local to one database, so the primary key is left out. Identity
                // across databases travels through the GUID attributes instead.
                if (map.Column != businessObject.ClassMap.PrimaryKeyMap.Column)
                {
                    Attribute nonSerialized =
                            System.Attribute.GetCustomAttribute(map.FieldInfo, typeof(NonSerializedAttribute));

                    if (nonSerialized == null)
                    {
                        object val = map.FieldInfo.GetValue(businessObject);

                        if (val != null)
                        {
                            if (map.IsCollection)
                            {
                                if (doRecursively)
                                {
                                    foreach (BaseBusinessObject childObject in (IBusinessCollection)val)
                                    {
                                        // Children that are still new (not yet persisted) are
                                        // skipped.
                                        if ( !childObject.IsNew )
                                        {
                                            // The provider-team link is written as a reference
                                            // only; ImportData's Team branch resolves it against
                                            // the providers it has already read.
                                            if (map.ManyToManyTable == "ProviderTeam")
                                            {
                                                writer.WriteStartElement("Provider");
                                                writer.WriteAttributeString("ProviderGUID", ((Provider)childObject).ProviderGUID.ToString());
                                                writer.WriteEndElement();
                                            }
                                            else
                                            {
                                                WriteObjectToXML(childObject, writer, true);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (map.PickList != null)
                            {
                                // Only picklists that store a value ID can be exported. Any other
                                // picklist throws and aborts the export. The stored ValueID is
                                // read back on import with PickList.Find.
                                if (map.PickList.Type != PickListType.StoreValueID)
                                {
                                    throw new Exception("Cannot export Picklist values of " +  
                                    	"type Dropdown: Picklist " + map.PickList.Name);
                                }
                                string valueID = ((PickListValue)val).ValueID.ToString();
                                writer.WriteAttributeString(map.Column, valueID);
                            }
                            else if (map.FieldInfo.FieldType.IsEnum)
                            {
                                // An enum is written as its numeric value: Enum.Format with "d"
                                // yields decimal text, for example "2", which Enum.Parse accepts
                                // on import.
                                int num = Convert.ToInt32(Enum.Format(map.FieldInfo.FieldType, val, "d"));
                                writer.WriteAttributeString(map.Column, num.ToString());
                            }
                            else if (map.FieldInfo.FieldType == typeof(Patient))
                            {
                                // Reference attributes use the name {Type}GUID. On import, "GUID"
                                // is stripped and "ID" appended to find the column, so this
                                // round-trips only when the column is named PatientID; the same
                                // rule holds for the Team, PlanObjective, Field and
                                // AssessmentInstrument branches below.
                                writer.WriteAttributeString("PatientGUID", ((Patient)val).PatientGUID.ToString());
                            }
                            else if (map.FieldInfo.FieldType == typeof(Team))
                            {
                                writer.WriteAttributeString("TeamGUID", ((Team)val).TeamGUID.ToString());
                            }
                            else if (map.FieldInfo.FieldType == typeof(PlanObjective))
                            {
                                writer.WriteAttributeString("PlanObjectiveGUID", ((PlanObjective)val).PlanObjectiveGUID.ToString());
                            }
                            else if (map.FieldInfo.FieldType == typeof(Provider))
                            {
                                // Provider columns keep their own name with every "ID" replaced by
                                // "GUID" (for example, XProviderID becomes XProviderGUID), so an
                                // object with several provider columns stays distinguishable.
                                string column = map.Column.Replace("ID", "GUID");
                                writer.WriteAttributeString(column, ((Provider)val).ProviderGUID.ToString());
                            }
                            else if (map.FieldInfo.FieldType == typeof(Field))
                            {
                                writer.WriteAttributeString("FieldGUID", ((Field)val).FieldGUID.ToString());
                            }
                            else if (map.FieldInfo.FieldType == typeof(PickList))
                            {
                                // Picklists are referenced by numeric ID rather than GUID; the
                                // import branch for "PickListID" reloads them with
                                // PickList.GetPickList.
                                writer.WriteAttributeString("PickListID", ((PickList)val).PickListID.ToString());
                            }
                            else if (map.FieldInfo.FieldType == typeof(AssessmentInstrument))
                            {
                                writer.WriteAttributeString("AssessmentInstrumentGUID", ((AssessmentInstrument)val).AssessmentInstrumentGUID.ToString());
                            }
                            else if (businessObject is BiopsychosocialHistory && map.FieldInfo.Name == "_episodeID")
                            {
                                // The history's episode link is written as EpisodeGUID.
                                // CreateAndLoadObject skips EpisodeGUID attributes, and ImportData
                                // uses this one to find the target episode.
                                writer.WriteAttributeString("EpisodeGUID", ((BiopsychosocialHistory)businessObject).EpisodeGUID.ToString());
                            }
                            else if (!map.IsObject)
                            {
                                // XML text cannot hold a NUL character, so a single trailing NUL
                                // is removed: "abc\0" is written as "abc". Only one such character
                                // is removed.
                                if (val is String && ((String)val).EndsWith("\0"))
                                {
                                    val = val.ToString().Remove(val.ToString().Length - 1);
                                }
                                else if (val is Guid)
                                {
                                    // A Guid is written as its hyphenated text form, which new
                                    // Guid(string) parses back on import.
                                    val = val.ToString();
                                }

                                writer.WriteStartAttribute(map.Column);
                                writer.WriteValue(val);
                                writer.WriteEndAttribute();
                            }
                        }
                    }
                }
            }

            if (businessObject is EpisodeFile)
            {
                byte[] data = ((EpisodeFile)businessObject).RetrieveBytes();
                if (data != null)
                {
                    // The file contents go into a FileObject attribute as base64; import decodes
                    // it in 4096-byte chunks.
                    writer.WriteStartAttribute("FileObject");
                    writer.WriteBase64(data, 0, data.Length);
                    writer.WriteEndAttribute();
                }
            }
            writer.WriteEndElement();
        }

        #endregion // Export

        #region Import

        /// <summary>
        /// Reads a file written by ExportData. Records that already exist, matched by GUID, are
        /// reused instead of duplicated. The reader and stream are closed even if an exception is
        /// thrown.
        /// </summary>
        public void ImportData(string fileName)
        {
            // The reader and stream created here are closed in the finally block below.
            FileStream stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
            XmlReader myReader = XmlReader.Create(stream);
            try
            {
            
            myReader.Read();
            // IsStartElement first moves past any XML declaration or whitespace, so a leading
            // declaration does not cause a rejection.
            if (!myReader.IsStartElement("Root"))
            {
                throw new ApplicationException("An Invalid file format was selected.");
            }

            myReader.MoveToAttribute("Version");
            string version = myReader.ReadContentAsString();

            if (version != _version)
            {
                throw new ApplicationException("An invalid file version was selected.");
            }

            // Fresh lookup collections stop objects from an earlier import from being matched to
            // GUIDs in this file.
            _providers = new ProviderCollection();
            _teams = new TeamCollection();
            _instrumentGroups = new InstrumentGroupCollection();
            _patients = new PatientCollection();
            _fields = new FieldCollection();
            _instruments = new AssessmentInstrumentCollection();
            _objectives = new PlanObjectiveCollection();

            bool saved = false;

            // Only start elements that have attributes are handled here. Reference children such
            // as Provider inside Team, Field inside FieldCategory and AssessmentInstrument inside
            // InstrumentGroup are consumed by the inner loops below.
            while (myReader.Read())
            {
                if (myReader.IsStartElement() && myReader.HasAttributes)
                {
                    string objectName = myReader.Name;

                    if (objectName == "Provider")
                    {
                        // The Essential edition ignores Provider elements; provider references are
                        // then resolved to Provider.GetSingleProvider in CreateAndLoadObject.
                        if (Common.EditionMode != EditionMode.Essential)
                        {
                            Provider newProvider = Provider.GetByGuid(GetGuid(myReader, "ProviderGUID"));

                            if (newProvider == null)
                            {
                                newProvider = (Provider)CreateAndLoadObject(myReader, objectName, false);
                                // ExternalID is cleared only on providers created from the file;
                                // an existing provider matched by GUID is reused unchanged.
                                newProvider.ExternalID = null;
                            }
                            _providers.Add(newProvider);
                        }
                    }
                    else if (objectName == "Team")
                    {
                        if (Common.EditionMode == EditionMode.Essential)
                        {
                        	// Skip moves past the whole Team subtree, including its Provider
                        	// children.
                        	myReader.Skip();
                        }
                        else
                        {
                            Team newTeam = Team.GetByGuid(GetGuid(myReader, "TeamGUID"));

                            if (newTeam == null)
                            {
                                // IsEmptyElement must be read before CreateAndLoadObject moves the
                                // reader onto the attributes, because an attribute node no longer
                                // reports whether the element is empty.
                                bool isEmptyElement = myReader.IsEmptyElement;

                                newTeam = (Team)CreateAndLoadObject(myReader, objectName, false);

                                if (!isEmptyElement)
                                {
                                    // Consecutive Provider children are read. The first node that
                                    // is not a Provider (the Team end tag) ends the loop and is
                                    // consumed. Each provider is looked up among those already
                                    // read, so providers missing from the Providers section are
                                    // silently dropped.
                                    while ((myReader.Read()) && (myReader.Name == "Provider"))
                                    {
                                        Provider provider = (Provider)_providers.FindBy("ProviderGUID", GetGuid(myReader, "ProviderGUID"));
                                        if (provider != null)
                                        {
                                            newTeam.Providers.Add(provider);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // For a team that already exists, its Provider children are read
                                // and discarded, so its existing membership is left as it is.
                                if (!myReader.IsEmptyElement)
                                {
                                    while ((myReader.Read()) && (myReader.Name == "Provider"))
                                    {
                                    }
                                }
                            }
                            _teams.Add(newTeam);
                        }
                    }
                    else if (objectName == "FieldCategory")
                    {
                        // An empty FieldCategory element is ignored, and no category is created
                        // for it.
                        if (!(myReader.IsEmptyElement))
                        {
                            // There should be a FieldCategory for any of the Fields.
                            FieldCategory newFieldCategory = FieldCategory.GetByGuid(GetGuid(myReader, "FieldCategoryGUID"));
                            if (newFieldCategory == null)
                            {
                                newFieldCategory = (FieldCategory)CreateAndLoadObject(myReader, objectName, false);
                                // A new category is saved at once, before its fields are linked to
                                // it.
                                newFieldCategory.Save();
                            }

                            // Process the Field
                            while ((myReader.Read()) && (myReader.Name == "Field"))
                            {
                                // We should only have OOB fields so overwrite them with the ones in the 
                                // database
                                Field newField = Field.GetByGuid(GetGuid(myReader, "FieldGUID"));
                                if (newField == null)
                                {
                                    // As a fallback, a field is matched by Name, and the match
                                    // then adopts the file's GUID so that later FieldGUID lookups
                                    // in _fields find it.
                                    newField = Field.GetByName(myReader.GetAttribute("Name"));
                                    if (newField != null)
                                    {
                                        newField.FieldGUID = GetGuid(myReader, "FieldGUID");
                                    }
                                    else
                                    {
                                        newField = (Field)CreateAndLoadObject(myReader, "Field", false);
                                    }
                                }

                                // Every field, whether reused or created, is moved to the category
                                // it appears under in the file.
                                newField.FieldCategory = newFieldCategory;
                                _fields.Add(newField);
                            }
                        }
                    }
                    else if (objectName == "InstrumentGroup")
                    {
                        InstrumentGroup newIGroup = InstrumentGroup.GetByGuid(GetGuid(myReader, "InstrumentGroupGUID"));
                        // This is read before CreateAndLoadObject for the same reason as in the
                        // Team branch: once the reader is on an attribute, IsEmptyElement no
                        // longer reports the element.
                        bool isEmptyElement = myReader.IsEmptyElement;

                        if (newIGroup == null)
                        {
                            newIGroup = (InstrumentGroup)CreateAndLoadObject(myReader, objectName, false);
                        }

                        if (!isEmptyElement)
                        {
                            while ((myReader.Read()) && (myReader.Name == "AssessmentInstrument"))
                            {
                            	AssessmentInstrument newInstrument = AssessmentInstrument.GetByGuid(GetGuid(myReader, "AssessmentInstrumentGUID"));
                            	if (newInstrument == null)
                            	{
                            		newInstrument = (AssessmentInstrument)CreateAndLoadObject(myReader, "AssessmentInstrument", false);
                            		// Only newly created instruments are added to the group;
                            		// existing ones keep their current group. All instruments are
                            		// still registered for GUID lookups.
                            		newIGroup.AssessmentInstruments.Add(newInstrument);
                            	}
                            	_instruments.Add(newInstrument);
                            }
                        }
                        _instrumentGroups.Add(newIGroup);
                    }
                    else if (objectName == "Patient")
                    {
                        Patient newPatient = Patient.GetByGuid(GetGuid(myReader, "PatientGUID"));
                        if (newPatient == null)
                        {
                            newPatient = (Patient)CreateAndLoadObject(myReader, objectName, false);
                        }
                        _patients.Add(newPatient);
                    }
                    else if (objectName == "Episode")
                    {
                        // The reference data read so far is saved once, when the first Episode
                        // element is reached, so it is in the database before any episode is
                        // saved. A file with no Episode element saves none of it, apart from
                        // categories already saved above.
                        if (!saved)
                        {
                            _patients.Save();
                            _providers.Save();
                            _teams.Save();
                            _instrumentGroups.Save();
                            _fields.Save();
                            saved = true;
                        }

                        // The episode is loaded recursively, so its nested child collections are
                        // built with it and then saved through SaveRestored.
                        Episode newEpisode = (Episode)CreateAndLoadObject(myReader, objectName, true);
                        newEpisode.SaveRestored();
                    }
                    else if ( objectName == "BiopsychosocialHistory" )
                    {
                        
                        // ok, it seems silly to imported import this, since the
                        // episode GUID is completely ignored.  However, "if in doubt..."
                        Episode episode = Episode.GetByGuid( GetGuid( myReader, "EpisodeGUID" ) );
                        // A history is imported only when an episode with its GUID exists, which
                        // includes episodes saved earlier in this same pass. The found episode's
                        // ID replaces any link read from the file.
                        if ( episode != null )
                        {
                            BiopsychosocialHistory bhp = (BiopsychosocialHistory)CreateAndLoadObject(myReader, objectName, true);
                            bhp.EpisodeID = episode.EpisodeID;
                            bhp.Save();
                        }
                    }
                }
            }
            }
            finally
            {
                myReader.Close();
                stream.Close();
            }
        }

        /// <summary>
        /// Throws when the attribute is absent. new Guid throws a FormatException when the text is
        /// not a valid GUID.
        /// </summary>
        private Guid GetGuid(XmlReader reader, string name)
        {
            string guidString = reader.GetAttribute(name);
            
            if (guidString == null)
            {
                throw new Exception("GUID value " + name + " not found in " + reader.Name +" in import file.");
            }

            return new Guid(guidString);
        }

        /// <summary>
        /// Builds an object whose type is named by the element, resolved in this namespace;
        /// Type.GetType throws if no such type exists. Each attribute is set on the mapped field by
        /// reflection. When doRecursively is set, descendant elements are loaded into the
        /// collection that matches their name.
        /// </summary>
        private BaseBusinessObject CreateAndLoadObject(XmlReader reader, string typeName, bool doRecursively)
        {
            Type type = Type.GetType("Ixbetor.TheraScribe.BLL." + typeName, true);
            BaseBusinessObject businessObject = (BaseBusinessObject)Activator.CreateInstance(type);

            while (reader.MoveToNextAttribute())
            {
                PropertyMap Map = null;
                object field = null;
                // The object's own {typeName}GUID attribute falls through to the plain-column
                // branch. Any other GUID attribute is a reference. For example, PatientGUID on an
                // Episode gives the column PatientID and is resolved through _patients.
                if (reader.Name.EndsWith("GUID") && reader.Name != typeName + "GUID")
                {
                    string name = reader.Name.Remove(reader.Name.Length - 4);
                    if (name == "Episode")
                    {
                        // EpisodeGUID is skipped: the episode link is supplied by the caller or by
                        // the parent collection the object is added to.
                        continue;
                    }
                    Map = businessObject.ClassMap.GetPropertyMapForColumn(name + "ID");
                    if ((Map == null) || (Map.MemberClassMap == null))
                    {
                        throw new Exception("Unknown lookup type: " + name);
                    }

                    string memberTypeName = Map.MemberClassMap.Table;

                    if (memberTypeName == "Provider")
                    {
                        if (Common.EditionMode == EditionMode.Essential)
                        {
                            field = Provider.GetSingleProvider();
                        }
                        else
                        {
                        	field = _providers.FindBy(memberTypeName + "GUID", new Guid(reader.Value));
                        }
                    }
                    else if (memberTypeName == "Team")
                    {
                        // In the Essential edition a team reference is left unresolved; field
                        // stays null, and that null is still assigned below.
                        if (Common.EditionMode != EditionMode.Essential)
                        {
                        	field = _teams.FindBy(memberTypeName + "GUID", new Guid(reader.Value));
                        }
                    }
                    else if (memberTypeName == "Patient")
                    {
                        field = _patients.FindBy(memberTypeName + "GUID", new Guid(reader.Value));
                    }
                    else if (memberTypeName == "AssessmentInstrument")
                    {
                        field = _instruments.FindBy(memberTypeName + "GUID", new Guid(reader.Value));
                    }
                    else if (memberTypeName == "Field")
                    {
                        field = _fields.FindBy(memberTypeName + "GUID", new Guid(reader.Value));
                    }
                    else if (memberTypeName == "PlanObjective")
                    {
                        field = _objectives.FindBy(memberTypeName + "GUID", new Guid(reader.Value));
                    }
                    else
                    {
                        throw new Exception("Invalid lookup type: " + memberTypeName);
                    }
                }
                else if (typeName == "EpisodeFile" && reader.Name == "FileObject")
                {
                    List<byte> data = new List<byte>();
                    const int bufferSize = 4096;
                    long size = 0;
                    byte[] buffer = new byte[bufferSize];

                    // The loop continues while a full buffer came back. For 10000 bytes, the reads
                    // return 4096, 4096 and 1808, and the loop stops. Map stays null here, so
                    // nothing is set through reflection.
                    do
                    {
                        size = reader.ReadContentAsBase64(buffer, 0, bufferSize);
                        for (int index = 0; index < size; index++)
                        {
                            data.Add(buffer[index]);
                        }
                    } while (size >= bufferSize);

                    ((EpisodeFile)businessObject).StoreBytes(data.ToArray());
                }
                else if (typeName == "FieldValue" && reader.Name == "ObjectID")
                {
                    // This would be a FK, so don't set it since we don't export them. Valid FK is assigned later.
                    ((FieldValue)businessObject).ObjectID = null;
                }
                else
                {
                    // Any other attribute must match a mapped column, or the import fails.
                    Map = businessObject.ClassMap.GetPropertyMapForColumn(reader.Name);

                    if (Map == null)
                    {
                        throw new Exception("Unknown field " + reader.Name + " in " + typeName);
                    }

                    // Enum, Guid and Guid? values are checked before the general Nullable branch,
                    // so they are parsed from text rather than through ReadContentAs.
                    if (Map.FieldInfo.FieldType.IsEnum)
                    {
                        field = Enum.Parse(Map.FieldInfo.FieldType, reader.ReadContentAsString());
                    }
                    else if ((Map.FieldInfo.FieldType == typeof(Guid)) ||
                            (Map.FieldInfo.FieldType == typeof(Guid?)))
                    {
                        field = new Guid(reader.ReadContentAsString());
                    }
                    else if (Map.FieldInfo.FieldType.ToString().StartsWith("System.Nullable`1"))
                    {
                        // Nullable columns are read as their underlying type; for example, a
                        // short? column is read as a short.
                        field = reader.ReadContentAs(Nullable.GetUnderlyingType(Map.FieldInfo.FieldType), null);
                    }
                    else if (Map.PickList != null)
                    {
                        // Picklist values are found by the integer ValueID that ExportData wrote.
                        field = Map.PickList.Find(reader.ReadContentAsInt());
                    }
                    else if (reader.Name == "PickListID")
                    {
                        field = PickList.GetPickList(reader.ReadContentAsInt());
                    }
                    else if (!Map.IsObject)
                    {
                        field = reader.ReadContentAs(Map.FieldInfo.FieldType, null);
                    }
                    else
                    {
                        throw new Exception("Unhandled Type " + reader.Name + " in " + typeName);
                    }
                }

                if (Map != null)
                {
                    Map.FieldInfo.SetValue(businessObject, field);
                }
            }
            businessObject.IsNew = true; // this flag will tell SQL to update

            // remember, temporarily, some info goes and gets lost: namely,
            // OR records that do not have matching plan objectives (time to call a DBA).

            if ((businessObject is ObjectiveRating) && (((ObjectiveRating)businessObject).PlanObjective == null))
                return null;


            if (doRecursively)
            {
                // MoveToElement leaves the attributes. ReadSubtree limits reading to this element,
                // and the first Read lands on the element itself, so the loop sees only its
                // descendants. Each recursive call consumes its own subtree, so grandchildren are
                // not processed twice.
                reader.MoveToElement();
                XmlReader newReader = reader.ReadSubtree();
                newReader.Read();
                while (newReader.Read())
                {
                    if (newReader.IsStartElement() && newReader.HasAttributes)
                    {
                        string collectionName = newReader.Name;
                        // A child element named X is added to the object's collection whose type
                        // is XCollection.
                        PropertyMap collectionMap = businessObject.ClassMap.GetPropertyMapForCollectionTypeName(collectionName + "Collection");
                        IBusinessCollection collection = (IBusinessCollection)collectionMap.FieldInfo.GetValue(businessObject);
                        BaseBindableObject collectionMemberObject = CreateAndLoadObject(newReader, collectionName, true);
                        if (collectionMemberObject != null)
                            collection.Add(collectionMemberObject);
                    }
                }
            }

            // A PlanObjective is registered only after its own subtree is read, so only elements
            // that come after that subtree can resolve its GUID.
            if (businessObject is PlanObjective)
            {
                _objectives.Add((PlanObjective)businessObject);
            }

            return businessObject;
        }
        #endregion
    }
}
