// Example of the library calls the program itself does not make: FENRERA.Security's users, roles and
// features, and FENRERA.BLL's menus and event log, on a new Jet database made through the Jet stand-in
// with the tables these classes map. Prints what each call gives.
// Usage: LibraryExamples [database file]   (default: examples.mdb in the temp folder, made anew)
using System;
using System.Data;
using System.IO;
using FENRERA.BLL;
using FENRERA.Data.DataProviders;
using FENRERA.Security;
using Jet;

/// <summary>
/// Main creates the database and its tables, makes the AccessDataProvider the static
/// DataProvider.CurrentDataProvider, and then runs Security, Menus and Log in turn, each printing
/// what the library calls return. Security must run before Log, because the user it signs in
/// becomes the User of the event that Log writes. Menus shares no objects with the other two. The
/// provider's connection is closed only after all three have finished.
/// </summary>
static class Program
{
    // The tables and columns the classes map: a field _fooBar is column FooBar, a reference field
    // _user is UserID, a child list's rows carry the parent's key, a many-to-many list is a link table.
    static readonly string[] Tables =
    {
        "CREATE TABLE Feature (FeatureID int NOT NULL IDENTITY (1, 1), FeatureCode varchar(50) NULL, Name varchar(100) NULL)",
        "CREATE TABLE Role (RoleID int NOT NULL IDENTITY (1, 1), Name varchar(50) NULL, Description varchar(255) NULL, IsAdmin bit NOT NULL DEFAULT 0)",
        "CREATE TABLE [User] (UserID int NOT NULL IDENTITY (1, 1), FirstName varchar(50) NULL, LastName varchar(50) NULL, UserName varchar(50) NULL, " +
            "Password varchar(50) NULL, WindowsUserName varchar(100) NULL, Email varchar(100) NULL, IsActive bit NOT NULL DEFAULT 0)",
        "CREATE TABLE RoleFeature (RoleID int NOT NULL, FeatureID int NOT NULL)",
        "CREATE TABLE UserRole (UserID int NOT NULL, RoleID int NOT NULL)",
        "CREATE TABLE MenuGroup (MenuGroupID int NOT NULL IDENTITY (1, 1), Name varchar(50) NULL, DisplayOrder int NULL, ImageName varchar(50) NULL)",
        "CREATE TABLE MenuItem (MenuItemID int NOT NULL IDENTITY (1, 1), MenuGroupID int NOT NULL, Name varchar(50) NULL, LinkType char(1) NULL, " +
            "LinkCode varchar(50) NULL, DisplayOrder int NULL)",
        "CREATE TABLE EventLog (EventID int NOT NULL IDENTITY (1, 1), [Type] tinyint NOT NULL DEFAULT 0, [DateTime] datetime NULL, Source varchar(100) NULL, " +
            "Category varchar(100) NULL, UserID int NULL, Computer varchar(100) NULL, Server varchar(100) NULL, Description memo NULL)"
    };

    static int Main(string[] args)
    {
        // With no argument the database is examples.mdb in the temp folder. A path that is given
        // goes into the connection string as it stands.
        string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "examples.mdb");
        string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Jet OLEDB:Database Password=example";
        // File.Delete does not throw when the file is missing, so a first run and a repeated run
        // both go on to create a new, empty database.
        File.Delete(file);
        JetProviderFactory.Register();
        JetProviderFactory.CreateDatabase(connection);
        AccessDataProvider provider = new AccessDataProvider(connection);
        // This is set before the tables are made and before any entity is saved, and Log later
        // reads back through this same static provider.
        DataProvider.CurrentDataProvider = provider;
        // Each CREATE TABLE runs once on the new database, in the order of Tables.
        foreach (string sql in Tables)
            provider.ExecuteCommand(sql);
        Console.WriteLine("Database: " + file);

