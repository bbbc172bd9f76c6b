using System;
using System.Data;
using System.Data.Common;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using System.ComponentModel;

namespace Ixbetor.TheraScribe.BLL
{   
    #region Collection Class

    /// <summary>
    /// A strongly-typed collection of Team objects.
    /// </summary>
    [Serializable]
    public class TeamCollection : BusinessList<Team> { }

    #endregion

    #region Business Object

    /// <summary>
    /// A strongly-typed representation of the Therascribe Team object.
    /// Team represents a group of providers.
    /// </summary>    
    [Serializable]
    public class Team : BusinessObject<Team>
    {
        #region Private Instance Fields

        private int            _teamID;
        /// <summary>
        /// Each new team gets a GUID when it is built, so it has an identity before the database
        /// assigns a TeamID. GetByGuid looks teams up by this value.
        /// </summary>
        private Guid           _teamGUID = Guid.NewGuid();
        private string         _description;
        /// <summary>
        /// Membership is stored in the ProviderTeam join table, as the SQL below shows.
        /// </summary>
        [ManyToMany("ProviderTeam")]
        private ProviderCollection _providers = new ProviderCollection(true);
        #endregion

        #region Business Properties and Methods
        
        /// <summary>
        /// Return the primary key value.
        /// </summary>
        public override object GetPrimaryKey() { return _teamID; }

        /// <summary>
        /// Gets the unique id.
        /// </summary>
        /// <value>TeamId</value>        
        public int TeamID { get { return _teamID; } }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>Description</value>        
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

        /// <summary>
        /// Gets or sets the unique GUID.
        /// </summary>
        /// <value>TeamGUID</value>        
        public Guid TeamGUID
        {
            get { return _teamGUID; }
            set
            {
                if (value != _teamGUID)
                {
                    _teamGUID = value;
                    PropertyHasChanged("TeamGUID");
                }
            }
        }

        /// <summary>
        /// Holds a collection of all of the providers in the team.
        /// </summary>
        public ProviderCollection Providers
        {
            get { return _providers; }
        }

        /// <summary>
        /// Returns true if this object or any of it's children are dirty.
        /// </summary>
        public override bool IsDirty
        {
            // Adding a provider to the team or removing one marks the team dirty, even if
            // Description and TeamGUID are unchanged.
            get
            {
                // If any child collections are dirty then mark this object as dirty as well.
                return (base.IsDirty ||
                    _providers.IsDirty);
            }
        }

        #endregion

        #region Concurrency

        /// <summary>
        /// Returns true if the specified provider is a member of this team
        /// </summary>
        public bool ProviderIsMember(Provider provider)
        {
            // This checks the database, not the Providers collection in memory. Members added or
            // removed but not yet saved are not reflected, and the provider must not be null.
            string select = @"SELECT ProviderID FROM ProviderTeam WHERE TeamID = @TeamID AND ProviderID = @ProviderID";
            DbParameter[] parameters = new DbParameter[2];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@TeamID", _teamID);
            parameters[1] = Common.CurrentDataProvider.CreateParameter("@ProviderID", provider.ProviderID);
            DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, select, parameters);
            // Any returned row counts as membership, so duplicate rows in ProviderTeam still just
            // give true.
            bool result = reader.Read();
            reader.Close();
            return result;
        }

        #endregion


        #region Validation Rules

        /// <summary>
        /// Add instance rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Description is required and may be at most 100 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "Description");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 100));
        }

        #endregion

        #region Single Self Factory

        /// <summary>
        /// Returns a collection of all of the teams in the database.
        /// </summary>
        public static TeamCollection GetAll()
        {
            // The second set lists every provider and team pair, with TeamID, so FillAll can hand
            // each team its members. A provider who is on two teams appears twice. Teams with no
            // members come only from the first set. Members are ordered by last name, then first
            // name.
            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM Team ORDER BY Description;
        SELECT Provider.*, ProviderTeam.TeamID FROM Provider INNER JOIN ProviderTeam ON Provider.ProviderID = ProviderTeam.ProviderID ORDER BY Provider.LastName, Provider.FirstName");
            TeamCollection item = new TeamCollection();
            item.FillAll(ds);
            return item;
        }

        /// <summary>
        /// Returns a single Team object instantiated from the database based on the team ID.
        /// </summary>
        public static Team GetByID(int id)
        {
            DbParameter[] parameters = new DbParameter[1];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@TeamID", id);
            // Both queries are limited to the same TeamID, so only this team's members are loaded.
            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM Team WHERE TeamID = @TeamID;
        SELECT Provider.*, ProviderTeam.TeamID FROM Provider INNER JOIN ProviderTeam ON Provider.ProviderID = ProviderTeam.ProviderID
        WHERE ProviderTeam.TeamID = @TeamID", parameters);
            // Null is returned only when no team row exists. A team with no members is still
            // returned, with no providers.
            if (ds.Tables[0].Rows.Count != 0)
            {
                Team item = new Team();
                item.FillAll(ds);
                return item;
            }
            else return null;
        }

        /// <summary>
        /// Returns a single Team object instantiated from the database based on the team GUID.
        /// </summary>
        public static Team GetByGuid(Guid teamGuid)
        {
            DbParameter[] parameters = new DbParameter[1];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@TeamGUID", teamGuid);
            // ProviderTeam stores only TeamID, so the GUID is turned into a TeamID through a
            // subquery.
            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM Team WHERE TeamGUID = @TeamGUID;
        SELECT Provider.*, ProviderTeam.TeamID FROM Provider INNER JOIN ProviderTeam ON Provider.ProviderID = ProviderTeam.ProviderID
        WHERE ProviderTeam.TeamID IN (SELECT Team.TeamID FROM Team WHERE TeamGUID = @TeamGUID)", parameters);
            if (ds.Tables[0].Rows.Count != 0)
            {
                Team item = new Team();
                item.FillAll(ds);
                return item;
            }
            else return null;
        }

        #endregion
    }

    #endregion
}
