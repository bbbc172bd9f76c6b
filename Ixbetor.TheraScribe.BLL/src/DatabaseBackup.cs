/*
 * Copies the Access database file as a backup and keeps the backup settings and the last-backup
 * dates. The enabled flag, the frequency in days (default 7), the folder and the last local
 * automatic date live in the local settings profile. The last manual and automatic dates live in
 * the "Setting" store. TimeForAutomaticBackup decides whether DoAutomaticBackup should run. That
 * method and DoBackup share BackupDatabaseFile, which closes the current connection before copying
 * the .mdb file named by the "MDBLocation" setting.
 */
using System;
using System.IO;

using FENRERA.Configuration;
using FENRERA.Data;
using FENRERA.Data.DataProviders;

namespace Ixbetor.TheraScribe.BLL
{
	
	public static class DatabaseBackup
	{
		public static bool BackupEnabled
		{
			get { return ConfigurationManager.LocalSettingsProfile.GetValue("Backup",
			                                                                 "Enabled",
			                                                                 false); }
			set { ConfigurationManager.LocalSettingsProfile.SetValue("Backup",
			                                                         "Enabled",
			                                                         value); }
		}

		public static int BackupFrequency
		{
			get
			{
				return ConfigurationManager.LocalSettingsProfile.GetValue("Backup",
				                                                          "Frequency"
				                                                          ,
				                                                          7);
			}
			set
			{
				ConfigurationManager.LocalSettingsProfile.SetValue("Backup",
				                                                   "Frequency"
				                                                   , value);
			}
		}

		public static string BackupFolder
		{
			get { return ConfigurationManager.LocalSettingsProfile.GetValue("Backup",
			                                                                 "Directory"
			                                                                 , ""); }
			set { ConfigurationManager.LocalSettingsProfile.SetValue("Backup",
			                                                         "Directory"
			                                                         , value); }
		}

		/// <summary>
		/// Returns false for SQL Server or when backups are disabled. It returns true when no local
		/// automatic date is stored or the stored one cannot be parsed; otherwise it compares whole
		/// days.
		/// </summary>
		public static bool TimeForAutomaticBackup
		{
			get
			{
				// If the database type is not access, return false
				if (Common.DatabaseType == DatabaseType.SqlServer)
				{
					return false;
				}
				if (!BackupEnabled)
				{
					return false;
				}

				DateTime? lastBackupDate = LastLocalAutomaticBackupDate;

				if (lastBackupDate == null)
				{
					return true;
				}

				// With a frequency of 7, a last backup 7 days ago gives 7 >= 7, which is true; one
				// 6 days ago gives false.
				return ((TimeSpan)(DateTime.Today - lastBackupDate.Value)).TotalDays >= BackupFrequency;
			}
		}

		/// <summary>
		/// Stored as a short-date string in the current culture. An empty or unparsable value reads
		/// as null, and assigning null leaves the stored value unchanged.
		/// </summary>
		public static DateTime? LastManualBackupDate
		{
			get
			{
				Setting settings = new Setting("Setting");
				string lastBackupDate = settings.GetValue(
					"General",
					"LastBackup",
					"");

				if (lastBackupDate == "")
				{
					return null;
				}

				DateTime result;
				if (DateTime.TryParse(lastBackupDate, out result))
					return result;
				return null;
			}
			set
			{
				if (value != null)
				{
					Setting settings = new Setting("Setting");
					settings.SetValue("General", "LastBackup",
					                  value.Value.ToShortDateString());
				}
			}
		}

		public static DateTime? LastAutomaticBackupDate
		{
			get
			{
				Setting settings = new Setting("Setting");
				string lastBackupDate = settings.GetValue(
					"General",
					"LastAutomaticBackup",
					"");

				if (lastBackupDate == "")
				{
					return null;
				}

				DateTime result;
				if (DateTime.TryParse(lastBackupDate, out result))
					return result;
				return null;
			}
			set
			{
				if (value != null)
				{
					Setting settings = new Setting("Setting");
					settings.SetValue("General", "LastAutomaticBackup",
					                  value.Value.ToShortDateString());
				}
			}
		}

		/// <summary>
		/// TimeForAutomaticBackup reads this local copy, not LastAutomaticBackupDate, when it
		/// decides whether a backup is due.
		/// </summary>
		public static DateTime? LastLocalAutomaticBackupDate
		{
			get
			{
				string lastBackupDate = ConfigurationManager.LocalSettingsProfile.GetValue(
					"Backup",
					"LastBackup",
					"");

				if (lastBackupDate == "")
				{
					return null;
				}

				DateTime result;
				if (DateTime.TryParse(lastBackupDate, out result))
					return result;
				return null;
			}
			set
			{
				if (value != null)
					ConfigurationManager.LocalSettingsProfile.SetValue("Backup", "LastBackup",
					                                                   value.Value.ToShortDateString());
			}
		}

		/// <summary>
		/// For "MDBLocation" ending in "Clinic.mdb", the result is "Clinic.mdb Backup " followed by
		/// today's date as "yyyy MM dd" and ".mdb", so there is one name per day.
		/// </summary>
		public static string BackupFileName
		{
			get
			{
				string sourceFile = ConfigurationManager.LocalSettingsProfile.GetValue("Database",
				                                                                       "MDBLocation",
				                                                                       "");

				return Path.GetFileName(sourceFile) + " Backup " +
				       DateTime.Today.ToString("yyyy MM dd") + ".mdb";
			}
		}
		
		public static void DoAutomaticBackup()
		{
			string backupFile = BackupFolder;
			// Appends a backslash only when one is missing, so the folder and the file name are
			// always separated once.
			if (!backupFile.EndsWith("\\"))
				backupFile += "\\";

			backupFile += BackupFileName;

			// If the folder is missing or today's file already exists, nothing is copied and
			// neither date changes, so a due backup stays due.
			if (Directory.Exists(Path.GetDirectoryName(backupFile)) &&
				!File.Exists(backupFile))
			{
				BackupDatabaseFile(backupFile);
				// Both dates are updated only after the copy succeeds; if File.Copy throws, they
				// keep their old values.
				DatabaseBackup.LastAutomaticBackupDate = DateTime.Today;
			    DatabaseBackup.LastLocalAutomaticBackupDate = DateTime.Today;
			}
		}

		public static void DoBackup(string fileName)
		{
			BackupDatabaseFile(fileName);
			DatabaseBackup.LastManualBackupDate = DateTime.Today;
		}

		/// <summary>
		/// Works only while the current provider is an AccessDataProvider, or the cast throws. The
		/// connection is closed first so the file can be copied, and an existing target is
		/// overwritten.
		/// </summary>
		private static void BackupDatabaseFile(string fileName)
		{
			// Copy the file
			AccessDataProvider adp = (AccessDataProvider)Common.CurrentDataProvider;
			adp.CloseConnection();
			string sourceFile = ConfigurationManager.LocalSettingsProfile.GetValue("Database",
			                                                                       "MDBLocation",
			                                                                       "");
			
			File.Copy(sourceFile, fileName, true);
		}

		/// <summary>
		/// Turns on weekly backups into the database's own folder and returns that folder.
		/// </summary>
		public static string TurnOnDefaultBackup()
		{
			BackupEnabled = true;
			BackupFrequency = 7;

			string sourceFile = ConfigurationManager.LocalSettingsProfile.GetValue("Database",
			                                                                       "MDBLocation",
			                                                                       "");
			string sourceDir = Path.GetDirectoryName(sourceFile);
			BackupFolder = sourceDir;
			return sourceDir;
		}
	}
}
