/*
 * Stores sub-notes under an intervention note in two levels, for one note identified by group,
 * problem, intervention and note numbers. A child note has a null ChildItemOrder and is ordered by
 * SubItemOrder. A grandchild note repeats its parent child's SubItemOrder and has its own
 * ChildItemOrder. The static get methods read matching rows into a collection through the current
 * data provider. The add methods take the highest existing order in the same scope, add one, then
 * build and save a new object.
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
	#region InterventionSubItem Collection
	[Serializable]
	public class InterventionSubItemCollection : BusinessList<InterventionSubItem>
	{
	}
	#endregion

	#region InterventionSubItem Class
	[Serializable]
	public class InterventionSubItem : BusinessObject<InterventionSubItem>
	{
		#region Member Variables
		private int _interventionSubItemID = 0;
		private int _groupID = 0;
		private int _problemNumber = 0;
		private int _interventionNumber = 0;
		private int _interventionNoteNumber = 0;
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
			return _interventionSubItemID;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns only child-level rows of the given note, ordered by SubItemOrder; the reader is
		/// closed and disposed after Fill.
		/// </summary>
		public static InterventionSubItemCollection GetChildNotes(int groupID, int problemNumber, int interventionNumber, int interventionNoteNumber)
		{
			DbDataReader dr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text,@"        
        SELECT     InterventionSubItem.* FROM InterventionSubItem
          WHERE      GroupID = " + groupID + " AND ProblemNumber = "+problemNumber+" AND InterventionNumber = "+interventionNumber+" AND InterventionNoteNumber = "+interventionNoteNumber+" AND ChildItemOrder Is NULL  \r\n      ORDER BY SubItemOrder");

			InterventionSubItemCollection isc = new InterventionSubItemCollection();
			isc.Fill(dr);
			dr.Close();
			dr.Dispose();
			return isc;
		}
		public static InterventionSubItem AddChildNote(int groupID, int problemNumber, int interventionNumber, int interventionNoteNumber, string text)
		{
			string sql =" SELECT     Max(SubItemOrder) AS NextID FROM InterventionSubItem\r\n          WHERE      GroupID = " + groupID + " AND ProblemNumber = "+problemNumber+" AND InterventionNumber = "+interventionNumber+" AND InterventionNoteNumber = "+interventionNoteNumber+" AND ChildItemOrder Is NULL";
			// The next order is the highest SubItemOrder among this note's child notes plus one;
			// for example, existing orders 1, 2 and 4 give 5.
			int isID =Convert.ToInt32(Common.CurrentDataProvider.ExecuteScalar(sql,0))+1;

			InterventionSubItem isi = CreateNew();
            isi.GroupID = groupID;
            isi.ProblemNumber = problemNumber;
            isi.InterventionNumber = interventionNumber;
            isi.InterventionNoteNumber = interventionNoteNumber;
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
		public static InterventionSubItemCollection GetGrandchildNotes(int groupID, int problemNumber, int interventionNumber, int interventionNoteNumber, int subItemOrder)
		{
			DbDataReader dr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text,@"        
        SELECT     InterventionSubItem.* FROM InterventionSubItem
          WHERE      GroupID = "+groupID+" AND ProblemNumber = "+problemNumber+" AND InterventionNumber = "+interventionNumber+" AND InterventionNoteNumber = "+interventionNoteNumber+" AND SubItemOrder = "+subItemOrder+" AND ChildItemOrder Is Not NULL  \r\n      ORDER BY ChildItemOrder");

			InterventionSubItemCollection isc = new InterventionSubItemCollection();
			isc.Fill(dr);
			dr.Close();
			dr.Dispose();
			return isc;
		}
		public static InterventionSubItem AddGrandChildNote(int groupID, int problemNumber, int interventionNumber, int interventionNoteNumber, int subitemNumber, string text)
		{
			string sql =" SELECT     Max(ChildItemOrder) AS NextID FROM InterventionSubItem\r\n          WHERE      GroupID = " + groupID + " AND ProblemNumber = "+problemNumber+" AND InterventionNumber = "+interventionNumber+" AND InterventionNoteNumber = "+interventionNoteNumber+" AND SubItemOrder = "+subitemNumber+" AND ChildItemOrder Is Not NULL";
			// The maximum is taken only over grandchildren of the same child, so each child
			// numbers its own grandchildren; existing 1 and 3 give 4.
			int isID =Convert.ToInt32(Common.CurrentDataProvider.ExecuteScalar(sql,0))+1;

			InterventionSubItem isi = CreateNew();
            isi.GroupID = groupID;
            isi.ProblemNumber = problemNumber;
            isi.InterventionNumber = interventionNumber;
            isi.InterventionNoteNumber = interventionNoteNumber;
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
		public int InterventionSubItemID
		{
			get{ return _interventionSubItemID; }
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
		public int InterventionNumber
		{
			get{ return _interventionNumber; }
			set
			{
				if(value != _interventionNumber)
				{
					_interventionNumber = value;
					PropertyHasChanged();
				}
			}
		}
		public int InterventionNoteNumber
		{
			get{ return _interventionNoteNumber; }
			set
			{
				if(value != _interventionNoteNumber)
				{
					_interventionNoteNumber = value;
					PropertyHasChanged();
				}
			}
		}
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
