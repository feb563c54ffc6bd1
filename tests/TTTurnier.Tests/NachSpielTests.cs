/*
 * Checks the work that follows match results: standings (Tabelle.NeuBerechnen), advancing in
 * knock-out and group phases (FinalizeMatch.AfterMatch, LoadEffects_KO.Check) and resets
 * (SpielplanTools.SpieleReset). Each test starts from TestDb.Reset and writes results straight
 * into the database with SQL. It then calls the code under test and reads the database back as one
 * aggregated string, so a single assertion compares many values. The queries use PostgreSQL syntax
 * (string_agg, ::text, VALUES lists). MessageBoxes and a polling timer answer the dialogs the code
 * opens.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TTTurnier.Funktion.Spielplan;
using TTTurnier.Global.Data;
using Xunit;

namespace TTTurnier.Tests
{
    public class NachSpielTests
    {
        /// <summary>
        /// Runs a scalar query and returns its value as a string.
        /// </summary>
        private static string Wert(string sql) => new Database().getDataScalar(sql);
        private static DataRow Klasse(int id) => new Database().getDataRow("SELECT * FROM tbl_Klassen WHERE tkl_ID=" + id);
        /// <summary>
        /// The prefix picks both the table and the column names, e.g. ("tst", 4) reads
        /// tbl_Spiele_Team WHERE tst_ID=4, and any other prefix reads tbl_Spiele.
        /// </summary>
        private static DataTable Spiel(string pre, int id) =>
            new Database().getDataTable("SELECT * FROM tbl_Spiele" + (pre == "tst" ? "_Team" : "") + " WHERE " + pre + "_ID=" + id);
        /// <summary>
        /// Builds one UPDATE from a list of (id, sets A, sets B), marking each match finished with
        /// status 3; e.g. "(7, 3, 0)" makes match 7 a 3:0.
        /// </summary>
        private static string Ergebnisse(string werte) =>
            "UPDATE tbl_Spiele SET tsp_iSatzA=v.a, tsp_iSatzB=v.b, tsp_iStatus=3 FROM (VALUES " + werte + ") AS v(id, a, b) WHERE tsp_ID=v.id";
        /// <summary>
        /// Places of one group in draw order, with '-' for a missing place, e.g. "1,2,4,3".
        /// </summary>
        private static string Plaetze(int gruppe) =>
            Wert("SELECT string_agg(COALESCE(tta_iPlatz::text, '-'), ',' ORDER BY tta_iLosPos) FROM tbl_Tabelle WHERE tta_refGruppenID=" + gruppe);

        /// <summary>
        /// The first four rows differ only in the points scheme and expect the same order. The last
        /// uses sorting 3, which also turns Buchholz on, and expects players 1 and 2 swapped and a
        /// shared place 3.
        /// </summary>
        [Theory]
        [InlineData("0", "1", "2:1", "1,2,4,3")]
        [InlineData("1", "1", "4:2", "1,2,4,3")]
        [InlineData("2", "1", "6:3", "1,2,4,3")]
        [InlineData("3", "1", "5:2", "1,2,4,3")]
        [InlineData("1", "3", "4:2", "2,1,3,3")]
        public void Standings_PointSchemes_DirectComparisonAndBuchholz(string punkte, string sortierung, string punkteSpieler1, string plaetze)
        {
            Database db = TestDb.Reset();
            // One CASE statement sets the three table settings and leaves every other parameter
            // unchanged.
            db.setSQLData("UPDATE tbl_Turnierdaten SET ttd_sWert = CASE ttd_sParameter WHEN 'Setting_TabPunkte' THEN '" + punkte + "' WHEN 'Setting_TabSort' THEN '" +
                sortierung + "' WHEN 'Setting_TabBuchholz' THEN '" + (sortierung == "3" ? "1" : "0") + "' ELSE ttd_sWert END");
            // 1 and 2 win twice (1 beat 2, 2 has the better sets), 3 and 4 once (4 beat 3, sets equal).
            db.setSQLData(Ergebnisse("(1, 3, 2), (2, 3, 0), (3, 0, 3), (4, 3, 0), (5, 3, 2), (6, 1, 3)"));

            // Recomputes the table of group 1 from the results just written.
            Tabelle.NeuBerechnen("1", "1");

            Assert.Equal(plaetze, Plaetze(1));
            Assert.Equal(punkteSpieler1, Wert("SELECT tta_iSpielePlus || ':' || tta_iSpieleMinus FROM tbl_Tabelle WHERE tta_refSpieler=1 AND tta_refGruppenID=1"));
            // Buchholz values exist only when sorting 3 switched them on.
            if (sortierung == "3")
                Assert.Equal("5/13", Wert("SELECT tta_iBuchholz1 || '/' || tta_iBuchholz2 FROM tbl_Tabelle WHERE tta_refSpieler=3 AND tta_refGruppenID=1"));
        }

        [Fact]
        public void Standings_WalkoverWithdrawalAndBye()
        {
            Database db = TestDb.Reset();
            db.setSQLData("UPDATE tbl_Turnierdaten SET ttd_sWert='3' WHERE ttd_sParameter='Setting_TabPunkte'");
            db.setSQLData(Ergebnisse("(7, 3, 0), (8, 3, 0)"));
            // Match 7 stays 3:0 but counts as a walkover.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_bKampflos=true WHERE tsp_ID=7");
            // Marks player 6 in group 2 through tta_iAV; the expectations below treat 6 as
            // withdrawn.
            db.setSQLData("UPDATE tbl_Tabelle SET tta_iAV=1 WHERE tta_refSpieler=6 AND tta_refGruppenID=2");
            // Side B of match 12 becomes -1 with no sets but a finished status; the check below
            // reads this as player 7's bye.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerB_1=-1, tsp_iSatzA=NULL, tsp_iSatzB=NULL, tsp_iStatus=3 WHERE tsp_ID=12");

            Tabelle.NeuBerechnen("2", "1");

            // 8 lost by walkover (0:2, not 1:2); 6 withdrew, so 6-7 does not count and 6 is last; 7 had a bye.
            Assert.Equal("5:1:2:0:3:0 6:0:0:0:0:0 7:1:2:0:3:33 8:1:0:2:0:0", Wert("SELECT string_agg(tta_refSpieler || ':' || tta_iST || ':' || tta_iSpielePlus || ':' || " +
                "tta_iSpieleMinus || ':' || tta_iSaetzePlus || ':' || tta_iBalleDif, ' ' ORDER BY tta_iLosPos) FROM tbl_Tabelle WHERE tta_refGruppenID=2"));
            Assert.Equal("2,4,1,3", Plaetze(2));
        }

        [Fact]
        public void KnockOut_WinnerAndLoserAdvance_ByeFollows_AndResetEmpties()
        {
            Database db = TestDb.Reset();
            // Match 13 becomes player 1 against 4; the 1:3 result below makes 4 the winner and 1
            // the loser.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1=1, tsp_refSpielerB_1=4 WHERE tsp_ID=13");
            db.setSQLData(Ergebnisse("(13, 1, 3), (17, 3, 1)"));
            // A -1 on side B makes match 18 a bye for pair 5/6.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerB_1=-1, tsp_refSpielerB_2=0 WHERE tsp_ID=18");
            // With phase type 1, phase 2 of the team class is a knock-out, so the team match 4
            // result must advance teams.
            db.setSQLData("UPDATE tbl_Klassen SET tkl_iPhaseTyp2=1 WHERE tkl_ID=3");
            // Team match 4 is finished 2:4, so team 2 wins; team match 5 is the empty target that
            // the expected "2,1" fills.
            db.setSQLData("INSERT INTO tbl_Spiele_Team (tst_ID, tst_refTurnier, tst_refKlasse, tst_refGruppe, tst_iPhase, tst_iRunde, tst_iStatus, tst_iSpieleA, tst_iSpieleB, " +
                "tst_iSaetzeA, tst_iSaetzeB, tst_refTeamA, tst_refTeamB, tst_iPosAPlan, tst_iPosBPlan) VALUES (4, 1, 3, 0, 2, 1, 3, 2, 4, 7, 12, 1, 2, 0, 0), (5, 1, 3, 0, 2, 2, 0, 0, 0, 0, 0, 0, 0, 4, -4)");
            // Each case is class, table prefix and match ID, used both for advancing and for the
            // later reset.
            var faelle = new[] { (1, "tsp", 13), (2, "tsp", 17), (3, "tst", 4) };
            // Joins the target slots with '|': side A of 15 and of 16, both pairs of 19, then the
            // teams of team match 5.
            string Ziele() => Wert("SELECT (SELECT tsp_refSpielerA_1 || '|' FROM tbl_Spiele WHERE tsp_ID=15) || (SELECT tsp_refSpielerA_1 || '|' FROM tbl_Spiele WHERE tsp_ID=16) || " +
                "(SELECT tsp_refSpielerA_1 || ',' || tsp_refSpielerA_2 || '|' || tsp_refSpielerB_1 || ',' || tsp_refSpielerB_2 || '|' FROM tbl_Spiele WHERE tsp_ID=19) || " +
                "(SELECT tst_refTeamA || ',' || tst_refTeamB FROM tbl_Spiele_Team WHERE tst_ID=5)");

            using (MessageBoxes boxes = new MessageBoxes())
            {
                foreach (var (klasse, pre, id) in faelle)
                    FinalizeMatch.AfterMatch(null, Klasse(klasse), Spiel(pre, id).Rows[0], pre, "1");
                // Advancing must finish without any message box.
                Assert.Empty(boxes.Texts);
            }
            // Winner of 13 (4) to the final, loser (1) to the match for 3rd; pair 1/2 and, by the bye in 18, pair 5/6 to the final.
            Assert.Equal("4|1|1,2|5,6|2,1", Ziele());
            // The bye in 18 is recorded as a finished match.
            Assert.Equal("3", Wert("SELECT tsp_iStatus FROM tbl_Spiele WHERE tsp_ID=18"));

            // A reset clears the score in the match's row and calls Check, as SpielEdit does.
            foreach (var (klasse, pre, id) in faelle)
            {
                DataTable dt = Spiel(pre, id);
                // The score is cleared only in the in-memory row, which Check then inspects; the
                // database row is left as it was.
                dt.Rows[0][pre == "tst" ? "tst_iSpieleA" : "tsp_iSatzA"] = DBNull.Value;
                LoadEffects_KO.Check(dt, Klasse(klasse), id.ToString(), klasse.ToString());
            }
            // All targets fall back to 0 except pair 5/6, which came from the bye in 18 and not
            // from a reset match.
            Assert.Equal("0|0|0,0|5,6|0,0", Ziele());
        }

        [Fact]
        public void GroupPhase_PlacesCarriedIntoNextPhase()
        {
            Database db = TestDb.Reset();
            // Side A wins every group match, so the places follow the player numbers.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_iSatzA=3, tsp_iSatzB=0, tsp_iStatus=3 WHERE tsp_refKlasse=1 AND tsp_iPhase=1");
            // The team class gets finished team results and, with phase type 0, a group phase 2
            // with one group and two empty draw slots for team match 4.
            db.setSQLData("UPDATE tbl_Spiele_Team SET tst_iSpieleA=3, tst_iSpieleB=1, tst_iStatus=3");
            db.setSQLData("UPDATE tbl_Klassen SET tkl_iPhaseTyp2=0 WHERE tkl_ID=3");
            db.setSQLData("INSERT INTO tbl_Gruppen (tgr_ID, tgr_refTurnierID, tgr_refKlassenID, tgr_iPhase, tgr_iPos, tgr_sGruppenName) VALUES (4, 1, 3, 2, 1, 'Endrunde')");
            db.setSQLData("INSERT INTO tbl_Tabelle (tta_refTurnierID, tta_refKlassenID, tta_refGruppenID, tta_refSpieler, tta_refSpieler2, tta_iLosPos) VALUES (1, 3, 4, 0, 0, 1), (1, 3, 4, 0, 0, 2)");
            db.setSQLData("INSERT INTO tbl_Spiele_Team (tst_ID, tst_refTurnier, tst_refKlasse, tst_refGruppe, tst_iPhase, tst_iRunde, tst_iStatus, tst_refTeamA, tst_refTeamB, " +
                "tst_iPosAPlan, tst_iPosBPlan) VALUES (4, 1, 3, 4, 2, 1, 0, 0, 0, 1, 2)");
            Tabelle.NeuBerechnen("1", "1");

            // The tick handler keeps running, so it reads the list of every SpielerGruppeWeiter
            // dialog that opens and accepts it; the second AfterMatch overwrites liste.
            string[] liste = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<SpielerGruppeWeiter>().FirstOrDefault();
                    if (dialog == null) return;
                    liste = dialog.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                // Finishing match 12 completes class 1's group phase, so the dialog lists all 8
                // places to carry.
                FinalizeMatch.AfterMatch(null, Klasse(1), Spiel("tsp", 12).Rows[0], "tsp", "1");
                Assert.Equal("1.  Gruppe A, Platz 1:  Anna Adler", liste[0]);
                Assert.Equal(8, liste.Length);
                FinalizeMatch.AfterMatch(null, Klasse(3), Spiel("tst", 3).Rows[0], "tst", "1");
                Assert.Equal("2.  Gruppe M, Platz 2:  SV Süd", liste[1]);
            }

            // Places 1 = A1, 2 = B1, 3 = A2, 4 = B2: the semi-finals are A1-B2 and B1-A2.
            Assert.Equal("1-6 5-2", Wert("SELECT string_agg(tsp_refSpielerA_1 || '-' || tsp_refSpielerB_1, ' ' ORDER BY tsp_ID) FROM tbl_Spiele WHERE tsp_ID IN (13, 14)"));
            Assert.Equal("1,2", Wert("SELECT string_agg(tta_refSpieler::text, ',' ORDER BY tta_iLosPos) FROM tbl_Tabelle WHERE tta_refGruppenID=4"));
            Assert.Equal("1-2", Wert("SELECT tst_refTeamA || '-' || tst_refTeamB FROM tbl_Spiele_Team WHERE tst_ID=4"));
            // A new dialog built with these arguments reports OkayToLoad false once the places
            // have been carried over.
            Assert.False(new SpielerGruppeWeiter(null, 1, 1, 1, true).OkayToLoad);
        }

        [Fact]
        public void SpieleReset_ClassPhaseAndGroup_WithoutFrame()
        {
            Database db = TestDb.Reset();
            // Finished results for every match up to 13 and for 17, so all resets have scores to
            // clear.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_iSatzA=3, tsp_iSatzB=0, tsp_iStatus=3 WHERE tsp_ID <= 13 OR tsp_ID = 17");
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1=1, tsp_refSpielerA_2=2 WHERE tsp_ID=19");
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1=1, tsp_refSpielerB_1=6 WHERE tsp_ID=13");
            Tabelle.NeuBerechnen("1", "1");
            Tabelle.NeuBerechnen("2", "1");
            db.setSQLData("UPDATE tbl_Spiele_Team SET tst_iSpieleA=3, tst_iSpieleB=1, tst_iStatus=3 WHERE tst_ID=1");
            // Two single-game rows for the team class, one in phase 1 under team match 1 and one
            // in phase 2.
            db.setSQLData("INSERT INTO tbl_Spiele (tsp_refTurnier, tsp_refKlasse, tsp_refGruppe, tsp_iPhase, tsp_refTeamSpiel) VALUES (1, 3, 3, 1, 1), (1, 3, 0, 2, 9)");
            db.setSQLData("INSERT INTO tbl_Spiele_Team (tst_ID, tst_refTurnier, tst_refKlasse, tst_refGruppe, tst_iPhase, tst_iRunde, tst_iStatus, tst_refTeamA, tst_refTeamB) VALUES (4, 1, 3, 0, 1, 2, 3, 1, 2)");

            // Each of the three resets takes a Yes to confirm and an OK for its final notice,
            // giving six texts in all.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes, DialogResult.OK, DialogResult.Yes, DialogResult.OK, DialogResult.Yes, DialogResult.OK))
            {
                // A null frame is passed for every reset, so they run with no screen to refresh.
                SpielplanTools.SpieleReset(BereichTypen.Gruppe, Klasse(1), 1, null);
                SpielplanTools.SpieleReset(BereichTypen.Phase, Klasse(3), 2, null);
                SpielplanTools.SpieleReset(BereichTypen.Klasse, Klasse(2), 0, null);
                Assert.Equal(6, boxes.Texts.Count);
                Assert.Contains("Die Spiele wurden zurückgesetzt", boxes.Texts[5]);
            }
            // Group 1: its matches and standings, not group 2's, and the semi-final of the next phase it fed.
            Assert.Equal("0 6 0:0", Wert("SELECT (SELECT COUNT(*) FROM tbl_Spiele WHERE tsp_iStatus=3 AND tsp_refGruppe=1) || ' ' || (SELECT COUNT(*) FROM tbl_Spiele WHERE tsp_iStatus=3 AND tsp_refGruppe=2) || ' ' || " +
                "(SELECT tsp_iStatus || ':' || tsp_refSpielerA_1 FROM tbl_Spiele WHERE tsp_ID=13)"));
            Assert.Equal("-,-,-,-", Plaetze(1));
            // Group 2 keeps its places because only group 1 was reset.
            Assert.Equal("1,2,3,4", Plaetze(2));
            // Phase 2 of the team class: phase 1 keeps its team result, single game and knock-out teams.
            Assert.Equal("3 1 1-2", Wert("SELECT (SELECT tst_iStatus FROM tbl_Spiele_Team WHERE tst_ID=1) || ' ' || (SELECT string_agg(tsp_iPhase::text, ',') FROM tbl_Spiele WHERE tsp_refKlasse=3) || ' ' || " +
                "(SELECT tst_refTeamA || '-' || tst_refTeamB FROM tbl_Spiele_Team WHERE tst_ID=4)"));
            // The whole doubles class: results and advanced pairs.
            Assert.Equal("0 0,0", Wert("SELECT (SELECT tsp_iStatus FROM tbl_Spiele WHERE tsp_ID=17) || ' ' || (SELECT tsp_refSpielerA_1 || ',' || tsp_refSpielerA_2 FROM tbl_Spiele WHERE tsp_ID=19)"));
        }
    }
}
