/*
 * Represents one feature row as a change-tracked business object. Each setter stores the value and
 * calls MarkDirty only when it differs from the current one. AllFeatures hands back the shared
 * Feature lookup from the current data provider, which Role also reads when filling admin roles.
 */
using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.Security
{
    [Serializable]
    public class Feature : BusinessObject<Feature>
    {
        private int _featureID;

        public int FeatureID
        {
            get { return _featureID; }
            set
            {
                // Comparing first means that assigning an equal value, such as the same code
                // again, leaves the object clean.
                if (value != _featureID)
                {
                    _featureID = value;
                    MarkDirty();
                }
            }
        }

        private string _featureCode;

        public string FeatureCode
        {
            get { return _featureCode; }
            set
            {
                if (value != _featureCode)
                {
                    _featureCode = value;
                    MarkDirty();
                }
            }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    MarkDirty();
                }
            }
        }
        /// <summary>
        /// Casts whatever lookup the provider returns for Feature, so the cast throws if that
        /// lookup is not a FeatureCollection.
        /// </summary>
        public static FeatureCollection AllFeatures
        {
            get { return (FeatureCollection)DataProvider.CurrentDataProvider.GetLookup(typeof(Feature)); }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