        User user = Security();
        Menus();
        Log(user);
        provider.CloseConnection();
        return 0;
    }

    /// <summary>Two roles with features, a user in one of them, then sign-in and the checks a caller makes.</summary>
    static User Security()
    {
        Console.WriteLine("== Users, roles and features ==");
        Feature notes = new Feature { FeatureCode = "NOTES", Name = "Write progress notes" };
        Feature billing = new Feature { FeatureCode = "BILLING", Name = "Send bills" };
        notes.Save();
        billing.Save();

        Role therapist = new Role { Name = "Therapist", Description = "Sees clients" };
        therapist.Features.Add(notes);
        therapist.Save();
        // Office gets BILLING, but no user is given Office. Ann is in Therapist, which has only
        // NOTES, so the checks below test one role and one feature she holds and one of each she
        // does not.
        Role office = new Role { Name = "Office", Description = "Runs the front desk" };
        office.Features.Add(billing);
        office.Save();

        User user = new User { FirstName = "Ann", LastName = "Lee", UserName = "alee", Password = "s3cret", IsActive = true };
        user.Roles.Add(therapist);
        user.Save();
        Console.WriteLine("Saved roles " + therapist.RoleID + " and " + office.RoleID + ", user " + user.UserID);

        User signedIn = User.Authenticate("alee", "s3cret");
        Console.WriteLine("Authenticate(alee, s3cret): " + (signedIn == null ? "refused" : signedIn.FullName));
        // This tests a wrong password for an existing user name, using the same null-means-refused
        // test as above.
        Console.WriteLine("Authenticate(alee, wrong): " + (User.Authenticate("alee", "wrong") == null ? "refused" : "signed in"));
        Console.WriteLine("IsInRole(Therapist): " + signedIn.IsInRole("Therapist"));
        Console.WriteLine("IsInRole(Office): " + signedIn.IsInRole("Office"));
        Console.WriteLine("HasFeature(NOTES): " + signedIn.HasFeature("NOTES"));
        Console.WriteLine("HasFeature(BILLING): " + signedIn.HasFeature("BILLING"));
        // For each user, GetAll prints the number of roles loaded with it. Here there is only the
        // one user.
        foreach (User u in User.GetAll())
            Console.WriteLine("GetAll: " + u.UserName + " in " + u.Roles.Count + " role(s)");
        return signedIn;
    }

    /// <summary>Menu groups with items that name navigation items, loaded and linked, then written as XML.</summary>
    static void Menus()
    {
        Console.WriteLine("== Menus ==");
        MenuGroup clients = new MenuGroup { Name = "Clients", DisplayOrder = 1, ImageName = "Client" };
        clients.MenuItems.Add(new MenuItem { Name = "Client list", LinkType = LinkType.Delegate, LinkCode = "Clients", DisplayOrder = 1 });
        clients.MenuItems.Add(new MenuItem { Name = "Scheduler", LinkType = LinkType.Delegate, LinkCode = "Scheduler", DisplayOrder = 2 });
        clients.Save();
        MenuGroup reports = new MenuGroup { Name = "Reports", DisplayOrder = 2, ImageName = "Report" };
        reports.MenuItems.Add(new MenuItem { Name = "Caseload", LinkType = LinkType.Delegate, LinkCode = "Caseload", DisplayOrder = 1 });
        reports.Save();

        // Navigation items are made for Clients and Scheduler only. Nothing here names Caseload,
        // the LinkCode of the Reports item, so that is the item expected to print "(no navigation
        // item)".
        NavigationItemCollection navigationItems = new NavigationItemCollection();
        navigationItems.Add(new NavigationItem("Clients", "Client"));
        navigationItems.Add(new NavigationItem("Scheduler", "Scheduler"));
        foreach (MenuGroup group in MenuGroup.GetAll(navigationItems))
            foreach (MenuItem item in group.MenuItems)
                Console.WriteLine(group.Name + " / " + item.Name + " -> " + (item.NavigationItem == null ? "(no navigation item)" : item.NavigationItem.Name));

        // The XML is read back into a DataSet only to count the rows of its MenuGroup and MenuItem
        // tables. Two groups and three items were saved above.
        string xml = Path.Combine(Path.GetTempPath(), "menus.xml");
        MenuGroup.SaveToXml(xml);
        DataSet read = new DataSet();
        read.ReadXml(xml);
        Console.WriteLine("SaveToXml: " + xml + " holds " + read.Tables["MenuGroup"].Rows.Count + " groups, " + read.Tables["MenuItem"].Rows.Count + " items");
    }

    /// <summary>One event log entry written, then read back.</summary>
    static void Log(User user)
    {
        Console.WriteLine("== Event log ==");
        // Type 2 goes into the tinyint Type column, and the timestamp is fixed rather than the
        // current time. User is the user that Security signed in.
        EventLog entry = new EventLog { Type = 2, DateTime = new DateTime(2026, 1, 5, 9, 30, 0), Source = "Examples", Category = "Sign-in",
            User = user, Computer = Environment.MachineName, Server = "local", Description = user.UserName + " signed in" };
        entry.Save();
        Console.WriteLine("Saved event " + entry.EventID);

        EventLogCollection log = new EventLogCollection();
        // The entries are read with a plain SELECT through the static provider rather than a
        // library loader. The reader is disposed as soon as Fill has consumed it.
        using (IDataReader reader = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM EventLog"))
            log.Fill(reader);
        // A null User is printed as "(nobody)".
        foreach (EventLog e in log)
            Console.WriteLine("Read event " + e.EventID + ": " + e.DateTime.ToString("yyyy-MM-dd HH:mm") + " " + e.Source + "/" + e.Category + " by "
                + (e.User == null ? "(nobody)" : e.User.UserName) + ": " + e.Description);
    }
}
