/*
 * Shows one match of a class in an edit dialog, for single, pair and team classes alike. The
 * constructor reads the class row, picks the single or team match table through PreFix, works out
 * the set count in Saetze and, outside team classes, builds the set score boxes. Only then does it
 * call LoadSpielDaten, and for team classes TeamSetup afterwards. LoadSpielDaten rereads the match
 * row into SpielDT and fills every tab from it, from SpielerDT, from KlassenDR and from the
 * tournament settings: side names and markers, status colour, planned and actual tables with a
 * free-table suggestion, referees, times, result choices and set points. Every column name is
 * built as PreFix plus a suffix, so PreFix must be set before any match data is read.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TTTurnier.Global;
using TTTurnier.Global.Combo;


namespace TTTurnier.Funktion.Spielplan
{
    public partial class SpielEdit : Form
    {
        internal Panel Panel_KlasseCode;
        internal Label label_Spiel;
        internal Label label_Klasse;
        internal Label label2;
        internal Label label1;
        internal Label label_Spl2;
        internal Label label_Spl1;
        internal TabControl tabControl1;
        internal TabPage Tab_Plan;
        internal Panel panel4;
        internal Button button_Loeschen;
        internal GroupBox groupBox4;
        internal ComboBox comboBox_Spl2;
        internal ComboBox comboBox_Spl1;
        internal Label label_Planung_Hinweis;
        internal Label label6;
        internal Label label3;
        internal Button button15;
        internal GroupBox groupBox3;
        internal Label label8;
        internal CheckBox checkBox_Plan;
        internal DateTimePicker dateTim_DatumPlan;
        internal Label label7;
        internal Button button_Queue;
        internal Button button12;
        internal Button button2;
        internal TabPage Tab_Auf;
        internal Panel panel3;
        internal Button button_Janova;
        internal PictureBox pictureBox_PlanNehmen;
        internal Label label_NoChange2;
        internal GroupBox groupBox7;
        internal PictureBox TischVorschlag;
        internal Label label20;
        internal Label label_Tisch2;
        internal Label label14;
        internal DateTimePicker dateTime_Start;
        internal Label label15;
        internal Button button14;
        internal GroupBox groupBox5;
        internal Label label_AufrufSR;
        internal Label label_AufrufSpl2;
        internal Label label_AufrufSpl1;
        internal Label label19;
        internal Label label18;
        internal Label label17;
        internal Button button_AufrufSpl1;
        internal Label label_Verwarntext;
        internal Button button_AufrufSR;
        internal Button button_AufrufSpl2;
        internal Button button_Queue2;
        internal Button button13;
        internal Button button3;
        internal Button button_Reset;
        internal Button button7;
        internal Button button6;
        internal Label label10;
        internal TabPage Tab_Aufst;
        internal Panel panel6;
        internal Button button_TeamAufDelete;
        internal Button button_TeamAuf;
        internal Button button_TeamAufVorschlag;
        internal Label label13;
        internal Label label9;
        internal Label label5;
        internal Panel panel_TeamAuf;
        internal Label label_TeamError;
        internal Label label21;
        internal TabPage Tab_Spiele;
        internal Panel panel_TeamSpieleBack;
        internal Button button_JanovaTeam;
        internal Button button_TeamBerichtResult;
        internal Panel panel_SatzCheck;
        internal RadioButton radioButton_SatzOn;
        internal RadioButton radioButton_SatzOff;
        internal Label label25;
        internal Label label_TeamSumSatz;
        internal Panel panel_TeamSpiele;
        internal Label label_NoTeamSpiel;
        internal Label label_TeamSatz;
        internal Label label_TeamSum;
        internal Label label23;
        internal Button button_TeamSpiel;
        internal Label label22;
        internal Label label24;
        internal TabPage Tab_Run;
        internal Panel panel5;
        internal Label label_NoChange3;
        internal GroupBox groupBox6;
        internal CheckBox checkBox_Ubernommen;
        internal PictureBox SatzIcon;
        internal Panel Satzpanel;
        internal PictureBox pictureBoxSatzError;
        internal CheckBox checkBox_ManuTeamErgeb;
        internal DateTimePicker dateTime_Ende;
        internal Label label4;
        internal CheckBox checkBox_SRPool;
        internal Label label16;
        internal ComboBox comboBox_Ergebnis;
        internal CheckBox checkBox_KL;
        internal Label label12;
        internal Label label11;
        internal Button button9;
        internal Button button10;
        internal Button buttonSpielBeenden;
        internal Button button_Queue3;
        internal Button button18;
        internal ImageList imageList1;
        internal Panel panel_FarbCode;
        internal Label label_Status;
        internal Panel panel1;
        internal Panel panel2;
        internal PictureBox Spieler2_HasRun;
        internal PictureBox Spieler1_HasRun;
        internal LinkLabel label_SplB;
        internal LinkLabel label_SplA;
        internal ContextMenuStrip SpielerStrip;
        internal ToolStripMenuItem StripMenuItem1;
        internal ToolStripMenuItem StripMenuItem2;
        internal ToolTip toolTip1;
        internal PictureBox pictureBox1;
        internal PictureBox pictureBox2;
        internal RadioButton Radio_TeamInput_Maus;
        internal RadioButton Radio_TeamInput_Hand;
        internal Panel panel_TeamModus;
        /// <summary>
        /// The four grouped boxes are filled in LoadSpielDaten from lists of three-part entries: an
        /// integer ID, a display text and a group heading, where an empty heading leaves the entry
        /// ungrouped.
        /// </summary>
        internal GroupedComboBox comboBox_TischPlan;
        internal GroupedComboBox Combo_SR;
        internal GroupedComboBox Combo_Tisch2;
        internal GroupedComboBox Combo_Tisch;

        private System.ComponentModel.IContainer components = null;
        private MainForm CopyMainForm;
        private object CalledFromObject;
        private string KlassenID;
        private string TurnierID;
        private string SpielID;
        private Global.Data.Database db = new Global.Data.Database();
        /// <summary>
        /// The tbl_Klassen row for KlassenID, read once in the constructor. Its tkl_refKlassentyp
        /// drives most branches: 3 is a team class, 1 or 2 build the pair list, and any type other
        /// than 0 renames the sides to pairs and adds the second player to the tags.
        /// </summary>
        private DataRow KlassenDR;
        private DataRow TeamMatrixDR;
        /// <summary>
        /// Holds the match row read by SpielID; all code reads Rows[0]. LoadSpielDaten replaces the
        /// table on each call, so values read from it are only current after that call.
        /// </summary>
        private DataTable SpielDT;
        /// <summary>
        /// Choice list for the side boxes: teams, pairs merged into one row each, or singles. Every
        /// variant has ts_ID and Display, plus the fixed rows -1 and 0 that LoadSpielDaten adds.
        /// </summary>
        private DataTable SpielerDT;
        // "tsp" (tbl_Spiele) or "tst" (tbl_Spiele_Team of a team class).
        private string PreFix;
        // Sets of the match: N = best of N, -N = N sets always played.
        private string Saetze;
        // Table setting: "0" a table is required, "2" no table suggestion.
        private string UseTische;
        /// <summary>
        /// True only when Setting_TischSortNum is exactly "1"; then table lists sort by hall and
        /// zero-padded table name instead of by display text.
        /// </summary>
        private bool TischSortNum;
        internal bool HasChanges;
        /// <summary>
        /// Set only at the very end of the constructor, after LoadSpielDaten and, for teams,
        /// TeamSetup have filled the controls.
        /// </summary>
        private bool initdone;
        /// <summary>
        /// Suggested free class table shown through TischVorschlag; 0 means no suggestion. It is
        /// only written by the table loops in LoadSpielDaten.
        /// </summary>
        private int TischVorschlagVal;
        private int TeamSatzPerKey;
        // The set score boxes of a single or doubles match; index 0 is unused.
        internal ComboBox[] SatzBox;
        private ComboBox[] Team_AufA, Team_AufB, Team_DopA, Team_DopB, Team_SplA, Team_SplB;
        internal ComboBox[] Team_SatzGes;
        private ComboBox[,] Team_Satz;
        private PictureBox[] Team_SatzPic;
        private Panel TeamSatzPan;

        /// <summary>
        /// Opens one match: SpielID is the tsp_ID, or the tst_ID in a team class. The caller (a Frame,
        /// Laufende, Tischanordnung_Frame or Janova_Ergebnisse; null for the main screen) is refreshed
        /// when the dialog closes after a change.
        /// </summary>
        public SpielEdit(MainForm CopyMainForm, object CalledFromObject, string KlassenID, string TurnierID, string SpielID)
        {
            // The controls must exist first, because the code below removes tab pages and places
            // new boxes on Satzpanel.
            InitializeComponent();
            this.CopyMainForm = CopyMainForm;
            this.CalledFromObject = CalledFromObject;
            this.KlassenID = KlassenID;
            this.TurnierID = TurnierID;
            this.SpielID = SpielID;

            // One parameter set serves three queries: the class query uses tkl_ID, the two
            // settings queries use ttd_refTurnierID.
            Global.Data.SQLParameters para = new Global.Data.SQLParameters();
            para.setParameter("tkl_ID", KlassenID);
            para.setParameter("ttd_refTurnierID", TurnierID);
            KlassenDR = db.getDataRow("SELECT * FROM tbl_Klassen WHERE tkl_ID = @tkl_ID", para.getParameters());
            // PreFix must be known before LoadSpielDT, which chooses its table by it, and before
            // any PreFix + suffix column is read.
            PreFix = KlassenDR["tkl_refKlassentyp"].ToString() == "3" ? "tst" : "tsp";
            LoadSpielDT();

            // The class's set count; a phase's own count replaces it, and from round _AbRunde on
            // the phase's _AbSaetze.
            string Phase = SpielDT.Rows[0][PreFix + "_iPhase"].ToString();
            // Example: a class with 5 sets whose phase 2 is set to 7 gives 7 in a phase-2 match; a
            // phase-0 match, or a phase with an empty own count, keeps 5.
            Saetze = KlassenDR["tkl_iSaetze"].ToString();
            if (Phase != "0" && KlassenDR["tkl_iSaetze_P" + Phase].ToString() != "")
            {
                Saetze = KlassenDR["tkl_iSaetze_P" + Phase].ToString();
                // If _AbRunde is empty or not a number, int.Parse throws and the catch keeps the
                // phase count. Example: phase 2 with 5 sets, _AbSaetze 7 and _AbRunde 3 gives 7
                // from round 3 on and 5 in rounds 1 and 2.
                try
                {
                    if (KlassenDR["tkl_iSaetze_P" + Phase + "_AbSaetze"].ToString() != "" && int.Parse(SpielDT.Rows[0][PreFix + "_iRunde"].ToString()) >= int.Parse(KlassenDR["tkl_iSaetze_P" + Phase + "_AbRunde"].ToString()))
                        Saetze = KlassenDR["tkl_iSaetze_P" + Phase + "_AbSaetze"].ToString();
                }
                catch { }
            }
            // Neither the class nor the phase sets a count, so the match is played as best of 5.
            if (Saetze == "") Saetze = "5";
            // Both settings come back as text; TischSortNum compares with "1", and UseTische is
            // later compared with "2" to hide the suggestion.
            UseTische = db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_sParameter='Setting_Tische' and ttd_refTurnierID=@ttd_refTurnierID", para.getParameters());
            TischSortNum = db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_sParameter='Setting_TischSortNum' and ttd_refTurnierID=@ttd_refTurnierID", para.getParameters()) == "1";

            if (PreFix == "tst")
            {
                // Only team matches show the manual team result option; the team tabs stay.
                checkBox_ManuTeamErgeb.Visible = true;
            }
            else
            {
                // Line-up and team games belong to team matches only.
                tabControl1.TabPages.Remove(Tab_Aufst);
                tabControl1.TabPages.Remove(Tab_Spiele);
                // One box per set that can be played, for 5 sets boxes 1 to 5.
                SatzBox = new ComboBox[(System.Math.Abs(int.Parse(Saetze) / 2) + 1) * 2];
                // Integer division truncates toward zero: "5" and "-5" give (2+1)*2 = 6 slots,
                // boxes 1 to 5; "7" gives 8, boxes 1 to 7; "-4" also gives 6. Each box is a
                // seventh of pictureBoxSatzError.Left wide, so seven boxes fit left of that
                // picture.
                int Breite = pictureBoxSatzError.Left / 7;
                for (int i = 1; i < SatzBox.Length; i++)
                {
                    SatzBox[i] = new ComboBox { Parent = Satzpanel, Left = (i - 1) * Breite, Top = pictureBoxSatzError.Top, Width = Breite - 6, BackColor = System.Drawing.Color.White };
                    // Every box reports text edits to SatzValChanged and leaving to the same
                    // handler the result box uses.
                    SatzBox[i].TextChanged += SatzValChanged;
                    SatzBox[i].Leave += comboBox_Ergebnis_Leave;
                }
            }
            // LoadSpielDaten fills SatzBox for non-team matches, so it must run after the boxes
            // exist; TeamSetup follows it for team matches.
            LoadSpielDaten();
            if (PreFix == "tst") TeamSetup();
            initdone = true;
        }

        /// <summary>Reads the match row with its group name (and team names) from the database.</summary>
        private void LoadSpielDT()
        {
            Global.Data.SQLParameters para = new Global.Data.SQLParameters();
            para.setParameter("ID", SpielID);
            // The team query chains RIGHT JOINs ending on tbl_Spiele_Team, so the match row comes
            // back even without a group or teams; TeamA and TeamB carry the two team names. The
            // single query LEFT JOINs the group for the same effect.
            if (PreFix == "tst")
                SpielDT = db.getDataTable("SELECT tbl_Gruppen.tgr_sGruppenName, tbl_Spiele_Team.*, tbl_Teams.tte_sTeamname AS TeamA, tbl_Teams_1.tte_sTeamname AS TeamB FROM tbl_Teams RIGHT JOIN(tbl_Teams AS tbl_Teams_1 RIGHT JOIN(tbl_Gruppen RIGHT JOIN tbl_Spiele_Team ON tbl_Gruppen.tgr_ID = tbl_Spiele_Team.tst_refGruppe) ON tbl_Teams_1.tte_ID = tbl_Spiele_Team.tst_refTeamB) ON tbl_Teams.tte_ID = tbl_Spiele_Team.tst_refTeamA WHERE(tbl_Spiele_Team.tst_ID = @ID)", para.getParameters());
            else
                SpielDT = db.getDataTable("SELECT tbl_Spiele.*, tbl_Gruppen.tgr_sGruppenName FROM tbl_Spiele LEFT OUTER JOIN tbl_Gruppen ON tbl_Spiele.tsp_refGruppe = tbl_Gruppen.tgr_ID WHERE (tsp_ID = @ID)", para.getParameters());
        }

        /// <summary>
        /// Rereads the match row and fills every tab from it, then chooses the start tab and locks
        /// editing for byes and open sides. It can run again on an open dialog: SpielerDT is
        /// rebuilt, and the combo boxes are cleared or given a new data source.
        /// </summary>
        public void LoadSpielDaten()
        {
            LoadSpielDT();
            // The player list depends on the class type: 3 lists the tournament's teams, 1 or 2
            // build pairs from the class registrations, anything else lists every player of the
            // tournament.
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                // Teams get the player column names ts_ID, Display and ts_sKurzZusatz, so the side
                // boxes below treat teams and players alike.
                SpielerDT = db.getDataTable("SELECT tte_ID AS ts_ID, tte_sTeamname AS Display, '' AS ts_sKurzZusatz FROM tbl_Teams WHERE (tte_refTurnierID = " + TurnierID + ") order by tte_sTeamname");
            }
            else if ((KlassenDR["tkl_refKlassentyp"].ToString() == "1" || KlassenDR["tkl_refKlassentyp"].ToString() == "2"))
            {
                // Only registrations of this class in this tournament; the partner ID in
                // csa_refDoppelPartner is used below to merge each pair into one row.
                SpielerDT = db.getDataTable("SELECT cor_Spieler_Anmeldung.csa_refDoppelPartner, cor_Spieler_Anmeldung.csa_bAngemeldet, tbl_Spieler.ts_ID, tbl_Spieler.ts_sKurzZusatz, cor_Spieler_Anmeldung.csa_iGesetzt, tbl_Spieler.ts_sNachname, tbl_Spieler.ts_sVorname, tbl_Spieler.ts_sVereinName, tbl_Spieler.ts_sVerband, ts_sAltName, tbl_Spieler.ts_iVorgabe FROM cor_Spieler_Anmeldung INNER JOIN tbl_Spieler ON cor_Spieler_Anmeldung.csa_refSpielerID = tbl_Spieler.ts_ID WHERE (cor_Spieler_Anmeldung.csa_refTurnierID = " + TurnierID + ") AND (cor_Spieler_Anmeldung.csa_refKlassenID = " + KlassenID + ") order by tbl_Spieler.ts_sNachname, tbl_Spieler.ts_sVorname");

                // Select() returns a copied array, so rows can be removed while looping. Players
                // without a partner are dropped; the others get their whole display name built in
                // ts_sNachname.
                foreach (DataRow SpielerDR in SpielerDT.Select())
                {
                    if (SpielerDR["csa_refDoppelPartner"].ToString() == "")
                    {
                        SpielerDT.Rows.Remove(SpielerDR);
                        SpielerDT.AcceptChanges();
                    }
                    else
                    {
                        if (SpielerDR["ts_sVorname"].ToString().Length > 0)
                        {
                            // Example: last name "N" and first name "V" give "N V."; a non-empty
                            // ts_sAltName then replaces this whole text, and a short suffix "K" is
                            // appended as " (K)".
                            SpielerDR["ts_sNachname"] = SpielerDR["ts_sNachname"].ToString() + " " + SpielerDR["ts_sVorname"].ToString().Substring(0, 1) + ".";
                        }
                        if (SpielerDR["ts_sAltName"].ToString().Length > 0)
                        {
                            SpielerDR["ts_sNachname"] = SpielerDR["ts_sAltName"].ToString();
                        }
                        if (SpielerDR["ts_sKurzZusatz"].ToString() != "")
                        {
                            SpielerDR["ts_sNachname"] = SpielerDR["ts_sNachname"].ToString() + " (" + SpielerDR["ts_sKurzZusatz"].ToString() + ")";
                        }
                        // A handicap is shown in braces with its sign: 3 gives "{+3}", -2 gives
                        // "{-2}"; an empty value or 0 adds nothing.
                        if (SpielerDR["ts_iVorgabe"].ToString() != "" && SpielerDR["ts_iVorgabe"].ToString() != "0")
                        {
                            if (SpielerDR["ts_iVorgabe"].ToString().Contains("-"))
                            {
                                SpielerDR["ts_sNachname"] = SpielerDR["ts_sNachname"] + " {" + SpielerDR["ts_iVorgabe"].ToString() + "}";
                            }
                            else
                            {
                                SpielerDR["ts_sNachname"] = SpielerDR["ts_sNachname"] + " {+" + SpielerDR["ts_iVorgabe"].ToString() + "}";
                            }
                        }
                        // The name now lives in ts_sNachname; ts_sVorname is emptied because the
                        // merge below reuses it for the row's own part of the pair name.
                        SpielerDR["ts_sVorname"] = "";
                        SpielerDR["ts_sKurzZusatz"] = "";
                    }
                }

                // Rows are walked in ts_ID order; the first row whose partner is still present
                // moves its own text to ts_sVorname, takes the partner's text as ts_sNachname, and
                // the partner row is removed before the walk starts over. With mutual partner
                // entries the lower ID keeps the row: pair 4 and 9 leaves row 4, row 9 is removed.
                bool Again = true;
                while (Again)
                {
                    Again = false;
                    foreach (DataRow SpielerDR in SpielerDT.Select("", "ts_ID"))
                    {
                        DataRow[] DRS = SpielerDT.Select("ts_ID=" + SpielerDR["csa_refDoppelPartner"].ToString());
                        if (DRS.Length > 0)
                        {
                            SpielerDR["ts_sVorname"] = SpielerDR["ts_sNachname"].ToString();
                            SpielerDR["ts_sNachname"] = DRS[0]["ts_sNachname"].ToString();
                            SpielerDT.Rows.Remove(DRS[0]);
                            SpielerDT.AcceptChanges();
                            Again = true;
                            break;
                        }
                    }
                }
                // Pair Display reads "partner / own", since the kept row now holds the partner's
                // text in ts_sNachname. A player whose partner is not registered in the class
                // shows as "Name / ".
                SpielerDT.Columns.Add("Display", typeof(string));
                foreach (DataRow SpielerDR in SpielerDT.Rows)
                {
                    SpielerDR["Display"] = SpielerDR["ts_sNachname"].ToString() + " / " + SpielerDR["ts_sVorname"].ToString();
                }
            }
            else
            {
                // Singles are listed as "Nachname, Vorname" for every player of the tournament,
                // not only those registered in this class.
                SpielerDT = db.getDataTable("SELECT ts_ID, ts_sNachname+', '+ts_sVorname AS Display, ts_sVorname, ts_sNachname, ts_sKurzZusatz, ts_sAltName, ts_iVorgabe FROM tbl_Spieler WHERE (ts_refTurnierID = " + TurnierID + ") order by ts_sNachname, ts_sVorname");
            }
            // Each fixed row is inserted at position 0, so -1 (bye) ends up first and 0 (not yet
            // known) second. These are the IDs later treated as bye and as unknown side.
            DataRow dr = SpielerDT.NewRow();
            dr["ts_ID"] = 0;
            dr["Display"] = "-- Noch nicht ermittelt --";
            SpielerDT.Rows.InsertAt(dr, 0);
            dr = SpielerDT.NewRow();
            dr["ts_ID"] = -1;
            dr["Display"] = "-- Freilos --";
            SpielerDT.Rows.InsertAt(dr, 0);

            this.Text = "Spiel " + SpielDT.Rows[0][PreFix + "_iSpielnummer"].ToString() + " - " + KlassenDR["tkl_sKlassenname"].ToString();
            label_Klasse.Text = KlassenDR["tkl_sKlassenname"].ToString();
            label_Spiel.Text = "";
            // A group reference of "0" counts as no group. Example: phase 1, group A, number 12
            // gives "Phase 1 / Gruppe A / Nr. 12"; without a group a stored match name comes
            // first, else phase and round.
            if (SpielDT.Rows[0][PreFix + "_refGruppe"].ToString() != "" && SpielDT.Rows[0][PreFix + "_refGruppe"].ToString() != "0")
            {
                label_Spiel.Text = "Phase " + SpielDT.Rows[0][PreFix + "_iPhase"].ToString() + " / Gruppe " + SpielDT.Rows[0]["tgr_sGruppenName"].ToString() + " / ";
            }
            else if (SpielDT.Rows[0][PreFix + "_sSpielbezeichnung"].ToString() != "")
            {
                label_Spiel.Text = SpielDT.Rows[0][PreFix + "_sSpielbezeichnung"].ToString() + " / ";
            }
            else
            {
                label_Spiel.Text = "Phase " + SpielDT.Rows[0][PreFix + "_iPhase"].ToString() + " / Runde " + SpielDT.Rows[0][PreFix + "_iRunde"].ToString() + " / ";
            }
            label_Spiel.Text = label_Spiel.Text + "Nr. " + SpielDT.Rows[0][PreFix + "_iSpielnummer"].ToString();

            // A team Tag is its ID with a leading "-", which keeps it apart from player tags. The
            // team links are drawn black without underline, and the in-play markers stay hidden
            // for teams.
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                label_SplA.Text = SpielerName.GetTeamName(KlassenDR, SpielDT, SpielDT.Rows[0], "tst_refTeamA", SpielDT.Rows[0]["TeamA"].ToString(), "tst_iPosAPlan");
                label_SplA.Tag = "-" + SpielDT.Rows[0]["tst_refTeamA"].ToString();
                label_SplA.ActiveLinkColor = System.Drawing.Color.Black;
                label_SplA.LinkColor = System.Drawing.Color.Black;
                label_SplA.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
                Spieler1_HasRun.Visible = false;

                label_SplB.Text = SpielerName.GetTeamName(KlassenDR, SpielDT, SpielDT.Rows[0], "tst_refTeamB", SpielDT.Rows[0]["TeamB"].ToString(), "tst_iPosBPlan");
                label_SplB.Tag = "-" + SpielDT.Rows[0]["tst_refTeamB"].ToString();
                label_SplB.ActiveLinkColor = System.Drawing.Color.Black;
                label_SplB.LinkColor = System.Drawing.Color.Black;
                label_SplB.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
                Spieler2_HasRun.Visible = false;
            }
            else
            {
                // A pair stored with its higher ID in A_1 has no row of its own after the merge,
                // so the name is read from the A_2 column instead. Example: A_1 = 9, A_2 = 4 finds
                // no row 9 and uses A_2.
                String SpielerSpalte = "tsp_refSpielerA_1";
                String SpielerID = SpielDT.Rows[0]["tsp_refSpielerA_1"].ToString();
                if (SpielerID != "" && SpielerDT.Select("ts_ID=" + SpielerID).Length == 0) { SpielerSpalte = "tsp_refSpielerA_2"; }
                label_SplA.Text = SpielerName.GetSpielerName(KlassenDR, SpielDT, SpielDT.Rows[0], SpielerDT, SpielerSpalte, "tsp_iPosAPlan", false);
                // The Tag holds the stored IDs, "A_1" for singles and "A_1_A_2" otherwise,
                // whichever column named the label.
                label_SplA.Tag = SpielerID;
                if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
                {
                    label_SplA.Tag = label_SplA.Tag + "_" + SpielDT.Rows[0]["tsp_refSpielerA_2"].ToString();
                }
                Spieler1_HasRun.Visible = false;
                // The marker shows when the player, or in doubles the partner, is called or
                // playing (status 1 or 2) in another match of this tournament. An empty slot, a
                // bye and unknown values (-1 and 0) skip the check.
                if (SpielerID != "" && int.Parse(SpielerID) > 0)
                {
                    if (db.getDataScalar("SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_ID <> " + SpielID + ") AND (tsp_refTurnier = " + TurnierID + ") AND (tsp_refSpielerA_1 = " + SpielerID + " or tsp_refSpielerA_2 = " + SpielerID + " or tsp_refSpielerB_1 = " + SpielerID + " or tsp_refSpielerB_2 = " + SpielerID + ") AND (tsp_iStatus = 1 OR tsp_iStatus = 2)") != "")
                    {
                        Spieler1_HasRun.Visible = true;
                    }
                    else if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
                    {
                        // This overwrites SpielerID, so nothing after this point may rely on it
                        // holding A_1.
                        SpielerID = SpielDT.Rows[0]["tsp_refSpielerA_2"].ToString();
                        if (db.getDataScalar("SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_ID <> " + SpielID + ") AND (tsp_refTurnier = " + TurnierID + ") AND (tsp_refSpielerA_1 = " + SpielerID + " or tsp_refSpielerA_2 = " + SpielerID + " or tsp_refSpielerB_1 = " + SpielerID + " or tsp_refSpielerB_2 = " + SpielerID + ") AND (tsp_iStatus = 1 OR tsp_iStatus = 2)") != "")
                        {
                            Spieler1_HasRun.Visible = true;
                        }
                    }
                }

                // Side B repeats side A with the B columns: name lookup, tag and in-play marker.
                SpielerSpalte = "tsp_refSpielerB_1";
                SpielerID = SpielDT.Rows[0]["tsp_refSpielerB_1"].ToString();
                if (SpielerID != "" && SpielerDT.Select("ts_ID=" + SpielerID).Length == 0) { SpielerSpalte = "tsp_refSpielerB_2"; }
                label_SplB.Text = SpielerName.GetSpielerName(KlassenDR, SpielDT, SpielDT.Rows[0], SpielerDT, SpielerSpalte, "tsp_iPosBPlan", false);
                label_SplB.Tag = SpielDT.Rows[0]["tsp_refSpielerB_1"].ToString();
                if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
                {
                    label_SplB.Tag = label_SplB.Tag + "_" + SpielDT.Rows[0]["tsp_refSpielerB_2"].ToString();
                }
                Spieler2_HasRun.Visible = false;
                // Same in-play check for B_1 and, in pair classes, B_2; only single matches in
                // tbl_Spiele are searched.
                if (SpielerID != "" && int.Parse(SpielerID) > 0)
                {
                    if (db.getDataScalar("SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_ID <> " + SpielID + ") AND (tsp_refTurnier = " + TurnierID + ") AND (tsp_refSpielerA_1 = " + SpielerID + " or tsp_refSpielerA_2 = " + SpielerID + " or tsp_refSpielerB_1 = " + SpielerID + " or tsp_refSpielerB_2 = " + SpielerID + ") AND (tsp_iStatus = 1 OR tsp_iStatus = 2)") != "")
                    {
                        Spieler2_HasRun.Visible = true;
                    }
                    else if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
                    {
                        SpielerID = SpielDT.Rows[0]["tsp_refSpielerB_2"].ToString();
                        if (db.getDataScalar("SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_ID <> " + SpielID + ") AND (tsp_refTurnier = " + TurnierID + ") AND (tsp_refSpielerA_1 = " + SpielerID + " or tsp_refSpielerA_2 = " + SpielerID + " or tsp_refSpielerB_1 = " + SpielerID + " or tsp_refSpielerB_2 = " + SpielerID + ") AND (tsp_iStatus = 1 OR tsp_iStatus = 2)") != "")
                        {
                            Spieler2_HasRun.Visible = true;
                        }
                    }
                }
            }

            // Status codes: 1 called, 2 started, 3 ended; any other value, including 0, is shown
            // as planning.
            panel_FarbCode.Visible = true;
            label_Status.Text = "";
            if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "1")
            {
                panel_FarbCode.BackColor = System.Drawing.Color.LightCoral;
                label_Status.Text = "Spiel aufgerufen";
            }
            else if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "2")
            {
                panel_FarbCode.BackColor = System.Drawing.Color.LightSkyBlue;
                label_Status.Text = "Spiel gestartet";
            }
            else if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "3")
            {
                panel_FarbCode.BackColor = System.Drawing.Color.LightGreen;
                label_Status.Text = "Spiel beendet";
            }
            else
            {
                panel_FarbCode.BackColor = System.Drawing.Color.Wheat;
                label_Status.Text = "Spiel in Planung / Vorbereitung";
            }

            // The colour is stored as decimal "R_G_B", for example "255_200_0". A value with
            // another number of parts keeps the panel's present colour but still shows the panel.
            if (KlassenDR["tkl_sFarbeKennzeichnung"].ToString() != "")
            {
                string[] split1 = KlassenDR["tkl_sFarbeKennzeichnung"].ToString().Split(new Char[] { '_' });
                if (split1.Length == 3)
                {
                    this.Panel_KlasseCode.BackColor = System.Drawing.Color.FromArgb(int.Parse(split1[0]), int.Parse(split1[1]), int.Parse(split1[2]));
                }
                Panel_KlasseCode.Visible = true;
            }
            else
            {
                Panel_KlasseCode.Visible = false;
            }

            // Team and pair classes rename the side headings; the copies below carry the headings
            // to the labels on the other tabs.
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                label_Spl1.Text = "Team 1";
                label_Spl2.Text = "Team 2";
                groupBox4.Text = "Teams tauschen";
            }
            else if (KlassenDR["tkl_refKlassentyp"].ToString() != "0")
            {
                label_Spl1.Text = "Paar 1";
                label_Spl2.Text = "Paar 2";
            }
            label3.Text = label_Spl1.Text;
            label17.Text = label_Spl1.Text;
            label6.Text = label_Spl2.Text;
            label18.Text = label_Spl2.Text;

            // Both queries build the same table list and differ only in turning the hall number
            // into text, CAST on the server and Cstr otherwise. ctk_refTisch is filled only for
            // tables assigned to this class, which splits every table box into two groups.
            DataTable TischDT = null;
            if (db.DB_UseServer)
            {
                TischDT = db.getDataTable("SELECT tbl_Tische.tti_ID AS Valu, 'Halle ' + CAST(tbl_Tische.tti_iHalle AS varchar) + ' - Tisch ' + tbl_Tische.tti_sTischName AS Display, Assign.ctk_refTisch, '' AS [Group], '' AS SORT, tbl_Tische.tti_sTischName, tbl_Tische.tti_iHalle FROM tbl_Tische LEFT OUTER JOIN (SELECT ctk_refTisch FROM cor_Tisch_Klasse WHERE (ctk_refKlasse = " + KlassenID + ")) AS Assign ON tbl_Tische.tti_ID = Assign.ctk_refTisch WHERE (tbl_Tische.tti_refTurnier = " + TurnierID + ") ORDER BY tbl_Tische.tti_iHalle, tbl_Tische.tti_sTischName");
            }
            else
            {
                TischDT = db.getDataTable("SELECT tbl_Tische.tti_ID AS Valu, 'Halle ' + Cstr(tbl_Tische.tti_iHalle) + ' - Tisch ' + tbl_Tische.tti_sTischName AS Display, Assign.ctk_refTisch, '' AS [Group], '' AS SORT, tbl_Tische.tti_sTischName, tbl_Tische.tti_iHalle FROM tbl_Tische LEFT OUTER JOIN (SELECT ctk_refTisch FROM cor_Tisch_Klasse WHERE (ctk_refKlasse = " + KlassenID + ")) AS Assign ON tbl_Tische.tti_ID = Assign.ctk_refTisch WHERE (tbl_Tische.tti_refTurnier = " + TurnierID + ") ORDER BY tbl_Tische.tti_iHalle, tbl_Tische.tti_sTischName");
            }
            // A table counts as in use when it belongs to a match in status 1 or 2, in single or
            // team matches. The team query renames its column to tsp_refTisch so Merge adds its
            // rows to the same column.
            DataTable TischeInBenutzung = db.getDataTable("SELECT tsp_refTisch FROM tbl_Spiele WHERE (tsp_iStatus <> 3 AND tsp_iStatus <> 0) GROUP BY tsp_refTisch");
            TischeInBenutzung.Merge(db.getDataTable("SELECT tst_refTisch AS tsp_refTisch FROM tbl_Spiele_Team WHERE (tst_iStatus <> 0 AND tst_iStatus <> 3) GROUP BY tst_refTisch"));
            foreach (DataRow dr1 in TischDT.Rows)
            {
                if (TischSortNum == true)
                {
                    // Numeric key: hall, then the name left-padded with zeros to 8 characters. In
                    // hall 1, table "2" gives "100000002" and sorts before table "10" with
                    // "100000010", where plain text order would put "10" first.
                    dr1["Sort"] = dr1["tti_iHalle"].ToString() + dr1["tti_sTischName"].ToString().PadLeft(8, '0');
                }
                else
                {
                    dr1["Sort"] = dr1["Display"].ToString();
                }
            }

            // An empty planned start means no plan: the plan controls are disabled, the date shows
            // now and pictureBox_PlanNehmen is hidden.
            if (SpielDT.Rows[0][PreFix + "_dGeplanterStart"].ToString() == "")
            {
                checkBox_Plan.Checked = false;
                dateTim_DatumPlan.Enabled = false;
                comboBox_TischPlan.Enabled = false;
                dateTim_DatumPlan.Value = DateTime.Now;
                pictureBox_PlanNehmen.Visible = false;
            }
            else
            {
                checkBox_Plan.Checked = true;
                dateTim_DatumPlan.Enabled = true;
                dateTim_DatumPlan.Value = DateTime.Parse(SpielDT.Rows[0][PreFix + "_dGeplanterStart"].ToString());
                comboBox_TischPlan.Enabled = true;
                pictureBox_PlanNehmen.Visible = true;
            }
            // Every table box uses one layout: entry 0 means no table, entry 1 is the stored table
            // if any (ungrouped), then class tables, then all others, each in Sort order. Keeping
            // the stored table at index 1 is what lets SelectedIndex = 1 select it.
            String Tisch = SpielDT.Rows[0][PreFix + "_refGeplanterTisch"].ToString();
            ArrayList a = new ArrayList(3);
            a.Add(new Pair<int, string, string>(0, "-- Kein Tisch zugewiesen --", string.Empty));
            foreach (DataRow dr1 in TischDT.Select("", "Sort"))
            {
                if (dr1["Valu"].ToString() == Tisch)
                {
                    a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), dr1["Display"].ToString(), string.Empty));
                }
            }
            foreach (DataRow dr1 in TischDT.Select("", "Sort"))
            {
                if (dr1["Valu"].ToString() != Tisch)
                {
                    if (dr1["ctk_refTisch"].ToString() != "")
                    {
                        a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), dr1["Display"].ToString(), "1) Tische der Klasse"));
                    }
                }
            }
            foreach (DataRow dr1 in TischDT.Select("", "Sort"))
            {
                if (dr1["Valu"].ToString() != Tisch)
                {
                    if (dr1["ctk_refTisch"].ToString() == "")
                    {
                        a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), dr1["Display"].ToString(), "2) Sonstige Tische"));
                    }
                }
            }
            comboBox_TischPlan.DisplayMember = "Display";
            comboBox_TischPlan.GroupMember = "Group";
            comboBox_TischPlan.ValueMember = "Value";
            comboBox_TischPlan.NoAutoSort();
            comboBox_TischPlan.DataSource = a;
            if (Tisch != "0" && Tisch != "")
            {
                comboBox_TischPlan.SelectedIndex = 1;
            }

            // The first item in Display order is selected as a default; an item matching the
            // stored side then replaces that selection. Each item carries the ts_ID as its integer
            // value.
            comboBox_Spl1.Items.Clear();
            foreach (DataRow sdr in SpielerDT.Select("", "Display"))
            {
                comboBox_Spl1.Items.Add(new ComboboxItem(sdr["Display"].ToString(), int.Parse(sdr["ts_ID"].ToString())));
                if (comboBox_Spl1.Items.Count == 1)
                {
                    comboBox_Spl1.SelectedIndex = 0;
                }
                // Team classes match on the stored team reference; the partner test below is
                // skipped there.
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    if (SpielDT.Rows[0][PreFix + "_refTeamA"].ToString() == sdr["ts_ID"].ToString())
                    {
                        comboBox_Spl1.SelectedIndex = comboBox_Spl1.Items.Count - 1;
                    }
                }
                else
                {
                    // A pair is listed under its lower ID, so a pair stored with the higher ID in
                    // A_1 is found through its partner row.
                    if (SpielDT.Rows[0][PreFix + "_refSpielerA_1"].ToString() == sdr["ts_ID"].ToString() || KlassenDR["tkl_refKlassentyp"].ToString() != "0" &&
                        SpielDT.Rows[0][PreFix + "_refSpielerA_2"].ToString() == sdr["ts_ID"].ToString() && SpielDT.Rows[0][PreFix + "_refSpielerA_1"].ToString() == sdr["csa_refDoppelPartner"].ToString())
                    {
                        comboBox_Spl1.SelectedIndex = comboBox_Spl1.Items.Count - 1;
                    }
                }
            }
            // Side B is filled the same way from the B columns.
            comboBox_Spl2.Items.Clear();
            foreach (DataRow sdr in SpielerDT.Select("", "Display"))
            {
                comboBox_Spl2.Items.Add(new ComboboxItem(sdr["Display"].ToString(), int.Parse(sdr["ts_ID"].ToString())));
                if (comboBox_Spl2.Items.Count == 1)
                {
                    comboBox_Spl2.SelectedIndex = 0;
                }
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    if (SpielDT.Rows[0][PreFix + "_refTeamB"].ToString() == sdr["ts_ID"].ToString())
                    {
                        comboBox_Spl2.SelectedIndex = comboBox_Spl2.Items.Count - 1;
                    }
                }
                else
                {
                    // A pair is listed under its lower ID, so a pair stored with the higher ID in
                    // B_1 is found through its partner row.
                    if (SpielDT.Rows[0][PreFix + "_refSpielerB_1"].ToString() == sdr["ts_ID"].ToString() || KlassenDR["tkl_refKlassentyp"].ToString() != "0" &&
                        SpielDT.Rows[0][PreFix + "_refSpielerB_2"].ToString() == sdr["ts_ID"].ToString() && SpielDT.Rows[0][PreFix + "_refSpielerB_1"].ToString() == sdr["csa_refDoppelPartner"].ToString())
                    {
                        comboBox_Spl2.SelectedIndex = comboBox_Spl2.Items.Count - 1;
                    }
                }
            }
            // Side changes are locked in phases of type 0 or 3, with phase 5 exempt from that
            // test, and in every other phase once the status is no longer 0. Each lock shows its
            // reason in label_Planung_Hinweis.
            if (SpielDT.Rows[0][PreFix + "_iPhase"].ToString() != "5" && (KlassenDR["tkl_iPhaseTyp" + SpielDT.Rows[0][PreFix + "_iPhase"].ToString()].ToString() == "0" || KlassenDR["tkl_iPhaseTyp" + SpielDT.Rows[0][PreFix + "_iPhase"].ToString()].ToString() == "3"))
            {
                label_Planung_Hinweis.Text = "Änderung sind nur im KO-Modus möglich";
                label_Planung_Hinweis.Visible = true;
                comboBox_Spl1.Enabled = false;
                comboBox_Spl2.Enabled = false;
            }
            else
            {
                if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() != "0")
                {
                    label_Planung_Hinweis.Text = "Das Spiel wurde bereits gestartet";
                    label_Planung_Hinweis.Visible = true;
                    comboBox_Spl1.Enabled = false;
                    comboBox_Spl2.Enabled = false;
                }
            }

            // button6 and button7 are enabled first so their state depends only on the current
            // status: status 3 disables all of panel3, status 1 disables button7, status 2
            // disables both.
            button7.Enabled = true;
            button6.Enabled = true;
            if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "3")
            {
                panel3.Enabled = false;
            }
            else
            {
                panel3.Enabled = true;
                if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "1")
                {
                    button7.Enabled = false;
                }
                if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "2")
                {
                    button6.Enabled = false;
                    button7.Enabled = false;
                }
            }

            // The preferred table counts only while no actual table is stored: the planned table
            // if any, else the table of the match's group, else 0.
            String GeplanterTisch = Tisch;
            Tisch = SpielDT.Rows[0][PreFix + "_refTisch"].ToString();
            int BevorzugterTisch = 0;
            if (Tisch == "")
            {
                if (GeplanterTisch == "")
                {
                    // The group table is looked up through tbl_Spiele by SpielID; an empty answer
                    // leaves the preference at 0.
                    String gruppentisch = db.getDataScalar("SELECT tbl_Gruppen.tgr_refTisch FROM tbl_Gruppen INNER JOIN tbl_Spiele ON tbl_Gruppen.tgr_ID = tbl_Spiele.tsp_refGruppe WHERE (tbl_Spiele.tsp_ID = " + SpielID + ")");
                    if (gruppentisch != "")
                    {
                        BevorzugterTisch = int.Parse(gruppentisch);
                    }
                }
                else
                {
                    BevorzugterTisch = int.Parse(GeplanterTisch);
                }
            }
            
            // Same layout as the plan list, but class tables in use get a "[X] " prefix and only
            // free class tables can become the suggestion.
            a = new ArrayList(3);
            a.Add(new Pair<int, string, string>(0, "-- Kein Tisch zugewiesen --", string.Empty));
            foreach (DataRow dr1 in TischDT.Select("", "Sort"))
            {
                if (dr1["Valu"].ToString() == Tisch)
                {
                    a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), dr1["Display"].ToString(), string.Empty));
                }
            }
            foreach (DataRow dr1 in TischDT.Select("", "Sort"))
            {
                if (dr1["Valu"].ToString() != Tisch)
                {
                    if (dr1["ctk_refTisch"].ToString() != "")
                    {
                        bool TischBelegt = false;
                        string CurrentD = dr1["Display"].ToString();
                        if (TischeInBenutzung.Select("tsp_refTisch=" + dr1["Valu"].ToString()).Length > 0)
                        {
                            CurrentD = "[X] " + CurrentD;
                            TischBelegt = true;
                        }

                        a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), CurrentD, "1) Tische der Klasse"));
                        // The first free class table in Sort order is taken while no suggestion
                        // exists, and a free class table equal to the preferred one overrides it.
                        // Example: class tables 3, 5, 7 with 3 in use and 7 preferred: 5 is taken,
                        // then 7; with 7 in use too the result stays 5.
                        if (TischVorschlagVal == 0 || dr1["Valu"].ToString() == BevorzugterTisch.ToString())
                        {
                            if (TischBelegt == false)
                            {
                                TischVorschlagVal = int.Parse(dr1["Valu"].ToString());
                            }
                        }
                    }
                }
            }
            foreach (DataRow dr1 in TischDT.Select("", "Sort"))
            {
                if (dr1["Valu"].ToString() != Tisch)
                {
                    if (dr1["ctk_refTisch"].ToString() == "")
                    {
                        a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), dr1["Display"].ToString(), "2) Sonstige Tische"));
                    }
                }
            }
            // On a reload the box is moved back to its first entry before its data source is
            // detached and replaced.
            if (Combo_Tisch.Items.Count > 0)
            {
                Combo_Tisch.SelectedIndex = 0;
            }
            Combo_Tisch.DataSource = null;
            Combo_Tisch.Items.Clear();
            Combo_Tisch.DisplayMember = "Display";
            Combo_Tisch.GroupMember = "Group";
            Combo_Tisch.ValueMember = "Value";
            Combo_Tisch.NoAutoSort();
            Combo_Tisch.DataSource = a;
            // The suggestion shows unless tables are set to "2", and is hidden again when a table
            // is already stored, the status is not 0, or no free class table was found.
            if (UseTische != "2")
            {
                TischVorschlag.Visible = true;
            }
            if (Tisch != "0" && Tisch != "")
            {
                Combo_Tisch.SelectedIndex = 1;
                TischVorschlag.Visible = false;
            }
            if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() != "0")
            {
                TischVorschlag.Visible = false;
            }
            if (TischVorschlagVal == 0)
            {
                TischVorschlag.Visible = false;
            }
            // Team matches can also use a second table from _refTischZusatz. Its list is built
            // like the first and runs the same suggestion rule, so a free preferred table can
            // still become the suggestion here.
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                label_Tisch2.Visible = true;
                Combo_Tisch2.Visible = true;
                Tisch = SpielDT.Rows[0][PreFix + "_refTischZusatz"].ToString();
                a = new ArrayList(3);
                a.Add(new Pair<int, string, string>(0, "-- Kein Tisch zugewiesen --", string.Empty));
                foreach (DataRow dr1 in TischDT.Select("", "Sort"))
                {
                    if (dr1["Valu"].ToString() == Tisch)
                    {
                        a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), dr1["Display"].ToString(), string.Empty));
                    }
                }
                foreach (DataRow dr1 in TischDT.Select("", "Sort"))
                {
                    if (dr1["Valu"].ToString() != Tisch)
                    {
                        if (dr1["ctk_refTisch"].ToString() != "")
                        {
                            bool TischBelegt = false;
                            string CurrentD = dr1["Display"].ToString();
                            if (TischeInBenutzung.Select("tsp_refTisch=" + dr1["Valu"].ToString()).Length > 0)
                            {
                                CurrentD = "[X] " + CurrentD;
                                TischBelegt = true;
                            }

                            a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), CurrentD, "1) Tische der Klasse"));
                            if (TischVorschlagVal == 0 || dr1["Valu"].ToString() == BevorzugterTisch.ToString())
                            {
                                if (TischBelegt == false)
                                {
                                    TischVorschlagVal = int.Parse(dr1["Valu"].ToString());
                                }
                            }
                        }
                    }
                }
                foreach (DataRow dr1 in TischDT.Select("", "Sort"))
                {
                    if (dr1["Valu"].ToString() != Tisch)
                    {
                        if (dr1["ctk_refTisch"].ToString() == "")
                        {
                            a.Add(new Pair<int, string, string>(int.Parse(dr1["Valu"].ToString()), dr1["Display"].ToString(), "2) Sonstige Tische"));
                        }
                    }
                }
                Combo_Tisch2.DataSource = null;
                Combo_Tisch2.Items.Clear();
                Combo_Tisch2.DisplayMember = "Display";
                Combo_Tisch2.GroupMember = "Group";
                Combo_Tisch2.ValueMember = "Value";
                Combo_Tisch2.NoAutoSort();
                Combo_Tisch2.DataSource = a;
                // As in the main list, the stored second table sits at index 1.
                if (Tisch != "0" && Tisch != "")
                {
                    Combo_Tisch2.SelectedIndex = 1;
                }
            }
            else
            {
                label_Tisch2.Visible = false;
                Combo_Tisch2.Visible = false;
            }
            // No stored start shows the current time.
            if (SpielDT.Rows[0][PreFix + "_dSpielStart"].ToString() != "")
            {
                dateTime_Start.Value = DateTime.Parse(SpielDT.Rows[0][PreFix + "_dSpielStart"].ToString());
            }
            else
            {
                dateTime_Start.Value = DateTime.Now;
            }

            // In SQL, AND binds tighter than OR, so all referees without a class are listed, but
            // referees of this class only while tsr_bDone is 0; both only for this tournament.
            DataTable SRDT = db.getDataTable("SELECT tbl_Schiedsrichter.* FROM tbl_Schiedsrichter WHERE ((tsr_refKlasse IS NULL) OR (tsr_refKlasse = " + KlassenID + ") AND (tsr_bDone = 0)) and (tsr_refTurnier = " + TurnierID + ")");
            a = new ArrayList(3);
            // Entry 0 is blank with value 0.
            a.Add(new Pair<int, string, string>(0, "", string.Empty));
            bool SrInListe = false;
            foreach (DataRow dr1 in SRDT.Rows)
            {
                if (dr1["tsr_sName"].ToString() == SpielDT.Rows[0][PreFix + "_sSchiedsrichter"].ToString())
                {
                    SrInListe = true;
                }
                // Referees without a class are grouped as general ones, class referees under
                // "Verlorene Spiele".
                if (dr1["tsr_refKlasse"].ToString() == "")
                {
                    a.Add(new Pair<int, string, string>(int.Parse(dr1["tsr_ID"].ToString()), dr1["tsr_sName"].ToString(), "Allgemein Schiedsrichter"));
                }
                else
                {
                    a.Add(new Pair<int, string, string>(int.Parse(dr1["tsr_ID"].ToString()), dr1["tsr_sName"].ToString(), "Verlorene Spiele"));
                }
            }
            // Every player registered in the class follows under "Andere Spieler" as "Vorname
            // Nachname", each with value 0.
            foreach (DataRow SRDR in db.getDataTable("SELECT tbl_Spieler.ts_sVorname + ' ' + tbl_Spieler.ts_sNachname AS Display FROM tbl_Spieler INNER JOIN cor_Spieler_Anmeldung ON tbl_Spieler.ts_ID = cor_Spieler_Anmeldung.csa_refSpielerID WHERE(cor_Spieler_Anmeldung.csa_refKlassenID = " + KlassenID + ") ORDER BY tbl_Spieler.ts_sNachname, tbl_Spieler.ts_sVorname").Rows)
            {
                a.Add(new Pair<int, string, string>(0, SRDR["Display"].ToString(), "Andere Spieler"));
            }
            // A stored referee name that matches no referee row is appended ungrouped, so the
            // saved name still appears in the list.
            if (SrInListe == false)
            {
                if (SpielDT.Rows[0][PreFix + "_sSchiedsrichter"].ToString().Trim() != "")
                {
                    a.Add(new Pair<int, string, string>(0, SpielDT.Rows[0][PreFix + "_sSchiedsrichter"].ToString(), string.Empty));
                }
            }
            if (Combo_SR.Items.Count > 0)
            {
                Combo_SR.SelectedIndex = 0;
            }
            Combo_SR.DataSource = null;
            Combo_SR.Items.Clear();
            Combo_SR.DisplayMember = "Display";
            Combo_SR.GroupMember = "Group";
            Combo_SR.ValueMember = "Value";
            Combo_SR.DataSource = a;
            // The stored name is restored by text, not by value, because many entries share value
            // 0.
            if (SpielDT.Rows[0][PreFix + "_sSchiedsrichter"].ToString().Trim() != "")
            {
                Combo_SR.Text = SpielDT.Rows[0][PreFix + "_sSchiedsrichter"].ToString();
            }
            // With Setting_Planung "2", a planned match without a real start takes its planned
            // time and planned table as start values; an exception there leaves the fields as
            // filled above.
            if (SpielDT.Rows[0][PreFix + "_dGeplanterStart"].ToString() != "" && SpielDT.Rows[0][PreFix + "_dSpielStart"].ToString() == "" && db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_sParameter='Setting_Planung' and ttd_refTurnierID=" + TurnierID) == "2")
            {
                try
                {
                    dateTime_Start.Value = dateTim_DatumPlan.Value;
                    Combo_Tisch.SelectedValue = comboBox_TischPlan.SelectedValue;
                }
                catch (Exception) { }
            }

            Update_AufrufPanel();

            // No stored end shows the current time.
            if (SpielDT.Rows[0][PreFix + "_dSpielende"].ToString() != "")
            {
                dateTime_Ende.Value = DateTime.Parse(SpielDT.Rows[0][PreFix + "_dSpielende"].ToString());
            }
            else
            {
                dateTime_Ende.Value = DateTime.Now;
            }

            // SatzMax is the number of sets needed to win: "5" gives 3, "7" gives 4. With "-N" it
            // only bounds the set boxes below.
            int SatzMax = (System.Math.Abs(int.Parse(Saetze) / 2) + 1);
            if (KlassenDR["tkl_refKlassentyp"].ToString() != "3")
            {
                comboBox_Ergebnis.Items.Clear();
                comboBox_Ergebnis.Items.Add("");
                comboBox_Ergebnis.SelectedIndex = 0;
                // When all sets are played, every split of N sets is listed from N:0 down to 0:N;
                // "-4" gives 4:0, 3:1, 2:2, 1:3, 0:4, and the stored score selects its entry.
                if (Saetze.Contains('-'))
                {
                    int SatzMaxA = System.Math.Abs(int.Parse(Saetze));
                    for (int k = SatzMaxA; k >= 0; k--)
                    {
                        comboBox_Ergebnis.Items.Add(k.ToString() + " : " + (SatzMaxA - k));
                        if (SpielDT.Rows[0][PreFix + "_iSatzA"].ToString() == k.ToString())
                        {
                            if (SpielDT.Rows[0][PreFix + "_iSatzB"].ToString() == (SatzMaxA - k).ToString())
                            {
                                comboBox_Ergebnis.SelectedIndex = comboBox_Ergebnis.Items.Count - 1;
                            }
                        }
                    }
                }
                else
                {
                    // In best-of mode side A's wins come first, then side B's: best of 5 gives
                    // 3:0, 3:1, 3:2, 2:3, 1:3, 0:3. A stored score not in the list leaves the
                    // blank entry selected.
                    for (int k = 0; k < SatzMax; k++)
                    {
                        comboBox_Ergebnis.Items.Add(SatzMax.ToString() + " : " + k.ToString());
                        if (SpielDT.Rows[0][PreFix + "_iSatzA"].ToString() == SatzMax.ToString() && SpielDT.Rows[0][PreFix + "_iSatzB"].ToString() == k.ToString())
                        {
                            comboBox_Ergebnis.SelectedIndex = comboBox_Ergebnis.Items.Count - 1;
                        }
                    }
                    for (int k = SatzMax - 1; k >= 0; k--)
                    {
                        comboBox_Ergebnis.Items.Add(k.ToString() + " : " + SatzMax.ToString());
                        if (SpielDT.Rows[0][PreFix + "_iSatzB"].ToString() == SatzMax.ToString() && SpielDT.Rows[0][PreFix + "_iSatzA"].ToString() == k.ToString())
                        {
                            comboBox_Ergebnis.SelectedIndex = comboBox_Ergebnis.Items.Count - 1;
                        }
                    }
                }
            }
            // The flags are compared as text, so only a value printed as "True" checks the box.
            if (SpielDT.Rows[0][PreFix + "_bKampflos"].ToString() == "True")
            {
                checkBox_KL.Checked = true;
            }
            else
            {
                checkBox_KL.Checked = false;
            }
            if (SpielDT.Rows[0][PreFix + "_bUbernommen"].ToString() == "True")
            {
                checkBox_Ubernommen.Checked = true;
            }
            else
            {
                checkBox_Ubernommen.Checked = false;
            }
            // The referee pool box stays open until the match ends and is checked except in phases
            // of type 0 or 3; phase 5 is always checked. An ended match clears and locks it.
            if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() != "3")
            {
                checkBox_SRPool.Enabled = true;
                if (SpielDT.Rows[0][PreFix + "_iPhase"].ToString() != "5")
                {
                    if (KlassenDR["tkl_iPhaseTyp" + SpielDT.Rows[0][PreFix + "_iPhase"].ToString()].ToString() == "0" || KlassenDR["tkl_iPhaseTyp" + SpielDT.Rows[0][PreFix + "_iPhase"].ToString()].ToString() == "3")
                    {
                        checkBox_SRPool.Checked = false;
                    }
                    else
                    {
                        checkBox_SRPool.Checked = true;
                    }
                }
                else
                {
                    checkBox_SRPool.Checked = true;
                }
            }
            else
            {
                checkBox_SRPool.Enabled = false;
                checkBox_SRPool.Checked = false;
            }

            // Sets played are the sum of both numbers in the chosen score: "3 : 1" gives 4, so
            // boxes 1 to 4 show and box 5 hides; a blank score hides every box.
            if (KlassenDR["tkl_refKlassentyp"].ToString() != "3")
            {
                int AllEr = 0;
                if (comboBox_Ergebnis.Text != "")
                {
                    int sum2 = 0;
                    foreach (string parse in comboBox_Ergebnis.Text.Split(new Char[] { ':' }))
                    {
                        if (Int32.TryParse(parse.Trim(), out sum2))
                        {
                            AllEr = AllEr + sum2;
                        }
                    }
                }

                // Boxes 1 to SatzMax*2-1 are filled, 5 for "5", "-4" and "-5".
                for (int i= 1; i <= SatzMax * 2 - 1; i++)
                {
                    if (i <= AllEr)
                    {
                        SatzBox[i].Visible = true;
                    }
                    else
                    {
                        SatzBox[i].Visible = false;
                    }
                    SatzBox[i].Text = "";
                    // Set points are stored shifted one step away from zero so "+0" and "-0"
                    // differ from an empty 0: stored 12 shows "+11", 1 shows "+0", -10 shows "-9",
                    // -1 shows "-0"; 0 or empty shows nothing.
                    if (SpielDT.Rows[0][PreFix + "_iSatz" + i.ToString()].ToString() != "" && SpielDT.Rows[0][PreFix + "_iSatz" + i.ToString()].ToString() != "0")
                    {
                        int MinP = int.Parse(SpielDT.Rows[0][PreFix + "_iSatz" + i.ToString()].ToString());
                        if (MinP > 0)
                        {
                            SatzBox[i].Text = "+" + (MinP - 1).ToString();
                        }
                        else if (MinP < -1)
                        {
                            SatzBox[i].Text = (MinP + 1).ToString();
                        }
                        else
                        {
                            SatzBox[i].Text = "-0";
                        }
                    }
                }
            }

            // A match in status 0 or 1 opens on tab index 1 with the table box focused; a started
            // or ended match opens on the last tab with the result box focused.
            if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() != "2" && SpielDT.Rows[0][PreFix + "_iStatus"].ToString() != "3")
            {
                tabControl1.SelectedIndex = 1;
                Combo_Tisch.Select();
            }
            else
            {
                tabControl1.SelectedIndex = tabControl1.TabCount - 1;
                comboBox_Ergebnis.Select();
            }
            // An ended match keeps its result tab, but the button saves changes instead of ending
            // the match.
            if (SpielDT.Rows[0][PreFix + "_iStatus"].ToString() == "3")
            {
                buttonSpielBeenden.Text = "Änderungen übernehmen";
            }
            else
            {
                buttonSpielBeenden.Text = "Spiel beenden";
            }
            label_NoChange3.Visible = false;
            label_NoChange2.Visible = false;
            String SplA = "0";
            String SplB = "0";
            if (KlassenDR["tkl_refKlassentyp"].ToString() != "3")
            {
                SplA = SpielDT.Rows[0][PreFix + "_refSpielerA_1"].ToString();
                SplB = SpielDT.Rows[0][PreFix + "_refSpielerB_1"].ToString();
            }
            else
            {
                SplA = SpielDT.Rows[0]["tst_refTeamA"].ToString();
                SplB = SpielDT.Rows[0]["tst_refTeamB"].ToString();
            }
            // An empty side counts as 0. A side of 0 or -1 disables both panel3 and panel5 and
            // shows the reason on both tabs.
            if (SplA == "") { SplA = "0"; }
            if (SplB == "") { SplB = "0"; }
            if (int.Parse(SplA) <= 0 || int.Parse(SplB) <= 0)
            {
                label_NoChange3.Visible = true;
                panel3.Enabled = false;
                panel5.Enabled = false;
                label_NoChange2.Visible = true;
                panel3.Enabled = false;
                panel5.Enabled = false;
                label_NoChange2.Text = "Bei diesem Spiel gibt es ein Freilos";
                // The bye text is replaced when either side is 0: A = -1 and B = 12 says bye, A =
                // -1 and B = 0 says the players are not yet known.
                if (int.Parse(SplA) == 0 || int.Parse(SplB) == 0)
                {
                    label_NoChange2.Text = "Die Spieler stehen noch nicht fest";
                }
                label_NoChange3.Text = label_NoChange2.Text;
            }
            button12.Image = TTTurnier.Properties.Resources.validyes;
            button13.Image = TTTurnier.Properties.Resources.validyes;
        }
    }
}
