/*
 * Represents a treatment modality with a description, a CPT code and a custom flag, marked as a
 * lookup type, together with its list type. Setters notify only on a change. Validation caps the
 * description at 200 characters and the CPT code at 50. Static loaders read the Modality table
 * through the current data provider: all rows, a single row by ID, or the row with the lowest ID
 * as a default. One GetAll overload also appends an unsaved modality for a given description and
 * code when the loaded list lacks that pair.
 */
using System;
using System.Data;
using System.Linq;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable]
    public class ModalityCollection : BusinessList<Modality>
    { }

    [Serializable]
    [Lookup]
    public class Modality : BusinessObject<Modality>
    {
        private int _modalityID;
        private string _description;
        private string _cPTCode;
        private bool _isCustom;
        
        public override object GetPrimaryKey()
        {
            return _modalityID;
        }

        public int ModalityID
        {
            get { return _modalityID; }
        }
        
        public string Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    PropertyHasChanged("Description");
                }
            }
        }

        public string CPTCode
        {
            get { return _cPTCode; }
            set
            {
                if (value != _cPTCode)
                {
                    _cPTCode = value;
                    PropertyHasChanged("CPTCode");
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

        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 200));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CPTCode", 50));
        }

        /// <summary>
        /// Rows come back in whatever order the database returns, because the query has no ORDER
        /// BY.
        /// </summary>
        public static ModalityCollection GetAll()
        {
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Modality");

            ModalityCollection modalityCollection = new ModalityCollection();
            modalityCollection.Fill(reader);
            reader.Close();

            return modalityCollection;
        }


        /// <summary>
        /// Loads every row as the parameterless GetAll does, then makes sure the given description
        /// and code pair is in the list. When modality is null, empty or whitespace, nothing is
        /// added, whatever cptCode holds.
        /// </summary>
        public static ModalityCollection GetAll(string modality, string cptCode)
        {
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Modality");

            ModalityCollection modalityCollection = new ModalityCollection();
            modalityCollection.Fill(reader);
            reader.Close();

            if (!string.IsNullOrWhiteSpace(modality))
            {
                // Description and code must both match on the same row. A row with the same
                // description but another code still leads to a new entry. String == is ordinal
                // and case-sensitive, so "group" and "Group" differ.
                if (!modalityCollection.Any(m => m.CPTCode == cptCode && m.Description == modality))
                {
                    // The added object exists only in the returned list and is not saved here.
                    Modality mod = new Modality()
                    {
                        CPTCode = cptCode,
                        Description = modality
                    };

                    modalityCollection.Add(mod);
                }
            }

            return modalityCollection;
        }


        public static Modality GetByID(int ID)
        {
            // The reader is closed on both paths. When no row has the ID, null is returned.
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Modality WHERE ModalityID = " + ID);

            if (reader.Read())
            {
                Modality modality = new Modality();
                modality.Fill(reader);
                reader.Close();
                return modality;
            }
            else
            {
                reader.Close();
                return null;
            }
        }


        public static Modality GetDefault()
        {
            // TOP 1 with ORDER BY ModalityID picks the row with the lowest ID. An empty table
            // yields null.
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT TOP 1 * FROM Modality ORDER BY ModalityID");

            if (reader.Read())
            {
                Modality modality = new Modality();
                modality.Fill(reader);
                reader.Close();
                return modality;
            }
            else
            {
                reader.Close();
                return null;
            }
        }

    }

}
