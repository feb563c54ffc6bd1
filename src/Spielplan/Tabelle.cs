/*
 * Recomputes the standings of one group from its match rows and writes the results back to
 * tbl_Tabelle. NeuBerechnen reads the tournament settings, the group's single or team matches and
 * a sorting definition. It resets each loaded table row to its carried-over tta_iVG values, adds
 * every counted result to both sides, and can also credit byes and fill the two Buchholz columns
 * before calling SortTabelle. SortTabelle copies the chosen criteria into the in-memory helper
 * columns L0 to L4 and assigns tta_iPlatz, giving equal rows a shared place. When a level uses
 * criterion code 6 it first calls DirektVergleich, which ranks rows tied on all earlier levels by
 * their games against each other; only after sorting are the rows written back, each matched by
 * group and tta_iLosPos.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TTTurnier.Global;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>
    /// Holds no state; every table, setting and counter lives in locals of NeuBerechnen and is
    /// handed to the private helpers as DataTable and DataRow arguments.
    /// </summary>
    public static class Tabelle
    {
        /// <summary>
        /// Takes the group and tournament ids as strings and returns without doing anything when
        /// either is not an integer. The one failure it reports itself is a missing sorting
        /// definition, shown in a message box before anything is written; non-numeric values in
        /// counted columns surface as exceptions from int.Parse.
        /// </summary>
        public static void NeuBerechnen(string Gruppe, string TurnierID)
        {
            int iGruppe;
            int iTurnierID;
            if (!int.TryParse(Gruppe, out iGruppe) || !int.TryParse(TurnierID, out iTurnierID)) return;
            // Replacing the inputs with the parsed numbers means only canonical integer text is
            // concatenated into the SQL strings below; for example " 07" becomes "7".
            Gruppe = iGruppe.ToString();
            TurnierID = iTurnierID.ToString();

            Database db = new Database();
            // This parameter set is replaced by a fresh one for every row in the write-back loop,
            // so values from one row never carry into the next update.
            SQLParameters pDB = new SQLParameters();

            string sSql = "";

            // Singles matches are the default source; for team classes this table is replaced by
            // tbl_Spiele_Team further down, together with the column prefix and count column, so
            // all later column names are built from tempPrefix and tempSaetzeSpalte.
            DataTable tempTabelleSpiele = db.getDataTable("Select * from tbl_Spiele where tsp_refGruppe=" + Gruppe);
            string tempPrefix = "tsp";
            string tempSaetzeSpalte = "tsp_iSatz";
            // Defaults for bye credits: tempVerlorenSaetze is the set count credited in singles
            // and the per-game factor for teams, tempVerlorenSpiele the game count credited to a
            // team; both can be replaced below depending on settings and class.
            int tempVerlorenSaetze = 5;
            int tempVerlorenSpiele = 3;

            // Setting_Aufgegeben controls which matches are left out entirely: with "1" those
            // involving a side whose tta_iAV is 1, with "2" those with tta_iAV 2, with "3" both.
            string tempAufgeben = db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_refTurnierID=" + TurnierID + " and ttd_sParameter='Setting_Aufgegeben'");
            string tempFreilos = db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_refTurnierID=" + TurnierID + " and ttd_sParameter='Setting_TabFreilos'");
            // Setting_TabFreilos decides whether byes earn credit; only the value "2" reaches the
            // bye branch in the match loop, and "1" is promoted to "2" only in the phase-type case
            // below.
            if ((tempFreilos == "1") || (tempFreilos == "2"))
            {
                DataRow drKlasse = db.getDataRow("SELECT tbl_Gruppen.tgr_iPhase, tbl_Klassen.* FROM tbl_Gruppen INNER JOIN tbl_Klassen ON tbl_Gruppen.tgr_refKlassenID = tbl_Klassen.tkl_ID WHERE(tbl_Gruppen.tgr_ID = " + Gruppe + ")");

                // The phase-type column name is built from the group's current phase, so a group
                // in phase 2 reads tkl_iPhaseTyp2; when that column holds "3" the setting is
                // treated as "2".
                if ((tempFreilos == "1") && (drKlasse["tkl_iPhaseTyp" + drKlasse["tgr_iPhase"].ToString()].ToString() == "3"))
                {
                    tempFreilos = "2";
                }

                if (tempFreilos == "2")
                {
                    // A non-numeric tkl_iSaetze makes TryParse set the value to 0, which the else
                    // branch keeps at 0, so byes then credit no sets and no balls.
                    int.TryParse(drKlasse["tkl_iSaetze"].ToString(), out tempVerlorenSaetze);

                    if (tempVerlorenSaetze > 0)
                    {
                        // A positive value is taken as a best-of count and turned into the sets
                        // needed to win with integer division: 5 gives 3, 7 gives 4, 4 gives 3.
                        tempVerlorenSaetze = (tempVerlorenSaetze / 2) + 1;
                    }
                    else
                    {
                        // Zero or negative values are used directly as the set count after
                        // flipping the sign, so -3 gives 3.
                        tempVerlorenSaetze = -tempVerlorenSaetze;
                    }
                }

                
            }


            // The class type decides every singles/team branch below; it is compared as text
            // against the numeric value of KlassenTypen.Team.
            string tempKlassentyp = db.getDataScalar("SELECT tbl_Klassen.tkl_refKlassentyp FROM tbl_Gruppen INNER JOIN tbl_Klassen ON tbl_Gruppen.tgr_refKlassenID = tbl_Klassen.tkl_ID WHERE (tbl_Gruppen.tgr_ID = " + Gruppe + ")");
            if (tempKlassentyp== ((int)KlassenTypen.Team).ToString())
            {
                // For teams the counts added to tta_iSaetzePlus and tta_iSaetzeMinus come from
                // tst_iSpieleA/B, while tta_iBalleDif later receives the set difference
                // tst_iSaetzeA minus tst_iSaetzeB.
                tempPrefix = "tst";
                tempSaetzeSpalte = "tst_iSpiele";
                tempTabelleSpiele = db.getDataTable("Select * from tbl_Spiele_Team where tst_refGruppe=" + Gruppe);

                // Looks up the team matrix referenced by the group's class; the inner scalar query
                // supplies the class id.
                DataRow drMatrix = db.getDataRow("SELECT def_Matrix_Team.* FROM def_Matrix_Team INNER JOIN tbl_Klassen ON def_Matrix_Team.dmt_refMatrix = tbl_Klassen.tkl_refTeamMatrix WHERE (tbl_Klassen.tkl_ID = " + db.getDataScalar("SELECT tgr_refKlassenID FROM tbl_Gruppen WHERE (tbl_Gruppen.tgr_ID = " + Gruppe + ")") + ")");
                // Without a matching matrix the first row of def_Matrix_Team is used; the query
                // has no ORDER BY, so which row comes first is left to the database.
                if (drMatrix == null) { drMatrix = db.getDataRow("SELECT def_Matrix_Team.* FROM def_Matrix_Team"); }
                if (drMatrix!=null)
                {
                    // The matrix game count becomes the number of games credited to a team for a
                    // bye; int.Parse throws if dmt_iSpiele is not numeric.
                    tempVerlorenSpiele = int.Parse(drMatrix["dmt_iSpiele"].ToString());
                }
            }

            // Rows with tta_refSpieler -1 are never loaded, so they are neither counted nor ranked
            // here and are reset separately at the end.
            DataTable tempTabelleTeams = db.getDataTable("Select * from tbl_Tabelle where tta_refSpieler<>-1 and tta_refGruppenID=" + Gruppe);

            // Setting_TabPunkte selects one of four point schemes below; any other value keeps the
            // initial 1/0/1/0 values.
            string tempPunktsystem = db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_refTurnierID=" + TurnierID + " and ttd_sParameter='Setting_TabPunkte'");

            string tempTabSort = db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_refTurnierID=" + TurnierID + " and ttd_sParameter='Setting_TabSort'");
            // An empty setting falls back to sorting definition 1, and a missing definition row
            // falls back to the one with the lowest dts_ID.
            if (tempTabSort == "") tempTabSort = "1";
            DataRow drSortierung = db.getDataRow("Select * from def_TabellenSortierung where dts_ID=" + tempTabSort + "");

            if (drSortierung == null)
            {
                drSortierung = db.getDataRow("Select * from def_TabellenSortierung order by dts_ID");
                if (drSortierung == null)
                {
                    // Returning here leaves tbl_Tabelle untouched, since nothing has been written
                    // yet.
                    MessageBox.Show("Es konnten keine Kriterien für die Tabellensortierung ausgelesen werden.\nBitte installieren sie die Datenbank erneut.", "Datenbank", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // A winner adds SiegPunkte to tta_iSpielePlus; in a draw both sides add RemisPunkte to
            // plus and to minus; a normal loser adds NiederlagePunkte to plus and SiegPunkte to
            // minus; a loser by walkover adds only KampflosPunkte to minus.
            int SiegPunkte = 1;
            int RemisPunkte= 0;
            int KampflosPunkte=1;
            int NiederlagePunkte = 0;

            if (tempPunktsystem == "0")
            {
                SiegPunkte = 1;
                RemisPunkte = 0;
                KampflosPunkte = 1;
                NiederlagePunkte = 0;
            }
            if (tempPunktsystem == "1")
            {
                SiegPunkte = 2;
                RemisPunkte = 1;
                KampflosPunkte = 2;
                NiederlagePunkte = 0;
            }
            if (tempPunktsystem == "2")
            {
                SiegPunkte = 3;
                RemisPunkte = 1;
                KampflosPunkte = 3;
                NiederlagePunkte = 0;
            }
            // With this scheme every result earns points: a normal loss gives the loser 1 plus and
            // 2 minus, while a walkover loss gives only 2 minus.
            if (tempPunktsystem == "3")
            {
                SiegPunkte = 2;
                RemisPunkte = 2;
                KampflosPunkte = 2;
                NiederlagePunkte = 1;
            }


            //Spielwerte initialisieren
            tempTabelleTeams.Columns.Add("L0", typeof(int));
            tempTabelleTeams.Columns.Add("L1", typeof(int));
            tempTabelleTeams.Columns.Add("L2", typeof(int));
            tempTabelleTeams.Columns.Add("L3", typeof(int));
            tempTabelleTeams.Columns.Add("L4", typeof(int));
            tempTabelleTeams.Columns.Add("L5", typeof(int));
            
            // Every loaded row starts from its carried-over tta_iVG values, with empty values
            // turned into 0, so running the recalculation again gives the same totals instead of
            // adding results twice; place, match count and both Buchholz values start at 0.
            foreach (DataRow dr in tempTabelleTeams.Rows)
            {
                dr["tta_iPlatz"] = 0;
                dr["tta_iST"] = 0;

                dr["tta_iSpielePlus"] = dr["tta_iVGSpielePlus"];
                if (dr["tta_iSpielePlus"].ToString() == "") dr["tta_iSpielePlus"] = 0;

                dr["tta_iSpieleMinus"] = dr["tta_iVGSpieleMinus"];
                if (dr["tta_iSpieleMinus"].ToString() == "") dr["tta_iSpieleMinus"] = 0;

                dr["tta_iSaetzePlus"] = dr["tta_iVGSaetzePlus"];
                if (dr["tta_iSaetzePlus"].ToString() == "") dr["tta_iSaetzePlus"] = 0;

                dr["tta_iSaetzeMinus"] = dr["tta_iVGSaetzeMinus"];
                if (dr["tta_iSaetzeMinus"].ToString() == "") dr["tta_iSaetzeMinus"] = 0;

                dr["tta_iBalleDif"] = dr["tta_iVGBalleDif"];
                if (dr["tta_iBalleDif"].ToString() == "") dr["tta_iBalleDif"] = 0;

                dr["tta_iBuchholz1"] = 0;
                dr["tta_iBuchholz2"] = 0;
            }

            //Spiele der Teams raussuchen
            foreach (DataRow dr in tempTabelleSpiele.Rows)
            {
                // A match is counted only when its status is "3", its two count columns are not
                // both "0" and neither is empty; any other row falls through to the bye check
                // further down.
                if ((dr[tempPrefix + "_iStatus"].ToString()) == "3")
                {
                    if ((dr[tempSaetzeSpalte + "A"].ToString() != "0") || (dr[tempSaetzeSpalte + "B"].ToString() != "0"))
                    {
                        if ((dr[tempSaetzeSpalte + "A"].ToString() != "") && (dr[tempSaetzeSpalte + "B"].ToString() != ""))
                        {


                            // The withdrawal filter looks each side up in the table and skips the
                            // whole match if that side's tta_iAV matches the setting;
                            // Select(...)[0] requires that each side has a loaded table row.
                            if ((tempAufgeben == "1" || tempAufgeben == "3"))
                            {
                                if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                                {
                                    if (tempTabelleTeams.Select("tta_refSpieler=" + dr["tst_refTeamA"].ToString())[0]["tta_iAV"].ToString() == "1") { continue; }
                                    if (tempTabelleTeams.Select("tta_refSpieler=" + dr["tst_refTeamB"].ToString())[0]["tta_iAV"].ToString() == "1") { continue; }
                                }
                                else
                                {
                                    if (tempTabelleTeams.Select("tta_refSpieler=" + dr["tsp_refSpielerA_1"].ToString())[0]["tta_iAV"].ToString() == "1") { continue; }
                                    if (tempTabelleTeams.Select("tta_refSpieler=" + dr["tsp_refSpielerB_1"].ToString())[0]["tta_iAV"].ToString() == "1") { continue; }
                                }
                            }
                            if ((tempAufgeben == "2" || tempAufgeben == "3"))
                            {
                                if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                                {
                                    if (tempTabelleTeams.Select("tta_refSpieler=" + dr["tst_refTeamA"].ToString())[0]["tta_iAV"].ToString() == "2") { continue; }
                                    if (tempTabelleTeams.Select("tta_refSpieler=" + dr["tst_refTeamB"].ToString())[0]["tta_iAV"].ToString() == "2") { continue; }
                                }
                                else
                                {
                                    if (tempTabelleTeams.Select("tta_refSpieler=" + dr["tsp_refSpielerA_1"].ToString())[0]["tta_iAV"].ToString() == "2") { continue; }
                                    if (tempTabelleTeams.Select("tta_refSpieler=" + dr["tsp_refSpielerB_1"].ToString())[0]["tta_iAV"].ToString() == "2") { continue; }
                                }

                            }

                            // iBAVal is the ball difference from side A's point of view; side A
                            // adds it and side B subtracts it below.
                            int iBAVal = 0;
                            // Empty count columns were excluded just above, so int.Parse only sees
                            // stored text; it throws if that text is not an integer.
                            int iSaetzeA = int.Parse(dr[tempSaetzeSpalte + "A"].ToString());
                            int iSaetzeB = int.Parse(dr[tempSaetzeSpalte + "B"].ToString());

                            DataRow[] drRows=null;
                            if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                            {
                                // For teams the ball-difference column gets the set difference of
                                // the team match; sets 20:13 give +7 for team A and -7 for team B.
                                iBAVal = int.Parse(dr["tst_iSaetzeA"].ToString()) - int.Parse(dr["tst_iSaetzeB"].ToString());
                                drRows = tempTabelleTeams.Select("tta_refSpieler=" + dr["tst_refTeamA"].ToString());
                            }
                            else
                            {
                                // Set scores are read only when tsp_iSatz1 is filled and not "0";
                                // the loop reads tsp_iSatz1 up to tsp_iSatzN with N equal to the
                                // sets of A plus the sets of B, so a 3:1 result reads four set
                                // columns, and empty ones are skipped.
                                if (dr["tsp_iSatz1"].ToString() != "" && dr["tsp_iSatz1"].ToString() != "0")
                                {
                                    for (int i = 1; i <= (iSaetzeA + iSaetzeB); i++)
                                    {
                                        if (dr["tsp_iSatz" + i.ToString()].ToString() != "")
                                        {
                                            int iAE = int.Parse(dr["tsp_iSatz" + i.ToString()].ToString());
                                            // A set value is read as the margin seen from A: a
                                            // positive entry adds the loser's shortfall to 12, so
                                            // 5 gives 7 and anything above 9 gives 2;
                                            // negative entries mirror this. Example: sets 5, -9, 3
                                            // give 7 - 3 + 9 = 13 for A.
                                            if (iAE > 9) iBAVal += 2;
                                            else if (iAE > 0) iBAVal += (12 - iAE);
                                            else if (iAE < -9) iBAVal += -2;
                                            else if (iAE < 0) iBAVal += (-12 - iAE);
                                        }
                                    }
                                }
                                drRows = tempTabelleTeams.Select("tta_refSpieler=" + dr["tsp_refSpielerA_1"].ToString());
                            }

                            // A side without a table row, such as a -1 placeholder, is skipped,
                            // while the other side is still updated.
                            if (drRows.Length != 0)
                            {
                                
                                drRows[0]["tta_iST"] = int.Parse(drRows[0]["tta_iST"].ToString()) + 1;
                                drRows[0]["tta_iSaetzePlus"] = int.Parse(drRows[0]["tta_iSaetzePlus"].ToString()) + iSaetzeA;
                                drRows[0]["tta_iSaetzeMinus"] = int.Parse(drRows[0]["tta_iSaetzeMinus"].ToString()) + iSaetzeB;
                                // Only the loser's branch looks at _bKampflos, so a walkover
                                // changes only how the loser is scored. Example with scheme "3"
                                // and a 3:1 win: A gets +2 plus; B gets +1 plus and +2 minus, or
                                // only +2 minus if it lost by walkover.
                                if(iSaetzeA>iSaetzeB) drRows[0]["tta_iSpielePlus"] = int.Parse(drRows[0]["tta_iSpielePlus"].ToString()) + SiegPunkte;
                                else if (iSaetzeA == iSaetzeB)
                                {
                                    drRows[0]["tta_iSpielePlus"] = int.Parse(drRows[0]["tta_iSpielePlus"].ToString()) + RemisPunkte;
                                    drRows[0]["tta_iSpieleMinus"] = int.Parse(drRows[0]["tta_iSpieleMinus"].ToString()) + RemisPunkte;
                                }
                                else if (dr[tempPrefix + "_bKampflos"].ToString() == "True")
                                {
                                    drRows[0]["tta_iSpieleMinus"] = int.Parse(drRows[0]["tta_iSpieleMinus"].ToString()) + KampflosPunkte;
                                }
                                else
                                {
                                    drRows[0]["tta_iSpielePlus"] = int.Parse(drRows[0]["tta_iSpielePlus"].ToString()) + NiederlagePunkte;
                                    drRows[0]["tta_iSpieleMinus"] = int.Parse(drRows[0]["tta_iSpieleMinus"].ToString()) + SiegPunkte;
                                }
                                drRows[0]["tta_iBalleDif"] = int.Parse(drRows[0]["tta_iBalleDif"].ToString()) + iBAVal;
                            }

                            if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                            {
                                // Side B is looked up by the same reference columns, now for the B
                                // side of the match.
                                drRows = tempTabelleTeams.Select("tta_refSpieler=" + dr["tst_refTeamB"].ToString());
                            }
                            else
                            {
                                drRows = tempTabelleTeams.Select("tta_refSpieler=" + dr["tsp_refSpielerB_1"].ToString());
                            }
                            if (drRows.Length != 0)
                            {
                                // B mirrors A: its plus gets iSaetzeB, its minus iSaetzeA, and its
                                // win test is iSaetzeA < iSaetzeB.
                                drRows[0]["tta_iST"] = int.Parse(drRows[0]["tta_iST"].ToString()) + 1;
                                drRows[0]["tta_iSaetzePlus"] = int.Parse(drRows[0]["tta_iSaetzePlus"].ToString()) + iSaetzeB;
                                drRows[0]["tta_iSaetzeMinus"] = int.Parse(drRows[0]["tta_iSaetzeMinus"].ToString()) + iSaetzeA;
                                if (iSaetzeA < iSaetzeB) drRows[0]["tta_iSpielePlus"] = int.Parse(drRows[0]["tta_iSpielePlus"].ToString()) + SiegPunkte;
                                else if (iSaetzeA == iSaetzeB)
                                {
                                    drRows[0]["tta_iSpielePlus"] = int.Parse(drRows[0]["tta_iSpielePlus"].ToString()) + RemisPunkte;
                                    drRows[0]["tta_iSpieleMinus"] = int.Parse(drRows[0]["tta_iSpieleMinus"].ToString()) + RemisPunkte;
                                }
                                else if (dr[tempPrefix + "_bKampflos"].ToString() == "True")
                                {
                                    drRows[0]["tta_iSpieleMinus"] = int.Parse(drRows[0]["tta_iSpieleMinus"].ToString()) + KampflosPunkte;
                                }
                                else
                                {
                                    drRows[0]["tta_iSpielePlus"] = int.Parse(drRows[0]["tta_iSpielePlus"].ToString()) + NiederlagePunkte;
                                    drRows[0]["tta_iSpieleMinus"] = int.Parse(drRows[0]["tta_iSpieleMinus"].ToString()) + SiegPunkte;
                                }
                                // Subtracting iBAVal keeps the two sides' ball differences summing
                                // to zero for every counted match.
                                drRows[0]["tta_iBalleDif"] = int.Parse(drRows[0]["tta_iBalleDif"].ToString()) - iBAVal;
                            }
                            // Skipping the rest of the loop body keeps a counted match from also
                            // being credited as a bye.
                            continue;
                        }
                    }
                }
                // A bye is a status "3" match that was not counted above, because both counts are
                // "0" or one is empty, and that has -1 on one side; it is credited only when the
                // bye setting resolved to "2".
                if (tempFreilos == "2" && (dr[tempPrefix + "_iStatus"].ToString()) == "3")
                {
                    if (tempKlassentyp != ((int)KlassenTypen.Team).ToString())
                    {
                        if (dr["tsp_refSpielerA_1"].ToString() == "-1" || dr["tsp_refSpielerB_1"].ToString() == "-1")
                        {
                            DataRow[] drRows = null;
                            // If both sides are -1, the second lookup searches for -1, which finds
                            // no loaded row, so nothing is credited.
                            if (dr["tsp_refSpielerA_1"].ToString() == "-1")
                            {
                                drRows = tempTabelleTeams.Select("tta_refSpieler=" + dr["tsp_refSpielerB_1"].ToString());
                            }
                            if (dr["tsp_refSpielerB_1"].ToString() == "-1")
                            {
                                drRows = tempTabelleTeams.Select("tta_refSpieler=" + dr["tsp_refSpielerA_1"].ToString());
                            }


                            if (drRows.Length != 0)
                            {
                                drRows[0]["tta_iST"] = int.Parse(drRows[0]["tta_iST"].ToString()) + 1;
                                // A single player's bye counts as a won match with
                                // tempVerlorenSaetze sets and 11 balls per set; with tkl_iSaetze 5
                                // that is 3 sets and +33 ball difference.
                                drRows[0]["tta_iSaetzePlus"] = int.Parse(drRows[0]["tta_iSaetzePlus"].ToString()) + tempVerlorenSaetze;
                                drRows[0]["tta_iSpielePlus"] = int.Parse(drRows[0]["tta_iSpielePlus"].ToString()) + SiegPunkte;
                                drRows[0]["tta_iBalleDif"] = int.Parse(drRows[0]["tta_iBalleDif"].ToString()) + tempVerlorenSaetze * 11;
                            }
                        }
                    }
                    else
                    {
                        if (dr["tst_refTeamA"].ToString() == "-1" || dr["tst_refTeamB"].ToString() == "-1")
                        {
                            DataRow[] drRows = null;
                            if (dr["tst_refTeamA"].ToString() == "-1")
                            {
                                drRows = tempTabelleTeams.Select("tta_refSpieler=" + dr["tst_refTeamB"].ToString());
                            }
                            if (dr["tst_refTeamB"].ToString() == "-1")
                            {
                                drRows = tempTabelleTeams.Select("tta_refSpieler=" + dr["tst_refTeamA"].ToString());
                            }


                            if (drRows.Length != 0)
                            {
                                drRows[0]["tta_iST"] = int.Parse(drRows[0]["tta_iST"].ToString()) + 1;
                                // For teams tta_iSaetzePlus holds games, so the bye adds the
                                // matrix game count, and the ball-difference column, which holds
                                // sets for teams, gets sets per game times games; with 3 sets and
                                // dmt_iSpiele 9 that is +27.
                                drRows[0]["tta_iSaetzePlus"] = int.Parse(drRows[0]["tta_iSaetzePlus"].ToString()) + tempVerlorenSpiele;
                                drRows[0]["tta_iSpielePlus"] = int.Parse(drRows[0]["tta_iSpielePlus"].ToString()) + SiegPunkte;
                                drRows[0]["tta_iBalleDif"] = int.Parse(drRows[0]["tta_iBalleDif"].ToString()) + tempVerlorenSaetze * tempVerlorenSpiele;
                            }
                        }
                    }
                }
            }

            // With Setting_TabBuchholz "1" two passes run; the second reads the first pass's
            // results from other rows, so it must not start before the first has finished every
            // row. Without the setting both columns stay 0 from the reset above.
            if (db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_refTurnierID=" + TurnierID + " and ttd_sParameter='Setting_TabBuchholz'")=="1")
            {
                foreach (DataRow dr in tempTabelleTeams.Rows)
                {
                    if (!(dr["tta_refSpieler"].ToString() == "-1"))
                    {
                        string FindPlayer = dr["tta_refSpieler"].ToString();

                        int BHValue1 = 0;
                        // The filter takes every status 3 match the row took part in where at
                        // least one side has a positive reference, searched in the in-memory match
                        // table loaded above.
                        string SpielFilter = "(tsp_refSpielerA_1=" + FindPlayer + " OR tsp_refSpielerB_1=" + FindPlayer + ") AND (tsp_refSpielerA_1>0 OR tsp_refSpielerB_1>0) and (tsp_iStatus=3)";
                        if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                        {
                            SpielFilter = "(tst_refTeamA=" + FindPlayer + " OR tst_refTeamB=" + FindPlayer + ") AND (tst_refTeamA>0 OR tst_refTeamB>0) and (tst_iStatus=3)";
                        }
                        DataRow[] drBHSpiel = tempTabelleSpiele.Select(SpielFilter);
                        foreach (DataRow drBH in drBHSpiel)
                        {
                            string Gegner = "";

                            if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                            {
                                Gegner = drBH["tst_refTeamA"].ToString();
                            }
                            else
                            {
                                Gegner = drBH["tsp_refSpielerA_1"].ToString();
                            }
                            // The opponent is side A unless that is the row itself, in which case
                            // it is side B.
                            if (Gegner == FindPlayer)
                            {
                                if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                                {
                                    Gegner = drBH["tst_refTeamB"].ToString();
                                }
                                else
                                {
                                    Gegner = drBH["tsp_refSpielerB_1"].ToString();
                                }
                            }

                            if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                            {
                                // Buchholz1 adds, for each such match, the number of matches that
                                // opponent won in the group as A or as B, judged by the count
                                // columns; opponents with 2 and 1 wins give 3. Draws add nothing
                                // and the withdrawal setting does not filter these counts.
                                BHValue1 += tempTabelleSpiele.Select("tst_refTeamA=" + Gegner + " and tst_iStatus=3 and tst_iSpieleA>tst_iSpieleB").Length;
                                BHValue1 += tempTabelleSpiele.Select("tst_refTeamB=" + Gegner + " and tst_iStatus=3 and tst_iSpieleA<tst_iSpieleB").Length;
                            }
                            else
                            {
                                BHValue1 += tempTabelleSpiele.Select("tsp_refSpielerA_1=" + Gegner + " and tsp_iStatus=3 and tsp_iSatzA>tsp_iSatzB").Length;
                                BHValue1 += tempTabelleSpiele.Select("tsp_refSpielerB_1=" + Gegner + " and tsp_iStatus=3 and tsp_iSatzA<tsp_iSatzB").Length;
                            }
                        }

                        dr["tta_iBuchholz1"] = BHValue1;
                    }
                }
                // Buchholz2 sums the Buchholz1 values of the opponents, counting an opponent again
                // for each match against it; opponents without a table row add nothing.
                foreach (DataRow dr in tempTabelleTeams.Rows)
                {
                    if (!(dr["tta_refSpieler"].ToString() == "-1"))
                    {
                        string FindPlayer = dr["tta_refSpieler"].ToString();
                        int BHValue2 = 0;

                        string SpielFilter = "(tsp_refSpielerA_1=" + FindPlayer + " OR tsp_refSpielerB_1=" + FindPlayer + ") AND (tsp_refSpielerA_1>0 OR tsp_refSpielerB_1>0) and (tsp_iStatus=3)";
                        if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                        {
                            SpielFilter = "(tst_refTeamA=" + FindPlayer + " OR tst_refTeamB=" + FindPlayer + ") AND (tst_refTeamA>0 OR tst_refTeamB>0) and (tst_iStatus=3)";
                        }
                        DataRow[] drBHSpiel = tempTabelleSpiele.Select(SpielFilter);
                        foreach (DataRow drBH in drBHSpiel)
                        {
                            string Gegner = "";

                            if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                            {
                                Gegner = drBH["tst_refTeamA"].ToString();
                            }
                            else
                            {
                                Gegner = drBH["tsp_refSpielerA_1"].ToString();
                            }
                            if (Gegner == FindPlayer)
                            {
                                if (tempKlassentyp == ((int)KlassenTypen.Team).ToString())
                                {
                                    Gegner = drBH["tst_refTeamB"].ToString();
                                }
                                else
                                {
                                    Gegner = drBH["tsp_refSpielerB_1"].ToString();
                                }
                            }

                            DataRow[] drBHTeam = tempTabelleTeams.Select("tta_refSpieler = " + Gegner);
                            if (drBHTeam.Length != 0)
                            {
                                BHValue2 += int.Parse(drBHTeam[0]["tta_iBuchholz1"].ToString());
                            }
                        }

                        dr["tta_iBuchholz2"] = BHValue2;
                    }
                }
            }

            // Ranking needs the final totals and Buchholz values, so it runs after all
            // accumulation and before the write-back, which stores the tta_iPlatz it sets.
            SortTabelle(tempTabelleTeams, tempTabelleSpiele, drSortierung);


            foreach (DataRow dr in tempTabelleTeams.Rows)
            {
                // Only the canonical group id is concatenated; every value is passed as a
                // parameter, and rows are matched by group plus tta_iLosPos.
                sSql = "Update tbl_Tabelle set tta_iSaetzePlus=@tta_iSaetzePlus, tta_iSaetzeMinus=@tta_iSaetzeMinus, tta_iSpielePlus=@tta_iSpielePlus, tta_iSpieleMinus=@tta_iSpieleMinus, tta_iST=@tta_iST, tta_iBalleDif=@tta_iBalleDif, tta_iPlatz=@tta_iPlatz, tta_iBuchholz1=@tta_iBuchholz1, tta_iBuchholz2=@tta_iBuchholz2 where tta_refGruppenID=" + Gruppe + " and tta_iLosPos=@tta_iLosPos";
                pDB = new SQLParameters();
                pDB.setParameter("@tta_iSaetzePlus", dr["tta_iSaetzePlus"].ToString());
                pDB.setParameter("@tta_iSaetzeMinus", dr["tta_iSaetzeMinus"].ToString());
                pDB.setParameter("@tta_iSpielePlus", dr["tta_iSpielePlus"].ToString());
                pDB.setParameter("@tta_iSpieleMinus", dr["tta_iSpieleMinus"].ToString());
                pDB.setParameter("@tta_iST", dr["tta_iST"].ToString());
                pDB.setParameter("@tta_iBalleDif", dr["tta_iBalleDif"].ToString());
                pDB.setParameter("@tta_iPlatz", dr["tta_iPlatz"].ToString());
                pDB.setParameter("@tta_iBuchholz1", dr["tta_iBuchholz1"].ToString());
                pDB.setParameter("@tta_iBuchholz2", dr["tta_iBuchholz2"].ToString());
                pDB.setParameter("@tta_iLosPos", dr["tta_iLosPos"].ToString());

                db.setSQLData(sSql, pDB.getParameters());

            }

            try
            {
                // Placeholder rows were never loaded, so they are reset here to zero totals and no
                // place; any exception from this statement is ignored and the method still returns
                // normally.
                db.setSQLData("Update tbl_Tabelle set tta_iSaetzePlus=0, tta_iSaetzeMinus=0, tta_iSpielePlus=0, tta_iSpieleMinus=0, tta_iST=0, tta_iBalleDif=0, tta_iPlatz=NULL where tta_refGruppenID=" + Gruppe + " and tta_refSpieler=-1");
            }
            catch { }
        }

        /// <summary>
        /// Reads its criteria from the sorting definition row by column position: indexes 2 to 6
        /// give the criterion codes for levels L0 to L4, so the column order of
        /// def_TabellenSortierung matters. It writes only the L columns and tta_iPlatz of Teams.
        /// </summary>
        private static void SortTabelle(DataTable Teams, DataTable Spiele, DataRow TabSortierung)
        {

            int CheckLevel = -1;
            for (int i = 0; i < 5; i++)
            {
                // Code 6 marks a head-to-head level: its column is set to 0 and CheckLevel
                // remembers the level before it, so head-to-head compares rows equal on all
                // earlier levels. At level 0 CheckLevel stays -1 and no head-to-head runs; if code
                // 6 appears more than once, the last one wins.
                if (TabSortierung[i + 2].ToString() == "6") CheckLevel = i - 1;

                foreach (DataRow dr in Teams.Rows)
                {
                    // Codes map to: 1 tta_iSpielePlus, 2 tta_iSpielePlus minus tta_iSpieleMinus, 3
                    // tta_iSaetzePlus, 4 tta_iSaetzePlus minus tta_iSaetzeMinus, 5 tta_iBalleDif,
                    // 7 tta_iBuchholz1, 8 tta_iBuchholz2; any other code leaves that level's
                    // column unset in every row.
                    if (TabSortierung[i + 2].ToString() == "1") dr["L"+i.ToString()] = int.Parse(dr["tta_iSpielePlus"].ToString());
                    if (TabSortierung[i + 2].ToString() == "2") dr["L" + i.ToString()] = int.Parse(dr["tta_iSpielePlus"].ToString())- int.Parse(dr["tta_iSpieleMinus"].ToString());
                    if (TabSortierung[i + 2].ToString() == "3") dr["L" + i.ToString()] = int.Parse(dr["tta_iSaetzePlus"].ToString());
                    if (TabSortierung[i + 2].ToString() == "4") dr["L" + i.ToString()] = int.Parse(dr["tta_iSaetzePlus"].ToString()) - int.Parse(dr["tta_iSaetzeMinus"].ToString());
                    if (TabSortierung[i + 2].ToString() == "5") dr["L" + i.ToString()] = int.Parse(dr["tta_iBalleDif"].ToString());
                    if (TabSortierung[i + 2].ToString() == "6") dr["L" + i.ToString()] = 0;
                    if (TabSortierung[i + 2].ToString() == "7") dr["L" + i.ToString()] = int.Parse(dr["tta_iBuchholz1"].ToString());
                    if (TabSortierung[i + 2].ToString() == "8") dr["L" + i.ToString()] = int.Parse(dr["tta_iBuchholz2"].ToString());
                }
            }

            // DirektVergleich must run after all levels are filled, because it groups rows by the
            // earlier levels and overwrites the head-to-head level's column.
            if(CheckLevel>=0)DirektVergleich(CheckLevel, Teams, Spiele);

            foreach (DataRow dr in Teams.Rows)
            {
                dr["tta_iPlatz"] = 0;
            }

            // cPos counts every row and cPos2 holds the place of the first row in a run of equal
            // rows, giving shared places with gaps: L0 values 10, 10, 8 with all else equal give
            // places 1, 1, 3. Equality is tested on the ToString text of all five levels.
            int cPos = 0;
            int cPos2 = 0;
            DataRow prevRow=null;
            // Rows with no tta_iAV value are placed first; rows with any tta_iAV value follow.
            DataRow[] drSort = Teams.Select("tta_iAV is null", "L0 desc, L1 desc, L2 desc, L3 desc, L4 desc");
            foreach (DataRow dr in drSort)
            {
                cPos++;
                if (prevRow != null
                    && prevRow["L0"].ToString() == dr["L0"].ToString()
                    && prevRow["L1"].ToString() == dr["L1"].ToString()
                    && prevRow["L2"].ToString() == dr["L2"].ToString()
                    && prevRow["L3"].ToString() == dr["L3"].ToString()
                    && prevRow["L4"].ToString() == dr["L4"].ToString())
                {
                    dr["tta_iPlatz"] = cPos2;
                }
                else
                {
                    cPos2 = cPos;
                    dr["tta_iPlatz"] = cPos;
                }
                prevRow = dr;
            }
            // cPos and prevRow carry over from the first loop, so these rows continue the
            // numbering, and the first of them shares the last place above if all five levels are
            // equal.
            drSort = Teams.Select("tta_iAV is NOT null", "L0 desc, L1 desc, L2 desc, L3 desc, L4 desc");
            foreach (DataRow dr in drSort)
            {
                cPos++;
                if (prevRow != null
                    && prevRow["L0"].ToString() == dr["L0"].ToString()
                    && prevRow["L1"].ToString() == dr["L1"].ToString()
                    && prevRow["L2"].ToString() == dr["L2"].ToString()
                    && prevRow["L3"].ToString() == dr["L3"].ToString()
                    && prevRow["L4"].ToString() == dr["L4"].ToString())
                {
                    dr["tta_iPlatz"] = cPos2;
                }
                else
                {
                    cPos2 = cPos;
                    dr["tta_iPlatz"] = cPos;
                }
                prevRow = dr;
            }
        }

        /// <summary>
        /// Ranks rows whose levels 0 to CheckLevel are equal by the matches played only among them,
        /// building a mini table for each group of two or more. The result is written into level
        /// CheckLevel+1 as 20 minus rank, so the best of a group gets 19; rows in no tie keep the 0
        /// set by SortTabelle.
        /// </summary>
        private static void DirektVergleich(int CheckLevel, DataTable Teams, DataTable Spiele)
        {
            // All three columns are untyped, so values are held as text and TeamCount is parsed
            // back before each increment.
            DataTable tempCountTeams = new DataTable();
            tempCountTeams.Columns.Add("Val");
            tempCountTeams.Columns.Add("Teams");
            tempCountTeams.Columns.Add("TeamCount");

            foreach(DataRow dr in Teams.Rows)
            {
                string sLVal = "";
                for (int i = 0; i <= CheckLevel; i++)
                {
                    // The key joins each level's text, left-padded to four characters with '0'; L0
                    // 12 and L1 5 give "00120005".
                    sLVal += dr["L" + i.ToString()].ToString().PadLeft(4, '0');
                }

                if (tempCountTeams.Select("Val='" + sLVal + "'").Length != 0)
                {
                    DataRow drR = tempCountTeams.Select("Val='" + sLVal + "'")[0];
                    // Members are collected as a '#'-terminated id list, for example "5#9#", with
                    // a running count.
                    drR["Teams"] = (drR["Teams"]?.ToString()) + dr["tta_refSpieler"].ToString() +"#";
                    drR["TeamCount"] = int.Parse(drR["TeamCount"].ToString()) +1;
                }
                else {
                    DataRow drR = tempCountTeams.NewRow();
                    drR["Val"] = sLVal;
                    drR["Teams"] = dr["tta_refSpieler"].ToString() + "#";
                    drR["TeamCount"] = 1;
                    tempCountTeams.Rows.Add(drR);
                    drR.AcceptChanges();
                } 
            }
            if (tempCountTeams.Rows.Count>0)
            {
                foreach (DataRow drC in tempCountTeams.Rows)
                {
                    if(drC["TeamCount"].ToString()!="1")
                    {
                        // Trimming the final '#' before splitting avoids an empty last id; "5#9#"
                        // yields 5 and 9.
                        string[] TeamIDs = drC["Teams"].ToString().TrimEnd('#').Split('#');
                        string SpielString = "";
                        int iCountSpiele = 0;

                        DataTable tempDirektVergleich = new DataTable();
                        DataRow tempRowVergleich = tempDirektVergleich.NewRow();

                        tempDirektVergleich.Columns.Add("TeamID");
                        tempDirektVergleich.Columns.Add("K1", typeof(int));
                        tempDirektVergleich.Columns.Add("K2", typeof(int));
                        tempDirektVergleich.Columns.Add("K3", typeof(int));
                        tempDirektVergleich.Columns.Add("K4", typeof(int));


                        // Each member adds "tsp_refSpielerA_1=<id> or " to the filter and one row
                        // starting at 0; K1 holds +2 per win and -2 per loss, K2 the count
                        // difference, K3 the ball difference for singles.
                        foreach (string sTeamID in TeamIDs)
                        {
                            SpielString += "tsp_refSpielerA_1=" + sTeamID + " or ";

                            tempRowVergleich = tempDirektVergleich.NewRow();
                            tempRowVergleich["TeamID"] = sTeamID;
                            tempRowVergleich["K1"] = 0;
                            tempRowVergleich["K2"] = 0;
                            tempRowVergleich["K3"] = 0;
                            tempRowVergleich["K4"] = 0;
                            tempDirektVergleich.Rows.Add(tempRowVergleich);
                            tempRowVergleich.AcceptChanges();
                        }

                        // This return leaves the whole method, not just the current group.
                        if (SpielString == "")
                        {
                            return;
                        }
                        else
                        {
                            // Cutting the last four characters removes the trailing " or ".
                            SpielString = SpielString.Substring(0, SpielString.Length - 4);

                            string Prefix = "tsp";
                            string SaetzeSpalte = "_iSatz";
                            string refSpalte = "_refSpieler";
                            string iSuffix1 = "_1";

                            // Team matches are detected by the tst_iSpieleA column rather than by
                            // class type; prefix and column parts are switched so the same code
                            // reads either table.
                            if(Spiele.Columns.Contains("tst_iSpieleA"))
                            {
                                Prefix = "tst";
                                SaetzeSpalte = "_iSpiele";
                                refSpalte = "_refTeam";
                                iSuffix1 = "";
                                // Both sides must be group members; with ids 5 and 9 the team
                                // filter is "(tst_iStatus=3) AND (tst_refTeamA=5 or
                                // tst_refTeamA=9) and (tst_refTeamB=5 or tst_refTeamB=9)".
                                SpielString = "(tst_iStatus=3) AND ("+SpielString.Replace("tsp_refSpielerA_1", "tst_refTeamA") + ") and ("+ SpielString.Replace("tsp_refSpielerA_1", "tst_refTeamB") + ")";
                            }
                            else
                            {
                                SpielString = "(tsp_iStatus=3) AND (" + SpielString + ") and (" + SpielString.Replace("tsp_refSpielerA_1", "tsp_refSpielerB_1") + ")";
                            }

                            foreach (DataRow dr in Spiele.Select(SpielString))
                            {
                                
                                // Empty counts are set to 0 in the shared match rows; NeuBerechnen
                                // does not read those rows after calling SortTabelle.
                                if (dr[Prefix + SaetzeSpalte + "A"].ToString() == "") dr[Prefix + SaetzeSpalte + "A"] = 0;
                                if (dr[Prefix + SaetzeSpalte + "B"].ToString() == "") dr[Prefix + SaetzeSpalte + "B"] = 0;
                                iCountSpiele++;

                                //Spieler A aus Gruppe
                                foreach (DataRow tDV in tempDirektVergleich.Rows)
                                {
                                    // For the member on side A, K2 gains A minus B and K1 gains 2
                                    // for a win or loses 2 for a loss. For teams a draw on games
                                    // is decided by tst_iSaetzeA/B; for singles the set scores add
                                    // to K3 by the same per-set rule as the main table, here also
                                    // skipping "0" entries.
                                    if (dr[Prefix + refSpalte + "A" + iSuffix1].ToString() == tDV["TeamID"].ToString())
                                    {
                                        tDV["K2"] = int.Parse(tDV["K2"].ToString())+ int.Parse(dr[Prefix + SaetzeSpalte + "A"].ToString()) - int.Parse(dr[Prefix + SaetzeSpalte + "B"].ToString());

                                        if (int.Parse(dr[Prefix + SaetzeSpalte + "A"].ToString()) > int.Parse(dr[Prefix + SaetzeSpalte + "B"].ToString())) tDV["K1"] = int.Parse(tDV["K1"].ToString()) + 2;
                                        else if (int.Parse(dr[Prefix + SaetzeSpalte + "A"].ToString()) < int.Parse(dr[Prefix + SaetzeSpalte + "B"].ToString())) tDV["K1"] = int.Parse(tDV["K1"].ToString()) - 2;
                                        else if(Spiele.Columns.Contains("tst_iSpieleA"))
                                        {
                                            if (int.Parse(dr["tst_iSaetzeA"].ToString()) > int.Parse(dr["tst_iSaetzeB"].ToString())) tDV["K1"] = int.Parse(tDV["K1"].ToString()) + 2;
                                            else if (int.Parse(dr["tst_iSaetzeA"].ToString()) < int.Parse(dr["tst_iSaetzeB"].ToString())) tDV["K1"] = int.Parse(tDV["K1"].ToString()) - 2;
                                        }
                                        if (!Spiele.Columns.Contains("tst_iSpieleA"))
                                        {
                                            if (dr["tsp_iSatz1"].ToString() != "" && dr["tsp_iSatz1"].ToString() != "0")
                                            {
                                                int iBAVal = 0;
                                                for (int i = 1; i <= (int.Parse(dr[Prefix + SaetzeSpalte + "A"].ToString()) + int.Parse(dr[Prefix + SaetzeSpalte + "B"].ToString())); i++)
                                                {
                                                    if (dr["tsp_iSatz" + i.ToString()].ToString() != "" && dr["tsp_iSatz" + i.ToString()].ToString() != "0")
                                                    {
                                                        int iAE = int.Parse(dr["tsp_iSatz" + i.ToString()].ToString());
                                                        if (iAE > 9) iBAVal += 2;
                                                        else if (iAE > 0) iBAVal += (12 - iAE);
                                                        else if (iAE < -9) iBAVal += -2;
                                                        else if (iAE < 0) iBAVal += (-12 - iAE);
                                                    }
                                                }
                                                tDV["K3"] = int.Parse(tDV["K3"].ToString()) + iBAVal;
                                            }
                                        }

                                    }

                                    //Spieler B aus Gruppe
                                    if (dr[Prefix + refSpalte + "B" + iSuffix1].ToString() == tDV["TeamID"].ToString())
                                    {
                                        // Side B mirrors side A with the signs of K2 and K3
                                        // flipped and the win test reversed, so a 3:1 win by A
                                        // gives A +2 in K1 and K2, and B -2 in both.
                                        tDV["K2"] = int.Parse(tDV["K2"].ToString()) - int.Parse(dr[Prefix + SaetzeSpalte + "A"].ToString()) + int.Parse(dr[Prefix + SaetzeSpalte + "B"].ToString());
                                        if (int.Parse(dr[Prefix + SaetzeSpalte + "A"].ToString()) < int.Parse(dr[Prefix + SaetzeSpalte + "B"].ToString())) tDV["K1"] = int.Parse(tDV["K1"].ToString()) + 2;
                                        else if (int.Parse(dr[Prefix + SaetzeSpalte + "A"].ToString()) > int.Parse(dr[Prefix + SaetzeSpalte + "B"].ToString())) tDV["K1"] = int.Parse(tDV["K1"].ToString()) - 2;
                                        else if (Spiele.Columns.Contains("tst_iSpieleA"))
                                        {
                                            if (int.Parse(dr["tst_iSaetzeA"].ToString()) < int.Parse(dr["tst_iSaetzeB"].ToString())) tDV["K1"] = int.Parse(tDV["K1"].ToString()) + 2;
                                            else if (int.Parse(dr["tst_iSaetzeA"].ToString()) > int.Parse(dr["tst_iSaetzeB"].ToString())) tDV["K1"] = int.Parse(tDV["K1"].ToString()) - 2;
                                        }

                                        if (!Spiele.Columns.Contains("tst_iSpieleA"))
                                        {
                                            if (dr["tsp_iSatz1"].ToString() != "" && dr["tsp_iSatz1"].ToString() != "0")
                                            {
                                                int iBAVal = 0;
                                                for (int i = 1; i <= (int.Parse(dr[Prefix + SaetzeSpalte + "A"].ToString()) + int.Parse(dr[Prefix + SaetzeSpalte + "B"].ToString())); i++)
                                                {
                                                    if (dr["tsp_iSatz" + i.ToString()].ToString() != "" && dr["tsp_iSatz" + i.ToString()].ToString() != "0")
                                                    {
                                                        int iAE = int.Parse(dr["tsp_iSatz" + i.ToString()].ToString());
                                                        if (iAE > 9) iBAVal += 2;
                                                        else if (iAE > 0) iBAVal += (12 - iAE);
                                                        else if (iAE < -9) iBAVal += -2;
                                                        else if (iAE < 0) iBAVal += (-12 - iAE);
                                                    }
                                                }
                                                tDV["K3"] = int.Parse(tDV["K3"].ToString()) - iBAVal;
                                            }
                                        }
                                    }
                                }
                            }

                            // Groups whose members have no mutual matches leave that level at 0
                            // for all of them.
                            if (iCountSpiele > 0)
                            {
                                int iLx = 0;
                                // Members are ordered by K1, then K2, then K3; members equal on
                                // all three still get distinct values in the order Select returns
                                // them, so three members yield 19, 18 and 17.
                                foreach (DataRow drTV in tempDirektVergleich.Select("", "K1 desc, K2 desc, K3 desc"))
                                {
                                    iLx++;
                                    // Select(...)[0] needs every member id to have a row in Teams,
                                    // which holds since the ids were taken from those rows.
                                    Teams.Select("tta_refSpieler=" + drTV["TeamID"].ToString())[0]["L" + (CheckLevel + 1).ToString()] = 20 - iLx;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
