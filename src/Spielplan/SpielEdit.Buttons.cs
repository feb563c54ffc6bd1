/*
 * Handles the buttons and toggles of the SpielEdit form for matches stored in tbl_Spiele_Team.
 * Saving a line-up first rewrites tbl_Spiele_TeamAuf and collects the chosen player IDs under slot
 * keys. It then uses the TeamMatrixDR columns dmt_sSpiel1..N to insert, update or delete the
 * matching tbl_Spiele rows. Saving results writes Satz values and a status into those rows, so a
 * line-up must be saved before its results can be. Other handlers delete a match, add it to a
 * print queue, switch the Satz input panel, clear or suggest a line-up from an earlier match, and
 * print a report.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using TTTurnier.Global.Combo;
using TTTurnier.Properties;

#endregion
namespace TTTurnier.Funktion.Spielplan
{
    public partial class SpielEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves the line-up and then syncs the sub-game rows. Positions are numbered in one run:
        /// Einzel positions 1..dmt_iEinzel, then Doppel positions after them, and the same number
        /// indexes Team_AufA/Team_AufB/Team_DopA/Team_DopB and tsta_refPos. Example with
        /// dmt_iEinzel=4 and dmt_iDoppel=2: positions 1–4 get keys E1..E4, and positions 5–6 get
        /// D1_1, D1_2, D2_1, D2_2. The control arrays must have at least that many entries.
        /// </summary>
        private void button_TeamAuf_Click(object sender, System.EventArgs e)
        {
            // Without a matrix row there are no counts or dmt_sSpiel entries to work from, so
            // nothing is deleted or written.
            if (this.TeamMatrixDR == null)
            {
                return;
            }

            CopyMainForm.SetMenuBar(0, "Teamaufstellung speichern ... ");

            // sA and sB map slot keys such as "E2" or "D1_1" to the selected player ID as a
            // string. An unselected slot is stored as "", not left out, so the later lookups find
            // the key either way.
            Dictionary<string, string> sA = new Dictionary<string, string>();
            Dictionary<string, string> sB = new Dictionary<string, string>();

            // All existing line-up rows of this match are removed first, so the inserts below
            // replace them. Each position from 1 to Einzel+Doppel is written again, even when no
            // player is chosen.
            db.setSQLData("Delete from tbl_Spiele_TeamAuf where tsta_refTeamSpiel=" + SpielID);

            // pos is shared by both loops, so Doppel positions continue the numbering after the
            // last Einzel position.
            int pos = 0;
            for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iEinzel"].ToString()); i++)
            {
                pos++;

                string SQLTA = "Insert into tbl_Spiele_TeamAuf (tsta_refKlasse, tsta_refTeamSpiel, tsta_refPos, tsta_refSpielerA1, tsta_refSpielerA2, tsta_refSpielerB1, tsta_refSpielerB2) values (@tsta_refKlasse, @tsta_refTeamSpiel, @tsta_refPos, @tsta_refSpielerA1, @tsta_refSpielerA2, @tsta_refSpielerB1, @tsta_refSpielerB2)";
                Global.Data.SQLParameters SQLParaTA = new Global.Data.SQLParameters();
                SQLParaTA.setParameter("@tsta_refKlasse", KlassenID);
                SQLParaTA.setParameter("@tsta_refTeamSpiel", SpielID);
                SQLParaTA.setParameter("@tsta_refPos", pos);

                // An Einzel position has one player per side: A1/B1 come from the Team_Auf combos
                // and A2/B2 are always written as DBNull.
                if (Team_AufA[pos].SelectedItem != null)
                {
                    SQLParaTA.setParameter("@tsta_refSpielerA1", ((ComboboxItem)Team_AufA[pos].SelectedItem).Value);
                    // Dictionary.Add throws on a duplicate key. Keys stay unique because i is
                    // distinct within each loop and the "E" and "D…_n" forms never collide.
                    sA.Add("E" + i.ToString(), ((ComboboxItem)Team_AufA[pos].SelectedItem).Value.ToString());
                }
                else
                {
                    SQLParaTA.setParameter("@tsta_refSpielerA1", System.DBNull.Value);
                    sA.Add("E" + i.ToString(), "");
                }
                SQLParaTA.setParameter("@tsta_refSpielerA2", System.DBNull.Value);

                if (Team_AufB[pos].SelectedItem != null)
                {
                    SQLParaTA.setParameter("@tsta_refSpielerB1", ((ComboboxItem)Team_AufB[pos].SelectedItem).Value);
                    sB.Add("E" + i.ToString(), ((ComboboxItem)Team_AufB[pos].SelectedItem).Value.ToString());
                }
                else
                {
                    SQLParaTA.setParameter("@tsta_refSpielerB1", System.DBNull.Value);
                    sB.Add("E" + i.ToString(), "");
                }
                SQLParaTA.setParameter("@tsta_refSpielerB2", System.DBNull.Value);

                db.setSQLData(SQLTA, SQLParaTA.getParameters());
            }
            for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iDoppel"].ToString()); i++)
            {
                pos++;

                string SQLTA = "Insert into tbl_Spiele_TeamAuf (tsta_refKlasse, tsta_refTeamSpiel, tsta_refPos, tsta_refSpielerA1, tsta_refSpielerA2, tsta_refSpielerB1, tsta_refSpielerB2) values (@tsta_refKlasse, @tsta_refTeamSpiel, @tsta_refPos, @tsta_refSpielerA1, @tsta_refSpielerA2, @tsta_refSpielerB1, @tsta_refSpielerB2)";
                Global.Data.SQLParameters SQLParaTA = new Global.Data.SQLParameters();
                SQLParaTA.setParameter("@tsta_refKlasse", KlassenID);
                SQLParaTA.setParameter("@tsta_refTeamSpiel", SpielID);
                SQLParaTA.setParameter("@tsta_refPos", pos);

                // For a Doppel position, Team_AufA/Team_AufB hold the first player of each side
                // and Team_DopA/Team_DopB the second, stored under the suffixes _1 and _2.
                if (Team_AufA[pos].SelectedItem != null)
                {
                    SQLParaTA.setParameter("@tsta_refSpielerA1", ((ComboboxItem)Team_AufA[pos].SelectedItem).Value);
                    sA.Add("D" + i.ToString() + "_1", ((ComboboxItem)Team_AufA[pos].SelectedItem).Value.ToString());
                }
                else
                {
                    SQLParaTA.setParameter("@tsta_refSpielerA1", System.DBNull.Value);
                    sA.Add("D" + i.ToString() + "_1", "");
                }

                if (Team_DopA[pos].SelectedItem != null)
                {
                    SQLParaTA.setParameter("@tsta_refSpielerA2", ((ComboboxItem)Team_DopA[pos].SelectedItem).Value);
                    sA.Add("D" + i.ToString() + "_2", ((ComboboxItem)Team_DopA[pos].SelectedItem).Value.ToString());
                }
                else
                {
                    SQLParaTA.setParameter("@tsta_refSpielerA2", System.DBNull.Value);
                    sA.Add("D" + i.ToString() + "_2", "");
                }

                if (Team_AufB[pos].SelectedItem != null)
                {
                    SQLParaTA.setParameter("@tsta_refSpielerB1", ((ComboboxItem)Team_AufB[pos].SelectedItem).Value);
                    sB.Add("D" + i.ToString() + "_1", ((ComboboxItem)Team_AufB[pos].SelectedItem).Value.ToString());
                }
                else
                {
                    SQLParaTA.setParameter("@tsta_refSpielerB1", System.DBNull.Value);
                    sB.Add("D" + i.ToString() + "_1", "");
                }

                if (Team_DopB[pos].SelectedItem != null)
                {
                    SQLParaTA.setParameter("@tsta_refSpielerB2", ((ComboboxItem)Team_DopB[pos].SelectedItem).Value);
                    sB.Add("D" + i.ToString() + "_2", ((ComboboxItem)Team_DopB[pos].SelectedItem).Value.ToString());
                }
                else
                {
                    SQLParaTA.setParameter("@tsta_refSpielerB2", System.DBNull.Value);
                    sB.Add("D" + i.ToString() + "_2", "");
                }

                db.setSQLData(SQLTA, SQLParaTA.getParameters());
            }

            CopyMainForm.SetMenuBar(50, "Teamaufstellung speichern ... ");
            // The phase is read once from the tbl_Spiele_Team row and copied onto every sub-game
            // row that is inserted or updated below.
            string phase = db.getDataScalar("Select tst_iPhase from tbl_Spiele_Team where tst_ID=" + SpielID);

            // This in-memory table holds the current sub-game rows. Each row that gets matched is
            // removed from it, so whatever is left after the loop belongs to no valid matrix entry
            // and is deleted from the database.
            System.Data.DataTable dtSpiele = db.getDataTable("Select tsp_ID, tsp_iSpielnummer from tbl_Spiele where tsp_refTeamSpiel=" + SpielID);

            // Each dmt_sSpiel{i} is read as "A-slot#B-slot", e.g. "E1#E2" pits the player in A's
            // slot E1 against B's slot E2. An entry that does not split into exactly two parts is
            // skipped. Its existing row then stays in dtSpiele and is deleted at the end.
            for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString()); i++)
            {
                string[] spieler = TeamMatrixDR["dmt_sSpiel" + i.ToString()].ToString().Split('#');
                if (spieler.Length == 2)
                {
                    Global.Data.SQLParameters SQLPara = new Global.Data.SQLParameters();
                    // Only the A part is checked for "D" to choose the two-player form. Example
                    // "D1#D2": A_1=sA["D1_1"], A_2=sA["D1_2"], B_1=sB["D2_1"], B_2=sB["D2_2"]. A
                    // key missing from the dictionary becomes DBNull. An unselected slot exists
                    // with "" and is passed as that empty string.
                    if (spieler[0].Contains("D"))
                    {
                        //Doppel

                        if (sA.ContainsKey(spieler[0] + "_1"))
                        {
                            SQLPara.setParameter("@tsp_refSpielerA_1", sA[spieler[0] + "_1"]);
                        }
                        else
                        {
                            SQLPara.setParameter("@tsp_refSpielerA_1", System.DBNull.Value);
                        }
                        if (sA.ContainsKey(spieler[0] + "_2"))
                        {
                            SQLPara.setParameter("@tsp_refSpielerA_2", sA[spieler[0] + "_2"]);
                        }
                        else
                        {
                            SQLPara.setParameter("@tsp_refSpielerA_2", System.DBNull.Value);
                        }

                        if (sB.ContainsKey(spieler[1] + "_1"))
                        {
                            SQLPara.setParameter("@tsp_refSpielerB_1", sB[spieler[1] + "_1"]);
                        }
                        else
                        {
                            SQLPara.setParameter("@tsp_refSpielerB_1", System.DBNull.Value);
                        }
                        if (sB.ContainsKey(spieler[1] + "_2"))
                        {
                            SQLPara.setParameter("@tsp_refSpielerB_2", sB[spieler[1] + "_2"]);
                        }
                        else
                        {
                            SQLPara.setParameter("@tsp_refSpielerB_2", System.DBNull.Value);
                        }
                    }
                    else
                    {
                        // Einzel

                        if (sA.ContainsKey(spieler[0]))
                        {
                            SQLPara.setParameter("@tsp_refSpielerA_1", sA[spieler[0]]);
                        }
                        else
                        {
                            SQLPara.setParameter("@tsp_refSpielerA_1", System.DBNull.Value);
                        }
                        SQLPara.setParameter("@tsp_refSpielerA_2", System.DBNull.Value);

                        if (sB.ContainsKey(spieler[1]))
                        {
                            SQLPara.setParameter("@tsp_refSpielerB_1", sB[spieler[1]]);
                        }
                        else
                        {
                            SQLPara.setParameter("@tsp_refSpielerB_1", System.DBNull.Value);
                        }
                        SQLPara.setParameter("@tsp_refSpielerB_2", System.DBNull.Value);
                    }

                    // The sub-game is matched by its number. With no row, a new one is inserted
                    // with tournament, class, number, team match and phase. Otherwise only the
                    // first matching row is updated, and any further rows with the same number
                    // remain in dtSpiele and are deleted after the loop.
                    System.Data.DataRow[] drArray = dtSpiele.Select("tsp_iSpielnummer=" + i.ToString());
                    if (drArray.Length == 0)
                    {
                        string SQL = "Insert into tbl_Spiele (tsp_refSpielerA_1, tsp_refSpielerA_2, tsp_refSpielerB_1, tsp_refSpielerB_2, tsp_refTurnier, tsp_refKlasse, tsp_iSpielnummer, tsp_refTeamSpiel, tsp_iPhase) values (@tsp_refSpielerA_1, @tsp_refSpielerA_2, @tsp_refSpielerB_1, @tsp_refSpielerB_2, @tsp_refTurnier, @tsp_refKlasse, @tsp_iSpielnummer, @tsp_refTeamSpiel, @tsp_iPhase)";
                        SQLPara.setParameter("@tsp_refTurnier", TurnierID);
                        SQLPara.setParameter("@tsp_refKlasse", KlassenID);
                        SQLPara.setParameter("@tsp_iSpielnummer", i);
                        SQLPara.setParameter("@tsp_refTeamSpiel", SpielID);
                        SQLPara.setParameter("@tsp_iPhase", phase);
                        db.setSQLData(SQL, SQLPara.getParameters());
                    }
                    else
                    {
                        string SQL = "Update tbl_Spiele set tsp_refSpielerA_1=@tsp_refSpielerA_1, tsp_refSpielerA_2=@tsp_refSpielerA_2, tsp_refSpielerB_1=@tsp_refSpielerB_1, tsp_refSpielerB_2=@tsp_refSpielerB_2, tsp_iPhase=@tsp_iPhase where tsp_ID=@tsp_ID";
                        SQLPara.setParameter("@tsp_iPhase", phase);
                        SQLPara.setParameter("@tsp_ID", drArray[0]["tsp_ID"].ToString());
                        db.setSQLData(SQL, SQLPara.getParameters());

                        // Rows.Remove takes the row out of the in-memory table only. This keeps it
                        // from being deleted by the cleanup loop below.
                        dtSpiele.Rows.Remove(drArray[0]);
                    }
                }
            }
            // The rows left here are those whose numbers exceed dmt_iSpiele, whose matrix entry
            // was skipped, or duplicates of a number. Each is deleted from tbl_Spiele by ID.
            foreach (DataRow DR in dtSpiele.Rows)
            {
                db.setSQLData("Delete from tbl_Spiele where tsp_ID=" + DR["tsp_ID"].ToString());
            }

            this.TeamSpiele();

            // The save button shows the validyes image once all writes have run.
            this.button_TeamAuf.Image = TTTurnier.Properties.Resources.validyes;

            CopyMainForm.SetMenuBar(100, "Teamaufstellung speichern ... fertig");
        }

        /// <summary>
        /// Checking the box lets the user pick the overall result by hand. Unchecking disables the
        /// combo and calls TeamSatzChange directly, with null sender and event args.
        /// </summary>
        private void checkBox_ManuTeamErgeb_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBox_ManuTeamErgeb.Checked)
            {
                this.comboBox_Ergebnis.Enabled = true;
            }
            else
            {
                this.comboBox_Ergebnis.Enabled = false;
                TeamSatzChange(null, null);
            }
        }

        /// <summary>
        /// Saves the Satz results of every sub-game and then possibly the team totals. It relies on
        /// the tbl_Spiele rows created by button_TeamAuf_Click. A sub-game without a row only
        /// produces a warning and is skipped, so the other sub-games are still saved.
        /// </summary>
        private void button_TeamSpiel_Click(object sender, System.EventArgs e)
        {
            CopyMainForm.SetMenuBar(0, "Team-Spielergebniss speichern ... ");


            System.Data.DataTable dtSpiele = db.getDataTable("Select tsp_ID, tsp_iSpielnummer from tbl_Spiele where tsp_refTeamSpiel=" + SpielID);

            for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString()); i++)
            {
                string[] spieler = TeamMatrixDR["dmt_sSpiel" + i.ToString()].ToString().Split('#');
                if (spieler.Length == 2)
                {

                    Global.Data.SQLParameters SQLPara = new Global.Data.SQLParameters();
                    // The row is found by sub-game number, the same key the line-up save uses for
                    // insert or update.
                    System.Data.DataRow[] drArray = dtSpiele.Select("tsp_iSpielnummer=" + i.ToString());

                    if (drArray.Length == 0)
                    {
                        MessageBox.Show("Achtung! ein Spiel konnte nicht korrekt gespeichert werden! Bitte überprüfen sie die Aufstellungen und speichern diese ggf. erneut.");
                        continue;
                    }

                    string SQL = "Update tbl_Spiele set tsp_iSatzA=@tsp_iSatzA, tsp_iSatzB=@tsp_iSatzB, tsp_iSatz1=@tsp_iSatz1, tsp_iSatz2=@tsp_iSatz2, tsp_iSatz3=@tsp_iSatz3, tsp_iSatz4=@tsp_iSatz4, tsp_iSatz5=@tsp_iSatz5, tsp_iSatz6=@tsp_iSatz6, tsp_iSatz7=@tsp_iSatz7, tsp_iStatus=@tsp_iStatus where tsp_ID=@tsp_ID";
                    // Team_SatzGes[i] is read as "a:b", e.g. "3:1". Two parts store both totals,
                    // the seven Satz fields and status 3. Any other text, including an empty box,
                    // clears all fields and sets status 0.
                    string[] ergebnis = Team_SatzGes[i].Text.Split(':');
                    if (ergebnis.Length == 2)
                    {
                        SQLPara.setParameter("@tsp_iSatzA", ergebnis[0].Trim());
                        SQLPara.setParameter("@tsp_iSatzB", ergebnis[1].Trim());
                        // Seven Satz columns are always written. A null control (fewer Satz
                        // boxes), empty text or a non-integer becomes DBNull. Otherwise the value
                        // is shifted one step away from zero: "9"→10, "-9"→-10, "0"→1, "-0"→-1.
                        // The shift keeps an entered "-0" apart from "0" in storage.
                        for (int j = 1; j <= 7; j++)
                        {
                            if (Team_Satz[i, j] == null || Team_Satz[i, j].Text == "")
                            {
                                SQLPara.setParameter("@tsp_iSatz" + j.ToString(), System.DBNull.Value);
                            }
                            else
                            {
                                int tryC = 0;
                                if(!int.TryParse(Team_Satz[i, j].Text, out tryC))
                                {
                                    SQLPara.setParameter("@tsp_iSatz" + j.ToString(), System.DBNull.Value);
                                }
                                else if (Team_Satz[i, j].Text.Contains("-")) { SQLPara.setParameter("@tsp_iSatz" + j.ToString(), int.Parse(Team_Satz[i, j].Text) - 1); }
                                else { SQLPara.setParameter("@tsp_iSatz" + j.ToString(), int.Parse(Team_Satz[i, j].Text) + 1); }
                            }
                        }
                        SQLPara.setParameter("@tsp_iStatus", 3);
                    }
                    else
                    {
                        SQLPara.setParameter("@tsp_iSatzA", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iSatzB", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iSatz1", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iSatz2", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iSatz3", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iSatz4", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iSatz5", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iSatz6", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iSatz7", System.DBNull.Value);
                        SQLPara.setParameter("@tsp_iStatus", 0);
                    }

                    SQLPara.setParameter("@tsp_ID", drArray[0]["tsp_ID"].ToString());
                    db.setSQLData(SQL, SQLPara.getParameters());
                }
            }
            this.button_TeamBerichtResult.Enabled = true;

            // Passing true makes TakeTeamErgebnis reselect the result combo from label_TeamSum
            // even when manual entry is checked.
            TakeTeamErgebnis(true);

            // Team totals are written only when the combo is not at index 0; at index 0 the
            // tbl_Spiele_Team row is left as it was. The column names carry PreFix. label_TeamSum
            // is split as "x:y" and label_TeamSumSatz as "(x:y)" with the parentheses stripped,
            // e.g. "(9:4)" gives 9 and 4. Labels without a colon make the [1] index throw.
            if (this.comboBox_Ergebnis.SelectedIndex != 0)
            {
                string SQL = "Update tbl_Spiele_Team set " + this.PreFix + "_iSpieleA=@tst_iSpieleA, " + this.PreFix + "_iSpieleB=@tst_iSpieleB, " + this.PreFix + "_iSaetzeA=@tst_iSaetzeA, " + this.PreFix + "_iSaetzeB=@tst_iSaetzeB where tst_ID=@tst_ID";
                Global.Data.SQLParameters SQLPara = new Global.Data.SQLParameters();
                SQLPara.setParameter("@tst_iSpieleA", label_TeamSum.Text.Split(':')[0].Trim());
                SQLPara.setParameter("@tst_iSpieleB", label_TeamSum.Text.Split(':')[1].Trim());
                SQLPara.setParameter("@tst_iSaetzeA", label_TeamSumSatz.Text.Split(':')[0].Replace("(", "").Trim());
                SQLPara.setParameter("@tst_iSaetzeB", label_TeamSumSatz.Text.Split(':')[1].Replace(")", "").Trim());
                SQLPara.setParameter("@tst_ID", SpielID);
                db.setSQLData(SQL, SQLPara.getParameters());
            }

            CopyMainForm.SetMenuBar(100, "Team-Spielergebnis speichern ... fertig");
        }

        /// <summary>
        /// Marks the result as taken: the button shows validyes and the report button is enabled.
        /// If manual entry is off, or changed is true, the combo is reset to index 0 and then moved
        /// to the item whose text equals label_TeamSum. If nothing matches, it stays at index 0.
        /// </summary>
        private void TakeTeamErgebnis(bool changed)
        {
            this.button_TeamSpiel.Image = TTTurnier.Properties.Resources.validyes;
            this.button_TeamBerichtResult.Enabled = true;



            if (!checkBox_ManuTeamErgeb.Checked | changed)
            {
                comboBox_Ergebnis.SelectedIndex = 0;
                // The loop has no break, so with several equal texts the last matching item stays
                // selected.
                for (int i = 0; i < comboBox_Ergebnis.Items.Count; i++)
                {
                    if (comboBox_Ergebnis.Items[i].ToString() == label_TeamSum.Text)
                    {
                        comboBox_Ergebnis.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the shown match after confirmation, but only for group matches, meaning
        /// _refGruppe is neither empty nor "0". Afterwards the group table and the byes of the
        /// phase are recomputed, the calling window is refreshed, and the form closes.
        /// </summary>
        private void button_Loeschen_Click(object sender, System.EventArgs e)
        {
            if (this.SpielDT.Rows[0][this.PreFix + "_refGruppe"].ToString() == "" || this.SpielDT.Rows[0][this.PreFix + "_refGruppe"].ToString() == "0")
            {
                System.Windows.Forms.MessageBox.Show("Es können nur Spiele aus dem Gruppen-Modus gelöscht werden.", "Spiel löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            System.Windows.Forms.DialogResult result2 = System.Windows.Forms.MessageBox.Show("Sind sie sicher, dass sie dieses Spiel löschen wollen?\n\nSie können das Spiel nachträglich nur über eine komplette Neuauslosung der Phase wieder herstellen.", "Spiel löschen", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
            if (result2 == System.Windows.Forms.DialogResult.Yes)
            {
                // For class type "3" the tbl_Spiele_Team row and all tbl_Spiele rows pointing to
                // it are deleted. Otherwise SpielID is taken as a tbl_Spiele ID and only that row
                // is removed.
                if (this.KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    db.setSQLData("Delete from tbl_Spiele_Team where tst_ID=" + SpielID);
                    db.setSQLData("Delete from tbl_Spiele where tsp_refTeamSpiel=" + SpielID);
                }
                else
                {
                    db.setSQLData("Delete from tbl_Spiele where tsp_ID=" + SpielID);
                }


                // The group ID is read from the in-memory SpielDT, which still holds the row after
                // the database delete, so the recalculation still knows the group.
                if (this.SpielDT.Rows[0][this.PreFix + "_refGruppe"].ToString() != "" && this.SpielDT.Rows[0][this.PreFix + "_refGruppe"].ToString() != "0")
                {
                    Tabelle.NeuBerechnen(this.SpielDT.Rows[0][this.PreFix + "_refGruppe"].ToString(), this.TurnierID);
                }
                // The phase is read from the same in-memory row, and int.Parse throws if _iPhase
                // is empty or not numeric.
                TTTurnier.Funktion.Spielplan.SpielplanTools.EvalFreilose(int.Parse(this.SpielDT.Rows[0][this.PreFix + "_iPhase"].ToString()), this.KlassenID);

                // GetType() == typeof matches only the exact type, so a subclass of these windows
                // gets no refresh. A null CalledFromObject gives null, which matches none of the
                // checks.
                if (this.CalledFromObject?.GetType() == typeof(TTTurnier.Funktion.Frame))
                {
                    ((TTTurnier.Funktion.Frame)this.CalledFromObject).returnFromAuslosung();
                }
                if (this.CalledFromObject?.GetType() == typeof(TTTurnier.Funktion.Turnierdaten.Laufende))
                {
                    ((TTTurnier.Funktion.Turnierdaten.Laufende)this.CalledFromObject).ReloadGrids();
                }
                if (this.CalledFromObject?.GetType() == typeof(TTTurnier.Funktion.Turnierdaten.Tischanordnung_Frame))
                {
                    ((TTTurnier.Funktion.Turnierdaten.Tischanordnung_Frame)this.CalledFromObject).ReloadTischAnordnung();
                }
                if (this.CalledFromObject?.GetType() == typeof(Janova_Ergebnisse))
                {
                    ((Janova_Ergebnisse)this.CalledFromObject).button_Get_Click(sender, e);
                }

                // The quick-game list is updated before the success message, so it is current when
                // the form closes.
                this.CopyMainForm.UpdateSchnellSpiele();

                System.Windows.Forms.MessageBox.Show("Das Spiel wurde erfolgreich gelöscht.", "Spiel löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        /// <summary>
        /// Adds this match to the print queue of the current computer. It runs button13_Click
        /// first, then stores a conf_Settings row with Parameter "Queue &lt;computer&gt;
        /// &lt;value&gt;" and Wert &lt;value&gt;. Example: TurnierID "5", team class, SpielID "17"
        /// gives Wert "5_T17", or "5_S17" for other class types.
        /// </summary>
        private void button_Queue_Click(object sender, System.EventArgs e)
        {
            button13_Click(sender, e);

            CopyMainForm.SetMenuBar(0, "Spiel in Drucker-Queue aufnehmen ...");

            string Rechner = System.Windows.Forms.SystemInformation.ComputerName;
            string Value = SpielID;

            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                Value = "T" + Value;
            }
            else
            {
                Value = "S" + Value;
            }

            Value = TurnierID + "_" + Value;

            string Parameter = "Queue " + Rechner + " " + Value;

            // Single quotes are doubled because both values are concatenated into SQL literals
            // here, while the insert uses parameters. The row is inserted only if the same
            // Parameter/Wert pair does not exist, so repeated clicks add no duplicate.
            // CheckQueueAmount runs only after an actual insert.
            if (db.getDataRow("Select Wert from conf_Settings where Parameter='" + Parameter.Replace("'", "''") + "' and Wert='" + Value.Replace("'", "''") + "'") == null)
            {
                Global.Data.SQLParameters SQLPara = new Global.Data.SQLParameters();
                SQLPara.setParameter("@Parameter", Parameter);
                SQLPara.setParameter("@Wert", Value);
                db.setSQLData("Insert into conf_Settings (Parameter, Wert) values (@Parameter, @Wert)", SQLPara.getParameters());
                CopyMainForm.CheckQueueAmount();
            }

            // All three queue buttons are disabled whether or not a row was inserted.
            button_Queue.Enabled = false;
            button_Queue2.Enabled = false;
            button_Queue3.Enabled = false;

            CopyMainForm.SetMenuBar(100, "Spiel in Drucker-Queue aufnehmen ... fertig");
        }



        /// <summary>
        /// Shows or hides the Satz input panel and resizes the form. When shown and TeamSatzPerKey
        /// is 0, the input mode radio is set from the saved setting. An empty Saetze defaults to
        /// "2". The header gets one "Satz n" column per Satz, and the width is 680 + |Saetze|·50,
        /// e.g. "5" gives 930. A non-numeric Saetze makes int.Parse throw.
        /// </summary>
        private void radioButton_Satz_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_SatzOn.Checked)
            {
                if (TeamSatzPerKey == 0)
                {
                    if (CopyMainForm.SaveSettings.ErgebSave.Ergebnis_TeamEingabeKey) { Radio_TeamInput_Hand.Checked = true; }
                    else { Radio_TeamInput_Maus.Checked = true; }
                }

                if (this.Saetze == "") { this.Saetze = "2"; }
                // A negative count adds no header columns, but the width still uses the absolute
                // value: "-3" gives the header "Ergebnis" and width 830.
                int anzahlSaetze = int.Parse(this.Saetze);

                this.label_TeamSatz.Text = "Ergebnis          ";
                for (int i = 1; i <= anzahlSaetze; i++)
                {
                    this.label_TeamSatz.Text += "Satz " + i.ToString() + "       ";
                }
                this.label_TeamSatz.Text = this.label_TeamSatz.Text.Trim();

                if (this.Saetze == "") { this.Saetze = "1"; }
                this.Width = 680 + (Math.Abs(int.Parse(this.Saetze)) * 50);
                this.TeamSatzPan.Visible = true;
                this.panel_TeamModus.Visible = true;
            }
            else
            {
                // Hiding restores the fixed width of 660 and hides both panels.
                this.label_TeamSatz.Text = "Ergebnis";
                this.Width = 660;
                this.TeamSatzPan.Visible = false;
                this.panel_TeamModus.Visible = false;
            }
            this.label_Status.Refresh();
            this.Tab_Spiele.Refresh();
        }

        /// <summary>
        /// CheckSatzSyntax runs once the form is first shown, after its controls exist.
        /// </summary>
        private void SpielEdit_Shown(object sender, EventArgs e)
        {
            CheckSatzSyntax();
        }

        /// <summary>
        /// Clears the line-up on screen only, by setting every existing combo to index 0. Nothing
        /// is written to the database until the line-up is saved. Team_AufB is indexed up to
        /// Team_AufA.Length and Team_DopB up to Team_DopA.Length, so each pair must be at least
        /// equally long.
        /// </summary>
        private void button_TeamAufDelete_Click(object sender, EventArgs e)
        {
            if (this.TeamMatrixDR == null)
            {
                return;
            }

            CopyMainForm.SetMenuBar(0, "Teamaufstellung entfernen ... ");

            for (int i = 0; i < Team_AufA.Length; i++)
            {
                if (Team_AufA[i] != null)
                {
                    Team_AufA[i].SelectedIndex = 0;
                }
                if (Team_AufB[i] != null)
                {
                    Team_AufB[i].SelectedIndex = 0;
                }
            }
            for (int i = 0; i < Team_DopA.Length; i++)
            {
                if (Team_DopA[i] != null)
                {
                    Team_DopA[i].SelectedIndex = 0;
                }
                if (Team_DopB[i] != null)
                {
                    Team_DopB[i].SelectedIndex = 0;
                }
            }

            CopyMainForm.SetMenuBar(100, "Teamaufstellung entfernen ... fertig");
        }

        /// <summary>
        /// Fills both line-ups: side A from team tst_refTeamA, then side B from team tst_refTeamB,
        /// each by the same steps. It looks for the team's newest earlier match in this class
        /// (tst_ID below SpielID, descending) that has saved line-up rows, because of the inner
        /// join. With such a match, its line-up is copied; without one, a default order is used.
        /// </summary>
        private void button_TeamAufVorschlag_Click(object sender, EventArgs e)
        {
            CopyMainForm.SetMenuBar(0, "Teamaufstellung vorschlagen ...");

            string teamID = SpielDT.Rows[0]["tst_refTeamA"].ToString();

            System.Data.DataRow DR = db.getDataRow("SELECT tbl_Spiele_Team.tst_ID, tst_refTeamA, tst_refTeamB "
                                                + "FROM tbl_Spiele_Team "
                                                + "INNER JOIN tbl_Spiele_TeamAuf ON tbl_Spiele_Team.tst_ID = tbl_Spiele_TeamAuf.tsta_refTeamSpiel "
                                                    + "WHERE (tbl_Spiele_Team.tst_refTeamA = " + teamID + " OR tbl_Spiele_Team.tst_refTeamB = " + teamID + ") "
                                                    + "AND (tbl_Spiele_Team.tst_refKlasse = " + KlassenID + ") "
                                                    + "AND (tst_ID<" + SpielID + ") "
                                                + "ORDER BY tst_ID DESC");
            // Default order: Einzel position i gets item i, and Doppel number i gets items 2i−1
            // and 2i. Example with 4 Einzel and 2 Doppel: positions 1–4 get items 1–4, position 5
            // items 1 and 2, position 6 items 3 and 4. A list too short for the index falls back
            // to item 0.
            if (DR == null)
            {
                int pos = 0;

                for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iEinzel"].ToString()); i++)
                {
                    pos++;

                    if (Team_AufA[pos] != null)
                    {
                        if (Team_AufA[pos].Items.Count > i)
                        {
                            Team_AufA[pos].SelectedIndex = i;
                        }
                        else
                        {
                            Team_AufA[pos].SelectedIndex = 0;
                        }
                    }
                }
                for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iDoppel"].ToString()); i++)
                {
                    pos++;

                    if (Team_AufA[pos] != null)
                    {
                        if (Team_AufA[pos].Items.Count > (i * 2) - 1)
                        {
                            Team_AufA[pos].SelectedIndex = (i * 2) - 1;
                        }
                        else
                        {
                            Team_AufA[pos].SelectedIndex = 0;
                        }
                    }
                    if (Team_DopA[pos] != null)
                    {
                        if (Team_DopA[pos].Items.Count > i * 2)
                        {
                            Team_DopA[pos].SelectedIndex = i * 2;
                        }
                        else
                        {
                            Team_DopA[pos].SelectedIndex = 0;
                        }
                    }
                }
            }
            else
            {
                // All side-A combos are reset to index 0 first, so positions without a stored
                // player do not keep an old choice.
                for (int i = 0; i < Team_AufA.Length; i++)
                {
                    if (Team_AufA[i] != null)
                    {
                        Team_AufA[i].SelectedIndex = 0;
                    }
                }
                for (int i = 0; i < Team_DopA.Length; i++)
                {
                    if (Team_DopA[i] != null)
                    {
                        Team_DopA[i].SelectedIndex = 0;
                    }
                }

                // P chooses which stored columns to copy: the team may have played as B in the
                // earlier match while it is side A here, in which case tsta_refSpielerB1/B2 are
                // read.
                string P = "A";

                if (DR["tst_refTeamB"].ToString() == teamID)
                {
                    P = "B";
                }

                System.Data.DataTable DT = db.getDataTable("SELECT * FROM tbl_Spiele_TeamAuf WHERE (tsta_refTeamSpiel = " + DR["tst_ID"].ToString() + ")");

                // For each stored position, the combo item whose Value string equals the stored
                // player ID is selected. IDs that are empty or "0" are skipped, and an ID not
                // found among the items leaves the combo at index 0.
                foreach (System.Data.DataRow DR2 in DT.Rows)
                {
                    int position = int.Parse(DR2["tsta_refPos"].ToString());
                    if ((Team_AufA[position] != null) && (DR2["tsta_refSpieler" + P + "1"].ToString() != "") && (DR2["tsta_refSpieler" + P + "1"].ToString() != "0"))
                    {
                        if (position < Team_AufA.Length)
                        {
                            if (Team_AufA[position] != null)
                            {
                                for (int i = 0; i < Team_AufA[position].Items.Count; i++)
                                {
                                    if (((Global.Combo.ComboboxItem)Team_AufA[position].Items[i]).Value.ToString() == DR2["tsta_refSpieler" + P + "1"].ToString())
                                    {
                                        Team_AufA[position].SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (Team_AufA[position] != null && (DR2["tsta_refSpieler" + P + "2"].ToString() != "") && (DR2["tsta_refSpieler" + P + "2"].ToString() != "0"))
                    {
                        if (position < Team_DopA.Length)
                        {
                            if (Team_DopA[position] != null)
                            {
                                for (int i = 0; i < Team_DopA[position].Items.Count; i++)
                                {
                                    if (((Global.Combo.ComboboxItem)Team_DopA[position].Items[i]).Value.ToString() == DR2["tsta_refSpieler" + P + "2"].ToString())
                                    {
                                        Team_DopA[position].SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The same steps are repeated for team tst_refTeamB into the B-side combos. The
            // earlier match is looked up separately, so the two sides may be copied from different
            // matches.
            teamID = SpielDT.Rows[0]["tst_refTeamB"].ToString();
            DR = db.getDataRow("SELECT tbl_Spiele_Team.tst_ID, tst_refTeamA, tst_refTeamB "
                                                + "FROM tbl_Spiele_Team "
                                                + "INNER JOIN tbl_Spiele_TeamAuf ON tbl_Spiele_Team.tst_ID = tbl_Spiele_TeamAuf.tsta_refTeamSpiel "
                                                    + "WHERE (tbl_Spiele_Team.tst_refTeamA = " + teamID + " OR tbl_Spiele_Team.tst_refTeamB = " + teamID + ") "
                                                    + "AND (tbl_Spiele_Team.tst_refKlasse = " + KlassenID + ") "
                                                    + "AND (tst_ID<" + SpielID + ") "
                                                + "ORDER BY tst_ID DESC");
            if (DR == null)
            {
                int pos = 0;

                for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iEinzel"].ToString()); i++)
                {
                    pos++;

                    if (Team_AufB[pos] != null)
                    {
                        if (Team_AufB[pos].Items.Count > i)
                        {
                            Team_AufB[pos].SelectedIndex = i;
                        }
                        else
                        {
                            Team_AufB[pos].SelectedIndex = 0;
                        }
                    }
                }

                for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iDoppel"].ToString()); i++)
                {
                    pos++;

                    if (Team_AufB[pos] != null)
                    {
                        if (Team_AufB[pos].Items.Count > (i * 2) - 1)
                        {
                            Team_AufB[pos].SelectedIndex = (i * 2) - 1;
                        }
                        else
                        {
                            Team_AufB[pos].SelectedIndex = 0;
                        }
                    }
                    if (Team_DopB[pos] != null)
                    {
                        if (Team_DopB[pos].Items.Count > i * 2)
                        {
                            Team_DopB[pos].SelectedIndex = i * 2;
                        }
                        else
                        {
                            Team_DopB[pos].SelectedIndex = 0;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < Team_AufB.Length; i++)
                {
                    if (Team_AufB[i] != null)
                    {
                        Team_AufB[i].SelectedIndex = 0;
                    }
                }
                for (int i = 0; i < Team_DopB.Length; i++)
                {
                    if (Team_DopB[i] != null)
                    {
                        Team_DopB[i].SelectedIndex = 0;
                    }
                }

                // As for side A, P follows the side this team held in the earlier match, not its
                // side in the current one.
                string P = "A";

                if (DR["tst_refTeamB"].ToString() == teamID)
                {
                    P = "B";
                }

                System.Data.DataTable DT = db.getDataTable("SELECT * FROM tbl_Spiele_TeamAuf WHERE (tsta_refTeamSpiel = " + DR["tst_ID"].ToString() + ")");

                foreach (System.Data.DataRow DR2 in DT.Rows)
                {
                    int position = int.Parse(DR2["tsta_refPos"].ToString());
                    if ((Team_AufB[position] != null) && (DR2["tsta_refSpieler" + P + "1"].ToString() != "") && (DR2["tsta_refSpieler" + P + "1"].ToString() != "0"))
                    {
                        if (position < Team_AufB.Length)
                        {
                            if (Team_AufB[position] != null)
                            {
                                for (int i = 0; i < Team_AufB[position].Items.Count; i++)
                                {
                                    if (((Global.Combo.ComboboxItem)Team_AufB[position].Items[i]).Value.ToString() == DR2["tsta_refSpieler" + P + "1"].ToString())
                                    {
                                        Team_AufB[position].SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (Team_AufB[position] != null && (DR2["tsta_refSpieler" + P + "2"].ToString() != "") && (DR2["tsta_refSpieler" + P + "2"].ToString() != "0"))
                    {
                        if (position < Team_DopB.Length)
                        {
                            if (Team_DopB[position] != null)
                            {
                                for (int i = 0; i < Team_DopB[position].Items.Count; i++)
                                {
                                    if (((Global.Combo.ComboboxItem)Team_DopB[position].Items[i]).Value.ToString() == DR2["tsta_refSpieler" + P + "2"].ToString())
                                    {
                                        Team_DopB[position].SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            CopyMainForm.SetMenuBar(100, "Teamaufstellung vorschlagen ... fertig");
        }

        /// <summary>
        /// Copies the planned date and table into the actual start time and table. Any exception is
        /// shown in a message, and if the date assignment throws, the table is not copied.
        /// </summary>
        private void pictureBox_PlanNehmen_Click(object sender, EventArgs e)
        {
            try
            {
                dateTime_Start.Value = dateTim_DatumPlan.Value;
                Combo_Tisch.SelectedValue = comboBox_TischPlan.SelectedValue;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Es trat ein Fehler bei der Übernahme der Daten auf:\n\n" + ex.Message);
            }
        }

        /// <summary>
        /// Prints the report for this one match as DruckTypen.Zettel, limited to played sub-games,
        /// in slideshow mode. The three IDs are read with int.Parse, so a non-numeric value throws
        /// before printing starts.
        /// </summary>
        private void button_TeamBerichtResult_Click(object sender, EventArgs e)
        {
            PrintSpiele print = new PrintSpiele(this.CopyMainForm, int.Parse(this.TurnierID), int.Parse(this.KlassenID), DruckTypen.Zettel, BereichTypen.Spiel, int.Parse(this.SpielID));
            print.set_OnlyPlayedSpiele();
            print.CreateNow(slideshow: true);
        }
    }
}
