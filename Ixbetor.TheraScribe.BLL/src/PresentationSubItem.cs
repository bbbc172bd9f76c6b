/*
 * Stores sub-notes under a presentation note in two levels, for one note identified by group,
 * problem, definition, presentation group and note numbers. A child note has a null ChildItemOrder
 * and is ordered by SubItemOrder. A grandchild note repeats its parent child's SubItemOrder and
 * has its own ChildItemOrder. The static get methods read matching rows into a collection through
 * the current data provider. The add methods take the highest existing order in the same scope,
 * add one, then build and save a new object.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

using BS = FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
	#region PresentationSubItem Collection
	[Serializable]
	public class PresentationSubItemCollection : BusinessList<PresentationSubItem>
	{
	}
	#endregion

	#region PresentationSubItem Class
	[Serializable]
	public class PresentationSubItem : BusinessObject<PresentationSubItem>
	{
		#region Member Variables
		private int _presentationSubItemID = 0;
		private int _groupID = 0;
		private int _problemNumber = 0;
		private int _definitionNumber = 0;
		private int _presentationGroupNumber = 0;
		private int _presentationNoteNumber = 0;
		private int _subItemOrder = 0;
		/// <summary>
		/// Null marks a child-level note; a value marks a grandchild of the child whose
		/// SubItemOrder it shares.
		/// </summary>
		private int? _childItemOrder = null;
		private string _description = null;
		#endregion

		#region Saving Methods
		public override object GetPrimaryKey()
		{
			return _presentationSubItemID;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns only child-level rows that match all five key numbers, ordered by SubItemOrder;
		/// the reader is closed and disposed after Fill.
		/// </summary>
		public static PresentationSubItemCollection GetChildNotes(int groupID, int problemNumber, int definitionNumber, int presentationGroupNumber, int presentationNoteNumber)
		{
			DbDataReader dr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text,@"        
        SELECT     PresentationSubItem.* FROM PresentationSubItem
          WHERE      GroupID = " + groupID + " AND ProblemNumber = "+problemNumber+" AND DefinitionNumber = "+definitionNumber+" AND PresentationGroupNumber = "+presentationGroupNumber+" AND PresentationNoteNumber = "+presentationNoteNumber+" AND ChildItemOrder Is NULL  \r\n      ORDER BY SubItemOrder");

			PresentationSubItemCollection isc = new PresentationSubItemCollection();
			isc.Fill(dr);
			dr.Close();
			dr.Dispose();
			return isc;
		}
		public static PresentationSubItem AddChildNote(int groupID, int problemNumber, int definitionNumber, int presentationGroupNumber, int presentationNoteNumber, string text)
		{
			// All five key numbers and the null ChildItemOrder limit the maximum to this note's
			// child notes.
			string sql =" SELECT     Max(SubItemOrder) AS NextID FROM PresentationSubItem\r\n          WHERE      GroupID = " + groupID + " AND ProblemNumber = "+problemNumber+" AND DefinitionNumber = "+definitionNumber+" AND PresentationGroupNumber = "+presentationGroupNumber+" AND PresentationNoteNumber = "+presentationNoteNumber+" AND ChildItemOrder Is NULL";
			// The next order is that maximum plus one; for example, existing orders 1, 2 and 4
			// give 5.
			int isID =Convert.ToInt32(Common.CurrentDataProvider.ExecuteScalar(sql,0))+1;

			PresentationSubItem isi = CreateNew();
            isi.GroupID = groupID;
            isi.ProblemNumber = problemNumber;
            isi.DefinitionNumber = definitionNumber;
            isi.PresentationGroupNumber = presentationGroupNumber;
            isi.PresentationNoteNumber = presentationNoteNumber;
            isi.SubItemOrder = isID;
            isi.Description = text;
            // Save runs before the object is returned, so the caller gets a stored object.
            isi.Save();
			return isi;
		}
		/// <summary>
		/// Returns the grandchildren under one child note, meaning rows with that SubItemOrder and
		/// a non-null ChildItemOrder, ordered by ChildItemOrder.
		/// </summary>
		public static PresentationSubItemCollection GetGrandchildNotes(int groupID, int problemNumber, int definitionNumber, int presentationGroupNumber, int presentationNoteNumber, int subItemOrder)
		{
			DbDataReader dr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text,@"        
        SELECT     PresentationSubItem.* FROM PresentationSubItem
          WHERE      GroupID = "+groupID+" AND ProblemNumber = "+problemNumber+" AND DefinitionNumber = "+definitionNumber+" AND PresentationGroupNumber = "+presentationGroupNumber+" AND PresentationNoteNumber = "+presentationNoteNumber+" AND SubItemOrder = "+subItemOrder+" AND ChildItemOrder Is Not NULL  \r\n      ORDER BY ChildItemOrder");

			PresentationSubItemCollection isc = new PresentationSubItemCollection();
			isc.Fill(dr);
			dr.Close();
			dr.Dispose();
			return isc;
		}
		public static PresentationSubItem AddGrandChildNote(int groupID, int problemNumber, int definitionNumber, int presentationGroupNumber, int presentationNoteNumber, int subitemNumber, string text)
		{
			string sql =" SELECT     Max(ChildItemOrder) AS NextID FROM PresentationSubItem\r\n          WHERE      GroupID = " + groupID + " AND ProblemNumber = "+problemNumber+" AND DefinitionNumber = "+definitionNumber+" AND PresentationGroupNumber = "+presentationGroupNumber+" AND PresentationNoteNumber = "+presentationNoteNumber+" AND SubItemOrder = "+subitemNumber+" AND ChildItemOrder Is Not NULL";
			// The maximum is taken only over grandchildren of the same child, so each child
			// numbers its own grandchildren; existing 1 and 3 give 4.
			int isID =Convert.ToInt32(Common.CurrentDataProvider.ExecuteScalar(sql,0))+1;

			PresentationSubItem isi = CreateNew();
            isi.GroupID = groupID;
            isi.ProblemNumber = problemNumber;
            isi.DefinitionNumber = definitionNumber;
            isi.PresentationGroupNumber = presentationGroupNumber;
            isi.PresentationNoteNumber = presentationNoteNumber;
			// The parent child's SubItemOrder is reused so that GetGrandchildNotes can find this
			// row again.
			isi.SubItemOrder = subitemNumber;
            isi.ChildItemOrder = isID;
            isi.Description = text;
            isi.Save();
			return isi;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The primary key has no public setter; GetPrimaryKey returns it.
		/// </summary>
		public int PresentationSubItemID
		{
			get{ return _presentationSubItemID; }
		}

		public int GroupID
		{
			get{ return _groupID; }
			set
			{
				if(value != _groupID)
				{
					_groupID = value;
					PropertyHasChanged();
				}
			}
		}
		public int ProblemNumber
		{
			get{ return _problemNumber; }
			set
			{
				if(value != _problemNumber)
				{
					_problemNumber = value;
					PropertyHasChanged();
				}
			}
		}
		public int DefinitionNumber
		{
			get{ return _definitionNumber; }
			set
			{
				if(value != _definitionNumber)
				{
					_definitionNumber = value;
					PropertyHasChanged();
				}
			}
		}
		public int PresentationGroupNumber
		{
			get{ return _presentationGroupNumber; }
			set
			{
				if(value != _presentationGroupNumber)
				{
					_presentationGroupNumber = value;
					PropertyHasChanged();
				}
			}
		}
		public int PresentationNoteNumber
		{
			get{ return _presentationNoteNumber; }
			set
			{
				if(value != _presentationNoteNumber)
				{
					_presentationNoteNumber = value;
					PropertyHasChanged();
				}
			}
		}
		/// <summary>
		/// Child notes are numbered by this value, and grandchildren copy their parent child's
		/// value here.
		/// </summary>
		public int SubItemOrder
		{
			get{ return _subItemOrder; }
			set
			{
				if(value != _subItemOrder)
				{
					_subItemOrder = value;
					PropertyHasChanged();
				}
			}
		}
		/// <summary>
		/// Setting this from null to a number moves the row from the child level to the grandchild
		/// level in both queries.
		/// </summary>
		public int? ChildItemOrder
		{
			get{ return _childItemOrder; }
			set
			{
				if(value != _childItemOrder)
				{
					_childItemOrder = value;
					PropertyHasChanged();
				}
			}
		}
		/// <summary>
		/// No length rule is added for this text, unlike the rules on some other objects.
		/// </summary>
		public string Description
		{
			get{ return _description; }
			set
			{
				if(value != _description)
				{
					_description = value;
					PropertyHasChanged();
				}
			}
		}
		#endregion


	}
	#endregion
}
