using System;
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

        private void databaseConnectionMenuItem_Click(object sender, EventArgs e)
        {
            using (DatabaseConnectionSQLServer dialog = new DatabaseConnectionSQLServer())
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
