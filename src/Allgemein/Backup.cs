/*
 * Backs up the tournament database into a backup folder. Depending on the settings, it runs a
 * BACKUP DATABASE statement for a local database file, runs the same statement for a server
 * database named TurnierDB, or copies an Access file. CreateBackup first resolves the folder and
 * refuses to start below 50 MB free. If an SQL backup fails, it can widen the folder's rights
 * through AddDirectorySecurity and retry. Progress goes to the main form's SetMenuBar: 0 at the
 * start, 100 with a finished or failed text. Problems are shown in message boxes instead of
 * reaching the caller as exceptions.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TTTurnier.Global.Data;
using System.Security;
using System.Security.AccessControl;
using TTTurnier.Properties;
namespace TTTurnier.Funktion.Allgemein
{
    public static class Backup
    {
		public static void CreateBackup(MainForm CopyMainForm)
		{
			CopyMainForm.SetMenuBar(0, "Backup erstellen ...");
			try
			{
				Global.Data.Database Db = new Global.Data.Database();
				string BackupPath = Settings.Default.BackupPfad;
				// A configured folder that does not exist is treated as unset, and so is an empty
				// setting. In that case the backup goes to a Backup subfolder under the user's
				// Personal folder plus the program data folder name.
				if (!Directory.Exists(BackupPath)) BackupPath = "";
				if (BackupPath == "")
				{
					BackupPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + ConfigData.ProgramDataFolder;
					// CreateDirectory also creates any missing parent folders, so the default
					// location works on first use.
					if (!Directory.Exists(BackupPath + @"\Backup"))
						Directory.CreateDirectory(BackupPath + @"\Backup");
					BackupPath += @"\Backup";
				}
				// Free space is read from the drive named by the path's first character, for
				// example C for a path beginning C:\.
				DriveInfo DI = new DriveInfo(BackupPath.Substring(0, 1));

				// Integer division truncates to whole megabytes. 52,428,799 free bytes gives 49
				// and blocks the backup, while 52,428,800 gives exactly 50 and lets it run.
				long Speicher = DI.AvailableFreeSpace / 1024 / 1024;
				if (Speicher < 50)
				{
					MessageBox.Show("Achtung, es kann aus Sicherheitsgründen kein weiteres Backup erstellt werden! Es sind nur noch " + Speicher.ToString() + " MB Speicherplatz frei!", "Kein Speicherplatz", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// This early return leaves the status bar at the text set at the start.
					return;
				}
				if (Settings.Default.DB_UseLocal)
				{
					try
					{
						// Square brackets in the database name and single quotes in the folder
						// path are doubled, which are the T-SQL escapes for bracketed identifiers
						// and string literals. The file name carries the time to the minute as
						// yyyyMMdd_HHmm, with the extension .lbak.
						Db.setSQLData(@"BACKUP DATABASE [" + Settings.Default.DB_LocalPath.Replace("]", "]]") + @"] TO DISK='" + BackupPath.Replace("'", "''") + @"\LokaleDB_Backup_" + string.Format("{0:yyyyMMdd_HHmm}", DateTime.Now) + ".lbak" + @"' WITH NAME = 'Master Backup'", 300);
					}
					catch
					{
						// On any failure the user is asked whether to widen the folder's rights.
						// No ends the run as failed. Yes starts two permission grants, each
						// followed by a retry of the same statement.
						if (MessageBox.Show("Das Backup konnte nicht erstellt werden. Das liegt i.d.R. daran, dass der SQL-Server keine Berechtigung hat, in das Standardverzeichnis (s.u.) zu schreiben. Soll die Berechtigung für das Verzeichnis erweitert werden, so dass die Speicheraktion möglich wird?\n\n" + BackupPath, "Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
						{
							CopyMainForm.SetMenuBar(100, "Backup erstellen ... fehlerhaft beendet (" + DateTime.Now.ToString() + ")");
							return;
						}
						try
						{
							// Grants Modify to the account name "Jeder" and retries; an exception
							// from the grant or from the retried backup falls through to the next
							// catch.
							AddDirectorySecurity(BackupPath, "Jeder", FileSystemRights.Modify, AccessControlType.Allow);
							Db.setSQLData(@"BACKUP DATABASE [" + Settings.Default.DB_LocalPath.Replace("]", "]]") + @"] TO DISK='" + BackupPath.Replace("'", "''") + @"\LokaleDB_Backup_" + string.Format("{0:yyyyMMdd_HHmm}", DateTime.Now) + ".lbak" + @"' WITH NAME = 'Master Backup'", 300);
							MessageBox.Show("Die Berechtigung wurde erfolgreich aufgenommen.");
						}
						catch
						{
							try
							{
								// The second attempt uses the account name "Everybody". If this
								// also fails, the user is asked to check the rights by hand and
								// the run ends as failed.
								AddDirectorySecurity(BackupPath, "Everybody", FileSystemRights.Modify, AccessControlType.Allow);
								Db.setSQLData(@"BACKUP DATABASE [" + Settings.Default.DB_LocalPath.Replace("]", "]]") + @"] TO DISK='" + BackupPath.Replace("'", "''") + @"\LokaleDB_Backup_" + string.Format("{0:yyyyMMdd_HHmm}", DateTime.Now) + ".lbak" + @"' WITH NAME = 'Master Backup'", 300);
								MessageBox.Show("Die Berechtigung wurde erfolgreich aufgenommen.");
							}
							catch
							{
								MessageBox.Show("Die Berechtigung konnte nicht aufgenommen werden. Bitte überprüfen sie manuell die Berechtigung für das folgende Verzeichnis für den Zugriff durch den SQL-Server\n\n" + BackupPath, "Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Error);
								CopyMainForm.SetMenuBar(100, "Backup erstellen ... fehlerhaft beendet (" + DateTime.Now.ToString() + ")");
								return;
							}
						}
					}
				}
				else if (Settings.Default.DB_UseServer)
				{
					try
					{
						// The server branch targets the fixed database TurnierDB with the
						// extension .bak and handles failures the same way as the local branch.
						Db.setSQLData(@"BACKUP DATABASE TurnierDB TO DISK='" + BackupPath.Replace("'", "''") + @"\DBServer_Backup_" + string.Format("{0:yyyyMMdd_HHmm}", DateTime.Now) + ".bak" + @"' WITH NAME = 'Master Backup'", 300);
					}
					catch
					{
						if (MessageBox.Show("Das Backup konnte nicht erstellt werden. Das liegt i.d.R. daran, dass der SQL-Server keine Berechtigung hat, in das Standardverzeichnis (s.u.) zu schreiben. Soll die Berechtigung für das Verzeichnis erweitert werden, so dass die Speicheraktion möglich wird?\n\n" + BackupPath, "Berechtigung", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
						{
							CopyMainForm.SetMenuBar(100, "Backup erstellen ... fehlerhaft beendet (" + DateTime.Now.ToString() + ")");
							return;
						}
						try
						{
							AddDirectorySecurity(BackupPath, "Jeder", FileSystemRights.Modify, AccessControlType.Allow);
							Db.setSQLData(@"BACKUP DATABASE TurnierDB TO DISK='" + BackupPath.Replace("'", "''") + @"\DBServer_Backup_" + string.Format("{0:yyyyMMdd_HHmm}", DateTime.Now) + ".bak" + @"' WITH NAME = 'Master Backup'", 300);
							MessageBox.Show("Die Berechtigung wurde erfolgreich aufgenommen.");
						}
						catch
						{
							try
							{
								AddDirectorySecurity(BackupPath, "Everybody", FileSystemRights.Modify, AccessControlType.Allow);
								Db.setSQLData(@"BACKUP DATABASE TurnierDB TO DISK='" + BackupPath.Replace("'", "''") + @"\DBServer_Backup_" + string.Format("{0:yyyyMMdd_HHmm}", DateTime.Now) + ".bak" + @"' WITH NAME = 'Master Backup'", 300);
								MessageBox.Show("Die Berechtigung wurde erfolgreich aufgenommen.");
							}
							catch
							{
								MessageBox.Show("Die Berechtigung konnte nicht aufgenommen werden. Bitte überprüfen sie manuell die Berechtigung für das folgende Verzeichnis für den Zugriff durch den SQL-Server\n\n" + BackupPath, "Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Error);
								CopyMainForm.SetMenuBar(100, "Backup erstellen ... fehlerhaft beendet (" + DateTime.Now.ToString() + ")");
								return;
							}
						}
					}
				}
				else
					File.Copy(Settings.Default.DB_AccessPath, BackupPath + @"\Access_Backup_" + string.Format("{0:yyyyMMdd_HHmm}", DateTime.Now) + ".mdb", true);

				// Free space is measured again after the backup. Below 200 MB the user only gets a
				// warning, and the run still reports success.
				Speicher = DI.AvailableFreeSpace / 1024 / 1024;
				if (Speicher < 200)
				{
					MessageBox.Show("Achtung, es sind nur noch " + Speicher.ToString() + " MB Speicherplatz frei!", "Kein Speicherplatz", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				CopyMainForm.SetMenuBar(100, "Backup erstellen ... fertig (" + DateTime.Now.ToString() + ")");
			}
			catch (Exception ex)
			{
				// Any exception not handled above ends here and is reported as a failed backup,
				// for example from creating the folder, reading the drive or copying the Access
				// file.
				MessageBox.Show("Es trat ein Fehler auf: " + ex.Message, "Fehler beim Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
				    CopyMainForm.SetMenuBar(100, "Backup erstellen ... fehlerhaft beendet (" + DateTime.Now.ToString() + ")");
			}
		}
		/// <summary>
		/// Reads the directory's access list and adds a rule for the given account, allowing or
		/// denying the given rights. ContainerInherit and ObjectInherit pass the rule on to
		/// subfolders and files, and the list is then written back. Exceptions, such as from an
		/// account name that cannot be resolved, go to the caller.
		/// </summary>
		public static void AddDirectorySecurity(string DirectoryPath, string Account, FileSystemRights Rights, AccessControlType ControlType)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(DirectoryPath);
			DirectorySecurity accessControl = directoryInfo.GetAccessControl();

			accessControl.AddAccessRule(new FileSystemAccessRule(Account, Rights, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, ControlType));
			directoryInfo.SetAccessControl(accessControl);
		}
	}
}
