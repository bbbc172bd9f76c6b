/*
 * Represents one row of the InstrumentGroup table as a change-tracked business object, with
 * max-length validation and a child collection of assessment instruments whose dirty state counts
 * toward the group's own. Static loaders send SQL through Common.CurrentDataProvider. Lookups of a
 * single table fill objects row by row from an IDataReader. Lookups that also need instruments run
 * a two-statement batch into a DataSet and hand it to FillAll, so the group and its instruments
 * load together. The collection class adds nothing to BusinessList beyond its element type.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Security;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable]
    public class InstrumentGroupCollection : BusinessList<InstrumentGroup>
    {
        public InstrumentGroupCollection() { }
    }

    [Serializable]
    [Lookup]
    public class InstrumentGroup : BusinessObject<InstrumentGroup>
    {
        public InstrumentGroup()
        {
            // Field initializers have already run, so the child collection exists here and can be
            // linked back to this group as its parent.
            _assessmentInstruments.Parent = this;
        }

        #region-----------------CONSTATNTS-------------------------
        #endregion-------------------------------------------------

        #region-----------------MEMBERS----------------------------
        private int _instrumentGroupID;
        private string _description;
        private string _shortDescription;
        /// <summary>
        /// A newly constructed group counts as custom until changed.
        /// </summary>
        private bool _isCustom = true;
        /// <summary>
        /// Each new instance gets a fresh GUID, and the property below has no setter.
        /// </summary>
        private Guid _instrumentGroupGUID = Guid.NewGuid();

        private AssessmentInstrumentCollection _assessmentInstruments = new AssessmentInstrumentCollection();
        #endregion--------------------------------------------

        #region--------------ENUMS AND FLAGS-------------------
        #endregion---------------------------------------------

        #region------------------PROPERTIES------------------
        public override object GetPrimaryKey()
        {
            // The integer ID has no setter here, so it stays 0 on a new instance unless loaded
            // from a row.
            return _instrumentGroupID;
        }

        public int InstrumentGroupID
        {
            get { return _instrumentGroupID; }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                // Comparing first means PropertyHasChanged runs only on a real change; assigning
                // the same text again leaves the object's change state as it was.
                if (value != _description)
                {
                    _description = value;
                    PropertyHasChanged("Description");
                }
            }
        }

        public string ShortDescription
        {
            get { return _shortDescription; }
            set
            {
                if (value != _shortDescription)
                {
                    _shortDescription = value;
                    PropertyHasChanged("ShortDescription");
                }
            }
        }

        public bool IsCustom
        {
            get { return _isCustom; }
            set
            {
                if (value != _isCustom)
                {
                    _isCustom = value;
                    PropertyHasChanged("IsCustom");
                }
            }
        }

        public Guid InstrumentGroupGUID
        {
            get { return _instrumentGroupGUID; }
        }

        public AssessmentInstrumentCollection AssessmentInstruments
        {
            get
            {
                return _assessmentInstruments;
            }
        }

        public override bool IsDirty
        {
            // Editing only an instrument in the child collection still makes the group report
            // itself as dirty.
            get { return base.IsDirty || _assessmentInstruments.IsDirty; }
        }

        public bool HasScores
        {
            // True unless the description ends in "No Scores". For example, "Mood - No Scores"
            // gives false, while "Mood" gives true.
            get { return !_description.EndsWith("No Scores"); }
        }
        #endregion--------------------------------------------

        #region--------------METHODS---------------------------
        public override void Delete(BaseBusinessObject parentObject, PropertyMap propertyMap)
        {
            // A new group has never been saved, so deleting it does nothing instead of passing the
            // delete on to the base class.
            if (!(IsNew))
            {
                base.Delete(parentObject, propertyMap);
            }
        }

        protected override void AddBusinessRules()
        {
            // Description may hold at most 100 characters and ShortDescription at most 25.
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Description", 100));

            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("ShortDescription", 25));
        }
        #endregion-------------------------------------------------

        #region-----STATIC METHODS-----------------------------------
        public static InstrumentGroupCollection GetAll()
        {
            string commandText = "SELECT * FROM InstrumentGroup";
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText);
            InstrumentGroupCollection instrumentGroups = new InstrumentGroupCollection();
            // Fill reads every row of the reader, and the reader is closed only after that.
            instrumentGroups.Fill(reader);
            reader.Close();

            return instrumentGroups;
        }

        public static InstrumentGroupCollection GetAllForOutcome()
        {
            // Leaves out the groups with IDs -1 and 1 and sorts the rest by Description.
            string commandText = "SELECT * FROM InstrumentGroup WHERE InstrumentGroupID NOT IN (-1, 1) ORDER BY Description";
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText);
            InstrumentGroupCollection instrumentGroups = new InstrumentGroupCollection();
            instrumentGroups.Fill(reader);
            reader.Close();

            return instrumentGroups;
        }

        public static InstrumentGroupCollection GetAllWithInstruments()
        {
            // The first result set holds all groups. The second holds all instruments, including
            // inactive ones, ordered by group and then OrderNumber, so FillAll can attach each
            // group's instruments in order.
            string commandText = "SELECT * FROM InstrumentGroup; \r\n        " +
        "SELECT * FROM AssessmentInstrument ORDER BY InstrumentGroupID, OrderNumber";

            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(commandText);

            InstrumentGroupCollection instrumentGroups = new InstrumentGroupCollection();
            instrumentGroups.FillAll(ds);

            return instrumentGroups;
        }

        public AssessmentInstrumentCollection GetInstruments()
        {
            // Returns only the active instruments of this group, in OrderNumber order, as a new
            // collection. The AssessmentInstruments property is left untouched.
            string commandText = "SELECT * FROM AssessmentInstrument WHERE IsInactive = 0 " + 
                "AND InstrumentGroupID = " + _instrumentGroupID.ToString() + 
                " ORDER BY OrderNumber";

            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText);
            AssessmentInstrumentCollection instruments = new AssessmentInstrumentCollection();
            instruments.Fill(reader);
            reader.Close();

            return instruments;
        }

        public static InstrumentGroup GetByID(int id)
        {
            string commandText = "SELECT * FROM InstrumentGroup WHERE InstrumentGroupID = " + id.ToString();

            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText);
            // Only the first matching row is used. The reader is closed on both the found and the
            // not-found paths, and null means no group has that ID.
            if (reader.Read())
            {
                InstrumentGroup group = new InstrumentGroup();
                group.Fill(reader);
                reader.Close();

                return group;
            }
            reader.Close();

            return null;
        }

        public static InstrumentGroup GetByGuid(Guid instrumentGroupGuid)
        {
            DbParameter[] argParms = new DbParameter[1];
            // The GUID goes in as a parameter, and both statements in the batch reuse it.
            argParms[0] = Common.CurrentDataProvider.CreateParameter("@InstrumentGroupGUID", instrumentGroupGuid);

            string commandText = "SELECT * FROM InstrumentGroup WHERE InstrumentGroupGUID = @InstrumentGroupGUID; \r\n        "+
        "SELECT AssessmentInstrument.* FROM AssessmentInstrument INNER JOIN InstrumentGroup ON AssessmentInstrument.InstrumentGroupID = InstrumentGroup.InstrumentGroupID\r\n        WHERE InstrumentGroup.InstrumentGroupGUID = @InstrumentGroupGUID";

            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(commandText, argParms);
            // Table 0 holds the group row. If it is empty, the GUID matched nothing and null is
            // returned even though the instrument query also ran.
            if (ds.Tables[0].Rows.Count > 0)
            {
                InstrumentGroup group = new InstrumentGroup();
                group.FillAll(ds);

                return group;
            }
            return null;
        }

        public static InstrumentGroup GetByInstrtument(int instrumentID)
        {
            // Finds the group that owns the given instrument through the join. It returns null
            // when no instrument has that ID.
            string commandText = @"SELECT InstrumentGroup.*
        FROM InstrumentGroup INNER JOIN AssessmentInstrument ON InstrumentGroup.InstrumentGroupID = AssessmentInstrument.InstrumentGroupID
        WHERE AssessmentInstrument.AssessmentInstrumentID = " + instrumentID.ToString();

            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText);
            if (reader.Read())
            {
                InstrumentGroup group = new InstrumentGroup();
                group.Fill(reader);
                reader.Close();

                return group;
            }
            reader.Close();

            return null;
        }
        #endregion-------------------------------------------------

        #region--------------NESTED CLASSES--------------------------
        #endregion-------------------------------------------------
    }
}
