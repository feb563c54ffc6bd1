/*
 * Drives the match dialog SpielEdit the way a user would, test by test, against the example
 * tournament. Each test resets the database through TestDb and opens a dialog for a class and
 * match with Open. It then sets the dialog's public controls directly, fires private event
 * handlers by reflection through Run, and reads the stored rows back with the small SQL helpers
 * Wert and Spiel. MessageBoxes scopes collect the texts of the boxes shown and hand out prepared
 * answers in order, so an index into Texts follows the order in which boxes appear. Dispose closes
 * leftover dialogs so the next test starts with no stray forms.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TTTurnier.Funktion.Spieler;
using TTTurnier.Funktion.Spielplan;
using TTTurnier.Global.ConfigFiles;
using TTTurnier.Global.Data;
using Xunit;

namespace TTTurnier.Tests
{
    /// <summary>The match dialog, each job through its own handlers on the example tournament.</summary>
    public class SpielEditTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test and disposes it afterwards, so this runs once
        /// per test.
        /// </summary>
        public void Dispose()
        {
            // ToList takes a copy first, because disposing a form removes it from
            // Application.OpenForms while the loop would still be enumerating it.
            foreach (Form form in Application.OpenForms.OfType<SpielEdit>().ToList()) form.Dispose();
        }

        /// <summary>
        /// Each call builds a fresh MainForm and passes null, the class id, "1" and the match id.
        /// Show raises the form's Load event, so the controls are filled before the test reads or
        /// sets them.
        /// </summary>
        private static SpielEdit Open(string klasse, string spiel)
        {
            SpielEdit edit = new SpielEdit(new MainForm(), null, klasse, "1", spiel);
            edit.Show();
            return edit;
        }

        /// <summary>
        /// Looks up the private instance handler by name and invokes it with the dialog as default
        /// sender and EventArgs.Empty as default arguments. A misspelt name makes GetMethod return
        /// null and the call fail. Exceptions thrown inside the handler arrive wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Run(SpielEdit edit, string handler, object sender = null, EventArgs args = null) =>
            typeof(SpielEdit).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new[] { sender ?? edit, args ?? EventArgs.Empty });

        /// <summary>
        /// Every query opens a new Database, so reads see what the handlers have just written.
        /// </summary>
        private static string Wert(string sql) => new Database().getDataScalar(sql);

        /// <summary>
        /// The column list is pasted into the SQL as written, so callers can pass concatenations
        /// and casts. For example, Spiel(1, "tsp_iStatus") runs SELECT tsp_iStatus FROM tbl_Spiele
        /// WHERE tsp_ID = 1. A NULL or missing row comes back as an empty string, as the later
        /// checks rely on.
        /// </summary>
        private static string Spiel(int id, string spalten) => Wert("SELECT " + spalten + " FROM tbl_Spiele WHERE tsp_ID = " + id);

        [Fact]
        public void Plan_StoresAndClearsDateAndTable_AndSwapsAPairInTheKnockOut()
        {
            TestDb.Reset();
            SpielEdit edit = Open("1", "1");
            // With planning ticked, saving stores the chosen table and the planned start time.
            edit.checkBox_Plan.Checked = true;
            edit.dateTim_DatumPlan.Value = new DateTime(2026, 5, 1, 10, 30, 0);
            edit.comboBox_TischPlan.SelectedValue = 2;
            Run(edit, "button12_Click");
            Assert.Equal("2|2026-05-01 10:30:00", Spiel(1, "tsp_refGeplanterTisch || '|' || tsp_dGeplanterStart::text"));
            // Saving again with planning unticked clears the planned table.
            edit.checkBox_Plan.Checked = false;
            Run(edit, "button12_Click");
            Assert.Equal("", Spiel(1, "tsp_refGeplanterTisch"));
            // In this match the first player's combo stays disabled.
            Assert.False(edit.comboBox_Spl1.Enabled);

            // In knock-out match 17, choosing the pair with value 5 for side A makes the save
            // report a swap.
            edit = Open("2", "17");
            edit.comboBox_Spl1.SelectedItem = edit.comboBox_Spl1.Items.Cast<Global.Combo.ComboboxItem>().Single(i => (int)i.Value == 5);
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Run(edit, "button12_Click");
                Assert.Contains("Die Spieler wurden getauscht", boxes.Texts.Single());
            }
            // After the swap, side A holds players 5 and 6 and side B still starts with player 3.
            Assert.Equal("5|6|3", Spiel(17, "tsp_refSpielerA_1 || '|' || tsp_refSpielerA_2 || '|' || tsp_refSpielerB_1"));
        }

        [Fact]
        public void Open_KnockOut_EmptySlotsNameTheirSource_APairStoredUnderItsHigherIdIsSelected()
        {
            Database db = TestDb.Reset();
            // Match 19 gets empty slots, and the pairs of match 17 are stored with the higher
            // player id first.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1 = NULL, tsp_refSpielerB_1 = NULL WHERE tsp_ID = 19");
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refSpielerA_1 = 2, tsp_refSpielerA_2 = 1, tsp_refSpielerB_1 = 4, tsp_refSpielerB_2 = 3 WHERE tsp_ID = 17");
            SpielEdit edit = Open("2", "19");
            // Each empty slot is labelled with the match whose winner will fill it.
            Assert.Equal("Sieger Spiel 17|Sieger Spiel 18", edit.label_SplA.Text + "|" + edit.label_SplB.Text);
            edit = Open("2", "17");
            // The combos still select the pair items whose values are 1 and 3, although the rows
            // store 2 and 4 first.
            Assert.Equal("1|3", ((Global.Combo.ComboboxItem)edit.comboBox_Spl1.SelectedItem).Value + "|" + ((Global.Combo.ComboboxItem)edit.comboBox_Spl2.SelectedItem).Value);
        }

        [Fact]
        public void Call_NeedsATableWhenSet_WarnsOfABusyPlayer_ThenCallsAndCountsCallUps()
        {
            Database db = TestDb.Reset();
            // Adds the Setting_Tische row with the value '0' for tournament 1.
            db.setSQLData("INSERT INTO tbl_Turnierdaten (ttd_refTurnierID, ttd_sParameter, ttd_sWert) VALUES (1, 'Setting_Tische', '0')");
            db.setSQLData("UPDATE tbl_Spiele SET tsp_iStatus = 2 WHERE tsp_ID = 3");
            SpielEdit edit = Open("1", "1");
            Assert.True(edit.Spieler1_HasRun.Visible);
            // The answers are used in order: OK for the missing-table warning, Cancel for the
            // first busy-player warning, and OK for the second.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK, DialogResult.Cancel, DialogResult.OK))
            {
                Run(edit, "button7_Click");
                // With no table chosen, the first call attempt stops at the table warning.
                Assert.Contains("Bitte wählen sie einen Tisch", boxes.Texts[0]);
                edit.Combo_Tisch.SelectedValue = 1;
                edit.Combo_SR.Text = "Schmidt";
                Run(edit, "button7_Click");
                // Cancelling the busy-player warning leaves the status at 0.
                Assert.Equal("0", Spiel(1, "tsp_iStatus"));
                Run(edit, "button7_Click");
                Assert.Contains("Spieler hat bereits ein anderes aktives Spiel", boxes.Texts[2]);
            }
            // Confirming the warning stores status 1, the table and the referee, and the dialog
            // closes.
            Assert.Equal("1|1|Schmidt", Spiel(1, "tsp_iStatus || '|' || tsp_refTisch || '|' || tsp_sSchiedsrichter"));
            Assert.True(edit.IsDisposed);

            edit = Open("1", "1");
            // On reopening, a called match shows the call-up notice.
            Assert.StartsWith("Das Spiel wurde aufgerufen", edit.label_Verwarntext.Text);
            Run(edit, "button_AufrufSpl1_Click");
            Run(edit, "button_AufrufSpl1_Click");
            // The count reaches 3 after two presses, so the call itself already counted one
            // call-up.
            Assert.Equal("3", Spiel(1, "tsp_iAufrufe_Spieler1"));
            // After these call-ups the button switches to disqualification.
            Assert.Equal("Disqualif.", edit.button_AufrufSpl1.Text);
        }

        [Fact]
        public void Start_StoresStatusTableAndStartTime()
        {
            TestDb.Reset();
            SpielEdit edit = Open("1", "2");
            edit.Combo_Tisch.SelectedValue = 2;
            edit.dateTime_Start.Value = new DateTime(2026, 5, 1, 11, 0, 0);
            // Start stores status 2 together with the chosen table and the start time.
            Run(edit, "button6_Click");
            Assert.Equal("2|2|2026-05-01 11:00:00", Spiel(2, "tsp_iStatus || '|' || tsp_refTisch || '|' || tsp_dSpielStart::text"));
        }

        [Fact]
        public void FinishSingles_ChecksTheSets_StoresThem_AndUpdatesTheStandings()
        {
            TestDb.Reset();
            SpielEdit edit = Open("1", "1");
            // SatzBox has six entries; the loop below uses indexes 1 to 5.
            Assert.Equal(6, edit.SatzBox.Length);
            edit.tabControl1.SelectedTab = edit.Tab_Run;
            // A 3 : 1 result shows four set boxes, so box 4 is visible and box 5 hidden.
            edit.comboBox_Ergebnis.SelectedItem = "3 : 1";
            Assert.True(edit.SatzBox[4].Visible);
            Assert.False(edit.SatzBox[5].Visible);
            string[] saetze = { "11", "-9", "11", "x" };
            for (int i = 1; i <= 4; i++)
            {
                edit.SatzBox[i].Text = saetze[i - 1];
                // Leaving a box normalises its text, so "11" becomes "+11". The "x" in box 4 stays
                // invalid.
                Run(edit, "comboBox_Ergebnis_Leave", edit.SatzBox[i]);
            }
            Assert.Equal("+11", edit.SatzBox[1].Text);
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The first finish attempt fails on the "x". The second fails because box 4 is
                // empty. Both attempts leave the status unchanged.
                Run(edit, "buttonSpielBeenden_Click");
                edit.SatzBox[4].Text = "";
                Run(edit, "buttonSpielBeenden_Click");
                Assert.Contains("ungültiges Satzergebnis", boxes.Texts[0]);
                Assert.Contains("Die Eingabe der Satzergebnisse ist unvollständig", boxes.Texts[1]);
            }
            Assert.Equal("0", Spiel(1, "tsp_iStatus"));
            // A lost fourth set would contradict the 3 : 1 result, so the error icon shows. A won
            // fourth set hides it again.
            edit.SatzBox[4].Text = "-9";
            Assert.True(edit.pictureBoxSatzError.Visible);
            edit.SatzBox[4].Text = "+9";
            Assert.False(edit.pictureBoxSatzError.Visible);
            Run(edit, "buttonSpielBeenden_Click");
            // Set values are stored differently from how they are typed, following this trace: +11
            // is stored as 12, -9 as -10 and +9 as 10. The unused fifth set stays NULL.
            Assert.Equal("3|3|1|12|-10|12|10|", Spiel(1, "tsp_iStatus || '|' || tsp_iSatzA || '|' || tsp_iSatzB || '|' || tsp_iSatz1 || '|' || tsp_iSatz2 || '|' || tsp_iSatz3 || '|' || tsp_iSatz4 || '|' || COALESCE(tsp_iSatz5::text, '')"));
            // Finishing updates the group standings for both players; the second row belongs to
            // the opponent.
            Assert.Equal("2|3|1", Wert("SELECT tta_iSpielePlus || '|' || tta_iSaetzePlus || '|' || tta_iSaetzeMinus FROM tbl_Tabelle WHERE tta_refGruppenID = 1 AND tta_refSpieler = 1"));
            Assert.Equal("0|2", Wert("SELECT tta_iSpielePlus || '|' || tta_iSpieleMinus FROM tbl_Tabelle WHERE tta_refGruppenID = 1 AND tta_refSpieler = 4"));
        }

        [Fact]
        public void FinishDoubles_StoresTheResult_AndTheWinnersMoveOn()
        {
            TestDb.Reset();
            SpielEdit edit = Open("2", "17");
            // In doubles the side label reads "Paar 1" instead of a player name.
            Assert.Equal("Paar 1", edit.label_Spl1.Text);
            edit.comboBox_Ergebnis.SelectedItem = "3 : 0";
            Run(edit, "buttonSpielBeenden_Click");
            Assert.Equal("3|3|0", Spiel(17, "tsp_iStatus || '|' || tsp_iSatzA || '|' || tsp_iSatzB"));
            // The winning pair, players 1 and 2, is written into side A of match 19.
            Assert.Equal("1|2", Spiel(19, "tsp_refSpielerA_1 || '|' || tsp_refSpielerA_2"));
        }

        [Fact]
        public void FinishTeam_LineUpGamesAndResult_UpdateTheStandings_AndTheInputModeIsKept()
        {
            TestDb.Reset();
            SpielEdit edit = Open("3", "1");
            // A team match shows five tabs.
            Assert.Equal(5, edit.tabControl1.TabCount);
            // Taking the proposal and saving the line-up creates the games: game 1 is a single of
            // player 1 against player 4, and game 3 is a double of 1 and 2 against 3 and 4.
            Run(edit, "button_TeamAufVorschlag_Click");
            Run(edit, "button_TeamAuf_Click");
            Assert.Equal("1|4", Wert("SELECT tsp_refSpielerA_1 || '|' || tsp_refSpielerB_1 FROM tbl_Spiele WHERE tsp_refTeamSpiel = 1 AND tsp_iSpielnummer = 1"));
            Assert.Equal("1|2|3|4", Wert("SELECT tsp_refSpielerA_1 || '|' || tsp_refSpielerA_2 || '|' || tsp_refSpielerB_1 || '|' || tsp_refSpielerB_2 FROM tbl_Spiele WHERE tsp_refTeamSpiel = 1 AND tsp_iSpielnummer = 3"));

            string[] spiele = { "3 : 0", "0 : 3", "3 : 1", "3 : 2", "1 : 3" };
            for (int i = 1; i <= 5; i++) edit.Team_SatzGes[i].SelectedItem = spiele[i - 1];
            // Games won: 3:0, 3:1 and 3:2 go to A and 0:3 and 1:3 go to B, which gives 3 : 2.
            Assert.Equal("3 : 2", edit.label_TeamSum.Text);
            Run(edit, "button_TeamSpiel_Click");
            Assert.Equal("3 : 2", edit.comboBox_Ergebnis.Text);
            // Storing the games copies the total into the result combo and finishes all five
            // games.
            Assert.Equal(5, TestDb.Count("SELECT COUNT(*) FROM tbl_Spiele WHERE tsp_refTeamSpiel = 1 AND tsp_iStatus = 3"));

            edit.radioButton_SatzOn.Checked = true;
            edit.Radio_TeamInput_Hand.Checked = true;
            // Each radio button change is saved to the settings file at once, so reloading the
            // settings shows it.
            Assert.True(SaveSettings.Load().ErgebSave.Ergebnis_TeamEingabeKey);
            edit.Radio_TeamInput_Maus.Checked = true;
            Assert.False(SaveSettings.Load().ErgebSave.Ergebnis_TeamEingabeKey);

            Run(edit, "buttonSpielBeenden_Click");
            // Sets add up to 3+0+3+3+1 = 10 against 0+3+1+2+3 = 9.
            Assert.Equal("3|3|2|10|9", Wert("SELECT tst_iStatus || '|' || tst_iSpieleA || '|' || tst_iSpieleB || '|' || tst_iSaetzeA || '|' || tst_iSaetzeB FROM tbl_Spiele_Team WHERE tst_ID = 1"));
            Assert.Equal("2|3|2", Wert("SELECT tta_iSpielePlus || '|' || tta_iSaetzePlus || '|' || tta_iSaetzeMinus FROM tbl_Tabelle WHERE tta_refGruppenID = 3 AND tta_refSpieler = 1"));
        }

        [Fact]
        public void TeamGames_ShowWithoutPlayers_CountFixedSets_AndSkipASchemeEntryWithoutGames()
        {
            Database db = TestDb.Reset();
            // Team match 1 gets three finished games, 1:3, 3:1 and 3:1. Team match 2 gets one open
            // game.
            db.setSQLData("INSERT INTO tbl_Spiele (tsp_refTurnier, tsp_refKlasse, tsp_refTeamSpiel, tsp_iSpielnummer, tsp_iStatus, tsp_iSatzA, tsp_iSatzB) VALUES (1, 3, 1, 1, 3, 1, 3), (1, 3, 1, 2, 3, 3, 1), (1, 3, 1, 3, 3, 3, 1), (1, 3, 2, 1, 0, NULL, NULL)");
            db.setSQLData("UPDATE tbl_Klassen SET tkl_iSaetze = -4 WHERE tkl_ID = 3; UPDATE tbl_Teams SET tte_iSpieler1 = NULL, tte_iSpieler2 = NULL WHERE tte_ID = 2");
            SpielEdit edit = Open("3", "1");
            // Game 2 shows 3 : 1. The games add up to 2 : 1 and the sets to 1+3+3 = 7 against
            // 3+1+1 = 5. Team 2 has no players, so an error notice is shown.
            Assert.Equal("Nicht beide Teams haben Spieler eingetragen.|3 : 1|2 : 1|(7:5)", edit.label_TeamError.Text + "|" + edit.Team_SatzGes[2].Text + "|" + edit.label_TeamSum.Text + "|" + edit.label_TeamSumSatz.Text);

            // Scheme 9 has three entries; 'E2' is the only one without a '#'.
            db.setSQLData("DELETE FROM def_Matrix_Team WHERE dmt_refMatrix = 9; INSERT INTO def_Matrix_Team (dmt_refMatrix, dmt_iEinzel, dmt_iDoppel, dmt_iSpiele, dmt_bDurchspielen, dmt_sSpiel1, dmt_sSpiel2, dmt_sSpiel3) " +
                "VALUES (9, 2, 0, 3, true, 'E1#E1', 'E2', 'E2#E2'); UPDATE tbl_Klassen SET tkl_refTeamMatrix = 9, tkl_iSaetze = 5 WHERE tkl_ID = 3");
            edit = Open("3", "2");
            edit.radioButton_SatzOn.Checked = true;
            edit.Team_SatzGes[1].SelectedItem = "3 : 1";
            db.setSQLData("DELETE FROM def_Matrix_Team WHERE dmt_refMatrix = 9");
            // Only the single 3 : 1 result counts, which gives 1 : 0.
            Assert.Equal("1 : 0", edit.label_TeamSum.Text);
        }

        [Fact]
        public void Walkover_FinishesWithTheFlagAndNoSets_AlsoWithNoTableSelected()
        {
            TestDb.Reset();
            SpielEdit edit = Open("1", "7");
            edit.checkBox_KL.Checked = true;
            edit.comboBox_Ergebnis.SelectedItem = "3 : 0";
            edit.Combo_Tisch.SelectedIndex = -1;
            Run(edit, "buttonSpielBeenden_Click");
            // A walkover stores the flag and a 3 : 0 result with no set scores and no table, and
            // it still sets a start time.
            Assert.Equal("3|true|3||0|true", Spiel(7, "tsp_iStatus || '|' || tsp_bKampflos || '|' || tsp_iSatzA || '|' || COALESCE(tsp_iSatz1::text, '') || '|' || tsp_refTisch || '|' || (tsp_dSpielStart IS NOT NULL)"));
        }

        [Fact]
        public void Reset_ReturnsTheMatchToPlanning_AndDropsATeamMatchsLineUpAndGames()
        {
            Database db = TestDb.Reset();
            // Match 17 and team match 1 are marked as finished, with a line-up and a finished
            // game, so the reset has data to clear.
            db.setSQLData("UPDATE tbl_Spiele SET tsp_iStatus = 3, tsp_iSatzA = 3, tsp_iSatzB = 0, tsp_iSatz1 = 12, tsp_refTisch = 3, tsp_iAufrufe_Spieler1 = 2 WHERE tsp_ID = 17");
            db.setSQLData("UPDATE tbl_Spiele_Team SET tst_iStatus = 3, tst_iSpieleA = 3, tst_iSpieleB = 0 WHERE tst_ID = 1");
            db.setSQLData("INSERT INTO tbl_Spiele_TeamAuf (tsta_refKlasse, tsta_refTeamSpiel, tsta_refPos, tsta_refSpielerA1, tsta_refSpielerB1) VALUES (3, 1, 1, 1, 3)");
            db.setSQLData("INSERT INTO tbl_Spiele (tsp_refTurnier, tsp_refKlasse, tsp_refTeamSpiel, tsp_iSpielnummer, tsp_iStatus) VALUES (1, 3, 1, 1, 3)");

            // Each of the two resets is confirmed with Yes.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes, DialogResult.Yes))
            {
                SpielEdit edit = Open("2", "17");
                Run(edit, "button_Reset_Click");
                // Reset clears the status, the scores, the table and the call-up count.
                Assert.Equal("0||||", Spiel(17, "tsp_iStatus || '|' || COALESCE(tsp_iSatzA::text, '') || '|' || COALESCE(tsp_iSatz1::text, '') || '|' || COALESCE(tsp_refTisch::text, '') || '|' || COALESCE(tsp_iAufrufe_Spieler1::text, '')"));
                Assert.Equal("Spiel in Planung / Vorbereitung", edit.label_Status.Text);

                Run(Open("3", "1"), "button_Reset_Click");
            }
            Assert.Equal("0|", Wert("SELECT tst_iStatus || '|' || COALESCE(tst_iSpieleA::text, '') FROM tbl_Spiele_Team WHERE tst_ID = 1"));
            // Resetting the team match removes its line-up rows and its games.
            Assert.Equal(0, TestDb.Count("SELECT COUNT(*) FROM tbl_Spiele_TeamAuf") + TestDb.Count("SELECT COUNT(*) FROM tbl_Spiele WHERE tsp_refTeamSpiel = 1"));
        }

        [Fact]
        public void Delete_OnlyAGroupMatch_AndRecalculatesItsGroup()
        {
            Database db = TestDb.Reset();
            // Sets a marker value so that a recalculation of group 1 can be seen.
            db.setSQLData("UPDATE tbl_Tabelle SET tta_iSpielePlus = 5 WHERE tta_refGruppenID = 1");
            // OK answers the refusal for match 13, and Yes confirms the deletion of match 1, so
            // the success text is the third box.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK, DialogResult.Yes))
            {
                Run(Open("1", "13"), "button_Loeschen_Click");
                Assert.Contains("Es können nur Spiele aus dem Gruppen-Modus gelöscht werden", boxes.Texts[0]);
                SpielEdit edit = Open("1", "1");
                Run(edit, "button_Loeschen_Click");
                Assert.Contains("Das Spiel wurde erfolgreich gelöscht", boxes.Texts[2]);
                Assert.True(edit.IsDisposed);
            }
            // Match 13 remains and match 1 is gone.
            Assert.Equal("13|", Spiel(13, "tsp_ID") + "|" + Spiel(1, "tsp_ID"));
            Assert.Equal(0, TestDb.Count("SELECT COUNT(*) FROM tbl_Tabelle WHERE tta_refGruppenID = 1 AND tta_iSpielePlus = 5"));
        }

        [Fact]
        public void Queue_AddsTheMatchOncePerMachine()
        {
            TestDb.Reset();
            // The queue entry is keyed by the machine name and the match key.
            string parameter = "Queue " + SystemInformation.ComputerName + " 1_S5";
            for (int i = 0; i < 2; i++)
            {
                SpielEdit edit = Open("1", "5");
                Run(edit, "button_Queue_Click");
                // Clicking disables the button. Opening the dialog again and clicking once more
                // still leaves only one row.
                Assert.False(edit.button_Queue.Enabled);
            }
            Assert.Equal(1, TestDb.Count("SELECT COUNT(*) FROM conf_Settings WHERE Parameter = '" + parameter + "' AND Wert = '1_S5'"));
        }

        [Fact]
        public void PlayerLink_ShowsThePlayersDetailsAndMatches_NoDialogForNoPlayer()
        {
            TestDb.Reset();
            SpielEdit edit = Open("1", "1");
            string gezeigt = null;
            // The handler blocks while the info dialog is open. A WinForms timer, which ticks
            // inside that dialog's message loop, reads the dialog and closes it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    SpielerInfo info = Application.OpenForms.OfType<SpielerInfo>().FirstOrDefault();
                    // Ticks that come before the dialog exists do nothing.
                    if (info == null) return;
                    gezeigt = info.label_Name.Text + "|" + info.label_Verein.Text + "|" + string.Join(",", info.grid_Spiele.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
                    info.Close();
                };
                timer.Start();
                Run(edit, "label_SplA_LinkClicked", edit.label_SplA, new LinkLabelLinkClickedEventArgs(null));
            }
            Assert.Equal("Adler, Anna|Verein: TTC Nord    Verband: TTVN|Herren Einzel 1,Herren Einzel 3,Herren Einzel 5,Doppel 17", gezeigt);
            // Ids 0, -1 and -2 name no player, so the info form only sets Error.
            foreach (int id in new[] { 0, -1, -2 })
                Assert.True(new SpielerInfo(null, 1, id, "1").Error);
        }
    }
}
