/*
 * Turns a list of events into a paged schedule table. LoadData works out the date range from the
 * view type, expands the events into appointments, keeps those of listed providers and builds one
 * text row per appointment. ShowPages and the PrintDocument both call DrawPage, which advances
 * _nextRow, a cursor over the rows that each of them resets before drawing the first page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using Ixbetor.TheraScribe.BLL;
using Appointment = DevExpress.XtraScheduler.Appointment;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// The printable schedule: the events of the range the scheduler shows (the day, work week, week
	/// or month around its date), recurring series as their occurrences, one row each by provider and
	/// start, in a print preview with a Print button. The preview draws the pages itself, so it
	/// shows with no printer installed.
	/// </summary>
	public class SchedulerReport : Form
	{
		private Panel _preview = new Panel();
		private PrintDocument _document = new PrintDocument();
		private List<string[]> _rows = new List<string[]>();
		private string _title;
		private int _nextRow;

		private static readonly string[] Headings = { "Provider", "Date", "Start", "End", "Event" };
		private static readonly int[] Widths = { 150, 80, 70, 70, 280 };
		private static readonly StringFormat CellFormat = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };

		public SchedulerReport()
		{
			Text = "Print Preview";
			ClientSize = new Size(820, 640);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ToolStrip toolStrip = new ToolStrip();
			toolStrip.Items.Add("&Print...", null, Print);
			toolStrip.Items.Add("&Close", null, delegate { Close(); });
			_preview.Dock = DockStyle.Fill;
			_preview.AutoScroll = true;
			_preview.BackColor = Color.Gray;
			// ShowPages leaves the cursor past the last row, so without this reset a print would
			// come out with no rows.
			_document.BeginPrint += delegate { _nextRow = 0; };
			_document.PrintPage += delegate(object sender, PrintPageEventArgs e) { e.HasMorePages = DrawPage(e.Graphics, e.MarginBounds); };
			Controls.Add(_preview);
			Controls.Add(toolStrip);
		}

		/// <summary>The rows of the events of the range shown by the view type around the date.</summary>
		public void LoadData(EventCollection events, ProviderCollection providers, DateTime date, SchedulerViewType viewType)
		{
			DateTime first = date.Date, last = date.Date;
			DayOfWeek firstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			if (viewType == SchedulerViewType.WorkWeek)
			{
				// Adding 7 before the modulo keeps the day count from going negative: a Wednesday
				// gives (3 - 1 + 7) % 7 = 2, back to Monday, and a Sunday gives 6, back to the
				// Monday before it.
				first = date.Date.AddDays(-(((int)date.DayOfWeek - (int)DayOfWeek.Monday + 7) % 7));
				last = first.AddDays(4);
			}
			else if (viewType == SchedulerViewType.Week)
			{
				// Same count against the culture's first day of the week, so the week shown
				// matches the scheduler's week view.
				first = date.Date.AddDays(-(((int)date.DayOfWeek - (int)firstDay + 7) % 7));
				last = first.AddDays(6);
			}
			else if (viewType == SchedulerViewType.Month)
			{
				first = new DateTime(date.Year, date.Month, 1);
				// The first of the next month minus one day is the last day of this month,
				// whatever its length.
				last = first.AddMonths(1).AddDays(-1);
			}
			_title = "Schedule " + first.ToShortDateString() + (last != first ? " - " + last.ToShortDateString() : "");

			SchedulerStorage storage = new SchedulerStorage();
			storage.Appointments.Mappings.AllDay = "IsAllDayEvent";
			storage.Appointments.Mappings.End = "End";
			storage.Appointments.Mappings.Start = "Start";
			storage.Appointments.Mappings.Subject = "Subject";
			storage.Appointments.Mappings.ResourceId = "ProviderID";
			storage.Appointments.Mappings.RecurrenceInfo = "RecurrenceXML";
			storage.Appointments.Mappings.Type = "RecurrenceType";
			storage.Appointments.DataSource = events;
			_rows.Clear();
			// With no events no rows are built, yet ShowPages still draws one page holding the
			// title and headings.
			if (events != null)
			{
				// The storage maps the event properties and expands recurring series; the filter
				// keeps appointments that start before the day after the last and end no earlier
				// than the first midnight.
				foreach (Appointment a in storage.GetAppointments(first, last.AddDays(1)).Where(a => a.Start < last.AddDays(1) && a.End >= first).OrderBy(a => a.Start))
				{
					// ResourceId holds an object, so Equals compares the boxed value; events whose
					// provider is not listed are left out.
					Provider provider = providers.Cast<Provider>().FirstOrDefault(p => p.ProviderID.Equals(a.ResourceId));
					if (provider == null) continue;
					_rows.Add(new string[] { provider.FullName, a.Start.ToShortDateString(), a.AllDay ? "All day" : a.Start.ToShortTimeString(), a.AllDay ? "" : a.End.ToShortTimeString(), a.Subject });
				}
			}
			// OrderBy is stable, so the rows of one provider stay in start order.
			_rows = _rows.OrderBy(r => r[0]).ToList();
			ShowPages();
		}

		/// <summary>Draws the pages on letter-sized images (100 dots an inch, inch margins), one under the other.</summary>
		private void ShowPages()
		{
			_preview.Controls.Clear();
			_nextRow = 0;
			int top = 10;
			bool more = true;
			while (more)
			{
				// At 100 dots an inch this is 8.5 by 11 inches; the 650-pixel-wide margin
				// rectangle equals the sum of Widths, 150 + 80 + 70 + 70 + 280 = 650.
				Bitmap page = new Bitmap(850, 1100);
				using (Graphics g = Graphics.FromImage(page))
				{
					g.Clear(Color.White);
					more = DrawPage(g, new Rectangle(100, 100, 650, 900));
				}
				PictureBox box = new PictureBox { Image = page, Size = page.Size, Location = new Point(10, top) };
				_preview.Controls.Add(box);
				top += page.Height + 10;
			}
		}

		private void Print(object sender, EventArgs e)
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = _document;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					_document.Print();
				}
			}
		}

		/// <summary>Draws the next rows that fit; true while rows are left for another page.</summary>
		private bool DrawPage(Graphics g, Rectangle margins)
		{
			int x = margins.Left, y = margins.Top;
			using (Font titleFont = new Font("Arial", 14, FontStyle.Bold))
			using (Font bold = new Font("Arial", 9, FontStyle.Bold))
			using (Font font = new Font("Arial", 9))
			{
				g.DrawString(_title, titleFont, Brushes.Black, x, y);
				y += 34;
				DrawRow(g, Headings, bold, x, y);
				y += 20;
				g.DrawLine(Pens.Black, x, y - 3, x + Widths.Sum(), y - 3);
				// A row is drawn only while its 18 pixels still fit above the bottom margin; the
				// rest wait for the next page.
				while (_nextRow < _rows.Count && y + 18 < margins.Bottom)
				{
					DrawRow(g, _rows[_nextRow++], font, x, y);
					y += 18;
				}
			}
			return _nextRow < _rows.Count;
		}

		private static void DrawRow(Graphics g, string[] cells, Font font, int x, int y)
		{
			for (int i = 0; i < cells.Length; i++)
			{
				// Each cell is 4 pixels narrower than its column to leave a gap, and long text is
				// cut with an ellipsis rather than wrapped.
				g.DrawString(cells[i], font, Brushes.Black, new RectangleF(x, y, Widths[i] - 4, 18), CellFormat);
				x += Widths[i];
			}
		}
	}
}
