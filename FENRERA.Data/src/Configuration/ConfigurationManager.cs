using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FENRERA.Configuration
{
	/// <summary>
	/// The program's per-user settings: a <see cref="Profile"/> kept as the XML file
	/// &lt;application data&gt;\&lt;company&gt;\&lt;AppName&gt;\&lt;AppName&gt;.xml, and the saved bounds of forms.
	/// </summary>
	public static class ConfigurationManager
	{
		private static string _appName;
		private static Profile _profile;

		/// <summary>Names the settings folder and file; set it before the first use. Defaults to the product name.</summary>
		public static string AppName
		{
			get { return _appName ?? Application.ProductName; }
			set { _appName = value; }
		}

		/// <summary>True keeps the file in the roaming application data folder, false in the local one.</summary>
		public static bool UseRoamingFolder { get; set; }

		/// <summary>The profile of the current user, loaded again when AppName or UseRoamingFolder has changed.</summary>
		public static Profile LocalSettingsProfile
		{
			get
			{
				string folder = Path.Combine(Environment.GetFolderPath(UseRoamingFolder
					? Environment.SpecialFolder.ApplicationData : Environment.SpecialFolder.LocalApplicationData),
					Application.CompanyName, AppName);
				string fileName = Path.Combine(folder, AppName + ".xml");
				Profile profile = _profile;
				if (profile == null || profile.FileName != fileName) _profile = profile = new Profile(fileName);
				return profile;
			}
		}

		/// <summary>Gives the form the size, place and state saved by SaveFormBounds, if any. The section is the form's class name.</summary>
		public static void LoadFormBounds(this Form form)
		{
			Profile profile = LocalSettingsProfile;
			string section = form.GetType().Name;
			int width = profile.GetValue(section, "Width", 0), height = profile.GetValue(section, "Height", 0);
			if (width <= 0 || height <= 0) return;
			form.Size = new Size(width, height);
			int left = profile.GetValue(section, "Left", int.MinValue), top = profile.GetValue(section, "Top", int.MinValue);
			Rectangle bounds = new Rectangle(left, top, width, height);
			// A place that no screen shows any more (a monitor was removed) is not used.
			if (left != int.MinValue && top != int.MinValue && Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
			{
				form.StartPosition = FormStartPosition.Manual;
				form.Location = bounds.Location;
			}
			if (profile.GetValue(section, "Maximized", false)) form.WindowState = FormWindowState.Maximized;
		}

		/// <summary>Stores the form's normal bounds and whether it is maximized.</summary>
		public static void SaveFormBounds(this Form form)
		{
			Profile profile = LocalSettingsProfile;
			string section = form.GetType().Name;
			Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
			profile.SetValue(section, "Left", bounds.Left);
			profile.SetValue(section, "Top", bounds.Top);
			profile.SetValue(section, "Width", bounds.Width);
			profile.SetValue(section, "Height", bounds.Height);
			profile.SetValue(section, "Maximized", form.WindowState == FormWindowState.Maximized);
		}

		/// <summary>The stored text of a value: invariant culture, dates as ISO 8601; null for null.</summary>
		internal static string ToText(object value)
		{
			if (value == null || value is DBNull) return null;
			if (value is DateTime) return ((DateTime)value).ToString("s", CultureInfo.InvariantCulture);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>Stored text read as the default's type; the default when absent or not convertible.</summary>
		internal static T FromText<T>(string text, T defaultValue)
		{
			if (text == null) return defaultValue;
			if (typeof(T) == typeof(string)) return (T)(object)text;
			try { return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture); }
			catch (FormatException) { }
			catch (InvalidCastException) { }
			catch (OverflowException) { }
			return defaultValue;
		}
	}
}
