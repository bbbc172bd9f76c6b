/*
 * Represents an insurance record with a name, a default gatekeeper and a default phone, loaded
 * from the Insurance table through the current data provider. Each setter raises a change
 * notification only when the new value differs. AddBusinessRules caps each string at 50
 * characters. GetAll fills a collection from every row. GetByID reads at most one row and returns
 * null when none matches. Both loaders close the reader before returning.
 */
using System;
using System.Data;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable]
    public class Insurance : FENRERA.Data.BusinessObjects.BusinessObject<Insurance>
    {
        private int _insuranceID;
        private string _name;
        private string _defaultGatekeeper;
        private string _defaultPhone;

        /// <summary>
        /// Returns the boxed InsuranceID value as the key. InsuranceID has no public setter, so
        /// outside code cannot change the key through this class.
        /// </summary>
        public override object GetPrimaryKey()
        {
            return _insuranceID;
        }

        public int InsuranceID
        {
            get { return _insuranceID; }
        }
        
        public string Name
        {
            get { return _name; }
            set
            {
                // Skipping equal values means assigning the same name twice raises only one
                // PropertyHasChanged call. The same pattern guards every setter in these classes.
                if (value != _name)
                {
                    _name = value;
                    PropertyHasChanged("Name");
                }
            }
        }

        public string DefaultGatekeeper
        {
            get { return _defaultGatekeeper; }
            set
            {
                if (value != _defaultGatekeeper)
                {
                    _defaultGatekeeper = value;
                    PropertyHasChanged("DefaultGatekeeper");
                }
            }
        }

        public string DefaultPhone
        {
            get { return _defaultPhone; }
            set
            {
                if (value != _defaultPhone)
                {
                    _defaultPhone = value;
                    PropertyHasChanged("DefaultPhone");
                }
            }
        }

        protected override void AddBusinessRules()
        {
            // Each rule names its property by string, so renaming a property without updating the
            // string leaves that property unchecked.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DefaultGatekeeper", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DefaultPhone", 50));
        }

        public static InsuranceCollection GetAll()
        {
            // The query has no filter, so every row is read. The collection's Fill consumes the
            // reader, and only then is the reader closed.
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Insurance");

            InsuranceCollection insuranceCollection = new InsuranceCollection();
            insuranceCollection.Fill(reader);
            reader.Close();

            return insuranceCollection;
        }

        public static Insurance GetByID(int ID)
        {
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Insurance WHERE InsuranceID = " + ID);

            // Only the first row is used. When the ID matches no row, the reader is still closed
            // and null comes back, so callers must handle a null result.
            if (reader.Read())
            {
                Insurance insurance = new Insurance();
                insurance.Fill(reader);
                reader.Close();
                return insurance;
            }
            else
            {
                reader.Close();
                return null;
            }
        }

    }

}
