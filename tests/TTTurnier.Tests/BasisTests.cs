/*
 * Checks basic parts against a reset test database: deleting a tournament, writing backups,
 * reading design templates, and the contracts of Database and SQLParameters. Message boxes are
 * answered by a MessageBoxes scope built with the answers to give, and its Texts records each text
 * shown. Row counts are read with TestDb.Count after the forms are disposed, so they show what the
 * actions left in the database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TTTurnier.Funktion.Allgemein;
using TTTurnier.Funktion.Tools;
using TTTurnier.Global.Data;
using Xunit;

namespace TTTurnier.Tests
{
    public class BasisTests
    {
        [Fact]
        public void DeleteTurnier_RemovesItsRowsAndLeavesAnotherWhole()
        {
            // A second tournament with its own class, table link and match must survive. Table 1
            // is linked to class 9 as well, so the delete has to select links by class and not by
            // table.
            Database db = TestDb.Reset();
            db.setSQLData("INSERT INTO tbl_Turniere (tt_ID, tt_sName) VALUES (2, 'Zweites')");
            db.setSQLData("INSERT INTO tbl_Klassen (tkl_ID, tkl_refTurnierID, tkl_refKlassentyp, tkl_sKlassenname) VALUES (9, 2, 0, 'Andere')");
            db.setSQLData("INSERT INTO cor_Tisch_Klasse (ctk_refTisch, ctk_refKlasse) VALUES (1, 9)");
            db.setSQLData("INSERT INTO tbl_Spiele (tsp_refTurnier, tsp_refKlasse) VALUES (2, 9)");

            using (MainForm mf = new MainForm())
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes, DialogResult.OK))
            {
                mf.LoadTurnier(1);
                Assert.Equal("Vereinsmeisterschaft 2026", mf.TurnierName_label.Text);
                Assert.Contains(mf.naviGroup_PlanDoppel.Controls.OfType<LinkLabel>(), l => l.Text == "Doppel");
                Assert.Contains(mf.naviGroup_PlanTeam.Controls.OfType<LinkLabel>(), l => l.Text == "Mannschaft");
                mf.turnierLöschenToolStripMenuItem.PerformClick();
                Assert.Contains("Das Turnier wurde jetzt gelöscht", boxes.Texts[1]);
                // After the delete the window holds no tournament: ID 0, no class links and
                // backups disabled.
                Assert.Equal(0, mf.TurnierID);
                Assert.Empty(mf.naviGroup_PlanEinzel.Controls.OfType<LinkLabel>());
                Assert.False(mf.backupErstellenToolStripMenuItem.Enabled);
            }

            // Every table holding rows of tournament 1 must be empty. Class links are checked
            // through the class IDs 1 to 3 of the test data, and tbl_GruppenEinstellung must be
            // empty as a whole.
            foreach (string sql in new[] { "tbl_Turniere WHERE tt_ID = 1", "tbl_Klassen WHERE tkl_refTurnierID = 1", "tbl_Spiele WHERE tsp_refTurnier = 1",
                "tbl_Spiele_Team WHERE tst_refTurnier = 1", "tbl_Spieler WHERE ts_refTurnierID = 1", "tbl_Tabelle WHERE tta_refTurnierID = 1",
                "tbl_Gruppen WHERE tgr_refTurnierID = 1", "cor_Tisch_Klasse WHERE ctk_refKlasse IN (1, 2, 3)", "tbl_GruppenEinstellung" })
                Assert.Equal(0, TestDb.Count("SELECT COUNT(*) FROM " + sql));
            // Tournament 2 keeps its class, its match and the link of class 9 to table 1.
            Assert.Equal(1, TestDb.Count("SELECT COUNT(*) FROM tbl_Klassen WHERE tkl_refTurnierID = 2"));
            Assert.Equal(1, TestDb.Count("SELECT COUNT(*) FROM cor_Tisch_Klasse WHERE ctk_refKlasse = 9"));
            Assert.Equal(1, TestDb.Count("SELECT COUNT(*) FROM tbl_Spiele WHERE tsp_refTurnier = 2"));
        }

        [Fact]
        public void Backup_WritesADumpOfTheTournamentIntoTheBackupFolder()
        {
            TestDb.Reset();
            // The folder is recreated empty, so that exactly one dump, written by the first
            // successful backup, is found at the end.
            string folder = Path.Combine(Path.GetTempPath(), "TTTurnier Backup's");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            Properties.Settings.Default.BackupPfad = folder;
            using (MainForm mf = new MainForm())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                mf.LoadTurnier(1);
                mf.backupErstellenToolStripMenuItem.PerformClick();
                // A successful backup shows no message box, only the status text.
                Assert.Empty(boxes.Texts);
                Assert.StartsWith("Backup erstellen ... fertig", mf.toolStripStatus_Label.Text);

                // Switching automatic backups on enables Backuptimer and marks the menu text with
                // "(an)".
                mf.automatischeBackupsToolStripMenuItem.PerformClick();
                Assert.True(mf.Backuptimer.Enabled);
                Assert.Equal("Automatische Backups (an)", mf.automatischeBackupsToolStripMenuItem.Text);
            }
            // A failed first attempt offers to widen the rights of the backup folder itself.
            string db = Environment.GetEnvironmentVariable("TTTURNIER_DB");
            using (MainForm mf = new MainForm())
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                mf.LoadTurnier(1);
                Environment.SetEnvironmentVariable("TTTURNIER_DB", db + ";Port=1");
                try { mf.backupErstellenToolStripMenuItem.PerformClick(); }
                finally { Environment.SetEnvironmentVariable("TTTURNIER_DB", db); }
                // Both messages, the offer to widen the folder rights and the one shown after Yes,
                // end with the folder path after a blank line.
                Assert.EndsWith("\n\n" + folder, boxes.Texts[0]);
                Assert.EndsWith("\n\n" + folder, boxes.Texts[1]);
            }
            string file = Assert.Single(Directory.GetFiles(folder, "DBServer_Backup_*.bak"));
            Assert.Contains("Vereinsmeisterschaft 2026", File.ReadAllText(file));
        }

        [Fact]
        public void DesignLoad_DefaultsAndSavedTemplateReadBack()
        {
            // The built-in defaults are a Urkunde with 17 element nodes, a Quittung whose root
            // Type is 0, and an empty Spielbericht.
            Assert.Equal(17, DesignLoad.Standard_Urkunde().SelectNodes("/Design/element").Count);
            Assert.Equal("0", DesignLoad.Standard_Quittung().DocumentElement.GetAttribute("Type"));
            Assert.Empty(DesignLoad.Standard_Spielbericht().DocumentElement.ChildNodes);

            // LoadFile takes names relative to this Templates folder. The leading backslash is
            // trimmed because on Windows Path.Combine treats a part starting with one as rooted
            // and drops the parts before it.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ConfigData.ProgramDataFolder.TrimStart('\\'), "Templates");
            Directory.CreateDirectory(folder);
            DesignLoad.Standard_Urkunde().Save(Path.Combine(folder, "Test.xml"));
            Assert.Equal("Der Spieler", DesignLoad.LoadFile("Test.xml").SelectSingleNode("/Design/element[@Type='8']/@Text").Value);
            // A missing template gives null rather than an exception.
            Assert.Null(DesignLoad.LoadFile("Fehlt.xml"));
        }

        [Fact]
        public void Database_Contracts()
        {
            Database db = TestDb.Reset();
            // A query without rows gives an empty string from getDataScalar and null from
            // getDataRow.
            Assert.Equal("", db.getDataScalar("SELECT tt_sName FROM tbl_Turniere WHERE tt_ID = 99"));
            Assert.Null(db.getDataRow("SELECT * FROM tbl_Turniere WHERE tt_ID = 99"));

            // The returned table is unchanged yet writable: a literal column takes a new value and
            // a new column can be added.
            DataTable dt = db.getDataTable("SELECT tsp_ID, tsp_iPosAPlan, tsp_bKampflos, '' AS JanovaStatus FROM tbl_Spiele WHERE tsp_refKlasse = 1 ORDER BY tsp_ID");
            Assert.Equal(DataRowState.Unchanged, dt.Rows[0].RowState);
            Assert.Single(dt.Select("tsp_iPosAPlan=-13"));
            // A boolean column reads back as the .NET text False.
            Assert.Equal("False", dt.Rows[0]["tsp_bKampflos"].ToString());
            dt.Rows[0]["JanovaStatus"] = "ready";
            dt.Columns.Add("L0", typeof(int));

            // One parameter list serves several statements; names come with or without @, and
            // text fills an integer column.
            SQLParameters p = new SQLParameters();
            p.setParameter("ID", "1");
            p.setParameter("@Name", "Neu");
            db.setSQLData("UPDATE tbl_Turniere SET tt_sName = @Name WHERE tt_ID = @ID", p.getParameters());
            db.setSQLData("UPDATE tbl_Klassen SET tkl_sKlassenname = @Name WHERE tkl_ID = @ID", p.getParameters());
            Assert.Equal("Neu", db.getDataScalar("SELECT tt_sName + '' FROM tbl_Turniere WHERE tt_ID = 1"));
            Assert.Equal("1", db.getDataScalar("SELECT COUNT(*) FROM tbl_Spiele WHERE tsp_bKampflos = 0 AND tsp_ID = 1"));
            // A statement that fails in the database reaches the caller as an exception.
            Assert.ThrowsAny<Exception>(() => db.setSQLData("BACKUP DATABASE [Fehlt] TO DISK='x'", 300));
        }
    }
}
