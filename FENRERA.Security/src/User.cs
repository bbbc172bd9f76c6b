/*
 * Models an application user with login names, contact data, an active flag and roles linked
 * through UserRole, and each setter marks the object dirty only on a real change. Users are loaded
 * with multi-statement batches: first the user rows, then their roles, and for single-user lookups
 * also the features of those roles. All of these are read through one reader and handed to
 * FillAll. AllUsers caches the full list in a static field, while GetAll runs the same query fresh
 * on each call. Feature and role checks walk the Roles collection down to Role.HasFeature.
 */
using System;
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.Security
{
    [Serializable]
    [Lookup]
    public class User : BusinessObject<User>
    {
        private int _userID;
        /// <summary>
        /// Static, so one value is shared by all code in the process; nothing in this class sets it
        /// apart from the public setter.
        /// </summary>
        private static User _currentUser;

        public static User CurrentUser
        {
            get { return _currentUser; }
            set { _currentUser = value; }
        }

        public int UserID
        {
            get { return _userID; }
        }
        /// <summary>
        /// Returns the boxed _userID as the object's key.
        /// </summary>
        public override object GetPrimaryKey()
        {
            return _userID;
        }

        private string _firstName;

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                // Skipping equal values keeps an unchanged user clean after assignment.
                if (value != _firstName)
                {
                    _firstName = value;
                    MarkDirty();
                }
            }

        }

        private string _lastName;

        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (value != _lastName)
                {
                    _lastName = value;
                    MarkDirty();
                }
            }
        }

        private string _userName;

        public string UserName
        {
            get { return _userName; }
            set
            {
                if (value != _userName)
                {
                    _userName = value;
                    MarkDirty();
                }
            }
        }

        private string _password;

        public string Password
        {
            get { return _password; }
            set
            {
                if (value != _password)
                {
                    _password = value;
                    MarkDirty();
                }
            }
        }
        private string _windowsUserName;

        public string WindowsUserName
        {
            get { return _windowsUserName; }
            set
            {
                if (value != _windowsUserName)
                {
                    _windowsUserName = value;
                    MarkDirty();
                }
            }
        }

        private string _email;

        public string Email
        {
            get { return _email; }
            set
            {
                if (value != _email)
                {
                    _email = value;
                    MarkDirty();
                }
            }
        }

        public string FullName
        {
            // String concatenation treats null as empty, so FirstName "Ann" with a null LastName
            // gives "Ann " with a trailing space.
            get { return FirstName + " " + LastName; }
        }

        private bool _isActive;

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (value != _isActive)
                {
                    _isActive = value;
                    MarkDirty();
                }
            }
        }
       
        /// <summary>
        /// Created with the many-to-many flag; the attribute names UserRole as the link table.
        /// </summary>
        [ManyToMany("UserRole")]
        private RoleCollection _roles = new RoleCollection(true);

        public RoleCollection Roles
        {
            get { return _roles; }
        }

        public bool IsInRole(string roleName)
        {
            // Uses an exact, case-sensitive match on Role.Name; the first hit returns true, and an
            // empty role list gives false.
            foreach (Role r in _roles)
            {
                if (r.Name == roleName) return true;
            }
            return false;
        }

        private static UserCollection _allUsers;
        public static UserCollection AllUsers
        {
            get
            {
                // Loaded once on first access and then kept, so later reads return the same list,
                // while GetAll queries again on every call.
                if (_allUsers == null)
                {
                    // Two result sets: the users, then their roles with the owning UserID, both
                    // sorted by UserID.
                    string cmd = "SELECT * FROM [User] ORDER BY UserID; SELECT Role.*, UserRole.UserID FROM UserRole INNER JOIN Role ON UserRole.RoleID = Role.RoleID INNER JOIN [User] ON UserRole.UserID = [User].UserID ORDER BY [User].UserID;";
                    IDataReader reader = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, cmd);
                    UserCollection users = new UserCollection();
                    users.FillAll(reader);
                    reader.Close();
                    _allUsers = users;
                }
                return _allUsers;
            }
        }

        public override bool IsDirty
        {
            get
            {
                // A dirty role list also makes the user dirty.
                return base.IsDirty || _roles.IsDirty;
            }
        }

        public bool HasFeature(string featureCode)
        {
            // Returns true as soon as any role grants the code. For example, with roles A (no
            // features) and B (feature X), HasFeature("X") returns true through B. Admin roles
            // hold every feature after filling.
            foreach (Role r in Roles)
            {
                if (r.HasFeature(featureCode)) return true;
            }
            return false;
        }

        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal; for example,
        /// O'Brien becomes O''Brien.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return null;
            return value.Replace("'", "''");
        }

        public static User Authenticate(string username, string password)
        {
            // Both values are escaped once and reused in all three statements, so the user, role
            // and feature queries filter on the same credentials.
            string safeUserName = EscapeSql(username);
            string safePassword = EscapeSql(password);
            string sql = "SELECT * FROM [User] WHERE ";
            sql += "UserName='" + safeUserName + "' AND Password='" + safePassword + "'; ";
            sql += "SELECT Role.*, [User].UserID FROM Role INNER JOIN UserRole ON Role.RoleID = UserRole.RoleID INNER JOIN [User] ON UserRole.UserID = [User].UserID WHERE ";
            sql += "UserName='" + safeUserName + "' AND Password='" + safePassword + "'; ";
            sql += "SELECT Feature.*, RoleFeature.* FROM RoleFeature INNER JOIN Feature ON RoleFeature.FeatureID = Feature.FeatureID INNER JOIN UserRole ON RoleFeature.RoleID = UserRole.RoleID INNER JOIN [User] ON UserRole.UserID = [User].UserID WHERE ";
            sql += "UserName='" + safeUserName + "' AND Password='" + safePassword + "'";
            // The batch returns the matching user, then the roles of that user, then the features
            // of those roles.
            IDataReader reader = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
            User user = null;
            // A user object is created only when the first result set has a row; otherwise the
            // method returns null.
            if(reader.Read())
            {
                user = new User();
                user.FillAll(reader);
            }
            // The reader is closed after filling, and also when nothing matched.
            reader.Close();
            return user;
        }
        public static User Authenticate(string windowsUserName)
        {
            // Runs the same three-statement batch as the password overload, filtered on
            // WindowsUserName alone.
            string safeWindowsUserName = EscapeSql(windowsUserName);
            string sql = "SELECT * FROM [User] WHERE ";
            sql += "WindowsUserName='" + safeWindowsUserName + "'; ";
            sql += "SELECT Role.*, [User].UserID FROM Role INNER JOIN UserRole ON Role.RoleID = UserRole.RoleID INNER JOIN [User] ON UserRole.UserID = [User].UserID WHERE ";
            sql += "WindowsUserName='" + safeWindowsUserName + "'; ";
            sql += "SELECT Feature.*, RoleFeature.* FROM RoleFeature INNER JOIN Feature ON RoleFeature.FeatureID = Feature.FeatureID INNER JOIN UserRole ON RoleFeature.RoleID = UserRole.RoleID INNER JOIN [User] ON UserRole.UserID = [User].UserID WHERE ";
            sql += "WindowsUserName='" + safeWindowsUserName + "'";
            IDataReader reader = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
            User user = null;
            if (reader.Read())
            {
                user = new User();
                user.FillAll(reader);
            }
            reader.Close();
            return user;
        }
        public static User GetUser(int userID)
        {
            string sql = "SELECT * FROM [User] WHERE ";
            // userID is an int, so it is appended as digits without quoting or escaping.
            sql += "UserID=" + userID+ "; ";
            sql += "SELECT Role.*, [User].UserID FROM Role INNER JOIN UserRole ON Role.RoleID = UserRole.RoleID INNER JOIN [User] ON UserRole.UserID = [User].UserID WHERE ";
            sql += "[User].UserID=" + userID  + "; ";
            sql += "SELECT Feature.*, RoleFeature.* FROM RoleFeature INNER JOIN Feature ON RoleFeature.FeatureID = Feature.FeatureID INNER JOIN UserRole ON RoleFeature.RoleID = UserRole.RoleID INNER JOIN [User] ON UserRole.UserID = [User].UserID WHERE ";
            sql += "[User].UserID=" + userID;
            IDataReader reader = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);
            User user = null;
            // Returns null when no user has this ID.
            if (reader.Read())
            {
                user = new User();
                user.FillAll(reader);
            }
            reader.Close();
            return user;
        }
        public static UserCollection GetAll()
        {
            // Runs the same query as AllUsers, but each call builds and returns a new collection
            // without touching the cache.
            string cmd = "SELECT * FROM [User] ORDER BY UserID; SELECT Role.*, UserRole.UserID FROM UserRole INNER JOIN Role ON UserRole.RoleID = Role.RoleID INNER JOIN [User] ON UserRole.UserID = [User].UserID ORDER BY [User].UserID;";
            IDataReader reader = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, cmd);
            UserCollection users = new UserCollection();
            users.FillAll(reader);
            reader.Close();
            return users;
        }
    }
}
