/*
 * A mail-merge report that lets the base class load its source tag data and then attaches
 * custom-field data to the "Episode" and "Sessions" tags. This extra step runs once per instance.
 */
using System.Windows.Forms;

using Ixbetor.Common.MailMerge;

namespace Ixbetor.TheraScribe.BLL
{
	public class ClinicalRecordDocumentReport : DocumentReport
	{
		private bool _loadedCustom;

		public ClinicalRecordDocumentReport(string fileName)
			: base(fileName)
		{
		}

		public override void LoadSourceTagData(FENRERA.Data.DataProviders.DataProvider dataProvider)
		{
			base.LoadSourceTagData(dataProvider);

			// The flag stops later calls from appending the custom-field data to the same tables
			// again.
			if (!_loadedCustom)
			{
				// Add stuff for custom fields (episode and session)
				foreach(SourceTag tag in this.SourceTags)
				{
					// Tags whose source name is neither "Episode" nor "Sessions" get no custom
					// fields.
					if (tag.SourceName == "Episode")
						Field.AddCustomFieldData(tag.DataTable, CategoryClass.Episode);
					else if (tag.SourceName == "Sessions")
						Field.AddCustomFieldData(tag.DataTable, CategoryClass.Session);
				}
			
				_loadedCustom = true;
			}
		}
	}
}
