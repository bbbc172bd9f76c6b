using System;
using FENRERA.Data.DataProviders;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;

namespace Ixbetor.TheraScribe
{
    /// <summary>The SQL Server edition's menu item: the database connection with its login, configuration and tools.</summary>
    public partial class MainForm
    {
        partial void AddSqlServerMenus()
        {
            if (BLL.Common.EditionMode == EditionMode.Enterprise)
            {
                AddMenuItem("&File", "&Database Connection...", null, databaseConnectionMenuItem_Click, true);
            }
        }

        /// <summary>
        /// The dialog's OK tests the typed connection only while none is open, so the open one is set
        /// aside meanwhile; the program keeps it, and settings the dialog saves apply from the next start.
        /// </summary>
        private void databaseConnectionMenuItem_Click(object sender, EventArgs e)
        {
            DataProvider current = BLL.Common.CurrentDataProvider;
            DatabaseConnect.ConnectedSuccessfully = false;
            using (DatabaseConnectionSQLServer dialog = new DatabaseConnectionSQLServer())
            {
                dialog.ShowDialog(this);
            }
            BLL.Common.CurrentDataProvider = DataProvider.CurrentDataProvider = current;
            DatabaseConnect.ConnectedSuccessfully = true;
        }
    }
}
