/*
 * Builds a fresh Jet database file in the temp folder, creates the MenuGroup, MenuItem and
 * EventLog tables the business objects map to, and makes it the shared current data provider for
 * one test. The constructor and Dispose work as a pair: Dispose clears the MenuGroup lookup,
 * restores the provider that was current before, drops the connection and deletes the file. The
 * test saves a group with one item, reloads it through a navigation collection, saves the item
 * again, then saves an event log entry and checks its generated key.
 */
using System;
using System.IO;
using FENRERA.BLL;
using FENRERA.Data.DataProviders;
using Xunit;

namespace Tests
{
    /// <summary>The mapping mends the library example showed, on a new Jet database as the example makes it.</summary>
    public class ExampleMendTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps parallel or leftover runs from colliding on one file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "example-" + Guid.NewGuid().ToString("N") + ".mdb");
        /// <summary>
        /// Captured at construction so Dispose can put back whatever provider was current before
        /// the test.
        /// </summary>
        private readonly DataProvider _savedProvider = DataProvider.CurrentDataProvider;
        private readonly AccessDataProvider _provider;

        public ExampleMendTests()
        {
            string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _file;
            Jet.JetProviderFactory.Register();
            Jet.JetProviderFactory.CreateDatabase(connection);
            _provider = new AccessDataProvider(connection);
            _provider.ExecuteCommand("CREATE TABLE MenuGroup (MenuGroupID int NOT NULL IDENTITY (1, 1), Name varchar(50) NULL, DisplayOrder int NULL, ImageName varchar(50) NULL)");
            _provider.ExecuteCommand("CREATE TABLE MenuItem (MenuItemID int NOT NULL IDENTITY (1, 1), MenuGroupID int NOT NULL, Name varchar(50) NULL, LinkType char(1) NULL, LinkCode varchar(50) NULL, DisplayOrder int NULL)");
            _provider.ExecuteCommand("CREATE TABLE EventLog (EventID int NOT NULL IDENTITY (1, 1), [Type] tinyint NOT NULL DEFAULT 0, [DateTime] datetime NULL, Source varchar(100) NULL, " +
                "Category varchar(100) NULL, UserID int NULL, Computer varchar(100) NULL, Server varchar(100) NULL, Description memo NULL)");
            DataProvider.CurrentDataProvider = _provider;
            // Cleared at both ends so a MenuGroup lookup cached from another database does not
            // answer for this new file.
            _provider.ClearLookup(typeof(MenuGroup));
        }

        public void Dispose()
        {
            _provider.ClearLookup(typeof(MenuGroup));
            DataProvider.CurrentDataProvider = _savedProvider;
            _provider.ConnectionString = ""; // closes the connection
            File.Delete(_file);
        }

        [Fact]
        public void MenuItemsLinkedToNavigationItemsAndEventLogEntriesSaveUnderTheirKeys()
        {
            MenuGroup group = new MenuGroup { Name = "Clients" };
            group.MenuItems.Add(new MenuItem { Name = "Client list", LinkType = LinkType.Delegate, LinkCode = "Clients" });
            group.Save();
            // The collection holds one entry named like the item's LinkCode, and the assertion
            // below checks that the loaded item is linked to it; [0] twice takes the only group
            // and its only item.
            MenuItem item = MenuGroup.GetAll(new NavigationItemCollection { new NavigationItem("Clients", "Client") })[0].MenuItems[0];
            Assert.Equal("Clients", item.NavigationItem.Name);
            item.Name = "All clients";
            item.Save(); // the navigation item is no column
            Assert.Equal("All clients", _provider.ExecuteScalar("SELECT Name FROM MenuItem"));

            EventLog entry = new EventLog { Source = "Tests", DateTime = new DateTime(2026, 1, 5) };
            entry.Save();
            // The table is new, so its identity column starts at 1 and the first saved entry gets
            // EventID 1, which ToString shows after the type name.
            Assert.Equal(1, entry.EventID);
            Assert.Equal("EventLog:1", entry.ToString());
        }
    }
}
