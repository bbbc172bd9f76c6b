using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using FENRERA.Data.DataProviders;

namespace FENRERA.Configuration
{
	/// <summary>
	/// Settings by section and entry in a table of the current database, with the columns
	/// [Section], [Entry] and [Value], read and written through DataProvider.CurrentDataProvider.
	/// </summary>
	public class Setting
	{
		private readonly string _table;

		public Setting(string tableName)
		{
			_table = "[" + tableName + "]";
		}

		/// <summary>The entry's value as the default's type; the default when there is no row or its value is null.</summary>
		public T GetValue<T>(string section, string entry, T defaultValue)
		{
			DataProvider provider = DataProvider.CurrentDataProvider;
			string text = null;
			using (DbDataReader reader = provider.ExecuteReader(CommandType.Text,
				"SELECT [Value] FROM " + _table + " WHERE [Section] = @Section AND [Entry] = @Entry",
				new[] { provider.CreateParameter("@Section", section), provider.CreateParameter("@Entry", entry) }))
			{
				if (reader.Read() && !reader.IsDBNull(0)) text = Convert.ToString(reader.GetValue(0), CultureInfo.InvariantCulture);
			}
			return ConfigurationManager.FromText(text, defaultValue);
		}

		/// <summary>Updates the entry's row, or inserts one when there is none.</summary>
		public void SetValue(string section, string entry, object value)
		{
			DataProvider provider = DataProvider.CurrentDataProvider;
			object text = (object)ConfigurationManager.ToText(value) ?? DBNull.Value;
			// OleDb binds parameters by position, so both commands take them in the same order.
			if (provider.ExecuteCommand("UPDATE " + _table + " SET [Value] = @Value WHERE [Section] = @Section AND [Entry] = @Entry",
				Parameters(provider, text, section, entry)) == 0)
				provider.ExecuteCommand("INSERT INTO " + _table + " ([Value], [Section], [Entry]) VALUES (@Value, @Section, @Entry)",
					Parameters(provider, text, section, entry));
		}

		private static DbParameter[] Parameters(DataProvider provider, object value, string section, string entry)
		{
			return new[] { provider.CreateParameter("@Value", value), provider.CreateParameter("@Section", section), provider.CreateParameter("@Entry", entry) };
		}
	}
}
