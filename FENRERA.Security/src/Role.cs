/*
 * Models a role with a name, a description, an admin flag and features linked through RoleFeature.
 * AllRoles loads every role and its features in one two-statement batch and keeps the result in a
 * static field. IsDirty folds in the linked collections. Filling an admin role replaces its
 * features with the whole Feature lookup, so HasFeature is true for every known code.
 */
using System;
using System.ComponentModel;
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.Security
{
    [Serializable]
    public class Role : BusinessObject<Role>
    {
        private int _roleID;

        /// <summary>
        /// No setter, and nothing in this class assigns _roleID.
        /// </summary>
        public int RoleID
        {
            get { return _roleID; }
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
        private string _description;

        public string Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    MarkDirty();
                }
            }
        }
        private bool _isAdmin;

        public bool IsAdmin
        {
            get { return _isAdmin; }
            set
            {
                if (value != _isAdmin)
                {
                    _isAdmin = value;
                    MarkDirty();
                }
            }
        }

        /// <summary>
        /// Created with the many-to-many flag; the attribute names RoleFeature as the link table.
        /// </summary>
        [ManyToMany("RoleFeature")]
        private FeatureCollection _features = new FeatureCollection(true);

        public FeatureCollection Features
        {
            get { return _features; }
        }
        [ManyToMany("UserRole")]
        private UserCollection _users = new UserCollection();

        private static RoleCollection _allRoles;
        public static RoleCollection AllRoles
        {
            get
            {
                // Built on first access and then reused, so later reads return the same collection
                // without querying again.
                if (_allRoles == null)
                {
                    string cmd = "SELECT * FROM Role ORDER BY RoleID;";
                    // The second result set pairs each feature with the RoleID that links it, and
                    // both sets are sorted by RoleID.
                    cmd += "SELECT Feature.*, RoleFeature.RoleID FROM RoleFeature INNER JOIN Feature ON RoleFeature.FeatureID = Feature.FeatureID ORDER BY RoleFeature.RoleID";
                    IDataReader reader = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, cmd);
                    RoleCollection roles = new RoleCollection();
                    roles.FillAll(reader);
                    reader.Close();
                    _allRoles = roles;
                }
                return _allRoles;
            }
        }

        public override bool IsDirty
        {
            get
            {
                // Changes to the linked users or features also make the role dirty, even when its
                // own fields are unchanged.
                return base.IsDirty || _users.IsDirty || _features.IsDirty;
            }
        }

        public bool HasFeature(string featureCode)
        {
            // Matches on FeatureCode; a found feature gives true and none gives false.
            Feature f = Features.FindBy("FeatureCode", featureCode);
            if (f != null) return true;
            return false;
        }

        public override string ToString()
        {
            return Name;
        }
        public override void Fill(IDataReader reader, FENRERA.Data.BusinessObjects.Mapping.ClassMap classMap, ObjectCache linkCollectionList)
        {            
            base.Fill(reader, classMap, linkCollectionList);
            // Admin roles ignore their stored links and receive every feature in the lookup
            // instead.
            if (IsAdmin)
            {
                Features.Clear();
                FeatureCollection features = (FeatureCollection)DataProvider.CurrentDataProvider.GetLookup(typeof(Feature));
                foreach (Feature f in features)
                {
                    Features.Add(f);
                    // Marking each feature and the list clean keeps the load itself from making
                    // IsDirty true, because IsDirty includes _features.
                    f.MarkClean();
                }
                Features.MarkClean();
            }
        }
    }
}
