// Stand-in for the DevExpress suite (see Editors.cs): the base of controls that host in-place
// editors (the grid), holding the repository items (cell editors) registered with it.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
    public class EditorContainer : DataGridView
    {
        readonly RepositoryItemCollection _repositoryItems = new RepositoryItemCollection();

        public RepositoryItemCollection RepositoryItems { get { return _repositoryItems; } }
    }
}
