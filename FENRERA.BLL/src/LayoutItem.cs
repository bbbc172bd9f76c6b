/*
 * Holds one element of a form layout: its kind, grid position and spans, size, text, spacing,
 * anchoring, and an optional bound field or nested layout. Each persisted setter stores the new
 * value and calls MarkDirty only when it differs, so assigning an equal value leaves the object
 * clean. Anchor packs four edge flags into one nullable integer that the AnchorLeft, AnchorTop,
 * AnchorRight and AnchorBottom properties read and toggle. Extra attributes arrive as an XML
 * string in _attributes and are parsed into a name-value collection on the first read of
 * Attributes. Control and BoundPropertyName are set without marking the object dirty.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml;

using FENRERA.Data.BusinessObjects;

namespace FENRERA.BLL
{
	/// <summary>
	/// This is a generated BusinessObject.
	/// 
	/// </summary>
	[Serializable()]
	public class LayoutItem : BusinessObject<LayoutItem>
	{
		#region Event Handlers
		#endregion

		#region Declarations

		private int _layoutItemID = default(int);
		private LayoutItemType _layoutItemType = default(LayoutItemType);
		private Field _field = null;
		private int _rowNumber = default(int);
		private int _columnNumber = default(int);
		private int? _rowSpan = default(int?);
		private int? _columnSpan = default(int?);
		private int? _width = default(int?);
		private int? _height = default(int?);
		private string _text = null;
		private Layout _contentLayout = null;
		private bool _readOnly = default(bool);
		private string _padding = null;
		private string _margin = null;
		private LayoutItem _parentLayoutItem = null;
		private int? _anchor = default(int?);
		private string _attributes = null;
		/// <summary>
		/// Parsed form of _attributes, filled only by the Attributes getter and returned by it on
		/// every read.
		/// </summary>
		[Column(false)]
		private NameValueCollection _attributeList = new NameValueCollection();
		/// <summary>
		/// Set after the first parse so the XML is read at most once; while _attributes is null or
		/// empty it stays false and Attributes returns the empty list.
		/// </summary>
		[Column(false)]
		private bool _attributesLoaded = false;
		/// <summary>
		/// Holds whatever control object a caller attaches; its setter skips MarkDirty, and the
		/// field is tagged NotUndoable.
		/// </summary>
		[Column(false), NotUndoable]
		private object _control = null;
		private string _boundPropertyName = null;


		#endregion

		#region Properties
		public int LayoutItemID
		{
			get { return _layoutItemID; }
		}


		public LayoutItemType Type
		{
			get { return _layoutItemType; }
			set
			{
				if (value != _layoutItemType)
				{
					_layoutItemType = value;
					MarkDirty();
				}
			}
		}

		public Field Field
		{
			get { return _field; }
			set
			{
				if (value != _field)
				{
					_field = value;
					MarkDirty();
				}
			}
		}

		public object Control
		{
			get { return _control; }
			set
			{
				_control = value;
			}
		}

		public int RowNumber
		{
			get { return _rowNumber; }
			set
			{
				if (value != _rowNumber)
				{
					_rowNumber = value;
					MarkDirty();
				}
			}
		}

		public int ColumnNumber
		{
			get { return _columnNumber; }
			set
			{
				if (value != _columnNumber)
				{
					_columnNumber = value;
					MarkDirty();
				}
			}
		}

		public int? RowSpan
		{
			get { return _rowSpan; }
			set
			{
				if (value != _rowSpan)
				{
					_rowSpan = value;
					MarkDirty();
				}
			}
		}

		public int? ColumnSpan
		{
			get { return _columnSpan; }
			set
			{
				if (value != _columnSpan)
				{
					_columnSpan = value;
					MarkDirty();
				}
			}
		}

		public int? Width
		{
			get { return _width; }
			set
			{
				if (value != _width)
				{
					_width = value;
					MarkDirty();
				}
			}
		}

		public int? Height
		{
			get { return _height; }
			set
			{
				if (value != _height)
				{
					_height = value;
					MarkDirty();
				}
			}
		}

		public string Text
		{
			get { return _text; }
			set
			{
				if (value != _text)
				{
					_text = value;
					MarkDirty();
				}
			}
		}

		public Layout ContentLayout
		{
			get { return _contentLayout; }
			set
			{
				if (value != _contentLayout)
				{
					_contentLayout = value;
					MarkDirty();
				}
			}
		}

		public LayoutItem ParentLayoutItem
		{
			get { return _parentLayoutItem; }
			set
			{
				if (value != _parentLayoutItem)
				{
					_parentLayoutItem = value;
					MarkDirty();
				}
			}
		}

		/// <summary>
		/// Gives the parent's ToString text, which is its field name or else its Text, or an empty
		/// string when there is no parent.
		/// </summary>
		public string ParentLayoutItemSortString
		{
			get
			{
				if (_parentLayoutItem != null)
				{
					return _parentLayoutItem.ToString();
				}
				return "";
			}
		}

		public int? Anchor
		{
			get { return _anchor; }
			// The setter is private, so callers change anchoring only through the four edge flags:
			// 1 top, 2 bottom, 4 left, 8 right.
			private set
			{
				if (value != _anchor)
				{
					_anchor = value;
					MarkDirty();
				}
			}
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				if (value != _readOnly)
				{
					_readOnly = value;
					MarkDirty();
				}
			}
		}

		public string Padding
		{
			get { return _padding; }
			set
			{
				if (value != _padding)
				{
					_padding = value;
					MarkDirty();
				}
			}
		}


		public string Margin
		{
			get { return _margin; }
			set
			{
				if (value != _margin)
				{
					_margin = value;
					MarkDirty();
				}
			}
		}

		public bool AnchorLeft
		{
			// While Anchor is null no flag is set. Setting a flag starts from 0, and clearing
			// one leaves a null Anchor null.
			get { return Anchor != null ? (Anchor & 4) == 4 : false; }
			set
			{
				if (!value)
				{
					// Subtracting Anchor & 4 clears just that bit: for Anchor 13 (8+4+1) it gives
					// 13 - 4 = 9, and when the bit is already clear it subtracts 0.
					Anchor -= Anchor & 4;
				}
				else
				{
					Anchor = (Anchor ?? 0) | 4;
				}
			}
		}

		/// <summary>
		/// Bit 1, handled the same way as AnchorLeft.
		/// </summary>
		public bool AnchorTop
		{
			get { return Anchor != null ? (Anchor & 1) == 1 : false; }
			set
			{
				if (!value)
				{
					Anchor -= Anchor & 1;
				}
				else
				{
					Anchor = (Anchor ?? 0) | 1;
				}
			}
		}

		/// <summary>
		/// Bit 8, handled the same way as AnchorLeft.
		/// </summary>
		public bool AnchorRight
		{
			get { return Anchor != null ? (Anchor & 8) == 8 : false; }
			set
			{
				if (!value)
				{
					Anchor -= Anchor & 8;
				}
				else
				{
					Anchor = (Anchor ?? 0) | 8;
				}
			}
		}

		/// <summary>
		/// Bit 2, handled the same way as AnchorLeft.
		/// </summary>
		public bool AnchorBottom
		{
			get { return Anchor != null ? (Anchor & 2) == 2 : false; }
			set
			{
				if (!value)
				{
					Anchor -= Anchor & 2;
				}
				else
				{
					Anchor = (Anchor ?? 0) | 2;
				}
			}
		}

		public NameValueCollection Attributes
		{
			get
			{

				// Each child element named Attribute adds its name and value attributes; other
				// child nodes are ignored. A repeated name adds a second value under the same key
				// of the NameValueCollection.
				if (!_attributesLoaded && !string.IsNullOrEmpty(_attributes))
				{
					XmlDocument xmlDoc = new XmlDocument();
					// With no resolver, LoadXml does not fetch external resources referenced by
					// the XML.
					xmlDoc.XmlResolver = null;
					xmlDoc.LoadXml(_attributes);
					// The element holding the Attribute nodes must be the document's first child
					// node; a leading declaration or comment would be taken instead and yield no
					// entries.
					XmlNode root = xmlDoc.ChildNodes[0];
					foreach (XmlNode node in root.ChildNodes)
					{
						if (node.Name == "Attribute")
						{
							_attributeList.Add(node.Attributes["name"].Value, node.Attributes["value"].Value);
						}
					}

					_attributesLoaded = true;
				}
				return _attributeList;
			}
		}
		public string BoundPropertyName
		{
			get { return _boundPropertyName; }
			set { _boundPropertyName = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows the bound field's name when there is one, otherwise the item's Text, which may be
		/// null.
		/// </summary>
		public override string ToString()
		{
			if (Field != null)
			{
				return Field.Name;
			}
			return Text;
		}
		#endregion
	}
}
