/*
 * Handles calling up, planning, starting and resetting the single match held in row 0 of SpielDT.
 * Column names are built from PreFix, and for Gruppensystem classes the statements are pointed at
 * tbl_Spiele_Team instead of tbl_Spiele. Update_AufrufPanel turns the stored status and
 * per-participant call counts into labels and buttons. The save, call-up, start and reset handlers
 * write through db.setSQLData and then re-read the data, either with LoadSpielDaten or by querying
 * SpielDT again. They also set HasChanges. Change events set a warning image on the matching save
 * button until that save runs. On close, HasChanges triggers recalculation and a refresh of
 * whichever caller opened the form.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TTTurnier.Global.Combo;

namespace TTTurnier.Funktion.Spielplan
{
    public partial class SpielEdit : Form
    {
        /// <summary>
        /// Resets the three call-up rows (player 1, player 2, umpire) to their defaults: label
        /// hidden, button enabled and offering "2. Aufruf". It then overrides each row from its
        /// stored call count. Everything is read from row 0 of SpielDT, so that row must already be
        /// loaded. Counts go 2 → 3 → 4, where 4 means disqualified and disables the button; null, 1
        /// or any other value keeps the default. Example: _iAufrufe_Spieler1 = "3" shows the label
        /// "3. Aufruf" and the button offers "Disqualif.".
        /// </summary>
        private void Update_AufrufPanel()
        {
            label_AufrufSpl1.Visible = false;
            button_AufrufSpl1.Enabled = true;
            button_AufrufSpl1.Text = "2. Aufruf";

            label_AufrufSpl2.Visible = false;
            button_AufrufSpl2.Enabled = true;
            button_AufrufSpl2.Text = "2. Aufruf";

            label_AufrufSR.Visible = false;
            button_AufrufSR.Enabled = true;
            button_AufrufSR.Text = "2. Aufruf";

            // Status is compared as text. Values 0, 2 and 3 lock groupBox5 with a matching
            // message. Every other value, including 1 or an empty cell, counts as called up and
            // enables the group.
            if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "0")
            {
                label_Verwarntext.Text = "Das Spiel wurde noch nicht aufgerufen";
                groupBox5.Enabled = false;
            }
            else if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "2")
            {
                label_Verwarntext.Text = "Das Spiel wurde bereits begonnen";
                groupBox5.Enabled = false;
            }
            else if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "3")
            {
                label_Verwarntext.Text = "Das Spiel wurde bereits beendet";
                groupBox5.Enabled = false;
            }
            else
            {
                label_Verwarntext.Text = "Das Spiel wurde aufgerufen";
                // An empty start cell skips the elapsed-time suffix, and the message stays without
                // a time.
                if (SpielDT.Rows[0][PreFix + "_dSpielStart"].ToString() != "")
                {
                    // The int cast truncates toward zero: a start 12.7 minutes ago gives 12 and
                    // the text "Das Spiel wurde aufgerufen vor 12 Min.". From 30 minutes on, the
                    // plain message is kept.
                    int iVor = (int)(DateTime.Now - DateTime.Parse(SpielDT.Rows[0][PreFix + "_dSpielStart"].ToString())).TotalMinutes;
                    if (iVor < 30) label_Verwarntext.Text = label_Verwarntext.Text + " vor " + iVor.ToString() + " Min.";
                }

                groupBox5.Enabled = true;
            }
            // Each count value has its own if, but a cell holds only one value, so at most one
            // branch per participant changes the defaults set above.
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler1"].ToString() == "2")
            {
                label_AufrufSpl1.Visible = true;
                label_AufrufSpl1.Text = "2. Aufruf";
                button_AufrufSpl1.Text = "3. Aufruf";
            }
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler1"].ToString() == "3")
            {
                label_AufrufSpl1.Visible = true;
                label_AufrufSpl1.Text = "3. Aufruf";
                button_AufrufSpl1.Text = "Disqualif.";
            }
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler1"].ToString() == "4")
            {
                label_AufrufSpl1.Visible = true;
                label_AufrufSpl1.Text = "Disqualifiziert";
                button_AufrufSpl1.Text = "---";
                button_AufrufSpl1.Enabled = false;
            }

            // Player 2 follows the same count-to-text mapping as player 1.
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler2"].ToString() == "2")
            {
                label_AufrufSpl2.Visible = true;
                label_AufrufSpl2.Text = "2. Aufruf";
                button_AufrufSpl2.Text = "3. Aufruf";
            }
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler2"].ToString() == "3")
            {
                label_AufrufSpl2.Visible = true;
                label_AufrufSpl2.Text = "3. Aufruf";
                button_AufrufSpl2.Text = "Disqualif.";
            }
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Spieler2"].ToString() == "4")
            {
                label_AufrufSpl2.Visible = true;
                label_AufrufSpl2.Text = "Disqualifiziert";
                button_AufrufSpl2.Text = "---";
                button_AufrufSpl2.Enabled = false;
            }

            // The umpire row uses the same counts; at 3 its button reads "Disqualifiziert" rather
            // than "Disqualif.".
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Schiri"].ToString() == "2")
            {
                label_AufrufSR.Visible = true;
                label_AufrufSR.Text = "2. Aufruf";
                button_AufrufSR.Text = "3. Aufruf";
            }
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Schiri"].ToString() == "3")
            {
                label_AufrufSR.Visible = true;
                label_AufrufSR.Text = "3. Aufruf";
                button_AufrufSR.Text = "Disqualifiziert";
            }
            if (SpielDT.Rows[0][PreFix + "_iAufrufe_Schiri"].ToString() == "4")
            {
                label_AufrufSR.Visible = true;
                label_AufrufSR.Text = "Disqualifiziert";
                button_AufrufSR.Text = "---";
                button_AufrufSR.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables the planned date and table together with the checkbox. It then marks
        /// button12, which saves planning and player choices, as unsaved.
        /// </summary>
        private void checkBox_Plan_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Plan.Checked)
            {
                dateTim_DatumPlan.Enabled = true;
                comboBox_TischPlan.Enabled = true;
            }
            else
            {
                dateTim_DatumPlan.Enabled = false;
                comboBox_TischPlan.Enabled = false;
            }
            // The warning image stays until button12_Click replaces it with validyes.
            button12.Image = Properties.Resources.warning;
        }

        /// <summary>
        /// Saves the planned start and table, then swaps participants if the player combos are
        /// enabled. Planning is either written or cleared to null, depending on checkBox_Plan. A
        /// side is written only if its combo value differs from SpielDT row 0, so choosing the
        /// current participants runs no player UPDATE and shows no message. After a swap, SpielDT
        /// is patched in place, or re-queried for team matches. The side labels, their tags and the
        /// "already playing" markers are then rebuilt.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            CopyMainForm.SetMenuBar(0, "Änderungen speichern ...");
            // Gruppensystem classes keep their matches in tbl_Spiele_Team; all other class types
            // use tbl_Spiele.
            string strTable = "tbl_Spiele";
            if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                {
                strTable = "tbl_Spiele_Team";
            }

            if (checkBox_Plan.Checked)
            {
                Global.Data.SQLParameters para = new Global.Data.SQLParameters();
                // Server databases get the DateTime itself. Otherwise the value goes in as text in
                // the "g" format: the current culture's short date and short time, without
                // seconds.
                if (db.DB_UseServer)
                {
                    para.setParameter("tsp_dGeplanterStart", dateTim_DatumPlan.Value);
                }
                else
                {
                    para.setParameter("tsp_dGeplanterStart", string.Format("{0:g}", dateTim_DatumPlan.Value));
                }
                // SelectedValue.ToString() needs a table to be selected whenever planning is
                // checked.
                para.setParameter("tsp_refGeplanterTisch", comboBox_TischPlan.SelectedValue.ToString());
                string strsql = "Update " + strTable + " set " + PreFix + "_dGeplanterStart=@tsp_dGeplanterStart, " + PreFix + "_refGeplanterTisch=@tsp_refGeplanterTisch where " + PreFix + "_ID=" + SpielID;
                db.setSQLData(strsql, para.getParameters());
            }
            else { 
                // Unchecking planning clears both stored columns, so old plan data does not
                // remain.
                db.setSQLData("Update " + strTable + " set " + PreFix + "_dGeplanterStart=null, " + PreFix + "_refGeplanterTisch=null where " + PreFix + "_ID=" + SpielID);
            }

            // The combos hold ComboboxItem objects whose Value is the participant ID. For team
            // classes it is a team ID, otherwise the ID of the side's first player.
            if (comboBox_Spl1.Enabled)
            {
                string SpalteA = "tsp_refSpielerA_1";
                string SpalteB = "tsp_refSpielerB_1";
                if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                {
                    SpalteA = "tst_refTeamA";
                    SpalteB = "tst_refTeamB";
                }

                string strSql = "";
                Global.Data.SQLParameters para = new Global.Data.SQLParameters();
                // Both sides are compared as text. An unchanged side adds no SET clause and no
                // parameter.
                if (((ComboboxItem)comboBox_Spl1.SelectedItem).Value.ToString() != SpielDT.Rows[0][SpalteA].ToString())
                {
                    para.setParameter("tsp_refSpielerA_1", ((ComboboxItem)comboBox_Spl1.SelectedItem).Value);
                    strSql += SpalteA + "=@tsp_refSpielerA_1, ";
                    // SpielDT is changed in memory as well, so the name and busy-check code below
                    // reads the new IDs without a reload.
                    SpielDT.Rows[0][SpalteA] = ((ComboboxItem)comboBox_Spl1.SelectedItem).Value;
                    // In Jeder_gegen_Jeden and KO_System classes, the side's second slot is set to
                    // the chosen player's csa_refDoppelpartner from SpielerDT. The chosen ts_ID
                    // must exist in SpielerDT, or indexing the empty Select result with [0]
                    // throws.
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Jeder_gegen_Jeden).ToString() || KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.KO_System).ToString())
                    {
                        para.setParameter("tsp_refSpielerA_2", SpielerDT.Select("ts_ID=" + ((ComboboxItem)comboBox_Spl1.SelectedItem).Value.ToString())[0]["csa_refDoppelpartner"].ToString());
                        strSql += "tsp_refSpielerA_2=@tsp_refSpielerA_2, ";
                        SpielDT.Rows[0]["tsp_refSpielerA_2"] = SpielerDT.Select("ts_ID=" + ((ComboboxItem)comboBox_Spl1.SelectedItem).Value.ToString())[0]["csa_refDoppelpartner"].ToString();
                    }
                }
                // Side B follows the same compare, write and partner steps against SpalteB.
                if (((ComboboxItem)comboBox_Spl2.SelectedItem).Value.ToString() != SpielDT.Rows[0][SpalteB].ToString())
                {
                    para.setParameter("tsp_refSpielerB_1", ((ComboboxItem)comboBox_Spl2.SelectedItem).Value);
                    strSql += SpalteB + "=@tsp_refSpielerB_1, ";
                    SpielDT.Rows[0][SpalteB] = ((ComboboxItem)comboBox_Spl2.SelectedItem).Value;
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Jeder_gegen_Jeden).ToString() || KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.KO_System).ToString())
                    {
                        para.setParameter("tsp_refSpielerB_2", SpielerDT.Select("ts_ID=" + ((ComboboxItem)comboBox_Spl2.SelectedItem).Value.ToString())[0]["csa_refDoppelpartner"].ToString());
                        strSql += "tsp_refSpielerB_2=@tsp_refSpielerB_2, ";
                        SpielDT.Rows[0]["tsp_refSpielerB_2"] = SpielerDT.Select("ts_ID=" + ((ComboboxItem)comboBox_Spl2.SelectedItem).Value.ToString())[0]["csa_refDoppelpartner"].ToString();
                    }
                }
                if (strSql != "")
                {
                    // Substring removes the trailing ", " of the last assignment. For example,
                    // "tsp_refSpielerA_1=@tsp_refSpielerA_1, " becomes "Update tbl_Spiele set
                    // tsp_refSpielerA_1=@tsp_refSpielerA_1 where …_ID=…".
                    strSql = "Update " + strTable + " set " + strSql.Substring(0, strSql.Length - 2) + " where " + PreFix + "_ID=" + SpielID;
                    db.setSQLData(strSql, para.getParameters());
                    MessageBox.Show("Die Spieler wurden getauscht");
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                    {
                        // Team matches re-read the whole row, with the team names joined in as
                        // TeamA and TeamB, because the in-place edits above do not supply names.
                        // The RIGHT JOINs still return the match row if the group or a team row is
                        // missing.
                        SpielDT = db.getDataTable("SELECT tbl_Gruppen.tgr_sGruppenName, tbl_Spiele_Team.*, tbl_Teams.tte_sTeamname AS TeamA, tbl_Teams_1.tte_sTeamname AS TeamB FROM tbl_Teams RIGHT JOIN(tbl_Teams AS tbl_Teams_1 RIGHT JOIN(tbl_Gruppen RIGHT JOIN tbl_Spiele_Team ON tbl_Gruppen.tgr_ID = tbl_Spiele_Team.tst_refGruppe) ON tbl_Teams_1.tte_ID = tbl_Spiele_Team.tst_refTeamB) ON tbl_Teams.tte_ID = tbl_Spiele_Team.tst_refTeamA WHERE(tbl_Spiele_Team.tst_ID = " + SpielID + ")");
                        label_SplA.Text = SpielerName.GetTeamName(KlassenDR, SpielDT, SpielDT.Rows[0], "tst_refTeamA", SpielDT.Rows[0]["TeamA"].ToString(), "tst_iPosAPlan");
                        // A team tag is the team ID with a leading "-", for example "-7" for team
                        // 7.
                        label_SplA.Tag = "-" + SpielDT.Rows[0]["tst_refTeamA"].ToString();
                        label_SplB.Text = SpielerName.GetTeamName(KlassenDR, SpielDT, SpielDT.Rows[0], "tst_refTeamB", SpielDT.Rows[0]["TeamB"].ToString(), "tst_iPosBPlan");
                        label_SplB.Tag = "-" + SpielDT.Rows[0]["tst_refTeamB"].ToString();
                    }
                    else
                    {
                        // If the first-slot ID has no row in SpielerDT, the side's name is built
                        // from the second slot.
                        string akt = "tsp_refSpielerA_1";
                        string id = SpielDT.Rows[0]["tsp_refSpielerA_1"].ToString();
                        if (SpielerDT.Select("ts_ID=" + id).Length == 0)
                        {
                            akt = "tsp_refSpielerA_2";
                        }
                        label_SplA.Text = SpielerName.GetSpielerName(KlassenDR, SpielDT, SpielDT.Rows[0], SpielerDT, akt, "tsp_iPosAPlan", false);
                        // The tag starts as the first-slot ID. If tkl_refKlassentyp is not "0",
                        // "_" and the second-slot ID are appended, giving e.g. "12_15".
                        label_SplA.Tag = id;
                        if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
                        {
                            label_SplA.Tag = label_SplA.Tag + "_" + SpielDT.Rows[0]["tsp_refSpielerA_2"].ToString();
                        }

                        // Spieler1_HasRun shows when another match of the same tournament lists
                        // this player in any of its four slots with tsp_iStatus 1 or 2.
                        // getDataScalar returning "" means no such match exists. IDs of 0 or below
                        // skip the query, and int.Parse needs a numeric cell.
                        Spieler1_HasRun.Visible = false;
                        if (int.Parse(id) > 0)
                        {
                            if (db.getDataScalar("SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_ID <> " + SpielID + ") AND (tsp_refTurnier = " + TurnierID + ") AND (tsp_refSpielerA_1 = " + id + " or tsp_refSpielerA_2 = " + id + " or tsp_refSpielerB_1 = " + id + " or tsp_refSpielerB_2 = " + id + ") AND (tsp_iStatus = 1 OR tsp_iStatus = 2)") != "")
                            {
                                Spieler1_HasRun.Visible = true;
                            }
                            else
                            {
                                // The second-slot partner is checked only if the first player is
                                // free and the class type is not "0".
                                if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
                                {
                                    id = SpielDT.Rows[0]["tsp_refSpielerA_2"].ToString();
                                    if (db.getDataScalar("SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_ID <> " + SpielID + ") AND (tsp_refTurnier = " + TurnierID + ") AND (tsp_refSpielerA_1 = " + id + " or tsp_refSpielerA_2 = " + id + " or tsp_refSpielerB_1 = " + id + " or tsp_refSpielerB_2 = " + id + ") AND (tsp_iStatus = 1 OR tsp_iStatus = 2)") != "")
                                    {
                                        Spieler1_HasRun.Visible = true;
                                    }
                                }
                            }
                        }

                        // Side B repeats the name, tag and busy-marker logic of side A, using the
                        // B columns and Spieler2_HasRun.
                        akt = "tsp_refSpielerB_1";
                        id = SpielDT.Rows[0]["tsp_refSpielerB_1"].ToString();
                        if (SpielerDT.Select("ts_ID=" + id).Length == 0)
                        {
                            akt = "tsp_refSpielerB_2";
                        }

                        label_SplB.Text = SpielerName.GetSpielerName(KlassenDR, SpielDT, SpielDT.Rows[0], SpielerDT, akt, "tsp_iPosBPlan", false);
                        label_SplB.Tag = SpielDT.Rows[0]["tsp_refSpielerB_1"].ToString();
                         if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
                        {
                            label_SplB.Tag = label_SplB.Tag + "_" + SpielDT.Rows[0]["tsp_refSpielerB_2"].ToString();
                        }

                        Spieler2_HasRun.Visible = false;
                        // Here id may still hold the second-slot value from the partner check above only
                        // through the same variable. The check uses the first-slot ID read just above.
                        if (int.Parse(id) > 0)
                        {
                            if (db.getDataScalar("SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_ID <> " + SpielID + ") AND (tsp_refTurnier = " + TurnierID + ") AND (tsp_refSpielerA_1 = " + id + " or tsp_refSpielerA_2 = " + id + " or tsp_refSpielerB_1 = " + id + " or tsp_refSpielerB_2 = " + id + ") AND (tsp_iStatus = 1 OR tsp_iStatus = 2)") != "")
                            {
                                Spieler2_HasRun.Visible = true;
                            }
                            else
                            {
                                if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
                                {
                                    id = SpielDT.Rows[0]["tsp_refSpielerB_2"].ToString();
                                    if (db.getDataScalar("SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_ID <> " + SpielID + ") AND (tsp_refTurnier = " + TurnierID + ") AND (tsp_refSpielerA_1 = " + id + " or tsp_refSpielerA_2 = " + id + " or tsp_refSpielerB_1 = " + id + " or tsp_refSpielerB_2 = " + id + ") AND (tsp_iStatus = 1 OR tsp_iStatus = 2)") != "")
                                    {
                                        Spieler2_HasRun.Visible = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // HasChanges is set even when only planning was saved, so closing the form still runs
            // the refresh in SpielEdit_FormClosing.
            HasChanges = true;
            button12.Image = Properties.Resources.validyes;
            CopyMainForm.SetMenuBar(100, "Änderungen speichern ... fertig");
        }

        /// <summary>
        /// Saves the start time, table and umpire without changing the status. For Gruppensystem
        /// classes, the UPDATE is switched to tbl_Spiele_Team and also writes the additional table
        /// from Combo_Tisch2.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            CopyMainForm.SetMenuBar(0, "Änderungen speichern ...");
            Global.Data.SQLParameters para = new Global.Data.SQLParameters();
            if (db.DB_UseServer)
            {
                para.setParameter("tsp_dSpielStart", dateTime_Start.Value);
            }
            else
            {
                para.setParameter("tsp_dSpielStart", string.Format("{0:g}", dateTime_Start.Value));
            }
            // With no table selected, SelectedValue is null and "0" is stored.
            para.setParameter("tsp_refTisch", (Combo_Tisch.SelectedValue ?? 0).ToString());
            para.setParameter("tsp_sSchiedsrichter", Combo_SR.Text);
            string strsql = "Update tbl_Spiele set " + PreFix + "_dSpielStart=@tsp_dSpielStart, " + PreFix + "_refTisch=@tsp_refTisch, " + PreFix + "_sSchiedsrichter=@tsp_sSchiedsrichter ";
            if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
            {
                // Replace runs before the extra column and the WHERE clause are appended, so it
                // rewrites only the one table name in the UPDATE.
                strsql = strsql.Replace("tbl_Spiele", "tbl_Spiele_Team") + ", " + PreFix + "_refTischZusatz=@tst_refTischZusatz";
                // Combo_Tisch2 must have a selected value here, because ToString() is called on it
                // without a null fallback.
                para.setParameter("tst_refTischZusatz", Combo_Tisch2.SelectedValue.ToString());
            }
            strsql = strsql + " where " + PreFix + "_ID=" + SpielID;
            
            db.setSQLData(strsql, para.getParameters());
            button13.Image = Properties.Resources.validyes;
            CopyMainForm.SetMenuBar(100, "Änderungen speichern ... fertig");
            HasChanges = true;
        }

        /// <summary>
        /// Any change to the planned date marks button12 as unsaved.
        /// </summary>
        private void dateTim_DatumPlan_ValueChanged(object sender, EventArgs e)
        {
            button12.Image = Properties.Resources.warning;
        }

        /// <summary>
        /// A new player or team choice likewise marks button12 as unsaved.
        /// </summary>
        private void comboBox_Spl_SelectedValueChanged(object sender, EventArgs e)
        {
            button12.Image = Properties.Resources.warning;
        }

        /// <summary>
        /// Runs only if something was saved. If the match has a group (not "" and not "0"),
        /// Tabelle.NeuBerechnen recalculates it. SpielplanTools.EvalFreilose then runs for the
        /// match's phase in KlassenID, and the caller is told to reload. Each caller check uses
        /// GetType() == typeof, which matches the exact runtime class only, not subclasses. Without
        /// a caller, the main screen's match list is refreshed; the quick-match list is refreshed
        /// in every case.
        /// </summary>
        private void SpielEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (HasChanges)
            {
                if (SpielDT.Rows[0][PreFix + "_refGruppe"].ToString() != "" && SpielDT.Rows[0][PreFix + "_refGruppe"].ToString() != "0")
                {
                    Tabelle.NeuBerechnen(SpielDT.Rows[0][PreFix + "_refGruppe"].ToString(), TurnierID);
                }
                // _iPhase must hold an integer, or int.Parse throws while the form is closing.
                SpielplanTools.EvalFreilose(int.Parse(SpielDT.Rows[0][PreFix + "_iPhase"].ToString()), KlassenID);

                // String.Split() with no separators splits on whitespace, so a single ID gives a
                // one-element array.
                if (CalledFromObject?.GetType() == typeof(Frame))
                {
                    ((Frame)CalledFromObject).SpielEnded(SpielID.Split());
                }

                if (CalledFromObject?.GetType() == typeof(Turnierdaten.Laufende))
                {
                    ((Turnierdaten.Laufende)CalledFromObject).ReloadGrids();
                }
                if (CalledFromObject?.GetType() == typeof(Turnierdaten.Tischanordnung_Frame))
                {
                    ((Turnierdaten.Tischanordnung_Frame)CalledFromObject).ReloadTischAnordnung();
                }
                if (CalledFromObject?.GetType() == typeof(Janova_Ergebnisse))
                {
                    ((Janova_Ergebnisse)CalledFromObject).button_Get_Click(sender, e);
                }
                CopyMainForm.UpdateSchnellSpiele();
                if (CalledFromObject == null)
                {
                    CopyMainForm.UpdateSpieleMainScreen();
                }

            }
        }

        /// <summary>
        /// Changing the start time marks button13, which saves start, table and umpire, as unsaved.
        /// </summary>
        private void dateTime_Start_ValueChanged(object sender, EventArgs e)
        {
            button13.Image = Properties.Resources.warning;
        }

        /// <summary>
        /// After the user confirms, one UPDATE sets the status back to 0. The same UPDATE nulls the
        /// start and end times, table, umpire, result columns, the _bKampflos and _bUbernommen
        /// flags, and all three call counts. Team classes also clear their team result columns,
        /// rebuild the team setup, and delete their lineup rows and linked single matches. KO and
        /// CP phases then run LoadEffects_KO.Check. Finally the form reloads its data.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            string strmess = "Sind sie sicher, dass das Spiel zurückgesetzt werden soll?";
            // The scoreboard note is added only if both the token and the tournament UUID are set.
            // The same condition controls the cancel call further down.
            if (CopyMainForm.Janova_Instance.Token != "" && CopyMainForm.Janova_Instance.TurnierUUID != "")
            {
                strmess += "\r\nDas Spiel wird ebenfalls bei Janova entfernt";
            }

            if (MessageBox.Show(strmess, "Spiel zurücksetzen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CopyMainForm.SetMenuBar(0, "Spiel zurücksetzen ... ");

                // The statement is first built against tbl_Spiele and renamed for team classes
                // once complete. No column name contains "tbl_Spiele", so only the table name
                // changes.
                string strSQL =  "Update tbl_Spiele set " + PreFix + "_dSpielStart=null, " + PreFix + "_dSpielende=null, " + PreFix + "_refTisch=null, " + PreFix + "_sSchiedsrichter=null, ";
                if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                {
                    strSQL += "tst_refTischZusatz=null, tst_iSpieleA=null, tst_iSpieleB=null, tst_iSaetzeA=null, tst_iSaetzeB=null, tst_iBallDif=null, ";
                    // Besides the UPDATE, the summary result cells of row 0 are also nulled in
                    // memory.
                    SpielDT.Rows[0]["tst_iSpieleA"] = DBNull.Value;
                    SpielDT.Rows[0]["tst_iSpieleB"] = DBNull.Value;
                }
                else
                {
                    strSQL += "tsp_iSatzA=null, tsp_iSatzB=null, tsp_iSatz1=null, tsp_iSatz2=null, tsp_iSatz3=null, tsp_iSatz4=null, tsp_iSatz5=null, tsp_iSatz6=null, tsp_iSatz7=null, ";
                    SpielDT.Rows[0]["tsp_iSatzA"] = DBNull.Value;
                    SpielDT.Rows[0]["tsp_iSatzB"] = DBNull.Value;
                }
                strSQL = strSQL + PreFix + "_iStatus=0, " + PreFix + "_bKampflos=null, " + PreFix + "_bUbernommen=null, " + PreFix + "_iAufrufe_Spieler1=null, " + PreFix + "_iAufrufe_Spieler2=null, " + PreFix + "_iAufrufe_Schiri=null where " + PreFix + "_ID=" + SpielID;
                if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                {
                    strSQL = strSQL.Replace("tbl_Spiele", "tbl_Spiele_Team");
                }
                
                // The statement runs without parameters because every value in it is a literal
                // null or 0.
                db.setSQLData(strSQL);

                if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                {
                    // TeamSetup runs after the UPDATE. button_TeamAuf then shows the saved image
                    // and the manual team-result checkbox becomes visible again.
                    TeamSetup();
                    button_TeamAuf.Image = Properties.Resources.validyes;
                    checkBox_ManuTeamErgeb.Visible = true;
                }
                if ((CopyMainForm.Janova_Instance.Token != "") && (CopyMainForm.Janova_Instance.TurnierUUID != ""))
                {
                    // The scoreboard is sent a cancellation with the match label as extra text,
                    // and its own message box is suppressed.
                    Janova_FinishMatch(ShowMessageBox: false, AddMessage: label_Spiel.Text, Cancel: true);
                }

                if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                {
                    // Lineup rows and the single matches linked to this team match are deleted, so
                    // the reset team match starts empty.
                    db.setSQLData("Delete from tbl_Spiele_TeamAuf where tsta_refTeamSpiel=" + SpielID);
                    db.setSQLData("Delete from tbl_Spiele where tsp_refTeamSpiel=" + SpielID);
                }

                // The phase type is read from the class row using a column name built from the
                // phase number; phase 2, for example, reads tkl_iPhaseTyp2. Only KO and CP phases
                // run LoadEffects_KO.Check.
                if (KlassenDR["tkl_iPhaseTyp" + SpielDT.Rows[0][PreFix + "_iPhase"].ToString()].ToString() == ((int)Global.Phasentyp.KO).ToString() ||
                    KlassenDR["tkl_iPhaseTyp" + SpielDT.Rows[0][PreFix + "_iPhase"].ToString()].ToString() == ((int)Global.Phasentyp.CP).ToString())
                {
                    LoadEffects_KO.Check(SpielDT, KlassenDR, SpielID, KlassenID);
                }

                // The form data is reloaded after all writes and deletions.
                LoadSpielDaten();
                CopyMainForm.SetMenuBar(100, "Spiel zurücksetzen ... fertig");
                HasChanges = true;
            }
        }

        /// <summary>
        /// Calls the match up: sets status 1 with the entered start, table and umpire, then closes
        /// the form. Three guards run first, and each can abort. A table is required when UseTische
        /// is "0". A non-team match without a table prompts the user if the scoreboard is
        /// configured and ToJanova is 1. A busy HasRun marker on either side asks for confirmation.
        /// Index 0 of Combo_Tisch counts as no table.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (UseTische == "0" && Combo_Tisch.SelectedIndex == 0)
            {
                MessageBox.Show("Bitte wählen sie einen Tisch für dieses Spiel aus!\n\n(Sie haben eingestellt, dass ein Tisch verpflichtend eingetragen werden muss)", "Tisch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (KlassenDR["tkl_refKlassentyp"].ToString() != ((int)Global.Klassentyp.Gruppensystem).ToString() && Combo_Tisch.SelectedIndex == 0 && CopyMainForm.Janova_Instance.Token != "" && CopyMainForm.Janova_Instance.TurnierUUID != "" && CopyMainForm.Janova_Instance.ToJanova == 1)
            {
                if (MessageBox.Show("Für die Übermittlung an ein Janova Scoreboard muss ein Tisch zugeordnet werden.\r\nWenn sie keinen Tisch zuordnen, kann die Übermittlung nicht vorgenommen werden.\r\n\r\nSoll das Spiel ohne Janova gestartet werden?", "Janova Scoreboard", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (Spieler1_HasRun.Visible || Spieler2_HasRun.Visible)
            {
                string strMsg = "Achtung, mindestens einer der Spieler hat bereits ein anderes aktives Spiel. Soll diese Spiel trotzdem aufgerufen werden?";
                if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                {
                    strMsg = "Achtung, mindestens eines der Teams hat bereits ein anderes aktives Spiel. Soll diese Spiel trotzdem aufgerufen werden?";
                }
                // Cancel stops before anything is written, so the match stays in its previous
                // status.
                if (MessageBox.Show(strMsg, "Spielt bereits", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // HasChanges is set before the write, so the close handler refreshes standings and the
            // caller.
            HasChanges = true;
            CopyMainForm.SetMenuBar(0, "Spiel aufgerufen ... ");

            Global.Data.SQLParameters para = new Global.Data.SQLParameters();
            if (db.DB_UseServer)
            {
                para.setParameter("tsp_dSpielStart", dateTime_Start.Value);
            }
            else
            {
                para.setParameter("tsp_dSpielStart", string.Format("{0:g}", dateTime_Start.Value));
            }
            para.setParameter("tsp_refTisch", (Combo_Tisch.SelectedValue ?? 0).ToString());
            para.setParameter("tsp_sSchiedsrichter", Combo_SR.Text);
            // The status literal 1 is what Update_AufrufPanel later shows as called up. The table
            // name is swapped for team classes on the next line.
            string strsql = "Update tbl_Spiele set " + PreFix + "_iStatus=1, " + PreFix + "_dSpielStart=@tsp_dSpielStart, " + PreFix + "_refTisch=@tsp_refTisch, " + PreFix + "_sSchiedsrichter=@tsp_sSchiedsrichter where " + PreFix + "_ID=" + SpielID;
            if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
            {
                strsql = strsql.Replace("tbl_Spiele", "tbl_Spiele_Team");
            }
            
            db.setSQLData(strsql, para.getParameters());

            // The match is sent to the scoreboard only if the token and UUID are set, ToJanova is
            // 1, the class is not Gruppensystem and a table is selected. If the user accepted the
            // earlier prompt without a table, this send is skipped.
            if ((CopyMainForm.Janova_Instance.Token != "") && (CopyMainForm.Janova_Instance.TurnierUUID != ""))
            {
                if (CopyMainForm.Janova_Instance.ToJanova == 1)
                {
                    if (KlassenDR["tkl_refKlassentyp"].ToString() != ((int)Global.Klassentyp.Gruppensystem).ToString() && Combo_Tisch.SelectedIndex != 0)
                    {
                        SendToJanova(ShowMessageBox: true, AddMessage: "");
                    }
                }
            }

            LoadSpielDaten();
            CopyMainForm.SetMenuBar(100, "Spiel aufgerufen ... fertig");
            HasChanges = true;
            // Close raises SpielEdit_FormClosing, which does the follow-up refresh because
            // HasChanges is true.
            Close();
        }

        /// <summary>
        /// Starts the match directly with status 2, using the same guards and writes as
        /// button7_Click. Unlike the call-up, the no-table prompt and the scoreboard send also
        /// apply when ToJanova is 2.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (UseTische == "0" && Combo_Tisch.SelectedIndex == 0)
            {
                MessageBox.Show("Bitte wählen sie einen Tisch für dieses Spiel aus!\n\n(Sie haben eingestellt, dass ein Tisch verpflichtend eingetragen werden muss)", "Tisch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (KlassenDR["tkl_refKlassentyp"].ToString() != ((int)Global.Klassentyp.Gruppensystem).ToString() && Combo_Tisch.SelectedIndex == 0)
            {
                if (CopyMainForm.Janova_Instance.Token != "" && CopyMainForm.Janova_Instance.TurnierUUID != "")
                {
                    if (CopyMainForm.Janova_Instance.ToJanova == 1 || CopyMainForm.Janova_Instance.ToJanova == 2)
                    {
                        if (MessageBox.Show("Für die Übermittlung an ein Janova Scoreboard muss ein Tisch zugeordnet werden.\r\nWenn sie keinen Tisch zuordnen, kann die Übermittlung nicht vorgenommen werden.\r\n\r\nSoll das Spiel ohne Janova gestartet werden?", "Janova Scoreboard", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
            }
            if (Spieler1_HasRun.Visible || Spieler2_HasRun.Visible)
            {
                string strMsg = "Achtung, mindestens einer der Spieler hat bereits ein anderes aktives Spiel. Soll diese Spiel trotzdem aufgerufen werden?";
                if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
                {
                    strMsg = "Achtung, mindestens eines der Teams hat bereits ein anderes aktives Spiel. Soll diese Spiel trotzdem aufgerufen werden?";
                }
                if (MessageBox.Show(strMsg, "Spielt bereits", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }
            HasChanges = true;

            CopyMainForm.SetMenuBar(0, "Spiel gestartet ... ");
            Global.Data.SQLParameters para = new Global.Data.SQLParameters();
            if (db.DB_UseServer)
            {
                para.setParameter("tsp_dSpielStart", dateTime_Start.Value);
            }
            else
            {
                para.setParameter("tsp_dSpielStart", string.Format("{0:g}", dateTime_Start.Value));
            }
            para.setParameter("tsp_refTisch", (Combo_Tisch.SelectedValue ?? 0).ToString());
            para.setParameter("tsp_sSchiedsrichter", Combo_SR.Text);
            // The status literal 2 is what Update_AufrufPanel reports as "bereits begonnen", and
            // it locks the call-up group.
            string strsql = "Update tbl_Spiele set " + PreFix + "_iStatus=2, " + PreFix + "_dSpielStart=@tsp_dSpielStart, " + PreFix + "_refTisch=@tsp_refTisch, " + PreFix + "_sSchiedsrichter=@tsp_sSchiedsrichter where " + PreFix + "_ID=" + SpielID;
            if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
            {
                strsql = strsql.Replace("tbl_Spiele", "tbl_Spiele_Team");
            }

            db.setSQLData(strsql, para.getParameters());



            if ((CopyMainForm.Janova_Instance.Token != "") && (CopyMainForm.Janova_Instance.TurnierUUID != ""))
            {
                if (CopyMainForm.Janova_Instance.ToJanova == 1 || CopyMainForm.Janova_Instance.ToJanova == 2)
                {
                    if (KlassenDR["tkl_refKlassentyp"].ToString() != ((int)Global.Klassentyp.Gruppensystem).ToString() && Combo_Tisch.SelectedIndex != 0)
                    {
                        SendToJanova(ShowMessageBox: true, AddMessage: "");
                    }
                }
            }

            LoadSpielDaten();
            CopyMainForm.SetMenuBar(100, "Spiel gestartet ... fertig");
            HasChanges = true;
            Close();
        }

        /// <summary>
        /// Shows as many set boxes as the chosen result says were played. The numbers on each side
        /// of ':' are added together: "3:1" gives 4, so SatzBox[1] to SatzBox[4] are shown. Parts
        /// that are not numbers count as 0, and an empty text hides every box. Gruppensystem
        /// classes return at once, because team results are not entered as sets.
        /// </summary>
        private void comboBox_Ergebnis_SelectedValueChanged(object sender, EventArgs e)
        {
            if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.Klassentyp.Gruppensystem).ToString())
            {
                return;
            }

            int saetze = 0;
            if (comboBox_Ergebnis.Text != "")
            {
                int satz;
                foreach (var satztext in comboBox_Ergebnis.Text.Split(':'))
                {
                    if (int.TryParse(satztext.Trim(), out satz))
                    {
                        saetze += satz;
                    }
                }
            }
            // The loop runs from 1 to Length-1, so SatzBox[0] is never shown or hidden here. Boxes
            // above the sum are hidden.
            for (int s = 1; s <= SatzBox.Length - 1; s++)
            {
                if (s <= saetze)
                {
                    SatzBox[s].Visible = true;
                }
                else
                {
                    SatzBox[s].Visible = false;
                }
            }

            // The background is reset to white before CheckSatzSyntax runs on the set entries.
            comboBox_Ergebnis.BackColor = Color.White;
            CheckSatzSyntax();
        }


    }

}
