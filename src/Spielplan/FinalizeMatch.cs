/*
 * Runs the follow-up steps once a match is closed, choosing the path from the type of the match's
 * phase. For group-type phases it checks whether any match of that class and phase still has a
 * status other than 3. If none does, it recalculates the group table and may show a dialog for
 * moving on from the group. For other phase types it reloads the match row with its group name,
 * and with team names for team classes, and passes it to LoadEffects_KO.Check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TTTurnier.Global;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>
    /// Logik, die nach dem Abschließen eines Spiels in den Spielplan-Formularen
    /// aufgerufen wird (nach AfterMatch).
    /// </summary>
    public static class FinalizeMatch
    {
        /// <summary>
        /// Führt die abschließenden Prüfungen / Tabellen-Updates nach einem Spiel durch.
        /// </summary>
        /// <param name="CopyMainForm">Aktives Hauptformular</param>
        /// <param name="KlassenDR">DataRow der Klasse</param>
        /// <param name="SpielDR">DataRow des Spiels</param>
        /// <param name="PreFix">Prefix für Spaltenbezeichner (z.B. "tsp" oder "tst")</param>
        /// <param name="TurnierID">ID des Turniers</param>
        public static void AfterMatch(MainForm CopyMainForm, DataRow KlassenDR, DataRow SpielDR, string PreFix, string TurnierID)
        {
            // The whole method runs inside this try, so a failure in the queries, the parsing or
            // the dialog ends up in the catch below.
            try
            {
                // Columns of SpielDR are named from PreFix, so with "tsp" the match ID comes from
                // "tsp_ID" and with "tst" from "tst_ID".
                string refKlasse = KlassenDR["tkl_ID"].ToString();        // ID der Klasse
                string idMatch = SpielDR[PreFix + "_ID"].ToString();      // ID des Spiels
                // One Database instance serves the status check in the group branch and the match
                // query in the other branch.
                Database db = new Database();

                // Phase-Typ (0, 3 oder 4 = Gruppe)
                string phaseTyp = KlassenDR["tkl_iPhaseTyp" + SpielDR[PreFix + "_iPhase"].ToString()].ToString();
                // The class column is picked by the match's phase number, so phase 2 reads
                // tkl_iPhaseTyp2. Its value is compared as a string against "0", "3" and "4".
                if (phaseTyp == "0" || phaseTyp == "3" || phaseTyp == "4")
                {
                    // Bei einer Gruppenphase => prüfen, ob noch Spiele offen sind
                    string checkQuery = "SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_refKlasse = "
                                        + refKlasse + ") AND (tsp_iPhase = "
                                        + SpielDR[PreFix + "_iPhase"].ToString()
                                        + ") AND (tsp_iStatus <> 3)";
                    // The class type is compared as text with the Team enum's integer. Team
                    // classes keep their matches in tbl_Spiele_Team with tst_ columns, so the
                    // default query is replaced.
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)KlassenTypen.Team).ToString()) // Teambasierter Klassentyp
                    {
                        checkQuery = "SELECT tst_ID FROM tbl_Spiele_Team WHERE (tst_refKlasse = "
                                     + refKlasse + ") AND (tst_iPhase = "
                                     + SpielDR[PreFix + "_iPhase"].ToString()
                                     + ") AND (tst_iStatus <> 3)";
                    }

                    // The query returns a match ID only if some match in this class and phase
                    // still has a status other than 3.
                    var scalar = db.getDataScalar(checkQuery);
                    // The table recalculation and the dialog run only when the scalar comes back
                    // as an empty string, which the code takes as no open match.
                    if (scalar == "")
                    {
                        // Alle Spiele in der Gruppe sind beendet => Tabelle neu berechnen
                        Tabelle.NeuBerechnen(
                            SpielDR[PreFix + "_refGruppe"].ToString(),
                            TurnierID
                        );

                        // Weiter-Gruppen-Spiele anzeigen, falls es Rundenfolgenden gibt
                        var spielerGruppeWeiter = new SpielerGruppeWeiter(
                            CopyMainForm,
                            int.Parse(SpielDR[PreFix + "_iPhase"].ToString()),
                            int.Parse(refKlasse),
                            int.Parse(TurnierID),
                            true
                        );
                        // The dialog is constructed in every case, but it is shown only when it
                        // reports OkayToLoad.
                        if (spielerGruppeWeiter.OkayToLoad)
                        {
                            spielerGruppeWeiter.ShowDialog();
                        }
                        // Dispose runs whether or not ShowDialog was called, because the form was
                        // already created.
                        spielerGruppeWeiter.Dispose();
                    }
                }
                else
                {
                    // Nicht Gruppe => "K.-o.-Plan" o.ä.
                    DataTable SpielDT = null;
                    // For team classes, the nested RIGHT JOINs keep the match row even if a team
                    // or group is missing. The match row gains TeamA, TeamB and the group name.
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)KlassenTypen.Team).ToString())
                    {
                        // Teambasierter Klassentyp
                        SpielDT = db.getDataTable(
                            "SELECT tbl_Gruppen.tgr_sGruppenName, tbl_Spiele_Team.*, "
                          + "tbl_Teams.tte_sTeamname AS TeamA, tbl_Teams_1.tte_sTeamname AS TeamB "
                          + "FROM tbl_Teams "
                          + "RIGHT JOIN (tbl_Teams AS tbl_Teams_1 "
                          + "RIGHT JOIN (tbl_Gruppen "
                          + "RIGHT JOIN tbl_Spiele_Team ON tbl_Gruppen.tgr_ID = tbl_Spiele_Team.tst_refGruppe) "
                          + "ON tbl_Teams_1.tte_ID = tbl_Spiele_Team.tst_refTeamB) "
                          + "ON tbl_Teams.tte_ID = tbl_Spiele_Team.tst_refTeamA "
                          + "WHERE (tbl_Spiele_Team.tst_ID = " + idMatch + ")"
                        );
                    }
                    else
                    {
                        // Normale Klasse, nicht "Team"
                        SpielDT = db.getDataTable(
                            "SELECT tbl_Spiele.*, tbl_Gruppen.tgr_sGruppenName "
                          + "FROM tbl_Spiele "
                          + "LEFT OUTER JOIN tbl_Gruppen "
                          + "ON tbl_Spiele.tsp_refGruppe = tbl_Gruppen.tgr_ID "
                          + "WHERE (tsp_ID = " + idMatch + ")"
                        );
                    }

                    // Weiter-KO-Logik
                    LoadEffects_KO.Check(SpielDT, KlassenDR, idMatch, refKlasse);
                }
            }
            catch(Exception ex)
            {
                // Any exception, such as a FormatException from int.Parse, is only shown to the
                // user. AfterMatch then returns normally, so its caller does not see the failure.
                MessageBox.Show(
                    "Es trat ein Problem bei den nachfolge Aktionen zum Beenden des Spieles auf:"
                    + "\r\n" + ex.Message
                );
            }
        }
    }
}
