/*
 * Prints from the class screen and from the print queue, and checks the PDF that comes out. Each
 * test fills the reset database through Daten, opens a class with KlasseZeigen, and chooses a
 * context-menu entry of a tree node with Klick. Seiten empties the PDF folder and lets a UI timer
 * wait until the print preview has drawn its document, then press its print button. It then waits
 * for the file and the print queue, reads the page texts with pdftotext, and stores the image
 * count from pdfimages in Bilder. Run starts these tools, so they and a PDF printer writing into
 * PdfOrdner must be installed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TTTurnier.Funktion;
using TTTurnier.Funktion.Spielplan;
using TTTurnier.Global.Data;
using Xunit;

namespace TTTurnier.Tests
{
    /// <summary>
    /// Printing as the class screen starts it: the pages land as PDF through CUPS (cups-pdf) and
    /// are read back with pdftotext.
    /// </summary>
    public class DruckTests
    {
        /// <summary>Number of images on the pages printed last.</summary>
        private static int Bilder;

        /// <summary>
        /// The folder the PDF printer is expected to write into. Seiten empties it before each
        /// print.
        /// </summary>
        private static readonly string PdfOrdner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>Example data with results: match 1 3:1, semi-final 13 Adler-Engel 3:0, team match 1 3:2 with a single.</summary>
        private static Database Daten()
        {
            Database db = TestDb.Reset();
            db.setSQLData("UPDATE tbl_Spiele SET tsp_iStatus = 3, tsp_iSatzA = 3, tsp_iSatzB = 1, tsp_iSatz1 = 12, tsp_iSatz2 = -10, tsp_iSatz3 = 12, tsp_iSatz4 = 10 WHERE tsp_ID = 1");
            // Every table row takes its draw position as its place, so all tables have a defined
            // order.
            db.setSQLData("UPDATE tbl_Tabelle SET tta_iPlatz = tta_iLosPos");
            // The row of player 1 in group 1 gets one win, sets 3:1 and a ball difference of 18,
            // matching match 1. The printed tables show these as 3:1 and +18.
            db.setSQLData("UPDATE tbl_Tabelle SET tta_iST = 1, tta_iSpielePlus = 1, tta_iSaetzePlus = 3, tta_iSaetzeMinus = 1, tta_iBalleDif = 18 WHERE tta_refSpieler = 1 AND tta_refGruppenID = 1");
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1 = 1, tsp_refSpielerB_1 = 5, tsp_iStatus = 3, tsp_iSatzA = 3, tsp_iSatzB = 0 WHERE tsp_ID = 13");
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1 = 1 WHERE tsp_ID = 15");
            db.setSQLData("UPDATE tbl_Spiele_Team SET tst_iStatus = 3, tst_iSpieleA = 3, tst_iSpieleB = 2 WHERE tst_ID = 1");
            // Adds a single belonging to team match 1 in class 3, between players 1 and 3, for the
            // team printouts to list.
            db.setSQLData("INSERT INTO tbl_Spiele (tsp_refTurnier, tsp_refKlasse, tsp_refTeamSpiel, tsp_iStatus, tsp_iSatzA, tsp_iSatzB, tsp_iSatz1, tsp_refSpielerA_1, tsp_refSpielerB_1) VALUES (1, 3, 1, 3, 3, 2, 12, 1, 3)");
            return db;
        }

        /// <summary>The main window with the tournament loaded and the class clicked in the Spielplan band.</summary>
        private static Frame KlasseZeigen(MainForm mf, int klasse)
        {
            mf.LoadTurnier(1);
            // Finds the class link among the three plan groups by the tkl_ID of the DataRow in its
            // Tag. Single fails if the class has no link or more than one.
            LinkLabel link = new[] { mf.naviGroup_PlanEinzel, mf.naviGroup_PlanDoppel, mf.naviGroup_PlanTeam }.SelectMany(g => g.Controls.OfType<LinkLabel>())
                .Single(l => (int)((System.Data.DataRow)l.Tag)["tkl_ID"] == klasse);
            // The handler is private, so it is invoked by reflection with the link as sender, as a
            // click would pass it.
            typeof(MainForm).GetMethod("Klasse_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mf, new object[] { link, null });
            return mf.Main_PanelRight.Controls.OfType<Frame>().Single();
        }

        private static TreeNode Knoten(TreeNodeCollection nodes, string text) =>
            nodes.Cast<TreeNode>().Select(n => n.Text.StartsWith(text) ? n : Knoten(n.Nodes, text)).FirstOrDefault(n => n != null);

        /// <summary>Opens the node's context menu and clicks the entry as a mouse does: the menu closes, then the entry's Click runs.</summary>
        private static void Klick(Frame frame, string knoten, string eintrag)
        {
            frame.Baum.SelectedNode = Knoten(frame.Baum.Nodes, knoten);
            // Showing the menu fills its entries for the selected node (see the Phase 2 check
            // below). Closing it before the click copies a mouse, where the menu is gone by the
            // time the entry's handler opens the preview.
            frame.Menue.Show(0, 0);
            ToolStripItem item = frame.Menue.Items.Cast<ToolStripItem>().Single(i => i.Text == eintrag);
            frame.Menue.Close();
            // OnClick is protected on ToolStripItem, so it is invoked by reflection and raises
            // Click as a real click does.
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
        }

        /// <summary>Prints from the context menu of a node in the class screen; the page texts.</summary>
        private static string[] Menue(int klasse, string knoten, string eintrag)
        {
            using (MainForm mf = new MainForm())
            {
                Frame frame = KlasseZeigen(mf, klasse);
                // The form stays open while printing, because Seiten returns only after the PDF
                // has been read.
                return Seiten(() => Klick(frame, knoten, eintrag));
            }
        }

        /// <summary>Runs start; in an open print preview its print button is clicked, then it is closed. Returns the page texts.</summary>
        private static string[] Seiten(Action start)
        {
            Directory.CreateDirectory(PdfOrdner);
            // Old files are deleted so the single PDF found afterwards belongs to this print.
            foreach (string f in Directory.GetFiles(PdfOrdner)) File.Delete(f);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The preview is made anew and, once made, printed through its toolbar's print button (Tag 0);
                // one not made within 20 s (a page threw) is closed unprinted.
                bool gezeigt = false;
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    PrintPreviewDialog vorschau = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                    // Not while a message box of the page is open: that runs inside the preview's drawing.
                    if (vorschau == null || vorschau.Document == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return;
                    // The first tick that sees a document hooks EndPrint and redraws the preview
                    // once. Tag marks that this was done, and the redraw catches a rendering that
                    // finished before the hook existed.
                    if (vorschau.Tag == null)
                    {
                        vorschau.Tag = "";
                        // Only a preview rendering sets gezeigt, not the real print that the
                        // button starts later.
                        vorschau.Document.EndPrint += (a, b) => gezeigt |= vorschau.Document.PrintController.IsPreview;
                        vorschau.PrintPreviewControl.InvalidatePreview();
                    }
                    // At 100 ms per tick, 200 ticks make the 20 s limit. Until gezeigt is set or
                    // the limit is reached, the timer keeps waiting.
                    if (!gezeigt && ++ticks < 200) return;
                    timer.Stop();
                    ToolBar leiste = vorschau.Controls.OfType<ToolBar>().Single();
                    // The print button is the toolbar button whose Tag is 0. OnButtonClick is
                    // protected, so reflection raises the click as the toolbar would.
                    if (gezeigt) typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(leiste, new object[] { new ToolBarButtonClickEventArgs(leiste.Buttons.Cast<ToolBarButton>().Single(b => Equals(b.Tag, 0))) });
                    vorschau.Close();
                };
                timer.Start();
                start();
            }
            // Waits up to 300 × 100 ms = 30 s, until a file exists and lpstat -o lists no pending
            // jobs, so that the PDF is complete.
            for (int i = 0; i < 300 && (Directory.GetFiles(PdfOrdner).Length == 0 || Run("lpstat", "-o") != ""); i++) Thread.Sleep(100);
            // Single fails if printing produced no file or more than one.
            string pdf = Directory.GetFiles(PdfOrdner).Single();
            // pdfimages -list prints two header lines and ends with a newline. Two images
            // therefore give 2 + 2 + 1 empty = 5 parts, and 5 − 3 = 2.
            Bilder = Run("pdfimages", "-list \"" + pdf + "\"").Split('\n').Length - 3;
            // pdftotext ends each page with a form feed. Trimming the trailing ones before the
            // split avoids an empty last element, so the array length is the page count.
            return Run("pdftotext", "-layout \"" + pdf + "\" -").TrimEnd('\f', '\n').Split('\f');
        }

        /// <summary>
        /// Each case gives the class, the start of the node text, the menu entry, the expected page
        /// count, and texts separated by "|" that must appear somewhere in the pages.
        /// </summary>
        [Theory]
        [InlineData(1, "Spiel 15", "Spielzettel drucken", 1, "Anna Adler|Sieger Spiel 14|Unterschrift Spieler A")]
        [InlineData(1, "Phase 2", "KO-Baum drucken", 1, "Anna Adler|Eva Engel|3:0|Sieger Spiel 14")]
        [InlineData(1, "Phase 1", "Tabellen drucken", 1, "Anna Adler|3:1|+18")]
        [InlineData(1, "Gruppe A", "Spielplan-Matrix drucken", 1, "Anna Adler|3:1|1:3")]
        [InlineData(1, "Phase 1", "Spielplan-Matrix mit Ansetzungsschema drucken", 2, "Ansetzungsschema|1:4|Hugo Hahn")]
        [InlineData(1, "Gruppe A", "Spielplan-Matrix (erweitert) drucken", 1, "TTC Nord|+11 -9")]
        [InlineData(1, "Gruppe A", "Eingabe-Matrix drucken", 1, "Anna Adler")]
        [InlineData(1, "Phase 1", "Tabellen und Spiele drucken", 1, "Gruppe B|+18|3:1")]
        [InlineData(1, "Phase 1", "Gruppenspielplan drucken", 1, "Gruppe B|Hugo Hahn|3:1")]
        [InlineData(1, "Klasse", "Spielplan drucken", 1, "3:1|Verlierer Spiel 13|Sieger Spiel 14|Phase 1 - Vorrunde|Phase 2 - Endrunde")]
        [InlineData(1, "Gruppe A", "Spiele mit Sätzen drucken", 1, "+11|Satz 5|Ergeb.|3:1")]
        [InlineData(3, "Klasse", "Mannschaftsspiele mit Einzelspielen drucken", 1, "TTC Nord|3:2|Carla Claus")]
        public void Drucken_AusDerKlassenansicht(int klasse, string knoten, string eintrag, int seiten, string texte)
        {
            Daten();
            string[] pages = Menue(klasse, knoten, eintrag);
            Assert.Equal(seiten, pages.Length);
            // The texts are searched in all pages joined together, so the page each one lands on
            // does not matter.
            foreach (string text in texte.Split('|')) Assert.Contains(text, string.Join("\n", pages));
        }

        [Fact]
        public void Warteschlange_DrucktDieZettelDiesesRechnersUndLeertSie()
        {
            Database db = Daten();
            // The queue keys carry this computer's name. The entries 1_T1 and 1_S15 count for the
            // loaded tournament 1, so the menu shows 2, and the 12_S1 row must stay after
            // printing.
            foreach (string wert in new[] { "1_T1", "1_S15", "12_S1" })
            {
                SQLParameters p = new SQLParameters();
                p.setParameter("@Parameter", "Queue " + SystemInformation.ComputerName + " " + wert);
                p.setParameter("@Wert", wert);
                db.setSQLData("INSERT INTO conf_Settings (Parameter, Wert) VALUES (@Parameter, @Wert)", p.getParameters());
            }
            using (MainForm mf = new MainForm())
            {
                mf.LoadTurnier(1);
                Assert.Equal("Drucker-Queue (2)", mf.toolStripQueue.Text);
                Assert.True(mf.toolStripQueue.Enabled);

                // Printing the queue gives one page per entry with one image each, and removes the
                // entries of tournament 1.
                string[] seiten = Seiten(mf.toolStripQueue.PerformClick);
                Assert.Equal(2, seiten.Length);
                Assert.Contains("Sieger Spiel 14", seiten[0]);
                Assert.Contains("A) TTC Nord", seiten[1]);
                Assert.Equal(2, Bilder);
                Assert.Equal("Drucker-Queue (0)", mf.toolStripQueue.Text);
                Assert.False(mf.toolStripQueue.Enabled);
                Assert.Equal(1, TestDb.Count("SELECT COUNT(*) FROM conf_Settings WHERE Wert = '12_S1'"));
            }
        }

        [Fact]
        public void KOBaum_GroesserAlsEinBlatt_WirdUeberVierBlaetterGedruckt()
        {
            Database db = Daten();
            // 32 places: 16 first-round matches, each later match fed by the winners of two.
            db.setSQLData("INSERT INTO tbl_Klassen (tkl_ID, tkl_refTurnierID, tkl_refKlassentyp, tkl_sKlassenname, tkl_iPhaseTyp1) VALUES (4, 1, 0, 'Offene Klasse', 1)");
            // For n from 1 to 31: matches 1–16 form round 1, 17–24 round 2, 25–28 round 3, 29–30
            // round 4 and 31 round 5. First-round players cycle through 1 to 8, so n = 5 gives 8 %
            // 8 + 1 = 1 and 9 % 8 + 1 = 2. Later match n takes IDs 99 + 2(n − 16) and 100 + 2(n −
            // 16) as its positions, so n = 17 gets 101 and 102, the IDs of matches 1 and 2.
            db.setSQLData("INSERT INTO tbl_Spiele (tsp_ID, tsp_refTurnier, tsp_refKlasse, tsp_refGruppe, tsp_iPhase, tsp_iRunde, tsp_iSpielnummer, tsp_iStatus, tsp_refSpielerA_1, tsp_refSpielerB_1, tsp_iPosAPlan, tsp_iPosBPlan) " +
                "SELECT 100 + n, 1, 4, 0, 1, CASE WHEN n <= 16 THEN 1 WHEN n <= 24 THEN 2 WHEN n <= 28 THEN 3 WHEN n <= 30 THEN 4 ELSE 5 END, n, 0, " +
                "CASE WHEN n <= 16 THEN (2 * n - 2) % 8 + 1 ELSE 0 END, CASE WHEN n <= 16 THEN (2 * n - 1) % 8 + 1 ELSE 0 END, " +
                "CASE WHEN n > 16 THEN 99 + 2 * (n - 16) ELSE 0 END, CASE WHEN n > 16 THEN 100 + 2 * (n - 16) ELSE 0 END FROM generate_series(1, 31) n");

            string[] seiten = Menue(4, "Phase 1", "KO-Baum drucken");

            // Four pages are expected. The first holds a first-round player but not place 32, the
            // second the winner label of match 31 without any player, and the third reaches place
            // 32.
            Assert.Equal(4, seiten.Length);
            Assert.Contains("Anna Adler", seiten[0]);
            Assert.DoesNotContain("32.", seiten[0]);
            Assert.Contains("[Gewinner von Spiel 31]", seiten[1]);
            Assert.DoesNotContain("Anna Adler", seiten[1]);
            Assert.Contains("32.", seiten[2]);
        }

        [Fact]
        public void Klassenansicht_ZeigtSpieleMitPlatzhalternUndFrischtAuf()
        {
            Database db = Daten();
            // Match 18 gets -1 as its B player and 0 as the B partner. The doubles view further
            // down shows that side as Freilos.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerB_1 = -1, tsp_refSpielerB_2 = 0 WHERE tsp_ID = 18");
            using (MainForm mf = new MainForm())
            {
                Frame frame = KlasseZeigen(mf, 1);
                Assert.EndsWith("Anna Adler - David Dorn   [Beendet 3:1]", Knoten(frame.Baum.Nodes, "Gruppe A").Nodes[0].Text);
                Assert.Equal("Spiel 16 (Spiel um Platz 3): Verlierer Spiel 13 - Verlierer Spiel 14", Knoten(frame.Baum.Nodes, "Spiel 16").Text);
                Assert.Equal("Spiel 14 (Halbfinale): Spieler 2 der vorherigen Runde - Spieler 3 der vorherigen Runde", Knoten(frame.Baum.Nodes, "Spiel 14").Text);

                // The group phase's last match ends and fills the semi-final: shown without another click.
                db.setSQLData("UPDATE tbl_Spiele SET tsp_iStatus = 3, tsp_iSatzA = 3 WHERE tsp_ID = 12");
                db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1 = 5, tsp_refSpielerB_1 = 2 WHERE tsp_ID = 14");
                // SpielEdit-style refresh: SpielEnded takes ended match IDs as strings, so
                // "12".Split() passes a one-element array. The node of match 14 must then show its
                // new players without the class being reopened.
                frame.SpielEnded("12".Split());
                Assert.Equal("Spiel 14 (Halbfinale): Eva Engel - Ben Berger", Knoten(frame.Baum.Nodes, "Spiel 14").Text);
                frame.Baum.SelectedNode = Knoten(frame.Baum.Nodes, "Phase 2");
                // The entries depend on the selected node, here a KO phase.
                frame.Menue.Show(0, 0);
                Assert.Equal(new[] { "KO-Baum drucken", "Spielplan drucken", "Spiele zurücksetzen" }, frame.Menue.Items.Cast<ToolStripItem>().Select(i => i.Text));
                frame.Menue.Close();

                // Doubles: pairs by surname, a bye, and the final waiting for both semi-finals.
                frame = KlasseZeigen(mf, 2);
                Assert.Equal("Spiel 17 (Halbfinale): Adler / Berger - Claus / Dorn", Knoten(frame.Baum.Nodes, "Spiel 17").Text);
                Assert.Equal("Spiel 18 (Halbfinale): Engel / Fuchs - Freilos", Knoten(frame.Baum.Nodes, "Spiel 18").Text);
                Assert.Equal("Spiel 19 (Finale): Sieger Spiel 17 - Sieger Spiel 18", Knoten(frame.Baum.Nodes, "Spiel 19").Text);

                // A match ended in the match dialog: it and the match it feeds are shown anew.
                db.setSQLData("UPDATE tbl_Spiele SET tsp_iStatus = 3, tsp_iSatzA = 3, tsp_iSatzB = 2 WHERE tsp_ID = 17");
                db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1 = 1, tsp_refSpielerA_2 = 2 WHERE tsp_ID = 19");
                frame.SpielEnded("17".Split());
                Assert.EndsWith("[Beendet 3:2]", Knoten(frame.Baum.Nodes, "Spiel 17").Text);
                Assert.Equal("Spiel 19 (Finale): Adler / Berger - Sieger Spiel 18", Knoten(frame.Baum.Nodes, "Spiel 19").Text);

                // A double click opens the match in the match dialog.
                string titel = null;
                // The timer closes the match dialog that the double click shows modally and keeps
                // its title, so the invoke returns.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<SpielEdit>().ToList().ForEach(f => { titel = f.Text; f.Close(); });
                    timer.Start();
                    // OnNodeMouseDoubleClick is protected, so it is invoked directly with a left
                    // double click on the node of match 17.
                    typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frame.Baum, new object[] { new TreeNodeMouseClickEventArgs(Knoten(frame.Baum.Nodes, "Spiel 17"), MouseButtons.Left, 2, 0, 0) });
                }
                Assert.Equal("Spiel 17 - Doppel", titel);

                // Resetting the class asks first, then shows the matches reset.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                {
                    // Yes confirms the reset question. The last box shown reports the reset, after
                    // which match 17 shows its pairing again without a result.
                    Klick(frame, "Klasse", "Spiele zurücksetzen");
                    Assert.Contains("Die Spiele wurden zurückgesetzt", boxes.Texts.Last());
                }
                Assert.Equal("Spiel 17 (Halbfinale): Adler / Berger - Claus / Dorn", Knoten(frame.Baum.Nodes, "Spiel 17").Text);
            }
        }

        [Fact]
        public void Matrix_GruppeZuGross_UndOhneGruppeneinstellung()
        {
            Database db = Daten();
            // Three more players in group 1 take it past six, so the extended matrix shows a
            // message and prints its page without names.
            db.setSQLData("INSERT INTO tbl_Tabelle (tta_refTurnierID, tta_refKlassenID, tta_refGruppenID, tta_refSpieler, tta_refSpieler2, tta_iLosPos) VALUES (1, 1, 1, 5, 0, 5), (1, 1, 1, 6, 0, 6), (1, 1, 1, 7, 0, 7)");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                string[] seiten = Menue(1, "Gruppe A", "Spielplan-Matrix (erweitert) drucken");
                Assert.Contains("maximal 6 Spieler pro Gruppe", boxes.Texts[0]);
                Assert.DoesNotContain("Anna Adler", seiten[0]);
            }

            // Without group settings no fixture schedule is found, and the page says so in its
            // text.
            db.setSQLData("DELETE FROM tbl_GruppenEinstellung");
            Assert.Contains("Es wurde kein passendes Ansetzungsschema gefunden.", Menue(1, "Phase 1", "Spielplan-Matrix mit Ansetzungsschema drucken")[0]);
        }

        [Fact]
        public void Drucken_OhneSatzzahl_GruppenzahlDerPhase_LangeDoppelnamen_GruppeUeberZweiSeiten()
        {
            Database db = Daten();
            using MessageBoxes boxes = new MessageBoxes(); // answers the preview's error box if a page throws
            // No class set count; the phase-1 setting row is rewritten, so it follows the phase-2 row (one group).
            db.setSQLData("UPDATE tbl_Klassen SET tkl_iSaetze = NULL WHERE tkl_ID = 1");
            db.setSQLData("UPDATE tbl_GruppenEinstellung SET tge_iAnzahlGruppen = 2 WHERE tge_refKlassenID = 1 AND tge_iPhase = 1");
            string[] seiten = Menue(1, "Gruppe A", "Spielplan drucken");
            Assert.Contains("Phase 1 - Vorrunde - Gruppe A", seiten[0]);
            Assert.Contains("3:1", seiten[0]);

            // Pairs over 40 characters whose names hold no space are printed whole.
            db.setSQLData("UPDATE tbl_Spieler SET ts_iSpielernummer = 0, ts_sNachname = ts_sNachname || '-Schwarzenberger'");
            string zettel = Menue(2, "Spiel 17", "Spielzettel drucken")[0];
            Assert.Contains("Adler-Schwarzenberger / Berger-Schwarzenberge", zettel);
            Assert.Contains("Claus-Schwarzenberger / Dorn-Schwarzenberger", zettel);

            // Group A with 36 places takes two pages; its schedule follows the last row only.
            db.setSQLData("INSERT INTO tbl_Tabelle (tta_refTurnierID, tta_refKlassenID, tta_refGruppenID, tta_refSpieler, tta_refSpieler2, tta_iLosPos) SELECT 1, 1, 1, 0, 0, n FROM generate_series(5, 36) n");
            // The first page holds no schedule text, while the second and third contain it.
            Assert.Equal(new[] { false, true, true }, Menue(1, "Phase 1", "Spielplan-Matrix mit Ansetzungsschema drucken").Select(s => s.Contains("Ansetzungsschema")));
        }

        private static string Run(string exe, string args)
        {
            // Output can only be redirected with UseShellExecute false. A tool missing from the
            // PATH makes Process.Start throw.
            using (Process p = Process.Start(new ProcessStartInfo(exe, args) { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                // Reading all output before WaitForExit keeps a full pipe from blocking the tool.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
