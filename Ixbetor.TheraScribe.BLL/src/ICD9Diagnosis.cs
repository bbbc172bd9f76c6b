/*
 * Represents a diagnosis as a code with a description, following the same change-notification
 * pattern as the other business objects. GetAll loads every row of the ICD9Diagnosis table into a
 * collection.
 */
#region Using Directives

using System;
using System.Data;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

#endregion // Using Directives

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable()]
    public class ICD9Diagnosis : BusinessObject<ICD9Diagnosis>
    {

        #region Private Fields

        private int _iCD9DiagnosisID;
        /// <summary>
        /// The code starts as an empty string rather than null.
        /// </summary>
        private string _iCD9Code = "";
        private string _description;


        #endregion

        #region Public Properties

        public override object GetPrimaryKey()
        {
            return (_iCD9DiagnosisID);
        }

        public int ICD9DiagnosisID
        {
            get { return _iCD9DiagnosisID; }
        }

        public string ICD9Code
        {
            get { return _iCD9Code; }
            set
            {
                if (value != _iCD9Code)
                {
                    _iCD9Code = value;
                    PropertyHasChanged("ICD9Code");
                }
            }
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

        #endregion


        #region Business Rules

        /// <summary>
        /// No rules are added beyond those of the base class.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();
        }

        public static ICD9DiagnosisCollection GetAll()
        {
	        // Every row is read, without a filter or ordering; the reader is closed once Fill has
	        // copied the rows.
	        IDataReader reader = Common.CurrentDataProvider.ExecuteReader( CommandType.Text, 
                  "SELECT * FROM ICD9Diagnosis");
	        ICD9DiagnosisCollection obj = new ICD9DiagnosisCollection();
	        obj.Fill(reader);
	        reader.Close();
	
	        return obj;
        }
				#endregion

    }
}
